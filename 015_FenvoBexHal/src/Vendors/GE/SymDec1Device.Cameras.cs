/*
 * Narrows the inherited camera configuration panel. After the base constructor builds it,
 * InitializeComponent disables camera selection and hides the settings group, batching these
 * changes between suspend and resume layout calls.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec1DeviceCameras : SymDec4DeviceCameras
    {
        private System.ComponentModel.IContainer components;

        public SymDec1DeviceCameras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the alarms panel, this constructor leaves the mode to the base constructor's
        /// one-argument form.
        /// </summary>
        public SymDec1DeviceCameras(SymDec4StateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public SymDec1DeviceCameras(SymDec4StateDevice deviceState, ConfigMode configMode)
            : base(deviceState, configMode)
        {
            InitializeComponent();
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
            groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownTargetSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownMotionSensitivity)).BeginInit();
            groupBoxPtz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            groupBoxMotion.SuspendLayout();
            groupBoxVideoLossAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.Enabled = false;
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Visible = false;
            // 
            // SymDec1DeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SymDec1DeviceCameras";
            this.groupBoxSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionSensitivity)).EndInit();
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxMotion.ResumeLayout(false);
            this.groupBoxVideoLossAction.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
