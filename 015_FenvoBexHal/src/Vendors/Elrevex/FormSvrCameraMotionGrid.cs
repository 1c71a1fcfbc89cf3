/*
 * Runs a modal dialog for setting up one camera's motion detection. The dialog shows a camera
 * snapshot with a selectable grid, plus a title, schedule, recording mode, alarm and sensitivity.
 * The constructor binds the drop-downs and the schedule list, and fills in default schedules on
 * the device when it has none. Load reads the stored region of interest into the grid and the
 * controls. OK turns the grid selection into polygon strings, validates the fields, and writes
 * everything back to the camera state. Cancel closes without writing the camera event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Elrevex;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class FormSvrCameraMotionGrid : Form
    {
        /// <summary>
        /// Passed to UpdatePolygons as the grid width, and matches the 15 columns the designer sets
        /// on _motionGrid; if the two differ, cells would map to the wrong rows.
        /// </summary>
        private const int ColumnsPerRow = 15;

        protected int _col = 15;
        protected int _row = 15;
        
        /// <summary>
        /// Filled by buttonOk_Click just before SaveData reads it, so SaveData must not run before
        /// that assignment.
        /// </summary>
        private System.Collections.Generic.List<string> _polygonPoints = new System.Collections.Generic.List<string>();
        
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public FormSvrCameraMotionGrid(CameraData cameraData)
        {
            // Must run first, because every later step touches _motionGrid or the combo boxes it
            // creates.
            InitializeComponent();

            _deviceState = cameraData.SvrStateDevice;
            _cameraData = cameraData;
            _motionGrid.CameraState = _cameraData.SvrStateCamera;

            PopulateDstDropDowns();

            // Both levels are checked, since a settings object can exist with a null inner array.
            if (_deviceState.DeviceDriverSettings.SchedulesStates != null && _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState != null)
            {
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);
            }
            else
            {
                List<SchedulesState> schedulesStates = new List<SchedulesState>();
                // The defaults are stored on the shared device settings at construction, so they
                // stay there even if the dialog is cancelled.
                schedulesStates = _deviceState.CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(schedulesStates);
                _deviceState.DeviceDriverSettings.SchedulesStates = new SchedulesStates();
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = new SchedulesState[2];
                _deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState = schedulesStates.ToArray();
                PopulateSchedules(_deviceState.DeviceDriverSettings.SchedulesStates.SchedulesState);

            }

            LocalizeControls();
        }

        public void PopulateSchedules(SchedulesState[] SchedulesState)
        {
            Dictionary<int, string> Schedules = new Dictionary<int, string>();
            
            foreach (SchedulesState scheduleStates in SchedulesState)
            {
                // Dictionary.Add throws ArgumentException if two schedules share an Id.
                Schedules.Add(scheduleStates.Id, scheduleStates.Title);
            }
            ComboboxesSchedulesSetDisplayAndValueMembers(Schedules, comboBoxSchedule);
        }

        private void ComboboxesSchedulesSetDisplayAndValueMembers(Dictionary<int, string> schedules, ComboBox comboBox)
        {
            // Fallback when the camera has no stored ROI.
            int selectedSchedulesId = 1;
            SvrStateCamera _cameraStateData = _cameraData.SvrStateCamera;

            if (_cameraStateData.CameraEvent != null && _cameraStateData.CameraEvent.MotionRoi != null)
            {
                // ScheduleId is the string SaveData wrote; Convert.ToInt32 gives 0 for null and
                // throws FormatException for non-numeric text.
                selectedSchedulesId = Convert.ToInt32(_cameraStateData.CameraEvent.MotionRoi.ScheduleId);
            }

            // An existing selection wins over the stored id, so repopulating the list keeps the
            // user's choice.
            if (comboBox.SelectedValue != null)
            {
                // The cast holds because the bound value member is the int dictionary key.
                selectedSchedulesId = (int)comboBox.SelectedValue;
            }
            // DataSource is cleared before Items, because WinForms does not allow Items to be
            // changed while a data source is bound.
            comboBox.DataSource = null;
            comboBox.Items.Clear();
            // The BindingSource enumerates KeyValuePair entries, so "Value" (the title) is shown
            // and "Key" (the id) is the selected value. For example, {1:"Always"} shows "Always"
            // and has SelectedValue 1.
            comboBox.DataSource = new BindingSource(schedules, null);
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.SelectedValue = selectedSchedulesId;
        } 
        #endregion

        /// <summary>
        /// Localize Controls
        /// </summary>
        private void LocalizeControls()
        {
            // Replaces the designer's fixed English texts with localized ones.
            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            this.labelMessage.Text = CoordinatorText.GetText(TextId.CommonLabelMotionGridDeselect);
            this.labelMotionSensitivity.Text = CoordinatorText.GetText(TextId.CommonLabelMotionSensitivity);
            this.labelTitle.Text = CoordinatorText.GetText(TextId.CommonLabelCameraTitle);
            this.labelSchedule.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelSchedule);
            this.labelRecording.Text = CoordinatorText.GetText(TextId.ElrevexSVRCameraBlindGridConfigurationRecording);
            this.labelAlarm.Text = CoordinatorText.GetText(TextId.CommonLabelAlarm);
        }

        #region Private Members
        private SvrStateDevice _deviceState;
        private CameraData _cameraData;
        /// <summary>
        /// Fetched on demand in LoadData. SaveData dereferences it without a null check, so it
        /// relies on Load having run.
        /// </summary>
        private SvrCameraDriverSettings cameraDriverSettings;        
        #endregion
        #region Windows Generated Code

        protected System.Windows.Forms.ComboBox comboBoxMotionSensitivity;
        protected System.Windows.Forms.Label labelMotionSensitivity;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private SvrMotionGridControl _motionGrid;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBoxAlarm;
        private System.Windows.Forms.ComboBox comboRecording;
        private System.Windows.Forms.ComboBox comboBoxSchedule;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelAlarm;
        private System.Windows.Forms.Label labelRecording;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelTitle;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's container, which owns the errorProvider and _motionGrid.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private void InitializeComponent()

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
            this.comboBoxAlarm = new System.Windows.Forms.ComboBox();
            this.comboRecording = new System.Windows.Forms.ComboBox();
            this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelAlarm = new System.Windows.Forms.Label();
            this.labelRecording = new System.Windows.Forms.Label();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._motionGrid = new FenvoBex.Hal.Vendors.Elrevex.SvrMotionGridControl(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxMotionSensitivity
            // 
            this.comboBoxMotionSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMotionSensitivity.FormattingEnabled = true;
            this.comboBoxMotionSensitivity.Location = new System.Drawing.Point(130, 401);
            this.comboBoxMotionSensitivity.Name = "comboBoxMotionSensitivity";
            this.comboBoxMotionSensitivity.Size = new System.Drawing.Size(67, 21);
            this.comboBoxMotionSensitivity.TabIndex = 6;
            // 
            // labelMotionSensitivity
            // 
            this.labelMotionSensitivity.AutoEllipsis = true;
            this.labelMotionSensitivity.Location = new System.Drawing.Point(16, 404);
            this.labelMotionSensitivity.Name = "labelMotionSensitivity";
            this.labelMotionSensitivity.Size = new System.Drawing.Size(108, 13);
            this.labelMotionSensitivity.TabIndex = 10;
            this.labelMotionSensitivity.Text = "Motion Sensitivity:";
            this.labelMotionSensitivity.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoEllipsis = true;
            this.labelMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMessage.Location = new System.Drawing.Point(11, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(317, 13);
            this.labelMessage.TabIndex = 8;
            this.labelMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCancel.Location = new System.Drawing.Point(238, 441);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(157, 441);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 13;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // comboBoxAlarm
            // 
            this.comboBoxAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarm.FormattingEnabled = true;
            this.comboBoxAlarm.Location = new System.Drawing.Point(130, 366);
            this.comboBoxAlarm.Name = "comboBoxAlarm";
            this.comboBoxAlarm.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAlarm.TabIndex = 41;
            // 
            // comboRecording
            // 
            this.comboRecording.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecording.FormattingEnabled = true;
            this.comboRecording.Location = new System.Drawing.Point(130, 334);
            this.comboRecording.Name = "comboRecording";
            this.comboRecording.Size = new System.Drawing.Size(121, 21);
            this.comboRecording.TabIndex = 40;
            // 
            // comboBoxSchedule
            // 
            this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedule.FormattingEnabled = true;
            this.comboBoxSchedule.Location = new System.Drawing.Point(131, 301);
            this.comboBoxSchedule.Name = "comboBoxSchedule";
            this.comboBoxSchedule.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSchedule.TabIndex = 39;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(131, 271);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(121, 20);
            this.textBoxTitle.TabIndex = 38;
            // 
            // labelAlarm
            // 
            this.labelAlarm.Location = new System.Drawing.Point(16, 369);
            this.labelAlarm.Name = "labelAlarm";
            this.labelAlarm.Size = new System.Drawing.Size(108, 14);
            this.labelAlarm.TabIndex = 37;
            this.labelAlarm.Text = "Alarm:";
            this.labelAlarm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRecording
            // 
            this.labelRecording.Location = new System.Drawing.Point(16, 337);
            this.labelRecording.Name = "labelRecording";
            this.labelRecording.Size = new System.Drawing.Size(108, 15);
            this.labelRecording.TabIndex = 36;
            this.labelRecording.Text = "Recording:";
            this.labelRecording.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSchedule
            // 
            this.labelSchedule.Location = new System.Drawing.Point(16, 303);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(108, 15);
            this.labelSchedule.TabIndex = 35;
            this.labelSchedule.Text = "Schedule:";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(16, 274);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(108, 14);
            this.labelTitle.TabIndex = 34;
            this.labelTitle.Text = "Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // _motionGrid
            // 
            this._motionGrid.BackColor = System.Drawing.Color.Black;
            this._motionGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._motionGrid.Col = 15;
            this._motionGrid.Location = new System.Drawing.Point(7, 28);
            this._motionGrid.MultiSelect = true;
            this._motionGrid.Name = "_motionGrid";
            this._motionGrid.Row = 15;
            this._motionGrid.ShowGrid = true;
            this._motionGrid.Size = new System.Drawing.Size(330, 225);
            this._motionGrid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this._motionGrid.TabIndex = 11;
            this._motionGrid.TabStop = false;
            // 
            // FormSvrCameraMotionGrid
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(346, 474);
            this.Controls.Add(this.comboBoxAlarm);
            this.Controls.Add(this.comboRecording);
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
            this.Name = "FormSvrCameraMotionGrid";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Motion Grid Setup";
            this.Load += new System.EventHandler(this.FormSvrCameraMotionGrid_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._motionGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region Public Members

        /// <summary>
        /// Cell mask read from the grid at load. It stays null if LoadData returned before reading
        /// polygons.
        /// </summary>
        public byte[] MotionScope
        {
            get
            {
                return _motionScope;
            }
        }

        #endregion

        #region Protected/Private Members

        #region Data

        /// <summary>
        /// Set only in LoadData and passed to UpdatePolygons when OK is pressed.
        /// </summary>
        protected byte[] _motionScope;
        protected int _camera;
        private ErrorProvider errorProvider;

        #endregion

        #region Event Handlers

        protected virtual void LoadData()
        {
            // The snapshot is fetched through the device's driver by channel, and the grid is
            // passed so the driver can size the image for it.
            SvrDriver svrDriver = _deviceState.Driver;

            // get GetSnapshotForGrid of camera
            _motionGrid.Image = svrDriver.GetSnapshotForGrid(_cameraData.ChannelId, _motionGrid);

            if (_motionGrid.Image == null)
            {
                // A placeholder image keeps the grid usable when no snapshot could be taken.
                _motionGrid.Image = Hal.Properties.Resources.MotionGrid_SnapshotFailed;
            }

            if (cameraDriverSettings == null)
            {
                // Cached after the first load, so a second LoadData call reuses the same settings
                // object.
                cameraDriverSettings = _deviceState.Driver.GetCameraDataByChannelId(_cameraData.ChannelId).CameraDriverSettings;
            }

            // Creates the structure with an empty title, so the title reads and writes below never
            // meet a null.
            if (cameraDriverSettings.RoiCameraMotion == null)
            {
                cameraDriverSettings.RoiCameraMotion = new RoiCameraMotion();
                cameraDriverSettings.RoiCameraMotion.MotionDetection = new MotionDetection();
                cameraDriverSettings.RoiCameraMotion.MotionDetection.Title = string.Empty;

            }

            SvrStateCamera stateData = _cameraData.SvrStateCamera;

            // This return and the two below leave the title, recording, alarm and sensitivity
            // controls at their bound defaults and _motionScope unchanged.
            if (stateData.CameraEvent == null)
            {
                return;
            }

            if (stateData.CameraEvent.MotionRoi == null)
            {
                return;
            }

            //GetCoordinates of camera motion control
            if (stateData.CameraEvent.MotionRoi.Polygons == null)
            {
                return;
            }

            List<string> polygons = new System.Collections.Generic.List<string>();
            int polygonCount = stateData.CameraEvent.MotionRoi.Polygons.Length;

            // The polygons are copied only inside the loop, when the processor id equals the
            // motion constant.
            if (stateData.CameraEvent.MotionRoi.ProcessorId.GetType().Name == "Array")
            {
                int processorIdLength = stateData.CameraEvent.MotionRoi.ProcessorId.Length;
                for (int i = 0; i < processorIdLength; i++)
                {
                    if (stateData.CameraEvent.MotionRoi.ProcessorId == StringConstants.ProcessorIdForMotion)
                    {
                        for (int j = 0; j < polygonCount; j++)
                        {
                            polygons.Add(stateData.CameraEvent.MotionRoi.Polygons[j]);
                        }
                    }
                }
            }
            else
            {
                // Every stored polygon string is passed on in its stored order.
                for (int j = 0; j < polygonCount; j++)
                {
                    polygons.Add(stateData.CameraEvent.MotionRoi.Polygons[j]);
                }
            }

            //Fill the rects in Motion Grid
            _motionGrid.GetCoordinates(polygons);

            _motionScope = null;
            // The mask is read back from the grid once the stored polygons have been applied.
            _motionScope = _motionGrid.GetMotionScope();


            #region Load Motion Control Properties
            // The title comes from the driver's camera settings, not from the camera state that
            // holds the other fields.
            textBoxTitle.Text = cameraDriverSettings.RoiCameraMotion.MotionDetection.Title;
            int recording = Convert.ToInt32(stateData.CameraEvent.MotionRoi.EventMode);
            // The stored EventMode (true for Event) is used as an index into the RecordingType
            // names (Normal 0, Event 1); SaveData writes it back the same way. An alarm index
            // outside the list throws.
            comboRecording.SelectedIndex = recording;
            int alarm = Convert.ToInt32(stateData.CameraEvent.MotionRoi.Alarm);
            comboBoxAlarm.SelectedIndex = alarm;
            // Set through Text because Threshold is stored as the sensitivity string itself, not
            // as an index.
            comboBoxMotionSensitivity.Text = stateData.CameraEvent.MotionRoi.Threshold;
            #endregion
        }

        protected virtual void SaveData()
        {
            //Selected Rectangle Points
            System.Collections.Generic.List<string> polygonPoints = _polygonPoints;
            // The count is taken once and used to size the Polygons array exactly.
            System.Int32 polygonCount = polygonPoints.Count;

            SvrStateCamera stateData = _cameraData.SvrStateCamera;
            
            #region Save Motion Control Properties
            if (stateData.CameraEvent == null)
            {
                stateData.CameraEvent = new SvrStateCameraEvent();
            }

            // An existing ROI keeps its ids and only has its polygons replaced.
            if (stateData.CameraEvent.MotionRoi != null)
            {
                stateData.CameraEvent.MotionRoi.Polygons = new string[polygonCount];
                for (int j = 0; j < polygonCount; j++)
                {
                    stateData.CameraEvent.MotionRoi.Polygons[j] = polygonPoints[j];
                }
            }
            else
            {
                // A new ROI gets fixed instance and server ids of "0" and the motion processor,
                // value and condition constants.
                stateData.CameraEvent.MotionRoi = new RoiSettings();
                stateData.CameraEvent.MotionRoi.Polygons = new string[polygonCount];
                stateData.CameraEvent.MotionRoi.ProcessorId = StringConstants.ProcessorIdForMotion;
                stateData.CameraEvent.MotionRoi.InstanceId = "0";
                stateData.CameraEvent.MotionRoi.Value = StringConstants.RoiValue;
                stateData.CameraEvent.MotionRoi.ServerId = "0";
                stateData.CameraEvent.MotionRoi.ConditionId = StringConstants.ConditionIdMotionDetectionRoi;

                for (int j = 0; j < polygonCount; j++)
                {
                    stateData.CameraEvent.MotionRoi.Polygons[j] = polygonPoints[j];
                }
            }

            // An empty title leaves the stored one unchanged. On the OK path IsValidData has
            // already rejected blank titles.
            if (!string.IsNullOrEmpty(textBoxTitle.Text))
            {
                cameraDriverSettings.RoiCameraMotion.MotionDetection.Title = textBoxTitle.Text;
            }
            
            // Stored as text, so key 2 becomes "2", which
            // ComboboxesSchedulesSetDisplayAndValueMembers parses back to 2 on the next open.
            stateData.CameraEvent.MotionRoi.ScheduleId = Convert.ToString(comboBoxSchedule.SelectedValue);
            stateData.CameraEvent.MotionRoi.EventMode = comboRecording.SelectedIndex == 1;
            // The alarm index is stored as text, for example index 1 becomes "1", which LoadData
            // turns back into SelectedIndex 1.
            stateData.CameraEvent.MotionRoi.Alarm = Convert.ToString(comboBoxAlarm.SelectedIndex);
            // The sensitivity text is stored as it is, matching how LoadData restores it through
            // Text.
            stateData.CameraEvent.MotionRoi.Threshold = comboBoxMotionSensitivity.Text;
            #endregion
        }

        protected virtual void PopulateDstDropDowns()
        {
            //populate sensitivity

            comboBoxMotionSensitivity.DataSource = null;
            // Each source is cleared before it is reassigned, so the control rebinds to the new
            // list.
            comboBoxMotionSensitivity.DataSource = ConfigurationUtil.GetSupportedSensitivity();
            comboRecording.DataSource = null;
            // Enum.GetNames lists the names in declaration order, which is what lets a
            // SelectedIndex stand for a RecordingType value in LoadData and SaveData.
            comboRecording.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.RecordingType));
            comboBoxAlarm.DataSource = null;
            // The AlarmState index chosen here is the number SaveData stores as Alarm.
            comboBoxAlarm.DataSource = Enum.GetNames(typeof(SvrConfigurationEnums.AlarmState));
        }

        private void FormSvrCameraMotionGrid_Load(object sender, EventArgs e)
        {
            // Runs on Load rather than in the constructor, after the drop-downs are bound, because
            // it sets their selected indices.
            LoadData();
        }

        public bool IsValidData()
        {
            // Clears any error icons left from an earlier OK press before the checks below run
            // again.
            errorProvider.Clear();
            int validationErrors = 0;

            // All three title checks run. Each SetError on textBoxTitle replaces the previous
            // message, so a blank title shows only the required-field message.
            if (!DataValidation.IsValidLength(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, "Maximum 32 characters allowed.");
                validationErrors++;
            }

            if (!DataValidation.IsValidAlphaNumericOrWhitespace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
                validationErrors++;
            }

            if (string.IsNullOrWhiteSpace(textBoxTitle.Text))
            {
                errorProvider.SetError(textBoxTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
                validationErrors++;
            }
            // SelectedValue is null only when nothing is selected, for example when the stored
            // schedule id matched no key.
            if (comboBoxSchedule.SelectedValue == null)
            {
                validationErrors++;
                errorProvider.SetError(comboBoxSchedule, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboRecording.SelectedValue == null)
            {
                validationErrors++;
                errorProvider.SetError(comboRecording, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxAlarm.SelectedValue == null)
            {
                validationErrors++;
                errorProvider.SetError(comboBoxAlarm, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }

            if (comboBoxMotionSensitivity.SelectedValue == null)
            {
                validationErrors++;
                errorProvider.SetError(comboBoxMotionSensitivity, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            // Succeeds only when no check failed. Every failure has already marked its control.
            return validationErrors == 0;
        }

        #endregion

        #endregion
        /// <summary>
        /// buttonOk_Click method
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            ////Display warning if no rectangles are selected in Motion Grid before closing pop up
            _polygonPoints = _motionGrid.UpdatePolygons(_motionScope, ColumnsPerRow);
            // An empty selection keeps the dialog open, because None overrides the OK button's
            // DialogResult.
            if (_polygonPoints.Count == 0)
            {
                this.DialogResult = DialogResult.None;
                MessageBox.Show("Please select the Region Of interst in Motion Grid", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Validation runs only after a non-empty selection, and SaveData runs only when it
            // passes.
            if (IsValidData())
            {
                
                SaveData();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Keeps the dialog open so the error icons can be seen.
                this.DialogResult = DialogResult.None;
            }
        }
        /// <summary>
        /// CanselButtonClick method
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // SaveData is not called, so the camera event is left as it was. The default schedules
            // stored in the constructor remain on the device settings.
            this.Close();
        }
    }
}
