/*
 * A dialog that edits one alarm input's settings directly on the state object it is given. The
 * constructor stores the state and cameras, then fills the output, record-camera and PTZ-channel
 * lists from the camera count. The Load event copies the state into the controls once. Changing
 * the PTZ camera writes the shown camera's PTZ settings back before showing the next one, and OK
 * writes the shown camera's PTZ settings and then everything else. The state is edited in place,
 * so PTZ edits saved by a channel change stay in the state even if the dialog is then cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced settings of one alarm input: the alarm actions, the alarm outputs it triggers,
    /// the cameras that record on the alarm and the PTZ action of each camera. OK writes them to
    /// the alarm input state.
    /// </summary>
    public partial class HikvisionDeviceAlarmsAdvanced : Form
    {
        /// <summary>
        /// A camera of the record list: its device channel index and the name shown.
        /// </summary>
        public class CameraEnableId
        {
            /// <summary>
            /// Position of the camera in _cameras and in the record list box.
            /// PopulateCheckedListBox builds both in the same order, so item i always has Index i.
            /// </summary>
            public int Index;
            public string Name;

            public CameraEnableId(int index, string name)
            {
                Index = index;
                Name = name;
            }

            /// <summary>
            /// The CheckedListBox shows each item through ToString, so the list shows the camera
            /// name.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Number of alarm outputs an input can trigger (TriggerOutputAlarm1 to 4).
        /// </summary>
        protected const int NumberOfAlarmOutputs = 4;

        /// <summary>
        /// This object is not copied. SaveStatePtz and SaveStateInputAlarms write straight into it.
        /// </summary>
        protected HikvisionStateDeviceAlarmInput _alarmInputState;
        protected List<HikvisionStateCamera> _cameras;
        protected ConfigMode _mode;
        protected int _numberOfCameras;
        protected int _numberOfAlarmInputs;
        /// <summary>
        /// The camera whose PTZ settings the PTZ controls show. It starts at 0, so the first load
        /// shows the first camera.
        /// </summary>
        protected int _currentSelectedPtzCameraIndex;
        protected List<CameraEnableId> lnkrecCam = new List<CameraEnableId>();
        /// <summary>
        /// Set by LoadState, so the Load handler fills the controls at most once and does not
        /// overwrite values loaded earlier.
        /// </summary>
        private bool _isStateLoaded;

        /// <summary>
        /// The cameras of the device, in the order of its state.
        /// </summary>
        protected List<HikvisionStateCamera> Cameras
        {
            get { return _cameras; }
        }

        /// <summary>
        /// Leaves _alarmInputState null, so the Load handler loads nothing.
        /// </summary>
        public HikvisionDeviceAlarmsAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For the alarm input of one device, or of a bulk configuration when isBulkConfiguration.
        /// </summary>
        public HikvisionDeviceAlarmsAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, bool isBulkConfiguration)
            : this(currentSelectedAlarmInput, cameras, isBulkConfiguration ? ConfigMode.BulkFromDevice : ConfigMode.Single)
        {
        }

        /// <summary>
        /// The fields are set before the Populate calls because those methods read _cameras and
        /// _numberOfCameras. These virtual calls run a subclass's overrides before that subclass's
        /// constructor body runs.
        /// </summary>
        public HikvisionDeviceAlarmsAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, ConfigMode mode)
            : this()
        {
            _alarmInputState = currentSelectedAlarmInput;
            _cameras = cameras;
            _mode = mode;
            // For example, 8 cameras give 8 record-camera items and PTZ channels 0 to 7, shown as
            // "1" to "8".
            _numberOfCameras = cameras.Count;
            _numberOfAlarmInputs = cameras.Count;
            LocalizeControls();
            PopulateCheckedListBox();
            PopulateCheckedListBoxTriggerAlarm();
            PopulatePtzChannel();
        }

        /// <summary>
        /// Picks the dialog subclass for the device type.
        /// </summary>
        public static HikvisionDeviceAlarmsAdvanced GetUI(HikvisionStateDeviceAlarmInput alarmInput, List<HikvisionStateCamera> cameras, DeviceType deviceType, ConfigMode mode)
        {
            // Tvr10 and Tvr60 get their own subclasses. Every other device type gets this base
            // dialog.
            switch (deviceType)
            {
                case DeviceType.Tvr10:
                    return new Tvr10DeviceAlarmsAdvanced(alarmInput, cameras, mode);
                case DeviceType.Tvr60:
                    return new Tvr60DeviceAlarmsAdvanced(alarmInput, cameras, mode);
                default:
                    return new HikvisionDeviceAlarmsAdvanced(alarmInput, cameras, mode);
            }
        }

        protected virtual void LocalizeControls()
        {
            groupBoxAlarmEvents.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedLabelAlarmEvents);
            checkBoxFullScreenOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxFullScreenOnAlarm);
            checkBoxBuzzerOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxBuzzerOnAlarm);
            checkBoxUploadToClientOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm);
            checkBoxSendEmailOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm);
            checkBoxTriggerAlarmOutOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut);
            groupBoxRecordCameras.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedLabelRecordCamerasOnAlarm);
            groupBoxPtz.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedLabelPtzOptions);
            radioButtonPtzNone.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone);
            radioButtonPtzPreset.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset);
            radioButtonPtzPresetTour.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour);
            radioButtonPtzShadowTour.Text = CoordinatorText.GetText(TextId.HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        /// <summary>
        /// Lists the cameras that can record on the alarm.
        /// </summary>
        protected virtual void PopulateCheckedListBox()
        {
            // Both are cleared together so that lnkrecCam stays parallel to the list box items and
            // repeated calls add no duplicates.
            lnkrecCam.Clear();
            checkedListBoxRecordCameras.Items.Clear();
            for (int i = 0; i < _numberOfCameras; i++)
            {
                HikvisionStateCamera camera = _cameras[i];
                // A null or empty title falls back to the camera label plus a 1-based number. For
                // example, an untitled third camera (i = 2) is shown with the number 3.
                string name = string.IsNullOrEmpty(camera.Title) ? string.Format("{0} {1}", CoordinatorText.GetText(TextId.CommonLabelCamera), i + 1) : camera.Title;
                var item = new CameraEnableId(i, name);
                lnkrecCam.Add(item);
                checkedListBoxRecordCameras.Items.Add(item, false);
            }
        }

        protected virtual void PopulateCheckedListBoxTriggerAlarm()
        {
            chkListBoxTriggerAlmOut.Items.Clear();
            // Items are "1" to "4". The item at position i stands for TriggerOutputAlarm(i+1).
            for (int i = 0; i < NumberOfAlarmOutputs; i++)
                chkListBoxTriggerAlmOut.Items.Add((i + 1).ToString(), false);
        }

        private void PopulatePtzChannel()
        {
            // Keys are zero-based camera indexes and the text is 1-based. With no cameras the
            // dictionary is empty and the whole PTZ group is disabled.
            var channels = new Dictionary<int, string>();
            for (int i = 0; i < _numberOfCameras; i++)
                channels.Add(i, (i + 1).ToString());
            ConfigUtilities.BindComboBoxWithValues(comboBoxPtzChannel, channels);
            groupBoxPtz.Enabled = channels.Count > 0;
        }

        protected virtual void LoadStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, InputAlarmState.ExceptionTypeFullScreenOnAlarm);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, InputAlarmState.ExceptionTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, InputAlarmState.ExceptionTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, InputAlarmState.ExceptionTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm);

            // Only a true flag checks an item, so null and false both leave it unchecked. The loop
            // stops at the shorter of the item list and the array, so an override that lists fewer
            // outputs stays in range.
            bool?[] outputs = { InputAlarmState.TriggerOutputAlarm1, InputAlarmState.TriggerOutputAlarm2, InputAlarmState.TriggerOutputAlarm3, InputAlarmState.TriggerOutputAlarm4 };
            for (int i = 0; i < chkListBoxTriggerAlmOut.Items.Count && i < outputs.Length; i++)
                chkListBoxTriggerAlmOut.SetItemChecked(i, outputs[i] == true);

            // Cameras beyond the length of RecordCameras stay unchecked, and RecordCameras entries
            // beyond the list box are ignored.
            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count && i < InputAlarmState.RecordCameras.Count; i++)
                checkedListBoxRecordCameras.SetItemChecked(i, InputAlarmState.RecordCameras[i] == true);
        }

        protected virtual void SaveStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            InputAlarmState.ExceptionTypeFullScreenOnAlarm = ConfigUtilities.GetValue(checkBoxFullScreenOnAlarm);
            InputAlarmState.ExceptionTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerOnAlarm);
            InputAlarmState.ExceptionTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientOnAlarm);
            InputAlarmState.ExceptionTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailOnAlarm);
            InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutOnAlarm);

            // Each flag is guarded by the item count. If an override lists only 2 outputs, outputs
            // 3 and 4 are written as false rather than read out of range.
            int outputCount = chkListBoxTriggerAlmOut.Items.Count;
            InputAlarmState.TriggerOutputAlarm1 = outputCount > 0 && chkListBoxTriggerAlmOut.GetItemChecked(0);
            InputAlarmState.TriggerOutputAlarm2 = outputCount > 1 && chkListBoxTriggerAlmOut.GetItemChecked(1);
            InputAlarmState.TriggerOutputAlarm3 = outputCount > 2 && chkListBoxTriggerAlmOut.GetItemChecked(2);
            InputAlarmState.TriggerOutputAlarm4 = outputCount > 3 && chkListBoxTriggerAlmOut.GetItemChecked(3);

            // RecordCameras entries past the list box length keep their earlier values.
            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count && i < InputAlarmState.RecordCameras.Count; i++)
                InputAlarmState.RecordCameras[i] = checkedListBoxRecordCameras.GetItemChecked(i);

            // The input acts on alarm when any action, recording camera or PTZ action is set.
            InputAlarmState.IfActOnAlarm = checkExceptionTypes() || checkRecordCameras() || !radioButtonPtzNone.Checked;
        }

        /// <summary>
        /// Shows the PTZ action of one camera: none, preset, preset tour or shadow tour with its number.
        /// </summary>
        protected virtual void LoadStatePtz(HikvisionStateDeviceAlarmInput InputAlarmState, int _currentSelectedPtzCameraIndex)
        {
            // The parameter hides the field of the same name, so the index used is the argument
            // passed in. An index past the per-camera lists leaves the controls unchanged.
            if (_currentSelectedPtzCameraIndex >= InputAlarmState.PtzIfPreset.Count)
                return;

            radioButtonPtzPreset.Checked = InputAlarmState.PtzIfPreset[_currentSelectedPtzCameraIndex] == true;
            radioButtonPtzPresetTour.Checked = InputAlarmState.PtzIfPresetTour[_currentSelectedPtzCameraIndex] == true;
            radioButtonPtzShadowTour.Checked = InputAlarmState.PtzIfShadowTour[_currentSelectedPtzCameraIndex] == true;
            // The radio buttons share groupBoxPtz, so checking one clears the others. If the state
            // has more than one flag true, the last one set stays checked. None is checked only
            // when all three are off.
            radioButtonPtzNone.Checked = !radioButtonPtzPreset.Checked && !radioButtonPtzPresetTour.Checked && !radioButtonPtzShadowTour.Checked;
            ConfigUtilities.SetValue(numericUpDownPtzPreset, InputAlarmState.PtzPresetNumber[_currentSelectedPtzCameraIndex]);
            ConfigUtilities.SetValue(numericUpDownPtzPresetTour, InputAlarmState.PtzPresetTourNumber[_currentSelectedPtzCameraIndex]);
            ConfigUtilities.SetValue(numericUpDownPtzShadowTour, InputAlarmState.PtzShadowTourNumber[_currentSelectedPtzCameraIndex]);
        }

        protected virtual void SaveStatePtz(HikvisionStateDeviceAlarmInput InputAlarmState, int cameraIndex)
        {
            if (cameraIndex >= InputAlarmState.PtzIfPreset.Count)
                return;

            // All four flags come from one radio group, so after a save at most one of them is
            // true for this camera.
            InputAlarmState.PtzIfNone[cameraIndex] = radioButtonPtzNone.Checked;
            InputAlarmState.PtzIfPreset[cameraIndex] = radioButtonPtzPreset.Checked;
            InputAlarmState.PtzIfPresetTour[cameraIndex] = radioButtonPtzPresetTour.Checked;
            InputAlarmState.PtzIfShadowTour[cameraIndex] = radioButtonPtzShadowTour.Checked;
            // All three numbers are saved whatever mode is selected, so a number is kept even
            // while its mode is not chosen.
            InputAlarmState.PtzPresetNumber[cameraIndex] = ConfigUtilities.GetValue(numericUpDownPtzPreset);
            InputAlarmState.PtzPresetTourNumber[cameraIndex] = ConfigUtilities.GetValue(numericUpDownPtzPresetTour);
            InputAlarmState.PtzShadowTourNumber[cameraIndex] = ConfigUtilities.GetValue(numericUpDownPtzShadowTour);
        }

        /// <summary>
        /// Whether any alarm action is checked.
        /// </summary>
        protected bool checkExceptionTypes()
        {
            return checkBoxFullScreenOnAlarm.Checked || checkBoxBuzzerOnAlarm.Checked || checkBoxUploadToClientOnAlarm.Checked
                || checkBoxSendEmailOnAlarm.Checked || checkBoxTriggerAlarmOutOnAlarm.Checked;
        }

        /// <summary>
        /// Whether any camera records on the alarm.
        /// </summary>
        protected bool checkRecordCameras()
        {
            // Counts the boxes ticked in the UI, not the RecordCameras entries in the state.
            return checkedListBoxRecordCameras.CheckedIndices.Count > 0;
        }

        protected void LoadState()
        {
            LoadStateInputAlarms(_alarmInputState);
            LoadStatePtz(_alarmInputState, _currentSelectedPtzCameraIndex);
            // Setting the flag here, not in the Load handler, also covers a subclass that calls
            // LoadState itself.
            _isStateLoaded = true;
        }

        private void HikvisionDeviceAlarmsAdvanced_Load(object sender, EventArgs e)
        {
            // Skips the designer, the parameterless constructor (null state) and a second load.
            if (DesignMode || _alarmInputState == null || _isStateLoaded)
                return;

            LoadState();
        }

        private void comboBoxPtzChannel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The previous camera's PTZ settings must be saved before the index changes, otherwise
            // edits to that camera would be lost when the new camera's values are loaded.
            SaveStatePtz(_alarmInputState, _currentSelectedPtzCameraIndex);
            _currentSelectedPtzCameraIndex = ConfigUtilities.GetValue(comboBoxPtzChannel).Value;
            LoadStatePtz(_alarmInputState, _currentSelectedPtzCameraIndex);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // PTZ settings are written only here and on a channel change, so the shown camera must
            // be saved before closing. IfActOnAlarm, set inside SaveStateInputAlarms, looks only
            // at the PTZ choice of the camera that is currently shown.
            SaveStatePtz(_alarmInputState, _currentSelectedPtzCameraIndex);
            SaveStateInputAlarms(_alarmInputState);
            // Returns OK to the caller of ShowDialog. Cancel sets no result in code and relies on
            // the button's DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
