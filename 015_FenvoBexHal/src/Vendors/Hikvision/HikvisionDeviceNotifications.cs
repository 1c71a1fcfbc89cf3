/*
 * A WinForms panel that edits a device state's notification settings: one client IP address and
 * port shared by all notification types, plus per-type flags (buzzer, upload to client, send
 * email, trigger alarm out) and a checked list of outputs to trigger. On Load it localizes the
 * controls, builds the output list and type list, then either loads type 0 from _deviceState
 * (Single or BulkFromDevice mode) or shows blank, indeterminate controls. Switching the combo
 * writes the shown flags back into the previously selected type's state before loading the new
 * one, so _deviceState collects edits for types that are no longer displayed. Save validates the
 * IP address and writes the client settings and the current type into _deviceState. GetUI and
 * GetBulkConfigurationUi choose a subclass by device type.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class HikvisionDeviceNotifications : UserControl
    {
        /// <summary>
        /// The state object is changed in place by SaveState and by type switches; nothing is
        /// copied.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Index into Notifications whose flags the controls currently show; SaveStateNotifications
        /// skips writing when it is -1.
        /// </summary>
        private int currentSelectedNotificationTypeIndex;
        private ConfigMode _mode;
        /// <summary>
        /// Number of entries PopulateCheckedListBoxTriggerAlm puts in the output list, worked out
        /// once in the constructor.
        /// </summary>
        private int _numberOfDigitalOutputs;
        /// <summary>
        /// Set only at the end of the Load handler; until then Save and IsValidData return true
        /// without reading or writing anything.
        /// </summary>
        protected bool _isStateLoaded;
        private IContainer components;
        protected CheckBox checkBoxUploadToClientNotification;
        protected CheckBox checkBoxBuzzerNotification;
        private Label labelNotificationType;
        protected ComboBox comboBoxNotificationType;
        protected CheckBox checkBoxTriggerAlarmOutNotification;
        private Label labelClientPort;
        private TextBox textBoxClientIpAddress;
        private Label labelClientIpAddress;
        private GroupBox groupBoxNotificationsSetup;
        private NumericUpDown numericUpDownClientPort;
        private Label labelNotificationClientSetupDescription;
        private Label labelNotificationTypeSetupDescription;
        protected CheckBox checkBoxSendEmailNotification;
        private ErrorProvider errorProvider;
        protected CheckedListBox checkedListBoxTriggerDigitalOutput;

        /// <summary>
        /// The other constructors chain here, so the child controls exist before the state fields
        /// are assigned.
        /// </summary>
        public HikvisionDeviceNotifications()
        {
            this.InitializeComponent();
        }

        public HikvisionDeviceNotifications(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Without a mode argument the panel runs in Single mode.
        /// </summary>
        public HikvisionDeviceNotifications(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            this._deviceState = deviceState;
            this._mode = mode;
            this._numberOfDigitalOutputs = deviceState.AlarmState.OutputAlarms.Count;
            // Up to 4 outputs are used as counted. Above 4, bulk modes cap the count at 4, while
            // Single mode uses 4 plus the number of names in the first input alarm's IPAlmOutName.
            // For example, 16 outputs with 8 names gives 12 in Single mode and 4 in bulk. The
            // Single branch needs InputAlarms to have at least one entry.
            if (this._numberOfDigitalOutputs > 4)
            {
                if (this._mode != ConfigMode.Single)
                {
                    this._numberOfDigitalOutputs = 4;
                }
                else
                {
                    this._numberOfDigitalOutputs = (deviceState.AlarmState.InputAlarms[0].IPAlmOutName.Count + 4);
                }
            }
        }

        /// <summary>
        /// Reloads the client fields and type 0 from _deviceState. This drops edits still shown on
        /// screen, but keeps edits already written back by earlier type switches.
        /// </summary>
        public void Reset()
        {
            this.currentSelectedNotificationTypeIndex = 0;
            this.comboBoxNotificationType.SelectedIndex = 0;
            this.LoadState(0);
        }

        /// <summary>
        /// Returns false if validation fails or if saving throws. The error marks are cleared first
        /// so earlier errors do not linger.
        /// </summary>
        public bool Save()
        {
            if (!this._isStateLoaded)
            {
                return true;
            }

            bool rc = true;
            try
            {
                this.errorProvider.Clear();

                if (this.IsValidData())
                {
                    this.SaveState();
                }
                else
                {
                    rc = false;
                }
            }
            catch
            {
                rc = false;
            }

            return rc;
        }

        /// <summary>
        /// Only the client IP address is checked. A failure attaches the message to the text box
        /// through the error provider.
        /// </summary>
        public bool IsValidData()
        {
            if (!this._isStateLoaded)
            {
                return true;
            }

            this.errorProvider.Clear();

            string errorMessage;

            if (!DataValidation.IsValidIpAddress(ConfigUtilities.GetValue(this.textBoxClientIpAddress), out errorMessage, true))
            {
                this.errorProvider.SetError(this.textBoxClientIpAddress, errorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unchecking the trigger clears every output and disables the list. Checking it again only
        /// enables the list and leaves every output unchecked.
        /// </summary>
        private void checkBoxTriggerAlarmOutNotification_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkBoxTriggerAlarmOutNotification.Checked)
            {
                for (int i = 0; i < this.checkedListBoxTriggerDigitalOutput.Items.Count; i++)
                {
                    this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(i, CheckState.Unchecked);
                }
            }
            this.checkedListBoxTriggerDigitalOutput.Enabled = this.checkBoxTriggerAlarmOutNotification.Checked;
        }

        /// <summary>
        /// In modes backed by device state, the old type is saved before the index changes;
        /// swapping the order would write the shown flags into the newly chosen type. Other modes
        /// load nothing and only reset the flags to indeterminate. The index comes from the bound
        /// value, which is the dictionary key set in PopulateNotificationTypes.
        /// </summary>
        private void comboBoxNotificationType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this._mode == ConfigMode.Single || this._mode == ConfigMode.BulkFromDevice)
            {
                this.SaveStateNotifications();
                this.currentSelectedNotificationTypeIndex = ConfigUtilities.GetValue(comboBoxNotificationType).Value;
                this.LoadStateNotifications(currentSelectedNotificationTypeIndex);
            }
            else
            {
                this.CreateBlankNotificationControls();
                this.currentSelectedNotificationTypeIndex = ConfigUtilities.GetValue(comboBoxNotificationType).Value;
            }
        }

        /// <summary>
        /// Restores the normal background after CreateBlankControls greyed the port box in blank
        /// mode.
        /// </summary>
        private void numericUpDownRemoteHostPort_ValueChanged(object sender, EventArgs e)
        {
            this.numericUpDownClientPort.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Rejects every key except digits and control keys such as backspace.
        /// </summary>
        private void textBoxRemoteHostPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsNumber(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void numericUpDownClientPort_MouseClick(object sender, MouseEventArgs e)
        {
            this.numericUpDownClientPort.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Attached to the input controls in InitControls. Editing a control clears any blank-mode
        /// background colour; check boxes are left alone.
        /// </summary>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            var control = (Control) sender;

            if (!(control is CheckBox))
            {
                control.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Also rebuilds the output list, which depends on _numberOfDigitalOutputs set in the
        /// constructor.
        /// </summary>
        private void LocalizeControls()
        {
            this.Tag = CoordinatorText.GetText(TextId.CommonTabNameNotifications);

            this.groupBoxNotificationsSetup.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsGroupBoxNotificationSetup);
            this.labelNotificationClientSetupDescription.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelClientSetupDescription);
            this.labelClientIpAddress.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelClientIpAddress);
            this.labelClientPort.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelClientPort);

            this.labelNotificationTypeSetupDescription.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelTypeSetupDescription);
            this.labelNotificationType.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsLabelNotificationType);
            this.checkBoxBuzzerNotification.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxBuzzerNotification);
            this.checkBoxUploadToClientNotification.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxUploadToClientNotification);
            this.checkBoxSendEmailNotification.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxSendEmailNotification);
            this.checkBoxTriggerAlarmOutNotification.Text =
                CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxTriggerAlarmOutNotification);
            this.PopulateCheckedListBoxTriggerAlm();
        }

        /// <summary>
        /// Blank state for modes not loaded from a device. The port is greyed, the IP box stops
        /// raising validation, and every flag and output is indeterminate so no value is shown.
        /// </summary>
        private void CreateBlankControls()
        {
            this.numericUpDownClientPort.BackColor = SystemColors.Control;
            this.textBoxClientIpAddress.CausesValidation = false;

            this.checkBoxBuzzerNotification.CheckState = CheckState.Indeterminate;
            this.checkBoxUploadToClientNotification.CheckState = CheckState.Indeterminate;
            this.checkBoxSendEmailNotification.CheckState = CheckState.Indeterminate;
            this.checkBoxTriggerAlarmOutNotification.CheckState = CheckState.Indeterminate;
            for (int index = 0; index < this.checkedListBoxTriggerDigitalOutput.Items.Count; index++)
            {
                this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(index, CheckState.Indeterminate);
            }
        }

        /// <summary>
        /// Same as CreateBlankControls without the client fields, so a type switch in a blank mode
        /// keeps the IP address and port the user entered.
        /// </summary>
        private void CreateBlankNotificationControls()
        {
            this.checkBoxBuzzerNotification.CheckState = CheckState.Indeterminate;
            this.checkBoxUploadToClientNotification.CheckState = CheckState.Indeterminate;
            this.checkBoxSendEmailNotification.CheckState = CheckState.Indeterminate;
            this.checkBoxTriggerAlarmOutNotification.CheckState = CheckState.Indeterminate;
            for (int index = 0; index < this.checkedListBoxTriggerDigitalOutput.Items.Count; index++)
            {
                this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(index, CheckState.Indeterminate);
            }
        }

        /// <summary>
        /// SelectedIndex is set against the designer's items before PopulateNotificationTypes
        /// rebinds the combo.
        /// </summary>
        private void InitControls()
        {
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, this.InputControls_OnChange);
            this.comboBoxNotificationType.SelectedIndex = 0;
            this.PopulateNotificationTypes();
        }

        /// <summary>
        /// The keys 0 to 6 are the indexes used into _deviceState.Notifications.Notifications when
        /// loading and saving. Subclasses can override this to offer a different set.
        /// </summary>
        protected virtual void PopulateNotificationTypes()
        {
            var notificationTypeDic = new Dictionary<int, String>();
            notificationTypeDic.Add(0, CoordinatorText.GetText(TextId.Diagnostics_StatusDiskFull));
            notificationTypeDic.Add(1, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsDiskFailureType));
            notificationTypeDic.Add(2, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsNetworkErrorType));
            notificationTypeDic.Add(3, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIPConflictType));
            notificationTypeDic.Add(4, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsIllegalAccessType));
            notificationTypeDic.Add(5, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsMismatchType));
            notificationTypeDic.Add(6, CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsVideoExceptionType));

            ConfigUtilities.BindComboBoxWithValues(this.comboBoxNotificationType, notificationTypeDic);
        }

        /// <summary>
        /// The first four entries are labelled "A-&gt;1" to "A-&gt;4". Later entries take their
        /// names from the first input alarm's IPAlmOutName, so entry 5 uses IPAlmOutName[0].
        /// </summary>
        protected virtual void PopulateCheckedListBoxTriggerAlm()
        {
            this.checkedListBoxTriggerDigitalOutput.Items.Clear();
            for (int outputIndex = 0; outputIndex < this._numberOfDigitalOutputs; outputIndex++)
            {
                string outputItem;
                if (outputIndex < 4)
                {
                    outputItem = "A->" + (outputIndex + 1);
                }
                else
                {
                    outputItem = _deviceState.AlarmState.InputAlarms[0].IPAlmOutName[(outputIndex - 4)].Value;
                }
                this.checkedListBoxTriggerDigitalOutput.Items.Add(outputItem);
            }
        }

        /// <summary>
        /// Client settings are loaded first, then the flags of the given type.
        /// </summary>
        private void LoadState(int notificationType)
        {
            this.LoadStateNotificationsClient();
            this.LoadStateNotifications(notificationType);
        }

        private void LoadStateNotificationsClient()
        {
            ConfigUtilities.SetValue(textBoxClientIpAddress, this._deviceState.Notifications.NotificationsClientIpAddress);
            ConfigUtilities.SetValue(numericUpDownClientPort, this._deviceState.Notifications.NotificationsPort);
        }

        /// <summary>
        /// Per-output values are copied only when the trigger flag is true; a null output shows as
        /// indeterminate. Otherwise every output is unchecked. OutputAlarms must have at least as
        /// many entries as the list has items.
        /// </summary>
        protected virtual void LoadStateNotifications(int notificationType)
        {
            HikvisionStateNotification notificationState = this._deviceState.Notifications.Notifications[notificationType];
            ConfigUtilities.SetValue(checkBoxBuzzerNotification, notificationState.NotificationTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientNotification, notificationState.NotificationTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailNotification, notificationState.NotificationTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutNotification, notificationState.NotificationTypeTriggerAlarmOutOnAlarm);

            if (notificationState.NotificationTypeTriggerAlarmOutOnAlarm.GetValueOrDefault(false) == true)
            {
                for (int outputIndex = 0; outputIndex < this.checkedListBoxTriggerDigitalOutput.Items.Count; outputIndex++)
                {
                    if (notificationState.OutputAlarms[outputIndex].HasValue)
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemChecked(outputIndex, notificationState.OutputAlarms[outputIndex].Value);
                    }
                    else
                    {
                        this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(outputIndex, CheckState.Indeterminate);
                    }
                }
            }
            else
            {
                for (int outputIndex = 0; outputIndex < this.checkedListBoxTriggerDigitalOutput.Items.Count; outputIndex++)
                {
                    this.checkedListBoxTriggerDigitalOutput.SetItemCheckState(outputIndex, CheckState.Unchecked);
                }
            }

            this.checkedListBoxTriggerDigitalOutput.Enabled = this.checkBoxTriggerAlarmOutNotification.Checked;
        }

        /// <summary>
        /// Writes the client fields, then the currently shown type; other types already hold what
        /// earlier type switches wrote.
        /// </summary>
        private void SaveState()
        {
            this.SaveStateNotificationsClient();
            this.SaveStateNotifications();
        }

        private void SaveStateNotificationsClient()
        {
            this._deviceState.Notifications.NotificationsClientIpAddress = ConfigUtilities.GetValue(textBoxClientIpAddress);
            this._deviceState.Notifications.NotificationsPort = ConfigUtilities.GetValue(numericUpDownClientPort);
        }

        private void SaveStateNotifications()
        {
            if (currentSelectedNotificationTypeIndex != -1)
            {
                this.SaveStateNotification(this._deviceState.Notifications.Notifications[currentSelectedNotificationTypeIndex]);
            }
        }

        /// <summary>
        /// CheckedListBox.GetItemChecked returns true for indeterminate items as well as checked
        /// ones, so an output left indeterminate is saved as true.
        /// </summary>
        protected virtual void SaveStateNotification(HikvisionStateNotification notificationState)
        {
            notificationState.NotificationTypeBuzzerOnAlarm = ConfigUtilities.GetValue(this.checkBoxBuzzerNotification);
            notificationState.NotificationTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(this.checkBoxUploadToClientNotification);
            notificationState.NotificationTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(this.checkBoxTriggerAlarmOutNotification);
            notificationState.NotificationTypeSendEmailOnAlarm = ConfigUtilities.GetValue(this.checkBoxSendEmailNotification);
            for (int outputIndex = 0; outputIndex < this.checkedListBoxTriggerDigitalOutput.Items.Count; outputIndex++)
            {
                notificationState.OutputAlarms[outputIndex] = this.checkedListBoxTriggerDigitalOutput.GetItemChecked(outputIndex);
            }
        }

        /// <summary>
        /// Tvr10 and Tvn20 get their own subclasses; every other device type, including the ones
        /// listed, gets this base panel in Single mode.
        /// </summary>
        public static HikvisionDeviceNotifications GetUI(HikvisionStateDevice deviceState)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceNotifications(deviceState);
                case DeviceType.Tvn20:
                    return new Tvn20DeviceNotifications(deviceState);
                case DeviceType.Dvsrxu:
                case DeviceType.Tvr40:
                case DeviceType.Tvr60:
                default:
                    return new HikvisionDeviceNotifications(deviceState);
            }
        }

        /// <summary>
        /// For bulk configuration only Tvr10 has a subclass; every other type gets the base panel
        /// with the given mode.
        /// </summary>
        public static HikvisionDeviceNotifications GetBulkConfigurationUi(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceNotifications(deviceState, mode);
                default:
                    return new HikvisionDeviceNotifications(deviceState, mode);
            }
        }

        /// <summary>
        /// Skipped in the designer. The order matters: LocalizeControls builds the output list,
        /// InitControls hooks the change handlers and binds the types, and only then are values
        /// loaded or blanked. _isStateLoaded is set last.
        /// </summary>
        private void HikvisionDeviceNotifications_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            this.LocalizeControls();
            this.InitControls();
            if (this._mode == ConfigMode.Single || this._mode == ConfigMode.BulkFromDevice)
            {
                this.LoadState(0);
            }
            else
            {
                this.CreateBlankControls();
            }
            this._isStateLoaded = true;

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Does nothing here; subclasses can override it to react to output checks.
        /// </summary>
        protected virtual void checkedListBoxTriggerDigitalOutput_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo entries and the four output entries listed here are replaced
        /// on Load by PopulateNotificationTypes and PopulateCheckedListBoxTriggerAlm. The port box
        /// allows 0 to 65535 and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.checkBoxTriggerAlarmOutNotification = new CheckBox();
            this.checkBoxUploadToClientNotification = new CheckBox();
            this.checkBoxBuzzerNotification = new CheckBox();
            this.labelNotificationType = new Label();
            this.comboBoxNotificationType = new ComboBox();
            this.labelClientPort = new Label();
            this.textBoxClientIpAddress = new TextBox();
            this.labelClientIpAddress = new Label();
            this.groupBoxNotificationsSetup = new GroupBox();
            this.checkedListBoxTriggerDigitalOutput = new CheckedListBox();
            this.checkBoxSendEmailNotification = new CheckBox();
            this.labelNotificationTypeSetupDescription = new Label();
            this.labelNotificationClientSetupDescription = new Label();
            this.numericUpDownClientPort = new NumericUpDown();
            this.errorProvider = new ErrorProvider(this.components);
            this.groupBoxNotificationsSetup.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownClientPort)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxTriggerAlarmOutNotification
            // 
            this.checkBoxTriggerAlarmOutNotification.AutoEllipsis = true;
            this.checkBoxTriggerAlarmOutNotification.ForeColor = SystemColors.ControlText;
            this.checkBoxTriggerAlarmOutNotification.Location = new Point(166, 249);
            this.checkBoxTriggerAlarmOutNotification.Margin = new Padding(2);
            this.checkBoxTriggerAlarmOutNotification.Name = "checkBoxTriggerAlarmOutNotification";
            this.checkBoxTriggerAlarmOutNotification.Size = new Size(188, 17);
            this.checkBoxTriggerAlarmOutNotification.TabIndex = 6;
            this.checkBoxTriggerAlarmOutNotification.Text = "Trigger Alarm Out";
            this.checkBoxTriggerAlarmOutNotification.UseVisualStyleBackColor = true;
            this.checkBoxTriggerAlarmOutNotification.CheckedChanged += new EventHandler(this.checkBoxTriggerAlarmOutNotification_CheckedChanged);
            // 
            // checkBoxUploadToClientNotification
            // 
            this.checkBoxUploadToClientNotification.AutoEllipsis = true;
            this.checkBoxUploadToClientNotification.ForeColor = SystemColors.ControlText;
            this.checkBoxUploadToClientNotification.Location = new Point(166, 207);
            this.checkBoxUploadToClientNotification.Margin = new Padding(2);
            this.checkBoxUploadToClientNotification.Name = "checkBoxUploadToClientNotification";
            this.checkBoxUploadToClientNotification.Size = new Size(188, 17);
            this.checkBoxUploadToClientNotification.TabIndex = 4;
            this.checkBoxUploadToClientNotification.Text = "Upload To Client";
            this.checkBoxUploadToClientNotification.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuzzerNotification
            // 
            this.checkBoxBuzzerNotification.AutoEllipsis = true;
            this.checkBoxBuzzerNotification.ForeColor = SystemColors.ControlText;
            this.checkBoxBuzzerNotification.Location = new Point(166, 187);
            this.checkBoxBuzzerNotification.Margin = new Padding(2);
            this.checkBoxBuzzerNotification.Name = "checkBoxBuzzerNotification";
            this.checkBoxBuzzerNotification.Size = new Size(188, 17);
            this.checkBoxBuzzerNotification.TabIndex = 3;
            this.checkBoxBuzzerNotification.Text = "Buzzer";
            this.checkBoxBuzzerNotification.UseVisualStyleBackColor = true;
            // 
            // labelNotificationType
            // 
            this.labelNotificationType.AutoEllipsis = true;
            this.labelNotificationType.ForeColor = SystemColors.ControlText;
            this.labelNotificationType.Location = new Point(30, 155);
            this.labelNotificationType.Margin = new Padding(2, 0, 2, 0);
            this.labelNotificationType.Name = "labelNotificationType";
            this.labelNotificationType.Size = new Size(132, 13);
            this.labelNotificationType.TabIndex = 1;
            this.labelNotificationType.Text = "Notification type:";
            // 
            // comboBoxNotificationType
            // 
            this.comboBoxNotificationType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxNotificationType.FormattingEnabled = true;
            this.comboBoxNotificationType.Items.AddRange(new object[] {
            "Disk Full",
            "Disk Failure",
            "Network Error",
            "IP Address Conflict",
            "Illegal Access",
            "NTSC/PAL Differ"});
            this.comboBoxNotificationType.Location = new Point(166, 151);
            this.comboBoxNotificationType.Margin = new Padding(2);
            this.comboBoxNotificationType.Name = "comboBoxNotificationType";
            this.comboBoxNotificationType.Size = new Size(188, 21);
            this.comboBoxNotificationType.TabIndex = 2;
            this.comboBoxNotificationType.SelectionChangeCommitted += new EventHandler(this.comboBoxNotificationType_SelectionChangeCommitted);
            // 
            // labelClientPort
            // 
            this.labelClientPort.AutoEllipsis = true;
            this.labelClientPort.ForeColor = SystemColors.ControlText;
            this.labelClientPort.Location = new Point(30, 86);
            this.labelClientPort.Margin = new Padding(2, 0, 2, 0);
            this.labelClientPort.Name = "labelClientPort";
            this.labelClientPort.Size = new Size(132, 13);
            this.labelClientPort.TabIndex = 47;
            this.labelClientPort.Text = "Client Port:";
            // 
            // textBoxClientIpAddress
            // 
            this.textBoxClientIpAddress.Location = new Point(166, 50);
            this.textBoxClientIpAddress.Margin = new Padding(2);
            this.textBoxClientIpAddress.MaxLength = 32;
            this.textBoxClientIpAddress.Name = "textBoxClientIpAddress";
            this.textBoxClientIpAddress.Size = new Size(188, 20);
            this.textBoxClientIpAddress.TabIndex = 0;
            // 
            // labelClientIpAddress
            // 
            this.labelClientIpAddress.AutoEllipsis = true;
            this.labelClientIpAddress.ForeColor = SystemColors.ControlText;
            this.labelClientIpAddress.Location = new Point(30, 54);
            this.labelClientIpAddress.Margin = new Padding(2, 0, 2, 0);
            this.labelClientIpAddress.Name = "labelClientIpAddress";
            this.labelClientIpAddress.Size = new Size(132, 13);
            this.labelClientIpAddress.TabIndex = 45;
            this.labelClientIpAddress.Text = "Client IP Address:";
            // 
            // groupBoxNotificationsSetup
            // 
            this.groupBoxNotificationsSetup.Controls.Add(this.checkedListBoxTriggerDigitalOutput);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxSendEmailNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelNotificationTypeSetupDescription);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelNotificationClientSetupDescription);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxTriggerAlarmOutNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxUploadToClientNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.numericUpDownClientPort);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxBuzzerNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.comboBoxNotificationType);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelNotificationType);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelClientIpAddress);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelClientPort);
            this.groupBoxNotificationsSetup.Controls.Add(this.textBoxClientIpAddress);
            this.groupBoxNotificationsSetup.ForeColor = SystemColors.ControlText;
            this.groupBoxNotificationsSetup.Location = new Point(147, 33);
            this.groupBoxNotificationsSetup.Name = "groupBoxNotificationsSetup";
            this.groupBoxNotificationsSetup.Size = new Size(447, 359);
            this.groupBoxNotificationsSetup.TabIndex = 0;
            this.groupBoxNotificationsSetup.TabStop = false;
            this.groupBoxNotificationsSetup.Text = "Notifications Setup";
            // 
            // checkedListBoxTriggerDigitalOutput
            // 
            this.checkedListBoxTriggerDigitalOutput.BackColor = SystemColors.Window;
            this.checkedListBoxTriggerDigitalOutput.CheckOnClick = true;
            this.checkedListBoxTriggerDigitalOutput.FormattingEnabled = true;
            this.checkedListBoxTriggerDigitalOutput.Items.AddRange(new object[] {
            "Output 1",
            "Output 2",
            "Output 3",
            "Output 4"});
            this.checkedListBoxTriggerDigitalOutput.Location = new Point(202, 280);
            this.checkedListBoxTriggerDigitalOutput.Name = "chkListBoxTriggerAlmOut";
            this.checkedListBoxTriggerDigitalOutput.Size = new Size(179, 64);
            this.checkedListBoxTriggerDigitalOutput.TabIndex = 78;
            this.checkedListBoxTriggerDigitalOutput.ItemCheck += new ItemCheckEventHandler(this.checkedListBoxTriggerDigitalOutput_ItemCheck);
            // 
            // checkBoxSendEmailNotification
            // 
            this.checkBoxSendEmailNotification.AutoEllipsis = true;
            this.checkBoxSendEmailNotification.ForeColor = SystemColors.ControlText;
            this.checkBoxSendEmailNotification.Location = new Point(166, 228);
            this.checkBoxSendEmailNotification.Margin = new Padding(2);
            this.checkBoxSendEmailNotification.Name = "checkBoxSendEmailNotification";
            this.checkBoxSendEmailNotification.Size = new Size(188, 17);
            this.checkBoxSendEmailNotification.TabIndex = 5;
            this.checkBoxSendEmailNotification.Text = "Send Email";
            this.checkBoxSendEmailNotification.UseVisualStyleBackColor = true;
            // 
            // labelNotificationTypeSetupDescription
            // 
            this.labelNotificationTypeSetupDescription.AutoEllipsis = true;
            this.labelNotificationTypeSetupDescription.Location = new Point(15, 113);
            this.labelNotificationTypeSetupDescription.Name = "labelNotificationTypeSetupDescription";
            this.labelNotificationTypeSetupDescription.Size = new Size(426, 26);
            this.labelNotificationTypeSetupDescription.TabIndex = 50;
            this.labelNotificationTypeSetupDescription.Text = "Select which events you want to be notified about, and \r\nhow you would like to be" +
                " notified.";
            // 
            // labelNotificationClientSetupDescription
            // 
            this.labelNotificationClientSetupDescription.AutoEllipsis = true;
            this.labelNotificationClientSetupDescription.Location = new Point(15, 25);
            this.labelNotificationClientSetupDescription.Name = "labelNotificationClientSetupDescription";
            this.labelNotificationClientSetupDescription.Size = new Size(426, 13);
            this.labelNotificationClientSetupDescription.TabIndex = 49;
            this.labelNotificationClientSetupDescription.Text = "Select which PC will receive notifications from this device.";
            // 
            // numericUpDownClientPort
            // 
            this.numericUpDownClientPort.Location = new Point(166, 82);
            this.numericUpDownClientPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownClientPort.Name = "numericUpDownClientPort";
            this.numericUpDownClientPort.Size = new Size(63, 20);
            this.numericUpDownClientPort.TabIndex = 1;
            this.numericUpDownClientPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownClientPort.ValueChanged += new EventHandler(this.numericUpDownRemoteHostPort_ValueChanged);
            this.numericUpDownClientPort.MouseClick += new MouseEventHandler(this.numericUpDownClientPort_MouseClick);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HikvisionDeviceNotifications
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.groupBoxNotificationsSetup);
            this.Margin = new Padding(2);
            this.Name = "HikvisionDeviceNotifications";
            this.Size = new Size(740, 575);
            this.Tag = "Alarm";
            this.Load += new EventHandler(this.HikvisionDeviceNotifications_Load);
            this.groupBoxNotificationsSetup.ResumeLayout(false);
            this.groupBoxNotificationsSetup.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownClientPort)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
