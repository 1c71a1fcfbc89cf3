/*
 * A WinForms user control that edits a device's schedules. Each schedule is an id mapped to
 * intervals, and each interval has a start time, an end time, weekday flags and holiday flags.
 * Choosing an id in the combo box rebuilds the flow panel with one row control per interval. Add,
 * Modify and Delete only record a pending OperationType and swap themselves for Confirm and
 * Revert. Confirm then validates and writes rows back into SchedulesDictionary, or checks usage
 * and removes the schedule. LoadData must run before any handler, because they all read
 * _stateDeviceSchedule and the two title lists; title changes and deletions are reported through
 * SchedulesAfterModified.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationSchedules : UserControl
    {
        #region Declarations

        /// <summary>
        /// Supplied by the constructor; source of the schedule state, driver settings, alarm group
        /// settings and the camera list checked before a delete.
        /// </summary>
        private SvrStateDevice _stateDevice = null;
        /// <summary>
        /// Assigned in LoadData and null until then; holds SchedulesDictionary (schedule id to
        /// StateSchedule) and ExtraDaysDictionary, which decides which holiday checkboxes can be
        /// used.
        /// </summary>
        private SvrStateDevice.SvrStateDeviceSchedules _stateDeviceSchedule= null;

        /// <summary>
        /// LoadData puts the same SchedulesState objects into both lists, so a title changed
        /// through one is seen through the other. Schedules created here are added only to this
        /// list; this list is also the instance handed to _stateDevice.ScheduleStates.
        /// </summary>
        private List<SchedulesState> _scheduleStates;
        /// <summary>
        /// The list whose array is passed to SchedulesAfterModified after a modify or delete.
        /// </summary>
        private List<SchedulesState> _scheduleStatesSettings;

        /// <summary>
        /// Receives the ids and titles of the settings list; it is not raised when a schedule is
        /// created.
        /// </summary>
        public delegate void SchedulesModifiedDelegate(SchedulesState[] SchedulesState);
        public event SchedulesModifiedDelegate SchedulesAfterModified;

        /// <summary>
        /// Caps how many rows the "+" button can produce; rows loaded from existing data are not
        /// counted against it.
        /// </summary>
        protected const int MaximumNumberOfIntervalRows = 6;
        /// <summary>
        /// Counts row controls added since the panel was last rebuilt; compared with the cap before
        /// re-adding the "+" button.
        /// </summary>
        private int _numberOfIntervalRows = 0;
        /// <summary>
        /// Next row label, shown as "n."; after loading n intervals it is n + 1.
        /// </summary>
        private int _rowNumber = 1;

        /// <summary>
        /// The action chosen by Add, Modify or Delete, carried out later by Confirm.
        /// </summary>
        public enum OperationType
        {
            Create,
            Modify,
            Delete
        }

        /// <summary>
        /// Null means no action is pending, and Confirm then does nothing; each of the three mode
        /// buttons overwrites it.
        /// </summary>
        private OperationType? _operationType = null;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first because it creates every control that
        /// LocalizeControls and InitializeButtons touch; no data is read here, so LoadData has to
        /// be called separately.
        /// </summary>
        public SvrDeviceConfigurationSchedules(SvrStateDevice stateDevice)
        {
            InitializeComponent();
            _stateDevice = stateDevice;
            LocalizeControls();
            InitializeButtons();
        }
        #endregion

        #region Functionality
        /// <summary>
        /// Replaces the designer captions with localized text; the error and message box strings
        /// used elsewhere remain literal English.
        /// </summary>
        private void LocalizeControls()
        {
            labelScheduleIds.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationScheduleIds);//"Schedule Ids:";
            labelScheduleTitle.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationScheduleTitle);//"Schedule title";
            labelStart.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationStartTime);//"Start Time";
            labelEnd.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationEndTime);//"End Time";
            labelMon.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationMon);//"Mon";
            labelTue.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationTue);//"Tue";
            labelWed.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationWed);//"Wed";
            labelThu.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationThu);//"Thu";
            labelFri.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationFri);//"Fri";
            labelSat.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationSat);//"Sat";
            labelSun.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationSun);//"Sun";
            buttonAdd.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationAdd);//"Add";
            buttonModify.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationModify);//"Modify";
            buttonDelete.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationDelete);//"Delete";
            buttonOK.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForConfirm);//"Confirm";
            buttonCancel.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRevert);//"Revert";
            buttonHolidays.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationHolidays);//"Holidays...";
        }

        /// <summary>
        /// Puts the control back into browse mode. Confirm and Revert sit almost on top of Add and
        /// Modify, so only one of the two sets is ever visible. The combo box's Enabled state is
        /// left to the callers.
        /// </summary>
        public void InitializeButtons()
        {
            buttonOK.Visible = false;
            buttonCancel.Visible = false;
            textScheduleTitle.Enabled = false;

            buttonAdd.Visible = true;
            buttonModify.Visible = true;
            buttonDelete.Visible = true;
            panelScheduleData.Enabled = false;

            errorProvider.Clear();
        }

        /// <summary>
        /// Copies only Id and Title from each driver settings entry into new SchedulesState
        /// objects, then binds the combo to the schedule ids and selects the first one.
        /// </summary>
        public void LoadData()
        {
            try
            {
                _stateDeviceSchedule = _stateDevice.StateDeviceSchedule;

                _scheduleStates = new List<SchedulesState>();
                _scheduleStatesSettings = new List<SchedulesState>();

                // One new object per entry, added to both lists so that the two lists share
                // instances.
                SchedulesState scheduelState;
                foreach (var item in _stateDevice.DeviceDriverSettings.SchedulesStates.SchedulesState)
                {
                    scheduelState = new SchedulesState();

                    scheduelState.Id = item.Id;
                    scheduelState.Title = item.Title;

                    _scheduleStates.Add(scheduelState);

                    _scheduleStatesSettings.Add(scheduelState);
                }

                // Publishes the list reference itself, so later adds and removals on
                // _scheduleStates show up in the device's ScheduleStates.
                _stateDevice.ScheduleStates = _scheduleStates;

                // DataSource is cleared before Items.Clear because a ComboBox refuses to change
                // Items while it is data bound.
                comboBoxSchedules.DataSource = null;
                comboBoxSchedules.Items.Clear();

                if (_stateDeviceSchedule.SchedulesDictionary != null)
                {
                    // Binding to Keys makes each item an int id, which the (int) casts on
                    // SelectedValue rely on. Setting SelectedIndex to 0 raises
                    // SelectedIndexChanged, so LoadSchedulesData fills the panel for the first id;
                    // with an empty dictionary that assignment throws and the catch below wraps
                    // the exception.
                    comboBoxSchedules.DataSource = new System.Windows.Forms.BindingSource(_stateDeviceSchedule.SchedulesDictionary.Keys, null);
                    comboBoxSchedules.SelectedIndex = 0;
                    comboBoxSchedules.Enabled = true;
                }

                else
                {
                    // With no dictionary the combo is disabled, and LoadSchedulesData also returns
                    // at once.
                    comboBoxSchedules.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Prefixes the message with "SvrDriver:" and keeps the original exception as the
                // inner exception.
                throw new Exception(string.Format("{0}:{1}", "SvrDriver", ex.Message), ex);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs on every selection change. It clears the panel, shows the title and rebuilds one
        /// row per interval of the selected schedule.
        /// </summary>
        private void LoadSchedulesData(object sender, EventArgs e)
        {
            errorProvider.Clear();
            if (_stateDeviceSchedule.SchedulesDictionary == null)
            {
                return;
            }

            int scheduleId = -1;

            if (comboBoxSchedules.SelectedValue == null)
            {
                return;
            }

            // The cast holds because the combo is bound to int keys.
            scheduleId = (int)comboBoxSchedules.SelectedValue;

            // The panel is emptied before the id checks, so an id missing from the dictionary
            // leaves the panel blank.
            RemoveControlsInSchedulePanel();

            if (scheduleId == -1)
            {
                return;
            }

            if (!_stateDeviceSchedule.SchedulesDictionary.ContainsKey(scheduleId))
            {
                return;
            }

            if (_stateDevice.DeviceDriverSettings == null)
            {
                return;
            }

            SvrStateDevice.StateSchedule list = _stateDeviceSchedule.SchedulesDictionary[scheduleId];

           

            // The title comes from _scheduleStates, which carries edited titles, only when it has
            // as many entries as the dictionary. For example, with 3 entries in each, id 5 takes
            // the title of the list entry whose Id is 5; if no entry matches, the textbox keeps
            // its previous text. With unequal counts, the StateSchedule's own title is used.
            if (_scheduleStates.Count > 0 && _scheduleStates.Count == _stateDeviceSchedule.SchedulesDictionary.Count)
            {
                foreach (var item in _scheduleStates)
                {
                    if (item.Id == scheduleId)
                    {
                        textScheduleTitle.Text = item.Title;
                        break;
                    }
                }
            }

            else
            {
                textScheduleTitle.Text = list.ScheduleTitle.ToString();
            }
            
            
            // Schedule 1 shows its title but no rows. The row counters are not reset on this path
            // and keep their values from the previous load.
            if (list.ScheduleId == 1)
            {
                return;
            }

            // Reset so that the rebuilt rows are labeled from "1.".
            _rowNumber = 1;
            _numberOfIntervalRows = 0;

            CustomRowControlForIntervalData customControl;

            // One row per stored interval. With 4 intervals, the rows are labeled "1." to "4.",
            // and afterwards _rowNumber is 5 and _numberOfIntervalRows is 4.
            foreach (var item in list.IntervalsList)
            {
                customControl = new CustomRowControlForIntervalData();
                SetValuesToCustomRowControl(customControl, item);
                customControl.RowNumber = string.Format("{0}.", _rowNumber.ToString());
                _rowNumber++;
                panelScheduleData.Controls.Add(customControl);
                _numberOfIntervalRows++;
            }
        }

        /// <summary>
        /// Add button: enters create mode with an empty panel holding one blank row and a "+"
        /// button. The combo is disabled so that a selection change cannot rebuild the panel during
        /// the edit.
        /// </summary>
        private void CreateNewSchedule(object sender, EventArgs e)
        {
            errorProvider.Clear();
            buttonOK.Visible = true;
            buttonCancel.Visible = true;
            textScheduleTitle.Enabled = true;
            textScheduleTitle.Text = string.Empty;
            buttonAdd.Visible = false;
            buttonModify.Visible = false;
            buttonDelete.Visible = false;
            comboBoxSchedules.Enabled = false;
            panelScheduleData.Enabled = true;

            _operationType = OperationType.Create;

            RemoveControlsInSchedulePanel();

            _rowNumber = 1;
            _numberOfIntervalRows = 0;

            CustomRowControlForIntervalData customControl = new CustomRowControlForIntervalData();
            // Enables holiday checkboxes only for extra days defined in ExtraDaysDictionary.
            DisableHolidaysCheckBoxes(customControl);
            customControl.RowNumber = string.Format("{0}.", _rowNumber.ToString());
            _rowNumber++;
            panelScheduleData.Controls.Add(customControl);
            _numberOfIntervalRows++;

            AddButtonForNewIntervalRow();
        }

        /// <summary>
        /// Modify button: ids 1 and 2 are refused with an error on the combo. Any other id is
        /// edited in place, using the rows LoadSchedulesData already put in the panel.
        /// </summary>
        private void ModifySchedule(object sender, EventArgs e)
        {
            errorProvider.Clear();
            int scheduleId = (int)comboBoxSchedules.SelectedValue;

            if (scheduleId == 1 || scheduleId == 2)
            {
                errorProvider.SetError(comboBoxSchedules, "You can not modify the default Schedules.");
                return;
            }
            buttonOK.Visible = true;
            buttonCancel.Visible = true;
            textScheduleTitle.Enabled = true;
            buttonAdd.Visible = false;
            buttonModify.Visible = false;
            buttonDelete.Visible = false;
            comboBoxSchedules.Enabled = false;
            panelScheduleData.Enabled = true;

            _operationType = OperationType.Modify;

            // Uses _rowNumber, which is the loaded row count plus one. For example, 4 loaded rows
            // give 5, which is below 6, so "+" is offered; 5 loaded rows give 6, and no "+" is
            // added.
            if (_rowNumber < MaximumNumberOfIntervalRows)
            {
                AddButtonForNewIntervalRow();
            }
        }

        /// <summary>
        /// Delete button: only switches to delete mode. The title and panel stay disabled, and the
        /// removal itself waits for Confirm and a confirmation box.
        /// </summary>
        private void DeleteSchedule(object sender, EventArgs e)
        {
            errorProvider.Clear();
            int scheduleId = (int)comboBoxSchedules.SelectedValue;

            if (scheduleId == 1 || scheduleId == 2)
            {
                errorProvider.SetError(comboBoxSchedules, "You can not delete the default Schedules.");
                return;
            }

            buttonOK.Visible = true;
            buttonCancel.Visible = true;
            buttonAdd.Visible = false;
            buttonModify.Visible = false;
            buttonDelete.Visible = false;
            comboBoxSchedules.Enabled = false;

            _operationType = OperationType.Delete;
        }

        /// <summary>
        /// Confirm dispatches on the pending mode to the parameterless overloads, which do the work
        /// and return to browse mode on success.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            switch (_operationType)
            {
                case OperationType.Create:
                    CreateNewSchedule(); break;

                case OperationType.Modify:
                    ModifyScheduleData(); break;

                case OperationType.Delete:
                    DeleteSchedule(); break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Revert. The id is read before DataSource is cleared, because clearing it loses the
        /// selection. The dictionary is changed only on Confirm, so rebinding and reselecting the
        /// same id brings back the saved state.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            int scheduleId = (int)comboBoxSchedules.SelectedValue;
            comboBoxSchedules.DataSource = null;

            comboBoxSchedules.DataSource = new System.Windows.Forms.BindingSource(_stateDeviceSchedule.SchedulesDictionary.Keys, null);
            comboBoxSchedules.SelectedItem = scheduleId;
            comboBoxSchedules.Enabled = true;

            InitializeButtons();
        }

        /// <summary>
        /// Validates the rows, then uses one more than the largest existing id. For example, keys
        /// {1, 2, 5} give new id 6; an empty dictionary makes Max throw.
        /// </summary>
        private void CreateNewSchedule()
        {
            if (!IsScheduleDataValid())
            {
                return;
            }

            int maxScheduleId = _stateDeviceSchedule.SchedulesDictionary.Keys.Max();
            int scheduleId = maxScheduleId + 1;

            ParseIntervalRowsInSchedulePanel(scheduleId, true);
        }

        /// <summary>
        /// Rechecks that the selected id still exists and that the rows are valid before
        /// overwriting that schedule.
        /// </summary>
        private void ModifyScheduleData()
        {
            int scheduleId = (int)comboBoxSchedules.SelectedValue;

            if (!_stateDeviceSchedule.SchedulesDictionary.ContainsKey(scheduleId))
            {
                return;
            }

            if (!IsScheduleDataValid())
            {
                return;
            }

            ParseIntervalRowsInSchedulePanel(scheduleId, false);
        }

        /// <summary>
        /// Gets the control rows from the schedule panel and sets schedule data accordingly.
        /// </summary>
        /// <param name="ScheduleId"></param>
        /// <param name="IsNew"></param>
        private void ParseIntervalRowsInSchedulePanel(int ScheduleId, bool IsNew)
        {
            // Stays true unless some row has at least one weekday or holiday checked. Rows with
            // nothing checked are skipped without an error, so with 3 rows and an empty middle
            // one, 2 intervals are stored.
            bool isEmpty = true;

            SvrStateDevice.StateSchedule scheduleData = new SvrStateDevice.StateSchedule();
            List<SvrStateDevice.StateInterval> intervalList = new List<SvrStateDevice.StateInterval>();
            SchedulesState scheduleState = new SchedulesState();

            // The panel also holds the "+" button, which the type check filters out.
            foreach (var item in panelScheduleData.Controls)
            {
                if (item is CustomRowControlForIntervalData)
                {
                    var ctrl = (CustomRowControlForIntervalData)item;

                    if (ctrl.IsMonChecked || ctrl.IsTueChecked || ctrl.IsWedChecked || ctrl.IsThuChecked || ctrl.IsFriChecked || ctrl.IsSatChecked || ctrl.IsSunChecked ||
                        ctrl.IsH1Checked || ctrl.IsH2Checked || ctrl.IsH3Checked || ctrl.IsH4Checked || ctrl.IsH5Checked || ctrl.IsH6Checked || ctrl.IsH7Checked || ctrl.IsH8Checked)
                    {
                        intervalList.Add(SetValuesToModifiedIntervalData((CustomRowControlForIntervalData)item));
                        isEmpty = false;
                    }
                }
            }

            if (!isEmpty)
            {
                scheduleData.ScheduleId = ScheduleId;

                scheduleState.Id = ScheduleId;

                // A whitespace-only title such as "   " passes the earlier empty check and falls
                // through to the generated name, for example "Schedule6" for id 6.
                if (textScheduleTitle.Text != null && textScheduleTitle.Text.Trim() != string.Empty)
                {
                    scheduleData.ScheduleTitle = textScheduleTitle.Text;

                    scheduleState.Title = textScheduleTitle.Text;
                }

                else
                {
                    scheduleData.ScheduleTitle = string.Format("{0}{1}", "Schedule", ScheduleId.ToString());

                    scheduleState.Title = string.Format("{0}{1}", "Schedule", ScheduleId.ToString());
                }

                scheduleData.IntervalsList = intervalList;

                // The whole StateSchedule is replaced, so the earlier intervals are discarded
                // rather than merged.
                if (_stateDeviceSchedule.SchedulesDictionary.ContainsKey(ScheduleId))
                {
                    _stateDeviceSchedule.SchedulesDictionary[ScheduleId] = scheduleData;
                }

                else
                {
                    _stateDeviceSchedule.SchedulesDictionary.Add(ScheduleId, scheduleData);
                }

                // For a modify, the new title is copied into both lists; a whitespace title leaves
                // the list titles unchanged even though the dictionary gets the generated name.
                // For a create, the entry goes into _scheduleStates only and no event is raised.
                if (!IsNew)
                {
                    foreach (var item in _scheduleStates)
                    {
                        if (item.Id == ScheduleId)
                        {
                            if (textScheduleTitle.Text != null && textScheduleTitle.Text.Trim() != string.Empty)
                            {
                                item.Title = textScheduleTitle.Text;
                            }

                            break;
                        }
                    }

                    foreach (var item in _scheduleStatesSettings)
                    {
                        if (item.Id == ScheduleId)
                        {
                            if (textScheduleTitle.Text != null && textScheduleTitle.Text.Trim() != string.Empty)
                            {
                                item.Title = textScheduleTitle.Text;
                            }

                            break;
                        }
                    }

                    FireSchedulesModified(_scheduleStatesSettings.ToArray());
                }
                else
                {
                    _scheduleStates.Add(scheduleState);
                }

                // Rebinding picks up any new key, and selecting the saved id reloads its rows from
                // the dictionary before the control returns to browse mode.
                comboBoxSchedules.DataSource = null;
                comboBoxSchedules.DataSource = new System.Windows.Forms.BindingSource(_stateDeviceSchedule.SchedulesDictionary.Keys, null);
                comboBoxSchedules.SelectedItem = ScheduleId;
                comboBoxSchedules.Enabled = true;
                InitializeButtons();

                return;
            }

            // Reached only when no row had any box checked; the edit mode stays active so the user
            // can correct the rows.
            errorProvider.SetError(panelScheduleData, "Please select atleast one weekday or a holiday for the schedule.");
        }

        /// <summary>
        /// Asks for confirmation, refuses schedules that are still referenced, and otherwise
        /// removes the id from the dictionary and from both title lists.
        /// </summary>
        private void DeleteSchedule()
        {
            int scheduleId = (int)comboBoxSchedules.SelectedValue;

            DialogResult message = MessageBox.Show("Are you sure you want to delete the Schedule.", "Schedule Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (message == DialogResult.OK)
            {

                // This return also skips the InitializeButtons call at the end of the method.
                if (!_stateDeviceSchedule.SchedulesDictionary.ContainsKey(scheduleId))
                {
                    return;
                }

                //check if the schedule is used somewhere
                string selectedSchedules = string.Empty;

                if (IsScheduleInUse(scheduleId, out selectedSchedules))
                {
                    var msg = string.Format("{0},{1}", "Schedule is already in use", selectedSchedules);

                    MessageBox.Show(msg, "Cannot Delete Schedule", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    comboBoxSchedules.SelectedItem = scheduleId;
                    comboBoxSchedules.Enabled = true;
                }

                else
                {
                    _stateDeviceSchedule.SchedulesDictionary.Remove(scheduleId);

                    // The break right after Remove ends the foreach before it enumerates the
                    // changed list again, which would otherwise throw.
                    foreach (var item in _scheduleStates)
                    {
                        if (item.Id == scheduleId)
                        {
                            _scheduleStates.Remove(item);

                            break;
                        }
                    }

                    foreach (var item in _scheduleStatesSettings)
                    {
                        if (item.Id == scheduleId)
                        {
                            _scheduleStatesSettings.Remove(item);

                            break;
                        }
                    }

                    FireSchedulesModified(_scheduleStatesSettings.ToArray());

                    // The combo is rebound after the removal so the deleted id disappears, and the
                    // first remaining schedule is selected.
                    comboBoxSchedules.SelectedIndex = 0;

                    comboBoxSchedules.DataSource = null;
                    comboBoxSchedules.DataSource = new System.Windows.Forms.BindingSource(_stateDeviceSchedule.SchedulesDictionary.Keys, null);
                    comboBoxSchedules.SelectedIndex = 0;
                    comboBoxSchedules.Enabled = true;
                }
            }

            // Runs after a cancelled prompt, a refused delete and a completed delete alike.
            comboBoxSchedules.Enabled = true;
            InitializeButtons();
        }

        /// <summary>
        /// Returns on the first reference found, with Message naming where it was found. Alarm
        /// group ids are compared as ints; camera fields hold strings and are compared with the
        /// id's text, so id 7 matches "7".
        /// </summary>
        private bool IsScheduleInUse(int ScheduleId, out string Message)
        {
            Message = string.Empty;

            if (ScheduleId == _stateDevice.AlarmGroupSettings.CpuScheduleId ||
                            ScheduleId == _stateDevice.AlarmGroupSettings.NetworkScheduleId ||
                            ScheduleId == _stateDevice.AlarmGroupSettings.DiskBusyScheduleId ||
                            ScheduleId == _stateDevice.AlarmGroupSettings.DiskReadScheduleId ||
                            ScheduleId == _stateDevice.AlarmGroupSettings.DiskWriteScheduleId)
            {
                Message = "assigned to Device Notification.";
                return true;
            }

            var cameraList = _stateDevice.Driver.GetCameraDataList();

            foreach (var item in cameraList.Values)
            {
                var camera = item.SvrStateCamera;

                // Used only in the messages; the value is cast straight to string.
                var cameraName = (string)camera.JsonCameraConfig.VideoSource.SourceType.Value;

                if (ScheduleId.ToString() == camera.Recording.Timezoneid || ScheduleId.ToString() == camera.Recording.RetrievalTzId ||
                    ScheduleId.ToString() == camera.Recording.RecordingScheduleId)
                {
                    Message = string.Format("{0} {1}", "assigned to Recording of Camera:", cameraName);
                    return true;
                }

                if (camera.CameraEvent != null)
                {
                    if (camera.CameraEvent.MotionRoi != null && ScheduleId.ToString() == camera.CameraEvent.MotionRoi.ScheduleId)
                    {
                        Message = string.Format("{0} {1}", "assigned to Motion Detection ROI of Camera:", cameraName);
                        return true;
                    }

                    if (camera.CameraEvent.BrightnessRoi != null && ScheduleId.ToString() == camera.CameraEvent.BrightnessRoi.ScheduleId)
                    {
                        Message = string.Format("{0} {1}", "assigned to Brightness change ROI of Camera:", cameraName);
                        return true;
                    }

                    if (camera.CameraEvent.BlindRoi != null && ScheduleId.ToString() == camera.CameraEvent.BlindRoi.ScheduleId)
                    {
                        Message = string.Format("{0} {1}", "assigned to Blind camera ROI of Camera:", cameraName);
                        return true;
                    }
                }

                // Alarm input slots that are null are skipped; each other slot is matched by its
                // TzId.
                var count = camera.CameraAlarmInputSettings.IVServerId.Length;

                for (int i = 0; i < count; i++)
                {
                    if (camera.CameraAlarmInputSettings.IVServerId[i] != null)
                    {
                        if (camera.CameraAlarmInputSettings.IVServerId[i].TzId == ScheduleId.ToString())
                        {
                            Message = string.Format("{0} {1}", "assigned to Alarm imput of Camera:", cameraName);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The "+" button is always the last control added, and AddNewIntervalRowControlToPanel
        /// depends on that.
        /// </summary>
        private void AddButtonForNewIntervalRow()
        {
            Button newButton = new Button();
            newButton.Name = "buttonAddNewRowControl";
            newButton.Text = "+";
            newButton.Size = new System.Drawing.Size(25, 23);
            newButton.Click += new EventHandler(AddNewIntervalRowControlToPanel);
            panelScheduleData.Controls.Add(newButton);
        }

        private void AddNewIntervalRowControlToPanel(object sender, EventArgs e)
        {
            // Removes the last control, which is the "+" button that was clicked, so the new row
            // takes its place.
            panelScheduleData.Controls.RemoveAt(panelScheduleData.Controls.Count - 1);
            CustomRowControlForIntervalData customControl = new CustomRowControlForIntervalData();
            customControl.RowNumber = string.Format("{0}.", _rowNumber.ToString());
            panelScheduleData.Controls.Add(customControl);

            _rowNumber++;
            _numberOfIntervalRows++;

            DisableHolidaysCheckBoxes(customControl);

            // From create mode: the first row is 1, clicks add rows 2 to 6, and at 6 no further
            // "+" appears.
            if (_numberOfIntervalRows < MaximumNumberOfIntervalRows)
            {
                AddButtonForNewIntervalRow();
            }
        }

        /// <summary>
        /// Removes the controls from the end so the indexes stay valid while the collection
        /// shrinks.
        /// </summary>
        private void RemoveControlsInSchedulePanel()
        {
            if (panelScheduleData.Controls.Count <= 0)
            {
                return;
            }

            for (int i = panelScheduleData.Controls.Count - 1; i >= 0; i--)
            {
                panelScheduleData.Controls.RemoveAt(i);
            }
        }

        /// <summary>
        /// Weekdays are stored as digit characters, '1' for Mon through '7' for Sun, so "135"
        /// checks Mon, Wed and Fri and any other character is ignored. Extra day IDs 0 to 7 check
        /// H1 to H8.
        /// </summary>
        private void SetValuesToCustomRowControl(CustomRowControlForIntervalData rowControl, SvrStateDevice.StateInterval intervalData)
        {
            rowControl.StartTime = intervalData.StartTime;
            rowControl.EndTime = intervalData.EndTime;

            if (intervalData.WeekDays != null)
            {
                char[] week = intervalData.WeekDays.ToCharArray();
                foreach (var weekData in week)
                {
                    if (weekData.ToString() == "1")
                    {
                        rowControl.IsMonChecked = true;
                    }

                    if (weekData.ToString() == "2")
                    {
                        rowControl.IsTueChecked = true;
                    }

                    if (weekData.ToString() == "3")
                    {
                        rowControl.IsWedChecked = true;
                    }

                    if (weekData.ToString() == "4")
                    {
                        rowControl.IsThuChecked = true;
                    }

                    if (weekData.ToString() == "5")
                    {
                        rowControl.IsFriChecked = true;
                    }

                    if (weekData.ToString() == "6")
                    {
                        rowControl.IsSatChecked = true;
                    }

                    if (weekData.ToString() == "7")
                    {
                        rowControl.IsSunChecked = true;
                    }
                }
            }

            if (intervalData.ExtradaysList != null)
            {
                foreach (var item in intervalData.ExtradaysList)
                {
                    if (item.ID == 0)
                    {
                        rowControl.IsH1Checked = true;
                    }

                    if (item.ID == 1)
                    {
                        rowControl.IsH2Checked = true;
                    }

                    if (item.ID == 2)
                    {
                        rowControl.IsH3Checked = true;
                    }

                    if (item.ID == 3)
                    {
                        rowControl.IsH4Checked = true;
                    }

                    if (item.ID == 4)
                    {
                        rowControl.IsH5Checked = true;
                    }

                    if (item.ID == 5)
                    {
                        rowControl.IsH6Checked = true;
                    }

                    if (item.ID == 6)
                    {
                        rowControl.IsH7Checked = true;
                    }

                    if (item.ID == 7)
                    {
                        rowControl.IsH8Checked = true;
                    }
                }
            }

            // Runs after the checks are set; a checked holiday whose extra day no longer exists
            // stays checked but is disabled.
            DisableHolidaysCheckBoxes(rowControl);
        }

        /// <summary>
        /// The inverse of SetValuesToCustomRowControl. Weekday digits are appended in Mon to Sun
        /// order, so Mon and Fri give "15", and with no weekday checked WeekDays stays null.
        /// Holidays H1 to H8 become extra days with IDs 0 to 7, giving an empty list when none are
        /// checked.
        /// </summary>
        private SvrStateDevice.StateInterval SetValuesToModifiedIntervalData(CustomRowControlForIntervalData rowControl)
        {
            SvrStateDevice.StateInterval intervalData = new SvrStateDevice.StateInterval();

            intervalData.StartTime = rowControl.StartTime;
            intervalData.EndTime = rowControl.EndTime;

            string weekdays = null;
            if (rowControl.IsMonChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 1);
            }

            if (rowControl.IsTueChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 2);
            }

            if (rowControl.IsWedChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 3);
            }

            if (rowControl.IsThuChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 4);
            }

            if (rowControl.IsFriChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 5);
            }

            if (rowControl.IsSatChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 6);
            }

            if (rowControl.IsSunChecked)
            {
                weekdays = string.Format("{0}{1}", weekdays, 7);
            }

            intervalData.WeekDays = weekdays;

            List<SvrStateDevice.StateExtraDay> extraDayList = new List<SvrStateDevice.StateExtraDay>();

            if (rowControl.IsH1Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 0;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH2Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 1;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH3Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 2;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH4Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 3;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH5Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 4;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH6Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 5;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH7Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 6;
                extraDayList.Add(extraDay);
            }

            if (rowControl.IsH8Checked)
            {
                SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
                extraDay.ID = 7;
                extraDayList.Add(extraDay);
            }

            intervalData.ExtradaysList = extraDayList;

            return intervalData;
        }

        /// <summary>
        /// Disables all eight holiday checkboxes, then re-enables those whose index matches an
        /// extra day ID in ExtraDaysDictionary; with no dictionary they all stay disabled. Only
        /// Enabled changes, not Checked.
        /// </summary>
        private void DisableHolidaysCheckBoxes(CustomRowControlForIntervalData rowControl)
        {
            rowControl.CheckboxH1.Enabled = false;
            rowControl.CheckboxH2.Enabled = false;
            rowControl.CheckboxH3.Enabled = false;
            rowControl.CheckboxH4.Enabled = false;
            rowControl.CheckboxH5.Enabled = false;
            rowControl.CheckboxH6.Enabled = false;
            rowControl.CheckboxH7.Enabled = false;
            rowControl.CheckboxH8.Enabled = false;

            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                return;
            }

            foreach (var item in _stateDeviceSchedule.ExtraDaysDictionary.Values)
            {
                if (item.ID == 0)
                {
                    rowControl.CheckboxH1.Enabled = true;
                }

                if (item.ID == 1)
                {
                    rowControl.CheckboxH2.Enabled = true;
                }

                if (item.ID == 2)
                {
                    rowControl.CheckboxH3.Enabled = true;
                }

                if (item.ID == 3)
                {
                    rowControl.CheckboxH4.Enabled = true;
                }

                if (item.ID == 4)
                {
                    rowControl.CheckboxH5.Enabled = true;
                }

                if (item.ID == 5)
                {
                    rowControl.CheckboxH6.Enabled = true;
                }

                if (item.ID == 6)
                {
                    rowControl.CheckboxH7.Enabled = true;
                }

                if (item.ID == 7)
                {
                    rowControl.CheckboxH8.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The title checks all run, and each SetError replaces the previous message for that
        /// textbox, so for an empty title the required-field message, set last, is the one shown.
        /// The first invalid row ends the check at once.
        /// </summary>
        private bool IsScheduleDataValid()
        {
            errorProvider.Clear();
            bool IsValid = true;

            if (!DataValidation.IsValidLength(textScheduleTitle.Text))
            {
                IsValid = false;
                errorProvider.SetError(textScheduleTitle, "Maximum 32 characters allowed.");
            }

            if (!DataValidation.IsValidAlphaNumericOrWhitespace(textScheduleTitle.Text))
            {
                IsValid = false;
                errorProvider.SetError(textScheduleTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
            }

            if (string.IsNullOrEmpty(textScheduleTitle.Text))
            {
                IsValid = false;
                errorProvider.SetError(textScheduleTitle,CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
            }
            foreach (var item in panelScheduleData.Controls)
            {
                if (item is CustomRowControlForIntervalData)
                {
                    if (!IsIntervalDataValid((CustomRowControlForIntervalData)item))
                    {
                        return false;
                    }
                }
            }

            return IsValid;
        }

        /// <summary>
        /// An empty start or end time fails without setting any error text. Time order is checked
        /// only for rows with a box checked; unchecked rows are dropped later by
        /// ParseIntervalRowsInSchedulePanel.
        /// </summary>
        private bool IsIntervalDataValid(CustomRowControlForIntervalData ctrl)
        {
            bool IsValid = true;
            string ErrorMessage = string.Empty;

            if (ctrl.StartTime == string.Empty)
            {
                return false;
            }

            if (ctrl.EndTime == string.Empty)
            {
                return false;
            }

            if (ctrl.IsMonChecked || ctrl.IsTueChecked || ctrl.IsWedChecked || ctrl.IsThuChecked || ctrl.IsFriChecked || ctrl.IsSatChecked || ctrl.IsSunChecked || ctrl.IsH1Checked || ctrl.IsH2Checked || ctrl.IsH3Checked || ctrl.IsH4Checked || ctrl.IsH5Checked || ctrl.IsH6Checked || ctrl.IsH7Checked || ctrl.IsH8Checked)
            {
                if (!DataValidation.IsStartTimeLessThanEndTime(ctrl.StartTime, ctrl.EndTime, out ErrorMessage))
                {
                    errorProvider.SetError(ctrl, ErrorMessage);
                    IsValid = false;
                    return IsValid;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the holiday dialog modally on the same schedule state, so changes made there reach
        /// ExtraDaysDictionary directly.
        /// </summary>
        private void buttonHolidays_Click(object sender, EventArgs e)
        {
            FormSvrHolidays formHolidays = new FormSvrHolidays(_stateDeviceSchedule);
            formHolidays.LoadHolidays();
            formHolidays.FormClosing += formHolidays_FormClosing;
            formHolidays.ShowDialog();
        }

        private void formHolidays_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Holds the selected position, not an id; the position is restored after rebinding,
            // for example the third key stays selected. InitializeButtons then returns to browse
            // mode, which ends any edit in progress.
            int scheduleId = comboBoxSchedules.SelectedIndex;
            comboBoxSchedules.DataSource = null;

            comboBoxSchedules.DataSource = new System.Windows.Forms.BindingSource(_stateDeviceSchedule.SchedulesDictionary.Keys, null);
            comboBoxSchedules.SelectedIndex = scheduleId;
            comboBoxSchedules.Enabled = true;

            InitializeButtons();
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Does nothing when there are no subscribers; ToArray gives handlers their own array, but
        /// its elements are the same SchedulesState objects.
        /// </summary>
        private void FireSchedulesModified(SchedulesState[] SchedulesState)
        {
            if (SchedulesAfterModified == null)
                return;
            SchedulesAfterModified(SchedulesState);
        }

        #endregion
    }
}
