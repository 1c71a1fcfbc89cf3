/*
 * Edits a recorder's storage notifications and its network, CPU and disk-busy alarms, all held in
 * the driver's configuration. The constructor localizes the captions, binds the three schedule
 * combos to the recorder's time zones, and copies the stored durations, schedules and thresholds
 * into the controls. SaveData writes the controls back into the same configuration objects. The
 * last-minute averages come from the driver's statistics; if none are loaded yet, showing the
 * control starts a short timer that fetches them and reloads. Paired checkbox and numeric handlers
 * keep each storage checkbox in step with whether its value is above zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class SvrDeviceNotificationsUi : UserControl
	{
	    /// <summary>
	    /// Driver whose Configuration is read and rewritten here and whose Statistics fill the
	    /// average labels.
	    /// </summary>
	    private SvrDriver _driver;

        public SvrDeviceNotificationsUi(SvrDriver driver)
        {
            // This call is required by the designer.
            InitializeComponent();
            // Add any initialization after the InitializeComponent() call

            LocalizeControls();

            // Assigned after InitializeComponent but before LoadSchedules and LoadData, because
            // both of them read it.
            this._driver = driver;
            // LoadSchedules must run before LoadData so the combos are bound and SelectedValue can
            // pick a stored schedule ID.
            LoadSchedules();
            LoadData();
        }

        /// <summary>
        /// Replaces designer captions with text from CoordinatorText; the value labels and the "%"
        /// labels keep their designer text.
        /// </summary>
        private void LocalizeControls()
        {
            this.groupBoxSystemNotifications.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationStorageNotification);
            this.checkBoxIfStorageFails.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationIfStorageFails);
            this.labelSentAlarm.Text = CoordinatorText.GetText(TextId.CommonTextHours);
            this.checkBoxDeleteOldVideo.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationAutomaticallyDeleteVideoOlder);
            this.labelStorageDelete.Text = CoordinatorText.GetText(TextId.CommonTextDays);
            this.labelNotificationType.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationNotificationType);
            this.labelNetwork.Text = CoordinatorText.GetText(TextId.CommonTabNameNetwork);
            this.labelCpu.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationCpu);
            this.labelDiskBusy.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationDiskBusy);
            this.labelLastMinuteAverage.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationLastMinute);
            this.labelFaultLed.Text = CoordinatorText.GetText(TextId.CommonButtonSchedule);
            this.labelRelayThreshold.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationNotificationThreshold);
        }

		/// <summary>
		/// Maps each configured time zone's ID to its long name and rebinds all three schedule
		/// combos to that map. Dictionary.Add throws ArgumentException if two time zones share an
		/// ID.
		/// </summary>
		public void LoadSchedules()
		{
            Dictionary<string, string> schedules = new Dictionary<string, string>();
            foreach (LnrApi.TimeZonesTypeTZ schedule in _driver.Configuration.Recorder.Settings.TimeZones.TZ)
            {
                // Keyed by schedule ID, so schedules sharing a long name are all listed.
                schedules.Add(schedule.ID, schedule.TzLongName);
            }

            LoadSchedule(schedules, comboBoxCpuScheduleId);
            LoadSchedule(schedules, comboBoxNetworkScheduleId);
            LoadSchedule(schedules, comboBoxDiskBusyScheduleId);
        }

        /// <summary>
        /// Same binding as the parameterless overload, but built from a caller-supplied time zone
        /// list instead of the stored configuration.
        /// </summary>
        public void LoadSchedules(List<LnrApi.TimeZonesTypeTZ> scheduleslist)
        {
            Dictionary<string, string> schedules = new Dictionary<string, string>();
            foreach (LnrApi.TimeZonesTypeTZ schedule in scheduleslist)
            {
                schedules.Add(schedule.ID, schedule.TzLongName);
            }

            LoadSchedule(schedules, comboBoxCpuScheduleId);
            LoadSchedule(schedules, comboBoxNetworkScheduleId);
            LoadSchedule(schedules, comboBoxDiskBusyScheduleId);
        }

        /// <summary>
        /// Rebinds one combo to the schedule map and keeps its current schedule ID selected across
        /// the rebind. An unbound combo has a null SelectedValue, so the first load selects ID "1".
        /// </summary>
        private void LoadSchedule(Dictionary<string, string> schedules, ComboBox comboBox)
        {
            string selectedValue = 1.ToString();
            if (comboBox.SelectedValue != null)
            {
                selectedValue = comboBox.SelectedValue as string;
            }

            // DataSource is cleared first because WinForms throws if Items is changed on a
            // data-bound combo. The Clear also removes the designer's "Never"/"Always" entries.
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            // The BindingSource exposes the dictionary's KeyValuePair entries, so Key is the
            // stored schedule ID and Value is the shown name.
            comboBox.DataSource = new BindingSource(schedules, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedValue = selectedValue;
        }

		/// <summary>
		/// Copies the storage durations, then fills the averages, schedules and thresholds, but
		/// only when an alarm group, an alarm list and statistics all exist. On an early return the
		/// combos keep whatever LoadSchedule selected and the thresholds keep their current values.
		/// </summary>
		private void LoadData()
		{
            LnrApi.RecorderSettingsStorage storageSettings = _driver.Configuration.Recorder.Settings.Storage;

            // A missing DesiredDuration, or a value of "0", means the storage-failure alarm is
            // off.
            checkBoxIfStorageFails.Checked = ((storageSettings.DesiredDuration != null) && (storageSettings.DesiredDuration.Value != "0"));
            // Must follow the checkbox line: ticking the box raises CheckedChanged, which resets
            // the value to 1. The maximum is raised when the stored value is larger.
            if (checkBoxIfStorageFails.Checked)
            {
                numericUpDownStorageSendAlarm.Maximum = Math.Max(numericUpDownStorageSendAlarm.Maximum, Int32.Parse(storageSettings.DesiredDuration.Value));
            }
            numericUpDownStorageSendAlarm.Value = (checkBoxIfStorageFails.Checked ? Int32.Parse(storageSettings.DesiredDuration.Value) : 0);

            checkBoxDeleteOldVideo.Checked = ((storageSettings.AutoDeleteDuration != null) && (storageSettings.AutoDeleteDuration.Value != "0"));
            // AutoDeleteDuration is stored in hours and shown in whole days by integer division:
            // "168" gives 7 and "36" gives 1. A value under 24 gives 0, and ValueChanged then
            // unchecks the box again.
            numericUpDownDeleteOldVideo.Value = checkBoxDeleteOldVideo.Checked ? (Int32.Parse(storageSettings.AutoDeleteDuration.Value) / 24) : 0;

            // Alarm's configuration is located below
            if (_driver.Configuration.Recorder.Settings.AlarmGroup == null)
            {
                return;
            }

            // Exit if there's no alarm configuration set
            if (_driver.Configuration.Recorder.Settings.AlarmGroup.Alarm == null)
            {
                return;
            }

            // Exit if no statistics are loaded for this recorder
            if (_driver.Statistics == null)
            {
                return;
            }

            #region Show statistics for recorder
            decimal result;

            // Network load field
            bool success = decimal.TryParse(_driver.Statistics.NetworkLoad, System.Globalization.NumberStyles.Number,
                System.Globalization.NumberFormatInfo.InvariantInfo, out result);
            // Parsed with invariant culture, then printed in the current culture with one optional
            // decimal. For example, "12.34" shows as "12.3 %", "50" shows as "50 %", and
            // unparsable text shows as "0 %".
            labelNetworkLastMinuteData.Text = (success ? string.Format("{0:0.#} %", result) : "0 %");

            LnrApi.AlarmGroupAlarm networkAlarm = GetAlarm("Network");

            // A missing alarm falls back to schedule "1" and threshold 1. Going through int
            // normalizes the ID, so a stored "03" selects key "3". The threshold must lie in the
            // field's 1 to 99 range, or the Value setter throws ArgumentOutOfRangeException.
            int networkAlarmTzid = networkAlarm != null ? Convert.ToInt32(networkAlarm.TzId) : 1;
            comboBoxNetworkScheduleId.SelectedValue = networkAlarmTzid.ToString();
            // Threshold
            numericUpDownNetworkThreshold.Value = networkAlarm != null ? Convert.ToInt32(networkAlarm.Threshold) : 1;

            // CPU time field
            success = decimal.TryParse(_driver.Statistics.ProcessorTime, System.Globalization.NumberStyles.Number,
                System.Globalization.NumberFormatInfo.InvariantInfo, out result);
            lablelCpuLastMinuteData.Text = (success ? string.Format("{0:0.#} %", result) : "0 %");

            LnrApi.AlarmGroupAlarm cpuAlarm = GetAlarm("CPU");

            int cpuAlarmTzid = cpuAlarm != null ? Convert.ToInt32(cpuAlarm.TzId) : 1;
            comboBoxCpuScheduleId.SelectedValue = cpuAlarmTzid.ToString();
            // Threshold
            numericUpDownCpuThreshold.Value = cpuAlarm != null ? Convert.ToInt32(cpuAlarm.Threshold) : 1;

            // Disk busy time field
            success = decimal.TryParse(_driver.Statistics.DiskBusyTime, System.Globalization.NumberStyles.Number,
                System.Globalization.NumberFormatInfo.InvariantInfo, out result);
            lablelDiskBusyLastMinuteData.Text = (success ? string.Format("{0:0.#} %", result) : "0 %");

            LnrApi.AlarmGroupAlarm diskBusyAlarm = GetAlarm("Disk Busy");

            int diskBusyAlarmTzid = diskBusyAlarm != null ? Convert.ToInt32(diskBusyAlarm.TzId) : 1;
            comboBoxDiskBusyScheduleId.SelectedValue = diskBusyAlarmTzid.ToString();
            // Threshold
            numericUpDownDiskBusyThreshold.Value = diskBusyAlarm != null ? Convert.ToInt32(diskBusyAlarm.Threshold) : 1;
            #endregion

            // SelectionChangeCommitted fires only on user selection, not on the SelectedValue
            // assignments above, so the enabled state is set here explicitly.
            EnableThresholdField(numericUpDownNetworkThreshold, comboBoxNetworkScheduleId);
            EnableThresholdField(numericUpDownCpuThreshold, comboBoxCpuScheduleId);
            EnableThresholdField(numericUpDownDiskBusyThreshold, comboBoxDiskBusyScheduleId);
        }

        /// <summary>
        /// Returns the first alarm whose Name matches exactly, with case counted. It returns null
        /// when the group, its list or a match is missing.
        /// </summary>
        private LnrApi.AlarmGroupAlarm GetAlarm(string alarmName)
        {
            // Exit if no alarms are set
            if (_driver.Configuration.Recorder.Settings.AlarmGroup == null)
            {
                return null;
            }

            // Exit if no alarms are set
            if (_driver.Configuration.Recorder.Settings.AlarmGroup.Alarm == null)
            {
                return null;
            }

            foreach (LnrApi.AlarmGroupAlarm alarm in _driver.Configuration.Recorder.Settings.AlarmGroup.Alarm)
            {
                if (alarm.Name == alarmName)
                {
                    return alarm;
                }
            }

            return null;
        }

		/// <summary>
		/// Does no checks: it clears any error icons and always reports the page as valid.
		/// </summary>
		public bool IsValid()
		{
			errorProvider.Clear();

			return true;
		}

		/// <summary>
		/// Rebuilds the alarm list from scratch in a fixed order: CPU, Network, Disk Read, Disk
		/// Write, Disk Busy. It replaces the group's Alarm array, so any other alarms stored before
		/// are dropped. Disk Read and Disk Write have no controls and are always written with
		/// schedule "1" and threshold "95".
		/// </summary>
		public void SaveData()
		{
            List<LnrApi.AlarmGroupAlarm> alarms = new List<LnrApi.AlarmGroupAlarm>();

            // CPU
            LnrApi.AlarmGroupAlarm alarm = new LnrApi.AlarmGroupAlarm();
            alarm.Name = "CPU";
            // Convert.ToString turns a null selection into an empty string. The threshold decimal
            // prints without decimals, so 90 becomes "90".
            alarm.TzId = Convert.ToString(comboBoxCpuScheduleId.SelectedValue);
            alarm.Threshold = numericUpDownCpuThreshold.Value.ToString();
            alarms.Add(alarm);

            // Network
            alarm = new LnrApi.AlarmGroupAlarm();
            alarm.Name = "Network";
            alarm.TzId = Convert.ToString(comboBoxNetworkScheduleId.SelectedValue);
            alarm.Threshold = numericUpDownNetworkThreshold.Value.ToString();
            alarms.Add(alarm);

            alarm = new LnrApi.AlarmGroupAlarm();
            alarm.Name = "Disk Read";
            alarm.TzId = (1).ToString();
            alarm.Threshold = "95";
            alarms.Add(alarm);

            alarm = new LnrApi.AlarmGroupAlarm();
            alarm.Name = "Disk Write";
            alarm.TzId = (1).ToString();
            alarm.Threshold = "95";
            alarms.Add(alarm);

            // Disk Busy
            alarm = new LnrApi.AlarmGroupAlarm();
            alarm.Name = "Disk Busy";
            alarm.TzId = Convert.ToString(comboBoxDiskBusyScheduleId.SelectedValue);
            alarm.Threshold = numericUpDownDiskBusyThreshold.Value.ToString();
            alarms.Add(alarm);

            // Missing Recorder, Settings, AlarmGroup and Storage objects are created so the
            // assignments below find every parent in place.
            if (_driver.Configuration.Recorder == null)
            {
                _driver.Configuration.Recorder = new LnrApi.Recorder();
            }

            if (_driver.Configuration.Recorder.Settings == null)
            {
                _driver.Configuration.Recorder.Settings = new LnrApi.RecorderSettings();
            }

            if (_driver.Configuration.Recorder.Settings.AlarmGroup == null)
            {
                _driver.Configuration.Recorder.Settings.AlarmGroup = new LnrApi.AlarmGroup();
            }

            _driver.Configuration.Recorder.Settings.AlarmGroup.Alarm = alarms.ToArray();

            if (_driver.Configuration.Recorder.Settings.Storage == null)
            {
                _driver.Configuration.Recorder.Settings.Storage = new LnrApi.RecorderSettingsStorage();
            }

            // Both durations are written even when their boxes are unchecked; the value is then
            // "0", which LoadData reads back as unchecked.
            _driver.Configuration.Recorder.Settings.Storage.DesiredDuration = new LnrApi.RecorderSettingsStorageDesiredDuration();
            _driver.Configuration.Recorder.Settings.Storage.DesiredDuration.Value = numericUpDownStorageSendAlarm.Value.ToString();

            _driver.Configuration.Recorder.Settings.Storage.AutoDeleteDuration = new LnrApi.RecorderSettingsStorageAutoDeleteDuration();
            // Days go back to hours here: 7 becomes "168", matching the division in LoadData.
            _driver.Configuration.Recorder.Settings.Storage.AutoDeleteDuration.Value = (numericUpDownDeleteOldVideo.Value * 24).ToString();
        }

        /// <summary>
        /// Each schedule combo re-evaluates its own threshold field after the user commits a new
        /// selection.
        /// </summary>
        private void comboBoxNetworkScheduleId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableThresholdField(numericUpDownNetworkThreshold, comboBoxNetworkScheduleId);
        }

        private void comboBoxCpuScheduleId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableThresholdField(numericUpDownCpuThreshold, comboBoxCpuScheduleId);
        }

        private void comboBoxDiskBusyScheduleId_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EnableThresholdField(numericUpDownDiskBusyThreshold, comboBoxDiskBusyScheduleId);
        }

        private void EnableThresholdField(NumericUpDown numericDropdown, ComboBox comboBox)
        {
            // A threshold is editable only when its schedule ID is not "1". With no selection the
            // field stays editable.
            numericDropdown.Enabled = (Convert.ToString(comboBox.SelectedValue) != (1).ToString());
        }

        /// <summary>
        /// Enables the hours field only while checked, and resets it to 1 on checking or 0 on
        /// unchecking. The resulting ValueChanged sets Checked to the state it already has, so no
        /// further event follows.
        /// </summary>
        private void checkBoxIfStorageFails_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownStorageSendAlarm.Enabled = checkBoxIfStorageFails.Checked;
            numericUpDownStorageSendAlarm.Value = (checkBoxIfStorageFails.Checked ? 1 : 0);
        }

        private void checkBoxDeleteOldVideo_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownDeleteOldVideo.Enabled = checkBoxDeleteOldVideo.Checked;
            numericUpDownDeleteOldVideo.Value = (checkBoxDeleteOldVideo.Checked ? 1 : 0);
        }

        /// <summary>
        /// Keeps the box checked exactly when the hours are above zero. Stepping the field down to
        /// 0 unchecks the box, whose CheckedChanged then disables the field.
        /// </summary>
        private void numericUpDownStorageSendAlarm_ValueChanged(object sender, EventArgs e)
        {
            checkBoxIfStorageFails.Checked = (numericUpDownStorageSendAlarm.Value > 0);
        }

        /// <summary>
        /// Same coupling for the auto-delete days field and its checkbox.
        /// </summary>
        private void numericUpDownDeleteOldVideo_ValueChanged(object sender, EventArgs e)
        {
            checkBoxDeleteOldVideo.Checked = (numericUpDownDeleteOldVideo.Value > 0);
        }

		/// <summary>
		/// Reloads each time the control is shown. Without statistics, the timer defers retrieval
		/// so this handler returns first; otherwise the cached statistics are shown at once.
		/// </summary>
		private void SvrDeviceConfigurationNotificationsUi_VisibleChanged(object sender, EventArgs e)
		{
			if (!Visible)
				return;

			if (_driver.Statistics == null)
			{
				timerLoadStatistics.Start();
			}
			else
			{
				LoadData();
			}
		}

		/// <summary>
		/// Stopped first so the 10 ms timer fires once per start. StatisticsDeviceRetrieveSync runs
		/// on the UI thread between showing and hiding the retrieval label. LoadData then shows the
		/// new values, or returns early again if Statistics is still null.
		/// </summary>
		private void timerLoadStatistics_Tick(object sender, EventArgs e)
		{
			timerLoadStatistics.Stop();

			labelRetrievingData.Visible = true;
			_driver.StatisticsDeviceRetrieveSync();
			labelRetrievingData.Visible = false;

			LoadData();
		}
    }
}
