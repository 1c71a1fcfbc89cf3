namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System.Windows.Forms;

    partial class SvrCameraRecordingUi
    {
        private System.ComponentModel.IContainer components;
        protected Label labelContinuousSchedule;
        protected ComboBox comboBoxRecordingSchedule;
        private GroupBox groupBoxStream;
        protected ComboBox comboBoxLiveFrameRate;
        protected Label labelLiveFrameRate;
        private GroupBox groupBoxEventMode;
        protected ComboBox comboBoxEventFrameRate;
        protected Label labelEventFrameRates;
        protected Label labelPreEvent, labelPostEvent;
        protected CheckBox checkBoxEventRecording;
        protected Label labelPostEventSeconds;
        protected NumericUpDown numericUpDownPreEventValue;
        protected Label labelPreEventSeconds;
        protected NumericUpDown numericUpDownPostEventValue;
        protected ComboBox comboBoxRecordingFrameRate;
        protected Label labelRecordingFrameRates;
        private GroupBox groupBoxVideo;
        private CustomNumericUpDown customNumericCompression;
        private CustomNumericUpDown customNumericBitrate;
        protected Label labelRotation;
        protected ComboBox comboBoxRotation;
        protected Label labelCompression;
        protected Label labelBitrateType;
        protected Label labelResolution;
        protected ComboBox comboBoxResolution;
        private GroupBox groupBoxMotionDetection;
        protected ComboBox comboBoxMotionDetectionSchedule;
        protected CheckBox checkBoxMotionDetectionTriggerEventRecording;
        protected CheckBox checkBoxMotionDetectionTriggerAlarm;
        protected Label labelEventTimeZone;
        private ErrorProvider errorProviderTimeZone;
        private ErrorProvider errorProvider;
        protected CheckBox checkBoxTimelapseRecording;
        protected CheckBox checkBoxContinuousRecording;
        protected CheckBox checkBoxAudioRecording;
        private NumericUpDown numericUpDownRecordingFrameRate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxVideo = new System.Windows.Forms.GroupBox();
            this.customNumericCompression = new CustomNumericUpDown();
            this.customNumericBitrate = new CustomNumericUpDown();
            this.labelRotation = new System.Windows.Forms.Label();
            this.comboBoxRotation = new System.Windows.Forms.ComboBox();
            this.labelCompression = new System.Windows.Forms.Label();
            this.labelBitrateType = new System.Windows.Forms.Label();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.groupBoxStream = new System.Windows.Forms.GroupBox();
            this.comboBoxRecordingFrameRate = new System.Windows.Forms.ComboBox();
            this.numericUpDownRecordingFrameRate = new System.Windows.Forms.NumericUpDown();
            this.checkBoxTimelapseRecording = new System.Windows.Forms.CheckBox();
            this.labelRecordingFrameRates = new System.Windows.Forms.Label();
            this.comboBoxLiveFrameRate = new System.Windows.Forms.ComboBox();
            this.labelLiveFrameRate = new System.Windows.Forms.Label();
            this.checkBoxContinuousRecording = new System.Windows.Forms.CheckBox();
            this.labelContinuousSchedule = new System.Windows.Forms.Label();
            this.comboBoxRecordingSchedule = new System.Windows.Forms.ComboBox();
            this.checkBoxAudioRecording = new System.Windows.Forms.CheckBox();
            this.groupBoxEventMode = new System.Windows.Forms.GroupBox();
            this.comboBoxEventFrameRate = new System.Windows.Forms.ComboBox();
            this.labelEventFrameRates = new System.Windows.Forms.Label();
            this.labelPreEvent = new System.Windows.Forms.Label();
            this.labelPostEvent = new System.Windows.Forms.Label();
            this.checkBoxEventRecording = new System.Windows.Forms.CheckBox();
            this.labelPostEventSeconds = new System.Windows.Forms.Label();
            this.numericUpDownPreEventValue = new System.Windows.Forms.NumericUpDown();
            this.labelPreEventSeconds = new System.Windows.Forms.Label();
            this.numericUpDownPostEventValue = new System.Windows.Forms.NumericUpDown();
            this.groupBoxMotionDetection = new System.Windows.Forms.GroupBox();
            this.comboBoxMotionDetectionSchedule = new System.Windows.Forms.ComboBox();
            this.checkBoxMotionDetectionTriggerEventRecording = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionDetectionTriggerAlarm = new System.Windows.Forms.CheckBox();
            this.labelEventTimeZone = new System.Windows.Forms.Label();
            this.errorProviderTimeZone = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxVideo.SuspendLayout();
            this.groupBoxStream.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecordingFrameRate)).BeginInit();
            this.groupBoxEventMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreEventValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostEventValue)).BeginInit();
            this.groupBoxMotionDetection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            this.groupBoxVideo.Controls.Add(this.customNumericCompression);
            this.groupBoxVideo.Controls.Add(this.customNumericBitrate);
            this.groupBoxVideo.Controls.Add(this.labelRotation);
            this.groupBoxVideo.Controls.Add(this.comboBoxRotation);
            this.groupBoxVideo.Controls.Add(this.labelCompression);
            this.groupBoxVideo.Controls.Add(this.labelBitrateType);
            this.groupBoxVideo.Controls.Add(this.labelResolution);
            this.groupBoxVideo.Controls.Add(this.comboBoxResolution);
            this.groupBoxVideo.Location = new System.Drawing.Point(337, 18);
            this.groupBoxVideo.Name = "groupBoxVideo";
            this.groupBoxVideo.Size = new System.Drawing.Size(317, 190);
            this.groupBoxVideo.TabIndex = 270;
            this.groupBoxVideo.TabStop = false;
            this.groupBoxVideo.Text = "Video";
            // 
            // customNumericCompression
            // 
            this.customNumericCompression.Location = new System.Drawing.Point(138, 91);
            this.customNumericCompression.MaxValue = -1;
            this.customNumericCompression.MinValue = -1;
            this.customNumericCompression.Name = "customNumericCompression";
            this.customNumericCompression.NumericMode = true;
            this.customNumericCompression.Size = new System.Drawing.Size(173, 30);
            this.customNumericCompression.TabIndex = 274;
            this.customNumericCompression.Value = null;
            // 
            // customNumericBitrate
            // 
            this.customNumericBitrate.Location = new System.Drawing.Point(138, 59);
            this.customNumericBitrate.MaxValue = -1;
            this.customNumericBitrate.MinValue = -1;
            this.customNumericBitrate.Name = "customNumericBitrate";
            this.customNumericBitrate.NumericMode = true;
            this.customNumericBitrate.Size = new System.Drawing.Size(173, 30);
            this.customNumericBitrate.TabIndex = 273;
            this.customNumericBitrate.Value = null;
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
            // comboBoxRotation
            // 
            this.comboBoxRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotation.FormattingEnabled = true;
            this.comboBoxRotation.Location = new System.Drawing.Point(141, 130);
            this.comboBoxRotation.Name = "comboBoxRotation";
            this.comboBoxRotation.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRotation.TabIndex = 271;
            // 
            // labelCompression
            // 
            this.labelCompression.AutoEllipsis = true;
            this.labelCompression.BackColor = System.Drawing.Color.Transparent;
            this.labelCompression.Location = new System.Drawing.Point(2, 93);
            this.labelCompression.Name = "labelCompression";
            this.labelCompression.Size = new System.Drawing.Size(135, 21);
            this.labelCompression.TabIndex = 270;
            this.labelCompression.Text = "Compression:";
            this.labelCompression.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelBitrateType
            // 
            this.labelBitrateType.AutoEllipsis = true;
            this.labelBitrateType.BackColor = System.Drawing.Color.Transparent;
            this.labelBitrateType.Location = new System.Drawing.Point(17, 62);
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
            this.comboBoxResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxResolution_SelectionChangeCommitted);
            // 
            // groupBoxStream
            // 
            this.groupBoxStream.Controls.Add(this.comboBoxRecordingFrameRate);
            this.groupBoxStream.Controls.Add(this.numericUpDownRecordingFrameRate);
            this.groupBoxStream.Controls.Add(this.checkBoxTimelapseRecording);
            this.groupBoxStream.Controls.Add(this.labelRecordingFrameRates);
            this.groupBoxStream.Controls.Add(this.comboBoxLiveFrameRate);
            this.groupBoxStream.Controls.Add(this.labelLiveFrameRate);
            this.groupBoxStream.Controls.Add(this.checkBoxContinuousRecording);
            this.groupBoxStream.Controls.Add(this.labelContinuousSchedule);
            this.groupBoxStream.Controls.Add(this.comboBoxRecordingSchedule);
            this.groupBoxStream.Controls.Add(this.checkBoxAudioRecording);
            this.groupBoxStream.Location = new System.Drawing.Point(16, 19);
            this.groupBoxStream.Name = "groupBoxStream";
            this.groupBoxStream.Size = new System.Drawing.Size(301, 189);
            this.groupBoxStream.TabIndex = 269;
            this.groupBoxStream.TabStop = false;
            this.groupBoxStream.Text = "Stream";
            // 
            // comboBoxRecordingFrameRate
            // 
            this.comboBoxRecordingFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordingFrameRate.FormattingEnabled = true;
            this.comboBoxRecordingFrameRate.Location = new System.Drawing.Point(132, 96);
            this.comboBoxRecordingFrameRate.Name = "comboBoxRecordingFrameRate";
            this.comboBoxRecordingFrameRate.Size = new System.Drawing.Size(147, 21);
            this.comboBoxRecordingFrameRate.TabIndex = 270;
            // 
            // numericUpDownRecordingFrameRate
            // 
            this.numericUpDownRecordingFrameRate.Location = new System.Drawing.Point(132, 96);
            this.numericUpDownRecordingFrameRate.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.numericUpDownRecordingFrameRate.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownRecordingFrameRate.Name = "numericUpDownRecordingFrameRate";
            this.numericUpDownRecordingFrameRate.Size = new System.Drawing.Size(147, 20);
            this.numericUpDownRecordingFrameRate.TabIndex = 276;
            this.numericUpDownRecordingFrameRate.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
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
            // comboBoxLiveFrameRate
            // 
            this.comboBoxLiveFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveFrameRate.FormattingEnabled = true;
            this.comboBoxLiveFrameRate.Location = new System.Drawing.Point(132, 32);
            this.comboBoxLiveFrameRate.Name = "comboBoxLiveFrameRate";
            this.comboBoxLiveFrameRate.Size = new System.Drawing.Size(150, 21);
            this.comboBoxLiveFrameRate.TabIndex = 271;
            this.comboBoxLiveFrameRate.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLiveFrameRates_SelectionChangeCommitted);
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
            this.checkBoxContinuousRecording.Click += new System.EventHandler(this.checkBoxContinuousRecording_CheckedChanged);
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
            // comboBoxRecordingSchedule
            // 
            this.comboBoxRecordingSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecordingSchedule.FormattingEnabled = true;
            this.comboBoxRecordingSchedule.Location = new System.Drawing.Point(132, 130);
            this.comboBoxRecordingSchedule.Name = "comboBoxRecordingSchedule";
            this.comboBoxRecordingSchedule.Size = new System.Drawing.Size(150, 21);
            this.comboBoxRecordingSchedule.TabIndex = 261;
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
            // 
            // groupBoxEventMode
            // 
            this.groupBoxEventMode.Controls.Add(this.comboBoxEventFrameRate);
            this.groupBoxEventMode.Controls.Add(this.labelEventFrameRates);
            this.groupBoxEventMode.Controls.Add(this.labelPreEvent);
            this.groupBoxEventMode.Controls.Add(this.labelPostEvent);
            this.groupBoxEventMode.Controls.Add(this.checkBoxEventRecording);
            this.groupBoxEventMode.Controls.Add(this.labelPostEventSeconds);
            this.groupBoxEventMode.Controls.Add(this.numericUpDownPreEventValue);
            this.groupBoxEventMode.Controls.Add(this.labelPreEventSeconds);
            this.groupBoxEventMode.Controls.Add(this.numericUpDownPostEventValue);
            this.groupBoxEventMode.Location = new System.Drawing.Point(18, 219);
            this.groupBoxEventMode.Name = "groupBoxEventMode";
            this.groupBoxEventMode.Size = new System.Drawing.Size(299, 149);
            this.groupBoxEventMode.TabIndex = 268;
            this.groupBoxEventMode.TabStop = false;
            this.groupBoxEventMode.Text = "Event Mode";
            // 
            // comboBoxEventFrameRate
            // 
            this.comboBoxEventFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventFrameRate.FormattingEnabled = true;
            this.comboBoxEventFrameRate.Location = new System.Drawing.Point(131, 49);
            this.comboBoxEventFrameRate.Name = "comboBoxEventFrameRate";
            this.comboBoxEventFrameRate.Size = new System.Drawing.Size(147, 21);
            this.comboBoxEventFrameRate.TabIndex = 269;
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
            // numericUpDownPreEventValue
            // 
            this.numericUpDownPreEventValue.Enabled = false;
            this.numericUpDownPreEventValue.Location = new System.Drawing.Point(131, 81);
            this.numericUpDownPreEventValue.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDownPreEventValue.Name = "numericUpDownPreEventValue";
            this.numericUpDownPreEventValue.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownPreEventValue.TabIndex = 252;
            this.numericUpDownPreEventValue.Value = new decimal(new int[] {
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
            // groupBoxMotionDetection
            // 
            this.groupBoxMotionDetection.Controls.Add(this.comboBoxMotionDetectionSchedule);
            this.groupBoxMotionDetection.Controls.Add(this.checkBoxMotionDetectionTriggerEventRecording);
            this.groupBoxMotionDetection.Controls.Add(this.checkBoxMotionDetectionTriggerAlarm);
            this.groupBoxMotionDetection.Controls.Add(this.labelEventTimeZone);
            this.groupBoxMotionDetection.Location = new System.Drawing.Point(337, 219);
            this.groupBoxMotionDetection.Name = "groupBoxMotionDetection";
            this.groupBoxMotionDetection.Size = new System.Drawing.Size(317, 149);
            this.groupBoxMotionDetection.TabIndex = 271;
            this.groupBoxMotionDetection.TabStop = false;
            this.groupBoxMotionDetection.Text = "Motion Detection";
            // 
            // comboBoxMotionDetectionSchedule
            // 
            this.comboBoxMotionDetectionSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMotionDetectionSchedule.FormattingEnabled = true;
            this.comboBoxMotionDetectionSchedule.Location = new System.Drawing.Point(144, 32);
            this.comboBoxMotionDetectionSchedule.Name = "comboBoxMotionDetectionSchedule";
            this.comboBoxMotionDetectionSchedule.Size = new System.Drawing.Size(121, 21);
            this.comboBoxMotionDetectionSchedule.TabIndex = 263;
            // 
            // checkBoxMotionDetectionTriggerEventRecording
            // 
            this.checkBoxMotionDetectionTriggerEventRecording.AutoSize = true;
            this.checkBoxMotionDetectionTriggerEventRecording.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxMotionDetectionTriggerEventRecording.Location = new System.Drawing.Point(86, 70);
            this.checkBoxMotionDetectionTriggerEventRecording.Name = "checkBoxMotionDetectionTriggerEventRecording";
            this.checkBoxMotionDetectionTriggerEventRecording.Size = new System.Drawing.Size(142, 17);
            this.checkBoxMotionDetectionTriggerEventRecording.TabIndex = 260;
            this.checkBoxMotionDetectionTriggerEventRecording.Text = "Trigger Event Recording";
            this.checkBoxMotionDetectionTriggerEventRecording.UseVisualStyleBackColor = false;
            // 
            // checkBoxMotionDetectionTriggerAlarm
            // 
            this.checkBoxMotionDetectionTriggerAlarm.AutoSize = true;
            this.checkBoxMotionDetectionTriggerAlarm.Location = new System.Drawing.Point(86, 97);
            this.checkBoxMotionDetectionTriggerAlarm.Name = "checkBoxMotionDetectionTriggerAlarm";
            this.checkBoxMotionDetectionTriggerAlarm.Size = new System.Drawing.Size(88, 17);
            this.checkBoxMotionDetectionTriggerAlarm.TabIndex = 259;
            this.checkBoxMotionDetectionTriggerAlarm.Text = "Trigger Alarm";
            this.checkBoxMotionDetectionTriggerAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxMotionDetectionTriggerAlarm.UseVisualStyleBackColor = true;
            // 
            // labelEventTimeZone
            // 
            this.labelEventTimeZone.AutoEllipsis = true;
            this.labelEventTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.labelEventTimeZone.Location = new System.Drawing.Point(43, 31);
            this.labelEventTimeZone.Name = "labelEventTimeZone";
            this.labelEventTimeZone.Size = new System.Drawing.Size(92, 21);
            this.labelEventTimeZone.TabIndex = 264;
            this.labelEventTimeZone.Text = "Schedule:";
            this.labelEventTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.Controls.Add(this.groupBoxMotionDetection);
            this.Controls.Add(this.groupBoxVideo);
            this.Controls.Add(this.groupBoxStream);
            this.Controls.Add(this.groupBoxEventMode);
            this.Name = "SvrDeviceConfigurationRecordingUi";
            this.Size = new System.Drawing.Size(677, 382);
            this.groupBoxVideo.ResumeLayout(false);
            this.groupBoxStream.ResumeLayout(false);
            this.groupBoxStream.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRecordingFrameRate)).EndInit();
            this.groupBoxEventMode.ResumeLayout(false);
            this.groupBoxEventMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreEventValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostEventValue)).EndInit();
            this.groupBoxMotionDetection.ResumeLayout(false);
            this.groupBoxMotionDetection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
