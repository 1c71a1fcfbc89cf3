/*
 * Reuses the inherited camera settings control for this device. Its only change is hiding the
 * link-to-event check box.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyDvmreEztDeviceCameras : LegacyDvmreCtDeviceCameras
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The config mode is left to the base class's one-argument constructor rather than passed
        /// explicitly.
        /// </summary>
        public LegacyDvmreEztDeviceCameras(LegacyStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public LegacyDvmreEztDeviceCameras(LegacyStateDevice deviceState, ConfigMode configMode)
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

        /// <summary>
        /// The changes sit between the suspend and resume blocks. The groups that had their layout
        /// suspended get PerformLayout after resuming.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionSensitivity)).BeginInit();
            this.groupBoxPtz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxMotion.SuspendLayout();
            this.groupBoxVideoLossAction.SuspendLayout();
            this.groupBoxAutoGainControl.SuspendLayout();
            this.groupBoxCovert.SuspendLayout();
            this.groupBoxCopyCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxLinkToEvent
            // 
            this.checkBoxLinkToEvent.Visible = false;
            // 
            // LegacyDvmreEztDeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "LegacyDvmreEztDeviceCameras";
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotionSensitivity)).EndInit();
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxMotion.ResumeLayout(false);
            this.groupBoxVideoLossAction.ResumeLayout(false);
            this.groupBoxAutoGainControl.ResumeLayout(false);
            this.groupBoxCovert.ResumeLayout(false);
            this.groupBoxCopyCameras.ResumeLayout(false);
            this.groupBoxCopyCameras.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
