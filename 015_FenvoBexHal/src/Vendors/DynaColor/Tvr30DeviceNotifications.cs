namespace FenvoBex.Hal.Vendors.DynaColor
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Dynacolor TVR30 Device Notifications Control.
    /// </summary>
    public partial class Tvr30DeviceNotifications : UserControl
    {
        private string _msgInvalidIPAddress = string.Empty;
        private string _msgBlanksNotAllowed = string.Empty;
        private string _msgInvalidIP = string.Empty;
        private string _msgInvalidEmailAddress = string.Empty;
        private string _msgValidStringCharacters = string.Empty;

        // Data Members
        private string _initialStateXml = string.Empty;
        /// <summary>
        /// Stays false until the Load handler has filled the controls. While false, change events
        /// do not mark the control dirty, and SaveState and slot switches do nothing.
        /// </summary>
        private bool _init;
        private bool _dirty;
        /// <summary>
        /// Zero-based slot whose values the controls show. It is kept apart from
        /// comboBoxSet.SelectedIndex because, when the selection changes, SaveState must still
        /// write to the slot being left.
        /// </summary>
        private int _currentSet;
        /// <summary>
        /// These flags are set by TextChanged handlers and cleared only after a successful Save.
        /// IsValid checks an email or SMTP field only while its flag is set.
        /// </summary>
        private bool _emailAddressChanged;
        private bool _smtpServerChanged;
        private bool _smtpAccountChanged;
        private bool _smtpPasswordChanged;
        private Tvr30Driver _tvr30Driver;
        private Tvr30StateDevice _config;

        /// <summary>
        /// Initializes a new instance of the Tvr30DeviceNotifications class.
        /// </summary>
        public Tvr30DeviceNotifications()
        {
            this.InitializeComponent();
            this.InitalizeLocalization();

            // Wire up the event handlers on this control (used to detect changes)
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, this.InputControls_OnChange);
        }

        /// <summary>
        /// Sets the tvr30Driver object.
        /// </summary>
        public Tvr30Driver Tvr30Driver
        {
            set
            {
                this._tvr30Driver = value;
            }
        }

        /// <summary>
        /// Gets or sets the Dynacolor tvr30 Configuration parameters 
        /// </summary>
        public Tvr30StateDevice Configuration
        {
            get
            {
                return this._config;
            }

            set
            {
                this._config = value;
                // Snapshot of the configuration as it was assigned. ConfigurationHasChanged
                // compares against it, and PushToDevice passes it on, so assign Configuration
                // before any edits are made.
                this._initialStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), this._config);
            }
        }

        /// <summary>
        /// Initalizes the Text using the CoordinatorText.
        /// </summary>
        private void InitalizeLocalization()
        {
            //Notifications
            this.groupBoxSmtp.Text = CoordinatorText.GetText(TextId.DynacolorNotificationsGroupBoxEmail);
            this.labelEmailAddress.Text = CoordinatorText.GetText(TextId.CommonLabelEmailAddress);
            this.labelServer.Text = CoordinatorText.GetText(TextId.CommonLabelServer);
            this.labelPort.Text = CoordinatorText.GetText(TextId.CommonLabelPort);
            this.labelUserName.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            this.labelPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
            this.labelEmailNotification.Text = CoordinatorText.GetText(TextId.DynacolorNotificationsLabelEmailNotification);
            this.labelEmailAttachment.Text = CoordinatorText.GetText(TextId.DynacolorNotificationsLabelEmailAttachment);
            this.groupBoxRemoteNotifications.Text = CoordinatorText.GetText(TextId.DynacolorNotificationsGroupBoxNotificationSetup);
            this.labelNotificationDescription.Text = CoordinatorText.GetText(TextId.DynacolorNotificationsMessageSelectPc);
            this.labelPc.Text = CoordinatorText.GetText(TextId.DynacolorNotificationsLabelPc);
            this.labelNotifyIpAddress.Text = CoordinatorText.GetText(TextId.CommonLabelIpAddress);
            this.labelNotifyPort.Text = CoordinatorText.GetText(TextId.CommonLabelPort);
            this.labelNotificaitonType.Text = CoordinatorText.GetText(TextId.DynacolorNotificationLabelNotificationType);
            this.checkBoxEnableBuzzer.Text = CoordinatorText.GetText(TextId.DynacolorNotificationCheckBoxBuzzer);
            this.labelUserSSLConnection.Text = CoordinatorText.GetText(TextId.DynacolorNotificationLabelUseSSLConnection);

            // Error Messages
            this._msgBlanksNotAllowed     = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageNoBlanks);
            this._msgInvalidEmailAddress  = CoordinatorText.GetText(TextId.DynacolorNetworkValidationMessageInvalidEmailAddress);
            this._msgInvalidIP            = CoordinatorText.GetText(TextId.DynacolorNetworkValidationMessageInvalidIpAddress);
            this._msgValidStringCharacters = CoordinatorText.GetText(TextId.DynacolorCamerasValidationMessageInvalidCharacters);
        }

        /// <summary>
        /// Determines whether the control data is valid or not.
        /// </summary>
        /// <returns>True if the control data is valid, false otherwise.</returns>
        public bool IsValid()
        {
            bool retVal = true;

            // An empty notify address skips only the address check. The email and SMTP checks
            // below still run.
            string temp = string.Empty;
            if(!string.IsNullOrEmpty(this.textBoxNotifyIpAddress.Text) && !DataValidation.IsValidIpAddress(this.textBoxNotifyIpAddress.Text,out temp))
            {
                this.errorProvider.SetError(this.textBoxNotifyIpAddress,this._msgInvalidIP);
				this.errorProvider.SetIconAlignment(this.textBoxNotifyIpAddress, ErrorIconAlignment.MiddleRight);
                retVal = false;
            }

            // This is an else-if chain, so only the first changed field that fails is reported.
            // Fields after it are not checked on this pass.
            if (this._emailAddressChanged && !this.IsValidEmailAddress())
            {
                retVal = false;
            }
            else if (this._smtpServerChanged && !this.IsValidSMTPServer())
            {
                retVal = false;
            }
            else if (this._smtpAccountChanged && !this.IsValidSMTPAccount())
            {
                retVal = false;
            }
            else if (this._smtpPasswordChanged && !this.IsValidSMTPPassword())
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns>True if the data is valid and was saved, false otherwise.</returns>
        public bool Save()
        {
            // With no edits since the last save, this returns true without validating or writing
            // anything.
            if (!this._dirty)
            {
                return true;
            }

            if (this.IsValid())
            {
                this.SaveState();
                // The flags are reset only when validation passes, so a field that failed is
                // checked again on the next Save.
                this._dirty = false;
                this._emailAddressChanged = false;
                this._smtpServerChanged = false;
                this._smtpAccountChanged = false;
                this._smtpPasswordChanged = false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Push notification Tab data to the device
        /// </summary>
        public void PushToDevice()
        {
            // Both Configuration and Tvr30Driver must be assigned before this is called. It sends
            // the current _config together with the original snapshot.
            this._config.SaveNotifications(this._tvr30Driver, this._initialStateXml);
        }

        /// <summary>
        /// Method to check configuration changes
        /// </summary>
        /// <returns>True if Configuration changed because of UI state changes.</returns>
        public bool ConfigurationHasChanged()
        {
            // Copies pending UI edits into _config first. Otherwise edits in the current slot
            // would not count as changes.
            this.SaveState();

            // The comparison ignores case, so edits that only change letter case in the XML are
            // not reported as changes.
            return (!this._initialStateXml.Equals(this._config.BaseXml, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Writes the device configuration to Xml.
        /// </summary>
        /// <param name="writer">Xml Writer</param>
        /// <returns>True if specified Xml Writer has valid input, false otherwise.</returns>
        public bool WriteToXml(XmlWriter writer)
        {
            // Flushes pending edits so the exported save string matches what the user sees. This
            // method always returns true.
            this.SaveState();

            writer.WriteStartElement("AlarmsTab");
            writer.WriteElementString("ConfigData", this._config.GetAlarmsSaveString());
            writer.WriteEndElement();
            
            return true;
        }

        /// <summary>
        /// Fired when one of the controls of this User Control is changed.
        /// </summary>
        /// <param name="sender">InputControl</param>
        /// <param name="e">Event Args</param>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // Event ignored while initializing. Clear the default coloring.
            if (this._init)
            {
                this._dirty = true;
                Control c = (Control)sender;
                // Checkboxes are not recolored because SaveState gates them by CheckState, not by
                // BackColor.
                if (!(c is CheckBox))
                {
                    c.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// Fired when the load event for the user control is fired.
        /// </summary>
        /// <param name="sender">Notifications Tab.</param>
        /// <param name="e">Event Args</param>
        private void NotificationsConfig_Load(object sender, EventArgs e)
        {
            this.InitControls();
            this.UpdateControls();
            // Set only after both calls. The change events raised while the controls are filled
            // therefore neither mark the control dirty nor trigger SaveState.
            this._init = true;
        }

        /// <summary>
        /// Fired when the set number is changed in the control user interface.
        /// </summary>
        /// <param name="sender">SetComboBox</param>
        /// <param name="e">Event Args</param>
        private void setComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore events until we are ready to handle them
            if (this._init)
            {
                // Order matters. SaveState writes the visible values into the old slot
                // (_currentSet), and UpdateControls then loads the newly selected slot. Updating
                // _currentSet first would write the old slot's edits into the new slot.
                this.SaveState();
                this.UpdateControls();
                this._currentSet = this.comboBoxSet.SelectedIndex;
            }
        }

        /// <summary>
        /// Init the user inter face controls.
        /// </summary>
        private void InitControls()
        {
            // The Load handler sets _init after this runs, so this method runs at most once.
            if (this._init)
            {
                return;
            }

            // Without a configuration the combo boxes stay empty. Configuration must therefore be
            // set before the control loads.
            if (this._config == null)
            {
                return;
            }
            
            // Set defaults for any null value.
            if (this._config.MaxChannels == 0)
            {
                // A zero channel count is replaced with 16.
                this._config.MaxChannels = 16;
            }

            // Add the set no. to the combobox
            for (int maxSets = 3, i = 1; i < maxSets + 1; i++)
            {
                this.comboBoxSet.Items.Add(i.ToString());
            }

            // This raises SelectedIndexChanged, which is ignored here because _init is still
            // false. _currentSet stays 0 to match.
            this.comboBoxSet.SelectedIndex = 0;

            // Make sure enums are digestible by combobox
            ConfigUtilities.PopulateComboBoxWithEnum(this.comboBoxNotificationType, typeof(Tvr30StateDeviceEnums.AlertNotification));
            
            // Set defaults
            this.textBoxNotifyIpAddress.Text = string.Empty;
            // This default and the two next to it are overwritten by UpdateControls right after,
            // whenever a configuration is present.
            this.numericNotifyPort.Value = 5000m;
            this.checkBoxEnableBuzzer.Checked = false;
        }
        
        /// <summary>
        /// Update the user interface controls with new values.
        /// </summary>
        private void UpdateControls()
        {
            if (this._config == null)
            {
                return;
            }

            // Reads the new selection, not _currentSet, because the slot switch updates
            // _currentSet only after this call.
            int currentSet = this.comboBoxSet.SelectedIndex;
            ConfigUtilities.SetValue(this.comboBoxNotificationType, (int?)this._config.AlertNotification[currentSet]);
            ConfigUtilities.SetValue(this.textBoxNotifyIpAddress, this._config.AlertIP[currentSet]);
            ConfigUtilities.SetValue(this.numericNotifyPort, this._config.AlertPort[currentSet]);

            // A null buzzer state is passed on as a null bool. It is not treated as Off.
            if (this._config.InternalBuzzer.HasValue)
            {
                ConfigUtilities.SetValue(this.checkBoxEnableBuzzer, this._config.InternalBuzzer.Value == Tvr30StateDeviceEnums.OnOffState.On);
            }
            else
            {
                ConfigUtilities.SetValue(this.checkBoxEnableBuzzer, (bool?)null);
            }
            ConfigUtilities.SetValue(this.textBoxEmailAddress, this._config.EmailAddress);
            ConfigUtilities.SetValue(this.textBoxServer, this._config.SmtpServer);
            ConfigUtilities.SetValue(this.numericPort, this._config.SmtpPort);
            ConfigUtilities.SetValue(this.textBoxUserName, this._config.SmtpAccount);
            ConfigUtilities.SetValue(this.textBoxPassword, this._config.SmtpPassword);
            ConfigUtilities.SetValue(this.checkBoxEmailNotification, this._config.EmailNotice.HasValue ? Tvr30StateDeviceEnums.EnumToBool(this._config.EmailNotice.Value) : (bool?)null);
            ConfigUtilities.SetValue(this.checkBoxEmailAttachment, this._config.EmailAttachment.HasValue ? Tvr30StateDeviceEnums.EnumToBool(this._config.EmailAttachment.Value) : (bool?)null);

            ConfigUtilities.SetValue(this.checkBoxUserSSLConnection,this._config.UseSSLConnection);
        }

        /// <summary>
        /// Save the entire device state to upload to TVR30.
        /// </summary>
        private void SaveState()
        {
            if (!this._init)
            {
                return;
            }

            Color defaultColor = System.Drawing.SystemColors.Control;
            // Writes go to the slot that was last shown, not to the one just selected.
            int currentSet = this._currentSet;

            // With nothing selected, the slot's notification type is left unchanged.
            if(this.comboBoxNotificationType.SelectedValue != null)
            {
                this._config.AlertNotification[currentSet] = (Tvr30StateDeviceEnums.AlertNotification)this.comboBoxNotificationType.SelectedValue;
            }

            // A text or numeric field is copied back only when its BackColor differs from
            // SystemColors.Control. Editing a field sets it to Window, so edited fields always
            // pass this test.
            if (this.textBoxNotifyIpAddress.BackColor != defaultColor)
            {
                this._config.AlertIP[currentSet] = this.textBoxNotifyIpAddress.Text;
            }

            if (this.numericNotifyPort.BackColor != defaultColor)
            {
                // The cast cannot overflow because the control is limited to 1..65535. For
                // example, 5000m becomes 5000.
                this._config.AlertPort[currentSet] = (int)this.numericNotifyPort.Value;
            }

            // Unlike the other settings, this one is always written. Checked gives 1 and any other
            // state, Indeterminate included, gives 0, so a null buzzer value becomes a concrete
            // one after any save.
            this._config.InternalBuzzer = (Tvr30StateDeviceEnums.OnOffState)(this.checkBoxEnableBuzzer.CheckState == CheckState.Checked ? 1 : 0);

            if (this.textBoxEmailAddress.BackColor != defaultColor)
            {
                this._config.EmailAddress = this.textBoxEmailAddress.Text;
            }

            if (this.textBoxServer.BackColor != defaultColor)
            {
                this._config.SmtpServer = this.textBoxServer.Text;
            }

            if (this.numericPort.BackColor != defaultColor)
            {
                this._config.SmtpPort = (int)this.numericPort.Value;
            }

            if (this.textBoxUserName.BackColor != defaultColor)
            {
                this._config.SmtpAccount = this.textBoxUserName.Text;
            }

            if (this.textBoxPassword.BackColor != defaultColor)
            {
                this._config.SmtpPassword = this.textBoxPassword.Text;
            }

            // An Indeterminate checkbox leaves the stored value untouched, including null.
            if (this.checkBoxEmailNotification.CheckState != CheckState.Indeterminate)
            {
                this._config.EmailNotice = Tvr30StateDeviceEnums.BoolToEnum(this.checkBoxEmailNotification.Checked);
            }
            if (this.checkBoxEmailAttachment.CheckState != CheckState.Indeterminate)
            {
                this._config.EmailAttachment = Tvr30StateDeviceEnums.BoolToEnum(this.checkBoxEmailAttachment.Checked);
            }

            if (this.checkBoxUserSSLConnection.CheckState != CheckState.Indeterminate)
            {
                this._config.UseSSLConnection = (this.checkBoxUserSSLConnection.CheckState == CheckState.Checked);
            }


        }

        /// <summary>
        /// Determines whether the control data is valid or not.
        /// </summary>
        /// <returns>True if the control data is valid, false otherwise.</returns>
        private bool IsValidEmailAddress()
        {
            bool retVal = true;
            string temp = string.Empty;

            // Blank or whitespace-only input is accepted here.
            if (string.IsNullOrWhiteSpace(this.textBoxEmailAddress.Text) ||
                (string.IsNullOrEmpty(this.textBoxEmailAddress.Text)))
            {
                return retVal;
            }

            if(!DataValidation.IsValidEmailAddress(this.textBoxEmailAddress.Text,out temp,false))
            {
                if (string.IsNullOrEmpty(this.textBoxEmailAddress.Text))
                {
                    this.errorProvider.SetError(this.textBoxEmailAddress, this._msgBlanksNotAllowed);
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxEmailAddress, this._msgInvalidEmailAddress);
                }
                this.errorProvider.SetIconAlignment(this.textBoxEmailAddress, ErrorIconAlignment.MiddleRight);
                retVal = false;
            }
            else
            {
                // Clear removes every error on the provider, including the notify-address error
                // that IsValid may have set just before.
                this.errorProvider.Clear();
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether the control data is valid or not.
        /// </summary>
        /// <returns>True if the control data is valid, false otherwise.</returns>
        private bool IsValidSMTPServer()
        {
            bool retVal = true;
            string value = this.textBoxServer.Text;
            string temp = string.Empty;

            // Blank or whitespace-only input is accepted.
            if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(value))
            {
                return retVal;
            }

            // The server is checked with the same IP test as the notify address, and failures are
            // reported with the invalid-IP message.
            if (!DataValidation.IsValidIpAddress(value,out temp))
            {
                if (string.IsNullOrEmpty(this.textBoxServer.Text))
                {
                    this.errorProvider.SetError(this.textBoxServer, this._msgBlanksNotAllowed);
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxServer, this._msgInvalidIP);
                }
                this.errorProvider.SetIconAlignment(this.textBoxServer, ErrorIconAlignment.MiddleRight);
                retVal = false;
            }
            else
            {
                this.errorProvider.Clear();
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether the control data is valid or not.
        /// </summary>
        /// <returns>True if the control data is valid, false otherwise.</returns>
        private bool IsValidSMTPAccount()
        {
            bool retVal = true;

            if (string.IsNullOrEmpty(this.textBoxUserName.Text) || string.IsNullOrWhiteSpace(this.textBoxUserName.Text))
            {
                return retVal;
            }
            // The account is limited to 31 characters by the text box and must also pass the Tvr30
            // string-name check.
            if (!Tvr30StateDevice.IsValidTvr30StringName(this.textBoxUserName.Text))
            {
                this.errorProvider.SetError(this.textBoxUserName, this._msgValidStringCharacters);
                this.errorProvider.SetIconAlignment(this.textBoxUserName, ErrorIconAlignment.MiddleRight);
                retVal = false;
            }
            else
            {
                this.errorProvider.Clear();
            }

            return retVal;
        }

        /// <summary>
        /// Determines whether the control data is valid or not.
        /// </summary>
        /// <returns>True if the control data is valid, false otherwise.</returns>
        private bool IsValidSMTPPassword()
        {
            bool retVal = true;

            if (string.IsNullOrEmpty(this.textBoxPassword.Text) || string.IsNullOrWhiteSpace(this.textBoxPassword.Text))
            {
                return retVal;
            }

            // The password is limited to 15 characters by the text box and is checked with the
            // same rule as the account.
            if (!Tvr30StateDevice.IsValidTvr30StringName(this.textBoxPassword.Text))
            {
                this.errorProvider.SetError(this.textBoxPassword, this._msgValidStringCharacters);
                this.errorProvider.SetIconAlignment(this.textBoxPassword, ErrorIconAlignment.MiddleRight);
                retVal = false;
            }
            else
            {
                this.errorProvider.Clear();
            }

            return retVal;
        }

        /// <summary>
        /// Called when the Smpt Account Text Box is left.
        /// </summary>
        /// <param name="sender">Smpt Account Text Box.</param>
        /// <param name="e">Event Args</param>
        private void smtpAccountTextBox_Leave(object sender, EventArgs e)
        {
            // Runs the full validation only to show error icons when focus leaves. The result is
            // ignored here, and Save validates again.
            this.IsValid();
        }

        /// <summary>
        /// Called when the Smpt Password Text Box is left.
        /// </summary>
        /// <param name="sender">Smpt PAssword Text Box.</param>
        /// <param name="e">Event Args</param>
        private void smtpPasswordTextBox_Leave(object sender, EventArgs e)
        {
            this.IsValid();
        }

        /// <summary>
        /// Called when the Smpt Server Text Box is left.
        /// </summary>
        /// <param name="sender">Smpt Server Text Box.</param>
        /// <param name="e">Event Args</param>
        private void smtpServerTextBox_Leave(object sender, EventArgs e)
        {
            this.IsValid();
        }

        /// <summary>
        /// Called when the Email Address Text field changes (sort of like leaving.)
        /// </summary>
        /// <param name="sender">Email Address Text Box</param>
        /// <param name="e">Event Arguments</param>
        private void emailAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            this._emailAddressChanged = true;
        }

        /// <summary>
        /// Called when the Smpt Server Text field changes (sort of like leaving).
        /// </summary>
        /// <param name="sender">Smpt Server Text Box</param>
        /// <param name="e">Event Arguments</param>
        private void smtpServerTextBox_TextChanged(object sender, EventArgs e)
        {
            this._smtpServerChanged = true;
        }

        /// <summary>
        /// Called when the Smpt Account Text field changes (sort of like leaving).
        /// </summary>
        /// <param name="sender">Smpt Account Text Box</param>
        /// <param name="e">Event Arguments</param>
        private void smtpAccountTextBox_TextChanged(object sender, EventArgs e)
        {
            this._smtpAccountChanged = true;
        }

        /// <summary>
        /// Called when the Smpt PAssword Text field changes (sort of like leaving).
        /// </summary>
        /// <param name="sender">Smpt Password Text Box</param>
        /// <param name="e">Event Arguments</param>
        private void smtpPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            this._smtpPasswordChanged = true;
        }
    }
}
