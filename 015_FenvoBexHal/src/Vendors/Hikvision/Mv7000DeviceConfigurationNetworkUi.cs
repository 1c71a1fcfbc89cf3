/*
 * Builds and drives a settings panel for a device's network configuration: an Ethernet section
 * with one group each for the rear LAN, the rear camera and the service port, a LAN and a cellular
 * auto-discovery section, and buttons that open wireless, transmission-limit and reset actions.
 * The constructor only stores two shared state objects and builds the controls. The Load event
 * then localizes the labels, binds the combo boxes and copies the working state into the controls.
 * The host calls IsValidData and SaveData to check the edits and write them back into that same
 * working state object. Reset copies sections of the initial state back over the working state and
 * reloads the controls.
 */
#region

using System;
using System.Windows.Forms;

#endregion

using System.Diagnostics.CodeAnalysis;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// The user control edits the working state in place rather than a copy, so the sub-dialogs it
    /// opens and the host that created it all see the same object.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Partial Class. Legacy Code")]
    public class Mv7000DeviceConfigurationNetworkUi : UserControl
    {
        #region Fields

        /// <summary>
        /// The working state that LoadData reads and SaveData writes. It is also handed to the
        /// wireless, transmission-limit and DDNS dialogs, so their saves land here too.
        /// </summary>
        private HikvisionMvStateDevice _deviceState;
        /// <summary>
        /// A snapshot used only by the Reset button, which copies its network, discovery, wireless
        /// and transmission-limit sections back into _deviceState.
        /// </summary>
        private HikvisionMvStateDevice _initialDeviceState;
        /// <summary>
        /// Stays false until the Load event runs. Before that the controls still hold designer
        /// defaults, so SaveData does nothing and IsValidData reports success.
        /// </summary>
        private bool _isloaded;

        #endregion Fields

        #region Events

        /// <summary>
        /// Both state objects must be non-null. LoadData dereferences _deviceState without checks,
        /// and Reset dereferences both.
        /// </summary>
        public Mv7000DeviceConfigurationNetworkUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState)
        {
            _deviceState = deviceState;
            _initialDeviceState = initialDeviceState;

            // Only creates and lays out the controls. No state is read until the Load event, so a
            // control that is never shown never touches the state.
            InitializeComponent();
        }

        /// <summary>
        /// Several labels in different groups share one text id, so the rear, camera and
        /// service-port columns show identical captions for the same field.
        /// </summary>
        private void LocalizeControls()
        {
            groupBoxLan.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxRearLan);
            labelRearNicType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNicType);
            labelSPortNicType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNicType);
            labelFrontIpAddress.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelIPAddress);
            labelRearIpAddress.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelIPAddress);
            labelCameraIpAddress.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelIPAddress);
            labelFrontSubnetMask.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelSubnetMask);
            labelRearSubnetMask.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelSubnetMask);
            labelCameraSubnetMask.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelSubnetMask);
            labelFrontGateway.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelGateway);
            labelRearGateway.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelGateway);
            labelCameraGateway.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelGateway);
            labelFrontDnsServer1.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDNSServer1);
            labelRearDnsServer1.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDNSServer1);
            labelCameraDnsServer1.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDNSServer1);
            labelFrontDnsServer2.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDNSServer2);
            labelRearDnsServer2.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDNSServer2);
            labelCameraDnsServer2.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDNSServer2);
            labelRearLanMaxBitrate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelMaxBitrate);
            labelCameraMaxBitrate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelMaxBitrate);
            labelFrontMaxBitrate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceRecordingLabelMaxBitrate);

            groupBoxLanDiscoveryServer.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxDiscoveryServer);
            labelDiscoveryServerType.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelServerType);
            labelDiscoveryServerIp.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelServerIP);
            labelDiscoveryServerName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelServerName);
            labelDiscoveryServerPort.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPort);
            labelDiscoveryServerPollingTime.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPollingTime);
            labelDiscoveryreturnAddress.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDiscoveryReturnAddress);
            radioButtonWireless.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationRadiobuttonWireless);
            radioButtonRearEthernet.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationRadiobuttonReadEthernet);

            groupBoxCellularDiscoveryServer.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxCellularDiscoveryServer);
            labelCellularDiscoveryServerIp.Text  = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelServerIP);
            labelCellularDiscoveryServerPort.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPort);
            labelCellularDiscoveryServerPollingTime.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelPollingTime);
            labelCellularDiscoveryServerReturnAddress.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDiscoveryReturnAddress);
            
            groupBoxServicePort.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxServicePort);
            buttonWirelessSettings.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationButtonWireless);
            buttonTransLimit.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationButtonTransLimit);
        }
        
        /// <summary>
        /// The order matters. InitControls must bind the combo boxes before LoadData sets their
        /// SelectedValue, or those assignments have no items to select.
        /// </summary>
        private void Mv7000DeviceConfigurationNetworkUi_Load(object sender, EventArgs e)
        {
            // Set first so that later calls to SaveData and IsValidData act on the user's edits
            // instead of skipping.
            _isloaded = true;
            LocalizeControls();
            InitControls();
            LoadData();
        }
        #endregion Events

        #region Methods

        /// <summary>
        /// Binds the lists. The two max-bitrate combos that stay disabled still get their list so
        /// they show a value.
        /// </summary>
        private void InitControls()
        {
            PopulateComboBox();
            comboBoxFrontMaxBitrate.Enabled = false;        // no max bitrate for the service port.
            comboBoxCameraMaxBitrate.Enabled = false;       // no max bitrate for the cameras.
        }

        /// <summary>
        /// Binds each combo box to a key/value list: the "Value" property is displayed and the
        /// "Key" property becomes SelectedValue. LoadData and SaveData rely on that key being the
        /// enum value.
        /// </summary>
        protected void PopulateComboBox()
        {
            // DisplayMember is cleared before DataSource is replaced so that the old member name
            // is not applied to the new list while it binds.
            comboBoxRearNicType.DisplayMember = null;
            // Each combo gets its own BindingSource even when two share the same list. A shared
            // source would share a currency manager, and choosing an item in one box would move
            // the selection in the other.
            comboBoxRearNicType.DataSource = new BindingSource(MV7000NetworkNicTypesTextConverter.NicTypeOptions, null);
            comboBoxRearNicType.DisplayMember = "Value";
            comboBoxRearNicType.ValueMember = "Key";

            comboBoxServicePortNicType.DisplayMember = null;
            comboBoxServicePortNicType.DataSource = new BindingSource(MV7000NetworkNicTypesTextConverter.NicTypeOptions, null);
            comboBoxServicePortNicType.DisplayMember = "Value";
            comboBoxServicePortNicType.ValueMember = "Key";

            // Max Bitrate
            comboBoxRearLanMaxBitrate.DisplayMember = null;
            comboBoxRearLanMaxBitrate.DataSource = new BindingSource(MV7000NetworkMaxBitrateTextConverter.MaxBitrates, null);
            comboBoxRearLanMaxBitrate.DisplayMember = "Value";
            comboBoxRearLanMaxBitrate.ValueMember = "Key";

            comboBoxCameraMaxBitrate.DisplayMember = null;
            comboBoxCameraMaxBitrate.DataSource = new BindingSource(MV7000NetworkMaxBitrateTextConverter.MaxBitrates, null);
            comboBoxCameraMaxBitrate.DisplayMember = "Value";
            comboBoxCameraMaxBitrate.ValueMember = "Key";

            comboBoxFrontMaxBitrate.DisplayMember = null;
            comboBoxFrontMaxBitrate.DataSource = new BindingSource(MV7000NetworkMaxBitrateTextConverter.MaxBitrates, null);
            comboBoxFrontMaxBitrate.DisplayMember = "Value";
            comboBoxFrontMaxBitrate.ValueMember = "Key";

            comboBoxDiscoveryServerType.DisplayMember = null;
            comboBoxDiscoveryServerType.DataSource =
                new BindingSource(MV7000AlarmServerTypeTextConverter.AlarmServerTypes, null);
            comboBoxDiscoveryServerType.DisplayMember = "Value";
            comboBoxDiscoveryServerType.ValueMember = "Key";
        }

        /// <summary>
        /// Copies the working state into the controls. NIC entry 0 feeds the service-port group,
        /// entry 1 the rear LAN and entry 2 the rear camera. Entry 0 is read without a count check,
        /// so the list must hold at least one entry. The method is also called again by Reset.
        /// </summary>
        public void LoadData()
        {
            textBoxServicePortIpAddress.Text = _deviceState.NetworkState.NICCardState[0].IpAddress;
            textBoxServicePortSubnetMask.Text = _deviceState.NetworkState.NICCardState[0].SubnetMask;
            textBoxServicePortGateway.Text = _deviceState.NetworkState.NICCardState[0].Gateway;
            // If this changes the check state, checkBoxServicePortDhcp_CheckedChanged copies it to
            // the rear checkbox and enables or disables both sets of address boxes.
            ConfigUtilities.SetValue(checkBoxServicePortDhcp, _deviceState.NetworkState.NICCardState[0].EnableDHCP);
            // The stored integer is cast to the enum so that it matches the combo's Key values. A
            // value with no matching key leaves the selection unchanged.
            comboBoxServicePortNicType.SelectedValue =
                (NetworkNICTypesEnum) _deviceState.NetworkState.NICCardState[0].NicInterface.Value;

            // Entries 1 and 2 are optional. With a single entry, the rear LAN and camera boxes
            // keep whatever they held before.
            if (_deviceState.NetworkState.NICCardState.Count > 1)
            {
                textBoxIpAddress.Text = _deviceState.NetworkState.NICCardState[1].IpAddress;
                textBoxSubnetMask.Text = _deviceState.NetworkState.NICCardState[1].SubnetMask;
                textBoxGateway.Text = _deviceState.NetworkState.NICCardState[1].Gateway;
                ConfigUtilities.SetValue(checkBoxRearDhcp, _deviceState.NetworkState.NICCardState[1].EnableDHCP);
                // Setting the rear DNS boxes also fills the service-port DNS boxes through the
                // TextChanged handlers.
                textBoxDnsServer1.Text = _deviceState.NetworkState.NICCardState[1].DnsServer1;
                textBoxDnsServer2.Text = _deviceState.NetworkState.NICCardState[1].DnsServer2;

                comboBoxRearNicType.SelectedValue =
                    (NetworkNICTypesEnum) _deviceState.NetworkState.NICCardState[1].NicInterface.Value;
            }

            if (_deviceState.NetworkState.NICCardState.Count > 2)
            {                
                textBoxCameraIpAddress.Text = _deviceState.NetworkState.NICCardState[2].IpAddress;
                textBoxCameraSubnetMask.Text = _deviceState.NetworkState.NICCardState[2].SubnetMask;
                textBoxCameraGateway.Text = _deviceState.NetworkState.NICCardState[2].Gateway;
            }

            // The discovery type is selected before UpdateDiscoverServerControls runs, because
            // that method decides visibility from SelectedValue.
            comboBoxDiscoveryServerType.SelectedValue =
                (MV7000AlarmServerType)_deviceState.NetworkStateMv.DiscoveryServiceMode.Value;
            textBoxDiscoveryServerIp.Text  = _deviceState.NetworkStateMv.DiscoveryServerIpAddress;
            textBoxDiscoveryServerName.Text = _deviceState.NetworkStateMv.DiscoveryServerName;
            // Called explicitly because setting SelectedValue from code does not raise
            // SelectionChangeCommitted.
            UpdateDiscoverServerControls();
            // A null port leaves the control's previous value. A stored value outside 0..65535
            // would make NumericUpDown throw, because the designer limits it to that range.
            if (_deviceState.NetworkStateMv.DiscoveryPort != null)
            {
                numericUpDownDiscoveryServerPort.Value =
                    _deviceState.NetworkStateMv.DiscoveryPort.Value;
            }
            if (_deviceState.NetworkStateMv.DiscoveryPollingTime != null)
            {
                numericUpDownDiscoveryServerTime.Value =
                    _deviceState.NetworkStateMv.DiscoveryPollingTime.Value;
            }
            // Each radio button is set from its own comparison. A stored value that is neither
            // choice leaves both buttons unchecked.
            radioButtonRearEthernet.Checked =
                _deviceState.NetworkStateMv.DiscoveryNetworkType ==
                MV7000NetworkAlarmServerReturnAddress.RearEthernet;
            radioButtonWireless.Checked =
                _deviceState.NetworkStateMv.DiscoveryNetworkType ==
                MV7000NetworkAlarmServerReturnAddress.Wireless;

            // A null value keeps the checkbox's previous state. On the first load that is the
            // designer default, unchecked.
            if (_deviceState.NetworkStateMv.CellularDiscoveryEnabled != null)
            {
                checkBoxxCellularDiscoveryServerEnabled.Checked =
                    _deviceState.NetworkStateMv.CellularDiscoveryEnabled.Value;
            }
            textBoxCellularDiscoveryServerIp.Text = _deviceState.NetworkStateMv.CellularDiscoveryServerIpAddress;
            if (_deviceState.NetworkStateMv.CellularDiscoveryPort != null)
            {
                numericUpDownCellularDiscoveryServerPort.Value =
                    _deviceState.NetworkStateMv.CellularDiscoveryPort.Value;
            }
            if (_deviceState.NetworkStateMv.CellularDiscoveryPollingTime != null)
            {
                numericUpDownCellularDiscoveryServerPollingTime.Value =
                    _deviceState.NetworkStateMv.CellularDiscoveryPollingTime.Value;
            }
            textBoxCellularDiscoveryServerReturnAddress.Text =
                _deviceState.NetworkStateMv.CellularDiscoveryReturnAddress;
        }

        public void SaveData()
        {
            // Without this guard, a panel that was never shown would overwrite the state with
            // empty designer values.
            if (!_isloaded)
            {
                return;
            }

            if (_deviceState.NetworkState.NICCardState.Count > 1)
            {
                _deviceState.NetworkState.NICCardState[1].IpAddress = textBoxIpAddress.Text.Trim();
                _deviceState.NetworkState.NICCardState[1].SubnetMask = textBoxSubnetMask.Text.Trim();
                _deviceState.NetworkState.NICCardState[1].Gateway = textBoxGateway.Text.Trim();
                _deviceState.NetworkState.NICCardState[1].DnsServer1 = textBoxDnsServer1.Text;
                _deviceState.NetworkState.NICCardState[1].DnsServer2 = textBoxDnsServer2.Text;
                _deviceState.NetworkState.NICCardState[1].EnableDHCP = ConfigUtilities.GetValue(checkBoxRearDhcp);
            }

            if (_deviceState.NetworkState.NICCardState.Count > 2)
            {
                _deviceState.NetworkState.NICCardState[2].IpAddress = textBoxCameraIpAddress.Text.Trim();
                _deviceState.NetworkState.NICCardState[2].SubnetMask = textBoxCameraSubnetMask.Text.Trim();
                _deviceState.NetworkState.NICCardState[2].Gateway = textBoxCameraGateway.Text.Trim();
            }

            // This reverses the cast in LoadData: SelectedValue is unboxed as the enum and then
            // stored as its integer.
            _deviceState.NetworkStateMv.DiscoveryServiceMode =
                (int) ((MV7000AlarmServerType)comboBoxDiscoveryServerType.SelectedValue);

            _deviceState.NetworkStateMv.DiscoveryServerIpAddress = textBoxDiscoveryServerIp.Text;
            _deviceState.NetworkStateMv.DiscoveryServerName = textBoxDiscoveryServerName.Text;
            // The NumericUpDown decimal is truncated to int. The designer caps it at 65535, so the
            // value always fits.
            _deviceState.NetworkStateMv.DiscoveryPort = (int) numericUpDownDiscoveryServerPort.Value;
            // If neither radio button is checked, DiscoveryNetworkType keeps its previous value.
            // If the wireless button is checked, it is written last.
            if (radioButtonRearEthernet.Checked)
            {
                _deviceState.NetworkStateMv.DiscoveryNetworkType =
                    MV7000NetworkAlarmServerReturnAddress.RearEthernet;
            }
            if (radioButtonWireless.Checked)
            {
                _deviceState.NetworkStateMv.DiscoveryNetworkType =
                    MV7000NetworkAlarmServerReturnAddress.Wireless;
            }
            // The cellular fields are saved whether or not the enabled box is checked, so turning
            // it off keeps the address and port.
            _deviceState.NetworkStateMv.CellularDiscoveryEnabled = checkBoxxCellularDiscoveryServerEnabled.Checked;
            _deviceState.NetworkStateMv.CellularDiscoveryServerIpAddress =
                textBoxCellularDiscoveryServerIp.Text.Trim();
            _deviceState.NetworkStateMv.CellularDiscoveryPort =
                (int)numericUpDownCellularDiscoveryServerPort.Value;
            _deviceState.NetworkStateMv.CellularDiscoveryReturnAddress =
                textBoxCellularDiscoveryServerReturnAddress.Text.Trim();

        }
        
        /// <summary>
        /// The server IP and server name controls sit at the same position in the designer. Exactly
        /// one pair is shown: the IP pair when the type is IpAddress, and the name pair for every
        /// other type.
        /// </summary>
        private void UpdateDiscoverServerControls()
        {
            if (((MV7000AlarmServerType)comboBoxDiscoveryServerType.SelectedValue) == MV7000AlarmServerType.IpAddress)
            {
                labelDiscoveryServerIp.Visible = true;
                textBoxDiscoveryServerIp.Visible = true;
                labelDiscoveryServerName.Visible = false;
                textBoxDiscoveryServerName.Visible = false;
            }
            else
            {
                labelDiscoveryServerIp.Visible = false;
                textBoxDiscoveryServerIp.Visible = false;
                labelDiscoveryServerName.Visible = true;
                textBoxDiscoveryServerName.Visible = true;
            }
        }
        #endregion Methods

        #region Validations

        /// <summary>
        /// Validate The IP Address
        /// </summary>
        private bool IsValidIPAddress()
        {
            // Runs every check without stopping at the first failure, so each bad field gets its
            // own error icon. For example, a bad rear IP plus a bad camera gateway gives
            // countErrors = 2 and a false result.
            var countErrors = 0;
            string errorMessage;

            if (!DataValidation.IsValidIpAddress(textBoxIpAddress.Text.Trim(), out errorMessage, false))
            {
                errorProvider.SetError(textBoxIpAddress, errorMessage);
                countErrors++;
            }

            if (!DataValidation.IsValidIpAddress(textBoxSubnetMask.Text.Trim(), out errorMessage, false))
            {
                errorProvider.SetError(textBoxSubnetMask, errorMessage);
                countErrors++;
            }

            if (!DataValidation.IsValidIpAddress(textBoxGateway.Text.Trim(), out errorMessage, false))
            {
                errorProvider.SetError(textBoxGateway, errorMessage);
                countErrors++;
            }

            if (!DataValidation.IsValidIpAddress(textBoxCameraIpAddress.Text.Trim(), out errorMessage, false))
                {
                    errorProvider.SetError(textBoxCameraIpAddress, errorMessage);
                    countErrors++;
                }  
                
                if (!DataValidation.IsValidIpAddress(textBoxCameraSubnetMask.Text.Trim(), out errorMessage, false))
                {
                    errorProvider.SetError(textBoxCameraSubnetMask, errorMessage);
                    countErrors++;
                }   
                
                if (!DataValidation.IsValidIpAddress(textBoxCameraGateway.Text.Trim(), out errorMessage, false))
                {
                    errorProvider.SetError(textBoxCameraGateway, errorMessage);
                    countErrors++;
                }

            // The server IP is checked only when the IP type is selected, which matches the
            // field's visibility. With a name type, a stale IP in the hidden box cannot block
            // saving.
            if (((MV7000AlarmServerType)comboBoxDiscoveryServerType.SelectedValue) == MV7000AlarmServerType.IpAddress &&
                !DataValidation.IsValidIpAddress(textBoxDiscoveryServerIp.Text.Trim(), out errorMessage, false))
            {
                errorProvider.SetError(textBoxDiscoveryServerIp, errorMessage);
                countErrors++;
            }
            return countErrors == 0;
        }

        /// <summary>
        /// Validates if the user entered the right values
        /// </summary>
        public bool IsValidData()
        {
            // A panel that was never loaded has nothing to check, so it never blocks the host.
            if (!_isloaded)
            {
                return true;
            }

            var check = true;
            // Clears the marks from the previous check first. Otherwise a field the user has since
            // corrected would keep its error icon.
            errorProvider.Clear();

            if (!IsValidIPAddress())
                check = false;

            return check;
        }

        #endregion Validations

        /// <summary>
        /// The dialog gets the same working state. Its SaveData runs only on OK, so Cancel leaves
        /// _deviceState as it was.
        /// </summary>
        private void buttonWirelessSettings_Click(object sender, EventArgs e)
        {
            var wirelessSettings = new Mv7000DeviceConfigurationWirelessSettings(_deviceState);
            wirelessSettings.LoadData();

            if (wirelessSettings.ShowDialog() == DialogResult.OK)
            {
                wirelessSettings.SaveData();
            }
        }

        /// <summary>
        /// Same pattern as the wireless dialog: load from the shared state, show modally, and save
        /// only when the result is OK.
        /// </summary>
        private void buttonTransLimit_Click(object sender, EventArgs e)
        {
            var trans = new Mv7000DeviceConfigurationNetworkTransmitLimits(_deviceState);

            trans.LoadData();
            if (trans.ShowDialog() == DialogResult.OK)
            {
                trans.SaveData();
            }
        }

        /// <summary>
        /// The rear and service-port DHCP boxes mirror each other. CheckedChanged fires only on a
        /// real change, so the mirroring stops after one step. For example, the user checks the
        /// rear box, the service box becomes checked, its handler sets the rear box to true (no
        /// change, no event), and both sets of address boxes are disabled.
        /// </summary>
        private void checkBoxRearDhcp_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxServicePortDhcp.Checked = checkBoxRearDhcp.Checked;
            ChangeIPControls(!checkBoxRearDhcp.Checked);
        }

        /// <summary>
        /// Mirror of checkBoxRearDhcp_CheckedChanged with the roles swapped. Together they keep
        /// both boxes equal.
        /// </summary>
        private void checkBoxServicePortDhcp_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxRearDhcp.Checked = checkBoxServicePortDhcp.Checked;
            ChangeIPControls(!checkBoxServicePortDhcp.Checked);
        }

        /// <summary>
        /// The callers pass false when DHCP is on, so manual IP, mask and gateway entry is locked
        /// for the rear LAN and the service port together. The camera boxes are not affected.
        /// </summary>
        protected void ChangeIPControls(bool enable)
        {
            textBoxGateway.Enabled = enable;
            textBoxIpAddress.Enabled = enable;
            textBoxSubnetMask.Enabled = enable;

            textBoxServicePortGateway.Enabled = enable;
            textBoxServicePortIpAddress.Enabled = enable;
            textBoxServicePortSubnetMask.Enabled = enable;
        }

        /// <summary>
        /// Shares the working state with the DDNS dialog, which is loaded and then shown modally.
        /// This handler does nothing with the dialog's result.
        /// </summary>
        private void buttonDdns_Click(object sender, EventArgs e)
        {
            var ddrnsForm = new Mv7000DeviceConfigurationNetworkDdns(_deviceState);
            ddrnsForm.LoadData();
            ddrnsForm.ShowDialog();
        }

        /// <summary>
        /// The service-port DNS boxes are disabled in the designer. They only display whatever the
        /// rear LAN DNS boxes hold.
        /// </summary>
        private void textBoxDnsServer1_TextChanged(object sender, EventArgs e)
        {
            textBoxServicePortDnsServer1.Text = textBoxDnsServer1.Text;
        }

        private void textBoxDnsServer2_TextChanged(object sender, EventArgs e)
        {
            textBoxServicePortDnsServer2.Text = textBoxDnsServer2.Text;
        }

        /// <summary>
        /// SelectionChangeCommitted is raised only by user changes, so this handler covers the
        /// user's choice and LoadData covers loads.
        /// </summary>
        private void comboBoxDiscoveryServerType_SelectionChangeCommitted(object sender,
                                                                               EventArgs e)
        {
            UpdateDiscoverServerControls();
        }

        #region Reset Network

        /// <summary>
        /// Asks for confirmation first. Any answer other than Cancel restores the initial network,
        /// discovery, wireless and transmission-limit sections into the shared state.
        /// </summary>
        private void buttonResetNetwork_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset),
                                CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }
            // Each section is restored from the matching section of the initial snapshot. Because
            // the sub-dialogs edit these same sections, their saved changes are undone too.
            _deviceState.NetworkState.Copy(_initialDeviceState.NetworkState);
            _deviceState.NetworkStateMv.Copy(_initialDeviceState.NetworkStateMv);
            _deviceState.Wireless.Copy(_initialDeviceState.Wireless);
            _deviceState.NetworkTransLimits.Copy(_initialDeviceState.NetworkTransLimits);
            // Refreshes the controls from the restored state. Errors are cleared afterwards so
            // that icons from the old values do not remain.
            LoadData();
            errorProvider.Clear();
        }
        #endregion Reset Network

        #region Designer

        /// <summary>
        /// Holds components that are not controls. The error provider is created with this
        /// container, so it is disposed through it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxLanDiscoveryServer;

        private TextBox textBoxDiscoveryServerName;
        private Label labelDiscoveryServerName;
        private RadioButton radioButtonRearEthernet;
        private RadioButton radioButtonWireless;
        private Label labelDiscoveryreturnAddress;
        private NumericUpDown numericUpDownDiscoveryServerPort;
        private Label labelDiscoveryServerPort;
        private Label labelDiscoveryServerPollingTime;
        private TextBox textBoxDiscoveryServerIp;
        private Label labelDiscoveryServerIp;
        private TextBox textBoxServicePortDnsServer2;
        private TextBox textBoxServicePortDnsServer1;
        private TextBox textBoxServicePortGateway;
        private TextBox textBoxServicePortSubnetMask;
        private TextBox textBoxServicePortIpAddress;
        private Label labelFrontSubnetMask;
        private TextBox textBoxDnsServer2;
        private Label labelFrontIpAddress;
        private Button buttonWirelessSettings;
        private TextBox textBoxDnsServer1;
        private Label labelFrontGateway;
        private TextBox textBoxGateway;
        private Label labelFrontDnsServer2;
        private Label labelFrontDnsServer1;
        private TextBox textBoxSubnetMask;
        private TextBox textBoxIpAddress;
        private Label labelRearNicType;
        private Label labelRearDnsServer2;
        private GroupBox groupBoxServicePort;
        private ErrorProvider errorProvider;
        private GroupBox groupBoxLan;
        private Label labelRearDnsServer1;
        private Label labelRearGateway;
        private Label labelRearSubnetMask;
        private Label labelRearIpAddress;
        private NumericUpDown numericUpDownDiscoveryServerTime;
        private CheckBox checkBoxServicePortDhcp;
        private GroupBox groupBoxDiscovery;
        private GroupBox groupBox1;
        private CheckBox checkBoxRearDhcp;
        private Button buttonTransLimit;
        private ComboBox comboBoxRearNicType;
        private ComboBox comboBoxServicePortNicType;
        private Label labelSPortNicType;
        private GroupBox groupBox2;
        private GroupBox groupBoxCellularDiscoveryServer;
        private NumericUpDown numericUpDownCellularDiscoveryServerPollingTime;
        private TextBox textBoxCellularDiscoveryServerReturnAddress;
        private Label labelCellularDiscoveryServerReturnAddress;
        private NumericUpDown numericUpDownCellularDiscoveryServerPort;
        private Label labelCellularDiscoveryServerPort;
        private Label labelCellularDiscoveryServerPollingTime;
        private TextBox textBoxCellularDiscoveryServerIp;
        private Label labelCellularDiscoveryServerIp;
        private CheckBox checkBoxxCellularDiscoveryServerEnabled;
        private TextBox textBox1;
        private Label labelFrontHttpsPort;
        private TextBox textBoxHttpsPort;
        private Label labelHttpsPort;
        private GroupBox groupBoxCamera;
        private TextBox textBoxCameraHttpsPort;
        private Label labelCameraHttpsPort;
        private CheckBox checkBoxCameraDhcp;
        private TextBox textBoxCameraDnsServer2;
        private TextBox textBoxCameraDnsServer1;
        private TextBox textBoxCameraGateway;
        private TextBox textBoxCameraSubnetMask;
        private TextBox textBoxCameraIpAddress;
        private Label labelCameraDnsServer2;
        private Label labelCameraDnsServer1;
        private Label labelCameraGateway;
        private Label labelCameraSubnetMask;
        private Label labelCameraIpAddress;
        private ComboBox comboBoxDiscoveryServerType;
        private Label labelDiscoveryServerType;
        private ComboBox comboBoxRearLanMaxBitrate;
        private Label labelRearLanMaxBitrate;
        private ComboBox comboBoxFrontMaxBitrate;
        private Label labelFrontMaxBitrate;
        private ComboBox comboBoxCameraMaxBitrate;
        private Label labelCameraMaxBitrate;
        private Button buttonResetNetwork;

        /// <summary>
        /// The container is disposed only on an explicit Dispose call, not from a finalizer, and
        /// then the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the Load, click, CheckedChanged, TextChanged
        /// and SelectionChangeCommitted handlers. It also sets the fixed state: the service-port
        /// group and the polling-time spinners are disabled, the NIC-type rows are hidden, the
        /// HTTPS port boxes are disabled with fixed text, and the port and polling spinners are
        /// capped at 65535.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxLanDiscoveryServer = new System.Windows.Forms.GroupBox();
            this.comboBoxDiscoveryServerType = new System.Windows.Forms.ComboBox();
            this.labelDiscoveryServerType = new System.Windows.Forms.Label();
            this.numericUpDownDiscoveryServerTime = new System.Windows.Forms.NumericUpDown();
            this.textBoxDiscoveryServerName = new System.Windows.Forms.TextBox();
            this.labelDiscoveryServerName = new System.Windows.Forms.Label();
            this.radioButtonRearEthernet = new System.Windows.Forms.RadioButton();
            this.radioButtonWireless = new System.Windows.Forms.RadioButton();
            this.labelDiscoveryreturnAddress = new System.Windows.Forms.Label();
            this.numericUpDownDiscoveryServerPort = new System.Windows.Forms.NumericUpDown();
            this.labelDiscoveryServerPort = new System.Windows.Forms.Label();
            this.labelDiscoveryServerPollingTime = new System.Windows.Forms.Label();
            this.textBoxDiscoveryServerIp = new System.Windows.Forms.TextBox();
            this.labelDiscoveryServerIp = new System.Windows.Forms.Label();
            this.textBoxServicePortDnsServer2 = new System.Windows.Forms.TextBox();
            this.textBoxServicePortDnsServer1 = new System.Windows.Forms.TextBox();
            this.textBoxServicePortGateway = new System.Windows.Forms.TextBox();
            this.textBoxServicePortSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxServicePortIpAddress = new System.Windows.Forms.TextBox();
            this.labelFrontSubnetMask = new System.Windows.Forms.Label();
            this.textBoxDnsServer2 = new System.Windows.Forms.TextBox();
            this.labelFrontIpAddress = new System.Windows.Forms.Label();
            this.buttonWirelessSettings = new System.Windows.Forms.Button();
            this.textBoxDnsServer1 = new System.Windows.Forms.TextBox();
            this.labelFrontGateway = new System.Windows.Forms.Label();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.labelFrontDnsServer2 = new System.Windows.Forms.Label();
            this.labelFrontDnsServer1 = new System.Windows.Forms.Label();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelRearNicType = new System.Windows.Forms.Label();
            this.labelRearDnsServer2 = new System.Windows.Forms.Label();
            this.groupBoxServicePort = new System.Windows.Forms.GroupBox();
            this.comboBoxFrontMaxBitrate = new System.Windows.Forms.ComboBox();
            this.labelFrontMaxBitrate = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelFrontHttpsPort = new System.Windows.Forms.Label();
            this.checkBoxServicePortDhcp = new System.Windows.Forms.CheckBox();
            this.comboBoxServicePortNicType = new System.Windows.Forms.ComboBox();
            this.labelSPortNicType = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelRearDnsServer1 = new System.Windows.Forms.Label();
            this.groupBoxLan = new System.Windows.Forms.GroupBox();
            this.comboBoxRearLanMaxBitrate = new System.Windows.Forms.ComboBox();
            this.labelRearLanMaxBitrate = new System.Windows.Forms.Label();
            this.textBoxHttpsPort = new System.Windows.Forms.TextBox();
            this.labelHttpsPort = new System.Windows.Forms.Label();
            this.comboBoxRearNicType = new System.Windows.Forms.ComboBox();
            this.checkBoxRearDhcp = new System.Windows.Forms.CheckBox();
            this.labelRearGateway = new System.Windows.Forms.Label();
            this.labelRearSubnetMask = new System.Windows.Forms.Label();
            this.labelRearIpAddress = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBoxCamera = new System.Windows.Forms.GroupBox();
            this.comboBoxCameraMaxBitrate = new System.Windows.Forms.ComboBox();
            this.labelCameraMaxBitrate = new System.Windows.Forms.Label();
            this.textBoxCameraHttpsPort = new System.Windows.Forms.TextBox();
            this.labelCameraHttpsPort = new System.Windows.Forms.Label();
            this.checkBoxCameraDhcp = new System.Windows.Forms.CheckBox();
            this.textBoxCameraDnsServer2 = new System.Windows.Forms.TextBox();
            this.textBoxCameraDnsServer1 = new System.Windows.Forms.TextBox();
            this.textBoxCameraGateway = new System.Windows.Forms.TextBox();
            this.textBoxCameraSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxCameraIpAddress = new System.Windows.Forms.TextBox();
            this.labelCameraDnsServer2 = new System.Windows.Forms.Label();
            this.labelCameraDnsServer1 = new System.Windows.Forms.Label();
            this.labelCameraGateway = new System.Windows.Forms.Label();
            this.labelCameraSubnetMask = new System.Windows.Forms.Label();
            this.labelCameraIpAddress = new System.Windows.Forms.Label();
            this.groupBoxDiscovery = new System.Windows.Forms.GroupBox();
            this.groupBoxCellularDiscoveryServer = new System.Windows.Forms.GroupBox();
            this.checkBoxxCellularDiscoveryServerEnabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownCellularDiscoveryServerPollingTime = new System.Windows.Forms.NumericUpDown();
            this.textBoxCellularDiscoveryServerReturnAddress = new System.Windows.Forms.TextBox();
            this.labelCellularDiscoveryServerReturnAddress = new System.Windows.Forms.Label();
            this.numericUpDownCellularDiscoveryServerPort = new System.Windows.Forms.NumericUpDown();
            this.labelCellularDiscoveryServerPort = new System.Windows.Forms.Label();
            this.labelCellularDiscoveryServerPollingTime = new System.Windows.Forms.Label();
            this.textBoxCellularDiscoveryServerIp = new System.Windows.Forms.TextBox();
            this.labelCellularDiscoveryServerIp = new System.Windows.Forms.Label();
            this.buttonTransLimit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonResetNetwork = new System.Windows.Forms.Button();
            this.groupBoxLanDiscoveryServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiscoveryServerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiscoveryServerPort)).BeginInit();
            this.groupBoxServicePort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxLan.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxCamera.SuspendLayout();
            this.groupBoxDiscovery.SuspendLayout();
            this.groupBoxCellularDiscoveryServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellularDiscoveryServerPollingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellularDiscoveryServerPort)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLanDiscoveryServer
            // 
            this.groupBoxLanDiscoveryServer.Controls.Add(this.comboBoxDiscoveryServerType);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.labelDiscoveryServerType);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.numericUpDownDiscoveryServerTime);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.textBoxDiscoveryServerName);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.labelDiscoveryServerName);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.radioButtonRearEthernet);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.radioButtonWireless);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.labelDiscoveryreturnAddress);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.numericUpDownDiscoveryServerPort);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.labelDiscoveryServerPort);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.labelDiscoveryServerPollingTime);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.textBoxDiscoveryServerIp);
            this.groupBoxLanDiscoveryServer.Controls.Add(this.labelDiscoveryServerIp);
            this.groupBoxLanDiscoveryServer.Location = new System.Drawing.Point(6, 19);
            this.groupBoxLanDiscoveryServer.Name = "groupBoxLanDiscoveryServer";
            this.groupBoxLanDiscoveryServer.Size = new System.Drawing.Size(294, 213);
            this.groupBoxLanDiscoveryServer.TabIndex = 15;
            this.groupBoxLanDiscoveryServer.TabStop = false;
            this.groupBoxLanDiscoveryServer.Text = "LAN Discovery Server";
            // 
            // comboBoxDiscoveryServerType
            // 
            this.comboBoxDiscoveryServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiscoveryServerType.FormattingEnabled = true;
            this.comboBoxDiscoveryServerType.Location = new System.Drawing.Point(162, 19);
            this.comboBoxDiscoveryServerType.Name = "comboBoxDiscoveryServerType";
            this.comboBoxDiscoveryServerType.Size = new System.Drawing.Size(112, 21);
            this.comboBoxDiscoveryServerType.TabIndex = 91;
            this.comboBoxDiscoveryServerType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDiscoveryServerType_SelectionChangeCommitted);
            // 
            // labelDiscoveryServerType
            // 
            this.labelDiscoveryServerType.AutoEllipsis = true;
            this.labelDiscoveryServerType.Location = new System.Drawing.Point(10, 23);
            this.labelDiscoveryServerType.Name = "labelDiscoveryServerType";
            this.labelDiscoveryServerType.Size = new System.Drawing.Size(146, 13);
            this.labelDiscoveryServerType.TabIndex = 90;
            this.labelDiscoveryServerType.Text = "Server Type:";
            // 
            // numericUpDownDiscoveryServerTime
            // 
            this.numericUpDownDiscoveryServerTime.Enabled = false;
            this.numericUpDownDiscoveryServerTime.Location = new System.Drawing.Point(162, 109);
            this.numericUpDownDiscoveryServerTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDiscoveryServerTime.Name = "numericUpDownDiscoveryServerTime";
            this.numericUpDownDiscoveryServerTime.Size = new System.Drawing.Size(112, 20);
            this.numericUpDownDiscoveryServerTime.TabIndex = 18;
            // 
            // textBoxDiscoveryServerName
            // 
            this.textBoxDiscoveryServerName.Location = new System.Drawing.Point(162, 46);
            this.textBoxDiscoveryServerName.Name = "textBoxDiscoveryServerName";
            this.textBoxDiscoveryServerName.Size = new System.Drawing.Size(112, 20);
            this.textBoxDiscoveryServerName.TabIndex = 17;
            // 
            // labelDiscoveryServerName
            // 
            this.labelDiscoveryServerName.AutoEllipsis = true;
            this.labelDiscoveryServerName.Location = new System.Drawing.Point(10, 50);
            this.labelDiscoveryServerName.Name = "labelDiscoveryServerName";
            this.labelDiscoveryServerName.Size = new System.Drawing.Size(111, 13);
            this.labelDiscoveryServerName.TabIndex = 16;
            this.labelDiscoveryServerName.Text = "Server Name:";
            // 
            // radioButtonRearEthernet
            // 
            this.radioButtonRearEthernet.AutoSize = true;
            this.radioButtonRearEthernet.Location = new System.Drawing.Point(153, 154);
            this.radioButtonRearEthernet.Name = "radioButtonRearEthernet";
            this.radioButtonRearEthernet.Size = new System.Drawing.Size(91, 17);
            this.radioButtonRearEthernet.TabIndex = 14;
            this.radioButtonRearEthernet.TabStop = true;
            this.radioButtonRearEthernet.Text = "Rear Ethernet";
            this.radioButtonRearEthernet.UseVisualStyleBackColor = true;
            // 
            // radioButtonWireless
            // 
            this.radioButtonWireless.AutoSize = true;
            this.radioButtonWireless.Location = new System.Drawing.Point(31, 154);
            this.radioButtonWireless.Name = "radioButtonWireless";
            this.radioButtonWireless.Size = new System.Drawing.Size(65, 17);
            this.radioButtonWireless.TabIndex = 13;
            this.radioButtonWireless.TabStop = true;
            this.radioButtonWireless.Text = "Wireless";
            this.radioButtonWireless.UseVisualStyleBackColor = true;
            // 
            // labelDiscoveryreturnAddress
            // 
            this.labelDiscoveryreturnAddress.AutoEllipsis = true;
            this.labelDiscoveryreturnAddress.Location = new System.Drawing.Point(10, 136);
            this.labelDiscoveryreturnAddress.Name = "labelDiscoveryreturnAddress";
            this.labelDiscoveryreturnAddress.Size = new System.Drawing.Size(264, 13);
            this.labelDiscoveryreturnAddress.TabIndex = 12;
            this.labelDiscoveryreturnAddress.Text = "Discovery return address:";
            // 
            // numericUpDownDiscoveryServerPort
            // 
            this.numericUpDownDiscoveryServerPort.Location = new System.Drawing.Point(162, 78);
            this.numericUpDownDiscoveryServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDiscoveryServerPort.Name = "numericUpDownDiscoveryServerPort";
            this.numericUpDownDiscoveryServerPort.Size = new System.Drawing.Size(112, 20);
            this.numericUpDownDiscoveryServerPort.TabIndex = 9;
            // 
            // labelDiscoveryServerPort
            // 
            this.labelDiscoveryServerPort.AutoEllipsis = true;
            this.labelDiscoveryServerPort.Location = new System.Drawing.Point(10, 82);
            this.labelDiscoveryServerPort.Name = "labelDiscoveryServerPort";
            this.labelDiscoveryServerPort.Size = new System.Drawing.Size(111, 13);
            this.labelDiscoveryServerPort.TabIndex = 8;
            this.labelDiscoveryServerPort.Text = "Port:";
            // 
            // labelDiscoveryServerPollingTime
            // 
            this.labelDiscoveryServerPollingTime.AutoEllipsis = true;
            this.labelDiscoveryServerPollingTime.Location = new System.Drawing.Point(10, 114);
            this.labelDiscoveryServerPollingTime.Name = "labelDiscoveryServerPollingTime";
            this.labelDiscoveryServerPollingTime.Size = new System.Drawing.Size(111, 13);
            this.labelDiscoveryServerPollingTime.TabIndex = 7;
            this.labelDiscoveryServerPollingTime.Text = "Polling Time: (Secs)";
            // 
            // textBoxDiscoveryServerIp
            // 
            this.textBoxDiscoveryServerIp.Location = new System.Drawing.Point(162, 46);
            this.textBoxDiscoveryServerIp.MaxLength = 16;
            this.textBoxDiscoveryServerIp.Name = "textBoxDiscoveryServerIp";
            this.textBoxDiscoveryServerIp.Size = new System.Drawing.Size(112, 20);
            this.textBoxDiscoveryServerIp.TabIndex = 8;
            // 
            // labelDiscoveryServerIp
            // 
            this.labelDiscoveryServerIp.AutoEllipsis = true;
            this.labelDiscoveryServerIp.Location = new System.Drawing.Point(10, 50);
            this.labelDiscoveryServerIp.Name = "labelDiscoveryServerIp";
            this.labelDiscoveryServerIp.Size = new System.Drawing.Size(111, 13);
            this.labelDiscoveryServerIp.TabIndex = 0;
            this.labelDiscoveryServerIp.Text = "Server IP:";
            // 
            // textBoxServicePortDnsServer2
            // 
            this.textBoxServicePortDnsServer2.Enabled = false;
            this.textBoxServicePortDnsServer2.Location = new System.Drawing.Point(92, 176);
            this.textBoxServicePortDnsServer2.MaxLength = 16;
            this.textBoxServicePortDnsServer2.Name = "textBoxServicePortDnsServer2";
            this.textBoxServicePortDnsServer2.Size = new System.Drawing.Size(112, 20);
            this.textBoxServicePortDnsServer2.TabIndex = 16;
            this.textBoxServicePortDnsServer2.Text = "0.0.0.0";
            // 
            // textBoxServicePortDnsServer1
            // 
            this.textBoxServicePortDnsServer1.Enabled = false;
            this.textBoxServicePortDnsServer1.Location = new System.Drawing.Point(92, 148);
            this.textBoxServicePortDnsServer1.MaxLength = 16;
            this.textBoxServicePortDnsServer1.Name = "textBoxServicePortDnsServer1";
            this.textBoxServicePortDnsServer1.Size = new System.Drawing.Size(112, 20);
            this.textBoxServicePortDnsServer1.TabIndex = 15;
            this.textBoxServicePortDnsServer1.Text = "0.0.0.0";
            // 
            // textBoxServicePortGateway
            // 
            this.textBoxServicePortGateway.Location = new System.Drawing.Point(92, 120);
            this.textBoxServicePortGateway.MaxLength = 16;
            this.textBoxServicePortGateway.Name = "textBoxServicePortGateway";
            this.textBoxServicePortGateway.Size = new System.Drawing.Size(112, 20);
            this.textBoxServicePortGateway.TabIndex = 14;
            // 
            // textBoxServicePortSubnetMask
            // 
            this.textBoxServicePortSubnetMask.Location = new System.Drawing.Point(92, 92);
            this.textBoxServicePortSubnetMask.MaxLength = 16;
            this.textBoxServicePortSubnetMask.Name = "textBoxServicePortSubnetMask";
            this.textBoxServicePortSubnetMask.Size = new System.Drawing.Size(112, 20);
            this.textBoxServicePortSubnetMask.TabIndex = 13;
            // 
            // textBoxServicePortIpAddress
            // 
            this.textBoxServicePortIpAddress.Location = new System.Drawing.Point(92, 64);
            this.textBoxServicePortIpAddress.MaxLength = 16;
            this.textBoxServicePortIpAddress.Name = "textBoxServicePortIpAddress";
            this.textBoxServicePortIpAddress.Size = new System.Drawing.Size(112, 20);
            this.textBoxServicePortIpAddress.TabIndex = 12;
            // 
            // labelFrontSubnetMask
            // 
            this.labelFrontSubnetMask.AutoEllipsis = true;
            this.labelFrontSubnetMask.Location = new System.Drawing.Point(6, 95);
            this.labelFrontSubnetMask.Name = "labelFrontSubnetMask";
            this.labelFrontSubnetMask.Size = new System.Drawing.Size(82, 13);
            this.labelFrontSubnetMask.TabIndex = 1;
            this.labelFrontSubnetMask.Text = "Subnet Mask:";
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Location = new System.Drawing.Point(100, 176);
            this.textBoxDnsServer2.MaxLength = 16;
            this.textBoxDnsServer2.Name = "textBoxDnsServer2";
            this.textBoxDnsServer2.Size = new System.Drawing.Size(112, 20);
            this.textBoxDnsServer2.TabIndex = 6;
            this.textBoxDnsServer2.TextChanged += new System.EventHandler(this.textBoxDnsServer2_TextChanged);
            // 
            // labelFrontIpAddress
            // 
            this.labelFrontIpAddress.AutoEllipsis = true;
            this.labelFrontIpAddress.Location = new System.Drawing.Point(6, 67);
            this.labelFrontIpAddress.Name = "labelFrontIpAddress";
            this.labelFrontIpAddress.Size = new System.Drawing.Size(82, 13);
            this.labelFrontIpAddress.TabIndex = 0;
            this.labelFrontIpAddress.Text = "IP Address:";
            // 
            // buttonWirelessSettings
            // 
            this.buttonWirelessSettings.Location = new System.Drawing.Point(137, 19);
            this.buttonWirelessSettings.Name = "buttonWirelessSettings";
            this.buttonWirelessSettings.Size = new System.Drawing.Size(117, 23);
            this.buttonWirelessSettings.TabIndex = 17;
            this.buttonWirelessSettings.Text = "WiFi";
            this.buttonWirelessSettings.UseVisualStyleBackColor = true;
            this.buttonWirelessSettings.Click += new System.EventHandler(this.buttonWirelessSettings_Click);
            // 
            // textBoxDnsServer1
            // 
            this.textBoxDnsServer1.Location = new System.Drawing.Point(100, 148);
            this.textBoxDnsServer1.MaxLength = 16;
            this.textBoxDnsServer1.Name = "textBoxDnsServer1";
            this.textBoxDnsServer1.Size = new System.Drawing.Size(112, 20);
            this.textBoxDnsServer1.TabIndex = 5;
            this.textBoxDnsServer1.TextChanged += new System.EventHandler(this.textBoxDnsServer1_TextChanged);
            // 
            // labelFrontGateway
            // 
            this.labelFrontGateway.AutoEllipsis = true;
            this.labelFrontGateway.Location = new System.Drawing.Point(6, 124);
            this.labelFrontGateway.Name = "labelFrontGateway";
            this.labelFrontGateway.Size = new System.Drawing.Size(82, 13);
            this.labelFrontGateway.TabIndex = 2;
            this.labelFrontGateway.Text = "Gateway:";
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Location = new System.Drawing.Point(100, 120);
            this.textBoxGateway.MaxLength = 16;
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new System.Drawing.Size(112, 20);
            this.textBoxGateway.TabIndex = 4;
            // 
            // labelFrontDnsServer2
            // 
            this.labelFrontDnsServer2.AutoEllipsis = true;
            this.labelFrontDnsServer2.Location = new System.Drawing.Point(6, 179);
            this.labelFrontDnsServer2.Name = "labelFrontDnsServer2";
            this.labelFrontDnsServer2.Size = new System.Drawing.Size(82, 13);
            this.labelFrontDnsServer2.TabIndex = 4;
            this.labelFrontDnsServer2.Text = "DNS Server 2:";
            // 
            // labelFrontDnsServer1
            // 
            this.labelFrontDnsServer1.AutoEllipsis = true;
            this.labelFrontDnsServer1.Location = new System.Drawing.Point(6, 151);
            this.labelFrontDnsServer1.Name = "labelFrontDnsServer1";
            this.labelFrontDnsServer1.Size = new System.Drawing.Size(82, 13);
            this.labelFrontDnsServer1.TabIndex = 3;
            this.labelFrontDnsServer1.Text = "DNS Server 1:";
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(100, 92);
            this.textBoxSubnetMask.MaxLength = 16;
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(112, 20);
            this.textBoxSubnetMask.TabIndex = 3;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(100, 64);
            this.textBoxIpAddress.MaxLength = 16;
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(112, 20);
            this.textBoxIpAddress.TabIndex = 2;
            // 
            // labelRearNicType
            // 
            this.labelRearNicType.AutoEllipsis = true;
            this.labelRearNicType.Location = new System.Drawing.Point(8, 14);
            this.labelRearNicType.Name = "labelRearNicType";
            this.labelRearNicType.Size = new System.Drawing.Size(86, 13);
            this.labelRearNicType.TabIndex = 5;
            this.labelRearNicType.Text = "NIC Type:";
            this.labelRearNicType.Visible = false;
            // 
            // labelRearDnsServer2
            // 
            this.labelRearDnsServer2.AutoEllipsis = true;
            this.labelRearDnsServer2.Location = new System.Drawing.Point(8, 180);
            this.labelRearDnsServer2.Name = "labelRearDnsServer2";
            this.labelRearDnsServer2.Size = new System.Drawing.Size(86, 12);
            this.labelRearDnsServer2.TabIndex = 4;
            this.labelRearDnsServer2.Text = "DNS Server 2:";
            // 
            // groupBoxServicePort
            // 
            this.groupBoxServicePort.Controls.Add(this.comboBoxFrontMaxBitrate);
            this.groupBoxServicePort.Controls.Add(this.labelFrontMaxBitrate);
            this.groupBoxServicePort.Controls.Add(this.textBox1);
            this.groupBoxServicePort.Controls.Add(this.labelFrontHttpsPort);
            this.groupBoxServicePort.Controls.Add(this.checkBoxServicePortDhcp);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortDnsServer2);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortDnsServer1);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortGateway);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortSubnetMask);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortIpAddress);
            this.groupBoxServicePort.Controls.Add(this.labelFrontDnsServer2);
            this.groupBoxServicePort.Controls.Add(this.labelFrontDnsServer1);
            this.groupBoxServicePort.Controls.Add(this.labelFrontGateway);
            this.groupBoxServicePort.Controls.Add(this.labelFrontSubnetMask);
            this.groupBoxServicePort.Controls.Add(this.labelFrontIpAddress);
            this.groupBoxServicePort.Controls.Add(this.comboBoxServicePortNicType);
            this.groupBoxServicePort.Controls.Add(this.labelSPortNicType);
            this.groupBoxServicePort.Enabled = false;
            this.groupBoxServicePort.Location = new System.Drawing.Point(487, 19);
            this.groupBoxServicePort.Name = "groupBoxServicePort";
            this.groupBoxServicePort.Size = new System.Drawing.Size(219, 299);
            this.groupBoxServicePort.TabIndex = 16;
            this.groupBoxServicePort.TabStop = false;
            this.groupBoxServicePort.Text = "Service Port";
            // 
            // comboBoxFrontMaxBitrate
            // 
            this.comboBoxFrontMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrontMaxBitrate.FormattingEnabled = true;
            this.comboBoxFrontMaxBitrate.Location = new System.Drawing.Point(94, 235);
            this.comboBoxFrontMaxBitrate.Name = "comboBoxFrontMaxBitrate";
            this.comboBoxFrontMaxBitrate.Size = new System.Drawing.Size(112, 21);
            this.comboBoxFrontMaxBitrate.TabIndex = 90;
            // 
            // labelFrontMaxBitrate
            // 
            this.labelFrontMaxBitrate.AutoEllipsis = true;
            this.labelFrontMaxBitrate.Location = new System.Drawing.Point(6, 238);
            this.labelFrontMaxBitrate.Name = "labelFrontMaxBitrate";
            this.labelFrontMaxBitrate.Size = new System.Drawing.Size(75, 13);
            this.labelFrontMaxBitrate.TabIndex = 89;
            this.labelFrontMaxBitrate.Text = "Max Bitrate:";
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(92, 204);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(112, 20);
            this.textBox1.TabIndex = 91;
            this.textBox1.Text = "443";
            // 
            // labelFrontHttpsPort
            // 
            this.labelFrontHttpsPort.AutoEllipsis = true;
            this.labelFrontHttpsPort.Location = new System.Drawing.Point(6, 207);
            this.labelFrontHttpsPort.Name = "labelFrontHttpsPort";
            this.labelFrontHttpsPort.Size = new System.Drawing.Size(82, 13);
            this.labelFrontHttpsPort.TabIndex = 90;
            this.labelFrontHttpsPort.Text = "HTTPS Port:";
            // 
            // checkBoxServicePortDhcp
            // 
            this.checkBoxServicePortDhcp.AutoSize = true;
            this.checkBoxServicePortDhcp.Location = new System.Drawing.Point(9, 33);
            this.checkBoxServicePortDhcp.Name = "checkBoxServicePortDhcp";
            this.checkBoxServicePortDhcp.Size = new System.Drawing.Size(56, 17);
            this.checkBoxServicePortDhcp.TabIndex = 18;
            this.checkBoxServicePortDhcp.Text = "DHCP";
            this.checkBoxServicePortDhcp.UseVisualStyleBackColor = true;
            this.checkBoxServicePortDhcp.CheckedChanged += new System.EventHandler(this.checkBoxServicePortDhcp_CheckedChanged);
            // 
            // comboBoxServicePortNicType
            // 
            this.comboBoxServicePortNicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServicePortNicType.FormattingEnabled = true;
            this.comboBoxServicePortNicType.Location = new System.Drawing.Point(94, 11);
            this.comboBoxServicePortNicType.Name = "comboBoxServicePortNicType";
            this.comboBoxServicePortNicType.Size = new System.Drawing.Size(112, 21);
            this.comboBoxServicePortNicType.TabIndex = 86;
            this.comboBoxServicePortNicType.Visible = false;
            // 
            // labelSPortNicType
            // 
            this.labelSPortNicType.AutoEllipsis = true;
            this.labelSPortNicType.Location = new System.Drawing.Point(6, 14);
            this.labelSPortNicType.Name = "labelSPortNicType";
            this.labelSPortNicType.Size = new System.Drawing.Size(82, 13);
            this.labelSPortNicType.TabIndex = 85;
            this.labelSPortNicType.Text = "NIC Type:";
            this.labelSPortNicType.Visible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelRearDnsServer1
            // 
            this.labelRearDnsServer1.AutoEllipsis = true;
            this.labelRearDnsServer1.Location = new System.Drawing.Point(8, 152);
            this.labelRearDnsServer1.Name = "labelRearDnsServer1";
            this.labelRearDnsServer1.Size = new System.Drawing.Size(86, 12);
            this.labelRearDnsServer1.TabIndex = 3;
            this.labelRearDnsServer1.Text = "DNS Server 1:";
            // 
            // groupBoxLan
            // 
            this.groupBoxLan.Controls.Add(this.comboBoxRearLanMaxBitrate);
            this.groupBoxLan.Controls.Add(this.labelRearLanMaxBitrate);
            this.groupBoxLan.Controls.Add(this.textBoxHttpsPort);
            this.groupBoxLan.Controls.Add(this.labelHttpsPort);
            this.groupBoxLan.Controls.Add(this.comboBoxRearNicType);
            this.groupBoxLan.Controls.Add(this.checkBoxRearDhcp);
            this.groupBoxLan.Controls.Add(this.textBoxDnsServer2);
            this.groupBoxLan.Controls.Add(this.textBoxDnsServer1);
            this.groupBoxLan.Controls.Add(this.textBoxGateway);
            this.groupBoxLan.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxLan.Controls.Add(this.textBoxIpAddress);
            this.groupBoxLan.Controls.Add(this.labelRearNicType);
            this.groupBoxLan.Controls.Add(this.labelRearDnsServer2);
            this.groupBoxLan.Controls.Add(this.labelRearDnsServer1);
            this.groupBoxLan.Controls.Add(this.labelRearGateway);
            this.groupBoxLan.Controls.Add(this.labelRearSubnetMask);
            this.groupBoxLan.Controls.Add(this.labelRearIpAddress);
            this.groupBoxLan.Location = new System.Drawing.Point(6, 19);
            this.groupBoxLan.Name = "groupBoxLan";
            this.groupBoxLan.Size = new System.Drawing.Size(229, 299);
            this.groupBoxLan.TabIndex = 14;
            this.groupBoxLan.TabStop = false;
            this.groupBoxLan.Text = "Rear LAN";
            // 
            // comboBoxRearLanMaxBitrate
            // 
            this.comboBoxRearLanMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRearLanMaxBitrate.FormattingEnabled = true;
            this.comboBoxRearLanMaxBitrate.Location = new System.Drawing.Point(100, 235);
            this.comboBoxRearLanMaxBitrate.Name = "comboBoxRearLanMaxBitrate";
            this.comboBoxRearLanMaxBitrate.Size = new System.Drawing.Size(112, 21);
            this.comboBoxRearLanMaxBitrate.TabIndex = 86;
            // 
            // labelRearLanMaxBitrate
            // 
            this.labelRearLanMaxBitrate.AutoEllipsis = true;
            this.labelRearLanMaxBitrate.Location = new System.Drawing.Point(8, 238);
            this.labelRearLanMaxBitrate.Name = "labelRearLanMaxBitrate";
            this.labelRearLanMaxBitrate.Size = new System.Drawing.Size(86, 13);
            this.labelRearLanMaxBitrate.TabIndex = 85;
            this.labelRearLanMaxBitrate.Text = "Max Bitrate:";
            // 
            // textBoxHttpsPort
            // 
            this.textBoxHttpsPort.Enabled = false;
            this.textBoxHttpsPort.Location = new System.Drawing.Point(100, 205);
            this.textBoxHttpsPort.Name = "textBoxHttpsPort";
            this.textBoxHttpsPort.Size = new System.Drawing.Size(112, 20);
            this.textBoxHttpsPort.TabIndex = 24;
            this.textBoxHttpsPort.Text = "443";
            // 
            // labelHttpsPort
            // 
            this.labelHttpsPort.AutoEllipsis = true;
            this.labelHttpsPort.Location = new System.Drawing.Point(8, 208);
            this.labelHttpsPort.Name = "labelHttpsPort";
            this.labelHttpsPort.Size = new System.Drawing.Size(86, 13);
            this.labelHttpsPort.TabIndex = 23;
            this.labelHttpsPort.Text = "HTTPS Port:";
            // 
            // comboBoxRearNicType
            // 
            this.comboBoxRearNicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRearNicType.FormattingEnabled = true;
            this.comboBoxRearNicType.Location = new System.Drawing.Point(100, 11);
            this.comboBoxRearNicType.Name = "comboBoxRearNicType";
            this.comboBoxRearNicType.Size = new System.Drawing.Size(112, 21);
            this.comboBoxRearNicType.TabIndex = 84;
            this.comboBoxRearNicType.Visible = false;
            // 
            // checkBoxRearDhcp
            // 
            this.checkBoxRearDhcp.AutoSize = true;
            this.checkBoxRearDhcp.Location = new System.Drawing.Point(11, 33);
            this.checkBoxRearDhcp.Name = "checkBoxRearDhcp";
            this.checkBoxRearDhcp.Size = new System.Drawing.Size(56, 17);
            this.checkBoxRearDhcp.TabIndex = 8;
            this.checkBoxRearDhcp.Text = "DHCP";
            this.checkBoxRearDhcp.UseVisualStyleBackColor = true;
            this.checkBoxRearDhcp.CheckedChanged += new System.EventHandler(this.checkBoxRearDhcp_CheckedChanged);
            // 
            // labelRearGateway
            // 
            this.labelRearGateway.AutoEllipsis = true;
            this.labelRearGateway.Location = new System.Drawing.Point(8, 124);
            this.labelRearGateway.Name = "labelRearGateway";
            this.labelRearGateway.Size = new System.Drawing.Size(86, 13);
            this.labelRearGateway.TabIndex = 2;
            this.labelRearGateway.Text = "Gateway:";
            // 
            // labelRearSubnetMask
            // 
            this.labelRearSubnetMask.AutoEllipsis = true;
            this.labelRearSubnetMask.Location = new System.Drawing.Point(8, 96);
            this.labelRearSubnetMask.Name = "labelRearSubnetMask";
            this.labelRearSubnetMask.Size = new System.Drawing.Size(86, 13);
            this.labelRearSubnetMask.TabIndex = 1;
            this.labelRearSubnetMask.Text = "Subnet Mask:";
            // 
            // labelRearIpAddress
            // 
            this.labelRearIpAddress.AutoEllipsis = true;
            this.labelRearIpAddress.Location = new System.Drawing.Point(8, 68);
            this.labelRearIpAddress.Name = "labelRearIpAddress";
            this.labelRearIpAddress.Size = new System.Drawing.Size(86, 13);
            this.labelRearIpAddress.TabIndex = 0;
            this.labelRearIpAddress.Text = "IP Address:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBoxCamera);
            this.groupBox1.Controls.Add(this.groupBoxLan);
            this.groupBox1.Controls.Add(this.groupBoxServicePort);
            this.groupBox1.Location = new System.Drawing.Point(40, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(712, 324);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ethernet";
            // 
            // groupBoxCamera
            // 
            this.groupBoxCamera.Controls.Add(this.comboBoxCameraMaxBitrate);
            this.groupBoxCamera.Controls.Add(this.labelCameraMaxBitrate);
            this.groupBoxCamera.Controls.Add(this.textBoxCameraHttpsPort);
            this.groupBoxCamera.Controls.Add(this.labelCameraHttpsPort);
            this.groupBoxCamera.Controls.Add(this.checkBoxCameraDhcp);
            this.groupBoxCamera.Controls.Add(this.textBoxCameraDnsServer2);
            this.groupBoxCamera.Controls.Add(this.textBoxCameraDnsServer1);
            this.groupBoxCamera.Controls.Add(this.textBoxCameraGateway);
            this.groupBoxCamera.Controls.Add(this.textBoxCameraSubnetMask);
            this.groupBoxCamera.Controls.Add(this.textBoxCameraIpAddress);
            this.groupBoxCamera.Controls.Add(this.labelCameraDnsServer2);
            this.groupBoxCamera.Controls.Add(this.labelCameraDnsServer1);
            this.groupBoxCamera.Controls.Add(this.labelCameraGateway);
            this.groupBoxCamera.Controls.Add(this.labelCameraSubnetMask);
            this.groupBoxCamera.Controls.Add(this.labelCameraIpAddress);
            this.groupBoxCamera.Location = new System.Drawing.Point(246, 19);
            this.groupBoxCamera.Name = "groupBoxCamera";
            this.groupBoxCamera.Size = new System.Drawing.Size(229, 299);
            this.groupBoxCamera.TabIndex = 90;
            this.groupBoxCamera.TabStop = false;
            this.groupBoxCamera.Text = "Rear Camera";
            // 
            // comboBoxCameraMaxBitrate
            // 
            this.comboBoxCameraMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraMaxBitrate.FormattingEnabled = true;
            this.comboBoxCameraMaxBitrate.Location = new System.Drawing.Point(100, 235);
            this.comboBoxCameraMaxBitrate.Name = "comboBoxCameraMaxBitrate";
            this.comboBoxCameraMaxBitrate.Size = new System.Drawing.Size(112, 21);
            this.comboBoxCameraMaxBitrate.TabIndex = 88;
            // 
            // labelCameraMaxBitrate
            // 
            this.labelCameraMaxBitrate.AutoEllipsis = true;
            this.labelCameraMaxBitrate.Location = new System.Drawing.Point(8, 238);
            this.labelCameraMaxBitrate.Name = "labelCameraMaxBitrate";
            this.labelCameraMaxBitrate.Size = new System.Drawing.Size(86, 13);
            this.labelCameraMaxBitrate.TabIndex = 87;
            this.labelCameraMaxBitrate.Text = "Max Bitrate:";
            // 
            // textBoxCameraHttpsPort
            // 
            this.textBoxCameraHttpsPort.Enabled = false;
            this.textBoxCameraHttpsPort.Location = new System.Drawing.Point(100, 205);
            this.textBoxCameraHttpsPort.Name = "textBoxCameraHttpsPort";
            this.textBoxCameraHttpsPort.Size = new System.Drawing.Size(112, 20);
            this.textBoxCameraHttpsPort.TabIndex = 24;
            this.textBoxCameraHttpsPort.Text = "443";
            // 
            // labelCameraHttpsPort
            // 
            this.labelCameraHttpsPort.AutoEllipsis = true;
            this.labelCameraHttpsPort.Location = new System.Drawing.Point(8, 208);
            this.labelCameraHttpsPort.Name = "labelCameraHttpsPort";
            this.labelCameraHttpsPort.Size = new System.Drawing.Size(86, 13);
            this.labelCameraHttpsPort.TabIndex = 23;
            this.labelCameraHttpsPort.Text = "HTTPS Port:";
            // 
            // checkBoxCameraDhcp
            // 
            this.checkBoxCameraDhcp.AutoSize = true;
            this.checkBoxCameraDhcp.Enabled = false;
            this.checkBoxCameraDhcp.Location = new System.Drawing.Point(11, 33);
            this.checkBoxCameraDhcp.Name = "checkBoxCameraDhcp";
            this.checkBoxCameraDhcp.Size = new System.Drawing.Size(56, 17);
            this.checkBoxCameraDhcp.TabIndex = 8;
            this.checkBoxCameraDhcp.Text = "DHCP";
            this.checkBoxCameraDhcp.UseVisualStyleBackColor = true;
            // 
            // textBoxCameraDnsServer2
            // 
            this.textBoxCameraDnsServer2.Enabled = false;
            this.textBoxCameraDnsServer2.Location = new System.Drawing.Point(100, 176);
            this.textBoxCameraDnsServer2.MaxLength = 16;
            this.textBoxCameraDnsServer2.Name = "textBoxCameraDnsServer2";
            this.textBoxCameraDnsServer2.Size = new System.Drawing.Size(112, 20);
            this.textBoxCameraDnsServer2.TabIndex = 6;
            this.textBoxCameraDnsServer2.Text = "0.0.0.0";
            // 
            // textBoxCameraDnsServer1
            // 
            this.textBoxCameraDnsServer1.Enabled = false;
            this.textBoxCameraDnsServer1.Location = new System.Drawing.Point(100, 148);
            this.textBoxCameraDnsServer1.MaxLength = 16;
            this.textBoxCameraDnsServer1.Name = "textBoxCameraDnsServer1";
            this.textBoxCameraDnsServer1.Size = new System.Drawing.Size(112, 20);
            this.textBoxCameraDnsServer1.TabIndex = 5;
            this.textBoxCameraDnsServer1.Text = "0.0.0.0";
            // 
            // textBoxCameraGateway
            // 
            this.textBoxCameraGateway.Location = new System.Drawing.Point(100, 120);
            this.textBoxCameraGateway.MaxLength = 16;
            this.textBoxCameraGateway.Name = "textBoxCameraGateway";
            this.textBoxCameraGateway.Size = new System.Drawing.Size(112, 20);
            this.textBoxCameraGateway.TabIndex = 4;
            // 
            // textBoxCameraSubnetMask
            // 
            this.textBoxCameraSubnetMask.Location = new System.Drawing.Point(100, 92);
            this.textBoxCameraSubnetMask.MaxLength = 16;
            this.textBoxCameraSubnetMask.Name = "textBoxCameraSubnetMask";
            this.textBoxCameraSubnetMask.Size = new System.Drawing.Size(112, 20);
            this.textBoxCameraSubnetMask.TabIndex = 3;
            // 
            // textBoxCameraIpAddress
            // 
            this.textBoxCameraIpAddress.Location = new System.Drawing.Point(100, 64);
            this.textBoxCameraIpAddress.MaxLength = 16;
            this.textBoxCameraIpAddress.Name = "textBoxCameraIpAddress";
            this.textBoxCameraIpAddress.Size = new System.Drawing.Size(112, 20);
            this.textBoxCameraIpAddress.TabIndex = 2;
            // 
            // labelCameraDnsServer2
            // 
            this.labelCameraDnsServer2.AutoEllipsis = true;
            this.labelCameraDnsServer2.Location = new System.Drawing.Point(8, 180);
            this.labelCameraDnsServer2.Name = "labelCameraDnsServer2";
            this.labelCameraDnsServer2.Size = new System.Drawing.Size(86, 12);
            this.labelCameraDnsServer2.TabIndex = 4;
            this.labelCameraDnsServer2.Text = "DNS Server 2:";
            // 
            // labelCameraDnsServer1
            // 
            this.labelCameraDnsServer1.AutoEllipsis = true;
            this.labelCameraDnsServer1.Location = new System.Drawing.Point(8, 152);
            this.labelCameraDnsServer1.Name = "labelCameraDnsServer1";
            this.labelCameraDnsServer1.Size = new System.Drawing.Size(86, 12);
            this.labelCameraDnsServer1.TabIndex = 3;
            this.labelCameraDnsServer1.Text = "DNS Server 1:";
            // 
            // labelCameraGateway
            // 
            this.labelCameraGateway.AutoEllipsis = true;
            this.labelCameraGateway.Location = new System.Drawing.Point(8, 124);
            this.labelCameraGateway.Name = "labelCameraGateway";
            this.labelCameraGateway.Size = new System.Drawing.Size(86, 13);
            this.labelCameraGateway.TabIndex = 2;
            this.labelCameraGateway.Text = "Gateway:";
            // 
            // labelCameraSubnetMask
            // 
            this.labelCameraSubnetMask.AutoEllipsis = true;
            this.labelCameraSubnetMask.Location = new System.Drawing.Point(8, 96);
            this.labelCameraSubnetMask.Name = "labelCameraSubnetMask";
            this.labelCameraSubnetMask.Size = new System.Drawing.Size(86, 13);
            this.labelCameraSubnetMask.TabIndex = 1;
            this.labelCameraSubnetMask.Text = "Subnet Mask:";
            // 
            // labelCameraIpAddress
            // 
            this.labelCameraIpAddress.AutoEllipsis = true;
            this.labelCameraIpAddress.Location = new System.Drawing.Point(8, 68);
            this.labelCameraIpAddress.Name = "labelCameraIpAddress";
            this.labelCameraIpAddress.Size = new System.Drawing.Size(86, 13);
            this.labelCameraIpAddress.TabIndex = 0;
            this.labelCameraIpAddress.Text = "IP Address:";
            // 
            // groupBoxDiscovery
            // 
            this.groupBoxDiscovery.Controls.Add(this.groupBoxCellularDiscoveryServer);
            this.groupBoxDiscovery.Controls.Add(this.groupBoxLanDiscoveryServer);
            this.groupBoxDiscovery.Location = new System.Drawing.Point(38, 333);
            this.groupBoxDiscovery.Name = "groupBoxDiscovery";
            this.groupBoxDiscovery.Size = new System.Drawing.Size(648, 238);
            this.groupBoxDiscovery.TabIndex = 20;
            this.groupBoxDiscovery.TabStop = false;
            this.groupBoxDiscovery.Text = "Auto-Discovery";
            // 
            // groupBoxCellularDiscoveryServer
            // 
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.checkBoxxCellularDiscoveryServerEnabled);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.numericUpDownCellularDiscoveryServerPollingTime);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.textBoxCellularDiscoveryServerReturnAddress);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.labelCellularDiscoveryServerReturnAddress);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.numericUpDownCellularDiscoveryServerPort);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.labelCellularDiscoveryServerPort);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.labelCellularDiscoveryServerPollingTime);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.textBoxCellularDiscoveryServerIp);
            this.groupBoxCellularDiscoveryServer.Controls.Add(this.labelCellularDiscoveryServerIp);
            this.groupBoxCellularDiscoveryServer.Location = new System.Drawing.Point(317, 19);
            this.groupBoxCellularDiscoveryServer.Name = "groupBoxCellularDiscoveryServer";
            this.groupBoxCellularDiscoveryServer.Size = new System.Drawing.Size(294, 213);
            this.groupBoxCellularDiscoveryServer.TabIndex = 16;
            this.groupBoxCellularDiscoveryServer.TabStop = false;
            this.groupBoxCellularDiscoveryServer.Text = "Cellular Discovery Server";
            // 
            // checkBoxxCellularDiscoveryServerEnabled
            // 
            this.checkBoxxCellularDiscoveryServerEnabled.AutoSize = true;
            this.checkBoxxCellularDiscoveryServerEnabled.Location = new System.Drawing.Point(163, 19);
            this.checkBoxxCellularDiscoveryServerEnabled.Name = "checkBoxxCellularDiscoveryServerEnabled";
            this.checkBoxxCellularDiscoveryServerEnabled.Size = new System.Drawing.Size(65, 17);
            this.checkBoxxCellularDiscoveryServerEnabled.TabIndex = 19;
            this.checkBoxxCellularDiscoveryServerEnabled.Text = "Enabled";
            this.checkBoxxCellularDiscoveryServerEnabled.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCellularDiscoveryServerPollingTime
            // 
            this.numericUpDownCellularDiscoveryServerPollingTime.Enabled = false;
            this.numericUpDownCellularDiscoveryServerPollingTime.Location = new System.Drawing.Point(163, 109);
            this.numericUpDownCellularDiscoveryServerPollingTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownCellularDiscoveryServerPollingTime.Name = "numericUpDownCellularDiscoveryServerPollingTime";
            this.numericUpDownCellularDiscoveryServerPollingTime.Size = new System.Drawing.Size(112, 20);
            this.numericUpDownCellularDiscoveryServerPollingTime.TabIndex = 18;
            // 
            // textBoxCellularDiscoveryServerReturnAddress
            // 
            this.textBoxCellularDiscoveryServerReturnAddress.Location = new System.Drawing.Point(163, 139);
            this.textBoxCellularDiscoveryServerReturnAddress.Name = "textBoxCellularDiscoveryServerReturnAddress";
            this.textBoxCellularDiscoveryServerReturnAddress.Size = new System.Drawing.Size(112, 20);
            this.textBoxCellularDiscoveryServerReturnAddress.TabIndex = 17;
            // 
            // labelCellularDiscoveryServerReturnAddress
            // 
            this.labelCellularDiscoveryServerReturnAddress.AutoEllipsis = true;
            this.labelCellularDiscoveryServerReturnAddress.Location = new System.Drawing.Point(11, 142);
            this.labelCellularDiscoveryServerReturnAddress.Name = "labelCellularDiscoveryServerReturnAddress";
            this.labelCellularDiscoveryServerReturnAddress.Size = new System.Drawing.Size(145, 13);
            this.labelCellularDiscoveryServerReturnAddress.TabIndex = 12;
            this.labelCellularDiscoveryServerReturnAddress.Text = "Discovery return address:";
            // 
            // numericUpDownCellularDiscoveryServerPort
            // 
            this.numericUpDownCellularDiscoveryServerPort.Location = new System.Drawing.Point(163, 78);
            this.numericUpDownCellularDiscoveryServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownCellularDiscoveryServerPort.Name = "numericUpDownCellularDiscoveryServerPort";
            this.numericUpDownCellularDiscoveryServerPort.Size = new System.Drawing.Size(112, 20);
            this.numericUpDownCellularDiscoveryServerPort.TabIndex = 9;
            // 
            // labelCellularDiscoveryServerPort
            // 
            this.labelCellularDiscoveryServerPort.AutoEllipsis = true;
            this.labelCellularDiscoveryServerPort.Location = new System.Drawing.Point(11, 82);
            this.labelCellularDiscoveryServerPort.Name = "labelCellularDiscoveryServerPort";
            this.labelCellularDiscoveryServerPort.Size = new System.Drawing.Size(111, 13);
            this.labelCellularDiscoveryServerPort.TabIndex = 8;
            this.labelCellularDiscoveryServerPort.Text = "Port:";
            // 
            // labelCellularDiscoveryServerPollingTime
            // 
            this.labelCellularDiscoveryServerPollingTime.AutoEllipsis = true;
            this.labelCellularDiscoveryServerPollingTime.Location = new System.Drawing.Point(11, 114);
            this.labelCellularDiscoveryServerPollingTime.Name = "labelCellularDiscoveryServerPollingTime";
            this.labelCellularDiscoveryServerPollingTime.Size = new System.Drawing.Size(111, 13);
            this.labelCellularDiscoveryServerPollingTime.TabIndex = 7;
            this.labelCellularDiscoveryServerPollingTime.Text = "Polling Time: (Secs)";
            // 
            // textBoxCellularDiscoveryServerIp
            // 
            this.textBoxCellularDiscoveryServerIp.Location = new System.Drawing.Point(163, 45);
            this.textBoxCellularDiscoveryServerIp.MaxLength = 16;
            this.textBoxCellularDiscoveryServerIp.Name = "textBoxCellularDiscoveryServerIp";
            this.textBoxCellularDiscoveryServerIp.Size = new System.Drawing.Size(112, 20);
            this.textBoxCellularDiscoveryServerIp.TabIndex = 8;
            // 
            // labelCellularDiscoveryServerIp
            // 
            this.labelCellularDiscoveryServerIp.AutoEllipsis = true;
            this.labelCellularDiscoveryServerIp.Location = new System.Drawing.Point(11, 49);
            this.labelCellularDiscoveryServerIp.Name = "labelCellularDiscoveryServerIp";
            this.labelCellularDiscoveryServerIp.Size = new System.Drawing.Size(111, 13);
            this.labelCellularDiscoveryServerIp.TabIndex = 0;
            this.labelCellularDiscoveryServerIp.Text = "Server IP:";
            // 
            // buttonTransLimit
            // 
            this.buttonTransLimit.Location = new System.Drawing.Point(292, 19);
            this.buttonTransLimit.Name = "buttonTransLimit";
            this.buttonTransLimit.Size = new System.Drawing.Size(117, 23);
            this.buttonTransLimit.TabIndex = 21;
            this.buttonTransLimit.Text = "Transmission Limits";
            this.buttonTransLimit.UseVisualStyleBackColor = true;
            this.buttonTransLimit.Click += new System.EventHandler(this.buttonTransLimit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonWirelessSettings);
            this.groupBox2.Controls.Add(this.buttonTransLimit);
            this.groupBox2.Location = new System.Drawing.Point(133, 577);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(552, 55);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            // 
            // buttonResetNetwork
            // 
            this.buttonResetNetwork.Location = new System.Drawing.Point(40, 596);
            this.buttonResetNetwork.Name = "buttonResetNetwork";
            this.buttonResetNetwork.Size = new System.Drawing.Size(82, 23);
            this.buttonResetNetwork.TabIndex = 93;
            this.buttonResetNetwork.Text = "Reset";
            this.buttonResetNetwork.UseVisualStyleBackColor = true;
            this.buttonResetNetwork.Click += new System.EventHandler(this.buttonResetNetwork_Click);
            // 
            // Mv7000DeviceConfigurationNetworkUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonResetNetwork);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBoxDiscovery);
            this.Controls.Add(this.groupBox1);
            this.Name = "Mv7000DeviceConfigurationNetworkUi";
            this.Size = new System.Drawing.Size(755, 660);
            this.Load += new System.EventHandler(this.Mv7000DeviceConfigurationNetworkUi_Load);
            this.groupBoxLanDiscoveryServer.ResumeLayout(false);
            this.groupBoxLanDiscoveryServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiscoveryServerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiscoveryServerPort)).EndInit();
            this.groupBoxServicePort.ResumeLayout(false);
            this.groupBoxServicePort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxLan.ResumeLayout(false);
            this.groupBoxLan.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBoxCamera.ResumeLayout(false);
            this.groupBoxCamera.PerformLayout();
            this.groupBoxDiscovery.ResumeLayout(false);
            this.groupBoxCellularDiscoveryServer.ResumeLayout(false);
            this.groupBoxCellularDiscoveryServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellularDiscoveryServerPollingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCellularDiscoveryServerPort)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Designer

    }
}
