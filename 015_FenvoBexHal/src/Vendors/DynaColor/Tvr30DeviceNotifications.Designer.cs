namespace FenvoBex.Hal.Vendors.DynaColor
{
    public partial class Tvr30DeviceNotifications
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.NumericUpDown numericNotifyPort;
        private System.Windows.Forms.Label labelNotifyPort;
        private System.Windows.Forms.TextBox textBoxNotifyIpAddress;
        private System.Windows.Forms.ComboBox comboBoxSet;
        private System.Windows.Forms.Label labelNotifyIpAddress;
        private System.Windows.Forms.Label labelPc;
        private System.Windows.Forms.Label labelNotificaitonType;
        private System.Windows.Forms.ComboBox comboBoxNotificationType;
        private System.Windows.Forms.GroupBox groupBoxRemoteNotifications;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labelNotificationDescription;
        private System.Windows.Forms.CheckBox checkBoxEnableBuzzer;
        private System.Windows.Forms.GroupBox groupBoxSmtp;
        private System.Windows.Forms.CheckBox checkBoxEmailAttachment;
        private System.Windows.Forms.CheckBox checkBoxEmailNotification;
        private System.Windows.Forms.NumericUpDown numericPort;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxServer;
        private System.Windows.Forms.TextBox textBoxEmailAddress;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.Label labelEmailAttachment;
        private System.Windows.Forms.Label labelEmailAddress;
        private System.Windows.Forms.Label labelEmailNotification;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.CheckBox checkBoxUserSSLConnection;
        private System.Windows.Forms.Label labelUserSSLConnection;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.numericNotifyPort = new System.Windows.Forms.NumericUpDown();
            this.labelNotifyPort = new System.Windows.Forms.Label();
            this.textBoxNotifyIpAddress = new System.Windows.Forms.TextBox();
            this.comboBoxSet = new System.Windows.Forms.ComboBox();
            this.labelNotifyIpAddress = new System.Windows.Forms.Label();
            this.labelPc = new System.Windows.Forms.Label();
            this.labelNotificaitonType = new System.Windows.Forms.Label();
            this.comboBoxNotificationType = new System.Windows.Forms.ComboBox();
            this.groupBoxRemoteNotifications = new System.Windows.Forms.GroupBox();
            this.groupBoxSmtp = new System.Windows.Forms.GroupBox();
            this.checkBoxEmailAttachment = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailNotification = new System.Windows.Forms.CheckBox();
            this.numericPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.textBoxEmailAddress = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.labelEmailAttachment = new System.Windows.Forms.Label();
            this.labelEmailAddress = new System.Windows.Forms.Label();
            this.labelUserName = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelEmailNotification = new System.Windows.Forms.Label();
            this.checkBoxEnableBuzzer = new System.Windows.Forms.CheckBox();
            this.labelNotificationDescription = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelUserSSLConnection = new System.Windows.Forms.Label();
            this.checkBoxUserSSLConnection = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericNotifyPort)).BeginInit();
            this.groupBoxRemoteNotifications.SuspendLayout();
            this.groupBoxSmtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // numericNotifyPort
            // 
            this.numericNotifyPort.Location = new System.Drawing.Point(177, 135);
            this.numericNotifyPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericNotifyPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericNotifyPort.Name = "numericNotifyPort";
            this.numericNotifyPort.Size = new System.Drawing.Size(108, 20);
            this.numericNotifyPort.TabIndex = 3;
            this.numericNotifyPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelNotifyPort
            // 
            this.labelNotifyPort.AutoEllipsis = true;
            this.labelNotifyPort.Location = new System.Drawing.Point(25, 139);
            this.labelNotifyPort.Name = "labelNotifyPort";
            this.labelNotifyPort.Size = new System.Drawing.Size(146, 13);
            this.labelNotifyPort.TabIndex = 8;
            this.labelNotifyPort.Text = "Port:";
            // 
            // textBoxNotifyIpAddress
            // 
            this.textBoxNotifyIpAddress.Location = new System.Drawing.Point(177, 100);
            this.textBoxNotifyIpAddress.Name = "textBoxNotifyIpAddress";
            this.textBoxNotifyIpAddress.Size = new System.Drawing.Size(108, 20);
            this.textBoxNotifyIpAddress.TabIndex = 2;
            // 
            // comboBoxSet
            // 
            this.comboBoxSet.DropDownHeight = 300;
            this.comboBoxSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSet.FormattingEnabled = true;
            this.comboBoxSet.IntegralHeight = false;
            this.comboBoxSet.Location = new System.Drawing.Point(177, 65);
            this.comboBoxSet.Name = "comboBoxSet";
            this.comboBoxSet.Size = new System.Drawing.Size(58, 21);
            this.comboBoxSet.TabIndex = 0;
            this.comboBoxSet.SelectedIndexChanged += new System.EventHandler(this.setComboBox_SelectedIndexChanged);
            // 
            // labelNotifyIpAddress
            // 
            this.labelNotifyIpAddress.AutoEllipsis = true;
            this.labelNotifyIpAddress.Location = new System.Drawing.Point(25, 104);
            this.labelNotifyIpAddress.Name = "labelNotifyIpAddress";
            this.labelNotifyIpAddress.Size = new System.Drawing.Size(146, 13);
            this.labelNotifyIpAddress.TabIndex = 7;
            this.labelNotifyIpAddress.Text = "IP Address:";
            // 
            // labelPc
            // 
            this.labelPc.AutoEllipsis = true;
            this.labelPc.Location = new System.Drawing.Point(25, 69);
            this.labelPc.Name = "labelPc";
            this.labelPc.Size = new System.Drawing.Size(146, 13);
            this.labelPc.TabIndex = 0;
            this.labelPc.Text = "PC:";
            // 
            // labelNotificaitonType
            // 
            this.labelNotificaitonType.AutoEllipsis = true;
            this.labelNotificaitonType.Location = new System.Drawing.Point(25, 173);
            this.labelNotificaitonType.Name = "labelNotificaitonType";
            this.labelNotificaitonType.Size = new System.Drawing.Size(146, 13);
            this.labelNotificaitonType.TabIndex = 6;
            this.labelNotificaitonType.Text = "Notification Type:";
            // 
            // comboBoxNotificationType
            // 
            this.comboBoxNotificationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotificationType.FormattingEnabled = true;
            this.comboBoxNotificationType.Location = new System.Drawing.Point(177, 169);
            this.comboBoxNotificationType.Name = "comboBoxNotificationType";
            this.comboBoxNotificationType.Size = new System.Drawing.Size(108, 21);
            this.comboBoxNotificationType.TabIndex = 1;
            // 
            // groupBoxRemoteNotifications
            // 
            this.groupBoxRemoteNotifications.Controls.Add(this.groupBoxSmtp);
            this.groupBoxRemoteNotifications.Controls.Add(this.checkBoxEnableBuzzer);
            this.groupBoxRemoteNotifications.Controls.Add(this.labelNotificationDescription);
            this.groupBoxRemoteNotifications.Controls.Add(this.comboBoxNotificationType);
            this.groupBoxRemoteNotifications.Controls.Add(this.numericNotifyPort);
            this.groupBoxRemoteNotifications.Controls.Add(this.labelNotifyPort);
            this.groupBoxRemoteNotifications.Controls.Add(this.textBoxNotifyIpAddress);
            this.groupBoxRemoteNotifications.Controls.Add(this.comboBoxSet);
            this.groupBoxRemoteNotifications.Controls.Add(this.labelNotifyIpAddress);
            this.groupBoxRemoteNotifications.Controls.Add(this.labelPc);
            this.groupBoxRemoteNotifications.Controls.Add(this.labelNotificaitonType);
            this.groupBoxRemoteNotifications.Location = new System.Drawing.Point(35, 26);
            this.groupBoxRemoteNotifications.Name = "groupBoxRemoteNotifications";
            this.groupBoxRemoteNotifications.Size = new System.Drawing.Size(680, 364);
            this.groupBoxRemoteNotifications.TabIndex = 3;
            this.groupBoxRemoteNotifications.TabStop = false;
            this.groupBoxRemoteNotifications.Text = "Notifications";
            // 
            // groupBoxSmtp
            // 
            this.groupBoxSmtp.Controls.Add(this.checkBoxUserSSLConnection);
            this.groupBoxSmtp.Controls.Add(this.labelUserSSLConnection);
            this.groupBoxSmtp.Controls.Add(this.checkBoxEmailAttachment);
            this.groupBoxSmtp.Controls.Add(this.checkBoxEmailNotification);
            this.groupBoxSmtp.Controls.Add(this.numericPort);
            this.groupBoxSmtp.Controls.Add(this.textBoxPassword);
            this.groupBoxSmtp.Controls.Add(this.textBoxUserName);
            this.groupBoxSmtp.Controls.Add(this.textBoxServer);
            this.groupBoxSmtp.Controls.Add(this.textBoxEmailAddress);
            this.groupBoxSmtp.Controls.Add(this.labelPort);
            this.groupBoxSmtp.Controls.Add(this.labelServer);
            this.groupBoxSmtp.Controls.Add(this.labelEmailAttachment);
            this.groupBoxSmtp.Controls.Add(this.labelEmailAddress);
            this.groupBoxSmtp.Controls.Add(this.labelUserName);
            this.groupBoxSmtp.Controls.Add(this.labelPassword);
            this.groupBoxSmtp.Controls.Add(this.labelEmailNotification);
            this.groupBoxSmtp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSmtp.Location = new System.Drawing.Point(343, 35);
            this.groupBoxSmtp.Name = "groupBoxSmtp";
            this.groupBoxSmtp.Size = new System.Drawing.Size(308, 302);
            this.groupBoxSmtp.TabIndex = 11;
            this.groupBoxSmtp.TabStop = false;
            this.groupBoxSmtp.Text = "Email (SMTP)";
            // 
            // checkBoxEmailAttachment
            // 
            this.checkBoxEmailAttachment.AutoSize = true;
            this.checkBoxEmailAttachment.Location = new System.Drawing.Point(160, 266);
            this.checkBoxEmailAttachment.Name = "checkBoxEmailAttachment";
            this.checkBoxEmailAttachment.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEmailAttachment.TabIndex = 29;
            this.checkBoxEmailAttachment.UseVisualStyleBackColor = true;
            // 
            // checkBoxEmailNotification
            // 
            this.checkBoxEmailNotification.AutoSize = true;
            this.checkBoxEmailNotification.Location = new System.Drawing.Point(160, 236);
            this.checkBoxEmailNotification.Name = "checkBoxEmailNotification";
            this.checkBoxEmailNotification.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEmailNotification.TabIndex = 28;
            this.checkBoxEmailNotification.UseVisualStyleBackColor = true;
            // 
            // numericPort
            // 
            this.numericPort.Location = new System.Drawing.Point(160, 98);
            this.numericPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericPort.Name = "numericPort";
            this.numericPort.Size = new System.Drawing.Size(70, 20);
            this.numericPort.TabIndex = 2;
            this.numericPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(160, 170);
            this.textBoxPassword.MaxLength = 15;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(124, 20);
            this.textBoxPassword.TabIndex = 4;
            this.textBoxPassword.Leave += new System.EventHandler(this.smtpPasswordTextBox_Leave);
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(160, 134);
            this.textBoxUserName.MaxLength = 31;
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(124, 20);
            this.textBoxUserName.TabIndex = 3;
            this.textBoxUserName.Leave += new System.EventHandler(this.smtpAccountTextBox_Leave);
            // 
            // textBoxServer
            // 
            this.textBoxServer.Location = new System.Drawing.Point(160, 62);
            this.textBoxServer.MaxLength = 47;
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(124, 20);
            this.textBoxServer.TabIndex = 1;
            this.textBoxServer.Leave += new System.EventHandler(this.smtpServerTextBox_Leave);
            // 
            // textBoxEmailAddress
            // 
            this.textBoxEmailAddress.Location = new System.Drawing.Point(160, 26);
            this.textBoxEmailAddress.MaxLength = 47;
            this.textBoxEmailAddress.Name = "textBoxEmailAddress";
            this.textBoxEmailAddress.Size = new System.Drawing.Size(124, 20);
            this.textBoxEmailAddress.TabIndex = 0;
            this.textBoxEmailAddress.TextChanged += new System.EventHandler(this.emailAddressTextBox_TextChanged);
            // 
            // labelPort
            // 
            this.labelPort.AutoEllipsis = true;
            this.labelPort.Location = new System.Drawing.Point(25, 102);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(129, 13);
            this.labelPort.TabIndex = 8;
            this.labelPort.Text = "Port:";
            // 
            // labelServer
            // 
            this.labelServer.AutoEllipsis = true;
            this.labelServer.Location = new System.Drawing.Point(25, 66);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(129, 13);
            this.labelServer.TabIndex = 7;
            this.labelServer.Text = "Server:";
            // 
            // labelEmailAttachment
            // 
            this.labelEmailAttachment.AutoEllipsis = true;
            this.labelEmailAttachment.Location = new System.Drawing.Point(25, 267);
            this.labelEmailAttachment.Name = "labelEmailAttachment";
            this.labelEmailAttachment.Size = new System.Drawing.Size(129, 13);
            this.labelEmailAttachment.TabIndex = 27;
            this.labelEmailAttachment.Text = "Email Attachment:";
            // 
            // labelEmailAddress
            // 
            this.labelEmailAddress.AutoEllipsis = true;
            this.labelEmailAddress.Location = new System.Drawing.Point(25, 30);
            this.labelEmailAddress.Name = "labelEmailAddress";
            this.labelEmailAddress.Size = new System.Drawing.Size(129, 13);
            this.labelEmailAddress.TabIndex = 6;
            this.labelEmailAddress.Text = "Email Address:";
            // 
            // labelUserName
            // 
            this.labelUserName.AutoEllipsis = true;
            this.labelUserName.Location = new System.Drawing.Point(25, 138);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(129, 13);
            this.labelUserName.TabIndex = 23;
            this.labelUserName.Text = "User Name:";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoEllipsis = true;
            this.labelPassword.Location = new System.Drawing.Point(25, 174);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(129, 13);
            this.labelPassword.TabIndex = 24;
            this.labelPassword.Text = "Password:";
            // 
            // labelEmailNotification
            // 
            this.labelEmailNotification.AutoEllipsis = true;
            this.labelEmailNotification.Location = new System.Drawing.Point(25, 237);
            this.labelEmailNotification.Name = "labelEmailNotification";
            this.labelEmailNotification.Size = new System.Drawing.Size(129, 13);
            this.labelEmailNotification.TabIndex = 26;
            this.labelEmailNotification.Text = "Email Notification:";
            // 
            // checkBoxEnableBuzzer
            // 
            this.checkBoxEnableBuzzer.AutoSize = true;
            this.checkBoxEnableBuzzer.Location = new System.Drawing.Point(177, 204);
            this.checkBoxEnableBuzzer.Name = "checkBoxEnableBuzzer";
            this.checkBoxEnableBuzzer.Size = new System.Drawing.Size(58, 17);
            this.checkBoxEnableBuzzer.TabIndex = 10;
            this.checkBoxEnableBuzzer.Text = "Buzzer";
            this.checkBoxEnableBuzzer.UseVisualStyleBackColor = true;
            // 
            // labelNotificationDescription
            // 
            this.labelNotificationDescription.AutoEllipsis = true;
            this.labelNotificationDescription.Location = new System.Drawing.Point(25, 35);
            this.labelNotificationDescription.Name = "labelNotificationDescription";
            this.labelNotificationDescription.Size = new System.Drawing.Size(312, 13);
            this.labelNotificationDescription.TabIndex = 9;
            this.labelNotificationDescription.Text = "Select which PCs will receive notifications from this device";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelUserSSLConnection
            // 
            this.labelUserSSLConnection.AutoEllipsis = true;
            this.labelUserSSLConnection.Location = new System.Drawing.Point(25, 207);
            this.labelUserSSLConnection.Name = "labelUserSSLConnection";
            this.labelUserSSLConnection.Size = new System.Drawing.Size(129, 13);
            this.labelUserSSLConnection.TabIndex = 30;
            this.labelUserSSLConnection.Text = "Use SSL Connection:";
            // 
            // checkBoxUserSSLConnection
            // 
            this.checkBoxUserSSLConnection.AutoSize = true;
            this.checkBoxUserSSLConnection.Location = new System.Drawing.Point(160, 206);
            this.checkBoxUserSSLConnection.Name = "checkBoxUserSSLConnection";
            this.checkBoxUserSSLConnection.Size = new System.Drawing.Size(15, 14);
            this.checkBoxUserSSLConnection.TabIndex = 31;
            this.checkBoxUserSSLConnection.UseVisualStyleBackColor = true;
            // 
            // Tvr30DeviceNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxRemoteNotifications);
            this.Name = "Tvr30DeviceNotifications";
            this.Size = new System.Drawing.Size(730, 550);
            this.Load += new System.EventHandler(this.NotificationsConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericNotifyPort)).EndInit();
            this.groupBoxRemoteNotifications.ResumeLayout(false);
            this.groupBoxRemoteNotifications.PerformLayout();
            this.groupBoxSmtp.ResumeLayout(false);
            this.groupBoxSmtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
