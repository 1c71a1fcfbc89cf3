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
            this.checkBoxRecordingVideo = new System.Windows.Forms.CheckBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.labelFrameRate = new System.Windows.Forms.Label();
            this.comboBoxFrameRate = new System.Windows.Forms.ComboBox();
            this.labelMaxBitrate = new System.Windows.Forms.Label();
            this.comboBoxMaxBitrate = new System.Windows.Forms.ComboBox();
            this.checkBoxStreamAudio = new System.Windows.Forms.CheckBox();
            this.labelPreEvent = new System.Windows.Forms.Label();
            this.comboBoxPreEvent = new System.Windows.Forms.ComboBox();
            this.labelPostEvent = new System.Windows.Forms.Label();
            this.comboBoxPostEvent = new System.Windows.Forms.ComboBox();
            this.labelExpiredTime = new System.Windows.Forms.Label();
            this.numericUpDownExpiredTime = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCompression = new System.Windows.Forms.GroupBox();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxCompression.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).BeginInit();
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
            // checkBoxRecordingVideo
            // 
            this.checkBoxRecordingVideo.AutoSize = true;
            this.checkBoxRecordingVideo.Location = new System.Drawing.Point(12, 42);
            this.checkBoxRecordingVideo.Name = "checkBoxRecordingVideo";
            this.checkBoxRecordingVideo.Size = new System.Drawing.Size(160, 21);
            this.checkBoxRecordingVideo.TabIndex = 2;
            this.checkBoxRecordingVideo.Text = "Video recording";
            this.checkBoxRecordingVideo.UseVisualStyleBackColor = true;
            // 
            // groupBoxCompression
            // 
            this.groupBoxCompression.Controls.Add(this.labelResolution);
            this.groupBoxCompression.Controls.Add(this.comboBoxResolution);
            this.groupBoxCompression.Controls.Add(this.labelFrameRate);
            this.groupBoxCompression.Controls.Add(this.comboBoxFrameRate);
            this.groupBoxCompression.Controls.Add(this.labelMaxBitrate);
            this.groupBoxCompression.Controls.Add(this.comboBoxMaxBitrate);
            this.groupBoxCompression.Controls.Add(this.checkBoxStreamAudio);
            this.groupBoxCompression.Location = new System.Drawing.Point(12, 70);
            this.groupBoxCompression.Name = "groupBoxCompression";
            this.groupBoxCompression.Size = new System.Drawing.Size(460, 148);
            this.groupBoxCompression.TabIndex = 10;
            this.groupBoxCompression.TabStop = false;
            this.groupBoxCompression.Text = "Compression";
            // 
            // labelResolution
            // 
            this.labelResolution.AutoSize = true;
            this.labelResolution.Location = new System.Drawing.Point(12, 25);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(120, 13);
            this.labelResolution.TabIndex = 3;
            this.labelResolution.Text = "Resolution";
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.Location = new System.Drawing.Point(148, 22);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(180, 21);
            this.comboBoxResolution.TabIndex = 4;
            this.comboBoxResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxResolution_SelectionChangeCommitted);
            // 
            // labelFrameRate
            // 
            this.labelFrameRate.AutoSize = true;
            this.labelFrameRate.Location = new System.Drawing.Point(12, 55);
            this.labelFrameRate.Name = "labelFrameRate";
            this.labelFrameRate.Size = new System.Drawing.Size(120, 13);
            this.labelFrameRate.TabIndex = 5;
            this.labelFrameRate.Text = "Frame rate";
            // 
            // comboBoxFrameRate
            // 
            this.comboBoxFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrameRate.Location = new System.Drawing.Point(148, 52);
            this.comboBoxFrameRate.Name = "comboBoxFrameRate";
            this.comboBoxFrameRate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxFrameRate.TabIndex = 6;
            // 
            // labelMaxBitrate
            // 
            this.labelMaxBitrate.AutoSize = true;
            this.labelMaxBitrate.Location = new System.Drawing.Point(12, 85);
            this.labelMaxBitrate.Name = "labelMaxBitrate";
            this.labelMaxBitrate.Size = new System.Drawing.Size(120, 13);
            this.labelMaxBitrate.TabIndex = 7;
            this.labelMaxBitrate.Text = "Max bitrate";
            // 
            // comboBoxMaxBitrate
            // 
            this.comboBoxMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxBitrate.Location = new System.Drawing.Point(148, 82);
            this.comboBoxMaxBitrate.Name = "comboBoxMaxBitrate";
            this.comboBoxMaxBitrate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxMaxBitrate.TabIndex = 8;
            // 
            // checkBoxStreamAudio
            // 
            this.checkBoxStreamAudio.AutoSize = true;
            this.checkBoxStreamAudio.Location = new System.Drawing.Point(12, 112);
            this.checkBoxStreamAudio.Name = "checkBoxStreamAudio";
            this.checkBoxStreamAudio.Size = new System.Drawing.Size(160, 21);
            this.checkBoxStreamAudio.TabIndex = 9;
            this.checkBoxStreamAudio.Text = "Audio";
            this.checkBoxStreamAudio.UseVisualStyleBackColor = true;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.labelPreEvent);
            this.groupBoxSettings.Controls.Add(this.comboBoxPreEvent);
            this.groupBoxSettings.Controls.Add(this.labelPostEvent);
            this.groupBoxSettings.Controls.Add(this.comboBoxPostEvent);
            this.groupBoxSettings.Controls.Add(this.labelExpiredTime);
            this.groupBoxSettings.Controls.Add(this.numericUpDownExpiredTime);
            this.groupBoxSettings.Location = new System.Drawing.Point(12, 226);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(460, 120);
            this.groupBoxSettings.TabIndex = 17;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            // 
            // labelPreEvent
            // 
            this.labelPreEvent.AutoSize = true;
            this.labelPreEvent.Location = new System.Drawing.Point(12, 25);
            this.labelPreEvent.Name = "labelPreEvent";
            this.labelPreEvent.Size = new System.Drawing.Size(120, 13);
            this.labelPreEvent.TabIndex = 11;
            this.labelPreEvent.Text = "Pre-event";
            // 
            // comboBoxPreEvent
            // 
            this.comboBoxPreEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPreEvent.Location = new System.Drawing.Point(148, 22);
            this.comboBoxPreEvent.Name = "comboBoxPreEvent";
            this.comboBoxPreEvent.Size = new System.Drawing.Size(180, 21);
            this.comboBoxPreEvent.TabIndex = 12;
            // 
            // labelPostEvent
            // 
            this.labelPostEvent.AutoSize = true;
            this.labelPostEvent.Location = new System.Drawing.Point(12, 55);
            this.labelPostEvent.Name = "labelPostEvent";
            this.labelPostEvent.Size = new System.Drawing.Size(120, 13);
            this.labelPostEvent.TabIndex = 13;
            this.labelPostEvent.Text = "Post-event";
            // 
            // comboBoxPostEvent
            // 
            this.comboBoxPostEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPostEvent.Location = new System.Drawing.Point(148, 52);
            this.comboBoxPostEvent.Name = "comboBoxPostEvent";
            this.comboBoxPostEvent.Size = new System.Drawing.Size(180, 21);
            this.comboBoxPostEvent.TabIndex = 14;
            // 
            // labelExpiredTime
            // 
            this.labelExpiredTime.AutoSize = true;
            this.labelExpiredTime.Location = new System.Drawing.Point(12, 85);
            this.labelExpiredTime.Name = "labelExpiredTime";
            this.labelExpiredTime.Size = new System.Drawing.Size(120, 13);
            this.labelExpiredTime.TabIndex = 15;
            this.labelExpiredTime.Text = "Expired time (days)";
            // 
            // numericUpDownExpiredTime
            // 
            this.numericUpDownExpiredTime.Location = new System.Drawing.Point(148, 82);
            this.numericUpDownExpiredTime.Name = "numericUpDownExpiredTime";
            this.numericUpDownExpiredTime.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownExpiredTime.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
            this.numericUpDownExpiredTime.TabIndex = 16;
            // 
            // HikvisionDeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.comboBoxChannel);
            this.Controls.Add(this.checkBoxRecordingVideo);
            this.Controls.Add(this.groupBoxCompression);
            this.Controls.Add(this.groupBoxSettings);
            this.Name = "HikvisionDeviceRecording";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionDeviceRecording_Load);
            this.groupBoxCompression.ResumeLayout(false);
            this.groupBoxCompression.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExpiredTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelChannel;
        protected System.Windows.Forms.ComboBox comboBoxChannel;
        protected System.Windows.Forms.CheckBox checkBoxRecordingVideo;
        protected System.Windows.Forms.Label labelResolution;
        protected System.Windows.Forms.ComboBox comboBoxResolution;
        protected System.Windows.Forms.Label labelFrameRate;
        protected System.Windows.Forms.ComboBox comboBoxFrameRate;
        protected System.Windows.Forms.Label labelMaxBitrate;
        protected System.Windows.Forms.ComboBox comboBoxMaxBitrate;
        protected System.Windows.Forms.CheckBox checkBoxStreamAudio;
        protected System.Windows.Forms.Label labelPreEvent;
        protected System.Windows.Forms.ComboBox comboBoxPreEvent;
        protected System.Windows.Forms.Label labelPostEvent;
        protected System.Windows.Forms.ComboBox comboBoxPostEvent;
        protected System.Windows.Forms.Label labelExpiredTime;
        protected System.Windows.Forms.NumericUpDown numericUpDownExpiredTime;
        protected System.Windows.Forms.GroupBox groupBoxCompression;
        protected System.Windows.Forms.GroupBox groupBoxSettings;
    }
}
