/*
 * A WinForms user control edits a Hikvision device's system settings: read-only device
 * information, time zone, daylight saving rules, date and time display formats, screen output
 * resolutions and eSATA usage. It also has buttons that open dialogs for serial ports, holidays,
 * storage, auto archive, hot spare and the system log. On Load it localizes captions, enables
 * controls by mode and device capabilities, then copies values out of the shared
 * HikvisionStateDevice. Save copies control values back only after that load has run. In
 * single-device mode a one-second timer advances the device clock shown in the picker until the
 * user edits it, and only an edited clock is written back. The static factories pick a
 * device-specific subclass by device type, and the virtual load, save and show methods let those
 * subclasses replace individual steps.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using FenvoBex.Hal;

    /// <summary>
    /// Instances come from GetUI or GetBulkConfigurationUI. The ConfigMode given at construction
    /// decides whether the live clock runs and which dialog buttons stay enabled.
    /// </summary>
    public class HikvisionNetraDeviceSystem : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created only in ConfigMode.Single by InitializeTimer and null otherwise. Its enabled
        /// state doubles as a flag: a stopped timer means the picker holds an edited time that
        /// SaveStateDeviceDateTime should write.
        /// </summary>
        private System.Timers.Timer timerDeviceDateTime;

        /// <summary>
        /// The state of the device before the user makes changes.
        /// </summary>
        private HikvisionStateDevice _oldConfigurationInfo = null;

        /// <summary>
        /// This is a temporary variable.  It is used in the UI.
        /// </summary>
        private bool _previousStateDstEnable;

        /// <summary>
        /// Single edits one device. The other modes disable the per-device dialogs and the clock,
        /// and BulkBlank also skips device info and hides the holiday button.
        /// </summary>
        protected ConfigMode _mode;
        protected HikvisionStateDevice _deviceState;      // The state of the device for bulk system configuration

        /// <summary>
        /// Set only at the end of the Load handler. Until then Save returns true without touching
        /// _deviceState, so a tab that was never shown writes nothing back.
        /// </summary>
        protected bool _isStateLoaded;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelHardDriveCountValue;
        protected System.Windows.Forms.Label labelDeviceChannelCountValue;
        protected System.Windows.Forms.Label labelInputAlarmsCountValue;
        private System.Windows.Forms.Label labelEncoderVersionValue;
        protected System.Windows.Forms.Label labelFirmwareVersionValue;
        protected System.Windows.Forms.Label labelOutputAlarmsCountValue;
        private System.Windows.Forms.Label labelSerialNumberValue;
        private System.Windows.Forms.Label deviceTypeLabel;
        protected System.Windows.Forms.Label labelDvrId;
        protected System.Windows.Forms.Label labelRebootWarningAsterisk;
        protected System.Windows.Forms.Label labelRebootWarning;
        protected System.Windows.Forms.CheckBox checkBoxDstEnable;
        protected System.Windows.Forms.Label labelDstEndOnDate;
        protected System.Windows.Forms.Label labelDstStartOnDate;
        protected System.Windows.Forms.Label labelDstEndOnTime;
        protected System.Windows.Forms.Label labelDstStartOnTime;
        protected System.Windows.Forms.ComboBox comboBoxDstStartOnWeek;
        protected System.Windows.Forms.ComboBox comboBoxDstStartOnDay;
        protected System.Windows.Forms.ComboBox comboBoxDstStartOnMonth;
        protected System.Windows.Forms.ComboBox comboBoxDstEndOnWeek;
        protected System.Windows.Forms.ComboBox comboBoxDstEndOnDay;
        protected System.Windows.Forms.ComboBox comboBoxDstEndOnMonth;
        protected System.Windows.Forms.Label labelDstStartOnMinute;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstStartOnMinute;
        protected System.Windows.Forms.Label labelDstStartOnHours;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstStartOnHour;
        protected System.Windows.Forms.Label labelDstEndOnMinute;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstEndOnMinute;
        protected System.Windows.Forms.Label labelDstEndOnHour;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstEndOnHour;
        protected System.Windows.Forms.GroupBox groupBoxDst;
        private System.Windows.Forms.Label labelHardDrivesCapacityValue;
        protected System.Windows.Forms.Label labelDstBiasMinutes;
        protected System.Windows.Forms.Label labelDstBias;
        protected System.Windows.Forms.ComboBox comboBoxDstBiasMinute;
        protected System.Windows.Forms.Button cmdHolidaySet;
        protected System.Windows.Forms.Label labelDeviceTime;
        protected System.Windows.Forms.DateTimePicker dateTimePickerDeviceTime;
        protected System.Windows.Forms.Label labelDeviceId;
        protected System.Windows.Forms.Label labelDeviceType;
        protected System.Windows.Forms.Label labelSerialNumber;
        protected System.Windows.Forms.Label labelHardDrivesCount;
        protected System.Windows.Forms.Label labelInputAlarmsCount;
        protected System.Windows.Forms.Label labelChannelCount;
        protected System.Windows.Forms.Label labelEncoderVersion;
        protected System.Windows.Forms.Label labelFirmwareVersion;
        protected System.Windows.Forms.Label labelOutputAlarmsCount;
        protected System.Windows.Forms.GroupBox groupBoxSystemInformation;
        protected System.Windows.Forms.Label labelHardDrivesCapacity;
        protected System.Windows.Forms.ComboBox comboBoxTimeZone;
        protected System.Windows.Forms.Label labelTimeZone;
        protected System.Windows.Forms.CheckBox chkAutoDst;
        protected System.Windows.Forms.CheckBox checkBoxDisplayWeek;
        protected System.Windows.Forms.Label labelTimeFormat;
        protected System.Windows.Forms.Label labelDateFormat;
        protected System.Windows.Forms.Button cmdHotSpare;
        protected System.Windows.Forms.Button cmdAutoArchive;
        protected System.Windows.Forms.Button buttonStorageMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.ComboBox comboBoxESata;
        protected System.Windows.Forms.Label labelESata;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button buttonSystemLog;
        protected System.Windows.Forms.ComboBox comboBoxTimeFormat;
        protected System.Windows.Forms.ComboBox comboBoxDateFormat;
        protected System.Windows.Forms.Button cmdSerialSetting;
        protected System.Windows.Forms.GroupBox groupBoxMenuOutput;
        protected System.Windows.Forms.ComboBox comboBoxSysVgaScreenResol;
        private System.Windows.Forms.Label labelVgaResolution;
        protected System.Windows.Forms.ComboBox comboBoxSysHdmiScreenResol;
        private System.Windows.Forms.Label labelHdmiResolution;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label label3;

        // GMT comboBox selected Value. Used to trac where time is changing.
        private double _currentGMT = -12;

        /// <summary>
        /// Builds only the layout, leaving _deviceState null and no clock timer.
        /// </summary>
        public HikvisionNetraDeviceSystem()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Single-device shortcut used by GetUI. It runs the full constructor below with
        /// ConfigMode.Single, so the live clock timer is started.
        /// </summary>
        public HikvisionNetraDeviceSystem(HikvisionStateDevice deviceState) : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Keeps the passed state as both the working state and the one Reset returns to.
        /// InitializeComponent must run before the mode checks because they touch
        /// dateTimePickerDeviceTime and cmdHolidaySet, which it creates.
        /// </summary>
        public HikvisionNetraDeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            this._mode = mode;
            this._deviceState = deviceState;
            this._oldConfigurationInfo = this._deviceState;

            this.InitializeComponent();

            if (_mode == ConfigMode.Single)   // For bulk system configuration, Timer are not included.
            {
                this.InitializeTimer();
            }
            else
            {
                // Without a timer the picker cannot be edited in bulk modes, so
                // SaveStateDeviceDateTime never writes a device time there.
                this.dateTimePickerDeviceTime.Enabled = false;

                if (mode == ConfigMode.BulkBlank)
                {
                    this.cmdHolidaySet.Visible = false;
                }
            }
        }

        /// <summary>
        /// Replacing the state here does not reload the controls. A later Save writes into the new
        /// object, while Reset still returns to the instance given to the constructor.
        /// </summary>
        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        /// <summary>
        /// Returns true without changes when the tab was never loaded. Otherwise it copies control
        /// values into _deviceState through SaveState, then stops the clock and detaches its tick
        /// handler so the picker no longer moves after the values were taken. It returns false only
        /// when IsValidData rejects the input.
        /// </summary>
        public Boolean Save()
        {
            if (!_isStateLoaded)
            {
                return true;
            }

            bool isSaveDone = false;

            if (IsValidData())
            {
                SaveState();
                isSaveDone = true;

                if (timerDeviceDateTime != null)
                {
                    timerDeviceDateTime.Stop();
                    timerDeviceDateTime.Elapsed -= new System.Timers.ElapsedEventHandler(this.UpdateClock);
                }
            }

            return isSaveDone;
        }

        /// <summary>
        /// Returns true unconditionally, so Save proceeds whenever the tab has been loaded.
        /// </summary>
        public Boolean IsValidData()
        {
            return true;
        }

        /// <summary>
        /// Points _deviceState back at the object captured by the constructor, undoing any
        /// assignment made through DeviceState. LoadState then refills every control from it.
        /// </summary>
        public void Reset()
        {
            _deviceState = _oldConfigurationInfo;
            LoadState();
        }

        // Used to construct a DeviceConfiguration form for the given device.
        public static HikvisionNetraDeviceSystem GetUI(HikvisionStateDevice deviceState)
        {
            // Tvr11, Tvr12 and Tvn50 get their own subclasses; every other device type falls back
            // to this base control in single mode.
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr11:
                    return new Tvr11DeviceSystem(deviceState);
                case DeviceType.Tvr12:
                    return new Tvr12DeviceSystem(deviceState);
                case DeviceType.Tvn50:
                    return new Tvn50DeviceSystem(deviceState);
                default:
                    return new HikvisionNetraDeviceSystem(deviceState);
            }
        }

        /// <summary>
        /// Same dispatch as GetUI, but the caller's ConfigMode is passed through to each subclass
        /// instead of Single.
        /// </summary>
        public static HikvisionNetraDeviceSystem GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr11:
                    return new Tvr11DeviceSystem(deviceState, mode);
                case DeviceType.Tvr12:
                    return new Tvr12DeviceSystem(deviceState, mode);
                case DeviceType.Tvn50:
                    return new Tvn50DeviceSystem(deviceState, mode);
                default:
                    return new HikvisionNetraDeviceSystem(deviceState, mode);
            }
        }

        /// <summary>
        /// Runs once from the Load handler before LoadState, because LoadState selects values in
        /// combo boxes that are bound here. Capability flags from StateNetraAdvSystem and the hot
        /// spare role decide which buttons and groups stay enabled.
        /// </summary>
        protected virtual void InitControls()
        {
            // Passes InputControls_OnChange to the helper for this control's inputs, so a change
            // resets the input's background colour.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(this.InputControls_OnChange));
            this.PopulateDaylightSavingsTimeDropDowns();
            PopulateESataValue();

            // Check UI support for Date Time Format
            EnableSystemTimeDateControls(_deviceState.StateNetraAdvSystem.IsSystemTimeDateSupported);

            // Check whether it a redundant hotspare. Limit Menu if it is.
            if (_deviceState.isHotSpareRedundantDevice)
            {
                // A redundant hot spare device gets the reduced menu, and the HotSpare button is
                // disabled in every mode.
                this.InitControlsOfHotSpareRedundantDevice();

                cmdHotSpare.Enabled = false;
            }
            else
            {
                if (_mode == ConfigMode.Single)
                {
                    // Storage mode needs HDD state plus at least one of grouped or dual-stream HDD
                    // support, and a null HDDState leaves the button disabled. Example: with
                    // IsSupportedGroupHdd false and IsSupportedDualStreamHdd true, the button is
                    // enabled.
                    this.buttonStorageMode.Enabled = _deviceState.SystemState.HDDState != null && (_deviceState.SystemState.HDDState.IsSupportedGroupHdd | _deviceState.SystemState.HDDState.IsSupportedDualStreamHdd);

                    this.cmdAutoArchive.Enabled = _deviceState.StateNetraAdvSystem.IsAutoBackupSupported;
                    this.cmdHotSpare.Enabled = _deviceState.StateNetraAdvSystem.IsHotSpareSupported;
                    this.groupBoxMenuOutput.Enabled = _deviceState.StateNetraAdvSystem.IsScreenOutputSupported;

                    // Resolution lists come from the driver only in single mode. In bulk modes the
                    // output group is disabled and its combo boxes stay unbound.
                    PopulateScreenOuput();
                }
                else
                {
                    // Bulk modes disable every dialog that acts on one device, including the
                    // system log.
                    this.buttonStorageMode.Enabled = false;
                    this.cmdAutoArchive.Enabled = false;
                    this.cmdHotSpare.Enabled = false;
                    this.buttonSystemLog.Enabled = false;
                    this.groupBoxMenuOutput.Enabled = false;
                }
            }

            return;
        }

        /// <summary>
        /// Disables the whole date and time group, together with the serial, auto archive, holiday,
        /// storage and log buttons. It is virtual so device subclasses can change the set, and
        /// InitControls disables HotSpare after it returns.
        /// </summary>
        protected virtual void InitControlsOfHotSpareRedundantDevice()
        {
            // Disabling few system menu for redundant device of hotspare
            this.groupBoxDst.Enabled = false;
            this.cmdSerialSetting.Enabled = false;
            this.cmdAutoArchive.Enabled = false;
            this.cmdHolidaySet.Enabled = false;
            this.buttonStorageMode.Enabled = false;
            this.buttonSystemLog.Enabled = false;
        }

        /// <summary>
        /// Copies _deviceState into the controls. BulkBlank skips device info, so the read-only
        /// labels keep their designer text. DST, time zone, date and time format and screen output
        /// load in every mode.
        /// </summary>
        protected virtual void LoadState()
        {
            if(_mode != ConfigMode.BulkBlank)
                LoadStateDeviceInfo();

            LoadStateDst();
            // Loading state for Date Time Format
            LoadStateSystemDateTimeFormat();

            LoadStateScreenOutput();
        }

        /// <summary>
        /// This is a virtual function that will be overridden by device specific system configuration
        /// </summary>
        protected virtual void LoadStateDst()
        {
            // checkBoxDstEnable is loaded before chkAutoDst. If ticking chkAutoDst raises its
            // CheckedChanged handler, that handler records this loaded DstEnable as the value to
            // restore, then clears and locks the DST checkbox.
            ConfigUtilities.SetValue(this.checkBoxDstEnable, _deviceState.System.DstEnable);
            ConfigUtilities.SetValue(this.comboBoxDstStartOnMonth, _deviceState.System.DstStartOnMonth);     // Month: Jan - Dec
            ConfigUtilities.SetValue(this.comboBoxDstStartOnWeek, _deviceState.System.DstStartOnWeek);       // Week: 1st to 5th.
            ConfigUtilities.SetValue(this.comboBoxDstStartOnDay, _deviceState.System.DstStartOnDay);         // Day: Sun - Sat
            ConfigUtilities.SetValue(this.numericUpDownDstStartOnHour, _deviceState.System.DstStartOnHour);
            ConfigUtilities.SetValue(this.numericUpDownDstStartOnMinute, _deviceState.System.DstStartOnMinute);
            ConfigUtilities.SetValue(this.comboBoxDstEndOnMonth, _deviceState.System.DstEndOnMonth);         // Month: Jan - Dec
            ConfigUtilities.SetValue(this.comboBoxDstEndOnWeek, _deviceState.System.DstEndOnWeek);           // Week: 1st to 5th.
            ConfigUtilities.SetValue(this.comboBoxDstEndOnDay, _deviceState.System.DstEndOnDay);             // Day: Sun - Sat
            ConfigUtilities.SetValue(this.numericUpDownDstEndOnHour, _deviceState.System.DstEndOnHour);
            ConfigUtilities.SetValue(this.numericUpDownDstEndOnMinute, _deviceState.System.DstEndOnMinute);

            // The stored bias is in minutes while the combo box holds keys, so GetDstKey converts
            // between them. For example, 90 minutes becomes key 3, and any value outside 0, 30,
            // 60, 90 and 120 shows as key 0.
            ConfigUtilities.SetValue(this.comboBoxDstBiasMinute, this.GetDstKey(_deviceState.System.DstBiasMinute));

            // Enables the rule controls from the just-loaded checkbox state, because
            // CheckedChanged does not fire when loading leaves the value unchanged.
            this.EnableDaylightSavingsTimeControls(checkBoxDstEnable.Checked);

            ConfigUtilities.SetValue(chkAutoDst, _deviceState.System.DstAutoAdjust);

            // Time Settings
            this.LoadStateTimeSettings();
        }

        /// <summary>
        /// Fills the read-only labels and the device clock. The channel count is the size of the
        /// camera list, not a stored count.
        /// </summary>
        protected virtual void LoadStateDeviceInfo()
        {
            ConfigUtilities.SetValue(labelDvrId, _deviceState.System.DeviceId);
            // ValueChanged is detached while the stored time is written. Otherwise the handler
            // would stop the clock timer, and the untouched time would later be saved as a user
            // edit.
            this.dateTimePickerDeviceTime.ValueChanged -= new System.EventHandler(dateTimePickerDeviceTime_ValueChanged);
            ConfigUtilities.SetValue(this.dateTimePickerDeviceTime, _deviceState.System.DeviceDateTime);
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(dateTimePickerDeviceTime_ValueChanged);
            ConfigUtilities.SetValue(deviceTypeLabel, _deviceState.DeviceType.ToString());
            ConfigUtilities.SetValue(labelFirmwareVersionValue, _deviceState.System.FirmwareVersion);
            ConfigUtilities.SetValue(labelEncoderVersionValue, _deviceState.System.EncoderVersion);
            ConfigUtilities.SetValue(labelSerialNumberValue, _deviceState.System.SerialNumber);
            ConfigUtilities.SetValue(labelDeviceChannelCountValue, _deviceState.Cameras.Count);
            ConfigUtilities.SetValue(labelInputAlarmsCountValue, _deviceState.System.InputAlarmsCount);
            ConfigUtilities.SetValue(labelOutputAlarmsCountValue, _deviceState.System.OutputAlarmsCount);
            ConfigUtilities.SetValue(labelHardDriveCountValue, _deviceState.System.HardDrivesCount);
            ConfigUtilities.SetValue(labelHardDrivesCapacityValue, _deviceState.System.HardDrivesCapacity);

            // eSATA populating
            if (this.comboBoxESata.Visible)
                ConfigUtilities.SetValue(this.comboBoxESata, _deviceState.StateNetraAdvSystem.System_eSataUsage);
        }

        /// <summary>
        /// Rebuilds the time-zone list, then turns the NTP offset pair into the list's hour key.
        /// The minutes become a fraction that takes the sign of the hours: hours -3 with minutes 30
        /// give -3.5, and hours 5 with minutes 45 give 5.75. The result also seeds _currentGMT, the
        /// base from which GMTChangeDateTime measures the next zone change.
        /// </summary>
        protected virtual void LoadStateTimeSettings()
        {
            //Logic for GMT
            this.PopulateGMToptions();

            if (_deviceState.Network.NtpOffsetMinutes != null)
            {
                double gmt = (double)((double)_deviceState.Network.NtpOffsetMinutes.Value / 60);
                if ((_deviceState.Network.NtpOffsetHours != null) && (_deviceState.Network.NtpOffsetHours < 0))
                    gmt = (double)((_deviceState.Network.NtpOffsetHours.Value) - gmt);
                else
                    gmt = (double)(_deviceState.Network.NtpOffsetHours.Value + gmt);

                comboBoxTimeZone.SelectedValue = gmt;
                this._currentGMT = gmt;
            }
            else
            {
                // Without a minutes offset the zone selection is cleared, and _currentGMT keeps
                // its earlier value, which starts at -12.
                ConfigUtilities.SetValue(this.comboBoxTimeZone, null);
            }
        }

        // GMT conversion
        protected void SaveStateGMT()
        {
            // Writes back only when the device reported a minutes offset, mirroring the load
            // branch. GetGMT_H_Min splits the selected key, so -4.5 is stored as hours -4 and
            // minutes 30, which LoadStateTimeSettings turns back into -4.5.
            if (_deviceState.Network.NtpOffsetMinutes != null)
            {
                int h, m;
                // The unboxing cast needs a selected item, whose key is a double from
                // PopulateGMToptions.
                double gmt = (double)this.comboBoxTimeZone.SelectedValue;
                this.GetGMT_H_Min(gmt, out h, out m);

                _deviceState.Network.NtpOffsetHours = h;
                _deviceState.Network.NtpOffsetMinutes = m;
            }
        }

        /// <summary>
        /// Each list is keyed by zero-based index, and those keys are what LoadStateDst and
        /// SaveStateDst exchange with the state. Month key 0 is January, week key 0 is the first
        /// week, and day key 0 is Sunday.
        /// </summary>
        protected void PopulateDaylightSavingsTimeDropDowns()
        {
            // One dictionary is cleared and refilled for each list. The bias keys 0 to 4 are the
            // ones GetDstKey and GetDstValue translate to and from minutes.
            Dictionary<int, String> items = new Dictionary<int, String>();

            items.Add(0, "0");
            items.Add(1, "30");
            items.Add(2, "60");
            items.Add(3, "90");
            items.Add(4, "120");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstBiasMinute, items);

            items.Clear();
            items.Add(0, "Jan");
            items.Add(1, "Feb");
            items.Add(2, "Mar");
            items.Add(3, "Apr");
            items.Add(4, "May");
            items.Add(5, "Jun");
            items.Add(6, "Jul");
            items.Add(7, "Aug");
            items.Add(8, "Sep");
            items.Add(9, "Oct");
            items.Add(10, "Nov");
            items.Add(11, "Dec");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstStartOnMonth, items);
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstEndOnMonth, items);

            items.Clear();
            items.Add(0, "1st");
            items.Add(1, "2nd");
            items.Add(2, "3rd");
            items.Add(3, "4th");
            items.Add(4, "5th");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstStartOnWeek, items);
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstEndOnWeek, items);

            items.Clear();
            items.Add(0, "Sun");
            items.Add(1, "Mon");
            items.Add(2, "Tue");
            items.Add(3, "Wed");
            items.Add(4, "Thu");
            items.Add(5, "Fri");
            items.Add(6, "Sat");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstStartOnDay, items);
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDstEndOnDay, items);
        }

        // eSATApopulating
        protected void PopulateESataValue()
        {
            // Key 0 is the export option and key 1 the record and capture option. These are the
            // values that System_eSataUsage holds.
            Dictionary<int, String> items = new Dictionary<int, String>();

            items.Add(0, CoordinatorText.GetText(TextId.HikvisionDeviceSystemESataOptionExport));
            items.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceSystemESataOptionRecordCapture));

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxESata, items);
        }

        /// <summary>
        /// Virtual so subclasses can add steps. It saves device time, then DST with the time zone,
        /// then date and time format with eSATA, then screen output, each writing into
        /// _deviceState.
        /// </summary>
        protected virtual void SaveState()
        {
            this.SaveStateDeviceDateTime();
            this.SaveStateDst();

            // Saving state for Date and Time Format.
            SaveSystemStateDateTimeFormat();
            SaveStateScreenOutput();
        }

        /// <summary>
        /// A stopped timer means a ValueChanged or KeyDown handler halted the clock, so the picker
        /// holds an edited time, and DeviceDateTimeChanged flags it. A time-zone change in single
        /// mode also sets the picker value and so counts as an edit. With a null timer, as in bulk
        /// modes, nothing is written.
        /// </summary>
        protected void SaveStateDeviceDateTime()
        {
            if ((timerDeviceDateTime != null) && (!timerDeviceDateTime.Enabled))
            {
                _deviceState.System.DeviceDateTime = ConfigUtilities.GetValue(this.dateTimePickerDeviceTime);
                _deviceState.System.DeviceDateTimeChanged = true;
            }
        }

        /// <summary>
        /// Reverse of LoadStateDst. The minute spinners are saved even though
        /// EnableDaylightSavingsTimeControls keeps them disabled, so they carry back whatever was
        /// loaded.
        /// </summary>
        protected virtual void SaveStateDst()
        {
            _deviceState.System.DstEnable = ConfigUtilities.GetValue(this.checkBoxDstEnable);
            _deviceState.System.DstStartOnMonth = ConfigUtilities.GetValue(this.comboBoxDstStartOnMonth);     // Month: Jan - Dec
            _deviceState.System.DstStartOnWeek = ConfigUtilities.GetValue(this.comboBoxDstStartOnWeek);       // Week: 1st to 5th.
            _deviceState.System.DstStartOnDay = ConfigUtilities.GetValue(this.comboBoxDstStartOnDay);         // Day: Sun - Sat
            _deviceState.System.DstStartOnHour = ConfigUtilities.GetValue(this.numericUpDownDstStartOnHour);
            _deviceState.System.DstStartOnMinute = ConfigUtilities.GetValue(this.numericUpDownDstStartOnMinute);
            _deviceState.System.DstEndOnMonth = ConfigUtilities.GetValue(this.comboBoxDstEndOnMonth);         // Month: Jan - Dec
            _deviceState.System.DstEndOnWeek = ConfigUtilities.GetValue(this.comboBoxDstEndOnWeek);           // Week: 1st to 5th.
            _deviceState.System.DstEndOnDay = ConfigUtilities.GetValue(this.comboBoxDstEndOnDay);             // Day: Sun - Sat
            _deviceState.System.DstEndOnHour = ConfigUtilities.GetValue(this.numericUpDownDstEndOnHour);
            _deviceState.System.DstEndOnMinute = ConfigUtilities.GetValue(this.numericUpDownDstEndOnMinute);

            // Converts the key back to minutes: key 2 saves 60, and a missing selection saves 0.
            _deviceState.System.DstBiasMinute = this.GetDstValue(ConfigUtilities.GetValue(this.comboBoxDstBiasMinute));

            _deviceState.System.DstAutoAdjust = ConfigUtilities.GetValue(this.chkAutoDst);

            // GMT saving
            this.SaveStateGMT();
        }

        /// <summary>
        /// SynchronizingObject makes Elapsed run on this control's UI thread, so UpdateClock can
        /// set the picker directly. The timer ticks every 1000 ms from construction onward.
        /// </summary>
        private void InitializeTimer()
        {
            timerDeviceDateTime = new System.Timers.Timer();
            this.timerDeviceDateTime.SynchronizingObject = this;
            this.timerDeviceDateTime.Elapsed += new System.Timers.ElapsedEventHandler(this.UpdateClock);
            this.timerDeviceDateTime.Interval = 1000;   // 1 second
            this.timerDeviceDateTime.Start();
        }

        /// <summary>
        /// Replaces every designer caption with text from CoordinatorText. It also changes Tag,
        /// which the designer set to System, to the CommonTabNameSystem text.
        /// </summary>
        protected void LocalizeControls()
        {
            this.Tag = CoordinatorText.GetText(TextId.CommonTabNameSystem);
            groupBoxSystemInformation.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxSystemInformation);
            labelDeviceId.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelDeviceId);
            labelDeviceType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelDeviceType);
            labelFirmwareVersion.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelFirmwareVersion);
            labelEncoderVersion.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelEncoderVersion);
            labelSerialNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelSerialNumber);
            labelChannelCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelChannelCount);
            labelInputAlarmsCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelInputAlarmsCount);
            labelOutputAlarmsCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelOutputAlarmsCount);
            labelHardDrivesCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHardDrivesCount);
            labelHardDrivesCapacity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHardDrivesCapacity);

            groupBoxDst.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxSystemTimeDate);
            labelDeviceTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelDeviceTime);
            checkBoxDstEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCheckBoxDaylightSavings);
            labelDstBias.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelDstBias);
            labelDstBiasMinutes.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);
            labelDstStartOnDate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelStartOnDate);
            labelDstStartOnTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelStartOnTime);
            labelDstStartOnHours.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            labelDstStartOnMinute.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);
            labelDstEndOnDate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelEndOnDate);
            labelDstEndOnTime.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelEndOnTime);
            labelDstEndOnHour.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            labelDstEndOnMinute.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);

            labelTimeZone.Text = CoordinatorText.GetText(TextId.GeDeviceSystemLabelTimeZone);
            chkAutoDst.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCheckboxAutoDst);
            labelDateFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDateFormat);
            labelTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelTimeFormat);
            checkBoxDisplayWeek.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDisplayWeek);

            groupBoxMenuOutput.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemScreenResolSetting);
            labelHdmiResolution.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHdmiResolution);
            labelVgaResolution.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelVgaResolution);

            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
            cmdHolidaySet.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHolidaySettings);

            buttonStorageMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceHDDStorageMode);
            cmdAutoArchive.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCmdAutoArchive);
            cmdHotSpare.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCmdHotSpare);
            cmdSerialSetting.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemFormSerialPortSetting);
        }

        /// <summary>
        /// Order matters here. Captions come first, then bindings and enabling in InitControls,
        /// then values in LoadState, which needs the bound lists. Only then is _isStateLoaded set,
        /// which lets Save write. In DesignMode the handler returns before any of this runs.
        /// </summary>
        private void HikvisionNetraDeviceSystem_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            this.LocalizeControls();
            this.InitControls();
            this.LoadState();

            _isStateLoaded = true;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Also fires when chkAutoDst_CheckedChanged clears or restores the box, so the rule
        /// controls follow every change of its state.
        /// </summary>
        private void checkBoxDstEnable_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = checkBoxDstEnable.Checked;
            this.EnableDaylightSavingsTimeControls(enable);
        }

        /// <summary>
        /// Any key press in the picker freezes the clock so the next tick cannot overwrite the
        /// edit. SaveStateDeviceDateTime then treats the time as edited.
        /// </summary>
        private void dateTimePickerDeviceTime_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            timerDeviceDateTime.Stop();
        }

        /// <summary>
        /// UpdateClock and LoadStateDeviceInfo detach this handler before writing, so it is reached
        /// by user edits and by GMTChangeDateTime.
        /// </summary>
        private void dateTimePickerDeviceTime_ValueChanged(object sender, System.EventArgs e)
        {
            timerDeviceDateTime.Stop();
        }

        /// <summary>
        /// Advances the displayed time by one second per tick, applying it as Text built from the
        /// value's ToString. The ValueChanged handler is detached around the write; otherwise the
        /// tick itself would stop the timer after the first second.
        /// </summary>
        private void UpdateClock(object sender, System.EventArgs e)
        {
            this.dateTimePickerDeviceTime.ValueChanged -= new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
            this.dateTimePickerDeviceTime.Text = this.dateTimePickerDeviceTime.Value.AddSeconds(1).ToString();
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
        }

        /// <summary>
        /// Maps bias minutes to the combo key: 30 to 1, 60 to 2, 90 to 3 and 120 to 4. Null, 0 and
        /// every other value map to 0, so 45 loads as the 0 entry and would be saved back as 0.
        /// </summary>
        protected Int32 GetDstKey(Nullable<Int32> value)
        {
            if( value != null )
            {
                switch (value)
                {
                    case 30: return 1;
                    case 60: return 2;
                    case 90: return 3;
                    case 120: return 4;
                }
            }

            return 0;
        }

        /// <summary>
        /// Inverse of GetDstKey: key 1 gives 30, rising to 120 for key 4. Null, 0 and any other key
        /// give 0.
        /// </summary>
        protected Int32 GetDstValue(Nullable<Int32> key)
        {
            if (key != null)
            {
                switch (key)
                {
                    case 1: return 30;
                    case 2: return 60;
                    case 3: return 90;
                    case 4: return 120;
                }
            }

            return 0;
        }

        /// <summary>
        /// Restores the window background on a changed input control unless it is a check box. The
        /// sender is cast to Control, so only controls may raise this handler.
        /// </summary>
        protected void InputControls_OnChange(Object sender, EventArgs e)
        {
            Control control = (Control)sender;

            if (!(control is CheckBox))
            {
                control.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Toggles the bias, date and hour controls with enable. Both minute spinners and their
        /// labels are disabled in every case, so DST start and end can only be edited to the hour.
        /// </summary>
        protected void EnableDaylightSavingsTimeControls(Boolean enable)
        {
            labelDstBias.Enabled = enable;
            this.comboBoxDstBiasMinute.Enabled = enable;
            this.labelDstBiasMinutes.Enabled = enable;

            this.labelDstStartOnDate.Enabled = enable;
            this.comboBoxDstStartOnMonth.Enabled = enable;
            this.comboBoxDstStartOnWeek.Enabled = enable;
            this.comboBoxDstStartOnDay.Enabled = enable;
            this.labelDstStartOnTime.Enabled = enable;
            this.labelDstStartOnHours.Enabled = enable;
            this.numericUpDownDstStartOnHour.Enabled = enable;
            this.numericUpDownDstStartOnMinute.Enabled = false;
            this.labelDstStartOnMinute.Enabled = false;

            this.labelDstEndOnDate.Enabled = enable;
            this.labelDstEndOnDate.Enabled = enable;
            this.comboBoxDstEndOnMonth.Enabled = enable;
            this.comboBoxDstEndOnWeek.Enabled = enable;
            this.comboBoxDstEndOnDay.Enabled = enable;
            this.labelDstEndOnTime.Enabled = enable;
            this.labelDstEndOnHour.Enabled = enable;
            this.numericUpDownDstEndOnHour.Enabled = enable;
            this.numericUpDownDstEndOnMinute.Enabled = false;
            this.labelDstEndOnMinute.Enabled = false;
        }

        // GMT comboBox
        protected void PopulateGMToptions()
        {
            // Keys are UTC offsets in hours as doubles, with half and three-quarter hours as
            // fractions such as 5.75. The strings are only captions. With Key as ValueMember,
            // every reader of SelectedValue unboxes a double.
            Dictionary<Double, String> items = new Dictionary<Double, String>();

            items.Add(-12, "(GMT-12:00) International Date Line West");
            items.Add(-11, "(GMT-11:00) Coordinated Universal Time-11");
            items.Add(-10, "(GMT-10:00) Hawaii");
            items.Add(-9, "(GMT-09:00) Alaska");
            items.Add(-8, "(GMT-08:00) Pacific Time (US&Canada)");
            items.Add(-7, "(GMT-07:00) Mountain Time (US&Canada)");
            items.Add(-6, "(GMT-06:00) Central Time (US&Canada)");
            items.Add(-5, "(GMT-05:00) Eastern Time (US&Canada)");
            items.Add(-4.5, "(GMT-04:30) Caracas");
            items.Add(-4, "(GMT-04:00) Atlantic Time (Canada)");
            items.Add(-3.5, "(GMT-03:30) Newfoundland");
            items.Add(-3, "(GMT-03:00) Brasilia, Greenland");
            items.Add(-2, "(GMT-02:00) Mid-Atlantic");
            items.Add(-1, "(GMT-01:00) Cape Verde Is, Azores");
            items.Add(0, "(GMT+00:00) Dublin, Edinburgh, London");
            items.Add(1, "(GMT+01:00) Amsterdam, Berlin, Rome, Paris");
            items.Add(2, "(GMT+02:00) Athens, Jerusalem, Istanbul");
            items.Add(3, "(GMT+03:00) Baghdad, Kuwait");
            items.Add(3.5, "(GMT+03:30) Tehran");
            items.Add(4, "(GMT+04:00) Moscow, St.Petersburg, Volgograd");
            items.Add(4.5, "(GMT+04:30) Kabul");
            items.Add(5, "(GMT+05:00) Islamabad, Karachi, Tashkent");
            items.Add(5.5, "(GMT+05:30) Chennai, Mumbai, New Delhi");
            items.Add(5.75, "(GMT+05:45) Kathmandu");
            items.Add(6, "(GMT+06:00) Astana, Dhaka, Ekaterinburg");
            items.Add(6.5, "(GMT+06:30) Yangon(Rangoon)");
            items.Add(7, "(GMT+07:00) Bangkok, Hanoi, Jakarta");
            items.Add(8, "(GMT+08:00) Beijing, Urumqi, Singapore");
            items.Add(9, "(GMT+09:00) Seoul, Tokyo, Osaka, Sapporo");
            items.Add(9.5, "(GMT+09:30) Adelaide, Darwin");
            items.Add(10, "(GMT+10:00) Melbourne, Sydney, Canberra");
            items.Add(11, "(GMT+11:00) Solomon Is, New Caledonia");
            items.Add(12, "(GMT+12:00) Auckland, Wellington, Fiji"); // auckland, NZ
            items.Add(13, "(GMT+13:00) Nuku'alofa, Samoa");

            BindingSource source = new BindingSource();
            source.DataSource = items;

            comboBoxTimeZone.DataSource = source;
            comboBoxTimeZone.DisplayMember = "Value";
            comboBoxTimeZone.ValueMember = "Key";
        }

        private void cmdSerialSetting_Click(object sender, System.EventArgs e)
        {
            // Routes through the virtual ShowSerialSettings so a subclass can supply its own rate
            // tables.
            this.ShowSerialSettings();
        }

        /// <summary>
        /// Both rate tables use the same key for the same rate, so a key names one rate on either
        /// port: 9600 is key 9 in both. RS-485 offers only keys 6 to 12 and 14. The dialog receives
        /// the state and mode, and no result is read back here.
        /// </summary>
        protected virtual void ShowSerialSettings()
        {
            Dictionary<Int32, String> items = new Dictionary<Int32, String>();

            items.Add(0, "50");
            items.Add(1, "75");
            items.Add(2, "110");
            items.Add(3, "150");
            items.Add(4, "300");
            items.Add(5, "600");
            items.Add(6, "1200");
            items.Add(7, "2400");
            items.Add(8, "4800");
            items.Add(9, "9600");
            items.Add(10, "19200");
            items.Add(11, "38400");
            items.Add(12, "57600");
            items.Add(13, "76800");
            items.Add(14, "115200");

            Dictionary<Int32, String> items485 = new Dictionary<Int32, String>();

            items485.Add(6, "1200");
            items485.Add(7, "2400");
            items485.Add(8, "4800");
            items485.Add(9, "9600");
            items485.Add(10, "19200");
            items485.Add(11, "38400");
            items485.Add(12, "57600");
            items485.Add(14, "115200");

            HikvisionNetraDeviceSerialPorts SerialPortsSetting = new HikvisionNetraDeviceSerialPorts(_deviceState, _mode);
            SerialPortsSetting.EnableRS485 = true;
            SerialPortsSetting.SetRS232BaudRate = items;
            SerialPortsSetting.SetRS485BaudRate = items485;
            SerialPortsSetting.ShowDialog(this);
        }


        protected void cmdHolidaySet_Click(object sender, System.EventArgs e)
        {
            this.ShowHolidaySettings();
        }

        /// <summary>
        /// The holiday dialog gets only the holiday sub-state of SystemState, and no result is read
        /// back here.
        /// </summary>
        protected virtual void ShowHolidaySettings()
        {
            HikvisionDeviceSystemHolidays holidaySettings = new HikvisionDeviceSystemHolidays(_deviceState.SystemState.Holidaystate);
            holidaySettings.ShowDialog(this);
        }

        /// <summary>
        /// Turning auto adjustment on remembers the manual DST choice, then clears and locks it and
        /// disables the rules; turning it off restores that choice. Example: with DST ticked,
        /// switching auto on and then off leaves DST ticked with its rules enabled. While auto is
        /// on, SaveStateDst stores DstEnable as false.
        /// </summary>
        private void chkAutoDst_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkAutoDst.Checked)
            {
                this._previousStateDstEnable = checkBoxDstEnable.Checked;
                checkBoxDstEnable.Checked = false;
                checkBoxDstEnable.Enabled = false;
                this.EnableDaylightSavingsTimeControls(false);
            }
            else
            {
                checkBoxDstEnable.Checked = this._previousStateDstEnable;
                checkBoxDstEnable.Enabled = true;
                this.EnableDaylightSavingsTimeControls(this._previousStateDstEnable);
            }
        }

        /// <summary>
        /// Fires only for user selections, not for the SelectedValue set in LoadStateTimeSettings.
        /// In single mode the picker is shifted first, which needs the old zone still in
        /// _currentGMT. Only afterwards is _currentGMT moved to the new zone, in every mode.
        /// </summary>
        private void comboBoxTimeZone_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_mode == ConfigMode.Single)
            {
                this.GMTChangeDateTime();
            }

            this._currentGMT = (double)comboBoxTimeZone.SelectedValue;
        }

        /// <summary>
        /// Splits a fractional hour offset. The int cast truncates toward zero, so hour keeps the
        /// sign and min is the absolute remaining minutes. Examples: 5.75 gives 5 and 45, -3.5
        /// gives -3 and 30, and -12 gives -12 and 0.
        /// </summary>
        protected void GetGMT_H_Min(double value, out int hour, out int min)
        {
            min = 0;
            hour = (int)value;
            double m = (value - hour) * 60;
            min = (int)Math.Abs(m);
        }

        /// <summary>
        /// Shifts the picker by the difference between the selected zone and _currentGMT. Minutes
        /// get their zone's sign back before subtracting, so hours and minutes point the same way.
        /// Example: from 0 to 5.75, h is 5 and m is 45, so the else branch adds 345 minutes.
        /// Setting Value raises ValueChanged, which stops the clock timer.
        /// </summary>
        protected void GMTChangeDateTime()
        {
            int h, m, h2, m2;
            double GMT_Value = (double)this.comboBoxTimeZone.SelectedValue;

            this.GetGMT_H_Min(GMT_Value, out h, out m);
            this.GetGMT_H_Min(this._currentGMT, out h2, out m2);

            if (GMT_Value < 0)
                m = -m;
            if (this._currentGMT < 0)
                m2 = -m2;

            h = h - h2;
            m = m - m2;

            // With a negative hour difference, the signed total of hours and minutes is negated
            // and subtracted. Going from 8 to -5 gives hours -13 and minutes 0, so 780 minutes
            // are subtracted.
            if (h < 0)
            {
                TimeSpan ts = TimeSpan.FromMinutes(-((h * 60) + m));
                dateTimePickerDeviceTime.Value = dateTimePickerDeviceTime.Value.Subtract(ts);
            }
            else
            {
                m = m + (h * 60);
                dateTimePickerDeviceTime.Value = dateTimePickerDeviceTime.Value.AddMinutes(m);
            }
            dateTimePickerDeviceTime.Text = dateTimePickerDeviceTime.Value.ToString();
        }

        private void buttonStorageMode_Click(object sender, System.EventArgs e)
        {
            this.ProcessHddManagement();
        }

        /// <summary>
        /// The storage dialog gets the HDD sub-state and the camera list. The button is enabled
        /// only in single mode with HDD state and a supported grouping or dual-stream mode.
        /// </summary>
        protected virtual void ProcessHddManagement()
        {
            HikvisionDeviceHDDManagement HDDForm = new HikvisionDeviceHDDManagement(_deviceState.SystemState.HDDState, _deviceState.Cameras);
            HDDForm.ShowDialog(this);
        }

        private void cmdAutoArchive_Click(object sender, EventArgs e)
        {
            // The auto archive dialog gets the whole state and the mode. The button is enabled
            // only in single mode when auto backup is supported and the device is not a redundant
            // hot spare.
            HikvisionNetraDeviceSystemAutoArchive fAutoBackup = new HikvisionNetraDeviceSystemAutoArchive(_deviceState, _mode);
            fAutoBackup.ShowDialog(this);
        }

        private void cmdHotSpare_Click(object sender, EventArgs e)
        {
            // Work mode 0 opens the master dialog, and any other value opens the redundant-device
            // dialog. Only an OK result replaces HotSpareWorkMode with the dialog's
            // RemoteDeviceWorkMode; cancelling leaves the state as it was.
            if (_deviceState.StateNetraAdvSystem.HotSpareWorkMode == 0) // TVR as master
            {
                HikvisionNetraDeviceSystemHotSpare fHotSpare = new HikvisionNetraDeviceSystemHotSpare(_deviceState);
                if (fHotSpare.ShowDialog(this) != DialogResult.OK)
                    return;

                _deviceState.StateNetraAdvSystem.HotSpareWorkMode = fHotSpare.RemoteDeviceWorkMode;
            }
            else    // TVR is hotspare redundant device.
            {
                HikvisionNetraDeviceSystemHotSpareRedundantDevice fHotSpareRedundant = new HikvisionNetraDeviceSystemHotSpareRedundantDevice(_deviceState);
                if (fHotSpareRedundant.ShowDialog(this) != DialogResult.OK)
                    return;

                _deviceState.StateNetraAdvSystem.HotSpareWorkMode = fHotSpareRedundant.RemoteDeviceWorkMode;
            }
        }

        /// <summary>
        /// Called from InitControls with IsSystemTimeDateSupported. When that is false the format
        /// controls stay disabled and also unpopulated, because LoadStateSystemDateTimeFormat
        /// returns early.
        /// </summary>
        protected void EnableSystemTimeDateControls(bool enable)
        {
            this.comboBoxDateFormat.Enabled = enable;
            this.comboBoxTimeFormat.Enabled = enable;
            this.checkBoxDisplayWeek.Enabled = enable;
            this.labelDateFormat.Enabled = enable;
            this.labelTimeFormat.Enabled = enable;
        }

        /// <summary>
        /// Lists are rebuilt from the ability bytes before values are selected, and the picker
        /// format then follows the loaded selection.
        /// </summary>
        protected void LoadStateSystemDateTimeFormat()
        {
            if (!_deviceState.StateNetraAdvSystem.IsSystemTimeDateSupported)
                return;

            PopulateSystemDateFormat();
            PopulateSystemTimeFormat();

            ConfigUtilities.SetValue(this.comboBoxTimeFormat, _deviceState.StateNetraAdvSystem.SystemTimeFormat);
            ConfigUtilities.SetValue(this.comboBoxDateFormat, _deviceState.StateNetraAdvSystem.SystemDateFormat);
            ConfigUtilities.SetValue(this.checkBoxDisplayWeek, _deviceState.StateNetraAdvSystem.SystemDisplayWeek);

            DateTimePickerSelectFormat();
        }

        // Date Time
        protected void DateTimePickerSelectFormat()
        {
            // Builds the picker's CustomFormat from the selected format keys. Date key 0 gives
            // year-month-day, key 4 gives day-month-year, and keys 1, 2, 3 and 5 fall back to
            // month-day-year. Time key 1 switches to 12-hour with AM/PM. Example: keys 4 and 1
            // give dd-MM-yyy hh:mm:ss tt.
            int selectedDateFormat = ConfigUtilities.GetValue(this.comboBoxDateFormat).Value;
            String strDateFormat = "MM-dd-yyy"; // Default

            String strTimeFormat = "HH:mm:ss"; // Default

            switch (selectedDateFormat)
            {
                case 0:
                    strDateFormat = "yyy-MM-dd";
                    break;
                case 4:
                    strDateFormat = "dd-MM-yyy";
                    break;
            }

            if (ConfigUtilities.GetValue(this.comboBoxTimeFormat).Value == 1)
                strTimeFormat = "hh:mm:ss tt";

            dateTimePickerDeviceTime.CustomFormat = strDateFormat + " " + strTimeFormat;
        }

        /// <summary>
        /// Bit n of DateFormatAbility adds key n, so the keys stay equal to the device's format
        /// codes even when some codes are missing. Example: ability 0x11 lists only keys 0 and 4,
        /// and an ability of 0 leaves the list empty.
        /// </summary>
        protected void PopulateSystemDateFormat()
        {
            Byte DateAbility = this._deviceState.StateNetraAdvSystem.DateFormatAbility;
            Dictionary<int, String> items = new Dictionary<int, String>();

            // Each ability bit enables one date format.
            if ((DateAbility & (0x01)) == (0x01))
                items.Add(0, "XXXX-XX-XX  year-month-day");

            if ((DateAbility & (0x02)) == (0x02))
                items.Add(1, "XX-XX-XXXX  month-day-year");

            if ((DateAbility & (0x04)) == (0x04))
                items.Add(2, "XXXX(year)XX(month)XX(day)");

            if ((DateAbility & (0x08)) == (0x08))
                items.Add(3, "XX(month)XX(day)XXXX(year)");

            if ((DateAbility & (0x10)) == (0x10))
                items.Add(4, "XX-XX-XXXX day-month-year");

            if ((DateAbility & (0x20)) == (0x20))
                items.Add(5, "XX(day)XX(month)XXXX(year)");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDateFormat, items);
        }

        /// <summary>
        /// Same scheme for time: ability 3 lists both 24-hour key 0 and 12-hour key 1, while
        /// ability 2 lists only key 1.
        /// </summary>
        protected void PopulateSystemTimeFormat()
        {
            Byte TimeAbility = this._deviceState.StateNetraAdvSystem.TimeFormatAbility;
            Dictionary<int, String> items = new Dictionary<int, String>();

            // bit-0 set means 24 Hour, bit-1 means 12H
            if ((TimeAbility & (0x01)) == (0x01))
                items.Add(0, "24-hour");

            if ((TimeAbility & (0x02)) == (0x02))
                items.Add(1, "12-hour");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxTimeFormat, items);
        }

        private void comboBoxDateFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Re-runs DateTimePickerSelectFormat so the clock shows the chosen format at once; the
            // time format box does the same below.
            this.DateTimePickerSelectFormat();
        }

        private void comboBoxTimeFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.DateTimePickerSelectFormat();
        }

        /// <summary>
        /// eSATA is saved before the support check, so it is written even when date and time
        /// formats are unsupported. As on load, it is saved only while the eSATA box is visible.
        /// </summary>
        protected void SaveSystemStateDateTimeFormat()
        {
            // eSata
            if (this.comboBoxESata.Visible)
                _deviceState.StateNetraAdvSystem.System_eSataUsage = ConfigUtilities.GetValue(this.comboBoxESata);
            
            // Date Time Format
            if (!_deviceState.StateNetraAdvSystem.IsSystemTimeDateSupported)
                return;

            _deviceState.StateNetraAdvSystem.SystemTimeFormat = ConfigUtilities.GetValue(this.comboBoxTimeFormat);
            _deviceState.StateNetraAdvSystem.SystemDateFormat = ConfigUtilities.GetValue(this.comboBoxDateFormat);
            _deviceState.StateNetraAdvSystem.SystemDisplayWeek = ConfigUtilities.GetValue(this.checkBoxDisplayWeek);
        }

        /// <summary>
        /// Disables the button and shows the wait cursor across the application until
        /// worker_RunWorkerCompleted undoes both. The query for the last 24 hours is started here
        /// on the UI thread. Only reading the entries runs on the background worker, which receives
        /// the returned handle as its argument.
        /// </summary>
        private void buttonSystemLog_Click(object sender, EventArgs e)
        {
            // System.Windows.Forms.Application.UseWaitCursor is used to display wait cursor for all Controls

            this.buttonSystemLog.Enabled = false;
            System.Windows.Forms.Application.UseWaitCursor = true;

            // A negative number may mean error. 
            // A number greater than zero indicates total number of available log information (This is unrelavent).
            DvrTime iNetraLogStartDateTime = new DvrTime();
            DvrTime iNetraLogEndDateTime = new DvrTime();

            // The window runs from DateTime.Now minus one day up to DateTime.Now, both in local
            // time.
            iNetraLogStartDateTime.Set(DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0)));
            iNetraLogEndDateTime.Set(DateTime.Now);

            int logApiHandle = _deviceState.DeviceDriver.StartQueryLog(0, 0, 0, iNetraLogStartDateTime, iNetraLogEndDateTime, false);
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            worker.RunWorkerAsync(logApiHandle);
        }

        /// <summary>
        /// Runs on the UI thread because the worker was started from it. An exception thrown in
        /// worker_DoWork arrives as e.Error and is shown in a message box instead of the log.
        /// Otherwise the entry list, or null if Result is not that list type, goes to a modal log
        /// dialog.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.buttonSystemLog.Enabled = true;
            Application.UseWaitCursor = false;

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, CoordinatorText.GetText(TextId.CommonMessageBoxWarningHeader));
                return;
            }

            List<HikvisionDriverSystemLogEntry> logEntries = e.Result as List<HikvisionDriverSystemLogEntry>;

            HikvisionNetraDeviceSystemLog SystemLogForm = new HikvisionNetraDeviceSystemLog()
            {
                DeviceState = this._deviceState,
                LogEntries = logEntries
            };

            SystemLogForm.ShowDialog();
        }

        // Worker thread to read out System log information.
        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs off the UI thread and uses _deviceState.DeviceDriver there. e.Result carries
            // the list to the completion handler.
            int logApiHandle = (int)e.Argument;
            List<HikvisionDriverSystemLogEntry> logEntries = _deviceState.DeviceDriver.GetLogEntries(logApiHandle);
            e.Result = logEntries;
        }

        // Function to populate Screen Resolution ComboBox, if Screen resolution is supported.
        protected void PopulateScreenOuput()
        {
            // Returns early for a null state or no screen output support, leaving both combo boxes
            // unbound. The device driver must be a HikvisionNetraTvnDriver or the cast throws. Its
            // HDMI and VGA dictionaries are shown by value, so SelectedValue is the UInt32 key.
            if ((this._deviceState == null) || (!this._deviceState.StateNetraAdvSystem.IsScreenOutputSupported))
                return;

            HikvisionNetraTvnDriver driver = (HikvisionNetraTvnDriver)this._deviceState.DeviceDriver;

            // HDMI Screen Resolutions
            Dictionary<UInt32, String> CurrentDeviceHdmiResolutions = driver.DeviceScreenHdmiResolution;
            BindingSource source = new BindingSource();
            source.DataSource = CurrentDeviceHdmiResolutions;

            this.comboBoxSysHdmiScreenResol.DataSource = source;
            this.comboBoxSysHdmiScreenResol.DisplayMember = "Value";
            this.comboBoxSysHdmiScreenResol.ValueMember = "Key";

            // VGA Screen Resolutions
            Dictionary<UInt32, String> CurrentDeviceVgaResolutions = driver.DeviceScreenVgaResolution;
            BindingSource vgaSource = new BindingSource();
            vgaSource.DataSource = CurrentDeviceVgaResolutions;

            this.comboBoxSysVgaScreenResol.DataSource = vgaSource;
            this.comboBoxSysVgaScreenResol.DisplayMember = "Value";
            this.comboBoxSysVgaScreenResol.ValueMember = "Key";
        }

        protected void LoadStateScreenOutput()
        {
            // Selects the stored UInt32 keys. This relies on PopulateScreenOuput having bound the
            // lists, which InitControls does only in single mode.
            if (!this._deviceState.StateNetraAdvSystem.IsScreenOutputSupported)
                return;

            this.comboBoxSysHdmiScreenResol.SelectedValue = this._deviceState.StateNetraAdvSystem.CurrentHdmiScreenResol;
            this.comboBoxSysVgaScreenResol.SelectedValue = this._deviceState.StateNetraAdvSystem.CurrentVgaScreenResol;
        }

        protected void SaveStateScreenOutput()
        {
            if (!this._deviceState.StateNetraAdvSystem.IsScreenOutputSupported)
                return;

            // The unboxing casts need a selected item whose key is a UInt32. With no selection
            // the loaded value is kept.
            if (this.comboBoxSysHdmiScreenResol.SelectedValue != null)
                this._deviceState.StateNetraAdvSystem.CurrentHdmiScreenResol = (UInt32)this.comboBoxSysHdmiScreenResol.SelectedValue;
            if (this.comboBoxSysVgaScreenResol.SelectedValue != null)
                this._deviceState.StateNetraAdvSystem.CurrentVgaScreenResol = (UInt32)this.comboBoxSysVgaScreenResol.SelectedValue;
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// UserControl dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code
        /// <summary>
        /// Besides positions and captions, this wires the event handlers the class relies on: Load,
        /// both DST check boxes, the picker's ValueChanged and KeyDown, SelectionChangeCommitted on
        /// the time zone and both format boxes, and the button clicks. Hour spinners allow 0 to 23
        /// and minute spinners 0 to 59. LocalizeControls and LoadStateDeviceInfo replace the
        /// captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHardDriveCountValue = new System.Windows.Forms.Label();
            this.labelDeviceChannelCountValue = new System.Windows.Forms.Label();
            this.labelInputAlarmsCountValue = new System.Windows.Forms.Label();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.labelDvrId = new System.Windows.Forms.Label();
            this.labelDeviceType = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelHardDrivesCount = new System.Windows.Forms.Label();
            this.labelInputAlarmsCount = new System.Windows.Forms.Label();
            this.labelChannelCount = new System.Windows.Forms.Label();
            this.labelEncoderVersionValue = new System.Windows.Forms.Label();
            this.labelFirmwareVersionValue = new System.Windows.Forms.Label();
            this.labelEncoderVersion = new System.Windows.Forms.Label();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.labelOutputAlarmsCountValue = new System.Windows.Forms.Label();
            this.labelOutputAlarmsCount = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.groupBoxSystemInformation = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxESata = new System.Windows.Forms.ComboBox();
            this.labelESata = new System.Windows.Forms.Label();
            this.labelHardDrivesCapacity = new System.Windows.Forms.Label();
            this.labelHardDrivesCapacityValue = new System.Windows.Forms.Label();
            this.buttonStorageMode = new System.Windows.Forms.Button();
            this.comboBoxDstEndOnWeek = new System.Windows.Forms.ComboBox();
            this.comboBoxDstEndOnDay = new System.Windows.Forms.ComboBox();
            this.comboBoxDstEndOnMonth = new System.Windows.Forms.ComboBox();
            this.comboBoxDstStartOnWeek = new System.Windows.Forms.ComboBox();
            this.comboBoxDstStartOnDay = new System.Windows.Forms.ComboBox();
            this.comboBoxDstStartOnMonth = new System.Windows.Forms.ComboBox();
            this.labelDstEndOnTime = new System.Windows.Forms.Label();
            this.labelDstStartOnTime = new System.Windows.Forms.Label();
            this.labelDstEndOnDate = new System.Windows.Forms.Label();
            this.labelDstStartOnDate = new System.Windows.Forms.Label();
            this.checkBoxDstEnable = new System.Windows.Forms.CheckBox();
            this.dateTimePickerDeviceTime = new System.Windows.Forms.DateTimePicker();
            this.labelDeviceTime = new System.Windows.Forms.Label();
            this.labelRebootWarningAsterisk = new System.Windows.Forms.Label();
            this.labelRebootWarning = new System.Windows.Forms.Label();
            this.labelDstEndOnMinute = new System.Windows.Forms.Label();
            this.numericUpDownDstEndOnMinute = new System.Windows.Forms.NumericUpDown();
            this.labelDstEndOnHour = new System.Windows.Forms.Label();
            this.numericUpDownDstEndOnHour = new System.Windows.Forms.NumericUpDown();
            this.labelDstStartOnMinute = new System.Windows.Forms.Label();
            this.numericUpDownDstStartOnMinute = new System.Windows.Forms.NumericUpDown();
            this.labelDstStartOnHours = new System.Windows.Forms.Label();
            this.numericUpDownDstStartOnHour = new System.Windows.Forms.NumericUpDown();
            this.groupBoxDst = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.checkBoxDisplayWeek = new System.Windows.Forms.CheckBox();
            this.chkAutoDst = new System.Windows.Forms.CheckBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.labelDateFormat = new System.Windows.Forms.Label();
            this.comboBoxDstBiasMinute = new System.Windows.Forms.ComboBox();
            this.labelDstBiasMinutes = new System.Windows.Forms.Label();
            this.labelDstBias = new System.Windows.Forms.Label();
            this.cmdHolidaySet = new System.Windows.Forms.Button();
            this.cmdAutoArchive = new System.Windows.Forms.Button();
            this.cmdHotSpare = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdSerialSetting = new System.Windows.Forms.Button();
            this.buttonSystemLog = new System.Windows.Forms.Button();
            this.groupBoxMenuOutput = new System.Windows.Forms.GroupBox();
            this.comboBoxSysVgaScreenResol = new System.Windows.Forms.ComboBox();
            this.labelVgaResolution = new System.Windows.Forms.Label();
            this.comboBoxSysHdmiScreenResol = new System.Windows.Forms.ComboBox();
            this.labelHdmiResolution = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBoxSystemInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnHour)).BeginInit();
            this.groupBoxDst.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxMenuOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHardDriveCountValue
            // 
            this.labelHardDriveCountValue.AutoEllipsis = true;
            this.labelHardDriveCountValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHardDriveCountValue.Location = new System.Drawing.Point(139, 123);
            this.labelHardDriveCountValue.Name = "labelHardDriveCountValue";
            this.labelHardDriveCountValue.Size = new System.Drawing.Size(136, 13);
            this.labelHardDriveCountValue.TabIndex = 4;
            this.labelHardDriveCountValue.Text = "<Drives>";
            // 
            // labelDeviceChannelCountValue
            // 
            this.labelDeviceChannelCountValue.AutoEllipsis = true;
            this.labelDeviceChannelCountValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDeviceChannelCountValue.Location = new System.Drawing.Point(139, 173);
            this.labelDeviceChannelCountValue.Name = "labelDeviceChannelCountValue";
            this.labelDeviceChannelCountValue.Size = new System.Drawing.Size(136, 13);
            this.labelDeviceChannelCountValue.TabIndex = 6;
            this.labelDeviceChannelCountValue.Text = "<Count>";
            // 
            // labelInputAlarmsCountValue
            // 
            this.labelInputAlarmsCountValue.AutoEllipsis = true;
            this.labelInputAlarmsCountValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInputAlarmsCountValue.Location = new System.Drawing.Point(139, 198);
            this.labelInputAlarmsCountValue.Name = "labelInputAlarmsCountValue";
            this.labelInputAlarmsCountValue.Size = new System.Drawing.Size(136, 13);
            this.labelInputAlarmsCountValue.TabIndex = 7;
            this.labelInputAlarmsCountValue.Text = "<Count>";
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.AutoEllipsis = true;
            this.labelDeviceId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDeviceId.Location = new System.Drawing.Point(17, 23);
            this.labelDeviceId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(112, 13);
            this.labelDeviceId.TabIndex = 5;
            this.labelDeviceId.Text = "Device ID:";
            // 
            // labelDvrId
            // 
            this.labelDvrId.AutoEllipsis = true;
            this.labelDvrId.Location = new System.Drawing.Point(139, 21);
            this.labelDvrId.Margin = new System.Windows.Forms.Padding(2);
            this.labelDvrId.Name = "labelDvrId";
            this.labelDvrId.Size = new System.Drawing.Size(136, 16);
            this.labelDvrId.TabIndex = 0;
            this.labelDvrId.Text = "<ID>";
            // 
            // labelDeviceType
            // 
            this.labelDeviceType.AutoEllipsis = true;
            this.labelDeviceType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDeviceType.Location = new System.Drawing.Point(17, 48);
            this.labelDeviceType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDeviceType.Name = "labelDeviceType";
            this.labelDeviceType.Size = new System.Drawing.Size(112, 13);
            this.labelDeviceType.TabIndex = 11;
            this.labelDeviceType.Text = "Device Type:";
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoEllipsis = true;
            this.labelSerialNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSerialNumber.Location = new System.Drawing.Point(17, 248);
            this.labelSerialNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(112, 13);
            this.labelSerialNumber.TabIndex = 13;
            this.labelSerialNumber.Text = "Serial Number:";
            // 
            // labelHardDrivesCount
            // 
            this.labelHardDrivesCount.AutoEllipsis = true;
            this.labelHardDrivesCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHardDrivesCount.Location = new System.Drawing.Point(17, 123);
            this.labelHardDrivesCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelHardDrivesCount.Name = "labelHardDrivesCount";
            this.labelHardDrivesCount.Size = new System.Drawing.Size(112, 13);
            this.labelHardDrivesCount.TabIndex = 22;
            this.labelHardDrivesCount.Text = "Hard Drives:";
            // 
            // labelInputAlarmsCount
            // 
            this.labelInputAlarmsCount.AutoEllipsis = true;
            this.labelInputAlarmsCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInputAlarmsCount.Location = new System.Drawing.Point(17, 198);
            this.labelInputAlarmsCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelInputAlarmsCount.Name = "labelInputAlarmsCount";
            this.labelInputAlarmsCount.Size = new System.Drawing.Size(112, 13);
            this.labelInputAlarmsCount.TabIndex = 9;
            this.labelInputAlarmsCount.Text = "Input Alarms:";
            // 
            // labelChannelCount
            // 
            this.labelChannelCount.AutoEllipsis = true;
            this.labelChannelCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelChannelCount.Location = new System.Drawing.Point(17, 173);
            this.labelChannelCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelChannelCount.Name = "labelChannelCount";
            this.labelChannelCount.Size = new System.Drawing.Size(112, 13);
            this.labelChannelCount.TabIndex = 8;
            this.labelChannelCount.Text = "Channels:";
            // 
            // labelEncoderVersionValue
            // 
            this.labelEncoderVersionValue.AutoEllipsis = true;
            this.labelEncoderVersionValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEncoderVersionValue.Location = new System.Drawing.Point(139, 98);
            this.labelEncoderVersionValue.Name = "labelEncoderVersionValue";
            this.labelEncoderVersionValue.Size = new System.Drawing.Size(136, 13);
            this.labelEncoderVersionValue.TabIndex = 3;
            this.labelEncoderVersionValue.Text = "<Version>";
            // 
            // labelFirmwareVersionValue
            // 
            this.labelFirmwareVersionValue.AutoEllipsis = true;
            this.labelFirmwareVersionValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmwareVersionValue.Location = new System.Drawing.Point(139, 73);
            this.labelFirmwareVersionValue.Name = "labelFirmwareVersionValue";
            this.labelFirmwareVersionValue.Size = new System.Drawing.Size(136, 13);
            this.labelFirmwareVersionValue.TabIndex = 2;
            this.labelFirmwareVersionValue.Text = "<Version>";
            // 
            // labelEncoderVersion
            // 
            this.labelEncoderVersion.AutoEllipsis = true;
            this.labelEncoderVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEncoderVersion.Location = new System.Drawing.Point(17, 98);
            this.labelEncoderVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEncoderVersion.Name = "labelEncoderVersion";
            this.labelEncoderVersion.Size = new System.Drawing.Size(112, 13);
            this.labelEncoderVersion.TabIndex = 5;
            this.labelEncoderVersion.Text = "Encoder Version:";
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.AutoEllipsis = true;
            this.labelFirmwareVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(17, 73);
            this.labelFirmwareVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(112, 13);
            this.labelFirmwareVersion.TabIndex = 4;
            this.labelFirmwareVersion.Text = "Firmware Version:";
            // 
            // labelOutputAlarmsCountValue
            // 
            this.labelOutputAlarmsCountValue.AutoEllipsis = true;
            this.labelOutputAlarmsCountValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputAlarmsCountValue.Location = new System.Drawing.Point(139, 223);
            this.labelOutputAlarmsCountValue.Name = "labelOutputAlarmsCountValue";
            this.labelOutputAlarmsCountValue.Size = new System.Drawing.Size(136, 13);
            this.labelOutputAlarmsCountValue.TabIndex = 8;
            this.labelOutputAlarmsCountValue.Text = "<Count>";
            // 
            // labelOutputAlarmsCount
            // 
            this.labelOutputAlarmsCount.AutoEllipsis = true;
            this.labelOutputAlarmsCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputAlarmsCount.Location = new System.Drawing.Point(17, 223);
            this.labelOutputAlarmsCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOutputAlarmsCount.Name = "labelOutputAlarmsCount";
            this.labelOutputAlarmsCount.Size = new System.Drawing.Size(112, 13);
            this.labelOutputAlarmsCount.TabIndex = 65;
            this.labelOutputAlarmsCount.Text = "Output Alarms:";
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.AutoEllipsis = true;
            this.labelSerialNumberValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSerialNumberValue.Location = new System.Drawing.Point(139, 248);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.Size = new System.Drawing.Size(150, 13);
            this.labelSerialNumberValue.TabIndex = 9;
            this.labelSerialNumberValue.Text = "<Number>";
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.AutoEllipsis = true;
            this.deviceTypeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deviceTypeLabel.Location = new System.Drawing.Point(139, 48);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(136, 13);
            this.deviceTypeLabel.TabIndex = 1;
            this.deviceTypeLabel.Text = "<Type>";
            // 
            // groupBoxSystemInformation
            // 
            this.groupBoxSystemInformation.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSystemInformation.Controls.Add(this.label1);
            this.groupBoxSystemInformation.Controls.Add(this.comboBoxESata);
            this.groupBoxSystemInformation.Controls.Add(this.labelESata);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDrivesCapacity);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDrivesCapacityValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceId);
            this.groupBoxSystemInformation.Controls.Add(this.deviceTypeLabel);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDrivesCount);
            this.groupBoxSystemInformation.Controls.Add(this.labelSerialNumberValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDvrId);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareVersionValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelEncoderVersion);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareVersion);
            this.groupBoxSystemInformation.Controls.Add(this.labelEncoderVersionValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDriveCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelOutputAlarmsCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceChannelCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelOutputAlarmsCount);
            this.groupBoxSystemInformation.Controls.Add(this.labelChannelCount);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceType);
            this.groupBoxSystemInformation.Controls.Add(this.labelInputAlarmsCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelSerialNumber);
            this.groupBoxSystemInformation.Controls.Add(this.labelInputAlarmsCount);
            this.groupBoxSystemInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSystemInformation.Location = new System.Drawing.Point(32, 13);
            this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            this.groupBoxSystemInformation.Size = new System.Drawing.Size(302, 330);
            this.groupBoxSystemInformation.TabIndex = 0;
            this.groupBoxSystemInformation.TabStop = false;
            this.groupBoxSystemInformation.Text = "System Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Teal;
            this.label1.Location = new System.Drawing.Point(8, 295);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 13);
            this.label1.TabIndex = 74;
            this.label1.Text = "*";
            // 
            // comboBoxESata
            // 
            this.comboBoxESata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxESata.FormattingEnabled = true;
            this.comboBoxESata.Items.AddRange(new object[] {
            "50",
            "75",
            "110",
            "150",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "76800",
            "115.2k"});
            this.comboBoxESata.Location = new System.Drawing.Point(134, 294);
            this.comboBoxESata.Name = "comboBoxESata";
            this.comboBoxESata.Size = new System.Drawing.Size(155, 21);
            this.comboBoxESata.TabIndex = 10;
            // 
            // labelESata
            // 
            this.labelESata.AutoEllipsis = true;
            this.labelESata.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelESata.Location = new System.Drawing.Point(17, 297);
            this.labelESata.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelESata.Name = "labelESata";
            this.labelESata.Size = new System.Drawing.Size(112, 13);
            this.labelESata.TabIndex = 73;
            this.labelESata.Text = "eSATA:";
            // 
            // labelHardDrivesCapacity
            // 
            this.labelHardDrivesCapacity.AutoEllipsis = true;
            this.labelHardDrivesCapacity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHardDrivesCapacity.Location = new System.Drawing.Point(17, 148);
            this.labelHardDrivesCapacity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelHardDrivesCapacity.Name = "labelHardDrivesCapacity";
            this.labelHardDrivesCapacity.Size = new System.Drawing.Size(112, 13);
            this.labelHardDrivesCapacity.TabIndex = 71;
            this.labelHardDrivesCapacity.Text = "Storage Capacity:";
            // 
            // labelHardDrivesCapacityValue
            // 
            this.labelHardDrivesCapacityValue.AutoEllipsis = true;
            this.labelHardDrivesCapacityValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHardDrivesCapacityValue.Location = new System.Drawing.Point(139, 148);
            this.labelHardDrivesCapacityValue.Name = "labelHardDrivesCapacityValue";
            this.labelHardDrivesCapacityValue.Size = new System.Drawing.Size(136, 13);
            this.labelHardDrivesCapacityValue.TabIndex = 5;
            this.labelHardDrivesCapacityValue.Text = "<Capacity>";
            // 
            // buttonStorageMode
            // 
            this.buttonStorageMode.AutoEllipsis = true;
            this.buttonStorageMode.Location = new System.Drawing.Point(279, 12);
            this.buttonStorageMode.Name = "buttonStorageMode";
            this.buttonStorageMode.Size = new System.Drawing.Size(129, 23);
            this.buttonStorageMode.TabIndex = 2;
            this.buttonStorageMode.Text = "Storage Mode";
            this.buttonStorageMode.UseVisualStyleBackColor = true;
            this.buttonStorageMode.Click += new System.EventHandler(this.buttonStorageMode_Click);
            // 
            // comboBoxDstEndOnWeek
            // 
            this.comboBoxDstEndOnWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndOnWeek.FormattingEnabled = true;
            this.comboBoxDstEndOnWeek.Items.AddRange(new object[] {
            "1st",
            "2nd",
            "3rd",
            "4th",
            "5th"});
            this.comboBoxDstEndOnWeek.Location = new System.Drawing.Point(170, 266);
            this.comboBoxDstEndOnWeek.Name = "comboBoxDstEndOnWeek";
            this.comboBoxDstEndOnWeek.Size = new System.Drawing.Size(51, 21);
            this.comboBoxDstEndOnWeek.TabIndex = 14;
            // 
            // comboBoxDstEndOnDay
            // 
            this.comboBoxDstEndOnDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndOnDay.FormattingEnabled = true;
            this.comboBoxDstEndOnDay.Items.AddRange(new object[] {
            "Sun",
            "Mon",
            "Tue",
            "Wed",
            "Thu",
            "Fri",
            "Sat"});
            this.comboBoxDstEndOnDay.Location = new System.Drawing.Point(230, 266);
            this.comboBoxDstEndOnDay.Name = "comboBoxDstEndOnDay";
            this.comboBoxDstEndOnDay.Size = new System.Drawing.Size(51, 21);
            this.comboBoxDstEndOnDay.TabIndex = 15;
            // 
            // comboBoxDstEndOnMonth
            // 
            this.comboBoxDstEndOnMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndOnMonth.FormattingEnabled = true;
            this.comboBoxDstEndOnMonth.Items.AddRange(new object[] {
            "Jan",
            "Feb",
            "Mar",
            "Apr",
            "May",
            "Jun",
            "Jul",
            "Aug",
            "Sep",
            "Oct",
            "Nov",
            "Dec"});
            this.comboBoxDstEndOnMonth.Location = new System.Drawing.Point(109, 266);
            this.comboBoxDstEndOnMonth.Name = "comboBoxDstEndOnMonth";
            this.comboBoxDstEndOnMonth.Size = new System.Drawing.Size(51, 21);
            this.comboBoxDstEndOnMonth.TabIndex = 13;
            // 
            // comboBoxDstStartOnWeek
            // 
            this.comboBoxDstStartOnWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartOnWeek.FormattingEnabled = true;
            this.comboBoxDstStartOnWeek.Items.AddRange(new object[] {
            "1st",
            "2nd",
            "3rd",
            "4th",
            "5th"});
            this.comboBoxDstStartOnWeek.Location = new System.Drawing.Point(170, 202);
            this.comboBoxDstStartOnWeek.Name = "comboBoxDstStartOnWeek";
            this.comboBoxDstStartOnWeek.Size = new System.Drawing.Size(51, 21);
            this.comboBoxDstStartOnWeek.TabIndex = 9;
            // 
            // comboBoxDstStartOnDay
            // 
            this.comboBoxDstStartOnDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartOnDay.FormattingEnabled = true;
            this.comboBoxDstStartOnDay.Items.AddRange(new object[] {
            "Sun",
            "Mon",
            "Tue",
            "Wed",
            "Thu",
            "Fri",
            "Sat"});
            this.comboBoxDstStartOnDay.Location = new System.Drawing.Point(230, 202);
            this.comboBoxDstStartOnDay.Name = "comboBoxDstStartOnDay";
            this.comboBoxDstStartOnDay.Size = new System.Drawing.Size(51, 21);
            this.comboBoxDstStartOnDay.TabIndex = 10;
            // 
            // comboBoxDstStartOnMonth
            // 
            this.comboBoxDstStartOnMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartOnMonth.FormattingEnabled = true;
            this.comboBoxDstStartOnMonth.Items.AddRange(new object[] {
            "Jan",
            "Feb",
            "Mar",
            "Apr",
            "May",
            "Jun",
            "Jul",
            "Aug",
            "Sep",
            "Oct",
            "Nov",
            "Dec"});
            this.comboBoxDstStartOnMonth.Location = new System.Drawing.Point(109, 202);
            this.comboBoxDstStartOnMonth.Name = "comboBoxDstStartOnMonth";
            this.comboBoxDstStartOnMonth.Size = new System.Drawing.Size(51, 21);
            this.comboBoxDstStartOnMonth.TabIndex = 8;
            // 
            // labelDstEndOnTime
            // 
            this.labelDstEndOnTime.AutoEllipsis = true;
            this.labelDstEndOnTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDstEndOnTime.Location = new System.Drawing.Point(17, 302);
            this.labelDstEndOnTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDstEndOnTime.Name = "labelDstEndOnTime";
            this.labelDstEndOnTime.Size = new System.Drawing.Size(86, 13);
            this.labelDstEndOnTime.TabIndex = 85;
            this.labelDstEndOnTime.Text = "End On Time:";
            // 
            // labelDstStartOnTime
            // 
            this.labelDstStartOnTime.AutoEllipsis = true;
            this.labelDstStartOnTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDstStartOnTime.Location = new System.Drawing.Point(17, 238);
            this.labelDstStartOnTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDstStartOnTime.Name = "labelDstStartOnTime";
            this.labelDstStartOnTime.Size = new System.Drawing.Size(86, 13);
            this.labelDstStartOnTime.TabIndex = 84;
            this.labelDstStartOnTime.Text = "Start On Time:";
            // 
            // labelDstEndOnDate
            // 
            this.labelDstEndOnDate.AutoEllipsis = true;
            this.labelDstEndOnDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDstEndOnDate.Location = new System.Drawing.Point(17, 270);
            this.labelDstEndOnDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDstEndOnDate.Name = "labelDstEndOnDate";
            this.labelDstEndOnDate.Size = new System.Drawing.Size(86, 13);
            this.labelDstEndOnDate.TabIndex = 76;
            this.labelDstEndOnDate.Text = "End On Date:";
            // 
            // labelDstStartOnDate
            // 
            this.labelDstStartOnDate.AutoEllipsis = true;
            this.labelDstStartOnDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDstStartOnDate.Location = new System.Drawing.Point(17, 206);
            this.labelDstStartOnDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDstStartOnDate.Name = "labelDstStartOnDate";
            this.labelDstStartOnDate.Size = new System.Drawing.Size(86, 13);
            this.labelDstStartOnDate.TabIndex = 75;
            this.labelDstStartOnDate.Text = "Start On Date:";
            // 
            // checkBoxDstEnable
            // 
            this.checkBoxDstEnable.AutoEllipsis = true;
            this.checkBoxDstEnable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDstEnable.Location = new System.Drawing.Point(20, 175);
            this.checkBoxDstEnable.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxDstEnable.Name = "checkBoxDstEnable";
            this.checkBoxDstEnable.Size = new System.Drawing.Size(169, 17);
            this.checkBoxDstEnable.TabIndex = 6;
            this.checkBoxDstEnable.Text = "Daylight Savings";
            this.checkBoxDstEnable.UseVisualStyleBackColor = true;
            this.checkBoxDstEnable.CheckedChanged += new System.EventHandler(this.checkBoxDstEnable_CheckedChanged);
            // 
            // dateTimePickerDeviceTime
            // 
            this.dateTimePickerDeviceTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTimePickerDeviceTime.CustomFormat = "MM/dd/yyy hh:mm:ss tt";
            this.dateTimePickerDeviceTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDeviceTime.Location = new System.Drawing.Point(109, 27);
            this.dateTimePickerDeviceTime.Name = "dateTimePickerDeviceTime";
            this.dateTimePickerDeviceTime.Size = new System.Drawing.Size(180, 20);
            this.dateTimePickerDeviceTime.TabIndex = 0;
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
            this.dateTimePickerDeviceTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerDeviceTime_KeyDown);
            // 
            // labelDeviceTime
            // 
            this.labelDeviceTime.AutoEllipsis = true;
            this.labelDeviceTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDeviceTime.Location = new System.Drawing.Point(17, 31);
            this.labelDeviceTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDeviceTime.Name = "labelDeviceTime";
            this.labelDeviceTime.Size = new System.Drawing.Size(87, 13);
            this.labelDeviceTime.TabIndex = 71;
            this.labelDeviceTime.Text = "Device Time:";
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(31, 526);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 31;
            this.labelRebootWarningAsterisk.Text = "*";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarning.Location = new System.Drawing.Point(40, 526);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new System.Drawing.Size(400, 13);
            this.labelRebootWarning.TabIndex = 30;
            this.labelRebootWarning.Text = "Reboot required!";
            // 
            // labelDstEndOnMinute
            // 
            this.labelDstEndOnMinute.AutoEllipsis = true;
            this.labelDstEndOnMinute.Location = new System.Drawing.Point(237, 302);
            this.labelDstEndOnMinute.Name = "labelDstEndOnMinute";
            this.labelDstEndOnMinute.Size = new System.Drawing.Size(45, 13);
            this.labelDstEndOnMinute.TabIndex = 96;
            this.labelDstEndOnMinute.Text = "Minutes";
            // 
            // numericUpDownDstEndOnMinute
            // 
            this.numericUpDownDstEndOnMinute.Location = new System.Drawing.Point(195, 298);
            this.numericUpDownDstEndOnMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDstEndOnMinute.Name = "numericUpDownDstEndOnMinute";
            this.numericUpDownDstEndOnMinute.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDstEndOnMinute.TabIndex = 17;
            // 
            // labelDstEndOnHour
            // 
            this.labelDstEndOnHour.AutoEllipsis = true;
            this.labelDstEndOnHour.Location = new System.Drawing.Point(152, 302);
            this.labelDstEndOnHour.Name = "labelDstEndOnHour";
            this.labelDstEndOnHour.Size = new System.Drawing.Size(37, 13);
            this.labelDstEndOnHour.TabIndex = 95;
            this.labelDstEndOnHour.Text = "Hours";
            // 
            // numericUpDownDstEndOnHour
            // 
            this.numericUpDownDstEndOnHour.Location = new System.Drawing.Point(109, 298);
            this.numericUpDownDstEndOnHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDstEndOnHour.Name = "numericUpDownDstEndOnHour";
            this.numericUpDownDstEndOnHour.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDstEndOnHour.TabIndex = 16;
            // 
            // labelDstStartOnMinute
            // 
            this.labelDstStartOnMinute.AutoEllipsis = true;
            this.labelDstStartOnMinute.Location = new System.Drawing.Point(237, 238);
            this.labelDstStartOnMinute.Name = "labelDstStartOnMinute";
            this.labelDstStartOnMinute.Size = new System.Drawing.Size(45, 13);
            this.labelDstStartOnMinute.TabIndex = 100;
            this.labelDstStartOnMinute.Text = "Minutes";
            // 
            // numericUpDownDstStartOnMinute
            // 
            this.numericUpDownDstStartOnMinute.Location = new System.Drawing.Point(195, 234);
            this.numericUpDownDstStartOnMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDstStartOnMinute.Name = "numericUpDownDstStartOnMinute";
            this.numericUpDownDstStartOnMinute.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDstStartOnMinute.TabIndex = 12;
            // 
            // labelDstStartOnHours
            // 
            this.labelDstStartOnHours.AutoEllipsis = true;
            this.labelDstStartOnHours.Location = new System.Drawing.Point(152, 238);
            this.labelDstStartOnHours.Name = "labelDstStartOnHours";
            this.labelDstStartOnHours.Size = new System.Drawing.Size(37, 13);
            this.labelDstStartOnHours.TabIndex = 99;
            this.labelDstStartOnHours.Text = "Hours";
            // 
            // numericUpDownDstStartOnHour
            // 
            this.numericUpDownDstStartOnHour.Location = new System.Drawing.Point(109, 234);
            this.numericUpDownDstStartOnHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDstStartOnHour.Name = "numericUpDownDstStartOnHour";
            this.numericUpDownDstStartOnHour.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownDstStartOnHour.TabIndex = 11;
            // 
            // groupBoxDst
            // 
            this.groupBoxDst.Controls.Add(this.label2);
            this.groupBoxDst.Controls.Add(this.comboBoxTimeFormat);
            this.groupBoxDst.Controls.Add(this.comboBoxTimeZone);
            this.groupBoxDst.Controls.Add(this.comboBoxDateFormat);
            this.groupBoxDst.Controls.Add(this.labelTimeZone);
            this.groupBoxDst.Controls.Add(this.checkBoxDisplayWeek);
            this.groupBoxDst.Controls.Add(this.chkAutoDst);
            this.groupBoxDst.Controls.Add(this.labelTimeFormat);
            this.groupBoxDst.Controls.Add(this.labelDateFormat);
            this.groupBoxDst.Controls.Add(this.comboBoxDstBiasMinute);
            this.groupBoxDst.Controls.Add(this.labelDstBiasMinutes);
            this.groupBoxDst.Controls.Add(this.labelDstBias);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnMinute);
            this.groupBoxDst.Controls.Add(this.labelDeviceTime);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstStartOnMinute);
            this.groupBoxDst.Controls.Add(this.dateTimePickerDeviceTime);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnHours);
            this.groupBoxDst.Controls.Add(this.checkBoxDstEnable);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstStartOnHour);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnDate);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnMinute);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnDate);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstEndOnMinute);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnTime);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnHour);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnTime);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstEndOnHour);
            this.groupBoxDst.Controls.Add(this.comboBoxDstStartOnMonth);
            this.groupBoxDst.Controls.Add(this.comboBoxDstEndOnWeek);
            this.groupBoxDst.Controls.Add(this.comboBoxDstStartOnDay);
            this.groupBoxDst.Controls.Add(this.comboBoxDstEndOnDay);
            this.groupBoxDst.Controls.Add(this.comboBoxDstStartOnWeek);
            this.groupBoxDst.Controls.Add(this.comboBoxDstEndOnMonth);
            this.groupBoxDst.Location = new System.Drawing.Point(351, 13);
            this.groupBoxDst.Name = "groupBoxDst";
            this.groupBoxDst.Size = new System.Drawing.Size(372, 330);
            this.groupBoxDst.TabIndex = 1;
            this.groupBoxDst.TabStop = false;
            this.groupBoxDst.Text = "System Date and Time";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(20, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(330, 1);
            this.label2.TabIndex = 123;
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(109, 81);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(142, 21);
            this.comboBoxTimeFormat.TabIndex = 2;
            this.comboBoxTimeFormat.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTimeFormat_SelectionChangeCommitted);
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.FormattingEnabled = true;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(94, 122);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(254, 21);
            this.comboBoxTimeZone.TabIndex = 4;
            this.comboBoxTimeZone.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTimeZone_SelectionChangeCommitted);
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(109, 54);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(142, 21);
            this.comboBoxDateFormat.TabIndex = 1;
            this.comboBoxDateFormat.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDateFormat_SelectionChangeCommitted);
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.Location = new System.Drawing.Point(17, 123);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size(71, 13);
            this.labelTimeZone.TabIndex = 121;
            this.labelTimeZone.Text = "Time Zone";
            // 
            // checkBoxDisplayWeek
            // 
            this.checkBoxDisplayWeek.Location = new System.Drawing.Point(262, 56);
            this.checkBoxDisplayWeek.Name = "checkBoxDisplayWeek";
            this.checkBoxDisplayWeek.Size = new System.Drawing.Size(100, 17);
            this.checkBoxDisplayWeek.TabIndex = 3;
            this.checkBoxDisplayWeek.Text = "Display Week";
            this.checkBoxDisplayWeek.UseVisualStyleBackColor = true;
            // 
            // chkAutoDst
            // 
            this.chkAutoDst.Location = new System.Drawing.Point(20, 152);
            this.chkAutoDst.Name = "chkAutoDst";
            this.chkAutoDst.Size = new System.Drawing.Size(128, 17);
            this.chkAutoDst.TabIndex = 5;
            this.chkAutoDst.Text = "Auto DST Adjustment";
            this.chkAutoDst.UseVisualStyleBackColor = true;
            this.chkAutoDst.CheckedChanged += new System.EventHandler(this.chkAutoDst_CheckedChanged);
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.Location = new System.Drawing.Point(17, 80);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(87, 13);
            this.labelTimeFormat.TabIndex = 119;
            this.labelTimeFormat.Text = "Time Format:";
            // 
            // labelDateFormat
            // 
            this.labelDateFormat.Location = new System.Drawing.Point(17, 57);
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Size = new System.Drawing.Size(87, 13);
            this.labelDateFormat.TabIndex = 118;
            this.labelDateFormat.Text = "Date Format:";
            // 
            // comboBoxDstBiasMinute
            // 
            this.comboBoxDstBiasMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstBiasMinute.FormattingEnabled = true;
            this.comboBoxDstBiasMinute.Location = new System.Drawing.Point(236, 173);
            this.comboBoxDstBiasMinute.Name = "comboBoxDstBiasMinute";
            this.comboBoxDstBiasMinute.Size = new System.Drawing.Size(45, 21);
            this.comboBoxDstBiasMinute.TabIndex = 7;
            // 
            // labelDstBiasMinutes
            // 
            this.labelDstBiasMinutes.AutoEllipsis = true;
            this.labelDstBiasMinutes.Location = new System.Drawing.Point(282, 177);
            this.labelDstBiasMinutes.Name = "labelDstBiasMinutes";
            this.labelDstBiasMinutes.Size = new System.Drawing.Size(45, 13);
            this.labelDstBiasMinutes.TabIndex = 105;
            this.labelDstBiasMinutes.Text = "Minutes";
            // 
            // labelDstBias
            // 
            this.labelDstBias.AutoEllipsis = true;
            this.labelDstBias.Location = new System.Drawing.Point(201, 177);
            this.labelDstBias.Name = "labelDstBias";
            this.labelDstBias.Size = new System.Drawing.Size(32, 13);
            this.labelDstBias.TabIndex = 106;
            this.labelDstBias.Text = "Bias:";
            // 
            // cmdHolidaySet
            // 
            this.cmdHolidaySet.Location = new System.Drawing.Point(142, 12);
            this.cmdHolidaySet.Name = "cmdHolidaySet";
            this.cmdHolidaySet.Size = new System.Drawing.Size(129, 23);
            this.cmdHolidaySet.TabIndex = 1;
            this.cmdHolidaySet.Text = "Holiday Settings";
            this.cmdHolidaySet.UseVisualStyleBackColor = true;
            this.cmdHolidaySet.Click += new System.EventHandler(this.cmdHolidaySet_Click);
            // 
            // cmdAutoArchive
            // 
            this.cmdAutoArchive.AutoEllipsis = true;
            this.cmdAutoArchive.Location = new System.Drawing.Point(414, 12);
            this.cmdAutoArchive.Name = "cmdAutoArchive";
            this.cmdAutoArchive.Size = new System.Drawing.Size(129, 23);
            this.cmdAutoArchive.TabIndex = 3;
            this.cmdAutoArchive.Text = "Auto Archive";
            this.cmdAutoArchive.UseVisualStyleBackColor = true;
            this.cmdAutoArchive.Click += new System.EventHandler(this.cmdAutoArchive_Click);
            // 
            // cmdHotSpare
            // 
            this.cmdHotSpare.AutoEllipsis = true;
            this.cmdHotSpare.Location = new System.Drawing.Point(550, 12);
            this.cmdHotSpare.Name = "cmdHotSpare";
            this.cmdHotSpare.Size = new System.Drawing.Size(119, 23);
            this.cmdHotSpare.TabIndex = 4;
            this.cmdHotSpare.Text = "HotSpare";
            this.cmdHotSpare.UseVisualStyleBackColor = true;
            this.cmdHotSpare.Click += new System.EventHandler(this.cmdHotSpare_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdSerialSetting);
            this.groupBox1.Controls.Add(this.buttonStorageMode);
            this.groupBox1.Controls.Add(this.cmdHolidaySet);
            this.groupBox1.Controls.Add(this.cmdHotSpare);
            this.groupBox1.Controls.Add(this.cmdAutoArchive);
            this.groupBox1.Location = new System.Drawing.Point(32, 469);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(692, 41);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // cmdSerialSetting
            // 
            this.cmdSerialSetting.AutoEllipsis = true;
            this.cmdSerialSetting.Location = new System.Drawing.Point(17, 12);
            this.cmdSerialSetting.Name = "cmdSerialSetting";
            this.cmdSerialSetting.Size = new System.Drawing.Size(119, 23);
            this.cmdSerialSetting.TabIndex = 0;
            this.cmdSerialSetting.Text = "Serial Port Settings";
            this.cmdSerialSetting.UseVisualStyleBackColor = true;
            this.cmdSerialSetting.Click += new System.EventHandler(this.cmdSerialSetting_Click);
            // 
            // buttonSystemLog
            // 
            this.buttonSystemLog.AutoEllipsis = true;
            this.buttonSystemLog.Location = new System.Drawing.Point(579, 516);
            this.buttonSystemLog.Name = "buttonSystemLog";
            this.buttonSystemLog.Size = new System.Drawing.Size(144, 23);
            this.buttonSystemLog.TabIndex = 32;
            this.buttonSystemLog.Text = "System Log";
            this.buttonSystemLog.UseVisualStyleBackColor = true;
            this.buttonSystemLog.Click += new System.EventHandler(this.buttonSystemLog_Click);
            // 
            // groupBoxMenuOutput
            // 
            this.groupBoxMenuOutput.Controls.Add(this.label4);
            this.groupBoxMenuOutput.Controls.Add(this.label3);
            this.groupBoxMenuOutput.Controls.Add(this.comboBoxSysVgaScreenResol);
            this.groupBoxMenuOutput.Controls.Add(this.labelVgaResolution);
            this.groupBoxMenuOutput.Controls.Add(this.comboBoxSysHdmiScreenResol);
            this.groupBoxMenuOutput.Controls.Add(this.labelHdmiResolution);
            this.groupBoxMenuOutput.Location = new System.Drawing.Point(32, 349);
            this.groupBoxMenuOutput.Name = "groupBoxMenuOutput";
            this.groupBoxMenuOutput.Size = new System.Drawing.Size(302, 101);
            this.groupBoxMenuOutput.TabIndex = 33;
            this.groupBoxMenuOutput.TabStop = false;
            this.groupBoxMenuOutput.Text = "Device Screen Resolution";
            // 
            // comboBoxSysVgaScreenResol
            // 
            this.comboBoxSysVgaScreenResol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSysVgaScreenResol.FormattingEnabled = true;
            this.comboBoxSysVgaScreenResol.Location = new System.Drawing.Point(153, 64);
            this.comboBoxSysVgaScreenResol.Name = "comboBoxSysVgaScreenResol";
            this.comboBoxSysVgaScreenResol.Size = new System.Drawing.Size(136, 21);
            this.comboBoxSysVgaScreenResol.TabIndex = 3;
            // 
            // labelVgaResolution
            // 
            this.labelVgaResolution.AutoEllipsis = true;
            this.labelVgaResolution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVgaResolution.Location = new System.Drawing.Point(17, 67);
            this.labelVgaResolution.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVgaResolution.Name = "labelVgaResolution";
            this.labelVgaResolution.Size = new System.Drawing.Size(119, 13);
            this.labelVgaResolution.TabIndex = 41;
            this.labelVgaResolution.Text = "VGA Resolution:";
            // 
            // comboBoxSysHdmiScreenResol
            // 
            this.comboBoxSysHdmiScreenResol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSysHdmiScreenResol.FormattingEnabled = true;
            this.comboBoxSysHdmiScreenResol.Location = new System.Drawing.Point(153, 26);
            this.comboBoxSysHdmiScreenResol.Name = "comboBoxSysHdmiScreenResol";
            this.comboBoxSysHdmiScreenResol.Size = new System.Drawing.Size(136, 21);
            this.comboBoxSysHdmiScreenResol.TabIndex = 2;
            // 
            // labelHdmiResolution
            // 
            this.labelHdmiResolution.AutoEllipsis = true;
            this.labelHdmiResolution.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHdmiResolution.Location = new System.Drawing.Point(17, 29);
            this.labelHdmiResolution.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelHdmiResolution.Name = "labelHdmiResolution";
            this.labelHdmiResolution.Size = new System.Drawing.Size(119, 13);
            this.labelHdmiResolution.TabIndex = 39;
            this.labelHdmiResolution.Text = "HDMI Resolution:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Teal;
            this.label3.Location = new System.Drawing.Point(8, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 13);
            this.label3.TabIndex = 75;
            this.label3.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Teal;
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 13);
            this.label4.TabIndex = 76;
            this.label4.Text = "*";
            // 
            // HikvisionNetraDeviceSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBoxMenuOutput);
            this.Controls.Add(this.buttonSystemLog);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxDst);
            this.Controls.Add(this.labelRebootWarningAsterisk);
            this.Controls.Add(this.labelRebootWarning);
            this.Controls.Add(this.groupBoxSystemInformation);
            this.Name = "HikvisionNetraDeviceSystem";
            this.Size = new System.Drawing.Size(753, 625);
            this.Tag = "System";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceSystem_Load);
            this.groupBoxSystemInformation.ResumeLayout(false);
            this.groupBoxSystemInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnHour)).EndInit();
            this.groupBoxDst.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxMenuOutput.ResumeLayout(false);
            this.groupBoxMenuOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
