/*
 * A Windows Forms panel for editing a device's network settings, built on HikvisionDeviceNetwork
 * and reusing the base panel's controls. The constructors build the controls, and InitControls
 * then sets which inherited fields are editable for the current mode. LoadState and LoadDDNSPara
 * copy values from the shared _deviceState into the controls, and SaveState writes them back.
 * Choosing a DDNS provider swaps between the group2DDNS and groupNAT panels. The advanced dialog
 * can replace _deviceState, after which ChangeIPControls recomputes which IP fields are editable
 * from the PPPoE flag.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Class for hikvision DVR device network configuration
    /// </summary>
    public class Tvr41DeviceNetwork : HikvisionDeviceNetwork
    {
        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected Label labelStarHPort;
        protected Label labelStarCPort;

        /// <summary>
        /// Releases the component container only during explicit disposal, then always lets the
        /// base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds two asterisk labels beside the control-port and HTTP-port fields and moves the
        /// inherited NAT controls. Every BeginInit and SuspendLayout has a matching EndInit or
        /// ResumeLayout, so layout is recalculated once at the end rather than after each property
        /// change. The inherited fields must already exist, which holds because the base
        /// constructor runs before this method is called.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStarCPort = new Label();
            this.labelStarHPort = new Label();
            ((ISupportInitialize)this.numericUpDownTimeSyncInterval).BeginInit();
            ((ISupportInitialize)this.numericUpDownNtpMinute).BeginInit();
            ((ISupportInitialize)this.numericUpDownNtpHour).BeginInit();
            this.groupBoxNetworkMain.SuspendLayout();
            this.groupBoxNtp.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxDdns.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            ((ISupportInitialize)this.numericUpDownControlPort).BeginInit();
            ((ISupportInitialize)this.numericUpDownHttpPort).BeginInit();
            ((ISupportInitialize)this.numericUpDownNtpPort).BeginInit();
            ((ISupportInitialize)this.numericUpDownDdnsPort).BeginInit();
            ((ISupportInitialize)this.numericUpDownNATSPort).BeginInit();
            this.group2DDNS.SuspendLayout();
            ((ISupportInitialize)this.numericUpDownNATHPort).BeginInit();
            this.groupNAT.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxNetworkMain.Controls.Add(this.labelStarHPort);
            this.groupBoxNetworkMain.Controls.Add(this.labelStarCPort);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarCPort, 0);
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
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarHPort, 0);
            this.numericUpDownNATSPort.Location = new System.Drawing.Point(0x86, 0x49);
            this.labelNATSPort.Location = new System.Drawing.Point(15, 80);
            this.labelNATSPort.Text = "Server Port:";
            this.labelNATHPort.Location = new System.Drawing.Point(15, 0x30);
            this.labelNATHPort.Text = "HTTP Port:";
            this.numericUpDownNATHPort.Location = new System.Drawing.Point(0x86, 0x2a);
            this.chkEnableNAT.Location = new System.Drawing.Point(0x12, 0x12);
            this.labelStarCPort.AutoSize = true;
            this.labelStarCPort.Location = new System.Drawing.Point(10, 150);
            this.labelStarCPort.Name = "labelStarCPort";
            this.labelStarCPort.Size = new System.Drawing.Size(11, 13);
            this.labelStarCPort.TabIndex = 0x34;
            this.labelStarCPort.Text = "*";
            this.labelStarHPort.AutoSize = true;
            this.labelStarHPort.Location = new System.Drawing.Point(10, 0xb6);
            this.labelStarHPort.Name = "labelStarHPort";
            this.labelStarHPort.Size = new System.Drawing.Size(11, 13);
            this.labelStarHPort.TabIndex = 0x35;
            this.labelStarHPort.Text = "*";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "Tvr41DeviceNetwork";
            ((ISupportInitialize)this.numericUpDownTimeSyncInterval).EndInit();
            ((ISupportInitialize)this.numericUpDownNtpMinute).EndInit();
            ((ISupportInitialize)this.numericUpDownNtpHour).EndInit();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
            this.groupBoxNtp.ResumeLayout(false);
            this.groupBoxNtp.PerformLayout();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            ((ISupportInitialize)this.numericUpDownControlPort).EndInit();
            ((ISupportInitialize)this.numericUpDownHttpPort).EndInit();
            ((ISupportInitialize)this.numericUpDownNtpPort).EndInit();
            ((ISupportInitialize)this.numericUpDownDdnsPort).EndInit();
            ((ISupportInitialize)this.numericUpDownNATSPort).EndInit();
            this.group2DDNS.ResumeLayout(false);
            this.group2DDNS.PerformLayout();
            ((ISupportInitialize)this.numericUpDownNATHPort).EndInit();
            this.groupNAT.ResumeLayout(false);
            this.groupNAT.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Only builds the controls; unlike the state-bearing constructors, it does not make
        /// chkDHCP visible.
        /// </summary>
        public Tvr41DeviceNetwork()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the controls, then shows the DHCP checkbox, which the base layout may otherwise
        /// leave hidden.
        /// </summary>
        public Tvr41DeviceNetwork(HikvisionStateDevice deviceState) : base(deviceState)
        {
            this.InitializeComponent();
            this.chkDHCP.Visible = true;
        }

        public Tvr41DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode) : base(deviceState, mode)
        {
            this.InitializeComponent();
            this.chkDHCP.Visible = true;
        }

        protected override void InitControls()
        {
            base.InitControls();
            // Raises the lower bound so the control port cannot be set below 1000 from this panel.
            this.numericUpDownControlPort.Minimum = 1000M;
            // This label is reused to show the unit of the sync interval, which here is minutes.
            this.labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.CommonLabelMinutes);
            this.labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
            this.labelNfsDiskNumber.Enabled = false;
            this.labelNfsServerIp.Enabled = false;
            this.labelNfsDirectory.Enabled = false;
            this.comboBoxNfsDiskNumber.Enabled = false;
            this.textBoxNfsDirectory.Enabled = false;
            this.textBoxNfsServerIp.Enabled = false;
            this.labelDnsServer2.Enabled = true;
            this.textBoxDnsServer2.Enabled = true;
            this.labelDdnsPort.Enabled = false;
            this.numericUpDownDdnsPort.Enabled = false;
            // Outside Device mode the HTTP port is locked and the ezDDNS controls are enabled from
            // the start.
            if (this._mode != ConfigMode.Device)
            {
                this.labelHttpPort.Enabled = false;
                this.numericUpDownHttpPort.Enabled = false;
                this.EnableEzDDNSControls(true);
            }
        }

        protected override void PopulateDdnsProviderComboBox()
        {
            // Keys are the provider codes stored as the combo values: 1 for DynDNS and 4 for
            // ezDDNS. LoadDDNSPara uses the same codes as indexes.
            Dictionary<int, string> comboMenuItems = new Dictionary<int, string>();
            comboMenuItems.Clear();
            comboMenuItems.Add(1, "DynDNS");
            comboMenuItems.Add(4, "ezDDNS");
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDdnsProvider, comboMenuItems);
        }

        protected override void LoadState()
        {
            base.LoadState();
            int? ptr1 = this._deviceState.NetworkState.NATHttpPort;
            int num = 0;
            // The NAT group is disabled only when both ports are present and equal to 0. For
            // example, HTTP 0 with server 0 disables the group and skips filling it, while HTTP 0
            // with a null server port falls through and fills all three controls.
            if (ptr1.GetValueOrDefault() == num & ptr1.HasValue)
            {
                int? ptr2 = this._deviceState.NetworkState.NATServerPort;
                if (ptr2.GetValueOrDefault() == 0 & ptr2.HasValue)
                {
                    this.groupNAT.Enabled = false;
                    return;
                }
            }
            ConfigUtilities.SetValue(this.chkEnableNAT, this._deviceState.NetworkState.EnableNAT);
            ConfigUtilities.SetValue(this.numericUpDownNATHPort, this._deviceState.NetworkState.NATHttpPort);
            ConfigUtilities.SetValue(this.numericUpDownNATSPort, this._deviceState.NetworkState.NATServerPort);
        }

        protected override void LoadDDNSPara()
        {
            // Uses the selected provider code (1 or 4) as the key into DDNSTypeState, so each
            // provider keeps its own hostname, credentials and server address.
            int ddnsIndex = Convert.ToInt16(ConfigUtilities.GetValue(this.comboBoxDdnsProvider));
            ConfigUtilities.SetValue(this.textBoxDdnsHostname, this._deviceState.Network.DDNSTypeState[ddnsIndex].DdnsDomainName);
            ConfigUtilities.SetValue(this.textBoxDdnsUsername, this._deviceState.Network.DDNSTypeState[ddnsIndex].DdnsUsername);
            ConfigUtilities.SetValue(this.textBoxDdnsPassword, this._deviceState.Network.DDNSTypeState[ddnsIndex].DdnsPassword);
            ConfigUtilities.SetValue(this.textBoxDdnsVerifyPassword, this._deviceState.Network.DDNSTypeState[ddnsIndex].DdnsVerifyPassword);
            ConfigUtilities.SetValue(this.textBoxDdnsServerAddress, this._deviceState.Network.DDNSTypeState[ddnsIndex].DdnsServerAddress);
        }

        protected override void EnableDdns(bool enable)
        {
            this.labelDdnsProvider.Enabled = enable;
            this.comboBoxDdnsProvider.Enabled = enable;
            this.labelDdnsHostName.Enabled = enable;
            this.textBoxDdnsHostname.Enabled = enable;
            // The first combo entry shows the general DDNS panel with an editable server address.
            // When switching from the NAT panel, it also reloads that provider's fields.
            if (this.comboBoxDdnsProvider.SelectedIndex == 0)
            {
                this.group2DDNS.Enabled = enable;
                this.labelDdnsServerAddress.Enabled = true;
                this.textBoxDdnsServerAddress.Enabled = true;
                if (this.groupNAT.Visible)
                {
                    this.group2DDNS.Visible = true;
                    this.groupNAT.Visible = false;
                    this.LoadDDNSPara();
                }
            }
            else if (this.comboBoxDdnsProvider.SelectedIndex == 1)
            {
                // The second entry hides the general DDNS panel and shows groupNAT in its place,
                // with the server address disabled.
                this.groupNAT.Enabled = enable;
                this.labelDdnsServerAddress.Enabled = false;
                this.textBoxDdnsServerAddress.Enabled = false;
                if (this.group2DDNS.Visible)
                {
                    this.group2DDNS.Visible = false;
                    // Moves groupNAT to the position of the hidden group so the two panels share
                    // one slot on the form.
                    this.groupNAT.Left = this.group2DDNS.Left;
                    this.groupNAT.Top = this.group2DDNS.Top;
                    this.groupNAT.Visible = true;
                    this.LoadDDNSPara();
                }
            }
            // The ezDDNS controls are enabled exactly when the NAT panel is the visible one.
            this.EnableEzDDNSControls(this.groupNAT.Visible);
        }

        protected override void SaveState()
        {
            // The IP address, mask and gateway are written only when DHCP is off. With DHCP on,
            // the state keeps its earlier values.
            this._deviceState.NetworkState.EnableDHCP = ConfigUtilities.GetValue(this.chkDHCP);
            if (!this.chkDHCP.Checked)
            {
                this._deviceState.Network.IpAddress = ConfigUtilities.GetValue(this.textBoxIpAddress);
                this._deviceState.Network.SubnetMask = ConfigUtilities.GetValue(this.textBoxSubnetMask);
                this._deviceState.Network.Gateway = ConfigUtilities.GetValue(this.textBoxGateway);
            }
            this._deviceState.Network.ControlPort = ConfigUtilities.GetValue(this.numericUpDownControlPort);
            this._deviceState.Network.HttpPort = ConfigUtilities.GetValue(this.numericUpDownHttpPort);
            this._deviceState.Network.MulticastAddress = ConfigUtilities.GetValue(this.textBoxMulticast);
            this._deviceState.Network.EnableNtp = ConfigUtilities.GetValue(this.comboBoxEnableNtp);
            this._deviceState.Network.NtpTimeSyncInterval = ConfigUtilities.GetValue(this.numericUpDownTimeSyncInterval);
            this._deviceState.Network.NtpServer = ConfigUtilities.GetValue(this.textBoxNtpHost);
            this._deviceState.Network.NtpPort = ConfigUtilities.GetValue(this.numericUpDownNtpPort);
            this._deviceState.Network.NtpOffsetHours = ConfigUtilities.GetValue(this.numericUpDownNtpHour);
            this._deviceState.Network.NtpOffsetMinutes = ConfigUtilities.GetValue(this.numericUpDownNtpMinute);
            this._deviceState.Network.EnableDdns = ConfigUtilities.GetValue(this.comboBoxEnableDdns);
            this._deviceState.Network.DdnsServiceProvider = ConfigUtilities.GetValue(this.comboBoxDdnsProvider);
            // Saves the per-provider DDNS fields after the provider itself has been stored.
            this.SaveStateDDNSPara();
            this._deviceState.Network.DnsServer1 = ConfigUtilities.GetValue(this.textBoxDnsServer);
            this._deviceState.Network.DnsServer2 = ConfigUtilities.GetValue(this.textBoxDnsServer2);
        }

        protected override void ShowAdvanceConfiguration()
        {
            // Outside Device mode a new dialog is not created, so _advConfigForm must already have
            // been set.
            if (this._mode == ConfigMode.Device)
            {
                this._advConfigForm = HikvisionDeviceNetworkAdvanced.GetUI(this._deviceState, this._mode);
            }
            if (this._advConfigForm.ShowDialog(this) == DialogResult.OK)
            {
                // This is captured before _deviceState is replaced by the dialog's copy, so the
                // PPPoE state can be compared before and after. A missing EnablePppoe value counts
                // as zero.
                int? ptr1 = this._deviceState.NetworkState.EnablePppoe;
                // The PPPoE flag is read before the dialog's state replaces _deviceState, so it
                // can be compared afterward. A missing value counts as 0.
                int num = ptr1.GetValueOrDefault();
                this._deviceState = this._advConfigForm.DeviceState;
                if (this._advConfigForm.Mode == ConfigMode.Device)
                {
                    this._advConfigForm.SaveState();
                    // Recomputes the IP fields from the new PPPoE flag, and the check below may
                    // then disable DHCP again.
                    this.ChangeIPControls();
                    int? ptr2 = this._deviceState.NetworkState.EnablePppoe;
                    // DHCP is disabled when the PPPoE flag changed or is now missing. For example,
                    // a value of null before and 1 after gives 0 != 1, so DHCP is disabled. A
                    // value of 1 before and 1 after leaves ChangeIPControls' setting in place.
                    if ((num != ptr2.GetValueOrDefault()) || !ptr2.HasValue)
                    {
                        this.chkDHCP.Enabled = false;
                    }
                }
            }
        }

        protected override void ChangeIPControls()
        {
            // Field enabling depends on live device state, so it applies only in Device mode.
            if (this._mode != ConfigMode.Device)
            {
                return;
            }
            int? ptr1 = this._deviceState.NetworkState.EnablePppoe;
            int num = 1;
            // PPPoE on (exactly 1) forces DHCP off and locks it, leaves the IP address and mask
            // editable, and locks the gateway and DNS fields.
            if (ptr1.GetValueOrDefault() == num & ptr1.HasValue)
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
                // With DHCP checked, all address fields are locked. With DHCP unchecked, they
                // become editable.
                if (this.chkDHCP.Checked)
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
                    // The second DNS box follows its label, which InitControls enables, so it
                    // opens only when its label is enabled.
                    if (this.labelDnsServer2.Enabled)
                    {
                        this.textBoxDnsServer2.Enabled = true;
                    }
                }
            }
        }
    }
}
