/*
 * Loads the FTP upload settings of a device state's NetworkState into the dialog's controls, lets
 * the user edit them, and writes them back to that state only after OK passes validation. The full
 * constructor builds and localizes the controls, stores the state, then loads it. LoadStateFTP
 * fills both directory lists before it selects the stored values, then applies EnableSubDirectory,
 * which the directory list's commit event also calls on each user change. On OK, IsValid checks
 * the server address and port. A failure sets DialogResult to None so the form stays open; a pass
 * runs SaveFTPState, which writes every field back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Dialog that edits the FTP upload part of a device's network state. The state object is
    /// changed only when OK passes validation.
    /// </summary>
    public class HikvisionDeviceNetworkFTP : Form
    {

        /// <summary>
        /// Leaves _deviceState null, so DeviceState returns null and the load and save methods
        /// cannot run on an instance built this way.
        /// </summary>
        public HikvisionDeviceNetworkFTP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls are created and localized before loading. _deviceState must be set before
        /// LoadStateFTP, which reads it.
        /// </summary>
        public HikvisionDeviceNetworkFTP(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            InitializeComponent();
            LocalizeControls();
            _deviceState = deviceState;
            _mode = mode;

            // LoadStateFTP is virtual and is called inside the constructor, so an override in a
            // subclass runs before that subclass's own constructor body has set anything.
            LoadStateFTP();
        }

        /// <summary>
        /// This is the object SaveFTPState writes into, so after OK the caller reads the edited
        /// values from here.
        /// </summary>
        public HikvisionStateDevice DeviceState
        {
            get
            {
                return _deviceState;
            }
        }

        //Methord to populate the combobox for parent directory
        protected virtual void PopulateParentDirComboBox()
        {
            // The keys 1 to 3 are what gets stored in FTPParentDir, so renumbering them changes
            // the meaning of saved states.
            Dictionary<int, string> items = new Dictionary<int, string>();

            items.Clear();
            items.Add(1, "Use Device Name");
            items.Add(2, "Use Device Number");
            items.Add(3, "Use Device IP");

            ConfigUtilities.BindComboBoxWithValues(cbParentDir, items);
        }

        /// <summary>
        /// Only the buttons, checkbox and labels are replaced here; the directory list entries,
        /// group title and window title keep the text set in InitializeComponent.
        /// </summary>
        private void LocalizeControls()
        {
            // General
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);

            // FTP settings
            chkEnableFTP.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPEnabledCheckbox);
            labelFTPServer.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelServerName);
            labelFTPPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelPortNum);
            labelUName.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            labelPW.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
            labelDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelDirectory);
            labelParentDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelParentDir);
            labelChildDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelChildDir);
        }

        //Methord to populate the combobox for child directory
        protected virtual void PopulateChildDirComboBox()
        {
            // The keys 1 and 2 are what gets stored in FTPChildDir.
            Dictionary<int, string> items = new Dictionary<int, string>();

            items.Clear();
            items.Add(1, "Use Camera Name");
            items.Add(2, "Use Camera Number");

            ConfigUtilities.BindComboBoxWithValues(cbChildDir, items);
        }

        protected virtual void LoadStateFTP()
        {
            // Both lists are bound before the stored values are selected, so each selection has
            // items to match.
            PopulateParentDirComboBox();
            PopulateChildDirComboBox();

            // EnableFTP is kept as an integer, and any nonzero value loads as checked.
            ConfigUtilities.SetValue(chkEnableFTP, Convert.ToBoolean(_deviceState.NetworkState.EnableFTP));
            ConfigUtilities.SetValue(txtFTPServer, _deviceState.NetworkState.FTPServerIP);
            ConfigUtilities.SetValue(numericUpDownPort, _deviceState.NetworkState.FTPPort);
            ConfigUtilities.SetValue(txtUserName, _deviceState.NetworkState.FTPUsername);
            ConfigUtilities.SetValue(txtPassword, _deviceState.NetworkState.FTPPassword);
            ConfigUtilities.SetValue(cbParentDir, _deviceState.NetworkState.FTPParentDir);
            ConfigUtilities.SetValue(cbChildDir, _deviceState.NetworkState.FTPChildDir);

            // The stored FTPDirectory is the list position itself: 0 root, 1 parent, 2 secondary.
            // A value outside -1 to 2 makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException.
            this.cbDirectory.SelectedIndex = (int)(Convert.ToInt16(_deviceState.NetworkState.FTPDirectory));
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // sub-directory enabling has to be applied here by hand.
            EnableSubDirectory();
        }
        /// <summary>
        /// SelectionChangeCommitted is raised only by a user choice, so the two sub-directory boxes
        /// follow each pick at once.
        /// </summary>
        private void cbDirectory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableSubDirectory();

        }

        /// <summary>
        /// Position 1 allows only a parent folder and 2 allows parent and child. Position 0 and an
        /// empty selection (-1) disable both.
        /// </summary>
        protected void EnableSubDirectory()
        {
            // For example, a stored FTPDirectory of 1 loads as position 1 and enables only
            // cbParentDir, and 2 enables both boxes.
            switch (this.cbDirectory.SelectedIndex)
            {
                case 1:
                    cbParentDir.Enabled = true;
                    cbChildDir.Enabled = false;
                    break;
                case 2:
                    cbParentDir.Enabled = true;
                    cbChildDir.Enabled = true;
                    break;
                default:
                    cbParentDir.Enabled = false;
                    cbChildDir.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Writes all seven fields straight into _deviceState.NetworkState and is reached only
        /// through buttonOk_Click after IsValid passes, so Cancel leaves the state untouched.
        /// </summary>
        protected virtual void SaveFTPState()
        {
            // Saved as 1 or 0, the integer form LoadStateFTP reads back.
            _deviceState.NetworkState.EnableFTP = Convert.ToInt32(this.chkEnableFTP.Checked);
            _deviceState.NetworkState.FTPServerIP = ConfigUtilities.GetValue(txtFTPServer);
            _deviceState.NetworkState.FTPPort = ConfigUtilities.GetValue(numericUpDownPort);
            _deviceState.NetworkState.FTPUsername = ConfigUtilities.GetValue(txtUserName);
            _deviceState.NetworkState.FTPPassword = ConfigUtilities.GetValue(txtPassword);
            // An empty selection is saved as -1.
            _deviceState.NetworkState.FTPDirectory = Convert.ToInt16(this.cbDirectory.SelectedIndex);
            // The parent and child choices are saved even while their boxes are disabled.
            _deviceState.NetworkState.FTPParentDir = ConfigUtilities.GetValue(cbParentDir);
            _deviceState.NetworkState.FTPChildDir = ConfigUtilities.GetValue(cbChildDir);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!IsValid())
            {
                // None keeps the dialog open despite the button's OK result, and nothing is saved.
                this.DialogResult = DialogResult.None;
                return;
            }
            // DialogResult stays OK from the button, so the form closes after the save.
            SaveFTPState();
        }

        /// <summary>
        /// Both checks always run, and the port must lie in 1 to 65535.
        /// </summary>
        private bool IsValid()
        {
            string invalidReason;
            bool isValid = true;
            // Validation runs whether or not Enable FTP is checked, so even a disabled setup needs
            // a valid server address and port, while user name, password and directories are not
            // checked.
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(txtFTPServer), out invalidReason, true))
            {
                isValid = false;
            }

            // The port box allows 0 to 65535, so in practice only 0 fails here; for example, a
            // port of 0 makes IsValid return false and the dialog stays open.
            if (!DataValidation.IsValidPort(Convert.ToInt32(this.numericUpDownPort.Value), 1, 65535))
            {
                isValid = false;
            }

            return isValid;
        }
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null, the branch is skipped,
        /// and only the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the three cbDirectory entries defines the positions 0 to 2 that are stored
        /// in FTPDirectory, and buttonOk carries DialogResult.OK, which buttonOk_Click overrides
        /// when validation fails.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxFTP = new System.Windows.Forms.GroupBox();
            this.cbChildDir = new System.Windows.Forms.ComboBox();
            this.labelChildDir = new System.Windows.Forms.Label();
            this.cbParentDir = new System.Windows.Forms.ComboBox();
            this.labelParentDir = new System.Windows.Forms.Label();
            this.cbDirectory = new System.Windows.Forms.ComboBox();
            this.labelDir = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.labelPW = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.labelUName = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.labelFTPPort = new System.Windows.Forms.Label();
            this.txtFTPServer = new System.Windows.Forms.TextBox();
            this.labelFTPServer = new System.Windows.Forms.Label();
            this.chkEnableFTP = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFTP
            // 
            this.groupBoxFTP.Controls.Add(this.cbChildDir);
            this.groupBoxFTP.Controls.Add(this.labelChildDir);
            this.groupBoxFTP.Controls.Add(this.cbParentDir);
            this.groupBoxFTP.Controls.Add(this.labelParentDir);
            this.groupBoxFTP.Controls.Add(this.cbDirectory);
            this.groupBoxFTP.Controls.Add(this.labelDir);
            this.groupBoxFTP.Controls.Add(this.txtPassword);
            this.groupBoxFTP.Controls.Add(this.labelPW);
            this.groupBoxFTP.Controls.Add(this.txtUserName);
            this.groupBoxFTP.Controls.Add(this.labelUName);
            this.groupBoxFTP.Controls.Add(this.numericUpDownPort);
            this.groupBoxFTP.Controls.Add(this.labelFTPPort);
            this.groupBoxFTP.Controls.Add(this.txtFTPServer);
            this.groupBoxFTP.Controls.Add(this.labelFTPServer);
            this.groupBoxFTP.Controls.Add(this.chkEnableFTP);
            this.groupBoxFTP.Location = new System.Drawing.Point(20, 20);
            this.groupBoxFTP.Name = "groupBoxFTP";
            this.groupBoxFTP.Size = new System.Drawing.Size(364, 332);
            this.groupBoxFTP.TabIndex = 0;
            this.groupBoxFTP.TabStop = false;
            this.groupBoxFTP.Text = "FTP";
            // 
            // cbChildDir
            // 
            this.cbChildDir.FormattingEnabled = true;
            this.cbChildDir.Location = new System.Drawing.Point(134, 276);
            this.cbChildDir.Name = "cbChildDir";
            this.cbChildDir.Size = new System.Drawing.Size(215, 21);
            this.cbChildDir.TabIndex = 14;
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
            // cbParentDir
            // 
            this.cbParentDir.FormattingEnabled = true;
            this.cbParentDir.Location = new System.Drawing.Point(134, 239);
            this.cbParentDir.Name = "cbParentDir";
            this.cbParentDir.Size = new System.Drawing.Size(215, 21);
            this.cbParentDir.TabIndex = 12;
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
            // cbDirectory
            // 
            this.cbDirectory.FormattingEnabled = true;
            this.cbDirectory.Items.AddRange(new object[] {
            "Use Root Directory",
            "Use Parent Directory",
            "Use Secondary Directory"});
            this.cbDirectory.Location = new System.Drawing.Point(134, 203);
            this.cbDirectory.Name = "cbDirectory";
            this.cbDirectory.Size = new System.Drawing.Size(215, 21);
            this.cbDirectory.TabIndex = 10;
            this.cbDirectory.SelectionChangeCommitted += new System.EventHandler(this.cbDirectory_SelectionChangeCommitted);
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
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(134, 165);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(215, 20);
            this.txtPassword.TabIndex = 8;
            this.txtPassword.UseSystemPasswordChar = true;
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
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(134, 130);
            this.txtUserName.MaxLength = 32;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(215, 20);
            this.txtUserName.TabIndex = 6;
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
            this.numericUpDownPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPort.TabIndex = 4;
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
            // txtFTPServer
            // 
            this.txtFTPServer.Location = new System.Drawing.Point(134, 59);
            this.txtFTPServer.MaxLength = 32;
            this.txtFTPServer.Name = "txtFTPServer";
            this.txtFTPServer.Size = new System.Drawing.Size(215, 20);
            this.txtFTPServer.TabIndex = 2;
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
            // chkEnableFTP
            // 
            this.chkEnableFTP.AutoSize = true;
            this.chkEnableFTP.Location = new System.Drawing.Point(23, 30);
            this.chkEnableFTP.Name = "chkEnableFTP";
            this.chkEnableFTP.Size = new System.Drawing.Size(82, 17);
            this.chkEnableFTP.TabIndex = 0;
            this.chkEnableFTP.Text = "Enable FTP";
            this.chkEnableFTP.UseVisualStyleBackColor = true;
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
            // HikvisionDeviceNetworkFTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 422);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxFTP);
            this.Name = "HikvisionDeviceNetworkFTP";
            this.ShowIcon = false;
            this.Text = "FTP Setting";
            this.groupBoxFTP.ResumeLayout(false);
            this.groupBoxFTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Protected so that subclasses overriding the load and save methods work on the same state
        /// object.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxFTP;
        private System.Windows.Forms.ComboBox cbParentDir;
        private System.Windows.Forms.Label labelParentDir;
        private System.Windows.Forms.ComboBox cbDirectory;
        private System.Windows.Forms.Label labelDir;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label labelPW;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label labelUName;
        private System.Windows.Forms.NumericUpDown numericUpDownPort;
        private System.Windows.Forms.Label labelFTPPort;
        private System.Windows.Forms.TextBox txtFTPServer;
        private System.Windows.Forms.Label labelFTPServer;
        private System.Windows.Forms.CheckBox chkEnableFTP;
        private System.Windows.Forms.ComboBox cbChildDir;
        private System.Windows.Forms.Label labelChildDir;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
    }
}
