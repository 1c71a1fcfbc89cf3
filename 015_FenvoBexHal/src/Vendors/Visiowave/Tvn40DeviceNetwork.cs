/*
 * A WinForms panel for editing one device's network settings: address or host name, subnet mask,
 * gateway, two DNS servers, tunnel port and IP fragmentation. The caller builds it, then calls
 * Initalize with a configuration and two mode flags. Initalize fills the controls through
 * LoadState and hooks change tracking. Save later writes the edits back by one of two paths. In
 * single-device mode it writes into the passed configuration, but only after IsValid passes. In
 * bulk or blank mode it writes into BulkConfigSettings. Validation marks bad fields with the
 * ErrorProvider and also runs whenever the control's visibility changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class Tvn40DeviceNetwork : UserControl
    {
        /// <summary>
        /// Configuration seen at Initalize; Save compares its address with the text box to decide
        /// RequiresReboot, then replaces it with the saved configuration.
        /// </summary>
        private VisioWaveConfiguration _vosConfig;
        /// <summary>
        /// Stays false until Initalize finishes, so InputControls_OnChange ignores any change
        /// events raised while controls are being filled.
        /// </summary>
        private bool _init = false;
        /// <summary>
        /// Bulk and blank mode both take the same branches in LoadState and Save; they differ only
        /// in the required-mask check of IsValidNetworkSettings.
        /// </summary>
        private bool _isBulk = false;
        private bool _isBlank = false;
        /// <summary>
        /// Set by InputControls_OnChange on the first user edit after Initalize; nothing here
        /// clears it again.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// Receives the shared values in bulk or blank mode; Initalize creates a fresh instance on
        /// each call.
        /// </summary>
        private Tvn40Driver.BulkSettings _bulkConfigSettings;
        /// <summary>
        /// Save only ever sets this to true, when the address or host name changed; only the public
        /// setter can clear it.
        /// </summary>
        private bool _requiresReboot = false;
        private IContainer components;
        private GroupBox groupBoxNetwork;
        private TextBox textBoxDnsServer2;
        private TextBox textBoxDnsServer1;
        private TextBox textBoxDefaultGateway;
        private TextBox textBoxSubnetMask;
        private TextBox textBoxIpAddress;
        private ComboBox comboBoxEthernetType;
        private Label labelEthernetType;
        private Label labelDnsServer2;
        private Label labelDnsServer1;
        private Label labelGateway;
        private Label labelSubnetMask;
        private Label labelIpAddress;
        private GroupBox groupBoxIpAdvanced;
        private CheckBox checkBoxIpFragmentation;
        private Label labelIpFragmentation;
        private NumericUpDown numericTunnelPortValue;
        private Label labelConnectionPort;
        private ErrorProvider errorProvider;

        public bool IsFormDirty
        {
            get
            {
                return _isDirty;
            }
        }

        public Tvn40Driver.BulkSettings BulkConfigSettings
        {
            get { return _bulkConfigSettings; }
        }

        /// <summary>
        /// The caller may reset this, for example after acting on it, since Save never sets it back
        /// to false.
        /// </summary>
        public bool RequiresReboot
        {
            get { return _requiresReboot; }
            set { _requiresReboot = value; }
        }

        public Tvn40DeviceNetwork()
        {
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Expects a non-null configuration unless isBulk or isBlank is true, because LoadState
        /// reads vosConfig.Device.Network in single-device mode. A null vosConfig keeps whatever
        /// _vosConfig already held.
        /// </summary>
        public void Initalize(VisioWaveConfiguration vosConfig, bool isBulk, bool isBlank)
        {
            InitializeControls();
            LocalizeControls();
            _bulkConfigSettings = new Tvn40Driver.BulkSettings();

            if (vosConfig != null)
            {
                _vosConfig = vosConfig;
            }

            // Address, ethernet type and tunnel port are per-device values, so bulk and blank mode
            // lock them. Mask, gateway, DNS and fragmentation stay editable.
            if (isBulk | isBlank)
            {
                this.comboBoxEthernetType.Enabled = false;
                this.textBoxIpAddress.Enabled = false;
                this.labelEthernetType.Enabled = false;
                this.labelIpAddress.Enabled = false;

                labelConnectionPort.Enabled = false;
                numericTunnelPortValue.Enabled = false;
            }
            // LoadState reads _isBlank and _isBulk, so they must be set first.
            _isBlank = isBlank;
            _isBulk = isBulk;
            LoadState(vosConfig);
            // Handlers are attached after LoadState has filled the controls, and _init is set
            // last. Loading therefore never marks the form dirty.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new System.EventHandler(InputControls_OnChange));

            // The ethernet type is shown but never editable once initialised. As a result, the
            // static-address format check in IsValidIp is skipped while it stays disabled.
            this.comboBoxEthernetType.Enabled = false;

            _init = true;
            _isBulk = isBulk;
        }

        private void LocalizeControls()
        {
            this.groupBoxNetwork.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_groupBoxNetwork);
            this.labelEthernetType.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelEthernetType);
            this.labelIpAddress.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelIpAddress);
            this.labelSubnetMask.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelSubnetMask);
            this.labelDnsServer1.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelDnsServer1);
            this.labelDnsServer2.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelDnsServer2);

            this.groupBoxIpAdvanced.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_groupBoxIpAdvanced);
            this.labelConnectionPort.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelConnectionPort);
            this.labelIpFragmentation.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationNetwork_labelIpFragmentation);
        }

        /// <summary>
        /// Bulk and blank mode reset the shared fields to null through ConfigUtilities and leave
        /// the address and port untouched. Otherwise the device values are copied in.
        /// </summary>
        private void LoadState(VisioWaveConfiguration vosConfig)
        {
            if (_isBlank | _isBulk)
            {
                ConfigUtilities.SetValue(checkBoxIpFragmentation, (bool?)null);
                ConfigUtilities.SetValue(textBoxDnsServer1, (string)null);
                ConfigUtilities.SetValue(textBoxDnsServer2, (string)null);
                ConfigUtilities.SetValue(textBoxSubnetMask, (string)null);
                ConfigUtilities.SetValue(textBoxDefaultGateway, (string)null);
            }
            else
            {
                IPAddress address;
                if (!IPAddress.TryParse(vosConfig.Device.Network.IpAddressOrHostname, out address))
                {
                    //hostname
                    ConfigUtilities.SetValue(comboBoxEthernetType, (int)Tvn40Enums.EthernetType.Gateway);
                    labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelHostName);
                }
                else
                {
                    ConfigUtilities.SetValue(comboBoxEthernetType, (int)Tvn40Enums.EthernetType.Static);
                    labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress);
                }

                this.textBoxIpAddress.Text = vosConfig.Device.Network.IpAddressOrHostname.ToString();
                this.textBoxSubnetMask.Text = vosConfig.Device.Network.Netmask;
                this.textBoxDefaultGateway.Text = vosConfig.Device.Network.DefaultGateway;
                this.textBoxDnsServer1.Text = string.Empty;
                this.textBoxDnsServer2.Text = string.Empty;
                if (vosConfig.Device.Network.DNSServersList != null)
                {
                    // Only the first two servers are shown; extra entries are ignored. An empty
                    // list leaves both boxes empty.
                    int ctr = 0;
                    foreach (string dnsServer in vosConfig.Device.Network.DNSServersList)
                    {
                        if (ctr == 0)
                        {
                            this.textBoxDnsServer1.Text = dnsServer;
                        }
                        else if (ctr == 1)
                        {
                            this.textBoxDnsServer2.Text = dnsServer;
                        }
                        ctr++;
                    }
                }

                // int.Parse throws if the stored TunnelPort is not a whole number. The
                // NumericUpDown accepts only 1 to 65535.
                ConfigUtilities.SetValue(numericTunnelPortValue, int.Parse(vosConfig.Device.Network.TunnelPort));
                ConfigUtilities.SetValue(checkBoxIpFragmentation, vosConfig.Device.Network.IpFragmentationEnabled);
            }

        }

        private void InitializeControls()
        {
            //Enthernet Type
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxEthernetType, typeof(Tvn40Enums.EthernetType));
        }

        /// <summary>
        /// In bulk or blank mode only the shared fields are copied into BulkConfigSettings, and
        /// vosConfig is left as passed. In single-device mode nothing is written unless IsValid
        /// returns true; a failed check leaves vosConfig unchanged without any other signal.
        /// </summary>
        public void Save(Device device, ref VisioWaveConfiguration vosConfig)
        {
            if (_isBlank | _isBulk)
            {
                _bulkConfigSettings.IpFragementaiton = ConfigUtilities.GetValue(checkBoxIpFragmentation);
                _bulkConfigSettings.Dns1 = ConfigUtilities.GetValue(textBoxDnsServer1);
                _bulkConfigSettings.Dns2 = ConfigUtilities.GetValue(textBoxDnsServer2);
                _bulkConfigSettings.Gateway = ConfigUtilities.GetValue(textBoxDefaultGateway);
                _bulkConfigSettings.Netmask = ConfigUtilities.GetValue(textBoxSubnetMask);
            }
            else
            {
                if (IsValid())
                {
                    string strIPAddressOrHostname = vosConfig.Device.Network.IpAddressOrHostname;
                    int intPortNumber = int.Parse(vosConfig.Device.Network.TunnelPort);
                    // Gateway type turns DHCP on and clears mask and gateway, so values typed into
                    // those boxes are dropped. Static copies both boxes as typed.
                    if (comboBoxEthernetType.SelectedIndex == (int)Tvn40Enums.EthernetType.Gateway)
                    {
                        vosConfig.Device.Network.DHCPEnabled = true;
                        vosConfig.Device.Network.Netmask = null;
                        vosConfig.Device.Network.DefaultGateway = null;
                    }
                    else
                    {
                        vosConfig.Device.Network.DHCPEnabled = false;
                        vosConfig.Device.Network.Netmask = textBoxSubnetMask.Text;
                        vosConfig.Device.Network.DefaultGateway = textBoxDefaultGateway.Text;
                    }

                    // Compared against the configuration held since Initalize or the last
                    // successful Save, not against the passed vosConfig. Only a change of the
                    // address text raises the reboot flag.
                    if (_vosConfig.Device.Network.IpAddressOrHostname != textBoxIpAddress.Text)
                    {
                        _requiresReboot = true;
                    }

                    vosConfig.Device.Network.IpAddressOrHostname = textBoxIpAddress.Text;

                    List<string> lstDnsServers = new List<string>();
                    if (!string.IsNullOrEmpty(textBoxDnsServer1.Text.Trim()))
                    {
                        lstDnsServers.Add(textBoxDnsServer1.Text);
                    }
                    if (!string.IsNullOrEmpty(textBoxDnsServer2.Text.Trim()))
                    {
                        lstDnsServers.Add(textBoxDnsServer2.Text);
                    }
                    vosConfig.Device.Network.DNSServersList = lstDnsServers.ToArray();
                    vosConfig.Device.Network.TunnelPort = this.numericTunnelPortValue.Value.ToString();
                    vosConfig.Device.Network.IpFragmentationEnabled = (this.checkBoxIpFragmentation.CheckState == CheckState.Checked);
                    _vosConfig = vosConfig;
                }
            }
        }

        /// <summary>
        /// IsValidIp runs first, and the &amp;&amp; skips the network checks when it fails, so
        /// those fields get no icons on that pass. Icons are cleared only when every check passes.
        /// Until then, markers from earlier failures stay even on fields that were corrected.
        /// </summary>
        public bool IsValid()
        {
            bool isValid = false;

            string errorMsg = string.Empty;

            isValid = IsValidIp(ref errorMsg) && IsValidNetworkSettings(ref errorMsg);

            if (isValid) { errorProvider.Clear(); }

            return isValid;
        }

        /// <summary>
        /// Each non-empty box must pass DataValidation.IsValidIpAddress, while an empty box passes.
        /// All four are checked without stopping early, so every bad field gets its own icon, and
        /// errorMsg holds the last failure's text.
        /// </summary>
        private bool IsValidNetworkSettings(ref string errorMsg)
        {
            bool isValid = true;

            if (!string.IsNullOrEmpty(textBoxSubnetMask.Text.Trim()) && !DataValidation.IsValidIpAddress(textBoxSubnetMask.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(textBoxSubnetMask, errorMsg);
                isValid = false;
            }

            if (!string.IsNullOrEmpty(textBoxDefaultGateway.Text.Trim()) && !DataValidation.IsValidIpAddress(textBoxDefaultGateway.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(textBoxDefaultGateway, errorMsg);
                isValid = false;
            }

            if (!string.IsNullOrEmpty(textBoxDnsServer1.Text.Trim()) && !DataValidation.IsValidIpAddress(textBoxDnsServer1.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(textBoxDnsServer1, errorMsg);
                isValid = false;
            }

            if (!string.IsNullOrEmpty(textBoxDnsServer2.Text.Trim()) && !DataValidation.IsValidIpAddress(textBoxDnsServer2.Text.Trim(), out errorMsg))
            {
                this.errorProvider.SetError(textBoxDnsServer2, errorMsg);
                isValid = false;
            }

            // The mask is required whenever its box is enabled, except in blank mode, including bulk mode.
            if (!_isBlank && textBoxSubnetMask.Enabled)
            {
                if (string.IsNullOrEmpty(textBoxSubnetMask.Text.Trim()))
                {
                    this.errorProvider.SetError(textBoxSubnetMask, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                    isValid = false;
                }
            }

            return isValid;
        }

        private bool IsValidIp(ref string errorMsg)
        {
            bool isValid = true;

            // An empty address is an error only while its box is enabled. In bulk or blank mode it
            // is disabled, so this never fails there.
            if (string.IsNullOrEmpty(textBoxIpAddress.Text.Trim()) && textBoxIpAddress.Enabled == true)
            {
                this.errorProvider.SetError(textBoxIpAddress, CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress));
                isValid = false;
            }

            if (comboBoxEthernetType.Enabled == true)
            {
                if (comboBoxEthernetType.SelectedIndex == (int)Tvn40Enums.EthernetType.Static)
                {
                    if (!string.IsNullOrEmpty(textBoxIpAddress.Text.Trim()) && !DataValidation.IsValidIpAddress(textBoxIpAddress.Text.Trim(), out errorMsg))
                    {
                        this.errorProvider.SetError(textBoxIpAddress, errorMsg);
                        isValid = false;
                    }
                }
            }

            return isValid;
        }

        #region Events

        /// <summary>
        /// Static enables mask, gateway and both DNS boxes. Any other type disables them, which
        /// also switches off the required-mask check because that check tests
        /// textBoxSubnetMask.Enabled.
        /// </summary>
        private void comboBoxEthernetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEthernetType.SelectedIndex == (int)Tvn40Enums.EthernetType.Static)
            {
                this.labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress);
                textBoxDnsServer1.Enabled = true;
                textBoxSubnetMask.Enabled = true;
                textBoxDefaultGateway.Enabled = true;
                textBoxDnsServer2.Enabled = true;
            }
            else
            {
                this.labelIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelHostName);
                textBoxDnsServer1.Enabled = false;
                textBoxSubnetMask.Enabled = false;
                textBoxDefaultGateway.Enabled = false;
                textBoxDnsServer2.Enabled = false;
            }
        }

        /// <summary>
        /// Runs for every input control hooked in Initalize. Check boxes keep their background,
        /// while other controls get the default window colour back on each change.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            if (_init)
            {
                Control currentControl = (Control)sender;
                _isDirty = true;

                if (!(currentControl is CheckBox))
                {
                    currentControl.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Fires on both show and hide, so error icons are refreshed whenever the panel is switched
        /// to or away from.
        /// </summary>
        private void Tvn40DeviceNetwork_VisibleChanged(object sender, EventArgs e)
        {
            IsValid();
        }

        #endregion

        #region Designer generated

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released by
            // base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxNetwork = new System.Windows.Forms.GroupBox();
            this.textBoxDnsServer2 = new System.Windows.Forms.TextBox();
            this.textBoxDnsServer1 = new System.Windows.Forms.TextBox();
            this.textBoxDefaultGateway = new System.Windows.Forms.TextBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.comboBoxEthernetType = new System.Windows.Forms.ComboBox();
            this.labelEthernetType = new System.Windows.Forms.Label();
            this.labelDnsServer2 = new System.Windows.Forms.Label();
            this.labelDnsServer1 = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.groupBoxIpAdvanced = new System.Windows.Forms.GroupBox();
            this.checkBoxIpFragmentation = new System.Windows.Forms.CheckBox();
            this.labelIpFragmentation = new System.Windows.Forms.Label();
            this.numericTunnelPortValue = new System.Windows.Forms.NumericUpDown();
            this.labelConnectionPort = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxNetwork.SuspendLayout();
            this.groupBoxIpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTunnelPortValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxNetwork
            // 
            this.groupBoxNetwork.Controls.Add(this.textBoxDnsServer2);
            this.groupBoxNetwork.Controls.Add(this.textBoxDnsServer1);
            this.groupBoxNetwork.Controls.Add(this.textBoxDefaultGateway);
            this.groupBoxNetwork.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxNetwork.Controls.Add(this.textBoxIpAddress);
            this.groupBoxNetwork.Controls.Add(this.comboBoxEthernetType);
            this.groupBoxNetwork.Controls.Add(this.labelEthernetType);
            this.groupBoxNetwork.Controls.Add(this.labelDnsServer2);
            this.groupBoxNetwork.Controls.Add(this.labelDnsServer1);
            this.groupBoxNetwork.Controls.Add(this.labelGateway);
            this.groupBoxNetwork.Controls.Add(this.labelSubnetMask);
            this.groupBoxNetwork.Controls.Add(this.labelIpAddress);
            this.groupBoxNetwork.Location = new System.Drawing.Point(22, 18);
            this.groupBoxNetwork.Name = "groupBoxNetwork";
            this.groupBoxNetwork.Size = new System.Drawing.Size(303, 256);
            this.groupBoxNetwork.TabIndex = 42;
            this.groupBoxNetwork.TabStop = false;
            this.groupBoxNetwork.Text = "General";
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Location = new System.Drawing.Point(145, 214);
            this.textBoxDnsServer2.MaxLength = 15;
            this.textBoxDnsServer2.Name = "textBoxDnsServer2";
            this.textBoxDnsServer2.Size = new System.Drawing.Size(129, 20);
            this.textBoxDnsServer2.TabIndex = 49;
            // 
            // textBoxDnsServer1
            // 
            this.textBoxDnsServer1.Location = new System.Drawing.Point(145, 176);
            this.textBoxDnsServer1.MaxLength = 15;
            this.textBoxDnsServer1.Name = "textBoxDnsServer1";
            this.textBoxDnsServer1.Size = new System.Drawing.Size(129, 20);
            this.textBoxDnsServer1.TabIndex = 48;
            // 
            // textBoxDefaultGateway
            // 
            this.textBoxDefaultGateway.Location = new System.Drawing.Point(145, 138);
            this.textBoxDefaultGateway.MaxLength = 15;
            this.textBoxDefaultGateway.Name = "textBoxDefaultGateway";
            this.textBoxDefaultGateway.Size = new System.Drawing.Size(129, 20);
            this.textBoxDefaultGateway.TabIndex = 47;
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(145, 100);
            this.textBoxSubnetMask.MaxLength = 15;
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(129, 20);
            this.textBoxSubnetMask.TabIndex = 46;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(145, 62);
            this.textBoxIpAddress.MaxLength = 15;
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(129, 20);
            this.textBoxIpAddress.TabIndex = 45;
            // 
            // comboBoxEthernetType
            // 
            this.comboBoxEthernetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEthernetType.FormattingEnabled = true;
            this.comboBoxEthernetType.Location = new System.Drawing.Point(145, 23);
            this.comboBoxEthernetType.Name = "comboBoxEthernetType";
            this.comboBoxEthernetType.Size = new System.Drawing.Size(129, 21);
            this.comboBoxEthernetType.TabIndex = 44;
            this.comboBoxEthernetType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEthernetType_SelectedIndexChanged);
            // 
            // labelEthernetType
            // 
            this.labelEthernetType.AutoEllipsis = true;
            this.labelEthernetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEthernetType.Location = new System.Drawing.Point(20, 27);
            this.labelEthernetType.Name = "labelEthernetType";
            this.labelEthernetType.Size = new System.Drawing.Size(119, 13);
            this.labelEthernetType.TabIndex = 43;
            this.labelEthernetType.Text = "Ethernet Type:";
            // 
            // labelDnsServer2
            // 
            this.labelDnsServer2.AutoEllipsis = true;
            this.labelDnsServer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDnsServer2.Location = new System.Drawing.Point(20, 218);
            this.labelDnsServer2.Name = "labelDnsServer2";
            this.labelDnsServer2.Size = new System.Drawing.Size(119, 13);
            this.labelDnsServer2.TabIndex = 42;
            this.labelDnsServer2.Text = "DNS Server 2:";
            // 
            // labelDnsServer1
            // 
            this.labelDnsServer1.AutoEllipsis = true;
            this.labelDnsServer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDnsServer1.Location = new System.Drawing.Point(20, 180);
            this.labelDnsServer1.Name = "labelDnsServer1";
            this.labelDnsServer1.Size = new System.Drawing.Size(119, 13);
            this.labelDnsServer1.TabIndex = 41;
            this.labelDnsServer1.Text = "DNS Server 1:";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoEllipsis = true;
            this.labelGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGateway.Location = new System.Drawing.Point(20, 142);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(119, 13);
            this.labelGateway.TabIndex = 40;
            this.labelGateway.Text = "Gateway:";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoEllipsis = true;
            this.labelSubnetMask.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubnetMask.Location = new System.Drawing.Point(20, 104);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(119, 13);
            this.labelSubnetMask.TabIndex = 39;
            this.labelSubnetMask.Text = "Subnet Mask:";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoEllipsis = true;
            this.labelIpAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIpAddress.Location = new System.Drawing.Point(20, 66);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(119, 13);
            this.labelIpAddress.TabIndex = 34;
            this.labelIpAddress.Text = "IP Address:";
            // 
            // groupBoxIpAdvanced
            // 
            this.groupBoxIpAdvanced.Controls.Add(this.checkBoxIpFragmentation);
            this.groupBoxIpAdvanced.Controls.Add(this.labelIpFragmentation);
            this.groupBoxIpAdvanced.Controls.Add(this.numericTunnelPortValue);
            this.groupBoxIpAdvanced.Controls.Add(this.labelConnectionPort);
            this.groupBoxIpAdvanced.Location = new System.Drawing.Point(355, 21);
            this.groupBoxIpAdvanced.Name = "groupBoxIpAdvanced";
            this.groupBoxIpAdvanced.Size = new System.Drawing.Size(303, 114);
            this.groupBoxIpAdvanced.TabIndex = 44;
            this.groupBoxIpAdvanced.TabStop = false;
            this.groupBoxIpAdvanced.Text = "Advanced";
            // 
            // checkBoxIpFragmentation
            // 
            this.checkBoxIpFragmentation.AutoSize = true;
            this.checkBoxIpFragmentation.Location = new System.Drawing.Point(172, 58);
            this.checkBoxIpFragmentation.Name = "checkBoxIpFragmentation";
            this.checkBoxIpFragmentation.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIpFragmentation.TabIndex = 44;
            this.checkBoxIpFragmentation.UseVisualStyleBackColor = true;
            // 
            // labelIpFragmentation
            // 
            this.labelIpFragmentation.AutoEllipsis = true;
            this.labelIpFragmentation.Location = new System.Drawing.Point(17, 58);
            this.labelIpFragmentation.Name = "labelIpFragmentation";
            this.labelIpFragmentation.Size = new System.Drawing.Size(149, 13);
            this.labelIpFragmentation.TabIndex = 43;
            this.labelIpFragmentation.Text = "Enable IP Fragmentation:";
            // 
            // numericTunnelPortValue
            // 
            this.numericTunnelPortValue.Location = new System.Drawing.Point(172, 22);
            this.numericTunnelPortValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericTunnelPortValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericTunnelPortValue.Name = "numericTunnelPortValue";
            this.numericTunnelPortValue.Size = new System.Drawing.Size(92, 20);
            this.numericTunnelPortValue.TabIndex = 42;
            this.numericTunnelPortValue.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            // 
            // labelConnectionPort
            // 
            this.labelConnectionPort.AutoEllipsis = true;
            this.labelConnectionPort.Location = new System.Drawing.Point(17, 26);
            this.labelConnectionPort.Name = "labelConnectionPort";
            this.labelConnectionPort.Size = new System.Drawing.Size(149, 13);
            this.labelConnectionPort.TabIndex = 41;
            this.labelConnectionPort.Text = "Tunnel Port:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvn40DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxIpAdvanced);
            this.Controls.Add(this.groupBoxNetwork);
            this.Name = "Tvn40DeviceNetwork";
            this.Size = new System.Drawing.Size(730, 550);
            this.VisibleChanged += new System.EventHandler(this.Tvn40DeviceNetwork_VisibleChanged);
            this.groupBoxNetwork.ResumeLayout(false);
            this.groupBoxNetwork.PerformLayout();
            this.groupBoxIpAdvanced.ResumeLayout(false);
            this.groupBoxIpAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTunnelPortValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
