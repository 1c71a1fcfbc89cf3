/*
 * Builds the System page of a device configuration and moves values both ways between the device's
 * state objects and its controls. A factory picks a model-specific subclass by device type. When
 * the page loads, it translates its labels, binds every drop-down list and then copies state into
 * the controls; Save copies the controls back. Daylight saving, RS-232 and device info live on the
 * device's system state, while the RS-485 group edits one camera at a time. The selected camera
 * index is the only state shared between the RS-485 load, save and selection handler. Id and clock
 * fields are editable only in single-device mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// System page of the device configuration: the device's identification (firmware, encoder
    /// version, serial number, alarm and drive counts, read only), its device id, daylight saving
    /// and circular recording.
    /// </summary>
    public partial class HikvisionDeviceSystem : UserControl
    {
        /// <summary>
        /// Null only after the parameterless constructor; the Load handler then returns early, so
        /// nothing is bound or loaded.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Single or bulk mode; it decides whether the device id and clock can be edited and saved.
        /// </summary>
        protected ConfigMode _mode;
        /// <summary>
        /// Set true at the end of the Load handler; until then Save returns true without writing,
        /// so a page that was never shown cannot overwrite the state with unfilled controls.
        /// </summary>
        protected bool _isStateLoaded;
        /// <summary>
        /// Index into _deviceState.Cameras of the camera whose RS-485 settings the controls show.
        /// It starts at 0, so the first camera is shown on load.
        /// </summary>
        protected int _currentRs485Channel;

        /// <summary>
        /// Leaves _deviceState null, so the Load handler returns early and Save stays a no-op that
        /// reports success.
        /// </summary>
        public HikvisionDeviceSystem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same as the two-argument constructor with ConfigMode.Single.
        /// </summary>
        public HikvisionDeviceSystem(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        public HikvisionDeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
        }

        /// <summary>
        /// Picks the page subclass for the device type. Types without a case get this base page.
        /// </summary>
        public static HikvisionDeviceSystem GetUI(HikvisionStateDevice deviceState)
        {
            // Single-device mode, so the device id and clock are editable.
            return GetBulkConfigurationUI(deviceState, ConfigMode.Single);
        }

        public static HikvisionDeviceSystem GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            // Each listed device type gets its own subclass, built with the same state and mode;
            // every other type falls to the base page in the default case.
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceSystem(deviceState, mode);
                case DeviceType.Dvsrxu:
                    return new DVSRxUDeviceSystem(deviceState, mode);
                case DeviceType.Tvr40:
                    return new Tvr40DeviceSystem(deviceState, mode);
                case DeviceType.goVision:
                    return new TvrR1DeviceSystem(deviceState, mode);
                case DeviceType.goVision2:
                    return new TvrR2DeviceSystem(deviceState, mode);
                case DeviceType.Tvr60:
                    return new Tvr60DeviceSystem(deviceState, mode);
                case DeviceType.Tvn20:
                    return new Tvn20DeviceSystem(deviceState, mode);
                default:
                    return new HikvisionDeviceSystem(deviceState, mode);
            }
        }

        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        /// <summary>
        /// Sets every caption from CoordinatorText. Runs first in the Load handler, before any list
        /// is bound or value set. The RS-485 address label reuses the camera page's PTZ address
        /// text id.
        /// </summary>
        protected virtual void LocalizeControls()
        {
            groupBoxSystemInformation.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxSystemInformation);
            labelFirmwareVersion.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelFirmwareVersion);
            labelEncoderVersion.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelEncoderVersion);
            labelSerialNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelSerialNumber);
            labelInputAlarmsCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelInputAlarmsCount);
            labelOutputAlarmsCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelOutputAlarmsCount);
            labelHardDrivesCount.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelHardDrivesCount);
            labelDvrId.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelDeviceId);
            groupBoxDst.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxSystemTimeDate);
            checkBoxRs232PosTextOverlayEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCheckBoxRs232PosTextOverlayEnable);
            checkBoxDstEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemCheckBoxDaylightSavings);
            labelDstStartOn.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelStartOnDate);
            labelDstStartOnHour.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelStartOnTime);
            labelDstEndOn.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelEndOnDate);
            labelDstEndOnHour.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelEndOnTime);
            labelDstBias.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelDstBias);
            groupBoxRs232.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxRs232);
            labelRs232BaudRate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232BaudRate);
            labelRs232DataBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232DataBits);
            labelRs232StopBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232StopBits);
            labelRs232Parity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232Parity);
            labelRs232FlowControl.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232FlowControl);
            labelRs232WorkMode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232Mode);
            groupBoxRs485.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxRs485);
            labelRs485Channel.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485Camera);
            labelRs485BaudRate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485BaudRate);
            labelRs485DataBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485DataBits);
            labelRs485StopBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485StopBits);
            labelRs485Parity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485Parity);
            labelRs485FlowControl.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485FlowControl);
            labelRs485Address.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelPtzAddress);
        }

        /// <summary>
        /// Maps each text to its position, so Values("None", "Odd", "Even") gives 0 → "None", 1 →
        /// "Odd", 2 → "Even". Keys are the indexes, so they can never repeat; with no texts the
        /// result is empty.
        /// </summary>
        protected static Dictionary<int, string> Values(params string[] texts)
        {
            var values = new Dictionary<int, string>();
            for (int i = 0; i < texts.Length; i++)
                values.Add(i, texts[i]);
            return values;
        }

        /// <summary>
        /// Every list must be bound here before LoadState runs, because LoadState selects entries
        /// by key. With no cameras, the channel list is empty and the RS-485 group is disabled.
        /// </summary>
        protected virtual void InitControls()
        {
            PopulateDaylightSavingsTimeDropDowns();

            PopulateRs232DropDowns();
            PopulateRs485BaudRates();
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485DataBits, Values("5", "6", "7", "8"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485StopBits, Values("1", "2"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485Parity, Values("None", "Odd", "Even"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485FlowControl, Values("None", "Software", "Hardware"));

            PopulateChannelComboBox();
            groupBoxRs485.Enabled = _deviceState.Cameras.Count > 0;
        }

        /// <summary>
        /// Fills the daylight saving time lists: months, weeks, days and the bias minutes.
        /// </summary>
        protected virtual void PopulateDaylightSavingsTimeDropDowns()
        {
            // Keys come from Values, so months start at 0: January is 0 and March is 2. Weeks go
            // from 0 for "First" to 4 for "Last", and days from 0 for Sunday.
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstStartOnMonth, Values("January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstEndOnMonth, Values("January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstStartOnWeek, Values("First", "Second", "Third", "Fourth", "Last"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstEndOnWeek, Values("First", "Second", "Third", "Fourth", "Last"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstStartOnDay, Values("Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstEndOnDay, Values("Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday"));
            // Unlike the other lists, the keys here are the minutes themselves, so choosing "90"
            // gives 90 rather than the position 3.
            var bias = new Dictionary<int, string>();
            bias.Add(0, "0");
            bias.Add(30, "30");
            bias.Add(60, "60");
            bias.Add(90, "90");
            bias.Add(120, "120");
            ConfigUtilities.BindComboBoxWithValues(comboBoxDstBiasMinute, bias);
        }

        /// <summary>
        /// Lists the cameras whose RS-485 (PTZ) port the page edits.
        /// </summary>
        protected virtual void PopulateChannelComboBox()
        {
            // Keys are zero-based camera indexes, but the labels count from one. The third camera,
            // for example, has key 2 and is labelled with the camera text followed by 3. The key
            // is what the selection handler stores in _currentRs485Channel.
            var cameras = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Cameras.Count; i++)
                cameras.Add(i, string.Format("{0} {1}", CoordinatorText.GetText(TextId.CommonLabelCamera), i + 1));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485Channel, cameras);
        }

        /// <summary>
        /// Fills the RS-232 lists: baud rates, data bits, stop bits, parity, flow control, work
        /// modes and POS protocols.
        /// </summary>
        protected virtual void PopulateRs232DropDowns()
        {
            // Baud rates, work modes and POS protocols have their own virtual methods, so a
            // subclass can replace one list without repeating the rest.
            PopulateRs232BaudRates();
            PopulateRs232WorkModes();
            PopulateRs232PosProtocols();
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232DataBits, Values("5", "6", "7", "8"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232StopBits, Values("1", "2"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232Parity, Values("None", "Odd", "Even"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232FlowControl, Values("None", "Software", "Hardware"));
        }

        /// <summary>
        /// POS protocols the RS-232 port can read.
        /// </summary>
        protected virtual void PopulateRs232PosProtocols()
        {
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232PosProtocol, Values("Universal", "EPSON", "AVE", "NUCLEUS"));
        }

        /// <summary>
        /// RS-232 baud rate codes of the device.
        /// </summary>
        protected virtual void PopulateRs232BaudRates()
        {
            // Keys are positions, so "9600" is stored as 9 and "115200" as 14.
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232BaudRate, Values("50", "75", "110", "150", "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "76800", "115200"));
        }

        /// <summary>
        /// RS-485 (PTZ) baud rate codes of the device.
        /// </summary>
        protected virtual void PopulateRs485BaudRates()
        {
            // Same list and keys as the RS-232 rates, kept in a separate method so the two ports
            // can differ per model.
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485BaudRate, Values("50", "75", "110", "150", "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "76800", "115200"));
        }

        /// <summary>
        /// RS-232 work modes of the device.
        /// </summary>
        protected virtual void PopulateRs232WorkModes()
        {
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232WorkMode, Values("Narrow band", "Console", "Transparent channel"));
        }

        /// <summary>
        /// Alias that forwards to the virtual EnableDSTControls.
        /// </summary>
        protected void EnableDaylightSavingsTimeControls(bool enable)
        {
            EnableDSTControls(enable);
        }

        protected virtual void EnableDSTControls(bool enable)
        {
            // Enables or disables everything in the DST group except the enable check box itself,
            // which must stay clickable to turn the group back on.
            foreach (Control control in groupBoxDst.Controls)
            {
                if (control != checkBoxDstEnable)
                    control.Enabled = enable;
            }
        }

        /// <summary>
        /// Copies the daylight saving values from the system state into the controls.
        /// </summary>
        protected virtual void LoadStateDst()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            ConfigUtilities.SetValue(checkBoxDstEnable, system.DstEnable);
            ConfigUtilities.SetValue(comboBoxDstStartOnMonth, system.DstStartOnMonth);
            ConfigUtilities.SetValue(comboBoxDstStartOnWeek, system.DstStartOnWeek);
            ConfigUtilities.SetValue(comboBoxDstStartOnDay, system.DstStartOnDay);
            ConfigUtilities.SetValue(numericUpDownDstStartOnHour, system.DstStartOnHour);
            ConfigUtilities.SetValue(numericUpDownDstStartOnMinute, system.DstStartOnMinute);
            ConfigUtilities.SetValue(comboBoxDstEndOnMonth, system.DstEndOnMonth);
            ConfigUtilities.SetValue(comboBoxDstEndOnWeek, system.DstEndOnWeek);
            ConfigUtilities.SetValue(comboBoxDstEndOnDay, system.DstEndOnDay);
            ConfigUtilities.SetValue(numericUpDownDstEndOnHour, system.DstEndOnHour);
            ConfigUtilities.SetValue(numericUpDownDstEndOnMinute, system.DstEndOnMinute);
            ConfigUtilities.SetValue(comboBoxDstBiasMinute, system.DstBiasMinute);
            // Called directly because setting the check box to its current value raises no
            // CheckedChanged, so the handler alone could leave the fields in the wrong enabled
            // state.
            EnableDSTControls(checkBoxDstEnable.Checked);
        }

        /// <summary>
        /// Models without daylight saving time disable its check box; their DST state is left as
        /// it is.
        /// </summary>
        protected virtual void SaveStateDst()
        {
            // EnableDSTControls never disables this check box, so the early return only happens on
            // models that disable it.
            if (!checkBoxDstEnable.Enabled)
                return;

            HikvisionStateDeviceSystem system = _deviceState.System;
            system.DstEnable = ConfigUtilities.GetValue(checkBoxDstEnable);
            // When a list yields null, the ?? keeps the stored value. The hour and minute boxes
            // have no such fallback and are always written.
            system.DstStartOnMonth = ConfigUtilities.GetValue(comboBoxDstStartOnMonth) ?? system.DstStartOnMonth;
            system.DstStartOnWeek = ConfigUtilities.GetValue(comboBoxDstStartOnWeek) ?? system.DstStartOnWeek;
            system.DstStartOnDay = ConfigUtilities.GetValue(comboBoxDstStartOnDay) ?? system.DstStartOnDay;
            system.DstStartOnHour = ConfigUtilities.GetValue(numericUpDownDstStartOnHour);
            system.DstStartOnMinute = ConfigUtilities.GetValue(numericUpDownDstStartOnMinute);
            system.DstEndOnMonth = ConfigUtilities.GetValue(comboBoxDstEndOnMonth) ?? system.DstEndOnMonth;
            system.DstEndOnWeek = ConfigUtilities.GetValue(comboBoxDstEndOnWeek) ?? system.DstEndOnWeek;
            system.DstEndOnDay = ConfigUtilities.GetValue(comboBoxDstEndOnDay) ?? system.DstEndOnDay;
            system.DstEndOnHour = ConfigUtilities.GetValue(numericUpDownDstEndOnHour);
            system.DstEndOnMinute = ConfigUtilities.GetValue(numericUpDownDstEndOnMinute);
            system.DstBiasMinute = ConfigUtilities.GetValue(comboBoxDstBiasMinute) ?? system.DstBiasMinute;
        }

        /// <summary>
        /// Copies the RS-232 settings into the controls. The POS text overlay flag is an int in the
        /// state: any non-zero value checks the box, and null passes through as null.
        /// </summary>
        protected virtual void LoadStateSerial()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            ConfigUtilities.SetValue(comboBoxRs232BaudRate, system.BaudRate);
            ConfigUtilities.SetValue(comboBoxRs232DataBits, system.DataBits);
            ConfigUtilities.SetValue(comboBoxRs232StopBits, system.StopBits);
            ConfigUtilities.SetValue(comboBoxRs232Parity, system.Parity);
            ConfigUtilities.SetValue(comboBoxRs232FlowControl, system.FlowControl);
            ConfigUtilities.SetValue(comboBoxRs232WorkMode, system.WorkMode);
            // For example, EnablePos 1 or 2 gives true, 0 gives false and null gives null.
            ConfigUtilities.SetValue(checkBoxRs232PosTextOverlayEnable, system.EnablePos.HasValue ? (bool?)(system.EnablePos.Value != 0) : null);
            ConfigUtilities.SetValue(comboBoxRs232PosProtocol, system.PosProtocol);
        }

        /// <summary>
        /// Copies the RS-232 controls back into the system state, keeping each stored value
        /// wherever a list yields null.
        /// </summary>
        protected virtual void SaveStateSerial()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            system.BaudRate = ConfigUtilities.GetValue(comboBoxRs232BaudRate) ?? system.BaudRate;
            system.DataBits = ConfigUtilities.GetValue(comboBoxRs232DataBits) ?? system.DataBits;
            system.StopBits = ConfigUtilities.GetValue(comboBoxRs232StopBits) ?? system.StopBits;
            system.Parity = ConfigUtilities.GetValue(comboBoxRs232Parity) ?? system.Parity;
            system.FlowControl = ConfigUtilities.GetValue(comboBoxRs232FlowControl) ?? system.FlowControl;
            system.WorkMode = ConfigUtilities.GetValue(comboBoxRs232WorkMode) ?? system.WorkMode;
            // The POS settings are shown only by the models that have them.
            if (checkBoxRs232PosTextOverlayEnable.Visible)
            {
                bool? enablePos = ConfigUtilities.GetValue(checkBoxRs232PosTextOverlayEnable);
                // Reverses the load mapping: true → 1, false → 0, null → null. A stored value such
                // as 2 therefore comes back as 1 once saved.
                system.EnablePos = enablePos.HasValue ? (int?)(enablePos.Value ? 1 : 0) : null;
                system.PosProtocol = ConfigUtilities.GetValue(comboBoxRs232PosProtocol) ?? system.PosProtocol;
            }
        }

        /// <summary>
        /// Shows the RS-485 (PTZ) port settings of the camera picked in the RS-485 list.
        /// </summary>
        protected virtual void LoadStatePtz()
        {
            // Guards the camera index. With no cameras, even index 0 fails the check and nothing
            // is loaded.
            if (_currentRs485Channel >= _deviceState.Cameras.Count)
                return;

            HikvisionStateCamera camera = _deviceState.Cameras[_currentRs485Channel];
            ConfigUtilities.SetValue(comboBoxRs485BaudRate, camera.PtzBaudRate);
            ConfigUtilities.SetValue(comboBoxRs485DataBits, camera.PtzDataBits);
            ConfigUtilities.SetValue(comboBoxRs485StopBits, camera.PtzStopBits);
            ConfigUtilities.SetValue(comboBoxRs485Parity, camera.PtzParity);
            ConfigUtilities.SetValue(comboBoxRs485FlowControl, camera.PtzFlowControl);
            ConfigUtilities.SetValue(numericUpDownRs485Address, camera.PtzDecoderAddress);
        }

        /// <summary>
        /// Writes the RS-485 controls back into the camera at _currentRs485Channel. The selection
        /// handler calls it before the index changes, so edits go to the camera they were made for.
        /// </summary>
        protected virtual void SaveStatePtz()
        {
            if (_currentRs485Channel >= _deviceState.Cameras.Count)
                return;

            HikvisionStateCamera camera = _deviceState.Cameras[_currentRs485Channel];
            camera.PtzBaudRate = ConfigUtilities.GetValue(comboBoxRs485BaudRate) ?? camera.PtzBaudRate;
            camera.PtzDataBits = ConfigUtilities.GetValue(comboBoxRs485DataBits) ?? camera.PtzDataBits;
            camera.PtzStopBits = ConfigUtilities.GetValue(comboBoxRs485StopBits) ?? camera.PtzStopBits;
            camera.PtzParity = ConfigUtilities.GetValue(comboBoxRs485Parity) ?? camera.PtzParity;
            camera.PtzFlowControl = ConfigUtilities.GetValue(comboBoxRs485FlowControl) ?? camera.PtzFlowControl;
            // The address box has no null fallback and is always written, unlike the lists above.
            camera.PtzDecoderAddress = ConfigUtilities.GetValue(numericUpDownRs485Address);
        }

        /// <summary>
        /// Load order is device info, DST, RS-232, then the selected camera's RS-485 settings.
        /// </summary>
        protected virtual void LoadState()
        {
            LoadStateDeviceInfo();
            LoadStateDst();
            LoadStateSerial();
            LoadStatePtz();
        }

        /// <summary>
        /// Unlike LoadState, this also saves the clock. DST and RS-485 can return early on their
        /// own, while device info, clock and RS-232 each run in turn.
        /// </summary>
        protected virtual void SaveState()
        {
            SaveStateDeviceInfo();
            SaveStateDeviceDateTime();
            SaveStateDst();
            SaveStateSerial();
            SaveStatePtz();
        }

        /// <summary>
        /// Fills the read-only identification labels and the editable id, circular recording and
        /// clock controls.
        /// </summary>
        protected virtual void LoadStateDeviceInfo()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            ConfigUtilities.SetValue(labelFirmwareVersionValue, system.FirmwareVersion);
            ConfigUtilities.SetValue(labelEncoderVersionValue, system.EncoderVersion);
            ConfigUtilities.SetValue(labelSerialNumberValue, system.SerialNumber);
            ConfigUtilities.SetValue(labelInputAlarmsCountValue, system.InputAlarmsCount);
            ConfigUtilities.SetValue(labelOutputAlarmsCountValue, system.OutputAlarmsCount);
            ConfigUtilities.SetValue(labelHardDrivesCountValue, system.HardDrivesCount);
            ConfigUtilities.SetValue(numericUpDownDeviceId, system.DeviceId);
            ConfigUtilities.SetValue(checkBoxCircularRecording, system.CircularRecording);
            ConfigUtilities.SetValue(dateTimePickerDeviceTime, system.DeviceDateTime);

            // The device id belongs to one device, so a bulk configuration leaves it alone.
            numericUpDownDeviceId.Enabled = _mode == ConfigMode.Single;
            dateTimePickerDeviceTime.Enabled = _mode == ConfigMode.Single;
        }

        /// <summary>
        /// The device id is written only in single mode; circular recording is written in both
        /// modes.
        /// </summary>
        protected virtual void SaveStateDeviceInfo()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            if (_mode == ConfigMode.Single)
                system.DeviceId = ConfigUtilities.GetValue(numericUpDownDeviceId);
            system.CircularRecording = ConfigUtilities.GetValue(checkBoxCircularRecording);
        }

        /// <summary>
        /// An edited clock is kept in the state and marked changed, so the driver sets the
        /// device clock on save. Like the device id it belongs to one device.
        /// </summary>
        protected virtual void SaveStateDeviceDateTime()
        {
            // Bulk mode never writes the clock or its flag.
            if (_mode != ConfigMode.Single)
                return;

            HikvisionStateDeviceSystem system = _deviceState.System;
            DateTime? deviceTime = ConfigUtilities.GetValue(dateTimePickerDeviceTime);
            // The lifted comparison makes an unchanged picker a no-op. DeviceDateTimeChanged is
            // only ever set here, never cleared, so an earlier change stays flagged.
            if (deviceTime.HasValue && deviceTime != system.DeviceDateTime)
            {
                system.DeviceDateTime = deviceTime;
                system.DeviceDateTimeChanged = true;
            }
        }

        /// <summary>
        /// Editing a field restores the normal window background, clearing any highlight. Check
        /// boxes keep their own colour.
        /// </summary>
        protected void InputControls_OnChange(object sender, EventArgs e)
        {
            // The cast assumes the handler is wired only to controls.
            Control control = (Control)sender;
            if ((control as CheckBox) == null)
                control.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Base pages have nothing to check; subclasses override this to reject input, which stops
        /// Save before anything is written.
        /// </summary>
        public virtual bool IsValidData()
        {
            return true;
        }

        /// <summary>
        /// Returns true without saving if the page never loaded. Validation runs before SaveState,
        /// so a rejected page leaves the state untouched and returns false.
        /// </summary>
        public virtual bool Save()
        {
            if (!_isStateLoaded)
                return true;

            if (!IsValidData())
                return false;

            SaveState();
            return true;
        }

        /// <summary>
        /// Skipped in the designer and when there is no state. The order matters: captions first,
        /// then lists bound, then values selected. Only then is the page marked loaded, so Save
        /// begins writing.
        /// </summary>
        private void HikvisionDeviceSystem_Load(object sender, EventArgs e)
        {
            if (DesignMode || _deviceState == null)
                return;

            LocalizeControls();
            InitControls();
            LoadState();
            _isStateLoaded = true;
        }

        /// <summary>
        /// Turns the DST fields on or off as the user ticks or clears the box.
        /// </summary>
        private void checkBoxDstEnable_CheckedChanged(object sender, EventArgs e)
        {
            EnableDSTControls(checkBoxDstEnable.Checked);
        }

        /// <summary>
        /// The order is save, switch, load. If the current camera were not saved first, its edits
        /// would be lost. Choosing the entry labelled with camera 2, for example, saves the current
        /// camera, sets the index to 1 and shows that camera's settings.
        /// </summary>
        private void comboBoxRs485Camera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveStatePtz();
            // The new index is the key of the chosen list entry, the zero-based camera index from
            // PopulateChannelComboBox.
            _currentRs485Channel = ConfigUtilities.GetValue(comboBoxRs485Channel).Value;
            LoadStatePtz();
        }
    }
}
