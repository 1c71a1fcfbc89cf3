/*
 * Lets the user edit the device's RS-232 settings in `_deviceState.System` and, per camera, the
 * RS-485 (PTZ) settings in `_deviceState.Cameras`. When the form loads, it localizes the labels,
 * binds every combo box to a code-to-text dictionary and copies the state into the controls. Only
 * one camera's RS-485 values are shown at a time. Switching cameras writes the shown values back
 * to that camera before loading the next one. OK writes everything and closes with
 * `DialogResult.OK`, while Cancel adds no further writes; values already written on a camera
 * switch stay in the state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Serial port settings dialog of the Netra system pages: the RS-232 port of the device and,
    /// where the model has it, the RS-485 (PTZ) port of each camera. The callers give the baud
    /// rate lists of the model (device code to text); OK writes the values to the device state.
    /// </summary>
    public partial class HikvisionNetraDeviceSerialPorts : Form
    {
        /// <summary>
        /// State object edited in place: camera switches and OK write straight into it, so the
        /// caller sees changes without a copy step.
        /// </summary>
        private readonly HikvisionStateDevice _deviceState;
        private readonly ConfigMode _mode;
        /// <summary>
        /// Index into `_deviceState.Cameras` whose RS-485 values the controls currently show. It
        /// starts at 0 and is changed only by the camera combo box.
        /// </summary>
        private int _currentCamera;

        public HikvisionNetraDeviceSerialPorts(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            _deviceState = deviceState;
            _mode = mode;
            // Both start empty, so a caller that never assigns them gets empty baud rate lists.
            // They are read only in `InitControls` during `Load`, so callers must set them before
            // the form is shown.
            SetRS232BaudRate = new Dictionary<int, string>();
            SetRS485BaudRate = new Dictionary<int, string>();
            InitializeComponent();
        }

        /// <summary>
        /// Whether the RS-485 settings can be edited.
        /// </summary>
        public bool EnableRS485 { get; set; }

        public Dictionary<int, string> SetRS232BaudRate { get; set; }

        public Dictionary<int, string> SetRS485BaudRate { get; set; }

        /// <summary>
        /// Keys each text by its position, e.g. `Values("None", "Odd", "Even")` gives 0→None,
        /// 1→Odd, 2→Even. The value read back from the combo box is therefore the list index.
        /// </summary>
        private static Dictionary<int, string> Values(params string[] texts)
        {
            var values = new Dictionary<int, string>();
            for (int i = 0; i < texts.Length; i++)
                values.Add(i, texts[i]);
            return values;
        }

        /// <summary>
        /// Runs in `Load`, after the constructor, so the baud rate dictionaries and `EnableRS485`
        /// set by the caller are used. Camera entries are keyed by 0-based index but shown 1-based:
        /// with 3 cameras, keys 0..2 show as camera 1..3, matching `_currentCamera`.
        /// </summary>
        private void InitControls()
        {
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232BaudRate, SetRS232BaudRate);
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232DataBits, Values("5", "6", "7", "8"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232StopBits, Values("1", "2"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232Parity, Values("None", "Odd", "Even"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232FlowControl, Values("None", "Software", "Hardware"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs232Mode, Values("Narrow band", "Console", "Transparent channel"));

            var cameras = new Dictionary<int, string>();
            for (int i = 0; i < _deviceState.Cameras.Count; i++)
                cameras.Add(i, string.Format("{0} {1}", CoordinatorText.GetText(TextId.CommonLabelCamera), i + 1));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485Camera, cameras);
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485BaudRate, SetRS485BaudRate);
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485DataBits, Values("5", "6", "7", "8"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485StopBits, Values("1", "2"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485Parity, Values("None", "Odd", "Even"));
            ConfigUtilities.BindComboBoxWithValues(comboBoxRs485FlowControl, Values("None", "Software", "Hardware"));
            // The RS-485 group stays disabled when the caller did not enable it or the device has
            // no cameras to choose from.
            groupBoxRs485.Enabled = EnableRS485 && cameras.Count > 0;
        }

        private void LocalizeControls()
        {
            // The OK button keeps its designer text; only Cancel is localized here.
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemFormSerialPortSetting);
            groupBoxRs232.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxRs232);
            labelRs232BaudRate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232BaudRate);
            labelRs232DataBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232DataBits);
            labelRs232StopBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232StopBits);
            labelRs232Parity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232Parity);
            labelRs232FlowControl.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232FlowControl);
            labelRs232Mode.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs232Mode);
            groupBoxRs485.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemGroupBoxRs485);
            labelRs485Camera.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485Camera);
            labelRs485BaudRate.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485BaudRate);
            labelRs485DataBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485DataBits);
            labelRs485StopBits.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485StopBits);
            labelRs485Parity.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485Parity);
            labelRs485FlowControl.Text = CoordinatorText.GetText(TextId.HikvisionDeviceSystemLabelRs485FlowControl);
            labelRs485Address.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelPtzAddress);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        private void LoadStateRs485()
        {
            // With zero cameras, or an index past the list, nothing is loaded and the RS-485
            // controls keep their unset state.
            if (_currentCamera >= _deviceState.Cameras.Count)
                return;

            HikvisionStateCamera camera = _deviceState.Cameras[_currentCamera];
            ConfigUtilities.SetValue(comboBoxRs485BaudRate, camera.PtzBaudRate);
            ConfigUtilities.SetValue(comboBoxRs485DataBits, camera.PtzDataBits);
            ConfigUtilities.SetValue(comboBoxRs485StopBits, camera.PtzStopBits);
            ConfigUtilities.SetValue(comboBoxRs485Parity, camera.PtzParity);
            ConfigUtilities.SetValue(comboBoxRs485FlowControl, camera.PtzFlowControl);
            ConfigUtilities.SetValue(numericUpDownRs485Address, camera.PtzDecoderAddress);
        }

        private void SaveStateRs485()
        {
            // When RS-485 is not enabled, camera values are loaded for display but never written
            // back.
            if (!EnableRS485 || _currentCamera >= _deviceState.Cameras.Count)
                return;

            HikvisionStateCamera camera = _deviceState.Cameras[_currentCamera];
            // The `??` keeps the stored value when a combo box has no selection, e.g. a stored
            // code missing from the baud rate list.
            camera.PtzBaudRate = ConfigUtilities.GetValue(comboBoxRs485BaudRate) ?? camera.PtzBaudRate;
            camera.PtzDataBits = ConfigUtilities.GetValue(comboBoxRs485DataBits) ?? camera.PtzDataBits;
            camera.PtzStopBits = ConfigUtilities.GetValue(comboBoxRs485StopBits) ?? camera.PtzStopBits;
            camera.PtzParity = ConfigUtilities.GetValue(comboBoxRs485Parity) ?? camera.PtzParity;
            camera.PtzFlowControl = ConfigUtilities.GetValue(comboBoxRs485FlowControl) ?? camera.PtzFlowControl;
            // There is no fallback here: the address is always taken from the numeric control,
            // which the designer limits to 0–255.
            camera.PtzDecoderAddress = ConfigUtilities.GetValue(numericUpDownRs485Address);
        }

        private void LoadState()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            ConfigUtilities.SetValue(comboBoxRs232BaudRate, system.BaudRate);
            ConfigUtilities.SetValue(comboBoxRs232DataBits, system.DataBits);
            ConfigUtilities.SetValue(comboBoxRs232StopBits, system.StopBits);
            ConfigUtilities.SetValue(comboBoxRs232Parity, system.Parity);
            ConfigUtilities.SetValue(comboBoxRs232FlowControl, system.FlowControl);
            ConfigUtilities.SetValue(comboBoxRs232Mode, system.WorkMode);
            LoadStateRs485();
        }

        private void SaveState()
        {
            HikvisionStateDeviceSystem system = _deviceState.System;
            system.BaudRate = ConfigUtilities.GetValue(comboBoxRs232BaudRate) ?? system.BaudRate;
            system.DataBits = ConfigUtilities.GetValue(comboBoxRs232DataBits) ?? system.DataBits;
            system.StopBits = ConfigUtilities.GetValue(comboBoxRs232StopBits) ?? system.StopBits;
            system.Parity = ConfigUtilities.GetValue(comboBoxRs232Parity) ?? system.Parity;
            system.FlowControl = ConfigUtilities.GetValue(comboBoxRs232FlowControl) ?? system.FlowControl;
            system.WorkMode = ConfigUtilities.GetValue(comboBoxRs232Mode) ?? system.WorkMode;
            SaveStateRs485();
        }

        private void HikvisionNetraDeviceSerialPorts_Load(object sender, EventArgs e)
        {
            // `InitControls` must bind the lists before `LoadState`, because `SetValue` can only
            // select among items already bound.
            LocalizeControls();
            InitControls();
            LoadState();
        }

        private void comboBoxRs485Camera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Saving before changing `_currentCamera` sends the edits to the camera that was
            // shown; swapping the two lines would write them to the newly chosen camera.
            SaveStateRs485();
            _currentCamera = ConfigUtilities.GetValue(comboBoxRs485Camera).Value;
            LoadStateRs485();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Writes both ports before setting `DialogResult`; `Close` then ends a modal dialog
            // with OK as its result.
            SaveState();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
