namespace FenvoBex.Hal.Vendors.GE
{
  public class LegacyStoreSafeDeviceNotifications : LegacyDvmreCtDeviceNotifications
  {
    private System.ComponentModel.IContainer components = null;

    public LegacyStoreSafeDeviceNotifications(LegacyStateDevice deviceState) : base(deviceState)
    {
      InitializeComponent();
    }

    public LegacyStoreSafeDeviceNotifications(LegacyStateDevice deviceState, ConfigMode configMode) : base(deviceState, configMode)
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
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.groupBoxNotifications.SuspendLayout();
      this.groupBoxSystemSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).BeginInit();
      this.groupBoxNetworkSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayBetweenAlarms)).BeginInit();
      this.SuspendLayout();

      this.groupBoxNetworkSettings.Visible   = false;//AlarmPort, DelayBetweenAlarms, and TCPNotifyEnable
      this.checkBoxTcpNotifyEnabled.Visible  = false;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "LegacyStoreSafeDeviceNotifications";
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.groupBoxNotifications.ResumeLayout(false);
      this.groupBoxSystemSettings.ResumeLayout(false);
      this.groupBoxSystemSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).EndInit();
      this.groupBoxNetworkSettings.ResumeLayout(false);
      this.groupBoxNetworkSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelayBetweenAlarms)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
