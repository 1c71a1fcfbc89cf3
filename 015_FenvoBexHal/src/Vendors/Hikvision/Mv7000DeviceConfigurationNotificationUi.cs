/*
 * Hosts a settings page for one device's notification options, with two tabs: a grid of system
 * alarms, and a G-sensor page with action toggles and an install-orientation picker. When the Load
 * event fires, the control sets its texts, binds the mode combo boxes, then copies values from the
 * device state into the controls. SaveData copies them back into the same state object, and it
 * writes nothing until Load has run. Load and save both leave out alarm indices 6, 7, 8 and 15
 * from the grid, and they must use the same skip list so that each row lines up with its alarm
 * index. Reset copies the initial notification state over the current one and reloads the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// A user control that edits the notification part of a device state in place. Callers read the
    /// result from the state object they passed in once SaveData has run.
    /// </summary>
    public class Mv7000DeviceConfigurationNotificationUi : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Live state that LoadData reads from and SaveData writes into. This control does not make
        /// its own copy of it.
        /// </summary>
        private HikvisionMvStateDevice _deviceState;
        /// <summary>
        /// Baseline used only by the Reset button: its NotificationsMv is copied over the live
        /// state's NotificationsMv.
        /// </summary>
        private HikvisionMvStateDevice _initialDeviceState;
        /// <summary>
        /// Set on the Load event. SaveData and DataLifetimeSet return early while it is false,
        /// because before Load the grid and combo boxes have not been filled.
        /// </summary>
        private bool _isloaded = false;
        /// <summary>
        /// The Report cell of the overwrite alarm row (alarm index 4). LoadData assigns it, and
        /// DataLifetimeSet writes to it.
        /// </summary>
        private System.Windows.Forms.DataGridViewCell _dataLifetime;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxGSensor;
        private System.Windows.Forms.CheckBox checkBoxGsensorEnable;
        private System.Windows.Forms.GroupBox groupBoxGsensorActions;
        private System.Windows.Forms.CheckBox checkBoxGSensorActionsFaultLed;
        private System.Windows.Forms.ComboBox comboBoxGSensorActionsFaultLedMode;
        private System.Windows.Forms.Label labelFaultLedMode;
        private System.Windows.Forms.CheckBox checkBoxGSensorActionsBuzzer;
        private System.Windows.Forms.ComboBox comboBoxGSensorActionsBuzzerMode;
        private System.Windows.Forms.Label labelBuzzerMode;
        private System.Windows.Forms.CheckBox checkBoxGSensorActionsHdd;
        private System.Windows.Forms.ComboBox comboBoxGSensorActionsHddMode;
        private System.Windows.Forms.Label labelHddMode;
        private System.Windows.Forms.Label labelBuzTimeoutSec;
        private System.Windows.Forms.NumericUpDown numericUpDownBuzzerTimeout;
        private System.Windows.Forms.Label labelHddsec;
        private System.Windows.Forms.NumericUpDown numericUpDownDisableHddTimeout;
        private System.Windows.Forms.Label labelFaultLedsec;
        private System.Windows.Forms.NumericUpDown numericUpDownFaultLedTimeout;
        private System.Windows.Forms.TabControl tabControlNotification;
        private System.Windows.Forms.TabPage tabPageAlarmNotify;
        private System.Windows.Forms.TabPage tabPageGSensor;
        private System.Windows.Forms.DataGridView dataGridViewNotification;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Vendors.Visiowave.DataGridViewNumberUpDownColumn dataGridViewNumberUpDownColumn1;
        private System.Windows.Forms.GroupBox groupBoxInstallOrientation;
        private System.Windows.Forms.RadioButton radioButtonInstallOrientationFrontY;
        private System.Windows.Forms.RadioButton radioButtonInstallOrientationSideX;
        private System.Windows.Forms.RadioButton radioButtonInstallOrientationNotHorizontal;
        private System.Windows.Forms.Label labelInstallOrientation;
        private System.Windows.Forms.PictureBox pictureBoxInstallOrientation;
        private DataGridViewCheckBoxColumn ColumnReport;
        private DataGridViewTextBoxColumn ColumnAlarm;
        private DataGridViewImageColumn ColumnState;
        private DataGridViewCheckBoxColumn ColumnBuzzer;
        private DataGridViewCheckBoxColumn ColumnFaultLed;
        private DataGridViewCheckBoxColumn ColumnRelay1;
        private DataGridViewCheckBoxColumn ColumnRelay2;
        private DataGridViewComboBoxColumn ColumnRelayMode;
        private Visiowave.DataGridViewNumberUpDownColumn ColumnDuration;
        private Button buttonResetNotification;

        /// <summary>
        /// Only stores the two states and builds the controls. The controls stay empty until the
        /// Load event fills them.
        /// </summary>
        public Mv7000DeviceConfigurationNotificationUi(HikvisionMvStateDevice deviceState, HikvisionMvStateDevice initialDeviceState)
        {
            this._deviceState = deviceState;
            this._initialDeviceState = initialDeviceState;
            
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's default captions with texts from CoordinatorText. The Current
        /// State column header is set to a literal instead.
        /// </summary>
        private void LocalizeControls()
        {
            this.tabPageAlarmNotify.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxNotifications);
            this.ColumnAlarm.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelAlarmType);
            this.ColumnState.HeaderText = "Current State";
            this.ColumnBuzzer.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelBuzzer);
            this.ColumnFaultLed.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelFaultLed);
            this.ColumnRelay1.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelRelay1);
            this.ColumnRelay2.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelRelay2);
            this.ColumnRelayMode.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelRelayMode);
            this.ColumnDuration.HeaderText = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelDurationInSeconds);
            
            // G-Sensors
            this.tabPageGSensor.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxGSensor);
            this.labelBuzzerMode.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMode);
            this.labelFaultLedMode.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMode);
            this.labelHddMode.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationLabelMode);
            this.groupBoxGSensor.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGSensorGroupboxActions);
            this.groupBoxGsensorActions.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationGroupboxActions);
            this.checkBoxGSensorActionsBuzzer.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckboxBuzzer);
            this.checkBoxGSensorActionsFaultLed.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckboxFaultLED);
            this.checkBoxGSensorActionsHdd.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationCheckboxDisableHdd);
            // G-Sensor Install Orientation
            this.labelInstallOrientation.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationInstallOrientationInstructions);
            // The X, Y and Z text ids go to the NotHorizontal, SideX and FrontY buttons in that
            // order. UpdateInstallOrientationImage pairs the X, Y and Z pictures with the same
            // buttons.
            this.radioButtonInstallOrientationNotHorizontal.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationInstallOrientationX);
            this.radioButtonInstallOrientationSideX.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationInstallOrientationY);
            this.radioButtonInstallOrientationFrontY.Text = CoordinatorText.GetText(TextId.MV7000ConfigurationInstallOrientationZ);
        }

        /// <summary>
        /// Binds the three G-sensor mode combo boxes and fills the relay-mode choices. This must
        /// run before LoadData, which sets SelectedValue on those combo boxes and puts strings into
        /// the relay-mode cells.
        /// </summary>
        private void InitializeData()
        {
            PopulateCombobox(comboBoxGSensorActionsBuzzerMode, MV7000AlarmOutputModeTextConverter.AlarmOutputModes);
            PopulateCombobox(comboBoxGSensorActionsFaultLedMode, MV7000AlarmOutputModeTextConverter.AlarmOutputModes);
            PopulateCombobox(comboBoxGSensorActionsHddMode, MV7000HddModeTextConverter.HddModes);
            
            //Notifications
            PopulateDatagridViewNotification();
        }

        /// <summary>
        /// Fixed order: set the flag, set texts, bind lists, load values, then apply each G-sensor
        /// checkbox's enabled state to its mode and timeout controls.
        /// </summary>
        private void Mv7000DeviceConfigurationNotificationUi_Load(object sender, EventArgs e)
        {
            _isloaded = true;

            LocalizeControls();
            InitializeData();
            LoadData();
            GSensorActionsBuzzerUpdate();
            GSensorActionsFaultLedUpdate();
            GSensorActionsHddUpdate();
        }

        /// <summary>
        /// Binds the combo box to the dictionary's key/value entries. Each entry's Value is
        /// displayed and its Key (the mode) becomes SelectedValue. DisplayMember is cleared before
        /// the new DataSource is assigned, and both members are set after it.
        /// </summary>
        private void PopulateCombobox(ComboBox combobox, Dictionary<MV7000AlarmOutputMode, string> modes)
        {
            combobox.DisplayMember = null;
            combobox.DataSource = new BindingSource(modes, null);
            combobox.DisplayMember = "Value";
            combobox.ValueMember = "Key";
        }

        /// <summary>
        /// Maps an alarm index to the exception id used as the key into the alarm name table. Index
        /// 0, and any index outside 1 to 15, falls to the default id.
        /// </summary>
        protected MV7000_EXCEPTION_ID_ENUM GetAlarmExceptionId(int num)
        {
            switch (num)
            {
                case 1: return MV7000_EXCEPTION_ID_ENUM.EXID_OVER_UNDER_VOLT;
                case 2: return MV7000_EXCEPTION_ID_ENUM.EXID_OVER_UNDER_TEMP;
                case 3: return MV7000_EXCEPTION_ID_ENUM.EXID_STORAGE_ERR;
                case 4: return MV7000_EXCEPTION_ID_ENUM.EXID_DATA_OVERWRITE;//overwrite
                case 5: return MV7000_EXCEPTION_ID_ENUM.EXID_RECORD_OFF;
                case 6: return MV7000_EXCEPTION_ID_ENUM.EXID_FUSE_BLOWN;
                case 7: return MV7000_EXCEPTION_ID_ENUM.EXID_FAN_ROTATION;   
                case 8: return MV7000_EXCEPTION_ID_ENUM.EXID_EX_STORATE_ERR; //external(cold) storage
                case 9: return MV7000_EXCEPTION_ID_ENUM.EXID_DUPLICATE_IP;
                case 10: return MV7000_EXCEPTION_ID_ENUM.EXID_BAD_LOGIN;
                case 11: return MV7000_EXCEPTION_ID_ENUM.EXID_FRONT_ETH;
                case 12: return MV7000_EXCEPTION_ID_ENUM.EXID_REAR_ETH;
                case 13: return MV7000_EXCEPTION_ID_ENUM.EXID_IPC_DISCONNECT;
                case 14: return MV7000_EXCEPTION_ID_ENUM.EXID_STORAGE_FULL;
                case 15: return MV7000_EXCEPTION_ID_ENUM.EXID_POE_ABNORMAL;
                default: return MV7000_EXCEPTION_ID_ENUM.EXID_NET_VIDEO_LOST;
            }
        }

        /// <summary>
        /// Fills the relay-mode dropdown with three mode names as strings, in the order Timeout,
        /// Latched, Follow. GetRelayMode on load and the IndexOf lookup on save both rely on these
        /// positions (0, 1, 2).
        /// </summary>
        private void PopulateDatagridViewNotification()
        {
            // Three visible items, one per mode added below.
            this.ColumnRelayMode.MaxDropDownItems = 3;
            this.ColumnRelayMode.Items.Clear();
            this.ColumnRelayMode.Items.Add(MV7000AlarmOutputMode.Timeout.ToString());
            this.ColumnRelayMode.Items.Add(MV7000AlarmOutputMode.Latched.ToString());
            this.ColumnRelayMode.Items.Add(MV7000AlarmOutputMode.Follow.ToString());
        }

        /// <summary>
        /// Returns a green "OK" ball when statusIsOk is true, and otherwise a red ball labeled with
        /// the "Active" text. The label is drawn onto the resource image itself.
        /// </summary>
        protected Image GetImageStatus(bool statusIsOk)
        {
            var image = statusIsOk ? Resources.green_ball_extended : Resources.red_ball_extended;            
            using (Graphics graphic = Graphics.FromImage(image))
            {
                graphic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                // A 12-point font in the control's own font family. The text starts 15 pixels from
                // the image's left edge.
                Font font = new Font(Font.FontFamily, 12, FontStyle.Regular);
                if (statusIsOk)
                {
                    graphic.DrawString(CoordinatorText.GetText(TextId.CommonTextOk), font, Brushes.Black, 15, 0);
                }
                else
                {
                    graphic.DrawString(CoordinatorText.GetText(TextId.CommonTextActive), font, Brushes.Black, 15, 0);
                }               
            }
            return image;
        }

        /// <summary>
        /// Turns a stored relay-mode number into the matching dropdown string: 1 gives Latched, 2
        /// gives Follow, and 0 or any other value gives Timeout. This mirrors the item order in
        /// PopulateDatagridViewNotification.
        /// </summary>
        private string GetRelayMode(int rindex)
        {
            switch (rindex)
            {
                case 1:
                    return MV7000AlarmOutputMode.Latched.ToString();
                case 2:
                    return MV7000AlarmOutputMode.Follow.ToString();
                default:
                    return MV7000AlarmOutputMode.Timeout.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the alarm grid from the device state, then loads the G-sensor and orientation
        /// controls. Reset also calls it again after the state is restored.
        /// </summary>
        public void LoadData()
        {
            HikvisionMvStateDeviceNotifications notifications = _deviceState.NotificationsMv;
            Dictionary<MV7000_EXCEPTION_ID_ENUM, string> options = MV7000AlarmNotificationsTextConverter.AlarmNotificationOptions;
            dataGridViewNotification.Rows.Clear();

            // Indices 0 to 15, minus 6, 7, 8 and 15, give 12 rows. Rows 0 to 5 hold alarms 0 to 5,
            // and rows 6 to 11 hold alarms 9 to 14. For example, alarm 12 lands in row 9.
            for (int i = 0; i <= 15; i++)
            {
                if (i != 6 && 
                    i != 7 &&
                    i != 8 &&
                    i != 15)
                {
                    int index = dataGridViewNotification.Rows.Add();
                    var row = dataGridViewNotification.Rows[index];
                    row.Height = 30;

                    MV7000_EXCEPTION_ID_ENUM num =  GetAlarmExceptionId(i);
                    // The handle is looked up by alarm index i, not by row index.
                    HikvisionMvAlarmHandleState alarm = notifications.AlarmHandle[i];
                    
                    //Overwrite before expiration, always enable
                    if (i == 4)
                    {
                        row.Cells[0].Value = _deviceState.SystemMv.OverwriteBeforeExpiration;
                        row.Cells[0].ReadOnly = true;
                        row.Cells[0].Style.BackColor = Color.LightGray;
                        _dataLifetime = row.Cells[0];
                    }
                    else 
                    {
                        row.Cells[0].Value = alarm.Enable.Value;
                    }

                    // The alarm name comes from the text table keyed by exception id. Dictionary
                    // indexing throws if an id has no entry.
                    row.Cells[1].Value = options[num];                   
                    // The stored status is negated: a true alarm status means the alarm is active,
                    // so it is drawn as the red ball.
                    row.Cells[2].Value = GetImageStatus(!notifications.NotificationAlarmStatus[i]);
                    row.Cells[3].Value = alarm.Buzzer.Value;
                    row.Cells[4].Value = alarm.FaultLed.Value;
                    row.Cells[5].Value = alarm.Relay1.Value;
                    row.Cells[6].Value = alarm.Relay2.Value;
                    // Column 7 is the relay-mode combo column, so this cell holds one of its three
                    // strings.
                    var cell = row.Cells[7] as DataGridViewComboBoxCell;
                    cell.Value = GetRelayMode(alarm.RelayMode.Value);
                    row.Cells[8].Value = alarm.Duration.Value;
                    // For any mode other than Timeout, the duration is shown as 0 and locked.
                    // SaveNotificationsData then leaves the stored duration unchanged for that
                    // row.
                    if (alarm.RelayMode != (int)MV7000AlarmOutputMode.Timeout)
                    {
                        row.Cells[8].Value = 0;
                        row.Cells[8].ReadOnly = true;
                    }
                }
            }

            LoadGSensorData(notifications);
            LoadInstallOrientation(notifications);
        }

        /// <summary>
        /// Checks one orientation radio button. An unknown stored value falls back to
        /// NotHorizontal. Checking a button raises CheckedChanged, which updates the picture.
        /// </summary>
        private void LoadInstallOrientation(HikvisionMvStateDeviceNotifications notifications)
        {
            switch (notifications.InstallOrientation)
            {
                case (int)MV7000_INSTALL_ORIENTATION.INSTALL_ORIENTATION_NOT_HORIZONTAL:
                    radioButtonInstallOrientationNotHorizontal.Checked = true;
                    break;
                case (int)MV7000_INSTALL_ORIENTATION.INSTALL_ORIENTATION_SIDE_X:
                    radioButtonInstallOrientationSideX.Checked = true;
                    break;
                case (int)MV7000_INSTALL_ORIENTATION.INSTALL_ORIENTATION_FRONT_Y:
                    radioButtonInstallOrientationFrontY.Checked = true;
                    break;
                default:
                    radioButtonInstallOrientationNotHorizontal.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Shows the picture for whichever button is checked. If neither of the first two is
        /// checked, including when none is checked, the Z picture is shown.
        /// </summary>
        private void UpdateInstallOrientationImage()
        {
            if (radioButtonInstallOrientationNotHorizontal.Checked) 
            {
                pictureBoxInstallOrientation.Image = Resources.Install_Orientation_X;
                return;
            }
            if (radioButtonInstallOrientationSideX.Checked)
            {
                pictureBoxInstallOrientation.Image = Resources.Install_Orientation_Y;
                return;
            }
            pictureBoxInstallOrientation.Image = Resources.Install_Orientation_Z;
        }

        /// <summary>
        /// Copies the G-sensor master switch and its three action handles into the controls. A null
        /// Enable or ReactionMode leaves the control's current value, and for the mode that also
        /// leaves the current visibility of its timeout box.
        /// </summary>
        private void LoadGSensorData(HikvisionMvStateDeviceNotifications notifications)
        {
            if (notifications.GSensorEnable.HasValue)
            {
                checkBoxGsensorEnable.Checked = notifications.GSensorEnable.Value;
            }

            HikvisionMvGSensorHandleState handle = notifications.GSensorAlarmHandle[(int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_BUZZER];
            if (handle.Enable.HasValue)
            {
                checkBoxGSensorActionsBuzzer.Checked = handle.Enable.Value;
            }
            if (handle.ReactionMode.HasValue)
            {
                // SelectedValue takes the enum because the combo box's ValueMember is the
                // dictionary key. EnableDuration then shows the seconds box only for Timeout.
                comboBoxGSensorActionsBuzzerMode.SelectedValue = (MV7000AlarmOutputMode)handle.ReactionMode.Value;
                EnableDuration((MV7000AlarmOutputMode)handle.ReactionMode.Value, numericUpDownBuzzerTimeout, labelBuzTimeoutSec);
            }
            ConfigUtilities.SetValue(numericUpDownBuzzerTimeout, handle.Duration);

            handle = notifications.GSensorAlarmHandle[(int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_FAULTLED];
            if (handle.Enable.HasValue)
            {
                checkBoxGSensorActionsFaultLed.Checked = handle.Enable.Value;
            }
            if (handle.ReactionMode.HasValue)
            {
                comboBoxGSensorActionsFaultLedMode.SelectedValue = (MV7000AlarmOutputMode)handle.ReactionMode.Value;
                EnableDuration((MV7000AlarmOutputMode)handle.ReactionMode.Value, numericUpDownFaultLedTimeout, labelFaultLedsec);
            }
            ConfigUtilities.SetValue(numericUpDownFaultLedTimeout, handle.Duration);

            handle = notifications.GSensorAlarmHandle[(int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_DISABLE_HDD];
            if (handle.Enable.HasValue)
            {
                checkBoxGSensorActionsHdd.Checked = handle.Enable.Value;
            }
            if (handle.ReactionMode.HasValue)
            {
                comboBoxGSensorActionsHddMode.SelectedValue = (MV7000AlarmOutputMode)handle.ReactionMode.Value;
                EnableDuration((MV7000AlarmOutputMode)handle.ReactionMode.Value, numericUpDownDisableHddTimeout, labelHddsec);
            }
            ConfigUtilities.SetValue(numericUpDownDisableHddTimeout, handle.Duration);

            // The actions group box is enabled only while the master G-sensor checkbox is checked.
            EnableGsensorAction();
        }

        /// <summary>
        /// Writes the grid, G-sensor and orientation controls back into _deviceState. It does
        /// nothing if the control was never loaded, so an unopened page leaves the state as it was.
        /// </summary>
        public void SaveData()
        {
            if (!_isloaded) return;

            //Notifications
            SaveNotificationsData();

            //G-sensor
            SaveGSensorData();

            SaveInstallOrientation();
        }

        /// <summary>
        /// Pushes an outside value into the locked overwrite cell. The cell is made writable for
        /// the assignment and then locked again, so the user still cannot edit it. It returns early
        /// before Load, when the cell does not exist yet.
        /// </summary>
        public void DataLifetimeSet(bool value)
        {
            if (!_isloaded) return;

            _dataLifetime.ReadOnly = false;
            _dataLifetime.Value = value;
            _dataLifetime.ReadOnly = true;
        }

        /// <summary>
        /// Walks the same skip list as LoadData, with a separate row counter, so each grid row is
        /// written back to the alarm index it came from.
        /// </summary>
        private void SaveNotificationsData()
        {
            var notifications = _deviceState.NotificationsMv;
            int index = 0;
           
            for (int i = 0; i <= 15; i++)
            {
                if (i != 6 && 
                    i != 7 &&
                    i != 8 &&
                    i != 15)
                {
                    // For alarm 4, column 0 holds the OverwriteBeforeExpiration flag, so that
                    // alarm's Enable is saved as that flag.
                    notifications.AlarmHandle[i].Enable = (bool)dataGridViewNotification[0, index].Value;
                    notifications.AlarmHandle[i].Buzzer = (bool)dataGridViewNotification[3, index].Value;
                    notifications.AlarmHandle[i].FaultLed = (bool)dataGridViewNotification[4, index].Value;
                    notifications.AlarmHandle[i].Relay1 = (bool)dataGridViewNotification[5, index].Value;
                    notifications.AlarmHandle[i].Relay2 = (bool)dataGridViewNotification[6, index].Value;
                    string selectedItem = (string)dataGridViewNotification[7, index].Value;
                    // The stored relay mode is the selected string's position in the dropdown
                    // items (0, 1 or 2), and GetRelayMode reads that position back on load.
                    int selectedRelayMode = (dataGridViewNotification[7, index] as DataGridViewComboBoxCell).Items.IndexOf(selectedItem);
                    notifications.AlarmHandle[i].RelayMode = selectedRelayMode;
                    // The duration is only written for Timeout rows. It is narrowed to short
                    // through Convert.ToInt16.
                    if (notifications.AlarmHandle[i].RelayMode == (int)MV7000AlarmOutputMode.Timeout)
                    {
                        notifications.AlarmHandle[i].Duration = Convert.ToInt16(dataGridViewNotification[8, index].Value);
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Saves the master switch, then one handle per G-sensor position. An index with no
        /// matching case reuses the enable, mode and seconds left from the previous iteration,
        /// which start as true, 0 and 0.
        /// </summary>
        private void SaveGSensorData()
        {
            bool enable = true;
            int mode = 0, seconds = 0;
            _deviceState.NotificationsMv.GSensorEnable = checkBoxGsensorEnable.Checked;
            for (int i = 0; i < (int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_COUNT; i++)
            {
                switch (i)
                {
                    case (int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_BUZZER:
                        enable = checkBoxGSensorActionsBuzzer.Checked;
                        // The selected value is the enum key, unboxed to int. This depends on each
                        // combo box having a selection.
                        mode = (int)comboBoxGSensorActionsBuzzerMode.SelectedValue;
                        seconds = (int)numericUpDownBuzzerTimeout.Value;
                        break;
                    case (int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_FAULTLED:
                        enable = checkBoxGSensorActionsFaultLed.Checked;
                        mode = (int)comboBoxGSensorActionsFaultLedMode.SelectedValue;
                        seconds = (int)numericUpDownFaultLedTimeout.Value;
                        break;
                    case (int)HikAlarmGsensorPosition.ALARM_HANDLE_GSENSOR_DISABLE_HDD:
                        enable = checkBoxGSensorActionsHdd.Checked;
                        mode = (int)comboBoxGSensorActionsHddMode.SelectedValue;
                        seconds = (int)numericUpDownDisableHddTimeout.Value;
                        break;
                }
                SaveGSensorHandle(i, enable, mode, seconds);
            }
        }

        /// <summary>
        /// The radio buttons decide the orientation. FrontY is stored whenever neither of the other
        /// two buttons is checked.
        /// </summary>
        private void SaveInstallOrientation()
        {
            if (radioButtonInstallOrientationNotHorizontal.Checked) 
            {
                _deviceState.NotificationsMv.InstallOrientation = (int)MV7000_INSTALL_ORIENTATION.INSTALL_ORIENTATION_NOT_HORIZONTAL;
                return;
            }
            if (radioButtonInstallOrientationSideX.Checked)
            {
                _deviceState.NotificationsMv.InstallOrientation = (int)MV7000_INSTALL_ORIENTATION.INSTALL_ORIENTATION_SIDE_X;
                return;
            }
            _deviceState.NotificationsMv.InstallOrientation = (int)MV7000_INSTALL_ORIENTATION.INSTALL_ORIENTATION_FRONT_Y;

        }

        /// <summary>
        /// Writes one G-sensor handle in place in the live state's handle array.
        /// </summary>
        private void SaveGSensorHandle(int idx, bool enable, int reactionmode, int duration)
        {
            HikvisionMvStateDeviceNotifications notification = _deviceState.NotificationsMv;
            notification.GSensorAlarmHandle[idx].Enable = enable;
            notification.GSensorAlarmHandle[idx].ReactionMode = reactionmode;
            notification.GSensorAlarmHandle[idx].Duration = duration;
        }

        /// <summary>
        /// Always returns true, so this control never blocks a save.
        /// </summary>
        public bool IsValidData()
        {
            return true;
        }

        /// <summary>
        /// Shows the seconds box and its "sec" label only for Timeout mode, and hides both for
        /// every other mode. This changes visibility only, not Enabled.
        /// </summary>
        private void EnableDuration(MV7000AlarmOutputMode mode, NumericUpDown numericCtrl, Label label)
        {
            if (mode == MV7000AlarmOutputMode.Timeout)
            {
                numericCtrl.Visible = true;
                label.Visible = true;
            }
            else
            {
                numericCtrl.Visible = false;
                label.Visible = false;
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires on user picks only, not when LoadGSensorData sets
        /// SelectedValue. That is why the loader calls EnableDuration itself.
        /// </summary>
        private void comboBoxGSensorActionsBuzzerMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableDuration((MV7000AlarmOutputMode)comboBoxGSensorActionsBuzzerMode.SelectedValue, numericUpDownBuzzerTimeout, labelBuzTimeoutSec);
        }

        private void comboBoxGSensorActionsFaultLedMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableDuration((MV7000AlarmOutputMode)comboBoxGSensorActionsFaultLedMode.SelectedValue, numericUpDownFaultLedTimeout, labelFaultLedsec);
        }

        private void comboBoxGSensorActionsHddMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableDuration((MV7000AlarmOutputMode)comboBoxGSensorActionsHddMode.SelectedValue, numericUpDownDisableHddTimeout, labelHddsec);
        }

        /// <summary>
        /// Only the relay-mode column uses a combo box editor in this grid, so the handler is
        /// attached only to that editor whenever editing starts in it.
        /// </summary>
        private void dataGridViewNotification_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null)
            {
                // Add the event handler. 
                combo.SelectedIndexChanged += new EventHandler(ColumnMode_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Any choice past the first item (Timeout) locks the row's duration cell. Choosing Timeout
        /// makes it editable again. The cell's current value is left as it is.
        /// </summary>
        private void ColumnMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = (sender as DataGridViewComboBoxEditingControl).SelectedIndex;
            int rindex = (sender as DataGridViewComboBoxEditingControl).EditingControlRowIndex;
            dataGridViewNotification.Rows[rindex].Cells[8].ReadOnly = index > 0;
        }

        private void checkBoxGsensorEnable_CheckedChanged(object sender, EventArgs e)
        {
            EnableGsensorAction();
        }

        /// <summary>
        /// Any change to the master checkbox turns the whole actions group box on or off, including
        /// all its child controls.
        /// </summary>
        private void EnableGsensorAction()
        {
            groupBoxGsensorActions.Enabled = checkBoxGsensorEnable.Checked;
        }

        /// <summary>
        /// Each radio button's CheckedChanged handler redraws from the current checked state, so it
        /// does not matter whether the unchecked button's event or the newly checked one's fires
        /// first.
        /// </summary>
        private void radioButtonInstallOrientationNotHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInstallOrientationImage();

        }

        private void radioButtonInstallOrientationSideX_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInstallOrientationImage();
        }

        private void radioButtonInstallOrientationFrontY_CheckedChanged(object sender, EventArgs e)
        {
            UpdateInstallOrientationImage();
        }

        /// <summary>
        /// Asks for confirmation first, and Cancel aborts without any change. Otherwise the
        /// baseline notifications are copied into the live state, the lists are rebound, and every
        /// control is reloaded from the state.
        /// </summary>
        private void buttonResetNotification_Click(object sender, EventArgs e)
        {
            if (DialogResult.Cancel == MessageBox.Show(CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxConfirmReset), 
                CoordinatorText.GetText(TextId.EverFocusMv3PlusConfigurationMessageBoxCaptionReset), 
                MessageBoxButtons.OKCancel, 
                MessageBoxIcon.Asterisk))
            {
                return;
            }
            _deviceState.NotificationsMv.Copy(this._initialDeviceState.NotificationsMv);

            InitializeData();
            LoadData();
        }

        private void checkBoxGSensorActionsBuzzer_CheckedChanged(object sender, EventArgs e)
        {
            GSensorActionsBuzzerUpdate();
        }

        /// <summary>
        /// The mode and seconds controls follow the checkbox. Visibility is re-evaluated only when
        /// they become enabled. When they are disabled, the seconds box keeps whatever visibility
        /// it had.
        /// </summary>
        private void GSensorActionsBuzzerUpdate()
        {
            comboBoxGSensorActionsBuzzerMode.Enabled = checkBoxGSensorActionsBuzzer.Checked;
            numericUpDownBuzzerTimeout.Enabled = checkBoxGSensorActionsBuzzer.Checked;
            if (comboBoxGSensorActionsBuzzerMode.Enabled)
            {
                EnableDuration((MV7000AlarmOutputMode)comboBoxGSensorActionsBuzzerMode.SelectedValue, numericUpDownBuzzerTimeout, labelBuzTimeoutSec);
            }
        }

        private void checkBoxGSensorActionsFaultLed_CheckedChanged(object sender, EventArgs e)
        {
            GSensorActionsFaultLedUpdate();
        }

        /// <summary>
        /// Same rule as the buzzer row, applied to the fault LED controls.
        /// </summary>
        private void GSensorActionsFaultLedUpdate()
        {
            comboBoxGSensorActionsFaultLedMode.Enabled = checkBoxGSensorActionsFaultLed.Checked;
            numericUpDownFaultLedTimeout.Enabled = checkBoxGSensorActionsFaultLed.Checked;
            if (comboBoxGSensorActionsFaultLedMode.Enabled)
            {
                 EnableDuration((MV7000AlarmOutputMode)comboBoxGSensorActionsFaultLedMode.SelectedValue, numericUpDownFaultLedTimeout, labelFaultLedsec);
            }
        }

        private void checkBoxGSensorActionsHdd_CheckedChanged(object sender, EventArgs e)
        {
            GSensorActionsHddUpdate();
        }

        /// <summary>
        /// Same rule as the buzzer row, applied to the disable-HDD controls.
        /// </summary>
        private void GSensorActionsHddUpdate()
        {
            comboBoxGSensorActionsHddMode.Enabled = checkBoxGSensorActionsHdd.Checked;
            numericUpDownDisableHddTimeout.Enabled = checkBoxGSensorActionsHdd.Checked;
            if (comboBoxGSensorActionsHddMode.Enabled)
            {
                EnableDuration((MV7000AlarmOutputMode)comboBoxGSensorActionsHddMode.SelectedValue, numericUpDownDisableHddTimeout, labelHddsec);
            }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-tab layout and wires every event handler. Each of the three timeout boxes
        /// starts disabled at 5, with a maximum of 150. The grid columns are added in the order
        /// that the code indexes as 0 to 8, so reordering them would break LoadData and
        /// SaveNotificationsData.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxGSensor = new System.Windows.Forms.GroupBox();
            this.groupBoxGsensorActions = new System.Windows.Forms.GroupBox();
            this.labelHddsec = new System.Windows.Forms.Label();
            this.numericUpDownDisableHddTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelFaultLedsec = new System.Windows.Forms.Label();
            this.numericUpDownFaultLedTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelBuzTimeoutSec = new System.Windows.Forms.Label();
            this.numericUpDownBuzzerTimeout = new System.Windows.Forms.NumericUpDown();
            this.checkBoxGSensorActionsFaultLed = new System.Windows.Forms.CheckBox();
            this.comboBoxGSensorActionsFaultLedMode = new System.Windows.Forms.ComboBox();
            this.labelFaultLedMode = new System.Windows.Forms.Label();
            this.checkBoxGSensorActionsBuzzer = new System.Windows.Forms.CheckBox();
            this.comboBoxGSensorActionsBuzzerMode = new System.Windows.Forms.ComboBox();
            this.labelBuzzerMode = new System.Windows.Forms.Label();
            this.checkBoxGSensorActionsHdd = new System.Windows.Forms.CheckBox();
            this.comboBoxGSensorActionsHddMode = new System.Windows.Forms.ComboBox();
            this.labelHddMode = new System.Windows.Forms.Label();
            this.checkBoxGsensorEnable = new System.Windows.Forms.CheckBox();
            this.tabControlNotification = new System.Windows.Forms.TabControl();
            this.tabPageAlarmNotify = new System.Windows.Forms.TabPage();
            this.dataGridViewNotification = new System.Windows.Forms.DataGridView();
            this.ColumnReport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnState = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColumnBuzzer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnFaultLed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnRelay1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnRelay2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnRelayMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnDuration = new FenvoBex.Hal.Vendors.Visiowave.DataGridViewNumberUpDownColumn();
            this.tabPageGSensor = new System.Windows.Forms.TabPage();
            this.groupBoxInstallOrientation = new System.Windows.Forms.GroupBox();
            this.pictureBoxInstallOrientation = new System.Windows.Forms.PictureBox();
            this.labelInstallOrientation = new System.Windows.Forms.Label();
            this.radioButtonInstallOrientationFrontY = new System.Windows.Forms.RadioButton();
            this.radioButtonInstallOrientationSideX = new System.Windows.Forms.RadioButton();
            this.radioButtonInstallOrientationNotHorizontal = new System.Windows.Forms.RadioButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewNumberUpDownColumn1 = new FenvoBex.Hal.Vendors.Visiowave.DataGridViewNumberUpDownColumn();
            this.buttonResetNotification = new System.Windows.Forms.Button();
            this.groupBoxGSensor.SuspendLayout();
            this.groupBoxGsensorActions.SuspendLayout();
            this.numericUpDownDisableHddTimeout.BeginInit();
            this.numericUpDownFaultLedTimeout.BeginInit();
            this.numericUpDownBuzzerTimeout.BeginInit();
            this.tabControlNotification.SuspendLayout();
            this.tabPageAlarmNotify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotification)).BeginInit();
            this.tabPageGSensor.SuspendLayout();
            this.groupBoxInstallOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstallOrientation)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxGSensor
            // 
            this.groupBoxGSensor.Controls.Add(this.groupBoxGsensorActions);
            this.groupBoxGSensor.Controls.Add(this.checkBoxGsensorEnable);
            this.groupBoxGSensor.Location = new System.Drawing.Point(37, 45);
            this.groupBoxGSensor.Name = "groupBoxGSensor";
            this.groupBoxGSensor.Size = new System.Drawing.Size(600, 173);
            this.groupBoxGSensor.TabIndex = 11;
            this.groupBoxGSensor.TabStop = false;
            this.groupBoxGSensor.Text = "G-Sensor Actions";
            // 
            // groupBoxGsensorActions
            // 
            this.groupBoxGsensorActions.AutoSize = true;
            this.groupBoxGsensorActions.Controls.Add(this.labelHddsec);
            this.groupBoxGsensorActions.Controls.Add(this.numericUpDownDisableHddTimeout);
            this.groupBoxGsensorActions.Controls.Add(this.labelFaultLedsec);
            this.groupBoxGsensorActions.Controls.Add(this.numericUpDownFaultLedTimeout);
            this.groupBoxGsensorActions.Controls.Add(this.labelBuzTimeoutSec);
            this.groupBoxGsensorActions.Controls.Add(this.numericUpDownBuzzerTimeout);
            this.groupBoxGsensorActions.Controls.Add(this.checkBoxGSensorActionsFaultLed);
            this.groupBoxGsensorActions.Controls.Add(this.comboBoxGSensorActionsFaultLedMode);
            this.groupBoxGsensorActions.Controls.Add(this.labelFaultLedMode);
            this.groupBoxGsensorActions.Controls.Add(this.checkBoxGSensorActionsBuzzer);
            this.groupBoxGsensorActions.Controls.Add(this.comboBoxGSensorActionsBuzzerMode);
            this.groupBoxGsensorActions.Controls.Add(this.labelBuzzerMode);
            this.groupBoxGsensorActions.Controls.Add(this.checkBoxGSensorActionsHdd);
            this.groupBoxGsensorActions.Controls.Add(this.comboBoxGSensorActionsHddMode);
            this.groupBoxGsensorActions.Controls.Add(this.labelHddMode);
            this.groupBoxGsensorActions.Location = new System.Drawing.Point(64, 42);
            this.groupBoxGsensorActions.Name = "groupBoxGsensorActions";
            this.groupBoxGsensorActions.Size = new System.Drawing.Size(464, 120);
            this.groupBoxGsensorActions.TabIndex = 9;
            this.groupBoxGsensorActions.TabStop = false;
            this.groupBoxGsensorActions.Text = "Actions";
            // 
            // labelHddsec
            // 
            this.labelHddsec.AutoSize = true;
            this.labelHddsec.Location = new System.Drawing.Point(418, 86);
            this.labelHddsec.Name = "labelHddsec";
            this.labelHddsec.Size = new System.Drawing.Size(24, 13);
            this.labelHddsec.TabIndex = 65;
            this.labelHddsec.Text = "sec";
            // 
            // numericUpDownDisableHddTimeout
            // 
            this.numericUpDownDisableHddTimeout.Enabled = false;
            this.numericUpDownDisableHddTimeout.Location = new System.Drawing.Point(361, 81);
            this.numericUpDownDisableHddTimeout.Maximum = new decimal(new int[] {150, 0, 0, 0});
            this.numericUpDownDisableHddTimeout.Name = "numericUpDownDisableHddTimeout";
            this.numericUpDownDisableHddTimeout.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownDisableHddTimeout.TabIndex = 64;
            this.numericUpDownDisableHddTimeout.Value = new decimal(new int[] {5, 0, 0, 0});
            // 
            // labelFaultLedsec
            // 
            this.labelFaultLedsec.AutoSize = true;
            this.labelFaultLedsec.Location = new System.Drawing.Point(418, 58);
            this.labelFaultLedsec.Name = "labelFaultLedsec";
            this.labelFaultLedsec.Size = new System.Drawing.Size(24, 13);
            this.labelFaultLedsec.TabIndex = 63;
            this.labelFaultLedsec.Text = "sec";
            // 
            // numericUpDownFaultLedTimeout
            // 
            this.numericUpDownFaultLedTimeout.Enabled = false;
            this.numericUpDownFaultLedTimeout.Location = new System.Drawing.Point(361, 53);
            this.numericUpDownFaultLedTimeout.Maximum = new decimal(new int[] {150, 0, 0, 0});
            this.numericUpDownFaultLedTimeout.Name = "numericUpDownFaultLedTimeout";
            this.numericUpDownFaultLedTimeout.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownFaultLedTimeout.TabIndex = 62;
            this.numericUpDownFaultLedTimeout.Value = new decimal(new int[] {5, 0, 0, 0});
            // 
            // labelBuzTimeoutSec
            // 
            this.labelBuzTimeoutSec.AutoSize = true;
            this.labelBuzTimeoutSec.Location = new System.Drawing.Point(418, 28);
            this.labelBuzTimeoutSec.Name = "labelBuzTimeoutSec";
            this.labelBuzTimeoutSec.Size = new System.Drawing.Size(24, 13);
            this.labelBuzTimeoutSec.TabIndex = 61;
            this.labelBuzTimeoutSec.Text = "sec";
            // 
            // numericUpDownBuzzerTimeout
            // 
            this.numericUpDownBuzzerTimeout.Enabled = false;
            this.numericUpDownBuzzerTimeout.Location = new System.Drawing.Point(361, 23);
            this.numericUpDownBuzzerTimeout.Maximum = new decimal(new int[] {150, 0, 0, 0});
            this.numericUpDownBuzzerTimeout.Name = "numericUpDownBuzzerTimeout";
            this.numericUpDownBuzzerTimeout.Size = new System.Drawing.Size(56, 20);
            this.numericUpDownBuzzerTimeout.TabIndex = 60;
            this.numericUpDownBuzzerTimeout.Value = new decimal(new int[] {5, 0, 0, 0});
            // 
            // checkBoxGSensorActionsFaultLed
            // 
            this.checkBoxGSensorActionsFaultLed.AutoEllipsis = true;
            this.checkBoxGSensorActionsFaultLed.Location = new System.Drawing.Point(18, 54);
            this.checkBoxGSensorActionsFaultLed.Name = "checkBoxGSensorActionsFaultLed";
            this.checkBoxGSensorActionsFaultLed.Size = new System.Drawing.Size(150, 17);
            this.checkBoxGSensorActionsFaultLed.TabIndex = 13;
            this.checkBoxGSensorActionsFaultLed.Text = "Fault LED";
            this.checkBoxGSensorActionsFaultLed.UseVisualStyleBackColor = true;
            this.checkBoxGSensorActionsFaultLed.CheckedChanged += new System.EventHandler(this.checkBoxGSensorActionsFaultLed_CheckedChanged);
            // 
            // comboBoxGSensorActionsFaultLedMode
            // 
            this.comboBoxGSensorActionsFaultLedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGSensorActionsFaultLedMode.FormattingEnabled = true;
            this.comboBoxGSensorActionsFaultLedMode.Location = new System.Drawing.Point(260, 52);
            this.comboBoxGSensorActionsFaultLedMode.Name = "comboBoxGSensorActionsFaultLedMode";
            this.comboBoxGSensorActionsFaultLedMode.Size = new System.Drawing.Size(91, 21);
            this.comboBoxGSensorActionsFaultLedMode.TabIndex = 14;
            this.comboBoxGSensorActionsFaultLedMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGSensorActionsFaultLedMode_SelectionChangeCommitted);
            // 
            // labelFaultLedMode
            // 
            this.labelFaultLedMode.AutoEllipsis = true;
            this.labelFaultLedMode.Location = new System.Drawing.Point(198, 56);
            this.labelFaultLedMode.Name = "labelFaultLedMode";
            this.labelFaultLedMode.Size = new System.Drawing.Size(50, 13);
            this.labelFaultLedMode.TabIndex = 59;
            this.labelFaultLedMode.Text = "Mode:";
            // 
            // checkBoxGSensorActionsBuzzer
            // 
            this.checkBoxGSensorActionsBuzzer.AutoEllipsis = true;
            this.checkBoxGSensorActionsBuzzer.Location = new System.Drawing.Point(18, 24);
            this.checkBoxGSensorActionsBuzzer.Name = "checkBoxGSensorActionsBuzzer";
            this.checkBoxGSensorActionsBuzzer.Size = new System.Drawing.Size(150, 17);
            this.checkBoxGSensorActionsBuzzer.TabIndex = 11;
            this.checkBoxGSensorActionsBuzzer.Text = "Buzzer";
            this.checkBoxGSensorActionsBuzzer.UseVisualStyleBackColor = true;
            this.checkBoxGSensorActionsBuzzer.CheckedChanged += new System.EventHandler(this.checkBoxGSensorActionsBuzzer_CheckedChanged);
            // 
            // comboBoxGSensorActionsBuzzerMode
            // 
            this.comboBoxGSensorActionsBuzzerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGSensorActionsBuzzerMode.FormattingEnabled = true;
            this.comboBoxGSensorActionsBuzzerMode.Location = new System.Drawing.Point(260, 22);
            this.comboBoxGSensorActionsBuzzerMode.Name = "comboBoxGSensorActionsBuzzerMode";
            this.comboBoxGSensorActionsBuzzerMode.Size = new System.Drawing.Size(91, 21);
            this.comboBoxGSensorActionsBuzzerMode.TabIndex = 12;
            this.comboBoxGSensorActionsBuzzerMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGSensorActionsBuzzerMode_SelectionChangeCommitted);
            // 
            // labelBuzzerMode
            // 
            this.labelBuzzerMode.AutoEllipsis = true;
            this.labelBuzzerMode.Location = new System.Drawing.Point(198, 26);
            this.labelBuzzerMode.Name = "labelBuzzerMode";
            this.labelBuzzerMode.Size = new System.Drawing.Size(50, 13);
            this.labelBuzzerMode.TabIndex = 53;
            this.labelBuzzerMode.Text = "Mode:";
            // 
            // checkBoxGSensorActionsHdd
            // 
            this.checkBoxGSensorActionsHdd.AutoEllipsis = true;
            this.checkBoxGSensorActionsHdd.Location = new System.Drawing.Point(18, 82);
            this.checkBoxGSensorActionsHdd.Name = "checkBoxGSensorActionsHdd";
            this.checkBoxGSensorActionsHdd.Size = new System.Drawing.Size(150, 17);
            this.checkBoxGSensorActionsHdd.TabIndex = 9;
            this.checkBoxGSensorActionsHdd.Text = "Disable HDD";
            this.checkBoxGSensorActionsHdd.UseVisualStyleBackColor = true;
            this.checkBoxGSensorActionsHdd.CheckedChanged += new System.EventHandler(this.checkBoxGSensorActionsHdd_CheckedChanged);
            // 
            // comboBoxGSensorActionsHddMode
            // 
            this.comboBoxGSensorActionsHddMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGSensorActionsHddMode.FormattingEnabled = true;
            this.comboBoxGSensorActionsHddMode.Location = new System.Drawing.Point(260, 80);
            this.comboBoxGSensorActionsHddMode.Name = "comboBoxGSensorActionsHddMode";
            this.comboBoxGSensorActionsHddMode.Size = new System.Drawing.Size(91, 21);
            this.comboBoxGSensorActionsHddMode.TabIndex = 10;
            this.comboBoxGSensorActionsHddMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxGSensorActionsHddMode_SelectionChangeCommitted);
            // 
            // labelHddMode
            // 
            this.labelHddMode.AutoEllipsis = true;
            this.labelHddMode.Location = new System.Drawing.Point(198, 82);
            this.labelHddMode.Name = "labelHddMode";
            this.labelHddMode.Size = new System.Drawing.Size(50, 13);
            this.labelHddMode.TabIndex = 42;
            this.labelHddMode.Text = "Mode:";
            // 
            // checkBoxGsensorEnable
            // 
            this.checkBoxGsensorEnable.AutoEllipsis = true;
            this.checkBoxGsensorEnable.Location = new System.Drawing.Point(14, 19);
            this.checkBoxGsensorEnable.Name = "checkBoxGsensorEnable";
            this.checkBoxGsensorEnable.Size = new System.Drawing.Size(135, 17);
            this.checkBoxGsensorEnable.TabIndex = 8;
            this.checkBoxGsensorEnable.Text = "Enabled";
            this.checkBoxGsensorEnable.UseVisualStyleBackColor = true;
            this.checkBoxGsensorEnable.CheckedChanged += new System.EventHandler(this.checkBoxGsensorEnable_CheckedChanged);
            // 
            // tabControlNotification
            // 
            this.tabControlNotification.Controls.Add(this.tabPageAlarmNotify);
            this.tabControlNotification.Controls.Add(this.tabPageGSensor);
            this.tabControlNotification.Location = new System.Drawing.Point(31, 14);
            this.tabControlNotification.Name = "tabControlNotification";
            this.tabControlNotification.SelectedIndex = 0;
            this.tabControlNotification.Size = new System.Drawing.Size(699, 604);
            this.tabControlNotification.TabIndex = 12;
            // 
            // tabPageAlarmNotify
            // 
            this.tabPageAlarmNotify.Controls.Add(this.dataGridViewNotification);
            this.tabPageAlarmNotify.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlarmNotify.Name = "tabPageAlarmNotify";
            this.tabPageAlarmNotify.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAlarmNotify.Size = new System.Drawing.Size(691, 578);
            this.tabPageAlarmNotify.TabIndex = 0;
            this.tabPageAlarmNotify.Text = "System Alarms";
            this.tabPageAlarmNotify.UseVisualStyleBackColor = true;
            // 
            // dataGridViewNotification
            // 
            this.dataGridViewNotification.AllowUserToAddRows = false;
            this.dataGridViewNotification.AllowUserToResizeColumns = false;
            this.dataGridViewNotification.AllowUserToResizeRows = false;
            this.dataGridViewNotification.ColumnHeadersHeight = 45;
            this.dataGridViewNotification.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewNotification.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnReport,
            this.ColumnAlarm,
            this.ColumnState,
            this.ColumnBuzzer,
            this.ColumnFaultLed,
            this.ColumnRelay1,
            this.ColumnRelay2,
            this.ColumnRelayMode,
            this.ColumnDuration});
            this.dataGridViewNotification.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewNotification.Location = new System.Drawing.Point(10, 25);
            this.dataGridViewNotification.Name = "dataGridViewNotification";
            this.dataGridViewNotification.RowHeadersVisible = false;
            this.dataGridViewNotification.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewNotification.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewNotification.Size = new System.Drawing.Size(667, 535);
            this.dataGridViewNotification.TabIndex = 0;
            this.dataGridViewNotification.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewNotification_EditingControlShowing);
            // 
            // ColumnReport
            // 
            this.ColumnReport.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnReport.DividerWidth = 1;
            this.ColumnReport.HeaderText = "Report";
            this.ColumnReport.Name = "ColumnReport";
            this.ColumnReport.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnReport.Width = 50;
            // 
            // ColumnAlarm
            // 
            this.ColumnAlarm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnAlarm.DividerWidth = 1;
            this.ColumnAlarm.HeaderText = "Alarm Type";
            this.ColumnAlarm.Name = "ColumnAlarm";
            this.ColumnAlarm.ReadOnly = true;
            this.ColumnAlarm.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnAlarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnAlarm.Width = 160;
            // 
            // ColumnState
            // 
            this.ColumnState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnState.DividerWidth = 1;
            this.ColumnState.HeaderText = "Current State";
            this.ColumnState.Image = global::FenvoBex.Hal.Properties.Resources.green_ball;
            this.ColumnState.Name = "ColumnState";
            this.ColumnState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnState.Width = 80;
            // 
            // ColumnBuzzer
            // 
            this.ColumnBuzzer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnBuzzer.DividerWidth = 1;
            this.ColumnBuzzer.HeaderText = "Buzzer";
            this.ColumnBuzzer.Name = "ColumnBuzzer";
            this.ColumnBuzzer.Width = 50;
            // 
            // ColumnFaultLed
            // 
            this.ColumnFaultLed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnFaultLed.DividerWidth = 1;
            this.ColumnFaultLed.HeaderText = "Fault LED";
            this.ColumnFaultLed.Name = "ColumnFaultLed";
            this.ColumnFaultLed.Width = 50;
            // 
            // ColumnRelay1
            // 
            this.ColumnRelay1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnRelay1.DividerWidth = 1;
            this.ColumnRelay1.HeaderText = "Relay 1";
            this.ColumnRelay1.Name = "ColumnRelay1";
            this.ColumnRelay1.Width = 50;
            // 
            // ColumnRelay2
            // 
            this.ColumnRelay2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnRelay2.DividerWidth = 1;
            this.ColumnRelay2.HeaderText = "Relay 2";
            this.ColumnRelay2.Name = "ColumnRelay2";
            this.ColumnRelay2.Width = 50;
            // 
            // ColumnRelayMode
            // 
            this.ColumnRelayMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnRelayMode.DividerWidth = 1;
            this.ColumnRelayMode.HeaderText = "Relay Mode";
            this.ColumnRelayMode.Name = "ColumnRelayMode";
            this.ColumnRelayMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ColumnDuration
            // 
            this.ColumnDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnDuration.HeaderText = "Duration (secs)";
            this.ColumnDuration.Name = "ColumnDuration";
            this.ColumnDuration.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnDuration.Width = 70;
            // 
            // tabPageGSensor
            // 
            this.tabPageGSensor.Controls.Add(this.groupBoxInstallOrientation);
            this.tabPageGSensor.Controls.Add(this.groupBoxGSensor);
            this.tabPageGSensor.Location = new System.Drawing.Point(4, 22);
            this.tabPageGSensor.Name = "tabPageGSensor";
            this.tabPageGSensor.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGSensor.Size = new System.Drawing.Size(691, 578);
            this.tabPageGSensor.TabIndex = 1;
            this.tabPageGSensor.Text = "G Sensor";
            this.tabPageGSensor.UseVisualStyleBackColor = true;
            // 
            // groupBoxInstallOrientation
            // 
            this.groupBoxInstallOrientation.Controls.Add(this.pictureBoxInstallOrientation);
            this.groupBoxInstallOrientation.Controls.Add(this.labelInstallOrientation);
            this.groupBoxInstallOrientation.Controls.Add(this.radioButtonInstallOrientationFrontY);
            this.groupBoxInstallOrientation.Controls.Add(this.radioButtonInstallOrientationSideX);
            this.groupBoxInstallOrientation.Controls.Add(this.radioButtonInstallOrientationNotHorizontal);
            this.groupBoxInstallOrientation.Location = new System.Drawing.Point(37, 224);
            this.groupBoxInstallOrientation.Name = "groupBoxInstallOrientation";
            this.groupBoxInstallOrientation.Size = new System.Drawing.Size(600, 293);
            this.groupBoxInstallOrientation.TabIndex = 12;
            this.groupBoxInstallOrientation.TabStop = false;
            this.groupBoxInstallOrientation.Text = "Install Orientation";
            // 
            // pictureBoxInstallOrientation
            // 
            this.pictureBoxInstallOrientation.Location = new System.Drawing.Point(227, 78);
            this.pictureBoxInstallOrientation.Name = "pictureBoxInstallOrientation";
            this.pictureBoxInstallOrientation.Size = new System.Drawing.Size(320, 180);
            this.pictureBoxInstallOrientation.TabIndex = 4;
            this.pictureBoxInstallOrientation.TabStop = false;
            // 
            // labelInstallOrientation
            // 
            this.labelInstallOrientation.AutoSize = true;
            this.labelInstallOrientation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.labelInstallOrientation.Location = new System.Drawing.Point(113, 36);
            this.labelInstallOrientation.Name = "labelInstallOrientation";
            this.labelInstallOrientation.Size = new System.Drawing.Size(353, 20);
            this.labelInstallOrientation.TabIndex = 3;
            this.labelInstallOrientation.Text = "Select axis pointing toward front of vehicle.";
            // 
            // radioButtonInstallOrientationFrontY
            // 
            this.radioButtonInstallOrientationFrontY.AutoSize = true;
            this.radioButtonInstallOrientationFrontY.Location = new System.Drawing.Point(35, 222);
            this.radioButtonInstallOrientationFrontY.Name = "radioButtonInstallOrientationFrontY";
            this.radioButtonInstallOrientationFrontY.Size = new System.Drawing.Size(65, 17);
            this.radioButtonInstallOrientationFrontY.TabIndex = 2;
            this.radioButtonInstallOrientationFrontY.TabStop = true;
            this.radioButtonInstallOrientationFrontY.Text = "Front (Y)";
            this.radioButtonInstallOrientationFrontY.UseVisualStyleBackColor = true;
            this.radioButtonInstallOrientationFrontY.CheckedChanged += new System.EventHandler(this.radioButtonInstallOrientationFrontY_CheckedChanged);
            // 
            // radioButtonInstallOrientationSideX
            // 
            this.radioButtonInstallOrientationSideX.AutoSize = true;
            this.radioButtonInstallOrientationSideX.Location = new System.Drawing.Point(35, 151);
            this.radioButtonInstallOrientationSideX.Name = "radioButtonInstallOrientationSideX";
            this.radioButtonInstallOrientationSideX.Size = new System.Drawing.Size(62, 17);
            this.radioButtonInstallOrientationSideX.TabIndex = 1;
            this.radioButtonInstallOrientationSideX.TabStop = true;
            this.radioButtonInstallOrientationSideX.Text = "Side (X)";
            this.radioButtonInstallOrientationSideX.UseVisualStyleBackColor = true;
            this.radioButtonInstallOrientationSideX.CheckedChanged += new System.EventHandler(this.radioButtonInstallOrientationSideX_CheckedChanged);
            // 
            // radioButtonInstallOrientationNotHorizontal
            // 
            this.radioButtonInstallOrientationNotHorizontal.AutoSize = true;
            this.radioButtonInstallOrientationNotHorizontal.Location = new System.Drawing.Point(35, 87);
            this.radioButtonInstallOrientationNotHorizontal.Name = "radioButtonInstallOrientationNotHorizontal";
            this.radioButtonInstallOrientationNotHorizontal.Size = new System.Drawing.Size(161, 17);
            this.radioButtonInstallOrientationNotHorizontal.TabIndex = 0;
            this.radioButtonInstallOrientationNotHorizontal.TabStop = true;
            this.radioButtonInstallOrientationNotHorizontal.Text = "Unit not mounted horizontally";
            this.radioButtonInstallOrientationNotHorizontal.UseVisualStyleBackColor = true;
            this.radioButtonInstallOrientationNotHorizontal.CheckedChanged += new System.EventHandler(this.radioButtonInstallOrientationNotHorizontal_CheckedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DividerWidth = 1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Alarm Type";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 160;
            // 
            // dataGridViewNumberUpDownColumn1
            // 
            this.dataGridViewNumberUpDownColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewNumberUpDownColumn1.HeaderText = "Duration (secs)";
            this.dataGridViewNumberUpDownColumn1.Name = "dataGridViewNumberUpDownColumn1";
            this.dataGridViewNumberUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNumberUpDownColumn1.Width = 70;
            // 
            // buttonResetNotification
            // 
            this.buttonResetNotification.Location = new System.Drawing.Point(31, 628);
            this.buttonResetNotification.Name = "buttonResetNotification";
            this.buttonResetNotification.Size = new System.Drawing.Size(82, 23);
            this.buttonResetNotification.TabIndex = 93;
            this.buttonResetNotification.Text = "Reset";
            this.buttonResetNotification.UseVisualStyleBackColor = true;
            this.buttonResetNotification.Click += new System.EventHandler(this.buttonResetNotification_Click);
            // 
            // Mv7000DeviceConfigurationNotificationUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonResetNotification);
            this.Controls.Add(this.tabControlNotification);
            this.Name = "Mv7000DeviceConfigurationNotificationUi";
            this.Size = new System.Drawing.Size(755, 666);
            this.Load += new System.EventHandler(this.Mv7000DeviceConfigurationNotificationUi_Load);
            this.groupBoxGSensor.ResumeLayout(false);
            this.groupBoxGSensor.PerformLayout();
            this.groupBoxGsensorActions.ResumeLayout(false);
            this.groupBoxGsensorActions.PerformLayout();
            this.numericUpDownDisableHddTimeout.EndInit();
            this.numericUpDownFaultLedTimeout.EndInit();
            this.numericUpDownBuzzerTimeout.EndInit();
            this.tabControlNotification.ResumeLayout(false);
            this.tabPageAlarmNotify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotification)).EndInit();
            this.tabPageGSensor.ResumeLayout(false);
            this.groupBoxInstallOrientation.ResumeLayout(false);
            this.groupBoxInstallOrientation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstallOrientation)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
