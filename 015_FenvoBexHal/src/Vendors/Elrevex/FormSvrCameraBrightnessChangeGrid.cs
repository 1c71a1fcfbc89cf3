/*
 * Lets the user set up a camera's brightness-change region and settings over a live snapshot,
 * using a 15-by-15 grid plus fields for title, schedule, recording, alarm, direction, duration and
 * sensitivity. The constructor fills the lists and the schedule list, then the Load event runs
 * LoadData. LoadData reads the stored polygons and settings from the camera state into the grid
 * and the controls. On OK the selected grid cells are turned into polygon strings, the input is
 * checked, and SaveData writes everything back into the same camera-state and driver-settings
 * objects, which are changed in place.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Drawing;
using FenvoBex.Hal.Vendors.Elrevex;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Summary description for FormSvrCameraBrightnessChangeGrid.
    /// </summary>
    public partial class FormSvrCameraBrightnessChangeGrid : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed with _motionScope to UpdatePolygons on OK; it matches the 15 columns set on the
        /// grid in the designer.
        /// </summary>
        const int ColumnsPerRow = 15;
        /// <summary>
        /// Byte form of the grid selection, read back from the grid in LoadData; it stays null if
        /// LoadData returns early because no polygons are stored.
        /// </summary>
        protected byte[] _motionScope;
        protected int _col = 15;
        protected int _row = 15;
        protected int _camera;

        /// <summary>
        /// Filled by buttonOk_Click just before SaveData runs, so SaveData always writes the latest
        /// selection.
        /// </summary>
        private List<string> _polygonPoints = new List<string>();
        private SvrStateDevice _deviceState;
        private CameraData _cameraData;
        /// <summary>
        /// Loaded lazily in LoadData; SaveData needs it to be set, so it relies on the Load event
        /// having run first.
        /// </summary>
        private SvrCameraDriverSettings cameraDriverSettings;
        #region WindowsFormsCode

        public FormSvrCameraBrightnessChangeGrid(CameraData cameraData)
        {
            _deviceState = cameraData.SvrStateDevice;
            _cameraData = cameraData;
            InitializeComponent();

            _motionGrid.CameraState = _cameraData.SvrStateCamera;

            PopulateComboboxes();

            // When the device has no schedules, default ones are created and stored back into the
            // device settings, so later callers see them as well.
            if (_deviceState.DeviceDriverSettings.SchedulesStates != null && _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
            {
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }
            else
            {
                List<SchedulesState> ss = new List<SchedulesState>();
                ss = _deviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(ss);
                _deviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = new SchedulesState[2];
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = ss.ToArray();
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }

            LocalizeControls();
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two schedules share an Id.
        /// </summary>
        public void PopulateSchedules(SchedulesState[] SchedulesState)
        {
            Dictionary<int, string> schedules = new Dictionary<int, string>();

            foreach (SchedulesState sSch in SchedulesState)
            {
                schedules.Add(sSch.Id, sSch.Title);
            }
            ComboboxesSchedulesSetDisplayAndValueMembers(schedules, comboBoxSchedule);
        }

        private void ComboboxesSchedulesSetDisplayAndValueMembers(Dictionary<int, string> schedules, System.Windows.Forms.ComboBox comboBox)
        {
            // Precedence for the selected schedule: 1 by default, then the stored ScheduleId, then
            // any value already chosen in this combo box.
            int id = 1;
            SvrStateCamera cameraState = _cameraData.SvrStateCamera;
            if (cameraState.CameraEvent != null && cameraState.CameraEvent.BrightnessRoi != null)
            {
                //ScheduleId is Initialized to "1" in Checkboxstates of the configuration and this field is a required field in XML.
                id = Convert.ToInt32(cameraState.CameraEvent.BrightnessRoi.ScheduleId);
            }
            //This validation is to check whether the previously entered value is retained (while moving back with 'Previous' button)
            if (comboBox.SelectedValue != null)
            {
                // Read before the DataSource is reset below, because resetting clears the current
                // selection.
                id = (int)comboBox.SelectedValue;
            }
            // Items.Clear cannot be used while a DataSource is bound, so the binding is removed
            // first.
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            // Each item is a key-value pair: the title is shown and the schedule Id is the value,
            // so SelectedValue gives the Id that SaveData stores.
            comboBox.DataSource = new System.Windows.Forms.BindingSource(schedules, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedValue = id;
        }

        public byte[] MotionScope //for coordinatorCore
        {
            get { return _motionScope; }
        }

        private void LocalizeControls()
        {
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            labelMessage.Text = CoordinatorText.GetText(TextId.CommonLabelMotionGridDeselect);
            labelMotionSensitivity.Text = CoordinatorText.GetText(TextId.CommonLabelMotionSensitivity);
            labelTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            labelSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            labelRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraBlindGridConfigurationRecording);
            labelAlarm.Text = CoordinatorText.GetText(TextId.CommonLabelAlarm);
            labelDirection.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraBrightnessConfigurationDirection);
            labelDuration.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForDuration);
        }

        protected virtual void LoadData()
        {
            // Runs from the Load event, after the constructor has filled the combo boxes, so the
            // indexes set below refer to filled lists.
            SvrDriver vfb6200Driver = _deviceState.Driver;

            // snapshot
            _motionGrid.Image = vfb6200Driver.GetSnapshotForGrid(_cameraData.ChannelId, _motionGrid);

            if (_motionGrid.Image == null)
            {
                // A placeholder image lets the grid still be used for selection when no snapshot
                // comes back.
                _motionGrid.Image = Resources.MotionGrid_SnapshotFailed;
            }

            if (cameraDriverSettings == null)
            {
                cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
            }

            if (cameraDriverSettings.RoiCameraBrightnessChange == null)
            {
                // Gives SaveData a Title to write into, even for a camera that had no brightness
                // settings before.
                cameraDriverSettings.RoiCameraBrightnessChange = new RoiCameraBrightnessChange();
                cameraDriverSettings.RoiCameraBrightnessChange.BrightnessChange = new BrightnessChange();
                cameraDriverSettings.RoiCameraBrightnessChange.BrightnessChange.Title = string.Empty;
            }
            
            // mask settings
            SvrStateCamera cameraState = _cameraData.SvrStateCamera;
            // Each early return leaves the controls at their first list entries and _motionScope
            // null.
            if (cameraState.CameraEvent == null)
            {
                return;
            }

            if (cameraState.CameraEvent.BrightnessRoi == null)
            {
                return;
            }

            if (cameraState.CameraEvent.BrightnessRoi.Polygons == null)
            {
                return;
            }

            List<string> polygons = new List<string>();
            int polyPoints = cameraState.CameraEvent.BrightnessRoi.Polygons.Length;
            if (cameraState.CameraEvent.BrightnessRoi.ProcessorId.GetType().Name == "Array")
            {
                int conditions = cameraState.CameraEvent.BrightnessRoi.ProcessorId.Length;
                for (var i = 0; i < conditions; i++)
                {
                    if (cameraState.CameraEvent.BrightnessRoi.ProcessorId == "10066")
                    {
                        for (var j = 0; j < polyPoints; j++)
                        {
                            polygons.Add(cameraState.CameraEvent.BrightnessRoi.Polygons[j]);
                        }
                    }
                }
            }
            else
            {
                // Copies every stored polygon string, in order.
                for (var i = 0; i < polyPoints; i++)
                {
                    polygons.Add(cameraState.CameraEvent.BrightnessRoi.Polygons[i]);
                }
            }

            // The grid takes in the polygons, and its selection is then read back as bytes for use
            // on OK.
            _motionGrid.GetCoordinates(polygons);
            _motionScope = null;
            _motionScope = _motionGrid.GetMotionScope();


            textBoxTitle.Text = cameraDriverSettings.RoiCameraBrightnessChange.BrightnessChange.Title;

            // EventMode is a bool, so this gives index 0 for false and 1 for true. Since SaveData
            // stores only whether index 1 is chosen, any other index is saved as false and comes
            // back as 0.
            comboBoxRecording.SelectedIndex = Convert.ToInt32(cameraState.CameraEvent.BrightnessRoi.EventMode);
            comboBoxAlarm.SelectedIndex = Convert.ToInt32(cameraState.CameraEvent.BrightnessRoi.Alarm);
            comboBoxDirection.SelectedIndex = Convert.ToInt32(cameraState.CameraEvent.BrightnessRoi.Direction);
            // The designer sets no Minimum or Maximum, so the control keeps its default range. A
            // stored Duration outside that range makes setting Value throw
            // ArgumentOutOfRangeException.
            numericUpDownDuration.Value = Convert.ToInt32(cameraState.CameraEvent.BrightnessRoi.Duration);
            // Set through Text, so the stored Threshold is selected only if it matches one of the
            // supported sensitivity entries.
            comboBoxMotionSensitivity.Text = Convert.ToString(cameraState.CameraEvent.BrightnessRoi.Threshold);
        }

        protected virtual void PopulateComboboxes()
        {
            comboBoxMotionSensitivity.DataSource = null;
            // Setting DataSource to null first makes the list rebind when this method is called
            // again.
            comboBoxMotionSensitivity.DataSource = ConfigurationUtil.GetSupportedSensitivity();

            comboBoxRecording.DataSource = null;
            // Enum.GetNames returns names sorted by their underlying value. The combo indexes,
            // which are what gets saved, match the enum values only when those values run 0, 1, 2
            // and so on.
            comboBoxRecording.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.RecordingType));

            comboBoxAlarm.DataSource = null;
            comboBoxAlarm.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.AlarmState));

            comboBoxDirection.DataSource = null;
            comboBoxDirection.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.BrightnessChangeDirection));
        }

        protected virtual void SaveData()
        {
            // Holds the polygon strings from the grid; buttonOk_Click allows SaveData to run only
            // when this list is not empty.
            List<string> polygonPoints = _polygonPoints;
            SvrStateCamera cameraState = _cameraData.SvrStateCamera;
            int polyPoints = polygonPoints.Count;

            if (cameraState.CameraEvent == null)
            {
                cameraState.CameraEvent = new SvrStateCameraEvent();
            }

            // An existing ROI keeps its ids and values; only its polygon list is replaced.
            if (cameraState.CameraEvent.BrightnessRoi != null)
            {
                cameraState.CameraEvent.BrightnessRoi.Polygons = new string[polyPoints];
                for (var j = 0; j < polyPoints; j++)
                {
                    cameraState.CameraEvent.BrightnessRoi.Polygons[j] = polygonPoints[j];
                }
            }
            // In case of driver auto detect, all these fields will be null, just assigning some default values for these fields
            else
            {
                cameraState.CameraEvent.BrightnessRoi = new RoiSettings();
                cameraState.CameraEvent.BrightnessRoi.Polygons = new string[polyPoints];
                cameraState.CameraEvent.BrightnessRoi.ProcessorId = StringConstants.ProcessorIdForBrightness;
                cameraState.CameraEvent.BrightnessRoi.InstanceId = "0";
                cameraState.CameraEvent.BrightnessRoi.Value = StringConstants.RoiValue;
                cameraState.CameraEvent.BrightnessRoi.ServerId = "0";
                cameraState.CameraEvent.BrightnessRoi.ConditionId = StringConstants.ConditionIdBrightnessChangeRoi;
                for (var i = 0; i < polyPoints; i++)
                {
                    cameraState.CameraEvent.BrightnessRoi.Polygons[i] = polygonPoints[i];
                }
            }
            // An empty title never overwrites the stored one. IsValidData already rejects blank
            // titles before SaveData can run.
            if (!string.IsNullOrEmpty(textBoxTitle.Text))
            {
                cameraDriverSettings.RoiCameraBrightnessChange.BrightnessChange.Title = textBoxTitle.Text;
            }
           
            RoiSettings BrightnessRoi = cameraState.CameraEvent.BrightnessRoi;
            // Everything but EventMode (whether Event, index 1, is chosen) is stored as strings, and
            // LoadData converts them back with Convert.ToInt32.
            BrightnessRoi.ScheduleId = Convert.ToString(comboBoxSchedule.SelectedValue);
            BrightnessRoi.EventMode = comboBoxRecording.SelectedIndex == 1;
            BrightnessRoi.Alarm = Convert.ToString(comboBoxAlarm.SelectedIndex);
            BrightnessRoi.Threshold = comboBoxMotionSensitivity.Text;
            BrightnessRoi.Direction = Convert.ToString(comboBoxDirection.SelectedIndex);
            BrightnessRoi.Duration = Convert.ToString(numericUpDownDuration.Value);
        }

        //validating user input data
        public bool IsValidData()
        {
            // Clears the error marks left by an earlier OK attempt.
            errorProvider.Clear();
            int errorCount = 0;

            // Every check runs, not just the first failing one. SetError replaces the earlier
            // message for the same control, so for the title the last failing check is the one
            // shown; for example, an empty title shows the "required" text.
            if (!DataValidation.IsValidLength(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, "Maximum 32 characters allowed.");
                errorCount++;
            }

            if (!DataValidation.IsValidAlphaNumericOrWhitespace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
                errorCount++;
            }

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errorCount++;
            }

            if (comboBoxSchedule.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxSchedule, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            // With a plain string array as DataSource and no ValueMember, SelectedValue is the
            // selected item itself, so it is null only when nothing is selected.
            if (comboBoxRecording.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxRecording, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxAlarm.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxAlarm, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxDirection.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxDirection, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }           

            if (comboBoxMotionSensitivity.SelectedValue == null)
            {
                errorCount++;
                errorProvider.SetError(comboBoxMotionSensitivity, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            return (errorCount == 0);
        }
        #endregion

        #region control_handlers
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Turns the current grid cell selection into polygon strings, 15 columns per row.
            _polygonPoints = _motionGrid.UpdatePolygons(_motionScope, ColumnsPerRow);
            if (_polygonPoints.Count == 0)
            {
                // Clicking the button sets DialogResult.OK through the designer; resetting it to
                // None keeps the dialog open so the user can fix the input.
                this.DialogResult = DialogResult.None;
                MessageBox.Show("Please select the Region Of interst in Motion Grid", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (IsValidData())
            {
                SaveData();
                // The caller can read the saved ROI from the camera state and the selection from
                // MotionScope.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button already carries DialogResult.Cancel, so the caller sees Cancel and none
            // of the shared state is changed.
            this.Close();
        }

        private void FormSvrCameraBrightnessChangeGrid_Load(object sender, EventArgs e)
        {
            // Loading here rather than in the constructor means the snapshot is requested only
            // when the dialog is actually shown; subclasses can override LoadData.
            LoadData();
        }
        #endregion

    }
}
