/*
 * A WinForms control for editing one schedule period: an enable checkbox, start and stop hour and
 * minute spinners, a recording-type dropdown and a parameter dropdown. The constructor builds the
 * controls, fills both dropdowns with localized text and hides the parameter dropdown. Callers
 * then read and write the period through typed properties. Edits set a shared change flag, exposed
 * as IsDirty, which the owner can read and reset. IsValidData checks that an enabled period starts
 * strictly before it stops.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class SchedulePeriod : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Holds the text given to the title constructor, which replaces the default checkbox
        /// caption.
        /// </summary>
        private string _title;
        /// <summary>
        /// Set by every value and selection handler below. NumericUpDown raises ValueChanged for
        /// property setters too, so setting StartHour and the other time properties also marks the
        /// control dirty.
        /// </summary>
        private bool _dataHasChanged;
        private IContainer components;

        #endregion

        /// <summary>
        /// The item's position is cast straight to RecordingTypeEnum, so the order set in
        /// LocalizeRecordType must match that enum.
        /// </summary>
        protected ComboBox comboBoxPeriodRecordingType;
        private Label label18;
        private Label label22;
        private NumericUpDown numericUpDownPeriodToMin;
        private NumericUpDown numericUpDownPeriodToHour;
        private Label label26;
        private NumericUpDown numericUpDownPeriodFromMin;
        private NumericUpDown numericUpDownPeriodFromHour;
        private CheckBox checkBoxPeriod;
        /// <summary>
        /// The item's index is cast to ParameterTypeEnum: 0 is the timelapse text and 1 is the
        /// schedule text.
        /// </summary>
        protected ComboBox comboBoxParameter;

        #region Constructors
        public SchedulePeriod()
        {
            InitializeComponent();
            LocalizeControls();
            ShowParam(false);
            // This is cleared last because assigning the parameter DataSource in LocalizeControls
            // can raise SelectedIndexChanged and so set the flag.
            _dataHasChanged = false;
        }

        /// <summary>
        /// Runs the default constructor first, then overwrites the localized default caption with
        /// the given title.
        /// </summary>
        public SchedulePeriod(string title):this()
        {
            _title = title;
            checkBoxPeriod.Text = _title;
        }
        #endregion

        #region Private Methods

        private void LocalizeControls() // Localize Messages
        {
            // The caption is formatted with the number 1 by default.
            checkBoxPeriod.Text = string.Format(CoordinatorText.GetText(TextId.HikvisionCommonScheduleCheckBoxPeriod), 1);

            LocalizeRecordType();

            var scheduleText = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextSchedule);
            var timelapseText = CoordinatorText.GetText(TextId.HikvisionCommonTextTimelapse);
            comboBoxParameter.DataSource = new[] { timelapseText, scheduleText };
        }

        /// <summary>
        /// Overrides can supply a different list, but each index from 0 up must still mean the same
        /// RecordingTypeEnum value.
        /// </summary>
        protected virtual void LocalizeRecordType()
        {
            var always = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlways);
            var motion = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionDetection);
            var alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlarmRecord);
            var motionOrAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionOrAlarm);
            var motionAndAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionAndAlarm);
            var command = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextCommand);
            comboBoxPeriodRecordingType.DataSource = new[] { always, motion, alarm, motionOrAlarm, motionAndAlarm, command };
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Setting this raises CheckedChanged, which enables the inputs or clears them.
        /// </summary>
        public bool Checked
        {
            get
            {
                return checkBoxPeriod.Checked;
            }
            set
            {
                checkBoxPeriod.Checked = value;
            }
        }

        /// <summary>
        /// The designer limits hour spinners to 0–24 and minute spinners to 0–59. NumericUpDown
        /// throws ArgumentOutOfRangeException for values outside these limits.
        /// </summary>
        public int StartHour
        {
            get
            {
                return (int)numericUpDownPeriodFromHour.Value;
            }
            set
            {
                numericUpDownPeriodFromHour.Value = value;
            }
        }

        public int StartMin
        {
            get
            {
                return (int)numericUpDownPeriodFromMin.Value;
            }
            set
            {
                numericUpDownPeriodFromMin.Value = value;
            }
        }

        public int StopHour
        {
            get
            {
                return (int)numericUpDownPeriodToHour.Value;
            }
            set
            {
                numericUpDownPeriodToHour.Value = value;
            }
        }

        public int StopMin
        {
            get
            {
                return (int)numericUpDownPeriodToMin.Value;
            }
            set
            {
                numericUpDownPeriodToMin.Value = value;
            }
        }

        public RecordingTypeEnum RecordingType
        {
            // With no selection the index is -1, and the cast passes that through unchanged.
            get { return (RecordingTypeEnum)(comboBoxPeriodRecordingType.SelectedIndex); }
            set { comboBoxPeriodRecordingType.SelectedIndex = (int)value; }
        }

        public ParameterTypeEnum Param
        {
            get { return (ParameterTypeEnum)(comboBoxParameter.SelectedIndex); }
            set { comboBoxParameter.SelectedIndex = (int)value; }
        }

        /// <summary>
        /// When the period is switched off, the times reset to 0:00 and the recording type resets
        /// to item 0. The parameter selection is kept. These resets raise the spinners' own
        /// ValueChanged handlers.
        /// </summary>
        private void cb_Period_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownPeriodFromHour.Enabled = checkBoxPeriod.Checked;
            numericUpDownPeriodFromMin.Enabled = checkBoxPeriod.Checked;
            numericUpDownPeriodToHour.Enabled = checkBoxPeriod.Checked;
            numericUpDownPeriodToMin.Enabled = checkBoxPeriod.Checked;
            comboBoxPeriodRecordingType.Enabled = checkBoxPeriod.Checked;

            comboBoxParameter.Enabled = checkBoxPeriod.Checked;

            if(!checkBoxPeriod.Checked)
            {
                numericUpDownPeriodFromHour.Value = 0;
                numericUpDownPeriodFromMin.Value = 0;
                numericUpDownPeriodToHour.Value = 0;
                numericUpDownPeriodToMin.Value = 0;
                comboBoxPeriodRecordingType.SelectedIndex = 0;
            }
            _dataHasChanged = true;
        }

        /// <summary>
        /// Compares both ends as minutes since midnight. For example, 8:30 to 8:30 gives 510 &gt;=
        /// 510 and fails. 23:00 to 24:00 gives 1380 &lt; 1440 and passes. A period that is switched
        /// off always passes.
        /// </summary>
        public bool IsValidData()
        {
            if(checkBoxPeriod.Checked)
            {
                if(numericUpDownPeriodFromHour.Value * 60 + numericUpDownPeriodFromMin.Value >= numericUpDownPeriodToHour.Value * 60 + numericUpDownPeriodToMin.Value)
                {
                    return false;
                }
            }

            return true;
        }

        private void periodFromHour_ValueChanged(object sender, EventArgs e)
        {
            // Hour 24 can only mean the end of the day. While the period is on, its minute is
            // forced to 0 and the minute spinner is locked, so 24:xx cannot be entered.
            if(numericUpDownPeriodFromHour.Value == 24 && checkBoxPeriod.Checked)
            {
                numericUpDownPeriodFromMin.Value = 0;
                numericUpDownPeriodFromMin.Enabled = numericUpDownPeriodFromHour.Value != 24;
            }
            else if(numericUpDownPeriodFromHour.Value != 24 && checkBoxPeriod.Checked)
            {
                numericUpDownPeriodFromMin.Enabled = numericUpDownPeriodFromHour.Value != 24;
            }
            else
            {
                numericUpDownPeriodFromMin.Enabled = numericUpDownPeriodFromHour.Value == 24;
            }
            _dataHasChanged = true;
        }

        private void periodToHour_ValueChanged(object sender, EventArgs e)
        {
            if(numericUpDownPeriodToHour.Value == 24 && checkBoxPeriod.Checked)
            {
                numericUpDownPeriodToMin.Value = 0;
                numericUpDownPeriodToMin.Enabled = numericUpDownPeriodToHour.Value != 24;
            }
            else if(numericUpDownPeriodToHour.Value != 24 && checkBoxPeriod.Checked)
            {
                numericUpDownPeriodToMin.Enabled = numericUpDownPeriodToHour.Value != 24;
            }
            else
            {
                numericUpDownPeriodToMin.Enabled = numericUpDownPeriodToHour.Value == 24;
            }
            _dataHasChanged = true;
        }

        public void ShowRecordingType(bool show)
        {
            comboBoxPeriodRecordingType.Visible = show;
        }

        /// <summary>
        /// This only hides the dropdown. Param still reads and writes its selection.
        /// </summary>
        public void ShowParam(bool show)
        {
            comboBoxParameter.Visible = show;
        }

        private void periodMin_ValueChanged(object sender, EventArgs e)
        {
            this._dataHasChanged = true;
        }

        private void cmb_Param_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._dataHasChanged = true;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user choices, not when RecordingType is set in
        /// code. In that case neither the dirty flag nor the parameter dropdown's enabled state
        /// changes.
        /// </summary>
        private void cmb_PeriodRecordingType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this._dataHasChanged = true;
            // The parameter choice applies only when the recording type is the first item, Always.
            comboBoxParameter.Enabled = RecordingType == RecordingTypeEnum.Always;
        }

        public bool IsDirty
        {
            get { return _dataHasChanged; }
            set { _dataHasChanged = value; }
        }

        /// <summary>
        /// Passing true leaves the list as it is. Passing false rebuilds it without the last
        /// Command entry, so indexes 0–4 keep their enum meanings. Replacing the DataSource resets
        /// the current selection.
        /// </summary>
        public void ShowRecordingTypeCommand(bool show)
        {
            if(show) return;

            var always = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlways);
            var motion = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionDetection);
            var alarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextAlarmRecord);
            var motionOrAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionOrAlarm);
            var motionAndAlarm = CoordinatorText.GetText(TextId.HikvisionCommonScheduleTextMotionAndAlarm);
            comboBoxPeriodRecordingType.DataSource = new[] { always, motion, alarm, motionOrAlarm, motionAndAlarm };
        }
        #endregion

        #region Dispose
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Every input starts disabled until the checkbox is ticked. Both minute spinners share
        /// periodMin_ValueChanged, while each hour spinner has its own handler for the 24-hour
        /// rule.
        /// </summary>
        private void InitializeComponent()
        {
            comboBoxPeriodRecordingType = new ComboBox();
            label18 = new Label();
            label22 = new Label();
            numericUpDownPeriodToMin = new NumericUpDown();
            numericUpDownPeriodToHour = new NumericUpDown();
            label26 = new Label();
            numericUpDownPeriodFromMin = new NumericUpDown();
            numericUpDownPeriodFromHour = new NumericUpDown();
            checkBoxPeriod = new CheckBox();
            comboBoxParameter = new ComboBox();
            ((ISupportInitialize)(numericUpDownPeriodToMin)).BeginInit();
            ((ISupportInitialize)(numericUpDownPeriodToHour)).BeginInit();
            ((ISupportInitialize)(numericUpDownPeriodFromMin)).BeginInit();
            ((ISupportInitialize)(numericUpDownPeriodFromHour)).BeginInit();
            SuspendLayout();
            // 
            // comboBoxPeriodRecordingType
            // 
            comboBoxPeriodRecordingType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPeriodRecordingType.Enabled = false;
            comboBoxPeriodRecordingType.FormattingEnabled = true;
            comboBoxPeriodRecordingType.Location = new System.Drawing.Point(338, 1);
            comboBoxPeriodRecordingType.Name = "comboBoxPeriodRecordingType";
            comboBoxPeriodRecordingType.Size = new System.Drawing.Size(96, 21);
            comboBoxPeriodRecordingType.TabIndex = 5;
            comboBoxPeriodRecordingType.SelectionChangeCommitted += cmb_PeriodRecordingType_SelectionChangeCommitted;
            // 
            // label18
            // 
            label18.AutoEllipsis = true;
            label18.Location = new System.Drawing.Point(190, 5);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(16, 13);
            label18.TabIndex = 94;
            label18.Text = "to";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Enabled = false;
            label22.Location = new System.Drawing.Point(259, 5);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(10, 13);
            label22.TabIndex = 93;
            label22.Text = ":";
            // 
            // numericUpDownPeriodToMin
            // 
            numericUpDownPeriodToMin.Enabled = false;
            numericUpDownPeriodToMin.Location = new System.Drawing.Point(272, 1);
            numericUpDownPeriodToMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            numericUpDownPeriodToMin.Name = "numericUpDownPeriodToMin";
            numericUpDownPeriodToMin.Size = new System.Drawing.Size(45, 20);
            numericUpDownPeriodToMin.TabIndex = 4;
            numericUpDownPeriodToMin.ValueChanged += periodMin_ValueChanged;
            // 
            // numericUpDownPeriodToHour
            // 
            numericUpDownPeriodToHour.Enabled = false;
            numericUpDownPeriodToHour.Location = new System.Drawing.Point(212, 1);
            numericUpDownPeriodToHour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            numericUpDownPeriodToHour.Name = "numericUpDownPeriodToHour";
            numericUpDownPeriodToHour.Size = new System.Drawing.Size(45, 20);
            numericUpDownPeriodToHour.TabIndex = 3;
            numericUpDownPeriodToHour.ValueChanged += periodToHour_ValueChanged;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Enabled = false;
            label26.Location = new System.Drawing.Point(126, 5);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(10, 13);
            label26.TabIndex = 2;
            label26.Text = ":";
            // 
            // numericUpDownPeriodFromMin
            // 
            numericUpDownPeriodFromMin.Enabled = false;
            numericUpDownPeriodFromMin.Location = new System.Drawing.Point(139, 1);
            numericUpDownPeriodFromMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            numericUpDownPeriodFromMin.Name = "numericUpDownPeriodFromMin";
            numericUpDownPeriodFromMin.Size = new System.Drawing.Size(45, 20);
            numericUpDownPeriodFromMin.TabIndex = 2;
            numericUpDownPeriodFromMin.ValueChanged += periodMin_ValueChanged;
            // 
            // numericUpDownPeriodFromHour
            // 
            numericUpDownPeriodFromHour.Enabled = false;
            numericUpDownPeriodFromHour.Location = new System.Drawing.Point(79, 1);
            numericUpDownPeriodFromHour.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            numericUpDownPeriodFromHour.Name = "numericUpDownPeriodFromHour";
            numericUpDownPeriodFromHour.Size = new System.Drawing.Size(45, 20);
            numericUpDownPeriodFromHour.TabIndex = 1;
            numericUpDownPeriodFromHour.ValueChanged += periodFromHour_ValueChanged;
            // 
            // checkBoxPeriod
            // 
            checkBoxPeriod.AutoEllipsis = true;
            checkBoxPeriod.BackColor = System.Drawing.Color.Transparent;
            checkBoxPeriod.Location = new System.Drawing.Point(4, 3);
            checkBoxPeriod.Name = "checkBoxPeriod";
            checkBoxPeriod.Size = new System.Drawing.Size(69, 17);
            checkBoxPeriod.TabIndex = 0;
            checkBoxPeriod.Text = "Period ";
            checkBoxPeriod.UseVisualStyleBackColor = false;
            checkBoxPeriod.CheckedChanged += cb_Period_CheckedChanged;
            // 
            // comboBoxParameter
            // 
            comboBoxParameter.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxParameter.Enabled = false;
            comboBoxParameter.FormattingEnabled = true;
            comboBoxParameter.Location = new System.Drawing.Point(449, 1);
            comboBoxParameter.Name = "comboBoxParameter";
            comboBoxParameter.Size = new System.Drawing.Size(96, 21);
            comboBoxParameter.TabIndex = 6;
            comboBoxParameter.SelectedIndexChanged += cmb_Param_SelectedIndexChanged;
            // 
            // SchedulePeriod
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(comboBoxParameter);
            Controls.Add(comboBoxPeriodRecordingType);
            Controls.Add(label18);
            Controls.Add(label22);
            Controls.Add(numericUpDownPeriodToMin);
            Controls.Add(numericUpDownPeriodToHour);
            Controls.Add(label26);
            Controls.Add(numericUpDownPeriodFromMin);
            Controls.Add(numericUpDownPeriodFromHour);
            Controls.Add(checkBoxPeriod);
            Name = "SchedulePeriod";
            Size = new System.Drawing.Size(554, 28);
            ((ISupportInitialize)(numericUpDownPeriodToMin)).EndInit();
            ((ISupportInitialize)(numericUpDownPeriodToHour)).EndInit();
            ((ISupportInitialize)(numericUpDownPeriodFromMin)).EndInit();
            ((ISupportInitialize)(numericUpDownPeriodFromHour)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
