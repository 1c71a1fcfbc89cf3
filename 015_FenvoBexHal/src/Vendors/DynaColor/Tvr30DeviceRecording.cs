/*
 * Edits the recording settings of a Tvr30StateDevice through WinForms controls. The host sets
 * Tvr30Driver and Configuration, and the Configuration setter stores an XML snapshot of the
 * object. The Load handler fills the combo boxes and copies configuration values into the
 * controls, then turns on change tracking. SaveState copies control values back into the same
 * object; Save, ConfigurationHasChanged and the expert-mode button each call it.
 * ConfigurationHasChanged compares BaseXml with the snapshot, and PushToDevice hands the snapshot
 * and the driver to SaveRecording.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// Recording tab of the TVR30 configuration: data lifetime, circular recording, event
    /// pre/post times, the day/night/weekend schedule, resolution and the preset (expert modes open
    /// Tvr30DeviceRecordingExpertModeForm).
    /// </summary>
    public partial class Tvr30DeviceRecording : UserControl
    {
        /// <summary>
        /// Set at the end of the Load handler. Until then, change events are ignored and SaveState
        /// does nothing.
        /// </summary>
        private bool _init = false;
        /// <summary>
        /// Set by any input change after load or by the expert-mode button, and cleared only by
        /// Save.
        /// </summary>
        private bool _dirty = false;
        private Tvr30Driver _tvr30Driver;
        private Tvr30StateDevice _config;
        /// <summary>
        /// XML of the configuration taken the last time Configuration was set to a non-null value.
        /// It stays empty if that never happened.
        /// </summary>
        private string _initalStateXml = String.Empty;

        public Tvr30DeviceRecording()
        {
            InitializeComponent();
            LocalizeControls();

            // Every input control gets InputControls_OnChange, so edits mark the tab dirty and
            // refresh the expert button and the reboot label.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
        }

        #region properties

        public Tvr30Driver Tvr30Driver
        {
            set { _tvr30Driver = value; }
        }

        public Tvr30StateDevice Configuration
        {
            get { return _config; }
            set
            {
                _config = value;
                // Snapshot of the state at assignment; PushToDevice passes it to SaveRecording.
                if (_config != null)
                    _initalStateXml = ConfigUtilities.GetXmlFromSerializedObject(typeof(Tvr30StateDevice), _config);
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Copies control values into the configuration only if something changed since the last
        /// save, and returns true either way. Nothing is written to the device here.
        /// </summary>
        public bool Save()
        {
            if (!_dirty)
                return true;

            SaveState();
            _dirty = false;

            return true;
        }

        public void PushToDevice()
        {
            // Needs both Tvr30Driver and Configuration set. It does not call SaveState, so control
            // edits reach the object only through Save, ConfigurationHasChanged or the expert
            // button.
            _config.SaveRecording(_tvr30Driver, _initalStateXml);
        }

        public bool ConfigurationHasChanged()
        {
            // Flushes the controls into the configuration first, so the comparison includes
            // pending edits. The string comparison ignores case.
            SaveState();
            return !_config.BaseXml.Equals(_initalStateXml, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region events

        private void Tvr30DeviceRecording_Load(object sender, EventArgs e)
        {
            // The order matters. The combo boxes get their items before UpdateControls selects
            // values in them, and _init is set last so these programmatic value changes don't mark
            // the tab dirty.
            InitControls();
            UpdateControls();
            _init = true;
        }

        private void InputControls_OnChange(object sender, EventArgs e)
        {
            if (!_init)
                return;

            _dirty = true;
            UpdateExpertModeButton();
        }

        private void buttonExpertModes_Click(object sender, EventArgs e)
        {
            // The form edits the per-camera PPS/quality arrays of this same configuration object.
            SaveState();
            // The dialog receives the total recording PPS, or 0 if the device reported none, and
            // edits _config directly. The tab is marked dirty whatever the dialog result.
            using (Tvr30DeviceRecordingExpertModeForm form = new Tvr30DeviceRecordingExpertModeForm(_config.MaxRecordPPS ?? 0))
            {
                form.Configuration = _config;
                form.ShowDialog(this);
            }
            _dirty = true;
        }

        #endregion

        #region control helpers

        private void LocalizeControls()
        {
            groupBoxRecordingSettings.Text = CoordinatorText.GetText(TextId.DynacolorRecordingGroupBoxRecordingSettings);
            labelDataLifetime.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelDataLifetime);
            labelCircularRecording.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelCircularRecording);
            labelPreEvent.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelPreEvent);
            labelPostEvent.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelPostEvent);
            labelWeekendSchedule.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelWeekendSchedule);
            labelDayTime.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelDayTimeRecording);
            labelNightTime.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelNighttimeRecording);
            labelWeekend.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelWeekendRecording);
            groupBoxCompression.Text = CoordinatorText.GetText(TextId.DynacolorRecordingGroupBoxCompressiongSettings);
            labelRecordingFormat.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelRecordingFormat);
            labelTotalFps.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelTotalRecordingFps);
            buttonExpertModes.Text = CoordinatorText.GetText(TextId.DynacolorRecordingGroupBoxExpertModes);
            labelRebootMessage.Text = CoordinatorText.GetText(TextId.DynacolorRecordingLabelRebootMessage);
        }

        private void InitControls()
        {
            // Combo items are added only once. A repeated load or a missing configuration skips
            // this step.
            if (_init || _config == null)
                return;

            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxResolution, typeof(Tvr30StateDeviceEnums.RecordResolution));
            ConfigUtilities.PopulateComboBoxWithEnum(comboBoxPreset, typeof(Tvr30StateDeviceEnums.PresetConfig));
        }

        private void UpdateControls()
        {
            if (_config == null)
                return;

            ConfigUtilities.SetValue(numericDataLifetime, _config.DataLifetime);
            // A null enum is passed as a null bool. On maps to checked, and any other value maps
            // to unchecked.
            ConfigUtilities.SetValue(checkBoxCircular, _config.CircularRecording == null ? (bool?)null : _config.CircularRecording == Tvr30StateDeviceEnums.OnOffState.On);
            ConfigUtilities.SetValue(numericPreEvent, _config.PreAlarmRecording);
            ConfigUtilities.SetValue(numericPostEvent, _config.PostAlarmRecording);
            ConfigUtilities.SetValue(checkBoxWeekendSchedule, _config.WeekendSchedule == null ? (bool?)null : _config.WeekendSchedule == Tvr30StateDeviceEnums.OnOffState.On);
            ConfigUtilities.SetValue(numericDayStart, _config.DayTimeStart);
            ConfigUtilities.SetValue(numericDayEnd, _config.DayTimeEnd);
            ConfigUtilities.SetValue(numericNightStart, _config.NightTimeStart);
            ConfigUtilities.SetValue(numericNightEnd, _config.NightTimeEnd);
            ConfigUtilities.SetValue(numericWeekendStart, _config.WeekendStart);
            ConfigUtilities.SetValue(numericWeekendEnd, _config.WeekendEnd);
            // Enums go to the combo boxes as their integer values, which match the items added
            // from the same enum types.
            ConfigUtilities.SetValue(comboBoxResolution, _config.RecordResolution == null ? null : (int?)_config.RecordResolution);
            ConfigUtilities.SetValue(comboBoxPreset, _config.PresetConfig == null ? null : (int?)_config.PresetConfig);
            ConfigUtilities.SetValue(labelTotalFpsValue, _config.MaxRecordPPS);

            UpdateExpertModeButton();
        }

        private void UpdateExpertModeButton()
        {
            // Expert modes need the per-camera arrays read from the device.
            buttonExpertModes.Enabled = !_config.IsBulk && _config.NormalPPS != null
                && ConfigUtilities.GetValue(comboBoxPreset) == (int)Tvr30StateDeviceEnums.PresetConfig.Expert_Modes;
            // Shown when the selected resolution differs from the configuration's value. For
            // example, a stored 1 with 2 selected shows it, while no selection or no stored value
            // hides it.
            labelRebootMessage.Visible = _config.RecordResolution != null
                && ConfigUtilities.GetValue(comboBoxResolution) != null
                && ConfigUtilities.GetValue(comboBoxResolution) != (int)_config.RecordResolution;
        }

        private void SaveState()
        {
            if (!_init || _config == null)
                return;

            // A null control value keeps the field as it was, so blank inputs don't clear stored
            // settings.
            _config.DataLifetime = ConfigUtilities.GetValue(numericDataLifetime) ?? _config.DataLifetime;
            // An indeterminate checkbox leaves the stored On/Off value untouched.
            if (checkBoxCircular.CheckState != CheckState.Indeterminate)
                _config.CircularRecording = checkBoxCircular.Checked ? Tvr30StateDeviceEnums.OnOffState.On : Tvr30StateDeviceEnums.OnOffState.Off;
            _config.PreAlarmRecording = ConfigUtilities.GetValue(numericPreEvent) ?? _config.PreAlarmRecording;
            _config.PostAlarmRecording = ConfigUtilities.GetValue(numericPostEvent) ?? _config.PostAlarmRecording;
            if (checkBoxWeekendSchedule.CheckState != CheckState.Indeterminate)
                _config.WeekendSchedule = checkBoxWeekendSchedule.Checked ? Tvr30StateDeviceEnums.OnOffState.On : Tvr30StateDeviceEnums.OnOffState.Off;
            _config.DayTimeStart = ConfigUtilities.GetValue(numericDayStart) ?? _config.DayTimeStart;
            _config.DayTimeEnd = ConfigUtilities.GetValue(numericDayEnd) ?? _config.DayTimeEnd;
            _config.NightTimeStart = ConfigUtilities.GetValue(numericNightStart) ?? _config.NightTimeStart;
            _config.NightTimeEnd = ConfigUtilities.GetValue(numericNightEnd) ?? _config.NightTimeEnd;
            _config.WeekendStart = ConfigUtilities.GetValue(numericWeekendStart) ?? _config.WeekendStart;
            _config.WeekendEnd = ConfigUtilities.GetValue(numericWeekendEnd) ?? _config.WeekendEnd;
            // The combo value is read as an int and cast back to the enum only when something is
            // selected.
            if (ConfigUtilities.GetValue(comboBoxResolution) != null)
                _config.RecordResolution = (Tvr30StateDeviceEnums.RecordResolution)ConfigUtilities.GetValue(comboBoxResolution).Value;
            if (ConfigUtilities.GetValue(comboBoxPreset) != null)
                _config.PresetConfig = (Tvr30StateDeviceEnums.PresetConfig)ConfigUtilities.GetValue(comboBoxPreset).Value;
        }

        #endregion
    }
}
