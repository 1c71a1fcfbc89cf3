/*
 * Provides one network settings tab for a device's configuration state: IP settings, NTP, DDNS,
 * DNS and NFS disks. It reads from and writes to a shared HikvisionStateDevice. On first Load it
 * localizes labels, prepares the combo boxes, and copies the state into the controls; only after
 * that do Save and IsValidData do anything. Save validates the controls and then copies them back
 * into the same state object. Per-model subclasses are picked by the static factories and override
 * the virtual hooks. The EZDDNS registration polls the device on a worker thread and posts the
 * resulting URL back to the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;

using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// A WinForms tab whose fields mirror the state object; outside ConfigMode.Single the
    /// per-device IP address and control port are neither shown as editable, validated nor saved.
    /// </summary>
    public class HikvisionDeviceNetwork : UserControl
    {
        private const int MaxPort = 65535;
        /// <summary>
        /// Filled by SaveParametersToBeVisibleFromCallingLayer each time Save succeeds.
        /// </summary>
        private int _port;
        private string _ipAddress;
        /// <summary>
        /// Cleared at the start of InitControls and set again at its end.
        /// </summary>
        protected bool initdone;
        /// <summary>
        /// The state this tab edits; the Advanced and SNMP dialogs may replace this reference when
        /// they close with OK.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
        /// <summary>
        /// Index into Network.NfsDisks for the disk whose server IP and directory are currently
        /// shown in the NFS text boxes.
        /// </summary>
        private int _currentSelectedNfsDrive;
        protected Dictionary<uint, string> nicTypes;
        /// <summary>
        /// Created once in InitControls; in Single mode ShowAdvanceConfiguration swaps it for a
        /// fresh instance before each display.
        /// </summary>
        protected HikvisionDeviceNetworkAdvanced _advConfigForm;
        /// <summary>
        /// Set true only after the Load handler has filled every control; until then Save and
        /// IsValidData return true untouched, so an unopened tab never overwrites the state.
        /// </summary>
        protected bool _isStateLoaded;
        /// <summary>
        /// True once LoadDHCP has put the stored DHCP flag into chkDHCP; SaveState writes the
        /// checkbox back only in that case.
        /// </summary>
        private bool _isDhcpLoaded;

        protected System.Windows.Forms.NumericUpDown numericUpDownTimeSyncInterval;
        protected System.Windows.Forms.Label labelTimeSyncInterval;
        protected System.Windows.Forms.ComboBox comboBoxEnableNtp;
        protected System.Windows.Forms.Label labelEnableNtp;
        protected System.Windows.Forms.Label labelNtpPort;
        protected System.Windows.Forms.TextBox textBoxNtpHost;
        protected System.Windows.Forms.Label labelNtpHost;
        protected System.Windows.Forms.Label labelNtpMinute;
        protected System.Windows.Forms.NumericUpDown numericUpDownNtpMinute;
        protected System.Windows.Forms.Label labelNtpHour;
        protected System.Windows.Forms.NumericUpDown numericUpDownNtpHour;
        private System.Windows.Forms.Label labelNasDirectoryValue;
        private System.Windows.Forms.Label labelRtspPortValue;
        protected System.Windows.Forms.Label labelHttpPort;
        protected System.Windows.Forms.Label labelGateway;
        protected System.Windows.Forms.Label labelControlPort;
        protected System.Windows.Forms.Label labelMacAddress;
        protected System.Windows.Forms.Label labelNicType;
        protected System.Windows.Forms.Label labelIpAddress;
        protected System.Windows.Forms.Label labelMulticast;
        protected System.Windows.Forms.Label labelSubnetMask;
        protected System.Windows.Forms.GroupBox groupBoxNetworkMain;
        protected System.Windows.Forms.Label labelDdnsPort;
        protected System.Windows.Forms.Label labelDdnsVerifyPassword;
        protected System.Windows.Forms.Label labelDdnsHostName;
        protected System.Windows.Forms.Label labelEnableDdns;
        protected System.Windows.Forms.Label labelDdnsServerAddress;
        protected System.Windows.Forms.Label labelDdnsPassword;
        protected System.Windows.Forms.Label labelDdnsUsername;
        protected System.Windows.Forms.Label labelDdnsProvider;
        protected System.Windows.Forms.TextBox textBoxDdnsServerAddress;
        protected System.Windows.Forms.TextBox textBoxDdnsVerifyPassword;
        protected System.Windows.Forms.TextBox textBoxDdnsPassword;
        protected System.Windows.Forms.TextBox textBoxDdnsUsername;
        protected System.Windows.Forms.TextBox textBoxDdnsHostname;
        protected System.Windows.Forms.ComboBox comboBoxDdnsProvider;
        protected System.Windows.Forms.ComboBox comboBoxEnableDdns;
        protected System.Windows.Forms.Button buttonAdvanced;
        protected System.Windows.Forms.Label labelNtpTimeZoneValue;
        protected System.Windows.Forms.Label labelRebootWarning;
        protected System.Windows.Forms.GroupBox groupBoxNtp;
        protected System.Windows.Forms.GroupBox groupBoxOther;
        protected System.Windows.Forms.GroupBox groupBoxDdns;
        protected System.Windows.Forms.Label labelTimeSyncHour;
        protected System.Windows.Forms.Label labelNfsServerIp;
        protected System.Windows.Forms.Label labelNfsDirectory;
        protected System.Windows.Forms.TextBox textBoxDnsServer;
        protected System.Windows.Forms.Label labelDnsServer;
        protected System.Windows.Forms.Label labelNfsDiskNumber;
        protected System.Windows.Forms.Label labelMacAddressValue;
        protected System.Windows.Forms.TextBox textBoxMulticast;
        protected System.Windows.Forms.TextBox textBoxNfsServerIp;
        protected System.Windows.Forms.TextBox textBoxNfsDirectory;
        protected System.Windows.Forms.ComboBox comboBoxNfsDiskNumber;
        protected System.Windows.Forms.Label labelDnsServer2;
        protected System.Windows.Forms.TextBox textBoxDnsServer2;
        protected System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.Label labelNicTypeValue;
        protected System.Windows.Forms.TextBox textBoxIpAddress;
        protected System.Windows.Forms.NumericUpDown numericUpDownControlPort;
        protected System.Windows.Forms.TextBox textBoxGateway;
        protected System.Windows.Forms.TextBox textBoxSubnetMask;
        protected System.Windows.Forms.NumericUpDown numericUpDownHttpPort;
        protected System.Windows.Forms.NumericUpDown numericUpDownNtpPort;
        protected System.Windows.Forms.NumericUpDown numericUpDownDdnsPort;
        protected System.Windows.Forms.Label labelRebootWarningAsterisk;
        protected System.Windows.Forms.CheckBox chkDHCP;
        protected System.Windows.Forms.GroupBox group2DDNS;
        protected System.Windows.Forms.TextBox textEffectDomain;
        protected System.Windows.Forms.Label labelEffectDomain;
        protected System.Windows.Forms.Button buttonGetUrl;
        protected System.Windows.Forms.Button cmdSNMP;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Handle of the running EZDDNS remote test, or -1 when none is active; it is reset to -1
        /// after the test is stopped.
        /// </summary>
        private int _ezDynamicDnsTestHandle = -1;

        // *******************************************************************
        //  Constructors
        // *******************************************************************
        public HikvisionDeviceNetwork()
        {
            // Builds the designer controls only; the state fields stay null until the other
            // constructors assign them.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the state and mode; the controls are not filled here but in the Load handler.
        /// </summary>
        public HikvisionDeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode) : this()
        {
            _deviceState = deviceState;
            _mode = mode;

            // A blank bulk state gets one empty NfsDisk added to the caller's object. The disk
            // combo then offers the entry "1", and the NFS save and load steps have an index 0 to
            // use.
            if (_mode == ConfigMode.BulkBlank)
            {
                NfsDisk nasDirectorySetting = new NfsDisk();
                _deviceState.Network.NfsDisks.Add(nasDirectorySetting);
            }
        }


        /// <summary>
        /// Single-device form; equivalent to passing ConfigMode.Single.
        /// </summary>
        public HikvisionDeviceNetwork(HikvisionStateDevice deviceState) : this(deviceState, ConfigMode.Single)
        {
        }

        // *******************************************************************
        //  Protected methods
        // *******************************************************************
        protected virtual void InitControls()
        {
            // Reads _mode and _deviceState, so it must run after a constructor that sets them; the
            // Load handler calls it between LocalizeControls and LoadState.
            initdone = false;
            // Every input control gets a change handler that resets its background colour, plus a
            // tooltip.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this,
                new EventHandler(InputControls_OnChange));

            // Populates the Enable NTP and ENABLE DDNS combo box
            Dictionary<int, string> onOff = new Dictionary<int, string>();
            // The Off and On entries are added in that order, because the change handlers compare
            // SelectedIndex, not the bound value, with (int)OnOff.Off.
            onOff.Add((int)OnOff.Off, "Off");
            onOff.Add((int)OnOff.On, "On");
            ConfigUtilities.BindComboBoxWithValues(comboBoxEnableNtp, onOff);
            ConfigUtilities.BindComboBoxWithValues(comboBoxEnableDdns, onOff);

            PopulateDdnsProviderComboBox();
            PopulateNfsDiskNumberComboBox();

            // Starts on the first NFS disk, matching the combo's first entry after
            // PopulateNfsDiskNumberComboBox.
            _currentSelectedNfsDrive = 0;

            // In any mode other than Single, the per-device fields, the Advanced button, the DHCP
            // box and the whole DDNS group are disabled or hidden. Because chkDHCP is then
            // invisible, LoadDHCP skips it and _isDhcpLoaded stays false.
            if (_mode != ConfigMode.Single)
            {
                labelIpAddress.Enabled = false;
                textBoxIpAddress.Enabled = false;
                labelControlPort.Enabled = false;
                numericUpDownControlPort.Enabled = false;

                buttonAdvanced.Enabled = false;
                chkDHCP.Visible = false;
                // Should Disable dependents ddns controls 
                groupBoxDdns.Enabled = false;
            }

            // In bulk mode this instance is the one ShowAdvanceConfiguration shows; in Single mode
            // it is replaced on each click.
            _advConfigForm = new HikvisionDeviceNetworkAdvanced(_deviceState, _mode);
            initdone = true;
        }

        /// <summary>
        /// Shows or hides the effective domain row and the Get URL button together.
        /// </summary>
        protected virtual void EnableEzDynamicDnsControls(bool enable)
        {
            labelEffectDomain.Visible = enable;
            textEffectDomain.Visible = enable;
            // The domain box is always disabled, whichever way visibility goes; DisplayURL fills
            // it with the registration result.
            textEffectDomain.Enabled = false;
            buttonGetUrl.Visible = enable;
        }


        /// <summary>
        /// EnableDdns tests SelectedIndex against these enum values. The order added here must
        /// therefore keep each provider at the position equal to its enum value.
        /// </summary>
        protected virtual void PopulateDdnsProviderComboBox()
        {
            Dictionary<int, string> ddnsProviders = new Dictionary<int, string>();

            ddnsProviders.Clear();
            // The new dictionary is already empty, so the Clear above changes nothing.
            ddnsProviders.Add((int)DnsServiceProvider.IPServerIP, "IPServerIP");
            ddnsProviders.Add((int)DnsServiceProvider.DynDNS, "www.dyndns.com");
            ddnsProviders.Add((int)DnsServiceProvider.PeanutHull, "PeanutHull");

            ConfigUtilities.BindComboBoxWithValues(comboBoxDdnsProvider, ddnsProviders);

        }

        /// <summary>
        /// Offers the 1-based numbers 1 to NfsDisks.Count; for example, three disks give 1, 2 and
        /// 3. Index i of the combo is disk i in the list.
        /// </summary>
        protected virtual void PopulateNfsDiskNumberComboBox()
        {
            List<int> ndList = new List<int>();
            ndList.Clear();
            // With no disks the list is empty and the combo has nothing to select.
            for (int i = 0; i < _deviceState.Network.NfsDisks.Count; i++)
            {
                ndList.Add(i + 1);
            }
            // Assigning DataSource replaces the designer's fixed items "1" to "8" with the actual
            // disk count.
            comboBoxNfsDiskNumber.DataSource = ndList;

        }

 

        // *******************************************************************
        //  Public Methods and properties
        // *******************************************************************
        public HikvisionStateDevice DeviceState
        {
            get
            {
                return _deviceState;
            }
            // Swaps the state reference without refreshing the controls; call Reset afterwards to
            // show the new state.
            set
            {
                _deviceState = value;
            }
        }

        /// <summary>
        /// Reloads every control from the current state and drops unsaved edits.
        /// </summary>
        public void Reset()
        {
            LoadState();
        }

        //
        // Save state
        //
        public bool Save()
        {
            // Before the Load handler has run there are no edits to save, so the call reports
            // success and changes nothing.
            if (!_isStateLoaded)
            {
                return true;
            }

            errorProvider.Clear();

            // When any field fails, nothing is written; the errors stay shown on the controls and
            // false is returned.
            if (!IsValidData())
                return false;

            // The state is written first; the IP address and control port are then copied from the
            // controls into _ipAddress and _port.
            SaveState();
            SaveParametersToBeVisibleFromCallingLayer(textBoxIpAddress.Text,
                Convert.ToDecimal(numericUpDownControlPort.Value));

            return true;
        }

        // *******************************************************************
        //  Event Handlers
        // *******************************************************************

        /// <summary>
        /// Callback for Advanced button on the Network tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAdvanceConfiguration_Click(object sender, EventArgs e)
        {
            ShowAdvanceConfiguration();
        }


        /// <summary>
        /// In Single mode a new advanced form is built from the current state on each click. In
        /// bulk mode the instance from InitControls is reused.
        /// </summary>
        protected virtual void ShowAdvanceConfiguration()
        {
            if (_mode == ConfigMode.Single)
            {
                _advConfigForm = HikvisionDeviceNetworkAdvanced.GetUI(_deviceState, _mode);
            }
            // Cancelling leaves _deviceState untouched. OK adopts the dialog's DeviceState, and in
            // Single mode the dialog also saves its own controls into it.
            if (_advConfigForm.ShowDialog(this) == DialogResult.OK)
            {
                _deviceState = _advConfigForm.DeviceState;
                if (_advConfigForm.Mode == ConfigMode.Single)
                {
                    _advConfigForm.SaveState();
                }
            }
        }


        /// <summary>
        /// Fires on programmatic changes as well, so LoadState setting the combo reapplies the
        /// enabled state. Any index other than Off, including -1, enables the NTP controls.
        /// </summary>
        private void comboBoxEnableNtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEnableNtp.SelectedIndex == (int)OnOff.Off)
            {
                EnableNtp(false);
            }
            else
            {
                EnableNtp(true);
            }
        }

        /// <summary>
        /// Runs only on a user pick. The edits are first saved into the previously shown disk, then
        /// the index moves, then the new disk is loaded. Reversing this order would write the old
        /// text into the new disk.
        /// </summary>
        private void comboBoxNfsDiskNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveStateNfs();
            _currentSelectedNfsDrive = comboBoxNfsDiskNumber.SelectedIndex;
            LoadStateNfs();

        }


        /// <summary>
        /// Uses SelectionChangeCommitted, which fires only on user input, so LoadState calls
        /// EnableDdns itself after loading.
        /// </summary>
        private void comboBoxEnableDdns_SelectedChangeCommitted(object sender, EventArgs e)
        {
            if (comboBoxEnableDdns.SelectedIndex == (int)OnOff.Off)
            {
                EnableDdns(false);
            }
            else
            {
                EnableDdns(true);
            }
        }

        /// <summary>
        /// Undoes a highlight colour on any edited control except checkboxes by restoring the
        /// Window background.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            if ((control as CheckBox) == null)
                control.BackColor = System.Drawing.SystemColors.Window;
        }

        // *******************************************************************
        //  Methods
        // *******************************************************************

        protected virtual void LocalizeControls()
        {
            //
            // network tab
            //
            Tag = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            // Every label and group caption is replaced from the text table, overriding the
            // designer's English defaults.
            groupBoxNetworkMain.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxMain);
            labelNicType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNicType);
            labelIpAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelIpAddress);
            labelSubnetMask.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelSubnetMask);
            labelGateway.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelGateway);
            labelControlPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelControlPort);
            labelHttpPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelHttpPort);
            labelMacAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelMacAddress);
            labelMulticast.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelMulticast);

            //
            // Ntp group box
            //
            groupBoxNtp.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxNtp);
            labelEnableNtp.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelEnableNtp);
            labelTimeSyncInterval.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelTimeSyncInterval);
            labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelTimeSyncHour);
            labelNtpHost.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNtpHost);
            labelNtpPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNtpPort);
            labelNtpTimeZoneValue.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNtpTimeZoneValue);
            labelNtpHour.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            labelNtpMinute.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);

            //
            // Ddns group box
            //
            groupBoxDdns.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxDdns);
            labelEnableDdns.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelEnableDdns);
            labelDdnsProvider.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsProvider);
            labelDdnsHostName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsHostName);
            labelDdnsUsername.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsUsername);
            labelDdnsPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsPassword);
            labelDdnsVerifyPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsVerifyPassword);
            labelDdnsServerAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsServerAddress);
            labelDdnsPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsPort);
            labelEffectDomain.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelEffectDomain);
            buttonGetUrl.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkCmdGetURL);
            
            //
            //other
            //
            groupBoxOther.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxOther);
            labelDnsServer.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDnsServer);
            labelDnsServer2.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDnsServer2);
            labelNfsDiskNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNfsDiskNumber);
            labelNfsServerIp.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNfsServerIp);
            labelNfsDirectory.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNfsDirectory);

            //
            // buttons & label
            //
            buttonAdvanced.Text = CoordinatorText.GetText(TextId.CommonButtonAdvanced);
            // The Tag set above carries the localized tab name in place of the designer's
            // "Network".
            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkRebootWarning);
        }


        /// <summary>
        /// Enables or disables NTP controls
        /// </summary>
        /// <param name="enable"></param>
        protected virtual void EnableNtp(bool enable)
        {
            // Only the NTP detail controls and their labels are toggled; the Enable NTP combo
            // itself stays usable.
            numericUpDownTimeSyncInterval.Enabled = enable;
            textBoxNtpHost.Enabled = enable;
            numericUpDownNtpPort.Enabled = enable;
            numericUpDownNtpHour.Enabled = enable;
            numericUpDownNtpMinute.Enabled = enable;

            labelTimeSyncInterval.Enabled = enable;
            labelTimeSyncHour.Enabled = enable;
            labelNtpHost.Enabled = enable;
            labelNtpPort.Enabled = enable;
            labelNtpTimeZoneValue.Enabled = enable;
            labelNtpHour.Enabled = enable;
            labelNtpMinute.Enabled = enable;
        }

        /// <summary>
        /// Enables or disables DDNS controls
        /// </summary>
        /// <param name="enable"></param>
        protected virtual void EnableDdns(bool enable)
        {
            //
            // this is common to all devices
            //
            labelDdnsProvider.Enabled = enable;
            // The provider combo follows enable. The fields below depend on the provider currently
            // selected.
            comboBoxDdnsProvider.Enabled = enable;

            // IPServerIP uses only the host name and server address. Username, password and port
            // are always disabled for it, even when DDNS is on.
            if (comboBoxDdnsProvider.SelectedIndex == (int)DnsServiceProvider.IPServerIP)
            {
                labelDdnsHostName.Enabled = enable;
                textBoxDdnsHostname.Enabled = enable;
                labelDdnsUsername.Enabled = false;
                textBoxDdnsUsername.Enabled = false;
                labelDdnsPassword.Enabled = false;
                textBoxDdnsPassword.Enabled = false;
                labelDdnsVerifyPassword.Enabled = false;
                textBoxDdnsVerifyPassword.Enabled = false;
                labelDdnsServerAddress.Enabled = enable;
                textBoxDdnsServerAddress.Enabled = enable;
                labelDdnsPort.Enabled = false;
                numericUpDownDdnsPort.Enabled = false;
            }
            else if (comboBoxDdnsProvider.SelectedIndex == (int)DnsServiceProvider.DynDNS)
            {
                // DynDNS uses every DDNS field, so they all follow enable.
                labelDdnsHostName.Enabled = enable;
                textBoxDdnsHostname.Enabled = enable;
                labelDdnsUsername.Enabled = enable;
                textBoxDdnsUsername.Enabled = enable;
                labelDdnsPassword.Enabled = enable;
                textBoxDdnsPassword.Enabled = enable;
                labelDdnsVerifyPassword.Enabled = enable;
                textBoxDdnsVerifyPassword.Enabled = enable;
                labelDdnsServerAddress.Enabled = enable;
                textBoxDdnsServerAddress.Enabled = enable;
                labelDdnsPort.Enabled = enable;
                numericUpDownDdnsPort.Enabled = enable;
            }
            else if (comboBoxDdnsProvider.SelectedIndex == (int)DnsServiceProvider.PeanutHull)
            {
                // PeanutHull disables the host name and enables every other field according to the
                // flag. With no provider selected (index -1), none of the branches runs and only
                // the provider label and combo change.
                labelDdnsHostName.Enabled = false;
                textBoxDdnsHostname.Enabled = false;
                labelDdnsUsername.Enabled = enable;
                textBoxDdnsUsername.Enabled = enable;
                labelDdnsPassword.Enabled = enable;
                textBoxDdnsPassword.Enabled = enable;
                labelDdnsVerifyPassword.Enabled = enable;
                textBoxDdnsVerifyPassword.Enabled = enable;
                labelDdnsServerAddress.Enabled = enable;
                textBoxDdnsServerAddress.Enabled = enable;
                labelDdnsPort.Enabled = enable;
                numericUpDownDdnsPort.Enabled = enable;
            }
        }

        /// <summary>
        /// Runs each check without stopping at the first failure, so every invalid field is marked
        /// at once; the result is true only when none fail.
        /// </summary>
        public virtual bool IsValidData()
        {
            // Before Load has run, the tab reports itself valid.
            if (!_isStateLoaded)
            {
                return true;
            }
            errorProvider.Clear();
            string error;
            // The IP address and subnet mask are checked with a false final flag. The gateway,
            // multicast, NFS server IP and first DNS server pass true, so they are validated under
            // a different rule.
            bool valid = true;

            //  IP Setting
            if (_mode == ConfigMode.Single)
            {
                // The IP address is only editable in Single mode, so it is checked only there.
                if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxIpAddress), out error, false))
                {
                    errorProvider.SetError(textBoxIpAddress, error);
                    valid = false;
                }
            }

            // Subnet mask
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxSubnetMask), out error, false))
            {
                // The password pair is checked whichever provider is selected, including when its
                // boxes are disabled.
                errorProvider.SetError(textBoxSubnetMask, error);
                valid = false;
            }

            // gateway
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxGateway), out error, true))
            {
                errorProvider.SetError(textBoxGateway, error);
                valid = false;
            }

            // Multicast Address
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxMulticast), out error, true))
            {
                errorProvider.SetError(textBoxMulticast, error);
                valid = false;
            }

            // DDNS Passwords
            if (!DataValidation.IsPasswordConfirmed(ConfigUtilities.GetValue(textBoxDdnsPassword), ConfigUtilities.GetValue(textBoxDdnsVerifyPassword), out error))
            {
                errorProvider.SetError(textBoxDdnsPassword, error);
                errorProvider.SetError(textBoxDdnsVerifyPassword, error);
                valid = false;
            }

            //NFS Server IP
            if (_deviceState.DeviceType != DeviceType.Tvr10)
            {
                // Tvr10 skips both the NFS server IP and the first DNS server check; the second
                // DNS server is not checked for any model.
                if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxNfsServerIp), out error, true))
                {
                    errorProvider.SetError(textBoxNfsServerIp, error);
                    valid = false;
                }
            }
            if (_deviceState.DeviceType != DeviceType.Tvr10)
            {
                if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxDnsServer), out error, true))
                {
                    errorProvider.SetError(textBoxDnsServer, error);
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Copies every control back into _deviceState. It assumes IsValidData has already passed,
        /// as Save guarantees.
        /// </summary>
        protected virtual void SaveState()
        {
            // The DHCP flag is written back only when LoadDHCP filled the box from the state.
            if (_isDhcpLoaded)
            {
                _deviceState.NetworkState.EnableDHCP = ConfigUtilities.GetValue(chkDHCP);
            }
            // When the checkbox was never loaded, the stored flag decides. For example, a bulk
            // form with a stored EnableDHCP of true gives dhcpOn true, so the subnet mask and
            // gateway text is ignored.
            bool dhcpOn = _isDhcpLoaded ? chkDHCP.Checked : Convert.ToBoolean(_deviceState.NetworkState.EnableDHCP);
            // With DHCP on, the stored IP address, subnet mask and gateway keep their
            // previous values and only the DHCP flag changes.
            if (!dhcpOn)
            {
                // The IP address, like the control port below, is written only in Single mode;
                // bulk edits leave each device's own values alone.
                if (_mode == ConfigMode.Single)
                {
                    _deviceState.Network.IpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
                }
                _deviceState.Network.SubnetMask = ConfigUtilities.GetValue(textBoxSubnetMask);
                _deviceState.Network.Gateway = ConfigUtilities.GetValue(textBoxGateway);
            }
            // The HTTP port, multicast, NTP, DDNS and DNS values below are written in every mode.
            if (_mode == ConfigMode.Single)
            {
                _deviceState.Network.ControlPort = ConfigUtilities.GetValue(numericUpDownControlPort);
            }
            _deviceState.Network.HttpPort = ConfigUtilities.GetValue(numericUpDownHttpPort);
            _deviceState.Network.MulticastAddress = ConfigUtilities.GetValue(textBoxMulticast);

            // NTP
            _deviceState.Network.EnableNtp = ConfigUtilities.GetValue(comboBoxEnableNtp);
            _deviceState.Network.NtpTimeSyncInterval = ConfigUtilities.GetValue(numericUpDownTimeSyncInterval);
            _deviceState.Network.NtpServer = ConfigUtilities.GetValue(textBoxNtpHost);
            _deviceState.Network.NtpPort = ConfigUtilities.GetValue(numericUpDownNtpPort);
            _deviceState.Network.NtpOffsetHours = ConfigUtilities.GetValue(numericUpDownNtpHour);
            _deviceState.Network.NtpOffsetMinutes = ConfigUtilities.GetValue(numericUpDownNtpMinute);

            // DDNS
            _deviceState.Network.EnableDdns = ConfigUtilities.GetValue(comboBoxEnableDdns);
            _deviceState.Network.DdnsServiceProvider = ConfigUtilities.GetValue(comboBoxDdnsProvider);
            _deviceState.Network.DdnsDomainName = ConfigUtilities.GetValue(textBoxDdnsHostname);
            _deviceState.Network.DdnsUsername = ConfigUtilities.GetValue(textBoxDdnsUsername);
            _deviceState.Network.DdnsPassword = ConfigUtilities.GetValue(textBoxDdnsPassword);
            _deviceState.Network.DdnsVerifyPassword = ConfigUtilities.GetValue(textBoxDdnsVerifyPassword);
            _deviceState.Network.DdnsServerAddress = ConfigUtilities.GetValue(textBoxDdnsServerAddress);
            _deviceState.Network.DdnsPort = ConfigUtilities.GetValue(numericUpDownDdnsPort);

            // Other
            _deviceState.Network.DnsServer1 = ConfigUtilities.GetValue(textBoxDnsServer);
            _deviceState.Network.DnsServer2 = ConfigUtilities.GetValue(textBoxDnsServer2);

         
            // Only the disk currently shown is written here; the other disks already hold whatever
            // was saved when the user switched away from them.
            SaveStateNfs();

            
        }

        /// <summary>
        /// Writes the NFS text boxes into the disk at _currentSelectedNfsDrive. A null or empty
        /// disk list leaves the state untouched.
        /// </summary>
        protected virtual void SaveStateNfs()
        {
            if ((_deviceState.Network.NfsDisks != null) && (_deviceState.Network.NfsDisks.Count > 0))
            {
                _deviceState.Network.NfsDisks[_currentSelectedNfsDrive].NfsHostIpAddress = ConfigUtilities.GetValue(textBoxNfsServerIp);
                _deviceState.Network.NfsDisks[_currentSelectedNfsDrive].NfsDirectory = ConfigUtilities.GetValue(textBoxNfsDirectory);
            }
        }

        /// <summary>
        /// The decimal port is converted to an int; for example, 8000m gives 8000.
        /// </summary>
        private void SaveParametersToBeVisibleFromCallingLayer(string ipAddress, decimal port)
        {
            _port = System.Convert.ToInt32(port);
            _ipAddress = ipAddress;
        }

        //
        // Load state
        //
        protected virtual void LoadDHCP()
        {
            // The designer hides chkDHCP and InitControls keeps it hidden outside Single mode.
            // Unless it has been made visible beforehand, this does nothing and SaveState falls
            // back to the stored flag.
            if (chkDHCP.Visible)
            {
                ConfigUtilities.SetValue(chkDHCP, _deviceState.NetworkState.EnableDHCP);
                _isDhcpLoaded = true;
                // Applies the loaded flag to the IP, mask and gateway boxes right away, without
                // waiting for CheckedChanged.
                ChangeIPControls();
            }
        }

        /// <summary>
        /// Fills every control from _deviceState; called once from the Load handler and again by
        /// Reset.
        /// </summary>
        protected virtual void LoadState()
        {
            // The adapter type is shown as text only, through GetNicTypeAsString; an unknown code
            // gives an empty label.
            labelNicTypeValue.Text = GetNicTypeAsString(Convert.ToUInt32(_deviceState.Network.AdapterType));
            ConfigUtilities.SetValue(labelMacAddressValue, _deviceState.Network.MacAddress);
           // Runs before the IP fields are filled. It only sets their enabled state, so the order
           // does not change their values.
           LoadDHCP();
            // Outside Single mode the IP address and control port keep their designer defaults,
            // and they are never read back.
            if (_mode == ConfigMode.Single)
            {
                ConfigUtilities.SetValue(textBoxIpAddress, _deviceState.Network.IpAddress);
                ConfigUtilities.SetValue(numericUpDownControlPort, _deviceState.Network.ControlPort);
            }
            ConfigUtilities.SetValue(textBoxSubnetMask, _deviceState.Network.SubnetMask);
            ConfigUtilities.SetValue(textBoxGateway, _deviceState.Network.Gateway);
            ConfigUtilities.SetValue(numericUpDownHttpPort, _deviceState.Network.HttpPort);
            ConfigUtilities.SetValue(textBoxMulticast, _deviceState.Network.MulticastAddress);

            // NTP

            EnableNtp(Convert.ToBoolean(_deviceState.Network.EnableNtp));
            ConfigUtilities.SetValue(comboBoxEnableNtp, _deviceState.Network.EnableNtp);
            // A stored value above the interval control's Maximum (255 here, 10080 where a model's
            // designer raises it) is shown as that Maximum and saved back as it.
            if (_deviceState.Network.NtpTimeSyncInterval > numericUpDownTimeSyncInterval.Maximum)
            {
                ConfigUtilities.SetValue(numericUpDownTimeSyncInterval, (int)numericUpDownTimeSyncInterval.Maximum);
            }
            else
            {
                ConfigUtilities.SetValue(numericUpDownTimeSyncInterval, _deviceState.Network.NtpTimeSyncInterval);
            }
            ConfigUtilities.SetValue(textBoxNtpHost, _deviceState.Network.NtpServer);
            ConfigUtilities.SetValue(numericUpDownNtpPort, _deviceState.Network.NtpPort);
            ConfigUtilities.SetValue(numericUpDownNtpHour, _deviceState.Network.NtpOffsetHours);
            ConfigUtilities.SetValue(numericUpDownNtpMinute, _deviceState.Network.NtpOffsetMinutes);

            // DDNS
            EnableDdns(Convert.ToBoolean(_deviceState.Network.EnableDdns));
            ConfigUtilities.SetValue(comboBoxEnableDdns, _deviceState.Network.EnableDdns);
            // Setting the provider fires its SelectedIndexChanged handler, which reruns EnableDdns
            // with the provider just loaded. This corrects the call made above, while the old
            // provider was still selected.
            ConfigUtilities.SetValue(comboBoxDdnsProvider, _deviceState.Network.DdnsServiceProvider);
            // Subclasses may override this to load provider-specific fields; here it fills the six
            // DDNS inputs.
            LoadDDNSPara();
            
            // Other
            ConfigUtilities.SetValue(textBoxDnsServer, _deviceState.Network.DnsServer1);
            ConfigUtilities.SetValue(textBoxDnsServer2, _deviceState.Network.DnsServer2);


            // Uses _currentSelectedNfsDrive, which is 0 after InitControls, so the first disk is
            // shown on load.
            LoadStateNfs();
            
        }

        protected virtual void LoadDDNSPara()
        {
            ConfigUtilities.SetValue(textBoxDdnsHostname, _deviceState.Network.DdnsDomainName);
            ConfigUtilities.SetValue(textBoxDdnsUsername, _deviceState.Network.DdnsUsername);
            ConfigUtilities.SetValue(textBoxDdnsPassword, _deviceState.Network.DdnsPassword);
            ConfigUtilities.SetValue(textBoxDdnsVerifyPassword, _deviceState.Network.DdnsVerifyPassword);
            ConfigUtilities.SetValue(textBoxDdnsServerAddress, _deviceState.Network.DdnsServerAddress);
            ConfigUtilities.SetValue(numericUpDownDdnsPort, _deviceState.Network.DdnsPort);
        }



        /// <summary>
        /// With no disks the NFS boxes keep their current text. The list is assumed non-null here,
        /// unlike in SaveStateNfs.
        /// </summary>
        protected virtual void LoadStateNfs()
        {

            if (_deviceState.Network.NfsDisks.Count > 0)
            {
                ConfigUtilities.SetValue(textBoxNfsDirectory, _deviceState.Network.NfsDisks[_currentSelectedNfsDrive].NfsDirectory);
                ConfigUtilities.SetValue(textBoxNfsServerIp, _deviceState.Network.NfsDisks[_currentSelectedNfsDrive].NfsHostIpAddress);
            }
        }


        /// <summary>
        /// Translates the adapter code into a speed and duplex text; for example, 4 gives "100M
        /// Base full duplex" and 5 gives "10M/100M auto".
        /// </summary>
        protected virtual string GetNicTypeAsString(uint nicType)
        {
            switch (nicType)
            {
                case 0x00000001:
                    return "10M Base half duplex";
                case 0x00000002:
                    return "10M Base full duplex";
                case 0x00000003:
                    return "100M Base half duplex";
                case 0x00000004:
                    return "100M Base full duplex";
                case 0x00000005:
                    return "10M/100M auto";
            }

            // Any code outside 1 to 5, such as 0 or 6, gives an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Chooses the subclass for the device's model; Dvsrxu and Tvr40 share one class, and
        /// unlisted models get this base class.
        /// </summary>
        public static HikvisionDeviceNetwork GetUI(HikvisionStateDevice deviceState)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceNetwork(deviceState);
                case DeviceType.Dvsrxu:
                case DeviceType.Tvr40:
                    return new DVSRxUDeviceNetwork(deviceState);
                case DeviceType.Tvr60:
                    return new Tvr60DeviceNetwork(deviceState);
                case DeviceType.goVision:
                    return new TvrR1DeviceNetwork(deviceState);
                case DeviceType.goVision2:
                    return new TvrR2DeviceNetwork(deviceState);
                case DeviceType.Tvn20:
                    return new Tvn20DeviceNetwork(deviceState);
                default:
                    return new HikvisionDeviceNetwork(deviceState);
                    
            }
        }

        /// <summary>
        /// Bulk version of GetUI, passing the mode through. It has no Tvn20 case, so in bulk mode
        /// Tvn20 falls to the base class.
        /// </summary>
        public static HikvisionDeviceNetwork GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceNetwork(deviceState, mode);
                case DeviceType.Dvsrxu:
                case DeviceType.Tvr40:
                    return new DVSRxUDeviceNetwork(deviceState, mode);
                case DeviceType.Tvr60:
                    return new Tvr60DeviceNetwork(deviceState, mode);
                case DeviceType.goVision:
                    return new TvrR1DeviceNetwork(deviceState, mode);
                case DeviceType.goVision2:
                    return new TvrR2DeviceNetwork(deviceState, mode);
                default:
                    return new HikvisionDeviceNetwork(deviceState, mode);
                   
            }
        }


        /// <summary>
        /// Performs all initialization here rather than in the constructor, so subclass overrides
        /// of the virtual steps take effect.
        /// </summary>
        private void HikvisionDeviceNetwork_Load(object sender, EventArgs e)
        {
            // In the designer there is no device state to read, so nothing is loaded.
            if (DesignMode)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
           
            // Fixed order: localize labels, build combo sources and mode restrictions, then fill
            // values. LoadState depends on the combo data sources that InitControls binds.
            LocalizeControls();
            InitControls();
            LoadState();
            // Set only after all values are in the controls; from here on Save and IsValidData
            // act.
            _isStateLoaded = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reruns EnableDdns for the new provider, keeping the DDNS on/off choice currently
        /// selected.
        /// </summary>
        private void comboBoxDdnsProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            if (comboBoxEnableDdns.SelectedIndex == (int)OnOff.Off)
            {
                EnableDdns(false);
            }
            else
            {
                EnableDdns(true);
            }
        }

        private void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            ChangeIPControls();
        }

        /// <summary>
        /// In Single mode, ticking DHCP disables the IP address, subnet mask and gateway boxes, and
        /// unticking re-enables them.
        /// </summary>
        protected virtual void ChangeIPControls()
        {

            // Outside Single mode the IP box was already disabled by InitControls and must stay
            // disabled, so nothing changes.
            if (_mode != ConfigMode.Single)
            {
                return;
            }

            if (chkDHCP.Checked)
            {
                textBoxGateway.Enabled = false;
                textBoxIpAddress.Enabled = false;
                textBoxSubnetMask.Enabled = false;
            }
            else
            {
                textBoxGateway.Enabled = true;
                textBoxIpAddress.Enabled = true;
                textBoxSubnetMask.Enabled = true;
            }
        }

        /// <summary>
        /// Only requires a non-empty host name. Clearing the provider first removes any errors left
        /// from IsValidData.
        /// </summary>
        protected bool ValidateEzDDNS()
        {
            errorProvider.Clear();
            // Validate if hostname is entered...
            if (String.IsNullOrEmpty(textBoxDdnsHostname.Text))
            {
                errorProvider.SetError(textBoxDdnsHostname, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSHostNameEmpty));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Registration starts only if the host name check passes.
        /// </summary>
        private void cmdGetURL_Click(object sender, EventArgs e)
        {
            if (ValidateEzDDNS())
            {
                EzddnsRegister();
            }
        }

        /// <summary>
        /// Starts the device's EZDDNS remote test for the logged-in session, then monitors it on a
        /// separate thread.
        /// </summary>
        protected void EzddnsRegister()
        {
           
            _ezDynamicDnsTestHandle = HikvisionInterop.NET_DVR_StartRemoteTest(_deviceState.DeviceDriver.UserId,
                                                                              (int
                                                                               )HikvisionManager.TestType.TT_EZDDNS);
            // A -1 handle means the test did not start. The failure is reported and no thread is
            // created.
            if (_ezDynamicDnsTestHandle == -1)
            {
                MessageBox.Show(CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSFailureMsg),
                                 "EZDDNS Register");
                return;
            }

            // The polling loop sleeps between checks, so it runs off the UI thread to keep the tab
            // responsive.
            Thread thread = new Thread(
                () =>
                {
                    TryEzDDNSRegister();
                })
            {
                Name = "StartRegister"
            };
            thread.Start();
        }

 
        /// <summary>
        /// Polls the test every 500 ms until it finishes, fails or the progress call fails. It then
        /// shows the outcome, stops the test and resets the handle.
        /// </summary>
        protected void TryEzDDNSRegister()
        {
            IntPtr unmanagedPointer = IntPtr.Zero;
            try
            {
                Boolean underProgress = true;
                int testProgressResult = 0;
                String message = "";

                // Allocates unmanaged memory the size of an int for the SDK to write the progress
                // code into; it is freed in the finally block.
                unmanagedPointer = Marshal.AllocHGlobal(Marshal.SizeOf(testProgressResult));
                // Writes the starting value 0 into the buffer before the first poll.
                Marshal.StructureToPtr(testProgressResult, unmanagedPointer, false);

                // Loops until one of three events ends it: a finished state, a failed or exception
                // state, or an SDK call failure.
                while (underProgress)
                {
                    // A failed progress call ends the loop and sets a fixed message. The buffer is
                    // still read and switched on below, and a finished or failed code found there
                    // replaces that message.
                    if (!HikvisionInterop.NET_DVR_GetRemoteTestProgress(_ezDynamicDnsTestHandle, unmanagedPointer))
                    {
                        message = "SDK Get Remote Test Progress failed";
                        underProgress = false;
                    }
                    // Reads back the int the SDK stored in the buffer.
                    testProgressResult = (int)Marshal.PtrToStructure(unmanagedPointer, typeof(int));

                    switch (testProgressResult)
                    {
                        case (int)HikvisionManager.TestProgress.TPS_FINISH:
                            underProgress = false;
                            message = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSSuccessMsg);
                            DisplayURL(message);
                            break;
                        case (int)HikvisionManager.TestProgress.TPS_FAILED:
                        case (int)HikvisionManager.TestProgress.TPS_EXCEPTION:
                            underProgress = false;
                            message = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSFailureMsg);
                            break;
                        default:
                            // Any other progress value means the test is still running, so the
                            // thread waits 500 ms before polling again.
                            Thread.Sleep(500);
                            break;
                    }
                }

                // Whichever message was set last is shown; on success, DisplayURL has already been
                // queued.
                if (!String.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message, "EZDDNS Register");
                }

                // The test is stopped, and the handle cleared, only when the loop ends without an
                // exception.
                HikvisionInterop.NET_DVR_StopRemoteTest(_ezDynamicDnsTestHandle);
                _ezDynamicDnsTestHandle = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path; freeing IntPtr.Zero, left when the allocation never
                // happened, is a no-op.
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }
        /// <summary>
        /// Can be called from the polling thread. BeginInvoke reposts the call to the UI thread and
        /// returns without waiting.
        /// </summary>
        protected void DisplayURL(string urlstr)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(DisplayURL), new object[] {urlstr});
                return;
            }

            // Builds the URL from the lower-cased host name and the server address minus its first
            // three characters. For example, host "Cam" with server text "xyzdef" yields the
            // prefix followed by "camdef".
            textEffectDomain.Text = String.Format("http://{0}{1}", textBoxDdnsHostname.Text.ToLower(),
                                                  textBoxDdnsServerAddress.Text.Substring(3));
        }

        /// <summary>
        /// Opens the SNMP dialog on the current state. Only OK adopts the dialog's DeviceState; any
        /// other result keeps the current one.
        /// </summary>
        protected virtual void LoadSnmpForm()
        {
            HikvisionDeviceNetworkSnmp snmpForm = new HikvisionDeviceNetworkSnmp(_deviceState, _mode);
            if (snmpForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            _deviceState = snmpForm.DeviceState;
        }


        private void cmdSNMP_Click(object sender, EventArgs e)
        {
            LoadSnmpForm();
        }

        /// <summary>
        /// Disposes the designer container, which owns errorProvider, and then the control itself.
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
        /// Designer-generated layout; the values set here, such as the control maxima, hidden
        /// controls and combo items, are later overridden or read by the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxNtp = new System.Windows.Forms.GroupBox();
            this.numericUpDownNtpPort = new System.Windows.Forms.NumericUpDown();
            this.labelTimeSyncHour = new System.Windows.Forms.Label();
            this.labelNtpTimeZoneValue = new System.Windows.Forms.Label();
            this.labelNtpMinute = new System.Windows.Forms.Label();
            this.numericUpDownNtpMinute = new System.Windows.Forms.NumericUpDown();
            this.labelNtpHour = new System.Windows.Forms.Label();
            this.numericUpDownNtpHour = new System.Windows.Forms.NumericUpDown();
            this.labelNtpPort = new System.Windows.Forms.Label();
            this.textBoxNtpHost = new System.Windows.Forms.TextBox();
            this.labelNtpHost = new System.Windows.Forms.Label();
            this.numericUpDownTimeSyncInterval = new System.Windows.Forms.NumericUpDown();
            this.labelTimeSyncInterval = new System.Windows.Forms.Label();
            this.comboBoxEnableNtp = new System.Windows.Forms.ComboBox();
            this.labelEnableNtp = new System.Windows.Forms.Label();
            this.groupBoxOther = new System.Windows.Forms.GroupBox();
            this.textBoxDnsServer2 = new System.Windows.Forms.TextBox();
            this.labelDnsServer2 = new System.Windows.Forms.Label();
            this.textBoxDnsServer = new System.Windows.Forms.TextBox();
            this.labelDnsServer = new System.Windows.Forms.Label();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.labelNasDirectoryValue = new System.Windows.Forms.Label();
            this.labelRtspPortValue = new System.Windows.Forms.Label();
            this.comboBoxNfsDiskNumber = new System.Windows.Forms.ComboBox();
            this.labelNfsDiskNumber = new System.Windows.Forms.Label();
            this.textBoxNfsServerIp = new System.Windows.Forms.TextBox();
            this.labelNfsServerIp = new System.Windows.Forms.Label();
            this.textBoxNfsDirectory = new System.Windows.Forms.TextBox();
            this.labelNfsDirectory = new System.Windows.Forms.Label();
            this.textBoxMulticast = new System.Windows.Forms.TextBox();
            this.labelMulticast = new System.Windows.Forms.Label();
            this.labelNicType = new System.Windows.Forms.Label();
            this.labelMacAddressValue = new System.Windows.Forms.Label();
            this.labelHttpPort = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.labelControlPort = new System.Windows.Forms.Label();
            this.labelMacAddress = new System.Windows.Forms.Label();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.groupBoxNetworkMain = new System.Windows.Forms.GroupBox();
            this.chkDHCP = new System.Windows.Forms.CheckBox();
            this.numericUpDownHttpPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.numericUpDownControlPort = new System.Windows.Forms.NumericUpDown();
            this.labelNicTypeValue = new System.Windows.Forms.Label();
            this.textEffectDomain = new System.Windows.Forms.TextBox();
            this.labelEffectDomain = new System.Windows.Forms.Label();
            this.buttonGetUrl = new System.Windows.Forms.Button();
            this.groupBoxDdns = new System.Windows.Forms.GroupBox();
            this.comboBoxDdnsProvider = new System.Windows.Forms.ComboBox();
            this.comboBoxEnableDdns = new System.Windows.Forms.ComboBox();
            this.labelEnableDdns = new System.Windows.Forms.Label();
            this.textBoxDdnsHostname = new System.Windows.Forms.TextBox();
            this.labelDdnsProvider = new System.Windows.Forms.Label();
            this.textBoxDdnsServerAddress = new System.Windows.Forms.TextBox();
            this.labelDdnsServerAddress = new System.Windows.Forms.Label();
            this.labelDdnsHostName = new System.Windows.Forms.Label();
            this.textBoxDdnsUsername = new System.Windows.Forms.TextBox();
            this.labelDdnsUsername = new System.Windows.Forms.Label();
            this.numericUpDownDdnsPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxDdnsVerifyPassword = new System.Windows.Forms.TextBox();
            this.textBoxDdnsPassword = new System.Windows.Forms.TextBox();
            this.labelDdnsPort = new System.Windows.Forms.Label();
            this.labelDdnsVerifyPassword = new System.Windows.Forms.Label();
            this.labelDdnsPassword = new System.Windows.Forms.Label();
            this.labelRebootWarning = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelRebootWarningAsterisk = new System.Windows.Forms.Label();
            this.group2DDNS = new System.Windows.Forms.GroupBox();
            this.cmdSNMP = new System.Windows.Forms.Button();
            this.groupBoxNtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxNetworkMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.group2DDNS.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNtp
            // 
            this.groupBoxNtp.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxNtp.Controls.Add(this.numericUpDownNtpPort);
            this.groupBoxNtp.Controls.Add(this.labelTimeSyncHour);
            this.groupBoxNtp.Controls.Add(this.labelNtpTimeZoneValue);
            this.groupBoxNtp.Controls.Add(this.labelNtpMinute);
            this.groupBoxNtp.Controls.Add(this.numericUpDownNtpMinute);
            this.groupBoxNtp.Controls.Add(this.labelNtpHour);
            this.groupBoxNtp.Controls.Add(this.numericUpDownNtpHour);
            this.groupBoxNtp.Controls.Add(this.labelNtpPort);
            this.groupBoxNtp.Controls.Add(this.textBoxNtpHost);
            this.groupBoxNtp.Controls.Add(this.labelNtpHost);
            this.groupBoxNtp.Controls.Add(this.numericUpDownTimeSyncInterval);
            this.groupBoxNtp.Controls.Add(this.labelTimeSyncInterval);
            this.groupBoxNtp.Controls.Add(this.comboBoxEnableNtp);
            this.groupBoxNtp.Controls.Add(this.labelEnableNtp);
            this.groupBoxNtp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNtp.Location = new System.Drawing.Point(33, 324);
            this.groupBoxNtp.Name = "groupBoxNtp";
            this.groupBoxNtp.Size = new System.Drawing.Size(327, 201);
            this.groupBoxNtp.TabIndex = 1;
            this.groupBoxNtp.TabStop = false;
            this.groupBoxNtp.Text = "NTP";
            // 
            // numericUpDownNtpPort
            // 
            this.numericUpDownNtpPort.Location = new System.Drawing.Point(136, 122);
            this.numericUpDownNtpPort.Maximum = new decimal(new int[] {
            32640,
            0,
            0,
            0});
            this.numericUpDownNtpPort.Name = "numericUpDownNtpPort";
            this.numericUpDownNtpPort.Size = new System.Drawing.Size(129, 20);
            this.numericUpDownNtpPort.TabIndex = 3;
            this.numericUpDownNtpPort.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            // 
            // labelTimeSyncHour
            // 
            this.labelTimeSyncHour.AutoEllipsis = true;
            this.labelTimeSyncHour.Location = new System.Drawing.Point(193, 64);
            this.labelTimeSyncHour.Name = "labelTimeSyncHour";
            this.labelTimeSyncHour.Size = new System.Drawing.Size(72, 13);
            this.labelTimeSyncHour.TabIndex = 63;
            this.labelTimeSyncHour.Text = "Hours";
            // 
            // labelNtpTimeZoneValue
            // 
            this.labelNtpTimeZoneValue.AutoEllipsis = true;
            this.labelNtpTimeZoneValue.Location = new System.Drawing.Point(18, 158);
            this.labelNtpTimeZoneValue.Name = "labelNtpTimeZoneValue";
            this.labelNtpTimeZoneValue.Size = new System.Drawing.Size(116, 13);
            this.labelNtpTimeZoneValue.TabIndex = 62;
            this.labelNtpTimeZoneValue.Text = "UTC Offset:";
            // 
            // labelNtpMinute
            // 
            this.labelNtpMinute.AutoEllipsis = true;
            this.labelNtpMinute.Location = new System.Drawing.Point(265, 158);
            this.labelNtpMinute.Name = "labelNtpMinute";
            this.labelNtpMinute.Size = new System.Drawing.Size(53, 13);
            this.labelNtpMinute.TabIndex = 10;
            this.labelNtpMinute.Text = "Minutes";
            // 
            // numericUpDownNtpMinute
            // 
            this.numericUpDownNtpMinute.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownNtpMinute.Location = new System.Drawing.Point(225, 154);
            this.numericUpDownNtpMinute.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numericUpDownNtpMinute.Name = "numericUpDownNtpMinute";
            this.numericUpDownNtpMinute.ReadOnly = true;
            this.numericUpDownNtpMinute.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownNtpMinute.TabIndex = 5;
            // 
            // labelNtpHour
            // 
            this.labelNtpHour.AutoEllipsis = true;
            this.labelNtpHour.Location = new System.Drawing.Point(177, 158);
            this.labelNtpHour.Name = "labelNtpHour";
            this.labelNtpHour.Size = new System.Drawing.Size(48, 13);
            this.labelNtpHour.TabIndex = 8;
            this.labelNtpHour.Text = "Hours";
            // 
            // numericUpDownNtpHour
            // 
            this.numericUpDownNtpHour.Location = new System.Drawing.Point(136, 154);
            this.numericUpDownNtpHour.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.numericUpDownNtpHour.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDownNtpHour.Name = "numericUpDownNtpHour";
            this.numericUpDownNtpHour.Size = new System.Drawing.Size(40, 20);
            this.numericUpDownNtpHour.TabIndex = 4;
            // 
            // labelNtpPort
            // 
            this.labelNtpPort.AutoEllipsis = true;
            this.labelNtpPort.Location = new System.Drawing.Point(18, 124);
            this.labelNtpPort.Name = "labelNtpPort";
            this.labelNtpPort.Size = new System.Drawing.Size(116, 13);
            this.labelNtpPort.TabIndex = 6;
            this.labelNtpPort.Text = "NTP Port:";
            // 
            // textBoxNtpHost
            // 
            this.textBoxNtpHost.Location = new System.Drawing.Point(136, 90);
            this.textBoxNtpHost.MaxLength = 64;
            this.textBoxNtpHost.Name = "textBoxNtpHost";
            this.textBoxNtpHost.Size = new System.Drawing.Size(129, 20);
            this.textBoxNtpHost.TabIndex = 2;
            // 
            // labelNtpHost
            // 
            this.labelNtpHost.AutoEllipsis = true;
            this.labelNtpHost.Location = new System.Drawing.Point(18, 94);
            this.labelNtpHost.Name = "labelNtpHost";
            this.labelNtpHost.Size = new System.Drawing.Size(116, 13);
            this.labelNtpHost.TabIndex = 4;
            this.labelNtpHost.Text = "NTP Server:";
            // 
            // numericUpDownTimeSyncInterval
            // 
            this.numericUpDownTimeSyncInterval.Location = new System.Drawing.Point(136, 60);
            this.numericUpDownTimeSyncInterval.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownTimeSyncInterval.Name = "numericUpDownTimeSyncInterval";
            this.numericUpDownTimeSyncInterval.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownTimeSyncInterval.TabIndex = 1;
            // 
            // labelTimeSyncInterval
            // 
            this.labelTimeSyncInterval.AutoEllipsis = true;
            this.labelTimeSyncInterval.Location = new System.Drawing.Point(18, 64);
            this.labelTimeSyncInterval.Name = "labelTimeSyncInterval";
            this.labelTimeSyncInterval.Size = new System.Drawing.Size(116, 13);
            this.labelTimeSyncInterval.TabIndex = 2;
            this.labelTimeSyncInterval.Text = "Time Sync Interval:";
            // 
            // comboBoxEnableNtp
            // 
            this.comboBoxEnableNtp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnableNtp.FormattingEnabled = true;
            this.comboBoxEnableNtp.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboBoxEnableNtp.Location = new System.Drawing.Point(136, 21);
            this.comboBoxEnableNtp.Name = "comboBoxEnableNtp";
            this.comboBoxEnableNtp.Size = new System.Drawing.Size(129, 21);
            this.comboBoxEnableNtp.TabIndex = 0;
            this.comboBoxEnableNtp.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnableNtp_SelectedIndexChanged);
            // 
            // labelEnableNtp
            // 
            this.labelEnableNtp.AutoEllipsis = true;
            this.labelEnableNtp.Location = new System.Drawing.Point(18, 25);
            this.labelEnableNtp.Name = "labelEnableNtp";
            this.labelEnableNtp.Size = new System.Drawing.Size(116, 13);
            this.labelEnableNtp.TabIndex = 0;
            this.labelEnableNtp.Text = "Enable NTP:";
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxOther.Controls.Add(this.labelNfsDiskNumber);
            this.groupBoxOther.Controls.Add(this.labelNfsDirectory);
            this.groupBoxOther.Controls.Add(this.cmdSNMP);
            this.groupBoxOther.Controls.Add(this.textBoxDnsServer2);
            this.groupBoxOther.Controls.Add(this.comboBoxNfsDiskNumber);
            this.groupBoxOther.Controls.Add(this.labelDnsServer2);
            this.groupBoxOther.Controls.Add(this.textBoxNfsDirectory);
            this.groupBoxOther.Controls.Add(this.textBoxDnsServer);
            this.groupBoxOther.Controls.Add(this.labelNfsServerIp);
            this.groupBoxOther.Controls.Add(this.labelDnsServer);
            this.groupBoxOther.Controls.Add(this.textBoxNfsServerIp);
            this.groupBoxOther.Controls.Add(this.buttonAdvanced);
            this.groupBoxOther.Controls.Add(this.labelNasDirectoryValue);
            this.groupBoxOther.Controls.Add(this.labelRtspPortValue);
            this.groupBoxOther.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxOther.Location = new System.Drawing.Point(378, 324);
            this.groupBoxOther.Name = "groupBoxOther";
            this.groupBoxOther.Size = new System.Drawing.Size(344, 201);
            this.groupBoxOther.TabIndex = 3;
            this.groupBoxOther.TabStop = false;
            this.groupBoxOther.Text = "Other";
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Enabled = false;
            this.textBoxDnsServer2.Location = new System.Drawing.Point(137, 48);
            this.textBoxDnsServer2.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDnsServer2.MaxLength = 64;
            this.textBoxDnsServer2.Name = "textBoxDnsServer2";
            this.textBoxDnsServer2.Size = new System.Drawing.Size(131, 20);
            this.textBoxDnsServer2.TabIndex = 1;
            // 
            // labelDnsServer2
            // 
            this.labelDnsServer2.AutoEllipsis = true;
            this.labelDnsServer2.Enabled = false;
            this.labelDnsServer2.Location = new System.Drawing.Point(18, 52);
            this.labelDnsServer2.Name = "labelDnsServer2";
            this.labelDnsServer2.Size = new System.Drawing.Size(113, 13);
            this.labelDnsServer2.TabIndex = 78;
            this.labelDnsServer2.Text = "DNS Server 2:";
            // 
            // textBoxDnsServer
            // 
            this.textBoxDnsServer.Location = new System.Drawing.Point(137, 21);
            this.textBoxDnsServer.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDnsServer.MaxLength = 64;
            this.textBoxDnsServer.Name = "textBoxDnsServer";
            this.textBoxDnsServer.Size = new System.Drawing.Size(131, 20);
            this.textBoxDnsServer.TabIndex = 0;
            // 
            // labelDnsServer
            // 
            this.labelDnsServer.AutoEllipsis = true;
            this.labelDnsServer.Location = new System.Drawing.Point(18, 25);
            this.labelDnsServer.Name = "labelDnsServer";
            this.labelDnsServer.Size = new System.Drawing.Size(113, 13);
            this.labelDnsServer.TabIndex = 74;
            this.labelDnsServer.Text = "DNS Server 1:";
            // 
            // buttonAdvanced
            // 
            this.buttonAdvanced.AutoEllipsis = true;
            this.buttonAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAdvanced.Cursor = System.Windows.Forms.Cursors.Default;
            this.buttonAdvanced.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonAdvanced.Location = new System.Drawing.Point(190, 168);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(131, 20);
            this.buttonAdvanced.TabIndex = 5;
            this.buttonAdvanced.Text = "Advanced...";
            this.buttonAdvanced.UseMnemonic = false;
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanceConfiguration_Click);
            // 
            // labelNasDirectoryValue
            // 
            this.labelNasDirectoryValue.AutoSize = true;
            this.labelNasDirectoryValue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelNasDirectoryValue.Location = new System.Drawing.Point(130, 161);
            this.labelNasDirectoryValue.Name = "labelNasDirectoryValue";
            this.labelNasDirectoryValue.Size = new System.Drawing.Size(0, 13);
            this.labelNasDirectoryValue.TabIndex = 61;
            // 
            // labelRtspPortValue
            // 
            this.labelRtspPortValue.AutoSize = true;
            this.labelRtspPortValue.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelRtspPortValue.Location = new System.Drawing.Point(130, 127);
            this.labelRtspPortValue.Name = "labelRtspPortValue";
            this.labelRtspPortValue.Size = new System.Drawing.Size(0, 13);
            this.labelRtspPortValue.TabIndex = 60;
            // 
            // comboBoxNfsDiskNumber
            // 
            this.comboBoxNfsDiskNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNfsDiskNumber.FormattingEnabled = true;
            this.comboBoxNfsDiskNumber.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxNfsDiskNumber.Location = new System.Drawing.Point(137, 76);
            this.comboBoxNfsDiskNumber.Name = "comboBoxNfsDiskNumber";
            this.comboBoxNfsDiskNumber.Size = new System.Drawing.Size(131, 21);
            this.comboBoxNfsDiskNumber.TabIndex = 2;
            this.comboBoxNfsDiskNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxNfsDiskNumber_SelectionChangeCommitted);
            // 
            // labelNfsDiskNumber
            // 
            this.labelNfsDiskNumber.AutoEllipsis = true;
            this.labelNfsDiskNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNfsDiskNumber.Location = new System.Drawing.Point(18, 80);
            this.labelNfsDiskNumber.Name = "labelNfsDiskNumber";
            this.labelNfsDiskNumber.Size = new System.Drawing.Size(113, 13);
            this.labelNfsDiskNumber.TabIndex = 75;
            this.labelNfsDiskNumber.Text = "NFS Disk:";
            // 
            // textBoxNfsServerIp
            // 
            this.textBoxNfsServerIp.Location = new System.Drawing.Point(137, 106);
            this.textBoxNfsServerIp.MaxLength = 16;
            this.textBoxNfsServerIp.Name = "textBoxNfsServerIp";
            this.textBoxNfsServerIp.Size = new System.Drawing.Size(131, 20);
            this.textBoxNfsServerIp.TabIndex = 3;
            // 
            // labelNfsServerIp
            // 
            this.labelNfsServerIp.AutoEllipsis = true;
            this.labelNfsServerIp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNfsServerIp.Location = new System.Drawing.Point(18, 110);
            this.labelNfsServerIp.Name = "labelNfsServerIp";
            this.labelNfsServerIp.Size = new System.Drawing.Size(113, 13);
            this.labelNfsServerIp.TabIndex = 69;
            this.labelNfsServerIp.Text = "NFS Server IP:";
            // 
            // textBoxNfsDirectory
            // 
            this.textBoxNfsDirectory.Location = new System.Drawing.Point(137, 135);
            this.textBoxNfsDirectory.MaxLength = 128;
            this.textBoxNfsDirectory.Name = "textBoxNfsDirectory";
            this.textBoxNfsDirectory.Size = new System.Drawing.Size(131, 20);
            this.textBoxNfsDirectory.TabIndex = 4;
            // 
            // labelNfsDirectory
            // 
            this.labelNfsDirectory.AutoEllipsis = true;
            this.labelNfsDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNfsDirectory.Location = new System.Drawing.Point(18, 139);
            this.labelNfsDirectory.Name = "labelNfsDirectory";
            this.labelNfsDirectory.Size = new System.Drawing.Size(113, 13);
            this.labelNfsDirectory.TabIndex = 67;
            this.labelNfsDirectory.Text = "NFS Directory:";
            // 
            // textBoxMulticast
            // 
            this.textBoxMulticast.Location = new System.Drawing.Point(136, 252);
            this.textBoxMulticast.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMulticast.Name = "textBoxMulticast";
            this.textBoxMulticast.Size = new System.Drawing.Size(129, 20);
            this.textBoxMulticast.TabIndex = 5;
            // 
            // labelMulticast
            // 
            this.labelMulticast.AutoEllipsis = true;
            this.labelMulticast.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMulticast.Location = new System.Drawing.Point(18, 256);
            this.labelMulticast.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMulticast.Name = "labelMulticast";
            this.labelMulticast.Size = new System.Drawing.Size(107, 13);
            this.labelMulticast.TabIndex = 35;
            this.labelMulticast.Text = "Multicast:";
            // 
            // labelNicType
            // 
            this.labelNicType.AutoEllipsis = true;
            this.labelNicType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNicType.Location = new System.Drawing.Point(18, 25);
            this.labelNicType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNicType.Name = "labelNicType";
            this.labelNicType.Size = new System.Drawing.Size(107, 13);
            this.labelNicType.TabIndex = 33;
            this.labelNicType.Text = "NIC Type:";
            // 
            // labelMacAddressValue
            // 
            this.labelMacAddressValue.AutoEllipsis = true;
            this.labelMacAddressValue.AutoSize = true;
            this.labelMacAddressValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMacAddressValue.Location = new System.Drawing.Point(136, 223);
            this.labelMacAddressValue.Name = "labelMacAddressValue";
            this.labelMacAddressValue.Size = new System.Drawing.Size(89, 13);
            this.labelMacAddressValue.TabIndex = 6;
            this.labelMacAddressValue.Text = "< MAC Address >";
            // 
            // labelHttpPort
            // 
            this.labelHttpPort.AutoEllipsis = true;
            this.labelHttpPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelHttpPort.Location = new System.Drawing.Point(18, 190);
            this.labelHttpPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelHttpPort.Name = "labelHttpPort";
            this.labelHttpPort.Size = new System.Drawing.Size(107, 13);
            this.labelHttpPort.TabIndex = 45;
            this.labelHttpPort.Text = "HTTP Port:";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoEllipsis = true;
            this.labelGateway.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGateway.Location = new System.Drawing.Point(18, 124);
            this.labelGateway.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(107, 13);
            this.labelGateway.TabIndex = 41;
            this.labelGateway.Text = "Gateway:";
            // 
            // labelControlPort
            // 
            this.labelControlPort.AutoEllipsis = true;
            this.labelControlPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelControlPort.Location = new System.Drawing.Point(18, 157);
            this.labelControlPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelControlPort.Name = "labelControlPort";
            this.labelControlPort.Size = new System.Drawing.Size(107, 13);
            this.labelControlPort.TabIndex = 25;
            this.labelControlPort.Text = "Control Port:";
            // 
            // labelMacAddress
            // 
            this.labelMacAddress.AutoEllipsis = true;
            this.labelMacAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMacAddress.Location = new System.Drawing.Point(18, 223);
            this.labelMacAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMacAddress.Name = "labelMacAddress";
            this.labelMacAddress.Size = new System.Drawing.Size(107, 13);
            this.labelMacAddress.TabIndex = 39;
            this.labelMacAddress.Text = "MAC Address:";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoEllipsis = true;
            this.labelIpAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelIpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIpAddress.Location = new System.Drawing.Point(18, 58);
            this.labelIpAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(107, 13);
            this.labelIpAddress.TabIndex = 27;
            this.labelIpAddress.Text = "IP Address:";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoEllipsis = true;
            this.labelSubnetMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSubnetMask.Location = new System.Drawing.Point(18, 91);
            this.labelSubnetMask.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(107, 13);
            this.labelSubnetMask.TabIndex = 29;
            this.labelSubnetMask.Text = "Subnet Mask:";
            // 
            // groupBoxNetworkMain
            // 
            this.groupBoxNetworkMain.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxNetworkMain.Controls.Add(this.chkDHCP);
            this.groupBoxNetworkMain.Controls.Add(this.numericUpDownHttpPort);
            this.groupBoxNetworkMain.Controls.Add(this.textBoxIpAddress);
            this.groupBoxNetworkMain.Controls.Add(this.textBoxGateway);
            this.groupBoxNetworkMain.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxNetworkMain.Controls.Add(this.numericUpDownControlPort);
            this.groupBoxNetworkMain.Controls.Add(this.labelNicTypeValue);
            this.groupBoxNetworkMain.Controls.Add(this.labelIpAddress);
            this.groupBoxNetworkMain.Controls.Add(this.labelMacAddress);
            this.groupBoxNetworkMain.Controls.Add(this.labelNicType);
            this.groupBoxNetworkMain.Controls.Add(this.labelGateway);
            this.groupBoxNetworkMain.Controls.Add(this.textBoxMulticast);
            this.groupBoxNetworkMain.Controls.Add(this.labelMulticast);
            this.groupBoxNetworkMain.Controls.Add(this.labelControlPort);
            this.groupBoxNetworkMain.Controls.Add(this.labelSubnetMask);
            this.groupBoxNetworkMain.Controls.Add(this.labelHttpPort);
            this.groupBoxNetworkMain.Controls.Add(this.labelMacAddressValue);
            this.groupBoxNetworkMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNetworkMain.Location = new System.Drawing.Point(33, 28);
            this.groupBoxNetworkMain.Name = "groupBoxNetworkMain";
            this.groupBoxNetworkMain.Size = new System.Drawing.Size(327, 288);
            this.groupBoxNetworkMain.TabIndex = 0;
            this.groupBoxNetworkMain.TabStop = false;
            this.groupBoxNetworkMain.Text = "Network";
            // 
            // chkDHCP
            // 
            this.chkDHCP.AutoSize = true;
            this.chkDHCP.Location = new System.Drawing.Point(272, 56);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.Size = new System.Drawing.Size(56, 17);
            this.chkDHCP.TabIndex = 51;
            this.chkDHCP.Text = "DHCP";
            this.chkDHCP.UseVisualStyleBackColor = true;
            this.chkDHCP.Visible = false;
            this.chkDHCP.CheckedChanged += new System.EventHandler(this.chkDHCP_CheckedChanged);
            // 
            // numericUpDownHttpPort
            // 
            this.numericUpDownHttpPort.Location = new System.Drawing.Point(136, 188);
            this.numericUpDownHttpPort.Maximum = new decimal(new int[] {
            32640,
            0,
            0,
            0});
            this.numericUpDownHttpPort.Name = "numericUpDownHttpPort";
            this.numericUpDownHttpPort.Size = new System.Drawing.Size(129, 20);
            this.numericUpDownHttpPort.TabIndex = 4;
            this.numericUpDownHttpPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(136, 54);
            this.textBoxIpAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxIpAddress.MaxLength = 15;
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(129, 20);
            this.textBoxIpAddress.TabIndex = 0;
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Location = new System.Drawing.Point(136, 120);
            this.textBoxGateway.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxGateway.MaxLength = 15;
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new System.Drawing.Size(129, 20);
            this.textBoxGateway.TabIndex = 2;
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(136, 87);
            this.textBoxSubnetMask.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxSubnetMask.MaxLength = 15;
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(129, 20);
            this.textBoxSubnetMask.TabIndex = 1;
            // 
            // numericUpDownControlPort
            // 
            this.numericUpDownControlPort.Location = new System.Drawing.Point(136, 153);
            this.numericUpDownControlPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownControlPort.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownControlPort.Name = "numericUpDownControlPort";
            this.numericUpDownControlPort.Size = new System.Drawing.Size(129, 20);
            this.numericUpDownControlPort.TabIndex = 3;
            this.numericUpDownControlPort.Value = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            // 
            // labelNicTypeValue
            // 
            this.labelNicTypeValue.AutoEllipsis = true;
            this.labelNicTypeValue.AutoSize = true;
            this.labelNicTypeValue.Location = new System.Drawing.Point(136, 25);
            this.labelNicTypeValue.Name = "labelNicTypeValue";
            this.labelNicTypeValue.Size = new System.Drawing.Size(70, 13);
            this.labelNicTypeValue.TabIndex = 50;
            this.labelNicTypeValue.Text = "< NIC Type >";
            // 
            // textEffectDomain
            // 
            this.textEffectDomain.Location = new System.Drawing.Point(96, 124);
            this.textEffectDomain.Name = "textEffectDomain";
            this.textEffectDomain.Size = new System.Drawing.Size(178, 20);
            this.textEffectDomain.TabIndex = 17;
            this.textEffectDomain.Visible = false;
            // 
            // labelEffectDomain
            // 
            this.labelEffectDomain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEffectDomain.Location = new System.Drawing.Point(6, 124);
            this.labelEffectDomain.Name = "labelEffectDomain";
            this.labelEffectDomain.Size = new System.Drawing.Size(80, 23);
            this.labelEffectDomain.TabIndex = 16;
            this.labelEffectDomain.Text = "Effect Domain:";
            this.labelEffectDomain.Visible = false;
            // 
            // buttonGetUrl
            // 
            this.buttonGetUrl.AutoEllipsis = true;
            this.buttonGetUrl.Location = new System.Drawing.Point(280, 124);
            this.buttonGetUrl.Name = "buttonGetUrl";
            this.buttonGetUrl.Size = new System.Drawing.Size(58, 20);
            this.buttonGetUrl.TabIndex = 18;
            this.buttonGetUrl.Text = "Get URL";
            this.buttonGetUrl.UseVisualStyleBackColor = true;
            this.buttonGetUrl.Visible = false;
            this.buttonGetUrl.Click += new System.EventHandler(this.cmdGetURL_Click);
            // 
            // groupBoxDdns
            // 
            this.groupBoxDdns.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDdns.Controls.Add(this.buttonGetUrl);
            this.groupBoxDdns.Controls.Add(this.textEffectDomain);
            this.groupBoxDdns.Controls.Add(this.labelEffectDomain);
            this.groupBoxDdns.Controls.Add(this.comboBoxDdnsProvider);
            this.groupBoxDdns.Controls.Add(this.comboBoxEnableDdns);
            this.groupBoxDdns.Controls.Add(this.labelEnableDdns);
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsHostname);
            this.groupBoxDdns.Controls.Add(this.labelDdnsProvider);
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsServerAddress);
            this.groupBoxDdns.Controls.Add(this.labelDdnsServerAddress);
            this.groupBoxDdns.Controls.Add(this.labelDdnsHostName);
            this.groupBoxDdns.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDdns.Location = new System.Drawing.Point(378, 28);
            this.groupBoxDdns.Name = "groupBoxDdns";
            this.groupBoxDdns.Size = new System.Drawing.Size(344, 155);
            this.groupBoxDdns.TabIndex = 2;
            this.groupBoxDdns.TabStop = false;
            this.groupBoxDdns.Text = "DDNS";
            // 
            // comboBoxDdnsProvider
            // 
            this.comboBoxDdnsProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDdnsProvider.FormattingEnabled = true;
            this.comboBoxDdnsProvider.Items.AddRange(new object[] {
            "IPServerIP",
            "www.dyndns.com",
            "PeanutHull"});
            this.comboBoxDdnsProvider.Location = new System.Drawing.Point(136, 40);
            this.comboBoxDdnsProvider.Name = "comboBoxDdnsProvider";
            this.comboBoxDdnsProvider.Size = new System.Drawing.Size(136, 21);
            this.comboBoxDdnsProvider.TabIndex = 1;
            this.comboBoxDdnsProvider.SelectedIndexChanged += new System.EventHandler(this.comboBoxDdnsProvider_SelectedIndexChanged);
            // 
            // comboBoxEnableDdns
            // 
            this.comboBoxEnableDdns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnableDdns.FormattingEnabled = true;
            this.comboBoxEnableDdns.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboBoxEnableDdns.Location = new System.Drawing.Point(136, 12);
            this.comboBoxEnableDdns.Name = "comboBoxEnableDdns";
            this.comboBoxEnableDdns.Size = new System.Drawing.Size(136, 21);
            this.comboBoxEnableDdns.TabIndex = 0;
            this.comboBoxEnableDdns.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEnableDdns_SelectedChangeCommitted);
            // 
            // labelEnableDdns
            // 
            this.labelEnableDdns.AutoEllipsis = true;
            this.labelEnableDdns.Location = new System.Drawing.Point(17, 16);
            this.labelEnableDdns.Name = "labelEnableDdns";
            this.labelEnableDdns.Size = new System.Drawing.Size(113, 13);
            this.labelEnableDdns.TabIndex = 4;
            this.labelEnableDdns.Text = "Enable DDNS:";
            // 
            // textBoxDdnsHostname
            // 
            this.textBoxDdnsHostname.Location = new System.Drawing.Point(136, 94);
            this.textBoxDdnsHostname.MaxLength = 64;
            this.textBoxDdnsHostname.Name = "textBoxDdnsHostname";
            this.textBoxDdnsHostname.Size = new System.Drawing.Size(136, 20);
            this.textBoxDdnsHostname.TabIndex = 2;
            // 
            // labelDdnsProvider
            // 
            this.labelDdnsProvider.AutoEllipsis = true;
            this.labelDdnsProvider.Location = new System.Drawing.Point(17, 44);
            this.labelDdnsProvider.Name = "labelDdnsProvider";
            this.labelDdnsProvider.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsProvider.TabIndex = 0;
            this.labelDdnsProvider.Text = "DDNS Type:";
            // 
            // textBoxDdnsServerAddress
            // 
            this.textBoxDdnsServerAddress.Location = new System.Drawing.Point(136, 68);
            this.textBoxDdnsServerAddress.MaxLength = 64;
            this.textBoxDdnsServerAddress.Name = "textBoxDdnsServerAddress";
            this.textBoxDdnsServerAddress.Size = new System.Drawing.Size(136, 20);
            this.textBoxDdnsServerAddress.TabIndex = 6;
            // 
            // labelDdnsServerAddress
            // 
            this.labelDdnsServerAddress.AutoEllipsis = true;
            this.labelDdnsServerAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDdnsServerAddress.Location = new System.Drawing.Point(17, 71);
            this.labelDdnsServerAddress.Name = "labelDdnsServerAddress";
            this.labelDdnsServerAddress.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsServerAddress.TabIndex = 3;
            this.labelDdnsServerAddress.Text = "Server Address:";
            // 
            // labelDdnsHostName
            // 
            this.labelDdnsHostName.AutoEllipsis = true;
            this.labelDdnsHostName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDdnsHostName.Location = new System.Drawing.Point(17, 98);
            this.labelDdnsHostName.Name = "labelDdnsHostName";
            this.labelDdnsHostName.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsHostName.TabIndex = 5;
            this.labelDdnsHostName.Text = "Host Name:";
            // 
            // textBoxDdnsUsername
            // 
            this.textBoxDdnsUsername.Location = new System.Drawing.Point(136, 13);
            this.textBoxDdnsUsername.MaxLength = 32;
            this.textBoxDdnsUsername.Name = "textBoxDdnsUsername";
            this.textBoxDdnsUsername.Size = new System.Drawing.Size(136, 20);
            this.textBoxDdnsUsername.TabIndex = 3;
            // 
            // labelDdnsUsername
            // 
            this.labelDdnsUsername.AutoEllipsis = true;
            this.labelDdnsUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDdnsUsername.Location = new System.Drawing.Point(17, 17);
            this.labelDdnsUsername.Name = "labelDdnsUsername";
            this.labelDdnsUsername.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsUsername.TabIndex = 1;
            this.labelDdnsUsername.Text = "User Name:";
            // 
            // numericUpDownDdnsPort
            // 
            this.numericUpDownDdnsPort.Location = new System.Drawing.Point(136, 105);
            this.numericUpDownDdnsPort.Maximum = new decimal(new int[] {
            32640,
            0,
            0,
            0});
            this.numericUpDownDdnsPort.Name = "numericUpDownDdnsPort";
            this.numericUpDownDdnsPort.Size = new System.Drawing.Size(136, 20);
            this.numericUpDownDdnsPort.TabIndex = 7;
            // 
            // textBoxDdnsVerifyPassword
            // 
            this.textBoxDdnsVerifyPassword.Location = new System.Drawing.Point(136, 76);
            this.textBoxDdnsVerifyPassword.MaxLength = 16;
            this.textBoxDdnsVerifyPassword.Name = "textBoxDdnsVerifyPassword";
            this.textBoxDdnsVerifyPassword.Size = new System.Drawing.Size(136, 20);
            this.textBoxDdnsVerifyPassword.TabIndex = 5;
            this.textBoxDdnsVerifyPassword.UseSystemPasswordChar = true;
            // 
            // textBoxDdnsPassword
            // 
            this.textBoxDdnsPassword.Location = new System.Drawing.Point(136, 42);
            this.textBoxDdnsPassword.MaxLength = 16;
            this.textBoxDdnsPassword.Name = "textBoxDdnsPassword";
            this.textBoxDdnsPassword.Size = new System.Drawing.Size(136, 20);
            this.textBoxDdnsPassword.TabIndex = 4;
            this.textBoxDdnsPassword.UseSystemPasswordChar = true;
            // 
            // labelDdnsPort
            // 
            this.labelDdnsPort.AutoEllipsis = true;
            this.labelDdnsPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDdnsPort.Location = new System.Drawing.Point(17, 108);
            this.labelDdnsPort.Name = "labelDdnsPort";
            this.labelDdnsPort.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsPort.TabIndex = 7;
            this.labelDdnsPort.Text = "DDNS Port:";
            // 
            // labelDdnsVerifyPassword
            // 
            this.labelDdnsVerifyPassword.AutoEllipsis = true;
            this.labelDdnsVerifyPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDdnsVerifyPassword.Location = new System.Drawing.Point(17, 76);
            this.labelDdnsVerifyPassword.Name = "labelDdnsVerifyPassword";
            this.labelDdnsVerifyPassword.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsVerifyPassword.TabIndex = 6;
            this.labelDdnsVerifyPassword.Text = "Verify Password:";
            // 
            // labelDdnsPassword
            // 
            this.labelDdnsPassword.AutoEllipsis = true;
            this.labelDdnsPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDdnsPassword.Location = new System.Drawing.Point(17, 42);
            this.labelDdnsPassword.Name = "labelDdnsPassword";
            this.labelDdnsPassword.Size = new System.Drawing.Size(113, 13);
            this.labelDdnsPassword.TabIndex = 2;
            this.labelDdnsPassword.Text = "Password:";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarning.Location = new System.Drawing.Point(42, 543);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new System.Drawing.Size(657, 13);
            this.labelRebootWarning.TabIndex = 28;
            this.labelRebootWarning.Text = "Changing any of the settings on this page require the device to be rebooted before" +
    " the changes are applied.";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(32, 543);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 29;
            this.labelRebootWarningAsterisk.Text = "*";
            // 
            // group2DDNS
            // 
            this.group2DDNS.Controls.Add(this.textBoxDdnsUsername);
            this.group2DDNS.Controls.Add(this.labelDdnsPort);
            this.group2DDNS.Controls.Add(this.labelDdnsPassword);
            this.group2DDNS.Controls.Add(this.textBoxDdnsPassword);
            this.group2DDNS.Controls.Add(this.labelDdnsVerifyPassword);
            this.group2DDNS.Controls.Add(this.numericUpDownDdnsPort);
            this.group2DDNS.Controls.Add(this.labelDdnsUsername);
            this.group2DDNS.Controls.Add(this.textBoxDdnsVerifyPassword);
            this.group2DDNS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.group2DDNS.Location = new System.Drawing.Point(378, 184);
            this.group2DDNS.Name = "group2DDNS";
            this.group2DDNS.Size = new System.Drawing.Size(344, 135);
            this.group2DDNS.TabIndex = 8;
            this.group2DDNS.TabStop = false;
            // 
            // cmdSNMP
            // 
            this.cmdSNMP.AutoEllipsis = true;
            this.cmdSNMP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdSNMP.Location = new System.Drawing.Point(84, 168);
            this.cmdSNMP.Name = "cmdSNMP";
            this.cmdSNMP.Size = new System.Drawing.Size(89, 20);
            this.cmdSNMP.TabIndex = 0;
            this.cmdSNMP.Text = "SNMP";
            this.cmdSNMP.UseVisualStyleBackColor = true;
            this.cmdSNMP.Visible = false;
            this.cmdSNMP.Click += new System.EventHandler(this.cmdSNMP_Click);
            // 
            // HikvisionDeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.group2DDNS);
            this.Controls.Add(this.labelRebootWarningAsterisk);
            this.Controls.Add(this.labelRebootWarning);
            this.Controls.Add(this.groupBoxDdns);
            this.Controls.Add(this.groupBoxNetworkMain);
            this.Controls.Add(this.groupBoxOther);
            this.Controls.Add(this.groupBoxNtp);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Name = "HikvisionDeviceNetwork";
            this.Size = new System.Drawing.Size(751, 571);
            this.Tag = "Network";
            this.Load += new System.EventHandler(this.HikvisionDeviceNetwork_Load);
            this.groupBoxNtp.ResumeLayout(false);
            this.groupBoxNtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).EndInit();
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.group2DDNS.ResumeLayout(false);
            this.group2DDNS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
