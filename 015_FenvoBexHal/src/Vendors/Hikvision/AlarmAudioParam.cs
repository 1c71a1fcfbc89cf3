/*
 * A one-row WinForms control for one numbered alarm-audio slot on a Hikvision device. It shows
 * either the stored file's name and size with a delete checkbox, or a path box with Browse and
 * Import buttons. The owner loads the slot by setting AudioFileDisplay and reads the edited name
 * back through the same property. Import goes through a 60 KB size check, then a duplicate-name
 * query to the owner, then an SDK upload that is polled on a worker thread. A successful upload or
 * a confirmed delete updates _alarmAudio and raises ModifyAudioFile with a zero-based index
 * derived from labelNo.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class AlarmAudioParam : UserControl
    {
        protected StateSingleAlarmAudioFile _alarmAudio;
        protected int _userId;
        /// <summary>
        /// -1 means no upload is running. UploadAudioFile refuses to start while this holds a
        /// handle, and GetUploadFileStatus puts it back to -1 when polling ends.
        /// </summary>
        private int _uploadHandle = -1;
        /// <summary>
        /// Byte size of the file picked in Browse. While it is zero, Import does nothing, and it is
        /// zeroed after a successful upload, so each import needs a fresh Browse.
        /// </summary>
        private long fsize;

        /// <summary>
        /// Receives the file name (empty after a delete) and the zero-based slot index; the bool it
        /// returns is ignored by this control.
        /// </summary>
        public delegate bool AudioFileHandler(string filename, int index);
        public event AudioFileHandler ModifyAudioFile;
        /// <summary>
        /// Returns the name of an existing file matching the given name; null or empty lets the
        /// upload go ahead.
        /// </summary>
        public delegate string IsDuplicateFileNameHandler(string filename);
        public event IsDuplicateFileNameHandler IsDuplicateFileName;

        public AlarmAudioParam()
        {
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// serialNo becomes the slot label and must be numeric, because later code parses it with
        /// Convert.ToInt16 and Convert.ToByte. deviceId is the SDK user id passed to
        /// NET_DVR_StartUploadFile.
        /// </summary>
        public AlarmAudioParam(string serialNo, int deviceId)
            : this()
        {
            LocalizeControls();
            labelNo.Text = serialNo;
            _userId = deviceId;
        }

        public StateSingleAlarmAudioFile AudioFileDisplay
        {
            // Copies the file-name text box into the object before returning it, so reads pick up
            // user edits.
            get
            {
                GetDisplayValue();
                return _alarmAudio;
            }
            set
            {
                _alarmAudio = new StateSingleAlarmAudioFile();
                _alarmAudio = value;
                DisplayControls();
            }
        }

        protected void LocalizeControls()
        {
            cmdBrowse.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioCmdBrowse);
            cmdImport.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioCmdImport);
        }

        protected void DisplayControls()
        {
            // A positive FileSize means the slot is occupied. Example: 30720 bytes shows "30KB";
            // integer division makes 500 bytes show "0KB".
            if (_alarmAudio.FileSize > 0)
            {
                textBoxFileName.Text = _alarmAudio.FileName;
                textBoxFileSize.Text = string.Format("{0}KB", _alarmAudio.FileSize / 1024);
                checkBoxDelete.Visible = _alarmAudio.IsEditable;
                textBoxAudioPath.Visible = false;
                cmdBrowse.Visible = false;
                cmdImport.Visible = false;
            }
            else
            {
                EnableImportControls();
            }
        }

        protected void GetDisplayValue()
        {
            _alarmAudio.FileName = textBoxFileName.Text;
        }

        private void checkBoxDelete_CheckedChanged(object sender, EventArgs e)
        {
            // The guard makes programmatic unchecking (the Cancel branch below, or
            // DisableImportControls) return here without prompting again.
            if (!checkBoxDelete.Visible || !checkBoxDelete.Checked) { return; }
            string msg = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioMsgDeleteAudio);
            string caption = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioTitle);

            if (MessageBox.Show(msg, caption, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                ClearControlParam();
            }
            else { checkBoxDelete.Checked = false; }
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) { return; }
            textBoxAudioPath.Text = openFileDialog1.FileName;

            // Get filesize
            var file = new FileInfo(openFileDialog1.FileName);
            // The size is taken when the file is chosen, not when Import is pressed.
            fsize = file.Length;
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
            ValidateImportAudioFile();
        }

        protected void ValidateImportAudioFile()
        {
            if (fsize > 0)
            {
                // Integer kilobytes, so the limit is looser than 60 KB in bytes: 61440 bytes gives
                // 60 and passes, 62463 still gives 60 and passes, 62464 gives 61 and is rejected.
                var intFileSize = (int)(fsize / 1024);
                if (intFileSize > 60)
                {
                    string msg = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioMsgOverSizeAudiofile), intFileSize);
                    string caption = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioTitle);

                    MessageBox.Show(msg, caption, MessageBoxButtons.OK);
                }
                else
                {
                    CheckDuplicateAudioFile();
                }
            }
        }

        protected void CheckDuplicateAudioFile()
        {
            // Only the part after the last backslash is compared. For example, "C:\\a\\b.wav"
            // gives "b.wav", and with no backslash LastIndexOf returns -1, so the whole string is
            // kept.
            var audioFileName = GetFileName(textBoxAudioPath.Text);
            var existingAudioFileName = FireIsDuplicateFileName(audioFileName);
             
            if (string.IsNullOrEmpty(existingAudioFileName))
            {
                UploadAudioFile();
            }
            else
            {
                string msg = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioMsgDuplicateAudiofile);
                string caption = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioTitle);
                MessageBox.Show(msg, caption, MessageBoxButtons.OK);
            }
        }

        private string GetFileName(string sname)
        {
            var index = sname.LastIndexOf("\\");
            return sname.Substring(index + 1);
        }

        private void EnableImportControls()
        {
            textBoxFileName.Text = string.Empty;
            textBoxFileSize.Text = string.Empty;
            checkBoxDelete.Visible = false;
            textBoxAudioPath.Text = string.Empty;
            textBoxAudioPath.Visible = true;
            cmdBrowse.Visible = true;
            cmdImport.Visible = true;
        }

        private void DisableImportControls()
        {
            checkBoxDelete.Checked = false;
            checkBoxDelete.Visible = true;
            textBoxAudioPath.Visible = false;
            cmdBrowse.Visible = false;
            cmdImport.Visible = false;
        }
    
        protected void ClearControlParam()
        {
            // EnableImportControls empties textBoxFileName before the event fires, so the handler
            // gets an empty name. The index is the label minus one, for example "3" gives 2.
            _alarmAudio.Delete = true;
            _alarmAudio.FileSize = 0;
            _alarmAudio.FileName = string.Empty;
            EnableImportControls();
            var index = Convert.ToInt16(labelNo.Text);
            FireModifyAudioFile(textBoxFileName.Text, index - 1);
        }

        private bool FireModifyAudioFile(string filename, int index)
        {
            return ModifyAudioFile == null ? false : ModifyAudioFile(filename, index);
        }

        private string FireIsDuplicateFileName(string filename)
        {
            return IsDuplicateFileName == null ? null : IsDuplicateFileName(filename);
        }

        protected void UploadAudioFile()
        {
            // Prevents a second upload while the worker thread from an earlier one is still
            // polling.
            if (_uploadHandle != -1) { return; }
            var pUploadParam = IntPtr.Zero;
            try
            {
                var pStruUploadParam = new NET_DVR_UPLOAD_PARAM();
                pStruUploadParam.UploadType = 1;
                pStruUploadParam.DataType = 1;
                // The one-based label value is sent as is; a label above 255 makes Convert.ToByte
                // throw, which the catch below reports.
                pStruUploadParam.DataNum = Convert.ToByte(labelNo.Text);     // alarm audio data subscript 
                pStruUploadParam.AudioFilePath = textBoxAudioPath.Text;  // alarm audio data local path + file name

                // The struct's own size is measured first and then written into its Size field
                // before marshalling.
                var u16StructSize = Marshal.SizeOf(pStruUploadParam);
                pStruUploadParam.Size = Convert.ToUInt32(u16StructSize);

                // input memory structure pointer
                pUploadParam = Marshal.AllocHGlobal(u16StructSize);
                Marshal.StructureToPtr(pStruUploadParam, pUploadParam, false);

                _uploadHandle = HikvisionInterop.NET_DVR_StartUploadFile(_userId, pUploadParam);
                if (_uploadHandle == -1)
                {
                    MessageBox.Show(CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioMsgFailedUploadAudioFile),
                        CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioTitle));
                }
                else
                {
                    // Polling runs off the UI thread so the form stays responsive. _uploadHandle
                    // stays set until that thread clears it, which blocks further imports in the
                    // meantime.
                    var t = new Thread(() =>
                    {
                        GetUploadFileStatus();
                    }) { Name = "Get Upload Audio File Status" };

                    t.Start();
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pUploadParam);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Polls the upload every 500 ms while the state is 2 (in progress);
        /// 1 ends it as success and any other state ends it as a failure.
        /// </summary>
        protected void GetUploadFileStatus()
        {
            try
            {
                var flag = true;
                var pStatus = 0;
                var retMsg = "";
                
                while (flag)
                {
                    pStatus = HikvisionInterop.NET_DVR_GetUploadFileState(_uploadHandle);
                    if (pStatus == 1)
                    {
                        flag = false;
                        retMsg = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioMsgSuccessfulUploadAudioFile);
                        DisplayImportedAudioFile(retMsg);
                    }
                    else if (pStatus == 2)
                    {
                        Thread.Sleep(500);
                    }
                    else
                    {
                        flag = false;
                        retMsg = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioMsgFailedUploadAudioFile);
                    }
                }

                // The upload is stopped and the handle reset after both success and failure, which
                // allows the next import.
                HikvisionInterop.NET_DVR_StopUploadFile(_uploadHandle);
                _uploadHandle = -1;
                // retMsg stays empty only if the loop never ended normally; an exception skips
                // straight to the catch.
                if (!string.IsNullOrEmpty(retMsg))
                {
                    MessageBox.Show(retMsg, CoordinatorText.GetText(TextId.HikvisionDeviceAlarmAudioTitle));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected void DisplayImportedAudioFile(string msg)
        {
            // Called from the polling thread. BeginInvoke queues the update on the UI thread
            // without waiting, so the result message box can appear before the fields change.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(DisplayImportedAudioFile), msg);
            }
            else
            {
                // textBoxAudioPath still holds the uploaded path here, because only
                // DisableImportControls below hides it and it never clears the text.
                textBoxFileName.Text = GetFileName(textBoxAudioPath.Text);
                textBoxFileSize.Text = string.Format("{0}KB", fsize / 1024);
                // Marks the slot as deletable and occupied, so a later DisplayControls with this
                // object shows the name, size and delete checkbox.
                _alarmAudio.IsEditable = true;
                _alarmAudio.Delete = false;
                _alarmAudio.FileSize = (int)fsize;
                fsize = 0;

                DisableImportControls();
                var index = Convert.ToInt16(labelNo.Text);
                FireModifyAudioFile(textBoxFileName.Text, index - 1);
            }
        }
    }
}
