/*
 * A WinForms user control that edits the network part of a HikvisionStateDevice. It covers
 * addressing, ports, MTU, NTP, DDNS, DNS, PPPoE and Telnet, and has buttons that open separate
 * dialogs for SNMP, FTP, UPnP, email and network storage. On Load it localizes the texts, sets
 * limits and enablement from device capabilities and the ConfigMode, then copies the state into
 * the controls. Save validates the fields with an ErrorProvider and copies them back into the same
 * state object. Outside Single mode the device-specific fields are disabled or skipped, and the
 * ezDDNS Get URL button polls a vendor SDK remote test on a separate thread, posting the resulting
 * URL back to the UI thread.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// GetUI returns either this class or a Tvn50 subclass; the protected virtual methods let such
    /// a subclass change localization, loading, saving and enablement.
    /// </summary>
    public class HikvisionNetraDeviceNetwork : UserControl
    {
        /// <summary>
        /// Upper bound of 65535 that InitializeComponent applies to the RTSP and control port
        /// boxes.
        /// </summary>
        private const int MaxPort = 0xffff;
        /// <summary>
        /// _port and _ipAddress receive the control port and IP text at the end of a successful
        /// Save.
        /// </summary>
        private int _port;
        private string _ipAddress;
        /// <summary>
        /// False while InitControls runs; LoadDDNSPara does nothing until it is true, so DDNS combo
        /// events raised during setup do not read the per-provider DDNS state.
        /// </summary>
        private bool initdone;
        private IContainer components;
        protected NumericUpDown numericUpDownTimeSyncInterval;
        protected Label labelTimeSyncInterval;
        protected Label labelNtpPort;
        protected TextBox textBoxNtpHost;
        protected Label labelNtpHost;
        private Label labelNasDirectoryValue;
        private Label labelRtspPortValue;
        protected Label labelHttpPort;
        protected Label labelGateway;
        protected Label labelControlPort;
        protected Label labelMacAddress;
        protected Label labelNicType;
        protected Label labelIpAddress;
        protected Label labelMulticast;
        protected Label labelSubnetMask;
        protected GroupBox groupBoxNetworkMain;
        protected Label labelDdnsVerifyPassword;
        protected Label labelDdnsHostName;
        protected Label labelEnableDdns;
        protected Label labelDdnsServerAddress;
        protected Label labelDdnsPassword;
        protected Label labelDdnsUsername;
        protected Label labelDdnsProvider;
        protected TextBox textBoxDdnsServerAddress;
        protected TextBox textBoxDdnsVerifyPassword;
        protected TextBox textBoxDdnsPassword;
        protected TextBox textBoxDdnsUsername;
        protected TextBox textBoxDdnsHostname;
        protected ComboBox comboBoxDdnsProvider;
        protected ComboBox comboBoxEnableDdns;
        protected Button cmdEmail;
        protected Label labelRebootWarning;
        protected GroupBox groupBoxNtp;
        protected GroupBox groupBoxOther;
        protected GroupBox groupBoxDdns;
        protected Label labelTimeSyncHour;
        protected TextBox textBoxDnsServer;
        protected Label labelDnsServer;
        protected Label labelMacAddressValue;
        protected TextBox textBoxMulticast;
        protected Label labelDnsServer2;
        protected TextBox textBoxDnsServer2;
        protected ErrorProvider errorProvider;
        protected Label labelNicTypeValue;
        protected TextBox textBoxIpAddress;
        protected NumericUpDown numericUpDownControlPort;
        protected TextBox textBoxGateway;
        protected TextBox textBoxSubnetMask;
        protected NumericUpDown numericUpDownHttpPort;
        protected NumericUpDown numericUpDownNtpPort;
        protected Label labelRebootWarningAsterisk;
        protected CheckBox chkDHCP;
        /// <summary>
        /// State object read by LoadState and written by SaveState; an accepted sub-dialog may
        /// replace it with the object that dialog returns.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// -1 means no ezDDNS remote test is running; EzddnsRegister stores the SDK handle here and
        /// TryEzDDNSRegister sets it back to -1 after stopping the test.
        /// </summary>
        private int _ezDynamicDnsTestHandle = -1;
        protected TextBox textEffectDomain;
        protected Label labelEffectDomain;
        protected Button buttonGetUrl;
        /// <summary>
        /// Single enables per-device addressing; any other mode disables those controls in
        /// InitControls and skips them in SaveState and IsValidData.
        /// </summary>
        protected ConfigMode _mode;
        protected Button cmdUPnP;
        protected Button cmdFTP;
        protected Button cmdSNMP;
        protected NumericUpDown numericUpDownRTSPPort;
        protected Label labelStarCPort;
        protected CheckBox checkboxNtpEnable;
        protected Label labelStarHPort;
        protected CheckBox checkboxPppoeEnable;
        protected TextBox textBoxPppoeVerifyPassword;
        protected TextBox textBoxPppoePassword;
        protected TextBox textBoxPppoeUser;
        protected Label labelPppoeVerifyPassword;
        protected Label labelPppoePassword;
        protected Label labelPppoeUser;
        protected NumericUpDown numericUpDownMTU;
        protected Label labelMTU;
        protected GroupBox groupBoxPPPoE;
        protected Label labelRTSPPort;
        protected Label labelStarRtsp;
        protected Dictionary<uint, string> nicTypes;
        protected Button cmdNetHDD;
        protected CheckBox checkBoxTelnet;
        /// <summary>
        /// Set only after LoadState finishes; until then IsValidData and Save return true without
        /// touching the state, so a tab that was never shown neither fails validation nor
        /// overwrites state.
        /// </summary>
        protected bool _isStateLoaded;
        /// <summary>
        /// True only when LoadDHCP copied the DHCP flag into the visible checkbox; SaveState uses
        /// it to choose between the checkbox and the stored flag.
        /// </summary>
        private bool _isDhcpLoaded;

        /// <summary>
        /// Used by the designer; it leaves _deviceState null, which is why the Load handler returns
        /// early in design mode.
        /// </summary>
        public HikvisionNetraDeviceNetwork()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both fields must be set before the Load event, because InitControls and LoadState read
        /// them.
        /// </summary>
        public HikvisionNetraDeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode) : this()
        {
            this._deviceState = deviceState;
            this._mode = mode;
        }

        /// <summary>
        /// Defaults to ConfigMode.Single, the mode GetUI relies on.
        /// </summary>
        public HikvisionNetraDeviceNetwork(HikvisionStateDevice deviceState) : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// After a sub-dialog is accepted this can return a different object than the one passed to
        /// the constructor.
        /// </summary>
        public HikvisionStateDevice DeviceState
        {
            get
            {
                return this._deviceState;
            }
            set
            {
                this._deviceState = value;
            }
        }

        private void cmdEmail_Click(object sender, EventArgs e)
        {
            this.ShowEmailConfiguration();
        }

        private void cmdFTP_Click(object sender, EventArgs e)
        {
            this.LoadFtpForm();
        }

        /// <summary>
        /// Registration starts only when the host name box is not empty; otherwise ValidateEzDDNS
        /// leaves an error icon on it.
        /// </summary>
        private void cmdGetURL_Click(object sender, EventArgs e)
        {
            if (this.ValidateEzDDNS())
            {
                this.EzddnsRegister();
            }
        }

        private void cmdNetHDD_Click(object sender, EventArgs e)
        {
            this.LoadNetHDDForm();
        }

        private void cmdSNMP_Click(object sender, EventArgs e)
        {
            this.LoadSnmpForm();
        }

        private void cmdUPnP_Click(object sender, EventArgs e)
        {
            this.LoadUPnPForm();
        }

        /// <summary>
        /// Reads the enable combo, not the provider combo: when DDNS is on, EnableDdns(true)
        /// branches on the provider's SelectedIndex and calls LoadDDNSPara, so changing the
        /// provider swaps the visible fields and reloads that provider's stored values.
        /// </summary>
        private void comboBoxDdnsProvider_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEnableDdns.SelectedIndex == 0)
            {
                this.EnableDdns(false);
            }
            else
            {
                this.EnableDdns(true);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user changes the selection, so setting the
        /// combo from code in LoadState never reaches here; LoadState calls EnableDdns itself.
        /// </summary>
        private void comboBoxEnableDdns_SelectedChangeCommitted(object sender, EventArgs e)
        {
            if (this.comboBoxEnableDdns.SelectedIndex == 0)
            {
                this.EnableDdns(false);
            }
            else
            {
                this.EnableDdns(true);
            }
        }

        private void chkDHCP_CheckedChanged(object sender, EventArgs e)
        {
            this.ChangeIPControls();
        }

        /// <summary>
        /// Only Single mode toggles the static address boxes; in other modes the IP box stays
        /// disabled as InitControls left it, and subnet and gateway keep whatever enabled state
        /// they have.
        /// </summary>
        protected virtual void ChangeIPControls()
        {
            if (this._mode != ConfigMode.Single)
            {
                return;
            }
            if (this.chkDHCP.Checked)
            {
                this.textBoxGateway.Enabled = false;
                this.textBoxIpAddress.Enabled = false;
                this.textBoxSubnetMask.Enabled = false;
            }
            else
            {
                this.textBoxGateway.Enabled = true;
                this.textBoxIpAddress.Enabled = true;
                this.textBoxSubnetMask.Enabled = true;
            }
        }

        private void checkboxNtpEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkboxNtpEnable.Checked)
            {
                this.EnableNtp(true);
            }
            else
            {
                this.EnableNtp(false);
            }
        }

        private void checkboxPppoeEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkboxPppoeEnable.Checked)
            {
                this.EnablePppoe(true);
            }
            else
            {
                this.EnablePppoe(false);
            }
        }

        /// <summary>
        /// Resets the background color of an input control once the user modifies it.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // Attached through ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls in
            // InitControls; the cast assumes the sender is a Control.
            Control ctrl = (Control)sender;

            //Skip check box. Color change doesnt make sense
            if (!(ctrl is CheckBox))
            {
                ctrl.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Order matters: InitControls must run before LoadState so that ranges, such as the 10080
        /// sync-interval maximum, and combo items exist before values are set. _isStateLoaded is
        /// set last, so Save stays a no-op if loading throws.
        /// </summary>
        private void HikvisionNetraDeviceNetwork_Load(object sender, EventArgs e)
        {
            // In the designer _deviceState is null, so stop before InitControls or LoadState
            // dereference it.
            if (this.DesignMode)
            {
                return; 
            }
            this.Cursor = Cursors.WaitCursor;
            this.LocalizeControls();
            this.InitControls();
            this.LoadState();
            this._isStateLoaded = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// localize the controls
        /// </summary>
        protected virtual void LocalizeControls()
        {
            this.Tag = CoordinatorText.GetText(TextId.CommonTabNameNetwork);

            this.groupBoxNetworkMain.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxMain);
            this.labelNicType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNicType);
            this.labelIpAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelIpAddress);
            this.labelSubnetMask.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelSubnetMask);
            this.labelGateway.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelGateway);
            this.labelControlPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelControlPort);
            this.labelHttpPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelHttpPort);
            this.labelRTSPPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelRTSPServicePort);
            this.labelMacAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelMacAddress);
            this.labelMulticast.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelMulticast);
            this.labelDnsServer.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDnsServer);
            this.labelDnsServer2.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDnsServer2);
            this.labelMTU.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelMTU);

            this.groupBoxNtp.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxNtp);
            this.checkboxNtpEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkCheckBoxNtpEnable);
            this.labelTimeSyncInterval.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelTimeSyncInterval);
            this.labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.CommonLabelMinutes);
            this.labelNtpHost.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNtpHost);
            this.labelNtpPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelNtpPort);

            this.groupBoxDdns.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxDdns);
            this.labelEnableDdns.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelEnableDdns);
            this.labelDdnsProvider.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsProvider);
            this.labelDdnsHostName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsHostName);
            this.labelDdnsUsername.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsUsername);
            this.labelDdnsPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsPassword);
            this.labelDdnsVerifyPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsVerifyPassword);
            this.labelDdnsServerAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsServerAddress);
            this.labelEffectDomain.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelEffectDomain);
            this.buttonGetUrl.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkCmdGetURL);

            this.checkboxPppoeEnable.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEnablePppoe);
            this.labelPppoeUser.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoeUser);
            this.labelPppoePassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoePassword);
            this.labelPppoeVerifyPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoeVerifyPassword);

            this.groupBoxOther.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxOther);
            this.cmdEmail.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedGroupBoxEmail);
            this.checkBoxTelnet.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkCheckboxEnableTelnet);

            this.labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonRebootWarning);
        }

        /// <summary>
        /// Clears initdone first, so any DDNS change event raised while the combos are bound finds
        /// LoadDDNSPara switched off.
        /// </summary>
        protected virtual void InitControls()
        {
            this.initdone = false;
            // Hooks every input control to InputControls_OnChange, so an edited field loses any
            // highlight color.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(this.InputControls_OnChange));
            // Replaces the designer's Off/On items with value-bound entries 0 and 1; IsValidData
            // and SaveState read these values, and Convert.ToBoolean turns 1 into true.
            Dictionary<int, string> items = new Dictionary<int, string>();
            items.Add(0, "Off");
            items.Add(1, "On");
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxEnableDdns, items);

            this.PopulateDdnsProviderComboBox();
            // Lowers the designer's control-port minimum of 2000 to 1000; the maximum stays 65535.
            this.numericUpDownControlPort.Minimum = 0x3e8;
            // Raises the designer's maximum of 255 to 10080; LoadState clamps larger stored values
            // to this number.
            this.numericUpDownTimeSyncInterval.Maximum = 0x2760;
            // A device without a UPnP mapping type cannot open the UPnP dialog.
            if (!this._deviceState.NetworkState.UPnPMappedType.HasValue)
            {
                this.cmdUPnP.Enabled = false;
            }
            // NetHDD and Telnet follow the device's capability flags first; outside Single mode
            // the block below disables them again.
            this.cmdNetHDD.Enabled = this._deviceState.StateNetStorage.IsNetHDDSupported;
            this.checkBoxTelnet.Enabled = this._deviceState.StateNetraAdvNet.IsTelnetSupported;
            // Outside Single mode the device-specific controls are turned off and the DHCP box is
            // hidden. Hiding it makes LoadDHCP skip, so SaveState keeps the stored DHCP flag.
            if (this._mode != ConfigMode.Single)
            {
                this.labelIpAddress.Enabled = false;
                this.textBoxIpAddress.Enabled = false;
                this.labelControlPort.Enabled = false;
                this.numericUpDownControlPort.Enabled = false;
                this.chkDHCP.Visible = false;
                this.groupBoxDdns.Enabled = false;
                this.groupBoxPPPoE.Enabled = false;
                this.cmdNetHDD.Enabled = false;
                this.checkBoxTelnet.Enabled = false;
            }
            else if (this._deviceState.NetworkState.EnableDHCP.Value)
            {
                this.groupBoxPPPoE.Enabled = false;
            }
            // From here on, LoadDDNSPara copies per-provider values into the boxes.
            this.initdone = true;
        }

        /// <summary>
        /// The effect-domain box is always disabled, because it only displays the URL written by
        /// DisplayURL.
        /// </summary>
        protected virtual void EnableEzDynamicDnsControls(bool enable)
        {
            this.labelEffectDomain.Visible = enable;
            this.textEffectDomain.Visible = enable;
            this.textEffectDomain.Enabled = false;
            this.buttonGetUrl.Visible = enable;
        }

        /// <summary>
        /// The values are provider codes, used both as DdnsServiceProvider and as keys into
        /// DynamicDnsTypeState: 1 for DynDNS and 4 for ezDDNS. IsValidData treats any value up to 1
        /// as DynDNS and anything above as ezDDNS.
        /// </summary>
        protected virtual void PopulateDdnsProviderComboBox()
        {
            Dictionary<int, string> items = new Dictionary<int, string>();
            items.Clear();
            items.Add(1, "DynDNS");
            items.Add(4, "ezDDNS");

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDdnsProvider, items);
        }

        protected virtual void EnableNtp(bool enable)
        {
            this.numericUpDownTimeSyncInterval.Enabled = enable;
            this.textBoxNtpHost.Enabled = enable;
            this.numericUpDownNtpPort.Enabled = enable;
            this.labelTimeSyncInterval.Enabled = enable;
            this.labelTimeSyncHour.Enabled = enable;
            this.labelNtpHost.Enabled = enable;
            this.labelNtpPort.Enabled = enable;
        }

        /// <summary>
        /// Turns the shared DDNS fields on or off, then picks the field set by the provider combo's
        /// index. Index 0 shows the username and password fields. Index 1 disables those and the
        /// server address, and shows the ezDDNS domain controls. Any other index, such as -1 with
        /// nothing selected, only reloads values.
        /// </summary>
        protected virtual void EnableDdns(bool enable)
        {
            this.labelDdnsProvider.Enabled = enable;
            this.comboBoxDdnsProvider.Enabled = enable;
            this.labelDdnsHostName.Enabled = enable;
            this.textBoxDdnsHostname.Enabled = enable;
            this.labelDdnsServerAddress.Enabled = enable;
            this.textBoxDdnsServerAddress.Enabled = enable;
            this.labelEffectDomain.Enabled = enable;
            this.buttonGetUrl.Enabled = enable;
            if (enable)
            {
                if (this.comboBoxDdnsProvider.SelectedIndex == 0)
                {
                    this.EnableEzDynamicDnsControls(false);
                    this.EnableDyDDns(true);
                }
                else if (this.comboBoxDdnsProvider.SelectedIndex == 1)
                {
                    this.labelDdnsServerAddress.Enabled = false;
                    this.textBoxDdnsServerAddress.Enabled = false;
                    this.EnableDyDDns(false);
                    this.EnableEzDynamicDnsControls(true);
                }
                // Reloads the selected provider's stored values, so edits typed into these boxes
                // are replaced whenever DDNS is re-enabled or the provider changes.
                this.LoadDDNSPara();
            }
            else
            {
                // Disabling leaves the ezDDNS controls visible if they were shown; only their
                // enabled state changed above.
                this.EnableDyDDns(false);
            }
        }

        /// <summary>
        /// Toggles only the username and password group used by the DynDNS entry at index 0.
        /// </summary>
        protected void EnableDyDDns(bool enable)
        {
            this.labelDdnsUsername.Enabled = enable;
            this.textBoxDdnsUsername.Enabled = enable;
            this.labelDdnsPassword.Enabled = enable;
            this.textBoxDdnsPassword.Enabled = enable;
            this.labelDdnsVerifyPassword.Enabled = enable;
            this.textBoxDdnsVerifyPassword.Enabled = enable;
        }

        /// <summary>
        /// Runs every check before returning, so all failing fields show an error icon at once
        /// rather than only the first one.
        /// </summary>
        public virtual bool IsValidData()
        {
            if (!this._isStateLoaded)
            {
                return true;
            }
            this.errorProvider.Clear();
            string errorMessage = string.Empty;
            bool isValid = true;
            // The IP address is validated only in Single mode, as SaveState writes it only there;
            // the subnet mask below is checked in every mode, even when DHCP has disabled its box.
            if ((this._mode == ConfigMode.Single) && !DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxIpAddress), out errorMessage, false))
            {
                this.errorProvider.SetError(this.textBoxIpAddress, errorMessage);
                isValid = false;
            }
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxSubnetMask), out errorMessage, false))
            {
                this.errorProvider.SetError(this.textBoxSubnetMask, errorMessage);
                isValid = false;
            }
            // Gateway and multicast pass true as the third argument, unlike the IP address and
            // subnet mask.
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxGateway), out errorMessage, true))
            {
                this.errorProvider.SetError(this.textBoxGateway, errorMessage);
                isValid = false;
            }
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxMulticast), out errorMessage, true))
            {
                this.errorProvider.SetError(this.textBoxMulticast, errorMessage);
                isValid = false;
            }
            // With PPPoE checked, validation itself writes EnableDHCP = false into the Network
            // state before the passwords are compared, and that write stays even if validation
            // then fails.
            if (this.checkboxPppoeEnable.Checked)
            {
                this._deviceState.Network.EnableDHCP = false;
                if (!DataValidation.IsPasswordConfirmed(ConfigUtilities.GetValue(this.textBoxPppoePassword), ConfigUtilities.GetValue(this.textBoxPppoeVerifyPassword), out errorMessage))
                {
                    this.errorProvider.SetError(this.textBoxPppoePassword, errorMessage);
                    this.errorProvider.SetError(this.textBoxPppoeVerifyPassword, errorMessage);
                    isValid = false;
                }
            }
            // Example: enable value 1 with provider value 4 takes the ezDDNS branch, which needs
            // only a host name; provider value 1 instead requires the two DDNS passwords to match.
            bool enableDdns = Convert.ToBoolean(ConfigUtilities.GetValue(this.comboBoxEnableDdns));
            int ddnsServiceProvider = Convert.ToInt16(ConfigUtilities.GetValue(this.comboBoxDdnsProvider));
            if (enableDdns)
            {
                if (ddnsServiceProvider <= 1)
                {
                    if (!DataValidation.IsPasswordConfirmed(ConfigUtilities.GetValue(this.textBoxDdnsPassword), ConfigUtilities.GetValue(this.textBoxDdnsVerifyPassword), out errorMessage))
                    {
                        this.errorProvider.SetError(this.textBoxDdnsPassword, errorMessage);
                        this.errorProvider.SetError(this.textBoxDdnsVerifyPassword, errorMessage);
                        isValid = false;
                    }
                }
                else if (!this.ValidateEzDDNS())
                {
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Copies control values into _deviceState, split between Network and NetworkState by
        /// field. It expects IsValidData to have passed, as Save arranges.
        /// </summary>
        protected virtual void SaveState()
        {
            // Runs first, so a changed PPPoE choice disables the DHCP checkbox before its value is
            // read.
            this.ValidatePpoeMode();
            // The DHCP flag is written back only when LoadDHCP filled the box from the state.
            if (this._isDhcpLoaded)
            {
                this._deviceState.NetworkState.EnableDHCP = ConfigUtilities.GetValue(this.chkDHCP);
            }
            // Example: outside Single mode the DHCP box was never loaded; a stored flag of true
            // gives dhcpOn true, so the address fields below are left untouched.
            bool dhcpOn = this._isDhcpLoaded ? this.chkDHCP.Checked : Convert.ToBoolean(this._deviceState.NetworkState.EnableDHCP);
            if (!dhcpOn)
            {
                if (this._mode == ConfigMode.Single)
                {
                    this._deviceState.Network.IpAddress = ConfigUtilities.GetValue(this.textBoxIpAddress);
                }
                this._deviceState.Network.SubnetMask = ConfigUtilities.GetValue(this.textBoxSubnetMask);
                this._deviceState.Network.Gateway = ConfigUtilities.GetValue(this.textBoxGateway);
            }
            // The control port is device-specific, so only Single mode writes it.
            if (this._mode == ConfigMode.Single)
            {
                this._deviceState.Network.ControlPort = ConfigUtilities.GetValue(this.numericUpDownControlPort);
            }
            this._deviceState.Network.HttpPort = ConfigUtilities.GetValue(this.numericUpDownHttpPort);
            this._deviceState.Network.MulticastAddress = ConfigUtilities.GetValue(this.textBoxMulticast);
            this._deviceState.NetworkState.MTU = ConfigUtilities.GetValue(this.numericUpDownMTU);
            // The NTP checkbox is stored as 0 or 1 in a nullable int.
            this._deviceState.Network.EnableNtp = new int?(Convert.ToInt16(ConfigUtilities.GetValue(this.checkboxNtpEnable)));
            this._deviceState.Network.NtpTimeSyncInterval = ConfigUtilities.GetValue(this.numericUpDownTimeSyncInterval);
            this._deviceState.Network.NtpServer = ConfigUtilities.GetValue(this.textBoxNtpHost);
            this._deviceState.Network.NtpPort = ConfigUtilities.GetValue(this.numericUpDownNtpPort);
            this._deviceState.Network.EnableDdns = ConfigUtilities.GetValue(this.comboBoxEnableDdns);
            this._deviceState.Network.DdnsServiceProvider = ConfigUtilities.GetValue(this.comboBoxDdnsProvider);
            // Writes the DDNS boxes into the entry of the currently selected provider only; the
            // other provider's entry keeps its stored values.
            this.SaveStateDDNSPara();
            this._deviceState.Network.DnsServer1 = ConfigUtilities.GetValue(this.textBoxDnsServer);
            this._deviceState.Network.DnsServer2 = ConfigUtilities.GetValue(this.textBoxDnsServer2);
            this._deviceState.Network.EnablePppoe = new int?(Convert.ToInt16(ConfigUtilities.GetValue(this.checkboxPppoeEnable)));
            this._deviceState.Network.PppoeUsername = ConfigUtilities.GetValue(this.textBoxPppoeUser);
            this._deviceState.Network.PppoePassword = ConfigUtilities.GetValue(this.textBoxPppoePassword);
            this._deviceState.Network.PppoeVerifyPassword = ConfigUtilities.GetValue(this.textBoxPppoeVerifyPassword);
            // Telnet is written only when the device reports that it supports Telnet.
            if (this._deviceState.StateNetraAdvNet.IsTelnetSupported)
            {
                this._deviceState.StateNetraAdvNet.EnableTelnet = ConfigUtilities.GetValue(this.checkBoxTelnet);
            }
        }

        /// <summary>
        /// Compares the checkbox, as 0 or 1, with the stored PPPoE flag. When the user has changed
        /// PPPoE, the DHCP checkbox is disabled, and nothing here enables it again.
        /// </summary>
        protected void ValidatePpoeMode()
        {
            if (Convert.ToInt16(this.checkboxPppoeEnable.Checked) != this._deviceState.NetworkState.EnablePppoe)
            {
                this.chkDHCP.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the saved IP text and the control port, as an int, in private fields.
        /// </summary>
        private void SaveParametersToBeVisibleFromCallingLayer(string ipAddress, decimal port)
        {
            this._port = Convert.ToInt32(port);
            this._ipAddress = ipAddress;
        }

        /// <summary>
        /// The checkbox is hidden when InitControls ran outside Single mode, so the flag is loaded
        /// and marked as loaded only in Single mode.
        /// </summary>
        protected virtual void LoadDHCP()
        {
            if (this.chkDHCP.Visible)
            {
                ConfigUtilities.SetValue(this.chkDHCP, this._deviceState.NetworkState.EnableDHCP);
                this._isDhcpLoaded = true;
                // Called explicitly, because setting the checkbox raises CheckedChanged only when
                // its value actually changes.
                this.ChangeIPControls();
            }
        }

        /// <summary>
        /// Fills the controls from _deviceState. The enable helpers are called explicitly, because
        /// some setters raise no handler when set from code, for example the enable-DDNS combo or a
        /// checkbox whose value does not change.
        /// </summary>
        protected virtual void LoadState()
        {
            // Example: adapter type 4 shows "100M Base full duplex"; an unknown code leaves the
            // label empty.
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
            ConfigUtilities.SetValue(this.numericUpDownMTU, this._deviceState.NetworkState.MTU);
            // EnableNtp runs before the checkbox is set, because CheckedChanged would not fire if
            // the stored value equals the current one.
            this.EnableNtp(Convert.ToBoolean(this._deviceState.Network.EnableNtp));
            ConfigUtilities.SetValue(this.checkboxNtpEnable, new bool?(Convert.ToBoolean(this._deviceState.Network.EnableNtp)));
            int? ntpTimeSyncInterval = this._deviceState.Network.NtpTimeSyncInterval;
            // Stored intervals above the Maximum set in InitControls are shown as that Maximum.
            if (ntpTimeSyncInterval.HasValue && ntpTimeSyncInterval.Value > 0x2760)
            {
                ConfigUtilities.SetValue(this.numericUpDownTimeSyncInterval, new int?(0x2760));
            }
            else
            {
                ConfigUtilities.SetValue(this.numericUpDownTimeSyncInterval, ntpTimeSyncInterval);
            }
            ConfigUtilities.SetValue(this.textBoxNtpHost, this._deviceState.Network.NtpServer);
            ConfigUtilities.SetValue(this.numericUpDownNtpPort, this._deviceState.Network.NtpPort);
            // Runs before the provider combo is loaded, so its index-based branch uses the combo's
            // current selection; LoadDDNSPara is called again after the provider is set, so the
            // boxes end up showing that provider's values.
            this.EnableDdns(Convert.ToBoolean(this._deviceState.Network.EnableDdns));
            ConfigUtilities.SetValue(this.comboBoxEnableDdns, this._deviceState.Network.EnableDdns);
            ConfigUtilities.SetValue(this.comboBoxDdnsProvider, this._deviceState.Network.DdnsServiceProvider);
            this.LoadDDNSPara();
            ConfigUtilities.SetValue(this.textBoxDnsServer, this._deviceState.Network.DnsServer1);
            ConfigUtilities.SetValue(this.textBoxDnsServer2, this._deviceState.Network.DnsServer2);
            this.LoadStatePPPoE();
            this.LoadTelnet();
        }

        /// <summary>
        /// Uses the provider value, not the index, as the key into DynamicDnsTypeState, so with the
        /// items from PopulateDdnsProviderComboBox the key is 1 or 4.
        /// </summary>
        protected virtual void LoadDDNSPara()
        {
            if (this.initdone)
            {
                int ddnsServiceProvider = Convert.ToInt16(ConfigUtilities.GetValue(this.comboBoxDdnsProvider));
                ConfigUtilities.SetValue(this.textBoxDdnsHostname, this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsDomainName);
                ConfigUtilities.SetValue(this.textBoxDdnsUsername, this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsUsername);
                ConfigUtilities.SetValue(this.textBoxDdnsPassword, this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsPassword);
                ConfigUtilities.SetValue(this.textBoxDdnsVerifyPassword, this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsVerifyPassword);
                ConfigUtilities.SetValue(this.textBoxDdnsServerAddress, this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsServerAddress);
            }
        }

        /// <summary>
        /// Unlike LoadDDNSPara it has no initdone guard; it runs only from SaveState, after
        /// initialization.
        /// </summary>
        protected virtual void SaveStateDDNSPara()
        {
            int ddnsServiceProvider = Convert.ToInt16(ConfigUtilities.GetValue(this.comboBoxDdnsProvider));
            this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsDomainName = ConfigUtilities.GetValue(this.textBoxDdnsHostname);
            this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsServerAddress = ConfigUtilities.GetValue(this.textBoxDdnsServerAddress);
            this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsUsername = ConfigUtilities.GetValue(this.textBoxDdnsUsername);
            this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsPassword = ConfigUtilities.GetValue(this.textBoxDdnsPassword);
            this._deviceState.Network.DynamicDnsTypeState[ddnsServiceProvider].DdnsVerifyPassword = ConfigUtilities.GetValue(this.textBoxDdnsVerifyPassword);
        }

        /// <summary>
        /// Get the Network interface type as a string
        /// </summary>
        protected virtual string GetNicTypeAsString(uint nicType)
        {
            switch (nicType)
            {
                case 1:
                    return "10M Base half duplex";

                case 2:
                    return "10M Base full duplex";

                case 3:
                    return "100M Base half duplex";

                case 4:
                    return "100M Base full duplex";

                case 5:
                    return "10M/100M auto";
            }
            return string.Empty;
        }

        /// <summary>
        /// As with NTP, enablement is applied before the checkbox is set, so the fields match the
        /// stored flag even when CheckedChanged does not fire.
        /// </summary>
        protected virtual void LoadStatePPPoE()
        {
            this.EnablePppoe(Convert.ToBoolean(this._deviceState.Network.EnablePppoe));
            ConfigUtilities.SetValue(this.checkboxPppoeEnable, new bool?(Convert.ToBoolean(this._deviceState.Network.EnablePppoe)));
            ConfigUtilities.SetValue(this.textBoxPppoeUser, this._deviceState.Network.PppoeUsername);
            ConfigUtilities.SetValue(this.textBoxPppoePassword, this._deviceState.Network.PppoePassword);
            ConfigUtilities.SetValue(this.textBoxPppoeVerifyPassword, this._deviceState.Network.PppoeVerifyPassword);
        }

        protected virtual void EnablePppoe(bool enable)
        {
            this.labelPppoeUser.Enabled = enable;
            this.textBoxPppoeUser.Enabled = enable;
            this.labelPppoePassword.Enabled = enable;
            this.textBoxPppoePassword.Enabled = enable;
            this.labelPppoeVerifyPassword.Enabled = enable;
            this.textBoxPppoeVerifyPassword.Enabled = enable;
        }

        /// <summary>
        /// Depends on InitControls: the checkbox is enabled only for a Telnet-capable device in
        /// Single mode, and only then is its value loaded.
        /// </summary>
        protected void LoadTelnet()
        {
            if (this.checkBoxTelnet.Enabled)
            {
                ConfigUtilities.SetValue(this.checkBoxTelnet, this._deviceState.StateNetraAdvNet.EnableTelnet);
            }
        }

        /// <summary>
        /// Factory for single-device editing: Tvn50 devices get their own subclass, and every other
        /// device type gets this class in Single mode.
        /// </summary>
        public static HikvisionNetraDeviceNetwork GetUI(HikvisionStateDevice deviceState)
        {
            DeviceType deviceType = deviceState.DeviceType;
            if (deviceType == DeviceType.Tvn50)
            {
                return new Tvn50DeviceNetwork(deviceState);
            }
            return new HikvisionNetraDeviceNetwork(deviceState);
        }

        /// <summary>
        /// Always returns this base class with the given mode, whatever the device type.
        /// </summary>
        public static HikvisionNetraDeviceNetwork GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            return new HikvisionNetraDeviceNetwork(deviceState, mode);
        }

        /// <summary>
        /// Returns true without saving if Load has not run. Otherwise SaveState runs only when
        /// every check passes; on failure the error icons stay set.
        /// </summary>
        public bool Save()
        {
            if (!this._isStateLoaded)
            {
                return true;
            }
            this.errorProvider.Clear();

            if (!IsValidData())
            {
                return false;
            }
            this.SaveState();
            // The IP text and port are recorded even outside Single mode, where SaveState did not
            // write them to the state.
            this.SaveParametersToBeVisibleFromCallingLayer(this.textBoxIpAddress.Text, Convert.ToDecimal(this.numericUpDownControlPort.Value));
            return true;
        }

        /// <summary>
        /// Clears only the host name error icon, and checks only that the host name is not empty.
        /// </summary>
        protected bool ValidateEzDDNS()
        {
            // Shared by the Get URL button and IsValidData; a failure leaves the localized
            // empty-name message on the host name box.
            this.errorProvider.SetError(this.textBoxDdnsHostname, string.Empty);
            if (string.IsNullOrEmpty(this.textBoxDdnsHostname.Text))
            {
                this.errorProvider.SetError(this.textBoxDdnsHostname, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSHostNameEmpty));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes the device's logged-in user id and 0x7d8 to the SDK. A returned handle of -1
        /// shows the localized failure message; otherwise polling moves to a new thread named
        /// StartRegister, so the UI thread is not blocked.
        /// </summary>
        protected void EzddnsRegister()
        {
            this._ezDynamicDnsTestHandle = HikvisionInterop.NET_DVR_StartRemoteTest(this._deviceState.DeviceDriver.UserId, 0x7d8);
            if (this._ezDynamicDnsTestHandle == -1)
            {
                MessageBox.Show(CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSFailureMsg), "EZDDNS Register");
            }
            else
            {
                new Thread(delegate ()
               {
                   this.TryEzDDNSRegister();
               }) { Name = "StartRegister" }.Start();
            }
        }

        /// <summary>
        /// Polls every 500 ms until the status is 100 (success, which also fills the URL box) or
        /// 400 or 500 (failure). It then shows the message, stops the test and resets the handle to
        /// -1. It runs off the UI thread, which is why DisplayURL marshals its update.
        /// </summary>
        protected void TryEzDDNSRegister()
        {
            IntPtr pDwOutSize = IntPtr.Zero;
            try
            {
                bool bRun = true;
                int retStatus = 0;
                string message = "";
                // The SDK writes the status into this unmanaged int-sized buffer; it is zeroed
                // first and freed in the finally block.
                pDwOutSize = Marshal.AllocHGlobal(Marshal.SizeOf(retStatus));
                Marshal.StructureToPtr(retStatus, pDwOutSize, false);

                while (bRun)
                {
                    // A failed progress call ends the loop after this pass, but the status is
                    // still read and the switch below may replace the message.
                    if (!HikvisionInterop.NET_DVR_GetRemoteTestProgress(this._ezDynamicDnsTestHandle, pDwOutSize))
                    {
                        message = "SDK Get Remote Test Progress failed";
                        bRun = false;
                    }

                    retStatus = (int)Marshal.PtrToStructure(pDwOutSize, typeof(int));
                    switch (retStatus)
                    {
                        case 100:
                            bRun = false;
                            message = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSSuccessMsg);
                            DisplayURL(message);
                            break;

                        case 400:
                        case 500:
                            bRun = false;
                            message = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEzDDNSFailureMsg);
                            break;

                        default:
                            // Any other status, including the initial 0 before the SDK writes,
                            // means the test is still running.
                            Thread.Sleep(500);
                            break;
                    }
                }
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(message, "EZDDNS Register");
                }
                // Reached only when no exception occurred; if one is caught, the test is not
                // stopped and the handle keeps its value.
                HikvisionInterop.NET_DVR_StopRemoteTest(this._ezDynamicDnsTestHandle);
                this._ezDynamicDnsTestHandle = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pDwOutSize);
            }
        }

        protected void DisplayURL(string urlstr)
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new Action<string>(this.DisplayURL), urlstr);
            }
            else
            {
                this.textEffectDomain.Text = string.Format("http://{0}{1}", this.textBoxDdnsHostname.Text.ToLower(), this.textBoxDdnsServerAddress.Text.Substring(3));
            }
        }

        /// <summary>
        /// The sub-dialog gets the state and mode; only an OK result adopts its DeviceState, and
        /// any other result keeps the current object.
        /// </summary>
        protected virtual void LoadSnmpForm()
        {
            HikvisionDeviceNetworkSnmp snmp = new HikvisionDeviceNetworkSnmp(this._deviceState, this._mode);
            if (snmp.ShowDialog(this) == DialogResult.OK)
            {
                this._deviceState = snmp.DeviceState;
            }
        }

        /// <summary>
        /// Same pattern as the SNMP dialog: the state is replaced only on OK.
        /// </summary>
        protected virtual void LoadFtpForm()
        {
            HikvisionDeviceNetworkFtp ftp = new HikvisionDeviceNetworkFtp(this._deviceState, this._mode);
            if (ftp.ShowDialog(this) == DialogResult.OK)
            {
                this._deviceState = ftp.DeviceState;
            }
        }

        /// <summary>
        /// Same pattern as the SNMP dialog: the state is replaced only on OK.
        /// </summary>
        protected virtual void LoadUPnPForm()
        {
            HikvisionDeviceNetworkUPnP pnp = new HikvisionDeviceNetworkUPnP(this._deviceState, this._mode);
            if (pnp.ShowDialog(this) == DialogResult.OK)
            {
                this._deviceState = pnp.DeviceState;
            }
        }

        /// <summary>
        /// Unlike the other dialogs, this one gets only the NetHDD list, and on OK the list it
        /// returns replaces the stored one.
        /// </summary>
        protected virtual void LoadNetHDDForm()
        {
            HikvisionNetraDeviceNetworkNetHDD hdd = new HikvisionNetraDeviceNetworkNetHDD(this._deviceState.StateNetStorage.NetHDDState);
            if (hdd.ShowDialog(this) == DialogResult.OK)
            {
                this._deviceState.StateNetStorage.NetHDDState = hdd.NetStorageList;
            }
        }

        /// <summary>
        /// Same pattern as the SNMP dialog: the state is replaced only on OK.
        /// </summary>
        protected void ShowEmailConfiguration()
        {
            HikvisionNetraDeviceNetworkEmail email = new HikvisionNetraDeviceNetworkEmail(this._deviceState, this._mode);
            if (email.ShowDialog(this) == DialogResult.OK)
            {
                this._deviceState = email.DeviceState;
            }
        }

        private void checkBoxTelnet_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns the ErrorProvider, before the base control.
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
        /// Designer layout and initial limits: NTP and HTTP ports 0 to 32640 (defaults 123 and 80),
        /// control port 2000 to 65535 with default 8000, RTSP 554 to 65535, MTU 500 to 9676 with
        /// default 500, sync interval up to 255. InitControls later changes the control-port
        /// minimum and the interval maximum and rebinds the Off/On items added here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBoxNtp = new GroupBox();
            this.checkboxNtpEnable = new CheckBox();
            this.numericUpDownNtpPort = new NumericUpDown();
            this.labelTimeSyncHour = new Label();
            this.labelNtpPort = new Label();
            this.textBoxNtpHost = new TextBox();
            this.labelNtpHost = new Label();
            this.numericUpDownTimeSyncInterval = new NumericUpDown();
            this.labelTimeSyncInterval = new Label();
            this.groupBoxOther = new GroupBox();
            this.checkBoxTelnet = new CheckBox();
            this.cmdNetHDD = new Button();
            this.cmdUPnP = new Button();
            this.cmdEmail = new Button();
            this.cmdFTP = new Button();
            this.labelNasDirectoryValue = new Label();
            this.cmdSNMP = new Button();
            this.labelRtspPortValue = new Label();
            this.textBoxDnsServer2 = new TextBox();
            this.labelDnsServer2 = new Label();
            this.textBoxDnsServer = new TextBox();
            this.labelDnsServer = new Label();
            this.textBoxMulticast = new TextBox();
            this.labelMulticast = new Label();
            this.labelNicType = new Label();
            this.labelMacAddressValue = new Label();
            this.labelHttpPort = new Label();
            this.labelGateway = new Label();
            this.labelControlPort = new Label();
            this.labelMacAddress = new Label();
            this.labelIpAddress = new Label();
            this.labelSubnetMask = new Label();
            this.groupBoxNetworkMain = new GroupBox();
            this.numericUpDownMTU = new NumericUpDown();
            this.labelMTU = new Label();
            this.labelStarHPort = new Label();
            this.labelStarCPort = new Label();
            this.labelStarRtsp = new Label();
            this.numericUpDownRTSPPort = new NumericUpDown();
            this.labelRTSPPort = new Label();
            this.chkDHCP = new CheckBox();
            this.numericUpDownHttpPort = new NumericUpDown();
            this.textBoxIpAddress = new TextBox();
            this.textBoxGateway = new TextBox();
            this.textBoxSubnetMask = new TextBox();
            this.numericUpDownControlPort = new NumericUpDown();
            this.labelNicTypeValue = new Label();
            this.textEffectDomain = new TextBox();
            this.labelEffectDomain = new Label();
            this.buttonGetUrl = new Button();
            this.groupBoxDdns = new GroupBox();
            this.textBoxDdnsUsername = new TextBox();
            this.labelDdnsPassword = new Label();
            this.textBoxDdnsPassword = new TextBox();
            this.labelDdnsVerifyPassword = new Label();
            this.comboBoxDdnsProvider = new ComboBox();
            this.labelDdnsUsername = new Label();
            this.textBoxDdnsVerifyPassword = new TextBox();
            this.comboBoxEnableDdns = new ComboBox();
            this.labelEnableDdns = new Label();
            this.textBoxDdnsHostname = new TextBox();
            this.labelDdnsProvider = new Label();
            this.textBoxDdnsServerAddress = new TextBox();
            this.labelDdnsServerAddress = new Label();
            this.labelDdnsHostName = new Label();
            this.labelRebootWarning = new Label();
            this.errorProvider = new ErrorProvider(this.components);
            this.labelRebootWarningAsterisk = new Label();
            this.groupBoxPPPoE = new GroupBox();
            this.textBoxPppoeVerifyPassword = new TextBox();
            this.textBoxPppoePassword = new TextBox();
            this.textBoxPppoeUser = new TextBox();
            this.labelPppoeVerifyPassword = new Label();
            this.labelPppoePassword = new Label();
            this.labelPppoeUser = new Label();
            this.checkboxPppoeEnable = new CheckBox();
            this.groupBoxNtp.SuspendLayout();
            this.numericUpDownNtpPort.BeginInit();
            this.numericUpDownTimeSyncInterval.BeginInit();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxNetworkMain.SuspendLayout();
            this.numericUpDownMTU.BeginInit();
            this.numericUpDownRTSPPort.BeginInit();
            this.numericUpDownHttpPort.BeginInit();
            this.numericUpDownControlPort.BeginInit();
            this.groupBoxDdns.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.groupBoxPPPoE.SuspendLayout();
            base.SuspendLayout();
            this.groupBoxNtp.BackColor = Color.Transparent;
            this.groupBoxNtp.Controls.Add(this.checkboxNtpEnable);
            this.groupBoxNtp.Controls.Add(this.numericUpDownNtpPort);
            this.groupBoxNtp.Controls.Add(this.labelTimeSyncHour);
            this.groupBoxNtp.Controls.Add(this.labelNtpPort);
            this.groupBoxNtp.Controls.Add(this.textBoxNtpHost);
            this.groupBoxNtp.Controls.Add(this.labelNtpHost);
            this.groupBoxNtp.Controls.Add(this.numericUpDownTimeSyncInterval);
            this.groupBoxNtp.Controls.Add(this.labelTimeSyncInterval);
            this.groupBoxNtp.ForeColor = SystemColors.ControlText;
            this.groupBoxNtp.Location = new Point(0x17a, 0x10b);
            this.groupBoxNtp.Name = "groupBoxNtp";
            this.groupBoxNtp.Size = new Size(0x158, 0x87);
            this.groupBoxNtp.TabIndex = 2;
            this.groupBoxNtp.TabStop = false;
            this.groupBoxNtp.Text = "NTP";
            this.checkboxNtpEnable.AutoEllipsis = true;
            this.checkboxNtpEnable.Location = new Point(0x15, 0x13);
            this.checkboxNtpEnable.Name = "checkboxNtpEnable";
            this.checkboxNtpEnable.Size = new Size(0xa6, 0x12);
            this.checkboxNtpEnable.TabIndex = 0;
            this.checkboxNtpEnable.Text = "Enable NTP";
            this.checkboxNtpEnable.UseVisualStyleBackColor = true;
            this.checkboxNtpEnable.CheckedChanged += new EventHandler(this.checkboxNtpEnable_CheckedChanged);
            this.numericUpDownNtpPort.Location = new Point(0x88, 0x67);
            int[] bits = new int[4];
            bits[0] = 0x7f80;
            this.numericUpDownNtpPort.Maximum = new decimal(bits);
            this.numericUpDownNtpPort.Name = "numericUpDownNtpPort";
            this.numericUpDownNtpPort.Size = new Size(0x88, 20);
            this.numericUpDownNtpPort.TabIndex = 3;
            this.numericUpDownNtpPort.Value = 0x7b;
            this.labelTimeSyncHour.AutoEllipsis = true;
            this.labelTimeSyncHour.Location = new Point(0xc1, 0x2f);
            this.labelTimeSyncHour.Name = "labelTimeSyncHour";
            this.labelTimeSyncHour.Size = new Size(0x48, 13);
            this.labelTimeSyncHour.TabIndex = 0x3f;
            this.labelTimeSyncHour.Text = "Minutes";
            this.labelNtpPort.AutoEllipsis = true;
            this.labelNtpPort.Location = new Point(0x12, 0x69);
            this.labelNtpPort.Name = "labelNtpPort";
            this.labelNtpPort.Size = new Size(0x74, 13);
            this.labelNtpPort.TabIndex = 6;
            this.labelNtpPort.Text = "NTP Port:";
            this.textBoxNtpHost.Location = new Point(0x88, 0x47);
            this.textBoxNtpHost.MaxLength = 0x40;
            this.textBoxNtpHost.Name = "textBoxNtpHost";
            this.textBoxNtpHost.Size = new Size(0x88, 20);
            this.textBoxNtpHost.TabIndex = 2;
            this.labelNtpHost.AutoEllipsis = true;
            this.labelNtpHost.Location = new Point(0x12, 0x4b);
            this.labelNtpHost.Name = "labelNtpHost";
            this.labelNtpHost.Size = new Size(0x74, 13);
            this.labelNtpHost.TabIndex = 4;
            this.labelNtpHost.Text = "NTP Server:";
            this.numericUpDownTimeSyncInterval.Location = new Point(0x88, 0x2b);
            bits = new int[4];
            bits[0] = 0xff;
            this.numericUpDownTimeSyncInterval.Maximum = new decimal(bits);
            this.numericUpDownTimeSyncInterval.Name = "numericUpDownTimeSyncInterval";
            this.numericUpDownTimeSyncInterval.Size = new Size(0x33, 20);
            this.numericUpDownTimeSyncInterval.TabIndex = 1;
            this.labelTimeSyncInterval.AutoEllipsis = true;
            this.labelTimeSyncInterval.Location = new Point(0x12, 0x2f);
            this.labelTimeSyncInterval.Name = "labelTimeSyncInterval";
            this.labelTimeSyncInterval.Size = new Size(0x74, 13);
            this.labelTimeSyncInterval.TabIndex = 2;
            this.labelTimeSyncInterval.Text = "Time Sync Interval:";
            this.groupBoxOther.BackColor = Color.Transparent;
            this.groupBoxOther.Controls.Add(this.checkBoxTelnet);
            this.groupBoxOther.Controls.Add(this.cmdNetHDD);
            this.groupBoxOther.Controls.Add(this.cmdUPnP);
            this.groupBoxOther.Controls.Add(this.cmdEmail);
            this.groupBoxOther.Controls.Add(this.cmdFTP);
            this.groupBoxOther.Controls.Add(this.labelNasDirectoryValue);
            this.groupBoxOther.Controls.Add(this.cmdSNMP);
            this.groupBoxOther.Controls.Add(this.labelRtspPortValue);
            this.groupBoxOther.ForeColor = SystemColors.ControlText;
            this.groupBoxOther.Location = new Point(0x21, 0x19a);
            this.groupBoxOther.Name = "groupBoxOther";
            this.groupBoxOther.Size = new Size(0x147, 120);
            this.groupBoxOther.TabIndex = 3;
            this.groupBoxOther.TabStop = false;
            this.groupBoxOther.Text = "Other";
            this.checkBoxTelnet.AutoEllipsis = true;
            this.checkBoxTelnet.Location = new Point(20, 0x59);
            this.checkBoxTelnet.Name = "checkBoxTelnet";
            this.checkBoxTelnet.Size = new Size(0x7d, 0x11);
            this.checkBoxTelnet.TabIndex = 5;
            this.checkBoxTelnet.Text = "Enable Telnet";
            this.checkBoxTelnet.UseVisualStyleBackColor = true;
            this.checkBoxTelnet.CheckedChanged += new EventHandler(this.checkBoxTelnet_CheckedChanged);
            this.cmdNetHDD.AutoEllipsis = true;
            this.cmdNetHDD.BackColor = SystemColors.Control;
            this.cmdNetHDD.Cursor = Cursors.Default;
            this.cmdNetHDD.ForeColor = SystemColors.ControlText;
            this.cmdNetHDD.Location = new Point(0x74, 50);
            this.cmdNetHDD.Name = "cmdNetHDD";
            this.cmdNetHDD.Size = new Size(0x59, 0x1a);
            this.cmdNetHDD.TabIndex = 4;
            this.cmdNetHDD.Text = "NetHDD";
            this.cmdNetHDD.UseMnemonic = false;
            this.cmdNetHDD.UseVisualStyleBackColor = true;
            this.cmdNetHDD.Click += new EventHandler(this.cmdNetHDD_Click);
            this.cmdUPnP.AutoEllipsis = true;
            this.cmdUPnP.ForeColor = SystemColors.ControlText;
            this.cmdUPnP.Location = new Point(0xd7, 0x13);
            this.cmdUPnP.Name = "cmdUPnP";
            this.cmdUPnP.Size = new Size(0x59, 0x1a);
            this.cmdUPnP.TabIndex = 2;
            this.cmdUPnP.Text = "UPnP";
            this.cmdUPnP.UseVisualStyleBackColor = true;
            this.cmdUPnP.Click += new EventHandler(this.cmdUPnP_Click);
            this.cmdEmail.AutoEllipsis = true;
            this.cmdEmail.BackColor = SystemColors.Control;
            this.cmdEmail.Cursor = Cursors.Default;
            this.cmdEmail.ForeColor = SystemColors.ControlText;
            this.cmdEmail.Location = new Point(0x11, 50);
            this.cmdEmail.Name = "cmdEmail";
            this.cmdEmail.Size = new Size(0x59, 0x1a);
            this.cmdEmail.TabIndex = 3;
            this.cmdEmail.Text = "Email";
            this.cmdEmail.UseMnemonic = false;
            this.cmdEmail.UseVisualStyleBackColor = true;
            this.cmdEmail.Click += new EventHandler(this.cmdEmail_Click);
            this.cmdFTP.AutoEllipsis = true;
            this.cmdFTP.ForeColor = SystemColors.ControlText;
            this.cmdFTP.Location = new Point(0x75, 0x13);
            this.cmdFTP.Name = "cmdFTP";
            this.cmdFTP.Size = new Size(0x59, 0x1a);
            this.cmdFTP.TabIndex = 1;
            this.cmdFTP.Text = "FTP";
            this.cmdFTP.UseVisualStyleBackColor = true;
            this.cmdFTP.Click += new EventHandler(this.cmdFTP_Click);
            this.labelNasDirectoryValue.AutoSize = true;
            this.labelNasDirectoryValue.ForeColor = SystemColors.ControlLightLight;
            this.labelNasDirectoryValue.Location = new Point(130, 0xa1);
            this.labelNasDirectoryValue.Name = "labelNasDirectoryValue";
            this.labelNasDirectoryValue.Size = new Size(0, 13);
            this.labelNasDirectoryValue.TabIndex = 0x3d;
            this.cmdSNMP.AutoEllipsis = true;
            this.cmdSNMP.ForeColor = SystemColors.ControlText;
            this.cmdSNMP.Location = new Point(0x11, 0x13);
            this.cmdSNMP.Name = "cmdSNMP";
            this.cmdSNMP.Size = new Size(0x59, 0x1a);
            this.cmdSNMP.TabIndex = 0;
            this.cmdSNMP.Text = "SNMP";
            this.cmdSNMP.UseVisualStyleBackColor = true;
            this.cmdSNMP.Click += new EventHandler(this.cmdSNMP_Click);
            this.labelRtspPortValue.AutoSize = true;
            this.labelRtspPortValue.ForeColor = SystemColors.ControlLightLight;
            this.labelRtspPortValue.Location = new Point(130, 0x7f);
            this.labelRtspPortValue.Name = "labelRtspPortValue";
            this.labelRtspPortValue.Size = new Size(0, 13);
            this.labelRtspPortValue.TabIndex = 60;
            this.textBoxDnsServer2.Location = new Point(0x88, 0x157);
            this.textBoxDnsServer2.Margin = new Padding(2);
            this.textBoxDnsServer2.MaxLength = 0x40;
            this.textBoxDnsServer2.Name = "textBoxDnsServer2";
            this.textBoxDnsServer2.Size = new Size(0x83, 20);
            this.textBoxDnsServer2.TabIndex = 9;
            this.labelDnsServer2.AutoEllipsis = true;
            this.labelDnsServer2.Location = new Point(18, 0x15a);
            this.labelDnsServer2.Name = "labelDnsServer2";
            this.labelDnsServer2.Size = new Size(0x71, 13);
            this.labelDnsServer2.TabIndex = 0x4e;
            this.labelDnsServer2.Text = "DNS Server 2:";
            this.textBoxDnsServer.Location = new Point(0x88, 0x13b);
            this.textBoxDnsServer.Margin = new Padding(2);
            this.textBoxDnsServer.MaxLength = 0x40;
            this.textBoxDnsServer.Name = "textBoxDnsServer";
            this.textBoxDnsServer.Size = new Size(0x83, 20);
            this.textBoxDnsServer.TabIndex = 8;
            this.labelDnsServer.AutoEllipsis = true;
            this.labelDnsServer.Location = new Point(18, 0x13e);
            this.labelDnsServer.Name = "labelDnsServer";
            this.labelDnsServer.Size = new Size(0x71, 13);
            this.labelDnsServer.TabIndex = 0x4a;
            this.labelDnsServer.Text = "DNS Server 1:";
            this.textBoxMulticast.Location = new Point(0x88, 0x119);
            this.textBoxMulticast.Margin = new Padding(2);
            this.textBoxMulticast.Name = "textBoxMulticast";
            this.textBoxMulticast.Size = new Size(0x83, 20);
            this.textBoxMulticast.TabIndex = 7;
            this.labelMulticast.AutoEllipsis = true;
            this.labelMulticast.ForeColor = SystemColors.ControlText;
            this.labelMulticast.Location = new Point(0x12, 0x11d);
            this.labelMulticast.Margin = new Padding(2, 0, 2, 0);
            this.labelMulticast.Name = "labelMulticast";
            this.labelMulticast.Size = new Size(0x6b, 13);
            this.labelMulticast.TabIndex = 0x23;
            this.labelMulticast.Text = "Multicast:";
            this.labelNicType.AutoEllipsis = true;
            this.labelNicType.ForeColor = SystemColors.ControlText;
            this.labelNicType.Location = new Point(0x12, 0x19);
            this.labelNicType.Margin = new Padding(2, 0, 2, 0);
            this.labelNicType.Name = "labelNicType";
            this.labelNicType.Size = new Size(0x6b, 13);
            this.labelNicType.TabIndex = 0x21;
            this.labelNicType.Text = "NIC Type:";
            this.labelMacAddressValue.AutoEllipsis = true;
            this.labelMacAddressValue.AutoSize = true;
            this.labelMacAddressValue.ForeColor = SystemColors.ControlText;
            this.labelMacAddressValue.Location = new Point(0x88, 0x8c);
            this.labelMacAddressValue.Name = "labelMacAddressValue";
            this.labelMacAddressValue.Size = new Size(89, 13);
            this.labelMacAddressValue.TabIndex = 0x33;
            this.labelMacAddressValue.Text = "< MAC Address >";
            this.labelHttpPort.AutoEllipsis = true;
            this.labelHttpPort.ForeColor = SystemColors.ControlText;
            this.labelHttpPort.Location = new Point(0x12, 0xde);
            this.labelHttpPort.Margin = new Padding(2, 0, 2, 0);
            this.labelHttpPort.Name = "labelHttpPort";
            this.labelHttpPort.Size = new Size(0x6b, 13);
            this.labelHttpPort.TabIndex = 0x2d;
            this.labelHttpPort.Text = "HTTP Port:";
            this.labelGateway.AutoEllipsis = true;
            this.labelGateway.ForeColor = SystemColors.ControlText;
            this.labelGateway.Location = new Point(0x12, 0x70);
            this.labelGateway.Margin = new Padding(2, 0, 2, 0);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new Size(0x6b, 13);
            this.labelGateway.TabIndex = 0x29;
            this.labelGateway.Text = "Gateway:";
            this.labelControlPort.AutoEllipsis = true;
            this.labelControlPort.ForeColor = SystemColors.ControlText;
            this.labelControlPort.Location = new Point(0x12, 0xc3);
            this.labelControlPort.Margin = new Padding(2, 0, 2, 0);
            this.labelControlPort.Name = "labelControlPort";
            this.labelControlPort.Size = new Size(0x6b, 13);
            this.labelControlPort.TabIndex = 0x19;
            this.labelControlPort.Text = "Control Port:";
            this.labelMacAddress.AutoEllipsis = true;
            this.labelMacAddress.ForeColor = SystemColors.ControlText;
            this.labelMacAddress.Location = new Point(0x12, 0x8c);
            this.labelMacAddress.Margin = new Padding(2, 0, 2, 0);
            this.labelMacAddress.Name = "labelMacAddress";
            this.labelMacAddress.Size = new Size(0x6b, 13);
            this.labelMacAddress.TabIndex = 0x27;
            this.labelMacAddress.Text = "MAC Address:";
            this.labelIpAddress.AutoEllipsis = true;
            this.labelIpAddress.BackColor = Color.Transparent;
            this.labelIpAddress.ForeColor = SystemColors.ControlText;
            this.labelIpAddress.Location = new Point(0x12, 0x3a);
            this.labelIpAddress.Margin = new Padding(2, 0, 2, 0);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new Size(0x6b, 13);
            this.labelIpAddress.TabIndex = 0x1b;
            this.labelIpAddress.Text = "IP Address:";
            this.labelSubnetMask.AutoEllipsis = true;
            this.labelSubnetMask.ForeColor = SystemColors.ControlText;
            this.labelSubnetMask.Location = new Point(0x12, 0x54);
            this.labelSubnetMask.Margin = new Padding(2, 0, 2, 0);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new Size(0x6b, 13);
            this.labelSubnetMask.TabIndex = 0x1d;
            this.labelSubnetMask.Text = "Subnet Mask:";
            this.groupBoxNetworkMain.BackColor = Color.Transparent;
            this.groupBoxNetworkMain.Controls.Add(this.numericUpDownMTU);
            this.groupBoxNetworkMain.Controls.Add(this.labelMTU);
            this.groupBoxNetworkMain.Controls.Add(this.textBoxDnsServer2);
            this.groupBoxNetworkMain.Controls.Add(this.labelStarHPort);
            this.groupBoxNetworkMain.Controls.Add(this.labelDnsServer2);
            this.groupBoxNetworkMain.Controls.Add(this.labelStarCPort);
            this.groupBoxNetworkMain.Controls.Add(this.textBoxDnsServer);
            this.groupBoxNetworkMain.Controls.Add(this.labelStarRtsp);
            this.groupBoxNetworkMain.Controls.Add(this.labelDnsServer);
            this.groupBoxNetworkMain.Controls.Add(this.numericUpDownRTSPPort);
            this.groupBoxNetworkMain.Controls.Add(this.labelRTSPPort);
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
            this.groupBoxNetworkMain.ForeColor = SystemColors.ControlText;
            this.groupBoxNetworkMain.Location = new Point(0x21, 0x1c);
            this.groupBoxNetworkMain.Name = "groupBoxNetworkMain";
            this.groupBoxNetworkMain.Size = new Size(0x147, 0x177);
            this.groupBoxNetworkMain.TabIndex = 0;
            this.groupBoxNetworkMain.TabStop = false;
            this.groupBoxNetworkMain.Text = "Network";
            this.numericUpDownMTU.Location = new Point(0x88, 0xa2);
            bits = new int[4];
            bits[0] = 0x25cc;
            this.numericUpDownMTU.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 500;
            this.numericUpDownMTU.Minimum = new decimal(bits);
            this.numericUpDownMTU.Name = "numericUpDownMTU";
            this.numericUpDownMTU.Size = new Size(0x81, 20);
            this.numericUpDownMTU.TabIndex = 3;
            bits = new int[4];
            bits[0] = 500;
            this.numericUpDownMTU.Value = new decimal(bits);
            this.labelMTU.AutoEllipsis = true;
            this.labelMTU.Location = new Point(0x12, 0xa5);
            this.labelMTU.Name = "labelMTU";
            this.labelMTU.Size = new Size(0x6b, 13);
            this.labelMTU.TabIndex = 0x4f;
            this.labelMTU.Text = "MTU (Bytes):";
            this.labelStarHPort.AutoSize = true;
            this.labelStarHPort.ForeColor = Color.Teal;
            this.labelStarHPort.Location = new Point(9, 0xde);
            this.labelStarHPort.Name = "labelStarHPort";
            this.labelStarHPort.Size = new Size(11, 13);
            this.labelStarHPort.TabIndex = 0x3d;
            this.labelStarHPort.Text = "*";
            this.labelStarCPort.AutoSize = true;
            this.labelStarCPort.ForeColor = Color.Teal;
            this.labelStarCPort.Location = new Point(9, 0xc1);
            this.labelStarCPort.Name = "labelStarCPort";
            this.labelStarCPort.Size = new Size(11, 13);
            this.labelStarCPort.TabIndex = 60;
            this.labelStarCPort.Text = "*";
            this.labelStarRtsp.AutoSize = true;
            this.labelStarRtsp.ForeColor = Color.Teal;
            this.labelStarRtsp.Location = new Point(10, 250);
            this.labelStarRtsp.Name = "labelStarRtsp";
            this.labelStarRtsp.Size = new Size(11, 13);
            this.labelStarRtsp.TabIndex = 0x3b;
            this.labelStarRtsp.Text = "*";
            this.numericUpDownRTSPPort.Location = new Point(0x88, 250);
            bits = new int[4];
            bits[0] = MaxPort;
            this.numericUpDownRTSPPort.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 0x22a;
            this.numericUpDownRTSPPort.Minimum = new decimal(bits);
            this.numericUpDownRTSPPort.Name = "numericUpDownRTSPPort";
            this.numericUpDownRTSPPort.Size = new Size(0x81, 20);
            this.numericUpDownRTSPPort.TabIndex = 6;
            bits = new int[4];
            bits[0] = 0x22a;
            this.numericUpDownRTSPPort.Value = new decimal(bits);
            this.labelRTSPPort.AutoEllipsis = true;
            this.labelRTSPPort.Location = new Point(0x12, 0xfe);
            this.labelRTSPPort.Name = "labelRTSPPort";
            this.labelRTSPPort.Size = new Size(0x6b, 13);
            this.labelRTSPPort.TabIndex = 0x3a;
            this.labelRTSPPort.Text = "RTSP Service Port:";
            this.chkDHCP.AutoSize = true;
            this.chkDHCP.Location = new Point(0x110, 0x38);
            this.chkDHCP.Name = "chkDHCP";
            this.chkDHCP.Size = new Size(0x38, 0x11);
            this.chkDHCP.TabIndex = 10;
            this.chkDHCP.Text = "DHCP";
            this.chkDHCP.UseVisualStyleBackColor = true;
            this.chkDHCP.CheckedChanged += new EventHandler(this.chkDHCP_CheckedChanged);
            this.numericUpDownHttpPort.Location = new Point(0x88, 220);
            bits = new int[4];
            bits[0] = 0x7f80;
            this.numericUpDownHttpPort.Maximum = new decimal(bits);
            this.numericUpDownHttpPort.Name = "numericUpDownHttpPort";
            this.numericUpDownHttpPort.Size = new Size(0x81, 20);
            this.numericUpDownHttpPort.TabIndex = 5;
            bits = new int[4];
            bits[0] = 80;
            this.numericUpDownHttpPort.Value = new decimal(bits);
            this.textBoxIpAddress.Location = new Point(0x88, 0x36);
            this.textBoxIpAddress.Margin = new Padding(2);
            this.textBoxIpAddress.MaxLength = 15;
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new Size(0x81, 20);
            this.textBoxIpAddress.TabIndex = 0;
            this.textBoxGateway.Location = new Point(0x88, 0x6c);
            this.textBoxGateway.Margin = new Padding(2);
            this.textBoxGateway.MaxLength = 15;
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new Size(0x81, 20);
            this.textBoxGateway.TabIndex = 2;
            this.textBoxSubnetMask.Location = new Point(0x88, 80);
            this.textBoxSubnetMask.Margin = new Padding(2);
            this.textBoxSubnetMask.MaxLength = 15;
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new Size(0x81, 20);
            this.textBoxSubnetMask.TabIndex = 1;
            this.numericUpDownControlPort.Location = new Point(0x88, 0xbf);
            bits = new int[4];
            bits[0] = MaxPort;
            this.numericUpDownControlPort.Maximum = new decimal(bits);
            bits = new int[4];
            bits[0] = 0x7d0;
            this.numericUpDownControlPort.Minimum = new decimal(bits);
            this.numericUpDownControlPort.Name = "numericUpDownControlPort";
            this.numericUpDownControlPort.Size = new Size(0x81, 20);
            this.numericUpDownControlPort.TabIndex = 4;
            bits = new int[4];
            bits[0] = 0x1f40;
            this.numericUpDownControlPort.Value = new decimal(bits);
            this.labelNicTypeValue.AutoEllipsis = true;
            this.labelNicTypeValue.AutoSize = true;
            this.labelNicTypeValue.Location = new Point(0x88, 0x19);
            this.labelNicTypeValue.Name = "labelNicTypeValue";
            this.labelNicTypeValue.Size = new Size(70, 13);
            this.labelNicTypeValue.TabIndex = 50;
            this.labelNicTypeValue.Text = "< NIC Type >";
            this.textEffectDomain.Location = new Point(0x60, 0x7c);
            this.textEffectDomain.Name = "textEffectDomain";
            this.textEffectDomain.Size = new Size(0xb2, 20);
            this.textEffectDomain.TabIndex = 0x11;
            this.textEffectDomain.Visible = false;
            this.labelEffectDomain.ForeColor = SystemColors.ControlText;
            this.labelEffectDomain.Location = new Point(6, 0x7c);
            this.labelEffectDomain.Name = "labelEffectDomain";
            this.labelEffectDomain.Size = new Size(80, 0x17);
            this.labelEffectDomain.TabIndex = 0x10;
            this.labelEffectDomain.Text = "Effect Domain:";
            this.labelEffectDomain.Visible = false;
            this.buttonGetUrl.AutoEllipsis = true;
            this.buttonGetUrl.Location = new Point(280, 0x7c);
            this.buttonGetUrl.Name = "buttonGetUrl";
            this.buttonGetUrl.Size = new Size(0x3a, 20);
            this.buttonGetUrl.TabIndex = 4;
            this.buttonGetUrl.Text = "Get URL";
            this.buttonGetUrl.UseVisualStyleBackColor = true;
            this.buttonGetUrl.Visible = false;
            this.buttonGetUrl.Click += new EventHandler(this.cmdGetURL_Click);
            this.groupBoxDdns.BackColor = Color.Transparent;
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsUsername);
            this.groupBoxDdns.Controls.Add(this.buttonGetUrl);
            this.groupBoxDdns.Controls.Add(this.labelDdnsPassword);
            this.groupBoxDdns.Controls.Add(this.textEffectDomain);
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsPassword);
            this.groupBoxDdns.Controls.Add(this.labelEffectDomain);
            this.groupBoxDdns.Controls.Add(this.labelDdnsVerifyPassword);
            this.groupBoxDdns.Controls.Add(this.comboBoxDdnsProvider);
            this.groupBoxDdns.Controls.Add(this.labelDdnsUsername);
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsVerifyPassword);
            this.groupBoxDdns.Controls.Add(this.comboBoxEnableDdns);
            this.groupBoxDdns.Controls.Add(this.labelEnableDdns);
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsHostname);
            this.groupBoxDdns.Controls.Add(this.labelDdnsProvider);
            this.groupBoxDdns.Controls.Add(this.textBoxDdnsServerAddress);
            this.groupBoxDdns.Controls.Add(this.labelDdnsServerAddress);
            this.groupBoxDdns.Controls.Add(this.labelDdnsHostName);
            this.groupBoxDdns.ForeColor = SystemColors.ControlText;
            this.groupBoxDdns.Location = new Point(0x17a, 0x1c);
            this.groupBoxDdns.Name = "groupBoxDdns";
            this.groupBoxDdns.Size = new Size(0x158, 0xe8);
            this.groupBoxDdns.TabIndex = 1;
            this.groupBoxDdns.TabStop = false;
            this.groupBoxDdns.Text = "DDNS";
            this.textBoxDdnsUsername.Location = new Point(0x88, 0x98);
            this.textBoxDdnsUsername.MaxLength = 0x20;
            this.textBoxDdnsUsername.Name = "textBoxDdnsUsername";
            this.textBoxDdnsUsername.Size = new Size(0x88, 20);
            this.textBoxDdnsUsername.TabIndex = 5;
            this.labelDdnsPassword.AutoEllipsis = true;
            this.labelDdnsPassword.ForeColor = SystemColors.ControlText;
            this.labelDdnsPassword.Location = new Point(0x11, 0xb2);
            this.labelDdnsPassword.Name = "labelDdnsPassword";
            this.labelDdnsPassword.Size = new Size(0x71, 13);
            this.labelDdnsPassword.TabIndex = 2;
            this.labelDdnsPassword.Text = "Password:";
            this.textBoxDdnsPassword.Location = new Point(0x88, 0xb2);
            this.textBoxDdnsPassword.MaxLength = 0x10;
            this.textBoxDdnsPassword.Name = "textBoxDdnsPassword";
            this.textBoxDdnsPassword.Size = new Size(0x88, 20);
            this.textBoxDdnsPassword.TabIndex = 6;
            this.textBoxDdnsPassword.UseSystemPasswordChar = true;
            this.labelDdnsVerifyPassword.AutoEllipsis = true;
            this.labelDdnsVerifyPassword.ForeColor = SystemColors.ControlText;
            this.labelDdnsVerifyPassword.Location = new Point(0x11, 0xcc);
            this.labelDdnsVerifyPassword.Name = "labelDdnsVerifyPassword";
            this.labelDdnsVerifyPassword.Size = new Size(0x71, 13);
            this.labelDdnsVerifyPassword.TabIndex = 6;
            this.labelDdnsVerifyPassword.Text = "Verify Password:";
            this.comboBoxDdnsProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDdnsProvider.FormattingEnabled = true;
            this.comboBoxDdnsProvider.Location = new Point(0x88, 0x28);
            this.comboBoxDdnsProvider.Name = "comboBoxDdnsProvider";
            this.comboBoxDdnsProvider.Size = new Size(0x88, 0x15);
            this.comboBoxDdnsProvider.TabIndex = 1;
            this.comboBoxDdnsProvider.SelectedIndexChanged += new EventHandler(this.comboBoxDdnsProvider_SelectedIndexChanged);
            this.labelDdnsUsername.AutoEllipsis = true;
            this.labelDdnsUsername.ForeColor = SystemColors.ControlText;
            this.labelDdnsUsername.Location = new Point(0x11, 0x9a);
            this.labelDdnsUsername.Name = "labelDdnsUsername";
            this.labelDdnsUsername.Size = new Size(0x71, 13);
            this.labelDdnsUsername.TabIndex = 1;
            this.labelDdnsUsername.Text = "User Name:";
            this.textBoxDdnsVerifyPassword.Location = new Point(0x88, 0xcc);
            this.textBoxDdnsVerifyPassword.MaxLength = 0x10;
            this.textBoxDdnsVerifyPassword.Name = "textBoxDdnsVerifyPassword";
            this.textBoxDdnsVerifyPassword.Size = new Size(0x88, 20);
            this.textBoxDdnsVerifyPassword.TabIndex = 7;
            this.textBoxDdnsVerifyPassword.UseSystemPasswordChar = true;
            this.comboBoxEnableDdns.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEnableDdns.FormattingEnabled = true;
            this.comboBoxEnableDdns.Items.AddRange(new object[] { "Off", "On" });
            this.comboBoxEnableDdns.Location = new Point(0x88, 12);
            this.comboBoxEnableDdns.Name = "comboBoxEnableDdns";
            this.comboBoxEnableDdns.Size = new Size(0x88, 0x15);
            this.comboBoxEnableDdns.TabIndex = 0;
            this.comboBoxEnableDdns.SelectionChangeCommitted += new EventHandler(this.comboBoxEnableDdns_SelectedChangeCommitted);
            this.labelEnableDdns.AutoEllipsis = true;
            this.labelEnableDdns.Location = new Point(0x11, 0x10);
            this.labelEnableDdns.Name = "labelEnableDdns";
            this.labelEnableDdns.Size = new Size(0x71, 13);
            this.labelEnableDdns.TabIndex = 4;
            this.labelEnableDdns.Text = "Enable DDNS:";
            this.textBoxDdnsHostname.Location = new Point(0x88, 0x5e);
            this.textBoxDdnsHostname.MaxLength = 0x40;
            this.textBoxDdnsHostname.Name = "textBoxDdnsHostname";
            this.textBoxDdnsHostname.Size = new Size(0x88, 20);
            this.textBoxDdnsHostname.TabIndex = 3;
            this.labelDdnsProvider.AutoEllipsis = true;
            this.labelDdnsProvider.Location = new Point(0x11, 0x2c);
            this.labelDdnsProvider.Name = "labelDdnsProvider";
            this.labelDdnsProvider.Size = new Size(0x71, 13);
            this.labelDdnsProvider.TabIndex = 0;
            this.labelDdnsProvider.Text = "DDNS Type:";
            this.textBoxDdnsServerAddress.Location = new Point(0x88, 0x44);
            this.textBoxDdnsServerAddress.MaxLength = 0x40;
            this.textBoxDdnsServerAddress.Name = "textBoxDdnsServerAddress";
            this.textBoxDdnsServerAddress.Size = new Size(0x88, 20);
            this.textBoxDdnsServerAddress.TabIndex = 2;
            this.labelDdnsServerAddress.AutoEllipsis = true;
            this.labelDdnsServerAddress.ForeColor = SystemColors.ControlText;
            this.labelDdnsServerAddress.Location = new Point(0x11, 0x47);
            this.labelDdnsServerAddress.Name = "labelDdnsServerAddress";
            this.labelDdnsServerAddress.Size = new Size(0x71, 13);
            this.labelDdnsServerAddress.TabIndex = 3;
            this.labelDdnsServerAddress.Text = "Server Address:";
            this.labelDdnsHostName.AutoEllipsis = true;
            this.labelDdnsHostName.ForeColor = SystemColors.ControlText;
            this.labelDdnsHostName.Location = new Point(0x11, 0x62);
            this.labelDdnsHostName.Name = "labelDdnsHostName";
            this.labelDdnsHostName.Size = new Size(0x71, 13);
            this.labelDdnsHostName.TabIndex = 5;
            this.labelDdnsHostName.Text = "Host Name:";
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = Color.Teal;
            this.labelRebootWarning.Location = new Point(0x2a, 0x21f);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new Size(0x291, 13);
            this.labelRebootWarning.TabIndex = 0x1c;
            this.labelRebootWarning.Text = "Changing this setting requires the device to be rebooted before the change is applied.";
            this.errorProvider.ContainerControl = this;
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.ForeColor = Color.Teal;
            this.labelRebootWarningAsterisk.Location = new Point(0x20, 0x21f);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 0x1d;
            this.labelRebootWarningAsterisk.Text = "*";
            this.groupBoxPPPoE.Controls.Add(this.textBoxPppoeVerifyPassword);
            this.groupBoxPPPoE.Controls.Add(this.textBoxPppoePassword);
            this.groupBoxPPPoE.Controls.Add(this.textBoxPppoeUser);
            this.groupBoxPPPoE.Controls.Add(this.labelPppoeVerifyPassword);
            this.groupBoxPPPoE.Controls.Add(this.labelPppoePassword);
            this.groupBoxPPPoE.Controls.Add(this.labelPppoeUser);
            this.groupBoxPPPoE.Controls.Add(this.checkboxPppoeEnable);
            this.groupBoxPPPoE.Location = new Point(0x17a, 0x19a);
            this.groupBoxPPPoE.Name = "groupBoxPPPoE";
            this.groupBoxPPPoE.Size = new Size(0x158, 120);
            this.groupBoxPPPoE.TabIndex = 4;
            this.groupBoxPPPoE.TabStop = false;
            this.groupBoxPPPoE.Text = "PPPOE";
            this.textBoxPppoeVerifyPassword.Location = new Point(0x8a, 0x5b);
            this.textBoxPppoeVerifyPassword.Margin = new Padding(2);
            this.textBoxPppoeVerifyPassword.MaxLength = 0x20;
            this.textBoxPppoeVerifyPassword.Name = "textBoxPppoeVerifyPassword";
            this.textBoxPppoeVerifyPassword.Size = new Size(0x88, 20);
            this.textBoxPppoeVerifyPassword.TabIndex = 3;
            this.textBoxPppoeVerifyPassword.UseSystemPasswordChar = true;
            this.textBoxPppoePassword.Location = new Point(0x8b, 0x40);
            this.textBoxPppoePassword.Margin = new Padding(2);
            this.textBoxPppoePassword.MaxLength = 0x20;
            this.textBoxPppoePassword.Name = "textBoxPppoePassword";
            this.textBoxPppoePassword.Size = new Size(0x88, 20);
            this.textBoxPppoePassword.TabIndex = 2;
            this.textBoxPppoePassword.UseSystemPasswordChar = true;
            this.textBoxPppoeUser.Location = new Point(0x8a, 0x25);
            this.textBoxPppoeUser.Margin = new Padding(2);
            this.textBoxPppoeUser.MaxLength = 0x20;
            this.textBoxPppoeUser.Name = "textBoxPppoeUser";
            this.textBoxPppoeUser.Size = new Size(0x88, 20);
            this.textBoxPppoeUser.TabIndex = 1;
            this.labelPppoeVerifyPassword.AutoEllipsis = true;
            this.labelPppoeVerifyPassword.BackColor = Color.Transparent;
            this.labelPppoeVerifyPassword.ForeColor = SystemColors.ControlText;
            this.labelPppoeVerifyPassword.Location = new Point(0x12, 0x62);
            this.labelPppoeVerifyPassword.Name = "labelPppoeVerifyPassword";
            this.labelPppoeVerifyPassword.Size = new Size(0x74, 13);
            this.labelPppoeVerifyPassword.TabIndex = 0x47;
            this.labelPppoeVerifyPassword.Text = "Verify Password:";
            this.labelPppoePassword.AutoEllipsis = true;
            this.labelPppoePassword.BackColor = Color.Transparent;
            this.labelPppoePassword.ForeColor = SystemColors.ControlText;
            this.labelPppoePassword.Location = new Point(0x12, 0x48);
            this.labelPppoePassword.Name = "labelPppoePassword";
            this.labelPppoePassword.Size = new Size(0x74, 13);
            this.labelPppoePassword.TabIndex = 70;
            this.labelPppoePassword.Text = "PPPoE Password:";
            this.labelPppoeUser.AutoEllipsis = true;
            this.labelPppoeUser.BackColor = Color.Transparent;
            this.labelPppoeUser.ForeColor = SystemColors.ControlText;
            this.labelPppoeUser.Location = new Point(0x12, 0x2c);
            this.labelPppoeUser.Name = "labelPppoeUser";
            this.labelPppoeUser.Size = new Size(0x74, 13);
            this.labelPppoeUser.TabIndex = 0x45;
            this.labelPppoeUser.Text = "PPPoE User:";
            this.checkboxPppoeEnable.AutoEllipsis = true;
            this.checkboxPppoeEnable.ForeColor = SystemColors.ControlText;
            this.checkboxPppoeEnable.Location = new Point(20, 0x10);
            this.checkboxPppoeEnable.Name = "checkboxPppoeEnable";
            this.checkboxPppoeEnable.Size = new Size(0xa6, 0x12);
            this.checkboxPppoeEnable.TabIndex = 0;
            this.checkboxPppoeEnable.Text = "Enable PPPOE";
            this.checkboxPppoeEnable.UseVisualStyleBackColor = true;
            this.checkboxPppoeEnable.CheckedChanged += new EventHandler(this.checkboxPppoeEnable_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.Controls.Add(this.groupBoxPPPoE);
            base.Controls.Add(this.labelRebootWarningAsterisk);
            base.Controls.Add(this.labelRebootWarning);
            base.Controls.Add(this.groupBoxDdns);
            base.Controls.Add(this.groupBoxNetworkMain);
            base.Controls.Add(this.groupBoxOther);
            base.Controls.Add(this.groupBoxNtp);
            this.ForeColor = SystemColors.ControlLightLight;
            base.Name = "HikvisionNetraDeviceNetwork";
            base.Size = new Size(750, 570);
            this.Tag = "Network";
            base.Load += new EventHandler(this.HikvisionNetraDeviceNetwork_Load);
            this.groupBoxNtp.ResumeLayout(false);
            this.groupBoxNtp.PerformLayout();
            this.numericUpDownNtpPort.EndInit();
            this.numericUpDownTimeSyncInterval.EndInit();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
            this.numericUpDownMTU.EndInit();
            this.numericUpDownRTSPPort.EndInit();
            this.numericUpDownHttpPort.EndInit();
            this.numericUpDownControlPort.EndInit();
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.groupBoxPPPoE.ResumeLayout(false);
            this.groupBoxPPPoE.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
