using FenvoBex.Hal.Exhibit;
using FenvoBex.Hal.Recording;
namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class SvrDeviceConfigurationRecordingUi
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelMain = new System.Windows.Forms.Panel();
            this.buttonTestSchedule = new System.Windows.Forms.Button();
            this.labelLivePlaybackTime = new System.Windows.Forms.Label();
            this.labelRecordingMode = new System.Windows.Forms.Label();
            this.checkBoxVariableQualityTime = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaybackEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxPlaybackTime = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordingMode = new System.Windows.Forms.CheckBox();
            this.textBoxRecordingMode = new System.Windows.Forms.TextBox();
            this.checkBoxRecordingEvents = new System.Windows.Forms.CheckBox();
            this.checkBoxLivePreviewTime = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveFrameRate = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveOperationMode = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveVideoStandard = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveVideoSource = new System.Windows.Forms.CheckBox();
            this.checkBoxLiveResolution = new System.Windows.Forms.CheckBox();
            this.comboBoxLiveFrameRates = new System.Windows.Forms.ComboBox();
            this.comboBoxLiveOperationMode = new System.Windows.Forms.ComboBox();
            this.comboBoxLiveVideoStandard = new System.Windows.Forms.ComboBox();
            this.comboBoxLiveVideoSource = new System.Windows.Forms.ComboBox();
            this.comboBoxLiveResolution = new System.Windows.Forms.ComboBox();
            this.labelLiveFrameRate = new System.Windows.Forms.Label();
            this.labelLiveOperationMode = new System.Windows.Forms.Label();
            this.labelLiveVideoStandard = new System.Windows.Forms.Label();
            this.labelLiveVideoSource = new System.Windows.Forms.Label();
            this.labelLiveResolution = new System.Windows.Forms.Label();
            this.labelLabels = new System.Windows.Forms.Label();
            this.videoEncoderResourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoEncoderResourceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.buttonTestSchedule);
            this.panelMain.Controls.Add(this.labelLivePlaybackTime);
            this.panelMain.Controls.Add(this.labelRecordingMode);
            this.panelMain.Controls.Add(this.checkBoxVariableQualityTime);
            this.panelMain.Controls.Add(this.checkBoxPlaybackEvents);
            this.panelMain.Controls.Add(this.checkBoxPlaybackTime);
            this.panelMain.Controls.Add(this.checkBoxRecordingMode);
            this.panelMain.Controls.Add(this.textBoxRecordingMode);
            this.panelMain.Controls.Add(this.checkBoxRecordingEvents);
            this.panelMain.Controls.Add(this.checkBoxLivePreviewTime);
            this.panelMain.Controls.Add(this.checkBoxLiveFrameRate);
            this.panelMain.Controls.Add(this.checkBoxLiveOperationMode);
            this.panelMain.Controls.Add(this.checkBoxLiveVideoStandard);
            this.panelMain.Controls.Add(this.checkBoxLiveVideoSource);
            this.panelMain.Controls.Add(this.checkBoxLiveResolution);
            this.panelMain.Controls.Add(this.comboBoxLiveFrameRates);
            this.panelMain.Controls.Add(this.comboBoxLiveOperationMode);
            this.panelMain.Controls.Add(this.comboBoxLiveVideoStandard);
            this.panelMain.Controls.Add(this.comboBoxLiveVideoSource);
            this.panelMain.Controls.Add(this.comboBoxLiveResolution);
            this.panelMain.Controls.Add(this.labelLiveFrameRate);
            this.panelMain.Controls.Add(this.labelLiveOperationMode);
            this.panelMain.Controls.Add(this.labelLiveVideoStandard);
            this.panelMain.Controls.Add(this.labelLiveVideoSource);
            this.panelMain.Controls.Add(this.labelLiveResolution);
            this.panelMain.Controls.Add(this.labelLabels);
            this.panelMain.Location = new System.Drawing.Point(3, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(560, 169);
            this.panelMain.TabIndex = 2;
            // 
            // buttonTestSchedule
            // 
            this.buttonTestSchedule.Location = new System.Drawing.Point(120, 137);
            this.buttonTestSchedule.Name = "buttonTestSchedule";
            this.buttonTestSchedule.Size = new System.Drawing.Size(75, 23);
            this.buttonTestSchedule.TabIndex = 30;
            this.buttonTestSchedule.Text = "Test Schedule";
            this.buttonTestSchedule.UseVisualStyleBackColor = true;
            this.buttonTestSchedule.Click += new System.EventHandler(this.buttonTestSchedule_Click);
            // 
            // labelLivePlaybackTime
            // 
            this.labelLivePlaybackTime.AutoSize = true;
            this.labelLivePlaybackTime.Location = new System.Drawing.Point(227, 8);
            this.labelLivePlaybackTime.Name = "labelLiveTimeline";
            this.labelLivePlaybackTime.Size = new System.Drawing.Size(115, 13);
            this.labelLivePlaybackTime.TabIndex = 32;
            this.labelLivePlaybackTime.Text = "Live Playback Time";
            // 
            // labelRecordingMode
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.labelRecordingMode.AutoSize = true;
            this.labelRecordingMode.Location = new System.Drawing.Point(292, 121);
            this.labelRecordingMode.Name = "labelRecordingMode";
            this.labelRecordingMode.Size = new System.Drawing.Size(81, 13);
            this.labelRecordingMode.TabIndex = 32;
            this.labelRecordingMode.Text = "Recording Mode";
            // 
            // checkBoxVariableQualityTime
            // 
            this.checkBoxVariableQualityTime.AutoSize = true;
            this.checkBoxVariableQualityTime.Location = new System.Drawing.Point(216, 26);
            this.checkBoxVariableQualityTime.Name = "checkBoxVariableQualityTime";
            this.checkBoxVariableQualityTime.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVariableQualityTime.TabIndex = 2;
            this.checkBoxVariableQualityTime.UseVisualStyleBackColor = true;
            this.checkBoxVariableQualityTime.CheckedChanged += new System.EventHandler(this.checkBoxVariableQualityTime_CheckedChanged);
            // 
            // checkBoxPlaybackEvents
            // 
            this.checkBoxPlaybackEvents.AutoSize = true;
            this.checkBoxPlaybackEvents.Location = new System.Drawing.Point(281, 26);
            this.checkBoxPlaybackEvents.Name = "checkBoxPlaybackEvents";
            this.checkBoxPlaybackEvents.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPlaybackEvents.TabIndex = 31;
            this.checkBoxPlaybackEvents.UseVisualStyleBackColor = true;
            this.checkBoxPlaybackEvents.CheckedChanged += new System.EventHandler(this.checkBoxPlaybackEvents_CheckedChanged);
            // 
            // checkBoxPlaybackTime
            // 
            this.checkBoxPlaybackTime.AutoSize = true;
            this.checkBoxPlaybackTime.Location = new System.Drawing.Point(347, 26);
            this.checkBoxPlaybackTime.Name = "checkBoxPlaybackTime";
            this.checkBoxPlaybackTime.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPlaybackTime.TabIndex = 31;
            this.checkBoxPlaybackTime.UseVisualStyleBackColor = true;
            this.checkBoxPlaybackTime.CheckStateChanged += new System.EventHandler(this.checkBoxPlaybackTime_CheckStateChanged);
            // 
            // checkBoxRecordingMode
            // 
            this.checkBoxRecordingMode.AutoSize = true;
            this.checkBoxRecordingMode.Location = new System.Drawing.Point(281, 118);
            this.checkBoxRecordingMode.Name = "checkBoxRecordingMode";
            this.checkBoxRecordingMode.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRecordingMode.TabIndex = 31;
            this.checkBoxRecordingMode.UseVisualStyleBackColor = true;
            this.checkBoxRecordingMode.CheckedChanged += new System.EventHandler(this.checkBoxRecordingMode_CheckedChanged);
            // 
            // textBoxRecordingMode
            // 
            this.textBoxRecordingMode.Location = new System.Drawing.Point(389, 115);
            this.textBoxRecordingMode.Name = "textBoxRecordingMode";
            this.textBoxRecordingMode.Size = new System.Drawing.Size(97, 20);
            this.textBoxRecordingMode.TabIndex = 7;
            // 
            // checkBoxRecordingEvents
            // 
            this.checkBoxRecordingEvents.AutoSize = true;
            this.checkBoxRecordingEvents.Location = new System.Drawing.Point(347, 118);
            this.checkBoxRecordingEvents.Name = "checkBoxRecordingEvents";
            this.checkBoxRecordingEvents.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRecordingEvents.TabIndex = 31;
            this.checkBoxRecordingEvents.UseVisualStyleBackColor = true;
            this.checkBoxRecordingEvents.CheckedChanged += new System.EventHandler(this.checkBoxRecordingEvents_CheckedChanged);
            // 
            // checkBoxLivePreviewTime
            // 
            this.checkBoxLivePreviewTime.AutoSize = true;
            this.checkBoxLivePreviewTime.Location = new System.Drawing.Point(216, 118);
            this.checkBoxLivePreviewTime.Name = "checkBoxLivePreviewTime";
            this.checkBoxLivePreviewTime.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLivePreviewTime.TabIndex = 31;
            this.checkBoxLivePreviewTime.UseVisualStyleBackColor = true;
            this.checkBoxLivePreviewTime.CheckedChanged += new System.EventHandler(this.checkBoxLivePreviewTime_CheckedChanged);
            // 
            // checkBoxLiveFrameRate
            // 
            this.checkBoxLiveFrameRate.AutoSize = true;
            this.checkBoxLiveFrameRate.Location = new System.Drawing.Point(109, 72);
            this.checkBoxLiveFrameRate.Name = "checkBoxLiveFrameRate";
            this.checkBoxLiveFrameRate.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLiveFrameRate.TabIndex = 4;
            this.checkBoxLiveFrameRate.UseVisualStyleBackColor = true;
            this.checkBoxLiveFrameRate.CheckedChanged += new System.EventHandler(this.checkBoxLiveFrameRate_CheckedChanged);
            // 
            // checkBoxLiveOperationMode
            // 
            this.checkBoxLiveOperationMode.AutoSize = true;
            this.checkBoxLiveOperationMode.Location = new System.Drawing.Point(109, 48);
            this.checkBoxLiveOperationMode.Name = "checkBoxLiveOperationMode";
            this.checkBoxLiveOperationMode.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLiveOperationMode.TabIndex = 3;
            this.checkBoxLiveOperationMode.UseVisualStyleBackColor = true;
            this.checkBoxLiveOperationMode.CheckedChanged += new System.EventHandler(this.checkBoxLiveOperationMode_CheckedChanged);
            // 
            // checkBoxLiveVideoStandard
            // 
            this.checkBoxLiveVideoStandard.AutoSize = true;
            this.checkBoxLiveVideoStandard.Location = new System.Drawing.Point(109, 24);
            this.checkBoxLiveVideoStandard.Name = "checkBoxLiveVideoStandard";
            this.checkBoxLiveVideoStandard.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLiveVideoStandard.TabIndex = 2;
            this.checkBoxLiveVideoStandard.UseVisualStyleBackColor = true;
            this.checkBoxLiveVideoStandard.CheckedChanged += new System.EventHandler(this.checkBoxLiveVideoStandard_CheckedChanged);
            // 
            // checkBoxLiveVideoSource
            // 
            this.checkBoxLiveVideoSource.AutoSize = true;
            this.checkBoxLiveVideoSource.Location = new System.Drawing.Point(109, 96);
            this.checkBoxLiveVideoSource.Name = "checkBoxLiveVideoSource";
            this.checkBoxLiveVideoSource.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLiveVideoSource.TabIndex = 5;
            this.checkBoxLiveVideoSource.UseVisualStyleBackColor = true;
            this.checkBoxLiveVideoSource.CheckedChanged += new System.EventHandler(this.checkBoxLiveVideoSource_CheckedChanged);
            // 
            // checkBoxLiveResolution
            // 
            this.checkBoxLiveResolution.AutoSize = true;
            this.checkBoxLiveResolution.Location = new System.Drawing.Point(109, 4);
            this.checkBoxLiveResolution.Name = "checkBoxLiveResolution";
            this.checkBoxLiveResolution.Size = new System.Drawing.Size(15, 14);
            this.checkBoxLiveResolution.TabIndex = 1;
            this.checkBoxLiveResolution.UseVisualStyleBackColor = true;
            this.checkBoxLiveResolution.CheckedChanged += new System.EventHandler(this.checkBoxLiveResolution_CheckedChanged);
            // 
            // comboBoxLiveFrameRates
            // 
            this.comboBoxLiveFrameRates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveFrameRates.FormattingEnabled = true;
            this.comboBoxLiveFrameRates.Location = new System.Drawing.Point(130, 70);
            this.comboBoxLiveFrameRates.Name = "comboBoxLiveFrameRates";
            this.comboBoxLiveFrameRates.Size = new System.Drawing.Size(81, 21);
            this.comboBoxLiveFrameRates.TabIndex = 7;
            // 
            // comboBoxLiveOperationMode
            // 
            this.comboBoxLiveOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveOperationMode.FormattingEnabled = true;
            this.comboBoxLiveOperationMode.Location = new System.Drawing.Point(130, 46);
            this.comboBoxLiveOperationMode.Name = "comboBoxLiveOperationMode";
            this.comboBoxLiveOperationMode.Size = new System.Drawing.Size(81, 21);
            this.comboBoxLiveOperationMode.TabIndex = 6;
            // 
            // comboBoxLiveVideoStandard
            // 
            this.comboBoxLiveVideoStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveVideoStandard.FormattingEnabled = true;
            this.comboBoxLiveVideoStandard.Location = new System.Drawing.Point(130, 22);
            this.comboBoxLiveVideoStandard.Name = "comboBoxLiveVideoStandard";
            this.comboBoxLiveVideoStandard.Size = new System.Drawing.Size(81, 21);
            this.comboBoxLiveVideoStandard.TabIndex = 5;
            // 
            // comboBoxLiveVideoSource
            // 
            this.comboBoxLiveVideoSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveVideoSource.FormattingEnabled = true;
            this.comboBoxLiveVideoSource.Location = new System.Drawing.Point(130, 94);
            this.comboBoxLiveVideoSource.Name = "comboBoxLiveVideoSource";
            this.comboBoxLiveVideoSource.Size = new System.Drawing.Size(81, 21);
            this.comboBoxLiveVideoSource.TabIndex = 4;
            // 
            // comboBoxLiveResolution
            // 
            this.comboBoxLiveResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLiveResolution.FormattingEnabled = true;
            this.comboBoxLiveResolution.Location = new System.Drawing.Point(130, 0);
            this.comboBoxLiveResolution.Name = "comboBoxLiveResolution";
            this.comboBoxLiveResolution.Size = new System.Drawing.Size(81, 21);
            this.comboBoxLiveResolution.TabIndex = 3;
            // 
            // labelLiveFrameRate
            // 
            this.labelLiveFrameRate.AutoSize = true;
            this.labelLiveFrameRate.Location = new System.Drawing.Point(29, 72);
            this.labelLiveFrameRate.Name = "labelLiveFrameRate";
            this.labelLiveFrameRate.Size = new System.Drawing.Size(75, 13);
            this.labelLiveFrameRate.TabIndex = 3;
            this.labelLiveFrameRate.Text = "Frame Rate (%)";
            // 
            // labelLiveOperationMode
            // 
            this.labelLiveOperationMode.AutoSize = true;
            this.labelLiveOperationMode.Location = new System.Drawing.Point(29, 48);
            this.labelLiveOperationMode.Name = "labelLiveOperationMode";
            this.labelLiveOperationMode.Size = new System.Drawing.Size(80, 13);
            this.labelLiveOperationMode.TabIndex = 3;
            this.labelLiveOperationMode.Text = "Operation Mode";
            // 
            // labelLiveVideoStandard
            // 
            this.labelLiveVideoStandard.AutoSize = true;
            this.labelLiveVideoStandard.Location = new System.Drawing.Point(29, 24);
            this.labelLiveVideoStandard.Name = "labelLiveVideoStandard";
            this.labelLiveVideoStandard.Size = new System.Drawing.Size(80, 13);
            this.labelLiveVideoStandard.TabIndex = 3;
            this.labelLiveVideoStandard.Text = "Video Standard";
            // 
            // labelLiveVideoSource
            // 
            this.labelLiveVideoSource.AutoSize = true;
            this.labelLiveVideoSource.Location = new System.Drawing.Point(29, 96);
            this.labelLiveVideoSource.Name = "labelLiveVideoSource";
            this.labelLiveVideoSource.Size = new System.Drawing.Size(74, 13);
            this.labelLiveVideoSource.TabIndex = 3;
            this.labelLiveVideoSource.Text = "Video Source";
            // 
            // labelLiveResolution
            // 
            this.labelLiveResolution.AutoSize = true;
            this.labelLiveResolution.Location = new System.Drawing.Point(29, 4);
            this.labelLiveResolution.Name = "labelLiveResolution";
            this.labelLiveResolution.Size = new System.Drawing.Size(60, 13);
            this.labelLiveResolution.TabIndex = 3;
            this.labelLiveResolution.Text = "Resolution";
            // 
            // labelLabels
            // 
            this.labelLabels.AutoSize = true;
            this.labelLabels.Location = new System.Drawing.Point(18, 9);
            this.labelLabels.Name = "labelLabels";
            this.labelLabels.Size = new System.Drawing.Size(41, 13);
            this.labelLabels.TabIndex = 3;
            this.labelLabels.Text = "Labels:";
            // 
            // videoEncoderResourceBindingSource
            // 
            this.videoEncoderResourceBindingSource.DataSource = typeof(Elrevex.VideoEncoderResource);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 600;
            // 
            // SvrDeviceConfigurationRecordingUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "SvrDeviceConfigurationRecordingUi";
            this.Size = new System.Drawing.Size(569, 175);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoEncoderResourceBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TextBox textBoxRecordingMode;
        private System.Windows.Forms.Label labelLabels;
        private System.Windows.Forms.ComboBox comboBoxLiveVideoSource;
        private System.Windows.Forms.ComboBox comboBoxLiveResolution;
        private System.Windows.Forms.Label labelLiveVideoSource;
        private System.Windows.Forms.Label labelLiveResolution;
        private System.Windows.Forms.CheckBox checkBoxVariableQualityTime;
        private System.Windows.Forms.CheckBox checkBoxPlaybackTime;
        private System.Windows.Forms.CheckBox checkBoxRecordingMode;
        private System.Windows.Forms.Timer timerClose;
        private System.Windows.Forms.CheckBox checkBoxLivePreviewTime;
        private System.Windows.Forms.CheckBox checkBoxLiveVideoSource;
        private System.Windows.Forms.CheckBox checkBoxLiveResolution;
        private System.Windows.Forms.ComboBox comboBoxLiveFrameRates;
        private System.Windows.Forms.ComboBox comboBoxLiveOperationMode;
        private System.Windows.Forms.ComboBox comboBoxLiveVideoStandard;
        private System.Windows.Forms.Label labelLiveOperationMode;
        private System.Windows.Forms.Label labelLiveVideoStandard;
        private System.Windows.Forms.Label labelLiveFrameRate;
        private System.Windows.Forms.CheckBox checkBoxLiveFrameRate;
        private System.Windows.Forms.CheckBox checkBoxLiveOperationMode;
        private System.Windows.Forms.CheckBox checkBoxLiveVideoStandard;
        private System.Windows.Forms.BindingSource videoEncoderResourceBindingSource;
        private System.Windows.Forms.CheckBox checkBoxRecordingEvents;
        private System.Windows.Forms.CheckBox checkBoxPlaybackEvents;
        private System.Windows.Forms.Label labelLivePlaybackTime;
        private System.Windows.Forms.Label labelRecordingMode;
        private System.Windows.Forms.Button buttonTestSchedule;

    }
}
