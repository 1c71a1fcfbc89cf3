/*
 * Edits the wireless client part of an MV7000 device state in a modal dialog. The constructor
 * builds the controls, applies localized captions and fills the three combo boxes with enum-keyed
 * choices; LoadData must run after that so the stored values have items to select. When the user
 * changes the security mode or the DHCP box, EnableControls runs again and decides which fields
 * are editable. OK runs IsValidData and closes with DialogResult.OK only if every check passes.
 * SaveData writes the controls back into the same state object, skipping the WPA fields for
 * non-WPA modes and the address fields when DHCP is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Wireless dialog of the MV7000 network tab: the Wi-Fi client settings (network mode, SSID,
    /// security with its WPA key, DHCP or static address). SaveData writes them into
    /// DeviceState.Wireless; the WEP keys and the access point settings are kept as loaded.
    /// </summary>
    public class Mv7000DeviceConfigurationWirelessSettings : Form
    {
        /// <summary>
        /// Lengths of a WPA pre-shared key.
        /// </summary>
        private const int MinWpaKeyLength = 8;
        /// <summary>
        /// IsValidData treats both bounds as inclusive: a 7-character key fails, 8 and 63 pass, 64
        /// fails.
        /// </summary>
        private const int MaxWpaKeyLength = 63;

        /// <summary>
        /// Set once by the constructor and read by LoadData and SaveData; both dereference it
        /// directly, so they need a HikvisionMvStateDevice.
        /// </summary>
        private HikvisionMvStateDevice _deviceState;

        public Mv7000DeviceConfigurationWirelessSettings(HikvisionStateDevice deviceState)
        {
            // The as-cast yields null for any other HikvisionStateDevice subtype, and the first
            // access to _deviceState.Wireless would then throw.
            _deviceState = deviceState as HikvisionMvStateDevice;

            // The order matters: the controls must exist before captions and combo items are set,
            // and InitializeData must bind the item lists before LoadData can select anything.
            InitializeComponent();
            LocalizeControls();
            InitializeData();
        }

        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.MV7000ConfigurationFormWirelessSettings);
            groupBoxClientSetting.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetGroupboxClientSetting);
            labelNetworkMode.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelWirelessNetworkMode);
            labelNetworkName.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelWirelessNetworkName);
            checkBoxAllowHiddenSsid.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetCheckboxAllowHiddenSsid);
            labelSecurityMode.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelSecurityMode);
            labelWpaAlgorithm.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelWPAAlgorithms);
            labelWpaKey.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelWpaKey);
            checkBoxDhcpEnable.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetCheckboxDhcpEnable);
            labelPreferDns.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelPreferDnsServer);
            labelAlternateDns.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetLabelAlternateDnsServer);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        private void InitializeData()
        {
            // Each combo box is keyed by the enum's int value, the same ints LoadData passes to
            // SetValue and SaveData reads back through GetValue.
            var networkModes = new Dictionary<int, string>();
            networkModes.Add((int)MV7000WirelessClientNetworkMode.Disabled, "Disabled");
            networkModes.Add((int)MV7000WirelessClientNetworkMode.Auto, "Auto");
            networkModes.Add((int)MV7000WirelessClientNetworkMode.Mixed2GOnly, "2.4 GHz only");
            networkModes.Add((int)MV7000WirelessClientNetworkMode.Mixed5GOnly, "5 GHz only");
            ConfigUtilities.BindComboBoxWithValues(comboBoxNetworkMode, networkModes);

            var securityModes = new Dictionary<int, string>();
            securityModes.Add((int)MV7000WirelessSecurityMode.None, "None");
            securityModes.Add((int)MV7000WirelessSecurityMode.WEP, "WEP");
            securityModes.Add((int)MV7000WirelessSecurityMode.WPA2_Personal, "WPA2 Personal");
            securityModes.Add((int)MV7000WirelessSecurityMode.WPA_Personal, "WPA Personal");
            ConfigUtilities.BindComboBoxWithValues(comboBoxSecurityMode, securityModes);

            var algorithms = new Dictionary<int, string>();
            algorithms.Add((int)MV7000WirelessSecurityAuthentication.TKIP, "TKIP");
            algorithms.Add((int)MV7000WirelessSecurityAuthentication.AES, "AES");
            ConfigUtilities.BindComboBoxWithValues(comboBoxWpaAlgorithm, algorithms);
        }

        public void LoadData()
        {
            // Works on the live Wireless object, so the controls show whatever an earlier SaveData
            // or load left there.
            HikvisionMvStateDeviceWireless wireless = _deviceState.Wireless;
            ConfigUtilities.SetValue(comboBoxNetworkMode, wireless.BasicNetworkMode);
            ConfigUtilities.SetValue(textBoxNetworkName, wireless.BasicNetworkName);
            ConfigUtilities.SetValue(checkBoxAllowHiddenSsid, wireless.AllowHiddenSsid);
            ConfigUtilities.SetValue(comboBoxSecurityMode, wireless.SecurityMode);
            ConfigUtilities.SetValue(comboBoxWpaAlgorithm, wireless.SecurityWpa.Algorithm);
            ConfigUtilities.SetValue(textBoxWpaKey, wireless.SecurityWpa.Key);
            // Only the value 1 ticks DHCP; any other stored value shows the static address fields.
            // A change in Checked raises CheckedChanged, which calls EnableControls.
            checkBoxDhcpEnable.Checked = wireless.WirelessNetworkType == 1;
            ConfigUtilities.SetValue(textBoxIpAddress, wireless.WirelessIpAddress);
            ConfigUtilities.SetValue(textBoxSubnetMask, wireless.WirelessSubnetmask);
            ConfigUtilities.SetValue(textBoxGateway, wireless.WirelessGateway);
            ConfigUtilities.SetValue(textBoxPreferDns, wireless.WirelessDnsServer1);
            ConfigUtilities.SetValue(textBoxAlternateDns, wireless.WirelessDnsServer2);
            // Still needed after that, because setting the security mode in code does not raise
            // SelectionChangeCommitted, so the WPA controls would otherwise keep their designer
            // state.
            EnableControls();
        }

        public void SaveData()
        {
            HikvisionMvStateDeviceWireless wireless = _deviceState.Wireless;
            // GetValue returns null when nothing is selected; the ?? then keeps the stored mode
            // instead of clearing it.
            wireless.BasicNetworkMode = ConfigUtilities.GetValue(comboBoxNetworkMode) ?? wireless.BasicNetworkMode;
            // Derived from the mode just saved, so picking Disabled turns EnableWifi off and any
            // other mode turns it on.
            wireless.EnableWifi = wireless.BasicNetworkMode != (int)MV7000WirelessClientNetworkMode.Disabled;
            wireless.BasicNetworkName = ConfigUtilities.GetValue(textBoxNetworkName);
            wireless.AllowHiddenSsid = ConfigUtilities.GetValue(checkBoxAllowHiddenSsid);
            wireless.SecurityMode = ConfigUtilities.GetValue(comboBoxSecurityMode) ?? wireless.SecurityMode;
            // Under None or WEP the stored WPA algorithm and key stay as they were, even if the
            // disabled boxes hold other text.
            if (IsWpa)
            {
                wireless.SecurityWpa.Algorithm = ConfigUtilities.GetValue(comboBoxWpaAlgorithm) ?? wireless.SecurityWpa.Algorithm;
                wireless.SecurityWpa.Key = ConfigUtilities.GetValue(textBoxWpaKey);
            }
            wireless.WirelessNetworkType = checkBoxDhcpEnable.Checked ? 1 : 0;
            // With DHCP on, only the network type changes and the stored static addresses stay as
            // they were.
            if (!checkBoxDhcpEnable.Checked)
            {
                wireless.WirelessIpAddress = ConfigUtilities.GetValue(textBoxIpAddress);
                wireless.WirelessSubnetmask = ConfigUtilities.GetValue(textBoxSubnetMask);
                wireless.WirelessGateway = ConfigUtilities.GetValue(textBoxGateway);
                wireless.WirelessDnsServer1 = ConfigUtilities.GetValue(textBoxPreferDns);
                wireless.WirelessDnsServer2 = ConfigUtilities.GetValue(textBoxAlternateDns);
            }
        }

        private bool IsWpa
        {
            get
            {
                // Reads the current selection rather than the saved mode, so the result follows
                // the user's choice before SaveData runs.
                int? mode = ConfigUtilities.GetValue(comboBoxSecurityMode);
                return mode == (int)MV7000WirelessSecurityMode.WPA2_Personal || mode == (int)MV7000WirelessSecurityMode.WPA_Personal;
            }
        }

        /// <summary>
        /// The WPA settings apply to the WPA modes; the address boxes to a static address.
        /// </summary>
        private void EnableControls()
        {
            comboBoxWpaAlgorithm.Enabled = IsWpa;
            textBoxWpaKey.Enabled = IsWpa;
            foreach (TextBox textBox in new[] { textBoxIpAddress, textBoxSubnetMask, textBoxGateway, textBoxPreferDns, textBoxAlternateDns })
                textBox.Enabled = !checkBoxDhcpEnable.Checked;
        }

        private bool IsValidData()
        {
            // Old error icons are cleared first, and every field is checked instead of stopping at
            // the first failure, so all the bad fields are marked at once.
            errorProvider.Clear();
            bool valid = true;
            string errorMessage;

            // Length is checked only for the WPA modes, and the text is not trimmed, so
            // surrounding spaces count toward the 8 to 63 characters.
            if (IsWpa && (textBoxWpaKey.Text.Length < MinWpaKeyLength || textBoxWpaKey.Text.Length > MaxWpaKeyLength))
            {
                errorProvider.SetError(textBoxWpaKey, CoordinatorText.GetText(TextId.MV7000ConfigurationNetErrorWpaInvalid));
                valid = false;
            }

            if (!checkBoxDhcpEnable.Checked)
            {
                // These three must hold an address when DHCP is off. The two DNS boxes below pass
                // true as an extra argument to the same validator.
                foreach (TextBox textBox in new[] { textBoxIpAddress, textBoxSubnetMask, textBoxGateway })
                {
                    if (!DataValidation.IsValidIpAddress(textBox.Text.Trim(), out errorMessage))
                    {
                        errorProvider.SetError(textBox, errorMessage);
                        valid = false;
                    }
                }
                foreach (TextBox textBox in new[] { textBoxPreferDns, textBoxAlternateDns })
                {
                    if (!DataValidation.IsValidIpAddress(textBox.Text.Trim(), out errorMessage, true))
                    {
                        errorProvider.SetError(textBox, errorMessage);
                        valid = false;
                    }
                }
            }
            return valid;
        }

        private void comboBoxSecurityMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void checkBoxDhcpEnable_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // On failure the method returns without setting DialogResult, so the dialog stays open
            // with the error icons showing.
            if (!IsValidData())
                return;

            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        /// <summary>
        /// components owns the ErrorProvider created in InitializeComponent, so disposing the
        /// container releases it too.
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
        /// Lays out a two-column table of 12 rows and wires the two handlers that call
        /// EnableControls. AcceptButton sends Enter through buttonOk_Click and its validation.
        /// Cancel has CausesValidation off and returns DialogResult.Cancel without running
        /// IsValidData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxClientSetting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelClient = new System.Windows.Forms.TableLayoutPanel();
            this.labelNetworkMode = new System.Windows.Forms.Label();
            this.comboBoxNetworkMode = new System.Windows.Forms.ComboBox();
            this.labelNetworkName = new System.Windows.Forms.Label();
            this.textBoxNetworkName = new System.Windows.Forms.TextBox();
            this.checkBoxAllowHiddenSsid = new System.Windows.Forms.CheckBox();
            this.labelSecurityMode = new System.Windows.Forms.Label();
            this.comboBoxSecurityMode = new System.Windows.Forms.ComboBox();
            this.labelWpaAlgorithm = new System.Windows.Forms.Label();
            this.comboBoxWpaAlgorithm = new System.Windows.Forms.ComboBox();
            this.labelWpaKey = new System.Windows.Forms.Label();
            this.textBoxWpaKey = new System.Windows.Forms.TextBox();
            this.checkBoxDhcpEnable = new System.Windows.Forms.CheckBox();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.labelGateway = new System.Windows.Forms.Label();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.labelPreferDns = new System.Windows.Forms.Label();
            this.textBoxPreferDns = new System.Windows.Forms.TextBox();
            this.labelAlternateDns = new System.Windows.Forms.Label();
            this.textBoxAlternateDns = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxClientSetting.SuspendLayout();
            this.tableLayoutPanelClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxClientSetting
            // 
            this.groupBoxClientSetting.Controls.Add(this.tableLayoutPanelClient);
            this.groupBoxClientSetting.Location = new System.Drawing.Point(12, 12);
            this.groupBoxClientSetting.Name = "groupBoxClientSetting";
            this.groupBoxClientSetting.Size = new System.Drawing.Size(400, 340);
            this.groupBoxClientSetting.TabIndex = 0;
            this.groupBoxClientSetting.TabStop = false;
            this.groupBoxClientSetting.Text = "Client setting";
            // 
            // tableLayoutPanelClient
            // 
            this.tableLayoutPanelClient.ColumnCount = 2;
            this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanelClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanelClient.Controls.Add(this.labelNetworkMode, 0, 0);
            this.tableLayoutPanelClient.Controls.Add(this.comboBoxNetworkMode, 1, 0);
            this.tableLayoutPanelClient.Controls.Add(this.labelNetworkName, 0, 1);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxNetworkName, 1, 1);
            this.tableLayoutPanelClient.Controls.Add(this.checkBoxAllowHiddenSsid, 1, 2);
            this.tableLayoutPanelClient.Controls.Add(this.labelSecurityMode, 0, 3);
            this.tableLayoutPanelClient.Controls.Add(this.comboBoxSecurityMode, 1, 3);
            this.tableLayoutPanelClient.Controls.Add(this.labelWpaAlgorithm, 0, 4);
            this.tableLayoutPanelClient.Controls.Add(this.comboBoxWpaAlgorithm, 1, 4);
            this.tableLayoutPanelClient.Controls.Add(this.labelWpaKey, 0, 5);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxWpaKey, 1, 5);
            this.tableLayoutPanelClient.Controls.Add(this.checkBoxDhcpEnable, 1, 6);
            this.tableLayoutPanelClient.Controls.Add(this.labelIpAddress, 0, 7);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxIpAddress, 1, 7);
            this.tableLayoutPanelClient.Controls.Add(this.labelSubnetMask, 0, 8);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxSubnetMask, 1, 8);
            this.tableLayoutPanelClient.Controls.Add(this.labelGateway, 0, 9);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxGateway, 1, 9);
            this.tableLayoutPanelClient.Controls.Add(this.labelPreferDns, 0, 10);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxPreferDns, 1, 10);
            this.tableLayoutPanelClient.Controls.Add(this.labelAlternateDns, 0, 11);
            this.tableLayoutPanelClient.Controls.Add(this.textBoxAlternateDns, 1, 11);
            this.tableLayoutPanelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelClient.Name = "tableLayoutPanelClient";
            this.tableLayoutPanelClient.RowCount = 12;
            this.tableLayoutPanelClient.TabIndex = 0;
            // 
            // labelNetworkMode
            // 
            this.labelNetworkMode.AutoSize = true;
            this.labelNetworkMode.Name = "labelNetworkMode";
            this.labelNetworkMode.Text = "Network mode";
            // 
            // comboBoxNetworkMode
            // 
            this.comboBoxNetworkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkMode.Name = "comboBoxNetworkMode";
            this.comboBoxNetworkMode.Size = new System.Drawing.Size(180, 21);
            this.comboBoxNetworkMode.TabIndex = 1;
            // 
            // labelNetworkName
            // 
            this.labelNetworkName.AutoSize = true;
            this.labelNetworkName.Name = "labelNetworkName";
            this.labelNetworkName.Text = "Network name (SSID)";
            // 
            // textBoxNetworkName
            // 
            this.textBoxNetworkName.MaxLength = 32;
            this.textBoxNetworkName.Name = "textBoxNetworkName";
            this.textBoxNetworkName.Size = new System.Drawing.Size(180, 20);
            this.textBoxNetworkName.TabIndex = 2;
            // 
            // checkBoxAllowHiddenSsid
            // 
            this.checkBoxAllowHiddenSsid.AutoSize = true;
            this.checkBoxAllowHiddenSsid.Name = "checkBoxAllowHiddenSsid";
            this.checkBoxAllowHiddenSsid.TabIndex = 3;
            this.checkBoxAllowHiddenSsid.Text = "Allow hidden SSID";
            this.checkBoxAllowHiddenSsid.UseVisualStyleBackColor = true;
            // 
            // labelSecurityMode
            // 
            this.labelSecurityMode.AutoSize = true;
            this.labelSecurityMode.Name = "labelSecurityMode";
            this.labelSecurityMode.Text = "Security mode";
            // 
            // comboBoxSecurityMode
            // 
            this.comboBoxSecurityMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecurityMode.Name = "comboBoxSecurityMode";
            this.comboBoxSecurityMode.Size = new System.Drawing.Size(180, 21);
            this.comboBoxSecurityMode.TabIndex = 4;
            this.comboBoxSecurityMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSecurityMode_SelectionChangeCommitted);
            // 
            // labelWpaAlgorithm
            // 
            this.labelWpaAlgorithm.AutoSize = true;
            this.labelWpaAlgorithm.Name = "labelWpaAlgorithm";
            this.labelWpaAlgorithm.Text = "WPA algorithm";
            // 
            // comboBoxWpaAlgorithm
            // 
            this.comboBoxWpaAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWpaAlgorithm.Name = "comboBoxWpaAlgorithm";
            this.comboBoxWpaAlgorithm.Size = new System.Drawing.Size(180, 21);
            this.comboBoxWpaAlgorithm.TabIndex = 5;
            // 
            // labelWpaKey
            // 
            this.labelWpaKey.AutoSize = true;
            this.labelWpaKey.Name = "labelWpaKey";
            this.labelWpaKey.Text = "WPA key";
            // 
            // textBoxWpaKey
            // 
            this.textBoxWpaKey.Name = "textBoxWpaKey";
            this.textBoxWpaKey.Size = new System.Drawing.Size(180, 20);
            this.textBoxWpaKey.TabIndex = 6;
            this.textBoxWpaKey.UseSystemPasswordChar = true;
            // 
            // checkBoxDhcpEnable
            // 
            this.checkBoxDhcpEnable.AutoSize = true;
            this.checkBoxDhcpEnable.Name = "checkBoxDhcpEnable";
            this.checkBoxDhcpEnable.TabIndex = 7;
            this.checkBoxDhcpEnable.Text = "Enable DHCP";
            this.checkBoxDhcpEnable.UseVisualStyleBackColor = true;
            this.checkBoxDhcpEnable.CheckedChanged += new System.EventHandler(this.checkBoxDhcpEnable_CheckedChanged);
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoSize = true;
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Text = "IP address";
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(180, 20);
            this.textBoxIpAddress.TabIndex = 8;
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoSize = true;
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Text = "Subnet mask";
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(180, 20);
            this.textBoxSubnetMask.TabIndex = 9;
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Text = "Gateway";
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new System.Drawing.Size(180, 20);
            this.textBoxGateway.TabIndex = 10;
            // 
            // labelPreferDns
            // 
            this.labelPreferDns.AutoSize = true;
            this.labelPreferDns.Name = "labelPreferDns";
            this.labelPreferDns.Text = "Preferred DNS server";
            // 
            // textBoxPreferDns
            // 
            this.textBoxPreferDns.Name = "textBoxPreferDns";
            this.textBoxPreferDns.Size = new System.Drawing.Size(180, 20);
            this.textBoxPreferDns.TabIndex = 11;
            // 
            // labelAlternateDns
            // 
            this.labelAlternateDns.AutoSize = true;
            this.labelAlternateDns.Name = "labelAlternateDns";
            this.labelAlternateDns.Text = "Alternate DNS server";
            // 
            // textBoxAlternateDns
            // 
            this.textBoxAlternateDns.Name = "textBoxAlternateDns";
            this.textBoxAlternateDns.Size = new System.Drawing.Size(180, 20);
            this.textBoxAlternateDns.TabIndex = 12;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(256, 362);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(337, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // Mv7000DeviceConfigurationWirelessSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 397);
            this.Controls.Add(this.groupBoxClientSetting);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mv7000DeviceConfigurationWirelessSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wireless settings";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanelClient.ResumeLayout(false);
            this.tableLayoutPanelClient.PerformLayout();
            this.groupBoxClientSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Created with the components container; IsValidData sets and clears its per-control error
        /// messages.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxClientSetting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelClient;
        private System.Windows.Forms.Label labelNetworkMode;
        private System.Windows.Forms.ComboBox comboBoxNetworkMode;
        private System.Windows.Forms.Label labelNetworkName;
        private System.Windows.Forms.TextBox textBoxNetworkName;
        private System.Windows.Forms.CheckBox checkBoxAllowHiddenSsid;
        private System.Windows.Forms.Label labelSecurityMode;
        private System.Windows.Forms.ComboBox comboBoxSecurityMode;
        private System.Windows.Forms.Label labelWpaAlgorithm;
        private System.Windows.Forms.ComboBox comboBoxWpaAlgorithm;
        private System.Windows.Forms.Label labelWpaKey;
        private System.Windows.Forms.TextBox textBoxWpaKey;
        private System.Windows.Forms.CheckBox checkBoxDhcpEnable;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.TextBox textBoxSubnetMask;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.TextBox textBoxGateway;
        private System.Windows.Forms.Label labelPreferDns;
        private System.Windows.Forms.TextBox textBoxPreferDns;
        private System.Windows.Forms.Label labelAlternateDns;
        private System.Windows.Forms.TextBox textBoxAlternateDns;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
