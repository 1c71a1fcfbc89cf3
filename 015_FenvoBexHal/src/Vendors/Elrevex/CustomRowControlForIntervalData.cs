/*
 * Shows and edits one schedule interval as a row of controls: a row-number label, seven week-day
 * check boxes, start and end time pickers and, only when built with the parameterless constructor,
 * eight holiday check boxes H1 to H8. The Interval property converts between these controls and a
 * LnrApi.TimeZonesTypeTZInterval. Its setter fills the controls from the object it is given. Its
 * getter writes the current control state back into that same object and returns it. IsValid
 * checks the time pair and marks the end picker when the pair fails.
 */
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
        /// <summary>
        /// Index 0 is Sunday and index 6 is Saturday; Interval encodes index i as the digit i + 1.
        /// </summary>
        private readonly CheckBox[] checkBoxDays = new CheckBox[7];
        private readonly DateTimePicker dateTimePickerStart = new DateTimePicker();
        private readonly DateTimePicker dateTimePickerEnd = new DateTimePicker();
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        /// <summary>
        /// Every constructor creates these boxes, but only the parameterless one places them on the
        /// row; the CheckboxHn and IsHnChecked properties read and write them either way.
        /// </summary>
        private readonly CheckBox[] checkBoxHolidays = new CheckBox[8];
        /// <summary>
        /// Kept from Interval set to Interval get so the getter updates the object it was handed,
        /// and members this row does not show, such as ExtraDays, survive the round trip; a row
        /// whose Interval was never set starts from an empty interval.
        /// </summary>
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
            // Both pickers show only hours and minutes with spin buttons; their date part is today
            // and is never read, because every reader takes TimeOfDay.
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
            for (int i = 0; i < 8; i++)
            {
                checkBoxHolidays[i] = new CheckBox { Text = "H" + (i + 1) };
                checkBoxHolidays[i].SetBounds(510 + i * 40, 2, 40, 22);
            }
        }

        /// <summary>
        /// The row of the recorder-state schedules screen: it also shows the holidays H1 to H8.
        /// </summary>
        public CustomRowControlForIntervalData() : this(null)
        {
            // The chained constructor has already built the H1 to H8 boxes, so adding them here is
            // all that separates this row from the driver row.
            Controls.AddRange(checkBoxHolidays);
        }

        /// <summary>
        /// Start and end as "HH:mm" text.
        /// </summary>
        public string StartTime
        {
            get { return dateTimePickerStart.Value.ToString("HH:mm"); }
            // Accepts any text DateTime.Parse accepts but keeps only its time of day on today's
            // date, so "07:30" sets 07:30 today; text that does not parse throws FormatException
            // and null throws ArgumentNullException.
            set { dateTimePickerStart.Value = DateTime.Today.Add(DateTime.Parse(value).TimeOfDay); }
        }

        public string EndTime
        {
            get { return dateTimePickerEnd.Value.ToString("HH:mm"); }
            set { dateTimePickerEnd.Value = DateTime.Today.Add(DateTime.Parse(value).TimeOfDay); }
        }

        public bool IsSunChecked { get { return checkBoxDays[0].Checked; } set { checkBoxDays[0].Checked = value; } }
        public bool IsMonChecked { get { return checkBoxDays[1].Checked; } set { checkBoxDays[1].Checked = value; } }
        public bool IsTueChecked { get { return checkBoxDays[2].Checked; } set { checkBoxDays[2].Checked = value; } }
        public bool IsWedChecked { get { return checkBoxDays[3].Checked; } set { checkBoxDays[3].Checked = value; } }
        public bool IsThuChecked { get { return checkBoxDays[4].Checked; } set { checkBoxDays[4].Checked = value; } }
        public bool IsFriChecked { get { return checkBoxDays[5].Checked; } set { checkBoxDays[5].Checked = value; } }
        public bool IsSatChecked { get { return checkBoxDays[6].Checked; } set { checkBoxDays[6].Checked = value; } }

        public CheckBox CheckboxH1 { get { return checkBoxHolidays[0]; } }
        public CheckBox CheckboxH2 { get { return checkBoxHolidays[1]; } }
        public CheckBox CheckboxH3 { get { return checkBoxHolidays[2]; } }
        public CheckBox CheckboxH4 { get { return checkBoxHolidays[3]; } }
        public CheckBox CheckboxH5 { get { return checkBoxHolidays[4]; } }
        public CheckBox CheckboxH6 { get { return checkBoxHolidays[5]; } }
        public CheckBox CheckboxH7 { get { return checkBoxHolidays[6]; } }
        public CheckBox CheckboxH8 { get { return checkBoxHolidays[7]; } }

        public bool IsH1Checked { get { return checkBoxHolidays[0].Checked; } set { checkBoxHolidays[0].Checked = value; } }
        public bool IsH2Checked { get { return checkBoxHolidays[1].Checked; } set { checkBoxHolidays[1].Checked = value; } }
        public bool IsH3Checked { get { return checkBoxHolidays[2].Checked; } set { checkBoxHolidays[2].Checked = value; } }
        public bool IsH4Checked { get { return checkBoxHolidays[3].Checked; } set { checkBoxHolidays[3].Checked = value; } }
        public bool IsH5Checked { get { return checkBoxHolidays[4].Checked; } set { checkBoxHolidays[4].Checked = value; } }
        public bool IsH6Checked { get { return checkBoxHolidays[5].Checked; } set { checkBoxHolidays[5].Checked = value; } }
        public bool IsH7Checked { get { return checkBoxHolidays[6].Checked; } set { checkBoxHolidays[6].Checked = value; } }
        public bool IsH8Checked { get { return checkBoxHolidays[7].Checked; } set { checkBoxHolidays[7].Checked = value; } }

        public string RowNumber
        {
            get { return labelRowNumber.Text; }
            set { labelRowNumber.Text = value; }
        }

        public bool AnyDaysChecked
        {
            // True when at least one of the seven week-day boxes is ticked; the holiday boxes are
            // not counted.
            get { return checkBoxDays.Any(checkBox => checkBox.Checked); }
        }

        /// <summary>
        /// The end time must come after the start time (an end of 00:00 means midnight).
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Clears the marker from an earlier check first, so a row that has become valid
                // loses its error icon.
                errorProvider.Clear();
                var start = dateTimePickerStart.Value.TimeOfDay;
                var end = dateTimePickerEnd.Value.TimeOfDay;
                // Only times of day are compared. An end of 00:00 always passes, otherwise the end
                // must be strictly later: 08:00 to 08:00 fails, 22:00 to 00:00 passes.
                if (end == TimeSpan.Zero || end > start) return true;
                errorProvider.SetError(dateTimePickerEnd, "End time must be after start time");
                return false;
            }
        }

        public LnrApi.TimeZonesTypeTZInterval Interval
        {
            get
            {
                // Builds the day string from the ticked boxes in order: Monday, Wednesday and
                // Friday give "246", and no ticked box gives an empty string.
                _interval.WeekDays = string.Concat(Enumerable.Range(0, 7).Where(i => checkBoxDays[i].Checked).Select(i => (i + 1).ToString()));
                // Puts the time on DateTime.MinValue so that only the time of day carries meaning;
                // the serializer writes these members as XML time values.
                _interval.StartTime = DateTime.MinValue.Add(dateTimePickerStart.Value.TimeOfDay);
                _interval.EndTime = DateTime.MinValue.Add(dateTimePickerEnd.Value.TimeOfDay);
                return _interval;
            }
            set
            {
                // The incoming object is kept, not copied, so a later get writes into the instance
                // the caller holds.
                _interval = value;
                for (int i = 0; i < 7; i++)
                {
                    // A day is ticked when its digit occurs anywhere in WeekDays, so the order of
                    // the digits does not matter; a null WeekDays clears all seven boxes and
                    // digits outside 1 to 7 tick nothing.
                    checkBoxDays[i].Checked = (value.WeekDays ?? string.Empty).Contains((i + 1).ToString());
                }
                // The date part of the incoming times is dropped; only the time of day is shown,
                // on today's date.
                dateTimePickerStart.Value = DateTime.Today.Add(value.StartTime.TimeOfDay);
                dateTimePickerEnd.Value = DateTime.Today.Add(value.EndTime.TimeOfDay);
            }
        }
    }
}
