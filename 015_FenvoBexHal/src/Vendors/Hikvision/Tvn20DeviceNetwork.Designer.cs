using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class Tvn20DeviceNetwork 
    {
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Label labelStarCPort;

        private System.Windows.Forms.Label labelStarIP;

        protected override void InitControls()
        {
            this.initdone = false;
            base.InitControls();

            this.labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
            this.initdone = true;
        }

        protected override void PopulateDdnsProviderComboBox()
        {
            var dict = new System.Collections.Generic.Dictionary<int, string>();
            dict.Clear();

            dict.Add(1, "Dyndns");
            dict.Add(2, "PeanutHull");
            dict.Add(3, "NO-IP");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDdnsProvider, dict);
        }

        protected override void LoadState()
        {
            this.labelNicTypeValue.Text = this.GetNicTypeAsString(Convert.ToUInt32(this._deviceState.Network.AdapterType));
            ConfigUtilities.SetValue(this.labelMacAddressValue, this._deviceState.Network.MacAddress);

            this.LoadDHCP();
            if (this._mode == ConfigMode.Single)
            {
                ConfigUtilities.SetValue(this.textBoxIpAddress, this._deviceState.Network.IpAddress);
                ConfigUtilities.SetValue(this.numericUpDownControlPort, this._deviceState.Network.ControlPort);
            }

            ConfigUtilities.SetValue(this.textBoxSubnetMask, this._deviceState.Network.SubnetMask);
            ConfigUtilities.SetValue(this.textBoxGateway, this._deviceState.Network.Gateway);
            ConfigUtilities.SetValue(this.numericUpDownHttpPort, this._deviceState.Network.HttpPort);
            ConfigUtilities.SetValue(this.textBoxMulticast, this._deviceState.Network.MulticastAddress);

            EnableNtp(Convert.ToBoolean(this._deviceState.Network.EnableNtp));
            ConfigUtilities.SetValue(this.comboBoxEnableNtp, this._deviceState.Network.EnableNtp);

            if (this._deviceState.Network.NtpTimeSyncInterval != null
                && this._deviceState.Network.NtpTimeSyncInterval > 10080)
            {
                ConfigUtilities.SetValue(this.numericUpDownTimeSyncInterval, new int?(10080));
            }
            else
            {
                ConfigUtilities.SetValue(this.numericUpDownTimeSyncInterval, this._deviceState.Network.NtpTimeSyncInterval);
            }

            ConfigUtilities.SetValue(this.textBoxNtpHost, this._deviceState.Network.NtpServer);
            ConfigUtilities.SetValue(this.numericUpDownNtpPort, this._deviceState.Network.NtpPort);
            ConfigUtilities.SetValue(this.numericUpDownNtpHour, this._deviceState.Network.NtpOffsetHours);
            ConfigUtilities.SetValue(this.numericUpDownNtpMinute, this._deviceState.Network.NtpOffsetMinutes);

            this.EnableDdns(Convert.ToBoolean(this._deviceState.Network.EnableDdns));
            ConfigUtilities.SetValue(this.comboBoxEnableDdns, this._deviceState.Network.EnableDdns);
            ConfigUtilities.SetValue(this.comboBoxDdnsProvider, this._deviceState.Network.DdnsServiceProvider);
            ConfigUtilities.SetValue(this.textBoxDdnsHostname, this._deviceState.Network.DdnsDomainName);
            ConfigUtilities.SetValue(this.textBoxDdnsUsername, this._deviceState.Network.DdnsUsername);
            ConfigUtilities.SetValue(this.textBoxDdnsPassword, this._deviceState.Network.DdnsPassword);
            ConfigUtilities.SetValue(this.textBoxDdnsVerifyPassword, this._deviceState.Network.DdnsVerifyPassword);
            ConfigUtilities.SetValue(this.textBoxDdnsServerAddress, this._deviceState.Network.DdnsServerAddress);
            ConfigUtilities.SetValue(this.numericUpDownDdnsPort, this._deviceState.Network.DdnsPort);

            ConfigUtilities.SetValue(this.textBoxDnsServer, this._deviceState.Network.DnsServer1);
            ConfigUtilities.SetValue(this.textBoxDnsServer2, this._deviceState.Network.DnsServer2);

            //nfs
            this.LoadStateNfs();
        }

        protected override void ShowAdvanceConfiguration()
        {
            if (this._mode == ConfigMode.Single)
                this._advConfigForm = HikvisionDeviceNetworkAdvanced.GetUI(this._deviceState, this._mode);

            if (this._advConfigForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                var oldValue = this._deviceState.NetworkState.EnablePppoe.GetValueOrDefault();

                // Replace the device info with the one edited on the _advConfigForm.
                this._deviceState = this._advConfigForm.DeviceState;
                if (this._advConfigForm.Mode == ConfigMode.Single)
                {
                    this._advConfigForm.SaveState();

                    this.ChangeIPControls();
                    if (oldValue != this._deviceState.NetworkState.EnablePppoe)
                    {
                        this.chkDHCP.Enabled = false;
                    }
                }
            }
        }

        protected override void ChangeIPControls()
        {
            if (this._mode != ConfigMode.Single)
                return;

            if (this._deviceState.NetworkState.EnablePppoe == 1)
            {
                this.chkDHCP.Checked = false;
                this.chkDHCP.Enabled = false;
                this.textBoxIpAddress.Enabled = true;
                this.textBoxSubnetMask.Enabled = true;
                this.textBoxGateway.Enabled = false;
                this.textBoxDnsServer.Enabled = false;
                this.textBoxDnsServer2.Enabled = false;
            }
            else
            {
                this.chkDHCP.Enabled = true;

                if (this.chkDHCP.Checked == true)
                {
                    this.textBoxGateway.Enabled = false;
                    this.textBoxIpAddress.Enabled = false;
                    this.textBoxSubnetMask.Enabled = false;
                    this.textBoxDnsServer.Enabled = false;
                    this.textBoxDnsServer2.Enabled = false;
                }
                else
                {
                    this.textBoxGateway.Enabled = true;
                    this.textBoxIpAddress.Enabled = true;
                    this.textBoxSubnetMask.Enabled = true;
                    this.textBoxDnsServer.Enabled = true;

                    if (this.labelDnsServer2.Enabled)
                    {
                        this.textBoxDnsServer2.Enabled = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelStarCPort = new System.Windows.Forms.Label();
            this.labelStarIP = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).BeginInit();
            this.groupBoxNetworkMain.SuspendLayout();
            this.groupBoxNtp.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).BeginInit();
            this.group2DDNS.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownTimeSyncInterval
            // 
            this.numericUpDownTimeSyncInterval.Minimum = new decimal(new int[] {1, 0, 0, 0 });
            this.numericUpDownTimeSyncInterval.Value = new decimal(new int[] {1, 0, 0, 0 });
            // 
            // groupBoxNetworkMain
            // 
            this.groupBoxNetworkMain.Controls.Add(this.labelStarIP);
            this.groupBoxNetworkMain.Controls.Add(this.labelStarCPort);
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
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarCPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarIP, 0);
            // 
            // labelTimeSyncHour
            // 
            this.labelTimeSyncHour.Text = "Minutes";
            // 
            // labelStarCPort
            // 
            this.labelStarCPort.AutoSize = true;
            this.labelStarCPort.Location = new System.Drawing.Point(10, 152);
            this.labelStarCPort.Name = "labelStarCPort";
            this.labelStarCPort.Size = new System.Drawing.Size(11, 13);
            this.labelStarCPort.TabIndex = 53;
            this.labelStarCPort.Text = "*";
            // 
            // labelStarIP
            // 
            this.labelStarIP.AutoSize = true;
            this.labelStarIP.Location = new System.Drawing.Point(10, 55);
            this.labelStarIP.Name = "labelStarIP";
            this.labelStarIP.Size = new System.Drawing.Size(11, 13);
            this.labelStarIP.TabIndex = 55;
            this.labelStarIP.Text = "*";
            // 
            // Tvn20DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.Name = "Tvn20DeviceNetwork";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).EndInit();
            this.group2DDNS.ResumeLayout(false);
            this.group2DDNS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
