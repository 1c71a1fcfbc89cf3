namespace FenvoBex.Hal.Vendors.GE
{
  public class LegacyStoreSafeDeviceCameras : LegacyDvmreCtDeviceCameras
  {
    private System.ComponentModel.IContainer components = null;

    public LegacyStoreSafeDeviceCameras(LegacyStateDevice deviceState) : base(deviceState)
		{
      InitializeComponent();
    }

    public LegacyStoreSafeDeviceCameras(LegacyStateDevice deviceState, ConfigMode configMode) : base(deviceState, configMode)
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

    #region Component Designer generated code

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
      this.checkBoxLinkToEvent.Visible = false;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "LegacyStoreSafeDeviceCameras";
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

    #endregion
  }
}
