using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One row of the holidays dialog: enabled, name, mode (by date or by week) and, for a holiday
    /// by date, its start and end dates. HolidayDisplay gives the holiday with the row's values.
    /// </summary>
    public partial class HolidayParam : UserControl
    {
        private HikvisionStateDeviceHoliday _holiday = new HikvisionStateDeviceHoliday();

        public HolidayParam(string index)
        {
            InitializeComponent();
            labelIndex.Text = index;
            var modes = new Dictionary<int, string>();
            modes.Add(0, "By date");
            modes.Add(1, "By week");
            ConfigUtilities.BindComboBoxWithValues(comboBoxMode, modes);
        }

        public HikvisionStateDeviceHoliday HolidayDisplay
        {
            get
            {
                _holiday.EnableHoliday = ConfigUtilities.GetValue(checkBoxEnable);
                _holiday.HolidayName = ConfigUtilities.GetValue(textBoxName);
                _holiday.HolidayMode = ConfigUtilities.GetValue(comboBoxMode);
                // The week fields of a holiday by week are kept as the device gave them.
                if (_holiday.HolidayMode == 0)
                {
                    _holiday.HolidayStartYear = dateTimePickerStart.Value.Year;
                    _holiday.HolidayStartMonth = dateTimePickerStart.Value.Month;
                    _holiday.HolidayStartDay = dateTimePickerStart.Value.Day;
                    _holiday.HolidayEndYear = dateTimePickerEnd.Value.Year;
                    _holiday.HolidayEndMonth = dateTimePickerEnd.Value.Month;
                    _holiday.HolidayEndDay = dateTimePickerEnd.Value.Day;
                }
                return _holiday;
            }
            set
            {
                _holiday = value ?? new HikvisionStateDeviceHoliday();
                ConfigUtilities.SetValue(checkBoxEnable, _holiday.EnableHoliday);
                ConfigUtilities.SetValue(textBoxName, _holiday.HolidayName);
                ConfigUtilities.SetValue(comboBoxMode, _holiday.HolidayMode);
                ConfigUtilities.SetValue(dateTimePickerStart, ToDate(_holiday.HolidayStartYear, _holiday.HolidayStartMonth, _holiday.HolidayStartDay));
                ConfigUtilities.SetValue(dateTimePickerEnd, ToDate(_holiday.HolidayEndYear, _holiday.HolidayEndMonth, _holiday.HolidayEndDay));
            }
        }

        /// <summary>
        /// The date of the fields, or null when they do not make a date.
        /// </summary>
        private static DateTime? ToDate(int? year, int? month, int? day)
        {
            if (year == null || month == null || day == null)
                return null;
            if (year < 1 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year.Value, month.Value))
                return null;
            return new DateTime(year.Value, month.Value, day.Value);
        }
    }
}
