namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceNetworkEmail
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

        private void InitializeComponent()
        {
            this.labelSenderName = new System.Windows.Forms.Label();
            this.textBoxSenderName = new System.Windows.Forms.TextBox();
            this.labelSenderAddress = new System.Windows.Forms.Label();
            this.textBoxSenderAddress = new System.Windows.Forms.TextBox();
            this.labelSmtpServer = new System.Windows.Forms.Label();
            this.textBoxSmtpServer = new System.Windows.Forms.TextBox();
            this.labelSmtpPort = new System.Windows.Forms.Label();
            this.numericUpDownSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxEnableSSL = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableAuthentication = new System.Windows.Forms.CheckBox();
            this.labelUserName = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPasswordConfirm = new System.Windows.Forms.Label();
            this.textBoxPasswordConfirm = new System.Windows.Forms.TextBox();
            this.checkBoxAttachSnapshots = new System.Windows.Forms.CheckBox();
            this.labelReceiverName1 = new System.Windows.Forms.Label();
            this.textBoxReceiverName1 = new System.Windows.Forms.TextBox();
            this.labelReceiverAddress1 = new System.Windows.Forms.Label();
            this.textBoxReceiverAddress1 = new System.Windows.Forms.TextBox();
            this.labelReceiverName2 = new System.Windows.Forms.Label();
            this.textBoxReceiverName2 = new System.Windows.Forms.TextBox();
            this.labelReceiverAddress2 = new System.Windows.Forms.Label();
            this.textBoxReceiverAddress2 = new System.Windows.Forms.TextBox();
            this.labelReceiverName3 = new System.Windows.Forms.Label();
            this.textBoxReceiverName3 = new System.Windows.Forms.TextBox();
            this.labelReceiverAddress3 = new System.Windows.Forms.Label();
            this.textBoxReceiverAddress3 = new System.Windows.Forms.TextBox();
            this.groupBoxSender = new System.Windows.Forms.GroupBox();
            this.groupBoxReceivers = new System.Windows.Forms.GroupBox();
            this.groupBoxSender.SuspendLayout();
            this.groupBoxReceivers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).BeginInit();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.errorProvider.ContainerControl = this;
            this.SuspendLayout();
            // 
            // groupBoxSender
            // 
            this.groupBoxSender.Controls.Add(this.labelSenderName);
            this.groupBoxSender.Controls.Add(this.textBoxSenderName);
            this.groupBoxSender.Controls.Add(this.labelSenderAddress);
            this.groupBoxSender.Controls.Add(this.textBoxSenderAddress);
            this.groupBoxSender.Controls.Add(this.labelSmtpServer);
            this.groupBoxSender.Controls.Add(this.textBoxSmtpServer);
            this.groupBoxSender.Controls.Add(this.labelSmtpPort);
            this.groupBoxSender.Controls.Add(this.numericUpDownSmtpPort);
            this.groupBoxSender.Controls.Add(this.checkBoxEnableSSL);
            this.groupBoxSender.Controls.Add(this.checkBoxEnableAuthentication);
            this.groupBoxSender.Controls.Add(this.labelUserName);
            this.groupBoxSender.Controls.Add(this.textBoxUserName);
            this.groupBoxSender.Controls.Add(this.labelPassword);
            this.groupBoxSender.Controls.Add(this.textBoxPassword);
            this.groupBoxSender.Controls.Add(this.labelPasswordConfirm);
            this.groupBoxSender.Controls.Add(this.textBoxPasswordConfirm);
            this.groupBoxSender.Controls.Add(this.checkBoxAttachSnapshots);
            this.groupBoxSender.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSender.Name = "groupBoxSender";
            this.groupBoxSender.Size = new System.Drawing.Size(460, 324);
            this.groupBoxSender.TabIndex = 17;
            this.groupBoxSender.TabStop = false;
            this.groupBoxSender.Text = "Sender";
            // 
            // labelSenderName
            // 
            this.labelSenderName.AutoSize = true;
            this.labelSenderName.Location = new System.Drawing.Point(12, 25);
            this.labelSenderName.Name = "labelSenderName";
            this.labelSenderName.Size = new System.Drawing.Size(120, 13);
            this.labelSenderName.TabIndex = 0;
            this.labelSenderName.Text = "Sender";
            // 
            // textBoxSenderName
            // 
            this.textBoxSenderName.Location = new System.Drawing.Point(148, 22);
            this.textBoxSenderName.Name = "textBoxSenderName";
            this.textBoxSenderName.Size = new System.Drawing.Size(180, 21);
            this.textBoxSenderName.TabIndex = 1;
            // 
            // labelSenderAddress
            // 
            this.labelSenderAddress.AutoSize = true;
            this.labelSenderAddress.Location = new System.Drawing.Point(12, 55);
            this.labelSenderAddress.Name = "labelSenderAddress";
            this.labelSenderAddress.Size = new System.Drawing.Size(120, 13);
            this.labelSenderAddress.TabIndex = 2;
            this.labelSenderAddress.Text = "E-mail address";
            // 
            // textBoxSenderAddress
            // 
            this.textBoxSenderAddress.Location = new System.Drawing.Point(148, 52);
            this.textBoxSenderAddress.Name = "textBoxSenderAddress";
            this.textBoxSenderAddress.Size = new System.Drawing.Size(180, 21);
            this.textBoxSenderAddress.TabIndex = 3;
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.AutoSize = true;
            this.labelSmtpServer.Location = new System.Drawing.Point(12, 85);
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Size = new System.Drawing.Size(120, 13);
            this.labelSmtpServer.TabIndex = 4;
            this.labelSmtpServer.Text = "SMTP server";
            // 
            // textBoxSmtpServer
            // 
            this.textBoxSmtpServer.Location = new System.Drawing.Point(148, 82);
            this.textBoxSmtpServer.Name = "textBoxSmtpServer";
            this.textBoxSmtpServer.Size = new System.Drawing.Size(180, 21);
            this.textBoxSmtpServer.TabIndex = 5;
            // 
            // labelSmtpPort
            // 
            this.labelSmtpPort.AutoSize = true;
            this.labelSmtpPort.Location = new System.Drawing.Point(12, 115);
            this.labelSmtpPort.Name = "labelSmtpPort";
            this.labelSmtpPort.Size = new System.Drawing.Size(120, 13);
            this.labelSmtpPort.TabIndex = 6;
            this.labelSmtpPort.Text = "SMTP port";
            // 
            // numericUpDownSmtpPort
            // 
            this.numericUpDownSmtpPort.Location = new System.Drawing.Point(148, 112);
            this.numericUpDownSmtpPort.Name = "numericUpDownSmtpPort";
            this.numericUpDownSmtpPort.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownSmtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownSmtpPort.TabIndex = 7;
            // 
            // checkBoxEnableSSL
            // 
            this.checkBoxEnableSSL.AutoSize = true;
            this.checkBoxEnableSSL.Location = new System.Drawing.Point(12, 142);
            this.checkBoxEnableSSL.Name = "checkBoxEnableSSL";
            this.checkBoxEnableSSL.Size = new System.Drawing.Size(200, 21);
            this.checkBoxEnableSSL.TabIndex = 8;
            this.checkBoxEnableSSL.Text = "SSL";
            this.checkBoxEnableSSL.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableAuthentication
            // 
            this.checkBoxEnableAuthentication.AutoSize = true;
            this.checkBoxEnableAuthentication.Location = new System.Drawing.Point(12, 170);
            this.checkBoxEnableAuthentication.Name = "checkBoxEnableAuthentication";
            this.checkBoxEnableAuthentication.Size = new System.Drawing.Size(200, 21);
            this.checkBoxEnableAuthentication.TabIndex = 9;
            this.checkBoxEnableAuthentication.Text = "Authentication";
            this.checkBoxEnableAuthentication.UseVisualStyleBackColor = true;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new System.Drawing.Point(12, 201);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new System.Drawing.Size(120, 13);
            this.labelUserName.TabIndex = 10;
            this.labelUserName.Text = "User name";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(148, 198);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(180, 21);
            this.textBoxUserName.TabIndex = 11;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 231);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(120, 13);
            this.labelPassword.TabIndex = 12;
            this.labelPassword.Text = "Password";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(148, 228);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(180, 21);
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.TabIndex = 13;
            // 
            // labelPasswordConfirm
            // 
            this.labelPasswordConfirm.AutoSize = true;
            this.labelPasswordConfirm.Location = new System.Drawing.Point(12, 261);
            this.labelPasswordConfirm.Name = "labelPasswordConfirm";
            this.labelPasswordConfirm.Size = new System.Drawing.Size(120, 13);
            this.labelPasswordConfirm.TabIndex = 14;
            this.labelPasswordConfirm.Text = "Confirm password";
            // 
            // textBoxPasswordConfirm
            // 
            this.textBoxPasswordConfirm.Location = new System.Drawing.Point(148, 258);
            this.textBoxPasswordConfirm.Name = "textBoxPasswordConfirm";
            this.textBoxPasswordConfirm.Size = new System.Drawing.Size(180, 21);
            this.textBoxPasswordConfirm.PasswordChar = '*';
            this.textBoxPasswordConfirm.TabIndex = 15;
            // 
            // checkBoxAttachSnapshots
            // 
            this.checkBoxAttachSnapshots.AutoSize = true;
            this.checkBoxAttachSnapshots.Location = new System.Drawing.Point(12, 288);
            this.checkBoxAttachSnapshots.Name = "checkBoxAttachSnapshots";
            this.checkBoxAttachSnapshots.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAttachSnapshots.TabIndex = 16;
            this.checkBoxAttachSnapshots.Text = "Attach snapshots";
            this.checkBoxAttachSnapshots.UseVisualStyleBackColor = true;
            // 
            // groupBoxReceivers
            // 
            this.groupBoxReceivers.Controls.Add(this.labelReceiverName1);
            this.groupBoxReceivers.Controls.Add(this.textBoxReceiverName1);
            this.groupBoxReceivers.Controls.Add(this.labelReceiverAddress1);
            this.groupBoxReceivers.Controls.Add(this.textBoxReceiverAddress1);
            this.groupBoxReceivers.Controls.Add(this.labelReceiverName2);
            this.groupBoxReceivers.Controls.Add(this.textBoxReceiverName2);
            this.groupBoxReceivers.Controls.Add(this.labelReceiverAddress2);
            this.groupBoxReceivers.Controls.Add(this.textBoxReceiverAddress2);
            this.groupBoxReceivers.Controls.Add(this.labelReceiverName3);
            this.groupBoxReceivers.Controls.Add(this.textBoxReceiverName3);
            this.groupBoxReceivers.Controls.Add(this.labelReceiverAddress3);
            this.groupBoxReceivers.Controls.Add(this.textBoxReceiverAddress3);
            this.groupBoxReceivers.Location = new System.Drawing.Point(12, 344);
            this.groupBoxReceivers.Name = "groupBoxReceivers";
            this.groupBoxReceivers.Size = new System.Drawing.Size(460, 210);
            this.groupBoxReceivers.TabIndex = 30;
            this.groupBoxReceivers.TabStop = false;
            this.groupBoxReceivers.Text = "Receivers";
            // 
            // labelReceiverName1
            // 
            this.labelReceiverName1.AutoSize = true;
            this.labelReceiverName1.Location = new System.Drawing.Point(12, 25);
            this.labelReceiverName1.Name = "labelReceiverName1";
            this.labelReceiverName1.Size = new System.Drawing.Size(120, 13);
            this.labelReceiverName1.TabIndex = 18;
            this.labelReceiverName1.Text = "Receiver 1";
            // 
            // textBoxReceiverName1
            // 
            this.textBoxReceiverName1.Location = new System.Drawing.Point(148, 22);
            this.textBoxReceiverName1.Name = "textBoxReceiverName1";
            this.textBoxReceiverName1.Size = new System.Drawing.Size(180, 21);
            this.textBoxReceiverName1.TabIndex = 19;
            // 
            // labelReceiverAddress1
            // 
            this.labelReceiverAddress1.AutoSize = true;
            this.labelReceiverAddress1.Location = new System.Drawing.Point(12, 55);
            this.labelReceiverAddress1.Name = "labelReceiverAddress1";
            this.labelReceiverAddress1.Size = new System.Drawing.Size(120, 13);
            this.labelReceiverAddress1.TabIndex = 20;
            this.labelReceiverAddress1.Text = "Address 1";
            // 
            // textBoxReceiverAddress1
            // 
            this.textBoxReceiverAddress1.Location = new System.Drawing.Point(148, 52);
            this.textBoxReceiverAddress1.Name = "textBoxReceiverAddress1";
            this.textBoxReceiverAddress1.Size = new System.Drawing.Size(180, 21);
            this.textBoxReceiverAddress1.TabIndex = 21;
            // 
            // labelReceiverName2
            // 
            this.labelReceiverName2.AutoSize = true;
            this.labelReceiverName2.Location = new System.Drawing.Point(12, 85);
            this.labelReceiverName2.Name = "labelReceiverName2";
            this.labelReceiverName2.Size = new System.Drawing.Size(120, 13);
            this.labelReceiverName2.TabIndex = 22;
            this.labelReceiverName2.Text = "Receiver 2";
            // 
            // textBoxReceiverName2
            // 
            this.textBoxReceiverName2.Location = new System.Drawing.Point(148, 82);
            this.textBoxReceiverName2.Name = "textBoxReceiverName2";
            this.textBoxReceiverName2.Size = new System.Drawing.Size(180, 21);
            this.textBoxReceiverName2.TabIndex = 23;
            // 
            // labelReceiverAddress2
            // 
            this.labelReceiverAddress2.AutoSize = true;
            this.labelReceiverAddress2.Location = new System.Drawing.Point(12, 115);
            this.labelReceiverAddress2.Name = "labelReceiverAddress2";
            this.labelReceiverAddress2.Size = new System.Drawing.Size(120, 13);
            this.labelReceiverAddress2.TabIndex = 24;
            this.labelReceiverAddress2.Text = "Address 2";
            // 
            // textBoxReceiverAddress2
            // 
            this.textBoxReceiverAddress2.Location = new System.Drawing.Point(148, 112);
            this.textBoxReceiverAddress2.Name = "textBoxReceiverAddress2";
            this.textBoxReceiverAddress2.Size = new System.Drawing.Size(180, 21);
            this.textBoxReceiverAddress2.TabIndex = 25;
            // 
            // labelReceiverName3
            // 
            this.labelReceiverName3.AutoSize = true;
            this.labelReceiverName3.Location = new System.Drawing.Point(12, 145);
            this.labelReceiverName3.Name = "labelReceiverName3";
            this.labelReceiverName3.Size = new System.Drawing.Size(120, 13);
            this.labelReceiverName3.TabIndex = 26;
            this.labelReceiverName3.Text = "Receiver 3";
            // 
            // textBoxReceiverName3
            // 
            this.textBoxReceiverName3.Location = new System.Drawing.Point(148, 142);
            this.textBoxReceiverName3.Name = "textBoxReceiverName3";
            this.textBoxReceiverName3.Size = new System.Drawing.Size(180, 21);
            this.textBoxReceiverName3.TabIndex = 27;
            // 
            // labelReceiverAddress3
            // 
            this.labelReceiverAddress3.AutoSize = true;
            this.labelReceiverAddress3.Location = new System.Drawing.Point(12, 175);
            this.labelReceiverAddress3.Name = "labelReceiverAddress3";
            this.labelReceiverAddress3.Size = new System.Drawing.Size(120, 13);
            this.labelReceiverAddress3.TabIndex = 28;
            this.labelReceiverAddress3.Text = "Address 3";
            // 
            // textBoxReceiverAddress3
            // 
            this.textBoxReceiverAddress3.Location = new System.Drawing.Point(148, 172);
            this.textBoxReceiverAddress3.Name = "textBoxReceiverAddress3";
            this.textBoxReceiverAddress3.Size = new System.Drawing.Size(180, 21);
            this.textBoxReceiverAddress3.TabIndex = 29;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(296, 566);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 23);
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 566);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // HikvisionNetraDeviceNetworkEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSender);
            this.Controls.Add(this.groupBoxReceivers);
            this.Name = "HikvisionNetraDeviceNetworkEmail";
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 601);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceNetworkEmail_Load);
            this.groupBoxSender.ResumeLayout(false);
            this.groupBoxSender.PerformLayout();
            this.groupBoxReceivers.ResumeLayout(false);
            this.groupBoxReceivers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelSenderName;
        protected System.Windows.Forms.TextBox textBoxSenderName;
        protected System.Windows.Forms.Label labelSenderAddress;
        protected System.Windows.Forms.TextBox textBoxSenderAddress;
        protected System.Windows.Forms.Label labelSmtpServer;
        protected System.Windows.Forms.TextBox textBoxSmtpServer;
        protected System.Windows.Forms.Label labelSmtpPort;
        protected System.Windows.Forms.NumericUpDown numericUpDownSmtpPort;
        protected System.Windows.Forms.CheckBox checkBoxEnableSSL;
        protected System.Windows.Forms.CheckBox checkBoxEnableAuthentication;
        protected System.Windows.Forms.Label labelUserName;
        protected System.Windows.Forms.TextBox textBoxUserName;
        protected System.Windows.Forms.Label labelPassword;
        protected System.Windows.Forms.TextBox textBoxPassword;
        protected System.Windows.Forms.Label labelPasswordConfirm;
        protected System.Windows.Forms.TextBox textBoxPasswordConfirm;
        protected System.Windows.Forms.CheckBox checkBoxAttachSnapshots;
        protected System.Windows.Forms.Label labelReceiverName1;
        protected System.Windows.Forms.TextBox textBoxReceiverName1;
        protected System.Windows.Forms.Label labelReceiverAddress1;
        protected System.Windows.Forms.TextBox textBoxReceiverAddress1;
        protected System.Windows.Forms.Label labelReceiverName2;
        protected System.Windows.Forms.TextBox textBoxReceiverName2;
        protected System.Windows.Forms.Label labelReceiverAddress2;
        protected System.Windows.Forms.TextBox textBoxReceiverAddress2;
        protected System.Windows.Forms.Label labelReceiverName3;
        protected System.Windows.Forms.TextBox textBoxReceiverName3;
        protected System.Windows.Forms.Label labelReceiverAddress3;
        protected System.Windows.Forms.TextBox textBoxReceiverAddress3;
        protected System.Windows.Forms.GroupBox groupBoxSender;
        protected System.Windows.Forms.GroupBox groupBoxReceivers;
        protected System.Windows.Forms.Button buttonOk;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
