namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceNetworkFtp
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.groupBoxFTP = new System.Windows.Forms.GroupBox();
            this.comboBoxChildDirectory = new System.Windows.Forms.ComboBox();
            this.labelChildDir = new System.Windows.Forms.Label();
            this.comboBoxParentDirectory = new System.Windows.Forms.ComboBox();
            this.labelParentDir = new System.Windows.Forms.Label();
            this.comboBoxDirectory = new System.Windows.Forms.ComboBox();
            this.labelDir = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelPW = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelUName = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelFTPPort = new System.Windows.Forms.Label();
            this.textBoxFtpServer = new System.Windows.Forms.TextBox();
            this.labelFTPServer = new System.Windows.Forms.Label();
            this.checkBoxEnableFtp = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFTP
            // 
            this.groupBoxFTP.Controls.Add(this.comboBoxChildDirectory);
            this.groupBoxFTP.Controls.Add(this.labelChildDir);
            this.groupBoxFTP.Controls.Add(this.comboBoxParentDirectory);
            this.groupBoxFTP.Controls.Add(this.labelParentDir);
            this.groupBoxFTP.Controls.Add(this.comboBoxDirectory);
            this.groupBoxFTP.Controls.Add(this.labelDir);
            this.groupBoxFTP.Controls.Add(this.textBoxPassword);
            this.groupBoxFTP.Controls.Add(this.labelPW);
            this.groupBoxFTP.Controls.Add(this.textBoxUsername);
            this.groupBoxFTP.Controls.Add(this.labelUName);
            this.groupBoxFTP.Controls.Add(this.numericUpDownPort);
            this.groupBoxFTP.Controls.Add(this.labelFTPPort);
            this.groupBoxFTP.Controls.Add(this.textBoxFtpServer);
            this.groupBoxFTP.Controls.Add(this.labelFTPServer);
            this.groupBoxFTP.Controls.Add(this.checkBoxEnableFtp);
            this.groupBoxFTP.Location = new System.Drawing.Point(20, 20);
            this.groupBoxFTP.Name = "groupBoxFTP";
            this.groupBoxFTP.Size = new System.Drawing.Size(364, 332);
            this.groupBoxFTP.TabIndex = 0;
            this.groupBoxFTP.TabStop = false;
            this.groupBoxFTP.Text = "FTP";
            // 
            // comboBoxChildDirectory
            // 
            this.comboBoxChildDirectory.FormattingEnabled = true;
            this.comboBoxChildDirectory.Location = new System.Drawing.Point(134, 276);
            this.comboBoxChildDirectory.Name = "comboBoxChildDirectory";
            this.comboBoxChildDirectory.Size = new System.Drawing.Size(215, 21);
            this.comboBoxChildDirectory.TabIndex = 14;
            // 
            // labelChildDir
            // 
            this.labelChildDir.AutoEllipsis = true;
            this.labelChildDir.Location = new System.Drawing.Point(6, 279);
            this.labelChildDir.Name = "labelChildDir";
            this.labelChildDir.Size = new System.Drawing.Size(113, 13);
            this.labelChildDir.TabIndex = 13;
            this.labelChildDir.Text = "Child Directory:";
            // 
            // comboBoxParentDirectory
            // 
            this.comboBoxParentDirectory.FormattingEnabled = true;
            this.comboBoxParentDirectory.Location = new System.Drawing.Point(134, 239);
            this.comboBoxParentDirectory.Name = "comboBoxParentDirectory";
            this.comboBoxParentDirectory.Size = new System.Drawing.Size(215, 21);
            this.comboBoxParentDirectory.TabIndex = 12;
            // 
            // labelParentDir
            // 
            this.labelParentDir.AutoEllipsis = true;
            this.labelParentDir.Location = new System.Drawing.Point(6, 242);
            this.labelParentDir.Name = "labelParentDir";
            this.labelParentDir.Size = new System.Drawing.Size(113, 13);
            this.labelParentDir.TabIndex = 11;
            this.labelParentDir.Text = "Parent Directory:";
            // 
            // comboBoxDirectory
            // 
            this.comboBoxDirectory.FormattingEnabled = true;
            this.comboBoxDirectory.Location = new System.Drawing.Point(134, 203);
            this.comboBoxDirectory.Name = "comboBoxDirectory";
            this.comboBoxDirectory.Size = new System.Drawing.Size(215, 21);
            this.comboBoxDirectory.TabIndex = 10;
            this.comboBoxDirectory.SelectionChangeCommitted += new System.EventHandler(this.cbDirectory_SelectionChangeCommitted);
            // 
            // labelDir
            // 
            this.labelDir.AutoEllipsis = true;
            this.labelDir.Location = new System.Drawing.Point(6, 206);
            this.labelDir.Name = "labelDir";
            this.labelDir.Size = new System.Drawing.Size(113, 13);
            this.labelDir.TabIndex = 9;
            this.labelDir.Text = "Directory:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(134, 165);
            this.textBoxPassword.MaxLength = 32;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(215, 20);
            this.textBoxPassword.TabIndex = 8;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelPW
            // 
            this.labelPW.AutoEllipsis = true;
            this.labelPW.Location = new System.Drawing.Point(6, 168);
            this.labelPW.Name = "labelPW";
            this.labelPW.Size = new System.Drawing.Size(113, 13);
            this.labelPW.TabIndex = 7;
            this.labelPW.Text = "Password:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(134, 130);
            this.textBoxUsername.MaxLength = 32;
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(215, 20);
            this.textBoxUsername.TabIndex = 6;
            // 
            // labelUName
            // 
            this.labelUName.AutoEllipsis = true;
            this.labelUName.Location = new System.Drawing.Point(6, 133);
            this.labelUName.Name = "labelUName";
            this.labelUName.Size = new System.Drawing.Size(113, 13);
            this.labelUName.TabIndex = 5;
            this.labelUName.Text = "User Name:";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(134, 93);
            this.numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPort.TabIndex = 4;
            this.numericUpDownPort.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelFTPPort
            // 
            this.labelFTPPort.AutoEllipsis = true;
            this.labelFTPPort.Location = new System.Drawing.Point(6, 100);
            this.labelFTPPort.Name = "labelFTPPort";
            this.labelFTPPort.Size = new System.Drawing.Size(113, 13);
            this.labelFTPPort.TabIndex = 3;
            this.labelFTPPort.Text = "FTP Port:";
            // 
            // textBoxFtpServer
            // 
            this.textBoxFtpServer.Location = new System.Drawing.Point(134, 59);
            this.textBoxFtpServer.MaxLength = 32;
            this.textBoxFtpServer.Name = "textBoxFtpServer";
            this.textBoxFtpServer.Size = new System.Drawing.Size(215, 20);
            this.textBoxFtpServer.TabIndex = 2;
            // 
            // labelFTPServer
            // 
            this.labelFTPServer.AutoEllipsis = true;
            this.labelFTPServer.Location = new System.Drawing.Point(6, 62);
            this.labelFTPServer.Name = "labelFTPServer";
            this.labelFTPServer.Size = new System.Drawing.Size(113, 13);
            this.labelFTPServer.TabIndex = 1;
            this.labelFTPServer.Text = "FTP Server:";
            // 
            // checkBoxEnableFtp
            // 
            this.checkBoxEnableFtp.AutoSize = true;
            this.checkBoxEnableFtp.Location = new System.Drawing.Point(23, 30);
            this.checkBoxEnableFtp.Name = "checkBoxEnableFtp";
            this.checkBoxEnableFtp.Size = new System.Drawing.Size(82, 17);
            this.checkBoxEnableFtp.TabIndex = 0;
            this.checkBoxEnableFtp.Text = "Enable FTP";
            this.checkBoxEnableFtp.UseVisualStyleBackColor = true;
            this.checkBoxEnableFtp.CheckedChanged += new System.EventHandler(this.checkBoxEnableFtp_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(234, 380);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.Black;
            this.buttonOk.Location = new System.Drawing.Point(114, 380);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HikvisionDeviceNetworkFtp
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(407, 422);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxFTP);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceNetworkFtp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP Setting";
            this.groupBoxFTP.ResumeLayout(false);
            this.groupBoxFTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFTP;
        private System.Windows.Forms.ComboBox comboBoxParentDirectory;
        private System.Windows.Forms.Label labelParentDir;
        private System.Windows.Forms.ComboBox comboBoxDirectory;
        private System.Windows.Forms.Label labelDir;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelPW;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelUName;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Label labelFTPPort;
        private System.Windows.Forms.TextBox textBoxFtpServer;
        private System.Windows.Forms.Label labelFTPServer;
        private System.Windows.Forms.CheckBox checkBoxEnableFtp;
        private System.Windows.Forms.ComboBox comboBoxChildDirectory;
        private System.Windows.Forms.Label labelChildDir;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
