/*
 * A dialog that edits a device's email, PPPoE/IP-server and NAS network settings. The constructor
 * fills the controls from a HikvisionStateDevice through LoadState, and the change handlers wired
 * in InitializeComponent set a local reboot flag whenever the user edits something. Up to three
 * email receivers share one pair of text boxes, so their values are cached in an array and swapped
 * as the receiver combo box changes. When Ok passes IsValid, the caller is expected to call
 * SaveState, which writes the controls back and promotes the reboot flag into the device state.
 * The static GetUI and GetBulkConfigurationUI factories choose a device-specific subclass by
 * DeviceType.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;

    /// <summary>
    /// Form used to configure Network
    /// </summary>
    public partial class HikvisionDeviceNetworkAdvanced : System.Windows.Forms.Form
    {
        /// <summary>
        /// Device state passed to the constructor; it is read by LoadState and the Leave handlers,
        /// written by SaveState, and protected so subclasses can reach it.
        /// </summary>
        protected HikvisionStateDevice _deviceState; // stored data

        /// <summary>
        /// Set to true by the change and Leave handlers when the user edits a setting; SaveState
        /// copies it into the device state, and ShouldRebootDevice exposes it.
        /// </summary>
        protected bool _shouldRebootDevice;

        /// <summary>
        /// Selects what SaveState writes: only in ConfigMode.Single are the network fields copied
        /// back to the device state.
        /// </summary>
        private ConfigMode _mode;

        /// <summary>
        /// One cached name/email pair per receiver, matching the three entries of
        /// comboBoxReceiverNumber; EmailNumber values are used as indexes into it, so they must lie
        /// between 0 and 2.
        /// </summary>
        private EmailReceiver[] _emailReceivers = new EmailReceiver[3];
        /// <summary>
        /// Index of the receiver whose data is currently in the receiver text boxes; during
        /// SelectionChangeCommitted it still holds the old index while the combo box already shows
        /// the new one.
        /// </summary>
        private int _currentEmailReceiverIndex;

        /// <summary>
        /// the email receiver container class
        /// </summary>
        class EmailReceiver
        {
            // strings
            public string name = string.Empty;
            /// <summary>
            /// Both fields start as empty strings, so a slot that was never filled gives empty text
            /// rather than null.
            /// </summary>
            public string email = string.Empty;

            /// <summary>
            /// constructor
            /// </summary>
            public EmailReceiver()
            {
            }
        }

        /// <summary>
        /// Initializes a new instance of the HikvisionDeviceNetworkAdvanced class
        /// </summary>
        public HikvisionDeviceNetworkAdvanced()
        {
            // The controls must exist before the drop-downs are bound and the texts are localized,
            // so InitializeComponent runs first.
            InitializeComponent();
            InitializeDropDowns();
            LocalizeControls();
            // The receiver slots are allocated here because they are not created where the array
            // is declared; without this loop any access to a slot would throw a
            // NullReferenceException.
            for (int i = 0; i < 3; i++)
            {
                _emailReceivers[i] = new EmailReceiver();
            };
            // Hooks InputControls_OnChange onto the input controls so that an edited control gets
            // its background reset.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(this.InputControls_OnChange));
        }

        /// <summary>
        /// Initializes a new instance of the HikvisionDeviceNetworkAdvanced class
        /// </summary>
        public HikvisionDeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            // Same setup as the parameterless constructor, then loads the given device state into
            // the controls.
            InitializeComponent();
            InitializeDropDowns();
            LocalizeControls();
            _deviceState = deviceState;
            _mode = mode;
            // Selecting receiver one before LoadState makes its switch fill the receiver text
            // boxes with receiver one's stored values.
            comboBoxReceiverNumber.SelectedIndex = 0;
            _currentEmailReceiverIndex = 0;

            // The slots must exist before LoadState, which writes all three of them.
            for (int i = 0; i < 3; i++)
            {
                _emailReceivers[i] = new EmailReceiver();
            };

            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, new EventHandler(this.InputControls_OnChange));

            // Filling the controls can raise TextChanged, SelectedIndexChanged or
            // CheckStateChanged handlers that set _shouldRebootDevice.
            LoadState();
            // Reset after loading so that only edits made by the user count toward a reboot.
            _shouldRebootDevice = false;
        }

        #region Public Interface
        /// <summary>
        /// Exposes the state object that SaveState writes to, so the caller can read the result
        /// after the dialog closes.
        /// </summary>
        public HikvisionStateDevice DeviceState { get { return _deviceState; } }
        public ConfigMode Mode { get { return _mode; } }
        /// <summary>
        /// True once the user has changed a setting since the form was loaded.
        /// </summary>
        public bool ShouldRebootDevice { get { return _shouldRebootDevice; } }

        /// <summary>
        /// Collect all the state upon the UI and save to permanent state.
        /// </summary>
        public void SaveState()
        {
            // destinations
            if (_mode == ConfigMode.Single) // only on Base mode
            {
                // The IP-server and PPPoE values are read back from the controls through
                // ConfigUtilities.GetValue.
                _deviceState.Network.PppoeIpServerIpAddress = ConfigUtilities.GetValue(textBoxIpServerIpAddress);
                _deviceState.Network.EnablePppoe = ConfigUtilities.GetValue(comboBoxEnablePppoe);
                _deviceState.Network.PppoeIpAddress = ConfigUtilities.GetValue(textBoxPppoeIpAddress);
                _deviceState.Network.PppoeUsername = ConfigUtilities.GetValue(textBoxPppoeUser);
                _deviceState.Network.PppoePassword = ConfigUtilities.GetValue(textBoxPppoePassword);
                _deviceState.Network.PppoeVerifyPassword = ConfigUtilities.GetValue(textBoxPppoeVerifyPassword);

                _deviceState.Network.EmailSenderName = ConfigUtilities.GetValue(textBoxEmailSenderName);
                _deviceState.Network.EmailSenderAddress = ConfigUtilities.GetValue(textBoxEmailSenderAddress);
                // Stored as the raw selected index, so "Off" at index 0 gives 0 and "On" at index
                // 1 gives 1.
                _deviceState.Network.EmailEnableAuthentication = comboBoxEmailEnableAuthentication.SelectedIndex;
                _deviceState.Network.EmailSenderUsername = ConfigUtilities.GetValue(textBoxEmailUsername);
                _deviceState.Network.EmailSenderPassword = ConfigUtilities.GetValue(textBoxEmailPassword);
                _deviceState.Network.StmpServer = ConfigUtilities.GetValue(textBoxEmailSmtpServer);
                // The Checked value is already a bool, so the conversion leaves it unchanged.
                _deviceState.Network.EmailEnableAttachSnapshots = Convert.ToBoolean(checkBoxEmailAttachSnapshot.Checked);
                _deviceState.Network.EmailAttachSnapshotsNumber = ConfigUtilities.GetValue(comboBoxEmailNumberOfSnapshots);
            }

            // Called in every mode, so the receiver slot on screen is updated even when the
            // network fields are not written.
            SaveStateCurrentEmailReceiver();

            //reboot will be required if user made change to certain setting
            if (!_deviceState._shouldRebootDevice)
            {
                // The flag only moves from false to true: if the device state already requires a
                // reboot, a form with no edits does not clear it. For example, a device state of
                // true and a form flag of false stays true.
                _deviceState._shouldRebootDevice = _shouldRebootDevice;
            }
        }

        /// <summary>
        /// Copies the receiver text boxes into the slot for _currentEmailReceiverIndex and, in
        /// Single mode, writes all three cached receivers to the device state, so receivers edited
        /// earlier and then switched away from are saved too.
        /// </summary>
        public void SaveStateCurrentEmailReceiver()
        {
            _emailReceivers[_currentEmailReceiverIndex].name = ConfigUtilities.GetValue(textBoxEmailReceiverName);
            _emailReceivers[_currentEmailReceiverIndex].email = ConfigUtilities.GetValue(textBoxEmailReceiverEmail);

            if (_mode == ConfigMode.Single) // only on Base mode
            {
                _deviceState.Network.EmailReceiverName1 = _emailReceivers[(int)EmailNumber.ONE].name;
                _deviceState.Network.EmailReceiverAddress1 = _emailReceivers[(int)EmailNumber.ONE].email;

                _deviceState.Network.EmailReceiverName2 = _emailReceivers[(int)EmailNumber.TWO].name;
                _deviceState.Network.EmailReceiverAddress2 = _emailReceivers[(int)EmailNumber.TWO].email;

                _deviceState.Network.EmailReceiverName3 = _emailReceivers[(int)EmailNumber.THREE].name;
                _deviceState.Network.EmailReceiverAddress3 = _emailReceivers[(int)EmailNumber.THREE].email;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Handler for clicking Ok button
        /// </summary>
        /// <param name="sender">object sending event</param>
        /// <param name="e">event arguments</param>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // Clears error marks from an earlier attempt so that only errors found by this
            // validation remain.
            errorProvider.Clear();

            if (!IsValid())
            {
                // buttonOk has DialogResult OK, which would close the dialog; setting None keeps
                // it open so the user can correct the marked fields.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// Stores the last index selected for Enable Authentication
        /// </summary>
        /// <param name="sender">object sending event</param>
        /// <param name="e">event arguments</param>
        private void comboBoxEmailEnableAuthentication_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 converts to false and any other index to true, so choosing "On" enables the
            // username and password fields.
            EnableEmailAuthentication(Convert.ToBoolean(comboBoxEmailEnableAuthentication.SelectedIndex));
            _shouldRebootDevice = true;
        }

        /// <summary>
        /// Store the last index selected for Enable PPPoE
        /// </summary>
        /// <param name="sender">object sending event</param>
        /// <param name="e">event arguments</param>
        private void comboBoxEnablePppoe_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Passes the new on/off state to the virtual EnablePppoe, which subclasses can
            // override to change which PPPoE controls respond.
            EnablePppoe(Convert.ToBoolean(comboBoxEnablePppoe.SelectedIndex));
            _shouldRebootDevice = true;
        }

        /// <summary>
        /// Determines which values in the number of snapshots is available depending on the state of the attach snapshot checkbox
        /// </summary>
        /// <param name="sender">object sending event</param>
        /// <param name="e">event arguments</param>
        private void checkBoxEmailAttachSnapshot_CheckStateChanged(object sender, System.EventArgs e)
        {
            // The snapshot count can only be chosen while attaching snapshots is checked.
            comboBoxEmailNumberOfSnapshots.Enabled = checkBoxEmailAttachSnapshot.Checked;
            _shouldRebootDevice = true;
        }

        /// <summary>
        /// Stores the email information manually entered when the user is currently at that receiver and user switches to a different receiver
        /// </summary>
        /// <param name="sender">object sending event</param>
        /// <param name="e">event arguments</param>
        private void comboBoxReceiverNumber_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Removes an earlier error mark on the receiver email before checking it again.
            errorProvider.Clear();

            // An invalid receiver email stops the switch: the combo box goes back to the previous
            // receiver and nothing is saved or loaded. SelectionChangeCommitted is raised only by
            // user selection, so setting SelectedIndex here does not call this handler again.
            if (!IsValidEmail())
            {
                comboBoxReceiverNumber.SelectedIndex = _currentEmailReceiverIndex;
                return;
            }

            // Order matters: the text boxes are saved into the old slot while
            // _currentEmailReceiverIndex still points to it, the new slot is then loaded from
            // SelectedIndex, and only then is the current index moved. For example, going from
            // receiver 1 to 2 saves into slot 0, loads slot 1 and sets the index to 1.
            SaveStateCurrentEmailReceiver();
            SaveTempStateEmailReceiver();
            LoadStateEmailReceiver();

            _currentEmailReceiverIndex = comboBoxReceiverNumber.SelectedIndex;
        }

        /// <summary>
        /// Handles the snapshot count combo box; any change to it counts toward a reboot.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _shouldRebootDevice = true;
        }

        /// <summary>
        /// Shared TextChanged handler for most text boxes; any edit, including one that restores
        /// the old value, marks a reboot as needed.
        /// </summary>
        private void textBox_TextChanged(object sender, System.EventArgs e)
        {
            _shouldRebootDevice = true;
        }

        /// <summary>
        /// The sender name box has no TextChanged handler, so a reboot is flagged here only when
        /// the text left in the box differs from the stored value.
        /// </summary>
        private void textBoxEmailSenderName_Leave(object sender, System.EventArgs e)
        {
            if (textBoxEmailSenderName.Text != _deviceState.Network.EmailSenderName)
            {
                _shouldRebootDevice = true;
            }
        }

        private void textBoxEmailSenderAddress_Leave(object sender, System.EventArgs e)
        {
            if (textBoxEmailSenderAddress.Text != _deviceState.Network.EmailSenderAddress)
            {
                _shouldRebootDevice = true;
            }
        }

        /// <summary>
        /// The IP-server address box is watched only on Leave, so typing and then restoring the
        /// stored value does not flag a reboot.
        /// </summary>
        private void textBoxIpServerIpAddress_Leave(object sender, System.EventArgs e)
        {
            if (textBoxIpServerIpAddress.Text != _deviceState.Network.PppoeIpServerIpAddress)
            {
                _shouldRebootDevice = true;
            }
        }

        /// <summary>
        /// Form has changed, so handle enabled display and state
        /// </summary>
        /// <param name="sender">object sending event</param>
        /// <param name="e">event arguments</param>
        private void InputControls_OnChange(object sender, System.EventArgs e)
        {
            // The cast assumes every sender hooked up by ConfigUtilities is a Control; any other
            // sender would throw an InvalidCastException.
            System.Windows.Forms.Control control = (System.Windows.Forms.Control)sender;

            // reset the background of the control since it has changed
            if (!(control is System.Windows.Forms.CheckBox))
            {
                // Resets the background of a changed control to the window color; check boxes are
                // skipped and keep their color.
                control.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        #endregion

        /// <summary>
        /// Turn the UI on or off based on email authentication enable setting
        /// </summary>
        /// <param name="enable">true if login credentials required</param>
        private void EnableEmailAuthentication(bool enable)
        {
            // The username, password and verify-password boxes and their labels are enabled or
            // disabled together with the authentication setting.
            textBoxEmailUsername.Enabled = enable;
            textBoxEmailPassword.Enabled = enable;
            textBoxEmailVerifyPassword.Enabled = enable;
            labelEmailUsername.Enabled = enable;
            labelEmailPassword.Enabled = enable;
            labelEmailVerifyPassword.Enabled = enable;
        }

        /// <summary>
        /// Turn the UI on or off based on PPPoE enable setting
        /// </summary>
        /// <param name="enable">true if login credentials required</param>
        protected virtual void EnablePppoe(bool enable)
        {
            // Virtual so that device-specific subclasses can choose which PPPoE controls are
            // active.
            labelPppoeIpAddress.Enabled = enable;
            textBoxPppoeIpAddress.Enabled = false;
            labelPppoeUser.Enabled = enable;
            textBoxPppoeUser.Enabled = enable;
            labelPppoePassword.Enabled = enable;
            textBoxPppoePassword.Enabled = enable;
            labelPppoeVerifyPassword.Enabled = enable;
            textBoxPppoeVerifyPassword.Enabled = enable;
        }

        private void LocalizeControls()
        {
            // The localized title is stored in Tag as well as in the caption text.
            this.Tag = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedFormTitle);
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedFormTitle);

            groupBoxNas.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedGroupBoxNasSettings);
            labelNasIpAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelNasIpAddress);
            labelNasDirectory.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelNasDirectory);

            groupBoxIPServerInfo.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedGroupBoxIpServer);
            labelIpServerIpAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelIpServerIpAddress);
            labelEnablePppoe.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEnablePppoe);
            labelPppoeIpAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoeIpAddress);
            labelPppoeUser.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoeUser);
            labelPppoePassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoePassword);
            labelPppoeVerifyPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelPppoeVerifyPassword);

            groupBoxEmail.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedGroupBoxEmail);
            labelEmailSenderName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailSenderName);
            labelEmailSenderAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailSenderAddress);
            labelEmailEnableAuthentication.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailEnableAuthentication);
            labelEmailUsername.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailUsername);
            labelEmailPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailPassword);
            labelEmailVerifyPassword.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailVerifyPassword);
            labelEmailReceiverNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailReceiverNumber);
            labelEmailReceiverName.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailReceiverName);
            labelEmailReceiverEmail.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailReceiverEmail);
            labelEmailSmtpServer.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailSmtpServer);
            labelEmailAttachSnapshot.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailAttachSnapshot);
            labelEmailNumberOfSnapshots.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkAdvancedLabelEmailNumberOfSnapshots);

            labelRebootWarning.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNetworkRebootWarning);

            // buttons
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        /// <summary>
        /// Load items into drop downs
        /// </summary>
        private void InitializeDropDowns()
        {
            // Keys are the setting values and the strings are the display texts; the same map is
            // bound to both on/off combo boxes.
            System.Collections.Generic.Dictionary<int, string> booleanValues = new System.Collections.Generic.Dictionary<int, string>();

            booleanValues.Add((int)SettingValue.Boolean.OFF, "Off");
            booleanValues.Add((int)SettingValue.Boolean.ON, "On");
            ConfigUtilities.BindComboBoxWithValues(comboBoxEmailEnableAuthentication, booleanValues);
            ConfigUtilities.BindComboBoxWithValues(comboBoxEnablePppoe, booleanValues);

            // Maps each snapshot count setting value to its display number, from two to five.
            System.Collections.Generic.Dictionary<int, string> emailAttachmentValues = new System.Collections.Generic.Dictionary<int, string>();

            emailAttachmentValues.Add((int)EmailNumberOfSnapshots.TWO, "2");
            emailAttachmentValues.Add((int)EmailNumberOfSnapshots.THREE, "3");
            emailAttachmentValues.Add((int)EmailNumberOfSnapshots.FOUR, "4");
            emailAttachmentValues.Add((int)EmailNumberOfSnapshots.FIVE, "5");
            ConfigUtilities.BindComboBoxWithValues(comboBoxEmailNumberOfSnapshots, emailAttachmentValues);
        }

        /// <summary>
        /// Load state and apply it to the user interface
        /// </summary>
        private void LoadState()
        {
            // Always Disable NAS, as we no longer will support it.
            groupBoxNas.Enabled = false;

            // Virtual, so subclasses can load the PPPoE and IP-server fields their own way.
            LoadStatePPPoE();

            ConfigUtilities.SetValue(textBoxEmailSenderName, _deviceState.Network.EmailSenderName);
            ConfigUtilities.SetValue(textBoxEmailSenderAddress, _deviceState.Network.EmailSenderAddress);
            // Enabling the credential fields directly keeps them in step with the stored value
            // even when setting the combo box raises no SelectedIndexChanged.
            EnableEmailAuthentication(Convert.ToBoolean(_deviceState.Network.EmailEnableAuthentication));
            ConfigUtilities.SetValue(comboBoxEmailEnableAuthentication, _deviceState.Network.EmailEnableAuthentication);
            ConfigUtilities.SetValue(textBoxEmailUsername, _deviceState.Network.EmailSenderUsername);
            ConfigUtilities.SetValue(textBoxEmailPassword, _deviceState.Network.EmailSenderPassword);
            // The verify box is filled with the stored password so the two match and the
            // confirmation check passes when nothing has been edited.
            ConfigUtilities.SetValue(textBoxEmailVerifyPassword, _deviceState.Network.EmailSenderPassword);
            ConfigUtilities.SetValue(textBoxEmailSmtpServer, _deviceState.Network.StmpServer);
            ConfigUtilities.SetValue(checkBoxEmailAttachSnapshot, _deviceState.Network.EmailEnableAttachSnapshots);
            // Set directly for the same reason: the check box may not raise CheckStateChanged if
            // its value does not change.
            comboBoxEmailNumberOfSnapshots.Enabled = checkBoxEmailAttachSnapshot.Checked;
            ConfigUtilities.SetValue(comboBoxEmailNumberOfSnapshots, _deviceState.Network.EmailAttachSnapshotsNumber);

            // Only the receiver selected in the combo box is shown; the constructor sets index 0,
            // so receiver one appears. An index matching no case leaves the text boxes unchanged.
            switch (comboBoxReceiverNumber.SelectedIndex)
            {
                case (int)EmailNumber.ONE :
                    ConfigUtilities.SetValue(textBoxEmailReceiverName, _deviceState.Network.EmailReceiverName1);
                    ConfigUtilities.SetValue(textBoxEmailReceiverEmail, _deviceState.Network.EmailReceiverAddress1);
                    break;
                case (int)EmailNumber.TWO :
                    ConfigUtilities.SetValue(textBoxEmailReceiverName, _deviceState.Network.EmailReceiverName2);
                    ConfigUtilities.SetValue(textBoxEmailReceiverEmail, _deviceState.Network.EmailReceiverAddress2);
                    break;
                case (int)EmailNumber.THREE :
                    ConfigUtilities.SetValue(textBoxEmailReceiverName, _deviceState.Network.EmailReceiverName3);
                    ConfigUtilities.SetValue(textBoxEmailReceiverEmail, _deviceState.Network.EmailReceiverAddress3);
                    break;
            }

            // All three receivers are cached so that switching receivers can show their stored
            // values without reading the device state again.
            _emailReceivers[(int)EmailNumber.ONE].name = _deviceState.Network.EmailReceiverName1;
            _emailReceivers[(int)EmailNumber.ONE].email = _deviceState.Network.EmailReceiverAddress1;
            _emailReceivers[(int)EmailNumber.TWO].name = _deviceState.Network.EmailReceiverName2;
            _emailReceivers[(int)EmailNumber.TWO].email = _deviceState.Network.EmailReceiverAddress2;
            _emailReceivers[(int)EmailNumber.THREE].name = _deviceState.Network.EmailReceiverName3;
            _emailReceivers[(int)EmailNumber.THREE].email = _deviceState.Network.EmailReceiverAddress3;
        }

        /// <summary>
        /// Load state and apply the email receiver information to the user interface
        /// </summary>
        private void LoadStateEmailReceiver()
        {
            // Reads the slot for the newly selected index, not _currentEmailReceiverIndex, so it
            // must run before that index is updated.
            textBoxEmailReceiverName.Text = _emailReceivers[comboBoxReceiverNumber.SelectedIndex].name;
            textBoxEmailReceiverEmail.Text = _emailReceivers[comboBoxReceiverNumber.SelectedIndex].email;
        }

        private void SaveTempStateEmailReceiver()
        {
            // Writes to the slot of the receiver being left; it must run before
            // _currentEmailReceiverIndex changes.
            _emailReceivers[_currentEmailReceiverIndex].name = textBoxEmailReceiverName.Text;
            _emailReceivers[_currentEmailReceiverIndex].email = textBoxEmailReceiverEmail.Text;
        }

        protected virtual void LoadStatePPPoE()
        {
            ConfigUtilities.SetValue(textBoxIpServerIpAddress, _deviceState.Network.PppoeIpServerIpAddress);
            // Enables the PPPoE controls from the stored value before the combo box is set, so
            // they are correct even if no change event fires.
            EnablePppoe(Convert.ToBoolean(_deviceState.Network.EnablePppoe));
            ConfigUtilities.SetValue(comboBoxEnablePppoe, _deviceState.Network.EnablePppoe);
            ConfigUtilities.SetValue(textBoxPppoeIpAddress, _deviceState.Network.PppoeIpAddress);
            ConfigUtilities.SetValue(textBoxPppoeUser, _deviceState.Network.PppoeUsername);
            ConfigUtilities.SetValue(textBoxPppoePassword, _deviceState.Network.PppoePassword);
            ConfigUtilities.SetValue(textBoxPppoeVerifyPassword, _deviceState.Network.PppoeVerifyPassword);
        }

        /// <summary>
        /// Virtual so subclasses can change the checks; every check runs instead of stopping at the
        /// first failure, so all invalid fields are marked in one pass.
        /// </summary>
        protected virtual bool IsValid()
        {
            string errorMessage;
            bool isSuccessful = true;

            if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailSenderAddress), out errorMessage, true))
            {
                errorProvider.SetError(textBoxEmailSenderAddress, errorMessage);
                isSuccessful = false;
            }

            if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailReceiverEmail), out errorMessage, true))
            {
                errorProvider.SetError(textBoxEmailReceiverEmail, errorMessage);
                isSuccessful = false;
            }

            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxNasIpAddress), out errorMessage, true))
            {
                errorProvider.SetError(textBoxNasIpAddress, errorMessage);
                isSuccessful = false;
            }

            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxIpServerIpAddress), out errorMessage, true))
            {
                errorProvider.SetError(textBoxIpServerIpAddress, errorMessage);
                isSuccessful = false;
            }

            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxPppoeIpAddress), out errorMessage, true))
            {
                errorProvider.SetError(textBoxPppoeIpAddress, errorMessage);
                isSuccessful = false;
            }

            // Password confirmation for PPPoE is checked only when PPPoE is on, and both password
            // boxes get the error mark.
            if ((ConfigUtilities.GetValue(comboBoxEnablePppoe) == (int)SettingValue.Boolean.ON) && (!DataValidation.IsPasswordConfirmed(ConfigUtilities.GetValue(textBoxPppoePassword), ConfigUtilities.GetValue(textBoxPppoeVerifyPassword), out errorMessage)))
            {
                errorProvider.SetError(textBoxPppoePassword, errorMessage);
                errorProvider.SetError(textBoxPppoeVerifyPassword, errorMessage);
                isSuccessful = false;
            }

            // Email password confirmation is checked only when authentication is on.
            if ((ConfigUtilities.GetValue(comboBoxEmailEnableAuthentication) == (int)SettingValue.Boolean.ON) && (!DataValidation.IsPasswordConfirmed(ConfigUtilities.GetValue(textBoxEmailPassword), ConfigUtilities.GetValue(textBoxEmailVerifyPassword), out errorMessage)))
            {
                errorProvider.SetError(textBoxEmailPassword, errorMessage);
                errorProvider.SetError(textBoxEmailVerifyPassword, errorMessage);
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Validate the receiver email input.
        /// </summary>
        private bool IsValidEmail()
        {
            string errorMessage;
            bool isSuccessful = true;

            if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailReceiverEmail), out errorMessage, true))
            {
                errorProvider.SetError(textBoxEmailReceiverEmail, errorMessage);
                isSuccessful = false;
            }

            return isSuccessful;
        }

        /// <summary>
        /// Factory that chooses the form class by device type; Dvsrxu and Tvr40 share
        /// DVSRxUDeviceNetworkAdvanced, and types not listed get this base form.
        /// </summary>
        public static HikvisionDeviceNetworkAdvanced GetUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case (DeviceType.Tvr10):
                    {
                        return new Tvr10DeviceNetworkAdvanced(deviceState, mode);
                    }

                case (DeviceType.Dvsrxu):
                case (DeviceType.Tvr40):
                    {
                        return new DVSRxUDeviceNetworkAdvanced(deviceState, mode);
                    }
                case (DeviceType.Tvr60):
                    {
                        return new Tvr60DeviceNetworkAdvanced(deviceState, mode);
                    }
                case (DeviceType.goVision2):
                {
                    return new TvrR2DeviceNetworkAdvanced(deviceState, mode);
                }
                case (DeviceType.goVision):
                {
                    return new TvrR1DeviceNetworkAdvanced(deviceState, mode);
                }
                default:
                    {
                        return new HikvisionDeviceNetworkAdvanced(deviceState, mode);
                    }
            }
        }

        /// <summary>
        /// Same mapping as GetUI except that Dvsrxu and Tvr40 have no case here, so they get the
        /// base form. For example, a Tvr40 gets DVSRxUDeviceNetworkAdvanced from GetUI but
        /// HikvisionDeviceNetworkAdvanced from this method.
        /// </summary>
        public static HikvisionDeviceNetworkAdvanced GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case (DeviceType.Tvr10):
                    {
                        return new Tvr10DeviceNetworkAdvanced(deviceState, mode);
                    }

                case (DeviceType.Tvr60):
                    {
                        return new Tvr60DeviceNetworkAdvanced(deviceState, mode);
                    }
                case (DeviceType.goVision2):
                    {
                        return new TvrR2DeviceNetworkAdvanced(deviceState, mode);
                    }
                case (DeviceType.goVision):
                    {
                        return new TvrR1DeviceNetworkAdvanced(deviceState, mode);
                    }
                default:
                    {
                        return new HikvisionDeviceNetworkAdvanced(deviceState, mode);
                    }
            }
        }
    }
}
