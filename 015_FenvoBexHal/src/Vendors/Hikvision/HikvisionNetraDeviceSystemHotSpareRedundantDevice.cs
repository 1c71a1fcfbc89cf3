/*
 * Shows and edits the N+1 hot-spare setup of a remote device through the Hikvision SDK, using the
 * login id taken from the device state. On load the form localizes its text, selects hot-spare
 * mode and opens a remote config session, whose records a worker thread reads one at a time. The
 * results go back to the UI thread, which splits them into a grid of monitored working devices and
 * a grid of the remaining devices. Add and delete each send one remote-control command and then
 * query the list again. After OK, the caller reads the chosen mode from RemoteDeviceWorkMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionNetraDeviceSystemHotSpareRedundantDevice : Form
    {
        /// <summary>
        /// SDK command id for adding a working device; AddRemoteWorkingDevice passes it to
        /// NET_DVR_RemoteControl.
        /// </summary>
        private const uint NPlusOneAddDeviceCommand = 6216;
        /// <summary>
        /// SDK command id for deleting a working device; ClearControlParam passes it to
        /// NET_DVR_RemoteControl.
        /// </summary>
        private const uint NPlusOneDeleteDeviceCommand = 6217;
        /// <summary>
        /// SDK command id that GetRemoteDeviceInfo passes to NET_DVR_StartRemoteConfig to list the
        /// device status records.
        /// </summary>
        private const uint NPlusOneGetDeviceStatusCommand = 6222;

        /// <summary>
        /// SDK login id used by every SDK call here; it stays 0 when the parameterless constructor
        /// is used.
        /// </summary>
        protected int _userId = 0;
        /// <summary>
        /// Mode value returned to the caller: it starts at 1 and buttonOk_Click changes it to 0
        /// only when normal mode is checked.
        /// </summary>
        protected int _workmode = 1;
        /// <summary>
        /// True while the normal-mode radio button is checked; it drives group box visibility and
        /// the value written on OK.
        /// </summary>
        protected bool workmodechanged = false;
        /// <summary>
        /// Rows for the device list grid, one per non-monitored working device, rebuilt on each
        /// load.
        /// </summary>
        protected List<RemoteDeviceList> _deviceList = new List<RemoteDeviceList>();
        /// <summary>
        /// Rows for the working device grid, one per monitored working device, rebuilt on each
        /// load.
        /// </summary>
        protected List<RemoteWorkingDevices> _workdevList = new List<RemoteWorkingDevices>();
        /// <summary>
        /// Handle of the running remote config session, or -1 when none is open; Refresh starts a
        /// new query only at -1.
        /// </summary>
        int remotehandler = -1;
        /// <summary>
        /// Working device records from the last finished query; the worker thread replaces the
        /// whole list on the UI thread, and it is never appended to.
        /// </summary>
        protected List<NET_DVR_WORKING_DEVICE_INFO> workdevices = new List<NET_DVR_WORKING_DEVICE_INFO>();
        protected List<NET_DVR_REDUNDANT_DEVICE_INFO> redundantdevices = new List<NET_DVR_REDUNDANT_DEVICE_INFO>();
        /// <summary>
        /// Running counters that number the monitored and non-monitored rows from 1; they are reset
        /// before each rebuild.
        /// </summary>
        protected int monitorid = 0;
        protected int non_monitorid = 0;
        /// <summary>
        /// Maps a device list row's zero-based position to that device's index in workdevices, so
        /// Add can find the SDK record behind a grid row.
        /// </summary>
        protected Dictionary<int, int> _deviceDictionary = new Dictionary<int, int>();
        /// <summary>
        /// Stays true until the load handler has run, so cell clicks during setup are ignored.
        /// </summary>
        protected bool _initstart = true;

        private IContainer components = null;
        private GroupBox groupBoxHotSpare;
        protected RadioButton radioButtonHotSpare;
        protected RadioButton radioButtonNormalMode;
        private Label labelWorkMode;
        protected Label labelRebootWarningAsterisk;
        protected Label labelRebootWarning;
        protected Label labelStar;
        private Button buttonCancel;
        private Button buttonOk;
        private GroupBox groupBoxNormalMode;
        private GroupBox groupBoxWorkMode;
        protected Button buttonRefresh;
        protected Button buttonAdd;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private DataGridView dataGridViewDeviceList;
        private DataGridViewTextBoxColumn ColumnDeviceNum;
        private DataGridViewTextBoxColumn ColumnIPAddr;
        private DataGridView dataGridViewWorkingDevice;
        private DataGridViewTextBoxColumn ColumnWorkingNo;
        private DataGridViewTextBoxColumn ColumnWorkingIP;
        private DataGridViewTextBoxColumn ColumnWorkingConnectState;
        private DataGridViewTextBoxColumn ColumnWorkingStatus;
        private DataGridViewCheckBoxColumn ColumnWorkingDelete;

        /// <summary>
        /// Constructor for class HikvisionNetraDeviceSystemHotSpareRedundantDevice
        /// </summary>
        public HikvisionNetraDeviceSystemHotSpareRedundantDevice()
        {
            // With this constructor _userId stays 0.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for class HikvisionNetraDeviceSystemHotSpareRedundantDevice
        /// </summary>
        /// <param name="devicestate">An instance of HikvisionStateDevice class containing the remote device</param>
        public HikvisionNetraDeviceSystemHotSpareRedundantDevice(HikvisionStateDevice devicestate)
        {
            InitializeComponent();
            // Every later SDK call reuses this login id.
            _userId = devicestate.DeviceDriver.UserId;
        }

        /// <summary>
        /// Gets the device work mode (Normal/Hot Spare) value
        /// </summary>
        public int RemoteDeviceWorkMode
        {
            // 1 unless the user confirmed normal mode with OK, in which case it is 0.
            get { return _workmode; }
        }
        #region FENVOBEX
        /// <summary>
        /// Localizes this component based on the client locale
        /// </summary>
        protected void LocalizeControls()
        {
            // Every text comes from CoordinatorText; the designer defaults in InitializeComponent
            // are overwritten here.
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareFormTitle);
            groupBoxHotSpare.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareGroupTitle);
            radioButtonHotSpare.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareMode);
            radioButtonNormalMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareNormalMode);
            labelWorkMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkMode);

            groupBoxNormalMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareGroupDeviceList);
            buttonRefresh.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareCommandRefresh);
            ColumnDeviceNum.HeaderText = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareColumnNumber);
            ColumnIPAddr.HeaderText = CoordinatorText.GetText(TextId.CommonTextIPAddress);

            groupBoxWorkMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareGroupWorkingDeviceStatus);
            buttonAdd.Text = CoordinatorText.GetText(TextId.CommonButtonAdd);
            labelPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
            ColumnWorkingNo.HeaderText = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareColumnNumber);
            ColumnWorkingIP.HeaderText = CoordinatorText.GetText(TextId.CommonTextIPAddress);
            ColumnWorkingConnectState.HeaderText = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareColumnConnectStatus);
            ColumnWorkingStatus.HeaderText = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareColumnWorkStatus);
            ColumnWorkingDelete.HeaderText = CoordinatorText.GetText(TextId.CommonTextDelete);

            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
        }
        #endregion FENVOBEX
        /// <summary>
        /// Initialize the form controls
        /// </summary>
        protected void InitControls()
        {
            // Checking hot spare fires its CheckedChanged handler, which shows both device group
            // boxes.
            radioButtonHotSpare.Checked = true; // hotspare mode
            radioButtonNormalMode.Checked = false; // normal mode
            // The row counters are zeroed again by LoadWorkDeviceStatus before every rebuild.
            monitorid = 0;
            non_monitorid = 0;
        }

        /// <summary>
        /// Load the stored device configuration information
        /// </summary>
        protected void LoadState()
        {
            // Only starts the query; the grids are filled later, when the worker thread's result
            // reaches the UI thread.
            GetRemoteDeviceInfo();
        }

        /// <summary>
        /// This method loads the work device state
        /// </summary>
        protected void LoadWorkDeviceStatus()
        {
            // All three collections and both counters are cleared first, so each call rebuilds the
            // grids from workdevices alone and numbering restarts at 1.
            _workdevList.Clear();
            _deviceList.Clear();
            _deviceDictionary.Clear();
            monitorid = 0;
            non_monitorid = 0;
            string index = string.Empty;
            // The loop index i is the device's position in workdevices; the non-monitored branch
            // stores it so Add can reach the record later.
            for (int i = 0; i < workdevices.Count; i++)
            {
                NET_DVR_WORKING_DEVICE_INFO workdev = workdevices[i];
                
                string ipaddr = workdev.struIP.IpAddress; // IP Address
                byte monitored = workdev.Monitored; // 0-Non Monitored, 1-Monitored

                // Monitored devices go to the working device grid and the rest to the device list
                // grid, each with its own 1-based numbering.
                if (monitored == 1) // Monitored Device
                {
                    index = string.Format("{0}", ++monitorid); // Device No.
                    string connectstate = string.Empty; 
                    string workstate = string.Empty;

                    // The local variable is reused to hold the link status and, further down, the
                    // backup status.
                    monitored = workdev.LinkStatus; // 0-Offline, 1-Online
                    if (monitored == 1) // online
                    {
                        connectstate = CoordinatorText.GetText(TextId.CommonTextOnline);
                    }
                    else
                    {
                        connectstate = CoordinatorText.GetText(TextId.CommonTextOffline);
                    }
                    // Work status is chosen in this order: a nonzero WorkStatus is abnormal;
                    // otherwise finished backup means sparing, a positive SyncProgress shows the
                    // progress, an online link means no record, and anything else means waiting.
                    // Example: WorkStatus 0, BackupStatus 0, SyncProgress 40 gives the
                    // synchronizing text with 40 filled in.
                    if (workdev.WorkStatus == 0) // 0-Normal
                    {
                        monitored = workdev.BackupStatus;  // 0-Backuping, 1-BackupFinished
                        if (monitored == 1) // Backup finished
                        {
                            workstate = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusSparing);
                        }
                        else // Backuping
                        {
                            if (workdev.SyncProgress > 0) // Synchronizing config progress
                            {
                                // SyncProgress fills placeholder {0} of the localized format
                                // string.
                                workstate = string.Format(CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusSynchronizing), workdev.SyncProgress);
                            }
                            else 
                            {
                                if (workdev.LinkStatus == 1) // No Record
                                {
                                    workstate = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusNoRecord);
                                }
                                else // Waiting for sparing
                                {
                                    workstate = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusWaitingForSparing);
                                }
                            }
                        }
                    }
                    else
                    {
                        workstate = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareWorkStatusAbnormal);
                    }

                    // The delete flag starts false; the cell click handler acts only while the
                    // flag reads false.
                    _workdevList.Add(new RemoteWorkingDevices(index, ipaddr, connectstate, workstate, false));
                }
                else // Non-Monitored Device
                {
                    index = string.Format("{0}", ++non_monitorid);
                    _deviceList.Add(new RemoteDeviceList(index, ipaddr));
                    // Example: with workdevices [A monitored, B, C], B becomes row "1" with key 0
                    // mapped to index 1 and C becomes row "2" with key 1 mapped to index 2.
                    _deviceDictionary.Add(non_monitorid - 1, i);
                }
            }
            // Both grids are redrawn only after all lists are rebuilt, so rows and dictionary
            // agree.
            DisplayDeviceList();
            DisplayWorkingDevicesState();
        }

        /// <summary>
        /// This method displays the device list
        /// </summary>
        protected void DisplayDeviceList()
        {
            // Rows are cleared and added again in _deviceList order, so a row's Number cell
            // matches its dictionary key plus one.
            dataGridViewDeviceList.Rows.Clear();
            for (int ctr = 0; ctr < _deviceList.Count; ctr++)
            {
                int index = dataGridViewDeviceList.Rows.Add();
                DataGridViewRow tmprow = dataGridViewDeviceList.Rows[index];
                RemoteDeviceList devlist = _deviceList[ctr];
                // Values follow the column order: Number, then IP address.
                tmprow.SetValues(new object[] { 
                    devlist.RemoteDeviceNumber, 
                    devlist.RemoteDeviceIPAddr 
                });
            }
        }

        /// <summary>
        /// This method displays the monitored device list
        /// </summary>
        protected void DisplayWorkingDevicesState()
        {
            // Rebuilds the grid from _workdevList; the five values match the five columns, and the
            // last one is the delete checkbox.
            dataGridViewWorkingDevice.Rows.Clear();
            for (int ctr = 0; ctr < _workdevList.Count; ctr++)
            {
                int index = dataGridViewWorkingDevice.Rows.Add();
                DataGridViewRow tmprow = dataGridViewWorkingDevice.Rows[index];
                RemoteWorkingDevices workdevice = _workdevList[ctr];
                tmprow.SetValues(new object[] { 
                    workdevice.RemoteWorkingDeviceNumber,
                    workdevice.RemoteWorkingDeviceIPAddr,
                    workdevice.RemoteWorkingDeviceConnectState,
                    workdevice.RemoteWorkingDeviceWorkState,
                    workdevice.RemoteWorkingDeviceDeleteMode
                });
            }
        }

        /// <summary>
        /// This method deletes a remote working device
        /// </summary>
        protected void DeleteRemoteWorkingDevice()
        {
            string msg = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareConfirmDeleteMsg);
            string msgTitle = CoordinatorText.GetText(TextId.HikvisionDeviceHotSpareFormTitle);
            // Nothing is sent unless the user confirms with OK.
            if (MessageBox.Show(msg, msgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Cell 1 is the IP address column; the device is deleted by IP, not by row number.
                string selctedipaddr = (string)dataGridViewWorkingDevice.CurrentRow.Cells[1].Value;
                ClearControlParam(selctedipaddr);
            }
        }

        /// <summary>
        /// This method adds remote hotspare device using an index to the workdevices list
        /// </summary>
        /// <param name="devid"></param>
        protected void AddRemoteWorkingDevice(int devid)
        {
            // Builds an add request from the SDK record at devid, a workdevices index found
            // through _deviceDictionary, and sends it with the typed password.
            NET_DVR_N_PLUS_ONE_DEVICE_PARAM cfgcmd = new NET_DVR_N_PLUS_ONE_DEVICE_PARAM();
            NET_DVR_ADD_PARAM addvrparam = new NET_DVR_ADD_PARAM();
            addvrparam.AddType = 1;
            // devid must be a valid index into workdevices, or this throws before the try block.
            NET_DVR_WORKING_DEVICE_INFO wkdevice = workdevices[devid];
            addvrparam.DevIP = wkdevice.struIP;
            addvrparam.DevPassword = textBoxPassword.Text;
            addvrparam.DisableBackup = 0;
            cfgcmd.unionParam.DvrAddParam = addvrparam;

            // The buffer is sized to the whole parameter struct, and that same size is written
            // into the struct and passed to the call.
            int structlen = Marshal.SizeOf(typeof(NET_DVR_N_PLUS_ONE_DEVICE_PARAM));
            IntPtr lpstruct = IntPtr.Zero;

            // Type selects which union member the SDK reads; 0 here goes with the add parameters
            // set above.
            cfgcmd.Type = 0; // HotSpare
            cfgcmd.Size = (uint)structlen;
            try
            {
                lpstruct = Marshal.AllocHGlobal(structlen);
                Marshal.StructureToPtr(cfgcmd, lpstruct, false);
                if (!HikvisionInterop.NET_DVR_RemoteControl(_userId, NPlusOneAddDeviceCommand, lpstruct, (uint)structlen))
                {
                    // The thrown message carries the SDK error name from GetError and is shown by
                    // the catch below.
                    throw new Exception("Can't remotely add hot spare device! - " + GetError());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
            }
            finally
            {
                // If AllocHGlobal threw, lpstruct is still IntPtr.Zero, and FreeHGlobal does
                // nothing for it.
                Marshal.FreeHGlobal(lpstruct);
            }
        }

        #region FormControlEvents

        /// <summary>
        /// This function handles the loading of the form
        /// </summary>
        private void HikvisionNetraDeviceSystemHotSpareRedundantDevice_Load(object sender, EventArgs e)
        {
            // Order matters: controls are localized and initialized before LoadState starts the
            // query, and _initstart is cleared only after that.
            this.Cursor = Cursors.WaitCursor;
            LocalizeControls();
            InitControls();
            LoadState();
            _initstart = false;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// This function handles the Checked property of the Radio button Work Mode Hot Spare
        /// </summary>
        private void radioButtonHotSpare_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state reacts; the normal-mode handler hides the boxes when the
            // selection moves away.
            if (radioButtonHotSpare.Checked)
            {
                groupBoxNormalMode.Visible = true;
                groupBoxWorkMode.Visible = true;
            }
        }

        /// <summary>
        /// This function handles the Checked property of the Radio button Work Mode Normal
        /// </summary>
        private void radioButtonNormalMode_CheckedChanged(object sender, EventArgs e)
        {
            // The flag mirrors the normal-mode button, so switching back to hot spare clears it
            // again.
            if (radioButtonNormalMode.Checked)
            {
                workmodechanged = true;
            }
            else
            {
                workmodechanged = false;
            }
            
            if (workmodechanged)
            {
                groupBoxNormalMode.Visible = false;
                groupBoxWorkMode.Visible = false;
            }
        }

        /// <summary>
        /// This function handles the Refresh button for device state
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // A handle of -1 means no enumeration is running, so at most one query is started from
            // this button at a time.
            if (remotehandler == -1)
            {
                GetRemoteDeviceInfo();
            }
        }

        /// <summary>
        /// This function handles the Add button to add new monitored device
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // No row selected means there is nothing to add.
            if (dataGridViewDeviceList.CurrentRow == null) return;

            // The Number cell holds the 1-based string written by LoadWorkDeviceStatus;
            // subtracting one gives the dictionary key. Example: "2" becomes key 1, which maps to
            // the workdevices index.
            int selctedrow = Convert.ToInt16((string)dataGridViewDeviceList.CurrentRow.Cells[0].Value); // device row number
            if (_deviceDictionary.ContainsKey(selctedrow - 1)) 
            {
                int selectedid = _deviceDictionary[selctedrow - 1]; // device non-monitored id
                AddRemoteWorkingDevice(selectedid);
                // The list is queried again so the added device shows up in the working grid.
                GetRemoteDeviceInfo();
            }
        }

        /// <summary>
        /// This function handles the cell content of the devce list datagrid to delete the monitored device
        /// </summary>
        private void dataGridViewWorkingDevice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored until the load handler has finished.
            if (_initstart) return;

            // Column 4 is the delete checkbox column; it is read-only, so its value stays as
            // loaded.
            if (e.ColumnIndex == 4) // DeleteMode
            {
                bool bvalue = (bool)dataGridViewWorkingDevice.CurrentCell.Value;
                if (bvalue == false)
                {
                    DeleteRemoteWorkingDevice();
                    // The list is queried again after the confirmation dialog, whether or not the
                    // user confirmed.
                    GetRemoteDeviceInfo();
                }
            }
        }

        /// <summary>
        /// This function handles the OK button
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Both dialog buttons close the form through their DialogResult; only this handler
            // updates the mode value.
            if (workmodechanged)
            {
                _workmode = 0;
            }
        }
        #endregion FormControlEvents

        /// <summary>
        /// Get the remote device hotspare state info
        /// </summary>
        protected void GetRemoteDeviceInfo()
        {
            try
            {
                // Opens a session with no input buffer; on failure the SDK returns -1, which is
                // also the handler's idle value.
                remotehandler = HikvisionInterop.NET_DVR_StartRemoteConfig(_userId, NPlusOneGetDeviceStatusCommand, IntPtr.Zero, 0, IntPtr.Zero, IntPtr.Zero);
                if (remotehandler == -1)
                {
                    throw new Exception("SDK NET_DVR_StartRemoteConfig failed");
                }
                // Records are read on a separate thread so the UI stays responsive while the SDK
                // is polled.
                new Thread(() => GetRemoteDevicesStatus()) { Name = "Get Remote Devices Status" }.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
            }
        }

        /// <summary>
        /// Gets the remote devices status
        /// </summary>
        protected void GetRemoteDevicesStatus()
        {
            // One unmanaged buffer the size of a single record is reused for every
            // NET_DVR_GetNextRemoteConfig call.
            NET_DVR_N_PLUS_ONE_DEVICE_INFO devinfo = new NET_DVR_N_PLUS_ONE_DEVICE_INFO();
            int infolen = Marshal.SizeOf(typeof(NET_DVR_N_PLUS_ONE_DEVICE_INFO));
            IntPtr lpinfo = IntPtr.Zero;
            try
            {
                bool loop = true;
                int retval = 0;
                string getdevlsterr = "";
                lpinfo = Marshal.AllocHGlobal(infolen);
                // Each enumeration fills new lists, which replace the previous results on the UI
                // thread instead of being appended to them.
                List<NET_DVR_WORKING_DEVICE_INFO> newworkdevices = new List<NET_DVR_WORKING_DEVICE_INFO>();
                List<NET_DVR_REDUNDANT_DEVICE_INFO> newredundantdevices = new List<NET_DVR_REDUNDANT_DEVICE_INFO>();
                while (loop)
                {
                    // Each call returns a status; on success the buffer holds the next record.
                    retval = HikvisionInterop.NET_DVR_GetNextRemoteConfig(remotehandler, lpinfo, (uint)infolen);
                    switch (retval)
                    {
                        case (int)RemoteConfigStatus.NET_SDK_GET_NEXT_STATUS_SUCCESS:
                            devinfo = (NET_DVR_N_PLUS_ONE_DEVICE_INFO)Marshal.PtrToStructure(lpinfo, typeof(NET_DVR_N_PLUS_ONE_DEVICE_INFO));
                            // Type 0 marks a working device record; any other type is stored as a
                            // redundant device.
                            if (devinfo.Type == 0) // WORK DEVICE INFO
                            {
                                newworkdevices.Add(devinfo.unionDevInfo.InitWorkingDeviceInfo());

                            }
                            else // REDUNDANT DEVICE INFO
                            {
                                newredundantdevices.Add(devinfo.unionDevInfo.InitRedundantDeviceInfo());
                            }
                            break;
                        case (int)RemoteConfigStatus.NET_SDK_GET_NEXT_STATUS_FAILED:
                            loop = false;
                            HikvisionInterop.NET_DVR_StopRemoteConfig(remotehandler);
                            getdevlsterr = "SDK call failed: NET_DVR_GetNextRemoteConfig";
                            break;
                        case (int)RemoteConfigStatus.NET_SDK_GET_NEXT_STATUS_FINISH:
                            loop = false;
                            break;
                        // Any other status means the next record is not ready yet, so the thread
                        // waits 500 ms and asks again.
                        default:
                            Thread.Sleep(500);  // sleep for 500 ms
                            break;
                    }
                }
                HikvisionInterop.NET_DVR_StopRemoteConfig(remotehandler);
                // Resetting the handle to -1 lets Refresh start a new query.
                remotehandler = -1;
                if (!string.IsNullOrEmpty(getdevlsterr))
                {
                    MessageBox.Show(getdevlsterr, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
                }
                // The lists are swapped and the grids rebuilt on the UI thread, since the worker
                // thread must not touch controls.
                this.BeginInvoke(new Action(() =>
                {
                    workdevices = newworkdevices;
                    redundantdevices = newredundantdevices;
                    ProcessCompleteRemoteControl(getdevlsterr);
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The record buffer is freed in every case; if allocation failed, the pointer is
                // still Zero and nothing is freed.
                Marshal.FreeHGlobal(lpinfo);
            }
        }

        /// <summary>
        /// Process the GetRemoteDeviceStatus response
        /// </summary>
        protected void ProcessCompleteRemoteControl(string msg)
        {
            // A call from a worker thread is queued on the UI thread with BeginInvoke, so the grids
            // are only touched there, and the worker does not wait for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ProcessCompleteRemoteControl), msg);
                return;
            }
            // Runs on the UI thread: rebuilds both grids from the workdevices list just swapped
            // in.
            LoadWorkDeviceStatus();
        }

        /// <summary>
        /// Gets the error sent by the SDK
        /// </summary>
        protected string GetError()
        {
            uint errorcode = HikvisionInterop.NET_DVR_GetLastError();
            // Turns the SDK's last error code into its ErrorCodeHikSdk member name; Enum.GetName
            // returns null for a code with no member, so the message then ends after the dash.
            return Enum.GetName(typeof(ErrorCodeHikSdk), (int)errorcode);
        }

        /// <summary>
        /// Delete the working device using the device IP address
        /// </summary>
        protected void ClearControlParam(string ipaddr)
        {
            // Builds a delete request naming the working device by IP address and sends it with
            // the delete command id.
            NET_DVR_N_PLUS_ONE_DEVICE_PARAM cfgcmd = new NET_DVR_N_PLUS_ONE_DEVICE_PARAM();
            NET_DVR_DEL_PARAM deletedvr = new NET_DVR_DEL_PARAM();
            deletedvr.DelType = 0;
            deletedvr.DeleteIP.IpAddress = ipaddr;
            cfgcmd.unionParam.DvrDeleteParam = deletedvr;

            int structlen = Marshal.SizeOf(typeof(NET_DVR_N_PLUS_ONE_DEVICE_PARAM));
            IntPtr lpstruct = IntPtr.Zero;

            // Type 1 selects the delete union member set above.
            cfgcmd.Type = 1; // Del
            cfgcmd.Size = (uint)structlen;
            try
            {
                lpstruct = Marshal.AllocHGlobal(structlen);
                Marshal.StructureToPtr(cfgcmd, lpstruct, false);
                if (!HikvisionInterop.NET_DVR_RemoteControl(_userId, NPlusOneDeleteDeviceCommand, lpstruct, (uint)structlen))
                {
                    throw new Exception("Can't remotely delete working device! - " + GetError());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
            }
            finally
            {
                // The buffer is freed in every case; if allocation failed, IntPtr.Zero is ignored.
                Marshal.FreeHGlobal(lpstruct);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, never from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and lays them out, and wires the load, click, cell click and radio
        /// events that drive the form. The OK and Cancel buttons close the dialog through their
        /// DialogResult values, and both grid columns that carry data are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxHotSpare = new GroupBox();
            this.labelStar = new Label();
            this.radioButtonHotSpare = new RadioButton();
            this.radioButtonNormalMode = new RadioButton();
            this.labelWorkMode = new Label();
            this.labelRebootWarningAsterisk = new Label();
            this.labelRebootWarning = new Label();
            this.buttonCancel = new Button();
            this.buttonOk = new Button();
            this.groupBoxNormalMode = new GroupBox();
            this.dataGridViewDeviceList = new DataGridView();
            this.ColumnDeviceNum = new DataGridViewTextBoxColumn();
            this.ColumnIPAddr = new DataGridViewTextBoxColumn();
            this.buttonRefresh = new Button();
            this.groupBoxWorkMode = new GroupBox();
            this.dataGridViewWorkingDevice = new DataGridView();
            this.ColumnWorkingNo = new DataGridViewTextBoxColumn();
            this.ColumnWorkingIP = new DataGridViewTextBoxColumn();
            this.ColumnWorkingConnectState = new DataGridViewTextBoxColumn();
            this.ColumnWorkingStatus = new DataGridViewTextBoxColumn();
            this.ColumnWorkingDelete = new DataGridViewCheckBoxColumn();
            this.buttonAdd = new Button();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.groupBoxHotSpare.SuspendLayout();
            this.groupBoxNormalMode.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewDeviceList)).BeginInit();
            this.groupBoxWorkMode.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewWorkingDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxHotSpare
            // 
            this.groupBoxHotSpare.Controls.Add(this.labelStar);
            this.groupBoxHotSpare.Controls.Add(this.radioButtonHotSpare);
            this.groupBoxHotSpare.Controls.Add(this.radioButtonNormalMode);
            this.groupBoxHotSpare.Controls.Add(this.labelWorkMode);
            this.groupBoxHotSpare.Location = new Point(12, 12);
            this.groupBoxHotSpare.Name = "groupBoxHotSpare";
            this.groupBoxHotSpare.Size = new Size(540, 60);
            this.groupBoxHotSpare.TabIndex = 0;
            this.groupBoxHotSpare.TabStop = false;
            this.groupBoxHotSpare.Text = "Hot Spare";
            // 
            // labelStar
            // 
            this.labelStar.AutoSize = true;
            this.labelStar.ForeColor = Color.Teal;
            this.labelStar.Location = new Point(6, 27);
            this.labelStar.Name = "labelStar";
            this.labelStar.Size = new Size(11, 13);
            this.labelStar.TabIndex = 34;
            this.labelStar.Text = "*";
            // 
            // radioButtonHotSpare
            // 
            this.radioButtonHotSpare.Location = new Point(350, 28);
            this.radioButtonHotSpare.Name = "radioButtonHotSpare";
            this.radioButtonHotSpare.Size = new Size(172, 20);
            this.radioButtonHotSpare.TabIndex = 1;
            this.radioButtonHotSpare.TabStop = true;
            this.radioButtonHotSpare.Text = "Hot Spare Mode";
            this.radioButtonHotSpare.UseVisualStyleBackColor = true;
            this.radioButtonHotSpare.CheckedChanged += new EventHandler(this.radioButtonHotSpare_CheckedChanged);
            // 
            // radioButtonNormalMode
            // 
            this.radioButtonNormalMode.Location = new Point(174, 28);
            this.radioButtonNormalMode.Name = "radioButtonNormalMode";
            this.radioButtonNormalMode.Size = new Size(150, 20);
            this.radioButtonNormalMode.TabIndex = 0;
            this.radioButtonNormalMode.TabStop = true;
            this.radioButtonNormalMode.Text = "Normal Mode";
            this.radioButtonNormalMode.UseVisualStyleBackColor = true;
            this.radioButtonNormalMode.CheckedChanged += new EventHandler(this.radioButtonNormalMode_CheckedChanged);
            // 
            // labelWorkMode
            // 
            this.labelWorkMode.AutoEllipsis = true;
            this.labelWorkMode.Location = new Point(15, 27);
            this.labelWorkMode.Name = "labelWorkMode";
            this.labelWorkMode.Size = new Size(145, 20);
            this.labelWorkMode.TabIndex = 30;
            this.labelWorkMode.Text = "Work Mode";
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.ForeColor = Color.Teal;
            this.labelRebootWarningAsterisk.Location = new Point(18, 404);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 33;
            this.labelRebootWarningAsterisk.Text = "*";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = Color.Teal;
            this.labelRebootWarning.Location = new Point(27, 404);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new Size(640, 13);
            this.labelRebootWarning.TabIndex = 32;
            this.labelRebootWarning.Text = "Changing this setting requires the device to be rebooted before the change is applied.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = SystemColors.Control;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ForeColor = Color.Black;
            this.buttonCancel.Location = new Point(570, 425);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = SystemColors.Control;
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.ForeColor = Color.Black;
            this.buttonOk.Location = new Point(481, 425);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // groupBoxNormalMode
            // 
            this.groupBoxNormalMode.Controls.Add(this.dataGridViewDeviceList);
            this.groupBoxNormalMode.Controls.Add(this.buttonRefresh);
            this.groupBoxNormalMode.Location = new Point(12, 78);
            this.groupBoxNormalMode.Name = "groupBoxNormalMode";
            this.groupBoxNormalMode.Size = new Size(670, 156);
            this.groupBoxNormalMode.TabIndex = 1;
            this.groupBoxNormalMode.TabStop = false;
            this.groupBoxNormalMode.Text = "Device List";
            // 
            // dataGridViewDeviceList
            // 
            this.dataGridViewDeviceList.AllowUserToAddRows = false;
            this.dataGridViewDeviceList.AllowUserToDeleteRows = false;
            this.dataGridViewDeviceList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDeviceList.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnDeviceNum,
                this.ColumnIPAddr});
            this.dataGridViewDeviceList.Location = new Point(10, 39);
            this.dataGridViewDeviceList.Name = "dataGridViewDeviceList";
            this.dataGridViewDeviceList.Size = new Size(645, 100);
            this.dataGridViewDeviceList.TabIndex = 1;
            // 
            // ColumnDeviceNum
            // 
            this.ColumnDeviceNum.HeaderText = "Number";
            this.ColumnDeviceNum.Name = "ColumnDeviceNum";
            this.ColumnDeviceNum.ReadOnly = true;
            this.ColumnDeviceNum.Width = 230;
            // 
            // ColumnIPAddr
            // 
            this.ColumnIPAddr.HeaderText = "IP Address";
            this.ColumnIPAddr.Name = "ColumnIPAddr";
            this.ColumnIPAddr.ReadOnly = true;
            this.ColumnIPAddr.Width = 370;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.AutoEllipsis = true;
            this.buttonRefresh.Location = new Point(447, 10);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(75, 23);
            this.buttonRefresh.TabIndex = 0;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // groupBoxWorkMode
            // 
            this.groupBoxWorkMode.Controls.Add(this.dataGridViewWorkingDevice);
            this.groupBoxWorkMode.Controls.Add(this.buttonAdd);
            this.groupBoxWorkMode.Controls.Add(this.labelPassword);
            this.groupBoxWorkMode.Controls.Add(this.textBoxPassword);
            this.groupBoxWorkMode.Location = new Point(12, 240);
            this.groupBoxWorkMode.Name = "groupBoxWorkMode";
            this.groupBoxWorkMode.Size = new Size(670, 153);
            this.groupBoxWorkMode.TabIndex = 2;
            this.groupBoxWorkMode.TabStop = false;
            this.groupBoxWorkMode.Text = "Working Device Status";
            // 
            // dataGridViewWorkingDevice
            // 
            this.dataGridViewWorkingDevice.AllowUserToAddRows = false;
            this.dataGridViewWorkingDevice.AllowUserToDeleteRows = false;
            this.dataGridViewWorkingDevice.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewWorkingDevice.Columns.AddRange(new DataGridViewColumn[] {
                this.ColumnWorkingNo,
                this.ColumnWorkingIP,
                this.ColumnWorkingConnectState,
                this.ColumnWorkingStatus,
                this.ColumnWorkingDelete});
            this.dataGridViewWorkingDevice.Location = new Point(10, 39);
            this.dataGridViewWorkingDevice.Name = "dataGridViewWorkingDevice";
            this.dataGridViewWorkingDevice.Size = new Size(645, 100);
            this.dataGridViewWorkingDevice.TabIndex = 2;
            this.dataGridViewWorkingDevice.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewWorkingDevice_CellContentClick);
            // 
            // ColumnWorkingNo
            // 
            this.ColumnWorkingNo.HeaderText = "Number";
            this.ColumnWorkingNo.Name = "ColumnWorkingNo";
            this.ColumnWorkingNo.ReadOnly = true;
            this.ColumnWorkingNo.Width = 70;
            // 
            // ColumnWorkingIP
            // 
            this.ColumnWorkingIP.HeaderText = "IP Address";
            this.ColumnWorkingIP.Name = "ColumnWorkingIP";
            this.ColumnWorkingIP.ReadOnly = true;
            // 
            // ColumnWorkingConnectState
            // 
            this.ColumnWorkingConnectState.HeaderText = "Connect Status";
            this.ColumnWorkingConnectState.Name = "ColumnWorkingConnectState";
            this.ColumnWorkingConnectState.ReadOnly = true;
            this.ColumnWorkingConnectState.Width = 130;
            // 
            // ColumnWorkingStatus
            // 
            this.ColumnWorkingStatus.HeaderText = "Work Status";
            this.ColumnWorkingStatus.Name = "ColumnWorkingStatus";
            this.ColumnWorkingStatus.ReadOnly = true;
            this.ColumnWorkingStatus.Width = 230;
            // 
            // ColumnWorkingDelete
            // 
            this.ColumnWorkingDelete.HeaderText = "Delete";
            this.ColumnWorkingDelete.Name = "ColumnWorkingDelete";
            this.ColumnWorkingDelete.ReadOnly = true;
            this.ColumnWorkingDelete.Width = 70;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoEllipsis = true;
            this.buttonAdd.Location = new Point(447, 10);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(220, 15);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Password:";
            // 
            // textBoxPassword
            // 
            // The password of the working device that Add sends; 1234 unless the user types another.
            this.textBoxPassword.Location = new Point(300, 12);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(140, 20);
            this.textBoxPassword.TabIndex = 0;
            this.textBoxPassword.Text = "1234";
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // HikvisionNetraDeviceSystemHotSpareRedundantDevice
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(692, 460);
            this.Controls.Add(this.groupBoxNormalMode);
            this.Controls.Add(this.groupBoxWorkMode);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelRebootWarningAsterisk);
            this.Controls.Add(this.labelRebootWarning);
            this.Controls.Add(this.groupBoxHotSpare);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionNetraDeviceSystemHotSpareRedundantDevice";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hot Spare Configuration";
            this.Load += new EventHandler(this.HikvisionNetraDeviceSystemHotSpareRedundantDevice_Load);
            this.groupBoxHotSpare.ResumeLayout(false);
            this.groupBoxHotSpare.PerformLayout();
            this.groupBoxNormalMode.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewDeviceList)).EndInit();
            this.groupBoxWorkMode.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewWorkingDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
