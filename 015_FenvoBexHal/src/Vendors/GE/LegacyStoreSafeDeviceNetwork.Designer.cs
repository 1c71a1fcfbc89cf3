namespace FenvoBex.Hal.Vendors.GE
{
  public class LegacyStoreSafeDeviceNetwork : LegacyDvmreCtDeviceNetwork
  {
    private System.ComponentModel.IContainer components = null;

    public LegacyStoreSafeDeviceNetwork(LegacyStateDevice deviceState) : base(deviceState)
		{
      InitializeComponent();
    }

    public LegacyStoreSafeDeviceNetwork(LegacyStateDevice deviceState, ConfigMode configMode) : base(deviceState, configMode)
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
      this.groupBoxNetworkAdvancedSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListenPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandwidthLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebBrowserPort)).BeginInit();
      this.groupBoxDynamicDns.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPort)).BeginInit();
      this.groupBoxNetworkSettings.SuspendLayout();
      this.SuspendLayout();

      this.labelMtuSize.Enabled     = false;
      this.labelNameService.Enabled = false;

      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "LegacyStoreSafeDeviceNetwork";
      this.groupBoxNetworkAdvancedSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListenPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandwidthLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebBrowserPort)).EndInit();
      this.groupBoxDynamicDns.ResumeLayout(false);
      this.groupBoxDynamicDns.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPort)).EndInit();
      this.groupBoxNetworkSettings.ResumeLayout(false);
      this.groupBoxNetworkSettings.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
