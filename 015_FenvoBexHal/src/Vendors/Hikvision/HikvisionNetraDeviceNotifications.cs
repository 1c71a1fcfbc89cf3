/*
 * Edits the notification settings held in a Hikvision device-state model: the address and port of
 * three alarm hosts, plus the actions (buzzer, upload, email, alarm output and which outputs) for
 * each notification type. On Load the control localizes its texts, which also builds the output
 * list and copies the three hosts from device state into NotificationClients. It then binds the
 * type list and loads host 0 and type 0. Host edits stay in NotificationClients until Save, while
 * edits to a notification type are written back into device state when the user picks another type
 * or saves. Subclasses such as Tvn50DeviceNotifications override the virtual populate, load and
 * save steps, and GetUI or GetBulkConfigurationUi pick the class by device type.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Hikvision Netra Device Notifications panel code
    /// </summary>
    public partial class HikvisionNetraDeviceNotifications : UserControl
    {
        #region Variables

        /// <summary>
        /// Model that every load and save path reads and writes; only the parameterized
        /// constructors set it, so the parameterless one leaves it null.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Index into Notifications.Notifications of the type currently shown; it starts at 0 to
        /// match LoadState(0) in the Load handler and is replaced by the combo's bound key on each
        /// committed change.
        /// </summary>
        private int currentSelectedNotificationTypeIndex;
        private ConfigMode _mode;

        /// <summary>
        /// Index 0 to 2 of the host whose address and port are in the text box and numeric field;
        /// it also selects the same row in NotificationClients and comboBoxAlarmNo.
        /// </summary>
        protected int _currentAlarmHost;
        /// <summary>
        /// Set at the end of Load; until then Save and IsValidData return true without touching
        /// state, so a panel that was never shown cannot block saving.
        /// </summary>
        protected bool _isStateLoaded;
                
        /// <summary>
        /// Working copies of the three alarm hosts, in order host 1, host 2, host 3, filled by
        /// PopulateAlarmHost; SaveStateNotificationsClient relies on positions 0, 1 and 2 existing.
        /// </summary>
        protected List<AlarmHost> NotificationClients = new List<AlarmHost>(3); //List to store notification clients
        /// <summary>
        /// Recounted by PopulateCheckedListBoxTriggerAlm as the number of listed outputs whose
        /// index is below 32, so the initial 4 only holds until the list is first populated.
        /// </summary>
        protected int maxAnalogAlmout = 4;

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Builds the designer controls only; no device state or mode is set.
        /// </summary>
        public HikvisionNetraDeviceNotifications()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to single-device editing.
        /// </summary>
        public HikvisionNetraDeviceNotifications(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Chains to this() so InitializeComponent has created the controls before the fields are
        /// assigned.
        /// </summary>
        public HikvisionNetraDeviceNotifications(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must run after Load, because NotificationClients is empty before then. Unsaved edits to
        /// the shown type are discarded, since LoadState does not save first.
        /// </summary>
        public void Reset()
        {
            // This reloads the selected host from the in-memory host list and the selected
            // notification type from device state.
            LoadState(currentSelectedNotificationTypeIndex);
        }

        /// <summary>
        /// A failed validation leaves the error icon on the IP box and returns false. Any exception
        /// thrown while saving is caught and also reported as false, so callers see only the flag.
        /// </summary>
        public bool Save()
        {
            if (false == _isStateLoaded)
            {
                return true;
            }

            bool isSuccess = true;
            try
            {
                errorProvider.Clear();
                if (IsValidData())
                {
                    SaveState();
                }
                else
                {
                    isSuccess = false;
                }
            }
            catch
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Only the client IP text is checked here. The port needs no check, because the numeric
        /// field already bounds it to 0 through 65535.
        /// </summary>
        public bool IsValidData()
        {
            if (false == _isStateLoaded)
            {
                return true;
            }
            errorProvider.Clear();
            string errorMessage;
            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(textBoxClientIpAddress), out errorMessage
                , true))
            {
                errorProvider.SetError(textBoxClientIpAddress, errorMessage);
                return false;
            }
            return true;
        }
        #endregion

        #region Event handling code

        /// <summary>
        /// Unchecking clears every output and disables the list. Checking again re-enables the list
        /// without restoring earlier ticks. Checked also reads true for Indeterminate, so that
        /// state leaves the list enabled.
        /// </summary>
        private void checkBoxTriggerAlarmOutNotification_CheckedChanged(object sender, System.EventArgs e)
        {
            if (false == checkBoxTriggerAlarmOutNotification.Checked)
            {
                for (int idx = 0; idx < checkedListBoxTriggerDigitalOutput.Items.Count; idx++)
                {
                    checkedListBoxTriggerDigitalOutput.SetItemCheckState(idx, CheckState.Unchecked);
                }
            }

            checkedListBoxTriggerDigitalOutput.Enabled = checkBoxTriggerAlarmOutNotification.Checked;
        }

        /// <summary>
        /// Order matters here: the outgoing type is saved while
        /// currentSelectedNotificationTypeIndex still points at it, and only then is the index
        /// moved and the new type loaded. In the other bulk modes nothing is saved or loaded, so
        /// edits made to the previous type are dropped when the controls are blanked.
        /// </summary>
        private void comboBoxNotificationType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // if single device or bulk edit with downloaded
            if ((_mode == ConfigMode.Single) || (_mode == ConfigMode.BulkFromDevice))
            {
                // save prior changes
                SaveStateNotifications();

                // get new selected index
                currentSelectedNotificationTypeIndex = ConfigUtilities.GetValue(comboBoxNotificationType).Value;

                // this will be intialized
                LoadStateNotifications(currentSelectedNotificationTypeIndex);
            }
            else
            {
                //since bulk edit haven't carried from device, clear all info to set them up for further input
                CreateBlankNotificationControls();
                //record currently selected combobox index
                currentSelectedNotificationTypeIndex = ConfigUtilities.GetValue(comboBoxNotificationType).Value;
            }
        }

        /// <summary>
        /// Resets the background that validation may have changed, so the error marking goes away
        /// as soon as the port changes.
        /// </summary>
        private void numericUpDownRemoteHostPort_ValueChanged(object sender, System.EventArgs e)
        {
            // allow deletion of error
            numericUpDownClientPort.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Marks as handled, and so drops, every key that is neither a digit nor a control key such
        /// as Backspace; char.IsNumber also lets through other Unicode numeric characters.
        /// </summary>
        private void textBoxRemoteHostPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // only allow numbers
            e.Handled = !(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Same reset as the value-change handler, for clicks that do not change the value.
        /// </summary>
        private void numericUpDownClientPort_MouseClick(object sender, MouseEventArgs e)
        {
            // allow deletion of error
            numericUpDownClientPort.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Attached to every input control by InitControls; check boxes are skipped so their
        /// background is left alone.
        /// </summary>
        private void InputControls_OnChange(object sender, System.EventArgs e)
        {
            // If control had problems with validation, make sure we clear error status
            var sendingControl = ((Control)sender);
            if (!(sendingControl is System.Windows.Forms.CheckBox))
                sendingControl.BackColor = SystemColors.Window;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Must run before LoadState, because besides replacing the designer texts it builds the
        /// output list and the NotificationClients entries that loading indexes into.
        /// </summary>
        private void LocalizeControls()
        {

            // Replaces the designer Tag with the localized tab name.
            Tag = CoordinatorText.GetText(TextId.CommonTabNameNotifications);

            // Notification Setup
            groupBoxNotificationsSetup.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsGroupBoxNotificationSetup);
            labelNotificationClientSetupDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelClientSetupDescription);
            labelClientIpAddress.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelClientIpAddress);
            labelClientPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelClientPort);
            labelAlarmNo.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelAlarmHostNo);
            labelNotificationTypeSetupDescription.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelTypeSetupDescription);
            labelNotificationType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelNotificationType);
            checkBoxBuzzerNotification.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxBuzzerNotification);
            checkBoxUploadToClientNotification.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxUploadToClientNotification);
            checkBoxSendEmailNotification.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxSendEmailNotification);
            checkBoxTriggerAlarmOutNotification.Text =
            CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxTriggerAlarmOutNotification);

            // Output devices

            PopulateCheckedListBoxTriggerAlm();

            // Just for localizing
            PopulateAlarmHost();
        }

        /// <summary>
        /// Create blank Notification controls
        /// </summary>
        private void CreateBlankControls()
        {
            // clear any validation errors 
            numericUpDownClientPort.BackColor = SystemColors.Control;

            // clear notification validation errors
            textBoxClientIpAddress.CausesValidation = false;
            // Indeterminate shows no definite value for each action, leaving the choice open in
            // bulk editing.
            checkBoxBuzzerNotification.CheckState = CheckState.Indeterminate;
            checkBoxUploadToClientNotification.CheckState = CheckState.Indeterminate;
            checkBoxSendEmailNotification.CheckState = CheckState.Indeterminate;
            checkBoxTriggerAlarmOutNotification.CheckState = CheckState.Indeterminate;
            for (int idx = 0; idx < checkedListBoxTriggerDigitalOutput.Items.Count; idx++)
            {
                checkedListBoxTriggerDigitalOutput.SetItemCheckState(idx, CheckState.Indeterminate);
            }
        }

        /// <summary>
        /// Create blank notification controls when input blank notification types for bulk edit
        /// </summary>
        private void CreateBlankNotificationControls()
        {
            // Same blanking as CreateBlankControls without touching the client fields; because
            // Checked reads true for Indeterminate, the alarm-out handler treats that box as on.
            checkBoxBuzzerNotification.CheckState = CheckState.Indeterminate;
            checkBoxUploadToClientNotification.CheckState = CheckState.Indeterminate;
            checkBoxSendEmailNotification.CheckState = CheckState.Indeterminate;
            checkBoxTriggerAlarmOutNotification.CheckState = CheckState.Indeterminate;
            for (int idx = 0; idx < checkedListBoxTriggerDigitalOutput.Items.Count; idx++)
            {
                checkedListBoxTriggerDigitalOutput.SetItemCheckState(idx, CheckState.Indeterminate);
            }
        }

        /// <summary>
        /// Initialize controls
        /// </summary>
        private void InitControls()
        {
            // event handler for all input controls
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this,
                new System.EventHandler(InputControls_OnChange));

            // Index 0 matches the type that the Load handler loads straight after this.
            comboBoxNotificationType.SelectedIndex = 0;

            // Notification Type list must be setup for the first time
            PopulateNotificationTypes();
        }

        /// <summary>
        /// Keys 0 to 7 serve both as the combo values and as indices into
        /// Notifications.Notifications, so the device state needs an entry at each key. Subclasses
        /// can override this to offer a different list.
        /// </summary>
        protected virtual void PopulateNotificationTypes()
        {
            var notificationTypes = new Dictionary<int, string>();
            notificationTypes.Add(0, CoordinatorText.GetText(TextId.Diagnostics_StatusDiskFull));
            notificationTypes.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsDiskFailureType));
            notificationTypes.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsNetworkErrorType));
            notificationTypes.Add(3, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIPConflictType));
            notificationTypes.Add(4, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIllegalAccessType));
            notificationTypes.Add(5, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsMismatchType));
            notificationTypes.Add(6, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsVideoExceptionType));
            notificationTypes.Add(7, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsRecordExceptionType));


            // A BindingSource over the dictionary exposes its KeyValuePair entries; DisplayMember
            // and ValueMember refer to their Value and Key properties.
            comboBoxNotificationType.DataSource =
                new System.Windows.Forms.BindingSource(notificationTypes, null);
            comboBoxNotificationType.DisplayMember = @"value";
            comboBoxNotificationType.ValueMember = @"key";
        }


        /// <summary>
        /// Linear search of the first input alarm's name pairs for a key equal to outIdx. The first
        /// match wins, and an empty string is returned when none matches; InputAlarms must hold at
        /// least one entry.
        /// </summary>
        protected string GetAlarmOutName(int outIdx)
        {
            string almOut = string.Empty;

            for (int i = 0; i < _deviceState.AlarmState.InputAlarms[0].IPAlmOutName.Count; i++)
            {
                if (outIdx == _deviceState.AlarmState.InputAlarms[0].IPAlmOutName[i].Key)
                {
                    almOut = _deviceState.AlarmState.InputAlarms[0].IPAlmOutName[i].Value;
                    break;
                }
            }

            return almOut;
        }

        /// <summary>
        /// Adds one item per non-null OutputAlarms entry, replacing the designer's four
        /// placeholders. Indices 0 to 31 get a generated label, such as "A-&gt;1" for i = 0, and
        /// later ones are named through GetAlarmOutName. Null entries are skipped, so list
        /// positions match OutputAlarms indices only while no earlier entry is null.
        /// </summary>
        protected virtual void PopulateCheckedListBoxTriggerAlm()
        {
            checkedListBoxTriggerDigitalOutput.Items.Clear();
            maxAnalogAlmout = 0;

            string almOut;
            for (int i = 0; i < _deviceState.AlarmState.OutputAlarms.Count; i++)
            {
                if (_deviceState.AlarmState.OutputAlarms[i] != null)
                {
                    if (i < 32)
                    {
                        almOut = "A->" + (i + 1);
                        maxAnalogAlmout++;
                    }
                    else
                    {
                        almOut = GetAlarmOutName(i);
                    }

                    checkedListBoxTriggerDigitalOutput.Items.Add(almOut);
                }
            }
        }

        //Load Notification configurations 
        private void LoadState(int notificationType)
        {
            // The host fields are loaded before the type fields; both need NotificationClients and
            // the output list to be filled already.
            LoadStateNotificationsClient();

            LoadStateNotifications(notificationType);
        }

        private void LoadStateNotificationsClient()
        {
            // Throws if NotificationClients has no entry at _currentAlarmHost, for example before
            // PopulateAlarmHost has run.
            AlarmHost client = NotificationClients[_currentAlarmHost];
            ConfigUtilities.SetValue(textBoxClientIpAddress, client.AlmHostName);
            ConfigUtilities.SetValue(numericUpDownClientPort, client.AlmHostPort);
        }

        /// <summary>
        /// Copies one notification type from device state into the check boxes and output list.
        /// Types 2 and 3 force the upload box off, and the outputs are only loaded when alarm
        /// output is enabled.
        /// </summary>
        protected virtual void LoadStateNotifications(int notificationType)
        {

            // Notification object
            var notificationState = _deviceState.Notifications.Notifications[notificationType];

            // Network error and IP conflict notifications can't be uploaded to the client
            switch (notificationType)
            {
                // Keys 2 and 3 are the network-error and IP-conflict entries bound by
                // PopulateNotificationTypes.
                case 2:
                case 3:
                    // Forcing false here means SaveStateNotification later writes false for these
                    // types as well.
                    checkBoxUploadToClientNotification.Checked = false;
                    checkBoxUploadToClientNotification.Enabled = false;
                    break;

                default:
                    // Re-enables the box when moving from type 2 or 3 to another type.
                    checkBoxUploadToClientNotification.Enabled = true;
                    ConfigUtilities.SetValue(checkBoxUploadToClientNotification,
                        notificationState.NotificationTypeUploadToClientOnAlarm);
                    break;
            }

            ConfigUtilities.SetValue(checkBoxBuzzerNotification, notificationState.NotificationTypeBuzzerOnAlarm);

            // Action
            ConfigUtilities.SetValue(checkBoxSendEmailNotification, notificationState.NotificationTypeSendEmailOnAlarm);

            // Action
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutNotification,
                notificationState.NotificationTypeTriggerAlarmOutOnAlarm);

            // Does this notification type trigger an alarm output?
            if (notificationState.NotificationTypeTriggerAlarmOutOnAlarm == true)
            {
                // Initialize check box for supported digital triggers on NVR
                for (int idx = 0; idx < checkedListBoxTriggerDigitalOutput.Items.Count; idx++)
                {
                    // Is supported IP camera digital output action enabled for this notification type?
                    if (notificationState.OutputAlarms[idx] != null)
                    {
                        // This runs after the alarm-out box has been set, so the CheckedChanged
                        // handler's clearing of items cannot overwrite these values. A null stored
                        // value shows as Indeterminate instead.
                        checkedListBoxTriggerDigitalOutput.SetItemChecked(idx,
                            notificationState.OutputAlarms[idx].Value);
                    }
                    else
                    {
                        checkedListBoxTriggerDigitalOutput.SetItemCheckState(idx, CheckState.Indeterminate);
                    }
                }
            }
            else
            {
                for (int idx = 0; idx < checkedListBoxTriggerDigitalOutput.Items.Count; idx++)
                {
                    checkedListBoxTriggerDigitalOutput.SetItemCheckState(idx, CheckState.Unchecked);
                }
            }

            // Checked is true for Indeterminate as well, so only an explicit unchecked state
            // disables the list.
            checkedListBoxTriggerDigitalOutput.Enabled = checkBoxTriggerAlarmOutNotification.Checked;
        }

        /// <summary>
        /// Save notification configuration
        /// </summary>
        private void SaveState()
        {
            // Writes the hosts first and then the type being shown; other types were already
            // written when the user switched away from them.
            SaveStateNotificationsClient();

            // save this notification type prior to save all
            SaveStateNotifications();
        }

        private void SaveStateNotificationsClient()
        {
            // The visible fields are stored into the selected host first; otherwise edits to that
            // host since the last host switch would be lost.
            NotificationClients[_currentAlarmHost].AlmHostName = ConfigUtilities.GetValue(textBoxClientIpAddress);
            NotificationClients[_currentAlarmHost].AlmHostPort = ConfigUtilities.GetValue(numericUpDownClientPort);

            // save all clients
            _deviceState.Notifications.NotificationsClientIpAddress = NotificationClients[0].AlmHostName;
            _deviceState.Notifications.NotificationsPort = NotificationClients[0].AlmHostPort;

            // Position 1 maps to host 2 and position 2 to host 3 in the advanced network state,
            // mirroring how PopulateAlarmHost read them.
            _deviceState.StateNetraAdvNet.AlarmHost2IpAddress = NotificationClients[1].AlmHostName;
            _deviceState.StateNetraAdvNet.AlarmHost2Port = NotificationClients[1].AlmHostPort;
            _deviceState.StateNetraAdvNet.AlarmHost3IpAddress = NotificationClients[2].AlmHostName;
            _deviceState.StateNetraAdvNet.AlarmHost3Port = NotificationClients[2].AlmHostPort;

        }

        private void SaveStateNotifications()
        {
            // An index of -1 means no type is selected, so there is nothing to write.
            if (currentSelectedNotificationTypeIndex != -1)
            {
                // The state object from the device list is updated in place, so the change reaches
                // the device state without a reassignment.
                SaveStateNotification(_deviceState.Notifications.Notifications[currentSelectedNotificationTypeIndex]);
            }
        }

        /// <summary>
        /// Save notification from the ui to device state
        /// </summary>
        protected virtual void SaveStateNotification(HikvisionStateNotification notificationState)
        {
            notificationState.NotificationTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerNotification);
            notificationState.NotificationTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientNotification);
            notificationState.NotificationTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutNotification);
            notificationState.NotificationTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailNotification);

            // Each list position writes the same position in OutputAlarms. GetItemChecked is true
            // for Indeterminate too, so a blank item is saved as true.
            for (int idx = 0; idx < checkedListBoxTriggerDigitalOutput.Items.Count; idx++)
            {
                notificationState.OutputAlarms[idx] = checkedListBoxTriggerDigitalOutput.GetItemChecked(idx);
            }
        }


        #endregion

        /// <summary>
        /// Returns the Hikvision specific user interface
        /// </summary>
        /// <param name="deviceState">device state (model)</param>
        /// <returns>specific user interface</returns>
        public static HikvisionNetraDeviceNotifications GetUI(HikvisionStateDevice deviceState)
        {
            // Tvn50 devices get the subclass; every other device type gets this base panel in
            // single mode.
            DeviceType device = deviceState.DeviceType;
            switch (device)
            {
                case DeviceType.Tvn50:
                    return new Tvn50DeviceNotifications(deviceState);
                default:
                    return new HikvisionNetraDeviceNotifications(deviceState);
            }
        }

        /// <summary>
        /// Returns the Hikvision specific user interface
        /// </summary>
        /// <param name="deviceState">device state (model)</param>
        /// <param name="mode">Configuration mode</param>
        /// <returns>specific user interface</returns>
        public static HikvisionNetraDeviceNotifications GetBulkConfigurationUi(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            // Same choice as GetUI, passing the configuration mode through.
            DeviceType device = deviceState.DeviceType;
            switch (device)
            {
                case DeviceType.Tvn50:
                    return new Tvn50DeviceNotifications(deviceState, mode);
                default:
                    return new HikvisionNetraDeviceNotifications(deviceState, mode);
            }
        }

        private void HikvisionNetraDeviceNotifications_Load(object sender, System.EventArgs e)
        {
            // Under the designer there is no device state to load from.
            if (DesignMode == true) return;

            Cursor = Cursors.WaitCursor;

            // Localizing also fills the output list and NotificationClients, which LoadState
            // needs.
            LocalizeControls();

            InitControls();

            // Type 0 matches the combo selection made in InitControls and the initial
            // currentSelectedNotificationTypeIndex.
            LoadState(0);

            // From here on, Save and IsValidData act on the controls instead of returning true.
            _isStateLoaded = true;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Empty hook that subclasses can override; ItemCheck fires before the item's state
        /// changes, with the new state in e.NewValue.
        /// </summary>
        protected virtual void checkedListBoxTriggerDigitalOutput_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the host selector with "1" to "3" and appends three AlarmHost copies. Position 0
        /// comes from the main notification client fields, and positions 1 and 2 come from the
        /// advanced network host 2 and 3 fields. The list is not cleared first, so positions 0 to 2
        /// hold these hosts only on the first call.
        /// </summary>
        protected void PopulateAlarmHost()
        {
            comboBoxAlarmNo.Items.Clear();
            comboBoxAlarmNo.Items.Add("1");
            comboBoxAlarmNo.Items.Add("2");
            comboBoxAlarmNo.Items.Add("3");
            // A programmatic selection does not raise SelectionChangeCommitted, so no save runs
            // here.
            comboBoxAlarmNo.SelectedIndex = _currentAlarmHost;

            for (int i = 0; i < 3; i++)
            {
                var newHost = new AlarmHost();
                switch (i)
                {
                    case 1: // host2
                        newHost.AlmHostName = _deviceState.StateNetraAdvNet.AlarmHost2IpAddress;
                        newHost.AlmHostPort = _deviceState.StateNetraAdvNet.AlarmHost2Port;
                        break;

                    case 2: // host3
                        newHost.AlmHostName = _deviceState.StateNetraAdvNet.AlarmHost3IpAddress;
                        newHost.AlmHostPort = _deviceState.StateNetraAdvNet.AlarmHost3Port;
                        break;

                    default: // host1
                        newHost.AlmHostName = _deviceState.Notifications.NotificationsClientIpAddress;
                        newHost.AlmHostPort = _deviceState.Notifications.NotificationsPort;
                        break;
                }

                NotificationClients.Add(newHost);
            }
        }

        private void comboBoxAlarmNo_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            SaveAlarmHostInfo();
        }

        /// <summary>
        /// The visible IP is validated before switching. For example, with host 1 shown and "2"
        /// picked, position 0 receives the text box values, _currentAlarmHost becomes 1 and the
        /// fields show host 2. If validation fails, the combo reverts and the error icon stays.
        /// Only the in-memory list changes; Save writes it to device state.
        /// </summary>
        protected virtual void SaveAlarmHostInfo()
        {
            if (IsValidData())
            {
                NotificationClients[_currentAlarmHost].AlmHostName = ConfigUtilities.GetValue(textBoxClientIpAddress);
                NotificationClients[_currentAlarmHost].AlmHostPort = ConfigUtilities.GetValue(numericUpDownClientPort);

                _currentAlarmHost = comboBoxAlarmNo.SelectedIndex;

                LoadStateNotificationsClient();
            }
            else
            {
                comboBoxAlarmNo.SelectedIndex = _currentAlarmHost;
            }
        }

        #region Local class
        /// <summary>
        /// Mutable holder for one host's address and port; the port is nullable to match what is
        /// read from the numeric field.
        /// </summary>
        protected class AlarmHost
        {
            public string AlmHostName;
            public int? AlmHostPort;
        }
        #endregion local class
    }
}
