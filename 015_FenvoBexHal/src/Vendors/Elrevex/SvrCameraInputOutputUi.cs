/*
 * A WinForms control that shows a camera's digital inputs and outputs, edits the alarm settings of
 * each input, and pulses an output on demand. The constructor builds and localizes the controls,
 * then fills the schedule list once from the driver's recorder time zones. LoadData stores a
 * camera and builds one row per input and output number across the camera's reported manual range.
 * Each list is wrapped in a BindingSource shared by the number combo box and the detail controls,
 * so picking a number swaps every bound field at once. SaveData writes the input rows back as
 * digital-input event conditions, while outputs are only acted on through the Activate button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Elrevex
{   
    /// <summary>
    /// WinForms UserControl for accessing On-Camera inputs and outputs in an SvrCamera.
    /// </summary>    
    public class SvrCameraInputOutputUi : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Internal container for CameraInputs as it will be eventually assigned to a BindingList.
        /// </summary>
        private class CameraInput
        {
            /// <summary>
            /// Number holds the input number as text; it is shown by the number combo box and
            /// passed back to the driver as the condition key on save.
            /// </summary>
            public string Number { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// The zero-based position in the SensorType names; the stored condition Value is
            /// one-based, so a Value of "3" loads as index 2 and saves back as "3".
            /// </summary>
            public int TypeIndex { get; set; }
            /// <summary>
            /// Matched against the schedule combo's ValueMember, which is the time zone ID.
            /// </summary>
            public string ScheduleId { get; set; }
            public bool TriggerAlarm { get; set; }
            public bool TriggerEventRecording { get; set; }
        }

        /// <summary>
        /// Internal container for CameraOutputs as it will be eventually assigned to a BindingList.
        /// </summary>
        private class CameraOutput
        {
            /// <summary>
            /// Parsed back to an int when Activate is clicked.
            /// </summary>
            public string Number { get; set; }
            /// <summary>
            /// Always starts empty; it is bound to the title text box but nothing writes it
            /// anywhere.
            /// </summary>
            public string Title { get; set; }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxOnCameraOutputs;
        protected System.Windows.Forms.Label labelDuration;
        protected System.Windows.Forms.Label labelOutputNumber;
        private System.Windows.Forms.TextBox textBoxOnCameraOutputTitle;
        protected System.Windows.Forms.Label labelOnCameraOutputTitle;
        private System.Windows.Forms.GroupBox groupBoxOnCameraInputs;
        protected System.Windows.Forms.CheckBox checkBoxTriggerAlarm;
        protected System.Windows.Forms.CheckBox checkBoxTriggerEventRecording;
        protected System.Windows.Forms.Label labelSchedule;
        protected System.Windows.Forms.Label labelType;
        protected System.Windows.Forms.Label labelInputNumber;
        private System.Windows.Forms.TextBox textBoxOnCameraInputTitle;
        protected System.Windows.Forms.Label labelOnCameraInputTitle;
        protected System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.NumericUpDown numericOutputDuration;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.ComboBox comboBoxSchedule;
        private System.Windows.Forms.ComboBox comboBoxOutputNumber;
        private System.Windows.Forms.ComboBox comboBoxInputNumber;
        private System.Windows.Forms.Button buttonActivate;
        /// <summary>
        /// Supplies the schedules in the constructor and performs output activation; input
        /// conditions go through _cameraData.Driver instead.
        /// </summary>
        private SvrDriver _driver;
        private CameraData _cameraData;
        /// <summary>
        /// Shared by comboBoxInputNumber and the input detail controls, so moving its Position
        /// moves every bound field. It is null when the camera reports no manual input range.
        /// </summary>
        private BindingSource _bindingSourceInputs;
        /// <summary>
        /// Same role for outputs; it is null when the camera reports no manual output range.
        /// </summary>
        private BindingSource _bindingSourceOutputs;

        /// <summary>
        /// Cleanup any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // base.Dispose releases the child controls created in InitializeComponent.
            base.Dispose(disposing);
        }        

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxOnCameraOutputs = new System.Windows.Forms.GroupBox();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.comboBoxOutputNumber = new System.Windows.Forms.ComboBox();
            this.numericOutputDuration = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.labelOutputNumber = new System.Windows.Forms.Label();
            this.textBoxOnCameraOutputTitle = new System.Windows.Forms.TextBox();
            this.labelOnCameraOutputTitle = new System.Windows.Forms.Label();
            this.groupBoxOnCameraInputs = new System.Windows.Forms.GroupBox();
            this.comboBoxInputNumber = new System.Windows.Forms.ComboBox();
            this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
            this.checkBoxTriggerAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerEventRecording = new System.Windows.Forms.CheckBox();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.labelInputNumber = new System.Windows.Forms.Label();
            this.textBoxOnCameraInputTitle = new System.Windows.Forms.TextBox();
            this.labelOnCameraInputTitle = new System.Windows.Forms.Label();

            this.groupBoxOnCameraOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOutputDuration)).BeginInit();
            this.groupBoxOnCameraInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOnCameraOutputs
            // 
            this.groupBoxOnCameraOutputs.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxOnCameraOutputs.Controls.Add(this.buttonActivate);
            this.groupBoxOnCameraOutputs.Controls.Add(this.comboBoxOutputNumber);
            this.groupBoxOnCameraOutputs.Controls.Add(this.numericOutputDuration);
            this.groupBoxOnCameraOutputs.Controls.Add(this.label1);
            this.groupBoxOnCameraOutputs.Controls.Add(this.labelDuration);
            this.groupBoxOnCameraOutputs.Controls.Add(this.labelOutputNumber);
            this.groupBoxOnCameraOutputs.Controls.Add(this.textBoxOnCameraOutputTitle);
            this.groupBoxOnCameraOutputs.Controls.Add(this.labelOnCameraOutputTitle);
            this.groupBoxOnCameraOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxOnCameraOutputs.Location = new System.Drawing.Point(323, 21);
            this.groupBoxOnCameraOutputs.Name = "groupBoxOnCameraOutputs";
            this.groupBoxOnCameraOutputs.Size = new System.Drawing.Size(295, 208);
            this.groupBoxOnCameraOutputs.TabIndex = 1;
            this.groupBoxOnCameraOutputs.TabStop = false;
            this.groupBoxOnCameraOutputs.Text = "On-Camera Outputs";
            // 
            // buttonActivate
            // 
            this.buttonActivate.Location = new System.Drawing.Point(152, 171);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size = new System.Drawing.Size(121, 23);
            this.buttonActivate.TabIndex = 7;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // comboBoxOutputNumber
            // 
            this.comboBoxOutputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutputNumber.FormattingEnabled = true;
            this.comboBoxOutputNumber.Location = new System.Drawing.Point(157, 25);
            this.comboBoxOutputNumber.Name = "comboBoxOutputNumber";
            this.comboBoxOutputNumber.Size = new System.Drawing.Size(121, 21);
            this.comboBoxOutputNumber.TabIndex = 1;
            // 
            // numericOutputDuration
            // 
            this.numericOutputDuration.DecimalPlaces = 1;
            this.numericOutputDuration.Location = new System.Drawing.Point(157, 89);
            this.numericOutputDuration.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericOutputDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericOutputDuration.Name = "numericOutputDuration";
            this.numericOutputDuration.Size = new System.Drawing.Size(67, 20);
            this.numericOutputDuration.TabIndex = 5;
            this.numericOutputDuration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;            
            this.label1.Location = new System.Drawing.Point(230, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "secs";
            // 
            // labelDuration
            // 
            this.labelDuration.AutoEllipsis = true;
            this.labelDuration.Location = new System.Drawing.Point(32, 87);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(120, 21);
            this.labelDuration.TabIndex = 4;
            this.labelDuration.Text = "Duration:";
            this.labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelOutputNumber
            // 
            this.labelOutputNumber.AutoEllipsis = true;
            this.labelOutputNumber.Location = new System.Drawing.Point(32, 25);
            this.labelOutputNumber.Name = "labelOutputNumber";
            this.labelOutputNumber.Size = new System.Drawing.Size(120, 21);
            this.labelOutputNumber.TabIndex = 0;
            this.labelOutputNumber.Text = "Output Number:";
            this.labelOutputNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOnCameraOutputTitle
            // 
            this.textBoxOnCameraOutputTitle.Location = new System.Drawing.Point(157, 56);
            this.textBoxOnCameraOutputTitle.Name = "textBoxOnCameraOutputTitle";
            this.textBoxOnCameraOutputTitle.Size = new System.Drawing.Size(121, 20);
            this.textBoxOnCameraOutputTitle.TabIndex = 3;
            // 
            // labelOnCameraOutputTitle
            // 
            this.labelOnCameraOutputTitle.AutoEllipsis = true;
            this.labelOnCameraOutputTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOnCameraOutputTitle.Location = new System.Drawing.Point(32, 56);
            this.labelOnCameraOutputTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOnCameraOutputTitle.Name = "labelOnCameraOutputTitle";
            this.labelOnCameraOutputTitle.Size = new System.Drawing.Size(120, 21);
            this.labelOnCameraOutputTitle.TabIndex = 2;
            this.labelOnCameraOutputTitle.Text = "Title:";
            this.labelOnCameraOutputTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxOnCameraInputs
            // 
            this.groupBoxOnCameraInputs.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxOnCameraInputs.Controls.Add(this.comboBoxInputNumber);
            this.groupBoxOnCameraInputs.Controls.Add(this.comboBoxSchedule);
            this.groupBoxOnCameraInputs.Controls.Add(this.checkBoxTriggerAlarm);
            this.groupBoxOnCameraInputs.Controls.Add(this.checkBoxTriggerEventRecording);
            this.groupBoxOnCameraInputs.Controls.Add(this.labelSchedule);
            this.groupBoxOnCameraInputs.Controls.Add(this.labelType);
            this.groupBoxOnCameraInputs.Controls.Add(this.comboBoxType);
            this.groupBoxOnCameraInputs.Controls.Add(this.labelInputNumber);
            this.groupBoxOnCameraInputs.Controls.Add(this.textBoxOnCameraInputTitle);
            this.groupBoxOnCameraInputs.Controls.Add(this.labelOnCameraInputTitle);
            this.groupBoxOnCameraInputs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxOnCameraInputs.Location = new System.Drawing.Point(11, 21);
            this.groupBoxOnCameraInputs.Name = "groupBoxOnCameraInputs";
            this.groupBoxOnCameraInputs.Size = new System.Drawing.Size(295, 208);
            this.groupBoxOnCameraInputs.TabIndex = 0;
            this.groupBoxOnCameraInputs.TabStop = false;
            this.groupBoxOnCameraInputs.Text = "On-Camera Inputs";
            // 
            // comboBoxInputNumber
            // 
            this.comboBoxInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputNumber.FormattingEnabled = true;
            this.comboBoxInputNumber.Location = new System.Drawing.Point(148, 25);
            this.comboBoxInputNumber.Name = "comboBoxInputNumber";
            this.comboBoxInputNumber.Size = new System.Drawing.Size(121, 21);
            this.comboBoxInputNumber.TabIndex = 1;
            // 
            // comboBoxSchedule
            // 
            this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedule.FormattingEnabled = true;
            this.comboBoxSchedule.Location = new System.Drawing.Point(148, 120);
            this.comboBoxSchedule.Name = "comboBoxSchedule";
            this.comboBoxSchedule.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSchedule.TabIndex = 7;
            // 
            // checkBoxTriggerAlarm
            // 
            this.checkBoxTriggerAlarm.AutoSize = true;
            this.checkBoxTriggerAlarm.Location = new System.Drawing.Point(149, 154);
            this.checkBoxTriggerAlarm.Name = "checkBoxTriggerAlarm";
            this.checkBoxTriggerAlarm.Size = new System.Drawing.Size(88, 17);
            this.checkBoxTriggerAlarm.TabIndex = 8;
            this.checkBoxTriggerAlarm.Text = "Trigger Alarm";
            this.checkBoxTriggerAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxTriggerAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxTriggerEventRecording
            // 
            this.checkBoxTriggerEventRecording.AutoSize = true;
            this.checkBoxTriggerEventRecording.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTriggerEventRecording.Location = new System.Drawing.Point(149, 177);
            this.checkBoxTriggerEventRecording.Name = "checkBoxTriggerEventRecording";
            this.checkBoxTriggerEventRecording.Size = new System.Drawing.Size(142, 17);
            this.checkBoxTriggerEventRecording.TabIndex = 9;
            this.checkBoxTriggerEventRecording.Text = "Trigger Event Recording";
            this.checkBoxTriggerEventRecording.UseVisualStyleBackColor = false;
            // 
            // labelSchedule
            // 
            this.labelSchedule.AutoEllipsis = true;
            this.labelSchedule.Location = new System.Drawing.Point(24, 120);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(120, 21);
            this.labelSchedule.TabIndex = 6;
            this.labelSchedule.Text = "Schedule";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelType
            // 
            this.labelType.AutoEllipsis = true;
            this.labelType.Location = new System.Drawing.Point(24, 88);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(120, 21);
            this.labelType.TabIndex = 4;
            this.labelType.Text = "Type:";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxType
            // 
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(149, 88);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxType.TabIndex = 5;
            // 
            // labelInputNumber
            // 
            this.labelInputNumber.AutoEllipsis = true;
            this.labelInputNumber.Location = new System.Drawing.Point(24, 25);
            this.labelInputNumber.Name = "labelInputNumber";
            this.labelInputNumber.Size = new System.Drawing.Size(120, 21);
            this.labelInputNumber.TabIndex = 0;
            this.labelInputNumber.Text = "Input Number:";
            this.labelInputNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxOnCameraInputTitle
            // 
            this.textBoxOnCameraInputTitle.Location = new System.Drawing.Point(149, 56);
            this.textBoxOnCameraInputTitle.Name = "textBoxOnCameraInputTitle";
            this.textBoxOnCameraInputTitle.Size = new System.Drawing.Size(121, 20);
            this.textBoxOnCameraInputTitle.TabIndex = 3;
            // 
            // labelOnCameraInputTitle
            // 
            this.labelOnCameraInputTitle.AutoEllipsis = true;
            this.labelOnCameraInputTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOnCameraInputTitle.Location = new System.Drawing.Point(24, 56);
            this.labelOnCameraInputTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelOnCameraInputTitle.Name = "labelOnCameraInputTitle";
            this.labelOnCameraInputTitle.Size = new System.Drawing.Size(120, 21);
            this.labelOnCameraInputTitle.TabIndex = 2;
            this.labelOnCameraInputTitle.Text = "Title:";
            this.labelOnCameraInputTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SvrCameraInputOutputUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxOnCameraOutputs);
            this.Controls.Add(this.groupBoxOnCameraInputs);
            this.Name = "SvrCameraInputOutputUi";
            this.Size = new System.Drawing.Size(628, 442);
            this.groupBoxOnCameraOutputs.ResumeLayout(false);
            this.groupBoxOnCameraOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericOutputDuration)).EndInit();
            this.groupBoxOnCameraInputs.ResumeLayout(false);
            this.groupBoxOnCameraInputs.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion


        /// <summary>
        /// Create instance of the user control.
        /// </summary>
        /// <param name="driver">The SvrDriver instance the control is associated with.</param>
        public SvrCameraInputOutputUi(SvrDriver driver)
        {
            // Stored before LoadSchedules, which reads this driver's configuration.
            _driver = driver;

            InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the designer's placeholder
            // texts.
            LocalizeControls();

            // Schedules are loaded once per control, not per camera, and the driver's
            // Recorder.Settings is read here without a null check.
            LoadSchedules();
        }

        private void LocalizeControls()
        {
            this.groupBoxOnCameraInputs.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOnCameraInputs);
            this.labelInputNumber.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmInputNumber);
            // Both title labels use the same CommonLabelCameraTitle text.
            this.labelOnCameraInputTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            this.labelType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmType);
            this.labelSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            this.checkBoxTriggerAlarm.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerAlarm);
            this.checkBoxTriggerEventRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForTriggerEventRecording);

            this.groupBoxOnCameraOutputs.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOnCameraOutputs);
            this.labelOutputNumber.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationAlarmOutputNumber);
            this.labelOnCameraOutputTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            this.labelDuration.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForDuration);
            this.label1.Text = CoordinatorText.GetText(TextId.CommonLabelSecs);
        }

        private void Driver_CameraTypeChanged(CameraData cameraData)
        {
            // The argument is ignored; the camera stored by the last LoadData call is reloaded.
            LoadData(_cameraData);
        }

        /// <summary>
        /// Load user control with SVRCamera whose inputs and outputs need to be configured.
        /// </summary>
        /// <param name="cameraData">The SVRCamera</param>
        public void LoadData(CameraData cameraData)
        {
            // Stored before the null check, so passing null clears the field but leaves the
            // previous bindings and enabled state in place.
            _cameraData = cameraData;
            if(_cameraData==null)
                return;

            // Without recorder settings the method returns early and nothing is rebuilt.
            if (_cameraData.Driver.Configuration.Recorder.Settings == null) 
                return;

            LoadOnCameraInputs();
            LoadOnCameraOutputs();
        }

        /// <summary>
        /// Calls the methods required to load the inputs UI.
        /// </summary>
        private void LoadOnCameraInputs()
        {
            // Disabled up front so the group stays disabled when no inputs load;
            // SaveOnCameraInputs uses this flag to decide whether to save.
            groupBoxOnCameraInputs.Enabled = false;

            // Reset so a list from a previously loaded camera is not reused when the new camera
            // lacks input capabilities.
            _bindingSourceInputs = null;
            LoadInputNumbers();

            if (_bindingSourceInputs==null)
                return;

            // Adding a second binding for an already bound property throws ArgumentException, so
            // bindings are cleared before each reload.
            this.textBoxOnCameraInputTitle.DataBindings.Clear();
            this.comboBoxType.DataBindings.Clear();
            this.comboBoxSchedule.DataBindings.Clear();
            this.checkBoxTriggerAlarm.DataBindings.Clear();
            this.checkBoxTriggerEventRecording.DataBindings.Clear();

            this.textBoxOnCameraInputTitle.DataBindings.Add("Text", _bindingSourceInputs, "Title");
            // The names are assigned before SelectedIndex is bound, so TypeIndex refers to
            // positions in this list.
            this.comboBoxType.DataSource = Enum.GetNames(typeof(SensorType));
            this.comboBoxType.DataBindings.Add("SelectedIndex", _bindingSourceInputs, "TypeIndex");                      
            // This works because LoadSchedules set ValueMember to the dictionary Key.
            this.comboBoxSchedule.DataBindings.Add("SelectedValue", _bindingSourceInputs, "ScheduleId");                      
            this.checkBoxTriggerAlarm.DataBindings.Add("Checked", _bindingSourceInputs, "TriggerAlarm");
            this.checkBoxTriggerEventRecording.DataBindings.Add("Checked", _bindingSourceInputs, "TriggerEventRecording"); 

            // An empty range, for example min 1 and max 0, gives zero rows and leaves the group
            // disabled.
            groupBoxOnCameraInputs.Enabled = _bindingSourceInputs.Count > 0;
        }

        /// <summary>
        /// Loads the input numbers drop-down menu.
        /// </summary>
        private void LoadInputNumbers()
        {
            // Returning here leaves _bindingSourceInputs null, which LoadOnCameraInputs treats as
            // having no inputs.
            if (_cameraData.Source.SourceCapabilities.IO == null ||
                _cameraData.Source.SourceCapabilities.IO.IO_Input == null ||
                _cameraData.Source.SourceCapabilities.IO.IO_Input.Manual == null)
                return;

            var cameraInputs = new List<CameraInput>();

            // The bounds are inclusive, so min 1 and max 4 give four rows numbered "1" to "4".
            var minInput = _cameraData.Source.SourceCapabilities.IO.IO_Input.Manual.min;
            var maxInput = _cameraData.Source.SourceCapabilities.IO.IO_Input.Manual.max;

            for (var idx = minInput; idx <= maxInput; ++idx)
            {
                // Because a missing condition is created in the driver, every number in the range
                // ends up with a condition object even if the user never saves.
                var alarmConfig = _cameraData.Driver.EventConditionCameraDigitalInputGet(_cameraData.Channel, idx.ToString());
                if (alarmConfig == null) //Initialize configuration if required
                    alarmConfig = _cameraData.Driver.EventConditionCameraDigitalInputCreate(_cameraData.Channel, idx.ToString());

                var cameraInput = new CameraInput();

                cameraInput.Number = idx.ToString();
                cameraInput.Title = alarmConfig.Name;
                // A null Value maps to index 0, and a Value of "1" also maps to 0.
                cameraInput.TypeIndex = alarmConfig.Value != null ? Convert.ToInt32(alarmConfig.Value) - 1 : 0;
                cameraInput.ScheduleId = alarmConfig.TzId;
                // GenerateAlarm is a wrapper object; when it is missing, the input is shown as not
                // triggering an alarm.
                cameraInput.TriggerAlarm = alarmConfig.GenerateAlarm != null ? alarmConfig.GenerateAlarm.Value : false;
                cameraInput.TriggerEventRecording = alarmConfig.EventMode;

                cameraInputs.Add(cameraInput);
            }

            _bindingSourceInputs = new BindingSource(cameraInputs, null);
            // Selects the first input, or no row when the list is empty.
            _bindingSourceInputs.Position = _bindingSourceInputs.Count > 0 ? 0 : -1;
            comboBoxInputNumber.DataSource = _bindingSourceInputs;
            // Enabled only when there is more than one input to choose from.
            comboBoxInputNumber.Enabled = comboBoxInputNumber.Items.Count > 1;
            comboBoxInputNumber.DisplayMember = "Number";
        }

        /// <summary>
        /// Loads the schedules drop-down menu.
        /// </summary>
        private void LoadSchedules()
        {
            // Keyed by time zone ID with the long name as the displayed text; a repeated ID would
            // make Add throw.
            var schedules = new Dictionary<string, string>();

            // The dictionary is keyed by schedule ID, so time zones sharing a TzLongName are all
            // listed.
            foreach (var timeZone in _driver.Configuration.Recorder.Settings.TimeZones.TZ)
                schedules.Add(timeZone.ID, timeZone.TzLongName);

            // Default set on the 'Always'
            string selectedValue = 2.ToString();
            // On a reload, the current selection is kept; in the constructor the combo has no data
            // yet, so the default "2" is used.
            if (comboBoxSchedule.SelectedValue != null)
                selectedValue = comboBoxSchedule.SelectedValue as string;

            // Wrapping the dictionary exposes each KeyValuePair's Key and Value as bindable
            // members.
            comboBoxSchedule.DataSource = new BindingSource(schedules, null);
            comboBoxSchedule.DisplayMember = "Value";
            comboBoxSchedule.ValueMember = "Key";
            comboBoxSchedule.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Calls the methods required to load the outputs UI.
        /// </summary>
        private void LoadOnCameraOutputs()
        {
            // Disabled first so the group stays disabled when no outputs load.
            groupBoxOnCameraOutputs.Enabled = false;

            _bindingSourceOutputs = null;
            LoadOutputNumbers();

            if (_bindingSourceOutputs==null)
                return;

            // Cleared before adding to avoid a duplicate Text binding on reload.
            this.textBoxOnCameraOutputTitle.DataBindings.Clear();
            this.textBoxOnCameraOutputTitle.DataBindings.Add("Text", _bindingSourceOutputs, "Title");

            groupBoxOnCameraOutputs.Enabled = _bindingSourceOutputs.Count > 0;
        }

        /// <summary>
        /// Loads the output numbers drop-down menu
        /// </summary>
        private void LoadOutputNumbers()
        {
            if (_cameraData.Source.SourceCapabilities.IO == null ||
                _cameraData.Source.SourceCapabilities.IO.IO_Output == null ||
                _cameraData.Source.SourceCapabilities.IO.IO_Output.Manual == null)
                return;

            var cameraOputputs = new List<CameraOutput>();

            var minOutput = _cameraData.Source.SourceCapabilities.IO.IO_Output.Manual.min;
            var maxOutput = _cameraData.Source.SourceCapabilities.IO.IO_Output.Manual.max;

            for (var idx = minOutput; idx <= maxOutput; ++idx)
            {
                var cameraOutput = new CameraOutput();

                cameraOutput.Number = idx.ToString();
                cameraOutput.Title = "";

                cameraOputputs.Add(cameraOutput);
            }

            // Position 0 makes the first output current for the Activate button; it is -1 when
            // there are no outputs.
            _bindingSourceOutputs = new BindingSource(cameraOputputs, null);
            _bindingSourceOutputs.Position = _bindingSourceOutputs.Count > 0 ? 0 : -1;
            comboBoxOutputNumber.DataSource = _bindingSourceOutputs;
            // Enabled only when there is more than one output.
            comboBoxOutputNumber.Enabled = comboBoxOutputNumber.Items.Count > 1;
            comboBoxOutputNumber.DisplayMember = "Number";
        }

        /// <summary>
        /// Saves all the changed data back into the SVRCamera's driver instance.
        /// </summary>
        public void SaveData()
        {
            // Only inputs are persisted; outputs have no stored settings here.
            SaveOnCameraInputs();
        }

        /// <summary>
        /// Saves the configured camera inputs.
        /// </summary>
        private void SaveOnCameraInputs()
        {
            // A disabled group means no input list was loaded or it was empty.
            if (!groupBoxOnCameraInputs.Enabled)
                return;

            foreach (CameraInput cameraInput in _bindingSourceInputs.List)
            {
                // Every field of the condition is overwritten from the row, whether or not the
                // user changed it.
                var alarmConfig = _cameraData.Driver.EventConditionCameraDigitalInputCreate(_cameraData.Channel, cameraInput.Number);
                alarmConfig.Name = cameraInput.Title;
                // TypeIndex 2 is saved as "3", which reverses the minus one applied on load.
                alarmConfig.Value = (cameraInput.TypeIndex + 1).ToString();
                alarmConfig.TzId = cameraInput.ScheduleId;
                // A new GenerateAlarm object is assigned on every save.
                alarmConfig.GenerateAlarm = new LnrApi.ConditionTypeGenerateAlarm();
                alarmConfig.GenerateAlarm.Value = cameraInput.TriggerAlarm;
                alarmConfig.EventMode = cameraInput.TriggerEventRecording;
            }
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            // Current is the row selected in comboBoxOutputNumber; it is null when no row is
            // selected.
            var cameraOutput = _bindingSourceOutputs.Current as CameraOutput;
            if(cameraOutput==null)
                return;

            // Number was produced by idx.ToString in LoadOutputNumbers, so it parses back to the
            // same integer.
            var index = Convert.ToInt32(cameraOutput.Number);
            // The value ranges from 1 to 32 with one decimal place; for example, 2.5 becomes a
            // 2.5-second TimeSpan.
            var duration = TimeSpan.FromSeconds((double)numericOutputDuration.Value);

            // Runs immediately through _driver rather than waiting for SaveData.
            _driver.DigitalOutputActivate(_cameraData, index, duration);            
        }
    }    
}
