namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec16DeviceCameras : SymSafeDeviceCameras
    {
        #region Java to C# Helper Methods

        private System.ComponentModel.IContainer components;

        #endregion Java to C# Helper Methods


        public SymDec16DeviceCameras(SymSafeStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public SymDec16DeviceCameras(SymSafeStateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
        }

        public override void PopulateComboBoxMotionTrigger()
        {
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxMotionTrigger, typeof(SymEnums.MotionTrigger));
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
            this.groupBoxSettings.SuspendLayout();
            this.saturationNumericUpDown.BeginInit();
            this.contrastNumericUpDown.BeginInit();
            this.brightnessNumericUpDown.BeginInit();
            this.targetSizeNumericUpDown.BeginInit();
            this.motionSensitivityNumericUpDown.BeginInit();
            this.groupBoxPtz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxMotion.SuspendLayout();
            this.groupBoxAlarm.SuspendLayout();
            this.groupBoxAdjustVideo.SuspendLayout();
            this.groupBoxAlarmInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAlarmInputs
            // 
            this.groupBoxAlarmInputs.Visible = true;
            // 
            // SymDec16DeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SymDec16DeviceCameras";
            this.groupBoxSettings.ResumeLayout(false);
            this.saturationNumericUpDown.EndInit();
            this.contrastNumericUpDown.EndInit();
            this.brightnessNumericUpDown.EndInit();
            this.targetSizeNumericUpDown.EndInit();
            this.motionSensitivityNumericUpDown.EndInit();
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxMotion.ResumeLayout(false);
            this.groupBoxAlarm.ResumeLayout(false);
            this.groupBoxAdjustVideo.ResumeLayout(false);
            this.groupBoxAlarmInputs.ResumeLayout(false);
            this.groupBoxAlarmInputs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
