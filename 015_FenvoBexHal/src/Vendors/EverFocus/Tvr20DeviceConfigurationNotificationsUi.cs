/*
 * A WinForms control for editing a TVR20 device's alarm recipients, email (SMTP) settings and
 * per-event notification flags, all held in a shared Tvr20StateDevice. The constructor must run in
 * order: it builds the controls, stores the state, hooks change handlers, binds the protocol combo
 * box and then loads localized texts and error messages. LoadData copies state into the controls
 * without validating. SaveData first runs IsValid, which sums ten checks that each return 0 or 1
 * and mark failing fields on the error provider, and writes back to the state only when the sum is
 * zero. The _alarmProtocol dictionary is both the combo box's data source and the lookup that maps
 * selections to and from the protocol enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// The caller owns the state object; this control only reads from it in LoadData and the
    /// validators, and writes to it in SaveData.
    /// </summary>
    public class Tvr20DeviceConfigurationNotificationsUi : UserControl
    {
        #region Member Properties

        /// <summary>
        /// These error texts are filled by LocalizeErrorMessages during construction, so the
        /// validators must not run before the constructor finishes.
        /// </summary>
        private string _errorMessageBlanksNotAllowed;
        private string _errorMessageInvalidIpAddress;
        private Tvr20StateDevice _deviceState;
        private string _errorMessageInvalidHostnameOrIpAddress;
        private string _errorMessageInvalidEmailAddress;
        private string _errorMessageOnlyAlphaNumericAllowed;
        private string _errorMessageInvalidUsernameForEmail;
        /// <summary>
        /// Filled once in InitializeComboboxes, then bound to comboBoxAlarmProtocol; each entry
        /// pairs a protocol value with the text shown for it.
        /// </summary>
        private readonly Dictionary<Tvr20Enums.Protocol, string> _alarmProtocol = new Dictionary<Tvr20Enums.Protocol, string>(); 

        /// <summary>
        /// LoadData and the validation properties dereference this and its Alarm, Email and
        /// Notification members without null checks, so all of them must be set before those run.
        /// </summary>
        public Tvr20StateDevice DeviceState
        {
            get { return _deviceState; }
            set { _deviceState = value; }
        }
        #endregion

        #region Constructors

        public Tvr20DeviceConfigurationNotificationsUi(Tvr20StateDevice deviceState)
        {
            // Must come first, because every later step touches controls that only exist after
            // this call.
            InitializeComponent();
            DeviceState = deviceState;
            // Attaches InputControls_OnChange and a tooltip to the input controls, so editing a
            // field restores its normal background.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
            InitializeComboboxes();
            // Also loads the error-message fields, which IsValid later needs; no data is loaded
            // here, so callers must call LoadData themselves.
            LocalizeControls();
        }
        #endregion

        #region External Interface Functions

        /// <summary>
        /// Fills every control from DeviceState, in the order alarm, email, notification; nothing
        /// is validated on the way in.
        /// </summary>
        public void LoadData()
        {
            LoadAlarmData();
            LoadEmailData();
            LoadNotificationData();
        }

        private void LoadNotificationData()
        {
            ConfigUtilities.SetValue(checkBoxAlarmEmail, DeviceState.Notification.AlarmsByEmail);
            ConfigUtilities.SetValue(checkBoxAlarmRemote, DeviceState.Notification.AlarmsByIp);
            ConfigUtilities.SetValue(checkBoxMotionEmail, DeviceState.Notification.MotionByEmail);
            ConfigUtilities.SetValue(checkBoxMotionRemote,DeviceState.Notification.MotionByIp);
            ConfigUtilities.SetValue(checkBoxVideoLossEmail, DeviceState.Notification.VideoLossByEmail);
            ConfigUtilities.SetValue(checkBoxVideoLossRemote, DeviceState.Notification.VideoLossByIp);
        }

        private void LoadEmailData()
        {
            ConfigUtilities.SetValue(textBoxSmtpServer, DeviceState.Email.SmtpServer);
            ConfigUtilities.SetValue(numericUpDownSmtpPort, DeviceState.Email.SmtpPort);
            ConfigUtilities.SetValue(checkBoxEmailAuthentication, DeviceState.Email.Authenticate);
            ConfigUtilities.SetValue(checkBoxEmailSsl,DeviceState.Email.UseSsl);
            ConfigUtilities.SetValue(textBoxEmailUsername, DeviceState.Email.Username);
            ConfigUtilities.SetValue(textBoxEmailPassword, DeviceState.Email.Password);
            ConfigUtilities.SetValue(textBoxEmailSender, DeviceState.Email.EmailOfSender);
            ConfigUtilities.SetValue(textBoxEmailRecipient1, DeviceState.Email.EmailOfRecipient1);
            ConfigUtilities.SetValue(textBoxEmailRecipient2, DeviceState.Email.EmailOfRecipient2);
            ConfigUtilities.SetValue(textBoxEmailRecipient3, DeviceState.Email.EmailOfRecipient3);
            ConfigUtilities.SetValue(textBoxEmailSubject, DeviceState.Email.EmailSubject);
        }

        private void LoadAlarmData()
        {
            ConfigUtilities.SetValue(textBoxAlarmServerIp1,DeviceState.Alarm.Recipient1IpAddress);
            ConfigUtilities.SetValue(textBoxAlarmServerIp2,DeviceState.Alarm.Recipient2IpAddress);
            ConfigUtilities.SetValue(textBoxAlarmServerIp3,DeviceState.Alarm.Recipient3IpAddress);

            // A null protocol shows an empty combo box; otherwise the bound pair whose key matches
            // is selected, so a stored Tcp selects the item displayed as "TCP".
            if(!DeviceState.Alarm.Protocol.HasValue)
                comboBoxAlarmProtocol.SelectedIndex = -1;
            else
                comboBoxAlarmProtocol.SelectedItem = GetAlarmProtocolFromEnum(DeviceState.Alarm.Protocol);
            // The control's maximum is 65535, as set in InitializeComponent.
            ConfigUtilities.SetValue(numericUpDownAlarmPort,DeviceState.Alarm.Port);
        }

        /// <summary>
        /// SelectedItem is one of the bound dictionary entries as a boxed KeyValuePair, and Equals
        /// compares both key and value. If nothing matches, the default pair is returned, whose Key
        /// is the enum's zero value.
        /// </summary>
        private KeyValuePair<Tvr20Enums.Protocol, string> GetAlarmProtocolFromSelected(object selectedItem)
        {
            foreach (var items in _alarmProtocol)
            {
                if (items.Equals(selectedItem))
                    return items;
            }
            return new KeyValuePair<Tvr20Enums.Protocol, string>();
        }

        /// <summary>
        /// Matches on the key alone, so a stored Udp returns the pair (Udp, "UDP"). It is only
        /// called after HasValue is checked; on no match it returns the default pair, as
        /// GetAlarmProtocolFromSelected does.
        /// </summary>
        private KeyValuePair<Tvr20Enums.Protocol, string> GetAlarmProtocolFromEnum(Tvr20Enums.Protocol? item)
        {
            foreach (var item1 in _alarmProtocol)
            {
                if (item1.Key.Equals(item))
                    return item1;
            }
            return new KeyValuePair<Tvr20Enums.Protocol, string>();
        }

        public bool IsValid()
        {
            int totalErrors = 0;
            // Old error markers are cleared first, so a field fixed since the last run no longer
            // shows an error.
            errorProvider.Clear();
            // The checks are added with +, which does not short-circuit, so every failing field is
            // marked in a single pass. For example, a blank IP 1 plus a bad sender address gives
            // 2, and IsValid returns false.
            totalErrors += IsValidIpAddressForAlarmServer1 +
                           IsValidIpAddressForAlarmServer2 +
                           IsValidIpAddressForAlarmServer3 +
                           IsValidSmtpServer +
                           IsValidEmailUsername +
                           IsValidEmailPassword +
                           IsValidEmailAddressOfSender +
                           IsValidEmailAddressOfRecipient1 +
                           IsValidEmailAddressOfRecipient2 +
                           IsValidEmailAddressOfRecipient3;

            return totalErrors == 0;
        }

        /// <summary>
        /// The check is gated on the stored state value, not on the text: a null
        /// Recipient1IpAddress skips it whatever the box holds. With a stored address, a blank or
        /// whitespace-only box fails with the blank message and anything that is not an IP address
        /// fails with the IP message.
        /// </summary>
        public int IsValidIpAddressForAlarmServer1
        {
            get
            {
                if(DeviceState.Alarm.Recipient1IpAddress==null)
                    return 0;
                if(string.IsNullOrEmpty(textBoxAlarmServerIp1.Text.Trim()))
                {
                    errorProvider.SetError(textBoxAlarmServerIp1, _errorMessageBlanksNotAllowed);
                    return 1;
                }
                string errorMessage;
                // The validator's own message is discarded and the localized IP-address message is
                // shown instead.
                if (!DataValidation.IsValidIpAddress(textBoxAlarmServerIp1.Text.Trim(),out errorMessage))
                {
                    errorProvider.SetError(textBoxAlarmServerIp1, _errorMessageInvalidIpAddress);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rules as IsValidIpAddressForAlarmServer1, applied to the second recipient box.
        /// </summary>
        public int IsValidIpAddressForAlarmServer2
        {
            get
            {
                if (DeviceState.Alarm.Recipient2IpAddress == null)
                    return 0;
                if(string.IsNullOrEmpty(textBoxAlarmServerIp2.Text.Trim()))
                {
                    errorProvider.SetError(textBoxAlarmServerIp2, _errorMessageBlanksNotAllowed);
                    return 1;
                }
                string errorMessage;
                if (!DataValidation.IsValidIpAddress(textBoxAlarmServerIp2.Text.Trim(), out errorMessage))
                {
                    errorProvider.SetError(textBoxAlarmServerIp2, _errorMessageInvalidIpAddress);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rules as IsValidIpAddressForAlarmServer1, applied to the third recipient box.
        /// </summary>
        public int IsValidIpAddressForAlarmServer3
        {
            get
            {
                if (DeviceState.Alarm.Recipient3IpAddress == null)
                    return 0;
                if(string.IsNullOrEmpty(textBoxAlarmServerIp3.Text.Trim()))
                {
                    errorProvider.SetError(textBoxAlarmServerIp3, _errorMessageBlanksNotAllowed);
                    return 1;
                }
                string errorMessage;
                if (!DataValidation.IsValidIpAddress(textBoxAlarmServerIp3.Text.Trim(), out errorMessage))
                {
                    errorProvider.SetError(textBoxAlarmServerIp3, _errorMessageInvalidIpAddress);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Unlike the alarm IP checks, a blank SMTP server passes. A non-blank value fails only if
        /// it is neither an IP address nor a valid host name.
        /// </summary>
        public int IsValidSmtpServer
        {
            get
            {
                if (DeviceState.Email.SmtpServer == null)
                    return 0;
                if (string.IsNullOrEmpty(textBoxSmtpServer.Text.Trim()))
                    return 0;
                string errorMessage;
                if (!(DataValidation.IsValidIpAddress(textBoxSmtpServer.Text.Trim(), out errorMessage)) && !DataValidation.IsValidHostName(textBoxSmtpServer.Text.Trim()))
                {
                    errorProvider.SetError(textBoxSmtpServer, _errorMessageInvalidHostnameOrIpAddress);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Accepts only letters, digits, '@', '_', '-' and '.'. The first other character fails the
        /// check, so "user name" fails at the space. An empty box passes because the loop never
        /// runs. char.IsLetterOrDigit also accepts non-ASCII letters and digits.
        /// </summary>
        public int IsValidEmailUsername
        {
            get
            {
                if (DeviceState.Email.Username == null)
                    return 0;

                var to = textBoxEmailUsername.Text.Trim();
                for (var i = 0; i < to.Length; i++)
                {
                    var c = to[i];
                    if (!(char.IsLetterOrDigit(c) || c.Equals('@') || c.Equals('_') || c.Equals('-') || c.Equals('.')))
                    {
                        errorProvider.SetError(textBoxEmailUsername, _errorMessageInvalidUsernameForEmail);
                        return 1;
                    }
                }
                return 0;
            }
        }


        /// <summary>
        /// Skipped when the stored password is null; otherwise the trimmed text must pass
        /// DataValidation.IsValidAlphaNumeric.
        /// </summary>
        public int IsValidEmailPassword
        {
            get
            {
                if (DeviceState.Email.Password == null)
                    return 0;
                if(!DataValidation.IsValidAlphaNumeric(textBoxEmailPassword.Text.Trim()))
                {
                    errorProvider.SetError(textBoxEmailPassword, _errorMessageOnlyAlphaNumericAllowed);
                    return 1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Reads the text through ConfigUtilities.GetValue rather than Text.Trim, and shows the
        /// message returned by DataValidation instead of a localized field.
        /// </summary>
        public int IsValidEmailAddressOfSender
        {
            get
            {
                if (DeviceState.Email.EmailOfSender == null)
                    return 0;
                string errorMessage = string.Empty;
                if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailSender), out errorMessage, true))
                {
                    errorProvider.SetError(textBoxEmailSender, errorMessage);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rules as the sender check, for the first recipient box.
        /// </summary>
        public int IsValidEmailAddressOfRecipient1
        {
            get
            {
                if (DeviceState.Email.EmailOfRecipient1 == null)
                    return 0;
                string errorMessage = string.Empty;
                if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailRecipient1), out errorMessage, true))
                {
                    errorProvider.SetError(textBoxEmailRecipient1, errorMessage);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rules as the sender check, for the second recipient box.
        /// </summary>
        public int IsValidEmailAddressOfRecipient2
        {
            get
            {
                if (DeviceState.Email.EmailOfRecipient2 == null)
                    return 0;
                string errorMessage = string.Empty;
                if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailRecipient2), out errorMessage, true))
                {
                    errorProvider.SetError(textBoxEmailRecipient2, errorMessage);
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same rules as the sender check, for the third recipient box.
        /// </summary>
        public int IsValidEmailAddressOfRecipient3
        {
            get
            {
                if (DeviceState.Email.EmailOfRecipient3 == null)
                    return 0;
                string errorMessage = string.Empty;
                if (!DataValidation.IsValidEmailAddress(ConfigUtilities.GetValue(textBoxEmailRecipient3), out errorMessage, true))
                {
                    errorProvider.SetError(textBoxEmailRecipient3, errorMessage);
                    return 1;
                }
                return 0;
            }
        }

        #endregion
        #region Localizations
        /// <summary>
        /// Error messages are loaded alongside the label texts because the validators read them
        /// from fields rather than looking them up each time.
        /// </summary>
        private void LocalizeControls()
        {
            LocalizeErrorMessages();
            LocalizeAlarmControls();
            LocalizeEmailControls();
            LocalizeNotificationControls();
        }

        private void LocalizeNotificationControls()
        {
            // Replaces the designer's placeholder texts with localized ones; the same applies to
            // every Localize method below.
            groupBoxNotify.Text = CoordinatorText.GetText(TextId.CommonLabelNotify);
            labelEmail.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelEmail);
            labelRemote.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelRemote);
            labelAlarm.Text = CoordinatorText.GetText(TextId.CommonLabelAlarm);
            labelMotion.Text = CoordinatorText.GetText(TextId.CommonLabelMotion);
            labelVideoLoss.Text = CoordinatorText.GetText(TextId.CommonLabelVideoLoss);
        }

        private void LocalizeEmailControls()
        {
            groupBoxEmail.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkGroupboxEmail);
            labelSmtpServer.Text = CoordinatorText.GetText(TextId.CommonLabelSmtpServer);
            labelSmtpPort.Text = CoordinatorText.GetText(TextId.CommonLabelSmtpPort);
            checkBoxEmailAuthentication.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkCheckboxAuthentication);
            checkBoxEmailSsl.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkCheckboxSsl);
            labelEmailUsername.Text = CoordinatorText.GetText(TextId.CommonLabelUserName);
            labelEmailPassword.Text = CoordinatorText.GetText(TextId.CommonLabelPassword);
            labelEmailSender.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelSenderEmail);
            labelEmailRecipient1.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelEmailRecipient);
            // All three recipient labels use the same text id, so they show identical captions.
            labelEmailRecipient2.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelEmailRecipient);
            labelEmailRecipient3.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelEmailRecipient);
            labelEmailSubject.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NetworkLabelEmailSubject);
        }

        private void LocalizeAlarmControls()
        {
            groupBoxAlarmServer.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NotificationGroupboxNotificationClient);
            labelAlarmServerIp1.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NotificationLabelIpAddress1);
            labelAlarmServerIp2.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NotificationLabelIpAddress2);
            labelAlarmServerIp3.Text = CoordinatorText.GetText(TextId.EverfocusTvr20NotificationLabelIpAddress3);
            labelAlarmProtocol.Text = CoordinatorText.GetText(TextId.CommonLabelProtocol);
            labelAlarmPort.Text = CoordinatorText.GetText(TextId.CommonLabelPort);
        }

        /// <summary>
        /// _errorMessageInvalidEmailAddress is loaded here, but the email checks show
        /// DataValidation's own message instead.
        /// </summary>
        private void LocalizeErrorMessages()
        {
            _errorMessageBlanksNotAllowed = CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed);
            _errorMessageInvalidIpAddress = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress);
            _errorMessageInvalidHostnameOrIpAddress = CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageInvalidHostnameOrIpAddress);
            _errorMessageInvalidEmailAddress = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidEmailAddress);
            _errorMessageOnlyAlphaNumericAllowed = CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed);
            _errorMessageInvalidUsernameForEmail = CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageUsernameForEmailInvalid);
        }
        #endregion

        /// <summary>
        /// Validation comes first, so a single failing field leaves DeviceState untouched and
        /// returns false; a state is never half-saved by this method.
        /// </summary>
        public bool SaveData()
        {
            if (!IsValid())
                return false;

            SaveAlarmData();
            SaveEmailData();
            SaveNotificationData();
            return true;
        }

        private void SaveNotificationData()
        {
            // A missing Notification section is skipped silently rather than throwing. The email
            // and alarm savers follow the same rule.
            if (DeviceState == null || DeviceState.Notification == null)
                return;
            DeviceState.Notification.AlarmsByEmail = ConfigUtilities.GetValue(checkBoxAlarmEmail);
            DeviceState.Notification.AlarmsByIp = ConfigUtilities.GetValue(checkBoxAlarmRemote);
            DeviceState.Notification.MotionByEmail = ConfigUtilities.GetValue(checkBoxMotionEmail);
            DeviceState.Notification.MotionByIp = ConfigUtilities.GetValue(checkBoxMotionRemote);
            DeviceState.Notification.VideoLossByEmail = ConfigUtilities.GetValue(checkBoxVideoLossEmail);
            DeviceState.Notification.VideoLossByIp = ConfigUtilities.GetValue(checkBoxVideoLossRemote);
        }

        private void SaveEmailData()
        {
            if (DeviceState == null || DeviceState.Email == null)
                return;
            DeviceState.Email.SmtpServer = ConfigUtilities.GetValue(textBoxSmtpServer);
            // The value comes from a numeric up-down limited to 0..65535 by the designer.
            DeviceState.Email.SmtpPort = ConfigUtilities.GetValue(numericUpDownSmtpPort);
            DeviceState.Email.Authenticate = ConfigUtilities.GetValue(checkBoxEmailAuthentication);
            DeviceState.Email.UseSsl = ConfigUtilities.GetValue(checkBoxEmailSsl);
            // Text fields are written back even when the matching check was skipped because the
            // stored value was null, so a field that was null in the state can become non-null
            // after saving.
            DeviceState.Email.Username = ConfigUtilities.GetValue(textBoxEmailUsername);
            DeviceState.Email.Password = ConfigUtilities.GetValue(textBoxEmailPassword);
            DeviceState.Email.EmailOfSender = ConfigUtilities.GetValue(textBoxEmailSender);
            DeviceState.Email.EmailOfRecipient1 = ConfigUtilities.GetValue(textBoxEmailRecipient1);
            DeviceState.Email.EmailOfRecipient2 = ConfigUtilities.GetValue(textBoxEmailRecipient2);
            DeviceState.Email.EmailOfRecipient3 = ConfigUtilities.GetValue(textBoxEmailRecipient3);
            DeviceState.Email.EmailSubject = ConfigUtilities.GetValue(textBoxEmailSubject);
        }

        private void SaveAlarmData()
        {
            if (DeviceState == null || DeviceState.Alarm == null)
                return;
            DeviceState.Alarm.Recipient1IpAddress = ConfigUtilities.GetValue(textBoxAlarmServerIp1);
            DeviceState.Alarm.Recipient2IpAddress = ConfigUtilities.GetValue(textBoxAlarmServerIp2);
            DeviceState.Alarm.Recipient3IpAddress = ConfigUtilities.GetValue(textBoxAlarmServerIp3);
            // An empty selection saves a null protocol, mirroring LoadAlarmData, so an unset
            // protocol survives a load/save round trip.
            if(comboBoxAlarmProtocol.SelectedIndex == -1)
                DeviceState.Alarm.Protocol = null;
            else
                DeviceState.Alarm.Protocol = GetAlarmProtocolFromSelected(comboBoxAlarmProtocol.SelectedItem).Key;
            DeviceState.Alarm.Port = ConfigUtilities.GetValue(numericUpDownAlarmPort);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so this must run only once per instance, which
        /// the constructor ensures.
        /// </summary>
        private void InitializeComboboxes()
        {
            _alarmProtocol.Add(Tvr20Enums.Protocol.Udp,"UDP");
            _alarmProtocol.Add(Tvr20Enums.Protocol.Tcp,"TCP");
            
            // The old source is detached and the member names are set before the new BindingSource
            // is attached. Items then display Value ("UDP" or "TCP") while SelectedValue yields
            // Key.
            comboBoxAlarmProtocol.DataSource = null;
            comboBoxAlarmProtocol.DisplayMember = "Value";
            comboBoxAlarmProtocol.ValueMember = "Key";
            comboBoxAlarmProtocol.DataSource = new BindingSource(_alarmProtocol, null);
        }

        #region UI Stuff

        /// <summary>
        /// The cast assumes every registered sender is a Control. Text boxes and similar controls
        /// get their default window background back; check boxes are left as they are.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            var control = (Control)sender;
            if (!(control is CheckBox))
                control.BackColor = SystemColors.Window;
        }
        #endregion

        #region Boilerplate Code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider, which was created with it, so disposing the container
            // also releases the error provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxNotify = new System.Windows.Forms.GroupBox();
            this.labelVideoLoss = new System.Windows.Forms.Label();
            this.labelMotion = new System.Windows.Forms.Label();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelRemote = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.checkBoxVideoLossRemote = new System.Windows.Forms.CheckBox();
            this.checkBoxVideoLossEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionRemote = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmRemote = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmEmail = new System.Windows.Forms.CheckBox();
            this.groupBoxAlarmServer = new System.Windows.Forms.GroupBox();
            this.numericUpDownAlarmPort = new System.Windows.Forms.NumericUpDown();
            this.comboBoxAlarmProtocol = new System.Windows.Forms.ComboBox();
            this.labelAlarmProtocol = new System.Windows.Forms.Label();
            this.labelAlarmServerIp3 = new System.Windows.Forms.Label();
            this.labelAlarmPort = new System.Windows.Forms.Label();
            this.textBoxAlarmServerIp3 = new System.Windows.Forms.TextBox();
            this.labelAlarmServerIp1 = new System.Windows.Forms.Label();
            this.labelAlarmServerIp2 = new System.Windows.Forms.Label();
            this.textBoxAlarmServerIp2 = new System.Windows.Forms.TextBox();
            this.textBoxAlarmServerIp1 = new System.Windows.Forms.TextBox();
            this.groupBoxEmail = new System.Windows.Forms.GroupBox();
            this.numericUpDownSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.textBoxEmailSubject = new System.Windows.Forms.TextBox();
            this.textBoxEmailRecipient3 = new System.Windows.Forms.TextBox();
            this.textBoxEmailRecipient2 = new System.Windows.Forms.TextBox();
            this.textBoxEmailRecipient1 = new System.Windows.Forms.TextBox();
            this.textBoxEmailSender = new System.Windows.Forms.TextBox();
            this.textBoxEmailPassword = new System.Windows.Forms.TextBox();
            this.textBoxEmailUsername = new System.Windows.Forms.TextBox();
            this.textBoxSmtpServer = new System.Windows.Forms.TextBox();
            this.checkBoxEmailSsl = new System.Windows.Forms.CheckBox();
            this.checkBoxEmailAuthentication = new System.Windows.Forms.CheckBox();
            this.labelEmailSubject = new System.Windows.Forms.Label();
            this.labelEmailRecipient3 = new System.Windows.Forms.Label();
            this.labelEmailRecipient2 = new System.Windows.Forms.Label();
            this.labelEmailRecipient1 = new System.Windows.Forms.Label();
            this.labelEmailSender = new System.Windows.Forms.Label();
            this.labelEmailPassword = new System.Windows.Forms.Label();
            this.labelEmailUsername = new System.Windows.Forms.Label();
            this.labelSmtpPort = new System.Windows.Forms.Label();
            this.labelSmtpServer = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxNotify.SuspendLayout();
            this.groupBoxAlarmServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmPort)).BeginInit();
            this.groupBoxEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxNotify
            // 
            this.groupBoxNotify.Controls.Add(this.labelVideoLoss);
            this.groupBoxNotify.Controls.Add(this.labelMotion);
            this.groupBoxNotify.Controls.Add(this.labelAlarm);
            this.groupBoxNotify.Controls.Add(this.labelRemote);
            this.groupBoxNotify.Controls.Add(this.labelEmail);
            this.groupBoxNotify.Controls.Add(this.checkBoxVideoLossRemote);
            this.groupBoxNotify.Controls.Add(this.checkBoxVideoLossEmail);
            this.groupBoxNotify.Controls.Add(this.checkBoxMotionRemote);
            this.groupBoxNotify.Controls.Add(this.checkBoxMotionEmail);
            this.groupBoxNotify.Controls.Add(this.checkBoxAlarmRemote);
            this.groupBoxNotify.Controls.Add(this.checkBoxAlarmEmail);
            this.groupBoxNotify.Location = new System.Drawing.Point(15, 40);
            this.groupBoxNotify.Name = "groupBoxNotify";
            this.groupBoxNotify.Size = new System.Drawing.Size(239, 158);
            this.groupBoxNotify.TabIndex = 2;
            this.groupBoxNotify.TabStop = false;
            this.groupBoxNotify.Text = "Notify";
            // 
            // labelVideoLoss
            // 
            this.labelVideoLoss.AutoEllipsis = true;
            this.labelVideoLoss.Location = new System.Drawing.Point(12, 95);
            this.labelVideoLoss.Name = "labelVideoLoss";
            this.labelVideoLoss.Size = new System.Drawing.Size(101, 13);
            this.labelVideoLoss.TabIndex = 10;
            this.labelVideoLoss.Text = "Video Loss:";
            // 
            // labelMotion
            // 
            this.labelMotion.AutoEllipsis = true;
            this.labelMotion.Location = new System.Drawing.Point(12, 73);
            this.labelMotion.Name = "labelMotion";
            this.labelMotion.Size = new System.Drawing.Size(101, 13);
            this.labelMotion.TabIndex = 9;
            this.labelMotion.Text = "Motion:";
            // 
            // labelAlarm
            // 
            this.labelAlarm.AutoEllipsis = true;
            this.labelAlarm.Location = new System.Drawing.Point(12, 51);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(101, 13);
            this.labelAlarm.TabIndex = 8;
            this.labelAlarm.Text = "Alarm:";
            // 
            // labelRemote
            // 
            this.labelRemote.AutoEllipsis = true;
            this.labelRemote.Location = new System.Drawing.Point(149, 29);
            this.labelRemote.Name = "labelRemote";
            this.labelRemote.Size = new System.Drawing.Size(44, 13);
            this.labelRemote.TabIndex = 7;
            this.labelRemote.Text = "Remote";
            // 
            // labelEmail
            // 
            this.labelEmail.AutoEllipsis = true;
            this.labelEmail.Location = new System.Drawing.Point(111, 29);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(32, 13);
            this.labelEmail.TabIndex = 6;
            this.labelEmail.Text = "Email";
            // 
            // checkBoxVideoLossRemote
            // 
            this.checkBoxVideoLossRemote.AutoSize = true;
            this.checkBoxVideoLossRemote.Location = new System.Drawing.Point(164, 94);
            this.checkBoxVideoLossRemote.Name = "checkBoxVideoLossRemote";
            this.checkBoxVideoLossRemote.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVideoLossRemote.TabIndex = 5;
            this.checkBoxVideoLossRemote.UseVisualStyleBackColor = true;
            // 
            // checkBoxVideoLossEmail
            // 
            this.checkBoxVideoLossEmail.AutoSize = true;
            this.checkBoxVideoLossEmail.Location = new System.Drawing.Point(120, 94);
            this.checkBoxVideoLossEmail.Name = "checkBoxVideoLossEmail";
            this.checkBoxVideoLossEmail.Size = new System.Drawing.Size(15, 14);
            this.checkBoxVideoLossEmail.TabIndex = 4;
            this.checkBoxVideoLossEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxMotionRemote
            // 
            this.checkBoxMotionRemote.AutoSize = true;
            this.checkBoxMotionRemote.Location = new System.Drawing.Point(164, 72);
            this.checkBoxMotionRemote.Name = "checkBoxMotionRemote";
            this.checkBoxMotionRemote.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMotionRemote.TabIndex = 3;
            this.checkBoxMotionRemote.UseVisualStyleBackColor = true;
            // 
            // checkBoxMotionEmail
            // 
            this.checkBoxMotionEmail.AutoSize = true;
            this.checkBoxMotionEmail.Location = new System.Drawing.Point(120, 72);
            this.checkBoxMotionEmail.Name = "checkBoxMotionEmail";
            this.checkBoxMotionEmail.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMotionEmail.TabIndex = 2;
            this.checkBoxMotionEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmRemote
            // 
            this.checkBoxAlarmRemote.AutoSize = true;
            this.checkBoxAlarmRemote.Location = new System.Drawing.Point(164, 50);
            this.checkBoxAlarmRemote.Name = "checkBoxAlarmRemote";
            this.checkBoxAlarmRemote.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAlarmRemote.TabIndex = 1;
            this.checkBoxAlarmRemote.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmEmail
            // 
            this.checkBoxAlarmEmail.AutoSize = true;
            this.checkBoxAlarmEmail.Location = new System.Drawing.Point(120, 50);
            this.checkBoxAlarmEmail.Name = "checkBoxAlarmEmail";
            this.checkBoxAlarmEmail.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAlarmEmail.TabIndex = 0;
            this.checkBoxAlarmEmail.UseVisualStyleBackColor = true;
            // 
            // groupBoxAlarmServer
            // 
            this.groupBoxAlarmServer.Controls.Add(this.numericUpDownAlarmPort);
            this.groupBoxAlarmServer.Controls.Add(this.comboBoxAlarmProtocol);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmProtocol);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmServerIp3);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmPort);
            this.groupBoxAlarmServer.Controls.Add(this.textBoxAlarmServerIp3);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmServerIp1);
            this.groupBoxAlarmServer.Controls.Add(this.labelAlarmServerIp2);
            this.groupBoxAlarmServer.Controls.Add(this.textBoxAlarmServerIp2);
            this.groupBoxAlarmServer.Controls.Add(this.textBoxAlarmServerIp1);
            this.groupBoxAlarmServer.Location = new System.Drawing.Point(15, 213);
            this.groupBoxAlarmServer.Name = "groupBoxAlarmServer";
            this.groupBoxAlarmServer.Size = new System.Drawing.Size(239, 209);
            this.groupBoxAlarmServer.TabIndex = 3;
            this.groupBoxAlarmServer.TabStop = false;
            this.groupBoxAlarmServer.Text = "Notififcation Client";
            // 
            // numericUpDownAlarmPort
            // 
            this.numericUpDownAlarmPort.Location = new System.Drawing.Point(122, 136);
            this.numericUpDownAlarmPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownAlarmPort.Name = "numericUpDownAlarmPort";
            this.numericUpDownAlarmPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownAlarmPort.TabIndex = 4;
            // 
            // comboBoxAlarmProtocol
            // 
            this.comboBoxAlarmProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmProtocol.FormattingEnabled = true;
            this.comboBoxAlarmProtocol.Location = new System.Drawing.Point(122, 108);
            this.comboBoxAlarmProtocol.Name = "comboBoxAlarmProtocol";
            this.comboBoxAlarmProtocol.Size = new System.Drawing.Size(100, 21);
            this.comboBoxAlarmProtocol.TabIndex = 3;
            // 
            // labelAlarmProtocol
            // 
            this.labelAlarmProtocol.AutoEllipsis = true;
            this.labelAlarmProtocol.ForeColor = System.Drawing.Color.Black;
            this.labelAlarmProtocol.Location = new System.Drawing.Point(13, 112);
            this.labelAlarmProtocol.Name = "labelAlarmProtocol";
            this.labelAlarmProtocol.Size = new System.Drawing.Size(100, 13);
            this.labelAlarmProtocol.TabIndex = 45;
            this.labelAlarmProtocol.Text = "Protocol:";
            // 
            // labelAlarmServerIp3
            // 
            this.labelAlarmServerIp3.AutoEllipsis = true;
            this.labelAlarmServerIp3.ForeColor = System.Drawing.Color.Black;
            this.labelAlarmServerIp3.Location = new System.Drawing.Point(13, 84);
            this.labelAlarmServerIp3.Name = "labelAlarmServerIp3";
            this.labelAlarmServerIp3.Size = new System.Drawing.Size(100, 13);
            this.labelAlarmServerIp3.TabIndex = 40;
            this.labelAlarmServerIp3.Text = "IP Address 3:";
            // 
            // labelAlarmPort
            // 
            this.labelAlarmPort.AutoEllipsis = true;
            this.labelAlarmPort.ForeColor = System.Drawing.Color.Black;
            this.labelAlarmPort.Location = new System.Drawing.Point(13, 140);
            this.labelAlarmPort.Name = "labelAlarmPort";
            this.labelAlarmPort.Size = new System.Drawing.Size(100, 13);
            this.labelAlarmPort.TabIndex = 41;
            this.labelAlarmPort.Text = "Port:";
            // 
            // textBoxAlarmServerIp3
            // 
            this.textBoxAlarmServerIp3.Location = new System.Drawing.Point(122, 80);
            this.textBoxAlarmServerIp3.Name = "textBoxAlarmServerIp3";
            this.textBoxAlarmServerIp3.Size = new System.Drawing.Size(100, 20);
            this.textBoxAlarmServerIp3.TabIndex = 2;
            // 
            // labelAlarmServerIp1
            // 
            this.labelAlarmServerIp1.AutoEllipsis = true;
            this.labelAlarmServerIp1.ForeColor = System.Drawing.Color.Black;
            this.labelAlarmServerIp1.Location = new System.Drawing.Point(13, 28);
            this.labelAlarmServerIp1.Name = "labelAlarmServerIp1";
            this.labelAlarmServerIp1.Size = new System.Drawing.Size(100, 13);
            this.labelAlarmServerIp1.TabIndex = 36;
            this.labelAlarmServerIp1.Text = "IP Address 1:";
            // 
            // labelAlarmServerIp2
            // 
            this.labelAlarmServerIp2.AutoEllipsis = true;
            this.labelAlarmServerIp2.ForeColor = System.Drawing.Color.Black;
            this.labelAlarmServerIp2.Location = new System.Drawing.Point(13, 56);
            this.labelAlarmServerIp2.Name = "labelAlarmServerIp2";
            this.labelAlarmServerIp2.Size = new System.Drawing.Size(100, 13);
            this.labelAlarmServerIp2.TabIndex = 37;
            this.labelAlarmServerIp2.Text = "IP Address 2:";
            // 
            // textBoxAlarmServerIp2
            // 
            this.textBoxAlarmServerIp2.Location = new System.Drawing.Point(122, 52);
            this.textBoxAlarmServerIp2.Name = "textBoxAlarmServerIp2";
            this.textBoxAlarmServerIp2.Size = new System.Drawing.Size(100, 20);
            this.textBoxAlarmServerIp2.TabIndex = 1;
            // 
            // textBoxAlarmServerIp1
            // 
            this.textBoxAlarmServerIp1.Location = new System.Drawing.Point(122, 24);
            this.textBoxAlarmServerIp1.Name = "textBoxAlarmServerIp1";
            this.textBoxAlarmServerIp1.Size = new System.Drawing.Size(100, 20);
            this.textBoxAlarmServerIp1.TabIndex = 0;
            // 
            // groupBoxEmail
            // 
            this.groupBoxEmail.Controls.Add(this.numericUpDownSmtpPort);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailSubject);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailRecipient3);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailRecipient2);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailRecipient1);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailSender);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailPassword);
            this.groupBoxEmail.Controls.Add(this.textBoxEmailUsername);
            this.groupBoxEmail.Controls.Add(this.textBoxSmtpServer);
            this.groupBoxEmail.Controls.Add(this.checkBoxEmailSsl);
            this.groupBoxEmail.Controls.Add(this.checkBoxEmailAuthentication);
            this.groupBoxEmail.Controls.Add(this.labelEmailSubject);
            this.groupBoxEmail.Controls.Add(this.labelEmailRecipient3);
            this.groupBoxEmail.Controls.Add(this.labelEmailRecipient2);
            this.groupBoxEmail.Controls.Add(this.labelEmailRecipient1);
            this.groupBoxEmail.Controls.Add(this.labelEmailSender);
            this.groupBoxEmail.Controls.Add(this.labelEmailPassword);
            this.groupBoxEmail.Controls.Add(this.labelEmailUsername);
            this.groupBoxEmail.Controls.Add(this.labelSmtpPort);
            this.groupBoxEmail.Controls.Add(this.labelSmtpServer);
            this.groupBoxEmail.Location = new System.Drawing.Point(269, 40);
            this.groupBoxEmail.Name = "groupBoxEmail";
            this.groupBoxEmail.Size = new System.Drawing.Size(311, 382);
            this.groupBoxEmail.TabIndex = 5;
            this.groupBoxEmail.TabStop = false;
            this.groupBoxEmail.Text = "Email";
            // 
            // numericUpDownSmtpPort
            // 
            this.numericUpDownSmtpPort.Location = new System.Drawing.Point(155, 50);
            this.numericUpDownSmtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownSmtpPort.Name = "numericUpDownSmtpPort";
            this.numericUpDownSmtpPort.Size = new System.Drawing.Size(142, 20);
            this.numericUpDownSmtpPort.TabIndex = 1;
            // 
            // textBoxEmailSubject
            // 
            this.textBoxEmailSubject.Location = new System.Drawing.Point(152, 322);
            this.textBoxEmailSubject.MaxLength = 50;
            this.textBoxEmailSubject.Multiline = true;
            this.textBoxEmailSubject.Name = "textBoxEmailSubject";
            this.textBoxEmailSubject.Size = new System.Drawing.Size(142, 40);
            this.textBoxEmailSubject.TabIndex = 10;
            // 
            // textBoxEmailRecipient3
            // 
            this.textBoxEmailRecipient3.Location = new System.Drawing.Point(152, 290);
            this.textBoxEmailRecipient3.MaxLength = 64;
            this.textBoxEmailRecipient3.Name = "textBoxEmailRecipient3";
            this.textBoxEmailRecipient3.Size = new System.Drawing.Size(142, 20);
            this.textBoxEmailRecipient3.TabIndex = 9;
            // 
            // textBoxEmailRecipient2
            // 
            this.textBoxEmailRecipient2.Location = new System.Drawing.Point(152, 261);
            this.textBoxEmailRecipient2.MaxLength = 64;
            this.textBoxEmailRecipient2.Name = "textBoxEmailRecipient2";
            this.textBoxEmailRecipient2.Size = new System.Drawing.Size(142, 20);
            this.textBoxEmailRecipient2.TabIndex = 8;
            // 
            // textBoxEmailRecipient1
            // 
            this.textBoxEmailRecipient1.Location = new System.Drawing.Point(152, 232);
            this.textBoxEmailRecipient1.MaxLength = 64;
            this.textBoxEmailRecipient1.Name = "textBoxEmailRecipient1";
            this.textBoxEmailRecipient1.Size = new System.Drawing.Size(142, 20);
            this.textBoxEmailRecipient1.TabIndex = 7;
            // 
            // textBoxEmailSender
            // 
            this.textBoxEmailSender.Location = new System.Drawing.Point(152, 203);
            this.textBoxEmailSender.MaxLength = 64;
            this.textBoxEmailSender.Name = "textBoxEmailSender";
            this.textBoxEmailSender.Size = new System.Drawing.Size(142, 20);
            this.textBoxEmailSender.TabIndex = 6;
            // 
            // textBoxEmailPassword
            // 
            this.textBoxEmailPassword.Location = new System.Drawing.Point(152, 174);
            this.textBoxEmailPassword.MaxLength = 32;
            this.textBoxEmailPassword.Name = "textBoxEmailPassword";
            this.textBoxEmailPassword.PasswordChar = '*';
            this.textBoxEmailPassword.Size = new System.Drawing.Size(142, 20);
            this.textBoxEmailPassword.TabIndex = 5;
            // 
            // textBoxEmailUsername
            // 
            this.textBoxEmailUsername.Location = new System.Drawing.Point(152, 145);
            this.textBoxEmailUsername.MaxLength = 32;
            this.textBoxEmailUsername.Name = "textBoxEmailUsername";
            this.textBoxEmailUsername.Size = new System.Drawing.Size(142, 20);
            this.textBoxEmailUsername.TabIndex = 4;
            // 
            // textBoxSmtpServer
            // 
            this.textBoxSmtpServer.Location = new System.Drawing.Point(155, 21);
            this.textBoxSmtpServer.MaxLength = 64;
            this.textBoxSmtpServer.Name = "textBoxSmtpServer";
            this.textBoxSmtpServer.Size = new System.Drawing.Size(142, 20);
            this.textBoxSmtpServer.TabIndex = 0;
            // 
            // checkBoxEmailSsl
            // 
            this.checkBoxEmailSsl.AutoEllipsis = true;
            this.checkBoxEmailSsl.Location = new System.Drawing.Point(14, 116);
            this.checkBoxEmailSsl.Name = "checkBoxEmailSsl";
            this.checkBoxEmailSsl.Size = new System.Drawing.Size(225, 17);
            this.checkBoxEmailSsl.TabIndex = 3;
            this.checkBoxEmailSsl.Text = "SSL";
            this.checkBoxEmailSsl.UseVisualStyleBackColor = true;
            // 
            // checkBoxEmailAuthentication
            // 
            this.checkBoxEmailAuthentication.AutoEllipsis = true;
            this.checkBoxEmailAuthentication.Location = new System.Drawing.Point(14, 83);
            this.checkBoxEmailAuthentication.Name = "checkBoxEmailAuthentication";
            this.checkBoxEmailAuthentication.Size = new System.Drawing.Size(225, 17);
            this.checkBoxEmailAuthentication.TabIndex = 2;
            this.checkBoxEmailAuthentication.Text = "Authentication";
            this.checkBoxEmailAuthentication.UseVisualStyleBackColor = true;
            // 
            // labelEmailSubject
            // 
            this.labelEmailSubject.AutoEllipsis = true;
            this.labelEmailSubject.Location = new System.Drawing.Point(14, 336);
            this.labelEmailSubject.Name = "labelEmailSubject";
            this.labelEmailSubject.Size = new System.Drawing.Size(132, 13);
            this.labelEmailSubject.TabIndex = 10;
            this.labelEmailSubject.Text = "Email Subject:";
            // 
            // labelEmailRecipient3
            // 
            this.labelEmailRecipient3.AutoEllipsis = true;
            this.labelEmailRecipient3.Location = new System.Drawing.Point(14, 294);
            this.labelEmailRecipient3.Name = "labelEmailRecipient3";
            this.labelEmailRecipient3.Size = new System.Drawing.Size(132, 13);
            this.labelEmailRecipient3.TabIndex = 9;
            this.labelEmailRecipient3.Text = "Email Recipient:";
            // 
            // labelEmailRecipient2
            // 
            this.labelEmailRecipient2.AutoEllipsis = true;
            this.labelEmailRecipient2.Location = new System.Drawing.Point(14, 265);
            this.labelEmailRecipient2.Name = "labelEmailRecipient2";
            this.labelEmailRecipient2.Size = new System.Drawing.Size(132, 13);
            this.labelEmailRecipient2.TabIndex = 8;
            this.labelEmailRecipient2.Text = "Email Recipient:";
            // 
            // labelEmailRecipient1
            // 
            this.labelEmailRecipient1.AutoEllipsis = true;
            this.labelEmailRecipient1.Location = new System.Drawing.Point(14, 236);
            this.labelEmailRecipient1.Name = "labelEmailRecipient1";
            this.labelEmailRecipient1.Size = new System.Drawing.Size(132, 13);
            this.labelEmailRecipient1.TabIndex = 7;
            this.labelEmailRecipient1.Text = "Email Recipient:";
            // 
            // labelEmailSender
            // 
            this.labelEmailSender.AutoEllipsis = true;
            this.labelEmailSender.Location = new System.Drawing.Point(14, 207);
            this.labelEmailSender.Name = "labelEmailSender";
            this.labelEmailSender.Size = new System.Drawing.Size(132, 13);
            this.labelEmailSender.TabIndex = 6;
            this.labelEmailSender.Text = "Sender Email:";
            // 
            // labelEmailPassword
            // 
            this.labelEmailPassword.AutoEllipsis = true;
            this.labelEmailPassword.Location = new System.Drawing.Point(14, 178);
            this.labelEmailPassword.Name = "labelEmailPassword";
            this.labelEmailPassword.Size = new System.Drawing.Size(132, 13);
            this.labelEmailPassword.TabIndex = 5;
            this.labelEmailPassword.Text = "Password:";
            // 
            // labelEmailUsername
            // 
            this.labelEmailUsername.AutoEllipsis = true;
            this.labelEmailUsername.Location = new System.Drawing.Point(14, 149);
            this.labelEmailUsername.Name = "labelEmailUsername";
            this.labelEmailUsername.Size = new System.Drawing.Size(132, 13);
            this.labelEmailUsername.TabIndex = 4;
            this.labelEmailUsername.Text = "Username:";
            // 
            // labelSmtpPort
            // 
            this.labelSmtpPort.AutoEllipsis = true;
            this.labelSmtpPort.Location = new System.Drawing.Point(14, 54);
            this.labelSmtpPort.Name = "labelSmtpPort";
            this.labelSmtpPort.Size = new System.Drawing.Size(135, 13);
            this.labelSmtpPort.TabIndex = 1;
            this.labelSmtpPort.Text = "SMTP Port:";
            // 
            // labelSmtpServer
            // 
            this.labelSmtpServer.AutoEllipsis = true;
            this.labelSmtpServer.Location = new System.Drawing.Point(14, 25);
            this.labelSmtpServer.Name = "labelSmtpServer";
            this.labelSmtpServer.Size = new System.Drawing.Size(135, 13);
            this.labelSmtpServer.TabIndex = 0;
            this.labelSmtpServer.Text = "SMTP Server:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // Tvr20DeviceConfigurationNotificationsUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxEmail);
            this.Controls.Add(this.groupBoxAlarmServer);
            this.Controls.Add(this.groupBoxNotify);
            this.Name = "Tvr20DeviceConfigurationNotificationsUi";
            this.Size = new System.Drawing.Size(600, 612);
            this.groupBoxNotify.ResumeLayout(false);
            this.groupBoxNotify.PerformLayout();
            this.groupBoxAlarmServer.ResumeLayout(false);
            this.groupBoxAlarmServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlarmPort)).EndInit();
            this.groupBoxEmail.ResumeLayout(false);
            this.groupBoxEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent; holds errorProvider so it is disposed with the control.
        /// </summary>
        private IContainer components;
        #endregion

        #region UI Elements

        /// <summary>
        /// These six check boxes form a grid with rows for alarm, motion and video loss and columns
        /// for email and remote. LoadNotificationData and SaveNotificationData map each one to the
        /// matching flag in DeviceState.Notification.
        /// </summary>
        private GroupBox groupBoxNotify;
        private Label labelVideoLoss;
        private Label labelMotion;
        private Label labelAlarm;
        private Label labelRemote;
        private Label labelEmail;
        private CheckBox checkBoxVideoLossRemote;
        private CheckBox checkBoxVideoLossEmail;
        private CheckBox checkBoxMotionRemote;
        private CheckBox checkBoxMotionEmail;
        private CheckBox checkBoxAlarmRemote;
        private CheckBox checkBoxAlarmEmail;
        private GroupBox groupBoxAlarmServer;
        /// <summary>
        /// The maximum is 65535; the minimum is left at the NumericUpDown default.
        /// </summary>
        private NumericUpDown numericUpDownAlarmPort;
        /// <summary>
        /// Set to DropDownList in the designer, so only the bound protocol entries, or no
        /// selection, are possible.
        /// </summary>
        private ComboBox comboBoxAlarmProtocol;
        private Label labelAlarmProtocol;
        private Label labelAlarmServerIp3;
        private Label labelAlarmPort;
        private TextBox textBoxAlarmServerIp3;
        private Label labelAlarmServerIp1;
        private Label labelAlarmServerIp2;
        private TextBox textBoxAlarmServerIp2;
        private TextBox textBoxAlarmServerIp1;
        private GroupBox groupBoxEmail;
        private NumericUpDown numericUpDownSmtpPort;
        private TextBox textBoxEmailSubject;
        private TextBox textBoxEmailRecipient3;
        private TextBox textBoxEmailRecipient2;
        private TextBox textBoxEmailRecipient1;
        private TextBox textBoxEmailSender;
        /// <summary>
        /// Masks input with '*' and is limited to 32 characters, the same as the username box.
        /// </summary>
        private TextBox textBoxEmailPassword;
        private TextBox textBoxEmailUsername;
        private TextBox textBoxSmtpServer;
        private CheckBox checkBoxEmailSsl;
        private CheckBox checkBoxEmailAuthentication;
        private Label labelEmailSubject;
        private Label labelEmailRecipient3;
        private Label labelEmailRecipient2;
        private Label labelEmailRecipient1;
        private Label labelEmailSender;
        private Label labelEmailPassword;
        private Label labelEmailUsername;
        private Label labelSmtpPort;
        private Label labelSmtpServer;
        /// <summary>
        /// Shared by every validator; IsValid clears it before each run, and each failing check
        /// sets one message on its own control.
        /// </summary>
        private ErrorProvider errorProvider;
        #endregion
    }
}
