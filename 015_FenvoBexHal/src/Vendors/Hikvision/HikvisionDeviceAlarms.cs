/*
 * Edits the alarm settings of one device state through a user control that shows a single alarm
 * input and a single alarm output at a time. On Load it localizes the texts, fills the number
 * lists from the counts of InputAlarms and OutputAlarms, and copies the selected entries (index 0
 * at first) into the controls; only after that does _isStateLoaded turn true. Every change of
 * selection, the copy button and the advanced dialog first write the shown controls back into the
 * state, so edits survive switching. Save checks the title length and then writes both shown
 * entries back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Alarms page of the device configuration: per alarm input its title, sensor type, whether
    /// it acts on alarm and the alarm actions; per alarm output its hold time. Switching the input
    /// or output in the lists writes the shown one back to the state first.
    /// </summary>
    public partial class HikvisionDeviceAlarms : UserControl
    {
        /// <summary>
        /// Longest alarm input title the device keeps (NAME_LEN).
        /// </summary>
        protected const int MaxTitleLength = 32;

        /// <summary>
        /// Shared state, edited in place. It stays null when built with the parameterless
        /// constructor, and then Load does nothing.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        /// <summary>
        /// Only passed on to the advanced dialog.
        /// </summary>
        protected ConfigMode _mode;
        /// <summary>
        /// False until Load has finished. While false, IsValidData and Save return true and write
        /// nothing, so a page that was never shown leaves the state as it is.
        /// </summary>
        protected bool _isStateLoaded;
        /// <summary>
        /// Zero-based index into InputAlarms of the entry shown. It is also the key of the input
        /// number combo, because InitControls keys items by index.
        /// </summary>
        protected int _currentSelectedAlarmInput;
        /// <summary>
        /// Zero-based index into OutputAlarms of the entry shown, also the output combo key.
        /// </summary>
        protected int _currentSelectedAlarmOutput;
        /// <summary>
        /// Maps each duration code to its text. PopulateOutputAlarmDuration rebuilds it and binds
        /// it to the duration combo.
        /// </summary>
        protected Dictionary<int, string> _outputAlarmDurationValues = new Dictionary<int, string>();

        /// <summary>
        /// With no device state, Load returns early, so this only builds the controls.
        /// </summary>
        public HikvisionDeviceAlarms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defaults the mode to ConfigMode.Single.
        /// </summary>
        public HikvisionDeviceAlarms(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        /// <summary>
        /// Chaining to this() builds the controls before the fields are set. Nothing reads the
        /// state until Load.
        /// </summary>
        public HikvisionDeviceAlarms(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
        }

        /// <summary>
        /// Picks the page subclass for the device type. Types without a case get this base page.
        /// </summary>
        public static HikvisionDeviceAlarms GetUI(HikvisionStateDevice deviceState)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceAlarms(deviceState);
                default:
                    return new HikvisionDeviceAlarms(deviceState);
            }
        }

        /// <summary>
        /// Same choice of page as GetUI, but keeps the caller's mode, which later reaches the
        /// advanced dialog.
        /// </summary>
        public static HikvisionDeviceAlarms GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            switch (deviceState.DeviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceAlarms(deviceState, mode);
                default:
                    return new HikvisionDeviceAlarms(deviceState, mode);
            }
        }

        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        /// <summary>
        /// Replaces the designer texts with CoordinatorText lookups. checkBoxActOnAlarm and
        /// buttonAdvanced keep their designer texts.
        /// </summary>
        protected virtual void LocalizeControls()
        {
            groupBoxAlarmInputs.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsGroupBoxAlarmInputs);
            labelAlarmInputNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInput);
            labelAlarmInputTitle.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputTitle);
            labelAlarmInputType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputType);
            checkBoxFullScreenOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxFullScreenOnAlarm);
            checkBoxBuzzerOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxBuzzerOnAlarm);
            checkBoxUploadToClientOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm);
            checkBoxSendEmailOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm);
            checkBoxTriggerAlarmOutOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut);
            groupBoxAlarmOutputs.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsGroupBoxAlarmOutputs);
            labelAlarmOutputNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmOutputNumber);
            labelAlarmOutputDuration.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmOutputDuration);
            labelAlarmOutCopyToDescription.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmOutputCopyToDescription);
            labelAlarmOutCopyTo.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
            buttonAlarmOutCopy.Text = CoordinatorText.GetText(TextId.CommonLabelCopyTo);
        }

        protected virtual void InitControls()
        {
            // Keys are zero-based indexes and texts one-based: with 3 inputs this gives {0:"1",
            // 1:"2", 2:"3"}, and the key becomes _currentSelectedAlarmInput.
            var inputs = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Alarms.InputAlarms.Count; i++)
                inputs.Add(i, (i + 1).ToString());
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmInputNumber, inputs);
            // With no inputs the whole group is disabled, so no selection can be made.
            groupBoxAlarmInputs.Enabled = inputs.Count > 0;

            var sensorTypes = new Dictionary<int, string>();
            // The keys are the SensorType codes that LoadStateInputAlarm selects and
            // SaveStateInputAlarm writes back.
            sensorTypes.Add(0, "Normally open");
            sensorTypes.Add(1, "Normally closed");
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmInputType, sensorTypes);

            var outputs = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Alarms.OutputAlarms.Count; i++)
                outputs.Add(i, (i + 1).ToString());
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmOutputNumber, outputs);
            groupBoxAlarmOutputs.Enabled = outputs.Count > 0;
            // Cleared first so that a second call does not add the outputs twice. The copy handler
            // reads each checked position as an output index.
            checkedListBox_AlarmOutCopyTo.Items.Clear();
            foreach (string output in outputs.Values)
                checkedListBox_AlarmOutCopyTo.Items.Add(output);

            // Virtual, so a subclass can bind its own duration codes.
            PopulateOutputAlarmDuration();
        }

        /// <summary>
        /// Alarm output hold time codes of the device.
        /// </summary>
        protected virtual void PopulateOutputAlarmDuration()
        {
            // Clearing is needed because Dictionary.Add throws on a key that already exists if
            // this runs again.
            _outputAlarmDurationValues.Clear();
            // Keys are the AlarmDuration codes kept in the state; for example, code 2 is shown as
            // "30 seconds".
            _outputAlarmDurationValues.Add(0, "5 seconds");
            _outputAlarmDurationValues.Add(1, "10 seconds");
            _outputAlarmDurationValues.Add(2, "30 seconds");
            _outputAlarmDurationValues.Add(3, "1 minute");
            _outputAlarmDurationValues.Add(4, "2 minutes");
            _outputAlarmDurationValues.Add(5, "5 minutes");
            _outputAlarmDurationValues.Add(6, "10 minutes");
            _outputAlarmDurationValues.Add(7, "Manual");
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmOutputDuration, _outputAlarmDurationValues);
        }

        protected virtual void LoadStateInputAlarm()
        {
            // Guards an index past the end, such as index 0 when a device has no inputs, which
            // would otherwise throw.
            if (_currentSelectedAlarmInput >= _deviceState.Alarms.InputAlarms.Count)
                return;

            HikvisionStateDeviceAlarmInput input = _deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput];
            ConfigUtilities.SetValue(textBoxAlarmInputTitle, input.AlarmTitle);
            ConfigUtilities.SetValue(comboBoxAlarmInputType, input.SensorType);
            ConfigUtilities.SetValue(checkBoxActOnAlarm, input.IfActOnAlarm);
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, input.ExceptionTypeFullScreenOnAlarm);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, input.ExceptionTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, input.ExceptionTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, input.ExceptionTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, input.ExceptionTypeTriggerAlarmOutOnAlarm);
        }

        protected virtual void SaveStateInputAlarm()
        {
            if (_currentSelectedAlarmInput >= _deviceState.Alarms.InputAlarms.Count)
                return;

            HikvisionStateDeviceAlarmInput input = _deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput];
            input.AlarmTitle = ConfigUtilities.GetValue(textBoxAlarmInputTitle);
            // A null combo value (nothing selected) keeps the old SensorType instead of writing
            // null. The title and check boxes are always written.
            input.SensorType = ConfigUtilities.GetValue(comboBoxAlarmInputType) ?? input.SensorType;
            input.IfActOnAlarm = ConfigUtilities.GetValue(checkBoxActOnAlarm);
            input.ExceptionTypeFullScreenOnAlarm = ConfigUtilities.GetValue(checkBoxFullScreenOnAlarm);
            input.ExceptionTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerOnAlarm);
            input.ExceptionTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientOnAlarm);
            input.ExceptionTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailOnAlarm);
            input.ExceptionTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutOnAlarm);
        }

        protected virtual void LoadStateOutputAlarm()
        {
            if (_currentSelectedAlarmOutput >= _deviceState.Alarms.OutputAlarms.Count)
                return;

            // Selects the duration code of the shown output in the combo.
            ConfigUtilities.SetValue(comboBoxAlarmOutputDuration, _deviceState.Alarms.OutputAlarms[_currentSelectedAlarmOutput].AlarmDuration);
        }

        protected virtual void SaveStateOutputAlarm()
        {
            if (_currentSelectedAlarmOutput >= _deviceState.Alarms.OutputAlarms.Count)
                return;

            // As with the sensor type, a null selection keeps the stored duration.
            _deviceState.Alarms.OutputAlarms[_currentSelectedAlarmOutput].AlarmDuration = ConfigUtilities.GetValue(comboBoxAlarmOutputDuration) ?? _deviceState.Alarms.OutputAlarms[_currentSelectedAlarmOutput].AlarmDuration;
        }

        protected virtual void LoadState()
        {
            LoadStateInputAlarm();
            LoadStateOutputAlarm();
        }

        protected virtual void SaveState()
        {
            SaveStateInputAlarm();
            SaveStateOutputAlarm();
        }

        /// <summary>
        /// The input title must fit in the device.
        /// </summary>
        public virtual bool IsValidData()
        {
            // Before Load the controls hold no state, so there is nothing to check.
            if (!_isStateLoaded)
                return true;

            // Clearing first removes a mark left by an earlier failed check once the title is
            // short enough.
            errorProvider.Clear();
            // For example, a 33-character title sets the error and returns false, while 32
            // characters pass.
            if (textBoxAlarmInputTitle.Text.Length > MaxTitleLength)
            {
                errorProvider.SetError(textBoxAlarmInputTitle, CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputTitle));
                return false;
            }
            return true;
        }

        public virtual bool Save()
        {
            // A page never loaded reports success without writing. Invalid data returns false
            // before SaveState, so the state stays untouched.
            if (!_isStateLoaded)
                return true;

            if (!IsValidData())
                return false;

            SaveState();
            return true;
        }

        private void HikvisionDeviceAlarms_Load(object sender, EventArgs e)
        {
            // Skips setup inside the designer and when there is no state to show.
            if (DesignMode || _deviceState == null)
                return;

            // Order matters: the combos must be bound by InitControls before LoadState can select
            // values in them. The flag is set last.
            LocalizeControls();
            InitControls();
            LoadState();
            _isStateLoaded = true;
        }

        protected virtual void comboBoxAlarmInputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saving before the index changes stores the edits in the input that was shown.
            // Swapping these steps would write the old controls into the new input.
            SaveStateInputAlarm();
            // A drop-down list only commits a selection of an existing item, so Value is expected
            // to be set here.
            _currentSelectedAlarmInput = ConfigUtilities.GetValue(comboBoxAlarmInputNumber).Value;
            LoadStateInputAlarm();
        }

        /// <summary>
        /// Copies the shown output's hold time to the outputs checked in the copy list.
        /// </summary>
        private void buttonAlarmOutCopy_Click(object sender, EventArgs e)
        {
            // Writes the shown output first so it keeps the same duration it is copying to others.
            SaveStateOutputAlarm();
            int? duration = ConfigUtilities.GetValue(comboBoxAlarmOutputDuration);
            foreach (int index in checkedListBox_AlarmOutCopyTo.CheckedIndices)
            {
                // Skips positions with no matching output.
                if (index < _deviceState.Alarms.OutputAlarms.Count)
                    _deviceState.Alarms.OutputAlarms[index].AlarmDuration = duration;
            }
        }

        /// <summary>
        /// Opens the advanced settings (actions, triggered outputs, recording cameras, PTZ) of the
        /// shown alarm input.
        /// </summary>
        private void buttonAdvanced_Click(object sender, EventArgs e)
        {
            // With no input selected there is nothing to edit.
            if (_currentSelectedAlarmInput >= _deviceState.Alarms.InputAlarms.Count)
                return;

            // Saves first so the dialog starts from the current edits.
            SaveStateInputAlarm();
            HikvisionStateDeviceAlarmInput input = _deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput];
            using (HikvisionDeviceAlarmsAdvanced advanced = HikvisionDeviceAlarmsAdvanced.GetUI(input, _deviceState.Cameras, _deviceState.DeviceType, _mode))
            {
                // On OK the controls are reloaded to show the input as the dialog left it. Cancel
                // leaves them unchanged. The using block disposes the dialog.
                if (advanced.ShowDialog(this) == DialogResult.OK)
                    LoadStateInputAlarm();
            }
        }

        private void comboBoxAlarmOutputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same save, switch and load order as for inputs, so the edits stay with the output
            // that was shown.
            SaveStateOutputAlarm();
            _currentSelectedAlarmOutput = ConfigUtilities.GetValue(comboBoxAlarmOutputNumber).Value;
            LoadStateOutputAlarm();
        }
    }
}
