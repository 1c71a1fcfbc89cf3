/*
 * Network settings page for a TVR device, extending the Hikvision network page. Both stateful
 * constructors disable the NFS controls, enable the second DNS server fields and set the sync
 * label text. NFS load and save do nothing. Validation adds a check of the second DNS server after
 * the base checks. The DDNS provider list and the enabling of its fields are specific to this
 * device.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr60DeviceNetwork : HikvisionDeviceNetwork
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Teal asterisk added to the main network group next to the control-port area.
        /// </summary>
        private System.Windows.Forms.Label labelStarCPort;

        /// <summary>
        /// Builds only the components and loads no device state.
        /// </summary>
        public Tvr60DeviceNetwork()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// After setup, it disables the NFS disk, server and directory fields and enables the
        /// second DNS fields.
        /// </summary>
        public Tvr60DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
            this.InitializeComponent();

            this.comboBoxNfsDiskNumber.Enabled = false;
            this.textBoxNfsServerIp.Enabled = false;
            this.textBoxNfsDirectory.Enabled = false;
            this.labelDnsServer2.Enabled = true;
            this.textBoxDnsServer2.Enabled = true;
            labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.CommonTextHours);
        }

        /// <summary>
        /// Does the same as the other stateful constructor but leaves textBoxNfsDirectory
        /// untouched.
        /// </summary>
        public Tvr60DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
            this.InitializeComponent();
            this.comboBoxNfsDiskNumber.Enabled = false;
            this.textBoxNfsServerIp.Enabled = false;
            this.labelDnsServer2.Enabled = true;
            this.textBoxDnsServer2.Enabled = true;
            labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.CommonTextHours);
        }

        /// <summary>
        /// Writes the minutes text on labelTimeSyncHour, while the constructors write the hours
        /// text there, so the label shows whichever ran last.
        /// </summary>
        protected override void LocalizeControls()
        {
            base.LocalizeControls();
            labelTimeSyncHour.Text = CoordinatorText.GetText(TextId.CommonTextMinutes);
        }

        protected override void LoadStateNfs()
        {
            // Not applicable
        }

        protected override void SaveStateNfs()
        {
            // Not applicable
        }

        /// <summary>
        /// Before state is loaded, any input counts as valid. A base failure returns false without
        /// the DNS check.
        /// </summary>
        public override bool IsValidData()
        {
            if (!this._isStateLoaded)
                return true;

            if (!base.IsValidData())
                return false;

            {
                string msg;
                // On failure, the validator's message is replaced with the common invalid-IP text,
                // which is shown beside the field.
                if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxDnsServer2), out msg, false))
                {
                    msg = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress);
                    errorProvider.SetError(textBoxDnsServer2, msg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Binds two entries with keys 1 and 2, so SelectedValue yields these keys while the names
        /// are displayed.
        /// </summary>
        protected override void PopulateDdnsProviderComboBox()
        {
            Dictionary<int, string> ddnsProviders = new Dictionary<int, string>();
            ddnsProviders.Clear();
            ddnsProviders.Add(1, "Dyndns");
            ddnsProviders.Add(2, "PeanutHull");
            comboBoxDdnsProvider.DataSource = new BindingSource(ddnsProviders, null);
            comboBoxDdnsProvider.DisplayMember = "value";
            comboBoxDdnsProvider.ValueMember = "key";
        }

        /// <summary>
        /// Does nothing until initdone is set.
        /// </summary>
        protected override void EnableDdns(bool enable)
        {
            if (!initdone)
                return;

            labelDdnsProvider.Enabled = enable;
            comboBoxDdnsProvider.Enabled = enable;

            // List position 1 is the second bound entry. It enables credentials but not the server
            // address, and the port stays disabled in both branches.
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
                labelDdnsServerAddress.Enabled = false;
                textBoxDdnsServerAddress.Enabled = false;
                labelDdnsPort.Enabled = false;
                numericUpDownDdnsPort.Enabled = false;
            }
            else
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
                labelDdnsPort.Enabled = false;
                numericUpDownDdnsPort.Enabled = false;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing, and base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds labelStarCPort to the main group and brings it to the front. It caps the sync
        /// interval at 10080, the HTTP and NTP ports at 65535, and sets the NTP port minimum to 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStarCPort = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).BeginInit();
            this.groupBoxNetworkMain.SuspendLayout();
            this.groupBoxNtp.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).BeginInit();
            this.group2DDNS.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDownTimeSyncInterval
            // 
            this.numericUpDownTimeSyncInterval.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            // 
            // groupBoxNetworkMain
            // 
            this.groupBoxNetworkMain.Controls.Add(this.labelStarCPort);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMacAddressValue, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelHttpPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelSubnetMask, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelControlPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMulticast, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxMulticast, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelGateway, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelNicType, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelMacAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelIpAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelNicTypeValue, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownControlPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxSubnetMask, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxGateway, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.textBoxIpAddress, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.numericUpDownHttpPort, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.chkDHCP, 0);
            this.groupBoxNetworkMain.Controls.SetChildIndex(this.labelStarCPort, 0);
            // 
            // numericUpDownHttpPort
            // 
            this.numericUpDownHttpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // numericUpDownNtpPort
            // 
            this.numericUpDownNtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownNtpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelStarCPort
            // 
            this.labelStarCPort.AutoSize = true;
            this.labelStarCPort.ForeColor = System.Drawing.Color.Teal;
            this.labelStarCPort.Location = new System.Drawing.Point(10, 152);
            this.labelStarCPort.Name = "labelStarCPort";
            this.labelStarCPort.Size = new System.Drawing.Size(11, 13);
            this.labelStarCPort.TabIndex = 54;
            this.labelStarCPort.Text = "*";
            // 
            // Tvr60DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr60DeviceNetwork";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTimeSyncInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpHour)).EndInit();
            this.groupBoxNetworkMain.ResumeLayout(false);
            this.groupBoxNetworkMain.PerformLayout();
            this.groupBoxNtp.ResumeLayout(false);
            this.groupBoxNtp.PerformLayout();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownControlPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).EndInit();
            this.group2DDNS.ResumeLayout(false);
            this.group2DDNS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
