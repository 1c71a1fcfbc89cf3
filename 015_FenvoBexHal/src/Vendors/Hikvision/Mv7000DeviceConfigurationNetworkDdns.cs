/*
 * A modal dialog that edits the DDNS settings of a device state. The constructor fills the
 * provider list. LoadData copies the state into the controls for the selected provider and enables
 * or disables fields to match. OK validates the password pair and writes the values back into the
 * state. A failed check keeps the dialog open. Cancel closes without touching the state, because
 * only SaveData writes to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Mv7000DeviceConfigurationNetworkDdns : Form
    {
        /// <summary>
        /// Shared with the caller, which reads the edited Network settings after the dialog closes
        /// with OK.
        /// </summary>
        protected HikvisionStateDevice _deviceState;

        private IContainer components;
        private Button buttonCancel;
        private Button buttonOK;
        protected GroupBox groupBoxDdns;
        protected TextBox textBoxDdnsUsername;
        protected Label labelDdnsPassword;
        protected TextBox textBoxDdnsPassword;
        protected Label labelDdnsVerifyPassword;
        protected ComboBox comboBoxDdnsProvider;
        protected Label labelDdnsUsername;
        protected TextBox textBoxDdnsVerifyPassword;
        protected TextBox textBoxDdnsHostname;
        protected Label labelDdnsProvider;
        protected TextBox textBoxDdnsServerAddress;
        protected Label labelDdnsServerAddress;
        protected Label labelDdnsHostName;
        private CheckBox checkBoxDdnsEnable;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Only prepares the controls. The caller must call LoadData before showing the dialog, or
        /// the fields stay empty.
        /// </summary>
        public Mv7000DeviceConfigurationNetworkDdns(HikvisionStateDevice deviceState)
        {
            _deviceState = deviceState;

            InitializeComponent();

            LocalizeControls();

            PopulateDdnsProviderComboBox();
        }

        protected void LocalizeControls()
        {
            groupBoxDdns.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkGroupBoxDdns);
            checkBoxDdnsEnable.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationNetworkCheckboxDdnsEnable);
            labelDdnsProvider.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsProvider);
            labelDdnsHostName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsHostName);
            labelDdnsUsername.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsUsername);
            labelDdnsPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsPassword);
            labelDdnsVerifyPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsVerifyPassword);
            labelDdnsServerAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkLabelDdnsServerAddress);
        }

        protected virtual void PopulateDdnsProviderComboBox()
        {
            // unbind current datasoure, if any
            comboBoxDdnsProvider.DisplayMember = null;
            // Key is the provider value that GetValue returns. It is later converted to a number
            // and used as the index into DynamicDnsTypeState, so keys must match those slots.
            comboBoxDdnsProvider.DataSource = new BindingSource(MV7000NetworkDdnsTypeTextConverter.DdnsTypeOptions, null);
            comboBoxDdnsProvider.DisplayMember = "Value";
            comboBoxDdnsProvider.ValueMember = "Key";
        }

        /// <summary>
        /// Setting the checkbox fires CheckedChanged only when the value actually changes. The
        /// final EnableDdns call covers the case where it does not. The per-type fields are read
        /// from the provider chosen by the line before, so that order matters.
        /// </summary>
        public void LoadData()
        {
            ConfigUtilities.SetValue(checkBoxDdnsEnable, Convert.ToBoolean(_deviceState.Network.EnableDdns));
            ConfigUtilities.SetValue(comboBoxDdnsProvider, _deviceState.Network.DdnsServiceProvider);
            LoadDDNSPara();
            EnableDdns(checkBoxDdnsEnable.Checked);
        }

        /// <summary>
        /// Works from the combo's position, not its bound key. At index 0 only the server address
        /// follows enable. At index 1 every field follows enable. At index 2 only the credentials
        /// follow enable. For example, enabled at index 2 gives a disabled host name and server
        /// address and editable user name and passwords. Any other index leaves those fields as
        /// they were.
        /// </summary>
        protected void EnableDdns(bool enable)
        {
            labelDdnsProvider.Enabled = enable;
            comboBoxDdnsProvider.Enabled = enable;

            if (comboBoxDdnsProvider.SelectedIndex == 0)
            {
                labelDdnsHostName.Enabled = false;
                textBoxDdnsHostname.Enabled = false;

                labelDdnsUsername.Enabled = false;
                textBoxDdnsUsername.Enabled = false;

                labelDdnsPassword.Enabled = false;
                textBoxDdnsPassword.Enabled = false;

                labelDdnsVerifyPassword.Enabled = false;
                textBoxDdnsVerifyPassword.Enabled = false;

                labelDdnsServerAddress.Enabled = enable;
                textBoxDdnsServerAddress.Enabled = enable;
                return;
            }

            if (comboBoxDdnsProvider.SelectedIndex == 1)
            {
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

                return;
            }

            if (comboBoxDdnsProvider.SelectedIndex == 2)
            {
                labelDdnsHostName.Enabled = false;
                textBoxDdnsHostname.Enabled = false;

                labelDdnsUsername.Enabled = enable;
                textBoxDdnsUsername.Enabled = enable;

                labelDdnsPassword.Enabled = enable;
                textBoxDdnsPassword.Enabled = enable;

                labelDdnsVerifyPassword.Enabled = enable;
                textBoxDdnsVerifyPassword.Enabled = enable;

                labelDdnsServerAddress.Enabled = false;
                textBoxDdnsServerAddress.Enabled = false;
            }

        }

        /// <summary>
        /// Fills the five text boxes from the DynamicDnsTypeState slot matching the selected
        /// provider's key, so each provider keeps its own stored values.
        /// </summary>
        protected void LoadDDNSPara()
        {
            int type = Convert.ToInt16(ConfigUtilities.GetValue(comboBoxDdnsProvider));
            ConfigUtilities.SetValue(textBoxDdnsHostname, _deviceState.Network.DynamicDnsTypeState[type].DdnsDomainName);
            ConfigUtilities.SetValue(textBoxDdnsUsername, _deviceState.Network.DynamicDnsTypeState[type].DdnsUsername);
            ConfigUtilities.SetValue(textBoxDdnsPassword, _deviceState.Network.DynamicDnsTypeState[type].DdnsPassword);
            ConfigUtilities.SetValue(textBoxDdnsVerifyPassword, _deviceState.Network.DynamicDnsTypeState[type].DdnsVerifyPassword);
            ConfigUtilities.SetValue(textBoxDdnsServerAddress, _deviceState.Network.DynamicDnsTypeState[type].DdnsServerAddress);

        }

        /// <summary>
        /// Writes all five fields into the selected provider's slot, whether or not they are
        /// enabled. EnableDdns is stored as 1 or 0.
        /// </summary>
        protected void SaveData()
        {
            if (!IsValidData())
            {
                // buttonOK carries DialogResult.OK, which would close the form after this handler.
                // Resetting to None keeps it open so the user can correct the marked fields.
                DialogResult = DialogResult.None;
                return;
            }

            _deviceState.Network.EnableDdns = checkBoxDdnsEnable.Checked ? 1 : 0;
            _deviceState.Network.DdnsServiceProvider = ConfigUtilities.GetValue(comboBoxDdnsProvider);


            // The text boxes may still hold values loaded for another provider, because changing
            // the selection does not reload them. For example, loading with provider 1 and
            // switching to 2 writes provider 1's text into slot 2.
            var type = Convert.ToInt16(ConfigUtilities.GetValue(comboBoxDdnsProvider));
            _deviceState.Network.DynamicDnsTypeState[type].DdnsDomainName = textBoxDdnsHostname.Text;
            _deviceState.Network.DynamicDnsTypeState[type].DdnsServerAddress = ConfigUtilities.GetValue(textBoxDdnsServerAddress);
            _deviceState.Network.DynamicDnsTypeState[type].DdnsUsername = ConfigUtilities.GetValue(textBoxDdnsUsername);
            _deviceState.Network.DynamicDnsTypeState[type].DdnsPassword = ConfigUtilities.GetValue(textBoxDdnsPassword);
            _deviceState.Network.DynamicDnsTypeState[type].DdnsVerifyPassword = ConfigUtilities.GetValue(textBoxDdnsVerifyPassword);

        }

        /// <summary>
        /// Only updates which fields are editable. It does not reload the text boxes for the new
        /// provider.
        /// </summary>
        private void comboBoxDdnsProvider_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableDdns(checkBoxDdnsEnable.Checked);
        }

        /// <summary>
        /// Clearing first removes marks left by an earlier failed attempt.
        /// </summary>
        private bool IsValidData()
        {
            errorProvider.Clear();
            string message;

            var isValid = true;
            var type = Convert.ToInt16(ConfigUtilities.GetValue(comboBoxDdnsProvider));


            // Passwords are compared only when DDNS is enabled and the provider key is above 0.
            // For example, enabled with key 2, password "a" and verify "b" marks both boxes and
            // returns false. Key 0 is never checked.
            if (checkBoxDdnsEnable.Checked &&  type > 0 && !DataValidation.IsPasswordConfirmed(ConfigUtilities.GetValue(textBoxDdnsPassword),
                ConfigUtilities.GetValue(textBoxDdnsVerifyPassword),out message))
            {
                errorProvider.SetError(textBoxDdnsPassword, message);
                errorProvider.SetError(textBoxDdnsVerifyPassword, message);
                isValid = false;
            }

            return isValid;
        }

        private void checkBoxDdnsEnable_CheckedChanged(object sender, EventArgs e)
        {
            EnableDdns(checkBoxDdnsEnable.Checked);
        }

        /// <summary>
        /// Cancel has no handler. Its DialogResult.Cancel closes the form with the state left as it
        /// was.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// errorProvider is created with the components container, so Dispose releases it.
        /// MaxLength limits entries to 64 characters for host name and server address, 32 for the
        /// user name and 16 for each password.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            buttonCancel = new Button();
            buttonOK = new Button();
            groupBoxDdns = new GroupBox();
            checkBoxDdnsEnable = new CheckBox();
            textBoxDdnsUsername = new TextBox();
            labelDdnsPassword = new Label();
            textBoxDdnsPassword = new TextBox();
            labelDdnsVerifyPassword = new Label();
            comboBoxDdnsProvider = new ComboBox();
            labelDdnsUsername = new Label();
            textBoxDdnsVerifyPassword = new TextBox();
            textBoxDdnsHostname = new TextBox();
            labelDdnsProvider = new Label();
            textBoxDdnsServerAddress = new TextBox();
            labelDdnsServerAddress = new Label();
            labelDdnsHostName = new Label();
            errorProvider = new ErrorProvider(components);
            groupBoxDdns.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(197, 283);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 29;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(110, 283);
            buttonOK.Margin = new Padding(2);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 30;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // groupBoxDdns
            // 
            groupBoxDdns.BackColor = Color.Transparent;
            groupBoxDdns.Controls.Add(checkBoxDdnsEnable);
            groupBoxDdns.Controls.Add(textBoxDdnsUsername);
            groupBoxDdns.Controls.Add(labelDdnsPassword);
            groupBoxDdns.Controls.Add(textBoxDdnsPassword);
            groupBoxDdns.Controls.Add(labelDdnsVerifyPassword);
            groupBoxDdns.Controls.Add(comboBoxDdnsProvider);
            groupBoxDdns.Controls.Add(labelDdnsUsername);
            groupBoxDdns.Controls.Add(textBoxDdnsVerifyPassword);
            groupBoxDdns.Controls.Add(textBoxDdnsHostname);
            groupBoxDdns.Controls.Add(labelDdnsProvider);
            groupBoxDdns.Controls.Add(textBoxDdnsServerAddress);
            groupBoxDdns.Controls.Add(labelDdnsServerAddress);
            groupBoxDdns.Controls.Add(labelDdnsHostName);
            groupBoxDdns.ForeColor = SystemColors.ControlText;
            groupBoxDdns.Location = new Point(39, 23);
            groupBoxDdns.Name = "groupBoxDdns";
            groupBoxDdns.Size = new Size(323, 244);
            groupBoxDdns.TabIndex = 31;
            groupBoxDdns.TabStop = false;
            groupBoxDdns.Text = "DDNS";
            // 
            // checkBoxDdnsEnable
            // 
            checkBoxDdnsEnable.AutoSize = true;
            checkBoxDdnsEnable.Location = new Point(162, 18);
            checkBoxDdnsEnable.Name = "checkBoxDdnsEnable";
            checkBoxDdnsEnable.Size = new Size(93, 17);
            checkBoxDdnsEnable.TabIndex = 8;
            checkBoxDdnsEnable.Text = "Enable DDNS";
            checkBoxDdnsEnable.UseVisualStyleBackColor = true;
            checkBoxDdnsEnable.CheckedChanged += checkBoxDdnsEnable_CheckedChanged;
            // 
            // textBoxDdnsUsername
            // 
            textBoxDdnsUsername.Location = new Point(162, 147);
            textBoxDdnsUsername.MaxLength = 32;
            textBoxDdnsUsername.Name = "textBoxDdnsUsername";
            textBoxDdnsUsername.Size = new Size(136, 20);
            textBoxDdnsUsername.TabIndex = 5;
            // 
            // labelDdnsPassword
            // 
            labelDdnsPassword.AutoEllipsis = true;
            labelDdnsPassword.ForeColor = SystemColors.ControlText;
            labelDdnsPassword.Location = new Point(18, 181);
            labelDdnsPassword.Name = "labelDdnsPassword";
            labelDdnsPassword.Size = new Size(128, 13);
            labelDdnsPassword.TabIndex = 2;
            labelDdnsPassword.Text = "Password:";
            // 
            // textBoxDdnsPassword
            // 
            textBoxDdnsPassword.Location = new Point(162, 178);
            textBoxDdnsPassword.MaxLength = 16;
            textBoxDdnsPassword.Name = "textBoxDdnsPassword";
            textBoxDdnsPassword.Size = new Size(136, 20);
            textBoxDdnsPassword.TabIndex = 6;
            textBoxDdnsPassword.UseSystemPasswordChar = true;
            // 
            // labelDdnsVerifyPassword
            // 
            labelDdnsVerifyPassword.AutoEllipsis = true;
            labelDdnsVerifyPassword.ForeColor = SystemColors.ControlText;
            labelDdnsVerifyPassword.Location = new Point(18, 210);
            labelDdnsVerifyPassword.Name = "labelDdnsVerifyPassword";
            labelDdnsVerifyPassword.Size = new Size(128, 13);
            labelDdnsVerifyPassword.TabIndex = 6;
            labelDdnsVerifyPassword.Text = "Verify Password:";
            // 
            // comboBoxDdnsProvider
            // 
            comboBoxDdnsProvider.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDdnsProvider.FormattingEnabled = true;
            comboBoxDdnsProvider.Location = new Point(162, 51);
            comboBoxDdnsProvider.Name = "comboBoxDdnsProvider";
            comboBoxDdnsProvider.Size = new Size(136, 21);
            comboBoxDdnsProvider.TabIndex = 1;
            comboBoxDdnsProvider.SelectionChangeCommitted += comboBoxDdnsProvider_SelectionChangeCommitted;
            // 
            // labelDdnsUsername
            // 
            labelDdnsUsername.AutoEllipsis = true;
            labelDdnsUsername.ForeColor = SystemColors.ControlText;
            labelDdnsUsername.Location = new Point(18, 150);
            labelDdnsUsername.Name = "labelDdnsUsername";
            labelDdnsUsername.Size = new Size(128, 13);
            labelDdnsUsername.TabIndex = 1;
            labelDdnsUsername.Text = "User Name:";
            // 
            // textBoxDdnsVerifyPassword
            // 
            textBoxDdnsVerifyPassword.Location = new Point(162, 207);
            textBoxDdnsVerifyPassword.MaxLength = 16;
            textBoxDdnsVerifyPassword.Name = "textBoxDdnsVerifyPassword";
            textBoxDdnsVerifyPassword.Size = new Size(136, 20);
            textBoxDdnsVerifyPassword.TabIndex = 7;
            textBoxDdnsVerifyPassword.UseSystemPasswordChar = true;
            // 
            // textBoxDdnsHostname
            // 
            textBoxDdnsHostname.Location = new Point(162, 118);
            textBoxDdnsHostname.MaxLength = 64;
            textBoxDdnsHostname.Name = "textBoxDdnsHostname";
            textBoxDdnsHostname.Size = new Size(136, 20);
            textBoxDdnsHostname.TabIndex = 3;
            // 
            // labelDdnsProvider
            // 
            labelDdnsProvider.AutoEllipsis = true;
            labelDdnsProvider.Location = new Point(18, 54);
            labelDdnsProvider.Name = "labelDdnsProvider";
            labelDdnsProvider.Size = new Size(128, 13);
            labelDdnsProvider.TabIndex = 0;
            labelDdnsProvider.Text = "DDNS Type:";
            // 
            // textBoxDdnsServerAddress
            // 
            textBoxDdnsServerAddress.Location = new Point(162, 86);
            textBoxDdnsServerAddress.MaxLength = 64;
            textBoxDdnsServerAddress.Name = "textBoxDdnsServerAddress";
            textBoxDdnsServerAddress.Size = new Size(136, 20);
            textBoxDdnsServerAddress.TabIndex = 2;
            // 
            // labelDdnsServerAddress
            // 
            labelDdnsServerAddress.AutoEllipsis = true;
            labelDdnsServerAddress.ForeColor = SystemColors.ControlText;
            labelDdnsServerAddress.Location = new Point(18, 88);
            labelDdnsServerAddress.Name = "labelDdnsServerAddress";
            labelDdnsServerAddress.Size = new Size(128, 13);
            labelDdnsServerAddress.TabIndex = 3;
            labelDdnsServerAddress.Text = "Server Address:";
            // 
            // labelDdnsHostName
            // 
            labelDdnsHostName.AutoEllipsis = true;
            labelDdnsHostName.ForeColor = SystemColors.ControlText;
            labelDdnsHostName.Location = new Point(18, 121);
            labelDdnsHostName.Name = "labelDdnsHostName";
            labelDdnsHostName.Size = new Size(128, 13);
            labelDdnsHostName.TabIndex = 5;
            labelDdnsHostName.Text = "Host Name:";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // Mv7000DeviceConfigurationNetworkDdns
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(397, 329);
            Controls.Add(groupBoxDdns);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Mv7000DeviceConfigurationNetworkDdns";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "DDNS Configuration";
            groupBoxDdns.ResumeLayout(false);
            groupBoxDdns.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
