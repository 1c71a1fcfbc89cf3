/*
 * Edits the cameras of a Tvr20StateDevice one at a time, copying values from the shared device
 * state into the controls and back. The camera combo box drives this: its SelectedIndexChanged
 * handler first saves the controls into the camera still named by _cameraIndex, then moves
 * _cameraIndex to the new choice and fills the controls from that camera. Edits to the shown
 * camera stay only in the controls until SaveData runs, so callers save before using the state.
 * Motion settings are edited in a modal Tvr20DeviceCamerasMotionGrid instead, and its results go
 * straight into the camera when the user presses OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Camera tab of the TVR20 configuration: title, covert and audio recording, picture adjustment,
    /// PTZ protocol and address, and the motion settings (edited in Tvr20DeviceCamerasMotionGrid) of the
    /// camera chosen in the camera list. Switching cameras keeps the edits of the one left.
    /// </summary>
    public class Tvr20DeviceConfigurationCameraUi : UserControl
    {
        /// <summary>
        /// The motion grid is 16 rows of 22 bytes, flattened row by row into one 352-byte array for
        /// the motion screen, so row r starts at offset r * 22.
        /// </summary>
        private const int MotionGridRows = 16;
        private const int MotionGridColumns = 22;

        private readonly Tvr20StateDevice _deviceState;
        /// <summary>
        /// Index into _deviceState.Cameras of the camera the controls belong to, or -1 before any
        /// camera is shown. Only ShowCamera updates it, so during a selection change it still
        /// points at the camera being left, and that is what lets SaveData write the edits to the
        /// right camera.
        /// </summary>
        private int _cameraIndex = -1;

        private readonly ComboBox comboBoxCamera = new ComboBox();
        private readonly TextBox textBoxTitle = new TextBox();
        private readonly CheckBox checkBoxCovert = new CheckBox();
        private readonly CheckBox checkBoxRecordAudio = new CheckBox();
        private readonly NumericUpDown numericUpDownBrightness = new NumericUpDown();
        private readonly NumericUpDown numericUpDownContrast = new NumericUpDown();
        private readonly NumericUpDown numericUpDownSharpness = new NumericUpDown();
        private readonly ComboBox comboBoxPtzProtocol = new ComboBox();
        private readonly NumericUpDown numericUpDownPtzAddress = new NumericUpDown();
        private readonly Label labelMotionTriggerValue = new Label();
        private readonly Button buttonMotionArea = new Button();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public Tvr20DeviceConfigurationCameraUi(Tvr20StateDevice deviceState)
        {
            _deviceState = deviceState;

            // The list holds one localized label per camera, formatted with the one-based number,
            // so an item's index equals the camera's index in Cameras.
            comboBoxCamera.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < deviceState.Cameras.Count; i++)
            {
                comboBoxCamera.Items.Add(string.Format(CoordinatorText.GetText(TextId.EverfocusTvr20CameraLabelCamera), i + 1));
            }
            comboBoxCamera.SelectedIndexChanged += comboBoxCamera_SelectedIndexChanged;

            textBoxTitle.MaxLength = 16;
            checkBoxCovert.Text = CoordinatorText.GetText(TextId.EverfocusTvr20CameraCheckboxCovert);
            checkBoxCovert.AutoSize = true;
            checkBoxRecordAudio.Text = CoordinatorText.GetText(TextId.EverfocusTvr20CameraCheckboxRecordAudio);
            checkBoxRecordAudio.AutoSize = true;
            // Picture adjustments are limited to 0 to 255, with the minimum left at the
            // NumericUpDown default of 0.
            foreach (NumericUpDown adjustment in new[] { numericUpDownBrightness, numericUpDownContrast, numericUpDownSharpness })
            {
                adjustment.Maximum = 255;
            }
            comboBoxPtzProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are the boxed enum values, so ShowCamera can select one by assigning a
            // PtzProtocol value to SelectedItem, and SaveData can cast SelectedItem back.
            comboBoxPtzProtocol.DataSource = Enum.GetValues(typeof(Tvr20Enums.PtzProtocol));
            numericUpDownPtzAddress.Maximum = 255;
            labelMotionTriggerValue.AutoSize = true;
            buttonMotionArea.Text = CoordinatorText.GetText(TextId.EverfocusTvr20CameraButtonMotionArea);
            buttonMotionArea.AutoSize = true;
            buttonMotionArea.Click += buttonMotionArea_Click;

            // Each AddRow call adds one label and one control, filling one row of the two-column
            // table, so rows appear in call order.
            TableLayoutPanel table = new TableLayoutPanel();
            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Padding = new Padding(10);
            AddRow(table, TextId.CommonLabelCamera, comboBoxCamera);
            AddRow(table, TextId.EverfocusTvr20CameraLabelTitle, textBoxTitle);
            AddRow(table, null, checkBoxCovert);
            AddRow(table, null, checkBoxRecordAudio);
            AddRow(table, TextId.EverfocusTvr20CameraLabelBrightness, numericUpDownBrightness);
            AddRow(table, TextId.EverfocusTvr20CameraLabelContrast, numericUpDownContrast);
            AddRow(table, TextId.EverfocusTvr20CameraLabelSharpness, numericUpDownSharpness);
            AddRow(table, TextId.EverfocusTvr20CameraLabelPtzProtocol, comboBoxPtzProtocol);
            AddRow(table, TextId.EverfocusTvr20CameraLabelPtzAddress, numericUpDownPtzAddress);
            AddRow(table, TextId.EverfocusTvr20CameraLabelMotionTrigger, labelMotionTriggerValue);
            AddRow(table, null, buttonMotionArea);
            Controls.Add(table);
            Size = new System.Drawing.Size(420, 380);
        }

        /// <summary>
        /// A null label still adds an empty Label, which keeps the control in the second column.
        /// Checkboxes, buttons and labels keep their auto size, and every other control gets a
        /// common width of 180.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, TextId? label, Control control)
        {
            Label labelControl = new Label();
            labelControl.AutoSize = true;
            labelControl.Anchor = AnchorStyles.Left;
            if (label != null)
            {
                labelControl.Text = CoordinatorText.GetText(label.Value);
            }
            if (!(control is CheckBox) && !(control is Button) && !(control is Label))
            {
                control.Width = 180;
            }
            table.Controls.Add(labelControl);
            table.Controls.Add(control);
        }

        private StateDeviceCamera SelectedCamera
        {
            // The value is null while _cameraIndex is -1, and that makes ShowCamera, SaveData and
            // the motion button return without doing anything.
            get { return _cameraIndex < 0 ? null : _deviceState.Cameras[_cameraIndex]; }
        }

        /// <summary>
        /// Shows the camera with that zero-based number.
        /// </summary>
        public void LoadData(int cameraNumber)
        {
            // Assigning the index that is already selected raises no SelectedIndexChanged, so the
            // camera is redrawn directly and any unsaved edits in the controls are replaced. Any
            // other index raises the event, which saves the previous camera first. An index
            // outside the item range makes the ComboBox throw ArgumentOutOfRangeException.
            if (comboBoxCamera.SelectedIndex == cameraNumber)
            {
                ShowCamera();
                return;
            }
            comboBoxCamera.SelectedIndex = cameraNumber;
        }

        private void comboBoxCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Order matters here: SaveData runs while _cameraIndex still names the camera being
            // left. With the calls swapped, the old controls would be written into the new camera.
            SaveData();
            ShowCamera();
        }

        private void ShowCamera()
        {
            // When the selection is -1 (no item), there is nothing to show, and the controls keep
            // their last values.
            _cameraIndex = comboBoxCamera.SelectedIndex;
            StateDeviceCamera camera = SelectedCamera;
            if (camera == null)
            {
                return;
            }

            ConfigUtilities.SetValue(textBoxTitle, camera.Title);
            ConfigUtilities.SetValue(checkBoxCovert, camera.Covert);
            ConfigUtilities.SetValue(checkBoxRecordAudio, camera.RecordAudio);
            ConfigUtilities.SetValue(numericUpDownBrightness, camera.Brightness);
            ConfigUtilities.SetValue(numericUpDownContrast, camera.Contrast);
            ConfigUtilities.SetValue(numericUpDownSharpness, camera.Sharpness);
            ConfigUtilities.SetValue(numericUpDownPtzAddress, camera.PtzId);
            if (camera.PtzProtocol != null)
            {
                comboBoxPtzProtocol.SelectedItem = camera.PtzProtocol.Value;
            }
            // The trigger is only displayed here; it changes through the motion screen.
            labelMotionTriggerValue.Text = camera.MotionTrigger.ToString();
        }

        /// <summary>
        /// Writes the shown values into the camera shown.
        /// </summary>
        public void SaveData()
        {
            // Nothing is written until a camera has been shown, so the first selection change
            // saves nothing.
            StateDeviceCamera camera = SelectedCamera;
            if (camera == null)
            {
                return;
            }

            camera.Title = ConfigUtilities.GetValue(textBoxTitle);
            camera.Covert = ConfigUtilities.GetValue(checkBoxCovert);
            camera.RecordAudio = ConfigUtilities.GetValue(checkBoxRecordAudio);
            camera.Brightness = ConfigUtilities.GetValue(numericUpDownBrightness);
            camera.Contrast = ConfigUtilities.GetValue(numericUpDownContrast);
            camera.Sharpness = ConfigUtilities.GetValue(numericUpDownSharpness);
            camera.PtzId = ConfigUtilities.GetValue(numericUpDownPtzAddress);
            if (comboBoxPtzProtocol.SelectedItem != null)
            {
                camera.PtzProtocol = (Tvr20Enums.PtzProtocol)comboBoxPtzProtocol.SelectedItem;
            }
        }

        /// <summary>
        /// A camera needs a title.
        /// </summary>
        public bool IsValid()
        {
            // Earlier error marks are cleared first, so a corrected title loses its mark. Only the
            // title in the box is checked, which means only the camera shown; a title made only of
            // spaces also fails.
            errorProvider.Clear();
            if (string.IsNullOrEmpty(textBoxTitle.Text.Trim()))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageBlankNotAllowed));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the motion screen on the camera's grid, trigger, sensitivity and target size (with a
        /// snapshot of the camera behind the grid) and keeps what it returns on OK.
        /// </summary>
        private void buttonMotionArea_Click(object sender, EventArgs e)
        {
            StateDeviceCamera camera = SelectedCamera;
            if (camera == null)
            {
                return;
            }

            // Example: row index 2 is copied to offsets 44 to 65. Rows that are missing stay all
            // zero, rows shorter than 22 bytes leave their tail zero, and longer rows are cut off
            // at 22 bytes.
            byte[] scope = new byte[MotionGridRows * MotionGridColumns];
            byte[][] rows = GridRows(camera);
            for (int row = 0; row < MotionGridRows; row++)
            {
                if (rows[row] != null)
                {
                    Array.Copy(rows[row], 0, scope, row * MotionGridColumns, Math.Min(rows[row].Length, MotionGridColumns));
                }
            }

            // The motion screen and the snapshot both take the one-based camera number, which is
            // why _cameraIndex + 1 is passed.
            using (Tvr20DeviceCamerasMotionGrid motionGrid = new Tvr20DeviceCamerasMotionGrid(scope, camera.MotionTrigger, camera.MotionSensitivity, _cameraIndex + 1, camera.TargetSize))
            {
                motionGrid.GetSnapshot(_deviceState, _cameraIndex + 1);
                motionGrid.LoadData();
                // On any result other than OK, the camera is left untouched. On OK, the dialog's
                // SaveData runs before its properties are read.
                if (motionGrid.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                motionGrid.SaveData();

                camera.MotionTrigger = motionGrid.MotionTrigger;
                camera.MotionSensitivity = motionGrid.MotionSensitivity;
                camera.TargetSize = motionGrid.TargetSize;
                SetGridRows(camera, motionGrid.MotionScope);
            }
            labelMotionTriggerValue.Text = camera.MotionTrigger.ToString();
        }

        private static byte[][] GridRows(StateDeviceCamera camera)
        {
            // Element 0 is GridRow1, so the array index is the row number minus one. This matches
            // the offsets used in buttonMotionArea_Click.
            return new[] { camera.GridRow1, camera.GridRow2, camera.GridRow3, camera.GridRow4, camera.GridRow5, camera.GridRow6,
                camera.GridRow7, camera.GridRow8, camera.GridRow9, camera.GridRow10, camera.GridRow11, camera.GridRow12,
                camera.GridRow13, camera.GridRow14, camera.GridRow15, camera.GridRow16 };
        }

        /// <summary>
        /// Splits the grid into the sixteen rows and writes GridAsString to match them (the grid
        /// string is what the state compares).
        /// </summary>
        private void SetGridRows(StateDeviceCamera camera, byte[] scope)
        {
            byte[][] rows = new byte[MotionGridRows][];
            MotionDeserializedFromXml.MotionForCamera motion = new MotionDeserializedFromXml.MotionForCamera();
            // The string starts from the camera's current grid string. When the camera has none,
            // it starts from sixteen "0x00000000" groups joined by colons, one group per row, and
            // each row call below updates it.
            motion.GridAsString = camera.GridAsString ?? string.Join(":", Enumerable.Repeat("0x00000000", MotionGridRows));
            for (int row = 0; row < MotionGridRows; row++)
            {
                // Each row gets its own new 22-byte array copied out of scope, so the camera never
                // shares a buffer with the dialog's array. A scope shorter than 352 bytes makes
                // Array.Copy throw.
                rows[row] = new byte[MotionGridColumns];
                Array.Copy(scope, row * MotionGridColumns, rows[row], 0, MotionGridColumns);
                // The row number passed here is one-based, unlike the array index.
                _deviceState.MapByteArrayForRowToStringAndSet(rows[row], row + 1, motion);
            }

            camera.GridRow1 = rows[0]; camera.GridRow2 = rows[1]; camera.GridRow3 = rows[2]; camera.GridRow4 = rows[3];
            camera.GridRow5 = rows[4]; camera.GridRow6 = rows[5]; camera.GridRow7 = rows[6]; camera.GridRow8 = rows[7];
            camera.GridRow9 = rows[8]; camera.GridRow10 = rows[9]; camera.GridRow11 = rows[10]; camera.GridRow12 = rows[11];
            camera.GridRow13 = rows[12]; camera.GridRow14 = rows[13]; camera.GridRow15 = rows[14]; camera.GridRow16 = rows[15];
            // The string is written last, after the sixteen rows, so it matches the rows just set.
            camera.GridAsString = motion.GridAsString;
        }
    }
}
