namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceRecording
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelChannel = new System.Windows.Forms.Label();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.comboBoxRecordingVideo = new System.Windows.Forms.CheckBox();
            this.buttonSchedule = new System.Windows.Forms.Button();
            this.labelStreamMode = new System.Windows.Forms.Label();
            this.comboBoxStreamMode = new System.Windows.Forms.ComboBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.labelFrameRate = new System.Windows.Forms.Label();
            this.comboBoxFrameRate = new System.Windows.Forms.ComboBox();
            this.labelMaxBitrate = new System.Windows.Forms.Label();
            this.comboBoxMaxBitrate = new System.Windows.Forms.ComboBox();
            this.checkBoxStreamAudio = new System.Windows.Forms.CheckBox();
            this.labelCustomBitrate = new System.Windows.Forms.Label();
            this.numericUpDownCustomMaxBitrate = new System.Windows.Forms.NumericUpDown();
            this.labelPreEvent = new System.Windows.Forms.Label();
            this.comboBoxPreEvent = new System.Windows.Forms.ComboBox();
            this.labelEnableEventRecording = new System.Windows.Forms.Label();
            this.checkBoxEventRecording = new System.Windows.Forms.CheckBox();
            this.labelPostEvent = new System.Windows.Forms.Label();
            this.comboBoxPostEvent = new System.Windows.Forms.ComboBox();
            this.labelExpiredTime = new System.Windows.Forms.Label();
            this.numericUpDownExpiredTime = new System.Windows.Forms.NumericUpDown();
            this.labelExpiredTimeDay = new System.Windows.Forms.Label();
            this.labelRedundant = new System.Windows.Forms.Label();
            this.checkBoxRedundant = new System.Windows.Forms.CheckBox();
            this.labelAudioRecording = new System.Windows.Forms.Label();
            this.checkBoxAudioRecording = new System.Windows.Forms.CheckBox();
            this.groupBoxCompression = new System.Windows.Forms.GroupBox();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.labelCompressionSettings = new System.Windows.Forms.Label();
            this.labelStreamModeDescription = new System.Windows.Forms.Label();
            this.labelQuality = new System.Windows.Forms.Label();
            this.comboBoxQuality = new System.Windows.Forms.ComboBox();
            this.labelBitrateType = new System.Windows.Forms.Label();
            this.comboBoxBitrateType = new System.Windows.Forms.ComboBox();
            this.labelStreamAudio = new System.Windows.Forms.Label();
            this.labelRecordingMode = new System.Windows.Forms.Label();
            this.checkBoxCircularRecording = new System.Windows.Forms.CheckBox();
            this.label_VideoRecording_RequireReboot = new System.Windows.Forms.Label();
            this.labelHikvisionRebootWarning = new System.Windows.Forms.Label();
            this.labelCameraCopyToDescription = new System.Windows.Forms.Label();
            this.labelCopyTo = new System.Windows.Forms.Label();
            this.groupBoxCopyTo = new System.Windows.Forms.GroupBox();
            this.buttonCopyTo = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.groupBoxCompression.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).BeginInit();
            this.SuspendLayout();
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Location = new System.Drawing.Point(12, 15);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Size = new System.Drawing.Size(120, 13);
            this.labelChannel.TabIndex = 0;
            this.labelChannel.Text = "Select camera";
            // 
            // comboBoxChannel
            // 
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.Location = new System.Drawing.Point(160, 12);
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.Size = new System.Drawing.Size(180, 21);
            this.comboBoxChannel.TabIndex = 1;
            this.comboBoxChannel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxChannel_SelectionChangeCommitted);
            // 
            // comboBoxRecordingVideo
            // 
            this.comboBoxRecordingVideo.AutoSize = true;
            this.comboBoxRecordingVideo.Location = new System.Drawing.Point(12, 42);
            this.comboBoxRecordingVideo.Name = "comboBoxRecordingVideo";
            this.comboBoxRecordingVideo.Size = new System.Drawing.Size(200, 21);
            this.comboBoxRecordingVideo.TabIndex = 2;
            this.comboBoxRecordingVideo.Text = "Video recording";
            this.comboBoxRecordingVideo.UseVisualStyleBackColor = true;
            this.comboBoxRecordingVideo.CheckedChanged += new System.EventHandler(this.checkBoxRecordingVideo_CheckedChanged);
            // 
            // buttonSchedule
            // 
            this.buttonSchedule.Location = new System.Drawing.Point(160, 70);
            this.buttonSchedule.Name = "buttonSchedule";
            this.buttonSchedule.Size = new System.Drawing.Size(120, 23);
            this.buttonSchedule.TabIndex = 3;
            this.buttonSchedule.Text = "Schedule...";
            this.buttonSchedule.Click += new System.EventHandler(this.buttonSchedule_Click);
            // 
            // groupBoxCompression
            // 
            this.groupBoxCompression.Controls.Add(this.labelStreamMode);
            this.groupBoxCompression.Controls.Add(this.comboBoxStreamMode);
            this.groupBoxCompression.Controls.Add(this.labelResolution);
            this.groupBoxCompression.Controls.Add(this.comboBoxResolution);
            this.groupBoxCompression.Controls.Add(this.labelFrameRate);
            this.groupBoxCompression.Controls.Add(this.comboBoxFrameRate);
            this.groupBoxCompression.Controls.Add(this.labelMaxBitrate);
            this.groupBoxCompression.Controls.Add(this.comboBoxMaxBitrate);
            this.groupBoxCompression.Controls.Add(this.checkBoxStreamAudio);
            this.groupBoxCompression.Controls.Add(this.labelCustomBitrate);
            this.groupBoxCompression.Controls.Add(this.numericUpDownCustomMaxBitrate);
            this.groupBoxCompression.Location = new System.Drawing.Point(12, 98);
            this.groupBoxCompression.Name = "groupBoxCompression";
            this.groupBoxCompression.Size = new System.Drawing.Size(460, 178);
            this.groupBoxCompression.TabIndex = 13;
            this.groupBoxCompression.TabStop = false;
            this.groupBoxCompression.Text = "Compression";
            // 
            // labelStreamMode
            // 
            this.labelStreamMode.AutoSize = true;
            this.labelStreamMode.Location = new System.Drawing.Point(12, 25);
            this.labelStreamMode.Name = "labelStreamMode";
            this.labelStreamMode.Size = new System.Drawing.Size(120, 13);
            this.labelStreamMode.TabIndex = 4;
            this.labelStreamMode.Text = "Stream";
            // 
            // comboBoxStreamMode
            // 
            this.comboBoxStreamMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The streams are listed from the start: a page in single camera mode selects the first before it loads.
            this.comboBoxStreamMode.Items.AddRange(new object[] {
            "Main Stream",
            "Sub Stream",
            "Event"});
            this.comboBoxStreamMode.Location = new System.Drawing.Point(148, 22);
            this.comboBoxStreamMode.Name = "comboBoxStreamMode";
            this.comboBoxStreamMode.Size = new System.Drawing.Size(180, 21);
            this.comboBoxStreamMode.TabIndex = 5;
            this.comboBoxStreamMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStreamMode_SelectionChangeCommitted);
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(12, 55);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(120, 13);
            this.labelResolution.TabIndex = 6;
            this.labelResolution.Text = "Resolution";
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.Location = new System.Drawing.Point(148, 52);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(180, 21);
            this.comboBoxResolution.TabIndex = 7;
            this.comboBoxResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxResolution_SelectionChangeCommitted);
            // 
            // labelFrameRate
            // 
            this.labelFrameRate.AutoSize = true;
            this.labelFrameRate.Location = new System.Drawing.Point(12, 85);
            this.labelFrameRate.Name = "labelFrameRate";
            this.labelFrameRate.Size = new System.Drawing.Size(120, 13);
            this.labelFrameRate.TabIndex = 8;
            this.labelFrameRate.Text = "Frame rate";
            // 
            // comboBoxFrameRate
            // 
            this.comboBoxFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameRate.Location = new System.Drawing.Point(148, 82);
            this.comboBoxFrameRate.Name = "comboBoxFrameRate";
            this.comboBoxFrameRate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxFrameRate.TabIndex = 9;
            // 
            // labelMaxBitrate
            // 
            this.labelMaxBitrate.AutoSize = true;
            this.labelMaxBitrate.Location = new System.Drawing.Point(12, 115);
            this.labelMaxBitrate.Name = "labelMaxBitrate";
            this.labelMaxBitrate.Size = new System.Drawing.Size(120, 13);
            this.labelMaxBitrate.TabIndex = 10;
            this.labelMaxBitrate.Text = "Max bitrate";
            // 
            // comboBoxMaxBitrate
            // 
            this.comboBoxMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxBitrate.Location = new System.Drawing.Point(148, 112);
            this.comboBoxMaxBitrate.Name = "comboBoxMaxBitrate";
            this.comboBoxMaxBitrate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxMaxBitrate.TabIndex = 11;
            this.comboBoxMaxBitrate.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxBitrate_SelectedIndexChanged);
            // 
            // labelCustomBitrate
            // 
            this.labelCustomBitrate.AutoSize = true;
            this.labelCustomBitrate.Location = new System.Drawing.Point(334, 100);
            this.labelCustomBitrate.Name = "labelCustomBitrate";
            this.labelCustomBitrate.Size = new System.Drawing.Size(60, 13);
            this.labelCustomBitrate.Text = "Kbps";
            this.labelCustomBitrate.Visible = false;
            // 
            // numericUpDownCustomMaxBitrate
            // 
            this.numericUpDownCustomMaxBitrate.Location = new System.Drawing.Point(334, 116);
            this.numericUpDownCustomMaxBitrate.Name = "numericUpDownCustomMaxBitrate";
            this.numericUpDownCustomMaxBitrate.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownCustomMaxBitrate.Visible = false;
            // 
            // checkBoxStreamAudio
            // 
            this.checkBoxStreamAudio.AutoSize = true;
            this.checkBoxStreamAudio.Location = new System.Drawing.Point(12, 142);
            this.checkBoxStreamAudio.Name = "checkBoxStreamAudio";
            this.checkBoxStreamAudio.Size = new System.Drawing.Size(200, 21);
            this.checkBoxStreamAudio.TabIndex = 12;
            this.checkBoxStreamAudio.Text = "Audio";
            this.checkBoxStreamAudio.UseVisualStyleBackColor = true;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.labelEnableEventRecording);
            this.groupBoxSettings.Controls.Add(this.checkBoxEventRecording);
            this.groupBoxSettings.Controls.Add(this.labelPreEvent);
            this.groupBoxSettings.Controls.Add(this.comboBoxPreEvent);
            this.groupBoxSettings.Controls.Add(this.labelPostEvent);
            this.groupBoxSettings.Controls.Add(this.comboBoxPostEvent);
            this.groupBoxSettings.Controls.Add(this.labelExpiredTime);
            this.groupBoxSettings.Controls.Add(this.numericUpDownExpiredTime);
            this.groupBoxSettings.Controls.Add(this.labelExpiredTimeDay);
            this.groupBoxSettings.Controls.Add(this.labelRedundant);
            this.groupBoxSettings.Controls.Add(this.checkBoxRedundant);
            this.groupBoxSettings.Controls.Add(this.labelAudioRecording);
            this.groupBoxSettings.Controls.Add(this.checkBoxAudioRecording);
            this.groupBoxSettings.Location = new System.Drawing.Point(12, 284);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(460, 224);
            this.groupBoxSettings.TabIndex = 25;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            // 
            // labelEnableEventRecording
            // 
            this.labelEnableEventRecording.AutoSize = true;
            this.labelEnableEventRecording.Location = new System.Drawing.Point(12, 199);
            this.labelEnableEventRecording.Name = "labelEnableEventRecording";
            this.labelEnableEventRecording.Size = new System.Drawing.Size(120, 13);
            this.labelEnableEventRecording.Text = "Event recording";
            // 
            // checkBoxEventRecording
            // 
            this.checkBoxEventRecording.AutoSize = true;
            this.checkBoxEventRecording.Location = new System.Drawing.Point(148, 198);
            this.checkBoxEventRecording.Name = "checkBoxEventRecording";
            this.checkBoxEventRecording.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEventRecording.UseVisualStyleBackColor = true;
            // 
            // labelPreEvent
            // 
            this.labelPreEvent.AutoSize = true;
            this.labelPreEvent.Location = new System.Drawing.Point(12, 25);
            this.labelPreEvent.Name = "labelPreEvent";
            this.labelPreEvent.Size = new System.Drawing.Size(120, 13);
            this.labelPreEvent.TabIndex = 14;
            this.labelPreEvent.Text = "Pre-event";
            // 
            // comboBoxPreEvent
            // 
            this.comboBoxPreEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPreEvent.Location = new System.Drawing.Point(148, 22);
            this.comboBoxPreEvent.Name = "comboBoxPreEvent";
            this.comboBoxPreEvent.Size = new System.Drawing.Size(180, 21);
            this.comboBoxPreEvent.TabIndex = 15;
            // 
            // labelPostEvent
            // 
            this.labelPostEvent.AutoSize = true;
            this.labelPostEvent.Location = new System.Drawing.Point(12, 55);
            this.labelPostEvent.Name = "labelPostEvent";
            this.labelPostEvent.Size = new System.Drawing.Size(120, 13);
            this.labelPostEvent.TabIndex = 16;
            this.labelPostEvent.Text = "Post-event";
            // 
            // comboBoxPostEvent
            // 
            this.comboBoxPostEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPostEvent.Location = new System.Drawing.Point(148, 52);
            this.comboBoxPostEvent.Name = "comboBoxPostEvent";
            this.comboBoxPostEvent.Size = new System.Drawing.Size(180, 21);
            this.comboBoxPostEvent.TabIndex = 17;
            // 
            // labelExpiredTime
            // 
            this.labelExpiredTime.AutoSize = true;
            this.labelExpiredTime.Location = new System.Drawing.Point(12, 85);
            this.labelExpiredTime.Name = "labelExpiredTime";
            this.labelExpiredTime.Size = new System.Drawing.Size(120, 13);
            this.labelExpiredTime.TabIndex = 18;
            this.labelExpiredTime.Text = "Expired time";
            // 
            // numericUpDownExpiredTime
            // 
            this.numericUpDownExpiredTime.Location = new System.Drawing.Point(148, 82);
            this.numericUpDownExpiredTime.Name = "numericUpDownExpiredTime";
            this.numericUpDownExpiredTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownExpiredTime.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.numericUpDownExpiredTime.TabIndex = 19;
            // 
            // labelExpiredTimeDay
            // 
            this.labelExpiredTimeDay.AutoSize = true;
            this.labelExpiredTimeDay.Location = new System.Drawing.Point(236, 85);
            this.labelExpiredTimeDay.Name = "labelExpiredTimeDay";
            this.labelExpiredTimeDay.Size = new System.Drawing.Size(120, 13);
            this.labelExpiredTimeDay.TabIndex = 20;
            this.labelExpiredTimeDay.Text = "days";
            // 
            // labelRedundant
            // 
            this.labelRedundant.AutoSize = true;
            this.labelRedundant.Location = new System.Drawing.Point(12, 115);
            this.labelRedundant.Name = "labelRedundant";
            this.labelRedundant.Size = new System.Drawing.Size(120, 13);
            this.labelRedundant.TabIndex = 21;
            this.labelRedundant.Text = "Redundant";
            // 
            // checkBoxRedundant
            // 
            this.checkBoxRedundant.AutoSize = true;
            this.checkBoxRedundant.Location = new System.Drawing.Point(148, 114);
            this.checkBoxRedundant.Name = "checkBoxRedundant";
            this.checkBoxRedundant.Size = new System.Drawing.Size(200, 21);
            this.checkBoxRedundant.TabIndex = 22;
            this.checkBoxRedundant.UseVisualStyleBackColor = true;
            // 
            // labelAudioRecording
            // 
            this.labelAudioRecording.AutoSize = true;
            this.labelAudioRecording.Location = new System.Drawing.Point(12, 143);
            this.labelAudioRecording.Name = "labelAudioRecording";
            this.labelAudioRecording.Size = new System.Drawing.Size(120, 13);
            this.labelAudioRecording.TabIndex = 23;
            this.labelAudioRecording.Text = "Audio recording";
            // 
            // checkBoxAudioRecording
            // 
            this.checkBoxAudioRecording.AutoSize = true;
            this.checkBoxAudioRecording.Location = new System.Drawing.Point(148, 142);
            this.checkBoxAudioRecording.Name = "checkBoxAudioRecording";
            this.checkBoxAudioRecording.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAudioRecording.TabIndex = 24;
            this.checkBoxAudioRecording.UseVisualStyleBackColor = true;
            // 
            // labelCompressionSettings
            // 
            this.labelCompressionSettings.AutoSize = true;
            this.labelCompressionSettings.Location = new System.Drawing.Point(490, 98);
            this.labelCompressionSettings.Name = "labelCompressionSettings";
            this.labelCompressionSettings.Size = new System.Drawing.Size(120, 13);
            this.labelCompressionSettings.Visible = false;
            // 
            // labelStreamModeDescription
            // 
            this.labelStreamModeDescription.Location = new System.Drawing.Point(490, 118);
            this.labelStreamModeDescription.Name = "labelStreamModeDescription";
            this.labelStreamModeDescription.Size = new System.Drawing.Size(200, 26);
            // 
            // labelQuality
            // 
            this.labelQuality.AutoSize = true;
            this.labelQuality.Location = new System.Drawing.Point(490, 153);
            this.labelQuality.Name = "labelQuality";
            this.labelQuality.Size = new System.Drawing.Size(70, 13);
            // 
            // comboBoxQuality
            // 
            this.comboBoxQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxQuality.Location = new System.Drawing.Point(562, 150);
            this.comboBoxQuality.Name = "comboBoxQuality";
            this.comboBoxQuality.Size = new System.Drawing.Size(120, 21);
            // 
            // labelBitrateType
            // 
            this.labelBitrateType.AutoSize = true;
            this.labelBitrateType.Location = new System.Drawing.Point(490, 183);
            this.labelBitrateType.Name = "labelBitrateType";
            this.labelBitrateType.Size = new System.Drawing.Size(70, 13);
            // 
            // comboBoxBitrateType
            // 
            this.comboBoxBitrateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBitrateType.Location = new System.Drawing.Point(562, 180);
            this.comboBoxBitrateType.Name = "comboBoxBitrateType";
            this.comboBoxBitrateType.Size = new System.Drawing.Size(120, 21);
            // 
            // labelStreamAudio
            // 
            this.labelStreamAudio.AutoSize = true;
            this.labelStreamAudio.Location = new System.Drawing.Point(490, 213);
            this.labelStreamAudio.Name = "labelStreamAudio";
            this.labelStreamAudio.Size = new System.Drawing.Size(90, 13);
            this.labelStreamAudio.Visible = false;
            // 
            // labelRecordingMode
            // 
            this.labelRecordingMode.AutoSize = true;
            this.labelRecordingMode.Location = new System.Drawing.Point(490, 288);
            this.labelRecordingMode.Name = "labelRecordingMode";
            this.labelRecordingMode.Size = new System.Drawing.Size(70, 13);
            this.labelRecordingMode.Visible = false;
            // 
            // checkBoxCircularRecording
            // 
            this.checkBoxCircularRecording.AutoSize = true;
            this.checkBoxCircularRecording.Location = new System.Drawing.Point(562, 287);
            this.checkBoxCircularRecording.Name = "checkBoxCircularRecording";
            this.checkBoxCircularRecording.Size = new System.Drawing.Size(120, 17);
            this.checkBoxCircularRecording.Text = "Circular recording";
            this.checkBoxCircularRecording.UseVisualStyleBackColor = true;
            this.checkBoxCircularRecording.Visible = false;
            // 
            // label_VideoRecording_RequireReboot
            // 
            this.label_VideoRecording_RequireReboot.AutoSize = true;
            this.label_VideoRecording_RequireReboot.Location = new System.Drawing.Point(218, 45);
            this.label_VideoRecording_RequireReboot.Name = "label_VideoRecording_RequireReboot";
            this.label_VideoRecording_RequireReboot.Size = new System.Drawing.Size(11, 13);
            this.label_VideoRecording_RequireReboot.Text = "*";
            // 
            // labelHikvisionRebootWarning
            // 
            this.labelHikvisionRebootWarning.AutoSize = true;
            this.labelHikvisionRebootWarning.Location = new System.Drawing.Point(12, 624);
            this.labelHikvisionRebootWarning.Name = "labelHikvisionRebootWarning";
            this.labelHikvisionRebootWarning.Size = new System.Drawing.Size(300, 13);
            // 
            // labelCameraCopyToDescription
            // 
            this.labelCameraCopyToDescription.Location = new System.Drawing.Point(12, 514);
            this.labelCameraCopyToDescription.Name = "labelCameraCopyToDescription";
            this.labelCameraCopyToDescription.Size = new System.Drawing.Size(460, 13);
            // 
            // labelCopyTo
            // 
            this.labelCopyTo.AutoSize = true;
            this.labelCopyTo.Location = new System.Drawing.Point(12, 536);
            this.labelCopyTo.Name = "labelCopyTo";
            this.labelCopyTo.Size = new System.Drawing.Size(50, 13);
            // 
            // groupBoxCopyTo
            // 
            this.groupBoxCopyTo.Location = new System.Drawing.Point(70, 528);
            this.groupBoxCopyTo.Name = "groupBoxCopyTo";
            this.groupBoxCopyTo.Size = new System.Drawing.Size(330, 90);
            for (int i = 0; i < MaxCopyToChannels; i++)
            {
                System.Windows.Forms.CheckBox checkBoxCopyTo = new System.Windows.Forms.CheckBox();
                checkBoxCopyTo.AutoSize = true;
                checkBoxCopyTo.Location = new System.Drawing.Point(6 + (i % 8) * 40, 14 + (i / 8) * 18);
                checkBoxCopyTo.Name = "checkBoxCopyTo" + (i + 1);
                checkBoxCopyTo.Tag = i;
                checkBoxCopyTo.Text = (i + 1).ToString();
                checkBoxCopyTo.Visible = false;
                this.groupBoxCopyTo.Controls.Add(checkBoxCopyTo);
            }
            // 
            // buttonCopyTo
            // 
            this.buttonCopyTo.Location = new System.Drawing.Point(410, 530);
            this.buttonCopyTo.Name = "buttonCopyTo";
            this.buttonCopyTo.Size = new System.Drawing.Size(90, 23);
            this.buttonCopyTo.UseVisualStyleBackColor = true;
            this.buttonCopyTo.Click += new System.EventHandler(this.buttonCopyTo_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(410, 556);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(90, 23);
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(410, 582);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(90, 23);
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // HikvisionDeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.comboBoxChannel);
            this.Controls.Add(this.comboBoxRecordingVideo);
            this.Controls.Add(this.buttonSchedule);
            this.Controls.Add(this.groupBoxCompression);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.labelCompressionSettings);
            this.Controls.Add(this.labelStreamModeDescription);
            this.Controls.Add(this.labelQuality);
            this.Controls.Add(this.comboBoxQuality);
            this.Controls.Add(this.labelBitrateType);
            this.Controls.Add(this.comboBoxBitrateType);
            this.Controls.Add(this.labelStreamAudio);
            this.Controls.Add(this.labelRecordingMode);
            this.Controls.Add(this.checkBoxCircularRecording);
            this.Controls.Add(this.label_VideoRecording_RequireReboot);
            this.Controls.Add(this.labelHikvisionRebootWarning);
            this.Controls.Add(this.labelCameraCopyToDescription);
            this.Controls.Add(this.labelCopyTo);
            this.Controls.Add(this.groupBoxCopyTo);
            this.Controls.Add(this.buttonCopyTo);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonClear);
            this.Name = "HikvisionDeviceRecording";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionDeviceRecording_Load);
            this.groupBoxCompression.ResumeLayout(false);
            this.groupBoxCompression.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelChannel;
        protected System.Windows.Forms.Label labelCompressionSettings;
        protected System.Windows.Forms.Label labelStreamModeDescription;
        protected System.Windows.Forms.Label labelQuality;
        protected System.Windows.Forms.ComboBox comboBoxQuality;
        protected System.Windows.Forms.Label labelBitrateType;
        protected System.Windows.Forms.ComboBox comboBoxBitrateType;
        protected System.Windows.Forms.Label labelStreamAudio;
        protected System.Windows.Forms.Label labelRecordingMode;
        protected System.Windows.Forms.CheckBox checkBoxCircularRecording;
        protected System.Windows.Forms.Label label_VideoRecording_RequireReboot;
        protected System.Windows.Forms.Label labelHikvisionRebootWarning;
        protected System.Windows.Forms.Label labelCameraCopyToDescription;
        protected System.Windows.Forms.Label labelCopyTo;
        protected System.Windows.Forms.GroupBox groupBoxCopyTo;
        protected System.Windows.Forms.Button buttonCopyTo;
        protected System.Windows.Forms.Button buttonSelectAll;
        protected System.Windows.Forms.Button buttonClear;
        protected System.Windows.Forms.ComboBox comboBoxChannel;
        protected System.Windows.Forms.CheckBox comboBoxRecordingVideo;
        protected System.Windows.Forms.Button buttonSchedule;
        protected System.Windows.Forms.Label labelStreamMode;
        protected System.Windows.Forms.ComboBox comboBoxStreamMode;
        protected System.Windows.Forms.Label labelResolution;
        protected System.Windows.Forms.ComboBox comboBoxResolution;
        protected System.Windows.Forms.Label labelFrameRate;
        protected System.Windows.Forms.ComboBox comboBoxFrameRate;
        protected System.Windows.Forms.Label labelMaxBitrate;
        protected System.Windows.Forms.ComboBox comboBoxMaxBitrate;
        protected System.Windows.Forms.CheckBox checkBoxStreamAudio;
        protected System.Windows.Forms.Label labelCustomBitrate;
        protected System.Windows.Forms.NumericUpDown numericUpDownCustomMaxBitrate;
        protected System.Windows.Forms.Label labelEnableEventRecording;
        protected System.Windows.Forms.CheckBox checkBoxEventRecording;
        protected System.Windows.Forms.Label labelPreEvent;
        protected System.Windows.Forms.ComboBox comboBoxPreEvent;
        protected System.Windows.Forms.Label labelPostEvent;
        protected System.Windows.Forms.ComboBox comboBoxPostEvent;
        protected System.Windows.Forms.Label labelExpiredTime;
        protected System.Windows.Forms.NumericUpDown numericUpDownExpiredTime;
        protected System.Windows.Forms.Label labelExpiredTimeDay;
        protected System.Windows.Forms.Label labelRedundant;
        protected System.Windows.Forms.CheckBox checkBoxRedundant;
        protected System.Windows.Forms.Label labelAudioRecording;
        protected System.Windows.Forms.CheckBox checkBoxAudioRecording;
        protected System.Windows.Forms.GroupBox groupBoxCompression;
        protected System.Windows.Forms.GroupBox groupBoxSettings;
    }
}
