/*
 * A WinForms user control shows and edits a Visiowave device's system information, clock and
 * time-server setting in the device configuration window. Initalize is the entry point: it enables
 * or disables groups for bulk or blank configurations, fills the form from the configuration and
 * from a live query of the device, and then attaches change handlers. Once the device reports its
 * time, a 500-tick UI timer advances a local copy of that clock and shows it in the date/time
 * picker. Editing the picker or pressing the PC-time button stops that display and sets a push
 * flag. Save validates the form, writes the name and time server back into the configuration and
 * the Device, and pushes the clock over HTTP when flagged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// Inserts device system-related controls into the device configuration window.
    /// </summary>
    public class Tvn40DeviceSystem : UserControl
    {
        /// <summary>
        /// Kept only when Initalize gets a non-null configuration; GetDeviceInformation reads the
        /// device address and tunnel port from it, so it must be set before LoadState runs.
        /// </summary>
        private VisioWaveConfiguration _vosConfig;
        private Dictionary<Camera, Tvn40Driver.CameraData> _cameraData;
        private System.Windows.Forms.Timer _updateTimer;
        /// <summary>
        /// Local copy of the device clock shown in the picker: PC time at construction, then the
        /// device's time once it has been read, advanced by each timer tick.
        /// </summary>
        private DateTime _systemTime;
        /// <summary>
        /// Set only by clock edits or the PC-time button, and cleared once Save has pushed the
        /// picker time.
        /// </summary>
        private bool _pushTime;

        /// <summary>
        /// Together with _isBulk, disables the device-specific groups and makes Save write only the
        /// time server into BulkConfigSettings.
        /// </summary>
        private bool _isBlank;
        private bool _isBulk;
        /// <summary>
        /// Set as the last step of Initalize; InputControls_OnChange ignores every event until
        /// then.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Set by InputControls_OnChange on the first real input change; no code in this control
        /// clears it.
        /// </summary>
        private bool _isDirty;
        private Tvn40Driver.BulkSettings _bulkConfigSettings;

        //Check if any control has changed, and notify the calling object so we can take action
        public bool IsFormDirty
        {
            get
            {
                // A pending clock push counts as a change even when no other input has been
                // touched.
                return _isDirty || _pushTime;
            }
        }
        
        # region Properties

        /// <summary>
        /// Replaced with a new instance on each Initalize call; only a blank or bulk Save fills it,
        /// and only its NtpServer value.
        /// </summary>
        public Tvn40Driver.BulkSettings BulkConfigSettings
        {
            get
            {
                return _bulkConfigSettings;
            }
        }

        private bool _requiresReboot;
        /// <summary>
        /// Save sets this to true when the time-server text differs from the Device's stored
        /// address; Save never sets it back to false, so only the setter can clear it.
        /// </summary>
        public bool RequiresReboot
        {
            get
            {
                return _requiresReboot;
            }
            set
            {
                _requiresReboot = value;
            }
        }
        #endregion

        /// <summary>
        /// Instantiate a new instance of Tvn40DeviceSystem
        /// </summary>
        public Tvn40DeviceSystem()
        {
            InitializeComponent();
            LocalizeControls();

            // Placeholder clock until GetDeviceSystemInfo replaces it with the time the device
            // reports.
            _systemTime = DateTime.Now;

            // A Forms timer raises Tick on the UI thread, so the handler can set the picker
            // directly; it is not started here but by GetDeviceSystemInfo.
            _updateTimer = new System.Windows.Forms.Timer();
            _updateTimer.Tick += _updateTimer_Tick;
            // The interval is also the step the clock advances per tick, so the shown time keeps
            // pace with real time: after 4 ticks it is 2000 ms ahead of the value read from the
            // device.
            _updateTimer.Interval = 500;
        }

        private void LocalizeControls()
        {
            // Replaces the designer's default English text with localized strings.
            groupBoxSystemInformation.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_groupBoxSystemInformation);
            labelDeviceId.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelDeviceId);
            labelFpga.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelFpga);
            labelFirmware.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelFirmware);
            labelHardDrives.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelHardDrives);
            labelDiskCapacity.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelDiskCapacity);
            labelFreeSize.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelFreeSize);
            labelCameras.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelCameras);
            labelAlarmInputs.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelAlarmInputs);
            labelAlarmOutputs.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelAlarmOutputs);
            labelSerialNumber.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelSerialNumber);
            groupBoxDateTime.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_groupBoxDateTime);
            labelDeviceTime.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelDeviceTime);
            buttonSetToSystemTime.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_buttonSyncToSystemTime);
            labelTimeWarning.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_labelTimeWarning);
            groupBoxNetworkTimeSync.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_groupBoxNetworkTimeSync);
            labelTimeServer.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelTimeServer);
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            // Advances by the configured interval rather than reading a clock, so any delay in
            // tick delivery makes the shown time lag.
            _systemTime = _systemTime.AddMilliseconds(_updateTimer.Interval);

            // The handler is detached around the assignment because otherwise this programmatic
            // update would set _pushTime and stop the timer as if the user had edited the time.
            dateTimePickerDeviceTime.ValueChanged -= dateTimePickerDeviceTime_ValueChanged;
            dateTimePickerDeviceTime.Value = _systemTime;
            dateTimePickerDeviceTime.ValueChanged += dateTimePickerDeviceTime_ValueChanged;
        }

        /// <summary>
        /// Method called when the dialog does a one time setup for this control.
        /// </summary>
        public void Initalize(VisioWaveConfiguration vosConfig, Dictionary<Camera, Tvn40Driver.CameraData> cd,
            bool isBulk, bool isBlank)
        {
            _cameraData = cd;
            _isBlank = isBlank;
            _isBulk = isBulk;
            _bulkConfigSettings = new Tvn40Driver.BulkSettings();

            // Bulk and blank configurations describe no single live device, so its information and
            // clock groups are greyed out.
            if (isBulk || _isBlank)
            {
                groupBoxDateTime.Enabled = false;
                groupBoxSystemInformation.Enabled = false;
                labelTimeWarning.Enabled = false;
                labelMessageWarningAsterisk.Enabled = false;
            }
            else
            {
                groupBoxDateTime.Enabled = true;
                groupBoxSystemInformation.Enabled = true;
                labelTimeWarning.Enabled = true;
                labelMessageWarningAsterisk.Enabled = true;
            }

            // With a null configuration the form keeps its designer placeholders and no connection
            // to the device is made.
            if (vosConfig != null)
            {
                _vosConfig = vosConfig;
                LoadState(vosConfig);
            }
            //Add on value changed event hander to controls
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange); //Adding event handlers and tooltips
            // The picker is detached from the generic change handler so that timer updates and
            // clock edits do not mark the form dirty; clock edits are tracked through _pushTime
            // instead.
            dateTimePickerDeviceTime.ValueChanged -= InputControls_OnChange;
            // Set only after the handlers are attached, so events raised earlier never mark the
            // form dirty.
            _init = true;
        }

        /// <summary>
        /// Validate the saved state of this control
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            //This is required because this event can be hit on tabswitch
            if (!_isBlank)
            {
                // Only an empty string fails; whitespace-only text passes here, and Save then
                // stores an empty server list for it.
                if (string.IsNullOrEmpty(textBoxNtpServer.Text))
                {
                    errorProvider.SetError(textBoxNtpServer, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                    return false;
                }
            }

            // Clears every error this provider shows, including the time-server marker from an
            // earlier failed check.
            errorProvider.Clear();

            return true;
        }
        
        /// <summary>
        /// Save items on this control to its parent
        /// </summary>
        public void Save(Device device, ref VisioWaveConfiguration vosConfig)
        {
            // On invalid input Save returns without changing anything and without telling the
            // caller; the error marker is the only sign of failure.
            if(IsValid() == false)
            {
                return;
            }

            if (_isBlank || _isBulk)
            {
                // For bulk or blank use only the time server is captured; device name, clock and
                // the Device object are left untouched.
                _bulkConfigSettings.NtpServer = ConfigUtilities.GetValue(textBoxNtpServer);
                return;
            }


            // get text-box value
            var deviceName = textBoxDeviceId.Text.Trim();
            //Only updated value of device name if it is non-empty and different from the previous name
            if (!string.IsNullOrEmpty(deviceName) && vosConfig.Device.General.Name != deviceName)
            {
                // Renaming also rewrites the event-recording trigger names, which are built from
                // the device name and each video input's name.
                vosConfig.Device.General.Name = deviceName;

                // A configuration with no video inputs only has its device name changed.
                if (vosConfig.VideoInputList != null)
                {
                    foreach (VisioWaveConfigurationVideoInput vosVideoIn in vosConfig.VideoInputList)
                    {
                        if (vosVideoIn.Recording != null && vosVideoIn.Recording.EventRecording != null)
                        {
                            foreach (VisioWaveConfigurationVideoInputRecordingEventRecording camInputRecordingEventRecording in vosVideoIn.Recording.EventRecording)
                            {
                                //If event-name contains this key then skip
                                if (!camInputRecordingEventRecording.RecordOnEvent.Contains("-OPTO-"))
                                {
                                    // Entries whose event name contains "-OPTO-" keep their name;
                                    // all others are regenerated from the new device name and the
                                    // input's name.
                                    camInputRecordingEventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(deviceName, vosVideoIn.General.Name);
                                }                              
                            }
                        }
                    }
                }
            }

            //Device time
            if (_pushTime)
            {
                //Pushing via http which works for all windows systems
                Tvn40DriverUtilities.SyncTimeHttp(device, dateTimePickerDeviceTime.Value);
                // Cleared only after the push call returns, so a later Save pushes the picker time
                // again only if the clock is edited once more.
                _pushTime = false;
            }

            //Tell the updating timer to stop.
            _updateTimer.Enabled = false;

            // The configuration holds at most one server: the box text as typed, untrimmed, or
            // none when it is blank.
            var ntpList = new List<string>();

            if (!string.IsNullOrEmpty(textBoxNtpServer.Text.Trim()))
            {
                ntpList.Add(textBoxNtpServer.Text);
            }

            // Overwrites any existing server list, so servers other than the first, which
            // LoadState never shows, are dropped.
            vosConfig.Device.Network.NTPServersList = ntpList.ToArray();

            if (device.NtpServerAddress != textBoxNtpServer.Text)
            {
                _requiresReboot = true;
            }

            device.NtpServerAddress = textBoxNtpServer.Text;
        }

        private void LoadState(VisioWaveConfiguration vosConfig)
        {
            // Also guards direct calls, although Initalize only calls this with a non-null
            // configuration.
            if (vosConfig == null)
            {
                return;
            }

            //Blank config, then blank out all values
            if (_isBlank)
            {
                // A blank configuration shows an empty time server and skips the device query and
                // all counts.
                ConfigUtilities.SetValue(textBoxNtpServer, (string)null);
                return;
            }

            // Detached while the form is filled and the device is queried, so nothing in this span
            // sets _pushTime.
            dateTimePickerDeviceTime.ValueChanged -= dateTimePickerDeviceTime_ValueChanged;
            textBoxDeviceId.Text = vosConfig.Device.General.Name;
            // A provisional model name from the configuration; GetDeviceSystemInfo overwrites it
            // with the device's own report when one arrives.
            labelModelNameValue.Text = ConfigUtilities.GetNameAttributeFromEnum(vosConfig.Device.General.Model);
            labelFirmwareValue.Text = vosConfig.Device.General.VOSVersion;
            if (vosConfig.VideoInputList == null)
            {
                labelCamerasValue.Text = "0";
            }
            else
            {
                labelCamerasValue.Text = vosConfig.VideoInputList.Length.ToString();
            }

            // With a null input or output list the label keeps its designer placeholder instead of
            // showing 0.
            if (vosConfig.Device.DigitalInputList != null)
            {
                labelAlarmInputsValue.Text = vosConfig.Device.DigitalInputList.Length.ToString();
            }

            if (vosConfig.Device.DigitalOutputList != null)
            {
                labelAlarmOutputsValue.Text = vosConfig.Device.DigitalOutputList.Length.ToString();
            }

            // Talks to the device synchronously on the UI thread, so loading waits until the
            // device answers or the client's timeout passes.
            GetDeviceInformation();
            dateTimePickerDeviceTime.ValueChanged += dateTimePickerDeviceTime_ValueChanged;

            // Only the first entry is shown and edited; Save writes back a list with at most that
            // one server.
            if (vosConfig.Device.Network.NTPServersList != null && vosConfig.Device.Network.NTPServersList.Length >= 1)
            {
                //First element shall always be the primary
                ConfigUtilities.SetValue(textBoxNtpServer, vosConfig.Device.Network.NTPServersList[0]);
            }
        }

        /// <summary>
        /// This method request the needed information from the specified Visiowave
        /// system and loads it on the form.
        /// </summary>
        private void GetDeviceInformation()
        {
            // Works on _vosConfig, not on the parameter LoadState received; both refer to the same
            // object when called from Initalize.
            var equipmentManager = new VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass();

            //Assumes we scanned this device.
            equipmentManager.Server = _vosConfig.Device.Network.IpAddressOrHostname;
            equipmentManager.Port = 4001;
            // int.Parse throws if the configured tunnel port is not an integer string, and the
            // error propagates out of Initalize.
            equipmentManager.TunnelPort = int.Parse(_vosConfig.Device.Network.TunnelPort);
            equipmentManager.Blocking = 1;
            equipmentManager.TimeOut = 10000;

            // Blocking is set to 1 above, so Connect and the queries below run synchronously and
            // the order here is the order of traffic.
            equipmentManager.Connect();
            
            //Run updates and disconnect from the device.
            GetDeviceSystemInfo(equipmentManager);
            GetDeviceDiskInfo(equipmentManager);
            equipmentManager.Disconnect();
        }

        private void GetDeviceSystemInfo(VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass equipmentManager)
        {
            //Updates the system information form fields.
            string systemInfo = equipmentManager.GetSystemInfos();

            // With no reply the labels keep their values and the timer stays off, so the picker
            // keeps whatever it showed before.
            if ((string.IsNullOrEmpty(systemInfo)))
            {
                return;
            }

            string equipmentName = equipmentManager.ExtractString("szEquipmentName", systemInfo);
            string modelName = equipmentManager.ExtractString("szModelName", systemInfo);
            string serialNumber = equipmentManager.ExtractString("szSerialNumber", systemInfo);
            string fpgaVersion = equipmentManager.ExtractString("szHardwareRevision", systemInfo);
            // Converted by FromUtcTime; the raw string is not shown.
            string utcTime = equipmentManager.ExtractString("szDateTime", systemInfo);


            labelSerialNumberValue.Text = serialNumber;
            labelFpgaValue.Text = fpgaVersion;
            labelModelNameValue.Text = modelName;

            //Set the system time (no form change event will be triggered while updating)
            _systemTime = Tvn40DriverUtilities.FromUtcTime(utcTime);

            //Start update timer when finished
            if (!_updateTimer.Enabled)
            {
                // The timer starts only after a real device time is known, so the picker never
                // ticks on from the PC-time placeholder.
                _updateTimer.Enabled = true;
            }
                
        }

        private void GetDeviceDiskInfo(VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass equipmentManager)
        {
            // Read on the same open connection, after the system information and before
            // GetDeviceInformation disconnects.
            string diskInfo = equipmentManager.GetDiskInfos();

            //If not disk information
            if ((string.IsNullOrEmpty(diskInfo)))
            {
                // Missing disk data blanks all three labels rather than leaving the designer
                // placeholders.
                labelDiskCapacityValue.Text = "";
                labelHarddriveValue.Text = "";
                labelFreeSizeValue.Text = "";
                return;
            }

            int physicalDiskCount;
            int ldFreeSpace;
            int ldTotalSpace;

            //Get Free space in megabytes
            ldFreeSpace = equipmentManager.ExtractInteger("ldFreeSpace[1]", diskInfo);

            //Physical disk
            physicalDiskCount = equipmentManager.ExtractInteger("physicalDiskCount", diskInfo);

            //Logical disk
            ldTotalSpace = equipmentManager.ExtractInteger("ldTotalSpace[1]", diskInfo);

            //Round off and truncate
            double diskFreeSizeInGB = (ldFreeSpace / 1024.0);
            // Dividing by 1024.0 forces floating-point division: 1536 becomes 1.5, shown as "1.5
            // GB", and 1000 becomes 0.9765625, shown as "0.98 GB" after rounding to two places.
            double diskCapacityInGB = (ldTotalSpace / 1024.0);


            labelDiskCapacityValue.Text = Math.Round(diskCapacityInGB, 2) + " GB";
            labelHarddriveValue.Text = physicalDiskCount.ToString();
            labelFreeSizeValue.Text = Math.Round(diskFreeSizeInGB, 2) + " GB";
        }

        private void dateTimePickerDeviceTime_ValueChanged(Object sender, EventArgs e)
        {
            //We stop the timer because user has changed time
            _updateTimer.Stop();
            // Only user edits reach here, because the timer's own updates run with this handler
            // detached.
            _pushTime = true;
        }

        private void dateTimePickerDeviceTime_KeyDown(Object sender, KeyEventArgs e)
        {
            //We stop the timer because user has changed time
            _updateTimer.Stop();
            // Any key pressed in the picker, even a navigation key, counts as an edit and stops
            // the running clock.
            _pushTime = true;
        }

        private void buttonSyncToSystemTime_Click(object sender, EventArgs e)
        {
            // The PC-time button is refused while a time server is entered, so a manual clock push
            // cannot be queued alongside an NTP setting.
            if (!string.IsNullOrEmpty(textBoxNtpServer.Text))
            {
                MessageBox.Show(CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledBody),
                    CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledCaption),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Only _systemTime changes here; the picker shows it on the next tick of a running
            // timer, and Save pushes the picker's value.
            _systemTime = DateTime.Now;
            _pushTime = true;
        }

        #region Event Handlers
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            if (_init)
            {
                // Every control wired by ConfigUtilities is expected to be a Control; the cast
                // throws for any other sender.
                var selectedControl = (Control)sender;

                // An exact type check, so a class derived from DateTimePicker would not be skipped
                // here.
                if (selectedControl.GetType() == typeof(DateTimePicker))
                {
                    //We dont' need to validate the field when we set the system time.
                    return;
                }

                _isDirty = true;

                //do not change the check boxes
                if (selectedControl is System.Windows.Forms.CheckBox == false)
                {
                    // Resets any highlight colour on the edited field; check boxes keep their own
                    // background.
                    selectedControl.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Called when the control is show
        /// </summary>
        private void Tvn40DeviceSystem_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both showing and hiding, so the time-server error marker is refreshed
            // whenever the tab is switched.
            IsValid();
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds the error provider; child controls are
            // disposed by the base UserControl.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxSystemInformation = new System.Windows.Forms.GroupBox();
            this.labelFreeSizeValue = new System.Windows.Forms.Label();
            this.labelFreeSize = new System.Windows.Forms.Label();
            this.labelFpga = new System.Windows.Forms.Label();
            this.labelFpgaValue = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelHarddriveValue = new System.Windows.Forms.Label();
            this.labelHardDrives = new System.Windows.Forms.Label();
            this.labelAlarmOutputsValue = new System.Windows.Forms.Label();
            this.labelAlarmOutputs = new System.Windows.Forms.Label();
            this.labelAlarmInputsValue = new System.Windows.Forms.Label();
            this.labelAlarmInputs = new System.Windows.Forms.Label();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.labelCamerasValue = new System.Windows.Forms.Label();
            this.textBoxDeviceId = new System.Windows.Forms.TextBox();
            this.labelCameras = new System.Windows.Forms.Label();
            this.labelModelName = new System.Windows.Forms.Label();
            this.labelDiskCapacityValue = new System.Windows.Forms.Label();
            this.labelDiskCapacity = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.labelModelNameValue = new System.Windows.Forms.Label();
            this.labelFirmwareValue = new System.Windows.Forms.Label();
            this.groupBoxDateTime = new System.Windows.Forms.GroupBox();
            this.labelAsterisk = new System.Windows.Forms.Label();
            this.buttonSetToSystemTime = new System.Windows.Forms.Button();
            this.labelDeviceTime = new System.Windows.Forms.Label();
            this.dateTimePickerDeviceTime = new System.Windows.Forms.DateTimePicker();
            this.labelTimeWarning = new System.Windows.Forms.Label();
            this.labelMessageWarningAsterisk = new System.Windows.Forms.Label();
            this.groupBoxNetworkTimeSync = new System.Windows.Forms.GroupBox();
            this.textBoxNtpServer = new System.Windows.Forms.TextBox();
            this.labelTimeServer = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSystemInformation.SuspendLayout();
            this.groupBoxDateTime.SuspendLayout();
            this.groupBoxNetworkTimeSync.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSystemInformation
            // 
            this.groupBoxSystemInformation.Controls.Add(this.labelFreeSizeValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelFreeSize);
            this.groupBoxSystemInformation.Controls.Add(this.labelFpga);
            this.groupBoxSystemInformation.Controls.Add(this.labelFpgaValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelSerialNumberValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelSerialNumber);
            this.groupBoxSystemInformation.Controls.Add(this.labelHarddriveValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDrives);
            this.groupBoxSystemInformation.Controls.Add(this.labelAlarmOutputsValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelAlarmOutputs);
            this.groupBoxSystemInformation.Controls.Add(this.labelAlarmInputsValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelAlarmInputs);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceId);
            this.groupBoxSystemInformation.Controls.Add(this.labelCamerasValue);
            this.groupBoxSystemInformation.Controls.Add(this.textBoxDeviceId);
            this.groupBoxSystemInformation.Controls.Add(this.labelCameras);
            this.groupBoxSystemInformation.Controls.Add(this.labelModelName);
            this.groupBoxSystemInformation.Controls.Add(this.labelDiskCapacityValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDiskCapacity);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmware);
            this.groupBoxSystemInformation.Controls.Add(this.labelModelNameValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareValue);
            this.groupBoxSystemInformation.Location = new System.Drawing.Point(16, 13);
            this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            this.groupBoxSystemInformation.Size = new System.Drawing.Size(700, 352);
            this.groupBoxSystemInformation.TabIndex = 58;
            this.groupBoxSystemInformation.TabStop = false;
            this.groupBoxSystemInformation.Text = "System Information";
            // 
            // labelFreeSizeValue
            // 
            this.labelFreeSizeValue.AutoEllipsis = true;
            this.labelFreeSizeValue.Location = new System.Drawing.Point(192, 203);
            this.labelFreeSizeValue.Name = "labelFreeSizeValue";
            this.labelFreeSizeValue.Size = new System.Drawing.Size(432, 13);
            this.labelFreeSizeValue.TabIndex = 68;
            this.labelFreeSizeValue.Text = "<Free Space>";
            // 
            // labelFreeSize
            // 
            this.labelFreeSize.AutoEllipsis = true;
            this.labelFreeSize.Location = new System.Drawing.Point(24, 203);
            this.labelFreeSize.Name = "labelFreeSize";
            this.labelFreeSize.Size = new System.Drawing.Size(162, 13);
            this.labelFreeSize.TabIndex = 67;
            this.labelFreeSize.Text = "Free Space:";
            // 
            // labelFpga
            // 
            this.labelFpga.AutoEllipsis = true;
            this.labelFpga.Location = new System.Drawing.Point(24, 87);
            this.labelFpga.Name = "labelFpga";
            this.labelFpga.Size = new System.Drawing.Size(162, 13);
            this.labelFpga.TabIndex = 65;
            this.labelFpga.Text = "FPGA:";
            // 
            // labelFpgaValue
            // 
            this.labelFpgaValue.AutoEllipsis = true;
            this.labelFpgaValue.Location = new System.Drawing.Point(192, 87);
            this.labelFpgaValue.Name = "labelFpgaValue";
            this.labelFpgaValue.Size = new System.Drawing.Size(432, 13);
            this.labelFpgaValue.TabIndex = 66;
            this.labelFpgaValue.Text = "<FPGA Version>";
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.AutoEllipsis = true;
            this.labelSerialNumberValue.Location = new System.Drawing.Point(192, 318);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.Size = new System.Drawing.Size(432, 13);
            this.labelSerialNumberValue.TabIndex = 64;
            this.labelSerialNumberValue.Text = "<Serial Number>";
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoEllipsis = true;
            this.labelSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSerialNumber.Location = new System.Drawing.Point(24, 318);
            this.labelSerialNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(162, 13);
            this.labelSerialNumber.TabIndex = 63;
            this.labelSerialNumber.Text = "Serial Number:";
            // 
            // labelHarddriveValue
            // 
            this.labelHarddriveValue.AutoEllipsis = true;
            this.labelHarddriveValue.Location = new System.Drawing.Point(192, 145);
            this.labelHarddriveValue.Name = "labelHarddriveValue";
            this.labelHarddriveValue.Size = new System.Drawing.Size(432, 13);
            this.labelHarddriveValue.TabIndex = 62;
            this.labelHarddriveValue.Text = "<Hard Drives>";
            // 
            // labelHardDrives
            // 
            this.labelHardDrives.AutoEllipsis = true;
            this.labelHardDrives.Location = new System.Drawing.Point(24, 145);
            this.labelHardDrives.Name = "labelHardDrives";
            this.labelHardDrives.Size = new System.Drawing.Size(162, 13);
            this.labelHardDrives.TabIndex = 61;
            this.labelHardDrives.Text = "Hard Drives:";
            // 
            // labelAlarmOutputsValue
            // 
            this.labelAlarmOutputsValue.AutoEllipsis = true;
            this.labelAlarmOutputsValue.Location = new System.Drawing.Point(192, 289);
            this.labelAlarmOutputsValue.Name = "labelAlarmOutputsValue";
            this.labelAlarmOutputsValue.Size = new System.Drawing.Size(432, 13);
            this.labelAlarmOutputsValue.TabIndex = 60;
            this.labelAlarmOutputsValue.Text = "<Alarm Outputs>";
            // 
            // labelAlarmOutputs
            // 
            this.labelAlarmOutputs.AutoEllipsis = true;
            this.labelAlarmOutputs.Location = new System.Drawing.Point(24, 289);
            this.labelAlarmOutputs.Name = "labelAlarmOutputs";
            this.labelAlarmOutputs.Size = new System.Drawing.Size(162, 13);
            this.labelAlarmOutputs.TabIndex = 59;
            this.labelAlarmOutputs.Text = "Alarm Outputs:";
            // 
            // labelAlarmInputsValue
            // 
            this.labelAlarmInputsValue.AutoEllipsis = true;
            this.labelAlarmInputsValue.Location = new System.Drawing.Point(192, 260);
            this.labelAlarmInputsValue.Name = "labelAlarmInputsValue";
            this.labelAlarmInputsValue.Size = new System.Drawing.Size(432, 13);
            this.labelAlarmInputsValue.TabIndex = 58;
            this.labelAlarmInputsValue.Text = "<Alarm Inputs>";
            // 
            // labelAlarmInputs
            // 
            this.labelAlarmInputs.AutoEllipsis = true;
            this.labelAlarmInputs.Location = new System.Drawing.Point(24, 260);
            this.labelAlarmInputs.Name = "labelAlarmInputs";
            this.labelAlarmInputs.Size = new System.Drawing.Size(162, 13);
            this.labelAlarmInputs.TabIndex = 57;
            this.labelAlarmInputs.Text = "Alarm Inputs:";
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.AutoEllipsis = true;
            this.labelDeviceId.Location = new System.Drawing.Point(24, 26);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(162, 13);
            this.labelDeviceId.TabIndex = 9;
            this.labelDeviceId.Text = "Device ID:";
            // 
            // labelCamerasValue
            // 
            this.labelCamerasValue.AutoEllipsis = true;
            this.labelCamerasValue.Location = new System.Drawing.Point(192, 231);
            this.labelCamerasValue.Name = "labelCamerasValue";
            this.labelCamerasValue.Size = new System.Drawing.Size(432, 13);
            this.labelCamerasValue.TabIndex = 56;
            this.labelCamerasValue.Text = "<Cameras>";
            // 
            // textBoxDeviceId
            // 
            this.textBoxDeviceId.Location = new System.Drawing.Point(192, 22);
            this.textBoxDeviceId.MaxLength = 11;
            this.textBoxDeviceId.Name = "textBoxDeviceId";
            this.textBoxDeviceId.Size = new System.Drawing.Size(213, 20);
            this.textBoxDeviceId.TabIndex = 0;
            // 
            // labelCameras
            // 
            this.labelCameras.AutoEllipsis = true;
            this.labelCameras.Location = new System.Drawing.Point(24, 231);
            this.labelCameras.Name = "labelCameras";
            this.labelCameras.Size = new System.Drawing.Size(162, 13);
            this.labelCameras.TabIndex = 55;
            this.labelCameras.Text = "Cameras:";
            // 
            // labelModelName
            // 
            this.labelModelName.AutoEllipsis = true;
            this.labelModelName.Location = new System.Drawing.Point(24, 58);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(162, 13);
            this.labelModelName.TabIndex = 44;
            this.labelModelName.Text = "Model:";
            // 
            // labelDiskCapacityValue
            // 
            this.labelDiskCapacityValue.AutoEllipsis = true;
            this.labelDiskCapacityValue.Location = new System.Drawing.Point(192, 174);
            this.labelDiskCapacityValue.Name = "labelDiskCapacityValue";
            this.labelDiskCapacityValue.Size = new System.Drawing.Size(432, 13);
            this.labelDiskCapacityValue.TabIndex = 53;
            this.labelDiskCapacityValue.Text = "<Storage Capacity>";
            // 
            // labelDiskCapacity
            // 
            this.labelDiskCapacity.AutoEllipsis = true;
            this.labelDiskCapacity.Location = new System.Drawing.Point(24, 174);
            this.labelDiskCapacity.Name = "labelDiskCapacity";
            this.labelDiskCapacity.Size = new System.Drawing.Size(162, 13);
            this.labelDiskCapacity.TabIndex = 22;
            this.labelDiskCapacity.Text = "Storage Capacity:";
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoEllipsis = true;
            this.labelFirmware.Location = new System.Drawing.Point(24, 116);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(162, 13);
            this.labelFirmware.TabIndex = 48;
            this.labelFirmware.Text = "Firmware:";
            // 
            // labelModelNameValue
            // 
            this.labelModelNameValue.AutoEllipsis = true;
            this.labelModelNameValue.Location = new System.Drawing.Point(192, 58);
            this.labelModelNameValue.Name = "labelModelNameValue";
            this.labelModelNameValue.Size = new System.Drawing.Size(432, 13);
            this.labelModelNameValue.TabIndex = 51;
            this.labelModelNameValue.Text = "<Model Name>";
            // 
            // labelFirmwareValue
            // 
            this.labelFirmwareValue.AutoEllipsis = true;
            this.labelFirmwareValue.Location = new System.Drawing.Point(192, 116);
            this.labelFirmwareValue.Name = "labelFirmwareValue";
            this.labelFirmwareValue.Size = new System.Drawing.Size(432, 13);
            this.labelFirmwareValue.TabIndex = 50;
            this.labelFirmwareValue.Text = "<Firmware Version>";
            // 
            // groupBoxDateTime
            // 
            this.groupBoxDateTime.Controls.Add(this.labelAsterisk);
            this.groupBoxDateTime.Controls.Add(this.buttonSetToSystemTime);
            this.groupBoxDateTime.Controls.Add(this.labelDeviceTime);
            this.groupBoxDateTime.Controls.Add(this.dateTimePickerDeviceTime);
            this.groupBoxDateTime.Location = new System.Drawing.Point(16, 388);
            this.groupBoxDateTime.Name = "groupBoxDateTime";
            this.groupBoxDateTime.Size = new System.Drawing.Size(405, 126);
            this.groupBoxDateTime.TabIndex = 60;
            this.groupBoxDateTime.TabStop = false;
            this.groupBoxDateTime.Text = "Date/Time";
            // 
            // labelAsterisk
            // 
            this.labelAsterisk.AutoEllipsis = true;
            this.labelAsterisk.AutoSize = true;
            this.labelAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelAsterisk.Location = new System.Drawing.Point(17, 37);
            this.labelAsterisk.Name = "labelAsterisk";
            this.labelAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelAsterisk.TabIndex = 75;
            this.labelAsterisk.Text = "*";
            this.labelAsterisk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonSetToSystemTime
            // 
            this.buttonSetToSystemTime.Location = new System.Drawing.Point(195, 61);
            this.buttonSetToSystemTime.Name = "buttonSetToSystemTime";
            this.buttonSetToSystemTime.Size = new System.Drawing.Size(185, 23);
            this.buttonSetToSystemTime.TabIndex = 74;
            this.buttonSetToSystemTime.Text = "Set to PC Time";
            this.buttonSetToSystemTime.UseVisualStyleBackColor = true;
            this.buttonSetToSystemTime.Click += new System.EventHandler(this.buttonSyncToSystemTime_Click);
            // 
            // labelDeviceTime
            // 
            this.labelDeviceTime.AutoEllipsis = true;
            this.labelDeviceTime.Location = new System.Drawing.Point(24, 41);
            this.labelDeviceTime.Name = "labelDeviceTime";
            this.labelDeviceTime.Size = new System.Drawing.Size(91, 13);
            this.labelDeviceTime.TabIndex = 57;
            this.labelDeviceTime.Text = "Device Time:";
            // 
            // dateTimePickerDeviceTime
            // 
            this.dateTimePickerDeviceTime.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.dateTimePickerDeviceTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTimePickerDeviceTime.CustomFormat = "MM/dd/yyy HH:mm:ss";
            this.dateTimePickerDeviceTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDeviceTime.Location = new System.Drawing.Point(126, 35);
            this.dateTimePickerDeviceTime.Name = "dateTimePickerDeviceTime";
            this.dateTimePickerDeviceTime.Size = new System.Drawing.Size(254, 20);
            this.dateTimePickerDeviceTime.TabIndex = 73;
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
            this.dateTimePickerDeviceTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerDeviceTime_KeyDown);
            // 
            // labelTimeWarning
            // 
            this.labelTimeWarning.AutoEllipsis = true;
            this.labelTimeWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelTimeWarning.Location = new System.Drawing.Point(26, 554);
            this.labelTimeWarning.Name = "labelTimeWarning";
            this.labelTimeWarning.Size = new System.Drawing.Size(625, 24);
            this.labelTimeWarning.TabIndex = 61;
            this.labelTimeWarning.Text = "Time is displayed as local time.";
            this.labelTimeWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMessageWarningAsterisk
            // 
            this.labelMessageWarningAsterisk.AutoEllipsis = true;
            this.labelMessageWarningAsterisk.AutoSize = true;
            this.labelMessageWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelMessageWarningAsterisk.Location = new System.Drawing.Point(18, 558);
            this.labelMessageWarningAsterisk.Name = "labelMessageWarningAsterisk";
            this.labelMessageWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelMessageWarningAsterisk.TabIndex = 62;
            this.labelMessageWarningAsterisk.Text = "*";
            this.labelMessageWarningAsterisk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxNetworkTimeSync
            // 
            this.groupBoxNetworkTimeSync.Controls.Add(this.textBoxNtpServer);
            this.groupBoxNetworkTimeSync.Controls.Add(this.labelTimeServer);
            this.groupBoxNetworkTimeSync.Location = new System.Drawing.Point(431, 388);
            this.groupBoxNetworkTimeSync.Name = "groupBoxNetworkTimeSync";
            this.groupBoxNetworkTimeSync.Size = new System.Drawing.Size(285, 126);
            this.groupBoxNetworkTimeSync.TabIndex = 63;
            this.groupBoxNetworkTimeSync.TabStop = false;
            this.groupBoxNetworkTimeSync.Text = "Network Time Protocol";
            // 
            // textBoxNtpServer
            // 
            this.textBoxNtpServer.Location = new System.Drawing.Point(135, 23);
            this.textBoxNtpServer.MaxLength = 15;
            this.textBoxNtpServer.Name = "textBoxNtpServer";
            this.textBoxNtpServer.Size = new System.Drawing.Size(129, 20);
            this.textBoxNtpServer.TabIndex = 46;
            // 
            // labelTimeServer
            // 
            this.labelTimeServer.AutoEllipsis = true;
            this.labelTimeServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeServer.Location = new System.Drawing.Point(17, 26);
            this.labelTimeServer.Name = "labelTimeServer";
            this.labelTimeServer.Size = new System.Drawing.Size(119, 13);
            this.labelTimeServer.TabIndex = 35;
            this.labelTimeServer.Text = "Time Server:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvn40DeviceSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxNetworkTimeSync);
            this.Controls.Add(this.labelTimeWarning);
            this.Controls.Add(this.groupBoxDateTime);
            this.Controls.Add(this.groupBoxSystemInformation);
            this.Controls.Add(this.labelMessageWarningAsterisk);
            this.Name = "Tvn40DeviceSystem";
            this.Size = new System.Drawing.Size(737, 578);
            this.VisibleChanged += new System.EventHandler(this.Tvn40DeviceSystem_VisibleChanged);
            this.groupBoxSystemInformation.ResumeLayout(false);
            this.groupBoxSystemInformation.PerformLayout();
            this.groupBoxDateTime.ResumeLayout(false);
            this.groupBoxDateTime.PerformLayout();
            this.groupBoxNetworkTimeSync.ResumeLayout(false);
            this.groupBoxNetworkTimeSync.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region Control Declarations
        /// <summary>
        /// Designer-created fields, all built and laid out in InitializeComponent.
        /// </summary>
        private GroupBox groupBoxSystemInformation;
        private Label labelHarddriveValue;
        private Label labelHardDrives;
        private Label labelAlarmOutputsValue;
        private Label labelAlarmOutputs;
        private Label labelAlarmInputsValue;
        private Label labelAlarmInputs;
        private Label labelDeviceId;
        private Label labelCamerasValue;
        /// <summary>
        /// The designer caps the name at 11 characters, so Save never receives a longer device name
        /// from this box.
        /// </summary>
        private TextBox textBoxDeviceId;
        private Label labelCameras;
        private Label labelModelName;
        private Label labelDiskCapacityValue;
        private Label labelDiskCapacity;
        private Label labelFirmware;
        private Label labelModelNameValue;
        private Label labelFirmwareValue;
        private GroupBox groupBoxDateTime;
        private Label labelDeviceTime;
        /// <summary>
        /// Shown with a custom format; its Value is what Save pushes to the device, not
        /// _systemTime.
        /// </summary>
        private DateTimePicker dateTimePickerDeviceTime;
        private Label labelSerialNumberValue;
        private Label labelSerialNumber;
        private Label labelFpga;
        private Label labelFpgaValue;
        private Label labelFreeSizeValue;
        private Label labelFreeSize;
        private Label labelTimeWarning;
        private Label labelMessageWarningAsterisk;
        private Button buttonSetToSystemTime;
        private Label labelAsterisk;
        private GroupBox groupBoxNetworkTimeSync;
        /// <summary>
        /// The designer caps the time-server text at 15 characters.
        /// </summary>
        private TextBox textBoxNtpServer;
        private Label labelTimeServer;
        /// <summary>
        /// Attached to this control in InitializeComponent; IsValid sets and clears its only
        /// marker, on the time-server box.
        /// </summary>
        private ErrorProvider errorProvider;

        #endregion
    }
}
