/*
 * Edits the recording schedule held in a Tvr20StateDevice through a Windows Forms dialog with
 * weekend, weekday daytime, weekday nighttime and holiday sections. The constructor fills the
 * selection lists, loads each section from DeviceState.RecordingSchedule and from one of thirty
 * holiday slots, and then enables only the holiday inputs that the loaded occurrence uses.
 * Framerate lists are rebuilt from the section's resolution index and the device's video standard,
 * so a section's resolution must be selected before its framerates are looked up. SaveData writes
 * the controls back into the same objects. Holiday edits are also written into a slot each time
 * the user moves to another slot, and snapshots taken at each move are copied back when the dialog
 * closes without OK.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Works on the caller's device state in place: the load methods read from it and the save
    /// methods write into it, so the caller sees the results through the object it passed to the
    /// constructor.
    /// </summary>
    public class RecordingScheduleForm : Form
    {
        /// <summary>
        /// Holds the device whose schedule, holiday slots and video standard the form reads and
        /// writes. The constructor sets it before any load step runs.
        /// </summary>
        private Tvr20StateDevice _deviceState;

        /// <summary>
        /// Maps each record mode label to its enum value. All four record mode comboboxes bind to
        /// this one dictionary, and the lookups between enum values and selected items search it.
        /// </summary>
        private Dictionary<string, Tvr20Enums.RecordMode> _recordMode =
            new Dictionary<string, Tvr20Enums.RecordMode>();

        /// <summary>
        /// Maps each resolution label to its enum value. A resolution combobox's SelectedIndex is
        /// its position in this list, and the framerate lists are chosen by that index, so the
        /// order in which entries are added matters.
        /// </summary>
        private Dictionary<string, Tvr20Enums.Resolution> _resolution =
            new Dictionary<string, Tvr20Enums.Resolution>();

        /// <summary>
        /// Maps each occurrence label to its enum value, so the occurrence combobox's SelectedValue
        /// is the enum value itself.
        /// </summary>
        private Dictionary<string, Tvr20Enums.HolidayOccurrence> _holidayOccurence =
            new Dictionary<string, Tvr20Enums.HolidayOccurrence>();

        /// <summary>
        /// Maps the ordinal labels to DayOfMonth values for the holiday day-of-month combobox.
        /// </summary>
        private Dictionary<string, Tvr20Enums.DayOfMonth> _dayOfMonth =
            new Dictionary<string, Tvr20Enums.DayOfMonth>();

        /// <summary>
        /// Holds the slot number whose values the holiday controls show right now. The slot switch
        /// handler needs it because NumericUpDown.Value already holds the new number by the time
        /// ValueChanged fires.
        /// </summary>
        private decimal _shownHolidayNumber;

        // Each holiday stored on a holiday switch, with its values from before; Cancel puts them back.
        private readonly List<KeyValuePair<StateDeviceHoliday, StateDeviceHoliday>> _holidaysBeforeSwitch =
            new List<KeyValuePair<StateDeviceHoliday, StateDeviceHoliday>>();

        /// <summary>
        /// Holds designer components for disposal. Dispose only touches it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label labelWeekendStart;
        private ComboBox comboBoxWeekendStart;
        private NumericUpDown numericUpDownWeekendStartHour;
        private Label labelWeekendStartTimeSeparator;
        private Label labelWeekendEndTimeSeparator;
        private NumericUpDown numericUpDownWeekendStartMinute;
        private Label labelWeekendEnd;
        private ComboBox comboBoxWeekendEnd;
        private NumericUpDown numericUpDownWeekendEndMinute;
        private NumericUpDown numericUpDownWeekendEndHour;
        private Label labelDaytimeStart;
        private Label labelDaytimeEnd;
        private NumericUpDown numericUpDownDaytimeStartMinute;
        private Label labelDaytimeStartTimeSeparator;
        private NumericUpDown numericUpDownDaytimeStartHour;
        private NumericUpDown numericUpDownDaytimeEndMinute;
        private Label labelDaytimeEndTimeSeparator;
        private NumericUpDown numericUpDownDaytimeEndHour;
        private Label labelWeekendRecordMode;
        private GroupBox groupBoxWeekend;
        private ComboBox comboBoxWeekendRecordMode;
        private GroupBox groupBoxWeekday;
        private ComboBox comboBoxWeekdayNighttimeRecordMode;
        private ComboBox comboBoxWeekdayDayRecordMode;
        private Label labelWeekdayNightRecordMode;
        private Label labelWeekdayDayRecordMode;
        private ComboBox comboBoxWeekendResolution;
        private Label labelWeekendResolution;
        private GroupBox groupBoxNighttime;
        private GroupBox groupBoxDaytime;
        private ComboBox comboBoxWeekdayDayResolution;
        private Label labelWeekdayDayResolution;
        private GroupBox groupBoxHolidaySettings;
        private ComboBox comboBoxHolidayResolution;
        private Label labelHolidayResolution;
        private ComboBox comboBoxHolidayRecordMode;
        private Label labelHolidayRecordMode;
        private Label labelWeekdayNightResolution;
        private ComboBox comboBoxWeekdayNighttimeResolution;
        private ComboBox comboBoxWeekendFramerateOnAlarm;
        private Label labelWeekendFramerateOnAlarm;
        private ComboBox comboBoxWeekendFramerateOnEvent;
        private Label labelWeekendFramerateOnEvent;
        private ComboBox comboBoxWeekdayNighttimeFramerateOnAlarm;
        private Label labelWeekdayNighttimeFramerateOnAlarm;
        private ComboBox comboBoxWeekdayNighttimeFramerateOnEvent;
        private Label labelWeekdayNighttimeFramerateOnEvent;
        private ComboBox comboBoxWeekdayDaytimeFramerateOnAlarm;
        private Label labelWeekdayDaytimeFramerateOnAlarm;
        private ComboBox comboBoxWeekdayDaytimeFramerateOnEvent;
        private Label labelWeekdayDaytimeFramerateOnEvent;
        private ComboBox comboBoxHolidayFramerateOnAlarm;
        private Label labelHolidayFramerateOnAlarm;
        private ComboBox comboBoxHolidayFramerateOnEvent;
        private Label labelHolidayFramerateOnEvent;
        private CheckBox checkBoxWeekendRecordAudio;
        private CheckBox checkBoxWeekdayNightRecordAudio;
        private CheckBox checkBoxWeekdayDayRecordAudio;
        private CheckBox checkBoxHolidayRecordAudio;
        private Button buttonOk;
        private Button buttonCancel;
        private GroupBox groupBoxHoliday;
        private Label labelHolidayDate;
        /// <summary>
        /// Supplies the full date for a holiday that occurs once.
        /// </summary>
        private DateTimePicker dateTimePickerHoliday;
        private ComboBox comboBoxHolidayOccurrence;
        private Label labelHolidayOccurrence;
        /// <summary>
        /// Selects which of the thirty holiday slots is being edited; its range of 1 to 30 matches
        /// the cases in SelectedHoliday.
        /// </summary>
        private NumericUpDown numericUpDownHoliday;
        private Label labelHoliday;
        /// <summary>
        /// Lists the ordinals from _dayOfMonth for an On day holiday.
        /// </summary>
        private ComboBox comboBoxHolidayDayOfMonth;
        private Label labelHolidayDayOfMonth;
        private NumericUpDown numericUpDownHolidayDay;
        private Label labelHolidayDay;
        /// <summary>
        /// Lists CalendarMonth names; its SelectedIndex is the month number stored in the Annually
        /// and On day strings.
        /// </summary>
        private ComboBox comboBoxHolidayMonth;
        private Label labelHolidayMonth;
        private Label labelHolidayDayOfWeek;
        /// <summary>
        /// Lists the names of Tvr20Enums.DayOfWeek; its SelectedIndex is the last part of the On
        /// day string.
        /// </summary>
        private ComboBox comboBoxHolidayDayOfWeek;

        /// <summary>
        /// Gives the form's methods the device they work on. The save methods skip their section
        /// when this value or its RecordingSchedule is null, but the load methods and the framerate
        /// lookup dereference it without a check.
        /// </summary>
        public Tvr20StateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        /// <summary>
        /// Returns the device's holiday object for the slot number shown in numericUpDownHoliday.
        /// With the control's range of 1 to 30 one of the thirty cases always matches. The last
        /// line returns a new object that is not attached to DeviceState, so any write made through
        /// it would be lost.
        /// </summary>
        private StateDeviceHoliday SelectedHoliday
        {
            get
            {
                // Compares the decimal Value with each slot number in turn. For example, a value
                // of 3 skips the first two checks and returns Holiday3.
                if (numericUpDownHoliday.Value == 1)
                    return DeviceState.Holiday1;

                if (numericUpDownHoliday.Value == 2)
                    return DeviceState.Holiday2;

                if (numericUpDownHoliday.Value == 3)
                    return DeviceState.Holiday3;

                if (numericUpDownHoliday.Value == 4)
                    return DeviceState.Holiday4;

                if (numericUpDownHoliday.Value == 5)
                    return DeviceState.Holiday5;

                if (numericUpDownHoliday.Value == 6)
                    return DeviceState.Holiday6;

                if (numericUpDownHoliday.Value == 7)
                    return DeviceState.Holiday7;

                if (numericUpDownHoliday.Value == 8)
                    return DeviceState.Holiday8;

                if (numericUpDownHoliday.Value == 9)
                    return DeviceState.Holiday9;

                if (numericUpDownHoliday.Value == 10)
                    return DeviceState.Holiday10;

                if (numericUpDownHoliday.Value == 11)
                    return DeviceState.Holiday11;

                if (numericUpDownHoliday.Value == 12)
                    return DeviceState.Holiday12;

                if (numericUpDownHoliday.Value == 13)
                    return DeviceState.Holiday13;

                if (numericUpDownHoliday.Value == 14)
                    return DeviceState.Holiday14;

                if (numericUpDownHoliday.Value == 15)
                    return DeviceState.Holiday15;

                if (numericUpDownHoliday.Value == 16)
                    return DeviceState.Holiday16;

                if (numericUpDownHoliday.Value == 17)
                    return DeviceState.Holiday17;

                if (numericUpDownHoliday.Value == 18)
                    return DeviceState.Holiday18;

                if (numericUpDownHoliday.Value == 19)
                    return DeviceState.Holiday19;

                if (numericUpDownHoliday.Value == 20)
                    return DeviceState.Holiday20;

                if (numericUpDownHoliday.Value == 21)
                    return DeviceState.Holiday21;

                if (numericUpDownHoliday.Value == 22)
                    return DeviceState.Holiday22;

                if (numericUpDownHoliday.Value == 23)
                    return DeviceState.Holiday23;

                if (numericUpDownHoliday.Value == 24)
                    return DeviceState.Holiday24;

                if (numericUpDownHoliday.Value == 25)
                    return DeviceState.Holiday25;

                if (numericUpDownHoliday.Value == 26)
                    return DeviceState.Holiday26;

                if (numericUpDownHoliday.Value == 27)
                    return DeviceState.Holiday27;

                if (numericUpDownHoliday.Value == 28)
                    return DeviceState.Holiday28;

                if (numericUpDownHoliday.Value == 29)
                    return DeviceState.Holiday29;

                if (numericUpDownHoliday.Value == 30)
                    return DeviceState.Holiday30;

                return new StateDeviceHoliday();
            }
        }

        /// <summary>
        /// Runs the start-up steps in a fixed order. The controls must exist before anything binds
        /// to them. The dictionaries and data sources must be filled before LoadData looks up items
        /// in them. LoadHolidayData must set the occurrence before SetStateOnHolidayControls reads
        /// it.
        /// </summary>
        public RecordingScheduleForm(Tvr20StateDevice deviceState)
        {
            // Creates the controls and wires their events. SelectionChangeCommitted only fires on
            // user changes, so the programmatic selections made during loading do not trigger the
            // resolution or occurrence handlers.
            InitializeComponent();

            DeviceState = deviceState;
            // Must run only once per form, because Dictionary.Add throws on a label that is
            // already present.
            InitializeComboboxes();

            // Replaces the designer's fixed English captions with localized texts. It has to run
            // after InitializeComponent has created the controls.
            LocalizeControls();
            LoadData();
            SetStateOnHolidayControls();
            // Records slot 1, the designer's starting value, as the shown slot. The first slot
            // switch then saves the controls into the right holiday.
            _shownHolidayNumber = numericUpDownHoliday.Value;
        }

        /// <summary>
        /// Looks up each caption through CoordinatorText by TextId. The four sections reuse the
        /// same Start, End, Record Mode, Resolution, Framerate and Audio text ids, so a change to
        /// one of those texts shows in every section.
        /// </summary>
        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleCaptionRecordingSchedule);

            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);

            groupBoxWeekend.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleGroupboxWeekend);
            groupBoxWeekday.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleGroupboxWeekday);
            groupBoxDaytime.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleGroupboxWeekdayDaytime);
            groupBoxNighttime.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleGroupboxWeekdayNighttime);
            groupBoxHolidaySettings.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleGroupboxHolidaySettings);

            labelWeekendStart.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelStart);
            labelWeekendEnd.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelEnd);
            labelWeekendRecordMode.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelRecordMode);
            labelWeekendResolution.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelResolution);
            labelWeekendFramerateOnEvent.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnEvent);
            labelWeekendFramerateOnAlarm.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnAlarm);
            checkBoxWeekendRecordAudio.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleCheckboxAudio);

            labelDaytimeStart.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelStart);
            labelDaytimeEnd.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelEnd);
            labelWeekdayDayRecordMode.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelRecordMode);
            labelWeekdayDayResolution.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelResolution);
            labelWeekdayDaytimeFramerateOnEvent.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnEvent);
            labelWeekdayDaytimeFramerateOnAlarm.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnAlarm);
            checkBoxWeekdayDayRecordAudio.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleCheckboxAudio);

            labelWeekdayNightRecordMode.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelRecordMode);
            labelWeekdayNightResolution.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelResolution);
            labelWeekdayNighttimeFramerateOnEvent.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnEvent);
            labelWeekdayNighttimeFramerateOnAlarm.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnAlarm);
            checkBoxWeekdayNightRecordAudio.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleCheckboxAudio);

            labelHolidayRecordMode.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelRecordMode);
            labelHolidayResolution.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelResolution);
            labelHolidayFramerateOnEvent.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnEvent);
            labelHolidayFramerateOnAlarm.Text =
                CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelFramerateOnAlarm);
            checkBoxHolidayRecordAudio.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleCheckboxAudio);

            groupBoxHoliday.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleGroupboxHoliday);
            labelHoliday.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHoliday);
            labelHolidayOccurrence.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHolidayOccurrence);
            labelHolidayDate.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHolidayDate);
            labelHolidayMonth.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHolidayMonth);
            labelHolidayDay.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHolidayDay);
            labelHolidayDayOfMonth.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHolidayDayOfMonth);
            labelHolidayDayOfWeek.Text = CoordinatorText.GetText(TextId.EverfocusTvr20ScheduleLabelHolidayDayOfWeek);
        }

        /// <summary>
        /// Loads each section from the device state. The holiday settings come before the slot
        /// data, and every section sets its resolution before building its framerate lists.
        /// </summary>
        private void LoadData()
        {
            LoadWeekendData();
            LoadWeekdayDaytimeData();
            LoadWeekdayNighttimeData();
            LoadHolidaySettingsData();
            LoadHolidayData();
        }

        /// <summary>
        /// Shows the slot chosen in numericUpDownHoliday. The occurrence is selected first, and
        /// then only the date string that matches that occurrence is parsed into its controls. The
        /// inputs for the other occurrences keep whatever they showed before.
        /// </summary>
        private void LoadHolidayData()
        {
            if (SelectedHoliday == null)
                return;

            // With no stored occurrence, index -1 clears the selection. SetStateOnHolidayControls
            // then treats the slot as Never and disables every date input.
            if (!SelectedHoliday.Occurrence.HasValue)
                comboBoxHolidayOccurrence.SelectedIndex = -1;
            else
                comboBoxHolidayOccurrence.SelectedValue = SelectedHoliday.Occurrence;

            // Uses the same colon that SaveHolidayData puts between the parts, so each stored
            // string splits back into the values it was written from.
            var separator = new[] {':'};

            if (SelectedHoliday.Occurrence != null)
                switch (SelectedHoliday.Occurrence.Value)
                {
                    case Tvr20Enums.HolidayOccurrence.Once:
                        // Expects year, zero-based month and day, such as "Y:2:14". With a count
                        // of 3, anything after the second colon stays in the third part, so a
                        // fourth part makes the day parse fail and the picker keeps its value.
                        var octorbeOnce = SelectedHoliday.OnceDate.Split(separator, 3);
                        int year;
                        int month;
                        int day;

                        // Stops at the first part that is not an integer and leaves the date
                        // picker as it was.
                        if (!int.TryParse(octorbeOnce[0], out year))
                            break;

                        if (!int.TryParse(octorbeOnce[1], out month))
                            break;

                        if (!int.TryParse(octorbeOnce[2], out day))
                            break;

                        // Adds one because the stored month is zero-based while DateTime counts
                        // from 1. A stored 2 becomes month 3, matching the Month - 1 that
                        // SaveHolidayData writes.
                        dateTimePickerHoliday.Value = new DateTime(year, month + 1, day);

                        break;

                    case Tvr20Enums.HolidayOccurrence.Anually:

                        // Expects a month index and a day, such as "0:5". The month index selects
                        // the CalendarMonth entry at that position, and the day goes into
                        // numericUpDownHolidayDay.
                        var octorbeAnnually = SelectedHoliday.AnuallyDate.Split(separator, 2);
                        // Each part is checked on its own, so a valid month is still shown when
                        // the day part fails to parse.
                        if (int.TryParse(octorbeAnnually[0], out month))
                            comboBoxHolidayMonth.SelectedIndex = month;

                        if (!int.TryParse(octorbeAnnually[1], out day))
                            break;
                        ConfigUtilities.SetValue(numericUpDownHolidayDay, day);

                        break;

                    case Tvr20Enums.HolidayOccurrence.OnDay:

                        // Expects month index, day-of-month index and day-of-week index, in the
                        // same order that SaveHolidayData writes them. For example, "1:4:0"
                        // selects the second month, the fifth ordinal and the first day-of-week
                        // name.
                        var onDay = SelectedHoliday.OnDayDate.Split(separator, 3);

                        if (int.TryParse(onDay[0], out month))
                            comboBoxHolidayMonth.SelectedIndex = month;

                        int dayWeek;
                        // Puts the second part into the day-of-month combobox, whatever the local
                        // variable is named.
                        if (int.TryParse(onDay[1], out dayWeek))
                            comboBoxHolidayDayOfMonth.SelectedIndex = dayWeek;

                        int dayMonth;
                        // Puts the third part into the day-of-week combobox, which is the last
                        // value SaveHolidayData appends.
                        if (int.TryParse(onDay[2], out dayMonth))
                            comboBoxHolidayDayOfWeek.SelectedIndex = dayMonth;

                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Loads the holiday recording settings. Resolution is selected before
        /// InitializeComboboxFramerateHoliday, because that method builds the framerate items from
        /// the resolution combobox's SelectedIndex.
        /// </summary>
        private void LoadHolidaySettingsData()
        {
            // Finds the dictionary entry whose enum value matches the stored mode. SelectedItem
            // then selects the bound item that equals that key/value pair.
            comboBoxHolidayRecordMode.SelectedItem =
                GetRecordModeFromEnum(DeviceState.RecordingSchedule.HolidayRecordMode);
            comboBoxHolidayResolution.SelectedItem =
                GetResolutionFromEnum(DeviceState.RecordingSchedule.HolidayResolution);
            InitializeComboboxFramerateHoliday();
            // Turns the stored framerate key into the pair held in the freshly built item list.
            // The pairs are structs compared by value, so a newly built list still matches the
            // items in the combobox. A null or unlisted key yields the default pair, which matches
            // no listed item.
            comboBoxHolidayFramerateOnEvent.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.HolidayFramerateOnEvent,
                    GetFrameratesAccordingToResolution(comboBoxHolidayResolution.SelectedIndex));
            comboBoxHolidayFramerateOnAlarm.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.HolidayFramerateOnAlarm,
                    GetFrameratesAccordingToResolution(comboBoxHolidayResolution.SelectedIndex));
            ConfigUtilities.SetValue(checkBoxHolidayRecordAudio, DeviceState.RecordingSchedule.HolidayRecordAudio);
        }

        /// <summary>
        /// Loads the weekday nighttime settings in the same order as the other sections: mode,
        /// resolution, framerate list, framerate selections, audio.
        /// </summary>
        private void LoadWeekdayNighttimeData()
        {
            comboBoxWeekdayNighttimeRecordMode.SelectedItem =
                GetRecordModeFromEnum(DeviceState.RecordingSchedule.WeekdayNightRecordMode);
            comboBoxWeekdayNighttimeResolution.SelectedItem =
                GetResolutionFromEnum(DeviceState.RecordingSchedule.WeekdayNightResolution);
            InitializeComboboxFramerateWeekdayNight();
            comboBoxWeekdayNighttimeFramerateOnEvent.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.WeekdayNightFramerateOnEvent,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayNighttimeResolution.SelectedIndex));
            comboBoxWeekdayNighttimeFramerateOnAlarm.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.WeekdayNightFramerateOnAlarm,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayNighttimeResolution.SelectedIndex));
            ConfigUtilities.SetValue(checkBoxWeekdayNightRecordAudio,
                DeviceState.RecordingSchedule.WeekdayNightRecordAudio);
        }

        /// <summary>
        /// Loads the weekday daytime window and its settings. Only this section and the weekend
        /// section have start and end times.
        /// </summary>
        private void LoadWeekdayDaytimeData()
        {
            ConfigUtilities.SetValue(numericUpDownDaytimeStartHour, DeviceState.RecordingSchedule.DaytimeStartHour);
            ConfigUtilities.SetValue(numericUpDownDaytimeStartMinute, DeviceState.RecordingSchedule.DaytimeStartMinute);
            ConfigUtilities.SetValue(numericUpDownDaytimeEndHour, DeviceState.RecordingSchedule.DaytimeEndHour);
            ConfigUtilities.SetValue(numericUpDownDaytimeEndMinute, DeviceState.RecordingSchedule.DaytimeEndMinute);
            comboBoxWeekdayDayRecordMode.SelectedItem =
                GetRecordModeFromEnum(DeviceState.RecordingSchedule.WeekdayDayRecordMode);
            comboBoxWeekdayDayResolution.SelectedItem =
                GetResolutionFromEnum(DeviceState.RecordingSchedule.WeekdayDayResolution);
            InitializeComboboxFramerateWeekdayDay();
            comboBoxWeekdayDaytimeFramerateOnEvent.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.WeekdayDayFramerateOnEvent,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayDayResolution.SelectedIndex));
            comboBoxWeekdayDaytimeFramerateOnAlarm.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.WeekdayDayFramerateOnAlarm,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayDayResolution.SelectedIndex));
            ConfigUtilities.SetValue(checkBoxWeekdayDayRecordAudio, DeviceState.RecordingSchedule.WeekdayDayRecordAudio);
        }

        /// <summary>
        /// Loads the weekend window, its times and its recording settings.
        /// </summary>
        private void LoadWeekendData()
        {
            // Uses the enum value as a list position. This only lines up if the
            // ScheduleWeekendStart values run from 0 without gaps, because Enum.GetNames returns
            // names sorted by value.
            comboBoxWeekendStart.SelectedIndex = (int) DeviceState.RecordingSchedule.WeekendStart;
            comboBoxWeekendEnd.SelectedIndex = (int) DeviceState.RecordingSchedule.WeekendEnd;
            ConfigUtilities.SetValue(numericUpDownWeekendStartHour, DeviceState.RecordingSchedule.WeekendStartHour);
            ConfigUtilities.SetValue(numericUpDownWeekendStartMinute,
                DeviceState.RecordingSchedule.WeekendStartMinute);
            ConfigUtilities.SetValue(numericUpDownWeekendEndHour, DeviceState.RecordingSchedule.WeekendEndHour);
            ConfigUtilities.SetValue(numericUpDownWeekendEndMinute, DeviceState.RecordingSchedule.WeekendEndMinute);
            comboBoxWeekendRecordMode.SelectedItem =
                GetRecordModeFromEnum(DeviceState.RecordingSchedule.WeekendRecordMode);
            comboBoxWeekendResolution.SelectedItem =
                GetResolutionFromEnum(DeviceState.RecordingSchedule.WeekendResolution);
            // Must follow the resolution selection. Calling it earlier would build the list for
            // whatever resolution was selected before.
            InitializeComboboxFramerateWeekend();
            comboBoxWeekendFramerateOnEvent.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.WeekendFramerateOnEvent,
                    GetFrameratesAccordingToResolution(
                        comboBoxWeekendResolution.SelectedIndex)
                    );
            comboBoxWeekendFramerateOnAlarm.SelectedItem =
                GetFramerateFromMapping(DeviceState.RecordingSchedule.WeekendFramerateOnAlarm,
                    GetFrameratesAccordingToResolution(comboBoxWeekendResolution.SelectedIndex));
            ConfigUtilities.SetValue(checkBoxWeekendRecordAudio, DeviceState.RecordingSchedule.WeekendRecordAudio);
        }

        /// <summary>
        /// Writes every section back into DeviceState in place. The holiday part writes only the
        /// slot that is shown now; the other slots were written when the user moved away from them.
        /// Holiday snapshots are restored on close unless DialogResult is OK, so saved holiday
        /// values only survive when the dialog ends with OK.
        /// </summary>
        public void SaveData()
        {
            SaveWeekendData();
            SaveWeekdayDaytimeData();
            SaveWeekdayNighttimeData();
            SaveHolidaySettingsData();
            SaveHolidayData();
        }

        /// <summary>
        /// Writes the holiday recording settings, using the same lookups as loading in reverse. The
        /// selected framerate item is matched against the list for the currently selected
        /// resolution, and its Key is what gets stored.
        /// </summary>
        private void SaveHolidaySettingsData()
        {
            if (DeviceState == null || DeviceState.RecordingSchedule == null)
                return;

            // Gets the enum value from the selected key/value pair. If nothing matches, the
            // default pair gives the enum's zero value.
            DeviceState.RecordingSchedule.HolidayRecordMode =
                GetRecordModeFromSelected(comboBoxHolidayRecordMode.SelectedItem).Value;
            DeviceState.RecordingSchedule.HolidayResolution =
                GetResolutionFromSelected(comboBoxHolidayResolution.SelectedItem).Value;
            // Stores the framerate code, not the displayed rate. With an NTSC device, 7.5 fps
            // selected saves key 3. A null selection matches nothing and saves 0.
            DeviceState.RecordingSchedule.HolidayFramerateOnEvent =
                GetFramerateFromSelected(comboBoxHolidayFramerateOnEvent.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxHolidayResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.HolidayFramerateOnAlarm =
                GetFramerateFromSelected(comboBoxHolidayFramerateOnAlarm.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxHolidayResolution.SelectedIndex)).Key;
            // Reads the checkbox through ConfigUtilities and unboxes the result as bool.
            DeviceState.RecordingSchedule.HolidayRecordAudio =
                (bool) ConfigUtilities.GetValue(checkBoxHolidayRecordAudio);
        }

        /// <summary>
        /// Writes the weekday nighttime recording settings. It skips all of them when the device or
        /// its schedule is missing.
        /// </summary>
        private void SaveWeekdayNighttimeData()
        {
            if (DeviceState == null || DeviceState.RecordingSchedule == null)
                return;

            DeviceState.RecordingSchedule.WeekdayNightRecordMode =
                GetRecordModeFromSelected(comboBoxWeekdayNighttimeRecordMode.SelectedItem).Value;
            DeviceState.RecordingSchedule.WeekdayNightResolution =
                GetResolutionFromSelected(comboBoxWeekdayNighttimeResolution.SelectedItem).Value;
            DeviceState.RecordingSchedule.WeekdayNightFramerateOnEvent =
                GetFramerateFromSelected(comboBoxWeekdayNighttimeFramerateOnEvent.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayNighttimeResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.WeekdayNightFramerateOnAlarm =
                GetFramerateFromSelected(comboBoxWeekdayNighttimeFramerateOnAlarm.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayNighttimeResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.WeekdayNightRecordAudio =
                (bool) ConfigUtilities.GetValue(checkBoxWeekdayNightRecordAudio);
        }

        /// <summary>
        /// Writes the daytime window and the weekday daytime recording settings. The hour and
        /// minute ranges come from the designer maximums of 23 and 59.
        /// </summary>
        private void SaveWeekdayDaytimeData()
        {
            if (DeviceState == null || DeviceState.RecordingSchedule == null)
                return;

            DeviceState.RecordingSchedule.DaytimeStartHour =
                (int) ConfigUtilities.GetValue(numericUpDownDaytimeStartHour);
            DeviceState.RecordingSchedule.DaytimeStartMinute =
                (int) ConfigUtilities.GetValue(numericUpDownDaytimeStartMinute);
            DeviceState.RecordingSchedule.DaytimeEndHour =
                (int) ConfigUtilities.GetValue(numericUpDownDaytimeEndHour);
            DeviceState.RecordingSchedule.DaytimeEndMinute =
                (int) ConfigUtilities.GetValue(numericUpDownDaytimeEndMinute);
            DeviceState.RecordingSchedule.WeekdayDayRecordMode =
                GetRecordModeFromSelected(comboBoxWeekdayDayRecordMode.SelectedItem).Value;
            DeviceState.RecordingSchedule.WeekdayDayResolution =
                GetResolutionFromSelected(comboBoxWeekdayDayResolution.SelectedItem).Value;
            DeviceState.RecordingSchedule.WeekdayDayFramerateOnEvent =
                GetFramerateFromSelected(comboBoxWeekdayDaytimeFramerateOnEvent.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayDayResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.WeekdayDayFramerateOnAlarm =
                GetFramerateFromSelected(comboBoxWeekdayDaytimeFramerateOnAlarm.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxWeekdayDayResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.WeekdayDayRecordAudio =
                (bool) ConfigUtilities.GetValue(checkBoxWeekdayDayRecordAudio);
        }

        /// <summary>
        /// Writes the weekend window and its recording settings. The start and end days are parsed
        /// back from the displayed enum names.
        /// </summary>
        private void SaveWeekendData()
        {
            if (DeviceState == null || DeviceState.RecordingSchedule == null)
                return;

            // Requires a selected item. The combobox lists Enum.GetNames output, so the item's
            // text is a member name that Enum.Parse can turn back into the value.
            DeviceState.RecordingSchedule.WeekendStart =
                (Tvr20Enums.ScheduleWeekendStart)
                    Enum.Parse(typeof (Tvr20Enums.ScheduleWeekendStart), comboBoxWeekendStart.SelectedItem.ToString());
            DeviceState.RecordingSchedule.WeekendEnd =
                (Tvr20Enums.ScheduleWeekendEnd)
                    Enum.Parse(typeof (Tvr20Enums.ScheduleWeekendEnd), comboBoxWeekendEnd.SelectedItem.ToString());
            DeviceState.RecordingSchedule.WeekendStartHour =
                (int) ConfigUtilities.GetValue(numericUpDownWeekendStartHour);
            DeviceState.RecordingSchedule.WeekendStartMinute =
                (int) ConfigUtilities.GetValue(numericUpDownWeekendStartMinute);
            DeviceState.RecordingSchedule.WeekendEndHour =
                (int) ConfigUtilities.GetValue(numericUpDownWeekendEndHour);
            DeviceState.RecordingSchedule.WeekendEndMinute =
                (int) ConfigUtilities.GetValue(numericUpDownWeekendEndMinute);
            DeviceState.RecordingSchedule.WeekendRecordMode =
                GetRecordModeFromSelected(comboBoxWeekendRecordMode.SelectedItem).Value;
            DeviceState.RecordingSchedule.WeekendResolution =
                GetResolutionFromSelected(comboBoxWeekendResolution.SelectedItem).Value;
            DeviceState.RecordingSchedule.WeekendFramerateOnEvent =
                GetFramerateFromSelected(comboBoxWeekendFramerateOnEvent.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxWeekendResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.WeekendFramerateOnAlarm =
                GetFramerateFromSelected(comboBoxWeekendFramerateOnAlarm.SelectedItem,
                    GetFrameratesAccordingToResolution(comboBoxWeekendResolution.SelectedIndex)).Key;
            DeviceState.RecordingSchedule.WeekendRecordAudio =
                (bool) ConfigUtilities.GetValue(checkBoxWeekendRecordAudio);
        }

        /// <summary>
        /// Writes the controls into the slot that SelectedHoliday points to. While a slot switch is
        /// in progress, that is the slot the controls were showing.
        /// </summary>
        private void SaveHolidayData()
        {
            if (SelectedHoliday == null)
                return;

            // Keeps the stored occurrence when the combobox has no selection, rather than clearing
            // it.
            if (comboBoxHolidayOccurrence.SelectedIndex != -1)
                SelectedHoliday.Occurrence =
                    (Tvr20Enums.HolidayOccurrence) comboBoxHolidayOccurrence.SelectedValue;

            const char separator = ':';
            var dateTime = new StringBuilder();

            // Rebuilds only the string that belongs to the occurrence. For example, an Annually
            // slot with month index 0 and day 5 gets AnuallyDate "0:5", while its OnceDate and
            // OnDayDate stay as they were. A Never slot writes no string at all.
            if (SelectedHoliday.Occurrence != null)
                switch (SelectedHoliday.Occurrence.Value)
                {
                    case Tvr20Enums.HolidayOccurrence.Once:

                        dateTime.Append(dateTimePickerHoliday.Value.Year);
                        dateTime.Append(separator);
                        // Stores the month zero-based, the form that LoadHolidayData reverses by
                        // adding one.
                        dateTime.Append(dateTimePickerHoliday.Value.Month - 1);
                        dateTime.Append(separator);
                        dateTime.Append(dateTimePickerHoliday.Value.Day);
                        SelectedHoliday.OnceDate = dateTime.ToString();

                        break;


                    case Tvr20Enums.HolidayOccurrence.Anually:
                        dateTime.Append(comboBoxHolidayMonth.SelectedIndex.ToString());
                        dateTime.Append(separator);
                        // A whole-number decimal turns into plain digits, so a day of 5 is written
                        // as "5".
                        dateTime.Append(numericUpDownHolidayDay.Value.ToString());
                        SelectedHoliday.AnuallyDate = dateTime.ToString();

                        break;

                    case Tvr20Enums.HolidayOccurrence.OnDay:
                        dateTime.Append(comboBoxHolidayMonth.SelectedIndex.ToString());
                        dateTime.Append(separator);
                        dateTime.Append(comboBoxHolidayDayOfMonth.SelectedIndex.ToString());
                        dateTime.Append(separator);
                        dateTime.Append(comboBoxHolidayDayOfWeek.SelectedIndex.ToString());
                        SelectedHoliday.OnDayDate = dateTime.ToString();

                        break;
                    default:
                        break;
                }
        }

        /// <summary>
        /// Searches the list for the pair whose Key equals the stored code. The int? is boxed for
        /// Equals, so null never matches and leads to the default pair with key 0 and rate 0.
        /// </summary>
        private KeyValuePair<int, double> GetFramerateFromMapping(int? framerateIndex,
            List<KeyValuePair<int, double>> framerates)
        {
            foreach (var framerate in framerates)
            {
                if (framerate.Key.Equals(framerateIndex))
                    return framerate;
            }

            return new KeyValuePair<int, double>();
        }

        /// <summary>
        /// Finds the list entry equal to the combobox's selected item. Struct equality compares key
        /// and rate, so an item from an earlier build of the same list still matches. A null
        /// selection gives the default pair.
        /// </summary>
        private KeyValuePair<int, double> GetFramerateFromSelected(object selectedItem,
            List<KeyValuePair<int, double>> framerates)
        {
            foreach (var framerate in framerates)
            {
                if (framerate.Equals(selectedItem))
                    return framerate;
            }

            return new KeyValuePair<int, double>();
        }

        /// <summary>
        /// Searches by enum value and returns the whole dictionary entry, which is how the
        /// resolution comboboxes' items are shaped.
        /// </summary>
        private KeyValuePair<string, Tvr20Enums.Resolution> GetResolutionFromEnum(
            Tvr20Enums.Resolution resolution)
        {
            foreach (var keyValuePair in _resolution)
            {
                if (keyValuePair.Value.Equals(resolution))
                    return keyValuePair;
            }

            return new KeyValuePair<string, Tvr20Enums.Resolution>();
        }

        /// <summary>
        /// Matches the selected item against each dictionary entry by value. This works because the
        /// combobox items are those same key/value pairs.
        /// </summary>
        private KeyValuePair<string, Tvr20Enums.Resolution> GetResolutionFromSelected(object selectedItem)
        {
            foreach (var keyValuePair in _resolution)
            {
                if (keyValuePair.Equals(selectedItem))
                    return keyValuePair;
            }

            return new KeyValuePair<string, Tvr20Enums.Resolution>();
        }

        /// <summary>
        /// Searches by enum value and returns the matching entry. An unmatched value gives a pair
        /// with a null label.
        /// </summary>
        private KeyValuePair<string, Tvr20Enums.RecordMode> GetRecordModeFromEnum(Tvr20Enums.RecordMode recordMode)
        {
            foreach (var keyValuePair in _recordMode)
            {
                if (keyValuePair.Value.Equals(recordMode))
                    return keyValuePair;
            }

            return new KeyValuePair<string, Tvr20Enums.RecordMode>();
        }

        /// <summary>
        /// Matches the selected item against each entry. An unmatched or null selection gives the
        /// default pair, whose Value is the enum's zero value.
        /// </summary>
        private KeyValuePair<string, Tvr20Enums.RecordMode> GetRecordModeFromSelected(object selectedItem)
        {
            foreach (var keyValuePair in _recordMode)
            {
                if (keyValuePair.Equals(selectedItem))
                    return keyValuePair;
            }

            return new KeyValuePair<string, Tvr20Enums.RecordMode>();
        }

        /// <summary>
        /// Fills every list except the framerate lists. Those depend on a selected resolution, so
        /// they are built later inside each load method.
        /// </summary>
        private void InitializeComboboxes()
        {
            InitializeComboboxWeekendStartAndEnd();
            InitializeComboboxRecordMode();
            InitializeComboboxResolution();
            InitializeComboboxHolidayOccurrence();
            InitializeComboboxMonthAndDayOfWeek();
            InitializeComboboxDayOfMonth();
        }

        #region Initializing Comboboxes

        /// <summary>
        /// Adds the ordinals and binds them. DisplayMember and ValueMember name the Key and Value
        /// properties of each dictionary entry.
        /// </summary>
        private void InitializeComboboxDayOfMonth()
        {
            _dayOfMonth.Add("1st", Tvr20Enums.DayOfMonth.First);
            _dayOfMonth.Add("2nd", Tvr20Enums.DayOfMonth.Second);
            _dayOfMonth.Add("3rd", Tvr20Enums.DayOfMonth.Third);
            _dayOfMonth.Add("4th", Tvr20Enums.DayOfMonth.Fourth);
            _dayOfMonth.Add("Last", Tvr20Enums.DayOfMonth.Last);

            comboBoxHolidayDayOfMonth.DisplayMember = "Key";
            comboBoxHolidayDayOfMonth.ValueMember = "Value";
            // Clears any earlier binding before the new source is attached.
            comboBoxHolidayDayOfMonth.DataSource = null;
            comboBoxHolidayDayOfMonth.DataSource = new BindingSource(_dayOfMonth, null);
        }

        private void InitializeComboboxMonthAndDayOfWeek()
        {
            comboBoxHolidayMonth.DataSource = null;
            // Binds the name array, so each item is a plain string and the position stands for the
            // month.
            comboBoxHolidayMonth.DataSource = Enum.GetNames(typeof(Tvr20Enums.CalendarMonth));

            comboBoxHolidayDayOfWeek.DataSource = null;
            comboBoxHolidayDayOfWeek.DataSource = Enum.GetNames(typeof (Tvr20Enums.DayOfWeek));
        }

        /// <summary>
        /// Binds the occurrence labels. ValueMember Value makes SelectedValue return the enum that
        /// SaveHolidayData and SetStateOnHolidayControls cast.
        /// </summary>
        private void InitializeComboboxHolidayOccurrence()
        {
            _holidayOccurence.Add("Never", Tvr20Enums.HolidayOccurrence.Never);
            _holidayOccurence.Add("Once", Tvr20Enums.HolidayOccurrence.Once);
            _holidayOccurence.Add("Annually", Tvr20Enums.HolidayOccurrence.Anually);
            _holidayOccurence.Add("On day", Tvr20Enums.HolidayOccurrence.OnDay);

            comboBoxHolidayOccurrence.DisplayMember = "Key";
            comboBoxHolidayOccurrence.ValueMember = "Value";
            comboBoxHolidayOccurrence.DataSource = null;
            comboBoxHolidayOccurrence.DataSource = new BindingSource(_holidayOccurence, null);
        }

        /// <summary>
        /// Gives each of the four resolution comboboxes its own BindingSource over the shared
        /// dictionary. A shared BindingSource would keep one current position, so selecting a
        /// resolution in one section would change it in all four.
        /// </summary>
        private void InitializeComboboxResolution()
        {
            _resolution.Add("4CIF", Tvr20Enums.Resolution.FourCif);
            _resolution.Add("2CIF", Tvr20Enums.Resolution.TwoCif);
            _resolution.Add("CIF", Tvr20Enums.Resolution.Cif);

            comboBoxWeekendResolution.DisplayMember = "Key";
            comboBoxWeekendResolution.ValueMember = "Value";
            comboBoxWeekendResolution.DataSource = null;
            comboBoxWeekendResolution.DataSource = new BindingSource(_resolution, null);

            comboBoxWeekdayDayResolution.DisplayMember = "Key";
            comboBoxWeekdayDayResolution.ValueMember = "Value";
            comboBoxWeekdayDayResolution.DataSource = null;
            comboBoxWeekdayDayResolution.DataSource = new BindingSource(_resolution, null);

            comboBoxWeekdayNighttimeResolution.DisplayMember = "Key";
            comboBoxWeekdayNighttimeResolution.ValueMember = "Value";
            comboBoxWeekdayNighttimeResolution.DataSource = null;
            comboBoxWeekdayNighttimeResolution.DataSource = new BindingSource(_resolution, null);

            comboBoxHolidayResolution.DisplayMember = "Key";
            comboBoxHolidayResolution.ValueMember = "Value";
            comboBoxHolidayResolution.DataSource = null;
            comboBoxHolidayResolution.DataSource = new BindingSource(_resolution, null);
        }

        /// <summary>
        /// Binds both weekend comboboxes to enum names. LoadWeekendData then selects by numeric
        /// value and SaveWeekendData parses the names back.
        /// </summary>
        private void InitializeComboboxWeekendStartAndEnd()
        {
            comboBoxWeekendStart.DataSource = null;
            comboBoxWeekendStart.DataSource = Enum.GetNames(typeof (Tvr20Enums.ScheduleWeekendStart));

            comboBoxWeekendEnd.DataSource = null;
            comboBoxWeekendEnd.DataSource = Enum.GetNames(typeof (Tvr20Enums.ScheduleWeekendEnd));
        }

        /// <summary>
        /// Adds the five modes and binds each record mode combobox through its own BindingSource,
        /// so each section keeps its own selection.
        /// </summary>
        private void InitializeComboboxRecordMode()
        {
            _recordMode.Add("Disable", Tvr20Enums.RecordMode.Disable);
            _recordMode.Add("Always", Tvr20Enums.RecordMode.Always);
            _recordMode.Add("Event", Tvr20Enums.RecordMode.Event);
            _recordMode.Add("Alarm", Tvr20Enums.RecordMode.Alarm);
            _recordMode.Add("Event+Alarm", Tvr20Enums.RecordMode.EventAndAlarm);

            comboBoxWeekendRecordMode.DisplayMember = "Key";
            comboBoxWeekendRecordMode.ValueMember = "Value";
            comboBoxWeekendRecordMode.DataSource = null;
            comboBoxWeekendRecordMode.DataSource = new BindingSource(_recordMode, null);

            comboBoxWeekdayDayRecordMode.DisplayMember = "Key";
            comboBoxWeekdayDayRecordMode.ValueMember = "Value";
            comboBoxWeekdayDayRecordMode.DataSource = null;
            comboBoxWeekdayDayRecordMode.DataSource = new BindingSource(_recordMode, null);

            comboBoxWeekdayNighttimeRecordMode.DisplayMember = "Key";
            comboBoxWeekdayNighttimeRecordMode.ValueMember = "Value";
            comboBoxWeekdayNighttimeRecordMode.DataSource = null;
            comboBoxWeekdayNighttimeRecordMode.DataSource = new BindingSource(_recordMode, null);

            comboBoxHolidayRecordMode.DisplayMember = "Key";
            comboBoxHolidayRecordMode.ValueMember = "Value";
            comboBoxHolidayRecordMode.DataSource = null;
            comboBoxHolidayRecordMode.DataSource = new BindingSource(_recordMode, null);
        }

        /// <summary>
        /// Replaces the weekend framerate items with the list for the current weekend resolution.
        /// The event and alarm comboboxes get the same pairs, and then the members are set so that
        /// the rate is shown.
        /// </summary>
        private void InitializeComboboxFramerateWeekend()
        {
            comboBoxWeekendFramerateOnEvent.Items.Clear();
            comboBoxWeekendFramerateOnAlarm.Items.Clear();

            foreach (var framerate in GetFrameratesAccordingToResolution(comboBoxWeekendResolution.SelectedIndex))
            {
                comboBoxWeekendFramerateOnEvent.Items.Add(framerate);
                comboBoxWeekendFramerateOnAlarm.Items.Add(framerate);
            }
            ComboboxesFramerateForWeekendSetDisplayAndValueMembers();
        }

        /// <summary>
        /// Rebuilds both weekday daytime framerate lists from the daytime resolution index.
        /// </summary>
        private void InitializeComboboxFramerateWeekdayDay()
        {
            comboBoxWeekdayDaytimeFramerateOnEvent.Items.Clear();
            comboBoxWeekdayDaytimeFramerateOnAlarm.Items.Clear();

            foreach (var framerate in GetFrameratesAccordingToResolution(comboBoxWeekdayDayResolution.SelectedIndex))
            {
                comboBoxWeekdayDaytimeFramerateOnEvent.Items.Add(framerate);
                comboBoxWeekdayDaytimeFramerateOnAlarm.Items.Add(framerate);
            }
            ComboboxesFramerateForWeekdayDaytimeSetDisplayAndValueMembers();
        }

        /// <summary>
        /// Rebuilds both weekday nighttime framerate lists from the nighttime resolution index.
        /// </summary>
        private void InitializeComboboxFramerateWeekdayNight()
        {
            comboBoxWeekdayNighttimeFramerateOnEvent.Items.Clear();
            comboBoxWeekdayNighttimeFramerateOnAlarm.Items.Clear();

            foreach (
                var framerate in GetFrameratesAccordingToResolution(comboBoxWeekdayNighttimeResolution.SelectedIndex))
            {
                comboBoxWeekdayNighttimeFramerateOnEvent.Items.Add(framerate);
                comboBoxWeekdayNighttimeFramerateOnAlarm.Items.Add(framerate);
            }
            ComboboxesFramerateForWeekdayNighttimeSetDisplayAndValueMembers();
        }

        /// <summary>
        /// Rebuilds both holiday framerate lists from the holiday resolution index.
        /// </summary>
        private void InitializeComboboxFramerateHoliday()
        {
            comboBoxHolidayFramerateOnEvent.Items.Clear();
            comboBoxHolidayFramerateOnAlarm.Items.Clear();

            foreach (var framerate in GetFrameratesAccordingToResolution(comboBoxHolidayResolution.SelectedIndex))
            {
                comboBoxHolidayFramerateOnEvent.Items.Add(framerate);
                comboBoxHolidayFramerateOnAlarm.Items.Add(framerate);
            }
            ComboboxesFramerateForWeekdayHolidaySetDisplayAndValueMembers();
        }

        #endregion

        #region Set Display values and value members

        /// <summary>
        /// Shows each pair's rate, such as 7.5, while Key stays the code that is saved.
        /// </summary>
        private void ComboboxesFramerateForWeekendSetDisplayAndValueMembers()
        {
            comboBoxWeekendFramerateOnEvent.DisplayMember = "Value";
            comboBoxWeekendFramerateOnEvent.ValueMember = "Key";
            comboBoxWeekendFramerateOnAlarm.DisplayMember = "Value";
            comboBoxWeekendFramerateOnAlarm.ValueMember = "Key";
        }

        private void ComboboxesFramerateForWeekdayDaytimeSetDisplayAndValueMembers()
        {
            comboBoxWeekdayDaytimeFramerateOnEvent.DisplayMember = "Value";
            comboBoxWeekdayDaytimeFramerateOnEvent.ValueMember = "Key";
            comboBoxWeekdayDaytimeFramerateOnAlarm.DisplayMember = "Value";
            comboBoxWeekdayDaytimeFramerateOnAlarm.ValueMember = "Key";
        }

        private void ComboboxesFramerateForWeekdayNighttimeSetDisplayAndValueMembers()
        {
            comboBoxWeekdayNighttimeFramerateOnEvent.DisplayMember = "Value";
            comboBoxWeekdayNighttimeFramerateOnEvent.ValueMember = "Key";
            comboBoxWeekdayNighttimeFramerateOnAlarm.DisplayMember = "Value";
            comboBoxWeekdayNighttimeFramerateOnAlarm.ValueMember = "Key";
        }

        private void ComboboxesFramerateForWeekdayHolidaySetDisplayAndValueMembers()
        {
            comboBoxHolidayFramerateOnEvent.DisplayMember = "Value";
            comboBoxHolidayFramerateOnEvent.ValueMember = "Key";
            comboBoxHolidayFramerateOnAlarm.DisplayMember = "Value";
            comboBoxHolidayFramerateOnAlarm.ValueMember = "Key";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Updates which holiday inputs are enabled after the user picks an occurrence. No stored
        /// value changes until the next save.
        /// </summary>
        private void comboBoxHolidayOccurrence_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SetStateOnHolidayControls();
        }

        /// <summary>
        /// Enables only the inputs the chosen occurrence uses: the picker for Once, month and day
        /// for Annually, and month, day-of-month and day-of-week for On day. Disabled controls keep
        /// their values. With no occurrence selected the controls are set as for Never.
        /// </summary>
        private void SetStateOnHolidayControls()
        {
            switch (comboBoxHolidayOccurrence.SelectedValue == null
                ? Tvr20Enums.HolidayOccurrence.Never
                : (Tvr20Enums.HolidayOccurrence) comboBoxHolidayOccurrence.SelectedValue)
            {
                case Tvr20Enums.HolidayOccurrence.Never:
                    dateTimePickerHoliday.Enabled = false;
                    comboBoxHolidayMonth.Enabled = false;
                    numericUpDownHolidayDay.Enabled = false;
                    comboBoxHolidayDayOfMonth.Enabled = false;
                    comboBoxHolidayDayOfWeek.Enabled = false;
                    break;

                case Tvr20Enums.HolidayOccurrence.Once:
                    dateTimePickerHoliday.Enabled = true;
                    comboBoxHolidayMonth.Enabled = false;
                    numericUpDownHolidayDay.Enabled = false;
                    comboBoxHolidayDayOfMonth.Enabled = false;
                    comboBoxHolidayDayOfWeek.Enabled = false;
                    break;

                case Tvr20Enums.HolidayOccurrence.Anually:
                    dateTimePickerHoliday.Enabled = false;
                    comboBoxHolidayMonth.Enabled = true;
                    numericUpDownHolidayDay.Enabled = true;
                    comboBoxHolidayDayOfMonth.Enabled = false;
                    comboBoxHolidayDayOfWeek.Enabled = false;
                    break;

                case Tvr20Enums.HolidayOccurrence.OnDay:
                    dateTimePickerHoliday.Enabled = false;
                    comboBoxHolidayMonth.Enabled = true;
                    numericUpDownHolidayDay.Enabled = false;
                    comboBoxHolidayDayOfMonth.Enabled = true;
                    comboBoxHolidayDayOfWeek.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs after Value already holds the new slot number. With its own handler detached, it
        /// briefly sets the old number back so that SelectedHoliday and SaveHolidayData target the
        /// slot the controls show. The handler is detached so this change does not call it again.
        /// Then the new slot is loaded. For example, moving from 3 to 4 snapshots Holiday3, saves
        /// the controls into Holiday3 and then loads Holiday4.
        /// </summary>
        private void numericUpDownHoliday_ValueChanged(object sender, EventArgs e)
        {
            // Keep the edits of the holiday shown until now before the new one is loaded.
            var newHolidayNumber = numericUpDownHoliday.Value;
            numericUpDownHoliday.ValueChanged -= numericUpDownHoliday_ValueChanged;
            numericUpDownHoliday.Value = _shownHolidayNumber;
            var shownHoliday = SelectedHoliday;
            // Takes a copy of the slot before it is overwritten. OnFormClosed copies it back if
            // the dialog is not confirmed.
            var before = new StateDeviceHoliday();
            CopyHoliday(shownHoliday, before);
            // Adds one entry per switch, so moving back and forth adds several entries for the
            // same slot.
            _holidaysBeforeSwitch.Add(new KeyValuePair<StateDeviceHoliday, StateDeviceHoliday>(shownHoliday, before));
            SaveHolidayData();
            numericUpDownHoliday.Value = newHolidayNumber;
            numericUpDownHoliday.ValueChanged += numericUpDownHoliday_ValueChanged;
            // Must be updated before the next switch can happen, so that the following save
            // targets the slot now shown.
            _shownHolidayNumber = newHolidayNumber;

            LoadHolidayData();
            SetStateOnHolidayControls();
        }

        /// <summary>
        /// Undoes every holiday save made by slot switches unless the dialog ended with OK; closing
        /// by Cancel or by the window's close box counts as not OK. Going backwards, the oldest
        /// snapshot of each slot is copied last. For example, switching 1, 2, 1, 2 leaves Holiday1
        /// with its first snapshot.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                for (var i = _holidaysBeforeSwitch.Count - 1; i >= 0; i--)
                {
                    CopyHoliday(_holidaysBeforeSwitch[i].Value, _holidaysBeforeSwitch[i].Key);
                }
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Copies the occurrence and all three date strings, the only holiday fields this form
        /// reads or writes.
        /// </summary>
        private static void CopyHoliday(StateDeviceHoliday from, StateDeviceHoliday to)
        {
            to.Occurrence = from.Occurrence;
            to.OnceDate = from.OnceDate;
            to.AnuallyDate = from.AnuallyDate;
            to.OnDayDate = from.OnDayDate;
        }

        /// <summary>
        /// Changes the framerates according to which resolution the user selects. The higher the resolution the fewer available framerates
        /// </summary>
        /// <param name="sender">Sender.Should be the comboboxes for weekand resolution</param>
        /// <param name="e">Event Arguments</param>
        private void comboBoxWeekendResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilds the list for the new resolution, because the rates offered before may not
            // exist in the new list. Then it selects the first pair, which is 1 fps in both video
            // standards.
            InitializeComboboxFramerateWeekend();
            comboBoxWeekendFramerateOnEvent.SelectedIndex = 0;
            comboBoxWeekendFramerateOnAlarm.SelectedIndex = 0;
        }

        private void comboBoxWeekdayDayResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InitializeComboboxFramerateWeekdayDay();
            comboBoxWeekdayDaytimeFramerateOnEvent.SelectedIndex = 0;
            comboBoxWeekdayDaytimeFramerateOnAlarm.SelectedIndex = 0;
        }

        private void comboBoxWeekdayNightResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InitializeComboboxFramerateWeekdayNight();
            comboBoxWeekdayNighttimeFramerateOnEvent.SelectedIndex = 0;
            comboBoxWeekdayNighttimeFramerateOnAlarm.SelectedIndex = 0;
        }

        private void comboBoxHolidayResolution_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InitializeComboboxFramerateHoliday();
            comboBoxHolidayFramerateOnEvent.SelectedIndex = 0;
            comboBoxHolidayFramerateOnAlarm.SelectedIndex = 0;
        }

        /// <summary>
        /// Picks the table for the device's video standard. Any standard other than NTSC or PAL
        /// leaves the list empty.
        /// </summary>
        private List<KeyValuePair<int, double>> GetFrameratesAccordingToResolution(int resolutionIndex)
        {
            var frameRates = new List<KeyValuePair<int, double>>();
            if (DeviceState.SystemSettings.VideoStandardType == Tvr20Enums.VideoStandardType.Ntsc)
                frameRates = GetFrameratesAccordingToResolutionForNtsc(resolutionIndex);

            if (DeviceState.SystemSettings.VideoStandardType == Tvr20Enums.VideoStandardType.Pal)
                frameRates = GetFrameratesAccordingToResolutionForPal(resolutionIndex);

            return frameRates;
        }

        /// <summary>
        /// Builds the pairs of code and rate for NTSC. Index 0 gives 1, 5 and 7.5 fps; index 1 adds
        /// 10 and 15; index 2 adds 30 as well. Each call makes a new list.
        /// </summary>
        private List<KeyValuePair<int, double>> GetFrameratesAccordingToResolutionForNtsc(int selectedIndex)
        {
            var frameRates = new List<KeyValuePair<int, double>>();

            frameRates.Add(new KeyValuePair<int, double>(7, 1));
            frameRates.Add(new KeyValuePair<int, double>(4, 5));
            frameRates.Add(new KeyValuePair<int, double>(3, 7.5));
            if (selectedIndex == 1 || selectedIndex == 2)
            {
                frameRates.Add(new KeyValuePair<int, double>(2, 10));
                frameRates.Add(new KeyValuePair<int, double>(1, 15));
            }
            if (selectedIndex == 2)
                frameRates.Add(new KeyValuePair<int, double>(0, 30));

            return frameRates;
        }

        /// <summary>
        /// Builds the same codes as the NTSC table with PAL rates. Index 0 gives 1, 5 and 6.25 fps;
        /// index 1 adds 8 and 12.5; index 2 adds 25.
        /// </summary>
        private List<KeyValuePair<int, double>> GetFrameratesAccordingToResolutionForPal(int selectedIndex)
        {
            var frameRates = new List<KeyValuePair<int, double>>();

            frameRates.Add(new KeyValuePair<int, double>(7, 1));
            frameRates.Add(new KeyValuePair<int, double>(4, 5));
            frameRates.Add(new KeyValuePair<int, double>(3, 6.25));
            if (selectedIndex == 1 || selectedIndex == 2)
            {
                frameRates.Add(new KeyValuePair<int, double>(2, 8));
                frameRates.Add(new KeyValuePair<int, double>(1, 12.5));
            }
            if (selectedIndex == 2)
                frameRates.Add(new KeyValuePair<int, double>(0, 25));

            return frameRates;
        }

        #endregion

        /// <summary>
        /// Releases the designer components and then runs the base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the four section group boxes and the OK and Cancel buttons, whose DialogResult
        /// values close the dialog and drive OnFormClosed. It wires the resolution and occurrence
        /// comboboxes through SelectionChangeCommitted and the slot selector through ValueChanged.
        /// The slot selector's handler is attached after its starting Value of 1 is set, so
        /// creating the form does not fire a slot switch.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelWeekendStart = new System.Windows.Forms.Label();
            this.comboBoxWeekendStart = new System.Windows.Forms.ComboBox();
            this.numericUpDownWeekendStartHour = new System.Windows.Forms.NumericUpDown();
            this.labelWeekendStartTimeSeparator = new System.Windows.Forms.Label();
            this.labelWeekendEndTimeSeparator = new System.Windows.Forms.Label();
            this.numericUpDownWeekendStartMinute = new System.Windows.Forms.NumericUpDown();
            this.labelWeekendEnd = new System.Windows.Forms.Label();
            this.comboBoxWeekendEnd = new System.Windows.Forms.ComboBox();
            this.numericUpDownWeekendEndMinute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWeekendEndHour = new System.Windows.Forms.NumericUpDown();
            this.labelDaytimeStart = new System.Windows.Forms.Label();
            this.labelDaytimeEnd = new System.Windows.Forms.Label();
            this.numericUpDownDaytimeStartMinute = new System.Windows.Forms.NumericUpDown();
            this.labelDaytimeStartTimeSeparator = new System.Windows.Forms.Label();
            this.numericUpDownDaytimeStartHour = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDaytimeEndMinute = new System.Windows.Forms.NumericUpDown();
            this.labelDaytimeEndTimeSeparator = new System.Windows.Forms.Label();
            this.numericUpDownDaytimeEndHour = new System.Windows.Forms.NumericUpDown();
            this.labelWeekendRecordMode = new System.Windows.Forms.Label();
            this.groupBoxWeekend = new System.Windows.Forms.GroupBox();
            this.checkBoxWeekendRecordAudio = new System.Windows.Forms.CheckBox();
            this.comboBoxWeekendFramerateOnAlarm = new System.Windows.Forms.ComboBox();
            this.labelWeekendFramerateOnAlarm = new System.Windows.Forms.Label();
            this.comboBoxWeekendFramerateOnEvent = new System.Windows.Forms.ComboBox();
            this.labelWeekendFramerateOnEvent = new System.Windows.Forms.Label();
            this.comboBoxWeekendResolution = new System.Windows.Forms.ComboBox();
            this.labelWeekendResolution = new System.Windows.Forms.Label();
            this.comboBoxWeekendRecordMode = new System.Windows.Forms.ComboBox();
            this.groupBoxWeekday = new System.Windows.Forms.GroupBox();
            this.groupBoxNighttime = new System.Windows.Forms.GroupBox();
            this.checkBoxWeekdayNightRecordAudio = new System.Windows.Forms.CheckBox();
            this.comboBoxWeekdayNighttimeFramerateOnAlarm = new System.Windows.Forms.ComboBox();
            this.labelWeekdayNighttimeFramerateOnAlarm = new System.Windows.Forms.Label();
            this.comboBoxWeekdayNighttimeFramerateOnEvent = new System.Windows.Forms.ComboBox();
            this.labelWeekdayNighttimeFramerateOnEvent = new System.Windows.Forms.Label();
            this.labelWeekdayNightRecordMode = new System.Windows.Forms.Label();
            this.comboBoxWeekdayNighttimeResolution = new System.Windows.Forms.ComboBox();
            this.comboBoxWeekdayNighttimeRecordMode = new System.Windows.Forms.ComboBox();
            this.labelWeekdayNightResolution = new System.Windows.Forms.Label();
            this.groupBoxDaytime = new System.Windows.Forms.GroupBox();
            this.checkBoxWeekdayDayRecordAudio = new System.Windows.Forms.CheckBox();
            this.comboBoxWeekdayDaytimeFramerateOnAlarm = new System.Windows.Forms.ComboBox();
            this.labelWeekdayDaytimeFramerateOnAlarm = new System.Windows.Forms.Label();
            this.comboBoxWeekdayDaytimeFramerateOnEvent = new System.Windows.Forms.ComboBox();
            this.labelWeekdayDaytimeFramerateOnEvent = new System.Windows.Forms.Label();
            this.labelWeekdayDayRecordMode = new System.Windows.Forms.Label();
            this.comboBoxWeekdayDayResolution = new System.Windows.Forms.ComboBox();
            this.comboBoxWeekdayDayRecordMode = new System.Windows.Forms.ComboBox();
            this.labelWeekdayDayResolution = new System.Windows.Forms.Label();
            this.groupBoxHolidaySettings = new System.Windows.Forms.GroupBox();
            this.groupBoxHoliday = new System.Windows.Forms.GroupBox();
            this.comboBoxHolidayDayOfWeek = new System.Windows.Forms.ComboBox();
            this.labelHolidayDayOfWeek = new System.Windows.Forms.Label();
            this.comboBoxHolidayDayOfMonth = new System.Windows.Forms.ComboBox();
            this.labelHolidayDayOfMonth = new System.Windows.Forms.Label();
            this.numericUpDownHolidayDay = new System.Windows.Forms.NumericUpDown();
            this.labelHolidayDay = new System.Windows.Forms.Label();
            this.comboBoxHolidayMonth = new System.Windows.Forms.ComboBox();
            this.labelHolidayMonth = new System.Windows.Forms.Label();
            this.labelHolidayDate = new System.Windows.Forms.Label();
            this.dateTimePickerHoliday = new System.Windows.Forms.DateTimePicker();
            this.comboBoxHolidayOccurrence = new System.Windows.Forms.ComboBox();
            this.labelHolidayOccurrence = new System.Windows.Forms.Label();
            this.numericUpDownHoliday = new System.Windows.Forms.NumericUpDown();
            this.labelHoliday = new System.Windows.Forms.Label();
            this.checkBoxHolidayRecordAudio = new System.Windows.Forms.CheckBox();
            this.comboBoxHolidayFramerateOnAlarm = new System.Windows.Forms.ComboBox();
            this.labelHolidayFramerateOnAlarm = new System.Windows.Forms.Label();
            this.comboBoxHolidayFramerateOnEvent = new System.Windows.Forms.ComboBox();
            this.labelHolidayFramerateOnEvent = new System.Windows.Forms.Label();
            this.comboBoxHolidayResolution = new System.Windows.Forms.ComboBox();
            this.labelHolidayResolution = new System.Windows.Forms.Label();
            this.comboBoxHolidayRecordMode = new System.Windows.Forms.ComboBox();
            this.labelHolidayRecordMode = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendStartHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendStartMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendEndMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendEndHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeStartMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeStartHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeEndMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeEndHour)).BeginInit();
            this.groupBoxWeekend.SuspendLayout();
            this.groupBoxWeekday.SuspendLayout();
            this.groupBoxNighttime.SuspendLayout();
            this.groupBoxDaytime.SuspendLayout();
            this.groupBoxHolidaySettings.SuspendLayout();
            this.groupBoxHoliday.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHolidayDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoliday)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWeekendStart
            // 
            this.labelWeekendStart.AutoEllipsis = true;
            this.labelWeekendStart.Location = new System.Drawing.Point(16, 29);
            this.labelWeekendStart.Name = "labelWeekendStart";
            this.labelWeekendStart.Size = new System.Drawing.Size(45, 13);
            this.labelWeekendStart.TabIndex = 1;
            this.labelWeekendStart.Text = "Start:";
            // 
            // comboBoxWeekendStart
            // 
            this.comboBoxWeekendStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekendStart.FormattingEnabled = true;
            this.comboBoxWeekendStart.Location = new System.Drawing.Point(64, 25);
            this.comboBoxWeekendStart.Name = "comboBoxWeekendStart";
            this.comboBoxWeekendStart.Size = new System.Drawing.Size(77, 21);
            this.comboBoxWeekendStart.TabIndex = 0;
            // 
            // numericUpDownWeekendStartHour
            // 
            this.numericUpDownWeekendStartHour.Location = new System.Drawing.Point(149, 25);
            this.numericUpDownWeekendStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownWeekendStartHour.Name = "numericUpDownWeekendStartHour";
            this.numericUpDownWeekendStartHour.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownWeekendStartHour.TabIndex = 1;
            // 
            // labelWeekendStartTimeSeparator
            // 
            this.labelWeekendStartTimeSeparator.AutoSize = true;
            this.labelWeekendStartTimeSeparator.Location = new System.Drawing.Point(194, 28);
            this.labelWeekendStartTimeSeparator.Name = "labelWeekendStartTimeSeparator";
            this.labelWeekendStartTimeSeparator.Size = new System.Drawing.Size(10, 13);
            this.labelWeekendStartTimeSeparator.TabIndex = 2;
            this.labelWeekendStartTimeSeparator.Text = ":";
            // 
            // labelWeekendEndTimeSeparator
            // 
            this.labelWeekendEndTimeSeparator.AutoSize = true;
            this.labelWeekendEndTimeSeparator.Location = new System.Drawing.Point(194, 64);
            this.labelWeekendEndTimeSeparator.Name = "labelWeekendEndTimeSeparator";
            this.labelWeekendEndTimeSeparator.Size = new System.Drawing.Size(10, 13);
            this.labelWeekendEndTimeSeparator.TabIndex = 6;
            this.labelWeekendEndTimeSeparator.Text = ":";
            // 
            // numericUpDownWeekendStartMinute
            // 
            this.numericUpDownWeekendStartMinute.Location = new System.Drawing.Point(207, 25);
            this.numericUpDownWeekendStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWeekendStartMinute.Name = "numericUpDownWeekendStartMinute";
            this.numericUpDownWeekendStartMinute.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownWeekendStartMinute.TabIndex = 2;
            // 
            // labelWeekendEnd
            // 
            this.labelWeekendEnd.AutoEllipsis = true;
            this.labelWeekendEnd.Location = new System.Drawing.Point(16, 65);
            this.labelWeekendEnd.Name = "labelWeekendEnd";
            this.labelWeekendEnd.Size = new System.Drawing.Size(45, 13);
            this.labelWeekendEnd.TabIndex = 8;
            this.labelWeekendEnd.Text = "End:";
            // 
            // comboBoxWeekendEnd
            // 
            this.comboBoxWeekendEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekendEnd.FormattingEnabled = true;
            this.comboBoxWeekendEnd.Location = new System.Drawing.Point(64, 61);
            this.comboBoxWeekendEnd.Name = "comboBoxWeekendEnd";
            this.comboBoxWeekendEnd.Size = new System.Drawing.Size(77, 21);
            this.comboBoxWeekendEnd.TabIndex = 3;
            // 
            // numericUpDownWeekendEndMinute
            // 
            this.numericUpDownWeekendEndMinute.Location = new System.Drawing.Point(207, 61);
            this.numericUpDownWeekendEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownWeekendEndMinute.Name = "numericUpDownWeekendEndMinute";
            this.numericUpDownWeekendEndMinute.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownWeekendEndMinute.TabIndex = 5;
            // 
            // numericUpDownWeekendEndHour
            // 
            this.numericUpDownWeekendEndHour.Location = new System.Drawing.Point(149, 61);
            this.numericUpDownWeekendEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownWeekendEndHour.Name = "numericUpDownWeekendEndHour";
            this.numericUpDownWeekendEndHour.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownWeekendEndHour.TabIndex = 4;
            // 
            // labelDaytimeStart
            // 
            this.labelDaytimeStart.AutoEllipsis = true;
            this.labelDaytimeStart.Location = new System.Drawing.Point(16, 26);
            this.labelDaytimeStart.Name = "labelDaytimeStart";
            this.labelDaytimeStart.Size = new System.Drawing.Size(60, 13);
            this.labelDaytimeStart.TabIndex = 13;
            this.labelDaytimeStart.Text = "Start:";
            // 
            // labelDaytimeEnd
            // 
            this.labelDaytimeEnd.AutoEllipsis = true;
            this.labelDaytimeEnd.Location = new System.Drawing.Point(16, 59);
            this.labelDaytimeEnd.Name = "labelDaytimeEnd";
            this.labelDaytimeEnd.Size = new System.Drawing.Size(61, 13);
            this.labelDaytimeEnd.TabIndex = 14;
            this.labelDaytimeEnd.Text = "End:";
            // 
            // numericUpDownDaytimeStartMinute
            // 
            this.numericUpDownDaytimeStartMinute.Location = new System.Drawing.Point(140, 22);
            this.numericUpDownDaytimeStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDaytimeStartMinute.Name = "numericUpDownDaytimeStartMinute";
            this.numericUpDownDaytimeStartMinute.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownDaytimeStartMinute.TabIndex = 1;
            // 
            // labelDaytimeStartTimeSeparator
            // 
            this.labelDaytimeStartTimeSeparator.AutoSize = true;
            this.labelDaytimeStartTimeSeparator.Location = new System.Drawing.Point(127, 25);
            this.labelDaytimeStartTimeSeparator.Name = "labelDaytimeStartTimeSeparator";
            this.labelDaytimeStartTimeSeparator.Size = new System.Drawing.Size(10, 13);
            this.labelDaytimeStartTimeSeparator.TabIndex = 16;
            this.labelDaytimeStartTimeSeparator.Text = ":";
            // 
            // numericUpDownDaytimeStartHour
            // 
            this.numericUpDownDaytimeStartHour.Location = new System.Drawing.Point(82, 22);
            this.numericUpDownDaytimeStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDaytimeStartHour.Name = "numericUpDownDaytimeStartHour";
            this.numericUpDownDaytimeStartHour.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownDaytimeStartHour.TabIndex = 0;
            // 
            // numericUpDownDaytimeEndMinute
            // 
            this.numericUpDownDaytimeEndMinute.Location = new System.Drawing.Point(141, 55);
            this.numericUpDownDaytimeEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numericUpDownDaytimeEndMinute.Name = "numericUpDownDaytimeEndMinute";
            this.numericUpDownDaytimeEndMinute.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownDaytimeEndMinute.TabIndex = 3;
            // 
            // labelDaytimeEndTimeSeparator
            // 
            this.labelDaytimeEndTimeSeparator.AutoSize = true;
            this.labelDaytimeEndTimeSeparator.Location = new System.Drawing.Point(128, 59);
            this.labelDaytimeEndTimeSeparator.Name = "labelDaytimeEndTimeSeparator";
            this.labelDaytimeEndTimeSeparator.Size = new System.Drawing.Size(10, 13);
            this.labelDaytimeEndTimeSeparator.TabIndex = 19;
            this.labelDaytimeEndTimeSeparator.Text = ":";
            // 
            // numericUpDownDaytimeEndHour
            // 
            this.numericUpDownDaytimeEndHour.Location = new System.Drawing.Point(83, 55);
            this.numericUpDownDaytimeEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numericUpDownDaytimeEndHour.Name = "numericUpDownDaytimeEndHour";
            this.numericUpDownDaytimeEndHour.Size = new System.Drawing.Size(41, 20);
            this.numericUpDownDaytimeEndHour.TabIndex = 2;
            // 
            // labelWeekendRecordMode
            // 
            this.labelWeekendRecordMode.AutoEllipsis = true;
            this.labelWeekendRecordMode.Location = new System.Drawing.Point(16, 101);
            this.labelWeekendRecordMode.Name = "labelWeekendRecordMode";
            this.labelWeekendRecordMode.Size = new System.Drawing.Size(128, 13);
            this.labelWeekendRecordMode.TabIndex = 21;
            this.labelWeekendRecordMode.Text = "Record Mode:";
            // 
            // groupBoxWeekend
            // 
            this.groupBoxWeekend.Controls.Add(this.checkBoxWeekendRecordAudio);
            this.groupBoxWeekend.Controls.Add(this.comboBoxWeekendFramerateOnAlarm);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendFramerateOnAlarm);
            this.groupBoxWeekend.Controls.Add(this.comboBoxWeekendFramerateOnEvent);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendFramerateOnEvent);
            this.groupBoxWeekend.Controls.Add(this.comboBoxWeekendResolution);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendResolution);
            this.groupBoxWeekend.Controls.Add(this.comboBoxWeekendRecordMode);
            this.groupBoxWeekend.Controls.Add(this.comboBoxWeekendStart);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendRecordMode);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendStart);
            this.groupBoxWeekend.Controls.Add(this.numericUpDownWeekendStartHour);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendStartTimeSeparator);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendEndTimeSeparator);
            this.groupBoxWeekend.Controls.Add(this.numericUpDownWeekendStartMinute);
            this.groupBoxWeekend.Controls.Add(this.labelWeekendEnd);
            this.groupBoxWeekend.Controls.Add(this.comboBoxWeekendEnd);
            this.groupBoxWeekend.Controls.Add(this.numericUpDownWeekendEndHour);
            this.groupBoxWeekend.Controls.Add(this.numericUpDownWeekendEndMinute);
            this.groupBoxWeekend.Location = new System.Drawing.Point(16, 26);
            this.groupBoxWeekend.Name = "groupBoxWeekend";
            this.groupBoxWeekend.Size = new System.Drawing.Size(256, 294);
            this.groupBoxWeekend.TabIndex = 22;
            this.groupBoxWeekend.TabStop = false;
            this.groupBoxWeekend.Text = "Weekend";
            // 
            // checkBoxWeekendRecordAudio
            // 
            this.checkBoxWeekendRecordAudio.AutoEllipsis = true;
            this.checkBoxWeekendRecordAudio.Location = new System.Drawing.Point(16, 246);
            this.checkBoxWeekendRecordAudio.Name = "checkBoxWeekendRecordAudio";
            this.checkBoxWeekendRecordAudio.Size = new System.Drawing.Size(142, 17);
            this.checkBoxWeekendRecordAudio.TabIndex = 10;
            this.checkBoxWeekendRecordAudio.Text = "Audio";
            this.checkBoxWeekendRecordAudio.UseVisualStyleBackColor = true;
            // 
            // comboBoxWeekendFramerateOnAlarm
            // 
            this.comboBoxWeekendFramerateOnAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekendFramerateOnAlarm.FormattingEnabled = true;
            this.comboBoxWeekendFramerateOnAlarm.Location = new System.Drawing.Point(164, 209);
            this.comboBoxWeekendFramerateOnAlarm.Name = "comboBoxWeekendFramerateOnAlarm";
            this.comboBoxWeekendFramerateOnAlarm.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekendFramerateOnAlarm.TabIndex = 9;
            // 
            // labelWeekendFramerateOnAlarm
            // 
            this.labelWeekendFramerateOnAlarm.AutoEllipsis = true;
            this.labelWeekendFramerateOnAlarm.Location = new System.Drawing.Point(16, 209);
            this.labelWeekendFramerateOnAlarm.Name = "labelWeekendFramerateOnAlarm";
            this.labelWeekendFramerateOnAlarm.Size = new System.Drawing.Size(155, 13);
            this.labelWeekendFramerateOnAlarm.TabIndex = 27;
            this.labelWeekendFramerateOnAlarm.Text = "Framerate On Alarm:";
            // 
            // comboBoxWeekendFramerateOnEvent
            // 
            this.comboBoxWeekendFramerateOnEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekendFramerateOnEvent.FormattingEnabled = true;
            this.comboBoxWeekendFramerateOnEvent.Location = new System.Drawing.Point(164, 170);
            this.comboBoxWeekendFramerateOnEvent.Name = "comboBoxWeekendFramerateOnEvent";
            this.comboBoxWeekendFramerateOnEvent.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekendFramerateOnEvent.TabIndex = 8;
            // 
            // labelWeekendFramerateOnEvent
            // 
            this.labelWeekendFramerateOnEvent.AutoEllipsis = true;
            this.labelWeekendFramerateOnEvent.Location = new System.Drawing.Point(16, 173);
            this.labelWeekendFramerateOnEvent.Name = "labelWeekendFramerateOnEvent";
            this.labelWeekendFramerateOnEvent.Size = new System.Drawing.Size(155, 13);
            this.labelWeekendFramerateOnEvent.TabIndex = 25;
            this.labelWeekendFramerateOnEvent.Text = "Framerate On Event:";
            // 
            // comboBoxWeekendResolution
            // 
            this.comboBoxWeekendResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekendResolution.FormattingEnabled = true;
            this.comboBoxWeekendResolution.Location = new System.Drawing.Point(164, 134);
            this.comboBoxWeekendResolution.Name = "comboBoxWeekendResolution";
            this.comboBoxWeekendResolution.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekendResolution.TabIndex = 7;
            this.comboBoxWeekendResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxWeekendResolution_SelectionChangeCommitted);
            // 
            // labelWeekendResolution
            // 
            this.labelWeekendResolution.AutoEllipsis = true;
            this.labelWeekendResolution.Location = new System.Drawing.Point(16, 137);
            this.labelWeekendResolution.Name = "labelWeekendResolution";
            this.labelWeekendResolution.Size = new System.Drawing.Size(125, 13);
            this.labelWeekendResolution.TabIndex = 23;
            this.labelWeekendResolution.Text = "Resolution:";
            // 
            // comboBoxWeekendRecordMode
            // 
            this.comboBoxWeekendRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekendRecordMode.FormattingEnabled = true;
            this.comboBoxWeekendRecordMode.Location = new System.Drawing.Point(164, 98);
            this.comboBoxWeekendRecordMode.Name = "comboBoxWeekendRecordMode";
            this.comboBoxWeekendRecordMode.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekendRecordMode.TabIndex = 6;
            // 
            // groupBoxWeekday
            // 
            this.groupBoxWeekday.Controls.Add(this.groupBoxNighttime);
            this.groupBoxWeekday.Controls.Add(this.groupBoxDaytime);
            this.groupBoxWeekday.Location = new System.Drawing.Point(299, 26);
            this.groupBoxWeekday.Name = "groupBoxWeekday";
            this.groupBoxWeekday.Size = new System.Drawing.Size(569, 294);
            this.groupBoxWeekday.TabIndex = 23;
            this.groupBoxWeekday.TabStop = false;
            this.groupBoxWeekday.Text = "Weekday";
            // 
            // groupBoxNighttime
            // 
            this.groupBoxNighttime.Controls.Add(this.checkBoxWeekdayNightRecordAudio);
            this.groupBoxNighttime.Controls.Add(this.comboBoxWeekdayNighttimeFramerateOnAlarm);
            this.groupBoxNighttime.Controls.Add(this.labelWeekdayNighttimeFramerateOnAlarm);
            this.groupBoxNighttime.Controls.Add(this.comboBoxWeekdayNighttimeFramerateOnEvent);
            this.groupBoxNighttime.Controls.Add(this.labelWeekdayNighttimeFramerateOnEvent);
            this.groupBoxNighttime.Controls.Add(this.labelWeekdayNightRecordMode);
            this.groupBoxNighttime.Controls.Add(this.comboBoxWeekdayNighttimeResolution);
            this.groupBoxNighttime.Controls.Add(this.comboBoxWeekdayNighttimeRecordMode);
            this.groupBoxNighttime.Controls.Add(this.labelWeekdayNightResolution);
            this.groupBoxNighttime.Location = new System.Drawing.Point(287, 22);
            this.groupBoxNighttime.Name = "groupBoxNighttime";
            this.groupBoxNighttime.Size = new System.Drawing.Size(266, 261);
            this.groupBoxNighttime.TabIndex = 0;
            this.groupBoxNighttime.TabStop = false;
            this.groupBoxNighttime.Text = "Nighttime";
            // 
            // checkBoxWeekdayNightRecordAudio
            // 
            this.checkBoxWeekdayNightRecordAudio.AutoEllipsis = true;
            this.checkBoxWeekdayNightRecordAudio.Location = new System.Drawing.Point(14, 163);
            this.checkBoxWeekdayNightRecordAudio.Name = "checkBoxWeekdayNightRecordAudio";
            this.checkBoxWeekdayNightRecordAudio.Size = new System.Drawing.Size(156, 17);
            this.checkBoxWeekdayNightRecordAudio.TabIndex = 4;
            this.checkBoxWeekdayNightRecordAudio.Text = "Audio";
            this.checkBoxWeekdayNightRecordAudio.UseVisualStyleBackColor = true;
            // 
            // comboBoxWeekdayNighttimeFramerateOnAlarm
            // 
            this.comboBoxWeekdayNighttimeFramerateOnAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayNighttimeFramerateOnAlarm.FormattingEnabled = true;
            this.comboBoxWeekdayNighttimeFramerateOnAlarm.Location = new System.Drawing.Point(173, 127);
            this.comboBoxWeekdayNighttimeFramerateOnAlarm.Name = "comboBoxWeekdayNighttimeFramerateOnAlarm";
            this.comboBoxWeekdayNighttimeFramerateOnAlarm.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayNighttimeFramerateOnAlarm.TabIndex = 3;
            // 
            // labelWeekdayNighttimeFramerateOnAlarm
            // 
            this.labelWeekdayNighttimeFramerateOnAlarm.AutoEllipsis = true;
            this.labelWeekdayNighttimeFramerateOnAlarm.Location = new System.Drawing.Point(11, 131);
            this.labelWeekdayNighttimeFramerateOnAlarm.Name = "labelWeekdayNighttimeFramerateOnAlarm";
            this.labelWeekdayNighttimeFramerateOnAlarm.Size = new System.Drawing.Size(144, 13);
            this.labelWeekdayNighttimeFramerateOnAlarm.TabIndex = 31;
            this.labelWeekdayNighttimeFramerateOnAlarm.Text = "Framerate On Alarm:";
            // 
            // comboBoxWeekdayNighttimeFramerateOnEvent
            // 
            this.comboBoxWeekdayNighttimeFramerateOnEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayNighttimeFramerateOnEvent.FormattingEnabled = true;
            this.comboBoxWeekdayNighttimeFramerateOnEvent.Location = new System.Drawing.Point(173, 92);
            this.comboBoxWeekdayNighttimeFramerateOnEvent.Name = "comboBoxWeekdayNighttimeFramerateOnEvent";
            this.comboBoxWeekdayNighttimeFramerateOnEvent.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayNighttimeFramerateOnEvent.TabIndex = 2;
            // 
            // labelWeekdayNighttimeFramerateOnEvent
            // 
            this.labelWeekdayNighttimeFramerateOnEvent.AutoEllipsis = true;
            this.labelWeekdayNighttimeFramerateOnEvent.Location = new System.Drawing.Point(11, 96);
            this.labelWeekdayNighttimeFramerateOnEvent.Name = "labelWeekdayNighttimeFramerateOnEvent";
            this.labelWeekdayNighttimeFramerateOnEvent.Size = new System.Drawing.Size(144, 13);
            this.labelWeekdayNighttimeFramerateOnEvent.TabIndex = 29;
            this.labelWeekdayNighttimeFramerateOnEvent.Text = "Framerate On Event:";
            // 
            // labelWeekdayNightRecordMode
            // 
            this.labelWeekdayNightRecordMode.AutoEllipsis = true;
            this.labelWeekdayNightRecordMode.Location = new System.Drawing.Point(11, 26);
            this.labelWeekdayNightRecordMode.Name = "labelWeekdayNightRecordMode";
            this.labelWeekdayNightRecordMode.Size = new System.Drawing.Size(144, 13);
            this.labelWeekdayNightRecordMode.TabIndex = 22;
            this.labelWeekdayNightRecordMode.Text = "Record Mode:";
            // 
            // comboBoxWeekdayNighttimeResolution
            // 
            this.comboBoxWeekdayNighttimeResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayNighttimeResolution.FormattingEnabled = true;
            this.comboBoxWeekdayNighttimeResolution.Location = new System.Drawing.Point(173, 57);
            this.comboBoxWeekdayNighttimeResolution.Name = "comboBoxWeekdayNighttimeResolution";
            this.comboBoxWeekdayNighttimeResolution.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayNighttimeResolution.TabIndex = 1;
            this.comboBoxWeekdayNighttimeResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxWeekdayNightResolution_SelectionChangeCommitted);
            // 
            // comboBoxWeekdayNighttimeRecordMode
            // 
            this.comboBoxWeekdayNighttimeRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayNighttimeRecordMode.FormattingEnabled = true;
            this.comboBoxWeekdayNighttimeRecordMode.Location = new System.Drawing.Point(173, 22);
            this.comboBoxWeekdayNighttimeRecordMode.Name = "comboBoxWeekdayNighttimeRecordMode";
            this.comboBoxWeekdayNighttimeRecordMode.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayNighttimeRecordMode.TabIndex = 0;
            // 
            // labelWeekdayNightResolution
            // 
            this.labelWeekdayNightResolution.AutoEllipsis = true;
            this.labelWeekdayNightResolution.Location = new System.Drawing.Point(11, 61);
            this.labelWeekdayNightResolution.Name = "labelWeekdayNightResolution";
            this.labelWeekdayNightResolution.Size = new System.Drawing.Size(144, 13);
            this.labelWeekdayNightResolution.TabIndex = 27;
            this.labelWeekdayNightResolution.Text = "Resolution:";
            // 
            // groupBoxDaytime
            // 
            this.groupBoxDaytime.Controls.Add(this.checkBoxWeekdayDayRecordAudio);
            this.groupBoxDaytime.Controls.Add(this.comboBoxWeekdayDaytimeFramerateOnAlarm);
            this.groupBoxDaytime.Controls.Add(this.labelWeekdayDaytimeFramerateOnAlarm);
            this.groupBoxDaytime.Controls.Add(this.comboBoxWeekdayDaytimeFramerateOnEvent);
            this.groupBoxDaytime.Controls.Add(this.labelWeekdayDaytimeFramerateOnEvent);
            this.groupBoxDaytime.Controls.Add(this.labelDaytimeStart);
            this.groupBoxDaytime.Controls.Add(this.labelDaytimeEnd);
            this.groupBoxDaytime.Controls.Add(this.numericUpDownDaytimeEndMinute);
            this.groupBoxDaytime.Controls.Add(this.labelDaytimeEndTimeSeparator);
            this.groupBoxDaytime.Controls.Add(this.numericUpDownDaytimeStartHour);
            this.groupBoxDaytime.Controls.Add(this.labelWeekdayDayRecordMode);
            this.groupBoxDaytime.Controls.Add(this.comboBoxWeekdayDayResolution);
            this.groupBoxDaytime.Controls.Add(this.numericUpDownDaytimeEndHour);
            this.groupBoxDaytime.Controls.Add(this.labelDaytimeStartTimeSeparator);
            this.groupBoxDaytime.Controls.Add(this.comboBoxWeekdayDayRecordMode);
            this.groupBoxDaytime.Controls.Add(this.labelWeekdayDayResolution);
            this.groupBoxDaytime.Controls.Add(this.numericUpDownDaytimeStartMinute);
            this.groupBoxDaytime.Location = new System.Drawing.Point(16, 22);
            this.groupBoxDaytime.Name = "groupBoxDaytime";
            this.groupBoxDaytime.Size = new System.Drawing.Size(259, 261);
            this.groupBoxDaytime.TabIndex = 29;
            this.groupBoxDaytime.TabStop = false;
            this.groupBoxDaytime.Text = "Daytime";
            // 
            // checkBoxWeekdayDayRecordAudio
            // 
            this.checkBoxWeekdayDayRecordAudio.AutoEllipsis = true;
            this.checkBoxWeekdayDayRecordAudio.Location = new System.Drawing.Point(19, 229);
            this.checkBoxWeekdayDayRecordAudio.Name = "checkBoxWeekdayDayRecordAudio";
            this.checkBoxWeekdayDayRecordAudio.Size = new System.Drawing.Size(136, 17);
            this.checkBoxWeekdayDayRecordAudio.TabIndex = 33;
            this.checkBoxWeekdayDayRecordAudio.Text = "Audio";
            this.checkBoxWeekdayDayRecordAudio.UseVisualStyleBackColor = true;
            // 
            // comboBoxWeekdayDaytimeFramerateOnAlarm
            // 
            this.comboBoxWeekdayDaytimeFramerateOnAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayDaytimeFramerateOnAlarm.FormattingEnabled = true;
            this.comboBoxWeekdayDaytimeFramerateOnAlarm.Location = new System.Drawing.Point(167, 193);
            this.comboBoxWeekdayDaytimeFramerateOnAlarm.Name = "comboBoxWeekdayDaytimeFramerateOnAlarm";
            this.comboBoxWeekdayDaytimeFramerateOnAlarm.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayDaytimeFramerateOnAlarm.TabIndex = 7;
            // 
            // labelWeekdayDaytimeFramerateOnAlarm
            // 
            this.labelWeekdayDaytimeFramerateOnAlarm.AutoEllipsis = true;
            this.labelWeekdayDaytimeFramerateOnAlarm.Location = new System.Drawing.Point(16, 197);
            this.labelWeekdayDaytimeFramerateOnAlarm.Name = "labelWeekdayDaytimeFramerateOnAlarm";
            this.labelWeekdayDaytimeFramerateOnAlarm.Size = new System.Drawing.Size(145, 13);
            this.labelWeekdayDaytimeFramerateOnAlarm.TabIndex = 31;
            this.labelWeekdayDaytimeFramerateOnAlarm.Text = "Framerate On Alarm:";
            // 
            // comboBoxWeekdayDaytimeFramerateOnEvent
            // 
            this.comboBoxWeekdayDaytimeFramerateOnEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayDaytimeFramerateOnEvent.FormattingEnabled = true;
            this.comboBoxWeekdayDaytimeFramerateOnEvent.Location = new System.Drawing.Point(167, 158);
            this.comboBoxWeekdayDaytimeFramerateOnEvent.Name = "comboBoxWeekdayDaytimeFramerateOnEvent";
            this.comboBoxWeekdayDaytimeFramerateOnEvent.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayDaytimeFramerateOnEvent.TabIndex = 6;
            // 
            // labelWeekdayDaytimeFramerateOnEvent
            // 
            this.labelWeekdayDaytimeFramerateOnEvent.AutoEllipsis = true;
            this.labelWeekdayDaytimeFramerateOnEvent.Location = new System.Drawing.Point(16, 162);
            this.labelWeekdayDaytimeFramerateOnEvent.Name = "labelWeekdayDaytimeFramerateOnEvent";
            this.labelWeekdayDaytimeFramerateOnEvent.Size = new System.Drawing.Size(139, 13);
            this.labelWeekdayDaytimeFramerateOnEvent.TabIndex = 29;
            this.labelWeekdayDaytimeFramerateOnEvent.Text = "Framerate On Event:";
            // 
            // labelWeekdayDayRecordMode
            // 
            this.labelWeekdayDayRecordMode.AutoEllipsis = true;
            this.labelWeekdayDayRecordMode.Location = new System.Drawing.Point(16, 92);
            this.labelWeekdayDayRecordMode.Name = "labelWeekdayDayRecordMode";
            this.labelWeekdayDayRecordMode.Size = new System.Drawing.Size(145, 13);
            this.labelWeekdayDayRecordMode.TabIndex = 21;
            this.labelWeekdayDayRecordMode.Text = "Record Mode:";
            // 
            // comboBoxWeekdayDayResolution
            // 
            this.comboBoxWeekdayDayResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayDayResolution.FormattingEnabled = true;
            this.comboBoxWeekdayDayResolution.Location = new System.Drawing.Point(167, 123);
            this.comboBoxWeekdayDayResolution.Name = "comboBoxWeekdayDayResolution";
            this.comboBoxWeekdayDayResolution.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayDayResolution.TabIndex = 5;
            this.comboBoxWeekdayDayResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxWeekdayDayResolution_SelectionChangeCommitted);
            // 
            // comboBoxWeekdayDayRecordMode
            // 
            this.comboBoxWeekdayDayRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWeekdayDayRecordMode.FormattingEnabled = true;
            this.comboBoxWeekdayDayRecordMode.Location = new System.Drawing.Point(167, 88);
            this.comboBoxWeekdayDayRecordMode.Name = "comboBoxWeekdayDayRecordMode";
            this.comboBoxWeekdayDayRecordMode.Size = new System.Drawing.Size(81, 21);
            this.comboBoxWeekdayDayRecordMode.TabIndex = 4;
            // 
            // labelWeekdayDayResolution
            // 
            this.labelWeekdayDayResolution.AutoEllipsis = true;
            this.labelWeekdayDayResolution.Location = new System.Drawing.Point(16, 127);
            this.labelWeekdayDayResolution.Name = "labelWeekdayDayResolution";
            this.labelWeekdayDayResolution.Size = new System.Drawing.Size(145, 13);
            this.labelWeekdayDayResolution.TabIndex = 25;
            this.labelWeekdayDayResolution.Text = "Resolution:";
            // 
            // groupBoxHolidaySettings
            // 
            this.groupBoxHolidaySettings.Controls.Add(this.groupBoxHoliday);
            this.groupBoxHolidaySettings.Controls.Add(this.checkBoxHolidayRecordAudio);
            this.groupBoxHolidaySettings.Controls.Add(this.comboBoxHolidayFramerateOnAlarm);
            this.groupBoxHolidaySettings.Controls.Add(this.labelHolidayFramerateOnAlarm);
            this.groupBoxHolidaySettings.Controls.Add(this.comboBoxHolidayFramerateOnEvent);
            this.groupBoxHolidaySettings.Controls.Add(this.labelHolidayFramerateOnEvent);
            this.groupBoxHolidaySettings.Controls.Add(this.comboBoxHolidayResolution);
            this.groupBoxHolidaySettings.Controls.Add(this.labelHolidayResolution);
            this.groupBoxHolidaySettings.Controls.Add(this.comboBoxHolidayRecordMode);
            this.groupBoxHolidaySettings.Controls.Add(this.labelHolidayRecordMode);
            this.groupBoxHolidaySettings.Location = new System.Drawing.Point(16, 326);
            this.groupBoxHolidaySettings.Name = "groupBoxHolidaySettings";
            this.groupBoxHolidaySettings.Size = new System.Drawing.Size(852, 225);
            this.groupBoxHolidaySettings.TabIndex = 24;
            this.groupBoxHolidaySettings.TabStop = false;
            this.groupBoxHolidaySettings.Text = "Holiday Settings";
            // 
            // groupBoxHoliday
            // 
            this.groupBoxHoliday.Controls.Add(this.comboBoxHolidayDayOfWeek);
            this.groupBoxHoliday.Controls.Add(this.labelHolidayDayOfWeek);
            this.groupBoxHoliday.Controls.Add(this.comboBoxHolidayDayOfMonth);
            this.groupBoxHoliday.Controls.Add(this.labelHolidayDayOfMonth);
            this.groupBoxHoliday.Controls.Add(this.numericUpDownHolidayDay);
            this.groupBoxHoliday.Controls.Add(this.labelHolidayDay);
            this.groupBoxHoliday.Controls.Add(this.comboBoxHolidayMonth);
            this.groupBoxHoliday.Controls.Add(this.labelHolidayMonth);
            this.groupBoxHoliday.Controls.Add(this.labelHolidayDate);
            this.groupBoxHoliday.Controls.Add(this.dateTimePickerHoliday);
            this.groupBoxHoliday.Controls.Add(this.comboBoxHolidayOccurrence);
            this.groupBoxHoliday.Controls.Add(this.labelHolidayOccurrence);
            this.groupBoxHoliday.Controls.Add(this.numericUpDownHoliday);
            this.groupBoxHoliday.Controls.Add(this.labelHoliday);
            this.groupBoxHoliday.Location = new System.Drawing.Point(299, 22);
            this.groupBoxHoliday.Name = "groupBoxHoliday";
            this.groupBoxHoliday.Size = new System.Drawing.Size(537, 187);
            this.groupBoxHoliday.TabIndex = 34;
            this.groupBoxHoliday.TabStop = false;
            this.groupBoxHoliday.Text = "Holiday";
            // 
            // comboBoxHolidayDayOfWeek
            // 
            this.comboBoxHolidayDayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayDayOfWeek.FormattingEnabled = true;
            this.comboBoxHolidayDayOfWeek.Location = new System.Drawing.Point(289, 148);
            this.comboBoxHolidayDayOfWeek.Name = "comboBoxHolidayDayOfWeek";
            this.comboBoxHolidayDayOfWeek.Size = new System.Drawing.Size(69, 21);
            this.comboBoxHolidayDayOfWeek.TabIndex = 6;
            // 
            // labelHolidayDayOfWeek
            // 
            this.labelHolidayDayOfWeek.AutoEllipsis = true;
            this.labelHolidayDayOfWeek.Location = new System.Drawing.Point(196, 150);
            this.labelHolidayDayOfWeek.Name = "labelHolidayDayOfWeek";
            this.labelHolidayDayOfWeek.Size = new System.Drawing.Size(87, 13);
            this.labelHolidayDayOfWeek.TabIndex = 46;
            this.labelHolidayDayOfWeek.Text = "Day of Week:";
            // 
            // comboBoxHolidayDayOfMonth
            // 
            this.comboBoxHolidayDayOfMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayDayOfMonth.FormattingEnabled = true;
            this.comboBoxHolidayDayOfMonth.Location = new System.Drawing.Point(289, 108);
            this.comboBoxHolidayDayOfMonth.Name = "comboBoxHolidayDayOfMonth";
            this.comboBoxHolidayDayOfMonth.Size = new System.Drawing.Size(69, 21);
            this.comboBoxHolidayDayOfMonth.TabIndex = 5;
            // 
            // labelHolidayDayOfMonth
            // 
            this.labelHolidayDayOfMonth.AutoEllipsis = true;
            this.labelHolidayDayOfMonth.Location = new System.Drawing.Point(196, 111);
            this.labelHolidayDayOfMonth.Name = "labelHolidayDayOfMonth";
            this.labelHolidayDayOfMonth.Size = new System.Drawing.Size(87, 13);
            this.labelHolidayDayOfMonth.TabIndex = 44;
            this.labelHolidayDayOfMonth.Text = "Day of Month:";
            // 
            // numericUpDownHolidayDay
            // 
            this.numericUpDownHolidayDay.Location = new System.Drawing.Point(456, 65);
            this.numericUpDownHolidayDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDownHolidayDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHolidayDay.Name = "numericUpDownHolidayDay";
            this.numericUpDownHolidayDay.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownHolidayDay.TabIndex = 4;
            this.numericUpDownHolidayDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelHolidayDay
            // 
            this.labelHolidayDay.AutoEllipsis = true;
            this.labelHolidayDay.Location = new System.Drawing.Point(398, 69);
            this.labelHolidayDay.Name = "labelHolidayDay";
            this.labelHolidayDay.Size = new System.Drawing.Size(56, 13);
            this.labelHolidayDay.TabIndex = 42;
            this.labelHolidayDay.Text = "Day:";
            // 
            // comboBoxHolidayMonth
            // 
            this.comboBoxHolidayMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayMonth.FormattingEnabled = true;
            this.comboBoxHolidayMonth.Location = new System.Drawing.Point(289, 68);
            this.comboBoxHolidayMonth.Name = "comboBoxHolidayMonth";
            this.comboBoxHolidayMonth.Size = new System.Drawing.Size(69, 21);
            this.comboBoxHolidayMonth.TabIndex = 3;
            // 
            // labelHolidayMonth
            // 
            this.labelHolidayMonth.AutoEllipsis = true;
            this.labelHolidayMonth.Location = new System.Drawing.Point(196, 72);
            this.labelHolidayMonth.Name = "labelHolidayMonth";
            this.labelHolidayMonth.Size = new System.Drawing.Size(87, 13);
            this.labelHolidayMonth.TabIndex = 40;
            this.labelHolidayMonth.Text = "Month:";
            // 
            // labelHolidayDate
            // 
            this.labelHolidayDate.AutoEllipsis = true;
            this.labelHolidayDate.Location = new System.Drawing.Point(196, 33);
            this.labelHolidayDate.Name = "labelHolidayDate";
            this.labelHolidayDate.Size = new System.Drawing.Size(69, 13);
            this.labelHolidayDate.TabIndex = 39;
            this.labelHolidayDate.Text = "Date:";
            // 
            // dateTimePickerHoliday
            // 
            this.dateTimePickerHoliday.Location = new System.Drawing.Point(289, 29);
            this.dateTimePickerHoliday.Name = "dateTimePickerHoliday";
            this.dateTimePickerHoliday.Size = new System.Drawing.Size(179, 20);
            this.dateTimePickerHoliday.TabIndex = 2;
            // 
            // comboBoxHolidayOccurrence
            // 
            this.comboBoxHolidayOccurrence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayOccurrence.FormattingEnabled = true;
            this.comboBoxHolidayOccurrence.Location = new System.Drawing.Point(96, 65);
            this.comboBoxHolidayOccurrence.Name = "comboBoxHolidayOccurrence";
            this.comboBoxHolidayOccurrence.Size = new System.Drawing.Size(74, 21);
            this.comboBoxHolidayOccurrence.TabIndex = 1;
            this.comboBoxHolidayOccurrence.SelectionChangeCommitted += new System.EventHandler(this.comboBoxHolidayOccurrence_SelectionChangeCommitted);
            // 
            // labelHolidayOccurrence
            // 
            this.labelHolidayOccurrence.AutoEllipsis = true;
            this.labelHolidayOccurrence.Location = new System.Drawing.Point(16, 69);
            this.labelHolidayOccurrence.Name = "labelHolidayOccurrence";
            this.labelHolidayOccurrence.Size = new System.Drawing.Size(74, 13);
            this.labelHolidayOccurrence.TabIndex = 36;
            this.labelHolidayOccurrence.Text = "Occurs:";
            // 
            // numericUpDownHoliday
            // 
            this.numericUpDownHoliday.Location = new System.Drawing.Point(96, 29);
            this.numericUpDownHoliday.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDownHoliday.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHoliday.Name = "numericUpDownHoliday";
            this.numericUpDownHoliday.Size = new System.Drawing.Size(37, 20);
            this.numericUpDownHoliday.TabIndex = 0;
            this.numericUpDownHoliday.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownHoliday.ValueChanged += new System.EventHandler(this.numericUpDownHoliday_ValueChanged);
            // 
            // labelHoliday
            // 
            this.labelHoliday.AutoEllipsis = true;
            this.labelHoliday.Location = new System.Drawing.Point(16, 33);
            this.labelHoliday.Name = "labelHoliday";
            this.labelHoliday.Size = new System.Drawing.Size(74, 13);
            this.labelHoliday.TabIndex = 34;
            this.labelHoliday.Text = "Holiday:";
            // 
            // checkBoxHolidayRecordAudio
            // 
            this.checkBoxHolidayRecordAudio.AutoEllipsis = true;
            this.checkBoxHolidayRecordAudio.Location = new System.Drawing.Point(17, 162);
            this.checkBoxHolidayRecordAudio.Name = "checkBoxHolidayRecordAudio";
            this.checkBoxHolidayRecordAudio.Size = new System.Drawing.Size(154, 17);
            this.checkBoxHolidayRecordAudio.TabIndex = 4;
            this.checkBoxHolidayRecordAudio.Text = "Audio";
            this.checkBoxHolidayRecordAudio.UseVisualStyleBackColor = true;
            // 
            // comboBoxHolidayFramerateOnAlarm
            // 
            this.comboBoxHolidayFramerateOnAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayFramerateOnAlarm.FormattingEnabled = true;
            this.comboBoxHolidayFramerateOnAlarm.Location = new System.Drawing.Point(164, 127);
            this.comboBoxHolidayFramerateOnAlarm.Name = "comboBoxHolidayFramerateOnAlarm";
            this.comboBoxHolidayFramerateOnAlarm.Size = new System.Drawing.Size(81, 21);
            this.comboBoxHolidayFramerateOnAlarm.TabIndex = 3;
            // 
            // labelHolidayFramerateOnAlarm
            // 
            this.labelHolidayFramerateOnAlarm.AutoEllipsis = true;
            this.labelHolidayFramerateOnAlarm.Location = new System.Drawing.Point(14, 131);
            this.labelHolidayFramerateOnAlarm.Name = "labelHolidayFramerateOnAlarm";
            this.labelHolidayFramerateOnAlarm.Size = new System.Drawing.Size(132, 13);
            this.labelHolidayFramerateOnAlarm.TabIndex = 31;
            this.labelHolidayFramerateOnAlarm.Text = "Framerate On Alarm:";
            // 
            // comboBoxHolidayFramerateOnEvent
            // 
            this.comboBoxHolidayFramerateOnEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayFramerateOnEvent.FormattingEnabled = true;
            this.comboBoxHolidayFramerateOnEvent.Location = new System.Drawing.Point(164, 96);
            this.comboBoxHolidayFramerateOnEvent.Name = "comboBoxHolidayFramerateOnEvent";
            this.comboBoxHolidayFramerateOnEvent.Size = new System.Drawing.Size(81, 21);
            this.comboBoxHolidayFramerateOnEvent.TabIndex = 2;
            // 
            // labelHolidayFramerateOnEvent
            // 
            this.labelHolidayFramerateOnEvent.AutoEllipsis = true;
            this.labelHolidayFramerateOnEvent.Location = new System.Drawing.Point(14, 100);
            this.labelHolidayFramerateOnEvent.Name = "labelHolidayFramerateOnEvent";
            this.labelHolidayFramerateOnEvent.Size = new System.Drawing.Size(132, 13);
            this.labelHolidayFramerateOnEvent.TabIndex = 29;
            this.labelHolidayFramerateOnEvent.Text = "Framerate On Event:";
            // 
            // comboBoxHolidayResolution
            // 
            this.comboBoxHolidayResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayResolution.FormattingEnabled = true;
            this.comboBoxHolidayResolution.Location = new System.Drawing.Point(164, 62);
            this.comboBoxHolidayResolution.Name = "comboBoxHolidayResolution";
            this.comboBoxHolidayResolution.Size = new System.Drawing.Size(81, 21);
            this.comboBoxHolidayResolution.TabIndex = 1;
            this.comboBoxHolidayResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxHolidayResolution_SelectionChangeCommitted);
            // 
            // labelHolidayResolution
            // 
            this.labelHolidayResolution.AutoEllipsis = true;
            this.labelHolidayResolution.Location = new System.Drawing.Point(14, 66);
            this.labelHolidayResolution.Name = "labelHolidayResolution";
            this.labelHolidayResolution.Size = new System.Drawing.Size(116, 13);
            this.labelHolidayResolution.TabIndex = 24;
            this.labelHolidayResolution.Text = "Resolution:";
            // 
            // comboBoxHolidayRecordMode
            // 
            this.comboBoxHolidayRecordMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHolidayRecordMode.FormattingEnabled = true;
            this.comboBoxHolidayRecordMode.Location = new System.Drawing.Point(164, 28);
            this.comboBoxHolidayRecordMode.Name = "comboBoxHolidayRecordMode";
            this.comboBoxHolidayRecordMode.Size = new System.Drawing.Size(81, 21);
            this.comboBoxHolidayRecordMode.TabIndex = 0;
            // 
            // labelHolidayRecordMode
            // 
            this.labelHolidayRecordMode.AutoEllipsis = true;
            this.labelHolidayRecordMode.Location = new System.Drawing.Point(14, 32);
            this.labelHolidayRecordMode.Name = "labelHolidayRecordMode";
            this.labelHolidayRecordMode.Size = new System.Drawing.Size(116, 13);
            this.labelHolidayRecordMode.TabIndex = 0;
            this.labelHolidayRecordMode.Text = "Record Mode:";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(694, 566);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(793, 566);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // RecordingScheduleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(893, 610);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxHolidaySettings);
            this.Controls.Add(this.groupBoxWeekday);
            this.Controls.Add(this.groupBoxWeekend);
            this.Name = "RecordingScheduleForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Recording Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendStartHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendStartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendEndMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekendEndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeStartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeStartHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeEndMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaytimeEndHour)).EndInit();
            this.groupBoxWeekend.ResumeLayout(false);
            this.groupBoxWeekend.PerformLayout();
            this.groupBoxWeekday.ResumeLayout(false);
            this.groupBoxNighttime.ResumeLayout(false);
            this.groupBoxDaytime.ResumeLayout(false);
            this.groupBoxDaytime.PerformLayout();
            this.groupBoxHolidaySettings.ResumeLayout(false);
            this.groupBoxHoliday.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHolidayDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHoliday)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
