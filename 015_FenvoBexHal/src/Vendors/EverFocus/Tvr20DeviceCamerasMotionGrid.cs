/*
 * A modal dialog for editing one camera's motion detection: a 22 by 16 cell mask held as bytes, a
 * trigger, a sensitivity and a target size. The caller builds it with the current values, calls
 * LoadData, and can call GetSnapshot to place a still frame from the camera behind the grid. After
 * the dialog closes, SaveData copies the controls back into the public fields and properties. A
 * snapshot comes from the camera's visible video display when one is active. Otherwise the device
 * is asked over HTTP to register and start a stream into a hidden ActiveX form. The temporary JPEG
 * is disposed and deleted when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class Tvr20DeviceCamerasMotionGrid : Form
    {
        #region Fields

        private byte[] _motionScope;
        private string _tempFileName = Path.GetTempPath() + "test.bmp";
        public int MotionSensitivity;
        public Tvr20Enums.MotionTrigger MotionTrigger;
        /// <summary>
        /// Grid size is 22 columns by 16 rows. The constructor pushes these into the grid control,
        /// and the values match the designer settings.
        /// </summary>
        private int _col = 22;
        private int _row = 16;
        public int _targetSize;
        private string _filepathForSnapshot;
        private Image _snapshotImage;
        private int _selectedCameraNumber;

        /// <summary>
        /// Combo text mapped to trigger value. Insertion order sets the combo's item order.
        /// </summary>
        private Dictionary<string, Tvr20Enums.MotionTrigger> _motionTrigger =
            new Dictionary<string, Tvr20Enums.MotionTrigger>();

        private IContainer components;
        private MotionGridControl motionGridControl;
        private Button buttonOk;
        private Button buttonCancel;
        private Label labelInstructionsHowToUse;
        private Label labelTrigger;
        private Label labelSensitivity;
        private ComboBox comboBoxTrigger;
        private NumericUpDown numericUpDownSensitivity;
        private Label labelTargetSize;
        private NumericUpDown numericUpDownTargetSize;

        #endregion Fields

        #region Properties

        public byte[] MotionScope
        {
            get { return _motionScope; }
            set { _motionScope = value; }
        }

        public int TargetSize
        {
            get { return _targetSize; }
            set { _targetSize = value; }
        }

        #endregion Properties

        #region Constructors

        #region Tvr20DeviceCamerasMotionGrid

        /// <summary>
        /// Only stores the values and binds the trigger combo. The controls show nothing until
        /// LoadData is called.
        /// </summary>
        public Tvr20DeviceCamerasMotionGrid(byte[] motionScope, Tvr20Enums.MotionTrigger motionTrigger,
                                            int motionSensitivity, int selectedCameraNumber, int targetSize)
        {
            InitializeComponent();

            MotionScope = motionScope;
            MotionSensitivity = motionSensitivity;
            MotionTrigger = motionTrigger;
            _selectedCameraNumber = selectedCameraNumber;
            motionGridControl.Row = _row;
            motionGridControl.Col = _col;
            _targetSize = targetSize;

            InitializeComboboxes();
            LocalizeControls();
        }

        #endregion Tvr20DeviceCamerasMotionGrid

        #endregion Constructors

        #region Methods
        /// <summary>
        /// A linear search on Camera.Number that returns null when no key matches. GetSnapshot
        /// passes cameraNumber - 1, so for camera 3 it looks up the key whose Number is 2.
        /// </summary>
        private Tvr20Driver.CameraData GetCameraDataByCameraNumber(
            Dictionary<Camera, Tvr20Driver.CameraData> cameraData, int cameraNumber)
        {
            foreach (Camera key in cameraData.Keys)
            {
                if (key.Number == cameraNumber)
                {
                    return cameraData[key];
                }
            }
            return null;
        }
        private void LocalizeControls()
        {
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            labelInstructionsHowToUse.Text = CoordinatorText.GetText(TextId.EverfocusTvr20MotionLabelInstructions);
            labelTrigger.Text = CoordinatorText.GetText(TextId.EverfocusTvr20MotionLabelTrigger);
            labelSensitivity.Text = CoordinatorText.GetText(TextId.EverfocusTvr20MotionLabelSensitivity);
            labelTargetSize.Text = CoordinatorText.GetText(TextId.EverfocusTvr20MotionLabelTargetSize);
        }

        #region InitializeComboboxes

        private void InitializeComboboxes()
        {
            _motionTrigger.Add("Off", Tvr20Enums.MotionTrigger.Off);
            _motionTrigger.Add("Event", Tvr20Enums.MotionTrigger.Event);
            // Items are added as Off, Event, Alarm. The alarm entry shows the camera number, for
            // example "Alarm 3" for camera 3.
            _motionTrigger.Add("Alarm " + _selectedCameraNumber, Tvr20Enums.MotionTrigger.Alarm);

            comboBoxTrigger.DisplayMember = "Key";
            comboBoxTrigger.ValueMember = "Value";
            // Clearing DataSource first forces the combo to rebind. Through the BindingSource,
            // each item is the KeyValuePair itself, shown by Key and valued by Value.
            comboBoxTrigger.DataSource = null;
            comboBoxTrigger.DataSource = new BindingSource(_motionTrigger, null);
        }

        #endregion InitializeComboboxes

        /// <summary>
        /// cameraNumber is 1-based. When the camera has no video, no display container or no live
        /// session, a hidden stream is opened instead. If the camera is not found at all, nothing
        /// changes.
        /// </summary>
        public void GetSnapshot(Tvr20StateDevice deviceState, int cameraNumber)
        {
            Tvr20Driver.CameraData cameraData = GetCameraDataByCameraNumber(deviceState.CameraData, cameraNumber - 1);
            if (cameraData == null)
            {
                return;
            }
            bool cameraIsHidden = false;
            if (cameraData.HasVideo == false || cameraData.VideoDisplayContainer == null ||
                string.IsNullOrEmpty(cameraData.LiveSessionId))
            {
                OpenLiveStreamForSnapshot(cameraData, deviceState, cameraNumber);
                cameraIsHidden = true;
            }
            _filepathForSnapshot = Path.GetTempPath();
            // A GUID name gives each snapshot its own temp file, so repeated dialogs do not
            // collide.
            _filepathForSnapshot = _filepathForSnapshot + Guid.NewGuid().ToString() + ".jpg";

            if (cameraIsHidden)
            {
                // The first capture attempt and up to four retries run 500 ms apart. Success on
                // the first attempt leaves the counter at 4. After five failures the
                // post-decrement leaves it at -1, which is what the check below detects.
                int retryCount2 = 4;
                while (cameraData.hiddenFormForOcx.tvr20HiddenOcx.OnButtonJpgEx(0, _filepathForSnapshot) == -1 && retryCount2-- > 0)
                {
                    System.Threading.Thread.Sleep(500);
                }
                // Logout runs whether or not the capture succeeded.
                cameraData.hiddenFormForOcx.tvr20HiddenOcx.Logout();
                if (retryCount2 < 0)
                {
                    motionGridControl.BackgroundImage = null;
                    return;
                }
            }
            else
            {
                // The capture result is not checked. Whether the JPEG file exists decides success
                // instead.
                cameraData.VideoDisplayContainer.VideoDisplay.OnButtonJpgEx(0, _filepathForSnapshot);
                if (!File.Exists(_filepathForSnapshot))
                {
                    motionGridControl.BackgroundImage = null;
                    return;
                }
            }
            // Image.FromFile keeps the file open until the image is disposed. This is why the
            // FormClosed handler disposes the image before deleting the file.
            _snapshotImage = Image.FromFile(_filepathForSnapshot);
            motionGridControl.BackgroundImage = _snapshotImage;
        }

        /// <summary>
        /// Must be called only after GetSnapshot has set a background image, because
        /// BackgroundImage and _snapshotImage are used without null checks.
        /// </summary>
        public void RemoveSnapshot()
        {
            motionGridControl.BackgroundImage.Dispose();
            _snapshotImage.Dispose();
        }
        /// <summary>
        /// The hidden form is created once per CameraData and reused later. It is shown at (-8000,
        /// -8000) so it exists as a window but stays off-screen.
        /// </summary>
        private void OpenLiveStreamForSnapshot(Tvr20Driver.CameraData cameraData, Tvr20StateDevice deviceState, int cameraNumber)
        {
            if (cameraData.hiddenFormForOcx == null)
            {
                cameraData.hiddenFormForOcx = new HiddenFormForOcx();
                cameraData.hiddenFormForOcx.Location = new Point(-8000, -8000);
                cameraData.hiddenFormForOcx.Show();
            }
            Tvr20Http http = new Tvr20Http(deviceState.Device);
            // The device answers with XML whose result element holds the stream id. An empty
            // answer returns before any stream is started.
            string xmlString = SendCommandGetMethod(deviceState.Device, "/Live.cgi?cmd=register_stream");

            if (xmlString.Length <= 0)
            {
                return;
            }
            // The parse falls back to "-1", and that value is still passed on as the stream id.
            string streamId = ParseResultValue(xmlString);
            cameraData.hiddenFormForOcx.tvr20HiddenOcx.LiveStream(deviceState.Device.Address, deviceState.Device.Port,
                                                   streamId, 0, "GE");
            // The camera is sent as a one-bit mask. Camera 3 gives 1 << 2 = 4.
            int cameraNumberHex = 1 << (cameraNumber - 1);
            SendCommandGetMethod(deviceState.Device,
                                 string.Format(
                                     "/Live.cgi?cid=GE&cmd=stream_ctrl&stream_id={0}&camera={1}&action=start&audio={2}",
                                     streamId, cameraNumberHex, 0));
            InitializeHiddenOcx(cameraData, cameraNumber);
        }

        private void InitializeHiddenOcx(Tvr20Driver.CameraData cameraData, int cameraNumber)
        {
            cameraData.hiddenFormForOcx.tvr20HiddenOcx.SetDisplayMode(1);
            // Display slot 0 is mapped to the zero-based camera index, so camera 3 maps to 2.
            cameraData.hiddenFormForOcx.tvr20HiddenOcx.SetCameraMap(0, (short) (cameraNumber - 1));
            cameraData.hiddenFormForOcx.tvr20HiddenOcx.SetVolume(0);
            cameraData.hiddenFormForOcx.tvr20HiddenOcx.SetCovertMask(65535);
            cameraData.hiddenFormForOcx.tvr20HiddenOcx.SetFitScreen(1);
        }
        #region LoadData

        public void LoadData()
        {
            // The grid can only be edited when the trigger is not Off.
            if (MotionTrigger == Tvr20Enums.MotionTrigger.Off)
            {
                motionGridControl.Enabled = false;
            }
            else
            {
                motionGridControl.Enabled = true;
            }

            motionGridControl.SetMotionScope(MotionScope);
            // The enum value cast to int is used as the combo index. This relies on the enum
            // values of Off, Event and Alarm equalling their positions 0, 1 and 2 in
            // _motionTrigger.
            comboBoxTrigger.SelectedIndex =
                (int)
                GetMotionTriggerFromMapping(MotionTrigger).Value;
            // Sensitivity is stored zero-based but shown as 1 to 9, so a stored 4 shows as 5. A
            // stored value outside 0 to 8 makes NumericUpDown.Value throw
            // ArgumentOutOfRangeException.
            numericUpDownSensitivity.Value = MotionSensitivity + 1;
            numericUpDownTargetSize.Value = TargetSize;
        }

        #endregion LoadData

        #region SaveData

        public void SaveData()
        {
            // With Off selected, the grid is cleared before it is read, so the saved MotionScope
            // is an empty mask.
            MotionTrigger = GetMotionTriggerFromSelected(comboBoxTrigger.SelectedItem).Value;
            if (MotionTrigger == Tvr20Enums.MotionTrigger.Off)
            {
                motionGridControl.Clear();
            }
            MotionScope = motionGridControl.GetMotionScope();
            // Converts back to zero-based, so a shown 5 is stored as 4.
            MotionSensitivity = (int) numericUpDownSensitivity.Value - 1;
            TargetSize = (int) numericUpDownTargetSize.Value;
        }

        #endregion SaveData

        #endregion Methods

        #region Events

        #region Control Events

        #region Form Events

        /// <summary>
        /// The image is disposed first to release the file lock so the delete can succeed. When no
        /// snapshot was taken, the path is null, File.Exists returns false, and nothing is deleted.
        /// </summary>
        private void Tr20DeviceCamerasMotionGrid_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_snapshotImage != null)
            {
                _snapshotImage.Dispose();
            }
            if (File.Exists(_filepathForSnapshot))
            {
                File.Delete(_filepathForSnapshot);
            }
        }

        #endregion Form Events

        #endregion Control Events

        #region Non-Control Events

        #region GetMotionTriggerFromMapping

        /// <summary>
        /// Compares each enum value against the nullable argument by value. A null or unmatched
        /// value returns a default pair, whose Value is the enum's zero value.
        /// </summary>
        private KeyValuePair<string, Tvr20Enums.MotionTrigger> GetMotionTriggerFromMapping(
            Tvr20Enums.MotionTrigger? motionTrigger)
        {
            foreach (KeyValuePair<string, Tvr20Enums.MotionTrigger> triggerKeyValue in _motionTrigger)
            {
                if (triggerKeyValue.Value.Equals(motionTrigger))
                {
                    return triggerKeyValue;
                }
            }
            return new KeyValuePair<string, Tvr20Enums.MotionTrigger>();
        }

        #endregion GetMotionTriggerFromMapping

        #region GetMotionTriggerFromSelected

        /// <summary>
        /// selectedItem is the KeyValuePair bound through the BindingSource. Struct equality
        /// matches it on both key and value, and a miss returns a default pair.
        /// </summary>
        private KeyValuePair<string, Tvr20Enums.MotionTrigger> GetMotionTriggerFromSelected(object selectedItem)
        {
            foreach (KeyValuePair<string, Tvr20Enums.MotionTrigger> triggerKeyValue in _motionTrigger)
            {
                if (triggerKeyValue.Equals(selectedItem))
                {
                    return triggerKeyValue;
                }
            }
            return new KeyValuePair<string, Tvr20Enums.MotionTrigger>();
        }

        #endregion GetMotionTriggerFromSelected
        #region Tvr20Http
        
        #region SendCommandGetMethod

        public string SendCommandGetMethod(Device device, string command)
        {
            Stream responseStream = null;
            WebResponse webResponse = null;

            try
            {
                string url = string.Format("http://{0}:{1}{2}&cid=GE&rnd={3}", device.Address,
                                           device.Port, command,
                                           DateTime.Now.Ticks);
                var request = (HttpWebRequest)WebRequest.Create(url);

                request.Method = "GET";
                request.Accept = "*";

                request.Credentials = new NetworkCredential(device.UserName, device.Password);
                request.ContentType = "application/x-www-form-urlencoded";
                request.KeepAlive = false;
                webResponse = request.GetResponse();
                responseStream = webResponse.GetResponseStream();

                var streamReader = new StreamReader(responseStream);
                var charArr = new Char[256];
                int count = 0;
                var sb = new StringBuilder();

                do
                {
                    // The body is read in 256-character chunks until Read returns 0. Inside a
                    // do-while, continue jumps to the loop condition, which is then false, so the
                    // loop ends.
                    count = streamReader.Read(charArr, 0, 256); //Count indicates the last length read
                    if (count == 0)
                    {
                        continue;
                    }
                    sb.Append(new string(charArr, 0, count).Trim('\0')); //Trim leading and trailing null characters
                } while (count > 0);

                return sb.ToString();
            }
            catch (WebException e)
            {
                // A WebException is rewrapped with a connectivity message, and any other failure
                // with a generic one. The original exception is kept as the inner exception in
                // both cases.
                throw new Exception("Unable to connect to device. Please check IP address and port number.", e);
            }
            catch (Exception e)
            {
                throw new Exception("Error retrieving data from device", e);
            }
            finally
            {
                // The stream and the response are closed on both the success and the failure
                // paths.
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }
        }
        #endregion SendCommandGetMethod
        /// <summary>
        /// Returns the inner XML of the first result element. Any failure returns "-1", including
        /// malformed XML and a missing element, where Item(0) is null. Setting XmlResolver to null
        /// stops LoadXml from resolving external resources.
        /// </summary>
        private string ParseResultValue(string xmlString)
        {
            try
            {
                var xDocument = new XmlDocument();
                xDocument.XmlResolver = null;
                xDocument.LoadXml(xmlString);
                return xDocument.GetElementsByTagName("result").Item(0).InnerXml;
            }
            catch (Exception)
            {
                return "-1";
            }
        }
        #endregion Tvr20Http
        #endregion Non-Control Events

        #endregion Events

        /// <summary>
        /// The trigger applies to the grid as soon as it is picked. Off clears and disables the
        /// grid. Any other trigger restores MotionScope as it was last loaded or saved, discarding
        /// unsaved grid edits.
        /// </summary>
        private void comboBoxTrigger_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MotionTrigger = GetMotionTriggerFromSelected(comboBoxTrigger.SelectedItem).Value;
            if (MotionTrigger == Tvr20Enums.MotionTrigger.Off)
            {
                motionGridControl.Clear();
                motionGridControl.Enabled = false;
            }
            else
            {
                motionGridControl.SetMotionScope(MotionScope);
                motionGridControl.Enabled = true;
            }
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer sets sensitivity to 1 through 9 and target size to 1 through 352. The OK
        /// and Cancel buttons close the dialog through their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.labelInstructionsHowToUse = new Label();
            this.labelTrigger = new Label();
            this.labelSensitivity = new Label();
            this.comboBoxTrigger = new ComboBox();
            this.numericUpDownSensitivity = new NumericUpDown();
            this.motionGridControl = new MotionGridControl();
            this.labelTargetSize = new Label();
            this.numericUpDownTargetSize = new NumericUpDown();
            ((ISupportInitialize)(this.numericUpDownSensitivity)).BeginInit();
            ((ISupportInitialize)(this.motionGridControl)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownTargetSize)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(349, 448);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(446, 448);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelInstructionsHowToUse
            // 
            this.labelInstructionsHowToUse.AutoEllipsis = true;
            this.labelInstructionsHowToUse.AutoSize = true;
            this.labelInstructionsHowToUse.Location = new Point(58, 25);
            this.labelInstructionsHowToUse.Name = "labelInstructionsHowToUse";
            this.labelInstructionsHowToUse.Size = new Size(169, 13);
            this.labelInstructionsHowToUse.TabIndex = 3;
            this.labelInstructionsHowToUse.Text = "Hold down the Ctrl key to deselect";
            // 
            // labelTrigger
            // 
            this.labelTrigger.AutoEllipsis = true;
            this.labelTrigger.Location = new Point(62, 377);
            this.labelTrigger.Name = "labelTrigger";
            this.labelTrigger.Size = new Size(73, 13);
            this.labelTrigger.TabIndex = 4;
            this.labelTrigger.Text = "Trigger:";
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoEllipsis = true;
            this.labelSensitivity.Location = new Point(62, 405);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new Size(73, 13);
            this.labelSensitivity.TabIndex = 5;
            this.labelSensitivity.Text = "Sensitivity:";
            // 
            // comboBoxTrigger
            // 
            this.comboBoxTrigger.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTrigger.FormattingEnabled = true;
            this.comboBoxTrigger.Location = new Point(141, 377);
            this.comboBoxTrigger.Name = "comboBoxTrigger";
            this.comboBoxTrigger.Size = new Size(121, 21);
            this.comboBoxTrigger.TabIndex = 0;
            this.comboBoxTrigger.SelectionChangeCommitted += new EventHandler(this.comboBoxTrigger_SelectionChangeCommitted);
            // 
            // numericUpDownSensitivity
            // 
            this.numericUpDownSensitivity.Location = new Point(141, 406);
            this.numericUpDownSensitivity.Maximum = new decimal(new int[] {9, 0, 0, 0});
            this.numericUpDownSensitivity.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDownSensitivity.Name = "numericUpDownSensitivity";
            this.numericUpDownSensitivity.Size = new Size(121, 20);
            this.numericUpDownSensitivity.TabIndex = 1;
            this.numericUpDownSensitivity.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // motionGridControl
            // 
            this.motionGridControl.BackgroundImageLayout = ImageLayout.Stretch;
            this.motionGridControl.Col = 22;
            this.motionGridControl.Location = new Point(58, 51);
            this.motionGridControl.MultiSelect = true;
            this.motionGridControl.Name = "motionGridControl";
            this.motionGridControl.Row = 16;
            this.motionGridControl.ShowGrid = true;
            this.motionGridControl.Size = new Size(418, 304);
            this.motionGridControl.TabIndex = 0;
            this.motionGridControl.TabStop = false;
            // 
            // labelTargetSize
            // 
            this.labelTargetSize.AutoEllipsis = true;
            this.labelTargetSize.Location = new Point(58, 435);
            this.labelTargetSize.Name = "labelTargetSize";
            this.labelTargetSize.Size = new Size(73, 13);
            this.labelTargetSize.TabIndex = 6;
            this.labelTargetSize.Text = "Target Size:";
            // 
            // numericUpDownTargetSize
            // 
            this.numericUpDownTargetSize.Location = new Point(141, 434);
            this.numericUpDownTargetSize.Maximum = new decimal(new int[] {352, 0, 0, 0});
            this.numericUpDownTargetSize.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDownTargetSize.Name = "numericUpDownTargetSize";
            this.numericUpDownTargetSize.Size = new Size(121, 20);
            this.numericUpDownTargetSize.TabIndex = 7;
            this.numericUpDownTargetSize.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // Tvr20DeviceCamerasMotionGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(547, 483);
            this.Controls.Add(this.numericUpDownTargetSize);
            this.Controls.Add(this.labelTargetSize);
            this.Controls.Add(this.numericUpDownSensitivity);
            this.Controls.Add(this.comboBoxTrigger);
            this.Controls.Add(this.labelSensitivity);
            this.Controls.Add(this.labelTrigger);
            this.Controls.Add(this.labelInstructionsHowToUse);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.motionGridControl);
            this.Name = "Tvr20DeviceCamerasMotionGrid";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Motion Grid";
            this.FormClosed += new FormClosedEventHandler(this.Tr20DeviceCamerasMotionGrid_FormClosed);
            ((ISupportInitialize)(this.numericUpDownSensitivity)).EndInit();
            ((ISupportInitialize)(this.motionGridControl)).EndInit();
            ((ISupportInitialize)(this.numericUpDownTargetSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
