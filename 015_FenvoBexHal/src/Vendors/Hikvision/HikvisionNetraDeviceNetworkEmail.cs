/*
 * Edits the e-mail notification settings in the network state of a Hikvision device through a
 * modal form. On Load the labels are localized and every control is filled from
 * DeviceState.Network. On OK, IsValidData runs first, and only when it passes is every control
 * copied back into that network object, after which the form closes with DialogResult.OK. Only
 * buttonOk_Click calls SaveState, so closing any other way writes nothing. The authentication flag
 * is kept as an int and mapped to and from the check box through SettingValue.Boolean.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// E-mail settings dialog of the Netra network page: sender, SMTP server, authentication, the
    /// three receivers and snapshot attachment. OK writes the values to the network state of
    /// DeviceState once they are valid.
    /// </summary>
    public partial class HikvisionNetraDeviceNetworkEmail : Form
    {
        /// <summary>
        /// SaveState writes into the object returned by this state's Network property, which is
        /// also what LoadState reads, so the caller's state object carries the edits after OK.
        /// </summary>
        private HikvisionStateDevice _deviceState;
        private readonly ConfigMode _mode;

        /// <summary>
        /// The fields are set before InitializeComponent, but the controls are not filled here;
        /// that waits for the Load handler.
        /// </summary>
        public HikvisionNetraDeviceNetworkEmail(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            _deviceState = deviceState;
            _mode = mode;
            InitializeComponent();
        }

        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        private void LocalizeControls()
        {
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkEmailFormTitle);
            labelSmtpServer.Text = CoordinatorText.GetText(TextId.CommonLabelSmtpServer);
            labelSmtpPort.Text = CoordinatorText.GetText(TextId.CommonLabelSmtpPort);
            labelUserName.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            labelPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
            labelPasswordConfirm.Text = CoordinatorText.GetText(TextId.CommonLabelPasswordConfirm);
            labelSenderAddress.Text = CoordinatorText.GetText(TextId.CommonLabelEmailAddress);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        /// <summary>
        /// The password goes into both the password and the confirmation boxes, so an unchanged
        /// password passes the confirmation check in IsValidData.
        /// </summary>
        private void LoadState()
        {
            HikvisionStateDeviceNetwork network = _deviceState.Network;
            ConfigUtilities.SetValue(textBoxSenderName, network.EmailSenderName);
            ConfigUtilities.SetValue(textBoxSenderAddress, network.EmailSenderAddress);
            ConfigUtilities.SetValue(textBoxSmtpServer, network.StmpServer);
            ConfigUtilities.SetValue(numericUpDownSmtpPort, network.EmailSmtpPort);
            ConfigUtilities.SetValue(checkBoxEnableSSL, network.EmailEnableSSL);
            // The check box is ticked only when the stored int equals SettingValue.Boolean.ON; any
            // other stored value shows as unticked.
            ConfigUtilities.SetValue(checkBoxEnableAuthentication, network.EmailEnableAuthentication == (int)SettingValue.Boolean.ON);
            ConfigUtilities.SetValue(textBoxUserName, network.EmailSenderUsername);
            ConfigUtilities.SetValue(textBoxPassword, network.EmailSenderPassword);
            ConfigUtilities.SetValue(textBoxPasswordConfirm, network.EmailSenderPassword);
            ConfigUtilities.SetValue(textBoxReceiverName1, network.EmailReceiverName1);
            ConfigUtilities.SetValue(textBoxReceiverAddress1, network.EmailReceiverAddress1);
            ConfigUtilities.SetValue(textBoxReceiverName2, network.EmailReceiverName2);
            ConfigUtilities.SetValue(textBoxReceiverAddress2, network.EmailReceiverAddress2);
            ConfigUtilities.SetValue(textBoxReceiverName3, network.EmailReceiverName3);
            ConfigUtilities.SetValue(textBoxReceiverAddress3, network.EmailReceiverAddress3);
            ConfigUtilities.SetValue(checkBoxAttachSnapshots, network.EmailEnableAttachSnapshots);
        }

        /// <summary>
        /// This is called only after IsValidData has returned true.
        /// </summary>
        private void SaveState()
        {
            HikvisionStateDeviceNetwork network = _deviceState.Network;
            network.EmailSenderName = ConfigUtilities.GetValue(textBoxSenderName);
            network.EmailSenderAddress = ConfigUtilities.GetValue(textBoxSenderAddress);
            network.StmpServer = ConfigUtilities.GetValue(textBoxSmtpServer);
            network.EmailSmtpPort = ConfigUtilities.GetValue(numericUpDownSmtpPort);
            network.EmailEnableSSL = ConfigUtilities.GetValue(checkBoxEnableSSL);
            // Only ON or OFF is written back, so a stored value other than ON that is left
            // unticked is saved as OFF.
            network.EmailEnableAuthentication = checkBoxEnableAuthentication.Checked ? (int)SettingValue.Boolean.ON : (int)SettingValue.Boolean.OFF;
            network.EmailSenderUsername = ConfigUtilities.GetValue(textBoxUserName);
            network.EmailSenderPassword = ConfigUtilities.GetValue(textBoxPassword);
            // The confirmation box is saved to EmailSenderAccountVerifyPassword, while LoadState
            // filled it from EmailSenderPassword.
            network.EmailSenderAccountVerifyPassword = ConfigUtilities.GetValue(textBoxPasswordConfirm);
            network.EmailReceiverName1 = ConfigUtilities.GetValue(textBoxReceiverName1);
            network.EmailReceiverAddress1 = ConfigUtilities.GetValue(textBoxReceiverAddress1);
            network.EmailReceiverName2 = ConfigUtilities.GetValue(textBoxReceiverName2);
            network.EmailReceiverAddress2 = ConfigUtilities.GetValue(textBoxReceiverAddress2);
            network.EmailReceiverName3 = ConfigUtilities.GetValue(textBoxReceiverName3);
            network.EmailReceiverAddress3 = ConfigUtilities.GetValue(textBoxReceiverAddress3);
            network.EmailEnableAttachSnapshots = ConfigUtilities.GetValue(checkBoxAttachSnapshots);
        }

        /// <summary>
        /// Addresses must be well formed (receivers may be empty) and the password confirmed.
        /// </summary>
        private bool IsValidData()
        {
            // Marks from an earlier OK attempt are removed, so only the errors of this pass are
            // shown.
            errorProvider.Clear();
            // All checks run instead of returning at the first failure, so every bad field gets
            // its own error mark in one pass.
            bool valid = true;
            string error;
            if (!DataValidation.IsValidEmailAddress(textBoxSenderAddress.Text, out error, true))
            {
                errorProvider.SetError(textBoxSenderAddress, error);
                valid = false;
            }
            foreach (TextBox receiver in new[] { textBoxReceiverAddress1, textBoxReceiverAddress2, textBoxReceiverAddress3 })
            {
                if (!DataValidation.IsValidEmailAddress(receiver.Text, out error, true))
                {
                    errorProvider.SetError(receiver, error);
                    valid = false;
                }
            }
            // Confirmation is checked only while authentication is ticked; with it off, two
            // different passwords pass and are both still saved.
            if (checkBoxEnableAuthentication.Checked && !DataValidation.IsPasswordConfirmed(textBoxPassword.Text, textBoxPasswordConfirm.Text, out error))
            {
                errorProvider.SetError(textBoxPasswordConfirm, error);
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Localization runs before LoadState, and both run once when the form is first shown.
        /// </summary>
        private void HikvisionNetraDeviceNetworkEmail_Load(object sender, EventArgs e)
        {
            LocalizeControls();
            LoadState();
        }

        /// <summary>
        /// On invalid data the dialog stays open with the error marks set.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
                return;

            SaveState();
            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
