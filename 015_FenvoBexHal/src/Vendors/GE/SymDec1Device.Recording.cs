/*
 * Adapts the inherited recording panel. InitializeComponent disables camera selection, hides the
 * speed-stream and copy-to-camera controls, and moves the record timers group to the place the
 * speed-stream group held. PopulateMpegSettingControls replaces the MPEG choices with the SymDec1
 * list.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec1DeviceRecording : SymDec4DeviceRecording
    {
        private System.ComponentModel.IContainer components;

        public SymDec1DeviceRecording()
        {
            InitializeComponent();
        }

        public SymDec1DeviceRecording(SymDec4StateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public SymDec1DeviceRecording(SymDec4StateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the base's list by filling all three MPEG combo boxes (camera, speed stream
        /// and general) from the same SymDec1 enum.
        /// </summary>
        public override void PopulateMpegSettingControls()
        {
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxCameraMpegSetting, typeof(SymDec4Enums.RecordingMpegSettingTypeSymDec1));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxSpeedStreamMpegSetting, typeof(SymDec4Enums.RecordingMpegSettingTypeSymDec1));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxMpegSetting, typeof(SymDec4Enums.RecordingMpegSettingTypeSymDec1));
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
            groupBoxCameraSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDaysTillAutoDelete)).BeginInit();
            groupBoxDiskMaintenance.SuspendLayout();
            groupBoxSpeedStream.SuspendLayout();
            groupBoxMpegSettings.SuspendLayout();
            groupBoxAlarmSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDurationPreAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDurationPostAlarm)).BeginInit();
            groupBoxRecordTimers.SuspendLayout();
            groupBoxCopyCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.Enabled = false;
            // 
            // buttonCopyTo,
            // labelHorinzontalLine1
            // 
            this.buttonCopyTo.Visible = false;
            this.labelCameraCopyTo.Visible = false;
            this.labelCameraCopyToDescription.Visible = false;
            this.labelHorinzontalLine1.Visible = false;
            //
            // groupBoxSpeedStream
            //
            this.groupBoxSpeedStream.Visible = false;
            //
            // groupBoxRecordTimers
            //
            this.groupBoxRecordTimers.Location = this.groupBoxSpeedStream.Location;
            
            //
            // groupBoxCopyCameras
            //
            this.groupBoxCopyCameras.Visible = false;
            this.buttonCopySelectAll.Visible = false;
            this.buttonCopyClear.Visible = false;
            // 
            // SymDec1DeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SymDec1DeviceRecording";
            groupBoxCameraSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDaysTillAutoDelete)).EndInit();
            groupBoxDiskMaintenance.ResumeLayout(false);
            groupBoxSpeedStream.ResumeLayout(false);
            groupBoxMpegSettings.ResumeLayout(false);
            groupBoxAlarmSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDurationPreAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDurationPostAlarm)).EndInit();
            groupBoxRecordTimers.ResumeLayout(false);
            groupBoxCopyCameras.ResumeLayout(false);
            groupBoxCopyCameras.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
