namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDeviceNetworkAdvanced
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HikvisionDeviceNetworkAdvanced));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelNasIpAddress = new System.Windows.Forms.Label();
            this.textBoxNasDirectory = new System.Windows.Forms.TextBox();
            this.labelNasDirectory = new System.Windows.Forms.Label();
            this.textBoxNasIpAddress = new System.Windows.Forms.TextBox();
            this.groupBoxNas = new System.Windows.Forms.GroupBox();
            this.groupBoxIPServerInfo = new System.Windows.Forms.GroupBox();
            this.textBoxPppoeVerifyPassword = new System.Windows.Forms.TextBox();
            this.textBoxPppoePassword = new System.Windows.Forms.TextBox();
            this.textBoxPppoeIpAddress = new System.Windows.Forms.TextBox();
            this.comboBoxEnablePppoe = new System.Windows.Forms.ComboBox();
            this.textBoxIpServerIpAddress = new System.Windows.Forms.TextBox();
            this.textBoxPppoeUser = new System.Windows.Forms.TextBox();
            this.labelPppoeVerifyPassword = new System.Windows.Forms.Label();
            this.labelPppoePassword = new System.Windows.Forms.Label();
            this.labelPppoeIpAddress = new System.Windows.Forms.Label();
            this.labelPppoeUser = new System.Windows.Forms.Label();
            this.labelEnablePppoe = new System.Windows.Forms.Label();
            this.labelIpServerIpAddress = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelEmailSenderName = new System.Windows.Forms.Label();
            this.labelEmailSenderAddress = new System.Windows.Forms.Label();
            this.labelEmailUsername = new System.Windows.Forms.Label();
            this.textBoxEmailUsername = new System.Windows.Forms.TextBox();
            this.labelEmailEnableAuthentication = new System.Windows.Forms.Label();
            this.labelEmailPassword = new System.Windows.Forms.Label();
            this.labelEmailVerifyPassword = new System.Windows.Forms.Label();
            this.textBoxEmailVerifyPassword = new System.Windows.Forms.TextBox();
            this.textBoxEmailPassword = new System.Windows.Forms.TextBox();
            this.textBoxEmailSenderAddress = new System.Windows.Forms.TextBox();
            this.textBoxEmailSenderName = new System.Windows.Forms.TextBox();
            this.labelEmailReceiverNumber = new System.Windows.Forms.Label();
            this.labelEmailReceiverName = new System.Windows.Forms.Label();
            this.labelEmailReceiverEmail = new System.Windows.Forms.Label();
            this.textBoxEmailReceiverEmail = new System.Windows.Forms.TextBox();
            this.textBoxEmailReceiverName = new System.Windows.Forms.TextBox();
            this.labelEmailSmtpServer = new System.Windows.Forms.Label();
            this.textBoxEmailSmtpServer = new System.Windows.Forms.TextBox();
            this.labelEmailAttachSnapshot = new System.Windows.Forms.Label();
            this.checkBoxEmailAttachSnapshot = new System.Windows.Forms.CheckBox();
            this.comboBoxEmailNumberOfSnapshots = new System.Windows.Forms.ComboBox();
            this.labelEmailNumberOfSnapshots = new System.Windows.Forms.Label();
            this.comboBoxEmailEnableAuthentication = new System.Windows.Forms.ComboBox();
            this.comboBoxReceiverNumber = new System.Windows.Forms.ComboBox();
            this.groupBoxEmail = new System.Windows.Forms.GroupBox();
            this.labelRebootWarningAsterisk = new System.Windows.Forms.Label();
            this.labelRebootWarning = new System.Windows.Forms.Label();
            this.groupBoxNas.SuspendLayout();
            this.groupBoxIPServerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxEmail.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.Black;
            this.buttonOk.Location = new System.Drawing.Point(381, 476);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(501, 476);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelNasIpAddress
            // 
            this.labelNasIpAddress.AutoEllipsis = true;
            this.labelNasIpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNasIpAddress.Location = new System.Drawing.Point(14, 22);
            this.labelNasIpAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNasIpAddress.Name = "labelNasIpAddress";
            this.labelNasIpAddress.Size = new System.Drawing.Size(120, 13);
            this.labelNasIpAddress.TabIndex = 71;
            this.labelNasIpAddress.Text = "NAS IP Address:";
            // 
            // textBoxNasDirectory
            // 
            this.textBoxNasDirectory.Location = new System.Drawing.Point(140, 49);
            this.textBoxNasDirectory.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxNasDirectory.MaxLength = 128;
            this.textBoxNasDirectory.Name = "textBoxNasDirectory";
            this.textBoxNasDirectory.Size = new System.Drawing.Size(125, 20);
            this.textBoxNasDirectory.TabIndex = 1;
            this.textBoxNasDirectory.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelNasDirectory
            // 
            this.labelNasDirectory.AutoEllipsis = true;
            this.labelNasDirectory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNasDirectory.Location = new System.Drawing.Point(14, 53);
            this.labelNasDirectory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNasDirectory.Name = "labelNasDirectory";
            this.labelNasDirectory.Size = new System.Drawing.Size(120, 13);
            this.labelNasDirectory.TabIndex = 69;
            this.labelNasDirectory.Text = "NAS Directory:";
            // 
            // textBoxNasIpAddress
            // 
            this.textBoxNasIpAddress.Location = new System.Drawing.Point(140, 18);
            this.textBoxNasIpAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxNasIpAddress.MaxLength = 16;
            this.textBoxNasIpAddress.Name = "textBoxNasIpAddress";
            this.textBoxNasIpAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxNasIpAddress.TabIndex = 0;
            this.textBoxNasIpAddress.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // groupBoxNas
            // 
            this.groupBoxNas.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxNas.Controls.Add(this.labelNasIpAddress);
            this.groupBoxNas.Controls.Add(this.textBoxNasIpAddress);
            this.groupBoxNas.Controls.Add(this.labelNasDirectory);
            this.groupBoxNas.Controls.Add(this.textBoxNasDirectory);
            this.groupBoxNas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNas.Location = new System.Drawing.Point(501, 12);
            this.groupBoxNas.Name = "groupBoxNas";
            this.groupBoxNas.Size = new System.Drawing.Size(298, 88);
            this.groupBoxNas.TabIndex = 1;
            this.groupBoxNas.TabStop = false;
            this.groupBoxNas.Text = "NAS";
            // 
            // groupBoxIPServerInfo
            // 
            this.groupBoxIPServerInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxIPServerInfo.Controls.Add(this.textBoxPppoeVerifyPassword);
            this.groupBoxIPServerInfo.Controls.Add(this.textBoxPppoePassword);
            this.groupBoxIPServerInfo.Controls.Add(this.textBoxPppoeIpAddress);
            this.groupBoxIPServerInfo.Controls.Add(this.comboBoxEnablePppoe);
            this.groupBoxIPServerInfo.Controls.Add(this.textBoxIpServerIpAddress);
            this.groupBoxIPServerInfo.Controls.Add(this.textBoxPppoeUser);
            this.groupBoxIPServerInfo.Controls.Add(this.labelPppoeVerifyPassword);
            this.groupBoxIPServerInfo.Controls.Add(this.labelPppoePassword);
            this.groupBoxIPServerInfo.Controls.Add(this.labelPppoeIpAddress);
            this.groupBoxIPServerInfo.Controls.Add(this.labelPppoeUser);
            this.groupBoxIPServerInfo.Controls.Add(this.labelEnablePppoe);
            this.groupBoxIPServerInfo.Controls.Add(this.labelIpServerIpAddress);
            this.groupBoxIPServerInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxIPServerInfo.Location = new System.Drawing.Point(501, 106);
            this.groupBoxIPServerInfo.Name = "groupBoxIPServerInfo";
            this.groupBoxIPServerInfo.Size = new System.Drawing.Size(298, 290);
            this.groupBoxIPServerInfo.TabIndex = 2;
            this.groupBoxIPServerInfo.TabStop = false;
            this.groupBoxIPServerInfo.Text = "IP Server Configuration Info";
            // 
            // textBoxPppoeVerifyPassword
            // 
            this.textBoxPppoeVerifyPassword.Location = new System.Drawing.Point(140, 230);
            this.textBoxPppoeVerifyPassword.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPppoeVerifyPassword.MaxLength = 32;
            this.textBoxPppoeVerifyPassword.Name = "textBoxPppoeVerifyPassword";
            this.textBoxPppoeVerifyPassword.Size = new System.Drawing.Size(125, 20);
            this.textBoxPppoeVerifyPassword.TabIndex = 5;
            this.textBoxPppoeVerifyPassword.UseSystemPasswordChar = true;
            this.textBoxPppoeVerifyPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxPppoePassword
            // 
            this.textBoxPppoePassword.Location = new System.Drawing.Point(140, 189);
            this.textBoxPppoePassword.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPppoePassword.MaxLength = 32;
            this.textBoxPppoePassword.Name = "textBoxPppoePassword";
            this.textBoxPppoePassword.Size = new System.Drawing.Size(125, 20);
            this.textBoxPppoePassword.TabIndex = 4;
            this.textBoxPppoePassword.UseSystemPasswordChar = true;
            this.textBoxPppoePassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxPppoeIpAddress
            // 
            this.textBoxPppoeIpAddress.Location = new System.Drawing.Point(140, 107);
            this.textBoxPppoeIpAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPppoeIpAddress.MaxLength = 16;
            this.textBoxPppoeIpAddress.Name = "textBoxPppoeIpAddress";
            this.textBoxPppoeIpAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxPppoeIpAddress.TabIndex = 2;
            this.textBoxPppoeIpAddress.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // comboBoxEnablePppoe
            // 
            this.comboBoxEnablePppoe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnablePppoe.FormattingEnabled = true;
            this.comboBoxEnablePppoe.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboBoxEnablePppoe.Location = new System.Drawing.Point(140, 65);
            this.comboBoxEnablePppoe.Name = "comboBoxEnablePppoe";
            this.comboBoxEnablePppoe.Size = new System.Drawing.Size(125, 21);
            this.comboBoxEnablePppoe.TabIndex = 1;
            this.comboBoxEnablePppoe.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnablePppoe_SelectedIndexChanged);
            // 
            // textBoxIpServerIpAddress
            // 
            this.errorProvider.SetIconAlignment(this.textBoxIpServerIpAddress, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.errorProvider.SetIconPadding(this.textBoxIpServerIpAddress, 1);
            this.textBoxIpServerIpAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxIpServerIpAddress.Location = new System.Drawing.Point(140, 24);
            this.textBoxIpServerIpAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxIpServerIpAddress.MaxLength = 16;
            this.textBoxIpServerIpAddress.Name = "textBoxIpServerIpAddress";
            this.textBoxIpServerIpAddress.Size = new System.Drawing.Size(125, 20);
            this.textBoxIpServerIpAddress.TabIndex = 0;
            this.textBoxIpServerIpAddress.Leave += new System.EventHandler(this.textBoxIpServerIpAddress_Leave);
            // 
            // textBoxPppoeUser
            // 
            this.textBoxPppoeUser.Location = new System.Drawing.Point(140, 148);
            this.textBoxPppoeUser.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxPppoeUser.MaxLength = 32;
            this.textBoxPppoeUser.Name = "textBoxPppoeUser";
            this.textBoxPppoeUser.Size = new System.Drawing.Size(125, 20);
            this.textBoxPppoeUser.TabIndex = 3;
            this.textBoxPppoeUser.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelPppoeVerifyPassword
            // 
            this.labelPppoeVerifyPassword.AutoEllipsis = true;
            this.labelPppoeVerifyPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPppoeVerifyPassword.Location = new System.Drawing.Point(14, 234);
            this.labelPppoeVerifyPassword.Name = "labelPppoeVerifyPassword";
            this.labelPppoeVerifyPassword.Size = new System.Drawing.Size(120, 13);
            this.labelPppoeVerifyPassword.TabIndex = 16;
            this.labelPppoeVerifyPassword.Text = "Verify Password:";
            // 
            // labelPppoePassword
            // 
            this.labelPppoePassword.AutoEllipsis = true;
            this.labelPppoePassword.BackColor = System.Drawing.Color.Transparent;
            this.labelPppoePassword.Location = new System.Drawing.Point(14, 193);
            this.labelPppoePassword.Name = "labelPppoePassword";
            this.labelPppoePassword.Size = new System.Drawing.Size(120, 13);
            this.labelPppoePassword.TabIndex = 15;
            this.labelPppoePassword.Text = "PPPoE Password:";
            // 
            // labelPppoeIpAddress
            // 
            this.labelPppoeIpAddress.AutoEllipsis = true;
            this.labelPppoeIpAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelPppoeIpAddress.Location = new System.Drawing.Point(14, 111);
            this.labelPppoeIpAddress.Name = "labelPppoeIpAddress";
            this.labelPppoeIpAddress.Size = new System.Drawing.Size(120, 13);
            this.labelPppoeIpAddress.TabIndex = 14;
            this.labelPppoeIpAddress.Text = "PPPoE IP Address:";
            // 
            // labelPppoeUser
            // 
            this.labelPppoeUser.AutoEllipsis = true;
            this.labelPppoeUser.BackColor = System.Drawing.Color.Transparent;
            this.labelPppoeUser.Location = new System.Drawing.Point(14, 152);
            this.labelPppoeUser.Name = "labelPppoeUser";
            this.labelPppoeUser.Size = new System.Drawing.Size(120, 13);
            this.labelPppoeUser.TabIndex = 13;
            this.labelPppoeUser.Text = "PPPoE User:";
            // 
            // labelEnablePppoe
            // 
            this.labelEnablePppoe.AutoEllipsis = true;
            this.labelEnablePppoe.Location = new System.Drawing.Point(14, 69);
            this.labelEnablePppoe.Name = "labelEnablePppoe";
            this.labelEnablePppoe.Size = new System.Drawing.Size(120, 13);
            this.labelEnablePppoe.TabIndex = 12;
            this.labelEnablePppoe.Text = "Enable PPPoE:";
            // 
            // labelIpServerIpAddress
            // 
            this.labelIpServerIpAddress.AutoEllipsis = true;
            this.labelIpServerIpAddress.Location = new System.Drawing.Point(14, 28);
            this.labelIpServerIpAddress.Name = "labelIpServerIpAddress";
            this.labelIpServerIpAddress.Size = new System.Drawing.Size(120, 13);
            this.labelIpServerIpAddress.TabIndex = 11;
            this.labelIpServerIpAddress.Text = "IP Server IP Address:";
            this.labelIpServerIpAddress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelEmailSenderName
            // 
            this.labelEmailSenderName.AutoEllipsis = true;
            this.labelEmailSenderName.Location = new System.Drawing.Point(10, 23);
            this.labelEmailSenderName.Name = "labelEmailSenderName";
            this.labelEmailSenderName.Size = new System.Drawing.Size(154, 13);
            this.labelEmailSenderName.TabIndex = 0;
            this.labelEmailSenderName.Text = "Sender Name:";
            // 
            // labelEmailSenderAddress
            // 
            this.labelEmailSenderAddress.AutoEllipsis = true;
            this.labelEmailSenderAddress.Location = new System.Drawing.Point(10, 56);
            this.labelEmailSenderAddress.Name = "labelEmailSenderAddress";
            this.labelEmailSenderAddress.Size = new System.Drawing.Size(154, 13);
            this.labelEmailSenderAddress.TabIndex = 2;
            this.labelEmailSenderAddress.Text = "Sender Address:";
            // 
            // labelEmailUsername
            // 
            this.labelEmailUsername.AutoEllipsis = true;
            this.labelEmailUsername.BackColor = System.Drawing.Color.Transparent;
            this.labelEmailUsername.Location = new System.Drawing.Point(10, 122);
            this.labelEmailUsername.Name = "labelEmailUsername";
            this.labelEmailUsername.Size = new System.Drawing.Size(154, 13);
            this.labelEmailUsername.TabIndex = 4;
            this.labelEmailUsername.Text = "User Name:";
            // 
            // textBoxEmailUsername
            // 
            this.textBoxEmailUsername.Location = new System.Drawing.Point(170, 118);
            this.textBoxEmailUsername.MaxLength = 32;
            this.textBoxEmailUsername.Name = "textBoxEmailUsername";
            this.textBoxEmailUsername.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailUsername.TabIndex = 3;
            this.textBoxEmailUsername.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelEmailEnableAuthentication
            // 
            this.labelEmailEnableAuthentication.AutoEllipsis = true;
            this.labelEmailEnableAuthentication.Location = new System.Drawing.Point(10, 89);
            this.labelEmailEnableAuthentication.Name = "labelEmailEnableAuthentication";
            this.labelEmailEnableAuthentication.Size = new System.Drawing.Size(154, 13);
            this.labelEmailEnableAuthentication.TabIndex = 6;
            this.labelEmailEnableAuthentication.Text = "Enable Authentication:";
            // 
            // labelEmailPassword
            // 
            this.labelEmailPassword.AutoEllipsis = true;
            this.labelEmailPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelEmailPassword.Location = new System.Drawing.Point(10, 155);
            this.labelEmailPassword.Name = "labelEmailPassword";
            this.labelEmailPassword.Size = new System.Drawing.Size(154, 13);
            this.labelEmailPassword.TabIndex = 8;
            this.labelEmailPassword.Text = "Password:";
            // 
            // labelEmailVerifyPassword
            // 
            this.labelEmailVerifyPassword.AutoEllipsis = true;
            this.labelEmailVerifyPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelEmailVerifyPassword.Location = new System.Drawing.Point(10, 188);
            this.labelEmailVerifyPassword.Name = "labelEmailVerifyPassword";
            this.labelEmailVerifyPassword.Size = new System.Drawing.Size(154, 13);
            this.labelEmailVerifyPassword.TabIndex = 10;
            this.labelEmailVerifyPassword.Text = "Verify Password:";
            // 
            // textBoxEmailVerifyPassword
            // 
            this.textBoxEmailVerifyPassword.Location = new System.Drawing.Point(170, 184);
            this.textBoxEmailVerifyPassword.MaxLength = 32;
            this.textBoxEmailVerifyPassword.Name = "textBoxEmailVerifyPassword";
            this.textBoxEmailVerifyPassword.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailVerifyPassword.TabIndex = 5;
            this.textBoxEmailVerifyPassword.UseSystemPasswordChar = true;
            this.textBoxEmailVerifyPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxEmailPassword
            // 
            this.textBoxEmailPassword.Location = new System.Drawing.Point(170, 151);
            this.textBoxEmailPassword.MaxLength = 32;
            this.textBoxEmailPassword.Name = "textBoxEmailPassword";
            this.textBoxEmailPassword.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailPassword.TabIndex = 4;
            this.textBoxEmailPassword.UseSystemPasswordChar = true;
            this.textBoxEmailPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxEmailSenderAddress
            // 
            this.textBoxEmailSenderAddress.Location = new System.Drawing.Point(170, 52);
            this.textBoxEmailSenderAddress.MaxLength = 48;
            this.textBoxEmailSenderAddress.Name = "textBoxEmailSenderAddress";
            this.textBoxEmailSenderAddress.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailSenderAddress.TabIndex = 1;
            this.textBoxEmailSenderAddress.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxEmailSenderAddress.Leave += new System.EventHandler(this.textBoxEmailSenderAddress_Leave);
            // 
            // textBoxEmailSenderName
            // 
            this.textBoxEmailSenderName.Location = new System.Drawing.Point(170, 19);
            this.textBoxEmailSenderName.MaxLength = 32;
            this.textBoxEmailSenderName.Name = "textBoxEmailSenderName";
            this.textBoxEmailSenderName.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailSenderName.TabIndex = 0;
            this.textBoxEmailSenderName.Leave += new System.EventHandler(this.textBoxEmailSenderName_Leave);
            // 
            // labelEmailReceiverNumber
            // 
            this.labelEmailReceiverNumber.AutoEllipsis = true;
            this.labelEmailReceiverNumber.Location = new System.Drawing.Point(10, 219);
            this.labelEmailReceiverNumber.Name = "labelEmailReceiverNumber";
            this.labelEmailReceiverNumber.Size = new System.Drawing.Size(154, 13);
            this.labelEmailReceiverNumber.TabIndex = 16;
            this.labelEmailReceiverNumber.Text = "Receiver Information:";
            // 
            // labelEmailReceiverName
            // 
            this.labelEmailReceiverName.AutoEllipsis = true;
            this.labelEmailReceiverName.Location = new System.Drawing.Point(10, 252);
            this.labelEmailReceiverName.Name = "labelEmailReceiverName";
            this.labelEmailReceiverName.Size = new System.Drawing.Size(154, 13);
            this.labelEmailReceiverName.TabIndex = 17;
            this.labelEmailReceiverName.Text = "Receiver Name:";
            // 
            // labelEmailReceiverEmail
            // 
            this.labelEmailReceiverEmail.AutoEllipsis = true;
            this.labelEmailReceiverEmail.Location = new System.Drawing.Point(10, 284);
            this.labelEmailReceiverEmail.Name = "labelEmailReceiverEmail";
            this.labelEmailReceiverEmail.Size = new System.Drawing.Size(154, 13);
            this.labelEmailReceiverEmail.TabIndex = 18;
            this.labelEmailReceiverEmail.Text = "Receiver Email:";
            // 
            // textBoxEmailReceiverEmail
            // 
            this.textBoxEmailReceiverEmail.Location = new System.Drawing.Point(170, 280);
            this.textBoxEmailReceiverEmail.MaxLength = 48;
            this.textBoxEmailReceiverEmail.Name = "textBoxEmailReceiverEmail";
            this.textBoxEmailReceiverEmail.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailReceiverEmail.TabIndex = 8;
            this.textBoxEmailReceiverEmail.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // textBoxEmailReceiverName
            // 
            this.textBoxEmailReceiverName.Location = new System.Drawing.Point(170, 248);
            this.textBoxEmailReceiverName.MaxLength = 32;
            this.textBoxEmailReceiverName.Name = "textBoxEmailReceiverName";
            this.textBoxEmailReceiverName.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailReceiverName.TabIndex = 7;
            this.textBoxEmailReceiverName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelEmailSmtpServer
            // 
            this.labelEmailSmtpServer.AutoEllipsis = true;
            this.labelEmailSmtpServer.Location = new System.Drawing.Point(10, 320);
            this.labelEmailSmtpServer.Name = "labelEmailSmtpServer";
            this.labelEmailSmtpServer.Size = new System.Drawing.Size(154, 13);
            this.labelEmailSmtpServer.TabIndex = 26;
            this.labelEmailSmtpServer.Text = "SMTP Server:";
            // 
            // textBoxEmailSmtpServer
            // 
            this.textBoxEmailSmtpServer.Location = new System.Drawing.Point(170, 312);
            this.textBoxEmailSmtpServer.MaxLength = 48;
            this.textBoxEmailSmtpServer.Name = "textBoxEmailSmtpServer";
            this.textBoxEmailSmtpServer.Size = new System.Drawing.Size(225, 20);
            this.textBoxEmailSmtpServer.TabIndex = 9;
            this.textBoxEmailSmtpServer.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // labelEmailAttachSnapshot
            // 
            this.labelEmailAttachSnapshot.AutoEllipsis = true;
            this.labelEmailAttachSnapshot.Location = new System.Drawing.Point(10, 352);
            this.labelEmailAttachSnapshot.Name = "labelEmailAttachSnapshot";
            this.labelEmailAttachSnapshot.Size = new System.Drawing.Size(105, 13);
            this.labelEmailAttachSnapshot.TabIndex = 28;
            this.labelEmailAttachSnapshot.Text = "Attach Snapshot:";
            // 
            // checkBoxEmailAttachSnapshot
            // 
            this.checkBoxEmailAttachSnapshot.AutoSize = true;
            this.checkBoxEmailAttachSnapshot.Location = new System.Drawing.Point(121, 352);
            this.checkBoxEmailAttachSnapshot.Name = "checkBoxEmailAttachSnapshot";
            this.checkBoxEmailAttachSnapshot.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEmailAttachSnapshot.TabIndex = 10;
            this.checkBoxEmailAttachSnapshot.UseVisualStyleBackColor = true;
            this.checkBoxEmailAttachSnapshot.CheckStateChanged += new System.EventHandler(this.checkBoxEmailAttachSnapshot_CheckStateChanged);
            // 
            // comboBoxEmailNumberOfSnapshots
            // 
            this.comboBoxEmailNumberOfSnapshots.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmailNumberOfSnapshots.FormattingEnabled = true;
            this.comboBoxEmailNumberOfSnapshots.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.comboBoxEmailNumberOfSnapshots.Location = new System.Drawing.Point(322, 348);
            this.comboBoxEmailNumberOfSnapshots.Name = "comboBoxEmailNumberOfSnapshots";
            this.comboBoxEmailNumberOfSnapshots.Size = new System.Drawing.Size(73, 21);
            this.comboBoxEmailNumberOfSnapshots.TabIndex = 11;
            this.comboBoxEmailNumberOfSnapshots.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelEmailNumberOfSnapshots
            // 
            this.labelEmailNumberOfSnapshots.AutoEllipsis = true;
            this.labelEmailNumberOfSnapshots.Location = new System.Drawing.Point(172, 352);
            this.labelEmailNumberOfSnapshots.Name = "labelEmailNumberOfSnapshots";
            this.labelEmailNumberOfSnapshots.Size = new System.Drawing.Size(144, 13);
            this.labelEmailNumberOfSnapshots.TabIndex = 31;
            this.labelEmailNumberOfSnapshots.Text = "Number of Snapshots:";
            // 
            // comboBoxEmailEnableAuthentication
            // 
            this.comboBoxEmailEnableAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEmailEnableAuthentication.FormattingEnabled = true;
            this.comboBoxEmailEnableAuthentication.Items.AddRange(new object[] {
            "Off",
            "On"});
            this.comboBoxEmailEnableAuthentication.Location = new System.Drawing.Point(170, 85);
            this.comboBoxEmailEnableAuthentication.Name = "comboBoxEmailEnableAuthentication";
            this.comboBoxEmailEnableAuthentication.Size = new System.Drawing.Size(73, 21);
            this.comboBoxEmailEnableAuthentication.TabIndex = 2;
            this.comboBoxEmailEnableAuthentication.SelectedIndexChanged += new System.EventHandler(this.comboBoxEmailEnableAuthentication_SelectedIndexChanged);
            // 
            // comboBoxReceiverNumber
            // 
            this.comboBoxReceiverNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReceiverNumber.FormattingEnabled = true;
            this.comboBoxReceiverNumber.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBoxReceiverNumber.Location = new System.Drawing.Point(170, 215);
            this.comboBoxReceiverNumber.Name = "comboBoxReceiverNumber";
            this.comboBoxReceiverNumber.Size = new System.Drawing.Size(73, 21);
            this.comboBoxReceiverNumber.TabIndex = 6;
            this.comboBoxReceiverNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxReceiverNumber_SelectionChangeCommitted);
            // 
            // groupBoxEmail
            // 
            this.groupBoxEmail.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxEmail.Controls.Add(this.comboBoxReceiverNumber);
            this.groupBoxEmail.Controls.Add(this.comboBoxEmailEnableAuthentication);
            this.groupBoxEmail.Controls.Add(this.labelEmailNumberOfSnapshots);
            this.groupBoxEmail.Controls.Add(this.comboBoxEmailNumberOfSnapshots);
            this.groupBoxEmail.Controls.Add(this.checkBoxEmailAttachSnapshot);
            this.groupBoxEmail.Controls.Add(this.labelEmailAttachSnapshot);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailSmtpServer);
            this.groupBoxEmail.Controls.Add(this.labelEmailSmtpServer);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailReceiverName);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailReceiverEmail);
            this.groupBoxEmail.Controls.Add(this.labelEmailReceiverEmail);
            this.groupBoxEmail.Controls.Add(this.labelEmailReceiverName);
            this.groupBoxEmail.Controls.Add(this.labelEmailReceiverNumber);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailSenderName);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailSenderAddress);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailPassword);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailVerifyPassword);
            this.groupBoxEmail.Controls.Add(this.labelEmailVerifyPassword);
            this.groupBoxEmail.Controls.Add(this.labelEmailPassword);
            this.groupBoxEmail.Controls.Add(this.labelEmailEnableAuthentication);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailUsername);
            this.groupBoxEmail.Controls.Add(this.labelEmailUsername);
            this.groupBoxEmail.Controls.Add(this.labelEmailSenderAddress);
            this.groupBoxEmail.Controls.Add(this.labelEmailSenderName);
            this.groupBoxEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxEmail.Location = new System.Drawing.Point(31, 12);
            this.groupBoxEmail.Name = "groupBoxEmail";
            this.groupBoxEmail.Size = new System.Drawing.Size(430, 384);
            this.groupBoxEmail.TabIndex = 0;
            this.groupBoxEmail.TabStop = false;
            this.groupBoxEmail.Text = "Email";
            // 
            // labelRebootWarningAsterisk
            // 
            this.labelRebootWarningAsterisk.AutoSize = true;
            this.labelRebootWarningAsterisk.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(28, 428);
            this.labelRebootWarningAsterisk.Name = "labelRebootWarningAsterisk";
            this.labelRebootWarningAsterisk.Size = new System.Drawing.Size(11, 13);
            this.labelRebootWarningAsterisk.TabIndex = 78;
            this.labelRebootWarningAsterisk.Text = "*";
            // 
            // labelRebootWarning
            // 
            this.labelRebootWarning.AutoEllipsis = true;
            this.labelRebootWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelRebootWarning.Location = new System.Drawing.Point(41, 434);
            this.labelRebootWarning.Name = "labelRebootWarning";
            this.labelRebootWarning.Size = new System.Drawing.Size(657, 13);
            this.labelRebootWarning.TabIndex = 77;
            this.labelRebootWarning.Text = "Changing any of the settings on this page require the device to be rebooted before the changes are applied.";
            // 
            // HikvisionDeviceNetworkAdvanced
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(831, 511);
            this.Controls.Add(this.labelRebootWarning);
            this.Controls.Add(this.labelRebootWarningAsterisk);
            this.Controls.Add(this.groupBoxIPServerInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxNas);
            this.Controls.Add(this.groupBoxEmail);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceNetworkAdvanced";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced Network Configuration";
            this.groupBoxNas.ResumeLayout(false);
            this.groupBoxNas.PerformLayout();
            this.groupBoxIPServerInfo.ResumeLayout(false);
            this.groupBoxIPServerInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelNasIpAddress;
        private System.Windows.Forms.TextBox textBoxNasDirectory;
        private System.Windows.Forms.Label labelNasDirectory;
        private System.Windows.Forms.TextBox textBoxNasIpAddress;
        protected System.Windows.Forms.GroupBox groupBoxNas;
        protected System.Windows.Forms.TextBox textBoxIpServerIpAddress;
        protected System.Windows.Forms.TextBox textBoxPppoeUser;
        protected System.Windows.Forms.Label labelPppoeVerifyPassword;
        protected System.Windows.Forms.Label labelPppoePassword;
        protected System.Windows.Forms.Label labelPppoeIpAddress;
        protected System.Windows.Forms.Label labelPppoeUser;
        protected System.Windows.Forms.Label labelEnablePppoe;
        protected System.Windows.Forms.Label labelIpServerIpAddress;
        protected System.Windows.Forms.ComboBox comboBoxEnablePppoe;
        protected System.Windows.Forms.TextBox textBoxPppoeVerifyPassword;
        protected System.Windows.Forms.TextBox textBoxPppoePassword;
        protected System.Windows.Forms.TextBox textBoxPppoeIpAddress;
        protected System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.GroupBox groupBoxEmail;
        protected System.Windows.Forms.ComboBox comboBoxReceiverNumber;
        protected System.Windows.Forms.ComboBox comboBoxEmailEnableAuthentication;
        private System.Windows.Forms.Label labelEmailNumberOfSnapshots;
        private System.Windows.Forms.ComboBox comboBoxEmailNumberOfSnapshots;
        private System.Windows.Forms.CheckBox checkBoxEmailAttachSnapshot;
        private System.Windows.Forms.Label labelEmailAttachSnapshot;
        private System.Windows.Forms.TextBox textBoxEmailSmtpServer;
        private System.Windows.Forms.Label labelEmailSmtpServer;
        private System.Windows.Forms.TextBox textBoxEmailReceiverName;
        protected System.Windows.Forms.TextBox textBoxEmailReceiverEmail;
        private System.Windows.Forms.Label labelEmailReceiverEmail;
        private System.Windows.Forms.Label labelEmailReceiverName;
        private System.Windows.Forms.Label labelEmailReceiverNumber;
        private System.Windows.Forms.TextBox textBoxEmailSenderName;
        protected System.Windows.Forms.TextBox textBoxEmailSenderAddress;
        protected System.Windows.Forms.TextBox textBoxEmailPassword;
        protected System.Windows.Forms.TextBox textBoxEmailVerifyPassword;
        private System.Windows.Forms.Label labelEmailVerifyPassword;
        private System.Windows.Forms.Label labelEmailPassword;
        private System.Windows.Forms.Label labelEmailEnableAuthentication;
        private System.Windows.Forms.TextBox textBoxEmailUsername;
        private System.Windows.Forms.Label labelEmailUsername;
        private System.Windows.Forms.Label labelEmailSenderAddress;
        private System.Windows.Forms.Label labelEmailSenderName;
        protected System.Windows.Forms.GroupBox groupBoxIPServerInfo;
        protected System.Windows.Forms.Label labelRebootWarningAsterisk;
        protected System.Windows.Forms.Label labelRebootWarning;
    }
}
