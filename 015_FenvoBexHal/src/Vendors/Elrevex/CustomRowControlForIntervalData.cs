using System;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// One interval row of an SVR schedule: row number, week days (1 = Sunday ... 7 = Saturday) and start/end time.
    /// </summary>
    public class CustomRowControlForIntervalData : UserControl
    {
        private readonly SvrDriver _driver;
        private readonly Label labelRowNumber = new Label();
        private readonly CheckBox[] checkBoxDays = new CheckBox[7];
        private readonly DateTimePicker dateTimePickerStart = new DateTimePicker();
        private readonly DateTimePicker dateTimePickerEnd = new DateTimePicker();
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        private LnrApi.TimeZonesTypeTZInterval _interval = new LnrApi.TimeZonesTypeTZInterval();

        public CustomRowControlForIntervalData(SvrDriver driver)
        {
            _driver = driver;
            Height = 26;
            Dock = DockStyle.Top;
            labelRowNumber.SetBounds(0, 4, 30, 20);
            Controls.Add(labelRowNumber);
            string[] days = { "Su", "Mo", "Tu", "We", "Th", "Fr", "Sa" };
            for (int i = 0; i < 7; i++)
            {
                checkBoxDays[i] = new CheckBox { Text = days[i] };
                checkBoxDays[i].SetBounds(30 + i * 45, 2, 45, 22);
                Controls.Add(checkBoxDays[i]);
            }
            foreach (var picker in new[] { dateTimePickerStart, dateTimePickerEnd })
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = "HH:mm";
                picker.ShowUpDown = true;
                picker.Value = DateTime.Today;
            }
            dateTimePickerStart.SetBounds(350, 2, 70, 22);
            dateTimePickerEnd.SetBounds(430, 2, 70, 22);
            Controls.Add(dateTimePickerStart);
            Controls.Add(dateTimePickerEnd);
        }

        public string RowNumber
        {
            get { return labelRowNumber.Text; }
            set { labelRowNumber.Text = value; }
        }

        public bool AnyDaysChecked
        {
            get { return checkBoxDays.Any(checkBox => checkBox.Checked); }
        }

        /// <summary>
        /// The end time must come after the start time (an end of 00:00 means midnight).
        /// </summary>
        public bool IsValid
        {
            get
            {
                errorProvider.Clear();
                var start = dateTimePickerStart.Value.TimeOfDay;
                var end = dateTimePickerEnd.Value.TimeOfDay;
                if (end == TimeSpan.Zero || end > start) return true;
                errorProvider.SetError(dateTimePickerEnd, "End time must be after start time");
                return false;
            }
        }

        public LnrApi.TimeZonesTypeTZInterval Interval
        {
            get
            {
                _interval.WeekDays = string.Concat(Enumerable.Range(0, 7).Where(i => checkBoxDays[i].Checked).Select(i => (i + 1).ToString()));
                _interval.StartTime = DateTime.MinValue.Add(dateTimePickerStart.Value.TimeOfDay);
                _interval.EndTime = DateTime.MinValue.Add(dateTimePickerEnd.Value.TimeOfDay);
                return _interval;
            }
            set
            {
                _interval = value;
                for (int i = 0; i < 7; i++)
                {
                    checkBoxDays[i].Checked = (value.WeekDays ?? string.Empty).Contains((i + 1).ToString());
                }
                dateTimePickerStart.Value = DateTime.Today.Add(value.StartTime.TimeOfDay);
                dateTimePickerEnd.Value = DateTime.Today.Add(value.EndTime.TimeOfDay);
            }
        }
    }
}
