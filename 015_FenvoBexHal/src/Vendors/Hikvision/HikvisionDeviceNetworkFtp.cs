/*
 * Shows a device's FTP upload settings in a modal dialog. The dialog reads them from the network
 * part of a HikvisionStateDevice and writes them back only when Ok passes validation. The
 * constructor that takes a device state localizes the labels, keeps the state and mode, then calls
 * LoadStateFtp. LoadStateFtp fills the three directory lists, copies each stored value into its
 * control and sets which controls are enabled. The Ok handler validates, then SaveFtpState writes
 * the control values back into the same state object, which callers read through DeviceState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDeviceNetworkFtp : Form
    {
        #region Private or Protected Members

        /// <summary>
        /// The device state
        /// </summary>
        protected HikvisionStateDevice _deviceState;

        /// <summary>
        /// The operation mode.
        /// </summary>
        protected ConfigMode _mode;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Initializes a new instance of the <see cref="HikvisionDeviceNetworkFtp" /> class.
        /// </summary>
        public HikvisionDeviceNetworkFtp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HikvisionDeviceNetworkFtp" /> class.
        /// </summary>
        public HikvisionDeviceNetworkFtp(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            // The device state must be assigned before LoadStateFtp runs, because loading reads
            // every value from _deviceState.NetworkState. The parameterless constructor skips
            // loading and leaves _deviceState null.
            this.InitializeComponent();
            this.LocalizeControls();
            this._deviceState = deviceState;
            this._mode = mode;

            this.LoadStateFtp();
        }

        /// <summary>
        /// Returns the same object that SaveFtpState changes, so after the dialog returns OK a
        /// caller reads the edited values here.
        /// </summary>
        public HikvisionStateDevice DeviceState { get { return _deviceState; } }

        protected virtual void PopulateParentDirComboBox()
        {
            // The keys 1 to 3 are the option codes passed to the combo box binding, and
            // FtpParentDirectory is loaded into and saved from this box.
            Dictionary<int, string> parentDirType = new Dictionary<int, string>();
            parentDirType.Clear();
            parentDirType.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPParentDirUseDeviceName));
            parentDirType.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPParentDirUseDeviceNumber));
            parentDirType.Add(3, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPParentDirUseDeviceIP));
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxParentDirectory, parentDirType);
        }

        #endregion

        /// <summary>
        /// Localizes the control texts
        /// </summary>
        /// <returns>void</returns>

        private void LocalizeControls()
        {
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.checkBoxEnableFtp.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPEnabledCheckbox);
            this.labelFTPServer.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelServerName);
            this.labelFTPPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelPortNum);
            this.labelUName.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            this.labelPW.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
            this.labelDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelDirectory);
            this.labelParentDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelParentDir);
            this.labelChildDir.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPLabelChildDir);
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPSetting);

        }

        protected virtual void PopulateChildDirComboBox()
        {
            // The keys start at 1, as in the parent list, and there are only two options.
            Dictionary<int, string> parentDirType = new Dictionary<int, string>();
            parentDirType.Clear();
            parentDirType.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPChildDirUseCameraName));
            parentDirType.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPChildDirUseCameraNumber));
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxChildDirectory, parentDirType);
        }

        protected virtual void PopulateDirectoryComboBox()
        {
            // Unlike the other two lists, the keys start at 0. FtpDirectory is stored as the combo
            // box's SelectedIndex, not a key, so reordering these entries changes what stored
            // values mean.
            Dictionary<int, string> directoryType = new Dictionary<int, string>();
            directoryType.Clear();
            directoryType.Add(0, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPDirectoryUseRootDir));
            directoryType.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPDirectoryUseParentDir));
            directoryType.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNetworkFTPDirectoryUseSecondaryDir));
            ConfigUtilities.BindComboBoxWithValues(this.comboBoxDirectory, directoryType);
        }
        /// <summary>
        /// Loads the FTP state into the controls
        /// </summary>
        /// <returns>void</returns>

        protected virtual void LoadStateFtp()
        {
            this.PopulateDirectoryComboBox();
            this.PopulateParentDirComboBox();
            this.PopulateChildDirComboBox();
            // EnableFtp is kept as an integer, so any nonzero value checks the box. SaveFtpState
            // writes 1 or 0 back.
            ConfigUtilities.SetValue(this.checkBoxEnableFtp, Convert.ToBoolean(this._deviceState.NetworkState.EnableFtp));
            ConfigUtilities.SetValue(this.textBoxFtpServer, this._deviceState.NetworkState.FtpServerIpAddress);
            ConfigUtilities.SetValue(this.numericUpDownPort, this._deviceState.NetworkState.FtpPort);
            ConfigUtilities.SetValue(this.textBoxUsername, this._deviceState.NetworkState.FtpUsername);
            ConfigUtilities.SetValue(this.textBoxPassword, this._deviceState.NetworkState.FtpPassword);
            ConfigUtilities.SetValue(this.comboBoxParentDirectory, this._deviceState.NetworkState.FtpParentDirectory);
            ConfigUtilities.SetValue(this.comboBoxChildDirectory, this._deviceState.NetworkState.FtpChildDirectory);
            // The stored number is used directly as a list position. For example, a stored 2
            // selects the third entry added in PopulateDirectoryComboBox.
            this.comboBoxDirectory.SelectedIndex = Convert.ToInt16(this._deviceState.NetworkState.FtpDirectory);
            // This order matters. EnableFTPControls turns both subdirectory boxes on or off with
            // the checkbox, and EnableSubDirectory then narrows them by directory choice. Swapping
            // the calls would lose that narrowing.
            this.EnableFTPControls();
            this.EnableSubDirectory();

        }

        private void cbDirectory_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableSubDirectory();
        }

        /// <summary>
        /// Index 1 enables only the parent box, index 2 enables both boxes, and any other index,
        /// including 0 or -1 for no selection, disables both.
        /// </summary>
        protected void EnableSubDirectory()
        {
            switch (this.comboBoxDirectory.SelectedIndex)
            {
                case 1:
                    this.comboBoxParentDirectory.Enabled = true;
                    this.comboBoxChildDirectory.Enabled = false;
                    break;
                case 2:
                    this.comboBoxParentDirectory.Enabled = true;
                    this.comboBoxChildDirectory.Enabled = true;
                    break;
                default:
                    this.comboBoxParentDirectory.Enabled = false;
                    this.comboBoxChildDirectory.Enabled = false;
                    break;
            }
        }

        #region save states

        /// <summary>
        /// Saves the controls into the FTP state
        /// </summary>
        /// <returns>void</returns>
        protected virtual void SaveFtpState()
        {
            // Convert.ToInt32 on the checkbox state gives 1 when checked and 0 when not. This
            // matches how LoadStateFtp reads the value back with Convert.ToBoolean.
            this._deviceState.NetworkState.EnableFtp = Convert.ToInt32(this.checkBoxEnableFtp.Checked);
            this._deviceState.NetworkState.FtpServerIpAddress = ConfigUtilities.GetValue(this.textBoxFtpServer);
            this._deviceState.NetworkState.FtpPort = ConfigUtilities.GetValue(this.numericUpDownPort);
            this._deviceState.NetworkState.FtpUsername = ConfigUtilities.GetValue(this.textBoxUsername);
            this._deviceState.NetworkState.FtpPassword = ConfigUtilities.GetValue(this.textBoxPassword);
            // A SelectedIndex of -1, meaning nothing is selected, is stored as -1.
            this._deviceState.NetworkState.FtpDirectory = Convert.ToInt16(this.comboBoxDirectory.SelectedIndex);
            this._deviceState.NetworkState.FtpParentDirectory = ConfigUtilities.GetValue(this.comboBoxParentDirectory);
            this._deviceState.NetworkState.FtpChildDirectory = ConfigUtilities.GetValue(this.comboBoxChildDirectory);
        }



        #endregion


        /// <summary>
        /// The Ok button has DialogResult.OK and is the form's AcceptButton, so a click or the
        /// Enter key would close the dialog at once.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!this.IsValid())
            {
                // Setting None cancels the automatic close, so the dialog stays open with the
                // error icon showing and the state is left unchanged.
                this.DialogResult = DialogResult.None;
                return;
            }

            this.SaveFtpState();
        }

        #region IsValid

        /// <summary>
        /// Validates the entered values
        /// </summary>
        /// <returns>bool</returns>
        private bool IsValid()
        {
            // Checks stop at the first failure, so at most one field gets a new error mark per
            // click.
            string errorMessage;
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxFtpServer), out errorMessage, true))
            {
                this.errorProvider.SetError(this.textBoxFtpServer, errorMessage);
                return false;
            }

            // The numeric control already limits its value to 1 to 65535, so this check repeats
            // that range as a guard.
            if (!DataValidation.IsValidPort(Convert.ToInt32(this.numericUpDownPort.Value), 1, 65535))
            {
                errorMessage = "FTP port ranges: 1-65535";
                this.errorProvider.SetError(this.numericUpDownPort, errorMessage);
                return false;
            }

            return true;
        }
        #endregion

        private void checkBoxEnableFtp_CheckedChanged(object sender, EventArgs e)
        {
            EnableFTPControls();
        }
        /// <summary>
        /// Turns every input on or off together with the checkbox, including both subdirectory
        /// boxes. Callers that need the directory rule applied must call EnableSubDirectory
        /// afterwards, as LoadStateFtp does.
        /// </summary>
        protected void EnableFTPControls()
        {
            bool isEnabled = this.checkBoxEnableFtp.Checked;
            this.textBoxFtpServer.Enabled = isEnabled;
            this.numericUpDownPort.Enabled = isEnabled;
            this.textBoxUsername.Enabled = isEnabled;
            this.textBoxPassword.Enabled = isEnabled;
            this.comboBoxDirectory.Enabled = isEnabled;
            this.comboBoxParentDirectory.Enabled = isEnabled;
            this.comboBoxChildDirectory.Enabled = isEnabled;
        }
    }
}
