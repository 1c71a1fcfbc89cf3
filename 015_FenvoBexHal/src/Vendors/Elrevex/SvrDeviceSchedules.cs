/*
 * Provides a WinForms editor for the schedule list stored in the driver's
 * Configuration.Recorder.Settings.TimeZones. The constructor loads user schedules into the combo
 * box and into _userSchedules, skipping the two built-in IDs, and selecting a schedule fills the
 * panel with one row control per interval. Add, Modify and Delete swap the buttons for a
 * Confirm/Revert pair and record the pending operation, and Confirm dispatches on that operation
 * after validation. SaveData and the modify and delete confirms rebuild the full list as the two
 * built-ins followed by the user schedules, then either write it to the configuration or pass it
 * to SchedulesChanged subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
  public class SvrDeviceSchedules : UserControl
  {
    // fields
    private SvrDriver _driver;
    /// <summary>
    /// Upper limit on interval rows in the panel. The plus button is shown only while the row count
    /// is below it, so a schedule edited here gets at most six rows.
    /// </summary>
    private const int MaximumNumberOfIntervals = 6;
    /// <summary>
    /// The IDs 1 and 2 belong to the built-in Never and Always schedules. LoadSchedules hides them,
    /// and CreateBuiltInSchedules regenerates them whenever the full list is assembled.
    /// </summary>
    private const int NeverScheduleId = 1;
    private const int AlwaysScheduleId = 2;
    /// <summary>
    /// Lowest ID that NextAvailableScheduleId hands out to a new user schedule.
    /// </summary>
    private const int FirstUserScheduleId = 3;
    /// <summary>
    /// Holds the user schedules that are loaded or confirmed, never the built-ins. A schedule added
    /// with the Add button reaches this list only when UpdateSavedSchedules runs on confirm.
    /// </summary>
    private List<LnrApi.TimeZonesTypeTZ> _userSchedules = new List<LnrApi.TimeZonesTypeTZ>();
    /// <summary>
    /// Counts the interval row controls currently in the panel. It is compared against
    /// MaximumNumberOfIntervals to decide whether the plus button may be shown.
    /// </summary>
    private int _numberOfIntervalRows;
    /// <summary>
    /// Holds the number to print on the next row, so after rows "1." and "2." are created it holds
    /// 3.
    /// </summary>
    private int _rowNumber = 1;
    /// <summary>
    /// Stays null until Add, Modify or Delete is clicked. Confirm dispatches on it and Revert
    /// checks it.
    /// </summary>
    private OperationType? _operationType = null;

    // properties
    private LnrApi.TimeZonesTypeTZ Schedule
    {
      // ValueMember is null, so SelectedValue is the bound item itself and the cast yields the
      // selected schedule object. It returns null when nothing is selected.
      get
      {
        if (comboBoxSchedules.SelectedValue == null)
          return null;
        return comboBoxSchedules.SelectedValue as LnrApi.TimeZonesTypeTZ;
      }
    }

    #region Initialization

    /// <summary>
    /// The order of these calls matters. The controls must exist before they are localized, and the
    /// schedules must be bound before InitializeControls sets the Modify and Delete visibility from
    /// Schedule. LoadData then shows the selected schedule's intervals.
    /// </summary>
    public SvrDeviceSchedules(SvrDriver driver)
    {
      _driver = driver;

      InitializeComponent();
      LocalizeControls();
      LoadSchedules();
      InitializeControls();
      LoadData();

      // switch button places
      buttonConfirm.Location = buttonAdd.Location;
      // Confirm and Revert never show at the same time as Add and Modify, so they share those
      // positions.
      buttonRevert.Location = buttonModify.Location;
    }

    private void LocalizeControls()
    {
      labelSchedule.Text = CoordinatorText.GetText(TextId.CommonButtonSchedule);
      labelScheduleTitle.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationScheduleTitle);
      labelStart.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationStartTime);
      labelEnd.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationEndTime);
      labelMon.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationMon);
      labelTue.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationTue);
      labelWed.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationWed);
      labelThu.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationThu);
      labelFri.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationFri);
      labelSat.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationSat);
      labelSun.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationSun);

      buttonAdd.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationAdd);
      buttonModify.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationModify);
      buttonDelete.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationDelete);
      buttonConfirm.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForConfirm);
      buttonRevert.Text = CoordinatorText.GetText(TextId.ElrevexSVRCommonLabelForRevert);

      buttonHolidays.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationHolidays);
    }

    /// <summary>
    /// Puts the form back into browse mode: only Add, plus Modify and Delete when a schedule is
    /// selected, with the title and panel read-only. The combo box is enabled only when it holds
    /// more than one item.
    /// </summary>
    public void InitializeControls()
    {
      buttonConfirm.Visible = false;
      buttonAdd.Visible = true;
      buttonRevert.Visible = false;
      buttonModify.Visible = (Schedule != null);
      buttonDelete.Visible = (Schedule != null);
      textScheduleTitle.Enabled = false;
      panelScheduleData.Enabled = false;
      comboBoxSchedules.Enabled = (comboBoxSchedules.Items.Count > 1);

      errorProvider.Clear();
    }

    #endregion

    #region Data management

    /// <summary>
    /// Rebuilds the combo box from the configuration. It binds an empty list first, then rebinds
    /// the filtered list, and selects the first entry, or -1 when the list is empty. It exits early
    /// with an empty combo box when TimeZones or its TZ array is null.
    /// </summary>
    private void LoadSchedules()
    {
      // ** hack ** : because of a known issue that prevents clearing, re-instantiate combobox data source to clear items 
      List<LnrApi.TimeZonesTypeTZ> updatedSchedules = new List<LnrApi.TimeZonesTypeTZ>();
      comboBoxSchedules.DisplayMember = "TzLongName";
      comboBoxSchedules.ValueMember = null;
      BindingSource source = new BindingSource(updatedSchedules, null);
      comboBoxSchedules.DataSource = source;

      textScheduleTitle.Text = string.Empty;
      _userSchedules.Clear();

      // defensive validations required on schedules
      if (_driver.Configuration.Recorder.Settings.TimeZones == null)
        return;
      if (_driver.Configuration.Recorder.Settings.TimeZones.TZ == null)
        return;

      foreach (var schedule in _driver.Configuration.Recorder.Settings.TimeZones.TZ)
      {
        // The IDs are compared as strings, so only schedules whose ID text is exactly "1" or "2"
        // are treated as built-ins and skipped.
        if (schedule.ID == NeverScheduleId.ToString())
          continue;
        if (schedule.ID == AlwaysScheduleId.ToString())
          continue;

        _userSchedules.Add(schedule);
        updatedSchedules.Add(schedule);
      }

      // ** hack ** : because of a known issue that prevents clearing, re-instantiate combobox data source to use updated items 
      source = new BindingSource(updatedSchedules, null);
      comboBoxSchedules.DataSource = source;

      comboBoxSchedules.SelectedIndex = (updatedSchedules.Count > 0) ? 0 : -1;
      comboBoxSchedules.Enabled = (updatedSchedules.Count > 0);
    }

    /// <summary>
    /// Appends a placeholder schedule to the bound list and selects it. For example, with user IDs
    /// 3 and 4 it creates ID "5" named "Schedule5". It is not added to _userSchedules here.
    /// </summary>
    private void ScheduleAdd()
    {
      int newScheduleId = NextAvailableScheduleId;

      BindingSource source = comboBoxSchedules.DataSource as BindingSource;
      LnrApi.TimeZonesTypeTZ newSchedule = new LnrApi.TimeZonesTypeTZ();
      newSchedule.ID = newScheduleId.ToString();
      newSchedule.TzLongName = string.Format("Schedule{0}", newScheduleId);
      comboBoxSchedules.SelectedIndex = source.Add(newSchedule);
    }

    /// <summary>
    /// Removes the schedule by reference from both the combo box's binding source and
    /// _userSchedules.
    /// </summary>
    private void ScheduleRemove(LnrApi.TimeZonesTypeTZ schedule)
    {
      BindingSource source = comboBoxSchedules.DataSource as BindingSource;
      source.Remove(schedule);
      _userSchedules.Remove(schedule);
    }

    /// <summary>
    /// Shows the selected schedule: it sets the title and adds one row control per interval,
    /// numbered "1.", "2." and so on. When Schedule.Intervals is null, the panel is left empty. It
    /// stops at the first null interval. Exceptions are not rethrown but reported through
    /// _driver.FireException, wrapped in a new Exception.
    /// </summary>
    private void LoadData()
    {
      errorProvider.Clear();
      if (Schedule == null)
        return;

      textScheduleTitle.Text = Schedule.TzLongName;
      textScheduleTitle.Enabled = true;

      panelScheduleData.Controls.Clear();

      // defensive validations required on schedules
      if (Schedule.Intervals == null)
        return;

      _rowNumber = 1;
      _numberOfIntervalRows = 0;
      try
      {
        foreach (var interval in Schedule.Intervals)
        {
          if (interval == null)
            return;

          CustomRowControlForIntervalData customControl = new CustomRowControlForIntervalData(_driver);
          customControl.Interval = interval;
          customControl.RowNumber = string.Format("{0}.", _rowNumber.ToString());
          _rowNumber++;
          panelScheduleData.Controls.Add(customControl);
          _numberOfIntervalRows++;
        }
      }
      catch (Exception exception)
      {
        _driver.FireException(new Exception("Couldn't load schedule intervals", exception));
      }
    }

    /// <summary>
    /// Builds a new list on each read from the row controls that have at least one day checked. The
    /// plus button and rows with no days are left out.
    /// </summary>
    private List<LnrApi.TimeZonesTypeTZInterval> IntervalsDefined
    {
      get
      {
        List<LnrApi.TimeZonesTypeTZInterval> intervals = new List<LnrApi.TimeZonesTypeTZInterval>();
        foreach (var control in panelScheduleData.Controls)
        {
          if (control is CustomRowControlForIntervalData)
          {
            CustomRowControlForIntervalData intervalDataControl = control as CustomRowControlForIntervalData;
            if (intervalDataControl.AnyDaysChecked)
              intervals.Add(intervalDataControl.Interval);
          }
        }
        return intervals;
      }
    }

    /// <summary>
    /// Writes the edited title, trimmed, and the checked intervals into the selected schedule
    /// object. It adds the schedule to _userSchedules when it is missing. An empty title, or zero
    /// checked rows, leaves the corresponding field unchanged.
    /// </summary>
    private void UpdateSavedSchedules()
    {
      LnrApi.TimeZonesTypeTZ schedule = Schedule;
      if (schedule != null)
      {
        // update schedule name and intervals ..
        if (!string.IsNullOrEmpty(textScheduleTitle.Text))
          schedule.TzLongName = textScheduleTitle.Text.Trim();
        if (IntervalsDefined.Count > 0)
          schedule.Intervals = IntervalsDefined.ToArray();

        // add schedule to saved list if it doesn't already exist ..
        if (!_userSchedules.Contains(schedule))
          _userSchedules.Add(schedule);

        // update combo box to refresh display with title string, *hack* because combobox doesn't do this automatically
        object source = comboBoxSchedules.DataSource;
        // The selected index is saved before the data source is detached and restored afterwards,
        // so the same schedule stays selected once the combo box redraws with the new title.
        int selected = comboBoxSchedules.SelectedIndex;
        comboBoxSchedules.DataSource = null;
        comboBoxSchedules.DisplayMember = "TzLongName";
        comboBoxSchedules.ValueMember = null;
        comboBoxSchedules.DataSource = source;
        comboBoxSchedules.SelectedIndex = selected;
      }
    }

    /// <summary>
    /// Replaces the configuration's TZ array with the built-ins followed by _userSchedules.
    /// TimeZones must be non-null at this point, because only its TZ property is assigned.
    /// </summary>
    public void SaveData()
    {
      List<LnrApi.TimeZonesTypeTZ> schedulesAll = new List<LnrApi.TimeZonesTypeTZ>();
      CreateBuiltInSchedules(schedulesAll);
      schedulesAll.AddRange(_userSchedules);
      _driver.Configuration.Recorder.Settings.TimeZones.TZ = schedulesAll.ToArray();
    }

    /// <summary>
    /// Appends new Never (ID 1, no intervals) and Always (ID 2) objects to the list. Always has a
    /// single interval with start and end both at DateTime.MinValue on weekdays "1234567". Its
    /// ExtraDays copy only the IDs of the configured extra days, and the field is null when there
    /// are none.
    /// </summary>
    private void CreateBuiltInSchedules(List<LnrApi.TimeZonesTypeTZ> schedules)
    {
      LnrApi.TimeZonesTypeTZ never = new LnrApi.TimeZonesTypeTZ();
      never.ID = NeverScheduleId.ToString();
      never.TzLongName = CoordinatorText.GetText(TextId.CommonLabelNever);
      schedules.Add(never);

      LnrApi.TimeZonesTypeTZ always = new LnrApi.TimeZonesTypeTZ();
      always.ID = AlwaysScheduleId.ToString();
      always.TzLongName = CoordinatorText.GetText(TextId.CommonLabelAlways);

      LnrApi.TimeZonesTypeTZInterval interval1 = new LnrApi.TimeZonesTypeTZInterval();
      interval1.StartTime = DateTime.MinValue;
      interval1.EndTime = DateTime.MinValue;
      interval1.WeekDays = "1234567";

      List<LnrApi.TimeZonesTypeTZIntervalExtraDay> extraDays = new List<LnrApi.TimeZonesTypeTZIntervalExtraDay>();
      if (_driver.Configuration.Recorder.Settings.ExtraDays != null)
      {
        if (_driver.Configuration.Recorder.Settings.ExtraDays.ExtraDay != null)
        {
          foreach (var extraDay in _driver.Configuration.Recorder.Settings.ExtraDays.ExtraDay)
          {
            LnrApi.TimeZonesTypeTZIntervalExtraDay day = new LnrApi.TimeZonesTypeTZIntervalExtraDay();
            day.ID = extraDay.ID;
            extraDays.Add(day);
          }
        }
      }
      interval1.ExtraDays = (extraDays.Count > 0) ? extraDays.ToArray() : null;

      always.Intervals = new LnrApi.TimeZonesTypeTZInterval[] { interval1 };
      schedules.Add(always);
    }

    /// <summary>
    /// Checks the alarm groups first, then each camera in turn. It stops at the first match and
    /// returns that checker's message, which ConfirmScheduleDelete appends to its error text.
    /// </summary>
    private bool IsScheduleInUse(LnrApi.TimeZonesTypeTZ schedule, out string message)
    {
      message = string.Empty;

      if (IsScheduleInUseWithAlarmGroups(schedule.ID, out message))
        return true;

      foreach (var camera in _driver.GetCameraDataList().Values)
      {
        if (IsScheduleInUse(schedule.ID, camera, out message))
          return true;
      }
      return false;
    }

    /// <summary>
    /// A schedule counts as in use when any alarm in AlarmGroup has a TzId equal to its ID. A null
    /// group or a null alarm array means the schedule is not in use.
    /// </summary>
    private bool IsScheduleInUseWithAlarmGroups(string scheduleId, out string message)
    {
      message = string.Empty;
      if (_driver.Configuration.Recorder.Settings.AlarmGroup == null)
        return false;
      if (_driver.Configuration.Recorder.Settings.AlarmGroup.Alarm == null)
        return false;

      foreach (var action in _driver.Configuration.Recorder.Settings.AlarmGroup.Alarm)
      {
        if (action.TzId == scheduleId)
        {
          message = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedToNotifications);
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Runs the camera checks in a fixed order: motion detection with recording, then region of
    /// interest, then alarm inputs. The first hit decides the message.
    /// </summary>
    private bool IsScheduleInUse(string scheduleId, CameraData cameraData, out string message)
    {
      if (IsScheduleInUseWithMotionDetection(scheduleId, cameraData, out message))
        return true;
      if (IsScheduleInUseWithRoi(scheduleId, cameraData, out message))
        return true;
      if (IsScheduleInUseWithCameraAlarms(scheduleId, cameraData, out message))
        return true;
      return false;
    }

    /// <summary>
    /// Compares the ID against three schedule references: the motion detection condition's TzId,
    /// the camera memory's RetrievalTzId and the recording TzId. Any match reports the recording
    /// message with the camera's source type appended. When the condition is null the camera is
    /// treated as not using the schedule, even if memory or recording would match.
    /// </summary>
    private bool IsScheduleInUseWithMotionDetection(string scheduleId, CameraData cameraData, out string message)
    {
      message = string.Empty;

      // get condition and verify default settings are valid ..
      LnrApi.ConditionType condition = _driver.EventConditionCameraMotionDetectionGet(cameraData.Channel);
      if (condition == null)
        return false;

      // check event, retrieval, recording schedules ..
      string eventScheduleId = condition.TzId;
      // A missing CameraMemory or Recording yields null, and a null reference never equals the
      // non-null ID taken from a schedule.
      string retrievalScheduleId = (cameraData.Channel.CameraMemory != null) ? cameraData.Channel.CameraMemory.RetrievalTzId : null;
      string recordingScheduleId = ((cameraData.Channel.Recording != null) && (cameraData.Channel.Recording.TzId != null)) ? cameraData.Channel.Recording.TzId.Value : null;
      if ((scheduleId == eventScheduleId) || (scheduleId == retrievalScheduleId) || (scheduleId == recordingScheduleId))
      {
        message = string.Format("{0} {1}", CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraRecording), cameraData.Channel.VideoSource.SourceType);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Checks three region-of-interest schedules in turn: motion detection, brightness change and
    /// tampering. When Channel.Event is null, the method returns false before looking at any of
    /// them.
    /// </summary>
    private bool IsScheduleInUseWithRoi(string scheduleId, CameraData cameraData, out string message)
    {
      message = string.Empty;
      if (cameraData.Channel.Event == null)
        return false;

      // check motion detection zone schedule ..
      if ((cameraData.RoiMotionDetection != null) && (scheduleId == cameraData.RoiMotionDetection.ScheduleId))
      {
        message = string.Format("{0} {1}", CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraMotionDetection), cameraData.Channel.VideoSource.SourceType);
        return true;
      }

      // check brightness change schedule ..
      if ((cameraData.RoiBrightnessChange != null) && (scheduleId == cameraData.RoiBrightnessChange.ScheduleId))
      {
        message = string.Format("{0} {1}", CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraBrighnessChange), cameraData.Channel.VideoSource.SourceType);
        return true;
      }

      // check blind schedule ..
      if ((cameraData.RoiCameraTampering != null) && (scheduleId == cameraData.RoiCameraTampering.ScheduleId))
      {
        message = string.Format("{0} {1}", CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraBlind), cameraData.Channel.VideoSource.SourceType);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Only alarm inputs with a non-null IVServerId count, so an input whose TzId matches but has
    /// no IVServerId does not block deletion.
    /// </summary>
    private bool IsScheduleInUseWithCameraAlarms(string scheduleId, CameraData cameraData, out string message)
    {
      message = string.Empty;

      // get alarm inputs, if not added yet
      List<LnrApi.ConditionType> alarmInputs = cameraData.Driver.EventConditionCameraDigitalInputsGet(cameraData.Channel);
      if (alarmInputs == null)
        return false;

      // for each alarm input ..
      foreach (var input in alarmInputs)
      {
        if ((input.IVServerId != null) && (input.TzId == scheduleId))
        {
          message = string.Format("{0} {1}", CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedToAlarmInput), cameraData.Channel.VideoSource.SourceType);
          return true;
        }
      }
      return false;
    }

    #endregion

    #region Button-Plus

    /// <summary>
    /// Removes the first Button found in the panel. The loop breaks at once, because it removed an
    /// item from the collection it is iterating.
    /// </summary>
    private void ButtonPlusRemove()
    {
      foreach (Control control in panelScheduleData.Controls)
      {
        if (control is Button)
        {
          panelScheduleData.Controls.Remove(control);
          break;
        }
      }
    }

    /// <summary>
    /// Removing any existing plus button before adding a new one keeps at most one in the panel.
    /// Because the flow panel is top-down, the plus button is re-added after the last row.
    /// </summary>
    private void ButtonPlusAdd()
    {
      ButtonPlusRemove();
      Button plusButton = new Button();
      plusButton.Text = "+";
      plusButton.Size = new System.Drawing.Size(25, 23);
      plusButton.Click += new EventHandler(this.ButtonPlus_Clicked);
      panelScheduleData.Controls.Add(plusButton);
    }

    /// <summary>
    /// Appends an empty row, then re-adds the plus button so it stays below the new row. At the
    /// limit it removes the button instead. For example, a fifth click from one row brings the
    /// count to 6, and 6 &lt; 6 fails, so the button goes away.
    /// </summary>
    private void ButtonPlus_Clicked(object sender, EventArgs e)
    {
      CustomRowControlForIntervalData customControl = new CustomRowControlForIntervalData(_driver);
      customControl.RowNumber = string.Format("{0}.", _rowNumber.ToString());
      panelScheduleData.Controls.Add(customControl);
      _rowNumber++;
      _numberOfIntervalRows++;

      if (_numberOfIntervalRows < MaximumNumberOfIntervals)
        ButtonPlusAdd();
      else
        ButtonPlusRemove();
    }

    #endregion

    #region Validation

    /// <summary>
    /// Counts problems with the title and with every row control, and returns true only when there
    /// are none. Reading it clears earlier error marks. Two title errors both add to the count, but
    /// ErrorProvider keeps only the message set last on that control.
    /// </summary>
    private bool IsValid
    {
      get
      {
        errorProvider.Clear();
        int errors = 0;

        // validate title ..
        if (textScheduleTitle.Text.Length == 0)
        {
          ++errors;
          errorProvider.SetError(textScheduleTitle, CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired));
        }
        // The duplicate check runs only when the character check passes, so the title gets at most
        // one of these two messages.
        if (!DataValidation.IsValidAlphaNumericOrWhitespace(textScheduleTitle.Text))
        {
          ++errors;
          errorProvider.SetError(textScheduleTitle, CoordinatorText.GetText(TextId.CommonErrorMessageOnlyAlphaNumericsAllowed));
        }
        else if (IsDuplicateScheduleTitle(textScheduleTitle.Text))
        {
          ++errors;
          errorProvider.SetError(textScheduleTitle, "Title already used");
        }

        // validate all interval controls ..
        foreach (var control in panelScheduleData.Controls)
        {
          CustomRowControlForIntervalData intervalControl = control as CustomRowControlForIntervalData;
          if ((intervalControl != null) && (!intervalControl.IsValid))
            ++errors;
        }

        return (errors == 0);
      }
    }

    /// <summary>
    /// Compares titles case-insensitively through ToUpper, so "Lobby" matches "LOBBY". The selected
    /// schedule is skipped by reference, so keeping its own title during a modify is allowed.
    /// </summary>
    private bool IsDuplicateScheduleTitle(string scheduleTitle)
    {
      foreach (var schedule in _userSchedules)
      {
        // need to skip name of selected schedule
        if ((schedule != Schedule) && (schedule.TzLongName.ToUpper() == scheduleTitle.ToUpper()))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the lowest free ID from 3 upward. The loop walks the sorted IDs and stops at the
    /// first gap. For example, IDs 3, 4 and 6 give 3, then 4, then a mismatch at 6, so the result
    /// is 5. IDs 3 and 4 give 5. Every user schedule ID must parse as an int.
    /// </summary>
    private int NextAvailableScheduleId
    {
      get
      {
        List<int> ids = new List<int>();
        foreach (var schedule in _userSchedules)
          ids.Add(int.Parse(schedule.ID));
        ids.Sort();

        int expectedId = FirstUserScheduleId;
        foreach (int currentId in ids)
        {
          // IDs of 2 or less are ignored, so they neither fill nor create a gap.
          if (currentId > AlwaysScheduleId)
          {
            if (currentId == expectedId)
              ++expectedId;
            else
              return expectedId;
          }
        }
        return (ids.Count == 0) ? FirstUserScheduleId : expectedId;
      }
    }

    #endregion

    #region Button Handling

    /// <summary>
    /// Opens the holiday editor as a modal dialog with the same driver. Its holidays are loaded
    /// before it is shown.
    /// </summary>
    private void buttonHolidays_Click(object sender, EventArgs e)
    {
      FormSvrDeviceHolidays form = new FormSvrDeviceHolidays(_driver);
      form.LoadHolidays();
      form.ShowDialog();
    }

    /// <summary>
    /// Creates a placeholder schedule and selects it, then gives it a single empty, editable row
    /// followed by the plus button. The combo box is locked so the selection cannot change until
    /// Confirm or Revert.
    /// </summary>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
      errorProvider.Clear();

      // update visibility..
      buttonConfirm.Visible = true;
      buttonRevert.Visible = true;
      buttonAdd.Visible = false;
      buttonModify.Visible = false;
      buttonDelete.Visible = false;

      // update controls ..
      textScheduleTitle.Enabled = true;
      comboBoxSchedules.Enabled = false;
      ScheduleAdd();
      panelScheduleData.Enabled = true;
      _operationType = OperationType.Add;
      panelScheduleData.Controls.Clear();
      _rowNumber = 1;
      _numberOfIntervalRows = 0;
      CustomRowControlForIntervalData customControl = new CustomRowControlForIntervalData(_driver); 
      customControl.RowNumber = string.Format("{0}.", _rowNumber.ToString());
      _rowNumber++;
      panelScheduleData.Controls.Add(customControl);
      _numberOfIntervalRows++;
      ButtonPlusAdd();
    }

    /// <summary>
    /// A cancelled modify or delete reloads the selected schedule from its unchanged object. Either
    /// way the form returns to browse mode, and the panel is cleared when nothing is selected.
    /// </summary>
    private void buttonRevert_Click(object sender, EventArgs e)
    {
      // Only an add leaves an unconfirmed entry in the combo box, so only an add needs the list reloaded.
      if ((_operationType.HasValue) && (_operationType.Value == OperationType.Add))
        LoadSchedules();
      else
        LoadData();
      InitializeControls();
      ButtonPlusRemove();

      if (Schedule == null)
        panelScheduleData.Controls.Clear();
    }

    /// <summary>
    /// Only switches to the Confirm/Revert buttons. Nothing is removed until Confirm, which also
    /// asks for confirmation.
    /// </summary>
    private void buttonDelete_Click(object sender, EventArgs e)
    {
      errorProvider.Clear();

      // update visibility..
      buttonConfirm.Visible = true;
      buttonRevert.Visible = true;
      buttonAdd.Visible = false;
      buttonModify.Visible = false;
      buttonDelete.Visible = false;

      _operationType = OperationType.Delete;
    }

    private void buttonModify_Click(object sender, EventArgs e)
    {
      errorProvider.Clear();

      // update visibility..
      buttonConfirm.Visible = true;
      buttonRevert.Visible = true;
      buttonAdd.Visible = false;
      buttonModify.Visible = false;
      buttonDelete.Visible = false;

      // update controls ..
      textScheduleTitle.Enabled = true;
      panelScheduleData.Enabled = true;
      comboBoxSchedules.Enabled = false;
      _operationType = OperationType.Modify;
      // The plus button is offered only when the loaded schedule has fewer than six rows.
      if (_numberOfIntervalRows < MaximumNumberOfIntervals)
        ButtonPlusAdd();
    }

    private void buttonConfirm_Click(object sender, EventArgs e)
    {
      // A null operation matches no case, so Confirm does nothing before Add, Modify or Delete has
      // been chosen.
      switch (_operationType)
      {
        case OperationType.Add:
          ConfirmScheduleAdd();
          break;
        case OperationType.Modify:
          ConfirmScheduleModify();
          break;
        case OperationType.Delete:
          ConfirmScheduleDelete();
          break;
      }
    }

    /// <summary>
    /// Invalid input keeps the form in edit mode with the errors shown. A valid add stores the
    /// schedule in _userSchedules. Unlike modify and delete, it does not raise SchedulesChanged.
    /// </summary>
    private void ConfirmScheduleAdd()
    {
      if (!IsValid)
        return;
      UpdateSavedSchedules();
      ButtonPlusRemove();
      InitializeControls();
    }

    /// <summary>
    /// After the edit is stored and the form is back in browse mode, it sends subscribers the full
    /// list: the two rebuilt built-ins followed by every user schedule.
    /// </summary>
    private void ConfirmScheduleModify()
    {
      if (!IsValid)
        return;
      UpdateSavedSchedules();
      InitializeControls();
      ButtonPlusRemove();

      List<LnrApi.TimeZonesTypeTZ> schedulesAll = new List<LnrApi.TimeZonesTypeTZ>();
      CreateBuiltInSchedules(schedulesAll);
      schedulesAll.AddRange(_userSchedules);
      FireSchedulesChanged(schedulesAll);
    }

    /// <summary>
    /// The user is asked first, and only an OK continues. After that, a schedule still used by
    /// alarms or cameras is refused with an error box that joins the fixed prefix and the checker's
    /// message with ", ".
    /// </summary>
    private void ConfirmScheduleDelete()
    {
      if (Schedule == null)
        return;
      LnrApi.TimeZonesTypeTZ schedule = Schedule;

      // confirm delete ..
      TextId configurationCaption = TextId.ElrevexSVRScheduleConfiguration_MessageBoxCaptionDeleteSchedule;
      TextId configurationMessage = TextId.ElrevexSVRScheduleConfiguration_MessageBoxDeleteSchedule;
      string caption = CoordinatorText.GetText(configurationCaption);
      string text = CoordinatorText.GetText(configurationMessage);
      DialogResult result = MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
      if (result != DialogResult.OK)
        return;

      // prevent delete of schedule in use
      string message = string.Empty;
      if (IsScheduleInUse(schedule, out message))
      {
        // show error
        configurationCaption = TextId.ElrevexSVRScheduleConfiguration_MessageBoxCaptionCannotDeleteSchedule;
        string prefix = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfiguration_MessageBoxScheduleAlreadyInUse);
        caption = CoordinatorText.GetText(configurationCaption);
        text = string.Format("{0}, {1}", prefix, message);
        MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // remove selected schedule from list ..
      panelScheduleData.Controls.Clear();
      textScheduleTitle.Text = string.Empty;
      ScheduleRemove(schedule);
      // The title and panel were cleared just above. While they stay empty, the name and interval
      // writes inside UpdateSavedSchedules are skipped, and the call's rebinding refreshes the
      // combo box after the removal.
      UpdateSavedSchedules();
      comboBoxSchedules.SelectedIndex = (comboBoxSchedules.Items.Count > 0) ? 0 : -1;
      comboBoxSchedules.Enabled = (comboBoxSchedules.SelectedIndex >= 0);
      InitializeControls();

      List<LnrApi.TimeZonesTypeTZ> schedulesAll = new List<LnrApi.TimeZonesTypeTZ>();
      CreateBuiltInSchedules(schedulesAll);
      schedulesAll.AddRange(_userSchedules);
      FireSchedulesChanged(schedulesAll);
    }

    /// <summary>
    /// Any change of selection, including those made in code through SelectedIndex, reloads the
    /// title and interval rows for the newly selected schedule.
    /// </summary>
    private void comboBoxSchedules_SelectedValueChanged(object sender, EventArgs e)
    {
      LoadData();
    }

    /// <summary>
    /// Subscribers receive the complete list, with the built-ins Never and Always first and the
    /// user schedules after them.
    /// </summary>
    public delegate void ScheduleslHandler(List<LnrApi.TimeZonesTypeTZ> schedules);
    public event ScheduleslHandler SchedulesChanged;
    /// <summary>
    /// Raises SchedulesChanged only when a handler is attached. With no subscribers nothing
    /// happens.
    /// </summary>
    private void FireSchedulesChanged(List<LnrApi.TimeZonesTypeTZ> schedules)
    {
      if (SchedulesChanged != null)
        SchedulesChanged(schedules);
    }

    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private Button buttonAdd;
    private Button buttonDelete;
    private FlowLayoutPanel panelScheduleData;
    private Button buttonModify;
    private Label labelH8;
    private Label labelH7;
    private Label labelH6;
    private Label labelH5;
    private Label labelH4;
    private Label labelH3;
    private Label labelH2;
    private Label labelH1;
    private Label labelSun;
    private Label labelSat;
    private Label labelFri;
    private Label labelThu;
    private Label labelWed;
    private Label labelTue;
    private Label labelMon;
    private Label labelEnd;
    private Label labelStart;
    private Label labelSchedule;
    private ComboBox comboBoxSchedules;
    private Button buttonConfirm;
    private Button buttonRevert;
    private Label labelScheduleTitle;
    private TextBox textScheduleTitle;
    private Button buttonHolidays;
    private ErrorProvider errorProvider;

    /// <summary>
    /// Disposes the designer's component container, which owns the ErrorProvider, then the base
    /// control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the designer controls and wires the click and selection handlers. The
    /// title box is limited to 32 characters. The panel is a top-down FlowLayoutPanel, so rows and
    /// the plus button stack in the order they are added.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.buttonAdd = new Button();
      this.buttonDelete = new Button();
      this.panelScheduleData = new FlowLayoutPanel();
      this.buttonModify = new Button();
      this.labelH8 = new Label();
      this.labelH7 = new Label();
      this.labelH6 = new Label();
      this.labelH5 = new Label();
      this.labelH4 = new Label();
      this.labelH3 = new Label();
      this.labelH2 = new Label();
      this.labelH1 = new Label();
      this.labelSun = new Label();
      this.labelSat = new Label();
      this.labelFri = new Label();
      this.labelThu = new Label();
      this.labelWed = new Label();
      this.labelTue = new Label();
      this.labelMon = new Label();
      this.labelEnd = new Label();
      this.labelStart = new Label();
      this.labelSchedule = new Label();
      this.comboBoxSchedules = new ComboBox();
      this.buttonConfirm = new Button();
      this.buttonRevert = new Button();
      this.labelScheduleTitle = new Label();
      this.textScheduleTitle = new TextBox();
      this.buttonHolidays = new Button();
      this.errorProvider = new ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonAdd
      // 
      this.buttonAdd.Location = new System.Drawing.Point(6, 362);
      this.buttonAdd.Name = "buttonAdd";
      this.buttonAdd.Size = new System.Drawing.Size(81, 23);
      this.buttonAdd.TabIndex = 4;
      this.buttonAdd.Text = "Add";
      this.buttonAdd.UseVisualStyleBackColor = true;
      this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
      // 
      // buttonDelete
      // 
      this.buttonDelete.Location = new System.Drawing.Point(179, 362);
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.Size = new System.Drawing.Size(80, 23);
      this.buttonDelete.TabIndex = 6;
      this.buttonDelete.Text = "Delete";
      this.buttonDelete.UseVisualStyleBackColor = true;
      this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
      // 
      // panelScheduleData
      // 
      this.panelScheduleData.BorderStyle = BorderStyle.FixedSingle;
      this.panelScheduleData.FlowDirection = FlowDirection.TopDown;
      this.panelScheduleData.Location = new System.Drawing.Point(6, 121);
      this.panelScheduleData.Name = "panelScheduleData";
      this.panelScheduleData.Size = new System.Drawing.Size(753, 219);
      this.panelScheduleData.TabIndex = 46;
      // 
      // buttonModify
      // 
      this.buttonModify.Location = new System.Drawing.Point(93, 362);
      this.buttonModify.Name = "buttonModify";
      this.buttonModify.Size = new System.Drawing.Size(80, 23);
      this.buttonModify.TabIndex = 5;
      this.buttonModify.Text = "Modify";
      this.buttonModify.UseVisualStyleBackColor = true;
      this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
      // 
      // labelH8
      // 
      this.labelH8.AutoSize = true;
      this.labelH8.Location = new System.Drawing.Point(718, 108);
      this.labelH8.Name = "labelH8";
      this.labelH8.Size = new System.Drawing.Size(21, 13);
      this.labelH8.TabIndex = 44;
      this.labelH8.Text = "H8";
      // 
      // labelH7
      // 
      this.labelH7.AutoSize = true;
      this.labelH7.Location = new System.Drawing.Point(685, 108);
      this.labelH7.Name = "labelH7";
      this.labelH7.Size = new System.Drawing.Size(21, 13);
      this.labelH7.TabIndex = 43;
      this.labelH7.Text = "H7";
      // 
      // labelH6
      // 
      this.labelH6.AutoSize = true;
      this.labelH6.Location = new System.Drawing.Point(653, 108);
      this.labelH6.Name = "labelH6";
      this.labelH6.Size = new System.Drawing.Size(21, 13);
      this.labelH6.TabIndex = 42;
      this.labelH6.Text = "H6";
      // 
      // labelH5
      // 
      this.labelH5.AutoSize = true;
      this.labelH5.Location = new System.Drawing.Point(619, 108);
      this.labelH5.Name = "labelH5";
      this.labelH5.Size = new System.Drawing.Size(21, 13);
      this.labelH5.TabIndex = 41;
      this.labelH5.Text = "H5";
      // 
      // labelH4
      // 
      this.labelH4.AutoSize = true;
      this.labelH4.Location = new System.Drawing.Point(585, 108);
      this.labelH4.Name = "labelH4";
      this.labelH4.Size = new System.Drawing.Size(21, 13);
      this.labelH4.TabIndex = 40;
      this.labelH4.Text = "H4";
      // 
      // labelH3
      // 
      this.labelH3.AutoSize = true;
      this.labelH3.Location = new System.Drawing.Point(551, 108);
      this.labelH3.Name = "labelH3";
      this.labelH3.Size = new System.Drawing.Size(21, 13);
      this.labelH3.TabIndex = 39;
      this.labelH3.Text = "H3";
      // 
      // labelH2
      // 
      this.labelH2.AutoSize = true;
      this.labelH2.Location = new System.Drawing.Point(517, 108);
      this.labelH2.Name = "labelH2";
      this.labelH2.Size = new System.Drawing.Size(21, 13);
      this.labelH2.TabIndex = 38;
      this.labelH2.Text = "H2";
      // 
      // labelH1
      // 
      this.labelH1.AutoSize = true;
      this.labelH1.Location = new System.Drawing.Point(485, 108);
      this.labelH1.Name = "labelH1";
      this.labelH1.Size = new System.Drawing.Size(21, 13);
      this.labelH1.TabIndex = 37;
      this.labelH1.Text = "H1";
      // 
      // labelSun
      // 
      this.labelSun.AutoSize = true;
      this.labelSun.Location = new System.Drawing.Point(444, 108);
      this.labelSun.Name = "labelSun";
      this.labelSun.Size = new System.Drawing.Size(26, 13);
      this.labelSun.TabIndex = 36;
      this.labelSun.Text = "Sun";
      // 
      // labelSat
      // 
      this.labelSat.AutoSize = true;
      this.labelSat.Location = new System.Drawing.Point(409, 108);
      this.labelSat.Name = "labelSat";
      this.labelSat.Size = new System.Drawing.Size(23, 13);
      this.labelSat.TabIndex = 35;
      this.labelSat.Text = "Sat";
      // 
      // labelFri
      // 
      this.labelFri.AutoSize = true;
      this.labelFri.Location = new System.Drawing.Point(375, 108);
      this.labelFri.Name = "labelFri";
      this.labelFri.Size = new System.Drawing.Size(18, 13);
      this.labelFri.TabIndex = 34;
      this.labelFri.Text = "Fri";
      // 
      // labelThu
      // 
      this.labelThu.AutoSize = true;
      this.labelThu.Location = new System.Drawing.Point(334, 108);
      this.labelThu.Name = "labelThu";
      this.labelThu.Size = new System.Drawing.Size(26, 13);
      this.labelThu.TabIndex = 33;
      this.labelThu.Text = "Thu";
      // 
      // labelWed
      // 
      this.labelWed.AutoSize = true;
      this.labelWed.Location = new System.Drawing.Point(296, 108);
      this.labelWed.Name = "labelWed";
      this.labelWed.Size = new System.Drawing.Size(30, 13);
      this.labelWed.TabIndex = 32;
      this.labelWed.Text = "Wed";
      // 
      // labelTue
      // 
      this.labelTue.AutoSize = true;
      this.labelTue.Location = new System.Drawing.Point(263, 108);
      this.labelTue.Name = "labelTue";
      this.labelTue.Size = new System.Drawing.Size(26, 13);
      this.labelTue.TabIndex = 31;
      this.labelTue.Text = "Tue";
      // 
      // labelMon
      // 
      this.labelMon.AutoSize = true;
      this.labelMon.Location = new System.Drawing.Point(226, 108);
      this.labelMon.Name = "labelMon";
      this.labelMon.Size = new System.Drawing.Size(28, 13);
      this.labelMon.TabIndex = 30;
      this.labelMon.Text = "Mon";
      // 
      // labelEnd
      // 
      this.labelEnd.AutoSize = true;
      this.labelEnd.Location = new System.Drawing.Point(134, 108);
      this.labelEnd.Name = "labelEnd";
      this.labelEnd.Size = new System.Drawing.Size(52, 13);
      this.labelEnd.TabIndex = 29;
      this.labelEnd.Text = "End Time";
      // 
      // labelStart
      // 
      this.labelStart.AutoSize = true;
      this.labelStart.Location = new System.Drawing.Point(32, 108);
      this.labelStart.Name = "labelStart";
      this.labelStart.Size = new System.Drawing.Size(55, 13);
      this.labelStart.TabIndex = 28;
      this.labelStart.Text = "Start Time";
      // 
      // labelSchedule
      // 
      this.labelSchedule.AutoEllipsis = true;
      this.labelSchedule.Location = new System.Drawing.Point(9, 52);
      this.labelSchedule.Name = "labelSchedule";
      this.labelSchedule.Size = new System.Drawing.Size(121, 13);
      this.labelSchedule.TabIndex = 0;
      this.labelSchedule.Text = "Schedule:";
      this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // comboBoxSchedules
      // 
      this.comboBoxSchedules.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxSchedules.FormattingEnabled = true;
      this.comboBoxSchedules.Location = new System.Drawing.Point(133, 48);
      this.comboBoxSchedules.Name = "comboBoxSchedules";
      this.comboBoxSchedules.Size = new System.Drawing.Size(143, 21);
      this.comboBoxSchedules.TabIndex = 1;
      this.comboBoxSchedules.SelectedValueChanged += new EventHandler(this.comboBoxSchedules_SelectedValueChanged);
      // 
      // buttonConfirm
      // 
      this.buttonConfirm.Location = new System.Drawing.Point(6, 385);
      this.buttonConfirm.Name = "buttonConfirm";
      this.buttonConfirm.Size = new System.Drawing.Size(81, 23);
      this.buttonConfirm.TabIndex = 8;
      this.buttonConfirm.Text = "Confirm";
      this.buttonConfirm.UseVisualStyleBackColor = true;
      this.buttonConfirm.Click += new EventHandler(this.buttonConfirm_Click);
      // 
      // buttonRevert
      // 
      this.buttonRevert.Location = new System.Drawing.Point(93, 385);
      this.buttonRevert.Name = "buttonRevert";
      this.buttonRevert.Size = new System.Drawing.Size(80, 23);
      this.buttonRevert.TabIndex = 9;
      this.buttonRevert.Text = "Revert";
      this.buttonRevert.UseVisualStyleBackColor = true;
      this.buttonRevert.Click += new EventHandler(this.buttonRevert_Click);
      // 
      // labelScheduleTitle
      // 
      this.labelScheduleTitle.AutoEllipsis = true;
      this.labelScheduleTitle.Location = new System.Drawing.Point(294, 52);
      this.labelScheduleTitle.Name = "labelScheduleTitle";
      this.labelScheduleTitle.Size = new System.Drawing.Size(109, 13);
      this.labelScheduleTitle.TabIndex = 2;
      this.labelScheduleTitle.Text = "Schedule Title:";
      this.labelScheduleTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // textScheduleTitle
      // 
      this.textScheduleTitle.Location = new System.Drawing.Point(406, 47);
      this.textScheduleTitle.MaxLength = 32;
      this.textScheduleTitle.Name = "textScheduleTitle";
      this.textScheduleTitle.Size = new System.Drawing.Size(145, 20);
      this.textScheduleTitle.TabIndex = 3;
      // 
      // buttonHolidays
      // 
      this.buttonHolidays.Location = new System.Drawing.Point(669, 362);
      this.buttonHolidays.Name = "buttonHolidays";
      this.buttonHolidays.Size = new System.Drawing.Size(90, 23);
      this.buttonHolidays.TabIndex = 7;
      this.buttonHolidays.Text = "Holidays...";
      this.buttonHolidays.UseVisualStyleBackColor = true;
      this.buttonHolidays.Click += new EventHandler(this.buttonHolidays_Click);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // SvrDeviceSchedules
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.buttonHolidays);
      this.Controls.Add(this.textScheduleTitle);
      this.Controls.Add(this.labelScheduleTitle);
      this.Controls.Add(this.buttonRevert);
      this.Controls.Add(this.buttonConfirm);
      this.Controls.Add(this.buttonAdd);
      this.Controls.Add(this.buttonDelete);
      this.Controls.Add(this.panelScheduleData);
      this.Controls.Add(this.buttonModify);
      this.Controls.Add(this.labelH8);
      this.Controls.Add(this.labelH7);
      this.Controls.Add(this.labelH6);
      this.Controls.Add(this.labelH5);
      this.Controls.Add(this.labelH4);
      this.Controls.Add(this.labelH3);
      this.Controls.Add(this.labelH2);
      this.Controls.Add(this.labelH1);
      this.Controls.Add(this.labelSun);
      this.Controls.Add(this.labelSat);
      this.Controls.Add(this.labelFri);
      this.Controls.Add(this.labelThu);
      this.Controls.Add(this.labelWed);
      this.Controls.Add(this.labelTue);
      this.Controls.Add(this.labelMon);
      this.Controls.Add(this.labelEnd);
      this.Controls.Add(this.labelStart);
      this.Controls.Add(this.labelSchedule);
      this.Controls.Add(this.comboBoxSchedules);
      this.Name = "SvrDeviceConfigurationSchedules";
      this.Size = new System.Drawing.Size(783, 408);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
