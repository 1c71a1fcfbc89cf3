/*
 * A WinForms dialog reads and sets a device's hot-spare (N+1) setup through the Hikvision SDK, and
 * a second form adapts the base HDD management form. On Load, the dialog localizes its controls
 * and resets them to Normal Mode. It then opens a remote-config session, and a worker thread polls
 * that session for working and redundant device records, storing them in shared fields. Once
 * polling ends, the worker passes control back to the UI thread with BeginInvoke so that
 * LoadWorkingStatus can fill the controls. On OK, choosing Hot Spare only records work mode 1;
 * otherwise the input is validated and an add-device command is sent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionNetraDeviceSystemHotSpare : Form
    {
        /// <summary>
        /// SDK login handle taken from the device driver and passed to every remote-config and
        /// remote-control call.
        /// </summary>
        protected int _userId;
        /// <summary>
        /// Stays 0 unless OK is pressed with Hot Spare Mode selected, in which case it becomes 1;
        /// callers read it through RemoteDeviceWorkMode.
        /// </summary>
        protected int _workmode;
        /// <summary>
        /// Filled by the worker thread from a record whose Type is not 0; LoadWorkingStatus does
        /// nothing while it is null.
        /// </summary>
        protected NET_DVR_REDUNDANT_DEVICE_INFO redundantdevice;
        /// <summary>
        /// Filled by the worker thread from a record with Type 0; its IP is compared with _devIP
        /// and its DeviceTypeName with the logged-in server's serial text.
        /// </summary>
        protected NET_DVR_WORKING_DEVICE_INFO workdev;
        protected String _devIP;
        /// <summary>
        /// Mirrors the checked state of the Hot Spare radio button and decides which branch
        /// buttonOk_Click takes.
        /// </summary>
        protected bool workmodechanged;
        /// <summary>
        /// Remote-config session handle, where -1 means no session is open; the worker thread sets
        /// it back to -1 after stopping the session.
        /// </summary>
        private int remotehandler = -1;

        public HikvisionNetraDeviceSystemHotSpare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves _userId at 0 and _devIP null; this one copies both
        /// from the device state.
        /// </summary>
        public HikvisionNetraDeviceSystemHotSpare(HikvisionStateDevice devicestate)
        {
            InitializeComponent();

            _userId = devicestate.DeviceDriver.UserId;
            _devIP = devicestate.NetworkState.IpAddress;
        }

        public int RemoteDeviceWorkMode
        {
            get { return _workmode;}
        }

        /// <summary>
        /// InitControls checks Normal Mode, which fires its CheckedChanged handler and shows both
        /// groups. LoadState then only starts the background fetch, so the cursor is reset before
        /// any device data arrives.
        /// </summary>
        private void HikvisionNetraDeviceSystemHotSpare_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            LocalizeControls();
            InitControls();
            LoadState();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unchecking this button does nothing here; the Hot Spare handler, which fires at the same
        /// time, does the hiding.
        /// </summary>
        private void radioButtonNormalMode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNormalMode.Checked)
            {
                groupBoxNormalMode.Visible = true;
                groupBoxWorkMode.Visible = true;
            }
        }

        /// <summary>
        /// Runs on both check and uncheck, so workmodechanged stays equal to the Hot Spare button's
        /// state.
        /// </summary>
        private void radioButtonHotSpare_CheckedChanged(object sender, EventArgs e)
        {
            workmodechanged = radioButtonHotSpare.Checked;
            if (radioButtonHotSpare.Checked)
            {
                groupBoxNormalMode.Visible = false;
                groupBoxWorkMode.Visible = false;
            }
        }

        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            EnableRemoteDevice(checkBoxEnable.Checked);
        }

        /// <summary>
        /// The designer gives buttonOk DialogResult.OK, so a plain return closes the dialog.
        /// Setting DialogResult to None keeps it open so the error icons can be seen. In Hot Spare
        /// mode no SDK call is made here. If the add command fails, its message box is shown but
        /// the dialog still closes with OK.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (workmodechanged)
            {
                _workmode = 1;
                return;
            }

            if (!IsValidData())
            {
                DialogResult = DialogResult.None;
                return;
            }
            AddRemoteRedundantDevice();
        }

        protected void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareFormTitle);

            groupBoxHotSpare.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareGroupTitle);
            labelWorkMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkMode);
            radioButtonHotSpare.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareMode);
            radioButtonNormalMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareNormalMode);

            groupBoxNormalMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareNormalMode);
            checkBoxEnable.Text = CoordinatorText.GetText(TextId.CommonCheckBoxEnable);
            labelIPSlave.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelIpAddrOfServer);
            labelPW.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelPasswordOfServer);
            labelUserName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelUserNameOfServer);
            
            groupBoxWorkMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelWorkingStatus);
            // Reuses the group title's text with a trailing colon, so the label and the group
            // title stay in step.
            labelWorkStatus.Text = string.Format("{0}:", CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelWorkingStatus));
            label1.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelWarningToConnectHotSpare);

            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);

            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
        }

        /// <summary>
        /// Leaves Normal Mode selected, with its groups shown and Enable unticked.
        /// </summary>
        protected void InitControls()
        {
            radioButtonHotSpare.Checked = false;
            radioButtonNormalMode.Checked = true;
            checkBoxEnable.Checked = false;
        }

        /// <summary>
        /// Turns the server address and credential boxes on or off together; both the Enable
        /// checkbox and LoadWorkingStatus call it.
        /// </summary>
        protected void EnableRemoteDevice(bool enable)
        {
            textBoxIpAddr.Enabled = enable;
            textBoxPassword.Enabled = enable;
            textBoxUserName.Enabled = enable;
        }

        protected void LoadState()
        {
            GetRemoteDeviceInfo();
        }

        protected void GetRemoteDeviceInfo()
        {
            try
            {
                // Asks for the N+1 device list with no input buffer and no callback; a return of
                // -1 means the session could not be opened, and the SDK error name is shown.
                remotehandler = HikvisionInterop.NET_DVR_StartRemoteConfig(_userId, (uint)DeviceConfigCommand.NET_DVR_GET_N_PLUS_ONE_DEVICE_INFO, IntPtr.Zero, 0, IntPtr.Zero, IntPtr.Zero);
                if (remotehandler == -1)
                {
                    throw new Exception("SDK NET_DVR_StartRemoteConfig failed - " + GetError());
                }
                
                // The polling thread is not marked as background, so it keeps running until
                // NET_DVR_GetNextRemoteConfig reports completion or failure, and this method
                // returns at once.
                new Thread(()=> {
                    GetRemoteDevicesStatus();
                }) { Name = "Get Remote Devices Status"}.Start();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
            }
        }

        /// <summary>
        /// Runs on the UI thread after polling. The fields are filled only when the working
        /// device's IP matches this device's address; the password and user name are always cleared
        /// because they are not read back.
        /// </summary>
        protected void LoadWorkingStatus()
        {
            if (redundantdevice == null)
            {
                return;
            }
            if (workdev.struIP.IpAddress == _devIP)
            {
                textBoxIpAddr.Text = redundantdevice.struIP.IpAddress;
                textBoxPassword.Text = string.Empty;
                textBoxUserName.Text = string.Empty;
                if (workdev.WorkStatus == 0)
                {
                    checkBoxEnable.Checked = true;

                    // LinkStatus 1 counts as connected, and BackupStatus 1 turns that into a
                    // synchronizing text. For example, LinkStatus 1, BackupStatus 1 and
                    // SyncProgress 40 format 40 into the synchronizing message, while LinkStatus 0
                    // shows disconnected.
                    switch (workdev.LinkStatus)
                    {
                        case 1:
                            if (workdev.BackupStatus == 1)
                            {
                                textBoxWorkStatus.Text = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusSynchronizing), workdev.SyncProgress);
                            }
                            else
                            {
                                textBoxWorkStatus.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusConnected);
                            }

                            break;
                        default:
                            textBoxWorkStatus.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusDisconnected);
                            break;
                    }
                }
                else
                {
                    checkBoxEnable.Checked = false;
                    textBoxWorkStatus.Text = string.Empty;
                }
                // Keeps the text boxes' enabled state matching the checkbox that was just set
                // above.
                EnableRemoteDevice(checkBoxEnable.Checked);
            }
            else
            {
                checkBoxEnable.Checked = false;
                textBoxIpAddr.Text = string.Empty;
                textBoxPassword.Text = string.Empty;

                textBoxWorkStatus.Text = string.Empty;
            }
        }

        /// <summary>
        /// Builds an add-device request from the form fields, copies it into an unmanaged buffer
        /// and sends NET_DVR_ADD_DEVICE. Failures are reported in a message box and are not
        /// returned to the caller. The buffer is freed in finally, and FreeHGlobal ignores
        /// IntPtr.Zero if allocation never happened.
        /// </summary>
        protected void AddRemoteRedundantDevice()
        {
            NET_DVR_N_PLUS_ONE_DEVICE_PARAM remotecfg = new NET_DVR_N_PLUS_ONE_DEVICE_PARAM();
            NET_DVR_ADD_PARAM addparam = new NET_DVR_ADD_PARAM();
            addparam.AddType = 0;
            addparam.DevIP.IpAddress = textBoxIpAddr.Text;
            addparam.DevPassword = textBoxPassword.Text;
            // A ticked Enable gives 0 and an unticked one gives 1.
            addparam.DisableBackup = Convert.ToByte(!checkBoxEnable.Checked);
            // The add parameters travel inside the structure's union member, with Type 0 set
            // further down.
            remotecfg.unionParam.DvrAddParam = addparam;
            int rcfgsize = Marshal.SizeOf(typeof(NET_DVR_N_PLUS_ONE_DEVICE_PARAM));
            IntPtr ptrremotecfg = IntPtr.Zero;
            remotecfg.Type = 0;
            // The Size field carries the marshalled size, the same value later passed as the
            // buffer length.
            remotecfg.Size = (uint)rcfgsize;
            
            try
            {
                ptrremotecfg = Marshal.AllocHGlobal(rcfgsize);
                Marshal.StructureToPtr(remotecfg, ptrremotecfg, false);

                if (!HikvisionInterop.NET_DVR_RemoteControl(_userId, (uint)DeviceConfigCommand.NET_DVR_ADD_DEVICE, ptrremotecfg, (uint)rcfgsize))
                {
                    throw new Exception("Can't remotely add hot spare device! - " + GetError());
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
            }finally
            {
                Marshal.FreeHGlobal(ptrremotecfg);
            }
        }

        /// <summary>
        /// Maps the SDK's last error code to its ErrorCodeHikSdk member name; a code with no member
        /// gives null, which string concatenation turns into empty text.
        /// </summary>
        protected string GetError()
        {
            uint val = HikvisionInterop.NET_DVR_GetLastError();
            return Enum.GetName(typeof(ErrorCodeHikSdk), (int)val);
        }

        /// <summary>
        /// Checks fields in order and stops at the first failure, so at most one error icon shows
        /// after Clear. The IP and password are always required; the user name and the model check
        /// apply only when Enable is ticked.
        /// </summary>
        protected bool IsValidData()
        {
            errorProvider.Clear();
            string msg = string.Empty;

            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxIpAddr), out msg, false))
            {
                errorProvider.SetError(textBoxIpAddr, msg);
                return false;
            }
            if (string.IsNullOrEmpty(textBoxPassword.Text))
            {
                msg = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelWarningCannotBeEmpty);
                errorProvider.SetError(textBoxPassword, msg);
                return false;
            }
            if (checkBoxEnable.Checked)
            {
                if (string.IsNullOrEmpty(textBoxUserName.Text))
                {
                    msg = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareLabelWarningCannotBeEmpty);
                    errorProvider.SetError(textBoxUserName, msg);
                    return false;
                }

                // An empty string means the server at the entered address matched the working
                // device's type name.
                msg = ValidatingRedundantDeviceModel();
                if (!string.IsNullOrEmpty(msg))
                {
                    errorProvider.SetError(textBoxIpAddr, msg);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Logs in to the entered address on port 8000 with the entered credentials only to read
        /// its device info, then logs out. A login failure returns an offline message with the
        /// address and the SDK error name. A serial text that differs from workdev.DeviceTypeName
        /// returns a mismatch message, and a match returns an empty string.
        /// </summary>
        private string ValidatingRedundantDeviceModel()
        {
           IntPtr lpDeviceInfo = IntPtr.Zero;
            try
            {
                DeviceInfo struDeviceInfo = new DeviceInfo();
                lpDeviceInfo = Marshal.AllocHGlobal(Marshal.SizeOf(struDeviceInfo));
                Marshal.StructureToPtr(struDeviceInfo, lpDeviceInfo, false);

                //login
                int userid = HikvisionInterop.NET_DVR_Login(textBoxIpAddr.Text, 8000, textBoxUserName.Text, textBoxPassword.Text, lpDeviceInfo);
                if (userid < 0)//login failed
                {
                    var errormsg = GetError();
                    return string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareErrorMsgDeviceOffLine), textBoxIpAddr.Text, errormsg);
                }
                HikvisionInterop.NET_DVR_Logout(userid);

                //logout, init serial number
                struDeviceInfo = (DeviceInfo)Marshal.PtrToStructure(lpDeviceInfo, typeof(DeviceInfo));
                // Only the first 7 serial bytes are copied, and the 3 extra bytes stay zero. For
                // example, five characters followed by two zero bytes decode and trim to a
                // five-character string.
                byte[] snbytes = new byte[10];
                Array.Copy(struDeviceInfo.SerialNumber, 0, snbytes, 0, 7);
                string seriesnumber = System.Text.Encoding.ASCII.GetString(snbytes).Trim('\0');

                if (seriesnumber != workdev.DeviceTypeName)
                {
                    return string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareErrorMsgDeviceMismatched), workdev.DeviceTypeName, seriesnumber);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lpDeviceInfo);
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs on the worker thread. Each 1000 status yields one record, and a later record of the
        /// same Type overwrites an earlier one. Status 1002 ends the loop normally, and 1003 ends
        /// it with an error text. Any other status waits 500 ms and polls again, with no retry
        /// limit.
        /// </summary>
        protected void GetRemoteDevicesStatus()
        {
            NET_DVR_N_PLUS_ONE_DEVICE_INFO ronedevstate = new NET_DVR_N_PLUS_ONE_DEVICE_INFO();
            int rcfgsize = Marshal.SizeOf(typeof(NET_DVR_N_PLUS_ONE_DEVICE_INFO));
            IntPtr ptrstate = IntPtr.Zero;
            try
            {
                bool go = true;
                int rstatus = 0;
                string errorstr = "";

                ptrstate = Marshal.AllocHGlobal(rcfgsize);
                while (go)
                {
                    rstatus = HikvisionInterop.NET_DVR_GetNextRemoteConfig(remotehandler, ptrstate, (uint)rcfgsize);

                    switch (rstatus)
                    {
                        case 1000:
                            ronedevstate = (NET_DVR_N_PLUS_ONE_DEVICE_INFO)Marshal.PtrToStructure(ptrstate, typeof(NET_DVR_N_PLUS_ONE_DEVICE_INFO));
                            if (ronedevstate.Type == 0)
                            {
                                workdev = ronedevstate.unionDevInfo.InitWorkingDeviceInfo();
                            }
                            else
                            {
                                redundantdevice = ronedevstate.unionDevInfo.InitRedundantDeviceInfo();
                            }
                            break;
                        case 1003:
                            go = false;
                            HikvisionInterop.NET_DVR_StopRemoteConfig(remotehandler);
                            errorstr = "SDK call failed: NET_DVR_GetNextRemoteConfig";
                            break;
                        case 1002:
                            go = false;
                            break;
                        default:
                            Thread.Sleep(500);
                            break;
                    }
                }//while

                HikvisionInterop.NET_DVR_StopRemoteConfig(remotehandler);
                remotehandler = -1;

                if (!string.IsNullOrEmpty(errorstr))
                {
                    MessageBox.Show(errorstr, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
                }
                // Called on both success and failure so the form is refreshed with whatever
                // records arrived.
                ProcessCompleteRemoteControl(errorstr);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(ptrstate);
            }
        }

        /// <summary>
        /// When called from the worker thread, this posts itself to the UI thread and returns, so
        /// LoadWorkingStatus only touches controls on the thread that created them.
        /// </summary>
        protected void ProcessCompleteRemoteControl(string msg)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(ProcessCompleteRemoteControl), msg);
                return;
            }
            LoadWorkingStatus();
        }
    }

    public partial class HikvisionNetraGroupHddManagement : HikvisionDeviceHDDManagement
    {
        public HikvisionNetraGroupHddManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the HDD state and cameras to the base form and hides its dual-stream group.
        /// </summary>
        public HikvisionNetraGroupHddManagement(HikvisionDeviceStateHDDManagement stateHDD, List<HikvisionStateCamera> Cameras):base(stateHDD, Cameras)
        {
            InitializeComponent();
            groupBoxDualStream.Visible = false;
        }

        /// <summary>
        /// Replaces the base mode list with two entries, value 1 for quota mode and value 0 for
        /// group mode, with quota added first.
        /// </summary>
        protected override void PopulateStorageMode()
        {
            Dictionary<int, string> dict = new Dictionary<int, string>();
            dict.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeQuota));
            dict.Add(0, CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageModeGroup));
            ConfigUtilities.BindComboBoxWithValues(comboBoxMode, dict);
        }
    }

}
