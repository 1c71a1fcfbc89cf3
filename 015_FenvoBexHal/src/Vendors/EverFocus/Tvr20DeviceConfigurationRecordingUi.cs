/*
 * Edits the recording settings of one camera at a time from a Tvr20StateDevice, switching cameras
 * the same way as the camera tab. The camera combo box's handler saves the controls into the
 * camera in _cameraIndex, then moves to the new camera and fills the controls from it. The
 * secondary-stream controls are enabled only while dual stream is checked, and that state is
 * applied again after each load and on every checkbox change. SaveData writes the controls back
 * and then lets the device state align the camera's alarm frame rates, while IsValid compares the
 * primary and secondary frame rates shown.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Recording tab of the TVR20 configuration: record mode, resolution, quality and frame rates of
    /// the camera chosen in the camera list, on the primary and (with dual stream) the secondary
    /// stream, and the recorder-wide recording schedule (RecordingScheduleForm). Switching cameras keeps
    /// the edits of the one left.
    /// </summary>
    public class Tvr20DeviceConfigurationRecordingUi : UserControl
    {
        /// <summary>
        /// This is the upper limit for all six frame-rate boxes, primary and secondary; their
        /// minimum is the NumericUpDown default of 0.
        /// </summary>
        private const int MaximumFramerate = 30;

        private readonly Tvr20StateDevice _deviceState;
        /// <summary>
        /// The value is -1 until a camera is shown, and only ShowCamera updates it. This is why
        /// SaveData, when called in the selection handler, still writes to the camera being left.
        /// </summary>
        private int _cameraIndex = -1;

        private readonly ComboBox comboBoxCamera = new ComboBox();
        private readonly ComboBox comboBoxRecordMode = new ComboBox();
        private readonly ComboBox comboBoxResolution = new ComboBox();
        private readonly ComboBox comboBoxImageQuality = new ComboBox();
        private readonly NumericUpDown numericUpDownFramerate = new NumericUpDown();
        private readonly NumericUpDown numericUpDownFramerateForAlarm = new NumericUpDown();
        private readonly NumericUpDown numericUpDownFramerateForEvent = new NumericUpDown();
        private readonly CheckBox checkBoxDualStream = new CheckBox();
        private readonly ComboBox comboBoxResolutionOnSecondaryStream = new ComboBox();
        private readonly ComboBox comboBoxImageQualityOnSecondaryStream = new ComboBox();
        private readonly NumericUpDown numericUpDownFramerateOnSecondaryStream = new NumericUpDown();
        private readonly NumericUpDown numericUpDownFramerateForAlarmOnSecondaryStream = new NumericUpDown();
        private readonly NumericUpDown numericUpDownFramerateForEventOnSecondaryStream = new NumericUpDown();
        private readonly Button buttonSchedule = new Button();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public Tvr20DeviceConfigurationRecordingUi(Tvr20StateDevice deviceState)
        {
            _deviceState = deviceState;

            comboBoxCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            // The list holds one label per camera, numbered from one, so an item's index is the
            // camera's index in Cameras.
            for (int i = 0; i < deviceState.Cameras.Count; i++)
            {
                comboBoxCamera.Items.Add(string.Format(CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelCamera), i + 1));
            }
            comboBoxCamera.SelectedIndexChanged += comboBoxCamera_SelectedIndexChanged;

            // The secondary-stream lists get the same enum values as the primary ones, so the same
            // choices are offered on both streams.
            SetEnumItems(comboBoxRecordMode, typeof(Tvr20Enums.RecordMode));
            SetEnumItems(comboBoxResolution, typeof(Tvr20Enums.Resolution));
            SetEnumItems(comboBoxImageQuality, typeof(Tvr20Enums.ImageQuality));
            SetEnumItems(comboBoxResolutionOnSecondaryStream, typeof(Tvr20Enums.Resolution));
            SetEnumItems(comboBoxImageQualityOnSecondaryStream, typeof(Tvr20Enums.ImageQuality));
            foreach (NumericUpDown framerate in new[] { numericUpDownFramerate, numericUpDownFramerateForAlarm, numericUpDownFramerateForEvent,
                numericUpDownFramerateOnSecondaryStream, numericUpDownFramerateForAlarmOnSecondaryStream, numericUpDownFramerateForEventOnSecondaryStream })
            {
                framerate.Maximum = MaximumFramerate;
            }
            checkBoxDualStream.Text = CoordinatorText.GetText(TextId.EverfocusTvr20CameraCheckboxDualStream);
            checkBoxDualStream.AutoSize = true;
            checkBoxDualStream.CheckedChanged += checkBoxDualStream_CheckedChanged;
            buttonSchedule.Text = CoordinatorText.GetText(TextId.EverfocusTvr20CameraButtonSchedule);
            buttonSchedule.AutoSize = true;
            buttonSchedule.Click += buttonSchedule_Click;

            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Padding = new Padding(10);
            // Rows are added in display order, label then control. The checkbox and button rows
            // get an empty label, which keeps the control in the second column.
            AddRow(table, CoordinatorText.GetText(TextId.CommonLabelCamera), comboBoxCamera);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelRecordMode), comboBoxRecordMode);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelResolution), comboBoxResolution);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelImageQuality), comboBoxImageQuality);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelFramerate), numericUpDownFramerate);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20RecordingLabelAlarmFramerate), numericUpDownFramerateForAlarm);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelFramerateForEvent), numericUpDownFramerateForEvent);
            AddRow(table, string.Empty, checkBoxDualStream);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelResolution), comboBoxResolutionOnSecondaryStream);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelImageQuality), comboBoxImageQualityOnSecondaryStream);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelFramerate), numericUpDownFramerateOnSecondaryStream);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20RecordingLabelAlarmFramerate), numericUpDownFramerateForAlarmOnSecondaryStream);
            AddRow(table, CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelFramerateForEvent), numericUpDownFramerateForEventOnSecondaryStream);
            AddRow(table, string.Empty, buttonSchedule);
            Controls.Add(table);
            Size = new System.Drawing.Size(420, 460);
        }

        /// <summary>
        /// The items are boxed enum values, so selecting one works only with a value of the same
        /// enum type. ComboBox finds SelectedItem by Equals, and a boxed int never equals a boxed
        /// enum.
        /// </summary>
        private static void SetEnumItems(ComboBox comboBox, Type enumType)
        {
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object value in Enum.GetValues(enumType))
            {
                comboBox.Items.Add(value);
            }
        }

        private static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            Label labelControl = new Label();
            labelControl.Text = label;
            labelControl.AutoSize = true;
            labelControl.Anchor = AnchorStyles.Left;
            // Checkboxes and buttons keep their auto size, and every other control gets a width of
            // 180.
            if (!(control is CheckBox) && !(control is Button))
            {
                control.Width = 180;
            }
            table.Controls.Add(labelControl);
            table.Controls.Add(control);
        }

        private StateDeviceCamera SelectedCamera
        {
            get { return _cameraIndex < 0 ? null : _deviceState.Cameras[_cameraIndex]; }
        }

        /// <summary>
        /// Shows the camera with that zero-based number.
        /// </summary>
        public void LoadData(int cameraNumber)
        {
            // Assigning the index that is already selected raises no SelectedIndexChanged, so the
            // camera is redrawn directly. Any other index raises the event, which saves the
            // previous camera first. An index outside the item range makes the ComboBox throw
            // ArgumentOutOfRangeException.
            if (comboBoxCamera.SelectedIndex == cameraNumber)
            {
                ShowCamera();
                return;
            }
            comboBoxCamera.SelectedIndex = cameraNumber;
        }

        /// <summary>
        /// In the configuration of a single camera only that camera's settings can change; the
        /// schedule belongs to the whole recorder.
        /// </summary>
        public void DisableNonCameraSpecificSettings()
        {
            // Only the camera list and the schedule button are locked. LoadData can still pick the
            // camera from code, because a disabled ComboBox still accepts SelectedIndex.
            buttonSchedule.Enabled = false;
            comboBoxCamera.Enabled = false;
        }

        private void comboBoxCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveData must run first, while _cameraIndex still names the camera being left. With
            // the calls swapped, the old controls would be written into the new camera.
            SaveData();
            ShowCamera();
        }

        private static void SelectItem(ComboBox comboBox, object value)
        {
            // A null value leaves the combo box on whatever it already shows.
            if (value != null)
            {
                comboBox.SelectedItem = value;
            }
        }

        private void ShowCamera()
        {
            _cameraIndex = comboBoxCamera.SelectedIndex;
            StateDeviceCamera camera = SelectedCamera;
            if (camera == null)
            {
                return;
            }

            SelectItem(comboBoxRecordMode, camera.RecordMode);
            // The camera keeps Resolution as an int, so the value is cast to the enum before
            // boxing to match the combo items, and a null value stays null.
            SelectItem(comboBoxResolution, camera.Resolution == null ? null : (object)(Tvr20Enums.Resolution)camera.Resolution.Value);
            SelectItem(comboBoxImageQuality, camera.ImageQuality);
            ConfigUtilities.SetValue(numericUpDownFramerate, camera.Framerate);
            ConfigUtilities.SetValue(numericUpDownFramerateForAlarm, camera.FramerateForAlarm);
            ConfigUtilities.SetValue(numericUpDownFramerateForEvent, camera.FramerateForEvent);
            ConfigUtilities.SetValue(checkBoxDualStream, camera.DualStream);
            SelectItem(comboBoxResolutionOnSecondaryStream, camera.ResolutionOnSecondaryStream == null ? null : (object)(Tvr20Enums.Resolution)camera.ResolutionOnSecondaryStream.Value);
            SelectItem(comboBoxImageQualityOnSecondaryStream, camera.ImageQualityOnSecondaryStream);
            ConfigUtilities.SetValue(numericUpDownFramerateOnSecondaryStream, camera.FramerateOnSecondaryStream);
            ConfigUtilities.SetValue(numericUpDownFramerateForAlarmOnSecondaryStream, camera.FramerateForAlarmOnSecondaryStream);
            ConfigUtilities.SetValue(numericUpDownFramerateForEventOnSecondaryStream, camera.FramerateForEventOnSecondaryStream);
            // This is called explicitly because setting the checkbox to the value it already has
            // raises no CheckedChanged. Without the call, the secondary controls would keep the
            // enabled state of the previous camera.
            SetSecondaryStreamState();
        }

        private void SetSecondaryStreamState()
        {
            bool dualStream = checkBoxDualStream.Checked;
            comboBoxResolutionOnSecondaryStream.Enabled = dualStream;
            comboBoxImageQualityOnSecondaryStream.Enabled = dualStream;
            numericUpDownFramerateOnSecondaryStream.Enabled = dualStream;
            numericUpDownFramerateForAlarmOnSecondaryStream.Enabled = dualStream;
            numericUpDownFramerateForEventOnSecondaryStream.Enabled = dualStream;
        }

        private void checkBoxDualStream_CheckedChanged(object sender, EventArgs e)
        {
            SetSecondaryStreamState();
        }

        /// <summary>
        /// Writes the shown values into the camera shown; its alarm takes the camera's alarm frame
        /// rates.
        /// </summary>
        public void SaveData()
        {
            StateDeviceCamera camera = SelectedCamera;
            if (camera == null)
            {
                return;
            }

            if (comboBoxRecordMode.SelectedItem != null)
                camera.RecordMode = (Tvr20Enums.RecordMode)comboBoxRecordMode.SelectedItem;
            if (comboBoxResolution.SelectedItem != null)
                camera.Resolution = (int)(Tvr20Enums.Resolution)comboBoxResolution.SelectedItem;
            if (comboBoxImageQuality.SelectedItem != null)
                camera.ImageQuality = (Tvr20Enums.ImageQuality)comboBoxImageQuality.SelectedItem;
            camera.Framerate = ConfigUtilities.GetValue(numericUpDownFramerate);
            camera.FramerateForAlarm = ConfigUtilities.GetValue(numericUpDownFramerateForAlarm);
            camera.FramerateForEvent = ConfigUtilities.GetValue(numericUpDownFramerateForEvent);
            camera.DualStream = ConfigUtilities.GetValue(checkBoxDualStream);
            if (comboBoxResolutionOnSecondaryStream.SelectedItem != null)
                camera.ResolutionOnSecondaryStream = (int)(Tvr20Enums.Resolution)comboBoxResolutionOnSecondaryStream.SelectedItem;
            if (comboBoxImageQualityOnSecondaryStream.SelectedItem != null)
                camera.ImageQualityOnSecondaryStream = (Tvr20Enums.ImageQuality)comboBoxImageQualityOnSecondaryStream.SelectedItem;
            // Secondary values are written whether dual stream is on or not, because disabled
            // controls still hold the last values shown.
            camera.FramerateOnSecondaryStream = ConfigUtilities.GetValue(numericUpDownFramerateOnSecondaryStream);
            camera.FramerateForAlarmOnSecondaryStream = ConfigUtilities.GetValue(numericUpDownFramerateForAlarmOnSecondaryStream);
            camera.FramerateForEventOnSecondaryStream = ConfigUtilities.GetValue(numericUpDownFramerateForEventOnSecondaryStream);
            // This runs after all the frame rates are written, so it works on the values just
            // saved.
            _deviceState.SyncAlarmFramerate(camera);
        }

        /// <summary>
        /// The secondary stream cannot record faster than the primary one.
        /// </summary>
        public bool IsValid()
        {
            errorProvider.Clear();
            // Example: a primary rate of 15 with a secondary rate of 20 fails, while 20 and 20
            // passes. With dual stream off, the secondary rate is not checked. The check reads the
            // controls, so only the camera shown is validated.
            if (checkBoxDualStream.Checked && numericUpDownFramerateOnSecondaryStream.Value > numericUpDownFramerate.Value)
            {
                errorProvider.SetError(numericUpDownFramerateOnSecondaryStream, CoordinatorText.GetText(TextId.EverfocusTvr20ErrorMessageFramerateForSecondaryStreamInvalid));
                return false;
            }
            return true;
        }

        private void buttonSchedule_Click(object sender, EventArgs e)
        {
            // The form receives the whole device state, and its SaveData runs only on OK, so
            // Cancel leaves the schedule as it was. The using block disposes the form in either
            // case.
            using (RecordingScheduleForm scheduleForm = new RecordingScheduleForm(_deviceState))
            {
                if (scheduleForm.ShowDialog(this) == DialogResult.OK)
                {
                    scheduleForm.SaveData();
                }
            }
        }
    }
}
