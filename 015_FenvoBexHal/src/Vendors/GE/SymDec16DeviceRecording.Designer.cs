namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec16DeviceRecording : SymSafeDeviceRecording
    {
        #region Java to C# Helper methods

        private System.ComponentModel.IContainer components;

        #endregion Java to C# Helper methods


        public SymDec16DeviceRecording(SymSafeStateDevice deviceState)
            : base(deviceState, ConfigMode.Single)
        {
            InitializeComponent();
        }

        public SymDec16DeviceRecording(SymSafeStateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
        }

        public override void EnableAudioControls()
        {
            // Determine if the audio recording controls apply
            if (_currentCameraIndex < 4)
            {
                checkBoxAudioRecordingEnabled.Visible = true;
                _audioRecordingExist = true;
            }
            else
            {
                checkBoxAudioRecordingEnabled.Visible = false;
                _audioRecordingExist = false;
            }
        }

        public override void PopulateRatesDurationControls(bool updateState)
        {
            if (_isFirstInit)
            {
                // NTSC or PAL?
                if (_deviceState.VideoFormat == SymEnums.VideoFormat.VideoFormatNtsc)
                {
                    ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRateNormal, typeof(SymEnums.FpsRateSymDec16Ntsc));
                    ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRateEvent, typeof(SymEnums.FpsRateSymDec16Ntsc));
                    ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRateAlarm, typeof(SymEnums.FpsRateSymDec16Ntsc));
                }
                else
                {
                    ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRateNormal, typeof(SymEnums.FpsRateSymDec16Pal));
                    ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRateEvent, typeof(SymEnums.FpsRateSymDec16Pal));
                    ConfigUtilities.PopulateComboBoxWithEnum(comboBoxRateAlarm, typeof(SymEnums.FpsRateSymDec16Pal));
                }
            }

            if (updateState)
            {
                ConfigUtilities.SetValue(comboBoxRateNormal, (int?)_currentCameraState.RecordingSettings.RateNormal);
                ConfigUtilities.SetValue(comboBoxRateEvent, (int?)_currentCameraState.RecordingSettings.RateEvent);
                ConfigUtilities.SetValue(comboBoxRateAlarm, (int?)_currentCameraState.RecordingSettings.RateAlarm);
            }
        }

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
            this.groupBoxCameraSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.numericUpDownRecordQuality.BeginInit();
            this.numericUpDownDaysTillAutoDelete.BeginInit();
            this.numericUpDownDurationPostAlarm.BeginInit();
            this.numericUpDownDurationPostEvent.BeginInit();
            this.groupBoxDiskMaintenance.SuspendLayout();
            this.groupBoxCompression.SuspendLayout();
            this.groupBoxRecording.SuspendLayout();
            this.groupBoxAlarmEventSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownRecordQuality
            // 
            this.numericUpDownRecordQuality.Maximum = new decimal(new int[] {
                9,
                0,
                0,
                0});
            // 
            // SymDec16DeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SymDec16DeviceRecording";
            this.groupBoxCameraSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.numericUpDownRecordQuality.EndInit();
            this.numericUpDownDaysTillAutoDelete.EndInit();
            this.numericUpDownDurationPostAlarm.EndInit();
            this.numericUpDownDurationPostEvent.EndInit();
            this.groupBoxDiskMaintenance.ResumeLayout(false);
            this.groupBoxCompression.ResumeLayout(false);
            this.groupBoxRecording.ResumeLayout(false);
            this.groupBoxRecording.PerformLayout();
            this.groupBoxAlarmEventSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
