/*
 * Edits a digital video recorder's system settings in a WinForms tab. It covers read-only hardware
 * facts, PTZ and point-of-sale serial settings, audio, date/time display and daylight-saving
 * rules. The host assigns a driver and a Tvr30StateDevice configuration, whose setter snapshots it
 * as XML; on Load the controls are filled from that configuration and dirty tracking switches on.
 * Save validates and copies the controls back into the configuration through SaveState, and
 * PushToDevice hands the configuration and the snapshot to the configuration's SaveSystem. A
 * one-second timer keeps the device clock display current, pauses when the user touches the clock
 * picker, and a picked time is sent to the device by HTTP on the next Save; the system log is
 * fetched on a background worker and shown in a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using FenvoBex.Hal.Vendors.DynaColor;


namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// The host sets Configuration and Tvr30Driver before the control loads, because the Load
    /// handler reads both, and Save, IsValid, PushToDevice and the log worker all dereference them.
    /// </summary>
    public class Tvr30DeviceSystem : UserControl
    {
        /// <summary>
        /// False until the Load handler has filled every control. While false, change events do not
        /// mark the tab dirty and SaveState leaves the configuration untouched, so filling the
        /// controls in code never counts as a user edit.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Set by any user edit after load and cleared by a successful Save; when false, Save
        /// returns true without validating or writing anything.
        /// </summary>
        private bool _dirty;
        // localized text values
        private string _msgCirularRecording = string.Empty;
        /// <summary>
        /// Localized validation texts filled in LocalizeControls and shown by IsValid through the
        /// error provider, one for an empty device ID and one for an otherwise rejected one.
        /// </summary>
        private string _msgValidStringCharacters = string.Empty;
        private string _msgBlanksNotAllowed = string.Empty;
    
        private string _initialStateXml = string.Empty;       // snapshot of the configuration on load or save
        /// <summary>
        /// Backing value for the DeviceTime property only. The timer refreshes the clock picker
        /// without touching this field, so it does not follow the device's current time.
        /// </summary>
        private DateTime _deviceTime = DateTime.Now;
        /// <summary>
        /// Polls the device clock every second. It is created outside the designer container, so
        /// Dispose stops and disposes it explicitly. Its Enabled state also serves as the sign that
        /// the user has edited the device time, which Save tests.
        /// </summary>
        private Timer _timerUpdateDeviceTime;
        private Tvr30Driver _tvr30Driver;
        private Tvr30StateDevice _config;
        /// <summary>
        /// Count of entries returned by the driver's GetHddInfo, read once in InitControls; it
        /// stays 0 when the configuration has no firmware string.
        /// </summary>
        private int _hddCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxPointOfSale;
        private System.Windows.Forms.Label labelPosBits;
        private System.Windows.Forms.Label labelPosBaudRate;
        private System.Windows.Forms.ComboBox comboBoxPosBaudRate;
        private System.Windows.Forms.Label labelPosStop;
        private System.Windows.Forms.Label labelDeviceId;
        private System.Windows.Forms.ComboBox comboBoxPosParityValue;
        private System.Windows.Forms.Label labelPosParity;
        private System.Windows.Forms.NumericUpDown numericPosStopValue;
        private System.Windows.Forms.Label labelFreeSize;
        private System.Windows.Forms.Label labelDiskCapacity;
        private System.Windows.Forms.GroupBox groupBoxPtz;
        private System.Windows.Forms.ComboBox comboBoxPtzParity;
        private System.Windows.Forms.Label labelPtzParity;
        private System.Windows.Forms.NumericUpDown numericPtzBitsValue;
        private System.Windows.Forms.Label labelPtzStop;
        private System.Windows.Forms.Label labelPtzBits;
        private System.Windows.Forms.Label labelPtzBaudRate;
        private System.Windows.Forms.Label labelUnitId;
        private System.Windows.Forms.GroupBox groupBoxAudioKeyBeep;
        private System.Windows.Forms.Label labelKeeyBeep;
        private System.Windows.Forms.ComboBox comboBoxAudio;
        private System.Windows.Forms.Label labelAudio;
        private System.Windows.Forms.TextBox textBoxDeviceId;
        private System.Windows.Forms.NumericUpDown numericPtzStopValue;
        private System.Windows.Forms.ComboBox comboBoxPtzBaudRate;
        private System.Windows.Forms.NumericUpDown numericUnitIdValue;
        private System.Windows.Forms.NumericUpDown numericPosBitsValue;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Label labelFpga;
        private System.Windows.Forms.Label labelFpgaValue;
        private System.Windows.Forms.Label labelFirmwareValue;
        private System.Windows.Forms.Label labelModelNameValue;
        private System.Windows.Forms.GroupBox groupBoxDateTime;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.Label labelTimeFormat;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        private System.Windows.Forms.Label labelDateFormat;
        private System.Windows.Forms.Label labelDiskCapacityValue;
        private System.Windows.Forms.Label labelFreeSizeValue;
        private System.Windows.Forms.Label labelCameras;
        private System.Windows.Forms.Label labelCamerasValue;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxSystemInformation;
        private System.Windows.Forms.Label labelDeviceTime;
        private System.Windows.Forms.ComboBox comboBoxOverlayText;
        private System.Windows.Forms.Label labelOverlayText;
        private System.Windows.Forms.CheckBox checkBoxKeyBeep;
        private System.Windows.Forms.Label labelDstEnabled;
        private System.Windows.Forms.CheckBox checkBoxDstEnabled;
        private System.Windows.Forms.ComboBox comboBoxTimeZone;
        private System.Windows.Forms.Label labelTimeZone;
        private System.Windows.Forms.DateTimePicker dateTimePickerDeviceTime;
        private System.Windows.Forms.ComboBox comboBoxDstBias;
        private System.Windows.Forms.DateTimePicker dateTimePickerDstEnd;
        private System.Windows.Forms.DateTimePicker dateTimePickerDstBegin;
        private System.Windows.Forms.Label labelDstBias;
        private System.Windows.Forms.Label labelDstEnd;
        private System.Windows.Forms.Label labelDstBegin;
        private System.Windows.Forms.ComboBox comboBoxDstEndDayOfWeek;
        private System.Windows.Forms.ComboBox comboBoxDstEndDate;
        private System.Windows.Forms.ComboBox comboBoxDstEndMonth;
        private System.Windows.Forms.ComboBox comboBoxDstStartDayOfWeek;
        private System.Windows.Forms.ComboBox comboBoxDstStartDate;
        private System.Windows.Forms.ComboBox comboBoxDstStartMonth;
        private System.Windows.Forms.Label labelAlarmOutputsValue;
        private System.Windows.Forms.Label labelAlarmOutputs;
        private System.Windows.Forms.Label labelAlarmInputsValue;
        private System.Windows.Forms.Label labelAlarmInputs;
        private System.Windows.Forms.Label labelHarddriveValue;
        private System.Windows.Forms.Label labelHardDrives;
        private System.Windows.Forms.GroupBox groupBoxDaylightSavings;
        private System.Windows.Forms.Button buttonSystemLog;

        /// <summary>
        /// Constructor
        /// </summary>
        public Tvr30DeviceSystem()
        {
            // The designer must build the controls before LocalizeControls writes their text and
            // before the handler walk below can find them.
            this.InitializeComponent();
            this.LocalizeControls();

            // add event handler to all controls that can have their data changed (for setting _dirty flag)
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(this.InputControls_OnChange));
            
            // The device clock is polled once a second, starting at construction. The timer stops
            // when the user edits the picker and starts again once the edited time is saved.
            this._timerUpdateDeviceTime = new Timer();
            this._timerUpdateDeviceTime.Tick += new EventHandler(this._timerUpdateDeviceTime_Tick);
            this._timerUpdateDeviceTime.Interval = 1000;
            this._timerUpdateDeviceTime.Start();
        }
        #region Properties
        public DateTime DeviceTime
        {
            get { return _deviceTime; }
            // Writing the picker raises its ValueChanged when the value differs, and that handler
            // stops the polling timer. Setting DeviceTime therefore pauses polling, and the next
            // Save that passes the dirty and validity checks pushes this time to the device.
            set
            {
                this._deviceTime = value;
                this.dateTimePickerDeviceTime.Value = value;
            }
        }

        public Tvr30Driver Tvr30Driver
        {
            // Assigning a driver turns polling back on if it was stopped. The next tick then
            // overwrites a pending edit in the clock picker, and Save no longer sends it.
            set
            {
                this._tvr30Driver = value;
                if (!this._timerUpdateDeviceTime.Enabled)
                {
                    this._timerUpdateDeviceTime.Enabled = true;
                }
            }
        }

        public Tvr30StateDevice Configuration
        {
            get { return this._config; }
            // The snapshot taken here is the baseline for ConfigurationHasChanged and is passed to
            // SaveSystem by PushToDevice. Save does not refresh it, so it keeps describing the
            // configuration as assigned.
            set
            {
                this._config = value;

                // save initial configuration
                this._initialStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice),
                                                                                   this._config);
            }
        }        
        #endregion
    
        #region Public Methods
        /// <summary>
        /// Write the UI field values to configuration device for saving later.
        /// </summary>
        /// <param name="writer">XmlWriter</param>
        public bool WriteToXML(XmlWriter writer)
        {
            // SaveState runs first so the save string reflects the current control values; before
            // Load it does nothing and the configuration is written as assigned. The output is a
            // SystemTab element holding one ConfigData element, and the method always returns
            // true.
            this.SaveState();
            writer.WriteStartElement("SystemTab");
            writer.WriteElementString("ConfigData", _config.GetSystemSaveString());            
            writer.WriteEndElement();

            return true;
        }

        /// <summary>
        /// Resets the UI field values from current configuration values.
        /// Called by DeviceConfig form when changes are to be ignored.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// Pushes any UI changes back to the configuration instance.
        /// If changes are not valid, return false.
        /// </summary>
        /// <returns>True if saved or unchanged, False if invalid.</returns>
        public bool Save()
        {
            if (!this._dirty)
            {
                return true;
            }
            // An invalid device ID returns false before anything is copied, leaving _dirty set so
            // the next Save validates again.
            if (!this.IsValid())
            {
                return false;
            }

            this.SaveState();

            // The timer is off only after the user changed or keyed into the clock picker, so only
            // then is the picked time sent. A session is opened, config.set receives Date as Unix
            // time from Converters, the session is logged off, and polling resumes.
            if (!this._timerUpdateDeviceTime.Enabled)
            {
                string strSessionId = _tvr30Driver.RequestHttpSessionId();
                Tvr30Driver.SendHttpCommand(_tvr30Driver.Device, "auth/config.set", string.Format("Date={0}", Converters.ConvertToUnixTime(this.dateTimePickerDeviceTime.Value)), strSessionId);
                _tvr30Driver.LogOffHttpSession(_tvr30Driver.Device, strSessionId);
                this._timerUpdateDeviceTime.Start();
            }
          
            this._dirty = false; // reset dirty flag
            return true;
        }

        /// <summary>
        /// Pushes any configuration back to the device.
        /// </summary>
        public void PushToDevice()
        {
            // SaveSystem receives the driver and the XML snapshot taken when Configuration was
            // assigned, not a snapshot of the current state.
            _config.SaveSystem(_tvr30Driver, this._initialStateXml);
        }
        public bool ConfigurationHasChanged()
        {                       
            // Copies the controls into the configuration, then compares its BaseXml with the
            // snapshot ignoring case. A change only in letter case, such as a unit name going from
            // "dvr1" to "DVR1", is therefore reported as no change.
            this.SaveState();
            return (!(this._initialStateXml.Equals(this._config.BaseXml, System.StringComparison.OrdinalIgnoreCase)));
        }
        #endregion

        #region Private Methods
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // Events raised before _init is set come from filling the controls during Load and are
            // ignored.
            if (this._init)
            {                                
                this._dirty = true;
                Control c = (Control)sender;

                // Resetting the back color to Window marks the field as user-edited. SaveState
                // skips numeric and text fields whose back color is SystemColors.Control, so an
                // edited field is always copied. Check boxes are left alone because SaveState
                // judges them by their CheckState.
                if (!(c is CheckBox))
                {
                    c.BackColor = SystemColors.Window;
                }
            }
        }
    
        private void SystemConfigControl_Load(object sender, EventArgs e)
        {
            // The order matters. Combo boxes need their enum items before UpdateControls selects
            // values, and _init becomes true only afterwards so that the filling does not set
            // _dirty.
            this.InitControls();
            this.UpdateControls();
            this._init = true;
        }

        private void unitNameTextBox_Leave(object sender, EventArgs e)
        {
            // Validates when focus leaves the device ID box so the error icon appears at once; the
            // result is not used here, and Save checks again.
            this.IsValid();
        }      
        #endregion     
    
        #region Misc Methods
        //=================================================================
        private void LocalizeControls()
        {
            // get the link text from the Resources
            this.groupBoxSystemInformation.Text = CoordinatorText.GetText(TextId.CommonGroupBoxNameSystemInformation);
            this.labelModelName.Text = CoordinatorText.GetText(TextId.CommonLabelModelName);
            this.labelDiskCapacity.Text = CoordinatorText.GetText(TextId.CommonLabelStorageCapacity);
            this.labelFreeSize.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelFreeSpace);
            this.labelDeviceTime.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelDeviceTime);
            this.labelFpga.Text = CoordinatorText.GetText(TextId.CommonLabelFpga);
            this.labelFirmware.Text = CoordinatorText.GetText(TextId.CommonLabelFirmware);
            this.labelCameras.Text = CoordinatorText.GetText(TextId.CommonLabelCameras);
            this.labelAlarmInputs.Text = CoordinatorText.GetText(TextId.CommonLabelAlarmInputs);
            this.labelAlarmOutputs.Text = CoordinatorText.GetText(TextId.CommonLabelAlarmOutputs);

            this.groupBoxPointOfSale.Text = CoordinatorText.GetText(TextId.DynacolorSystemGroupBoxPointOfSale);
            this.labelPosBaudRate.Text = CoordinatorText.GetText(TextId.CommonLabelBaudRate);
            this.labelPosBits.Text = CoordinatorText.GetText(TextId.CommonLabelBits);
            this.labelPosStop.Text = CoordinatorText.GetText(TextId.CommonLabelStop);
            this.labelPosParity.Text = CoordinatorText.GetText(TextId.CommonLabelParity);
            
            this.groupBoxPtz.Text = CoordinatorText.GetText(TextId.DynacolorSystemGroupBoxPtz);
            this.labelUnitId.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelUnitId);
            this.labelPtzBaudRate.Text = CoordinatorText.GetText(TextId.CommonLabelBaudRate);
            this.labelPtzBits.Text = CoordinatorText.GetText(TextId.CommonLabelBits);
            this.labelPtzStop.Text = CoordinatorText.GetText(TextId.CommonLabelStop);
            this.labelPtzParity.Text = CoordinatorText.GetText(TextId.CommonLabelParity);

            this.groupBoxAudioKeyBeep.Text = CoordinatorText.GetText(TextId.DynacolorSystemGroupBoxAudioKeyBeep);
            this.labelAudio.Text = CoordinatorText.GetText(TextId.DynacolorsystemLabelAudioOutput);
            this.labelKeeyBeep.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelKeyBeep);

            this.groupBoxDateTime.Text = CoordinatorText.GetText(TextId.DynacolorSystemGroupBoxDateTime);
            this.labelDateFormat.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelDateFormat);
            this.labelTimeFormat.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelTimeFormat);
            this.labelTimeZone.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelTimeZone);

            this.groupBoxDaylightSavings.Text = CoordinatorText.GetText(TextId.DynacolorSystemGroupboxDstEnabled);
            this.labelDstBegin.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelDstBegin);
            this.labelDstEnd.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelDstEnd);
            this.labelDstEnabled.Text = CoordinatorText.GetText(TextId.DynacolorSystemLabelDstEnabled);

            // These messages are kept in fields because IsValid and UpdateBulkConfigControls show
            // them long after construction.
            this._msgCirularRecording = CoordinatorText.GetText(TextId.DynacolorSystemMesageCircularRecording);
            this._msgBlanksNotAllowed = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageNoBlanks);
            this._msgValidStringCharacters = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageInvalidCharacters);
            this.buttonSystemLog.Text = CoordinatorText.GetText(TextId.DynacolorDriverSystemLog);
        }

        /// <summary>
        /// Fills each combo box from an enum. PTZ and point-of-sale parity share one enum, and the
        /// start and end DST rules share the month, week and weekday enums, while the two serial
        /// ports use different baud rate enums.
        /// </summary>
        private void InitControls()
        {
            // populate comboboxes
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxAudio, typeof(Tvr30StateDeviceEnums.AudioOutput));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxPtzBaudRate, typeof(Tvr30StateDeviceEnums.BaudRate));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxPtzParity, typeof(Tvr30StateDeviceEnums.Parity));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxPosBaudRate, typeof(Tvr30StateDeviceEnums.TextBaudRate));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxPosParityValue, typeof(Tvr30StateDeviceEnums.Parity));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxOverlayText, typeof(Tvr30StateDeviceEnums.PosOverlayMode));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDateFormat, typeof(Tvr30StateDeviceEnums.DateDisplayMode));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxTimeFormat, typeof(Tvr30StateDeviceEnums.TimeDisplayMode));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstBias, typeof(Tvr30StateDeviceEnums.DstBias));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxTimeZone, typeof(Tvr30StateDeviceEnums.TimeZone));

            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstStartMonth, typeof(Tvr30StateDeviceEnums.DstMonth));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstStartDayOfWeek, typeof(Tvr30StateDeviceEnums.DstDayOfWeek));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstStartDate, typeof(Tvr30StateDeviceEnums.DstDay));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstEndMonth, typeof(Tvr30StateDeviceEnums.DstMonth));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstEndDate, typeof(Tvr30StateDeviceEnums.DstDay));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxDstEndDayOfWeek, typeof(Tvr30StateDeviceEnums.DstDayOfWeek));

            // get number of disks
            if ((null != this._config) && (!string.IsNullOrEmpty(this._config.Software)))
            {
                // Disk info is requested from the driver only when a configuration with a firmware
                // string exists; otherwise _hddCount keeps 0, and the label shows it only when
                // Hardware is set.
                _hddCount = this._tvr30Driver.GetHddInfo().Count;
            }
        }

        private void UpdateControls()
        {
            // UpdateControls runs once. Load calls it before setting _init, and any later call
            // returns here, so the controls are never refilled from the configuration after load.
            if (this._init)
            {
                return;
            }
            if (this._config == null)
            {
                return;
            }
            // Bulk handling runs first and, for a single device, also fills the device ID and
            // free-space labels. The else branch below clears free space again when the
            // configuration has no hardware string.
            this.UpdateBulkConfigControls(this._config.IsBulk);

            if (!string.IsNullOrEmpty(this._config.Hardware))
            {
                this.labelModelNameValue.Text = this._config.ModelName;
                this.labelFpgaValue.Text = this._config.Hardware;
                // TotalSize must be whole gigabytes with an optional GB suffix. For example,
                // "500GB" becomes "500", then 500, which Converters formats; any other leftover
                // text makes int.Parse throw.
                this.labelDiskCapacityValue.Text = Converters.StorageCapacityToString(int.Parse(this._config.TotalSize.Replace("GB", string.Empty).Trim()));
                this.labelFirmwareValue.Text = this._config.Software;                        
                this.labelCamerasValue.Text = this._config.MaxChannels.ToString();
                // Alarm inputs are shown as equal to the channel count. Alarm outputs are 3 for a
                // 16-channel unit and 2 for any other count, so 8 channels gives "2".
                this.labelAlarmInputsValue.Text = this._config.MaxChannels.ToString();
                this.labelAlarmOutputsValue.Text = (this._config.MaxChannels == 16) ? "3" : "2";
                this.labelHarddriveValue.Text = this._hddCount.ToString();
            }
            else
            {
                this.labelModelNameValue.Text = string.Empty;
                this.labelFpgaValue.Text = string.Empty;
                this.labelDiskCapacityValue.Text = string.Empty;
                this.labelFirmwareValue.Text = string.Empty;
                this.labelCamerasValue.Text = string.Empty;
                this.labelAlarmInputsValue.Text = string.Empty;
                this.labelAlarmOutputsValue.Text = string.Empty;
                this.labelHarddriveValue.Text = string.Empty;
                this.labelFreeSizeValue.Text = string.Empty; 
            }
            // Each nullable setting goes to ConfigUtilities.SetValue as null when unset, and
            // otherwise as its int value, with enum settings cast to int.
            ConfigUtilities.SetValue(this.numericUnitIdValue, this._config.UnitId == null ? (int?)null : this._config.UnitId);
          
            ConfigUtilities.SetValue(this.comboBoxPtzBaudRate, this._config.BaudRate == null ? (int?)null : (int)this._config.BaudRate);
            ConfigUtilities.SetValue(this.numericPtzBitsValue, this._config.Bits == null ? (int?)null : this._config.Bits);
            ConfigUtilities.SetValue(this.numericPtzStopValue, this._config.Stop == null ? (int?)null : this._config.Stop);
            ConfigUtilities.SetValue(this.comboBoxPtzParity, this._config.Parity == null ? (int?)null : (int)this._config.Parity);

            ConfigUtilities.SetValue(this.comboBoxAudio, this._config.AudioOutput == null ? (int?)null : (int)this._config.AudioOutput);            
            // Key beep and the DST flag are stored as enums and turned into a bool by EnumToBool;
            // an unset value passes a null bool.
            ConfigUtilities.SetValue(this.checkBoxKeyBeep, this._config.KeyBeep == null ? (bool?)null : Tvr30StateDeviceEnums.EnumToBool(this._config.KeyBeep.Value));

            ConfigUtilities.SetValue(this.comboBoxPosBaudRate, this._config.TextBaudRate == null ? (int?)null : (int)this._config.TextBaudRate);
            ConfigUtilities.SetValue(this.numericPosBitsValue, this._config.TextBits == null ? (int?)null : this._config.TextBits);
            ConfigUtilities.SetValue(this.numericPosStopValue, this._config.TextStop == null ? (int?)null : this._config.TextStop);
            ConfigUtilities.SetValue(this.comboBoxPosParityValue, this._config.TextParity == null ? (int?)null : (int)this._config.TextParity);
            ConfigUtilities.SetValue(this.comboBoxOverlayText, this._config.PosTextMode == null ? (int?)null : (int)this._config.PosTextMode);

            ConfigUtilities.SetValue(this.comboBoxDateFormat, this._config.DateDisplayMode == null ? (int?)null : (int)this._config.DateDisplayMode);
            ConfigUtilities.SetValue(this.comboBoxTimeFormat, this._config.TimeDisplayMode == null ? (int?)null : (int)this._config.TimeDisplayMode);
            ConfigUtilities.SetValue(this.comboBoxDstBias, this._config.DstBias == null ? (int?)null : (int)this._config.DstBias);

            if (this._config.DstStart != null)
            {
                // The stored DST start is one packed integer that Tvr30DriverInterop unpacks into
                // month, week, weekday, hour and minute. Only hour and minute reach the time
                // picker, which is dated today because SaveState reads only its hour and minute.
                DaylightSavingTimeInfo dstStart = Tvr30DriverInterop.GetDaylightSavingTmeInfoFromValue(this._config.DstStart.Value);
                ConfigUtilities.SetValue(this.comboBoxDstStartMonth, dstStart.Month);
                ConfigUtilities.SetValue(this.comboBoxDstStartDayOfWeek, dstStart.WeekDay);
                ConfigUtilities.SetValue(this.comboBoxDstStartDate, dstStart.Week);
                ConfigUtilities.SetValue(this.dateTimePickerDstBegin, new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, dstStart.Hour, dstStart.Minute, 0));
            }

            if (this._config.DstEnd != null)
            {
                // The DST end rule is unpacked the same way; when either rule is null, its
                // controls keep their designer defaults.
                DaylightSavingTimeInfo dstEnd = Tvr30DriverInterop.GetDaylightSavingTmeInfoFromValue(this._config.DstEnd.Value);
                ConfigUtilities.SetValue(this.comboBoxDstEndMonth, dstEnd.Month);
                ConfigUtilities.SetValue(this.comboBoxDstEndDayOfWeek, dstEnd.WeekDay);
                ConfigUtilities.SetValue(this.comboBoxDstEndDate, dstEnd.Week);
                ConfigUtilities.SetValue(this.dateTimePickerDstEnd, new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, dstEnd.Hour, dstEnd.Minute, 0));
            }
            ConfigUtilities.SetValue(this.checkBoxDstEnabled, this._config.DaylightSavings == null ? (bool?)null : Tvr30StateDeviceEnums.EnumToBool(this._config.DaylightSavings.Value));
            ConfigUtilities.SetValue(this.comboBoxTimeZone, this._config.TimeZone == null ? (int?)null : (int)this._config.TimeZone);
        }

        /// <summary>
        /// Sets the visible state of bulk config controls
        /// </summary>
        /// <param name="isBulk">True if bulk.</param>
        private void UpdateBulkConfigControls(bool isBulk)
        {
            // In bulk mode the device ID box and the device clock are disabled and the device ID
            // text is not filled. For a single device the date/time group is enabled only when the
            // configuration carries a time zone.
            if (isBulk)
            {
                this.textBoxDeviceId.Enabled = false;                
                this.labelDeviceTime.Enabled = false;
                this.dateTimePickerDeviceTime.Enabled = false;               
            }
            else
            {
                this.groupBoxDateTime.Enabled = (this._config.TimeZone != null);

                this.textBoxDeviceId.Text = this._config.UnitName;                
                // A FreeSize containing "OVERWRITE" or "Circular" (case-sensitive) shows the
                // localized circular-recording message instead. A value such as "120GB" is shown
                // as it is.
                this.labelFreeSizeValue.Text = (this._config.FreeSize.Contains("OVERWRITE") || this._config.FreeSize.Contains("Circular"))
                    ? this._msgCirularRecording : this._config.FreeSize;

                this.labelDeviceTime.Enabled = true;
                this.dateTimePickerDeviceTime.Enabled = true;
            }
        }

        private void SaveState()
        {
            // verify control is intialized
            if (!this._init)
            {
                // Before Load the controls hold designer defaults, and copying them would
                // overwrite the configuration with values the user never saw.
                return;
            }

            // Numeric and text fields are copied only when their back color differs from this
            // color, combo boxes only when an item is selected, and check boxes only when not
            // Indeterminate. Any skipped field keeps its current configuration value.
            Color colorReadOnly = SystemColors.Control;

            // AUDIO / KEY BEEP

            // audio output
            if (this.comboBoxAudio.SelectedValue != null)
            {
                this._config.AudioOutput = (Tvr30StateDeviceEnums.AudioOutput)this.comboBoxAudio.SelectedValue;
            }

            // key beep
            if (this.checkBoxKeyBeep.CheckState != CheckState.Indeterminate)
            {
                this._config.KeyBeep = Tvr30StateDeviceEnums.BoolToEnum(this.checkBoxKeyBeep.Checked);
            }

            // PTZ (RS485)

            // unit id
            if (this.numericUnitIdValue.BackColor != colorReadOnly)
            {
                this._config.UnitId = (int)this.numericUnitIdValue.Value;
            }

            // baud rate
            if (this.comboBoxPtzBaudRate.SelectedValue != null)
            {
                this._config.BaudRate = (Tvr30StateDeviceEnums.BaudRate)this.comboBoxPtzBaudRate.SelectedValue;
            }

            // bits
            if (this.numericPtzBitsValue.BackColor != colorReadOnly)
            {
                this._config.Bits = (int)this.numericPtzBitsValue.Value;
            }

            // stop (special parity test)
            if (this.comboBoxPtzParity.SelectedValue != null)
            {
                this._config.Stop = (int)this.numericPtzStopValue.Value;
            }

            // parity
            if (this.comboBoxPtzParity.SelectedValue != null)
            {
                this._config.Parity = (Tvr30StateDeviceEnums.Parity)this.comboBoxPtzParity.SelectedValue;
            }

            // overlay text
            if (this.comboBoxOverlayText.SelectedValue != null)
            {
                this._config.PosTextMode = (Tvr30StateDeviceEnums.PosOverlayMode)this.comboBoxOverlayText.SelectedValue;
            }

            // GENERAL

            // unit name
            if (this.textBoxDeviceId.BackColor != colorReadOnly)
            {
                this._config.UnitName = this.textBoxDeviceId.Text;
            }

            // POINT-OF-SALE (RS232)

            // baud rate
            if (this.comboBoxPosBaudRate.SelectedValue != null)
            {
                this._config.TextBaudRate = (Tvr30StateDeviceEnums.TextBaudRate)this.comboBoxPosBaudRate.SelectedValue;
            }

            // bits
            if (this.numericPosBitsValue.BackColor != colorReadOnly)
            {
                this._config.TextBits = (int)this.numericPosBitsValue.Value;
            }

            // stop
            if (this.numericPosStopValue.BackColor != colorReadOnly)
            {
                this._config.TextStop = (int)this.numericPosStopValue.Value;
            }

            // parity
            if (this.comboBoxPosParityValue.SelectedValue != null)
            {
                this._config.TextParity = (Tvr30StateDeviceEnums.Parity)this.comboBoxPosParityValue.SelectedValue;
            }

            // pos text mode
            if (this.comboBoxOverlayText.SelectedValue != null)
            {
                this._config.PosTextMode = (Tvr30StateDeviceEnums.PosOverlayMode)this.comboBoxOverlayText.SelectedValue;
            }

            // DATE/TIME

            // date format
            if (this.comboBoxDateFormat.SelectedValue != null)
            {
                this._config.DateDisplayMode = (Tvr30StateDeviceEnums.DateDisplayMode)this.comboBoxDateFormat.SelectedValue;
            }

            // time format
            if (this.comboBoxTimeFormat.SelectedValue != null)
            {
                this._config.TimeDisplayMode = (Tvr30StateDeviceEnums.TimeDisplayMode)this.comboBoxTimeFormat.SelectedValue;
            }

            // time zone
            if (this.comboBoxTimeZone.SelectedValue != null)
            {
                this._config.TimeZone = (Tvr30StateDeviceEnums.TimeZone)this.comboBoxTimeZone.SelectedValue;
            }

            // DAYLIGHT SAVINGS

            // dst enable
            if (this.checkBoxDstEnabled.CheckState != CheckState.Indeterminate)
            {
                this._config.DaylightSavings = checkBoxDstEnabled.Checked ? Tvr30StateDeviceEnums.OnOffState.On : Tvr30StateDeviceEnums.OnOffState.Off;
            }

            // dst bias
            if (this.comboBoxDstBias.SelectedValue != null)
            {
                this._config.DstBias = (Tvr30StateDeviceEnums.DstBias)this.comboBoxDstBias.SelectedValue;
            }

            // The DST rule fields come from SelectedIndex, not SelectedValue, so they are
            // positions in the enum lists filled by InitControls. With nothing selected the index
            // is -1, and that value is packed as it is.
            DaylightSavingTimeInfo dstStart = new DaylightSavingTimeInfo();
            dstStart.Month = this.comboBoxDstStartMonth.SelectedIndex;
            dstStart.Week = this.comboBoxDstStartDate.SelectedIndex;
            dstStart.WeekDay = this.comboBoxDstStartDayOfWeek.SelectedIndex;
            dstStart.Hour = this.dateTimePickerDstBegin.Value.Hour;
            dstStart.Minute = this.dateTimePickerDstBegin.Value.Minute;

            if (this.comboBoxDstBias.SelectedValue != null)
            {
                // Maps the bias to minutes: 30, 60, 90 and 120 pass through and any other value
                // becomes 30, so a value of 45 yields 30. With no bias selected, BiasMin keeps
                // whatever a new DaylightSavingTimeInfo holds.
                switch ((int)this.comboBoxDstBias.SelectedValue)
                {
                    case 120:
                        dstStart.BiasMin = 120;
                        break;
                    case 30:
                        dstStart.BiasMin = 30;
                        break;
                    case 60:
                        dstStart.BiasMin = 60;
                        break;
                    case 90:
                        dstStart.BiasMin = 90;
                        break;
                    default:
                        dstStart.BiasMin = 30;
                        break;
                }
            }

            // Packs the rule into a single integer. The inequality with the nullable DstStart is
            // also true when DstStart is null, so a configuration without a start rule receives
            // one on every save after load.
            int dstStartValue = Tvr30DriverInterop.GetValueFromDaylightSavingTimeInfo(dstStart);
            if (this._config.DstStart != dstStartValue)
            {
                this._config.DstStart = dstStartValue;
            }

            DaylightSavingTimeInfo dstEnd = new DaylightSavingTimeInfo();
            dstEnd.Month = this.comboBoxDstEndMonth.SelectedIndex;
            dstEnd.Week = this.comboBoxDstEndDate.SelectedIndex;
            dstEnd.WeekDay = this.comboBoxDstEndDayOfWeek.SelectedIndex;
            dstEnd.Hour = this.dateTimePickerDstEnd.Value.Hour;
            dstEnd.Minute = this.dateTimePickerDstEnd.Value.Minute;
            // The end rule takes the start rule's bias, so both packed values carry the same
            // number of minutes.
            dstEnd.BiasMin = dstStart.BiasMin;

            int dstEndValue = Tvr30DriverInterop.GetValueFromDaylightSavingTimeInfo(dstEnd);
            if (this._config.DstEnd != dstEndValue)
            {
                this._config.DstEnd = dstEndValue;
            }
        }

        /// <summary>
        /// Recursive procedure that loops through child controls and all subcontrols for onchange event handling
        /// 
        /// Adds OnChange event handler to:
        ///    TextBox - TextChanged
        ///    CheckBox - CheckedChanged
        ///    RadioButton - CheckedChanged
        ///    ListBox  - SelectedIndexChanged
        ///    ComboBox - SelectedIndexChanged
        /// </summary>
        /// <param name="ctrl">This control reference</param>        
        private void AddOnChangeHandlerToInputControls(Control ctrl)
        {
            // Walks the children depth-first. A control matched as one of the input types is
            // hooked and not searched further, while any other control with children, such as a
            // GroupBox, is searched recursively. A leaf of some other type gets no handler.
            foreach (Control childCtrl in ctrl.Controls)
            {
                // if controls warrant a change event and checking, add a handler for the event.
                if (childCtrl is TextBox)
                {
                    ((TextBox)childCtrl).TextChanged += new EventHandler(this.InputControls_OnChange);
                }
                else if (childCtrl is CheckBox)
                {
                    ((CheckBox)childCtrl).CheckedChanged += new EventHandler(this.InputControls_OnChange);
                }
                else if (childCtrl is RadioButton)
                {
                    ((RadioButton)childCtrl).CheckedChanged += new EventHandler(this.InputControls_OnChange);
                }
                else if (childCtrl is ListBox)
                {
                    ((ListBox)childCtrl).SelectedIndexChanged += new EventHandler(this.InputControls_OnChange);
                }
                else if (childCtrl is ComboBox)
                {
                    ((ComboBox)childCtrl).SelectedIndexChanged += new EventHandler(this.InputControls_OnChange);
                }
                else if (childCtrl.Controls.Count > 0)
                {
                    // recursively call this procedure for subcontrols
                    AddOnChangeHandlerToInputControls(childCtrl);
                }
            }
        }

        /// <summary>
        /// When a bulk configuration has a device ID box with the read-only back color, the name is
        /// not checked. Otherwise a name is valid only if IsValidTvr30StringName accepts it and it
        /// has no space. "DVR 1" fails on the space and gets the invalid-characters message, and an
        /// empty name, when rejected, gets the blanks message.
        /// </summary>
        public bool IsValid()
        {
            // device id
            bool isValid = true;

            if ((this._config.IsBulk) && (textBoxDeviceId.BackColor == SystemColors.Control))
            {
                return true;
            }
            if (!Tvr30StateDevice.IsValidTvr30StringName(this.textBoxDeviceId.Text) || this.textBoxDeviceId.Text.Contains(" "))
            {
                if (string.IsNullOrEmpty(this.textBoxDeviceId.Text))
                {
                    this.errorProvider.SetError(this.textBoxDeviceId, _msgBlanksNotAllowed);
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxDeviceId, _msgValidStringCharacters);
                }
                this.errorProvider.SetIconAlignment(this.textBoxDeviceId, ErrorIconAlignment.MiddleRight);
                isValid = false;
            }
            else
            {
                // ErrorProvider.Clear removes every error this provider shows, not only the one on
                // the device ID box.
                this.errorProvider.Clear();
            }

            return isValid;
        }

        private void _timerUpdateDeviceTime_Tick(object sender, EventArgs e)
        {
            // disable on change event for date time picker while updating the control
            this.dateTimePickerDeviceTime.ValueChanged -= new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
            // Unhooking ValueChanged around this update keeps the timer's own write from looking
            // like a user edit, which would otherwise stop the timer.
            this.UpdateClock();
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
        }

        private void UpdateClock()
        {
            DateTime deviceTime = this._tvr30Driver.GetDeviceDateTime();
            // DateTime.MinValue counts as a failed read, so the picker keeps its last value
            // instead of jumping to year 1.
            if (deviceTime != DateTime.MinValue)
            {
                this.dateTimePickerDeviceTime.Value = this._tvr30Driver.GetDeviceDateTime();
            }
        }

        private void dateTimePickerDeviceTime_ValueChanged(object sender, EventArgs e)
        {
            // Stopping the timer keeps polling from overwriting the user's edit, and it also
            // records that an edit happened, since Save tests Enabled to decide whether to send
            // the time.
            this._timerUpdateDeviceTime.Stop();
        }

        private void dateTimePickerDeviceTime_KeyDown(object sender, KeyEventArgs e)
        {
            // A key press stops polling too, so typing into the picker counts as an edit even
            // before the value changes.
            this._timerUpdateDeviceTime.Stop();
        }
        #endregion

        /// <summary>
        /// click event to retrieve the system log
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSystemLog_Click(object sender, EventArgs e)
        {
            // The button stays disabled and the wait cursor stays on until the worker completes,
            // so only one log request runs at a time.
            Application.UseWaitCursor = true;
            this.buttonSystemLog.Enabled = false;            

            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);            
            worker.RunWorkerAsync();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted comes back on the UI thread that started the worker, so the
            // controls can be touched directly. A failed fetch restores the UI and shows no
            // dialog.
            Application.UseWaitCursor = false;
            this.buttonSystemLog.Enabled = true;

            if (e.Error != null)
            {
                return;
            }
            // The "as" cast yields null if the result is not a list of log items, and the dialog
            // then receives a null Log.
            List<Tvr30DriverLogItem> logItems = e.Result as List<Tvr30DriverLogItem>;
            Tvr30DeviceSystemLog systemLog = new Tvr30DeviceSystemLog();
            systemLog.Log = logItems;
            systemLog.ShowDialog();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. If either display mode is null, Value throws, the exception
            // arrives as e.Error, and no dialog appears.
            e.Result = this._tvr30Driver.GetDeviceLog(_tvr30Driver.Device, _config.DateDisplayMode.Value, _config.TimeDisplayMode.Value);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is not part of components, so it is stopped and disposed here separately.
            if (disposing && (this._timerUpdateDeviceTime != null))
            {
                this._timerUpdateDeviceTime.Stop();
                this._timerUpdateDeviceTime.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. It sets data bits to 6 through 8, stop bits to 1 through 2, the PTZ
        /// unit ID to 1 through 255, and the device ID to at most 11 characters, and SaveState
        /// casts these decimal values to int. It also wires the Load, device ID Leave, clock picker
        /// ValueChanged and KeyDown, and log button Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxPointOfSale = new System.Windows.Forms.GroupBox();
            this.comboBoxOverlayText = new System.Windows.Forms.ComboBox();
            this.labelOverlayText = new System.Windows.Forms.Label();
            this.numericPosBitsValue = new System.Windows.Forms.NumericUpDown();
            this.numericPosStopValue = new System.Windows.Forms.NumericUpDown();
            this.comboBoxPosParityValue = new System.Windows.Forms.ComboBox();
            this.labelPosParity = new System.Windows.Forms.Label();
            this.labelPosStop = new System.Windows.Forms.Label();
            this.comboBoxPosBaudRate = new System.Windows.Forms.ComboBox();
            this.labelPosBits = new System.Windows.Forms.Label();
            this.labelPosBaudRate = new System.Windows.Forms.Label();
            this.textBoxDeviceId = new System.Windows.Forms.TextBox();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.labelFreeSize = new System.Windows.Forms.Label();
            this.labelDiskCapacity = new System.Windows.Forms.Label();
            this.groupBoxPtz = new System.Windows.Forms.GroupBox();
            this.numericPtzStopValue = new System.Windows.Forms.NumericUpDown();
            this.comboBoxPtzBaudRate = new System.Windows.Forms.ComboBox();
            this.numericUnitIdValue = new System.Windows.Forms.NumericUpDown();
            this.comboBoxPtzParity = new System.Windows.Forms.ComboBox();
            this.labelPtzParity = new System.Windows.Forms.Label();
            this.numericPtzBitsValue = new System.Windows.Forms.NumericUpDown();
            this.labelPtzStop = new System.Windows.Forms.Label();
            this.labelPtzBits = new System.Windows.Forms.Label();
            this.labelPtzBaudRate = new System.Windows.Forms.Label();
            this.labelUnitId = new System.Windows.Forms.Label();
            this.groupBoxAudioKeyBeep = new System.Windows.Forms.GroupBox();
            this.checkBoxKeyBeep = new System.Windows.Forms.CheckBox();
            this.labelKeeyBeep = new System.Windows.Forms.Label();
            this.comboBoxAudio = new System.Windows.Forms.ComboBox();
            this.labelAudio = new System.Windows.Forms.Label();
            this.labelModelName = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.labelFpga = new System.Windows.Forms.Label();
            this.labelFpgaValue = new System.Windows.Forms.Label();
            this.labelFirmwareValue = new System.Windows.Forms.Label();
            this.labelModelNameValue = new System.Windows.Forms.Label();
            this.groupBoxDateTime = new System.Windows.Forms.GroupBox();
            this.labelDeviceTime = new System.Windows.Forms.Label();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.dateTimePickerDeviceTime = new System.Windows.Forms.DateTimePicker();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.labelDateFormat = new System.Windows.Forms.Label();
            this.comboBoxDstEndDayOfWeek = new System.Windows.Forms.ComboBox();
            this.comboBoxDstEndDate = new System.Windows.Forms.ComboBox();
            this.comboBoxDstEndMonth = new System.Windows.Forms.ComboBox();
            this.comboBoxDstStartDayOfWeek = new System.Windows.Forms.ComboBox();
            this.comboBoxDstStartDate = new System.Windows.Forms.ComboBox();
            this.comboBoxDstStartMonth = new System.Windows.Forms.ComboBox();
            this.comboBoxDstBias = new System.Windows.Forms.ComboBox();
            this.dateTimePickerDstEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDstBegin = new System.Windows.Forms.DateTimePicker();
            this.labelDstBias = new System.Windows.Forms.Label();
            this.labelDstEnd = new System.Windows.Forms.Label();
            this.labelDstBegin = new System.Windows.Forms.Label();
            this.labelDstEnabled = new System.Windows.Forms.Label();
            this.checkBoxDstEnabled = new System.Windows.Forms.CheckBox();
            this.labelDiskCapacityValue = new System.Windows.Forms.Label();
            this.labelFreeSizeValue = new System.Windows.Forms.Label();
            this.labelCameras = new System.Windows.Forms.Label();
            this.labelCamerasValue = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSystemInformation = new System.Windows.Forms.GroupBox();
            this.labelHarddriveValue = new System.Windows.Forms.Label();
            this.labelHardDrives = new System.Windows.Forms.Label();
            this.labelAlarmOutputsValue = new System.Windows.Forms.Label();
            this.labelAlarmOutputs = new System.Windows.Forms.Label();
            this.labelAlarmInputsValue = new System.Windows.Forms.Label();
            this.labelAlarmInputs = new System.Windows.Forms.Label();
            this.groupBoxDaylightSavings = new System.Windows.Forms.GroupBox();
            this.buttonSystemLog = new System.Windows.Forms.Button();
            this.groupBoxPointOfSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPosBitsValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPosStopValue)).BeginInit();
            this.groupBoxPtz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPtzStopValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnitIdValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPtzBitsValue)).BeginInit();
            this.groupBoxAudioKeyBeep.SuspendLayout();
            this.groupBoxDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxSystemInformation.SuspendLayout();
            this.groupBoxDaylightSavings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPointOfSale
            // 
            this.groupBoxPointOfSale.Controls.Add(this.comboBoxOverlayText);
            this.groupBoxPointOfSale.Controls.Add(this.labelOverlayText);
            this.groupBoxPointOfSale.Controls.Add(this.numericPosBitsValue);
            this.groupBoxPointOfSale.Controls.Add(this.numericPosStopValue);
            this.groupBoxPointOfSale.Controls.Add(this.comboBoxPosParityValue);
            this.groupBoxPointOfSale.Controls.Add(this.labelPosParity);
            this.groupBoxPointOfSale.Controls.Add(this.labelPosStop);
            this.groupBoxPointOfSale.Controls.Add(this.comboBoxPosBaudRate);
            this.groupBoxPointOfSale.Controls.Add(this.labelPosBits);
            this.groupBoxPointOfSale.Controls.Add(this.labelPosBaudRate);
            this.groupBoxPointOfSale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxPointOfSale.Location = new System.Drawing.Point(22, 370);
            this.groupBoxPointOfSale.Name = "groupBoxPointOfSale";
            this.groupBoxPointOfSale.Size = new System.Drawing.Size(290, 202);
            this.groupBoxPointOfSale.TabIndex = 3;
            this.groupBoxPointOfSale.TabStop = false;
            this.groupBoxPointOfSale.Text = "Point of Sale (RS232)";
            // 
            // comboBoxOverlayText
            // 
            this.comboBoxOverlayText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOverlayText.FormattingEnabled = true;
            this.comboBoxOverlayText.Location = new System.Drawing.Point(144, 22);
            this.comboBoxOverlayText.Name = "comboBoxOverlayText";
            this.comboBoxOverlayText.Size = new System.Drawing.Size(124, 21);
            this.comboBoxOverlayText.TabIndex = 27;
            // 
            // labelOverlayText
            // 
            this.labelOverlayText.AutoEllipsis = true;
            this.labelOverlayText.Location = new System.Drawing.Point(24, 23);
            this.labelOverlayText.Name = "labelOverlayText";
            this.labelOverlayText.Size = new System.Drawing.Size(114, 13);
            this.labelOverlayText.TabIndex = 26;
            this.labelOverlayText.Text = "Overlay Text:";
            // 
            // numericPosBitsValue
            // 
            this.numericPosBitsValue.Location = new System.Drawing.Point(144, 93);
            this.numericPosBitsValue.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericPosBitsValue.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericPosBitsValue.Name = "numericPosBitsValue";
            this.numericPosBitsValue.Size = new System.Drawing.Size(107, 20);
            this.numericPosBitsValue.TabIndex = 1;
            this.numericPosBitsValue.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // numericPosStopValue
            // 
            this.numericPosStopValue.Location = new System.Drawing.Point(144, 129);
            this.numericPosStopValue.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericPosStopValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericPosStopValue.Name = "numericPosStopValue";
            this.numericPosStopValue.Size = new System.Drawing.Size(107, 20);
            this.numericPosStopValue.TabIndex = 2;
            this.numericPosStopValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBoxPosParityValue
            // 
            this.comboBoxPosParityValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosParityValue.FormattingEnabled = true;
            this.comboBoxPosParityValue.Location = new System.Drawing.Point(144, 165);
            this.comboBoxPosParityValue.Name = "comboBoxPosParityValue";
            this.comboBoxPosParityValue.Size = new System.Drawing.Size(107, 21);
            this.comboBoxPosParityValue.TabIndex = 3;
            // 
            // labelPosParity
            // 
            this.labelPosParity.AutoEllipsis = true;
            this.labelPosParity.Location = new System.Drawing.Point(24, 169);
            this.labelPosParity.Name = "labelPosParity";
            this.labelPosParity.Size = new System.Drawing.Size(114, 13);
            this.labelPosParity.TabIndex = 25;
            this.labelPosParity.Text = "Parity:";
            // 
            // labelPosStop
            // 
            this.labelPosStop.AutoEllipsis = true;
            this.labelPosStop.Location = new System.Drawing.Point(24, 133);
            this.labelPosStop.Name = "labelPosStop";
            this.labelPosStop.Size = new System.Drawing.Size(114, 13);
            this.labelPosStop.TabIndex = 22;
            this.labelPosStop.Text = "Stop:";
            // 
            // comboBoxPosBaudRate
            // 
            this.comboBoxPosBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosBaudRate.FormattingEnabled = true;
            this.comboBoxPosBaudRate.Location = new System.Drawing.Point(144, 56);
            this.comboBoxPosBaudRate.Name = "comboBoxPosBaudRate";
            this.comboBoxPosBaudRate.Size = new System.Drawing.Size(107, 21);
            this.comboBoxPosBaudRate.TabIndex = 0;
            // 
            // labelPosBits
            // 
            this.labelPosBits.AutoEllipsis = true;
            this.labelPosBits.Location = new System.Drawing.Point(24, 97);
            this.labelPosBits.Name = "labelPosBits";
            this.labelPosBits.Size = new System.Drawing.Size(114, 13);
            this.labelPosBits.TabIndex = 10;
            this.labelPosBits.Text = "Bits:";
            // 
            // labelPosBaudRate
            // 
            this.labelPosBaudRate.AutoEllipsis = true;
            this.labelPosBaudRate.Location = new System.Drawing.Point(24, 60);
            this.labelPosBaudRate.Name = "labelPosBaudRate";
            this.labelPosBaudRate.Size = new System.Drawing.Size(114, 13);
            this.labelPosBaudRate.TabIndex = 9;
            this.labelPosBaudRate.Text = "Baud Rate:";
            // 
            // textBoxDeviceId
            // 
            this.textBoxDeviceId.Location = new System.Drawing.Point(121, 18);
            this.textBoxDeviceId.MaxLength = 11;
            this.textBoxDeviceId.Name = "textBoxDeviceId";
            this.textBoxDeviceId.Size = new System.Drawing.Size(124, 20);
            this.textBoxDeviceId.TabIndex = 0;
            this.textBoxDeviceId.Leave += new System.EventHandler(this.unitNameTextBox_Leave);
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.AutoEllipsis = true;
            this.labelDeviceId.Location = new System.Drawing.Point(24, 22);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(91, 13);
            this.labelDeviceId.TabIndex = 9;
            this.labelDeviceId.Text = "Device ID:";
            // 
            // labelFreeSize
            // 
            this.labelFreeSize.AutoEllipsis = true;
            this.labelFreeSize.Location = new System.Drawing.Point(272, 80);
            this.labelFreeSize.Name = "labelFreeSize";
            this.labelFreeSize.Size = new System.Drawing.Size(73, 13);
            this.labelFreeSize.TabIndex = 25;
            this.labelFreeSize.Text = "Free Space:";
            // 
            // labelDiskCapacity
            // 
            this.labelDiskCapacity.AutoEllipsis = true;
            this.labelDiskCapacity.Location = new System.Drawing.Point(272, 51);
            this.labelDiskCapacity.Name = "labelDiskCapacity";
            this.labelDiskCapacity.Size = new System.Drawing.Size(93, 13);
            this.labelDiskCapacity.TabIndex = 22;
            this.labelDiskCapacity.Text = "Storage Capacity:";
            // 
            // groupBoxPtz
            // 
            this.groupBoxPtz.Controls.Add(this.numericPtzStopValue);
            this.groupBoxPtz.Controls.Add(this.comboBoxPtzBaudRate);
            this.groupBoxPtz.Controls.Add(this.numericUnitIdValue);
            this.groupBoxPtz.Controls.Add(this.comboBoxPtzParity);
            this.groupBoxPtz.Controls.Add(this.labelPtzParity);
            this.groupBoxPtz.Controls.Add(this.numericPtzBitsValue);
            this.groupBoxPtz.Controls.Add(this.labelPtzStop);
            this.groupBoxPtz.Controls.Add(this.labelPtzBits);
            this.groupBoxPtz.Controls.Add(this.labelPtzBaudRate);
            this.groupBoxPtz.Controls.Add(this.labelUnitId);
            this.groupBoxPtz.Location = new System.Drawing.Point(22, 158);
            this.groupBoxPtz.Name = "groupBoxPtz";
            this.groupBoxPtz.Size = new System.Drawing.Size(290, 202);
            this.groupBoxPtz.TabIndex = 1;
            this.groupBoxPtz.TabStop = false;
            this.groupBoxPtz.Text = "PTZ (RS485)";
            // 
            // numericPtzStopValue
            // 
            this.numericPtzStopValue.Location = new System.Drawing.Point(144, 132);
            this.numericPtzStopValue.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericPtzStopValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericPtzStopValue.Name = "numericPtzStopValue";
            this.numericPtzStopValue.Size = new System.Drawing.Size(107, 20);
            this.numericPtzStopValue.TabIndex = 3;
            this.numericPtzStopValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBoxPtzBaudRate
            // 
            this.comboBoxPtzBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPtzBaudRate.FormattingEnabled = true;
            this.comboBoxPtzBaudRate.Location = new System.Drawing.Point(144, 59);
            this.comboBoxPtzBaudRate.Name = "comboBoxPtzBaudRate";
            this.comboBoxPtzBaudRate.Size = new System.Drawing.Size(107, 21);
            this.comboBoxPtzBaudRate.TabIndex = 1;
            // 
            // numericUnitIdValue
            // 
            this.numericUnitIdValue.Location = new System.Drawing.Point(144, 23);
            this.numericUnitIdValue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUnitIdValue.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUnitIdValue.Name = "numericUnitIdValue";
            this.numericUnitIdValue.Size = new System.Drawing.Size(107, 20);
            this.numericUnitIdValue.TabIndex = 0;
            this.numericUnitIdValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // comboBoxPtzParity
            // 
            this.comboBoxPtzParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPtzParity.FormattingEnabled = true;
            this.comboBoxPtzParity.Location = new System.Drawing.Point(144, 168);
            this.comboBoxPtzParity.Name = "comboBoxPtzParity";
            this.comboBoxPtzParity.Size = new System.Drawing.Size(107, 21);
            this.comboBoxPtzParity.TabIndex = 4;
            // 
            // labelPtzParity
            // 
            this.labelPtzParity.AutoEllipsis = true;
            this.labelPtzParity.Location = new System.Drawing.Point(24, 172);
            this.labelPtzParity.Name = "labelPtzParity";
            this.labelPtzParity.Size = new System.Drawing.Size(114, 13);
            this.labelPtzParity.TabIndex = 43;
            this.labelPtzParity.Text = "Parity:";
            // 
            // numericPtzBitsValue
            // 
            this.numericPtzBitsValue.Location = new System.Drawing.Point(144, 96);
            this.numericPtzBitsValue.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            this.numericPtzBitsValue.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericPtzBitsValue.Name = "numericPtzBitsValue";
            this.numericPtzBitsValue.Size = new System.Drawing.Size(107, 20);
            this.numericPtzBitsValue.TabIndex = 2;
            this.numericPtzBitsValue.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // labelPtzStop
            // 
            this.labelPtzStop.AutoEllipsis = true;
            this.labelPtzStop.Location = new System.Drawing.Point(24, 136);
            this.labelPtzStop.Name = "labelPtzStop";
            this.labelPtzStop.Size = new System.Drawing.Size(114, 13);
            this.labelPtzStop.TabIndex = 25;
            this.labelPtzStop.Text = "Stop:";
            // 
            // labelPtzBits
            // 
            this.labelPtzBits.AutoEllipsis = true;
            this.labelPtzBits.Location = new System.Drawing.Point(24, 100);
            this.labelPtzBits.Name = "labelPtzBits";
            this.labelPtzBits.Size = new System.Drawing.Size(114, 13);
            this.labelPtzBits.TabIndex = 22;
            this.labelPtzBits.Text = "Bits:";
            // 
            // labelPtzBaudRate
            // 
            this.labelPtzBaudRate.AutoEllipsis = true;
            this.labelPtzBaudRate.Location = new System.Drawing.Point(24, 63);
            this.labelPtzBaudRate.Name = "labelPtzBaudRate";
            this.labelPtzBaudRate.Size = new System.Drawing.Size(114, 13);
            this.labelPtzBaudRate.TabIndex = 10;
            this.labelPtzBaudRate.Text = "Baud Rate:";
            // 
            // labelUnitId
            // 
            this.labelUnitId.AutoEllipsis = true;
            this.labelUnitId.Location = new System.Drawing.Point(24, 27);
            this.labelUnitId.Name = "labelUnitId";
            this.labelUnitId.Size = new System.Drawing.Size(114, 13);
            this.labelUnitId.TabIndex = 9;
            this.labelUnitId.Text = "Unit ID:";
            // 
            // groupBoxAudioKeyBeep
            // 
            this.groupBoxAudioKeyBeep.Controls.Add(this.checkBoxKeyBeep);
            this.groupBoxAudioKeyBeep.Controls.Add(this.labelKeeyBeep);
            this.groupBoxAudioKeyBeep.Controls.Add(this.comboBoxAudio);
            this.groupBoxAudioKeyBeep.Controls.Add(this.labelAudio);
            this.groupBoxAudioKeyBeep.Location = new System.Drawing.Point(338, 491);
            this.groupBoxAudioKeyBeep.Name = "groupBoxAudioKeyBeep";
            this.groupBoxAudioKeyBeep.Size = new System.Drawing.Size(238, 81);
            this.groupBoxAudioKeyBeep.TabIndex = 2;
            this.groupBoxAudioKeyBeep.TabStop = false;
            this.groupBoxAudioKeyBeep.Text = "Audio / Key Beep";
            // 
            // checkBoxKeyBeep
            // 
            this.checkBoxKeyBeep.AutoSize = true;
            this.checkBoxKeyBeep.Location = new System.Drawing.Point(114, 55);
            this.checkBoxKeyBeep.Name = "checkBoxKeyBeep";
            this.checkBoxKeyBeep.Size = new System.Drawing.Size(15, 14);
            this.checkBoxKeyBeep.TabIndex = 23;
            this.checkBoxKeyBeep.UseVisualStyleBackColor = true;
            // 
            // labelKeeyBeep
            // 
            this.labelKeeyBeep.AutoEllipsis = true;
            this.labelKeeyBeep.Location = new System.Drawing.Point(17, 55);
            this.labelKeeyBeep.Name = "labelKeeyBeep";
            this.labelKeeyBeep.Size = new System.Drawing.Size(93, 13);
            this.labelKeeyBeep.TabIndex = 22;
            this.labelKeeyBeep.Text = "Key Beep:";
            // 
            // comboBoxAudio
            // 
            this.comboBoxAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAudio.FormattingEnabled = true;
            this.comboBoxAudio.Location = new System.Drawing.Point(114, 19);
            this.comboBoxAudio.Name = "comboBoxAudio";
            this.comboBoxAudio.Size = new System.Drawing.Size(107, 21);
            this.comboBoxAudio.TabIndex = 0;
            // 
            // labelAudio
            // 
            this.labelAudio.AutoEllipsis = true;
            this.labelAudio.Location = new System.Drawing.Point(17, 23);
            this.labelAudio.Name = "labelAudio";
            this.labelAudio.Size = new System.Drawing.Size(91, 13);
            this.labelAudio.TabIndex = 9;
            this.labelAudio.Text = "Audio Output:";
            // 
            // labelModelName
            // 
            this.labelModelName.AutoEllipsis = true;
            this.labelModelName.Location = new System.Drawing.Point(24, 54);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(91, 13);
            this.labelModelName.TabIndex = 44;
            this.labelModelName.Text = "Model:";
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoEllipsis = true;
            this.labelFirmware.Location = new System.Drawing.Point(24, 83);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(91, 13);
            this.labelFirmware.TabIndex = 48;
            this.labelFirmware.Text = "Firmware:";
            // 
            // labelFpga
            // 
            this.labelFpga.AutoEllipsis = true;
            this.labelFpga.Location = new System.Drawing.Point(24, 112);
            this.labelFpga.Name = "labelFpga";
            this.labelFpga.Size = new System.Drawing.Size(91, 13);
            this.labelFpga.TabIndex = 46;
            this.labelFpga.Text = "FPGA:";
            // 
            // labelFpgaValue
            // 
            this.labelFpgaValue.AutoSize = true;
            this.labelFpgaValue.Location = new System.Drawing.Point(121, 112);
            this.labelFpgaValue.Name = "labelFpgaValue";
            this.labelFpgaValue.Size = new System.Drawing.Size(85, 13);
            this.labelFpgaValue.TabIndex = 49;
            this.labelFpgaValue.Text = "<FPGA Version>";
            // 
            // labelFirmwareValue
            // 
            this.labelFirmwareValue.AutoSize = true;
            this.labelFirmwareValue.Location = new System.Drawing.Point(121, 83);
            this.labelFirmwareValue.Name = "labelFirmwareValue";
            this.labelFirmwareValue.Size = new System.Drawing.Size(99, 13);
            this.labelFirmwareValue.TabIndex = 50;
            this.labelFirmwareValue.Text = "<Firmware Version>";
            // 
            // labelModelNameValue
            // 
            this.labelModelNameValue.AutoSize = true;
            this.labelModelNameValue.Location = new System.Drawing.Point(121, 54);
            this.labelModelNameValue.Name = "labelModelNameValue";
            this.labelModelNameValue.Size = new System.Drawing.Size(79, 13);
            this.labelModelNameValue.TabIndex = 51;
            this.labelModelNameValue.Text = "<Model Name>";
            // 
            // groupBoxDateTime
            // 
            this.groupBoxDateTime.Controls.Add(this.labelDeviceTime);
            this.groupBoxDateTime.Controls.Add(this.comboBoxTimeZone);
            this.groupBoxDateTime.Controls.Add(this.labelTimeZone);
            this.groupBoxDateTime.Controls.Add(this.dateTimePickerDeviceTime);
            this.groupBoxDateTime.Controls.Add(this.comboBoxTimeFormat);
            this.groupBoxDateTime.Controls.Add(this.labelTimeFormat);
            this.groupBoxDateTime.Controls.Add(this.comboBoxDateFormat);
            this.groupBoxDateTime.Controls.Add(this.labelDateFormat);
            this.groupBoxDateTime.Location = new System.Drawing.Point(338, 158);
            this.groupBoxDateTime.Name = "groupBoxDateTime";
            this.groupBoxDateTime.Size = new System.Drawing.Size(384, 152);
            this.groupBoxDateTime.TabIndex = 4;
            this.groupBoxDateTime.TabStop = false;
            this.groupBoxDateTime.Text = "Date/Time";
            // 
            // labelDeviceTime
            // 
            this.labelDeviceTime.AutoEllipsis = true;
            this.labelDeviceTime.Location = new System.Drawing.Point(17, 23);
            this.labelDeviceTime.Name = "labelDeviceTime";
            this.labelDeviceTime.Size = new System.Drawing.Size(91, 13);
            this.labelDeviceTime.TabIndex = 57;
            this.labelDeviceTime.Text = "Device Time:";
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.DropDownWidth = 103;
            this.comboBoxTimeZone.FormattingEnabled = true;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(114, 51);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(103, 21);
            this.comboBoxTimeZone.TabIndex = 76;
            // 
            // labelTimeZone
            // 
            this.labelTimeZone.AutoEllipsis = true;
            this.labelTimeZone.Location = new System.Drawing.Point(17, 55);
            this.labelTimeZone.Name = "labelTimeZone";
            this.labelTimeZone.Size = new System.Drawing.Size(91, 13);
            this.labelTimeZone.TabIndex = 75;
            this.labelTimeZone.Text = "Time Zone:";
            // 
            // dateTimePickerDeviceTime
            // 
            this.dateTimePickerDeviceTime.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
            this.dateTimePickerDeviceTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTimePickerDeviceTime.CustomFormat = "MM/dd/yyy HH:mm:ss";
            this.dateTimePickerDeviceTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDeviceTime.Location = new System.Drawing.Point(114, 19);
            this.dateTimePickerDeviceTime.Name = "dateTimePickerDeviceTime";
            this.dateTimePickerDeviceTime.Size = new System.Drawing.Size(166, 20);
            this.dateTimePickerDeviceTime.TabIndex = 73;
            this.dateTimePickerDeviceTime.ValueChanged += new System.EventHandler(this.dateTimePickerDeviceTime_ValueChanged);
            this.dateTimePickerDeviceTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateTimePickerDeviceTime_KeyDown);
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(114, 118);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(103, 21);
            this.comboBoxTimeFormat.TabIndex = 1;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoEllipsis = true;
            this.labelTimeFormat.Location = new System.Drawing.Point(17, 122);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(91, 13);
            this.labelTimeFormat.TabIndex = 22;
            this.labelTimeFormat.Text = "Time Format:";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(114, 83);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(103, 21);
            this.comboBoxDateFormat.TabIndex = 0;
            // 
            // labelDateFormat
            // 
            this.labelDateFormat.AutoEllipsis = true;
            this.labelDateFormat.Location = new System.Drawing.Point(17, 87);
            this.labelDateFormat.Name = "labelDateFormat";
            this.labelDateFormat.Size = new System.Drawing.Size(91, 13);
            this.labelDateFormat.TabIndex = 9;
            this.labelDateFormat.Text = "Date Format:";
            // 
            // comboBoxDstEndDayOfWeek
            // 
            this.comboBoxDstEndDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndDayOfWeek.DropDownWidth = 103;
            this.comboBoxDstEndDayOfWeek.FormattingEnabled = true;
            this.comboBoxDstEndDayOfWeek.Location = new System.Drawing.Point(229, 92);
            this.comboBoxDstEndDayOfWeek.Name = "comboBoxDstEndDayOfWeek";
            this.comboBoxDstEndDayOfWeek.Size = new System.Drawing.Size(48, 21);
            this.comboBoxDstEndDayOfWeek.TabIndex = 90;
            // 
            // comboBoxDstEndDate
            // 
            this.comboBoxDstEndDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndDate.DropDownWidth = 103;
            this.comboBoxDstEndDate.FormattingEnabled = true;
            this.comboBoxDstEndDate.Location = new System.Drawing.Point(174, 92);
            this.comboBoxDstEndDate.Name = "comboBoxDstEndDate";
            this.comboBoxDstEndDate.Size = new System.Drawing.Size(48, 21);
            this.comboBoxDstEndDate.TabIndex = 89;
            // 
            // comboBoxDstEndMonth
            // 
            this.comboBoxDstEndMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndMonth.DropDownWidth = 103;
            this.comboBoxDstEndMonth.FormattingEnabled = true;
            this.comboBoxDstEndMonth.Location = new System.Drawing.Point(120, 92);
            this.comboBoxDstEndMonth.Name = "comboBoxDstEndMonth";
            this.comboBoxDstEndMonth.Size = new System.Drawing.Size(48, 21);
            this.comboBoxDstEndMonth.TabIndex = 88;
            // 
            // comboBoxDstStartDayOfWeek
            // 
            this.comboBoxDstStartDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartDayOfWeek.DropDownWidth = 103;
            this.comboBoxDstStartDayOfWeek.FormattingEnabled = true;
            this.comboBoxDstStartDayOfWeek.Location = new System.Drawing.Point(229, 56);
            this.comboBoxDstStartDayOfWeek.Name = "comboBoxDstStartDayOfWeek";
            this.comboBoxDstStartDayOfWeek.Size = new System.Drawing.Size(49, 21);
            this.comboBoxDstStartDayOfWeek.TabIndex = 87;
            // 
            // comboBoxDstStartDate
            // 
            this.comboBoxDstStartDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartDate.DropDownWidth = 103;
            this.comboBoxDstStartDate.FormattingEnabled = true;
            this.comboBoxDstStartDate.Location = new System.Drawing.Point(174, 56);
            this.comboBoxDstStartDate.Name = "comboBoxDstStartDate";
            this.comboBoxDstStartDate.Size = new System.Drawing.Size(49, 21);
            this.comboBoxDstStartDate.TabIndex = 86;
            // 
            // comboBoxDstStartMonth
            // 
            this.comboBoxDstStartMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartMonth.DropDownWidth = 103;
            this.comboBoxDstStartMonth.FormattingEnabled = true;
            this.comboBoxDstStartMonth.Location = new System.Drawing.Point(120, 56);
            this.comboBoxDstStartMonth.Name = "comboBoxDstStartMonth";
            this.comboBoxDstStartMonth.Size = new System.Drawing.Size(48, 21);
            this.comboBoxDstStartMonth.TabIndex = 85;
            // 
            // comboBoxDstBias
            // 
            this.comboBoxDstBias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstBias.FormattingEnabled = true;
            this.comboBoxDstBias.Location = new System.Drawing.Point(120, 127);
            this.comboBoxDstBias.Name = "comboBoxDstBias";
            this.comboBoxDstBias.Size = new System.Drawing.Size(103, 21);
            this.comboBoxDstBias.TabIndex = 84;
            // 
            // dateTimePickerDstEnd
            // 
            this.dateTimePickerDstEnd.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTimePickerDstEnd.CustomFormat = "hh:mm tt";
            this.dateTimePickerDstEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDstEnd.Location = new System.Drawing.Point(289, 92);
            this.dateTimePickerDstEnd.Name = "dateTimePickerDstEnd";
            this.dateTimePickerDstEnd.ShowUpDown = true;
            this.dateTimePickerDstEnd.Size = new System.Drawing.Size(82, 20);
            this.dateTimePickerDstEnd.TabIndex = 83;
            // 
            // dateTimePickerDstBegin
            // 
            this.dateTimePickerDstBegin.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTimePickerDstBegin.CustomFormat = "hh:mm tt";
            this.dateTimePickerDstBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDstBegin.Location = new System.Drawing.Point(289, 56);
            this.dateTimePickerDstBegin.Name = "dateTimePickerDstBegin";
            this.dateTimePickerDstBegin.ShowUpDown = true;
            this.dateTimePickerDstBegin.Size = new System.Drawing.Size(82, 20);
            this.dateTimePickerDstBegin.TabIndex = 82;
            // 
            // labelDstBias
            // 
            this.labelDstBias.AutoEllipsis = true;
            this.labelDstBias.Location = new System.Drawing.Point(17, 131);
            this.labelDstBias.Name = "labelDstBias";
            this.labelDstBias.Size = new System.Drawing.Size(91, 13);
            this.labelDstBias.TabIndex = 81;
            this.labelDstBias.Text = "DST Bias:";
            // 
            // labelDstEnd
            // 
            this.labelDstEnd.AutoEllipsis = true;
            this.labelDstEnd.Location = new System.Drawing.Point(17, 95);
            this.labelDstEnd.Name = "labelDstEnd";
            this.labelDstEnd.Size = new System.Drawing.Size(91, 13);
            this.labelDstEnd.TabIndex = 80;
            this.labelDstEnd.Text = "End On Date";
            // 
            // labelDstBegin
            // 
            this.labelDstBegin.AutoEllipsis = true;
            this.labelDstBegin.Location = new System.Drawing.Point(17, 59);
            this.labelDstBegin.Name = "labelDstBegin";
            this.labelDstBegin.Size = new System.Drawing.Size(91, 13);
            this.labelDstBegin.TabIndex = 79;
            this.labelDstBegin.Text = "Start On Date:";
            // 
            // labelDstEnabled
            // 
            this.labelDstEnabled.AutoEllipsis = true;
            this.labelDstEnabled.Location = new System.Drawing.Point(17, 26);
            this.labelDstEnabled.Name = "labelDstEnabled";
            this.labelDstEnabled.Size = new System.Drawing.Size(91, 13);
            this.labelDstEnabled.TabIndex = 78;
            this.labelDstEnabled.Text = "Enabled:";
            // 
            // checkBoxDstEnabled
            // 
            this.checkBoxDstEnabled.AutoSize = true;
            this.checkBoxDstEnabled.Location = new System.Drawing.Point(120, 25);
            this.checkBoxDstEnabled.Name = "checkBoxDstEnabled";
            this.checkBoxDstEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDstEnabled.TabIndex = 77;
            this.checkBoxDstEnabled.UseVisualStyleBackColor = true;
            // 
            // labelDiskCapacityValue
            // 
            this.labelDiskCapacityValue.AutoSize = true;
            this.labelDiskCapacityValue.Location = new System.Drawing.Point(383, 51);
            this.labelDiskCapacityValue.Name = "labelDiskCapacityValue";
            this.labelDiskCapacityValue.Size = new System.Drawing.Size(100, 13);
            this.labelDiskCapacityValue.TabIndex = 53;
            this.labelDiskCapacityValue.Text = "<Storage Capacity>";
            // 
            // labelFreeSizeValue
            // 
            this.labelFreeSizeValue.AutoSize = true;
            this.labelFreeSizeValue.Location = new System.Drawing.Point(383, 80);
            this.labelFreeSizeValue.Name = "labelFreeSizeValue";
            this.labelFreeSizeValue.Size = new System.Drawing.Size(74, 13);
            this.labelFreeSizeValue.TabIndex = 54;
            this.labelFreeSizeValue.Text = "<Free Space>";
            // 
            // labelCameras
            // 
            this.labelCameras.AutoEllipsis = true;
            this.labelCameras.Location = new System.Drawing.Point(272, 109);
            this.labelCameras.Name = "labelCameras";
            this.labelCameras.Size = new System.Drawing.Size(91, 13);
            this.labelCameras.TabIndex = 55;
            this.labelCameras.Text = "Cameras:";
            // 
            // labelCamerasValue
            // 
            this.labelCamerasValue.AutoSize = true;
            this.labelCamerasValue.Location = new System.Drawing.Point(383, 109);
            this.labelCamerasValue.Name = "labelCamerasValue";
            this.labelCamerasValue.Size = new System.Drawing.Size(60, 13);
            this.labelCamerasValue.TabIndex = 56;
            this.labelCamerasValue.Text = "<Cameras>";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxSystemInformation
            // 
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
            this.groupBoxSystemInformation.Controls.Add(this.labelFreeSizeValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelFpga);
            this.groupBoxSystemInformation.Controls.Add(this.labelDiskCapacityValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDiskCapacity);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmware);
            this.groupBoxSystemInformation.Controls.Add(this.labelModelNameValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelFreeSize);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelFpgaValue);
            this.groupBoxSystemInformation.Location = new System.Drawing.Point(22, 9);
            this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            this.groupBoxSystemInformation.Size = new System.Drawing.Size(700, 139);
            this.groupBoxSystemInformation.TabIndex = 57;
            this.groupBoxSystemInformation.TabStop = false;
            this.groupBoxSystemInformation.Text = "System Information";
            // 
            // labelHarddriveValue
            // 
            this.labelHarddriveValue.AutoEllipsis = true;
            this.labelHarddriveValue.Location = new System.Drawing.Point(383, 22);
            this.labelHarddriveValue.Name = "labelHarddriveValue";
            this.labelHarddriveValue.Size = new System.Drawing.Size(91, 13);
            this.labelHarddriveValue.TabIndex = 62;
            this.labelHarddriveValue.Text = "<Hard Drives>";
            // 
            // labelHardDrives
            // 
            this.labelHardDrives.AutoEllipsis = true;
            this.labelHardDrives.Location = new System.Drawing.Point(272, 22);
            this.labelHardDrives.Name = "labelHardDrives";
            this.labelHardDrives.Size = new System.Drawing.Size(91, 13);
            this.labelHardDrives.TabIndex = 61;
            this.labelHardDrives.Text = "Hard Drives:";
            // 
            // labelAlarmOutputsValue
            // 
            this.labelAlarmOutputsValue.AutoEllipsis = true;
            this.labelAlarmOutputsValue.Location = new System.Drawing.Point(596, 54);
            this.labelAlarmOutputsValue.Name = "labelAlarmOutputsValue";
            this.labelAlarmOutputsValue.Size = new System.Drawing.Size(91, 13);
            this.labelAlarmOutputsValue.TabIndex = 60;
            this.labelAlarmOutputsValue.Text = "<Alarm Outputs>";
            // 
            // labelAlarmOutputs
            // 
            this.labelAlarmOutputs.AutoEllipsis = true;
            this.labelAlarmOutputs.Location = new System.Drawing.Point(507, 54);
            this.labelAlarmOutputs.Name = "labelAlarmOutputs";
            this.labelAlarmOutputs.Size = new System.Drawing.Size(81, 13);
            this.labelAlarmOutputs.TabIndex = 59;
            this.labelAlarmOutputs.Text = "Alarm Outputs:";
            // 
            // labelAlarmInputsValue
            // 
            this.labelAlarmInputsValue.AutoEllipsis = true;
            this.labelAlarmInputsValue.Location = new System.Drawing.Point(596, 22);
            this.labelAlarmInputsValue.Name = "labelAlarmInputsValue";
            this.labelAlarmInputsValue.Size = new System.Drawing.Size(91, 13);
            this.labelAlarmInputsValue.TabIndex = 58;
            this.labelAlarmInputsValue.Text = "<Alarm Inputs>";
            // 
            // labelAlarmInputs
            // 
            this.labelAlarmInputs.AutoEllipsis = true;
            this.labelAlarmInputs.Location = new System.Drawing.Point(507, 22);
            this.labelAlarmInputs.Name = "labelAlarmInputs";
            this.labelAlarmInputs.Size = new System.Drawing.Size(81, 13);
            this.labelAlarmInputs.TabIndex = 57;
            this.labelAlarmInputs.Text = "Alarm Inputs:";
            // 
            // groupBoxDaylightSavings
            // 
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstEndDayOfWeek);
            this.groupBoxDaylightSavings.Controls.Add(this.labelDstEnabled);
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstEndDate);
            this.groupBoxDaylightSavings.Controls.Add(this.checkBoxDstEnabled);
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstEndMonth);
            this.groupBoxDaylightSavings.Controls.Add(this.labelDstBegin);
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstStartDayOfWeek);
            this.groupBoxDaylightSavings.Controls.Add(this.labelDstEnd);
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstStartDate);
            this.groupBoxDaylightSavings.Controls.Add(this.labelDstBias);
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstStartMonth);
            this.groupBoxDaylightSavings.Controls.Add(this.dateTimePickerDstBegin);
            this.groupBoxDaylightSavings.Controls.Add(this.comboBoxDstBias);
            this.groupBoxDaylightSavings.Controls.Add(this.dateTimePickerDstEnd);
            this.groupBoxDaylightSavings.Location = new System.Drawing.Point(338, 321);
            this.groupBoxDaylightSavings.Name = "groupBoxDaylightSavings";
            this.groupBoxDaylightSavings.Size = new System.Drawing.Size(384, 159);
            this.groupBoxDaylightSavings.TabIndex = 58;
            this.groupBoxDaylightSavings.TabStop = false;
            this.groupBoxDaylightSavings.Text = "Daylight Savings";
            // 
            // buttonSystemLog
            // 
            this.buttonSystemLog.Location = new System.Drawing.Point(595, 499);
            this.buttonSystemLog.Name = "buttonSystemLog";
            this.buttonSystemLog.Size = new System.Drawing.Size(127, 23);
            this.buttonSystemLog.TabIndex = 59;
            this.buttonSystemLog.Text = "System Log";
            this.buttonSystemLog.UseVisualStyleBackColor = true;
            this.buttonSystemLog.Click += new System.EventHandler(this.buttonSystemLog_Click);
            // 
            // Tvr30DeviceSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.buttonSystemLog);
            this.Controls.Add(this.groupBoxDaylightSavings);
            this.Controls.Add(this.groupBoxSystemInformation);
            this.Controls.Add(this.groupBoxDateTime);
            this.Controls.Add(this.groupBoxAudioKeyBeep);
            this.Controls.Add(this.groupBoxPtz);
            this.Controls.Add(this.groupBoxPointOfSale);
            this.Name = "Tvr30DeviceSystem";
            this.Size = new System.Drawing.Size(730, 575);
            this.Tag = "System";
            this.Load += new System.EventHandler(this.SystemConfigControl_Load);
            this.groupBoxPointOfSale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericPosBitsValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPosStopValue)).EndInit();
            this.groupBoxPtz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericPtzStopValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUnitIdValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPtzBitsValue)).EndInit();
            this.groupBoxAudioKeyBeep.ResumeLayout(false);
            this.groupBoxAudioKeyBeep.PerformLayout();
            this.groupBoxDateTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxSystemInformation.ResumeLayout(false);
            this.groupBoxSystemInformation.PerformLayout();
            this.groupBoxDaylightSavings.ResumeLayout(false);
            this.groupBoxDaylightSavings.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
