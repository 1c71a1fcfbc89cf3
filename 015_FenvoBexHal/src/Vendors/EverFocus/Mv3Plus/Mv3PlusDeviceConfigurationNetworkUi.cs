/*
 * A WinForms user control that edits the network part of a device state: rear LAN, service port
 * and alarm server settings. LoadData copies values from the shared _deviceState into the
 * controls, IsValid marks bad fields through the ErrorProvider and counts them, and SaveData
 * writes the control values back into that same state object. The constructor localizes the labels
 * and fills the network-type lists, but loads no values, so a caller must call LoadData before the
 * fields show anything. The Reload button copies chosen fields from a second, initial state into
 * _deviceState and then reloads the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public partial class Mv3PlusDeviceConfigurationNetworkUi : UserControl
    {
        /// <summary>
        /// The working state that this control reads and writes; the wireless dialog is handed the
        /// same object.
        /// </summary>
        private Mv3PlusStateDevice _deviceState;
        /// <summary>
        /// A snapshot that is only read, as the source for Reload; it is never written here.
        /// </summary>
        private Mv3PlusStateDevice _initialDeviceState;
        public Mv3PlusDeviceConfigurationNetworkUi(Mv3PlusStateDevice deviceState, Mv3PlusStateDevice initialDeviceState)
        {
            // Must run first, because LocalizeControls and the data methods dereference the
            // controls that InitializeComponent creates.
            InitializeComponent();
            LocalizeControls();
            _deviceState = deviceState;
            _initialDeviceState = initialDeviceState;
            // Fills the combo lists only; device values stay unloaded until LoadData is called.
            InitializeData();
        }

        /// <summary>
        /// Overwrites the designer's fixed captions with text looked up by id, so the designer
        /// strings only show if a lookup returns them unchanged.
        /// </summary>
        private void LocalizeControls()
        {
            // Main Layout
            this.groupBoxAlarmServer.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxAlarmServer);
            this.groupBoxLan.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxRearLan);

            // LAN Layout
            this.labelRearNetworkType.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelNetworkType);
            this.labelRearIpAddress.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelIPAddress);
            this.labelRearSubnetMask.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelSubnetMask);
            this.labelRearGateway.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelGateway);
            this.labelRearDnsServer1.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelDNSServer1);
            this.labelRearDnsServer2.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelDNSServer2);
            this.labelRearHttpPort.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelHttpPort);

            // Service Layout
            this.groupBoxServicePort.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationGroupBoxServicePort);
            this.labelFrontNetworkType.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelNetworkType);
            this.labelFrontIpAddress.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelIPAddress);
            this.labelFrontSubnetMask.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelSubnetMask);
            this.labelFrontGateway.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelGateway);
            this.labelFrontDnsServer1.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelDNSServer1);
            this.labelFrontDnsServer2.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelDNSServer2);
            this.labelFrontHttpPort.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelHttpPort);

            // Alarm Server Layout
            this.labelAlarmServerIp.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelServerIP);
            this.labelAlarmServerPollingTime.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelPollingTime);
            this.labelAlarmServerPort.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationLabelPort);

            // Wireless Button
            this.buttonWirelessSettings.Text = CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationButtonWireless);

            // This button text comes from a shared common id rather than an id specific to this
            // device.
            this.buttonReload.Text = CoordinatorText.GetText(TextId.CommonButtonReload);
        }

        #region Data Initialization

        private void InitializeData()
        {
            PopulateNetworkType();
        }

        /// <summary>
        /// Pushes _deviceState into the controls; also called by Reload after the state has been
        /// reset.
        /// </summary>
        public void LoadData()
        {
            LoadNetworkSettings();
            LoadServicePortSettings();
            LoadAlarmServerSettings();
        }

        /// <summary>
        /// Writes the controls into _deviceState; it does not call IsValid, so a caller is expected
        /// to check validity first.
        /// </summary>
        public void SaveData()
        {

            SaveLanStaticSettings();
            SaveServicePortSettings();
            SaveAlarmServerSettings();
        }

        #region Populate ComboBoxes

        /// <summary>
        /// Called once from the constructor; a second call would rebind the rear list but add a
        /// duplicate service-port item.
        /// </summary>
        private void PopulateNetworkType()
        {
            // Clearing the binding first drops any earlier data source before the new one is
            // attached.
            comboBoxNetworkType.DataSource = null;
            // The list holds the enum names in the order Enum.GetNames returns them, which is
            // ascending by underlying value; code elsewhere casts SelectedIndex straight to the
            // enum, which holds only while the values run 0, 1, 2 and so on in that order.
            comboBoxNetworkType.DataSource = Enum.GetNames(typeof(Mv3PlusHttpEnums.NetworkType));
            // The service-port list has a single fixed item, so only a stored service-port type of
            // 0 maps to a valid index.
            comboBoxServicePortNetworkType.Items.Add("Static IP");
        }

        #endregion

        #region Load Settings

        /// <summary>
        /// Selects the rear network type, then fills the address boxes from either the static or
        /// the DHCP fields of the state.
        /// </summary>
        private void LoadNetworkSettings()
        {
            if (_deviceState.NetworkSettings.NetworkType.HasValue)
            {
                // The enum value is used as the list index; see the ordering rule in
                // PopulateNetworkType.
                comboBoxNetworkType.SelectedIndex = (int)_deviceState.NetworkSettings.NetworkType;
            }
            else
            {
                // With no stored type, the selection is cleared and the address boxes keep
                // whatever text they already had.
                comboBoxNetworkType.SelectedIndex = -1;
                return;
            }

            // Any type other than StaticIP, not only DHCP, is shown from the DHCP fields.
            if (_deviceState.NetworkSettings.NetworkType == Mv3PlusHttpEnums.NetworkType.StaticIP)
            {
                LoadLanStaticSettings();
            }
            else
            {
                LoadLanDhcpSettings();
            }

        }

        /// <summary>
        /// Shows the stored static addresses and makes them editable; also used when the user
        /// switches the combo to StaticIP.
        /// </summary>
        private void LoadLanStaticSettings()
        {
            ConfigUtilities.SetValue(textBoxIpAddress, _deviceState.NetworkSettings.StaticIpAddress);
            ConfigUtilities.SetValue(textBoxSubnetMask, _deviceState.NetworkSettings.StaticSubnetMask);
            ConfigUtilities.SetValue(textBoxGateway, _deviceState.NetworkSettings.StaticGateway);
            ConfigUtilities.SetValue(textBoxDnsServer1, _deviceState.NetworkSettings.StaticDnsServer1);
            ConfigUtilities.SetValue(textBoxDnsServer2, _deviceState.NetworkSettings.StaticDnsServer2);
            // The same HttpPort field is shown in both the static and the DHCP case.
            ConfigUtilities.SetValue(numericUpDownHttpPort, _deviceState.NetworkSettings.HttpPort);

            EnableLanStaticControls();
        }

        /// <summary>
        /// Shows the addresses the device reported under DHCP and locks the boxes, because they are
        /// not user settings in this mode.
        /// </summary>
        private void LoadLanDhcpSettings()
        {
            ConfigUtilities.SetValue(textBoxIpAddress, _deviceState.NetworkSettings.DhcpIpAddress);
            ConfigUtilities.SetValue(textBoxSubnetMask, _deviceState.NetworkSettings.DhcpSubnetMask);
            ConfigUtilities.SetValue(textBoxGateway, _deviceState.NetworkSettings.DhcpGateway);
            ConfigUtilities.SetValue(textBoxDnsServer1, _deviceState.NetworkSettings.DhcpDnsServer1);
            ConfigUtilities.SetValue(textBoxDnsServer2, _deviceState.NetworkSettings.DhcpDnsServer2);
            ConfigUtilities.SetValue(numericUpDownHttpPort, _deviceState.NetworkSettings.HttpPort);

            // Only the five address boxes are locked; the HTTP port stays editable.
            DisableLanDhcpControls();
        }

        /// <summary>
        /// The service-port controls are disabled in the designer, so these values are displayed
        /// but not edited here.
        /// </summary>
        private void LoadServicePortSettings()
        {
            if (_deviceState.NetworkSettings.ServicePortNetworkType.HasValue)
            {
                // An index above 0 is out of range for the one-item list, so this relies on the
                // stored value being 0.
                comboBoxServicePortNetworkType.SelectedIndex = (int)_deviceState.NetworkSettings.ServicePortNetworkType;
            }
            else
            {
                comboBoxServicePortNetworkType.SelectedIndex = -1;
            }
            ConfigUtilities.SetValue(textBoxServicePortIpAddress, _deviceState.NetworkSettings.ServicePortStaticIpAddress);
            ConfigUtilities.SetValue(textBoxServicePortSubnetMask, _deviceState.NetworkSettings.ServicePortStaticSubnetMask);
            ConfigUtilities.SetValue(textBoxServicePortGateway, _deviceState.NetworkSettings.ServicePortStaticGateway);
            ConfigUtilities.SetValue(textBoxServicePortDnsServer1, _deviceState.NetworkSettings.ServicePortStaticDnsServe1);
            ConfigUtilities.SetValue(textBoxServicePortDnsServer2, _deviceState.NetworkSettings.ServicePortStaticDnsServer2);
            ConfigUtilities.SetValue(numericUpDownServicePortHttpPort, _deviceState.NetworkSettings.ServicePortHttpPort);
        }

        /// <summary>
        /// Fills the alarm server fields and picks one of the two priority radio buttons.
        /// </summary>
        private void LoadAlarmServerSettings()
        {
            ConfigUtilities.SetValue(textBoxAlarmServerIp, _deviceState.NetworkSettings.AlarmServerIpAddress);
            ConfigUtilities.SetValue(numericUpDownAlarmServerPort, _deviceState.NetworkSettings.AlarmServerPort);
            // Polling time is shown as text in a disabled box; the save path never reads it back.
            ConfigUtilities.SetValue(textBoxPollingTime, _deviceState.NetworkSettings.PollingTime.ToString());

            // Priority 1 selects rear Ethernet; every other value, including 0, selects Wireless.
            if (_deviceState.NetworkSettings.NetworkTypePriority == 1)
            {
                radioButtonRearEthernet.Checked = true;
            }
            else
            {
                radioButtonWireless.Checked = true;
            }
        }

        #endregion

        #region Save Settings

        /// <summary>
        /// Always writes the static fields, whichever network type is selected, and leaves the DHCP
        /// fields of the state unchanged.
        /// </summary>
        private void SaveLanStaticSettings()
        {
            // A cleared selection gives index -1, which the cast turns into an enum value of -1
            // rather than throwing.
            _deviceState.NetworkSettings.NetworkType = (Mv3PlusHttpEnums.NetworkType)comboBoxNetworkType.SelectedIndex;

            _deviceState.NetworkSettings.StaticIpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
            _deviceState.NetworkSettings.StaticSubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
            _deviceState.NetworkSettings.StaticGateway = ConfigUtilities.GetValue(textBoxGateway);
            _deviceState.NetworkSettings.StaticDnsServer1 = ConfigUtilities.GetValue(textBoxDnsServer1);
            _deviceState.NetworkSettings.StaticDnsServer2 = ConfigUtilities.GetValue(textBoxDnsServer2);
            _deviceState.NetworkSettings.HttpPort = ConfigUtilities.GetValue(numericUpDownHttpPort);
        }

        /// <summary>
        /// Copies the service-port controls back even though the user cannot change them, so the
        /// values written are the ones LoadServicePortSettings put there.
        /// </summary>
        private void SaveServicePortSettings()
        {
            // The one-item list gives index 0 when selected or -1 when cleared.
            _deviceState.NetworkSettings.ServicePortNetworkType = (Mv3PlusHttpEnums.NetworkType)comboBoxServicePortNetworkType.SelectedIndex;
            _deviceState.NetworkSettings.ServicePortStaticIpAddress = ConfigUtilities.GetValue(textBoxServicePortIpAddress);
            _deviceState.NetworkSettings.ServicePortStaticSubnetMask = ConfigUtilities.GetValue(textBoxServicePortSubnetMask);
            _deviceState.NetworkSettings.ServicePortStaticGateway = ConfigUtilities.GetValue(textBoxServicePortGateway);
            _deviceState.NetworkSettings.ServicePortStaticDnsServe1 = ConfigUtilities.GetValue(textBoxServicePortDnsServer1);
            _deviceState.NetworkSettings.ServicePortStaticDnsServer2 = ConfigUtilities.GetValue(textBoxServicePortDnsServer2);
            _deviceState.NetworkSettings.ServicePortHttpPort = ConfigUtilities.GetValue(numericUpDownServicePortHttpPort);
        }

        /// <summary>
        /// Stores the alarm server address, derives whether it is a numeric address or a name, and
        /// stores the port and priority.
        /// </summary>
        private void SaveAlarmServerSettings()
        {
            _deviceState.NetworkSettings.AlarmServerIpAddress = ConfigUtilities.GetValue(textBoxAlarmServerIp);
            string errorMessage = string.Empty;
            if (DataValidation.IsValidIpAddress(textBoxAlarmServerIp.Text.Trim(), out errorMessage) == true)
            {
                _deviceState.NetworkSettings.AlarmServerType = Mv3PlusHttpEnums.AlarmServerType.IpAddress;
            }
            else
            {
                _deviceState.NetworkSettings.AlarmServerType = Mv3PlusHttpEnums.AlarmServerType.String;
            }

            _deviceState.NetworkSettings.AlarmServerPort = ConfigUtilities.GetValue(numericUpDownAlarmServerPort);

            // Saves 1 for rear Ethernet and 2 otherwise, the reverse of the mapping used when
            // loading.
            if (radioButtonRearEthernet.Checked == true)
            {
                _deviceState.NetworkSettings.NetworkTypePriority = 1;
            }
            else 
            {
                _deviceState.NetworkSettings.NetworkTypePriority = 2;
            }
        }
        #endregion

        #endregion

        #region User Interaction

        /// <summary>
        /// Unlocks only the rear LAN address boxes; the HTTP port is not touched here or in the
        /// disable method.
        /// </summary>
        private void EnableLanStaticControls()
        {
            textBoxIpAddress.Enabled = true;
            textBoxSubnetMask.Enabled = true;
            textBoxGateway.Enabled = true;
            textBoxDnsServer1.Enabled = true;
            textBoxDnsServer2.Enabled = true;
        }

        private void DisableLanDhcpControls()
        {
            textBoxIpAddress.Enabled = false;
            textBoxSubnetMask.Enabled = false;
            textBoxGateway.Enabled = false;
            textBoxDnsServer1.Enabled = false;
            textBoxDnsServer2.Enabled = false;
        }

        /// <summary>
        /// Fills the rear address boxes with a zero address so that IsValid still passes when no
        /// DHCP values are known.
        /// </summary>
        private void InitializeDhcpControls()
        {
            this.textBoxIpAddress.Text = "0.0.0.0";
            this.textBoxSubnetMask.Text = "0.0.0.0";
            this.textBoxGateway.Text = "0.0.0.0";
            this.textBoxDnsServer1.Text = "0.0.0.0";
            this.textBoxDnsServer2.Text = "0.0.0.0";
        }
        #endregion

        #region IsValid

        /// <summary>
        /// Clears every earlier error mark, then runs all checks; the control is valid only when no
        /// check failed.
        /// </summary>
        public bool IsValid()
        {
            var errorMessage = string.Empty;
            this.errorProvider.Clear();

            // The error text gathered by the checks is not used here; the ErrorProvider marks are
            // what the user sees.
            if (IsValidIpNetworkSettings(ref errorMessage) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the number of failed checks, marking each bad control on the ErrorProvider; the
        /// last check to run leaves its text in errorMsg.
        /// </summary>
        public int IsValidIpNetworkSettings(ref string errorMsg)
        {
            int count = 0;
            //Validate IP Address
            if (string.IsNullOrEmpty(this.textBoxIpAddress.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxIpAddress, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            // If the IP check also rejects blank text, a blank box fails both checks: count rises
            // by two and this message replaces the blank message, because SetError keeps one error
            // per control.
            if (!DataValidation.IsValidIpAddress(this.textBoxIpAddress.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxIpAddress, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress));
                count += 1;
            }

            //Validate Subnet
            if (string.IsNullOrEmpty(this.textBoxSubnetMask.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxSubnetMask, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxSubnetMask.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxSubnetMask, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidSubnetMask));
                count += 1;
            }

            //Validate Gateway
            if (string.IsNullOrEmpty(this.textBoxGateway.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxGateway, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxGateway.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxGateway, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidGateway));
                count += 1;
            }

            //Validate Dns 1
            if (string.IsNullOrEmpty(this.textBoxDnsServer1.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxDnsServer1, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxDnsServer1.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxDnsServer1, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidDNSServer));
                count += 1;
            }

            //Validate Dns 2
            if (string.IsNullOrEmpty(this.textBoxDnsServer2.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxDnsServer2, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxDnsServer2.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxDnsServer2, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidDNSServer));
                count += 1;
            }

            // Validate Alarm Server IP
            if (string.IsNullOrEmpty(this.textBoxAlarmServerIp.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxAlarmServerIp, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            // The alarm server may be a host name, so it uses the host-name check, while every
            // other field must be a numeric address.
            if (!DataValidation.IsValidHostName(this.textBoxAlarmServerIp.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxAlarmServerIp, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress));
                count += 1;
            }

            // Validate Service Port Address
            if (string.IsNullOrEmpty(this.textBoxServicePortIpAddress.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxServicePortIpAddress, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxServicePortIpAddress.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxServicePortIpAddress, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress));
                count += 1;
            }

            //Validate Service Port Subnet
            if (string.IsNullOrEmpty(this.textBoxServicePortSubnetMask.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxServicePortSubnetMask, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxServicePortSubnetMask.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxServicePortSubnetMask, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidSubnetMask));
                count += 1;
            }

            //Validate Service Port Gateway
            if (string.IsNullOrEmpty(this.textBoxServicePortGateway.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxServicePortGateway, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxServicePortGateway.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxServicePortGateway, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidGateway));
                count += 1;
            }

            //Validate Service Port Dns 1
            if (string.IsNullOrEmpty(this.textBoxServicePortDnsServer1.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxServicePortDnsServer1, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxServicePortDnsServer1.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxServicePortDnsServer1, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidDNSServer));
                count += 1;
            }

            //Validate Service Port Dns 2
            if (string.IsNullOrEmpty(this.textBoxServicePortDnsServer2.Text.Trim()))
            {
                this.errorProvider.SetError(this.textBoxServicePortDnsServer2, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                count += 1;
            }
            if (!DataValidation.IsValidIpAddress(this.textBoxServicePortDnsServer2.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(this.textBoxServicePortDnsServer2, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidDNSServer));
                count += 1;
            }
            // Disabled boxes, such as the service-port fields or the locked DHCP boxes, are
            // checked the same as editable ones.
            return count;
        }

        #endregion

        #region UI button events

        /// <summary>
        /// Opens the wireless dialog modally on the same state object, so changes made through it
        /// land in _deviceState; the dialog result is ignored.
        /// </summary>
        private void buttonNetworkSettings_Click(object sender, EventArgs e)
        {
            // LoadData is called before ShowDialog so that the dialog opens with the current state
            // values.
            Mv3PlusDeviceConfigurationWirelessSettings networkWireless = new Mv3PlusDeviceConfigurationWirelessSettings(_deviceState);
            networkWireless.LoadData();
            networkWireless.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Raised only for changes the user commits, not for SelectedIndex assignments in code, so
        /// LoadNetworkSettings does not re-enter it.
        /// </summary>
        private void comboBoxNetworkType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Compares the raw index with the enum value, which depends on the list order set in
            // PopulateNetworkType.
            if (comboBoxNetworkType.SelectedIndex == (int)Mv3PlusHttpEnums.NetworkType.StaticIP)
            {
                EnableLanStaticControls();
                // LoadLanStaticSettings also enables the boxes, so the call above it has no
                // further effect on the result.
                LoadLanStaticSettings();
            }
            else
            {
                DisableLanDhcpControls();

                // This tests the type saved in the state, not the new selection, so DHCP values
                // are shown only if the state itself last held DHCP.
                if (_deviceState.NetworkSettings.NetworkType == Mv3PlusHttpEnums.NetworkType.DHCP)
                {
                    LoadLanDhcpSettings();
                }
                else
                {
                    // Switching a static device to DHCP shows zero addresses, since the state
                    // holds no DHCP values known to be current.
                    InitializeDhcpControls();
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then resets _deviceState from the initial snapshot and reloads
        /// every control from it.
        /// </summary>
        private void buttonReload_Click(object sender, EventArgs e)
        {
            // Cancel leaves both the state and the controls untouched.
            if( DialogResult.Cancel ==
               MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset),
                               CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset),
                               MessageBoxButtons.OKCancel,
                               MessageBoxIcon.Asterisk))
                return;

            // The state must be reset before LoadData, or the controls would just reshow the
            // edited values.
            LoadInitialDataForWireless(_initialDeviceState);
            LoadInitialDataForNetworkStaticIPAddress(_initialDeviceState);

            // Service-port fields and network-type priority are not copied above, so they show
            // their current state values.
            LoadData();

        }

        /// <summary>
        /// Copies field by field, so _deviceState keeps its own WirelessSettings object and only
        /// these fields are reset.
        /// </summary>
        private void LoadInitialDataForWireless(Mv3PlusStateDevice InitialDeviceState)
        {
            _deviceState.WirelessSettings.BasicMode = InitialDeviceState.WirelessSettings.BasicMode;
            _deviceState.WirelessSettings.BasicSsid = InitialDeviceState.WirelessSettings.BasicSsid;
            _deviceState.WirelessSettings.BasicChannel = InitialDeviceState.WirelessSettings.BasicChannel;

            _deviceState.WirelessSettings.SecurityModeAdvanced = InitialDeviceState.WirelessSettings.SecurityModeAdvanced;
            _deviceState.WirelessSettings.SecurityModeBasic = InitialDeviceState.WirelessSettings.SecurityModeBasic;
            _deviceState.WirelessSettings.SecurityAuthentication = InitialDeviceState.WirelessSettings.SecurityAuthentication;
            _deviceState.WirelessSettings.SecuritySharedKey = InitialDeviceState.WirelessSettings.SecuritySharedKey;
            _deviceState.WirelessSettings.SecurityUnMaskEnabled = InitialDeviceState.WirelessSettings.SecurityUnMaskEnabled;
            _deviceState.WirelessSettings.SecurityNetworkType = InitialDeviceState.WirelessSettings.SecurityNetworkType;     

            _deviceState.WirelessSettings.NetworkType = InitialDeviceState.WirelessSettings.NetworkType;
            _deviceState.WirelessSettings.StaticIpAddress = InitialDeviceState.WirelessSettings.StaticIpAddress;
            _deviceState.WirelessSettings.StaticSubnetMask = InitialDeviceState.WirelessSettings.StaticSubnetMask;
            _deviceState.WirelessSettings.StaticGateway = InitialDeviceState.WirelessSettings.StaticGateway;
            _deviceState.WirelessSettings.StaticDnsServer1 = InitialDeviceState.WirelessSettings.StaticDnsServer1;
            _deviceState.WirelessSettings.StaticDnsServer2 = InitialDeviceState.WirelessSettings.StaticDnsServer2;

            _deviceState.WirelessSettings.DhcpIpAddress = InitialDeviceState.WirelessSettings.DhcpIpAddress;
            _deviceState.WirelessSettings.DhcpSubnetMask = InitialDeviceState.WirelessSettings.DhcpSubnetMask;
            _deviceState.WirelessSettings.DhcpGateway = InitialDeviceState.WirelessSettings.DhcpGateway;
            _deviceState.WirelessSettings.DhcpDnsServer1 = InitialDeviceState.WirelessSettings.DhcpDnsServer1;
            _deviceState.WirelessSettings.DhcpDnsServer2 = InitialDeviceState.WirelessSettings.DhcpDnsServer2;

            _deviceState.WirelessSettings.HttpPort = InitialDeviceState.WirelessSettings.HttpPort;
        }

        /// <summary>
        /// Despite the name, this resets the network type, both the static and the DHCP field sets,
        /// and the alarm server fields.
        /// </summary>
        private void LoadInitialDataForNetworkStaticIPAddress(Mv3PlusStateDevice InitialDeviceState)
        {
            LoadNetworkSettings(InitialDeviceState);
            LoadAlarmServerSettings(InitialDeviceState);
        }

        /// <summary>
        /// Unlike the parameterless overload, this writes into _deviceState and does not touch any
        /// control.
        /// </summary>
        private void LoadNetworkSettings(Mv3PlusStateDevice InitialDeviceState)
        {
            _deviceState.NetworkSettings.NetworkType = InitialDeviceState.NetworkSettings.NetworkType;

            // Both field sets are copied whatever the type, so either view is restored for a later
            // switch of the combo.
            LoadLanStaticSettings(InitialDeviceState);
            LoadLanDhcpSettings(InitialDeviceState);


        }

        private void LoadLanStaticSettings(Mv3PlusStateDevice InitialDeviceState)
        {
            _deviceState.NetworkSettings.StaticIpAddress = InitialDeviceState.NetworkSettings.StaticIpAddress;
            _deviceState.NetworkSettings.StaticSubnetMask = InitialDeviceState.NetworkSettings.StaticSubnetMask;
            _deviceState.NetworkSettings.StaticGateway = InitialDeviceState.NetworkSettings.StaticGateway;
            _deviceState.NetworkSettings.StaticDnsServer1 = InitialDeviceState.NetworkSettings.StaticDnsServer1;
            _deviceState.NetworkSettings.StaticDnsServer2 = InitialDeviceState.NetworkSettings.StaticDnsServer2;
            _deviceState.NetworkSettings.HttpPort = InitialDeviceState.NetworkSettings.HttpPort;

        }

        private void LoadLanDhcpSettings(Mv3PlusStateDevice InitialDeviceState)
        {
            _deviceState.NetworkSettings.DhcpIpAddress = InitialDeviceState.NetworkSettings.DhcpIpAddress;
            _deviceState.NetworkSettings.DhcpSubnetMask = InitialDeviceState.NetworkSettings.DhcpSubnetMask;
            _deviceState.NetworkSettings.DhcpGateway = InitialDeviceState.NetworkSettings.DhcpGateway;
            _deviceState.NetworkSettings.DhcpDnsServer1 = InitialDeviceState.NetworkSettings.DhcpDnsServer1;
            _deviceState.NetworkSettings.DhcpDnsServer2 = InitialDeviceState.NetworkSettings.DhcpDnsServer2;
            // HttpPort is also set by the static copy; both copy the same source field, so the
            // value is the same.
            _deviceState.NetworkSettings.HttpPort = InitialDeviceState.NetworkSettings.HttpPort;
        }

        /// <summary>
        /// Copies polling time along with address and port; priority is left as it is in
        /// _deviceState.
        /// </summary>
        private void LoadAlarmServerSettings(Mv3PlusStateDevice InitialDeviceState)
        {
            _deviceState.NetworkSettings.AlarmServerIpAddress = InitialDeviceState.NetworkSettings.AlarmServerIpAddress;
            _deviceState.NetworkSettings.AlarmServerPort = InitialDeviceState.NetworkSettings.AlarmServerPort;
            _deviceState.NetworkSettings.PollingTime = InitialDeviceState.NetworkSettings.PollingTime;
        }
    }
}
