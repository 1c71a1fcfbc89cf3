namespace FenvoBex.Hal.Vendors.DynaColor
{
    partial class Tvr30DeviceNetwork
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDdns = new System.Windows.Forms.GroupBox();
            this.numericUpDownDdnsPort = new System.Windows.Forms.NumericUpDown();
            this.labelHostDomainName = new System.Windows.Forms.Label();
            this.labelValueDdnsHostname = new System.Windows.Forms.Label();
            this.buttonSubmitUpdate = new System.Windows.Forms.Button();
            this.checkBoxEnableDDNS = new System.Windows.Forms.CheckBox();
            this.textBoxHostName = new System.Windows.Forms.TextBox();
            this.labelDdnsPort = new System.Windows.Forms.Label();
            this.labelHostName = new System.Windows.Forms.Label();
            this.labelEnableDdns = new System.Windows.Forms.Label();
            this.labelWarningAsterisk = new System.Windows.Forms.Label();
            this.labelDdnsWarning = new System.Windows.Forms.Label();
            this.groupBoxIpAdvanced = new System.Windows.Forms.GroupBox();
            this.numericConnectionPortValue = new System.Windows.Forms.NumericUpDown();
            this.labelConnectionPort = new System.Windows.Forms.Label();
            this.checkBoxUPnP = new System.Windows.Forms.CheckBox();
            this.comboBoxBandwithThrottle = new System.Windows.Forms.ComboBox();
            this.labelBandwidthThrottle = new System.Windows.Forms.Label();
            this.labelUpnp = new System.Windows.Forms.Label();
            this.labelMacAddress1 = new System.Windows.Forms.Label();
            this.labelMacAddress2 = new System.Windows.Forms.Label();
            this.labelValueMacAddress2 = new System.Windows.Forms.Label();
            this.labelValueMacAddress1 = new System.Windows.Forms.Label();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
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
            this.groupBoxNetworkTimeSync = new System.Windows.Forms.GroupBox();
            this.checkBoxEnableNtp = new System.Windows.Forms.CheckBox();
            this.labelEnableNtp = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.textBoxNtpServer = new System.Windows.Forms.TextBox();
            this.labelTimeServer = new System.Windows.Forms.Label();
            this.labelMessageWarningAsterisk = new System.Windows.Forms.Label();
            this.groupBoxDdns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).BeginInit();
            this.groupBoxIpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericConnectionPortValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxNetwork.SuspendLayout();
            this.groupBoxNetworkTimeSync.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDdns
            // 
            this.groupBoxDdns.Controls.Add(this.numericUpDownDdnsPort);
            this.groupBoxDdns.Controls.Add(this.labelHostDomainName);
            this.groupBoxDdns.Controls.Add(this.labelValueDdnsHostname);
            this.groupBoxDdns.Controls.Add(this.buttonSubmitUpdate);
            this.groupBoxDdns.Controls.Add(this.checkBoxEnableDDNS);
            this.groupBoxDdns.Controls.Add(this.textBoxHostName);
            this.groupBoxDdns.Controls.Add(this.labelDdnsPort);
            this.groupBoxDdns.Controls.Add(this.labelHostName);
            this.groupBoxDdns.Controls.Add(this.labelEnableDdns);
            this.groupBoxDdns.Controls.Add(this.labelWarningAsterisk);
            this.groupBoxDdns.Location = new System.Drawing.Point(393, 30);
            this.groupBoxDdns.Name = "groupBoxDdns";
            this.groupBoxDdns.Size = new System.Drawing.Size(285, 256);
            this.groupBoxDdns.TabIndex = 3;
            this.groupBoxDdns.TabStop = false;
            this.groupBoxDdns.Text = "DDNS";
            // 
            // numericUpDownDdnsPort
            // 
            this.numericUpDownDdnsPort.Location = new System.Drawing.Point(127, 90);
            this.numericUpDownDdnsPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDdnsPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDdnsPort.Name = "numericUpDownDdnsPort";
            this.numericUpDownDdnsPort.Size = new System.Drawing.Size(92, 20);
            this.numericUpDownDdnsPort.TabIndex = 62;
            this.numericUpDownDdnsPort.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelHostDomainName
            // 
            this.labelHostDomainName.AutoEllipsis = true;
            this.labelHostDomainName.Location = new System.Drawing.Point(25, 131);
            this.labelHostDomainName.Name = "labelHostDomainName";
            this.labelHostDomainName.Size = new System.Drawing.Size(96, 13);
            this.labelHostDomainName.TabIndex = 47;
            this.labelHostDomainName.Text = "Domain Name:";
            // 
            // labelValueDdnsHostname
            // 
            this.labelValueDdnsHostname.AutoEllipsis = true;
            this.labelValueDdnsHostname.AutoSize = true;
            this.labelValueDdnsHostname.Location = new System.Drawing.Point(127, 131);
            this.labelValueDdnsHostname.Name = "labelValueDdnsHostname";
            this.labelValueDdnsHostname.Size = new System.Drawing.Size(101, 13);
            this.labelValueDdnsHostname.TabIndex = 46;
            this.labelValueDdnsHostname.Text = "<DDNS Hostname>";
            // 
            // buttonSubmitUpdate
            // 
            this.buttonSubmitUpdate.AutoSize = true;
            this.buttonSubmitUpdate.Location = new System.Drawing.Point(127, 159);
            this.buttonSubmitUpdate.Name = "buttonSubmitUpdate";
            this.buttonSubmitUpdate.Size = new System.Drawing.Size(101, 23);
            this.buttonSubmitUpdate.TabIndex = 45;
            this.buttonSubmitUpdate.Text = "Update";
            this.buttonSubmitUpdate.UseVisualStyleBackColor = true;
            this.buttonSubmitUpdate.Click += new System.EventHandler(this.buttonSubmitUpdate_Click);
            // 
            // checkBoxEnableDDNS
            // 
            this.checkBoxEnableDDNS.AutoSize = true;
            this.checkBoxEnableDDNS.Location = new System.Drawing.Point(127, 29);
            this.checkBoxEnableDDNS.Name = "checkBoxEnableDDNS";
            this.checkBoxEnableDDNS.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableDDNS.TabIndex = 44;
            this.checkBoxEnableDDNS.UseVisualStyleBackColor = true;
            // 
            // textBoxHostName
            // 
            this.textBoxHostName.Location = new System.Drawing.Point(127, 58);
            this.textBoxHostName.MaxLength = 15;
            this.textBoxHostName.Name = "textBoxHostName";
            this.textBoxHostName.Size = new System.Drawing.Size(129, 20);
            this.textBoxHostName.TabIndex = 1;
            this.textBoxHostName.TextChanged += new System.EventHandler(this.hostNameTextBox_TextChanged);
            this.textBoxHostName.Leave += new System.EventHandler(this.hostNameTextBox_Leave);
            // 
            // labelDdnsPort
            // 
            this.labelDdnsPort.AutoEllipsis = true;
            this.labelDdnsPort.Location = new System.Drawing.Point(25, 97);
            this.labelDdnsPort.Name = "labelDdnsPort";
            this.labelDdnsPort.Size = new System.Drawing.Size(96, 13);
            this.labelDdnsPort.TabIndex = 22;
            this.labelDdnsPort.Text = "Port:";
            // 
            // labelHostName
            // 
            this.labelHostName.AutoEllipsis = true;
            this.labelHostName.Location = new System.Drawing.Point(25, 62);
            this.labelHostName.Name = "labelHostName";
            this.labelHostName.Size = new System.Drawing.Size(96, 13);
            this.labelHostName.TabIndex = 10;
            this.labelHostName.Text = "Host Name:";
            // 
            // labelEnableDdns
            // 
            this.labelEnableDdns.AutoEllipsis = true;
            this.labelEnableDdns.Location = new System.Drawing.Point(25, 30);
            this.labelEnableDdns.Name = "labelEnableDdns";
            this.labelEnableDdns.Size = new System.Drawing.Size(96, 13);
            this.labelEnableDdns.TabIndex = 9;
            this.labelEnableDdns.Text = "Enable DDNS:";
            // 
            // labelWarningAsterisk
            // 
            this.labelWarningAsterisk.AutoEllipsis = true;
            this.labelWarningAsterisk.AutoSize = true;
            this.labelWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelWarningAsterisk.Location = new System.Drawing.Point(17, 25);
            this.labelWarningAsterisk.Name = "labelWarningAsterisk";
            this.labelWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelWarningAsterisk.TabIndex = 61;
            this.labelWarningAsterisk.Text = "*";
            this.labelWarningAsterisk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDdnsWarning
            // 
            this.labelDdnsWarning.AutoEllipsis = true;
            this.labelDdnsWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelDdnsWarning.Location = new System.Drawing.Point(72, 512);
            this.labelDdnsWarning.Name = "labelDdnsWarning";
            this.labelDdnsWarning.Size = new System.Drawing.Size(625, 24);
            this.labelDdnsWarning.TabIndex = 57;
            this.labelDdnsWarning.Text = "Enabling DDNS may result in a longer wait time when setting the device configurat" +
                "ion.";
            this.labelDdnsWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxIpAdvanced
            // 
            this.groupBoxIpAdvanced.Controls.Add(this.numericConnectionPortValue);
            this.groupBoxIpAdvanced.Controls.Add(this.labelConnectionPort);
            this.groupBoxIpAdvanced.Controls.Add(this.checkBoxUPnP);
            this.groupBoxIpAdvanced.Controls.Add(this.comboBoxBandwithThrottle);
            this.groupBoxIpAdvanced.Controls.Add(this.labelBandwidthThrottle);
            this.groupBoxIpAdvanced.Controls.Add(this.labelUpnp);
            this.groupBoxIpAdvanced.Controls.Add(this.labelMacAddress1);
            this.groupBoxIpAdvanced.Controls.Add(this.labelMacAddress2);
            this.groupBoxIpAdvanced.Controls.Add(this.labelValueMacAddress2);
            this.groupBoxIpAdvanced.Controls.Add(this.labelValueMacAddress1);
            this.groupBoxIpAdvanced.Location = new System.Drawing.Point(52, 316);
            this.groupBoxIpAdvanced.Name = "groupBoxIpAdvanced";
            this.groupBoxIpAdvanced.Size = new System.Drawing.Size(303, 193);
            this.groupBoxIpAdvanced.TabIndex = 2;
            this.groupBoxIpAdvanced.TabStop = false;
            this.groupBoxIpAdvanced.Text = "Advanced";
            // 
            // numericConnectionPortValue
            // 
            this.numericConnectionPortValue.Enabled = false;
            this.numericConnectionPortValue.Location = new System.Drawing.Point(164, 89);
            this.numericConnectionPortValue.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericConnectionPortValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericConnectionPortValue.Name = "numericConnectionPortValue";
            this.numericConnectionPortValue.Size = new System.Drawing.Size(92, 20);
            this.numericConnectionPortValue.TabIndex = 42;
            this.numericConnectionPortValue.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelConnectionPort
            // 
            this.labelConnectionPort.AutoEllipsis = true;
            this.labelConnectionPort.Location = new System.Drawing.Point(25, 93);
            this.labelConnectionPort.Name = "labelConnectionPort";
            this.labelConnectionPort.Size = new System.Drawing.Size(130, 13);
            this.labelConnectionPort.TabIndex = 41;
            this.labelConnectionPort.Text = "Connection Port:";
            // 
            // checkBoxUPnP
            // 
            this.checkBoxUPnP.AutoSize = true;
            this.checkBoxUPnP.Location = new System.Drawing.Point(164, 58);
            this.checkBoxUPnP.Name = "checkBoxUPnP";
            this.checkBoxUPnP.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUPnP.TabIndex = 10;
            this.checkBoxUPnP.UseVisualStyleBackColor = true;
            // 
            // comboBoxBandwithThrottle
            // 
            this.comboBoxBandwithThrottle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBandwithThrottle.FormattingEnabled = true;
            this.comboBoxBandwithThrottle.Location = new System.Drawing.Point(164, 21);
            this.comboBoxBandwithThrottle.Name = "comboBoxBandwithThrottle";
            this.comboBoxBandwithThrottle.Size = new System.Drawing.Size(92, 21);
            this.comboBoxBandwithThrottle.TabIndex = 0;
            // 
            // labelBandwidthThrottle
            // 
            this.labelBandwidthThrottle.AutoEllipsis = true;
            this.labelBandwidthThrottle.Location = new System.Drawing.Point(25, 25);
            this.labelBandwidthThrottle.Name = "labelBandwidthThrottle";
            this.labelBandwidthThrottle.Size = new System.Drawing.Size(133, 13);
            this.labelBandwidthThrottle.TabIndex = 9;
            this.labelBandwidthThrottle.Text = "Bandwidth Throttle:";
            // 
            // labelUpnp
            // 
            this.labelUpnp.AutoEllipsis = true;
            this.labelUpnp.Location = new System.Drawing.Point(25, 59);
            this.labelUpnp.Name = "labelUpnp";
            this.labelUpnp.Size = new System.Drawing.Size(133, 13);
            this.labelUpnp.TabIndex = 9;
            this.labelUpnp.Text = "UPnP:";
            // 
            // labelMacAddress1
            // 
            this.labelMacAddress1.AutoEllipsis = true;
            this.labelMacAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMacAddress1.Location = new System.Drawing.Point(25, 130);
            this.labelMacAddress1.Name = "labelMacAddress1";
            this.labelMacAddress1.Size = new System.Drawing.Size(119, 13);
            this.labelMacAddress1.TabIndex = 36;
            this.labelMacAddress1.Text = "MAC Address 1:";
            // 
            // labelMacAddress2
            // 
            this.labelMacAddress2.AutoEllipsis = true;
            this.labelMacAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMacAddress2.Location = new System.Drawing.Point(25, 165);
            this.labelMacAddress2.Name = "labelMacAddress2";
            this.labelMacAddress2.Size = new System.Drawing.Size(119, 13);
            this.labelMacAddress2.TabIndex = 37;
            this.labelMacAddress2.Text = "MAC Address 2:";
            // 
            // labelValueMacAddress2
            // 
            this.labelValueMacAddress2.AutoSize = true;
            this.labelValueMacAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValueMacAddress2.Location = new System.Drawing.Point(164, 165);
            this.labelValueMacAddress2.Name = "labelValueMacAddress2";
            this.labelValueMacAddress2.Size = new System.Drawing.Size(92, 13);
            this.labelValueMacAddress2.TabIndex = 40;
            this.labelValueMacAddress2.Text = "<MAC Address 2>";
            // 
            // labelValueMacAddress1
            // 
            this.labelValueMacAddress1.AutoSize = true;
            this.labelValueMacAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValueMacAddress1.Location = new System.Drawing.Point(164, 130);
            this.labelValueMacAddress1.Name = "labelValueMacAddress1";
            this.labelValueMacAddress1.Size = new System.Drawing.Size(92, 13);
            this.labelValueMacAddress1.TabIndex = 39;
            this.labelValueMacAddress1.Text = "<MAC Address 1>";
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
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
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
            this.groupBoxNetwork.Enabled = false;
            this.groupBoxNetwork.Location = new System.Drawing.Point(52, 30);
            this.groupBoxNetwork.Name = "groupBoxNetwork";
            this.groupBoxNetwork.Size = new System.Drawing.Size(303, 256);
            this.groupBoxNetwork.TabIndex = 41;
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
            this.comboBoxEthernetType.Size = new System.Drawing.Size(105, 21);
            this.comboBoxEthernetType.TabIndex = 44;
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
            // groupBoxNetworkTimeSync
            // 
            this.groupBoxNetworkTimeSync.Controls.Add(this.checkBoxEnableNtp);
            this.groupBoxNetworkTimeSync.Controls.Add(this.labelEnableNtp);
            this.groupBoxNetworkTimeSync.Controls.Add(this.buttonUpdate);
            this.groupBoxNetworkTimeSync.Controls.Add(this.textBoxNtpServer);
            this.groupBoxNetworkTimeSync.Controls.Add(this.labelTimeServer);
            this.groupBoxNetworkTimeSync.Location = new System.Drawing.Point(393, 316);
            this.groupBoxNetworkTimeSync.Name = "groupBoxNetworkTimeSync";
            this.groupBoxNetworkTimeSync.Size = new System.Drawing.Size(285, 193);
            this.groupBoxNetworkTimeSync.TabIndex = 42;
            this.groupBoxNetworkTimeSync.TabStop = false;
            this.groupBoxNetworkTimeSync.Text = "Network Time Sync";
            // 
            // checkBoxEnableNtp
            // 
            this.checkBoxEnableNtp.AutoSize = true;
            this.checkBoxEnableNtp.Location = new System.Drawing.Point(132, 28);
            this.checkBoxEnableNtp.Name = "checkBoxEnableNtp";
            this.checkBoxEnableNtp.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnableNtp.TabIndex = 49;
            this.checkBoxEnableNtp.UseVisualStyleBackColor = true;
            // 
            // labelEnableNtp
            // 
            this.labelEnableNtp.AutoEllipsis = true;
            this.labelEnableNtp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEnableNtp.Location = new System.Drawing.Point(20, 29);
            this.labelEnableNtp.Name = "labelEnableNtp";
            this.labelEnableNtp.Size = new System.Drawing.Size(101, 13);
            this.labelEnableNtp.TabIndex = 48;
            this.labelEnableNtp.Text = "Enable NTP:";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.AutoEllipsis = true;
            this.buttonUpdate.Location = new System.Drawing.Point(130, 94);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(105, 23);
            this.buttonUpdate.TabIndex = 47;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // textBoxNtpServer
            // 
            this.textBoxNtpServer.Location = new System.Drawing.Point(130, 58);
            this.textBoxNtpServer.MaxLength = 15;
            this.textBoxNtpServer.Name = "textBoxNtpServer";
            this.textBoxNtpServer.Size = new System.Drawing.Size(129, 20);
            this.textBoxNtpServer.TabIndex = 46;
            // 
            // labelTimeServer
            // 
            this.labelTimeServer.AutoEllipsis = true;
            this.labelTimeServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimeServer.Location = new System.Drawing.Point(20, 62);
            this.labelTimeServer.Name = "labelTimeServer";
            this.labelTimeServer.Size = new System.Drawing.Size(101, 13);
            this.labelTimeServer.TabIndex = 35;
            this.labelTimeServer.Text = "Time Server:";
            // 
            // labelMessageWarningAsterisk
            // 
            this.labelMessageWarningAsterisk.AutoEllipsis = true;
            this.labelMessageWarningAsterisk.AutoSize = true;
            this.labelMessageWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelMessageWarningAsterisk.Location = new System.Drawing.Point(63, 515);
            this.labelMessageWarningAsterisk.Name = "labelMessageWarningAsterisk";
            this.labelMessageWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelMessageWarningAsterisk.TabIndex = 61;
            this.labelMessageWarningAsterisk.Text = "*";
            this.labelMessageWarningAsterisk.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Tvr30DeviceNetwork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelDdnsWarning);
            this.Controls.Add(this.groupBoxNetworkTimeSync);
            this.Controls.Add(this.groupBoxNetwork);
            this.Controls.Add(this.groupBoxIpAdvanced);
            this.Controls.Add(this.groupBoxDdns);
            this.Controls.Add(this.labelMessageWarningAsterisk);
            this.Name = "Tvr30DeviceNetwork";
            this.Size = new System.Drawing.Size(730, 550);
            this.Tag = "Network";
            this.Load += new System.EventHandler(this.NetworkConfigControl_Load);
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDdnsPort)).EndInit();
            this.groupBoxIpAdvanced.ResumeLayout(false);
            this.groupBoxIpAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericConnectionPortValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxNetwork.ResumeLayout(false);
            this.groupBoxNetwork.PerformLayout();
            this.groupBoxNetworkTimeSync.ResumeLayout(false);
            this.groupBoxNetworkTimeSync.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDdns;
        private System.Windows.Forms.Label labelHostName;
        private System.Windows.Forms.Label labelEnableDdns;
        private System.Windows.Forms.Label labelDdnsPort;
        private System.Windows.Forms.GroupBox groupBoxIpAdvanced;
        private System.Windows.Forms.ComboBox comboBoxBandwithThrottle;
        private System.Windows.Forms.Label labelBandwidthThrottle;
        private System.Windows.Forms.Label labelUpnp;
        private System.Windows.Forms.TextBox textBoxHostName;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.Label labelMacAddress2;
        private System.Windows.Forms.Label labelMacAddress1;
        private System.Windows.Forms.Label labelValueMacAddress1;
        private System.Windows.Forms.Label labelValueMacAddress2;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.CheckBox checkBoxUPnP;
        private System.Windows.Forms.CheckBox checkBoxEnableDDNS;
        private System.Windows.Forms.Button buttonSubmitUpdate;
        private System.Windows.Forms.Label labelValueDdnsHostname;
        private System.Windows.Forms.Label labelHostDomainName;
        private System.Windows.Forms.GroupBox groupBoxNetwork;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.TextBox textBoxDnsServer2;
        private System.Windows.Forms.TextBox textBoxDnsServer1;
        private System.Windows.Forms.TextBox textBoxDefaultGateway;
        private System.Windows.Forms.TextBox textBoxSubnetMask;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.ComboBox comboBoxEthernetType;
        private System.Windows.Forms.Label labelEthernetType;
        private System.Windows.Forms.Label labelDnsServer2;
        private System.Windows.Forms.Label labelDnsServer1;
        private System.Windows.Forms.GroupBox groupBoxNetworkTimeSync;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.TextBox textBoxNtpServer;
        private System.Windows.Forms.Label labelTimeServer;
        private System.Windows.Forms.Label labelDdnsWarning;
        private System.Windows.Forms.Label labelConnectionPort;
        private System.Windows.Forms.NumericUpDown numericConnectionPortValue;
        private System.Windows.Forms.CheckBox checkBoxEnableNtp;
        private System.Windows.Forms.Label labelEnableNtp;
        private System.Windows.Forms.Label labelWarningAsterisk;
        private System.Windows.Forms.Label labelMessageWarningAsterisk;
        private System.Windows.Forms.NumericUpDown numericUpDownDdnsPort;
    }
}
