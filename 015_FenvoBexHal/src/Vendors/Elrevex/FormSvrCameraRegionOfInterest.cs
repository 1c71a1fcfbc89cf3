/*
 * Shows a modal dialog for editing a camera region of interest: the user selects cells on a motion
 * grid over a camera snapshot and sets schedule, recording, alarm, sensitivity and, when made
 * visible, direction and duration. The constructor fills the drop-downs from enum names and the
 * schedule list from the recorder's time zones. The Load handler then copies the stored settings
 * into the controls and starts a one-shot timer that fetches the snapshot. On OK, the selected
 * cells become polygon strings, the fields are validated, and the values are written into the
 * object that RoiSettings returns to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class FormSvrCameraRegionOfInterest : Form
    {
        /// <summary>
        /// Columns per row passed to UpdatePolygons when selected cells are turned into polygon
        /// strings; the designer also sets the grid's Col and Row to 15.
        /// </summary>
        private const int ColumnsPerRow = 15;
        private readonly CameraData _cameraData;

        private readonly string _resolution;

        /// <summary>
        /// Holds the result of roiSettings.Clone(); LoadData reads from it, and SaveData writes
        /// into it only after OK passes both checks.
        /// </summary>
        private readonly RoiSettings _roiSettings;

        #region Properties
        public RoiSettings RoiSettings
        {
            get
            {
                return _roiSettings;
            }
        }
        /// <summary>
        /// True when at least one grid cell is selected; each read recomputes the polygons through
        /// Points.
        /// </summary>
        public bool HasRegion
        {
            get
            {
                return Points.Count > 0;
            }
        }
        /// <summary>
        /// The direction row starts hidden in the designer; showing it also makes SaveData store
        /// the direction index instead of null.
        /// </summary>
        public bool IsDirectionVisible
        {
            get
            {
                return comboBoxDirection.Visible;
            }
            set
            {
                this.labelDirection.Visible = value;
                this.comboBoxDirection.Visible = value;
            }
        }
        /// <summary>
        /// The duration row starts hidden; showing it also makes SaveData store the duration value
        /// instead of null.
        /// </summary>
        public bool IsDurationVisible
        {
            get
            {
                return numericUpDownDuration.Visible;
            }
            set
            {
                labelDuration.Visible = value;
                numericUpDownDuration.Visible = value;
            }
        }
        #endregion

        public FormSvrCameraRegionOfInterest(CameraData cameraData, string resolution, RoiSettings roiSettings)
        {
            InitializeComponent();
            LocalizeControls();
            this._cameraData = cameraData;
            motionGrid.CameraData = this._cameraData;
            _resolution = resolution;
            this._roiSettings = roiSettings.Clone();

            // Drop-downs and schedules are filled here, before the Load event, so LoadData can
            // select items by index.
            LoadDropDowns();
            LoadSchedules();
        }

        private void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraBrightnessSetup_Title);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            labelMessage.Text = CoordinatorText.GetText(TextId.CommonLabelMotionGridDeselect);
            labelMotionSensitivity.Text = CoordinatorText.GetText(TextId.ElrevexSVRDeviceConfigurationLabelSensitivity);
            labelRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraBlindGridConfigurationRecording);
            labelAlarm.Text = CoordinatorText.GetText(TextId.CommonLabelAlarm);
            labelDirection.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraBrightnessConfigurationDirection);
            labelDuration.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForDuration);

        }

        /// <summary>
        /// The timer is started before LoadData, and its tick runs later on the UI thread, so the
        /// controls and grid selection are set before the snapshot arrives.
        /// </summary>
        private void FormRegionOfInterest_Load(object sender, EventArgs e)
        {
            timerLoadImage.Start();
            LoadData();
        }

        /// <summary>
        /// Enum.GetNames orders names by underlying value, so LoadData and SaveData treat the
        /// selected index as the stored value. The sensitivity list runs from 0 to 90 in steps of
        /// 10.
        /// </summary>
        private void LoadDropDowns()
        {
            this.comboBoxRecording.DataSource = Enum.GetNames(typeof (RecordingType));
            this.comboBoxAlarm.DataSource = Enum.GetNames(typeof (AlarmState));
            comboBoxDirection.DataSource = Enum.GetNames(typeof(BrightnessChangeDirection));
            comboBoxMotionSensitivity.DataSource = new string[] {"0", "10", "20", "30", "40", "50", "60", "70","80","90"};
        }

        /// <summary>
        /// Parses a WIDTHxHEIGHT string in either case. For example, "640x480" becomes "640X480"
        /// and splits into 640 columns and 480 rows for the grid. Null or empty input leaves the
        /// grid unchanged. The string must contain an X between two integers, or the indexing or
        /// Convert call throws.
        /// </summary>
        private void SetResolutionOnGrid(string resolution)
        {
            if (String.IsNullOrEmpty(resolution)) return;
            string[] resolutions = resolution.ToUpper().Split('X');
            int columns = Convert.ToInt32(resolutions[0]);
            int rows = Convert.ToInt32(resolutions[1]);
            motionGrid.SetResolution(columns, rows);
        }

        private void LoadSchedules()
        {
            // Keys are schedule IDs, so schedules sharing a TzLongName are all listed.
            var dict = new Dictionary<string, string>();
            // dict.Add throws if two time zones share the same ID.
            foreach (LnrApi.TimeZonesTypeTZ tz in _cameraData.Driver.Configuration.Recorder.Settings.TimeZones.TZ)
            {
                dict.Add(tz.ID, tz.TzLongName);
            }

            // selectedScheduleId can have integer value (0,1,2...)
            String selectedScheduleId = 1.ToString();
            // Falls back to schedule ID "1" when the settings hold none.
            if (!String.IsNullOrEmpty(_roiSettings.ScheduleId))
            {
                selectedScheduleId = _roiSettings.ScheduleId;
            }

            // A BindingSource over a dictionary lists KeyValuePair items, so the box shows each
            // TzLongName, while SelectedValue and the saved ScheduleId are the ID.
            comboBoxSchedule.DataSource = new BindingSource(dict, null);
            comboBoxSchedule.DisplayMember = "Value";
            comboBoxSchedule.ValueMember = "Key";
            comboBoxSchedule.SelectedValue = selectedScheduleId;
        }

        private void LoadData()
        {
            // With no settings or no polygon array, every control keeps its default and the grid
            // is not filled.
            if (_roiSettings == null) return;
            if (_roiSettings.Polygons == null) return;
            // EventMode and GenerateAlarm are booleans that SaveData sets from index == 1, so
            // false selects item 0 and true selects item 1.
            comboBoxRecording.SelectedIndex = Convert.ToInt32(_roiSettings.EventMode);
            comboBoxAlarm.SelectedIndex = Convert.ToInt32(_roiSettings.GenerateAlarm);
            // Direction and Duration are stored as strings or null. Convert.ToInt32 turns null
            // into 0, so a value saved while hidden reloads as the first direction and a duration
            // of 0.
            comboBoxDirection.SelectedIndex = Convert.ToInt32(_roiSettings.Direction);
            numericUpDownDuration.Value = Convert.ToInt32(_roiSettings.Duration);
            // An empty threshold is shown as "0".
            comboBoxMotionSensitivity.Text = string.IsNullOrEmpty(_roiSettings.Threshold) ? "0" : _roiSettings.Threshold;            
            // A resolution saved with the region takes precedence over the one passed to the
            // constructor.
            string resolution = _roiSettings.Resolution;
            if (string.IsNullOrEmpty(resolution))
            {
                SetResolutionOnGrid(_resolution);
            }
            else
            {
                SetResolutionOnGrid(resolution);
            }

            var polygons = new List<string>();
            foreach (var polygon in _roiSettings.Polygons)
            {
                polygons.Add(polygon);
            }
            // Hands the stored polygon strings to the grid.
            motionGrid.GetCoordinates(polygons);
            
            
        }

        /// <summary>
        /// Called only from buttonOk_Click, after a selection exists and IsValidData succeeds.
        /// </summary>
        private void SaveData()
        {
            if (_roiSettings == null) return;
            _roiSettings.Polygons = Points.ToArray();
            // The stored resolution is overwritten only when the constructor was given one;
            // otherwise the previous value stays.
            if (!string.IsNullOrEmpty(_resolution))
            {
                _roiSettings.Resolution = _resolution;
            }
            
            // SelectedValue is the schedule ID key bound in LoadSchedules.
            _roiSettings.ScheduleId = Convert.ToString(comboBoxSchedule.SelectedValue);
            _roiSettings.EventMode = comboBoxRecording.SelectedIndex == 1;
            _roiSettings.GenerateAlarm = comboBoxAlarm.SelectedIndex == 1;
            _roiSettings.Threshold = comboBoxMotionSensitivity.Text;
            _roiSettings.Direction = IsDirectionVisible ? Convert.ToString(comboBoxDirection.SelectedIndex) : null;
            _roiSettings.Duration = IsDurationVisible ? Convert.ToString(numericUpDownDuration.Value) : null;
        }

        public bool IsValidData()
        {
            // Clearing first removes error icons left by an earlier OK click.
            errorProvider.Clear();
            var validationCount = 0;
            // Each drop-down without a selected value gets its own error icon, so all problems
            // show at once; the direction box is checked whether or not it is visible.
            if (comboBoxSchedule.SelectedValue == null)
            {
                ++validationCount;
                errorProvider.SetError(comboBoxSchedule, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            if (comboBoxRecording.SelectedValue == null)
            {
                ++validationCount;
                errorProvider.SetError(comboBoxRecording, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            if (comboBoxAlarm.SelectedValue == null)
            {
                ++validationCount;
                errorProvider.SetError(comboBoxAlarm, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            if (comboBoxDirection.SelectedValue == null)
            {
                ++validationCount;
                errorProvider.SetError(comboBoxDirection, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            if (comboBoxMotionSensitivity.SelectedValue == null)
            {
                ++validationCount;
                errorProvider.SetError(comboBoxMotionSensitivity, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            return validationCount == 0;
        }

        /// <summary>
        /// Recomputed on every read. It applies the constructor resolution to the grid, reads the
        /// raw selection bytes, and converts them to polygon strings using 15 columns per row.
        /// buttonOk_Click and SaveData each read it, so one successful OK computes it twice.
        /// </summary>
        private List<string> Points
        {
            get
            {
                SetResolutionOnGrid(_resolution);
                byte[] data = motionGrid.GetMotionScopeData();
                return motionGrid.UpdatePolygons(data, ColumnsPerRow);
            }
        }

        #region Controls Event Handler
        
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // An empty selection shows a warning and keeps the dialog open without validating or
            // saving.
            if (Points.Count == 0)
            {
                string message = CoordinatorText.GetText(TextId.ElrevexSvrGridConfigurationMessageBoxWithoutGridSelection);
                string caption = CoordinatorText.GetText(TextId.ElrevexSvrGridConfigurationMessageBoxCaptionWithoutSelection);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!IsValidData())
            {
                return;
            }
            SaveData();
            // Setting DialogResult closes the modal dialog. Cancel closes it through the
            // designer's DialogResult.Cancel without calling SaveData.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// when the grid is loaded initially,load the camera image first.
        /// </summary>
        private void timerLoadImage_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per Start, so the snapshot is fetched only
            // once after Load.
            timerLoadImage.Stop();
            // With neither a renderer nor a video, a Video is created and stored on the CameraData
            // passed in, which the caller also holds.
            if (_cameraData.VideoRenderer == null && _cameraData.Video == null)
            {
                _cameraData.Video = new Video(_cameraData.Camera);
            }

            // A live video supplies the snapshot through ExportSnapshot; otherwise the driver asks
            // the device for one.
            if (_cameraData.Video != null && _cameraData.Video.IsLive)
            {
                motionGrid.Image = _cameraData.Driver.ExportSnapshot(_cameraData.Video);
            }
            else
            {
                motionGrid.Image = _cameraData.Driver.DoGetSnapshotFromDevice(_cameraData);
            }

        }
        #endregion
    }
}
