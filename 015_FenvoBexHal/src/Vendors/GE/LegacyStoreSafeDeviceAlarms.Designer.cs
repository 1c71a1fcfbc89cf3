namespace FenvoBex.Hal.Vendors.GE
{
  public class LegacyStoreSafeDeviceAlarms : LegacyDvmreCtDeviceAlarms
  {
    private System.ComponentModel.IContainer components = null;
    
    public LegacyStoreSafeDeviceAlarms(LegacyStateDevice deviceState) : base(deviceState, ConfigMode.Single)
		{
      InitializeComponent();
    }

    public LegacyStoreSafeDeviceAlarms(LegacyStateDevice deviceState, ConfigMode configMode) : base(deviceState, configMode)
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
      this.groupBoxAlarmInputs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.groupBoxAlarmBuzzers.SuspendLayout();
      this.groupBoxAlarmRelays.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmTimeout)).BeginInit();
      this.groupBoxAlarmLatch.SuspendLayout();
      this.groupBoxGeneral.SuspendLayout();
      this.groupBoxAlarms.SuspendLayout();
      this.groupBoxAlarmAction.SuspendLayout();
      this.panelQuad1.SuspendLayout();
      this.panelQuad4.SuspendLayout();
      this.panelQuad3.SuspendLayout();
      this.panelQuad2.SuspendLayout();
      this.SuspendLayout();

      this.groupBoxAlarmInputs.Size          = new System.Drawing.Size(392, 268);
      this.groupBoxAlarmRelays.Visible       = false;
      this.checkBoxBuzzerDiskFailure.Visible = false;
      this.checkBoxBuzzerPlayback.Visible    = false;
      this.checkBoxBuzzerVideoLoss.Visible   = false;
      this.checkBoxBuzzerLiveAlarm.Visible   = false;
      this.checkBoxDisplayFullscreen.Visible = false;
      this.groupBoxAlarmAction.Visible       = false;//AlarmActionDisplayPlayback and AlarmActionTimeout

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "LegacyStoreSafeDeviceAlarms";
      this.groupBoxAlarmInputs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.groupBoxAlarmBuzzers.ResumeLayout(false);
      this.groupBoxAlarmRelays.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmTimeout)).EndInit();
      this.groupBoxAlarmLatch.ResumeLayout(false);
      this.groupBoxGeneral.ResumeLayout(false);
      this.groupBoxAlarms.ResumeLayout(false);
      this.groupBoxAlarmAction.ResumeLayout(false);
      this.panelQuad1.ResumeLayout(false);
      this.panelQuad4.ResumeLayout(false);
      this.panelQuad3.ResumeLayout(false);
      this.panelQuad2.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
