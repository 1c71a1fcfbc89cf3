/*
 * Runs the alarms page for one recorder's state. On Load it localizes the labels, fills the input
 * and output lists from the state, loads the first input and first output into the controls, and
 * then marks the state as loaded. The controls show one input and one output at a time.
 * `_currentSelectedAlarmInput` and `_currentSelectedAlarmOutput` name the state entries they
 * mirror. Changing either list first writes the controls back to the old entry and then loads the
 * new one. Input actions are also copied to the inputs checked in the copy list, both on every
 * input switch and on Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Alarms page of the Netra recorders' configuration window: per alarm input (listed by the
    /// device's digital inputs) its title, sensor type and alarm actions, which can be copied to
    /// other inputs; per alarm output its hold time; the audio output used by alarms.
    /// </summary>
    public partial class HikvisionNetraDeviceAlarms : UserControl
    {
        /// <summary>
        /// IsValidData rejects longer titles, so a 33-character title fails and 32 characters pass.
        /// </summary>
        protected const int MaxTitleLength = 32;

        /// <summary>
        /// When this is null, Load returns early and the page stays inert: `_isStateLoaded` stays
        /// false, and Save and IsValidData both return true without touching anything.
        /// </summary>
        protected HikvisionStateDevice _deviceState;
        protected ConfigMode _mode;
        /// <summary>
        /// Set only at the end of Load. It gates IsValidData and Save, so nothing is written back
        /// before the controls hold real values.
        /// </summary>
        protected bool _isStateLoaded;
        /// <summary>
        /// Both indexes point into the state's InputAlarms and OutputAlarms lists and start at 0.
        /// The load and save methods read them to decide which entry the controls mirror.
        /// </summary>
        protected int _currentSelectedAlarmInput;
        protected int _currentSelectedAlarmOutput;
        /// <summary>
        /// Keys are the values stored in AlarmDuration, and the texts are what the duration list
        /// shows; for example, a stored 7 shows as "Manual".
        /// </summary>
        protected Dictionary<int, string> _outputAlarmDurationValues = new Dictionary<int, string>();

        public HikvisionNetraDeviceAlarms()
        {
            InitializeComponent();
        }

        public HikvisionNetraDeviceAlarms(HikvisionStateDevice deviceState)
            : this(deviceState, ConfigMode.Single)
        {
        }

        public HikvisionNetraDeviceAlarms(HikvisionStateDevice deviceState, ConfigMode mode)
            : this()
        {
            _deviceState = deviceState;
            _mode = mode;
            if (_outputAlarmDurationValues.Count == 0)
            {
                _outputAlarmDurationValues.Add(0, "5 seconds");
                _outputAlarmDurationValues.Add(1, "10 seconds");
                _outputAlarmDurationValues.Add(2, "30 seconds");
                _outputAlarmDurationValues.Add(3, "1 minute");
                _outputAlarmDurationValues.Add(4, "2 minutes");
                _outputAlarmDurationValues.Add(5, "5 minutes");
                _outputAlarmDurationValues.Add(6, "10 minutes");
                _outputAlarmDurationValues.Add(7, "Manual");
            }
        }

        public static HikvisionNetraDeviceAlarms GetUi(HikvisionStateDevice deviceState)
        {
            return new HikvisionNetraDeviceAlarms(deviceState);
        }

        public static HikvisionNetraDeviceAlarms GetBulkConfigurationUi(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            return new HikvisionNetraDeviceAlarms(deviceState, mode);
        }

        public HikvisionStateDevice DeviceState
        {
            get { return _deviceState; }
        }

        protected virtual void LocalizeControls()
        {
            groupBoxAlarmInputs.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsGroupBoxAlarmInputs);
            labelAlarmInNum.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInput);
            labelAlarmInputTitle.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputTitle);
            labelAlarmInputType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputType);
            checkBoxFullScreenOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxFullScreenOnAlarm);
            checkBoxBuzzerOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxBuzzerOnAlarm);
            checkBoxUploadToClientOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm);
            checkBoxSendEmailOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm);
            checkBoxTriggerAlarmOutOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut);
            labelAlarmInCopyTo.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputCopyToDescription);
            groupBoxAlarmOutputs.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsGroupBoxAlarmOutputs);
            labelAlarmOutputNumber.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmOutputNumber);
            labelAlarmOutputDuration.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmOutputDuration);
        }

        /// <summary>
        /// Lists the alarm inputs by the index the alarm state keeps them at.
        /// </summary>
        protected virtual void PopulateComboBoxChannel()
        {
            // Both lists are cleared first so that a repeated call does not duplicate entries.
            comboBoxAlarmInNum.Items.Clear();
            checkedListBox_AlarmInCopyTo.Items.Clear();
            for (int index = 0; index < _deviceState.Alarms.InputAlarms.Count; index++)
            {
                // Names are 1-based, so index 0 shows as "A<-1". Each item carries the state
                // index, which is how the selection handler and CopyInputAlarm map list entries
                // back to InputAlarms.
                string name = string.Format("A<-{0}", index + 1);
                comboBoxAlarmInNum.Items.Add(new AlarmInputName(index, name));
                checkedListBox_AlarmInCopyTo.Items.Add(new AlarmInputName(index, name));
            }
        }

        protected virtual void InitControls()
        {
            PopulateComboBoxChannel();
            // With no inputs the group is disabled and `_currentSelectedAlarmInput` stays 0.
            // LoadState and SaveState then skip the input part through their bounds check.
            groupBoxAlarmInputs.Enabled = comboBoxAlarmInNum.Items.Count > 0;
            if (comboBoxAlarmInNum.Items.Count > 0)
            {
                comboBoxAlarmInNum.SelectedIndex = 0;
                // The index is read from the item rather than the list position, so it always
                // names a state entry.
                _currentSelectedAlarmInput = ((AlarmInputName)comboBoxAlarmInNum.SelectedItem).Index;
            }

            var sensorTypes = new Dictionary<int, string>();
            // Keys 0 and 1 are the SensorType values that SetValue and GetValue exchange with this
            // list.
            sensorTypes.Add(0, "Normally open");
            sensorTypes.Add(1, "Normally closed");
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmInputType, sensorTypes);

            var outputs = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Alarms.OutputAlarms.Count; i++)
                outputs.Add(i, (i + 1).ToString());
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmOutputNumber, outputs);
            groupBoxAlarmOutputs.Enabled = outputs.Count > 0;
            ConfigUtilities.BindComboBoxWithValues(comboBoxAlarmOutputDuration, _outputAlarmDurationValues);
        }

        /// <summary>
        /// Clears the input controls, for a bulk configuration that does not start from a device.
        /// </summary>
        protected virtual void CreateBlankControls()
        {
            textBoxAlarmInputTitle.Text = string.Empty;
            // With no selection, SaveStateInputAlarm falls back through its `??` and keeps the
            // stored sensor type.
            comboBoxAlarmInputType.SelectedIndex = -1;
            checkBoxActOnAlarm.Checked = false;
            checkBoxFullScreenOnAlarm.Checked = false;
            checkBoxBuzzerOnAlarm.Checked = false;
            checkBoxUploadToClientOnAlarm.Checked = false;
            checkBoxSendEmailOnAlarm.Checked = false;
            checkBoxTriggerAlarmOutOnAlarm.Checked = false;
        }

        protected virtual void LoadStateInputAlarm(HikvisionStateDeviceAlarmInput input)
        {
            // Mirrors SaveStateInputAlarm field for field, so a value added to one method needs
            // adding to the other.
            ConfigUtilities.SetValue(textBoxAlarmInputTitle, input.AlarmTitle);
            ConfigUtilities.SetValue(comboBoxAlarmInputType, input.SensorType);
            ConfigUtilities.SetValue(checkBoxActOnAlarm, input.IfActOnAlarm);
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, input.ExceptionTypeFullScreenOnAlarm);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, input.ExceptionTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, input.ExceptionTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, input.ExceptionTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, input.ExceptionTypeTriggerAlarmOutOnAlarm);
        }

        protected virtual void SaveStateInputAlarm(HikvisionStateDeviceAlarmInput input)
        {
            input.AlarmTitle = ConfigUtilities.GetValue(textBoxAlarmInputTitle);
            // A null value from an empty selection keeps the stored type instead of clearing it.
            input.SensorType = ConfigUtilities.GetValue(comboBoxAlarmInputType) ?? input.SensorType;
            input.IfActOnAlarm = ConfigUtilities.GetValue(checkBoxActOnAlarm);
            input.ExceptionTypeFullScreenOnAlarm = ConfigUtilities.GetValue(checkBoxFullScreenOnAlarm);
            input.ExceptionTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerOnAlarm);
            input.ExceptionTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientOnAlarm);
            input.ExceptionTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailOnAlarm);
            input.ExceptionTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutOnAlarm);
        }

        /// <summary>
        /// Copies the shown input's actions (not its title) to the inputs checked in the copy list.
        /// </summary>
        protected virtual void CopyInputAlarm(HikvisionStateDeviceAlarmInput source)
        {
            // Copies only the sensor type and action flags, never the title. The shown input is
            // skipped because it is the source, and item.Index addresses InputAlarms directly.
            foreach (AlarmInputName item in checkedListBox_AlarmInCopyTo.CheckedItems)
            {
                if (item.Index == _currentSelectedAlarmInput)
                    continue;

                HikvisionStateDeviceAlarmInput target = _deviceState.Alarms.InputAlarms[item.Index];
                target.SensorType = source.SensorType;
                target.IfActOnAlarm = source.IfActOnAlarm;
                target.ExceptionTypeFullScreenOnAlarm = source.ExceptionTypeFullScreenOnAlarm;
                target.ExceptionTypeBuzzerOnAlarm = source.ExceptionTypeBuzzerOnAlarm;
                target.ExceptionTypeUploadToClientOnAlarm = source.ExceptionTypeUploadToClientOnAlarm;
                target.ExceptionTypeSendEmailOnAlarm = source.ExceptionTypeSendEmailOnAlarm;
                target.ExceptionTypeTriggerAlarmOutOnAlarm = source.ExceptionTypeTriggerAlarmOutOnAlarm;
            }
        }

        protected virtual void LoadStateOutputAlarm()
        {
            // With no outputs, index 0 fails this check and the duration list is left as it is.
            if (_currentSelectedAlarmOutput < _deviceState.Alarms.OutputAlarms.Count)
                ConfigUtilities.SetValue(comboBoxAlarmOutputDuration, _deviceState.Alarms.OutputAlarms[_currentSelectedAlarmOutput].AlarmDuration);
        }

        protected virtual void SaveStateOutputAlarm()
        {
            // A null value from an empty duration selection keeps the stored duration.
            if (_currentSelectedAlarmOutput < _deviceState.Alarms.OutputAlarms.Count)
                _deviceState.Alarms.OutputAlarms[_currentSelectedAlarmOutput].AlarmDuration = ConfigUtilities.GetValue(comboBoxAlarmOutputDuration) ?? _deviceState.Alarms.OutputAlarms[_currentSelectedAlarmOutput].AlarmDuration;
        }

        protected virtual void LoadState()
        {
            if (_currentSelectedAlarmInput < _deviceState.Alarms.InputAlarms.Count)
                LoadStateInputAlarm(_deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput]);
            LoadStateOutputAlarm();
        }

        protected virtual void SaveState()
        {
            // The shown input is written from the controls before it is copied. Reversing the
            // order would give the checked inputs the values it had before this edit.
            if (_currentSelectedAlarmInput < _deviceState.Alarms.InputAlarms.Count)
            {
                HikvisionStateDeviceAlarmInput input = _deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput];
                SaveStateInputAlarm(input);
                CopyInputAlarm(input);
            }
            // Runs even when there are no inputs, so output durations are still saved.
            SaveStateOutputAlarm();
        }

        public virtual bool IsValidData()
        {
            // Before Load nothing is shown, so there is nothing to check.
            if (!_isStateLoaded)
                return true;

            // Clears the earlier marker so a corrected title no longer shows as an error.
            errorProvider.Clear();
            if (textBoxAlarmInputTitle.Text.Length > MaxTitleLength)
            {
                errorProvider.SetError(textBoxAlarmInputTitle, CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsLabelAlarmInputTitle));
                return false;
            }
            return true;
        }

        public virtual bool Save()
        {
            if (!_isStateLoaded)
                return true;

            if (!IsValidData())
                return false;

            // Writes back only the input and output currently shown; entries seen earlier were
            // already saved when the selection moved away from them.
            SaveState();
            return true;
        }

        private void HikvisionNetraDeviceAlarms_Load(object sender, EventArgs e)
        {
            // In the designer, or without a state, the page is left unfilled.
            if (DesignMode || _deviceState == null)
                return;

            // Labels are localized before the lists are filled, then the state is loaded into
            // them, and only after that is the page marked loaded.
            LocalizeControls();
            InitControls();
            LoadState();
            _isStateLoaded = true;
        }

        protected virtual void comboBoxAlarmInputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The input being left is saved and copied out before the index changes; after the
            // change the same calls would hit the new input and drop the edits.
            HikvisionStateDeviceAlarmInput input = _deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput];
            SaveStateInputAlarm(input);
            CopyInputAlarm(input);
            _currentSelectedAlarmInput = ((AlarmInputName)comboBoxAlarmInNum.SelectedItem).Index;
            LoadStateInputAlarm(_deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput]);
        }

        private void comboBoxAlarmOutputNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SaveStateOutputAlarm();
            // The selected key is the output index from InitControls. `.Value` assumes an item is
            // selected, which committing a selection provides.
            _currentSelectedAlarmOutput = ConfigUtilities.GetValue(comboBoxAlarmOutputNumber).Value;
            LoadStateOutputAlarm();
        }
    }
}
