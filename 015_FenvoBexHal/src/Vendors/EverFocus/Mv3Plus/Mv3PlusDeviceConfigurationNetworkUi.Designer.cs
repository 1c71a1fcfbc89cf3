namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    partial class Mv3PlusDeviceConfigurationNetworkUi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxAlarmServer = new System.Windows.Forms.GroupBox();
            this.radioButtonRearEthernet = new System.Windows.Forms.RadioButton();
            this.radioButtonWireless = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPollingTime = new System.Windows.Forms.TextBox();
            this.numericUpDownAlarmServerPort = new System.Windows.Forms.NumericUpDown();
            this.labelAlarmServerPort = new System.Windows.Forms.Label();
            this.labelAlarmServerPollingTime = new System.Windows.Forms.Label();
            this.textBoxAlarmServerIp = new System.Windows.Forms.TextBox();
            this.labelAlarmServerIp = new System.Windows.Forms.Label();
            this.groupBoxLan = new System.Windows.Forms.GroupBox();
            this.numericUpDownHttpPort = new System.Windows.Forms.NumericUpDown();
            this.comboBoxNetworkType = new System.Windows.Forms.ComboBox();
            this.labelRearNetworkType = new System.Windows.Forms.Label();
            this.textBoxDnsServer2 = new System.Windows.Forms.TextBox();
            this.textBoxDnsServer1 = new System.Windows.Forms.TextBox();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelRearHttpPort = new System.Windows.Forms.Label();
            this.labelRearDnsServer2 = new System.Windows.Forms.Label();
            this.labelRearDnsServer1 = new System.Windows.Forms.Label();
            this.labelRearGateway = new System.Windows.Forms.Label();
            this.labelRearSubnetMask = new System.Windows.Forms.Label();
            this.labelRearIpAddress = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxServicePort = new System.Windows.Forms.GroupBox();
            this.numericUpDownServicePortHttpPort = new System.Windows.Forms.NumericUpDown();
            this.comboBoxServicePortNetworkType = new System.Windows.Forms.ComboBox();
            this.labelFrontNetworkType = new System.Windows.Forms.Label();
            this.textBoxServicePortDnsServer2 = new System.Windows.Forms.TextBox();
            this.textBoxServicePortDnsServer1 = new System.Windows.Forms.TextBox();
            this.textBoxServicePortGateway = new System.Windows.Forms.TextBox();
            this.textBoxServicePortSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxServicePortIpAddress = new System.Windows.Forms.TextBox();
            this.labelFrontHttpPort = new System.Windows.Forms.Label();
            this.labelFrontDnsServer2 = new System.Windows.Forms.Label();
            this.labelFrontDnsServer1 = new System.Windows.Forms.Label();
            this.labelFrontGateway = new System.Windows.Forms.Label();
            this.labelFrontSubnetMask = new System.Windows.Forms.Label();
            this.labelFrontIpAddress = new System.Windows.Forms.Label();
            this.buttonWirelessSettings = new System.Windows.Forms.Button();
            this.buttonReload = new System.Windows.Forms.Button();
            this.groupBoxAlarmServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmServerPort)).BeginInit();
            this.groupBoxLan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxServicePort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServicePortHttpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAlarmServer
            // 
            this.groupBoxAlarmServer.Controls.Add(this.radioButtonRearEthernet);
            this.groupBoxAlarmServer.Controls.Add(this.radioButtonWireless);
            this.groupBoxAlarmServer.Controls.Add(this.label1);
            this.groupBoxAlarmServer.Controls.Add(this.textBoxPollingTime);
            this.groupBoxAlarmServer.Controls.Add(this.numericUpDownAlarmServerPort);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmServerPort);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmServerPollingTime);
            this.groupBoxAlarmServer.Controls.Add(this.textBoxAlarmServerIp);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmServerIp);
            this.groupBoxAlarmServer.Location = new System.Drawing.Point(21, 265);
            this.groupBoxAlarmServer.Name = "groupBoxAlarmServer";
            this.groupBoxAlarmServer.Size = new System.Drawing.Size(294, 162);
            this.groupBoxAlarmServer.TabIndex = 8;
            this.groupBoxAlarmServer.TabStop = false;
            this.groupBoxAlarmServer.Text = "Alarm Server";
            // 
            // radioButtonRearEthernet
            // 
            this.radioButtonRearEthernet.AutoSize = true;
            this.radioButtonRearEthernet.Location = new System.Drawing.Point(171, 137);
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
            this.radioButtonWireless.Location = new System.Drawing.Point(171, 114);
            this.radioButtonWireless.Name = "radioButtonWireless";
            this.radioButtonWireless.Size = new System.Drawing.Size(65, 17);
            this.radioButtonWireless.TabIndex = 13;
            this.radioButtonWireless.TabStop = true;
            this.radioButtonWireless.Text = "Wireless";
            this.radioButtonWireless.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(10, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Discovery return address:";
            // 
            // textBoxPollingTime
            // 
            this.textBoxPollingTime.Enabled = false;
            this.textBoxPollingTime.Location = new System.Drawing.Point(171, 82);
            this.textBoxPollingTime.Name = "textBoxPollingTime";
            this.textBoxPollingTime.Size = new System.Drawing.Size(112, 20);
            this.textBoxPollingTime.TabIndex = 11;
            // 
            // numericUpDownAlarmServerPort
            // 
            this.numericUpDownAlarmServerPort.Location = new System.Drawing.Point(171, 49);
            this.numericUpDownAlarmServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownAlarmServerPort.Name = "numericUpDownAlarmServerPort";
            this.numericUpDownAlarmServerPort.Size = new System.Drawing.Size(112, 20);
            this.numericUpDownAlarmServerPort.TabIndex = 9;
            // 
            // labelAlarmServerPort
            // 
            this.labelAlarmServerPort.AutoEllipsis = true;
            this.labelAlarmServerPort.Location = new System.Drawing.Point(10, 53);
            this.labelAlarmServerPort.Name = "labelAlarmServerPort";
            this.labelAlarmServerPort.Size = new System.Drawing.Size(111, 13);
            this.labelAlarmServerPort.TabIndex = 8;
            this.labelAlarmServerPort.Text = "Port:";
            // 
            // labelAlarmServerPollingTime
            // 
            this.labelAlarmServerPollingTime.AutoEllipsis = true;
            this.labelAlarmServerPollingTime.Location = new System.Drawing.Point(10, 85);
            this.labelAlarmServerPollingTime.Name = "labelAlarmServerPollingTime";
            this.labelAlarmServerPollingTime.Size = new System.Drawing.Size(111, 13);
            this.labelAlarmServerPollingTime.TabIndex = 7;
            this.labelAlarmServerPollingTime.Text = "Polling Time:";
            // 
            // textBoxAlarmServerIp
            // 
            this.textBoxAlarmServerIp.Location = new System.Drawing.Point(171, 19);
            this.textBoxAlarmServerIp.Name = "textBoxAlarmServerIp";
            this.textBoxAlarmServerIp.Size = new System.Drawing.Size(112, 20);
            this.textBoxAlarmServerIp.TabIndex = 8;
            // 
            // labelAlarmServerIp
            // 
            this.labelAlarmServerIp.AutoEllipsis = true;
            this.labelAlarmServerIp.Location = new System.Drawing.Point(10, 23);
            this.labelAlarmServerIp.Name = "labelAlarmServerIp";
            this.labelAlarmServerIp.Size = new System.Drawing.Size(111, 13);
            this.labelAlarmServerIp.TabIndex = 0;
            this.labelAlarmServerIp.Text = "Server IP:";
            // 
            // groupBoxLan
            // 
            this.groupBoxLan.Controls.Add(this.numericUpDownHttpPort);
            this.groupBoxLan.Controls.Add(this.comboBoxNetworkType);
            this.groupBoxLan.Controls.Add(this.labelRearNetworkType);
            this.groupBoxLan.Controls.Add(this.textBoxDnsServer2);
            this.groupBoxLan.Controls.Add(this.textBoxDnsServer1);
            this.groupBoxLan.Controls.Add(this.textBoxGateway);
            this.groupBoxLan.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxLan.Controls.Add(this.textBoxIpAddress);
            this.groupBoxLan.Controls.Add(this.labelRearHttpPort);
            this.groupBoxLan.Controls.Add(this.labelRearDnsServer2);
            this.groupBoxLan.Controls.Add(this.labelRearDnsServer1);
            this.groupBoxLan.Controls.Add(this.labelRearGateway);
            this.groupBoxLan.Controls.Add(this.labelRearSubnetMask);
            this.groupBoxLan.Controls.Add(this.labelRearIpAddress);
            this.groupBoxLan.Location = new System.Drawing.Point(21, 18);
            this.groupBoxLan.Name = "groupBoxLan";
            this.groupBoxLan.Size = new System.Drawing.Size(294, 241);
            this.groupBoxLan.TabIndex = 1;
            this.groupBoxLan.TabStop = false;
            this.groupBoxLan.Text = "Rear LAN";
            // 
            // numericUpDownHttpPort
            // 
            this.numericUpDownHttpPort.Location = new System.Drawing.Point(171, 197);
            this.numericUpDownHttpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownHttpPort.Name = "numericUpDownHttpPort";
            this.numericUpDownHttpPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownHttpPort.TabIndex = 7;
            // 
            // comboBoxNetworkType
            // 
            this.comboBoxNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkType.FormattingEnabled = true;
            this.comboBoxNetworkType.Location = new System.Drawing.Point(171, 29);
            this.comboBoxNetworkType.Name = "comboBoxNetworkType";
            this.comboBoxNetworkType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxNetworkType.TabIndex = 1;
            this.comboBoxNetworkType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxNetworkType_SelectionChangeCommitted);
            // 
            // labelRearNetworkType
            // 
            this.labelRearNetworkType.AutoEllipsis = true;
            this.labelRearNetworkType.Location = new System.Drawing.Point(10, 33);
            this.labelRearNetworkType.Name = "labelRearNetworkType";
            this.labelRearNetworkType.Size = new System.Drawing.Size(150, 13);
            this.labelRearNetworkType.TabIndex = 14;
            this.labelRearNetworkType.Text = "Network Type:";
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Location = new System.Drawing.Point(171, 169);
            this.textBoxDnsServer2.Name = "textBoxDnsServer2";
            this.textBoxDnsServer2.Size = new System.Drawing.Size(100, 20);
            this.textBoxDnsServer2.TabIndex = 6;
            // 
            // textBoxDnsServer1
            // 
            this.textBoxDnsServer1.Location = new System.Drawing.Point(171, 141);
            this.textBoxDnsServer1.Name = "textBoxDnsServer1";
            this.textBoxDnsServer1.Size = new System.Drawing.Size(100, 20);
            this.textBoxDnsServer1.TabIndex = 5;
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Location = new System.Drawing.Point(171, 113);
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new System.Drawing.Size(100, 20);
            this.textBoxGateway.TabIndex = 4;
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(171, 85);
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(100, 20);
            this.textBoxSubnetMask.TabIndex = 3;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(171, 57);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxIpAddress.TabIndex = 2;
            // 
            // labelRearHttpPort
            // 
            this.labelRearHttpPort.AutoEllipsis = true;
            this.labelRearHttpPort.Location = new System.Drawing.Point(10, 201);
            this.labelRearHttpPort.Name = "labelRearHttpPort";
            this.labelRearHttpPort.Size = new System.Drawing.Size(150, 13);
            this.labelRearHttpPort.TabIndex = 5;
            this.labelRearHttpPort.Text = "HTTP Port:";
            // 
            // labelRearDnsServer2
            // 
            this.labelRearDnsServer2.AutoEllipsis = true;
            this.labelRearDnsServer2.Location = new System.Drawing.Point(10, 173);
            this.labelRearDnsServer2.Name = "labelRearDnsServer2";
            this.labelRearDnsServer2.Size = new System.Drawing.Size(150, 13);
            this.labelRearDnsServer2.TabIndex = 4;
            this.labelRearDnsServer2.Text = "DNS Server 2:";
            // 
            // labelRearDnsServer1
            // 
            this.labelRearDnsServer1.AutoEllipsis = true;
            this.labelRearDnsServer1.Location = new System.Drawing.Point(10, 145);
            this.labelRearDnsServer1.Name = "labelRearDnsServer1";
            this.labelRearDnsServer1.Size = new System.Drawing.Size(150, 13);
            this.labelRearDnsServer1.TabIndex = 3;
            this.labelRearDnsServer1.Text = "DNS Server 1:";
            // 
            // labelRearGateway
            // 
            this.labelRearGateway.AutoEllipsis = true;
            this.labelRearGateway.Location = new System.Drawing.Point(10, 117);
            this.labelRearGateway.Name = "labelRearGateway";
            this.labelRearGateway.Size = new System.Drawing.Size(150, 13);
            this.labelRearGateway.TabIndex = 2;
            this.labelRearGateway.Text = "Gateway:";
            // 
            // labelRearSubnetMask
            // 
            this.labelRearSubnetMask.AutoEllipsis = true;
            this.labelRearSubnetMask.Location = new System.Drawing.Point(10, 89);
            this.labelRearSubnetMask.Name = "labelRearSubnetMask";
            this.labelRearSubnetMask.Size = new System.Drawing.Size(150, 13);
            this.labelRearSubnetMask.TabIndex = 1;
            this.labelRearSubnetMask.Text = "Subnet Mask:";
            // 
            // labelRearIpAddress
            // 
            this.labelRearIpAddress.AutoEllipsis = true;
            this.labelRearIpAddress.Location = new System.Drawing.Point(10, 61);
            this.labelRearIpAddress.Name = "labelRearIpAddress";
            this.labelRearIpAddress.Size = new System.Drawing.Size(150, 13);
            this.labelRearIpAddress.TabIndex = 0;
            this.labelRearIpAddress.Text = "IP Address:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxServicePort
            // 
            this.groupBoxServicePort.Controls.Add(this.numericUpDownServicePortHttpPort);
            this.groupBoxServicePort.Controls.Add(this.comboBoxServicePortNetworkType);
            this.groupBoxServicePort.Controls.Add(this.labelFrontNetworkType);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortDnsServer2);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortDnsServer1);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortGateway);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortSubnetMask);
            this.groupBoxServicePort.Controls.Add(this.textBoxServicePortIpAddress);
            this.groupBoxServicePort.Controls.Add(this.labelFrontHttpPort);
            this.groupBoxServicePort.Controls.Add(this.labelFrontDnsServer2);
            this.groupBoxServicePort.Controls.Add(this.labelFrontDnsServer1);
            this.groupBoxServicePort.Controls.Add(this.labelFrontGateway);
            this.groupBoxServicePort.Controls.Add(this.labelFrontSubnetMask);
            this.groupBoxServicePort.Controls.Add(this.labelFrontIpAddress);
            this.groupBoxServicePort.Location = new System.Drawing.Point(321, 18);
            this.groupBoxServicePort.Name = "groupBoxServicePort";
            this.groupBoxServicePort.Size = new System.Drawing.Size(276, 241);
            this.groupBoxServicePort.TabIndex = 11;
            this.groupBoxServicePort.TabStop = false;
            this.groupBoxServicePort.Text = "Service Port";
            // 
            // numericUpDownServicePortHttpPort
            // 
            this.numericUpDownServicePortHttpPort.Enabled = false;
            this.numericUpDownServicePortHttpPort.Location = new System.Drawing.Point(160, 197);
            this.numericUpDownServicePortHttpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownServicePortHttpPort.Name = "numericUpDownServicePortHttpPort";
            this.numericUpDownServicePortHttpPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownServicePortHttpPort.TabIndex = 17;
            // 
            // comboBoxServicePortNetworkType
            // 
            this.comboBoxServicePortNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServicePortNetworkType.Enabled = false;
            this.comboBoxServicePortNetworkType.FormattingEnabled = true;
            this.comboBoxServicePortNetworkType.Location = new System.Drawing.Point(160, 29);
            this.comboBoxServicePortNetworkType.Name = "comboBoxServicePortNetworkType";
            this.comboBoxServicePortNetworkType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxServicePortNetworkType.TabIndex = 11;
            // 
            // labelFrontNetworkType
            // 
            this.labelFrontNetworkType.AutoEllipsis = true;
            this.labelFrontNetworkType.Location = new System.Drawing.Point(10, 33);
            this.labelFrontNetworkType.Name = "labelFrontNetworkType";
            this.labelFrontNetworkType.Size = new System.Drawing.Size(150, 13);
            this.labelFrontNetworkType.TabIndex = 14;
            this.labelFrontNetworkType.Text = "Network Type:";
            // 
            // textBoxServicePortDnsServer2
            // 
            this.textBoxServicePortDnsServer2.Enabled = false;
            this.textBoxServicePortDnsServer2.Location = new System.Drawing.Point(160, 169);
            this.textBoxServicePortDnsServer2.Name = "textBoxServicePortDnsServer2";
            this.textBoxServicePortDnsServer2.Size = new System.Drawing.Size(100, 20);
            this.textBoxServicePortDnsServer2.TabIndex = 16;
            // 
            // textBoxServicePortDnsServer1
            // 
            this.textBoxServicePortDnsServer1.Enabled = false;
            this.textBoxServicePortDnsServer1.Location = new System.Drawing.Point(160, 141);
            this.textBoxServicePortDnsServer1.Name = "textBoxServicePortDnsServer1";
            this.textBoxServicePortDnsServer1.Size = new System.Drawing.Size(100, 20);
            this.textBoxServicePortDnsServer1.TabIndex = 15;
            // 
            // textBoxServicePortGateway
            // 
            this.textBoxServicePortGateway.Enabled = false;
            this.textBoxServicePortGateway.Location = new System.Drawing.Point(160, 113);
            this.textBoxServicePortGateway.Name = "textBoxServicePortGateway";
            this.textBoxServicePortGateway.Size = new System.Drawing.Size(100, 20);
            this.textBoxServicePortGateway.TabIndex = 14;
            // 
            // textBoxServicePortSubnetMask
            // 
            this.textBoxServicePortSubnetMask.Enabled = false;
            this.textBoxServicePortSubnetMask.Location = new System.Drawing.Point(160, 85);
            this.textBoxServicePortSubnetMask.Name = "textBoxServicePortSubnetMask";
            this.textBoxServicePortSubnetMask.Size = new System.Drawing.Size(100, 20);
            this.textBoxServicePortSubnetMask.TabIndex = 13;
            // 
            // textBoxServicePortIpAddress
            // 
            this.textBoxServicePortIpAddress.Enabled = false;
            this.textBoxServicePortIpAddress.Location = new System.Drawing.Point(160, 57);
            this.textBoxServicePortIpAddress.Name = "textBoxServicePortIpAddress";
            this.textBoxServicePortIpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxServicePortIpAddress.TabIndex = 12;
            // 
            // labelFrontHttpPort
            // 
            this.labelFrontHttpPort.AutoEllipsis = true;
            this.labelFrontHttpPort.Location = new System.Drawing.Point(10, 201);
            this.labelFrontHttpPort.Name = "labelFrontHttpPort";
            this.labelFrontHttpPort.Size = new System.Drawing.Size(150, 13);
            this.labelFrontHttpPort.TabIndex = 5;
            this.labelFrontHttpPort.Text = "HTTP Port:";
            // 
            // labelFrontDnsServer2
            // 
            this.labelFrontDnsServer2.AutoEllipsis = true;
            this.labelFrontDnsServer2.Location = new System.Drawing.Point(10, 173);
            this.labelFrontDnsServer2.Name = "labelFrontDnsServer2";
            this.labelFrontDnsServer2.Size = new System.Drawing.Size(150, 13);
            this.labelFrontDnsServer2.TabIndex = 4;
            this.labelFrontDnsServer2.Text = "DNS Server 2:";
            // 
            // labelFrontDnsServer1
            // 
            this.labelFrontDnsServer1.AutoEllipsis = true;
            this.labelFrontDnsServer1.Location = new System.Drawing.Point(10, 145);
            this.labelFrontDnsServer1.Name = "labelFrontDnsServer1";
            this.labelFrontDnsServer1.Size = new System.Drawing.Size(150, 13);
            this.labelFrontDnsServer1.TabIndex = 3;
            this.labelFrontDnsServer1.Text = "DNS Server 1:";
            // 
            // labelFrontGateway
            // 
            this.labelFrontGateway.AutoEllipsis = true;
            this.labelFrontGateway.Location = new System.Drawing.Point(10, 117);
            this.labelFrontGateway.Name = "labelFrontGateway";
            this.labelFrontGateway.Size = new System.Drawing.Size(150, 13);
            this.labelFrontGateway.TabIndex = 2;
            this.labelFrontGateway.Text = "Gateway:";
            // 
            // labelFrontSubnetMask
            // 
            this.labelFrontSubnetMask.AutoEllipsis = true;
            this.labelFrontSubnetMask.Location = new System.Drawing.Point(10, 89);
            this.labelFrontSubnetMask.Name = "labelFrontSubnetMask";
            this.labelFrontSubnetMask.Size = new System.Drawing.Size(150, 13);
            this.labelFrontSubnetMask.TabIndex = 1;
            this.labelFrontSubnetMask.Text = "Subnet Mask:";
            // 
            // labelFrontIpAddress
            // 
            this.labelFrontIpAddress.AutoEllipsis = true;
            this.labelFrontIpAddress.Location = new System.Drawing.Point(10, 61);
            this.labelFrontIpAddress.Name = "labelFrontIpAddress";
            this.labelFrontIpAddress.Size = new System.Drawing.Size(150, 13);
            this.labelFrontIpAddress.TabIndex = 0;
            this.labelFrontIpAddress.Text = "IP Address:";
            // 
            // buttonWirelessSettings
            // 
            this.buttonWirelessSettings.Location = new System.Drawing.Point(464, 363);
            this.buttonWirelessSettings.Name = "buttonWirelessSettings";
            this.buttonWirelessSettings.Size = new System.Drawing.Size(117, 23);
            this.buttonWirelessSettings.TabIndex = 12;
            this.buttonWirelessSettings.Text = "Wireless...";
            this.buttonWirelessSettings.UseVisualStyleBackColor = true;
            this.buttonWirelessSettings.Click += new System.EventHandler(this.buttonNetworkSettings_Click);
            // 
            // buttonReload
            // 
            this.buttonReload.Location = new System.Drawing.Point(481, 550);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(75, 23);
            this.buttonReload.TabIndex = 13;
            this.buttonReload.Text = "Reload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // Mv3PlusDeviceConfigurationNetworkUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.buttonReload);
            this.Controls.Add(this.buttonWirelessSettings);
            this.Controls.Add(this.groupBoxServicePort);
            this.Controls.Add(this.groupBoxAlarmServer);
            this.Controls.Add(this.groupBoxLan);
            this.Name = "Mv3PlusDeviceConfigurationNetworkUi";
            this.Size = new System.Drawing.Size(607, 576);
            this.groupBoxAlarmServer.ResumeLayout(false);
            this.groupBoxAlarmServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmServerPort)).EndInit();
            this.groupBoxLan.ResumeLayout(false);
            this.groupBoxLan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxServicePort.ResumeLayout(false);
            this.groupBoxServicePort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownServicePortHttpPort)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAlarmServer;
        private System.Windows.Forms.Label labelAlarmServerPort;
        private System.Windows.Forms.Label labelAlarmServerPollingTime;
        private System.Windows.Forms.TextBox textBoxAlarmServerIp;
        private System.Windows.Forms.Label labelAlarmServerIp;
        private System.Windows.Forms.GroupBox groupBoxLan;
        private System.Windows.Forms.NumericUpDown numericUpDownHttpPort;
        private System.Windows.Forms.ComboBox comboBoxNetworkType;
        private System.Windows.Forms.Label labelRearNetworkType;
        private System.Windows.Forms.TextBox textBoxDnsServer2;
        private System.Windows.Forms.TextBox textBoxDnsServer1;
        private System.Windows.Forms.TextBox textBoxGateway;
        private System.Windows.Forms.TextBox textBoxSubnetMask;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.Label labelRearHttpPort;
        private System.Windows.Forms.Label labelRearDnsServer2;
        private System.Windows.Forms.Label labelRearDnsServer1;
        private System.Windows.Forms.Label labelRearGateway;
        private System.Windows.Forms.Label labelRearSubnetMask;
        private System.Windows.Forms.Label labelRearIpAddress;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.GroupBox groupBoxServicePort;
        private System.Windows.Forms.NumericUpDown numericUpDownServicePortHttpPort;
        private System.Windows.Forms.ComboBox comboBoxServicePortNetworkType;
        private System.Windows.Forms.Label labelFrontNetworkType;
        private System.Windows.Forms.TextBox textBoxServicePortDnsServer2;
        private System.Windows.Forms.TextBox textBoxServicePortDnsServer1;
        private System.Windows.Forms.TextBox textBoxServicePortGateway;
        private System.Windows.Forms.TextBox textBoxServicePortSubnetMask;
        private System.Windows.Forms.TextBox textBoxServicePortIpAddress;
        private System.Windows.Forms.Label labelFrontHttpPort;
        private System.Windows.Forms.Label labelFrontDnsServer2;
        private System.Windows.Forms.Label labelFrontDnsServer1;
        private System.Windows.Forms.Label labelFrontGateway;
        private System.Windows.Forms.Label labelFrontSubnetMask;
        private System.Windows.Forms.Label labelFrontIpAddress;
        private System.Windows.Forms.NumericUpDown numericUpDownAlarmServerPort;
        private System.Windows.Forms.Button buttonWirelessSettings;
        private System.Windows.Forms.TextBox textBoxPollingTime;
        private System.Windows.Forms.RadioButton radioButtonRearEthernet;
        private System.Windows.Forms.RadioButton radioButtonWireless;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonReload;
    }
}
