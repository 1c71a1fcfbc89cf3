namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class Tvn10DeviceNetwork
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPoeSwitchIP = new System.Windows.Forms.Label();
            this.textBoxPoESwitchIP = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
            this.groupBoxNetworkMain.SuspendLayout();
            this.groupBoxNtp.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRTSPPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMTU)).BeginInit();
            this.groupBoxPPPoE.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNetworkMain
            // 
            this.groupBoxNetworkMain.Controls.Add(this.textBoxPoESwitchIP);
            this.groupBoxNetworkMain.Controls.Add(this.labelPoeSwitchIP);
            this.groupBoxNetworkMain.Size = new System.Drawing.Size(327, 392);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMacAddressValue, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelHttpPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelSubnetMask, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelControlPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMulticast, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxMulticast, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelGateway, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelNicType, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMacAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelIpAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelNicTypeValue, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownControlPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxSubnetMask, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxGateway, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxIpAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownHttpPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.chkDHCP, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelRTSPPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownRTSPPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelDnsServer, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarRtsp, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxDnsServer, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarCPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelDnsServer2, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarHPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxDnsServer2, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMTU, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownMTU, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelPoeSwitchIP, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxPoESwitchIP, 0);            
            // 
            // groupBoxNtp
            // 
            this.groupBoxNtp.Location = new System.Drawing.Point(378, 285);
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.Location = new System.Drawing.Point(33, 426);
            // 
            // groupBoxDdns
            // 
            this.groupBoxDdns.Size = new System.Drawing.Size(344, 248);
            // 
            // textBoxDnsServer
            // 
            this.textBoxDnsServer.Location = new System.Drawing.Point(136, 307);
            // 
            // labelDnsServer
            // 
            this.labelDnsServer.Location = new System.Drawing.Point(18, 310);
            // 
            // labelDnsServer2
            // 
            this.labelDnsServer2.Location = new System.Drawing.Point(18, 338);
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Location = new System.Drawing.Point(136, 335);
            // 
            // groupBoxPPPoE
            // 
            this.groupBoxPPPoE.Location = new System.Drawing.Point(378, 426);

            // 
            // labelPoeSwitchIP
            // 
            this.labelPoeSwitchIP.AutoEllipsis = true;
            this.labelPoeSwitchIP.Location = new System.Drawing.Point(17, 365);
            this.labelPoeSwitchIP.Name = "labelPoeSwitchIP";
            this.labelPoeSwitchIP.Size = new System.Drawing.Size(150, 13);
            this.labelPoeSwitchIP.TabIndex = 80;
            this.labelPoeSwitchIP.Text = "Internal NIC IPv4 Addr";
            this.labelPoeSwitchIP.Visible = false;
            // 
            // textBoxPoESwitchIP
            // 
            this.textBoxPoESwitchIP.Location = new System.Drawing.Point(173, 362);
            this.textBoxPoESwitchIP.MaxLength = 64;
            this.textBoxPoESwitchIP.Name = "textBoxPoESwitchIP";
            this.textBoxPoESwitchIP.Size = new System.Drawing.Size(131, 20);
            this.textBoxPoESwitchIP.TabIndex = 10;
            this.textBoxPoESwitchIP.Visible = false;
            // 
            // Tvn10DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvn10DeviceNetwork";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
            this.groupBoxNtp.ResumeLayout(false);
            this.groupBoxNtp.PerformLayout();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRTSPPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMTU)).EndInit();
            this.groupBoxPPPoE.ResumeLayout(false);
            this.groupBoxPPPoE.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TextBox textBoxPoESwitchIP;
        private System.Windows.Forms.Label labelPoeSwitchIP;
    }
}
