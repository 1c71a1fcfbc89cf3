/*
 * Trims the inherited network configuration panel. InitializeComponent disables the Ethernet
 * password fields and the streaming protocol and camera choices, hides dynamic DNS and the
 * speed-stream address, and zeroes both control ports.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public class SymDec1DeviceNetwork : SymDec4DeviceNetwork
    {
        private System.ComponentModel.IContainer components;
        
        public SymDec1DeviceNetwork()
        {
            InitializeComponent();
        }

        public SymDec1DeviceNetwork(SymDec4StateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
        }

        public SymDec1DeviceNetwork(SymDec4StateDevice deviceState, ConfigMode configMode)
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
        /// Each control port gets a Minimum of 0 before its Value is set to 0, so the value stays
        /// within the allowed range.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxNetworkAdvancedSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownListenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownBandwidthLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownWebBrowserPort)).BeginInit();
            groupBoxDynamicDns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownVideoPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownReceiverControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownSenderControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownStreamingPort)).BeginInit();
            groupBoxNetworkSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxEthernetPassword
            // 
            this.textBoxEthernetPassword.Enabled = false;
            // 
            // textBoxEthernetPasswordConfirm
            // 
            this.textBoxEthernetPasswordConfirm.Enabled = false;
            // 
            // groupBoxDynamicDns
            // 
            this.groupBoxDynamicDns.Visible = false;
            // 
            // numericUpDownReceiverControlPort
            // 
            this.numericUpDownReceiverControlPort.Enabled = false;
            this.numericUpDownReceiverControlPort.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownReceiverControlPort.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // numericUpDownSenderControlPort
            // 
            this.numericUpDownSenderControlPort.Enabled = false;
            this.numericUpDownSenderControlPort.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownSenderControlPort.Value = new decimal(new int[] { 0, 0, 0, 0 });
            //
            // labelReceiverControlPort,
            // labelSenderControlPort
            //
            this.labelReceiverControlPort.Enabled = false;
            this.labelSenderControlPort.Enabled = false;
            // 
            // comboBoxStreamingProtocol
            // 
            this.comboBoxStreamingProtocol.Enabled = false;
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.Enabled = false;
            //
            // textBoxSpeedStreamIpAddress
            // labelQuadStreamIpAddress
            //
            this.textBoxSpeedStreamIpAddress.Visible = false;
            this.labelQuadStreamIpAddress.Visible = false;
            // 
            // SymDec1DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SymDec1DeviceNetwork";
            this.groupBoxNetworkAdvancedSettings.ResumeLayout(false);
            this.groupBoxNetworkAdvancedSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownListenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBandwidthLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWebBrowserPort)).EndInit();
            this.groupBoxDynamicDns.ResumeLayout(false);
            this.groupBoxDynamicDns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVideoPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReceiverControlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSenderControlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStreamingPort)).EndInit();
            this.groupBoxNetworkSettings.ResumeLayout(false);
            this.groupBoxNetworkSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
