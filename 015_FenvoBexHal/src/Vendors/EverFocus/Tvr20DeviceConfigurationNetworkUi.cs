/*
 * Provides a WinForms panel for editing a device's LAN and DDNS network settings, which are held
 * in a Tvr20StateDevice. The constructor builds the controls and fills the three drop-downs from
 * enum-to-text dictionaries. It then loads localized labels and error texts and sets which DDNS
 * fields are enabled. LoadData copies the state's Lan and Ddns values into the controls. SaveData
 * runs IsValid and, only when every check passes, copies the control values back, writing null for
 * any drop-down with nothing selected. Validation getters skip any field whose state value is null
 * and mark each failing control on the ErrorProvider.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public partial class Tvr20DeviceConfigurationNetworkUi : UserControl
    {
        // Error messages
        private string _errorMessageBlanksNotAllowed;
        /// <summary>
        /// These are filled once by LocalizeErrorMessages during construction and stay null until
        /// then, so any validation getter must run after the constructor finishes.
        /// </summary>
        private string _errorMessageInvalidIpAddress;
        private string _errorMessageInvalidHostnameOrIpAddress;
        private string _errorMessageMustBeNumeric;
        private string _errorMessageInvalidUsernameForDdns;
        private string _errorMessageInvalidEmailAddress;
        private string _errorMessageOnlyAlphaNumericAllowed;
        private string _errorMessageInvalidHostnameForDdns;
        private string _errorMessageInvalidUsernameForEmail;

        /// <summary>
        /// LoadData and SaveData both use this state. The validation getters also read its Lan and
        /// Ddns values to decide whether a field is checked at all, so it must be set before any of
        /// them run.
        /// </summary>
        private Tvr20StateDevice _deviceState;
        public Tvr20StateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }

        /// <summary>
        /// Insertion order here becomes the order the drop-downs show their items. Each dictionary
        /// backs exactly one combo box, and the lookup helpers below scan these same dictionaries
        /// to turn enum values into list items and back.
        /// </summary>
        private Dictionary<Tvr20Enums.NetworkType, string> _networkType = new Dictionary<Tvr20Enums.NetworkType, string>();
        private Dictionary<Tvr20Enums.BandwidthLimit, string> _bandwidthLimit = new Dictionary<Tvr20Enums.BandwidthLimit, string>();
        private Dictionary<Tvr20Enums.DdnsService, string> _ddnsService = new Dictionary<Tvr20Enums.DdnsService, string>();
        private Dictionary<Tvr20Enums.Protocol, string> _alarmProtocol = new Dictionary<Tvr20Enums.Protocol, string>();

        /// <summary>
        /// Order matters: the combo boxes are filled before SetUiState reads the DDNS selection,
        /// and LocalizeControls loads the error texts that validation shows. Values are not loaded
        /// here; callers must call LoadData afterwards.
        /// </summary>
        public Tvr20DeviceConfigurationNetworkUi(Tvr20StateDevice deviceState)
        {
            InitializeComponent();
            DeviceState = deviceState;
            // Each input control gets InputControls_OnChange on change, plus a tooltip, via the
            // shared helper.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
            InitializeComboboxes();
            LocalizeControls();
            SetUiState();
        }

        /// <summary>
        /// Must run only once: Dictionary.Add throws on a duplicate key, so a second call would
        /// fail at the first Add.
        /// </summary>
        private void InitializeComboboxes()
        {
            this._networkType.Add(Tvr20Enums.NetworkType.StaticIp, "Static IP");
            this._networkType.Add(Tvr20Enums.NetworkType.Dhcp, "DHCP");
            this._networkType.Add(Tvr20Enums.NetworkType.Pppoe, "PPPoE");
            // The source is cleared before the member names are set and then rebound. Each item is
            // a KeyValuePair, so the text (Value) is displayed and the enum (Key) is the selected
            // value.
            this.comboBoxNetworkType.DataSource = null;
            this.comboBoxNetworkType.DisplayMember = "Value";
            this.comboBoxNetworkType.ValueMember = "Key";
            this.comboBoxNetworkType.DataSource = new BindingSource(_networkType, null);

            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.Disable, "Disable");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.FiftySixKbs, "56K");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.OneTwentyEightKbs, "128K");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.TwoFiftySixKbs, "256K");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.FiveTwelveKbs, "512K");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.SevenSixtyEightKbs, "768K");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.OneMbs, "1M");
            this._bandwidthLimit.Add(Tvr20Enums.BandwidthLimit.ThreeMbs, "3M");
            this.comboBoxBandwidthLimit.DataSource = null;
            this.comboBoxBandwidthLimit.DisplayMember = "Value";
            this.comboBoxBandwidthLimit.ValueMember = "Key";
            this.comboBoxBandwidthLimit.DataSource = new BindingSource(_bandwidthLimit, null);

            // SetStateForDdns treats the selected index as the enum's numeric value, so this order
            // must match the DdnsService numbering.
            this._ddnsService.Add(Tvr20Enums.DdnsService.Disable, "Disable");
            this._ddnsService.Add(Tvr20Enums.DdnsService.Ezddns, "ezddns.org");
            this._ddnsService.Add(Tvr20Enums.DdnsService.DynDns, "www.DynDns.com");
            this.comboBoxDdnsService.DataSource = null;
            this.comboBoxDdnsService.DisplayMember = "Value";
            this.comboBoxDdnsService.ValueMember = "Key";
            this.comboBoxDdnsService.DataSource = new BindingSource(_ddnsService, null);
        }

        /// <summary>
        /// Loads the LAN section first, then DDNS. Neither step checks DeviceState, Lan or Ddns for
        /// null, so all three must be set before calling.
        /// </summary>
        public void LoadData()
        {
            LoadLanData();
            LoadDdnsData();
        }

        private void LoadDdnsData()
        {
            // A state with no DDNS service clears the selection (index -1). Otherwise the matching
            // list pair is selected, and that selection change runs SetStateForDdns to update
            // which DDNS boxes are enabled.
            if (!DeviceState.Ddns.DdnsService.HasValue) { comboBoxDdnsService.SelectedIndex = -1; }
            else { comboBoxDdnsService.SelectedItem = GetDdnsServiceFromEnum(DeviceState.Ddns.DdnsService); }
            ConfigUtilities.SetValue(textBoxddnsDvrName, DeviceState.Ddns.DvrName);
            ConfigUtilities.SetValue(textBoxddnsHostname, DeviceState.Ddns.HostName);
            ConfigUtilities.SetValue(textBoxddnsUsername, DeviceState.Ddns.Username);
            ConfigUtilities.SetValue(textBoxddnsPassword, DeviceState.Ddns.Password);
        }

        private void LoadLanData()
        {
            if (!DeviceState.Lan.NetworkType.HasValue) { comboBoxNetworkType.SelectedIndex = -1; }
            else { comboBoxNetworkType.SelectedItem = GetNetworkTypeFromEnum(DeviceState.Lan.NetworkType); }
            ConfigUtilities.SetValue(textBoxIpAddress, DeviceState.Lan.IpAddress);
            ConfigUtilities.SetValue(textBoxSubnetMask, DeviceState.Lan.SubnetMask);
            ConfigUtilities.SetValue(textBoxGateway, DeviceState.Lan.Gateway);
            ConfigUtilities.SetValue(textBoxDnsServer1, DeviceState.Lan.DnsServer1);
            ConfigUtilities.SetValue(textBoxDnsServer2, DeviceState.Lan.DnsServer2);
            // The port goes into the numeric control, whose Maximum is 65535 in the designer.
            ConfigUtilities.SetValue(numericUpDownHttpPort, DeviceState.Lan.HttpPort);
            // Same rule as the network type: no stored limit leaves the drop-down blank.
            if (!DeviceState.Lan.BandwidthLimit.HasValue) { comboBoxBandwidthLimit.SelectedIndex = -1; }
            else { comboBoxBandwidthLimit.SelectedItem = GetBandwidthLimitFromEnum(DeviceState.Lan.BandwidthLimit); }
            
        }

        /// <summary>
        /// Validation comes first, so the state is either fully updated or, on any error, not
        /// touched at all. A false result leaves the error marks visible on the controls.
        /// </summary>
        public bool SaveData()
        {
            if (!IsValid()) { return false; }
            SaveLanData();
            SaveDdnsData();
            return true;
        }

        private void SaveDdnsData()
        {
            // Unlike loading, saving quietly skips a missing state or section instead of throwing.
            if (DeviceState == null || DeviceState.Ddns == null) { return; }
            // An empty selection writes null, so a field the user never chose stays unset rather
            // than taking the enum's first value.
            if (comboBoxDdnsService.SelectedIndex == -1) { DeviceState.Ddns.DdnsService = null; }
            else { DeviceState.Ddns.DdnsService = GetDdnsServiceFromSelected(comboBoxDdnsService.SelectedItem).Key; }
            DeviceState.Ddns.DvrName = ConfigUtilities.GetValue(textBoxddnsDvrName);
            DeviceState.Ddns.HostName = ConfigUtilities.GetValue(textBoxddnsHostname);
            DeviceState.Ddns.Username = ConfigUtilities.GetValue(textBoxddnsUsername);
            DeviceState.Ddns.Password = ConfigUtilities.GetValue(textBoxddnsPassword);
        }

        private void SaveLanData()
        {
            if (DeviceState == null || DeviceState.Lan == null) { return; }
            // The same null-or-key rule applies to the network type.
            if (comboBoxNetworkType.SelectedIndex == -1) { DeviceState.Lan.NetworkType = null; }
            else { DeviceState.Lan.NetworkType = GetNetworkTypeFromSelected(comboBoxNetworkType.SelectedItem).Key; }
            DeviceState.Lan.IpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
            DeviceState.Lan.SubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
            DeviceState.Lan.Gateway = ConfigUtilities.GetValue(textBoxGateway);
            DeviceState.Lan.DnsServer1 = ConfigUtilities.GetValue(textBoxDnsServer1);
            DeviceState.Lan.DnsServer2 = ConfigUtilities.GetValue(textBoxDnsServer2);
            // The value comes from the numeric control, so it stays within that control's range.
            DeviceState.Lan.HttpPort = ConfigUtilities.GetValue(numericUpDownHttpPort);
            if (comboBoxBandwidthLimit.SelectedIndex == -1) { DeviceState.Lan.BandwidthLimit = null; }
            else { DeviceState.Lan.BandwidthLimit = GetBandwidthLimitFromSelected(comboBoxBandwidthLimit.SelectedItem).Key; }
        }

        /// <summary>
        /// Replaces the designer's fixed English texts with texts from CoordinatorText, then caches
        /// the error messages.
        /// </summary>
        private void LocalizeControls()
        {
            LocalizeLanControls();
            LocalizeDdnsControls();
            LocalizeErrorMessages();
        }

        /// <summary>
        /// Each message is looked up once here; later language changes are not picked up unless
        /// this runs again.
        /// </summary>
        private void LocalizeErrorMessages()
        {
            _errorMessageBlanksNotAllowed = CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed);
            _errorMessageInvalidIpAddress = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress);
            _errorMessageInvalidHostnameOrIpAddress = CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageInvalidHostnameOrIpAddress);
            _errorMessageMustBeNumeric = CoordinatorText.GetText(TextId.CommonErrorMessageMustBeNumeric);
            _errorMessageInvalidUsernameForDdns = CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageUsernameForDdnsInvalid);
            _errorMessageInvalidUsernameForEmail = CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageUsernameForEmailInvalid);
            _errorMessageInvalidEmailAddress = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidEmailAddress);
            _errorMessageOnlyAlphaNumericAllowed = CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed);
            _errorMessageInvalidHostnameForDdns = CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageHostnameForDdnsInvalid);
        }

        private void LocalizeDdnsControls()
        {
            groupBoxDdns.Text = CoordinatorText.GetText(TextId.CommonGroupBoxNameDdns);
            labelDdnsService.Text = CoordinatorText.GetText(TextId.CommonLabelDdnsService);
            labelddnsDvrName.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelDvrName);
            labelddnsHostname.Text = CoordinatorText.GetText(TextId.CommonLabelHostName);
            labelddnsUsername.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            labelddnsPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
        }

        private void LocalizeLanControls()
        {
            groupBoxLan.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkGroupboxLan);
            labelNetworkType.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelNetworkType);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress);
            labelSubnetMask.Text = CoordinatorText.GetText(TextId.CommonLabelSubnetMask);
            labelGateway.Text = CoordinatorText.GetText(TextId.CommonLabelGateway);
            labelDnsServer1.Text = CoordinatorText.GetText(TextId.CommonLabelDnsServer1);
            labelDnsServer2.Text = CoordinatorText.GetText(TextId.CommonLabelDnsServer2);
            labelHttpPort.Text = CoordinatorText.GetText(TextId.CommonLabelHttpPort);
            labelBandwidthLimit.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelBandwidthLimit);
        }

        /// <summary>
        /// Only the DDNS fields depend on another control's state, so this is all that needs
        /// refreshing.
        /// </summary>
        public void SetUiState()
        {
            SetStateForDdns();
        }

        private void SetStateForDdns()
        {
            // Enum.Parse accepts a numeric string, so index 0 becomes the member with value 0.
            // Index -1 (nothing selected) parses to -1, matches no case, and leaves every Enabled
            // flag as it was.
            switch ((Tvr20Enums.DdnsService)Enum.Parse(typeof(Tvr20Enums.DdnsService), comboBoxDdnsService.SelectedIndex.ToString()))
            {
                // With DDNS off, all four detail boxes are disabled.
                case Tvr20Enums.DdnsService.Disable:
                    textBoxddnsDvrName.Enabled = false;
                    textBoxddnsHostname.Enabled = false;
                    textBoxddnsUsername.Enabled = false;
                    textBoxddnsPassword.Enabled = false;
                    break;
                // DynDns takes host name, username and password but not a DVR name.
                case Tvr20Enums.DdnsService.DynDns:
                    textBoxddnsDvrName.Enabled = false;
                    textBoxddnsHostname.Enabled = true;
                    textBoxddnsUsername.Enabled = true;
                    textBoxddnsPassword.Enabled = true;
                    break;
                // Ezddns is the reverse: only the DVR name is editable.
                case Tvr20Enums.DdnsService.Ezddns:
                    textBoxddnsDvrName.Enabled = true;
                    textBoxddnsHostname.Enabled = false;
                    textBoxddnsUsername.Enabled = false;
                    textBoxddnsPassword.Enabled = false;
                    break;
            }
        }



        /// <summary>
        /// Matches the bound list item against the dictionary using KeyValuePair equality, which
        /// compares both key and text. If nothing matches, it returns a default pair whose Key is
        /// the enum's zero value, and SaveData would store that.
        /// </summary>
        private KeyValuePair<Tvr20Enums.DdnsService, string> GetDdnsServiceFromSelected(object selectedItem)
        {
            foreach (KeyValuePair<Tvr20Enums.DdnsService, string> item in _ddnsService)
            {
                if (item.Equals(selectedItem)) { return item; }
            }
            return new KeyValuePair<Tvr20Enums.DdnsService, string>();
        }

        /// <summary>
        /// The nullable argument is boxed for Equals, so a pair matches only when the argument has
        /// a value equal to its key. A null argument never matches and yields the default pair;
        /// LoadData calls this only after checking HasValue.
        /// </summary>
        private KeyValuePair<Tvr20Enums.DdnsService, string> GetDdnsServiceFromEnum(Tvr20Enums.DdnsService? item)
        {
            foreach (KeyValuePair<Tvr20Enums.DdnsService, string> kvp in _ddnsService)
            {
                if (kvp.Key.Equals(item)) { return kvp; }
            }
            return new KeyValuePair<Tvr20Enums.DdnsService, string>();
        }

        /// <summary>
        /// Network-type version of GetDdnsServiceFromSelected, with the same default-pair fallback.
        /// </summary>
        private KeyValuePair<Tvr20Enums.NetworkType, string> GetNetworkTypeFromSelected(object selectedItem)
        {
            foreach (KeyValuePair<Tvr20Enums.NetworkType, string> item in _networkType)
            {
                if (item.Equals(selectedItem)) { return item; }
            }
            return new KeyValuePair<Tvr20Enums.NetworkType, string>();
        }

        /// <summary>
        /// Network-type version of GetDdnsServiceFromEnum.
        /// </summary>
        private KeyValuePair<Tvr20Enums.NetworkType, string> GetNetworkTypeFromEnum(Tvr20Enums.NetworkType? item)
        {
            foreach (KeyValuePair<Tvr20Enums.NetworkType, string> kvp in _networkType)
            {
                if (kvp.Key.Equals(item)) { return kvp; }
            }
            return new KeyValuePair<Tvr20Enums.NetworkType, string>();
        }

        /// <summary>
        /// Bandwidth-limit version of GetDdnsServiceFromSelected.
        /// </summary>
        private KeyValuePair<Tvr20Enums.BandwidthLimit, string> GetBandwidthLimitFromSelected(object selectedItem)
        {
            foreach (KeyValuePair<Tvr20Enums.BandwidthLimit, string> item in _bandwidthLimit)
            {
                if (item.Equals(selectedItem)) { return item; }
            }
            return new KeyValuePair<Tvr20Enums.BandwidthLimit, string>();
        }

        /// <summary>
        /// Bandwidth-limit version of GetDdnsServiceFromEnum.
        /// </summary>
        private KeyValuePair<Tvr20Enums.BandwidthLimit, string> GetBandwidthLimitFromEnum(Tvr20Enums.BandwidthLimit? item)
        {
            foreach (KeyValuePair<Tvr20Enums.BandwidthLimit, string> kvp in _bandwidthLimit)
            {
                if (kvp.Key.Equals(item)) { return kvp; }
            }
            return new KeyValuePair<Tvr20Enums.BandwidthLimit, string>();
        }

        /// <summary>
        /// Sums one 0-or-1 result per checked field; the form is valid only when the sum is 0.
        /// Clearing the ErrorProvider first removes marks left by an earlier run.
        /// </summary>
        public bool IsValid()
        {
            int errorCount = 0;
            errorProvider.Clear();
            // Plain addition evaluates every getter, so all bad fields get marked in one pass. For
            // example, a bad IP plus a blank gateway gives 0+1+0+1+... = 2, so the result is
            // false.
            return errorCount
                + IsValidIpAddress
                + IsValidSubnetMask
                + IsValidGateway
                + IsValidDnsServer1
                + IsValidDnsServer2
                + IsValidDdnsDvrName
                + IsValidDdnsHostname
                + IsValidDdnsUsername
                + IsValidDdnsPassword
                == 0;
        }

        /// <summary>
        /// Returns 1 and sets an error mark on failure, otherwise 0; the LAN getters below follow
        /// the same pattern.
        /// </summary>
        public int IsValidIpAddress
        {
            get
            {
                // A null state value means the device gave no IP address, so the field is not
                // checked at all.
                if (DeviceState.Lan.IpAddress == null) { return 0; }
                // For a field the device does supply, empty or whitespace-only text fails with the
                // blank message.
                if (string.IsNullOrEmpty(textBoxIpAddress.Text.Trim())) { errorProvider.SetError(textBoxIpAddress, _errorMessageBlanksNotAllowed); return 1; }
                string errorMessage;
                // The validator's own message is ignored; the cached localized text is shown
                // instead.
                if (!DataValidation.IsValidIpAddress(textBoxIpAddress.Text.Trim(), out errorMessage)) { errorProvider.SetError(textBoxIpAddress, _errorMessageInvalidIpAddress); return 1; }
                return 0;
            }
        }

        /// <summary>
        /// The subnet mask goes through the same IP-address validator and shows the same invalid-IP
        /// message.
        /// </summary>
        public int IsValidSubnetMask
        {
            get
            {
                if (DeviceState.Lan.SubnetMask == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxSubnetMask.Text.Trim())) { errorProvider.SetError(textBoxSubnetMask, _errorMessageBlanksNotAllowed); return 1; }
                string errorMessage;
                if (!DataValidation.IsValidIpAddress(textBoxSubnetMask.Text.Trim(), out errorMessage)) { errorProvider.SetError(textBoxSubnetMask, _errorMessageInvalidIpAddress); return 1; }
                return 0;
            }
        }

        public int IsValidGateway
        {
            get
            {
                if (DeviceState.Lan.Gateway == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxGateway.Text.Trim())) { errorProvider.SetError(textBoxGateway, _errorMessageBlanksNotAllowed); return 1; }
                string errorMessage;
                if (!DataValidation.IsValidIpAddress(textBoxGateway.Text.Trim(), out errorMessage)) { errorProvider.SetError(textBoxGateway, _errorMessageInvalidIpAddress); return 1; }
                return 0;
            }
        }

        public int IsValidDnsServer1
        {
            get
            {
                if (DeviceState.Lan.DnsServer1 == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxDnsServer1.Text.Trim())) { errorProvider.SetError(textBoxDnsServer1, _errorMessageBlanksNotAllowed); return 1; }
                string errorMessage;
                if (!DataValidation.IsValidIpAddress(textBoxDnsServer1.Text.Trim(), out errorMessage)) { errorProvider.SetError(textBoxDnsServer1, _errorMessageInvalidIpAddress); return 1; }
                return 0;
            }
        }

        public int IsValidDnsServer2
        {
            get
            {
                if (DeviceState.Lan.DnsServer2 == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxDnsServer2.Text.Trim())) { errorProvider.SetError(textBoxDnsServer2, _errorMessageBlanksNotAllowed); return 1; }
                string errorMessage;
                if (!DataValidation.IsValidIpAddress(textBoxDnsServer2.Text.Trim(), out errorMessage)) { errorProvider.SetError(textBoxDnsServer2, _errorMessageInvalidIpAddress); return 1; }
                return 0;
            }
        }

        /// <summary>
        /// Unlike the LAN fields, blank DDNS fields pass; only non-empty text is checked.
        /// </summary>
        public int IsValidDdnsDvrName
        {
            get
            {
                if (DeviceState.Ddns.DvrName == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxddnsDvrName.Text.Trim())) { return 0; }
                if (!DataValidation.IsValidAlphaNumeric(textBoxddnsDvrName.Text.Trim())) { errorProvider.SetError(textBoxddnsDvrName, _errorMessageOnlyAlphaNumericAllowed); return 1; }
                return 0;
            }
        }

        public int IsValidDdnsHostname
        {
            get
            {
                if (DeviceState.Ddns.HostName == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxddnsHostname.Text.Trim())) { return 0; }
                // Rejects any '[', ']' or '^' in the trimmed text, so "cam^01" fails while
                // "cam-01" passes this check.
                foreach (char x in textBoxddnsHostname.Text.Trim())
                {
                    if (x.Equals('[') || x.Equals(']') || x.Equals('^')) { errorProvider.SetError(textBoxddnsHostname, _errorMessageInvalidHostnameForDdns); return 1; }
                }
                return 0;
            }
        }

        public int IsValidDdnsUsername
        {
            get
            {
                if (DeviceState.Ddns.Username == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxddnsUsername.Text.Trim())) { return 0; }
                // Same character scan as the host name, with '&' also rejected.
                foreach (char x in textBoxddnsUsername.Text.Trim())
                {
                    if (x.Equals('[') || x.Equals(']') || x.Equals('^') || x.Equals('&')) { errorProvider.SetError(textBoxddnsUsername, _errorMessageInvalidUsernameForDdns); return 1; }
                }
                return 0;
            }
        }
        /// <summary>
        /// Non-empty passwords must pass DataValidation.IsValidAlphaNumeric, the same rule used for
        /// the DVR name.
        /// </summary>
        public int IsValidDdnsPassword
        {
            get
            {
                if (DeviceState.Ddns.Password == null) { return 0; }
                if (string.IsNullOrEmpty(textBoxddnsPassword.Text.Trim())) { return 0; }
                if (!DataValidation.IsValidAlphaNumeric(textBoxddnsPassword.Text.Trim())) { errorProvider.SetError(textBoxddnsPassword, _errorMessageOnlyAlphaNumericAllowed); return 1; }
                return 0;
            }
        }

        /// <summary>
        /// Sets the background back to the normal window colour after an edit. Check boxes are left
        /// alone.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            Control input = (Control)sender;
            if (!(input is CheckBox)) { input.BackColor = SystemColors.Window; }
        }

        /// <summary>
        /// Runs on both user and programmatic selection changes, so LoadData also refreshes DDNS
        /// enablement.
        /// </summary>
        private void comboBoxDdnsService_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetStateForDdns();
        }

        /// <summary>
        /// Disables the network type, HTTP port, IP address and all DDNS inputs. Subnet mask,
        /// gateway, DNS servers and bandwidth stay editable. A later DDNS selection change, such as
        /// one made by LoadData, re-runs SetStateForDdns and may re-enable some DDNS boxes, so call
        /// this after loading.
        /// </summary>
        public void DisableControlsForBulk()
        {
            comboBoxNetworkType.Enabled = false;
            numericUpDownHttpPort.Enabled = false;
            comboBoxDdnsService.Enabled = false;
            textBoxddnsDvrName.Enabled = false;
            textBoxddnsHostname.Enabled = false;
            textBoxddnsUsername.Enabled = false;
            textBoxddnsPassword.Enabled = false;
            textBoxIpAddress.Enabled = false;
        }

    }
}
