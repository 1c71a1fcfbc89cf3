/*
 * Edits a list of per-day camera recording schedules in a dialog, showing one schedule at a time.
 * On Load the form builds a fixed number of period rows, then LoadState copies the first schedule
 * into the all-day controls and the rows. Picking another weekday first calls SaveState to write
 * the controls back into the current schedule; if that fails, the selection goes back to the day
 * being edited. OK checks for overlapping periods, runs SaveState and sets DialogResult. Copy puts
 * the current schedule onto one chosen day or onto the first seven entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceRecordingSchedule : Form
    {
        /// <summary>
        /// Indexed in step with the comboboxWeekdays entries, because SelectedIndex is used
        /// directly as the list index. It is null after the parameterless constructor until Load
        /// replaces it with an empty list.
        /// </summary>
        protected List<HikvisionStateCamera.HikvisionStateCameraSchedule> _scheduleList;
        /// <summary>
        /// The schedule the controls currently show. It is set on Load and on a weekday change, and
        /// stays null when the list is empty.
        /// </summary>
        protected HikvisionStateCamera.HikvisionStateCameraSchedule _currentRecordingSchedule;
        /// <summary>
        /// This flag and _showParameters are applied to each row when CreateControls builds it.
        /// Changes made after Load reach the existing rows only through ShowRecordingType or
        /// ShowParameters.
        /// </summary>
        protected bool _showRecordingType = true;
        protected bool _showParameters = false;

        /// <summary>
        /// CreateControls reads this once, at Load. LoadState and SaveState index
        /// SchedulePeriods[i] for each row, so every schedule needs at least this many periods.
        /// </summary>
        protected int _visiblePeriodCount = 4;
        protected List<SchedulePeriod> _schedulePeriodControls;

        /// <summary>
        /// Set by the all-day checkbox, by the all-day record-type combo, and by OK when any row
        /// reports IsDirty. It is cleared at the end of Load.
        /// </summary>
        bool _isDirty = false;
        protected bool _showRecordingTypeCommand = true;

        /// <summary>
        /// Used as a format string with the 1-based number of the failing period as its argument.
        /// </summary>
        private string InvalidStartTime;

        /// <summary>
        /// The period rows are not created here but in Load, so _schedulePeriodControls is empty
        /// until then.
        /// </summary>
        public HikvisionDeviceRecordingSchedule()
        {
            InitializeComponent();
            LocalizeControls();

            _schedulePeriodControls = new List<SchedulePeriod>();

            _isDirty = false;
        }

        public HikvisionDeviceRecordingSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : this()
        {
            _scheduleList = scheduleList;
        }

        /// <summary>
        /// Order in each data source matters: a weekday index is also a schedule index, and copy-to
        /// index 0 is the whole week, which is why buttonCopy_Click subtracts 1.
        /// </summary>
        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTitleRecordingScheduleSetup);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            labelWeekday.Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelWeekday);
            labelRecordTypeAllDay.Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelRecordType);
            labelRecordType.Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelRecordType);
            labelToMinutes.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);
            labelFromMinutes.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);
            labelToHours.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            labelFromHours.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            checkBoxAllDay.Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleCheckBoxRecordAllDay);
            labelParameter.Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelParam);
            labelParamAllDay.Text = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelParam);
            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkRebootWarning);
            labelCopyto.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
            buttonCopy.Text = CoordinatorText.GetText(TextId.CommonButtonCopy);

            string monday = CoordinatorText.GetText(TextId.CommonTextMonday);
            string tuesday = CoordinatorText.GetText(TextId.CommonTextTuesday);
            string wednesday = CoordinatorText.GetText(TextId.CommonTextWednesday);
            string thursday = CoordinatorText.GetText(TextId.CommonTextThursday);
            string friday = CoordinatorText.GetText(TextId.CommonTextFriday);
            string saturday = CoordinatorText.GetText(TextId.CommonTextSaturday);
            string sunday = CoordinatorText.GetText(TextId.CommonTextSunday);

            comboboxWeekdays.DataSource = new string[] {
                monday, tuesday, wednesday,
                thursday, friday, saturday,
                sunday
            };

            LocalizeRecordType();

            string schedule = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextSchedule);
            string timelapse = CoordinatorText.GetText(TextId.HikvisionCommonTextTimelapse);
            // SaveState stores SelectedIndex straight into Param, so position 0 or 1 here is the
            // stored value.
            comboBoxParamAllDay.DataSource = new string[] { timelapse, schedule };

            string wholeWeek = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextWholeWeek);
            comboboxCopyTo.DataSource = new string[] {
                wholeWeek, monday, tuesday, wednesday,
                thursday, friday, saturday, sunday
            };

            InvalidStartTime = CoordinatorText.GetText(TextId.HikvisionCommonScheduleErrorMessageInvalidStartTime);
        }

        /// <summary>
        /// List position is the index that LoadState and SaveState translate to and from a stored
        /// RecordingType.
        /// </summary>
        protected virtual void LocalizeRecordType()
        {
            string text_always = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlways);
            string text_motion = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionDetection);
            string text_alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlarmRecord);
            string text_motion_alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionOrAlarm);
            string text_motion_and_alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionAndAlarm);
            string text_command = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextCommand);

            comboboxRecordTypeAllDay.DataSource = new string[] {
                text_always, text_motion, text_alarm,
                text_motion_alarm, text_motion_and_alarm, text_command};
        }

        /// <summary>
        /// Stored recording types below 6 map to the same combo index; types of 6 or more map 3
        /// lower, so a stored 8 selects index 5, the sixth entry.
        /// </summary>
        virtual protected void LoadState()
        {
            bool bIsRecordAllDayOn = false;
            if (_currentRecordingSchedule.IsRecordAllDayOn != null)
            {
                bIsRecordAllDayOn = (bool)_currentRecordingSchedule.IsRecordAllDayOn;
            }

            // Runs before checkBoxAllDay.Checked is set; that assignment raises CheckedChanged
            // only when the value changes, which toggles the UI again and sets _isDirty.
            ToggleAllDayUi(bIsRecordAllDayOn);

            // set allday param
            if (bIsRecordAllDayOn)
            {
                if (_currentRecordingSchedule.RecordingType < 6)
                {
                    comboboxRecordTypeAllDay.SelectedIndex = (int)_currentRecordingSchedule.RecordingType;
                }
                else
                {
                    comboboxRecordTypeAllDay.SelectedIndex = (int)_currentRecordingSchedule.RecordingType - 3;
                }

                comboBoxParamAllDay.SelectedIndex = (int)_currentRecordingSchedule.Param;
            }

            checkBoxAllDay.Checked = bIsRecordAllDayOn;

            // Rows whose period is not enabled keep whatever times they last showed, possibly from
            // the previously selected day.
            for (int i = 0; i < _schedulePeriodControls.Count; ++i)
            {
                SchedulePeriod control = _schedulePeriodControls[i];
                bool chk = _currentRecordingSchedule.SchedulePeriods[i].IsEnabled;
                control.Checked = chk;

                control.Enabled = !bIsRecordAllDayOn;

                if (chk)
                {
                    control.StartHour = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StartHour);
                    control.StartMin = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StartMin);
                    control.StopHour = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StopHour);
                    control.StopMin = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StopMin);

                    // update recording type dropdown
                    int recType = Convert.ToInt16(_currentRecordingSchedule.SchedulePeriods[i].RecordingType);
                    control.RecordingType = (RecordingTypeEnum)((recType < 6) ? recType : (recType - 3));

                    control.Param = (ParameterTypeEnum)Convert.ToInt16(_currentRecordingSchedule.SchedulePeriods[i].Param);

                    // Only checked rows are reset here, so OK counts as changes only the edits
                    // made after loading.
                    control.IsDirty = false;
                }
            }
        }

        /// <summary>
        /// Clears earlier error icons first. In all-day mode only the schedule's own type and Param
        /// are written and the periods are left as they were. Otherwise every row is validated and
        /// then written back, whether checked or not.
        /// </summary>
        virtual protected bool SaveState()
        {
            errorProvider.Clear();

            _currentRecordingSchedule.IsRecordAllDayOn = checkBoxAllDay.Checked;

            if ((bool)_currentRecordingSchedule.IsRecordAllDayOn)
            {
                if (comboboxRecordTypeAllDay.SelectedIndex < 6)
                {
                    _currentRecordingSchedule.RecordingType = comboboxRecordTypeAllDay.SelectedIndex;
                }
                else
                {
                    _currentRecordingSchedule.RecordingType = comboboxRecordTypeAllDay.SelectedIndex + 3;
                }

                _currentRecordingSchedule.Param = comboBoxParamAllDay.SelectedIndex;
            }
            else
            {
                // Stops at the first invalid row, marks it and leaves the schedule's periods
                // unwritten.
                if (!IsValidData())
                {
                    return false;
                }

                for (int i = 0; i < _schedulePeriodControls.Count; ++i)
                {
                    SchedulePeriod control = _schedulePeriodControls[i];
                    HikvisionStateCamera.HikvisionStateCameraSchedulePeriod period = _currentRecordingSchedule.SchedulePeriods[i];
   
                    period.StartHour = control.StartHour;
                    period.StartMin = control.StartMin;
                    period.StopHour = control.StopHour;
                    period.StopMin = control.StopMin;
                    int recType = Convert.ToInt32(control.RecordingType);

                    // Reverse of the LoadState mapping: indices below 6 are stored unchanged and
                    // higher ones are stored 3 higher.
                    period.RecordingType = (recType < 6) ? recType : (recType + 3);
                    period.Param = Convert.ToInt16(control.Param);
                }
            }

            return true;
        }

        private void comboboxRecordType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The all-day Param choice is enabled only while the first record type, index 0, is
            // selected.
            this.comboBoxParamAllDay.Enabled = (comboboxRecordTypeAllDay.SelectedIndex == 0);
            _isDirty = true;
        }

        private void comboboxWeekdays_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The day being left is saved before switching, so edits survive moving between days.
            if (!SaveState())
            {
                // Restores the combo to the schedule still shown, so the selection never disagrees
                // with the displayed data.
                comboboxWeekdays.SelectedIndex = _scheduleList.IndexOf(_currentRecordingSchedule);
                return;
            }

            _currentRecordingSchedule = _scheduleList[comboboxWeekdays.SelectedIndex];
            
            LoadState();
        }

        /// <summary>
        /// The overlap check runs only without all-day mode. Because &amp;&amp; short-circuits,
        /// SaveState, which clears errorProvider, never runs after an overlap, so the overlap error
        /// icon stays visible.
        /// </summary>
        virtual public bool Save()
        {
            bool scheduleIsValid = true;
            
            if (checkBoxAllDay.Checked == false)
            {
                scheduleIsValid = ValidateTimePeriods();
            }

            return (scheduleIsValid && SaveState());
        }

        /// <summary>
        /// Times are converted to minutes since midnight and compared as half-open ranges.
        /// 08:00–12:00 is 480–720 and 12:00–13:00 is 720–780; since 720 &lt; 720 is false, touching
        /// periods pass. 11:30–13:00 is 690–780; since 690 &lt; 720 and 780 &gt; 480, it overlaps.
        /// Only the later row's checkbox is tested, and the error icon goes on that later row.
        /// </summary>
        protected bool ValidateTimePeriods()
        {
            for (int index1 = 0; index1 < _schedulePeriodControls.Count; ++index1)
            {
                SchedulePeriod period1 = _schedulePeriodControls[index1];
                int start1 = period1.StartHour * 60 + period1.StartMin;
                int stop1 = period1.StopHour * 60 + period1.StopMin;

                for (int index2 = index1 + 1; index2 < _schedulePeriodControls.Count; ++index2)
                {
                    SchedulePeriod period2 = _schedulePeriodControls[index2];

                    if (period2.Checked)
                    {
                        int start2 = period2.StartHour * 60 + period2.StartMin;
                        int stop2 = period2.StopHour * 60 + period2.StopMin;

                        if (start2 < stop1 && stop2 > start1)
                        {
                            string errorText = CoordinatorText.GetText(TextId.HikvisionCommonScheduleLabelPeriodCannotOverlap);
                            errorProvider.SetError(period2, errorText);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The dirty scan runs only after a successful save. Setting DialogResult to OK closes the
        /// form when it is shown modally.
        /// </summary>
        virtual protected void buttonOk_Click(object sender, EventArgs e)
        {
            if (!Save())
            {
                return;
            }

            for (int i = 0; i < _schedulePeriodControls.Count; ++i)
            {
                if (_schedulePeriodControls[i].IsDirty)
                {
                    _isDirty = true;
                    break;
                }
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false at the first row that fails its own check and tags only that row, with its
        /// 1-based number in the message.
        /// </summary>
        protected bool IsValidData()
        {
            for (int i = 0; i < _schedulePeriodControls.Count; ++i)
            {
                if (!_schedulePeriodControls[i].IsValidData())
                {
                    string errorText = String.Format(InvalidStartTime, i + 1);
                    errorProvider.SetError(_schedulePeriodControls[i], errorText);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so Esc closes the dialog the same way.
        /// </summary>
        virtual protected void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void RecordingScheduleSetup_Load(object sender, EventArgs e)
        {            
            // LoadState walks _schedulePeriodControls, so the rows must exist before any schedule
            // is loaded.
            CreateControls();  // must be called first (before LoadState())

            if (_scheduleList == null)
            {
                _scheduleList = new List<Hal.Vendors.Hikvision.HikvisionStateCamera.HikvisionStateCameraSchedule>();
            }

            // With an empty list nothing is loaded and _currentRecordingSchedule stays null.
            if (_scheduleList.Count > 0)
            {
                _currentRecordingSchedule = _scheduleList[0];

                LoadState();
            }

            _isDirty = false;
        }

        /// <summary>
        /// Each row is added both to the panel and to _schedulePeriodControls, and the list order
        /// is what pairs row i with SchedulePeriods[i]. The row label is formatted with the 1-based
        /// row number.
        /// </summary>
        virtual protected void CreateControls()
        {
            for (int i = 0; i < _visiblePeriodCount; ++i)
            {
                SchedulePeriod period = new SchedulePeriod(String.Format(CoordinatorText.GetText(TextId.HikvisionCommonScheduleCheckBoxPeriod), i + 1));

                period.ShowParam(_showParameters);
                period.ShowRecordingType(_showRecordingType);
                period.ShowRecordingTypeCommand(_showRecordingTypeCommand);

                flowLayoutPanel_Main.Controls.Add(period);

                _schedulePeriodControls.Add(period);
            }
        }

        /// <summary>
        /// Setting Checked in code also lands here, so LoadState can mark the form dirty; Load
        /// clears the flag afterwards.
        /// </summary>
        private void checkBoxAllDay_CheckedChanged(object sender, EventArgs e)
        {
            ToggleAllDayUi(checkBoxAllDay.Checked);
            _isDirty = true;
        }

        /// <summary>
        /// All-day mode and per-period editing are mutually exclusive: enabling one disables the
        /// other.
        /// </summary>
        protected void ToggleAllDayUi(bool recordAllDay)
        {
            comboboxRecordTypeAllDay.Enabled = recordAllDay;
            comboBoxParamAllDay.Enabled = recordAllDay;

            for (int i = 0; i < _schedulePeriodControls.Count; ++i)
            {
                _schedulePeriodControls[i].Enabled = (!recordAllDay);
            }
        }

        /// <summary>
        /// Reads _scheduleList.Count, so the list must already be set. With more than 7 schedules
        /// it switches to the 8-entry lists with a holiday entry and sets 8 rows. That row count
        /// takes effect only if this runs before Load calls CreateControls.
        /// </summary>
        virtual public void ShowRecordingType(bool show)
        {
            comboboxRecordTypeAllDay.Visible = show;
            labelRecordTypeAllDay.Visible = show;
            labelRecordType.Visible = show;
            checkBoxAllDay.Visible = show;
            labelParamAllDay.Visible = show;
            comboBoxParamAllDay.Visible = show;

            _showRecordingType = show;

            for (int i = 0; i < _schedulePeriodControls.Count; ++i)
            {
                _schedulePeriodControls[i].ShowRecordingType(show);
            }

            // Holiday information
            if (_scheduleList.Count > 7)
            {
                LocalizeHoliday();
                _visiblePeriodCount = 8;
            }
        }

        /// <summary>
        /// Holiday is index 7 in the weekday list, matching schedule index 7, and index 8 in the
        /// copy-to list, which buttonCopy_Click maps to schedule 7.
        /// </summary>
        protected void LocalizeHoliday()
        {
            string monday = CoordinatorText.GetText(TextId.CommonTextMonday);
            string tuesday = CoordinatorText.GetText(TextId.CommonTextTuesday);
            string wednesday = CoordinatorText.GetText(TextId.CommonTextWednesday);
            string thursday = CoordinatorText.GetText(TextId.CommonTextThursday);
            string friday = CoordinatorText.GetText(TextId.CommonTextFriday);
            string saturday = CoordinatorText.GetText(TextId.CommonTextSaturday);
            string sunday = CoordinatorText.GetText(TextId.CommonTextSunday);
            string holiday = CoordinatorText.GetText(TextId.CommonTextHoliday);

            comboboxWeekdays.DataSource = new string[] {
                monday, tuesday, wednesday, thursday, friday,
                saturday, sunday, holiday
            };

            string wholeWeek = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextWholeWeek);
            comboboxCopyTo.DataSource = new string[] {
                wholeWeek, monday, tuesday, wednesday,
                thursday, friday, saturday, sunday,
                holiday
            };
        }

        /// <summary>
        /// Updates rows that already exist and stores the flag for rows CreateControls builds
        /// later.
        /// </summary>
        public void ShowParameters(bool show)
        {
            _showParameters = show;
            labelParameter.Visible = show;
            for (int i = 0; i < _schedulePeriodControls.Count; ++i)
            {
                _schedulePeriodControls[i].ShowParam(show);
            }
        }

        /// <summary>
        /// Saves the day being edited first, so the copy carries the edits on screen; if validation
        /// fails nothing is copied.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (!SaveState())
            {
                return;
            }

            // Copy-to index 0 (whole week) becomes -1; Monday at index 1 becomes schedule 0.
            int copyto = comboboxCopyTo.SelectedIndex - 1;

            if (copyto == -1)
            {
                int count = _scheduleList.Count;
                // Whole week covers at most the first seven entries, so a holiday schedule at
                // index 7 is not overwritten; the current day is copied onto itself too.
                if (count > 7)
                {
                    count = 7;
                }

                for (int i = 0; i < count; ++i)
                {
                    _scheduleList[i].Copy(_currentRecordingSchedule);
                }
            }
            else
            {
                _scheduleList[copyto].Copy(_currentRecordingSchedule);
            }
        }

        /// <summary>
        /// Only a value set before Load changes how many rows CreateControls builds.
        /// </summary>
        public int VisiblePeriodCount
        {
            get
            {
                return _visiblePeriodCount;
            }

            set
            {
                _visiblePeriodCount = value;
            }
        }

        /// <summary>
        /// Callers can read this after OK to tell whether anything was edited, or reset it.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }

            set
            {
                _isDirty = value;
            }
        }

        /// <summary>
        /// Rebuilds the all-day list with or without its sixth entry, which resets that combo's
        /// data source. Existing rows are not touched; the stored flag reaches only rows
        /// CreateControls builds later.
        /// </summary>
        virtual public void ShowRecordingTypeCommand(bool show)
        {
            string text_always = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlways);
            string text_motion = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionDetection);
            string text_alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlarmRecord);
            string text_motion_alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionOrAlarm);
            string text_motion_and_alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionAndAlarm);
            string text_command = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextCommand);

            if (show)
            {
                comboboxRecordTypeAllDay.DataSource = new string[] {
                    text_always, text_motion, text_alarm,
                    text_motion_alarm, text_motion_and_alarm, text_command};
            }
            else
            {
                comboboxRecordTypeAllDay.DataSource = new string[] {
                   text_always, text_motion, text_alarm,
                    text_motion_alarm, text_motion_and_alarm};
            }

            _showRecordingTypeCommand = show;
        }

        /// <summary>
        /// components owns errorProvider, so disposing it also releases the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. AcceptButton makes Enter run buttonOk_Click. The all-day Param combo
        /// and label and labelParameter start hidden until ShowRecordingType or ShowParameters
        /// makes them visible. flowLayoutPanel_Main is where CreateControls adds the period rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelWeekday = new System.Windows.Forms.Label();
            this.labelRecordTypeAllDay = new System.Windows.Forms.Label();
            this.comboboxWeekdays = new System.Windows.Forms.ComboBox();
            this.comboboxRecordTypeAllDay = new System.Windows.Forms.ComboBox();
            this.groupBox_Container = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel_Main = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelParameter = new System.Windows.Forms.Label();
            this.labelToMinutes = new System.Windows.Forms.Label();
            this.labelFromHours = new System.Windows.Forms.Label();
            this.labelRecordType = new System.Windows.Forms.Label();
            this.labelToHours = new System.Windows.Forms.Label();
            this.labelFromMinutes = new System.Windows.Forms.Label();
            this.checkBoxAllDay = new System.Windows.Forms.CheckBox();
            this.comboboxCopyTo = new System.Windows.Forms.ComboBox();
            this.labelCopyto = new System.Windows.Forms.Label();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.comboBoxParamAllDay = new System.Windows.Forms.ComboBox();
            this.labelParamAllDay = new System.Windows.Forms.Label();
            this.labelRebootWarningAsterisk = new System.Windows.Forms.Label();
            this.labelRebootWarning = new System.Windows.Forms.Label();
            this.groupBox_Container.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.Location = new System.Drawing.Point(380, 180);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(476, 180);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelWeekday
            // 
            this.labelWeekday.AutoEllipsis = true;
            this.labelWeekday.AutoSize = true;
            this.labelWeekday.Location = new System.Drawing.Point(16, 26);
            this.labelWeekday.Name = "labelWeekday";
            this.labelWeekday.Size = new System.Drawing.Size(53, 13);
            this.labelWeekday.TabIndex = 2;
            this.labelWeekday.Text = "Weekday";
            // 
            // labelRecordTypeAllDay
            // 
            this.labelRecordTypeAllDay.AutoEllipsis = true;
            this.labelRecordTypeAllDay.Location = new System.Drawing.Point(320, 26);
            this.labelRecordTypeAllDay.Name = "labelRecordTypeAllDay";
            this.labelRecordTypeAllDay.Size = new System.Drawing.Size(69, 13);
            this.labelRecordTypeAllDay.TabIndex = 3;
            this.labelRecordTypeAllDay.Text = "Record Type";
            // 
            // comboboxWeekdays
            // 
            this.comboboxWeekdays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxWeekdays.FormattingEnabled = true;
            this.comboboxWeekdays.Location = new System.Drawing.Point(72, 22);
            this.comboboxWeekdays.Name = "comboboxWeekdays";
            this.comboboxWeekdays.Size = new System.Drawing.Size(121, 21);
            this.comboboxWeekdays.TabIndex = 0;
            this.comboboxWeekdays.SelectionChangeCommitted += new System.EventHandler(this.comboboxWeekdays_SelectionChangeCommitted);
            // 
            // comboboxRecordTypeAllDay
            // 
            this.comboboxRecordTypeAllDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxRecordTypeAllDay.FormattingEnabled = true;
            this.comboboxRecordTypeAllDay.Location = new System.Drawing.Point(395, 22);
            this.comboboxRecordTypeAllDay.Name = "comboboxRecordTypeAllDay";
            this.comboboxRecordTypeAllDay.Size = new System.Drawing.Size(121, 21);
            this.comboboxRecordTypeAllDay.TabIndex = 2;
            this.comboboxRecordTypeAllDay.SelectionChangeCommitted += new System.EventHandler(this.comboboxRecordType_SelectionChangeCommitted);
            // 
            // groupBox_Container
            // 
            this.groupBox_Container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Container.AutoSize = true;
            this.groupBox_Container.Controls.Add(this.flowLayoutPanel_Main);
            this.groupBox_Container.Controls.Add(this.panel1);
            this.groupBox_Container.Location = new System.Drawing.Point(23, 73);
            this.groupBox_Container.Name = "groupBox_Container";
            this.groupBox_Container.Size = new System.Drawing.Size(531, 88);
            this.groupBox_Container.TabIndex = 2;
            this.groupBox_Container.TabStop = false;
            // 
            // flowLayoutPanel_Main
            // 
            this.flowLayoutPanel_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel_Main.AutoSize = true;
            this.flowLayoutPanel_Main.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel_Main.Location = new System.Drawing.Point(6, 44);
            this.flowLayoutPanel_Main.MaximumSize = new System.Drawing.Size(600, 0);
            this.flowLayoutPanel_Main.Name = "flowLayoutPanel_Main";
            this.flowLayoutPanel_Main.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.flowLayoutPanel_Main.Size = new System.Drawing.Size(515, 0);
            this.flowLayoutPanel_Main.TabIndex = 49;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelParameter);
            this.panel1.Controls.Add(this.labelToMinutes);
            this.panel1.Controls.Add(this.labelFromHours);
            this.panel1.Controls.Add(this.labelRecordType);
            this.panel1.Controls.Add(this.labelToHours);
            this.panel1.Controls.Add(this.labelFromMinutes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelParameter
            // 
            this.labelParameter.AutoEllipsis = true;
            this.labelParameter.AutoSize = true;
            this.labelParameter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelParameter.Location = new System.Drawing.Point(452, 14);
            this.labelParameter.Name = "labelParameter";
            this.labelParameter.Size = new System.Drawing.Size(37, 13);
            this.labelParameter.TabIndex = 47;
            this.labelParameter.Text = "Param";
            this.labelParameter.Visible = false;
            // 
            // labelToMinutes
            // 
            this.labelToMinutes.AutoEllipsis = true;
            this.labelToMinutes.AutoSize = true;
            this.labelToMinutes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelToMinutes.Location = new System.Drawing.Point(268, 14);
            this.labelToMinutes.Name = "labelToMinutes";
            this.labelToMinutes.Size = new System.Drawing.Size(44, 13);
            this.labelToMinutes.TabIndex = 45;
            this.labelToMinutes.Text = "Minutes";
            // 
            // labelFromHours
            // 
            this.labelFromHours.AutoEllipsis = true;
            this.labelFromHours.AutoSize = true;
            this.labelFromHours.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFromHours.Location = new System.Drawing.Point(80, 14);
            this.labelFromHours.Name = "labelFromHours";
            this.labelFromHours.Size = new System.Drawing.Size(35, 13);
            this.labelFromHours.TabIndex = 42;
            this.labelFromHours.Text = "Hours";
            // 
            // labelRecordType
            // 
            this.labelRecordType.AutoEllipsis = true;
            this.labelRecordType.AutoSize = true;
            this.labelRecordType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRecordType.Location = new System.Drawing.Point(348, 14);
            this.labelRecordType.Name = "labelRecordType";
            this.labelRecordType.Size = new System.Drawing.Size(69, 13);
            this.labelRecordType.TabIndex = 46;
            this.labelRecordType.Text = "Record Type";
            // 
            // labelToHours
            // 
            this.labelToHours.AutoEllipsis = true;
            this.labelToHours.AutoSize = true;
            this.labelToHours.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelToHours.Location = new System.Drawing.Point(213, 14);
            this.labelToHours.Name = "labelToHours";
            this.labelToHours.Size = new System.Drawing.Size(35, 13);
            this.labelToHours.TabIndex = 43;
            this.labelToHours.Text = "Hours";
            // 
            // labelFromMinutes
            // 
            this.labelFromMinutes.AutoEllipsis = true;
            this.labelFromMinutes.AutoSize = true;
            this.labelFromMinutes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFromMinutes.Location = new System.Drawing.Point(135, 14);
            this.labelFromMinutes.Name = "labelFromMinutes";
            this.labelFromMinutes.Size = new System.Drawing.Size(44, 13);
            this.labelFromMinutes.TabIndex = 44;
            this.labelFromMinutes.Text = "Minutes";
            // 
            // checkBoxAllDay
            // 
            this.checkBoxAllDay.AutoEllipsis = true;
            this.checkBoxAllDay.Location = new System.Drawing.Point(231, 24);
            this.checkBoxAllDay.Name = "checkBoxAllDay";
            this.checkBoxAllDay.Size = new System.Drawing.Size(83, 17);
            this.checkBoxAllDay.TabIndex = 1;
            this.checkBoxAllDay.Text = "All day";
            this.checkBoxAllDay.UseVisualStyleBackColor = true;
            this.checkBoxAllDay.CheckedChanged += new System.EventHandler(this.checkBoxAllDay_CheckedChanged);
            // 
            // comboboxCopyTo
            // 
            this.comboboxCopyTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboboxCopyTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboboxCopyTo.FormattingEnabled = true;
            this.comboboxCopyTo.Location = new System.Drawing.Point(72, 180);
            this.comboboxCopyTo.Name = "comboboxCopyTo";
            this.comboboxCopyTo.Size = new System.Drawing.Size(121, 21);
            this.comboboxCopyTo.TabIndex = 4;
            // 
            // labelCopyto
            // 
            this.labelCopyto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCopyto.AutoEllipsis = true;
            this.labelCopyto.Location = new System.Drawing.Point(16, 184);
            this.labelCopyto.Name = "labelCopyto";
            this.labelCopyto.Size = new System.Drawing.Size(53, 13);
            this.labelCopyto.TabIndex = 9;
            this.labelCopyto.Text = "Copy to";
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCopy.AutoEllipsis = true;
            this.buttonCopy.Location = new System.Drawing.Point(200, 180);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.buttonCopy.TabIndex = 5;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // comboBoxParamAllDay
            // 
            this.comboBoxParamAllDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParamAllDay.FormattingEnabled = true;
            this.comboBoxParamAllDay.Location = new System.Drawing.Point(395, 49);
            this.comboBoxParamAllDay.Name = "comboBoxParamAllDay";
            this.comboBoxParamAllDay.Size = new System.Drawing.Size(121, 21);
            this.comboBoxParamAllDay.TabIndex = 3;
            this.comboBoxParamAllDay.Visible = false;
            // 
            // labelParamAllDay
            // 
            this.labelParamAllDay.AutoEllipsis = true;
            this.labelParamAllDay.Location = new System.Drawing.Point(320, 53);
            this.labelParamAllDay.Name = "labelParamAllDay";
            this.labelParamAllDay.Size = new System.Drawing.Size(69, 13);
            this.labelParamAllDay.TabIndex = 11;
            this.labelParamAllDay.Text = "Param";
            this.labelParamAllDay.Visible = false;
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRebootWarningAsterisk.ForeColor = Color.Teal;
            this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(5, 213);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 89;
            this.labelRebootWarningAsterisk.Text = "*";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = Color.Teal;
            this.labelRebootWarning.Location = new System.Drawing.Point(12, 213);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new System.Drawing.Size(548, 13);
            this.labelRebootWarning.TabIndex = 90;
            this.labelRebootWarning.Text = "Changing any of the settings on this page require the device to be rebooted before the changes are applied.";
            // 
            // RecordingScheduleSetup
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(572, 235);
            this.Controls.Add(this.labelRebootWarning);
            this.Controls.Add(this.labelRebootWarningAsterisk);
            this.Controls.Add(this.comboBoxParamAllDay);
            this.Controls.Add(this.labelParamAllDay);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.comboboxCopyTo);
            this.Controls.Add(this.labelCopyto);
            this.Controls.Add(this.checkBoxAllDay);
            this.Controls.Add(this.groupBox_Container);
            this.Controls.Add(this.comboboxRecordTypeAllDay);
            this.Controls.Add(this.comboboxWeekdays);
            this.Controls.Add(this.labelRecordTypeAllDay);
            this.Controls.Add(this.labelWeekday);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(6, 200);
            this.Name = "HikvisionDeviceRecordingSchedule";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recording Schedule Setup";
            this.Load += new System.EventHandler(this.RecordingScheduleSetup_Load);
            this.groupBox_Container.ResumeLayout(false);
            this.groupBox_Container.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelWeekday;
        protected System.Windows.Forms.ComboBox comboboxWeekdays;
        protected System.Windows.Forms.ComboBox comboboxRecordTypeAllDay;
        protected System.Windows.Forms.GroupBox groupBox_Container;
        protected System.Windows.Forms.Button buttonOk;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Label labelRecordTypeAllDay;
        protected System.Windows.Forms.CheckBox checkBoxAllDay;
        private System.Windows.Forms.Label labelFromHours;
        protected System.Windows.Forms.Label labelRecordType;
        private System.Windows.Forms.Label labelToMinutes;
        private System.Windows.Forms.Label labelFromMinutes;
        private System.Windows.Forms.Label labelToHours;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Main;
        protected System.Windows.Forms.Label labelParameter;
        protected System.Windows.Forms.ComboBox comboboxCopyTo;
        private System.Windows.Forms.Label labelCopyto;
        protected System.Windows.Forms.Button buttonCopy;
        /// <summary>
        /// Shows error icons next to invalid or overlapping rows; SaveState clears all of them at
        /// its start.
        /// </summary>
        protected System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.ComboBox comboBoxParamAllDay;
        protected System.Windows.Forms.Label labelParamAllDay;
        protected System.Windows.Forms.Label labelRebootWarning;
        protected System.Windows.Forms.Label labelRebootWarningAsterisk;
        protected System.ComponentModel.IContainer components;
    }
}
