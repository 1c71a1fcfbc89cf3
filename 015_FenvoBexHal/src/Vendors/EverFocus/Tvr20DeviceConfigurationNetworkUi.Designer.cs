namespace FenvoBex.Hal.Vendors.EverFocus
{
    partial class Tvr20DeviceConfigurationNetworkUi
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDdns = new System.Windows.Forms.GroupBox();
            this.textBoxddnsPassword = new System.Windows.Forms.TextBox();
            this.labelddnsPassword = new System.Windows.Forms.Label();
            this.labelddnsUsername = new System.Windows.Forms.Label();
            this.labelddnsHostname = new System.Windows.Forms.Label();
            this.textBoxddnsUsername = new System.Windows.Forms.TextBox();
            this.textBoxddnsHostname = new System.Windows.Forms.TextBox();
            this.textBoxddnsDvrName = new System.Windows.Forms.TextBox();
            this.labelddnsDvrName = new System.Windows.Forms.Label();
            this.comboBoxDdnsService = new System.Windows.Forms.ComboBox();
            this.labelDdnsService = new System.Windows.Forms.Label();
            this.groupBoxLan = new System.Windows.Forms.GroupBox();
            this.numericUpDownHttpPort = new System.Windows.Forms.NumericUpDown();
            this.comboBoxNetworkType = new System.Windows.Forms.ComboBox();
            this.labelNetworkType = new System.Windows.Forms.Label();
            this.comboBoxBandwidthLimit = new System.Windows.Forms.ComboBox();
            this.labelBandwidthLimit = new System.Windows.Forms.Label();
            this.textBoxDnsServer2 = new System.Windows.Forms.TextBox();
            this.textBoxDnsServer1 = new System.Windows.Forms.TextBox();
            this.textBoxGateway = new System.Windows.Forms.TextBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelHttpPort = new System.Windows.Forms.Label();
            this.labelDnsServer2 = new System.Windows.Forms.Label();
            this.labelDnsServer1 = new System.Windows.Forms.Label();
            this.labelGateway = new System.Windows.Forms.Label();
            this.labelSubnetMask = new System.Windows.Forms.Label();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxDdns.SuspendLayout();
            this.groupBoxLan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDdns
            // 
            this.groupBoxDdns.Controls.Add(this.textBoxddnsPassword);
            this.groupBoxDdns.Controls.Add(this.labelddnsPassword);
            this.groupBoxDdns.Controls.Add(this.labelddnsUsername);
            this.groupBoxDdns.Controls.Add(this.labelddnsHostname);
            this.groupBoxDdns.Controls.Add(this.textBoxddnsUsername);
            this.groupBoxDdns.Controls.Add(this.textBoxddnsHostname);
            this.groupBoxDdns.Controls.Add(this.textBoxddnsDvrName);
            this.groupBoxDdns.Controls.Add(this.labelddnsDvrName);
            this.groupBoxDdns.Controls.Add(this.comboBoxDdnsService);
            this.groupBoxDdns.Controls.Add(this.labelDdnsService);
            this.groupBoxDdns.Location = new System.Drawing.Point(111, 334);
            this.groupBoxDdns.Name = "groupBoxDdns";
            this.groupBoxDdns.Size = new System.Drawing.Size(351, 188);
            this.groupBoxDdns.TabIndex = 2;
            this.groupBoxDdns.TabStop = false;
            this.groupBoxDdns.Text = "DDNS";
            // 
            // textBoxddnsPassword
            // 
            this.textBoxddnsPassword.Location = new System.Drawing.Point(204, 127);
            this.textBoxddnsPassword.Name = "textBoxddnsPassword";
            this.textBoxddnsPassword.PasswordChar = '*';
            this.textBoxddnsPassword.Size = new System.Drawing.Size(100, 20);
            this.textBoxddnsPassword.TabIndex = 4;
            // 
            // labelddnsPassword
            // 
            this.labelddnsPassword.AutoEllipsis = true;
            this.labelddnsPassword.Location = new System.Drawing.Point(37, 131);
            this.labelddnsPassword.Name = "labelddnsPassword";
            this.labelddnsPassword.Size = new System.Drawing.Size(111, 13);
            this.labelddnsPassword.TabIndex = 8;
            this.labelddnsPassword.Text = "Password:";
            // 
            // labelddnsUsername
            // 
            this.labelddnsUsername.AutoEllipsis = true;
            this.labelddnsUsername.Location = new System.Drawing.Point(37, 105);
            this.labelddnsUsername.Name = "labelddnsUsername";
            this.labelddnsUsername.Size = new System.Drawing.Size(111, 13);
            this.labelddnsUsername.TabIndex = 7;
            this.labelddnsUsername.Text = "Username:";
            // 
            // labelddnsHostname
            // 
            this.labelddnsHostname.AutoEllipsis = true;
            this.labelddnsHostname.Location = new System.Drawing.Point(37, 79);
            this.labelddnsHostname.Name = "labelddnsHostname";
            this.labelddnsHostname.Size = new System.Drawing.Size(111, 13);
            this.labelddnsHostname.TabIndex = 6;
            this.labelddnsHostname.Text = "Host Name:";
            // 
            // textBoxddnsUsername
            // 
            this.textBoxddnsUsername.Location = new System.Drawing.Point(204, 101);
            this.textBoxddnsUsername.Name = "textBoxddnsUsername";
            this.textBoxddnsUsername.Size = new System.Drawing.Size(100, 20);
            this.textBoxddnsUsername.TabIndex = 3;
            // 
            // textBoxddnsHostname
            // 
            this.textBoxddnsHostname.Location = new System.Drawing.Point(204, 75);
            this.textBoxddnsHostname.Name = "textBoxddnsHostname";
            this.textBoxddnsHostname.Size = new System.Drawing.Size(100, 20);
            this.textBoxddnsHostname.TabIndex = 2;
            // 
            // textBoxddnsDvrName
            // 
            this.textBoxddnsDvrName.Location = new System.Drawing.Point(204, 49);
            this.textBoxddnsDvrName.Name = "textBoxddnsDvrName";
            this.textBoxddnsDvrName.Size = new System.Drawing.Size(100, 20);
            this.textBoxddnsDvrName.TabIndex = 1;
            // 
            // labelddnsDvrName
            // 
            this.labelddnsDvrName.AutoEllipsis = true;
            this.labelddnsDvrName.Location = new System.Drawing.Point(37, 53);
            this.labelddnsDvrName.Name = "labelddnsDvrName";
            this.labelddnsDvrName.Size = new System.Drawing.Size(111, 13);
            this.labelddnsDvrName.TabIndex = 2;
            this.labelddnsDvrName.Text = "DVR Name:";
            // 
            // comboBoxDdnsService
            // 
            this.comboBoxDdnsService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDdnsService.FormattingEnabled = true;
            this.comboBoxDdnsService.Location = new System.Drawing.Point(204, 23);
            this.comboBoxDdnsService.Name = "comboBoxDdnsService";
            this.comboBoxDdnsService.Size = new System.Drawing.Size(100, 21);
            this.comboBoxDdnsService.TabIndex = 0;
            this.comboBoxDdnsService.SelectedIndexChanged += new System.EventHandler(this.comboBoxDdnsService_SelectedIndexChanged);
            // 
            // labelDdnsService
            // 
            this.labelDdnsService.AutoEllipsis = true;
            this.labelDdnsService.Location = new System.Drawing.Point(37, 27);
            this.labelDdnsService.Name = "labelDdnsService";
            this.labelDdnsService.Size = new System.Drawing.Size(111, 13);
            this.labelDdnsService.TabIndex = 0;
            this.labelDdnsService.Text = "DDNS Service:";
            // 
            // groupBoxLan
            // 
            this.groupBoxLan.Controls.Add(this.numericUpDownHttpPort);
            this.groupBoxLan.Controls.Add(this.comboBoxNetworkType);
            this.groupBoxLan.Controls.Add(this.labelNetworkType);
            this.groupBoxLan.Controls.Add(this.comboBoxBandwidthLimit);
            this.groupBoxLan.Controls.Add(this.labelBandwidthLimit);
            this.groupBoxLan.Controls.Add(this.textBoxDnsServer2);
            this.groupBoxLan.Controls.Add(this.textBoxDnsServer1);
            this.groupBoxLan.Controls.Add(this.textBoxGateway);
            this.groupBoxLan.Controls.Add(this.textBoxSubnetMask);
            this.groupBoxLan.Controls.Add(this.textBoxIpAddress);
            this.groupBoxLan.Controls.Add(this.labelHttpPort);
            this.groupBoxLan.Controls.Add(this.labelDnsServer2);
            this.groupBoxLan.Controls.Add(this.labelDnsServer1);
            this.groupBoxLan.Controls.Add(this.labelGateway);
            this.groupBoxLan.Controls.Add(this.labelSubnetMask);
            this.groupBoxLan.Controls.Add(this.labelIpAddress);
            this.groupBoxLan.Location = new System.Drawing.Point(111, 41);
            this.groupBoxLan.Name = "groupBoxLan";
            this.groupBoxLan.Size = new System.Drawing.Size(351, 275);
            this.groupBoxLan.TabIndex = 3;
            this.groupBoxLan.TabStop = false;
            this.groupBoxLan.Text = "LAN";
            // 
            // numericUpDownHttpPort
            // 
            this.numericUpDownHttpPort.Location = new System.Drawing.Point(204, 197);
            this.numericUpDownHttpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownHttpPort.Name = "numericUpDownHttpPort";
            this.numericUpDownHttpPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownHttpPort.TabIndex = 6;
            // 
            // comboBoxNetworkType
            // 
            this.comboBoxNetworkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNetworkType.FormattingEnabled = true;
            this.comboBoxNetworkType.Location = new System.Drawing.Point(204, 29);
            this.comboBoxNetworkType.Name = "comboBoxNetworkType";
            this.comboBoxNetworkType.Size = new System.Drawing.Size(100, 21);
            this.comboBoxNetworkType.TabIndex = 0;
            // 
            // labelNetworkType
            // 
            this.labelNetworkType.AutoEllipsis = true;
            this.labelNetworkType.Location = new System.Drawing.Point(37, 33);
            this.labelNetworkType.Name = "labelNetworkType";
            this.labelNetworkType.Size = new System.Drawing.Size(161, 13);
            this.labelNetworkType.TabIndex = 14;
            this.labelNetworkType.Text = "Network Type:";
            // 
            // comboBoxBandwidthLimit
            // 
            this.comboBoxBandwidthLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBandwidthLimit.FormattingEnabled = true;
            this.comboBoxBandwidthLimit.Location = new System.Drawing.Point(204, 225);
            this.comboBoxBandwidthLimit.Name = "comboBoxBandwidthLimit";
            this.comboBoxBandwidthLimit.Size = new System.Drawing.Size(100, 21);
            this.comboBoxBandwidthLimit.TabIndex = 7;
            // 
            // labelBandwidthLimit
            // 
            this.labelBandwidthLimit.AutoEllipsis = true;
            this.labelBandwidthLimit.Location = new System.Drawing.Point(37, 229);
            this.labelBandwidthLimit.Name = "labelBandwidthLimit";
            this.labelBandwidthLimit.Size = new System.Drawing.Size(161, 13);
            this.labelBandwidthLimit.TabIndex = 12;
            this.labelBandwidthLimit.Text = "Bandwidth Limit:";
            // 
            // textBoxDnsServer2
            // 
            this.textBoxDnsServer2.Location = new System.Drawing.Point(204, 169);
            this.textBoxDnsServer2.Name = "textBoxDnsServer2";
            this.textBoxDnsServer2.Size = new System.Drawing.Size(100, 20);
            this.textBoxDnsServer2.TabIndex = 5;
            // 
            // textBoxDnsServer1
            // 
            this.textBoxDnsServer1.Location = new System.Drawing.Point(204, 141);
            this.textBoxDnsServer1.Name = "textBoxDnsServer1";
            this.textBoxDnsServer1.Size = new System.Drawing.Size(100, 20);
            this.textBoxDnsServer1.TabIndex = 4;
            // 
            // textBoxGateway
            // 
            this.textBoxGateway.Location = new System.Drawing.Point(204, 113);
            this.textBoxGateway.Name = "textBoxGateway";
            this.textBoxGateway.Size = new System.Drawing.Size(100, 20);
            this.textBoxGateway.TabIndex = 3;
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Location = new System.Drawing.Point(204, 85);
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(100, 20);
            this.textBoxSubnetMask.TabIndex = 2;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(204, 57);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxIpAddress.TabIndex = 1;
            // 
            // labelHttpPort
            // 
            this.labelHttpPort.AutoEllipsis = true;
            this.labelHttpPort.Location = new System.Drawing.Point(37, 201);
            this.labelHttpPort.Name = "labelHttpPort";
            this.labelHttpPort.Size = new System.Drawing.Size(161, 13);
            this.labelHttpPort.TabIndex = 5;
            this.labelHttpPort.Text = "HTTP Port:";
            // 
            // labelDnsServer2
            // 
            this.labelDnsServer2.AutoEllipsis = true;
            this.labelDnsServer2.Location = new System.Drawing.Point(37, 173);
            this.labelDnsServer2.Name = "labelDnsServer2";
            this.labelDnsServer2.Size = new System.Drawing.Size(161, 13);
            this.labelDnsServer2.TabIndex = 4;
            this.labelDnsServer2.Text = "DNS Server 2:";
            // 
            // labelDnsServer1
            // 
            this.labelDnsServer1.AutoEllipsis = true;
            this.labelDnsServer1.Location = new System.Drawing.Point(37, 145);
            this.labelDnsServer1.Name = "labelDnsServer1";
            this.labelDnsServer1.Size = new System.Drawing.Size(161, 13);
            this.labelDnsServer1.TabIndex = 3;
            this.labelDnsServer1.Text = "DNS Server 1:";
            // 
            // labelGateway
            // 
            this.labelGateway.AutoEllipsis = true;
            this.labelGateway.Location = new System.Drawing.Point(37, 117);
            this.labelGateway.Name = "labelGateway";
            this.labelGateway.Size = new System.Drawing.Size(161, 13);
            this.labelGateway.TabIndex = 2;
            this.labelGateway.Text = "Gateway:";
            // 
            // labelSubnetMask
            // 
            this.labelSubnetMask.AutoEllipsis = true;
            this.labelSubnetMask.Location = new System.Drawing.Point(37, 89);
            this.labelSubnetMask.Name = "labelSubnetMask";
            this.labelSubnetMask.Size = new System.Drawing.Size(161, 13);
            this.labelSubnetMask.TabIndex = 1;
            this.labelSubnetMask.Text = "Subnet Mask:";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoEllipsis = true;
            this.labelIpAddress.Location = new System.Drawing.Point(37, 61);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(161, 13);
            this.labelIpAddress.TabIndex = 0;
            this.labelIpAddress.Text = "IP Address:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvr20DeviceConfigurationNetworkUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLan);
            this.Controls.Add(this.groupBoxDdns);
            this.Name = "Tvr20DeviceConfigurationNetworkUi";
            this.Size = new System.Drawing.Size(587, 603);
            this.groupBoxDdns.ResumeLayout(false);
            this.groupBoxDdns.PerformLayout();
            this.groupBoxLan.ResumeLayout(false);
            this.groupBoxLan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHttpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDdns;
        private System.Windows.Forms.GroupBox groupBoxLan;
        private System.Windows.Forms.Label labelHttpPort;
        private System.Windows.Forms.Label labelDnsServer2;
        private System.Windows.Forms.Label labelDnsServer1;
        private System.Windows.Forms.Label labelGateway;
        private System.Windows.Forms.Label labelSubnetMask;
        private System.Windows.Forms.Label labelIpAddress;
        private System.Windows.Forms.TextBox textBoxDnsServer2;
        private System.Windows.Forms.TextBox textBoxDnsServer1;
        private System.Windows.Forms.TextBox textBoxGateway;
        private System.Windows.Forms.TextBox textBoxSubnetMask;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.ComboBox comboBoxBandwidthLimit;
        private System.Windows.Forms.Label labelBandwidthLimit;
        private System.Windows.Forms.ComboBox comboBoxNetworkType;
        private System.Windows.Forms.Label labelNetworkType;
        private System.Windows.Forms.ComboBox comboBoxDdnsService;
        private System.Windows.Forms.Label labelDdnsService;
        private System.Windows.Forms.TextBox textBoxddnsPassword;
        private System.Windows.Forms.Label labelddnsPassword;
        private System.Windows.Forms.Label labelddnsUsername;
        private System.Windows.Forms.Label labelddnsHostname;
        private System.Windows.Forms.TextBox textBoxddnsUsername;
        private System.Windows.Forms.TextBox textBoxddnsHostname;
        private System.Windows.Forms.TextBox textBoxddnsDvrName;
        private System.Windows.Forms.Label labelddnsDvrName;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.NumericUpDown numericUpDownHttpPort;
    }
}
