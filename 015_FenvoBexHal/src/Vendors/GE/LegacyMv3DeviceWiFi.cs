/*
 * Edits the WiFi alarm-server settings of a shared LegacyMv3StateDevice. LoadData copies values
 * that are set into the check box, the port box and three address boxes. IsValidData checks them
 * and marks bad fields with the error provider, and SaveData or Save copy them back through
 * SaveState. Loading skips unset values and saving skips empty text, so neither direction clears a
 * field on the other side. Save reports the validation result; SaveData discards it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.GE
{
    public class LegacyMv3DeviceWiFi : UserControl
    {
        /// <summary>
        /// Every check in IsValidData runs only when this equals ConfigMode.Network.
        /// </summary>
        private ConfigMode _configMode;
        private LegacyMv3StateDevice _stateDevice;

        public LegacyMv3DeviceWiFi(LegacyMv3StateDevice State)
        {
            InitializeComponent();
            this._stateDevice = State;
        }


        /// <summary>
        /// Method to populate controls from the device state
        /// </summary>
        public void LoadData()
        {
            if (_stateDevice == null)
            {
                return;
            }
            // Only a true flag is copied, so loading never unchecks the box; in the same way, a
            // zero port and null strings leave their controls as they were.
            if (_stateDevice.StateAlarmServerSettings.WifiEnable)
            {
                ConfigUtilities.SetValue(checkBoxWiFiEnable, new bool?(_stateDevice.StateAlarmServerSettings.WifiEnable));
            }
            if (_stateDevice.StateAlarmServerSettings.WifiPort != 0)
            {
                ConfigUtilities.SetValue(numericUpDownWifiPort, new int?(_stateDevice.StateAlarmServerSettings.WifiPort));
            }
            if (_stateDevice.StateAlarmServerSettings.WifiServer1 != null)
            {
                ConfigUtilities.SetValue(textBoxWiFiCentralStation1, _stateDevice.StateAlarmServerSettings.WifiServer1);
            }
            if (_stateDevice.StateAlarmServerSettings.WifiServer2 != null)
            {
                ConfigUtilities.SetValue(textBoxWiFiCentralStation2, _stateDevice.StateAlarmServerSettings.WifiServer2);
            }
            if (_stateDevice.StateAlarmServerSettings.Gateway != null)
            {
                ConfigUtilities.SetValue(textBoxGateWay, _stateDevice.StateAlarmServerSettings.Gateway);
            }
        }

        public void SaveData()
        {
            if (!IsValidData())
            {
                return;
            }
            SaveState();
        }

        public bool IsValidData()
        {
            var isvalid = true;
            var errMessage = string.Empty;

            // Clears the markers from the previous run first. Every check then runs without
            // stopping early, so each invalid field gets its own marker.
            errorProvider.Clear();

            if (_configMode == ConfigMode.Network && !DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxWiFiCentralStation1), out errMessage, false))
            {
                errorProvider.SetError(textBoxWiFiCentralStation1, errMessage);
                isvalid = false;
            }
            if (_configMode == ConfigMode.Network && !DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxWiFiCentralStation2), out errMessage, false))
            {
                errorProvider.SetError(textBoxWiFiCentralStation2, errMessage);
                isvalid = false;
            }

            if (_configMode == ConfigMode.Network && !DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxGateWay), out errMessage, false) &&
                !textBoxGateWay.Text.Equals("0.0.0.0"))
            {
                errorProvider.SetError(textBoxGateWay, errMessage);
                isvalid = false;
            }
            // Checks the box's text rather than Value, because Value stays within 1 to 9999 while
            // the typed text can be empty.
            if (_configMode == ConfigMode.Network && string.IsNullOrEmpty(numericUpDownWifiPort.Text))
            {
                errMessage = "Port Invalid";
                errorProvider.SetError(numericUpDownWifiPort, errMessage);
                isvalid = false;
            }
            return isvalid;
        }

        private void SaveState()
        {
            // An empty box keeps the stored address, so clearing a box does not clear the setting.
            if (!string.IsNullOrEmpty(textBoxWiFiCentralStation1.Text))
            {
                _stateDevice.StateAlarmServerSettings.WifiServer1 = textBoxWiFiCentralStation1.Text;
            }
            if (!string.IsNullOrEmpty(textBoxWiFiCentralStation2.Text))
            {
                _stateDevice.StateAlarmServerSettings.WifiServer2 = textBoxWiFiCentralStation2.Text;
            }
            if (!string.IsNullOrEmpty(textBoxGateWay.Text))
            {
                _stateDevice.StateAlarmServerSettings.Gateway = textBoxGateWay.Text;
            }
            // Port and enable flag are always written. The port comes from a control bounded to
            // 1..9999 with a default of 1600, so it is never zero after a save.
            _stateDevice.StateAlarmServerSettings.WifiPort = Convert.ToInt32(numericUpDownWifiPort.Value);
            _stateDevice.StateAlarmServerSettings.WifiEnable = checkBoxWiFiEnable.Checked;
        }

        public bool Save()
        {
            if (IsValidData())
            {
                SaveState();
                return true;
            }
            return false;
        }

        #region Auto Generated Methods

        private void buttonReload_Click(object sender, EventArgs e)
        {
            // Re-reads the state. Because LoadData skips unset values, fields with no stored value
            // keep whatever they showed before.
            LoadData();
        }

        #region "Auto Generated Code"
        /// <summary>
        /// Disposes the designer container, which holds the error provider.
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
            this.labelWiFiEnable = new System.Windows.Forms.Label();
            this.labelWiFiCentralStation1 = new System.Windows.Forms.Label();
            this.labelWiFiCentralStation2 = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.groupBoxWiFiConfiguration = new System.Windows.Forms.GroupBox();
            this.numericUpDownWifiPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxWiFiEnable = new System.Windows.Forms.CheckBox();
            this.textBoxGateWay = new System.Windows.Forms.TextBox();
            this.textBoxWiFiCentralStation2 = new System.Windows.Forms.TextBox();
            this.textBoxWiFiCentralStation1 = new System.Windows.Forms.TextBox();
            this.labelWiFiPort = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonReload = new System.Windows.Forms.Button();
            this.groupBoxWiFiConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWifiPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWiFiEnable
            // 
            this.labelWiFiEnable.AutoSize = true;
            this.labelWiFiEnable.Location = new System.Drawing.Point(19, 43);
            this.labelWiFiEnable.Name = "labelWiFiEnable";
            this.labelWiFiEnable.Size = new System.Drawing.Size(61, 13);
            this.labelWiFiEnable.TabIndex = 0;
            this.labelWiFiEnable.Text = "WiFiEnable";
            // 
            // labelWiFiCentralStation1
            // 
            this.labelWiFiCentralStation1.AutoSize = true;
            this.labelWiFiCentralStation1.Location = new System.Drawing.Point(19, 74);
            this.labelWiFiCentralStation1.Name = "labelWiFiCentralStation1";
            this.labelWiFiCentralStation1.Size = new System.Drawing.Size(115, 13);
            this.labelWiFiCentralStation1.TabIndex = 1;
            this.labelWiFiCentralStation1.Text = "WiFi Central Station 1 :";
            // 
            // labelWiFiCentralStation2
            // 
            this.labelWiFiCentralStation2.AutoSize = true;
            this.labelWiFiCentralStation2.Location = new System.Drawing.Point(19, 109);
            this.labelWiFiCentralStation2.Name = "labelWiFiCentralStation2";
            this.labelWiFiCentralStation2.Size = new System.Drawing.Size(115, 13);
            this.labelWiFiCentralStation2.TabIndex = 2;
            this.labelWiFiCentralStation2.Text = "WiFi Central Station 2 :";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoSize = true;
            this.labelGateway.Location = new System.Drawing.Point(19, 143);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(55, 13);
            this.labelGateway.TabIndex = 3;
            this.labelGateway.Text = "Gateway :";
            // 
            // groupBoxWiFiConfiguration
            // 
            this.groupBoxWiFiConfiguration.Controls.Add(this.numericUpDownWifiPort);
            this.groupBoxWiFiConfiguration.Controls.Add(this.checkBoxWiFiEnable);
            this.groupBoxWiFiConfiguration.Controls.Add(this.textBoxGateWay);
            this.groupBoxWiFiConfiguration.Controls.Add(this.textBoxWiFiCentralStation2);
            this.groupBoxWiFiConfiguration.Controls.Add(this.textBoxWiFiCentralStation1);
            this.groupBoxWiFiConfiguration.Controls.Add(this.labelWiFiPort);
            this.groupBoxWiFiConfiguration.Controls.Add(this.labelWiFiEnable);
            this.groupBoxWiFiConfiguration.Controls.Add(this.labelGateway);
            this.groupBoxWiFiConfiguration.Controls.Add(this.labelWiFiCentralStation1);
            this.groupBoxWiFiConfiguration.Controls.Add(this.labelWiFiCentralStation2);
            this.groupBoxWiFiConfiguration.Location = new System.Drawing.Point(31, 26);
            this.groupBoxWiFiConfiguration.Name = "groupBoxWiFiConfiguration";
            this.groupBoxWiFiConfiguration.Size = new System.Drawing.Size(352, 254);
            this.groupBoxWiFiConfiguration.TabIndex = 4;
            this.groupBoxWiFiConfiguration.TabStop = false;
            this.groupBoxWiFiConfiguration.Text = "WiFi Configuration";
            // 
            // numericUpDownWifiPort
            // 
            this.numericUpDownWifiPort.Location = new System.Drawing.Point(176, 174);
            this.numericUpDownWifiPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownWifiPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWifiPort.Name = "numericUpDownWifiPort";
            this.numericUpDownWifiPort.Size = new System.Drawing.Size(155, 20);
            this.numericUpDownWifiPort.TabIndex = 10;
            this.numericUpDownWifiPort.Value = new decimal(new int[] {
            1600,
            0,
            0,
            0});
            // 
            // checkBoxWiFiEnable
            // 
            this.checkBoxWiFiEnable.AutoSize = true;
            this.checkBoxWiFiEnable.Location = new System.Drawing.Point(176, 43);
            this.checkBoxWiFiEnable.Name = "checkBoxWiFiEnable";
            this.checkBoxWiFiEnable.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWiFiEnable.TabIndex = 9;
            this.checkBoxWiFiEnable.UseVisualStyleBackColor = true;
            // 
            // textBoxGateWay
            // 
            this.textBoxGateWay.Location = new System.Drawing.Point(176, 143);
            this.textBoxGateWay.Name = "textBoxGateWay";
            this.textBoxGateWay.Size = new System.Drawing.Size(155, 20);
            this.textBoxGateWay.TabIndex = 7;
            // 
            // textBoxWiFiCentralStation2
            // 
            this.textBoxWiFiCentralStation2.Location = new System.Drawing.Point(176, 109);
            this.textBoxWiFiCentralStation2.Name = "textBoxWiFiCentralStation2";
            this.textBoxWiFiCentralStation2.Size = new System.Drawing.Size(155, 20);
            this.textBoxWiFiCentralStation2.TabIndex = 6;
            // 
            // textBoxWiFiCentralStation1
            // 
            this.textBoxWiFiCentralStation1.Location = new System.Drawing.Point(176, 74);
            this.textBoxWiFiCentralStation1.Name = "textBoxWiFiCentralStation1";
            this.textBoxWiFiCentralStation1.Size = new System.Drawing.Size(155, 20);
            this.textBoxWiFiCentralStation1.TabIndex = 5;
            // 
            // labelWiFiPort
            // 
            this.labelWiFiPort.AutoSize = true;
            this.labelWiFiPort.Location = new System.Drawing.Point(19, 174);
            this.labelWiFiPort.Name = "labelWiFiPort";
            this.labelWiFiPort.Size = new System.Drawing.Size(53, 13);
            this.labelWiFiPort.TabIndex = 4;
            this.labelWiFiPort.Text = "WiFi Port:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // buttonReload
            // 
            this.buttonReload.Location = new System.Drawing.Point(308, 353);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(75, 23);
            this.buttonReload.TabIndex = 9;
            this.buttonReload.Text = "Reload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // LegacyMv3DeviceWiFi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.groupBoxWiFiConfiguration);
            this.Name = "LegacyMv3DeviceWiFi";
            this.Size = new System.Drawing.Size(409, 449);
            this.groupBoxWiFiConfiguration.ResumeLayout(false);
            this.groupBoxWiFiConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWifiPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Controls declaration
        private System.Windows.Forms.Label labelWiFiEnable;
        private System.Windows.Forms.Label labelWiFiCentralStation1;
        private System.Windows.Forms.Label labelWiFiCentralStation2;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.GroupBox groupBoxWiFiConfiguration;
        private System.Windows.Forms.CheckBox checkBoxWiFiEnable;
        private System.Windows.Forms.TextBox textBoxGateWay;
        private System.Windows.Forms.TextBox textBoxWiFiCentralStation2;
        private System.Windows.Forms.TextBox textBoxWiFiCentralStation1;
        private System.Windows.Forms.Label labelWiFiPort;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown numericUpDownWifiPort;
        private System.ComponentModel.IContainer components;
        private Button buttonReload;
        #endregion
    }
}
