/*
 * A Windows Forms panel for editing a device's network settings, built on HikvisionDeviceNetwork
 * and sharing its _deviceState and _mode. Constructors run the base setup, then
 * InitializeComponent, which adds two "*" labels and moves the NAT controls. InitControls limits
 * which fields can be edited. EnableDdns shows either the DDNS group or the NAT group, depending
 * on the selected provider. LoadState and SaveState copy values between the controls and
 * _deviceState. ShowAdvanceConfiguration can replace _deviceState with the advanced dialog's state
 * and then refresh the IP fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Schema;
using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr11DeviceNetwork : HikvisionDeviceNetwork
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed at (10,182) inside groupBoxNetworkMain; labelStarCPort sits 32 pixels above it at
        /// (10,150).
        /// </summary>
        protected Label labelStarHPort;
        protected Label labelStarCPort;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Each SetChildIndex(x, 0) moves x to the front, so the last call (labelStarHPort) ends on
        /// top. Every BeginInit and SuspendLayout below is closed by a matching EndInit or
        /// ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            labelStarCPort = new Label();
            labelStarHPort = new Label();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownTimeSyncInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNtpMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNtpHour)).BeginInit();
            groupBoxNetworkMain.SuspendLayout();
            groupBoxNtp.SuspendLayout();
            groupBoxOther.SuspendLayout();
            groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDdnsPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNATSPort)).BeginInit();
            group2DDNS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNATHPort)).BeginInit();
            groupNAT.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxNetworkMain
            // 
            groupBoxNetworkMain.Controls.Add(labelStarHPort);
            groupBoxNetworkMain.Controls.Add(labelStarCPort);
            groupBoxNetworkMain.Controls.SetChildIndex(labelStarCPort, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelMacAddressValue, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelHttpPort, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelSubnetMask, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelControlPort, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelMulticast, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(textBoxMulticast, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelGateway, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelNicType, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelMacAddress, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelIpAddress, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelNicTypeValue, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(numericUpDownControlPort, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(textBoxSubnetMask, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(textBoxGateway, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(textBoxIpAddress, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(numericUpDownHttpPort, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(chkDHCP, 0);
            groupBoxNetworkMain.Controls.SetChildIndex(labelStarHPort, 0);
            // 
            // numericUpDownNATSPort
            // 
            numericUpDownNATSPort.Location = new Point(141, 89);
            // 
            // labelNATSPort
            // 
            labelNATSPort.Location = new Point(22, 96);
            // 
            // labelNATHPort
            // 
            labelNATHPort.Location = new Point(22, 59);
            // 
            // numericUpDownNATHPort
            // 
            numericUpDownNATHPort.Location = new Point(141, 57);
            // 
            // chkEnableNAT
            // 
            chkEnableNAT.Location = new Point(25, 29);
            // 
            // labelStarCPort
            // 
            labelStarCPort.AutoSize = true;
            labelStarCPort.Location = new Point(10, 150);
            labelStarCPort.Name = "labelStarCPort";
            labelStarCPort.Size = new Size(11, 13);
            labelStarCPort.TabIndex = 52;
            labelStarCPort.Text = "*";
            // 
            // labelStarHPort
            // 
            labelStarHPort.AutoSize = true;
            labelStarHPort.Location = new Point(10, 182);
            labelStarHPort.Name = "labelStarHPort";
            labelStarHPort.Size = new Size(11, 13);
            labelStarHPort.TabIndex = 53;
            labelStarHPort.Text = "*";
            // 
            // Tvr41DeviceNetwork
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "Tvr41DeviceNetwork";
            ((System.ComponentModel.ISupportInitialize)(numericUpDownTimeSyncInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNtpMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNtpHour)).EndInit();
            groupBoxNetworkMain.ResumeLayout(false);
            groupBoxNetworkMain.PerformLayout();
            groupBoxNtp.ResumeLayout(false);
            groupBoxNtp.PerformLayout();
            groupBoxOther.ResumeLayout(false);
            groupBoxOther.PerformLayout();
            groupBoxDdns.ResumeLayout(false);
            groupBoxDdns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownControlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownDdnsPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNATSPort)).EndInit();
            group2DDNS.ResumeLayout(false);
            group2DDNS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNATHPort)).EndInit();
            groupNAT.ResumeLayout(false);
            groupNAT.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    
        /// <summary>
        /// Builds only the layout, with no device state or mode.
        /// </summary>
        public Tvr11DeviceNetwork()
        {
            InitializeComponent();
        }

        public Tvr11DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the DHCP checkbox is shown once the inherited
            // controls exist.
            chkDHCP.Visible = true;
        }
        public Tvr11DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            InitializeComponent();
            chkDHCP.Visible = true;
        }

        protected override void InitControls()
        {
            // Base setup runs first, so the settings below override it.
            base.InitControls();
            // A NumericUpDown whose Value is below a new Minimum is raised to that Minimum, so an
            // existing port of 80 becomes 1000.
            numericUpDownControlPort.Minimum = 1000;
            labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.CommonLabelMinutes);             
            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
            labelNfsDiskNumber.Enabled = false;
            labelNfsServerIp.Enabled = false;
            labelNfsDirectory.Enabled = false;
            comboBoxNfsDiskNumber.Enabled = false;
            textBoxNfsDirectory.Enabled = false;
            textBoxNfsServerIp.Enabled = false;

            labelDnsServer2.Enabled = true;
            textBoxDnsServer2.Enabled = true;
            labelDdnsPort.Enabled = false;
            numericUpDownDdnsPort.Enabled = false;
            // In multi-device modes the HTTP port is locked and the ezDDNS controls start enabled.
            if (_mode != ConfigMode.SingleConfig)
            {
                labelHttpPort.Enabled = false;
                numericUpDownHttpPort.Enabled = false;
                EnableEzDDNSControls(true);
            }

        }

        protected override void PopulateDdnsProviderComboBox()
        {
            // The keys become the combo values: selecting "ezDDNS" yields 4, which LoadDDNSPara
            // uses as the DDNSTypeState key. EnableDdns instead tests SelectedIndex 0 and 1 for
            // these two entries.
            Dictionary<int, String> ddnsProviderList = new Dictionary<int, String>();
            ddnsProviderList.Clear();
            ddnsProviderList.Add(1, "DynDNS");
            ddnsProviderList.Add(4, "ezDDNS");
            ConfigUtilities.BindComboBoxWithValues(comboBoxDdnsProvider, ddnsProviderList);
        }

        protected override void LoadState()
        {
            base.LoadState();
            ConfigUtilities.SetValue(chkEnableNAT, _deviceState.NetworkState.EnableNAT);
            ConfigUtilities.SetValue(numericUpDownNATHPort, _deviceState.NetworkState.NATHttpPort);
            ConfigUtilities.SetValue(numericUpDownNATSPort, _deviceState.NetworkState.NATServerPort);


        }

        protected override void LoadDDNSPara()
        {
            // Convert.ToInt16 throws if the combo value is missing or outside the short range. For
            // example, DynDNS gives 1, which reads DDNSTypeState[1].
            int ch = (int)Convert.ToInt16(ConfigUtilities.GetValue(comboBoxDdnsProvider));
            ConfigUtilities.SetValue(textBoxDdnsHostname, _deviceState.Network.DDNSTypeState[ch].DdnsDomainName);
            ConfigUtilities.SetValue(textBoxDdnsUsername, _deviceState.Network.DDNSTypeState[ch].DdnsUsername);
            ConfigUtilities.SetValue(textBoxDdnsPassword, _deviceState.Network.DDNSTypeState[ch].DdnsPassword);
            ConfigUtilities.SetValue(textBoxDdnsVerifyPassword, _deviceState.Network.DDNSTypeState[ch].DdnsVerifyPassword);
            ConfigUtilities.SetValue(textBoxDdnsServerAddress, _deviceState.Network.DDNSTypeState[ch].DdnsServerAddress);
        }


        /// <summary>
        /// Fields are reloaded only when the visible group actually switches, so repeated calls
        /// keep unsaved edits. An index other than 0 or 1 leaves both groups as they are.
        /// </summary>
        protected override void EnableDdns(bool enable)
        {
            labelDdnsProvider.Enabled = enable;
            comboBoxDdnsProvider.Enabled = enable;
            labelDdnsHostName.Enabled = enable;
            textBoxDdnsHostname.Enabled = enable;


            if (comboBoxDdnsProvider.SelectedIndex == 0)  // dyndns
            {
                group2DDNS.Enabled = enable;
                // The server address is enabled even when enable is false.
                labelDdnsServerAddress.Enabled = true;
                textBoxDdnsServerAddress.Enabled = true;
                if (groupNAT.Visible)
                {
                    group2DDNS.Visible = true;
                    groupNAT.Visible = false;
                    LoadDDNSPara();
                }
            }
            else if (comboBoxDdnsProvider.SelectedIndex == 1)  // ezDDNS
            {
                groupNAT.Enabled = enable;
                labelDdnsServerAddress.Enabled = false;
                textBoxDdnsServerAddress.Enabled = false;
                if (group2DDNS.Visible)
                {
                    group2DDNS.Visible = false;
                    // Moves the NAT group onto the DDNS group's position so both occupy the same
                    // spot.
                    groupNAT.Left = group2DDNS.Left;
                    groupNAT.Top = group2DDNS.Top;
                    groupNAT.Visible = true;
                    LoadDDNSPara();
                }

            }
            // The ezDDNS controls follow whichever group is now visible.
            EnableEzDDNSControls(groupNAT.Visible);
        }



        /// <summary>
        /// Writes the form back into _deviceState field by field. The DDNS parameters are saved
        /// between the provider and the NAT values.
        /// </summary>
        protected override void SaveState()
        {
            _deviceState.NetworkState.EnableDHCP = ConfigUtilities.GetValue(chkDHCP);
            // With DHCP checked, the stored IP, mask and gateway keep their previous values.
            if (!chkDHCP.Checked)
            {
                _deviceState.Network.IpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
                _deviceState.Network.SubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
                _deviceState.Network.Gateway = ConfigUtilities.GetValue(textBoxGateway);
            }
            _deviceState.Network.ControlPort = ConfigUtilities.GetValue(numericUpDownControlPort);
            _deviceState.Network.HttpPort = ConfigUtilities.GetValue(numericUpDownHttpPort);
            _deviceState.Network.MulticastAddress = ConfigUtilities.GetValue(textBoxMulticast);
            _deviceState.Network.EnableNtp = ConfigUtilities.GetValue(comboBoxEnableNtp);
            _deviceState.Network.NtpTimeSyncInterval = ConfigUtilities.GetValue(numericUpDownTimeSyncInterval);
            _deviceState.Network.NtpServer = ConfigUtilities.GetValue(textBoxNtpHost);
            _deviceState.Network.NtpPort = ConfigUtilities.GetValue(numericUpDownNtpPort);
            _deviceState.Network.NtpOffsetHours = ConfigUtilities.GetValue(numericUpDownNtpHour);
            _deviceState.Network.NtpOffsetMinutes = ConfigUtilities.GetValue(numericUpDownNtpMinute);

            _deviceState.Network.EnableDdns = ConfigUtilities.GetValue(comboBoxEnableDdns);
            _deviceState.Network.DdnsServiceProvider = ConfigUtilities.GetValue(comboBoxDdnsProvider);

            SaveStateDDNSPara();
            _deviceState.NetworkState.EnableNAT = ConfigUtilities.GetValue(chkEnableNAT);
            _deviceState.NetworkState.NATHttpPort = ConfigUtilities.GetValue(numericUpDownNATHPort);
            _deviceState.NetworkState.NATServerPort = ConfigUtilities.GetValue(numericUpDownNATSPort);

            _deviceState.Network.DnsServer1 = ConfigUtilities.GetValue(textBoxDnsServer);
            _deviceState.Network.DnsServer2 = ConfigUtilities.GetValue(textBoxDnsServer2);
        }
        protected override void ShowAdvanceConfiguration()
        {
            // A new dialog is built only in SingleConfig; other modes reuse the existing
            // _advConfigForm, which must already be set.
            if (_mode == ConfigMode.SingleConfig)
            {
                _advConfigForm = HikvisionDeviceNetworkAdvanced.GetUI(this._deviceState, _mode);
            }
            if (_advConfigForm.ShowDialog(this) == DialogResult.OK)
            {
                // Read before _deviceState is replaced by the dialog's state, so the two values
                // can be compared afterwards. A missing EnablePppoe value counts as zero.
                int enablepppoe = _deviceState.NetworkState.EnablePppoe.GetValueOrDefault();
                // From here on, this panel works on the dialog's state object.
                _deviceState = _advConfigForm.DeviceState;
                if (_advConfigForm.Mode == ConfigMode.SingleConfig)
                {
                    _advConfigForm.SaveState();
                    ChangeIPControls();
                    // Runs after ChangeIPControls and overrides it. If PPPoE goes from 1 to 0,
                    // ChangeIPControls enables DHCP, but because the value changed DHCP is
                    // disabled again. A null value compares unequal to any int, so null also
                    // disables it.
                    if (enablepppoe != _deviceState.NetworkState.EnablePppoe || _deviceState.NetworkState.EnablePppoe == null)
                    {
                        chkDHCP.Enabled = false;
                    }
                }
            }
        }
        protected override void ChangeIPControls()
        {
            // Only a single-device configuration adjusts the IP fields.
            if (_mode != ConfigMode.SingleConfig)
            {
                return;
            }
            // With PPPoE on, DHCP is forced off and locked, and only the IP and mask stay
            // editable.
            if (_deviceState.NetworkState.EnablePppoe == 1)
            {
                chkDHCP.Checked = false;
                chkDHCP.Enabled = false;
                textBoxIpAddress.Enabled = true;
                textBoxSubnetMask.Enabled = true;
                textBoxGateway.Enabled = false;
                textBoxDnsServer.Enabled = false;
                textBoxDnsServer2.Enabled = false;
            }
            else
            {
                chkDHCP.Enabled = true;
                if (chkDHCP.Checked)
                {
                    textBoxGateway.Enabled = false;
                    textBoxIpAddress.Enabled = false;
                    textBoxSubnetMask.Enabled = false;
                    textBoxDnsServer.Enabled = false;
                    textBoxDnsServer2.Enabled = false;
                }
                else
                {
                    textBoxGateway.Enabled = true;
                    textBoxIpAddress.Enabled = true;
                    textBoxSubnetMask.Enabled = true;
                    textBoxDnsServer.Enabled = true;
                    // The second DNS box follows its label's enabled state, which InitControls
                    // sets to true.
                    if (labelDnsServer2.Enabled)
                    {
                        textBoxDnsServer2.Enabled = true; 
                    }
                }
            }

        }

    }
}
