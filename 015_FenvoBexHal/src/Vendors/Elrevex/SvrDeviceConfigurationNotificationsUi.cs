/*
 * Shows and edits a recorder device's notification settings, all read from and written back to one
 * SvrStateDevice. The constructor builds the controls, replaces their texts with localized ones,
 * and fills the three schedule combo boxes from the device's schedule states, creating default
 * states first if there are none. LoadData copies the storage alarm and auto-delete settings,
 * thresholds, schedule ids and last-minute statistics into the controls, IsValid checks the
 * enabled schedule combos, and SaveData writes the control values back into the same state
 * objects. Each threshold box is enabled only when its schedule combo has something other than its
 * first entry selected; this is rechecked after loading and after each user selection.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a user interface for device notifications
    /// </summary>
    public partial class SvrDeviceConfigurationNotificationsUi : UserControl
    {
        /// <summary>
        /// Device state instance
        /// </summary>
        private SvrStateDevice DeviceState;

        #region initialize components

        /// <summary>
        /// Initializes a new instance of the <see cref="SvrDeviceConfigurationNotificationsUi" /> class
        /// </summary>
        /// <param name="deviceState">device state instance</param>
        public SvrDeviceConfigurationNotificationsUi(SvrStateDevice deviceState)
        {
            // The device state is stored before InitializeControls runs because that method reads
            // it without a null check, so a null deviceState throws there.
            DeviceState = deviceState;
            this.InitializeComponent();
            // Must run after InitializeComponent, which sets the designer's fixed texts; the
            // localized texts overwrite them.
            this.LocalizeControls();
            this.InitializeControls();
        }

        /// <summary>
        /// Initialize text values for UI controls when localization changes
        /// </summary>
        private void LocalizeControls()
        {
            groupBoxSystemNotifications.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationStorageNotification);
            checkBoxIfStorageFails.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationIfStorageFails);
            labelSentAlarm.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            checkBoxDeleteOldVideo.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationAutomaticallyDeleteVideoOlder);
            labelStorageDelete.Text = CoordinatorText.GetText(TextId.CommonTextDays);
            labelNotificationType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationNotificationType);
            labelNetwork.Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            labelCpu.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationCpu);
            labelDiskBusy.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationDiskBusy);
            labelLastMinuteAverage.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationLastMinute);
            labelFaultLed.Text = CoordinatorText.GetText(TextId.CommonButtonSchedule);
            labelRelayThreshold.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationThreshold);
        }

        /// <summary>
        /// Initialize UI controls
        /// </summary>
        private void InitializeControls()
        {
            // With no driver settings nothing is bound, so the combos keep only their designer-set
            // items.
            if (DeviceState.DeviceDriverSettings != null)
            {
                if (DeviceState.DeviceDriverSettings.SchedulesStates != null && DeviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
                {
                    // Existing schedule states are bound as they are, and the return skips
                    // creating defaults.
                    this.PopulateSchedules(DeviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
                    return;
                }

                // Default states come from the device state and are stored in the driver settings,
                // so a later save or reload uses the same list.
                List<SchedulesState> states = new List<SchedulesState>();
                states = DeviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(states);
                DeviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
                DeviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = new SchedulesState[2];
                DeviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = states.ToArray();
                // Binds the default list just stored, so the combos show the same entries the
                // settings now hold.
                this.PopulateSchedules(DeviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }
        }

        /// <summary>
        /// Populates all schedule comboboxes
        /// </summary>
        /// <param name="SchedulesState">schedule collection</param>
        public void PopulateSchedules(SchedulesState[] SchedulesState)
        {
            // Maps schedule id to title; a repeated Id makes Dictionary.Add throw. Example: ids 1
            // and 2 give each combo two entries that show their titles and carry the values 1 and
            // 2.
            Dictionary<int, string> schedules = new Dictionary<int, string>();
            foreach (SchedulesState schedule in SchedulesState)
            {
                schedules.Add(schedule.Id, schedule.Title);
            }

            // All three combos get the same dictionary but a separate BindingSource each, so their
            // selections stay independent.
            this.ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxCpuScheduleId);
            this.ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxNetworkScheduleId);
            this.ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxDiskBusyScheduleId);
        }

        /// <summary>
        /// Updates the mapping of each combo, which includes the display member (user friendly text) and value member (hidden value, i.e. severity value for fault relays, schedule id for schedule type fields)
        /// </summary>
        /// <param name="schedules">mapping of id and title</param>
        /// <param name="comboBox">combo box</param>
        private void ComboboxesSchedulesSetDisplayAndValueMembers(
            Dictionary<int, string> schedules,
            ComboBox comboBox)
        {
            // 1 is the fallback selection when the combo has nothing selected yet, as on first
            // population; otherwise the current id is kept across the rebind.
            int oldScheduleValue = 1;
            if (comboBox.SelectedValue != null)
            {
                oldScheduleValue = (Int32)comboBox.SelectedValue;
            }

            // deactivate binding source
            comboBox.DataSource = null;

            // clear combo manually for extra safety
            comboBox.Items.Clear();

            // update combo
            comboBox.DataSource = new BindingSource(schedules, null);
            // Dictionary items are KeyValuePair<int, string>, so the title is displayed and
            // SelectedValue becomes the int schedule id.
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            // Restores the id selected before the rebind so that repopulating does not change the
            // user's choice.
            comboBox.SelectedValue = oldScheduleValue;
        }
        #endregion

        #region Load/Save/Data Methods
        /// <summary>
        /// Loads schema data for all sections (system & device notifications) from input device 
        /// </summary>
        public void LoadData()
        {
            // Without a device state the controls are left as they are.
            if (this.DeviceState == null)
            {
                return;
            }

            if (this.DeviceState.RecorderSystemSettings != null)
            {
                checkBoxIfStorageFails.Checked = this.DeviceState.RecorderSystemSettings.SendAlarm;
                // int.Parse throws on non-numeric text, and NumericUpDown throws if the value is
                // outside its range; these boxes keep the default 0 to 100, so "120" would fail.
                numericUpDownStorageSendAlarm.Value = int.Parse(this.DeviceState.RecorderSystemSettings.DesiredDuration);
                checkBoxDeleteOldVideo.Checked = this.DeviceState.RecorderSystemSettings.DeleteVideo;
                numericUpDownDeleteOldVideo.Value = int.Parse(this.DeviceState.RecorderSystemSettings.AutoDeleteDuration);
            }

            // Thresholds, schedules and statistics load only when alarm group settings exist;
            // RecorderStatisticsSettings is then read with no null check of its own.
            if (this.DeviceState.AlarmGroupSettings == null)
            {
                return;
            }

            decimal val;
            // An unparsable value shows "0.00"; a parsed one is formatted with two decimals, e.g.
            // "12.5" shows as "12.50".
            Boolean isCpuSucceed = Decimal.TryParse(this.DeviceState.RecorderStatisticsSettings.siCurrentProcessorTime, out val);
            lablelCpuLastMinuteData.Text = isCpuSucceed ? String.Format("{0:0.00}", val) : "0.00";
            comboBoxCpuScheduleId.SelectedValue = this.DeviceState.AlarmGroupSettings.CpuScheduleId;
            // Threshold boxes accept 1 to 99, so a stored value outside that range throws.
            numericUpDownCpuThreshold.Value = int.Parse(this.DeviceState.AlarmGroupSettings.CpuThreshold);

            Boolean isNetSucceed = Decimal.TryParse(this.DeviceState.RecorderStatisticsSettings.siCurrentNetworkLoad, out val);
            labelNetworkLastMinuteData.Text = isNetSucceed ? String.Format("{0:0.00}", val) : "0.00";
            comboBoxNetworkScheduleId.SelectedValue = this.DeviceState.AlarmGroupSettings.NetworkScheduleId;
            numericUpDownNetworkThreshold.Value = int.Parse(this.DeviceState.AlarmGroupSettings.NetworkThreshold);
            
            Boolean isDiskSucceed = Decimal.TryParse(this.DeviceState.RecorderStatisticsSettings.siCurrentDiskBusyTime, out val);
            lablelDiskBusyLastMinuteData.Text = isDiskSucceed ? String.Format("{0:0.00}", val) : "0.00";
            // Only a stored id of 0 skips this assignment and keeps the selection made when the
            // schedules were bound; SaveData stores 0 when a combo had no selection.
            if (this.DeviceState.AlarmGroupSettings.DiskBusyScheduleId != 0 || this.DeviceState.AlarmGroupSettings.DiskBusyScheduleId == null)
            {
                comboBoxDiskBusyScheduleId.SelectedValue = this.DeviceState.AlarmGroupSettings.DiskBusyScheduleId;
            }

            numericUpDownDiskBusyThreshold.Value = int.Parse(this.DeviceState.AlarmGroupSettings.DiskBusyThreshold);

            // Runs after the schedule ids are assigned, because enabling depends on each combo's
            // resulting SelectedIndex.
            this.EnableThresholdField(numericUpDownNetworkThreshold, comboBoxNetworkScheduleId);
            this.EnableThresholdField(numericUpDownCpuThreshold, comboBoxCpuScheduleId);
            this.EnableThresholdField(numericUpDownDiskBusyThreshold, comboBoxDiskBusyScheduleId);
        }

        /// <summary>
        /// Validates the user interface controls values 
        /// </summary>
        /// <returns>true if valid, otherwise false</returns>
        public Boolean IsValid()
        {
            // Clearing first removes marks from an earlier check, so only current problems are
            // shown.
            this.errorProvider.Clear();
            int errorCount = 0;
            // A disabled combo is never flagged; each enabled one without a selection is marked,
            // so several errors can show at once.
            if (comboBoxNetworkScheduleId.Enabled == true && comboBoxNetworkScheduleId.SelectedValue == null)
            {
                errorCount++;
                this.errorProvider.SetError(comboBoxNetworkScheduleId, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxCpuScheduleId.Enabled == true && comboBoxCpuScheduleId.SelectedValue == null)
            {
                errorCount++;
                this.errorProvider.SetError(comboBoxCpuScheduleId, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxDiskBusyScheduleId.Enabled == true && comboBoxDiskBusyScheduleId.SelectedValue == null)
            {
                errorCount++;
                this.errorProvider.SetError(comboBoxDiskBusyScheduleId, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            // True only when none of the three checks found a problem.
            return errorCount == 0;
        }

        /// <summary>
        /// Saves changes which were made to the schema data by the user in the UI
        /// </summary>
        public void SaveData()
        {
            // Assumes alarm group, recorder system and driver settings all exist, since none is
            // null-checked here. Thresholds are stored as decimal text, e.g. 90 becomes "90".
            this.DeviceState.AlarmGroupSettings.CpuThreshold = this.numericUpDownCpuThreshold.Value.ToString();
            this.DeviceState.AlarmGroupSettings.NetworkThreshold = this.numericUpDownNetworkThreshold.Value.ToString();
            this.DeviceState.AlarmGroupSettings.DiskBusyThreshold = this.numericUpDownDiskBusyThreshold.Value.ToString();

            // Convert.ToInt32 turns a null SelectedValue into 0, so a combo with no selection is
            // saved as id 0.
            this.DeviceState.AlarmGroupSettings.CpuScheduleId = Convert.ToInt32(this.comboBoxCpuScheduleId.SelectedValue);
            this.DeviceState.AlarmGroupSettings.NetworkScheduleId = Convert.ToInt32(this.comboBoxNetworkScheduleId.SelectedValue);
            this.DeviceState.AlarmGroupSettings.DiskBusyScheduleId = Convert.ToInt32(this.comboBoxDiskBusyScheduleId.SelectedValue);

            this.DeviceState.RecorderSystemSettings.DesiredDuration = numericUpDownStorageSendAlarm.Value.ToString();
            this.DeviceState.RecorderSystemSettings.AutoDeleteDuration = numericUpDownDeleteOldVideo.Value.ToString();
            // The storage alarm and delete-video flags are written to both the driver settings and
            // the recorder system settings so the two copies match; LoadData reads only the
            // recorder system copies.
            this.DeviceState.DeviceDriverSettings.StorageAlarm = checkBoxIfStorageFails.Checked;
            this.DeviceState.RecorderSystemSettings.SendAlarm = checkBoxIfStorageFails.Checked;
            this.DeviceState.DeviceDriverSettings.DeleteVideo = checkBoxDeleteOldVideo.Checked;
            this.DeviceState.RecorderSystemSettings.DeleteVideo = checkBoxDeleteOldVideo.Checked;
        }
        #endregion

        /// <summary>
        /// do not schedule if Never is chosen
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void comboBoxNetworkScheduleId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires for user choices only, not for SelectedValue set in
            // code, which is why LoadData calls EnableThresholdField itself.
            this.EnableThresholdField(numericUpDownNetworkThreshold, comboBoxNetworkScheduleId);
        }

        /// <summary>
        /// do not schedule if Never is chosen
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void comboBoxCpuScheduleId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.EnableThresholdField(numericUpDownCpuThreshold, comboBoxCpuScheduleId);
        }

        /// <summary>
        /// do not schedule if Never is chosen
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void comboBoxDiskBusyScheduleId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.EnableThresholdField(numericUpDownDiskBusyThreshold, comboBoxDiskBusyScheduleId);
        }

        /// <summary>
        /// Disables corresponding numeric field if 'Never' schedule combo selected
        /// </summary>
        /// <param name="numericDropdown">the numeric dropdown</param>
        /// <param name="comboBox">the combo box</param>
        private void EnableThresholdField(NumericUpDown numericDropdown, ComboBox comboBox)
        {
            // Index 0 (the first schedule in the list) or -1 (no selection) disables the
            // threshold; any later entry enables it. With two schedules, choosing the second gives
            // index 1 and enables the box.
            int index = comboBox.SelectedIndex;
            numericDropdown.Enabled = index > 0;
        }
    }
}
