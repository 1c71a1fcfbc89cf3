using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// This class represents the device system configuration page
    /// for the Hikvision TVR 4.1 driver.
    /// </summary>
    public partial class Tvr41DeviceSystem : HikvisionDeviceSystem
    {
        /// <summary>
        /// Starting zone for the picker shift in GMTChangeDateTime. It equals the first time-zone
        /// entry and stays so until a stored offset is loaded or the user commits a zone.
        /// </summary>
        private double _currentGMT = -12.0;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Tvr41DeviceSystem()
        {
            // No device state here, and no reboot-label or holiday-button setup.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor. Initializes the UI.
        /// </summary>
        public Tvr41DeviceSystem(HikvisionStateDevice deviceState) :
            base(deviceState)
        {
            InitializeComponent();
            cmdHolidaySet.Visible = true;
            ClearRebootLabel();
        }

        /// <summary>
        /// Constructor. Initializes the UI.
        /// </summary>
        public Tvr41DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();

            ClearRebootLabel();
            // Bulk-blank pages hide the holiday button; every other mode shows it.
            if (mode == ConfigMode.BulkBlank)
            {
                cmdHolidaySet.Visible = false;
            }
            else
            {
                cmdHolidaySet.Visible = true;
            }
        }


        public void ClearRebootLabel()
        {
            labelRebootRequiredAsterisk2.Visible = false;
            label1.Visible = false;
        }
        /// <summary>
        /// Initializes the UI strings in the controls.
        /// </summary>
        protected override void LocalizeControls()
        {
            base.LocalizeControls();
            labelTimeZone.Text = CoordinatorText.GetText(TextId.GeDeviceSystemLabelTimeZone);
            groupTimeSetting.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemTimeSettings);
            labelDateFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDateFormat);
            labelTimeFormat.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelTimeFormat);
            checkBoxDisplayWeek.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCameraLabelDisplayWeek);
        }

        /// <summary>
        /// Builds the system RS232 work mode dropdown with available modes.
        /// </summary>
        protected override void PopulateRs232WorkModes()
        {
            // Keys are the values behind each entry, not positions, and they are added out of
            // numeric order.
            Dictionary<int, string> workModes = new Dictionary<int, string>();
            workModes.Add(2, "ProBridge");
            workModes.Add(3, "Challenger");
            workModes.Add(1, "Technical Support");

            ConfigUtilities.BindComboBoxWithValues(
                comboBoxRs232WorkMode,
                workModes);
        }

        protected override void LoadStatePtz()
        {
            // The base PTZ load is skipped entirely when the device has no cameras.
            if (_deviceState.Cameras.Count == 0)
            {
                return;
            }
            base.LoadStatePtz();
        }

        /// <summary>
        /// Builds the system RS232 POS protocol dropdown with available modes.
        /// </summary>
        protected override void PopulateRs232PosProtocols()
        {
            Dictionary<int, string> posProtocols = new Dictionary<int, string>();
            posProtocols.Add(1, "Probridge");
            ConfigUtilities.BindComboBoxWithValues(
                comboBoxRs232PosProtocol, 
                posProtocols);
        }

        protected override void PopulateRs232DropDowns()
        {
            base.PopulateRs232DropDowns();
            // Bulk-blank pages leave the POS text checkbox as the base set it.
            if (_mode != ConfigMode.BulkBlank)
            {
                checkBoxRs232PosTextOverlayEnable.Visible = true;
                checkBoxRs232PosTextOverlayEnable.Enabled = true;
                checkBoxRs232PosTextOverlayEnable.Text =
                    CoordinatorText.GetText(TextId.HikvisionDeviceSystemCheckboxEnableTextInsertion);
            }
        }

        protected override void LoadStateSerial()
        {
            base.LoadStateSerial();
            // EnablePos is numeric; any nonzero value checks the box.
            ConfigUtilities.SetValue(
                checkBoxRs232PosTextOverlayEnable,
                Convert.ToBoolean(_deviceState.System.EnablePos));
        }

        protected override void SaveStateSerial()
        {
            base.SaveStateSerial();
            // Saved back as a 16-bit number, so a checked box is stored as 1 and an unchecked one
            // as 0.
            _deviceState.System.EnablePos =
                Convert.ToInt16(
                    ConfigUtilities.GetValue(checkBoxRs232PosTextOverlayEnable));
        }

        /// <summary>
        /// Change event handler for the DST auto adjustment checkbox.
        /// </summary>
        private void chkAutoDst_CheckedChanged(object sender, EventArgs e)
        {
            // Auto adjust and manual DST exclude each other. The manual state is saved before it
            // is forced off, so unchecking auto brings it back.
            if (chkAutoDst.Checked)
            {
                _previousStateDstEnable = checkBoxDstEnable.Checked;
                checkBoxDstEnable.Checked = false;
                checkBoxDstEnable.Enabled = false;
                EnableDSTControls(false);
            }
            else
            {
                checkBoxDstEnable.Checked = _previousStateDstEnable;
                checkBoxDstEnable.Enabled = true;
                EnableDSTControls(_previousStateDstEnable);
            }
        }

        protected override void LoadStateDst()
        {
            base.LoadStateDst();

            // Set after the base load, so when this changes the box the handler above records the
            // loaded manual DST state.
            ConfigUtilities.SetValue(
                chkAutoDst,
                _deviceState.System.DstAutoAdjust);

            // The time zone is loaded here, after DST, and saved in SaveStateDst.
            LoadStateTimeSettings();
        }

        protected override void SaveStateDst()
        {
            base.SaveStateDst();
            _deviceState.System.DstAutoAdjust = ConfigUtilities.GetValue(chkAutoDst);

            // With no zone selected, both offsets are cleared together and the split is skipped.
            if (comboBoxTimeZone.SelectedValue == null)
            {
                _deviceState.Network.NtpOffsetHours = null;
                _deviceState.Network.NtpOffsetMinutes = null;
                return;
            }

            int valHour;
            int valMin;
            // SelectedValue is the dictionary key, a boxed double; unboxing it as any other type
            // throws.
            double GMT = (double)comboBoxTimeZone.SelectedValue;
            // The sign is carried by the hour only: -3.5 gives -3 and 30, and 5.75 gives 5 and 45.
            GetGMT_H_Min(GMT, out valHour, out valMin);
            _deviceState.Network.NtpOffsetHours = valHour;
            _deviceState.Network.NtpOffsetMinutes = valMin;
        }

        /// <summary>
        /// Builds the gmt selection box drop down with the available time zones values.
        /// </summary>
        protected void PopulateGMToptions()
        {
            // Keys are offsets in hours, with fractions for half and quarter hours (5.75 is
            // +05:45). Integer keys widen to double, and a duplicate key throws on Add.
            Dictionary<double, string> timeZones = new Dictionary<double, string>();
            timeZones.Add(-12, "(GMT-12:00) International Date Line West");
            timeZones.Add(-11, "(GMT-11:00) Coordinated Universal Time-11");
            timeZones.Add(-10, "(GMT-10:00) Hawaii");
            timeZones.Add(-9, "(GMT-09:00) Alaska");
            timeZones.Add(-8, "(GMT-08:00) Pacific Time (US&Canada)");
            timeZones.Add(-7, "(GMT-07:00) Mountain Time (US&Canada)");
            timeZones.Add(-6, "(GMT-06:00) Central Time (US&Canada)");
            timeZones.Add(-5, "(GMT-05:00) Eastern Time (US&Canada)");
            timeZones.Add(-4.50, "(GMT-04:30) Caracas");
            timeZones.Add(-4, "(GMT-04:00) Atlantic Time (Canada)");
            timeZones.Add(-3.50, "(GMT-03:30) Newfoundland");
            timeZones.Add(-3, "(GMT-03:00) Brasilia, Greenland");
            timeZones.Add(-2, "(GMT-02:00) Mid-Atlantic");
            timeZones.Add(-1, "(GMT-01:00) Cape Verde Is, Azores");
            timeZones.Add(0, "(GMT+00:00) Dublin, Edinburgh, London");
            timeZones.Add(1, "(GMT+01:00) Amsterdam, Berlin, Rome, Paris");
            timeZones.Add(2, "(GMT+02:00) Athens, Jerusalem, Istanbul");
            timeZones.Add(3, "(GMT+03:00) Baghdad, Kuwait");
            timeZones.Add(3.50, "(GMT+03:30) Tehran");
            timeZones.Add(4, "(GMT+04:00) Moscow, St.Petersburg, Volgograd");
            timeZones.Add(4.50, "(GMT+04:30) Kabul");
            timeZones.Add(5, "(GMT+05:00) Islamabad, Karachi, Tashkent");
            timeZones.Add(5.50, "(GMT+05:30) Chennai, Mumbai, New Delhi");
            timeZones.Add(5.75, "(GMT+05:45) Kathmandu");
            timeZones.Add(6, "(GMT+06:00) Astana, Dhaka, Ekaterinburg");
            timeZones.Add(6.50, "(GMT+06:30) Yangon(Rangoon)");
            timeZones.Add(7, "(GMT+07:00) Bangkok, Hanoi, Jakarta");
            timeZones.Add(8, "(GMT+08:00) Beijing, Urumqi, Singapore");
            timeZones.Add(9, "(GMT+09:00) Seoul, Tokyo, Osaka, Sapporo");
            timeZones.Add(9.50, "(GMT+09:30) Adelaide, Darwin");
            timeZones.Add(10, "(GMT+10:00) Melbourne, Sydney, Canberra");
            timeZones.Add(11, "(GMT+11:00) Solomon Is, New Caledonia");
            timeZones.Add(12, "(GMT+12:00) Auckland, Wellington, Fiji");
            timeZones.Add(13, "(GMT+13:00) Nuku'alofa, Samoa");

            // Bound items are key/value pairs, so the text is shown and the offset is the selected
            // value.
            BindingSource bs = new BindingSource();
            bs.DataSource = timeZones;
            comboBoxTimeZone.DataSource = bs;
            comboBoxTimeZone.DisplayMember = "Value";
            comboBoxTimeZone.ValueMember = "Key";
        }

        /// <summary>
        /// Gets the time configuration from the device_state and updates the display.
        /// </summary>
        protected virtual void LoadStateTimeSettings()
        {
            groupTimeSetting.Enabled = false;
            // Rebinds the list on every load, replacing the previous DataSource.
            PopulateGMToptions();

            if (_deviceState.Network.NtpOffsetMinutes.HasValue)
            {
                // Minutes are stored unsigned and take the sign of the hours: -3 hours and 30
                // minutes give -3.5, and 9 and 30 give 9.5.
                double GMT =
                    (double)_deviceState.Network.NtpOffsetMinutes.Value / 60;
                if (_deviceState.Network.NtpOffsetHours < 0)
                {
                    GMT = _deviceState.Network.NtpOffsetHours.Value - GMT;
                }
                else
                {
                    GMT += _deviceState.Network.NtpOffsetHours.Value;
                }
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // base zone is set by hand next.
                comboBoxTimeZone.SelectedValue = GMT;
                _currentGMT = GMT;
            }
            else
            {
                // With no stored offset the selection is cleared and _currentGMT keeps its prior
                // value.
                ConfigUtilities.SetValue(
                    comboBoxTimeZone,
                    (int?)null);
            }

        }

        /// <summary>
        /// The event handler for the gmt combo box. Fires the code that updates the 
        /// datetimepicker based on the new value and importantly resets the
        /// _currentGMT value so the next time you switch GMT values it does the 
        /// correct calculation.
        /// </summary>
        private void comboBoxTimeZone_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only Discover mode shifts the shown device time with the zone.
            if (_mode == ConfigMode.Discover)
            {
                GMTChangeDateTime();
            }

            // Must follow the shift, which reads _currentGMT as the zone being left.
            _currentGMT = (double)comboBoxTimeZone.SelectedValue;
        }

        /// <summary>
        /// An AU gmt of +9.30 is currently broken down into 9 hours and 30 minutes.  
        /// This code breaks out the hours and minutes from the dropdown selection 
        /// for the gui display and also then again for the driver as other fields.
        /// </summary>
        /// <param name="value">The current combo box value</param>
        /// <param name="hour">out int that will contain the hours</param>
        /// <param name="min">out int that will contain the minutes</param>
        protected void GetGMT_H_Min(double value, out int hour, out int min)
        {
            min = 0;
            // The cast truncates toward zero, so -4.5 gives -4 hours and the minutes come back
            // positive (30). A zone between -1 and 0 would lose its sign; the list has none.
            hour = (int)value;
            double minTemp = (value - hour) * 60;
            min = (int)Math.Abs(minTemp);
        }

        /// <summary>
        /// This function will update the gui date time picker if the
        /// selected gmt is different from the previous gmt.  
        /// </summary>
        protected void GMTChangeDateTime()
        {
            int valHour, valMin, currHour, currMin;
            double GMT = (double)comboBoxTimeZone.SelectedValue;

            GetGMT_H_Min(GMT, out valHour, out valMin);
            GetGMT_H_Min(_currentGMT, out currHour, out currMin);

            // Hour and minute parts are subtracted separately. For example, 8 to 5 gives -3 hours,
            // so 3:00 is subtracted; -12 to 1 gives 13 hours, so 780 minutes are added.
            valHour = valHour - currHour;
            valMin = (GMT < 0 ? -valMin : valMin) - (_currentGMT < 0 ? -currMin : currMin);

            if (valHour < 0)
            {
                // -valMin may be negative here; TimeSpan folds it into the total.
                TimeSpan time = new TimeSpan(Math.Abs(valHour), -valMin, 0);
                dateTimePickerDeviceTime.Value = dateTimePickerDeviceTime.Value.Subtract(time);
            }
            else
            {
                valMin += valHour * 60;
                dateTimePickerDeviceTime.Value = dateTimePickerDeviceTime.Value.AddMinutes(valMin);
            }

            // The text is refreshed from the new Value as well.
            dateTimePickerDeviceTime.Text = dateTimePickerDeviceTime.Value.ToString();
        }
    }
}
