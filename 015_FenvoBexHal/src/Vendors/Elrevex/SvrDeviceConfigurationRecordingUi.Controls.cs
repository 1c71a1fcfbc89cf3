/*
 * Builds the recording settings panel from three groups: video compression, continuous-mode
 * recording and event-mode recording with a camera motion-detection subgroup. InitializeComponent
 * creates every control, sets its layout and hooks user-action handlers on this class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Hal Device Configuration Dialog Recording UI.
    /// </summary>
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        #region [ Controls ]

        /// <summary>
        /// Both ErrorProviders are created with this container, so disposing it disposes them too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected CheckBox checkBoxAudioRecording;
        protected Label labelCompressionSettings;
        #endregion 

        #region [ Designer ]

        private Label labelRecordSettings;
        protected CheckBox checkBoxContinuousRecording;
        protected Label labelContinuousSchedule;
        protected ComboBox comboBoxRecordingTimeZone;
        private GroupBox groupBoxContinousMode;
        /// <summary>
        /// Its handler is wired to SelectionChangeCommitted, which fires on user picks but not when
        /// SelectedIndex is set in code.
        /// </summary>
        protected ComboBox comboBoxLiveFrameRates;
        protected Label labelLiveFrameRate;
        private GroupBox groupBoxEventMode;
        protected ComboBox comboBoxEventFrameRates;
        protected Label labelEventFrameRates;
        protected Label labelPreEvent;
        protected Label labelPostEvent;
        protected CheckBox checkBoxEventRecording;
        protected Label labelPostEventSeconds;
        /// <summary>
        /// Starts disabled at 30, range 0 to 900.
        /// </summary>
        protected NumericUpDown numericUpDownpreEventValue;
        protected Label labelPreEventSeconds;
        /// <summary>
        /// Starts disabled at 30, with a maximum of 999999999.
        /// </summary>
        protected NumericUpDown numericUpDownPostEventValue;
        protected Label labelRecordingFrameRates;
        private Panel panelFrameRates;
        protected CheckBox checkBoxTimelapseRecording;
        private GroupBox groupBoxVideo;
        private CustomNumericUpDown customNumericQuality;
        private CustomNumericUpDown customNumericBitrate;
        protected Label labelRotation;
        protected ComboBox comboBoxRotationValue;
        protected Label labelCompression;
        protected Label labelBitrateType;
        protected Label labelResolution;
        protected ComboBox comboBoxResolution;
        private GroupBox groupBox1;
        protected ComboBox comboBoxEventTimzone;
        protected CheckBox checkBoxTriggerEventRecording;
        protected CheckBox checkBoxTriggerAlarm;
        protected Label labelEventTimeZone;
        private ErrorProvider errorProviderTimeZone;
        private ErrorProvider errorProvider;
        protected ComboBox comboBoxcontinousFrameRates;

        /// <summary>
        /// The continuous and audio checkboxes use Click, which fires on user clicks but not when
        /// Checked is set in code. The timelapse and event checkboxes use CheckedChanged, which
        /// fires on both.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxVideo = new System.Windows.Forms.GroupBox();
            this.customNumericQuality = new Hal.Vendors.Elrevex.CustomNumericUpDown();
            this.customNumericBitrate = new Hal.Vendors.Elrevex.CustomNumericUpDown();
            this.labelRotation = new System.Windows.Forms.Label();
            this.comboBoxRotationValue = new System.Windows.Forms.ComboBox();
            this.labelCompression = new System.Windows.Forms.Label();
            this.labelBitrateType = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.groupBoxContinousMode = new System.Windows.Forms.GroupBox();
            this.panelFrameRates = new System.Windows.Forms.Panel();
            this.comboBoxcontinousFrameRates = new System.Windows.Forms.ComboBox();
            this.checkBoxTimelapseRecording = new System.Windows.Forms.CheckBox();
            this.labelRecordingFrameRates = new System.Windows.Forms.Label();
            this.comboBoxLiveFrameRates = new System.Windows.Forms.ComboBox();
            this.labelLiveFrameRate = new System.Windows.Forms.Label();
            this.checkBoxContinuousRecording = new System.Windows.Forms.CheckBox();
            this.labelContinuousSchedule = new System.Windows.Forms.Label();
            this.comboBoxRecordingTimeZone = new System.Windows.Forms.ComboBox();
            this.checkBoxAudioRecording = new System.Windows.Forms.CheckBox();
            this.groupBoxEventMode = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxEventTimzone = new System.Windows.Forms.ComboBox();
            this.checkBoxTriggerEventRecording = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerAlarm = new System.Windows.Forms.CheckBox();
            this.labelEventTimeZone = new System.Windows.Forms.Label();
            this.comboBoxEventFrameRates = new System.Windows.Forms.ComboBox();
            this.labelEventFrameRates = new System.Windows.Forms.Label();
            this.labelPreEvent = new System.Windows.Forms.Label();
            this.labelPostEvent = new System.Windows.Forms.Label();
            this.checkBoxEventRecording = new System.Windows.Forms.CheckBox();
            this.labelPostEventSeconds = new System.Windows.Forms.Label();
            this.numericUpDownpreEventValue = new System.Windows.Forms.NumericUpDown();
            this.labelPreEventSeconds = new System.Windows.Forms.Label();
            this.numericUpDownPostEventValue = new System.Windows.Forms.NumericUpDown();
            this.labelCompressionSettings = new System.Windows.Forms.Label();
            this.labelRecordSettings = new System.Windows.Forms.Label();
            this.errorProviderTimeZone = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxVideo.SuspendLayout();
            this.groupBoxContinousMode.SuspendLayout();
            this.panelFrameRates.SuspendLayout();
            this.groupBoxEventMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownpreEventValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostEventValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxVideo
            // 
            this.groupBoxVideo.Controls.Add(this.customNumericQuality);
            this.groupBoxVideo.Controls.Add(this.customNumericBitrate);
            this.groupBoxVideo.Controls.Add(this.labelRotation);
            this.groupBoxVideo.Controls.Add(this.comboBoxRotationValue);
            this.groupBoxVideo.Controls.Add(this.labelCompression);
            this.groupBoxVideo.Controls.Add(this.labelBitrateType);
            this.groupBoxVideo.Controls.Add(this.labelResolution);
            this.groupBoxVideo.Controls.Add(this.comboBoxResolution);
            this.groupBoxVideo.Location = new System.Drawing.Point(337, 43);
            this.groupBoxVideo.Name = "groupBoxVideo";
            this.groupBoxVideo.Size = new System.Drawing.Size(317, 190);
            this.groupBoxVideo.TabIndex = 270;
            this.groupBoxVideo.TabStop = false;
            this.groupBoxVideo.Text = "Video";
            // 
            // customNumericQuality
            // 
            this.customNumericQuality.CapMax = -1;
            this.customNumericQuality.CapMin = -1;
            this.customNumericQuality.Current = 0;
            this.customNumericQuality.Default = -1;
            this.customNumericQuality.Location = new System.Drawing.Point(138, 91);
            this.customNumericQuality.Name = "customNumericQuality";
            this.customNumericQuality.Size = new System.Drawing.Size(173, 30);
            this.customNumericQuality.TabIndex = 274;
            this.customNumericQuality.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // customNumericBitrate
            // 
            this.customNumericBitrate.CapMax = -1;
            this.customNumericBitrate.CapMin = -1;
            this.customNumericBitrate.Current = 0;
            this.customNumericBitrate.Default = -1;
            this.customNumericBitrate.Location = new System.Drawing.Point(138, 59);
            this.customNumericBitrate.Name = "customNumericBitrate";
            this.customNumericBitrate.Size = new System.Drawing.Size(173, 30);
            this.customNumericBitrate.TabIndex = 273;
            this.customNumericBitrate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelRotation
            // 
            this.labelRotation.AutoEllipsis = true;
            this.labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.labelRotation.Location = new System.Drawing.Point(17, 130);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.Size = new System.Drawing.Size(120, 21);
            this.labelRotation.TabIndex = 272;
            this.labelRotation.Text = "Rotation (degrees):";
            this.labelRotation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRotationValue
            // 
            this.comboBoxRotationValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotationValue.FormattingEnabled = true;
            this.comboBoxRotationValue.Location = new System.Drawing.Point(141, 130);
            this.comboBoxRotationValue.Name = "comboBoxRotationValue";
            this.comboBoxRotationValue.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRotationValue.TabIndex = 271;
            // 
            // labelCompression
            // 
            this.labelCompression.AutoEllipsis = true;
            this.labelCompression.BackColor = System.Drawing.Color.Transparent;
            this.labelCompression.Location = new System.Drawing.Point(17, 98);
            this.labelCompression.Name = "labelCompression";
            this.labelCompression.Size = new System.Drawing.Size(120, 21);
            this.labelCompression.TabIndex = 270;
            this.labelCompression.Text = "Compression:";
            this.labelCompression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBitrateType
            // 
            this.labelBitrateType.AutoEllipsis = true;
            this.labelBitrateType.BackColor = System.Drawing.Color.Transparent;
            this.labelBitrateType.Location = new System.Drawing.Point(17, 65);
            this.labelBitrateType.Name = "labelBitrateType";
            this.labelBitrateType.Size = new System.Drawing.Size(120, 21);
            this.labelBitrateType.TabIndex = 269;
            this.labelBitrateType.Text = "Bitrate (kbps):";
            this.labelBitrateType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelResolution
            // 
            this.labelResolution.AutoEllipsis = true;
            this.labelResolution.BackColor = System.Drawing.Color.Transparent;
            this.labelResolution.Location = new System.Drawing.Point(17, 32);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(120, 21);
            this.labelResolution.TabIndex = 268;
            this.labelResolution.Text = "Resolution:";
            this.labelResolution.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.FormattingEnabled = true;
            this.comboBoxResolution.Location = new System.Drawing.Point(140, 32);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(121, 21);
            this.comboBoxResolution.TabIndex = 267;
            // 
            // groupBoxContinousMode
            // 
            this.groupBoxContinousMode.Controls.Add(this.panelFrameRates);
            this.groupBoxContinousMode.Controls.Add(this.checkBoxTimelapseRecording);
            this.groupBoxContinousMode.Controls.Add(this.labelRecordingFrameRates);
            this.groupBoxContinousMode.Controls.Add(this.comboBoxLiveFrameRates);
            this.groupBoxContinousMode.Controls.Add(this.labelLiveFrameRate);
            this.groupBoxContinousMode.Controls.Add(this.checkBoxContinuousRecording);
            this.groupBoxContinousMode.Controls.Add(this.labelContinuousSchedule);
            this.groupBoxContinousMode.Controls.Add(this.comboBoxRecordingTimeZone);
            this.groupBoxContinousMode.Controls.Add(this.checkBoxAudioRecording);
            this.groupBoxContinousMode.Location = new System.Drawing.Point(16, 44);
            this.groupBoxContinousMode.Name = "groupBoxContinousMode";
            this.groupBoxContinousMode.Size = new System.Drawing.Size(301, 189);
            this.groupBoxContinousMode.TabIndex = 269;
            this.groupBoxContinousMode.TabStop = false;
            this.groupBoxContinousMode.Text = "Continous Mode";
            // 
            // panelFrameRates
            // 
            this.panelFrameRates.Controls.Add(this.comboBoxcontinousFrameRates);
            this.panelFrameRates.Location = new System.Drawing.Point(132, 94);
            this.panelFrameRates.Name = "panelFrameRates";
            this.panelFrameRates.Size = new System.Drawing.Size(150, 21);
            this.panelFrameRates.TabIndex = 270;
            // 
            // comboBoxcontinousFrameRates
            // 
            this.comboBoxcontinousFrameRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxcontinousFrameRates.FormattingEnabled = true;
            this.comboBoxcontinousFrameRates.Location = new System.Drawing.Point(2, 0);
            this.comboBoxcontinousFrameRates.Name = "comboBoxcontinousFrameRates";
            this.comboBoxcontinousFrameRates.Size = new System.Drawing.Size(147, 21);
            this.comboBoxcontinousFrameRates.TabIndex = 270;
            // 
            // checkBoxTimelapseRecording
            // 
            this.checkBoxTimelapseRecording.AutoSize = true;
            this.checkBoxTimelapseRecording.Location = new System.Drawing.Point(211, 69);
            this.checkBoxTimelapseRecording.Name = "checkBoxTimelapseRecording";
            this.checkBoxTimelapseRecording.Size = new System.Drawing.Size(74, 17);
            this.checkBoxTimelapseRecording.TabIndex = 275;
            this.checkBoxTimelapseRecording.Text = "Timelapse";
            this.checkBoxTimelapseRecording.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxTimelapseRecording.UseVisualStyleBackColor = true;
            this.checkBoxTimelapseRecording.CheckedChanged += new System.EventHandler(this.checkBoxTimelapseRecording_CheckedChanged);
            this.checkBoxTimelapseRecording.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxTimelapseRecording_MouseClick);
            // 
            // labelRecordingFrameRates
            // 
            this.labelRecordingFrameRates.AutoEllipsis = true;
            this.labelRecordingFrameRates.BackColor = System.Drawing.Color.Transparent;
            this.labelRecordingFrameRates.Location = new System.Drawing.Point(10, 94);
            this.labelRecordingFrameRates.Name = "labelRecordingFrameRates";
            this.labelRecordingFrameRates.Size = new System.Drawing.Size(120, 21);
            this.labelRecordingFrameRates.TabIndex = 274;
            this.labelRecordingFrameRates.Text = "Recording Frame Rate:";
            this.labelRecordingFrameRates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxLiveFrameRates
            // 
            this.comboBoxLiveFrameRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveFrameRates.FormattingEnabled = true;
            this.comboBoxLiveFrameRates.Location = new System.Drawing.Point(132, 32);
            this.comboBoxLiveFrameRates.Name = "comboBoxLiveFrameRates";
            this.comboBoxLiveFrameRates.Size = new System.Drawing.Size(150, 21);
            this.comboBoxLiveFrameRates.TabIndex = 271;
            this.comboBoxLiveFrameRates.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLiveFrameRates_SelectionChangeCommitted);
            // 
            // labelLiveFrameRate
            // 
            this.labelLiveFrameRate.AutoEllipsis = true;
            this.labelLiveFrameRate.BackColor = System.Drawing.Color.Transparent;
            this.labelLiveFrameRate.Location = new System.Drawing.Point(10, 32);
            this.labelLiveFrameRate.Name = "labelLiveFrameRate";
            this.labelLiveFrameRate.Size = new System.Drawing.Size(120, 21);
            this.labelLiveFrameRate.TabIndex = 272;
            this.labelLiveFrameRate.Text = "Live Frame Rate:";
            this.labelLiveFrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxContinuousRecording
            // 
            this.checkBoxContinuousRecording.AutoSize = true;
            this.checkBoxContinuousRecording.Location = new System.Drawing.Point(132, 69);
            this.checkBoxContinuousRecording.Name = "checkBoxContinuousRecording";
            this.checkBoxContinuousRecording.Size = new System.Drawing.Size(79, 17);
            this.checkBoxContinuousRecording.TabIndex = 220;
            this.checkBoxContinuousRecording.Text = "Continuous";
            this.checkBoxContinuousRecording.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxContinuousRecording.UseVisualStyleBackColor = true;
            this.checkBoxContinuousRecording.Click += new System.EventHandler(this.checkBoxContinousRecordingVideo_CheckedChanged);
            this.checkBoxContinuousRecording.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxContinousRecording_MouseClick);
            // 
            // labelContinuousSchedule
            // 
            this.labelContinuousSchedule.AutoEllipsis = true;
            this.labelContinuousSchedule.BackColor = System.Drawing.Color.Transparent;
            this.labelContinuousSchedule.Location = new System.Drawing.Point(10, 130);
            this.labelContinuousSchedule.Name = "labelContinuousSchedule";
            this.labelContinuousSchedule.Size = new System.Drawing.Size(120, 21);
            this.labelContinuousSchedule.TabIndex = 262;
            this.labelContinuousSchedule.Text = "Schedule:";
            this.labelContinuousSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxRecordingTimeZone
            // 
            this.comboBoxRecordingTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordingTimeZone.FormattingEnabled = true;
            this.comboBoxRecordingTimeZone.Location = new System.Drawing.Point(132, 130);
            this.comboBoxRecordingTimeZone.Name = "comboBoxRecordingTimeZone";
            this.comboBoxRecordingTimeZone.Size = new System.Drawing.Size(150, 21);
            this.comboBoxRecordingTimeZone.TabIndex = 261;
            // 
            // checkBoxAudioRecording
            // 
            this.checkBoxAudioRecording.AutoSize = true;
            this.checkBoxAudioRecording.Location = new System.Drawing.Point(132, 162);
            this.checkBoxAudioRecording.Name = "checkBoxAudioRecording";
            this.checkBoxAudioRecording.Size = new System.Drawing.Size(105, 17);
            this.checkBoxAudioRecording.TabIndex = 246;
            this.checkBoxAudioRecording.Text = "Audio Recording";
            this.checkBoxAudioRecording.UseVisualStyleBackColor = true;
            this.checkBoxAudioRecording.Click += new System.EventHandler(this.checkBoxAudioRecording_CheckedChanged);
            this.checkBoxAudioRecording.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxAudioRecording_MouseClick);
            // 
            // groupBoxEventMode
            // 
            this.groupBoxEventMode.Controls.Add(this.groupBox1);
            this.groupBoxEventMode.Controls.Add(this.comboBoxEventFrameRates);
            this.groupBoxEventMode.Controls.Add(this.labelEventFrameRates);
            this.groupBoxEventMode.Controls.Add(this.labelPreEvent);
            this.groupBoxEventMode.Controls.Add(this.labelPostEvent);
            this.groupBoxEventMode.Controls.Add(this.checkBoxEventRecording);
            this.groupBoxEventMode.Controls.Add(this.labelPostEventSeconds);
            this.groupBoxEventMode.Controls.Add(this.numericUpDownpreEventValue);
            this.groupBoxEventMode.Controls.Add(this.labelPreEventSeconds);
            this.groupBoxEventMode.Controls.Add(this.numericUpDownPostEventValue);
            this.groupBoxEventMode.Location = new System.Drawing.Point(18, 238);
            this.groupBoxEventMode.Name = "groupBoxEventMode";
            this.groupBoxEventMode.Size = new System.Drawing.Size(638, 149);
            this.groupBoxEventMode.TabIndex = 268;
            this.groupBoxEventMode.TabStop = false;
            this.groupBoxEventMode.Text = "Event Mode";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxEventTimzone);
            this.groupBox1.Controls.Add(this.checkBoxTriggerEventRecording);
            this.groupBox1.Controls.Add(this.checkBoxTriggerAlarm);
            this.groupBox1.Controls.Add(this.labelEventTimeZone);
            this.groupBox1.Location = new System.Drawing.Point(321, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 115);
            this.groupBox1.TabIndex = 271;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Camera Motion Detection";
            // 
            // comboBoxEventTimzone
            // 
            this.comboBoxEventTimzone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventTimzone.FormattingEnabled = true;
            this.comboBoxEventTimzone.Location = new System.Drawing.Point(139, 25);
            this.comboBoxEventTimzone.Name = "comboBoxEventTimzone";
            this.comboBoxEventTimzone.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEventTimzone.TabIndex = 263;
            // 
            // checkBoxTriggerEventRecording
            // 
            this.checkBoxTriggerEventRecording.AutoSize = true;
            this.checkBoxTriggerEventRecording.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTriggerEventRecording.Location = new System.Drawing.Point(123, 57);
            this.checkBoxTriggerEventRecording.Name = "checkBoxTriggerEventRecording";
            this.checkBoxTriggerEventRecording.Size = new System.Drawing.Size(142, 17);
            this.checkBoxTriggerEventRecording.TabIndex = 260;
            this.checkBoxTriggerEventRecording.Text = "Trigger Event Recording";
            this.checkBoxTriggerEventRecording.UseVisualStyleBackColor = false;
            // 
            // checkBoxTriggerAlarm
            // 
            this.checkBoxTriggerAlarm.AutoSize = true;
            this.checkBoxTriggerAlarm.Location = new System.Drawing.Point(123, 84);
            this.checkBoxTriggerAlarm.Name = "checkBoxTriggerAlarm";
            this.checkBoxTriggerAlarm.Size = new System.Drawing.Size(88, 17);
            this.checkBoxTriggerAlarm.TabIndex = 259;
            this.checkBoxTriggerAlarm.Text = "Trigger Alarm";
            this.checkBoxTriggerAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxTriggerAlarm.UseVisualStyleBackColor = true;
            // 
            // labelEventTimeZone
            // 
            this.labelEventTimeZone.AutoEllipsis = true;
            this.labelEventTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.labelEventTimeZone.Location = new System.Drawing.Point(43, 24);
            this.labelEventTimeZone.Name = "labelEventTimeZone";
            this.labelEventTimeZone.Size = new System.Drawing.Size(92, 21);
            this.labelEventTimeZone.TabIndex = 264;
            this.labelEventTimeZone.Text = "Schedule:";
            this.labelEventTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxEventFrameRates
            // 
            this.comboBoxEventFrameRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventFrameRates.FormattingEnabled = true;
            this.comboBoxEventFrameRates.Location = new System.Drawing.Point(131, 49);
            this.comboBoxEventFrameRates.Name = "comboBoxEventFrameRates";
            this.comboBoxEventFrameRates.Size = new System.Drawing.Size(147, 21);
            this.comboBoxEventFrameRates.TabIndex = 269;
            // 
            // labelEventFrameRates
            // 
            this.labelEventFrameRates.AutoEllipsis = true;
            this.labelEventFrameRates.BackColor = System.Drawing.Color.Transparent;
            this.labelEventFrameRates.Location = new System.Drawing.Point(11, 49);
            this.labelEventFrameRates.Name = "labelEventFrameRates";
            this.labelEventFrameRates.Size = new System.Drawing.Size(113, 21);
            this.labelEventFrameRates.TabIndex = 270;
            this.labelEventFrameRates.Text = "Frame Rate:";
            this.labelEventFrameRates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPreEvent
            // 
            this.labelPreEvent.AutoEllipsis = true;
            this.labelPreEvent.BackColor = System.Drawing.Color.Transparent;
            this.labelPreEvent.Location = new System.Drawing.Point(11, 80);
            this.labelPreEvent.Name = "labelPreEvent";
            this.labelPreEvent.Size = new System.Drawing.Size(113, 21);
            this.labelPreEvent.TabIndex = 231;
            this.labelPreEvent.Text = "Pre-Event:";
            this.labelPreEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPostEvent
            // 
            this.labelPostEvent.AutoEllipsis = true;
            this.labelPostEvent.BackColor = System.Drawing.Color.Transparent;
            this.labelPostEvent.Location = new System.Drawing.Point(11, 113);
            this.labelPostEvent.Name = "labelPostEvent";
            this.labelPostEvent.Size = new System.Drawing.Size(113, 21);
            this.labelPostEvent.TabIndex = 232;
            this.labelPostEvent.Text = "Post-Event:";
            this.labelPostEvent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxEventRecording
            // 
            this.checkBoxEventRecording.AutoSize = true;
            this.checkBoxEventRecording.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxEventRecording.Location = new System.Drawing.Point(131, 19);
            this.checkBoxEventRecording.Name = "checkBoxEventRecording";
            this.checkBoxEventRecording.Size = new System.Drawing.Size(106, 17);
            this.checkBoxEventRecording.TabIndex = 222;
            this.checkBoxEventRecording.Text = "Event Recording";
            this.checkBoxEventRecording.UseVisualStyleBackColor = false;
            this.checkBoxEventRecording.CheckedChanged += new System.EventHandler(this.checkBoxEventRecording_CheckedChanged);
            this.checkBoxEventRecording.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxEventRecording_MouseClick);
            // 
            // labelPostEventSeconds
            // 
            this.labelPostEventSeconds.AutoEllipsis = true;
            this.labelPostEventSeconds.BackColor = System.Drawing.Color.Transparent;
            this.labelPostEventSeconds.Location = new System.Drawing.Point(197, 113);
            this.labelPostEventSeconds.Name = "labelPostEventSeconds";
            this.labelPostEventSeconds.Size = new System.Drawing.Size(83, 21);
            this.labelPostEventSeconds.TabIndex = 255;
            this.labelPostEventSeconds.Text = "seconds";
            this.labelPostEventSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownpreEventValue
            // 
            this.numericUpDownpreEventValue.Enabled = false;
            this.numericUpDownpreEventValue.Location = new System.Drawing.Point(131, 81);
            this.numericUpDownpreEventValue.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDownpreEventValue.Name = "numericUpDownpreEventValue";
            this.numericUpDownpreEventValue.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownpreEventValue.TabIndex = 252;
            this.numericUpDownpreEventValue.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // labelPreEventSeconds
            // 
            this.labelPreEventSeconds.AutoEllipsis = true;
            this.labelPreEventSeconds.BackColor = System.Drawing.Color.Transparent;
            this.labelPreEventSeconds.Location = new System.Drawing.Point(197, 80);
            this.labelPreEventSeconds.Name = "labelPreEventSeconds";
            this.labelPreEventSeconds.Size = new System.Drawing.Size(83, 21);
            this.labelPreEventSeconds.TabIndex = 254;
            this.labelPreEventSeconds.Text = "seconds";
            this.labelPreEventSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownPostEventValue
            // 
            this.numericUpDownPostEventValue.Enabled = false;
            this.numericUpDownPostEventValue.Location = new System.Drawing.Point(131, 114);
            this.numericUpDownPostEventValue.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownPostEventValue.Name = "numericUpDownPostEventValue";
            this.numericUpDownPostEventValue.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPostEventValue.TabIndex = 253;
            this.numericUpDownPostEventValue.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // labelCompressionSettings
            // 
            this.labelCompressionSettings.AutoEllipsis = true;
            this.labelCompressionSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCompressionSettings.Location = new System.Drawing.Point(336, 15);
            this.labelCompressionSettings.Name = "labelCompressionSettings";
            this.labelCompressionSettings.Size = new System.Drawing.Size(120, 21);
            this.labelCompressionSettings.TabIndex = 237;
            this.labelCompressionSettings.Text = "Compression";
            this.labelCompressionSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRecordSettings
            // 
            this.labelRecordSettings.AutoEllipsis = true;
            this.labelRecordSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecordSettings.Location = new System.Drawing.Point(14, 15);
            this.labelRecordSettings.Name = "labelRecordSettings";
            this.labelRecordSettings.Size = new System.Drawing.Size(120, 21);
            this.labelRecordSettings.TabIndex = 235;
            this.labelRecordSettings.Text = "Recording";
            this.labelRecordSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorProviderTimeZone
            // 
            this.errorProviderTimeZone.ContainerControl = this;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SvrDeviceConfigurationRecordingUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxVideo);
            this.Controls.Add(this.groupBoxContinousMode);
            this.Controls.Add(this.labelRecordSettings);
            this.Controls.Add(this.groupBoxEventMode);
            this.Controls.Add(this.labelCompressionSettings);
            this.Name = "SvrDeviceConfigurationRecordingUi";
            this.Size = new System.Drawing.Size(677, 409);
            this.groupBoxVideo.ResumeLayout(false);
            this.groupBoxContinousMode.ResumeLayout(false);
            this.groupBoxContinousMode.PerformLayout();
            this.panelFrameRates.ResumeLayout(false);
            this.groupBoxEventMode.ResumeLayout(false);
            this.groupBoxEventMode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownpreEventValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostEventValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
