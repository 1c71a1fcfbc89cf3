/*
 * Edits the blind-camera region of one camera channel in a modal dialog. The constructor binds the
 * sensitivity, recording, alarm and schedule lists, and writes default schedules into the device
 * settings when none exist. The Load event then runs LoadData, which puts a snapshot on the motion
 * grid, restores the stored polygons and fills the title and dropdowns. On OK the grid selection
 * is turned into polygon strings and the fields are checked by IsValidData. SaveData then writes
 * polygons, title, schedule, recording, alarm and threshold back into the camera state and driver
 * settings. SaveData depends on LoadData having run first, because it writes the title through
 * cameraDriverSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// This class will display the Camera Blind Grid configuration
    /// </summary>
    public class FormSvrCameraBlindGrid : Form
    {
        #region Private Variables

        protected bool _supportSensitivity = true;
        private const int ColumnsPerRow = 15;
        protected int _col = ColumnsPerRow;
        protected int _row = ColumnsPerRow;
        /// <summary>
        /// Polygon strings built from the grid selection in buttonOk_Click; SaveData copies them
        /// into BlindRoi.Polygons, so this list must be filled before SaveData runs.
        /// </summary>
        private List<string> _polygonPoints = new List<string>();
        /// <summary>
        /// Grid motion scope read back after the stored polygons are loaded; it stays null until
        /// LoadData gets past its early returns, and it is passed to UpdatePolygons on OK.
        /// </summary>
        protected byte[] _motionScope = null;
        protected int _camera;

        #endregion
        #region Controls On Design

        /// <summary>
        /// Channel whose SvrStateCamera is read on load and written on save; its SvrStateDevice
        /// supplies the driver and the schedule settings.
        /// </summary>
        CameraData _cameraData;
        private System.ComponentModel.IContainer components;
        private SvrMotionGridControl _motionGrid;
        protected ComboBox comboBoxMotionSensitivity;
        protected Label labelMotionSensitivity;
        private Label labelMessage;
        private Button buttonCancel;
        private Button buttonOk;
        private Label labelTitle;
        private Label labelSchedule;
        private Label labelRecording;
        private Label labelAlarm;
        private TextBox textBoxTitle;
        private ComboBox comboBoxSchedule;
        private ComboBox comboBoxRecording;
        private ComboBox comboBoxAlarm;
        private ErrorProvider errorProvider;
        SvrStateDevice _deviceState;
        /// <summary>
        /// Fetched once in LoadData from the driver by channel id and kept for SaveData, which
        /// writes the title into it.
        /// </summary>
        SvrCameraDriverSettings cameraDriverSettings = null;
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before the grid, dropdowns
        /// and schedules are touched, and every list is bound here before the Load event fills in
        /// the saved selections.
        /// </summary>
        public FormSvrCameraBlindGrid(CameraData cameraData)
        {
            _deviceState = cameraData.SvrStateDevice;
            _cameraData = cameraData;
            InitializeComponent();
            _motionGrid.CameraState = _cameraData.SvrStateCamera;

            PopulateDstDropDowns();

            // Show schedules in the dropdown list
            if (_deviceState.DeviceDriverSettings.SchedulesStates != null
                && _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
            {
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }
            else
            {
                // With no schedules on the device, the device state builds defaults, which are
                // stored back into the driver settings so later readers find them, and which are
                // then listed like existing ones.
                var doList = new List<SchedulesState>();
                doList = _deviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(doList);
                _deviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState =
                    new SchedulesState[2];
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = doList.ToArray();
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }

            LocalizeControls();
        }

        /// <summary>
        /// Maps each schedule Id to its Title for the schedule dropdown; a repeated Id makes
        /// Dictionary.Add throw, and a null array throws in the loop, which the constructor guards
        /// against.
        /// </summary>
        public void PopulateSchedules(SchedulesState[] SchedulesState)
        {
            Dictionary<int, string> scheduleTitle = new Dictionary<int, string>();
            foreach (SchedulesState scheduleTitles in SchedulesState)
            {
                scheduleTitle.Add(scheduleTitles.Id, scheduleTitles.Title);
            }
            ComboboxesSchedulesSetDisplayAndValueMembers(scheduleTitle, comboBoxSchedule);
        }

        private void ComboboxesSchedulesSetDisplayAndValueMembers(Dictionary<int, string> schedules,
            ComboBox comboBox)
        {
            SvrStateCamera svrStateCamera = _cameraData.SvrStateCamera;

            // Selection falls back to key 1 and is replaced by the saved ScheduleId when one
            // exists. The dropdown's current key wins over both when the list is being refilled.
            // For example, a saved ScheduleId of "3" selects key 3 unless another key is already
            // selected. A non-numeric ScheduleId makes Convert.ToInt32 throw.
            int selectedValue = 1;
            if (svrStateCamera.CameraEvent != null && svrStateCamera.CameraEvent.BlindRoi != null)
            {
                selectedValue = Convert.ToInt32(svrStateCamera.CameraEvent.BlindRoi.ScheduleId);
            }

            if (comboBox.SelectedValue != null)
            {
                selectedValue = (int)comboBox.SelectedValue;
            }

            // The old data source is cleared before the items so the new BindingSource can be
            // bound; over a dictionary it yields key/value pairs, so the title is shown and the Id
            // is the selected value.
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            comboBox.DataSource = new BindingSource(schedules, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedValue = selectedValue;
        }
        #endregion

        #region Localization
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
        }
        #endregion

        /// <summary>
        /// Returns the scope as read in LoadData; the OK handler does not reassign it.
        /// </summary>
        public byte[] MotionScope
        {
            get { return _motionScope; }
        }

        protected virtual void LoadData()
        {
            SvrDriver svrDriver = _deviceState.Driver;
            
            // The driver fills the grid with a channel snapshot; a null result falls back to a
            // bundled image marking the failed snapshot.
            _motionGrid.Image = svrDriver.GetSnapshotForGrid(_cameraData.ChannelId, _motionGrid);

            if (_motionGrid.Image == null)
            {
                _motionGrid.Image = FenvoBex.Hal.Properties.Resources.MotionGrid_SnapshotFailed;
            }

            // Driver settings and an empty RoiCameraBlind are set up before the early returns
            // below, so SaveData can write the title even for a camera with no stored blind
            // region.
            if(cameraDriverSettings == null)
            {
                cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
            }
            if (cameraDriverSettings.RoiCameraBlind == null)
            {
                cameraDriverSettings.RoiCameraBlind = new RoiCameraBlind();
                cameraDriverSettings.RoiCameraBlind.Blindcamera = new BlindCamera();
                cameraDriverSettings.RoiCameraBlind.Blindcamera.Title = string.Empty;
            }
            SvrStateCamera svrStateCamera = _cameraData.SvrStateCamera;

            // A camera without an event, a blind region or polygons leaves the grid empty,
            // _motionScope null, and the title and dropdowns at their defaults.
            if (svrStateCamera.CameraEvent == null)
            {
                return;
            }

            if (svrStateCamera.CameraEvent.BlindRoi == null)
            {
                return;
            }

            if (svrStateCamera.CameraEvent.BlindRoi.Polygons == null)
            {
                return;
            }

            // The polygon strings go to the grid through GetCoordinates, and the grid's resulting
            // motion scope is read back into _motionScope.
            List<string> polygonPoints = new List<string>();
            int noOfPolygons = svrStateCamera.CameraEvent.BlindRoi.Polygons.Length;

            if (svrStateCamera.CameraEvent.BlindRoi.ProcessorId.GetType().Name == "Array")
            {
                int processorIdLength = svrStateCamera.CameraEvent.BlindRoi.ProcessorId.Length;
                for (int id = 0; id < processorIdLength; id++)
                {
                    if (svrStateCamera.CameraEvent.BlindRoi.ProcessorId == StringConstants.ProcessorIdForBlind)
                    {
                        for (int i = 0; i < noOfPolygons; i++)
                        {
                            polygonPoints.Add(svrStateCamera.CameraEvent.BlindRoi.Polygons[i]);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < noOfPolygons; i++)
                {
                    polygonPoints.Add(svrStateCamera.CameraEvent.BlindRoi.Polygons[i]);
                }
            }
            _motionGrid.GetCoordinates(polygonPoints);
            _motionScope = null;
            _motionScope = _motionGrid.GetMotionScope();

            textBoxTitle.Text = cameraDriverSettings.RoiCameraBlind.Blindcamera.Title;
            // EventMode false, or an empty or null Alarm, converts to 0, which selects the first enum
            // name. A number past the last item makes SelectedIndex throw.
            comboBoxRecording.SelectedIndex = Convert.ToInt32(svrStateCamera.CameraEvent.BlindRoi.EventMode);
            comboBoxAlarm.SelectedIndex = Convert.ToInt32(svrStateCamera.CameraEvent.BlindRoi.Alarm);
            // Threshold is converted to text and matched against the listed sensitivity strings.
            comboBoxMotionSensitivity.Text = Convert.ToString(svrStateCamera.CameraEvent.BlindRoi.Threshold);
        }

        /// <summary>
        /// Each DataSource is cleared before rebinding. The recording and alarm lists hold enum
        /// names in declaration order, so a SelectedIndex is the enum's position. LoadData and
        /// SaveData rely on this to map EventMode and Alarm.
        /// </summary>
        protected virtual void PopulateDstDropDowns()
        {
            comboBoxMotionSensitivity.DataSource = null;
            comboBoxMotionSensitivity.DataSource = ConfigurationUtil.GetSupportedSensitivity();
            comboBoxRecording.DataSource = null;
            comboBoxRecording.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.RecordingType));
            comboBoxAlarm.DataSource = null;
            comboBoxAlarm.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.AlarmState));
        }

        protected virtual void SaveData()
        {
            // Polygons come from buttonOk_Click and are copied element by element into a new
            // array; for example, three strings give Polygons a length of three.
            List<string> tempPolygonPointsList = _polygonPoints;
            int tempPolygonPoints = tempPolygonPointsList.Count;

            SvrStateCamera svrStateCamera = _cameraData.SvrStateCamera;

            if (svrStateCamera.CameraEvent == null)
            {
                svrStateCamera.CameraEvent = new SvrStateCameraEvent();
            }

            // An existing BlindRoi keeps its ids, and only its polygons are replaced. A new one
            // also gets the blind processor id, the ROI value and the condition id, and its
            // instance and server ids are set to "0".
            if (svrStateCamera.CameraEvent.BlindRoi != null)
            {
                svrStateCamera.CameraEvent.BlindRoi.Polygons = new string[tempPolygonPoints];

                for (int i = 0; i < tempPolygonPoints; i++)
                {
                    svrStateCamera.CameraEvent.BlindRoi.Polygons[i] = tempPolygonPointsList[i];
                }
            }
            else
            {
                svrStateCamera.CameraEvent.BlindRoi = new RoiSettings();
                svrStateCamera.CameraEvent.BlindRoi.Polygons = new string[tempPolygonPoints];
                svrStateCamera.CameraEvent.BlindRoi.ProcessorId = StringConstants.ProcessorIdForBlind;
                svrStateCamera.CameraEvent.BlindRoi.InstanceId = "0";
                svrStateCamera.CameraEvent.BlindRoi.Value = StringConstants.RoiValue;
                svrStateCamera.CameraEvent.BlindRoi.ServerId = "0";
                svrStateCamera.CameraEvent.BlindRoi.ConditionId = StringConstants.ConditionIdBlindCameraRoi;
                for (int i = 0; i < tempPolygonPoints; i++)
                {
                    svrStateCamera.CameraEvent.BlindRoi.Polygons[i] = tempPolygonPointsList[i];
                }
            }

            // An empty title leaves the stored one unchanged; IsValidData already rejects blank
            // titles before SaveData is reached.
            if (!string.IsNullOrEmpty(textBoxTitle.Text))
            {
                cameraDriverSettings.RoiCameraBlind.Blindcamera.Title = textBoxTitle.Text;
            }

            // ScheduleId holds the dictionary key of the chosen schedule, EventMode whether Event
            // (index 1) is chosen, Alarm the list index, and Threshold the chosen sensitivity string.
            svrStateCamera.CameraEvent.BlindRoi.ScheduleId = Convert.ToString(comboBoxSchedule.SelectedValue);
            svrStateCamera.CameraEvent.BlindRoi.EventMode = comboBoxRecording.SelectedIndex == 1;
            svrStateCamera.CameraEvent.BlindRoi.Alarm = Convert.ToString(comboBoxAlarm.SelectedIndex);
            svrStateCamera.CameraEvent.BlindRoi.Threshold = Convert.ToString(comboBoxMotionSensitivity.SelectedValue);
        }

        #region Validation

        /// <summary>
        /// Checking the validations of data that display in the fields
        /// </summary>
        public bool IsValidData()
        {
            // Errors from an earlier click are cleared first, and each failed check adds one. The
            // three title checks share one control, so only the last failing message is shown. For
            // example, a blank title ends with the required-field text.
            errorProvider.Clear();
            int errors = 0;

            if (!DataValidation.IsValidLength(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, "Maximum 32 characters allowed.");
                errors++;
            }

            if (!DataValidation.IsValidAlphaNumericOrWhitespace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
                errors++;
            }

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                errors++;
            }

            if (comboBoxSchedule.SelectedValue == null)
            {
                errors++;
                errorProvider.SetError(comboBoxSchedule, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            // The recording and alarm lists are bound to string arrays with no ValueMember, so
            // SelectedValue is the selected name and is null only when nothing is selected.
            if (comboBoxRecording.SelectedValue == null)
            {
                errors++;
                errorProvider.SetError(comboBoxRecording, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxAlarm.SelectedValue == null)
            {
                errors++;
                errorProvider.SetError(comboBoxAlarm, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxMotionSensitivity.SelectedValue == null)
            {
                errors++;
                errorProvider.SetError(comboBoxMotionSensitivity, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }            

            return errors == 0;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Close the dialog
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The grid selection becomes polygon strings over 15 columns, matching the Col and Row
            // values set in the designer. This must come before SaveData, which reads
            // _polygonPoints.
            _polygonPoints = _motionGrid.UpdatePolygons(_motionScope, ColumnsPerRow);
            if (_polygonPoints.Count == 0)
            {
                // buttonOk's own DialogResult of OK would close the dialog; resetting it to None
                // here keeps the dialog open after the warning.
                DialogResult = DialogResult.None;
                MessageBox.Show("Please select the Region Of interst in Motion Grid", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (IsValidData())
            {
                SaveData();
                DialogResult = DialogResult.OK;
            }
            else
            {
                // None again keeps the dialog open so the error marks stay visible.
                DialogResult = DialogResult.None;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The form's CancelButton routes Escape here as well.
            Close();
        }

        private void FormSvrCameraBlindGrid_Load(object sender, EventArgs e)
        {
            // Loading runs on the Load event, after the constructor has bound every dropdown, so
            // the saved indices and values can be selected.
            LoadData();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxMotionSensitivity = new System.Windows.Forms.ComboBox();
            this.labelMotionSensitivity = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this._motionGrid = new FenvoBex.Hal.Vendors.Elrevex.SvrMotionGridControl(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.labelRecording = new System.Windows.Forms.Label();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
            this.comboBoxRecording = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarm = new System.Windows.Forms.ComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxMotionSensitivity
            // 
            this.comboBoxMotionSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMotionSensitivity.FormattingEnabled = true;
            this.comboBoxMotionSensitivity.Location = new System.Drawing.Point(133, 397);
            this.comboBoxMotionSensitivity.Name = "comboBoxMotionSensitivity";
            this.comboBoxMotionSensitivity.Size = new System.Drawing.Size(67, 21);
            this.comboBoxMotionSensitivity.TabIndex = 12;
            // 
            // labelMotionSensitivity
            // 
            this.labelMotionSensitivity.AutoEllipsis = true;
            this.labelMotionSensitivity.Location = new System.Drawing.Point(23, 400);
            this.labelMotionSensitivity.Name = "labelMotionSensitivity";
            this.labelMotionSensitivity.Size = new System.Drawing.Size(108, 13);
            this.labelMotionSensitivity.TabIndex = 16;
            this.labelMotionSensitivity.Text = "Motion Sensitivity:";
            this.labelMotionSensitivity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.ForeColor = System.Drawing.Color.Teal;
            this.labelMessage.Location = new System.Drawing.Point(9, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(317, 13);
            this.labelMessage.TabIndex = 14;
            this.labelMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCancel.Location = new System.Drawing.Point(234, 442);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(153, 442);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 13;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // _motionGrid
            // 
            this._motionGrid.BackColor = System.Drawing.Color.Black;
            this._motionGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._motionGrid.Col = 15;
            this._motionGrid.Location = new System.Drawing.Point(6, 25);
            this._motionGrid.MultiSelect = true;
            this._motionGrid.Name = "_motionGrid";
            this._motionGrid.Row = 15;
            this._motionGrid.ShowGrid = true;
            this._motionGrid.Size = new System.Drawing.Size(330, 225);
            this._motionGrid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._motionGrid.TabIndex = 17;
            this._motionGrid.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(23, 270);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(108, 14);
            this.labelTitle.TabIndex = 18;
            this.labelTitle.Text = "Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSchedule
            // 
            this.labelSchedule.Location = new System.Drawing.Point(23, 302);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(108, 15);
            this.labelSchedule.TabIndex = 19;
            this.labelSchedule.Text = "Schedule:";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRecording
            // 
            this.labelRecording.Location = new System.Drawing.Point(23, 335);
            this.labelRecording.Name = "labelRecording";
            this.labelRecording.Size = new System.Drawing.Size(108, 15);
            this.labelRecording.TabIndex = 20;
            this.labelRecording.Text = "Recording:";
            this.labelRecording.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAlarm
            // 
            this.labelAlarm.Location = new System.Drawing.Point(23, 368);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(108, 14);
            this.labelAlarm.TabIndex = 21;
            this.labelAlarm.Text = "Alarm:";
            this.labelAlarm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(134, 268);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(121, 20);
            this.textBoxTitle.TabIndex = 22;
            // 
            // comboBoxSchedule
            // 
            this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedule.FormattingEnabled = true;
            this.comboBoxSchedule.Location = new System.Drawing.Point(134, 299);
            this.comboBoxSchedule.Name = "comboBoxSchedule";
            this.comboBoxSchedule.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSchedule.TabIndex = 23;
            // 
            // comboBoxRecording
            // 
            this.comboBoxRecording.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRecording.FormattingEnabled = true;
            this.comboBoxRecording.Location = new System.Drawing.Point(133, 332);
            this.comboBoxRecording.Name = "comboBoxRecording";
            this.comboBoxRecording.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRecording.TabIndex = 24;
            // 
            // comboBoxAlarm
            // 
            this.comboBoxAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarm.FormattingEnabled = true;
            this.comboBoxAlarm.Location = new System.Drawing.Point(133, 364);
            this.comboBoxAlarm.Name = "comboBoxAlarm";
            this.comboBoxAlarm.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAlarm.TabIndex = 25;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormSvrCameraBlindGrid
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(342, 474);
            this.Controls.Add(this.comboBoxAlarm);
            this.Controls.Add(this.comboBoxRecording);
            this.Controls.Add(this.comboBoxSchedule);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelAlarm);
            this.Controls.Add(this.labelRecording);
            this.Controls.Add(this.labelSchedule);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this._motionGrid);
            this.Controls.Add(this.comboBoxMotionSensitivity);
            this.Controls.Add(this.labelMotionSensitivity);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSvrCameraBlindGrid";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Blind Camera Setup";
            this.Load += new System.EventHandler(this.FormSvrCameraBlindGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion     
    }
}
