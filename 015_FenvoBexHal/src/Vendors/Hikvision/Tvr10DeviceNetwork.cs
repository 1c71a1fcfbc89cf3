/*
 * Shows the network page for a TVR10 recorder by reusing the Hikvision network form and turning
 * off what this model cannot set. Every constructor runs the base setup and then HideControls,
 * which disables the NTP, DNS and NFS fields and hides the DHCP option. LoadState fills the
 * controls from _deviceState.Network, and SaveState writes the same fields back. Both touch the IP
 * address and control port only in Single mode, so in other modes those two values are neither
 * shown nor changed.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceNetwork : HikvisionDeviceNetwork
    {
        #region Constructors

        public Tvr10DeviceNetwork()
        {
            HideControls();
        }

        public Tvr10DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            HideControls();
        }

        public Tvr10DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            HideControls();
        }

        #endregion
        
        /// <summary>
        /// The DNS fields are disabled rather than hidden, so they still show their loaded values,
        /// and SaveState still reads them back unchanged.
        /// </summary>
        protected void HideControls()
        {
            groupBoxNtp.Enabled = false;
            
            labelDnsServer.Enabled = false;
            textBoxDnsServer.Enabled = false;            
            
            labelDnsServer2.Enabled = false;
            textBoxDnsServer2.Enabled = false;            
            
            labelNfsDiskNumber.Enabled = false;
            comboBoxNfsDiskNumber.Enabled = false;
            
            labelNfsServerIp.Enabled = false;
            textBoxNfsServerIp.Enabled = false;
            
            labelNfsDirectory.Enabled = false;
            textBoxNfsDirectory.Enabled = false;

            chkDHCP.Visible = false;
        }

        protected override void LoadState()
        {
            //Hikvision appears to return null if no network card fitted.
            labelNicTypeValue.Text = GetNicTypeAsString(System.Convert.ToUInt32(_deviceState.Network.AdapterType));
            // The NIC type and MAC address go only into labels, and SaveState does not write them
            // back.
            labelMacAddressValue.Text = _deviceState.Network.MacAddress;
            
            // In any mode other than Single, the address and control-port controls keep whatever
            // they already held.
            if (_mode == ConfigMode.Single)
            {
                ConfigUtilities.SetValue(textBoxIpAddress, _deviceState.Network.IpAddress);
                ConfigUtilities.SetValue(numericUpDownControlPort, _deviceState.Network.ControlPort);
            }

            ConfigUtilities.SetValue(textBoxSubnetMask, _deviceState.Network.SubnetMask);
            ConfigUtilities.SetValue(textBoxGateway, _deviceState.Network.Gateway);
            ConfigUtilities.SetValue(numericUpDownHttpPort, _deviceState.Network.HttpPort);
            ConfigUtilities.SetValue(textBoxMulticast, _deviceState.Network.MulticastAddress);
            // EnableDdns runs before the DDNS fields are filled, and Convert.ToBoolean turns a
            // null flag into false.
            EnableDdns(System.Convert.ToBoolean(_deviceState.Network.EnableDdns));
            ConfigUtilities.SetValue(comboBoxEnableDdns, _deviceState.Network.EnableDdns);
            ConfigUtilities.SetValue(comboBoxDdnsProvider, _deviceState.Network.DdnsServiceProvider);
            ConfigUtilities.SetValue(textBoxDdnsHostname, _deviceState.Network.DdnsDomainName);
            ConfigUtilities.SetValue(textBoxDdnsUsername, _deviceState.Network.DdnsUsername);
            ConfigUtilities.SetValue(textBoxDdnsPassword, _deviceState.Network.DdnsPassword);
            ConfigUtilities.SetValue(textBoxDdnsVerifyPassword, _deviceState.Network.DdnsVerifyPassword);
            ConfigUtilities.SetValue(textBoxDdnsServerAddress, _deviceState.Network.DdnsServerAddress);
            ConfigUtilities.SetValue(numericUpDownDdnsPort, _deviceState.Network.DdnsPort);
            ConfigUtilities.SetValue(textBoxDnsServer, _deviceState.Network.DnsServer1);
            ConfigUtilities.SetValue(textBoxDnsServer2, _deviceState.Network.DnsServer2);
        }

        /// <summary>
        /// Reads the loaded fields back, including the disabled ones, so values loaded into them
        /// are kept.
        /// </summary>
        protected override void SaveState()
        {
            // This must match the mode check in LoadState: outside Single mode these controls were
            // never filled, so writing them back would store whatever they happened to hold.
            if (_mode == ConfigMode.Single)
            {
                _deviceState.Network.IpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
                _deviceState.Network.ControlPort = ConfigUtilities.GetValue(numericUpDownControlPort);
            }
            _deviceState.Network.SubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
            _deviceState.Network.Gateway = ConfigUtilities.GetValue(textBoxGateway);
            _deviceState.Network.HttpPort = ConfigUtilities.GetValue(numericUpDownHttpPort);
            _deviceState.Network.MulticastAddress = ConfigUtilities.GetValue(textBoxMulticast);
            _deviceState.Network.EnableDdns = ConfigUtilities.GetValue(comboBoxEnableDdns);
            _deviceState.Network.DdnsServiceProvider = ConfigUtilities.GetValue(comboBoxDdnsProvider);
            _deviceState.Network.DdnsDomainName = ConfigUtilities.GetValue(textBoxDdnsHostname);
            _deviceState.Network.DdnsUsername = ConfigUtilities.GetValue(textBoxDdnsUsername);
            _deviceState.Network.DdnsPassword = ConfigUtilities.GetValue(textBoxDdnsPassword);
            _deviceState.Network.DdnsVerifyPassword = ConfigUtilities.GetValue(textBoxDdnsVerifyPassword);
            _deviceState.Network.DdnsServerAddress = ConfigUtilities.GetValue(textBoxDdnsServerAddress);
            _deviceState.Network.DdnsPort = ConfigUtilities.GetValue(numericUpDownDdnsPort);
            _deviceState.Network.DnsServer1 = ConfigUtilities.GetValue(textBoxDnsServer);
            _deviceState.Network.DnsServer2 = ConfigUtilities.GetValue(textBoxDnsServer2);
        }

        #region InitializeComponents

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container if one was created, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
