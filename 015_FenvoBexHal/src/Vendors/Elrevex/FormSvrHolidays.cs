/*
 * A modal dialog that edits the holiday (extra day) entries of the schedule set handed to its
 * constructor, changing that object's dictionaries directly. The Add, Modify and Delete buttons
 * only record a pending operation and swap in OK and Cancel. OK then dispatches to CreateHoliday,
 * ModifyHoliday or DeleteHoliday, each of which changes ExtraDaysDictionary, rebinds the grid and
 * restores the idle buttons. Each grid row carries its dictionary key in a hidden first column,
 * and the click, modify and delete paths read the key back from there. New holidays also join the
 * intervals of schedule 2, and a deletion renumbers the later holidays down by one in both the
 * dictionary and the interval lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class FormSvrHolidays : Form
    {
        /// <summary>
        /// CreateHoliday compares the next key (highest key plus one) against this, so keys run
        /// from 0 to 7 at most.
        /// </summary>
        protected const int MaximumNumberOfHolidays = 8;

        #region Private Properties
        /// <summary>
        /// Owned by the caller and never copied, so each confirmed operation changes the caller's
        /// schedules at once; Cancel only resets the buttons and cannot undo earlier operations.
        /// </summary>
        private SvrStateDevice.SvrStateDeviceSchedules _stateDeviceSchedule;
        /// <summary>
        /// Stays null until Add, Modify or Delete is clicked, and keeps the last choice afterwards;
        /// while it is null, OK matches no case and does nothing.
        /// </summary>
        private OperationType? _operationType;
        #endregion Private Properties

        #region Constructor
        /// <summary>
        /// InitializeComponent must run before LocalizeControls and InitializeButtons, which touch
        /// the controls, and the field must be set before InitializeButtons reads the dictionary.
        /// The grid stays empty until LoadHolidays is called.
        /// </summary>
        public FormSvrHolidays(SvrStateDevice.SvrStateDeviceSchedules stateDeviceSchedule)
        {
            InitializeComponent();
            _stateDeviceSchedule = stateDeviceSchedule;
            LocalizeControls();
            InitializeButtons();
        }
        #endregion Constructor

        #region Private Methods
        /// <summary>
        /// Replaces the designer's default captions with texts looked up through CoordinatorText by
        /// TextId.
        /// </summary>
        private void LocalizeControls()
        {
            labelHolidays.Text = CoordinatorText.GetText(TextId.ElrevexSVRHolidaysFormHolidaysGroupBox);
            labelStartDate.Text = CoordinatorText.GetText(TextId.ElrevexSVRHolidaysFormHolidaysStartDate);
            labelDuration.Text = CoordinatorText.GetText(TextId.ElrevexSVRHolidaysFormHolidaysDurationInDays);
            buttonAdd.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationAdd);
            buttonModify.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationModify);
            buttonDelete.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationDelete);
            buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }
        #endregion Private Methods

        #region Public Methods
        public void LoadHolidays()
        {
            // Clearing the DataSource first drops the old rows even when the rebind below returns
            // early for a null dictionary.
            dataGridViewHolidays.DataSource = null;
            BindHolidaysDataGridView();

            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                return;
            }

            if (_stateDeviceSchedule.ExtraDaysDictionary.Count == 0)
            {
                return;
            }

            // The key comes from the hidden Id cell of the first grid row, which is the first
            // entry in dictionary enumeration order.
            int id = Convert.ToInt32(dataGridViewHolidays.Rows[0].Cells[0].Value.ToString());
            dateTimePickerStartDate.Text = Convert.ToDateTime(_stateDeviceSchedule.ExtraDaysDictionary[id].StartDate).ToString();
            // The duration is the whole number of days between the stored end and start strings; a
            // holiday stored as day 10 to day 13 shows 3.
            int duration = (Convert.ToDateTime(_stateDeviceSchedule.ExtraDaysDictionary[id].EndDate) -
                                    Convert.ToDateTime(_stateDeviceSchedule.ExtraDaysDictionary[id].StartDate)).Days;
            numericUpDownDuration.Value = duration;
        }

        /// <summary>
        /// Sets the idle layout: only Add is shown, and Modify and Delete appear only when at least
        /// one holiday exists.
        /// </summary>
        public void InitializeButtons()
        {
            buttonOk.Visible = false;
            buttonCancel.Visible = false;
            buttonAdd.Visible = true;
            buttonModify.Visible = false;
            buttonDelete.Visible = false;
            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                return;
            }

            if (_stateDeviceSchedule.ExtraDaysDictionary.Count == 0)
            {
                return;
            }

            buttonModify.Visible = true;
            buttonDelete.Visible = true;
        }

        /// <summary>
        /// This method binds the 
        /// Holidays to the Data 
        /// Grid View.
        /// </summary>
        public void BindHolidaysDataGridView()
        {
            // With a null dictionary the grid keeps whatever DataSource it already had.
            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                return;
            }

            // The Holiday label is the key plus one, so key 0 shows "H1". Dates are reformatted as
            // dd-MMM-yy for display only, and the dictionary keeps its own strings.
            var holidaysSchedule = _stateDeviceSchedule.ExtraDaysDictionary
                .Select(extraday => new
                                        {
                                            Id = extraday.Key,
                                            Holiday = "H" + (extraday.Key + 1),
                                            StartDate = Convert.ToDateTime(extraday.Value.StartDate).ToString("dd-MMM-yy"),
                                            EndDate = Convert.ToDateTime(extraday.Value.EndDate).ToString("dd-MMM-yy")
                                        });

            // ToArray binds a fixed snapshot, so every later change to the dictionary needs
            // another call here.
            dataGridViewHolidays.DataSource = holidaysSchedule.ToArray();
            // Column 0 holds Id; it is hidden from the user but still read by the click, modify
            // and delete code.
            dataGridViewHolidays.Columns[0].Visible = false;
        }
        #endregion Public Methods

        #region Class Event Methods
        /// <summary>
        /// Fills the editors from the clicked row in the same way LoadHolidays does for row 0.
        /// </summary>
        private void dataGridViewHolidays_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header report row index -1.
            if (e.RowIndex < 0)
            {
                return;
            }

            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                return;
            }

            if (_stateDeviceSchedule.ExtraDaysDictionary.Count == 0)
            {
                return;
            }

            int id = Convert.ToInt32(dataGridViewHolidays.Rows[e.RowIndex].Cells[0].Value.ToString());
            dateTimePickerStartDate.Text = Convert.ToDateTime(_stateDeviceSchedule.ExtraDaysDictionary[id].StartDate).ToString();
            int duration = (Convert.ToDateTime(_stateDeviceSchedule.ExtraDaysDictionary[id].EndDate) -
                                    Convert.ToDateTime(_stateDeviceSchedule.ExtraDaysDictionary[id].StartDate)).Days;
            numericUpDownDuration.Value = duration;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            EnableButtons();
            // The grid is locked only while creating, so a new holiday cannot be tied to a row.
            // Modify and Delete leave it enabled and act on whatever row is selected when OK is
            // pressed.
            dataGridViewHolidays.Enabled = false;
            _operationType = OperationType.Create;
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            EnableButtons();
            _operationType = OperationType.Modify;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            EnableButtons();
            _operationType = OperationType.Delete;
        }

        /// <summary>
        /// Shows the confirmation layout, with OK and Cancel in place of Add, Modify and Delete.
        /// </summary>
        private void EnableButtons()
        {
            buttonOk.Visible = true;
            buttonCancel.Visible = true;
            buttonAdd.Visible = false;
            buttonModify.Visible = false;
            buttonDelete.Visible = false;
        }

        /// <summary>
        /// This method creates new
        /// Holiday into the Extra Days 
        /// Dictionary of State Device 
        /// Schedules instance.
        /// </summary>
        public void CreateHoliday()
        {
            // Calculate Holiday Id
            int holidayId = 0;
            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                // A missing dictionary is created here, so the first holiday gets key 0.
                _stateDeviceSchedule.ExtraDaysDictionary = new Dictionary<int, SvrStateDevice.StateExtraDay>();
            }
            else if (_stateDeviceSchedule.ExtraDaysDictionary.Count > 0)
            {
                // The key is the highest key plus one, not the count: keys 0, 1 and 2 give 3.
                holidayId = _stateDeviceSchedule.ExtraDaysDictionary.Keys.Max() + 1;
            }

            // Because Add locked the grid, this early exit must restore the idle buttons and
            // unlock it again; keys 0 to 7 already in use give 8 and are refused.
            if (holidayId >= MaximumNumberOfHolidays)
            {
                MessageBox.Show("Maximum 8 holidays can be created.", "Holidays", MessageBoxButtons.OK, MessageBoxIcon.Information);
                InitializeButtons();
                dataGridViewHolidays.Enabled = true;
                return;
            }

            DateTime startDate = dateTimePickerStartDate.Value;
            int duration = Convert.ToInt32(numericUpDownDuration.Value);
            // A duration of 0 makes the end date equal to the start date.
            DateTime endDate = startDate.AddDays(duration);

            SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
            extraDay.ID = Convert.ToInt32(holidayId);
            // The yyyy-MM-dd format stores the date only, dropping any time of day the picker
            // holds.
            extraDay.StartDate = startDate.ToString("yyyy-MM-dd");
            extraDay.EndDate = endDate.ToString("yyyy-MM-dd");

            // The new key is larger than every existing key, so Add cannot hit a duplicate.
            _stateDeviceSchedule.ExtraDaysDictionary.Add(holidayId, extraDay);

            // Update Always
            UpdateScheduleAlwaysWithNewHoliday(extraDay);

            BindHolidaysDataGridView();
            InitializeButtons();
            dataGridViewHolidays.Enabled = true;
        }

        /// <summary>
        /// This method modifies 
        /// holiday into the Extra Days 
        /// Dictionary of State Device 
        /// Schedules instance.
        /// </summary>
        public void ModifyHoliday()
        {
            // Reads the key from the row that owns the first selected cell.
            int holidayId = Convert.ToInt32(dataGridViewHolidays.SelectedCells[0].OwningRow.Cells[0].Value.ToString());
            DateTime startDate = dateTimePickerStartDate.Value;
            int duration = Convert.ToInt32(numericUpDownDuration.Value);
            DateTime endDate = startDate.AddDays(duration);

            // The temporary object serves only to format the new dates, which are then copied onto
            // the stored object, whose ID stays the same.
            SvrStateDevice.StateExtraDay extraDay = new SvrStateDevice.StateExtraDay();
            extraDay.ID = Convert.ToInt32(holidayId);
            extraDay.StartDate = startDate.ToString("yyyy-MM-dd");
            extraDay.EndDate = endDate.ToString("yyyy-MM-dd");

            if (!_stateDeviceSchedule.ExtraDaysDictionary.ContainsKey(holidayId))
            {
                return;
            }

            SvrStateDevice.StateExtraDay existingExtraDay = _stateDeviceSchedule.ExtraDaysDictionary[holidayId];
            existingExtraDay.StartDate = extraDay.StartDate;
            existingExtraDay.EndDate = extraDay.EndDate;
            extraDay = existingExtraDay;

            // The existing object gets the new dates in place, so interval lists that hold it see
            // them, and it is re-added under the same key, and the key order stays the same.
            _stateDeviceSchedule.ExtraDaysDictionary.Remove(holidayId);
            _stateDeviceSchedule.ExtraDaysDictionary.Add(holidayId, extraDay);

            // The grid never left the enabled state during Modify, so only the rebind and the
            // button reset are needed.
            BindHolidaysDataGridView();
            InitializeButtons();
        }


        /// <summary>
        /// This method deletes
        /// holiday from the Extra Days 
        /// Dictionary of State Device 
        /// Schedules instance.
        /// </summary>
        public void DeleteHoliday()
        {
            // The key is read before the confirmation prompt, so it reflects the selection at the
            // moment OK was pressed.
            int holidayId = Convert.ToInt32(dataGridViewHolidays.SelectedCells[0].OwningRow.Cells[0].Value.ToString());

            DialogResult deleteHoliday = MessageBox.Show("Are you sure you want to delete the holiday.", "Holiday Delete.",
                                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Declining returns at once, leaving OK and Cancel visible so the user can confirm
            // again or cancel.
            if (deleteHoliday != DialogResult.OK)
            {
                return;
            }

            if (_stateDeviceSchedule.ExtraDaysDictionary.ContainsKey(holidayId))
            {
                // Delete holiday from extra day dictionary
                _stateDeviceSchedule.ExtraDaysDictionary.Remove(holidayId);

                // Remove holiday from all state device schedules intervals extra date list
                foreach (SvrStateDevice.StateSchedule stateSchedule in _stateDeviceSchedule.SchedulesDictionary.Values)
                {
                    // Schedules with no interval list, and intervals with no extra-day list, are
                    // skipped.
                    if (stateSchedule.IntervalsList != null)
                    {
                        foreach (SvrStateDevice.StateInterval stateInterval in
                                 stateSchedule.IntervalsList)
                        {
                            if (stateInterval.ExtradaysList != null)
                            {
                                foreach (SvrStateDevice.StateExtraDay extraday in
                                         stateInterval.ExtradaysList)
                                {
                                    if (extraday.ID == holidayId)
                                    {
                                        stateInterval.ExtradaysList.Remove(extraday);
                                        // Leaving the loop right after Remove avoids continuing to
                                        // enumerate a List that has just changed, which throws;
                                        // each interval loses at most one matching entry.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Update Holiday ID's to following holidays and all schedules
                int followingHoliday = holidayId + 1;
                // Renumbering runs only when the next key exists. With keys 0 to 3 and key 1
                // deleted, 2 becomes 1 and 3 becomes 2; deleting the highest key changes nothing
                // else.
                if (_stateDeviceSchedule.ExtraDaysDictionary.ContainsKey(followingHoliday))
                {
                    UpdateHolidaysAfterDelete(followingHoliday);
                }

                // Bind holiday data grid with updated data
                BindHolidaysDataGridView();
            }

            // Also hides Modify and Delete once the last holiday is gone.
            InitializeButtons();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Dispatches the operation recorded by the last Add, Modify or Delete click.
            switch (_operationType)
            {
                case OperationType.Create:
                    {
                        CreateHoliday();
                        break;
                    }

                case OperationType.Modify:
                    {
                        ModifyHoliday();
                        break;
                    }

                case OperationType.Delete:
                    {
                        DeleteHoliday();
                        break;
                    }
            }
        }

        /// <summary>
        /// Restores the same idle layout as InitializeButtons and unlocks the grid, leaving the
        /// editors and the pending operation unchanged.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            dataGridViewHolidays.Enabled = true;
            buttonOk.Visible = false;
            buttonCancel.Visible = false;
            buttonAdd.Visible = true;
            if (_stateDeviceSchedule.ExtraDaysDictionary == null)
            {
                return;
            }

            if (_stateDeviceSchedule.ExtraDaysDictionary.Count <= 0)
            {
                return;
            }

            buttonModify.Visible = true;
            buttonDelete.Visible = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This method updates holidays
        /// ID in Extra Day Dictionary of 
        /// State Device schedules and all 
        /// state device schedule after deleting 
        /// holiday.
        /// </summary>
        public void UpdateHolidaysAfterDelete(int holidayId)
        {
            int deletedHolidayID = 0;
            int followingHoliday = 0;

            // Moves the holiday at holidayId to holidayId - 1, then recurses on the next key. Each
            // target slot is free because it is either the deleted key or the key the previous
            // call just vacated.
            foreach (int id in _stateDeviceSchedule.ExtraDaysDictionary.Keys)
            {
                if (holidayId == id)
                {
                    deletedHolidayID = id;
                    // Interval entries are lowered first; when an interval holds the same object
                    // as the dictionary, that object's ID is already holidayId - 1 before the next
                    // line sets it again.
                    UpdateIntervalAfterHolidayDeleted(deletedHolidayID);
                    _stateDeviceSchedule.ExtraDaysDictionary[id].ID = id - 1;
                    // Insert holiday at previous ID field
                    _stateDeviceSchedule.ExtraDaysDictionary.Add(id - 1, _stateDeviceSchedule.ExtraDaysDictionary[id]);
                    _stateDeviceSchedule.ExtraDaysDictionary.Remove(id);
                    // Leaving at once matters, because the dictionary was changed during its own
                    // key enumeration.
                    break;
                }
            }
            // The recursion goes one level per following holiday, so it is no deeper than the
            // limit of eight allows.
            followingHoliday = deletedHolidayID + 1;
            if (_stateDeviceSchedule.ExtraDaysDictionary.ContainsKey(followingHoliday))
            {
                UpdateHolidaysAfterDelete(followingHoliday);
            }
        }

        /// <summary>
        /// This method updates holidays
        /// ID in all state device schedule 
        /// intervals after deleting holiday
        /// from Extra Day Dictionary of 
        /// State Device schedules.
        /// </summary>        
        public void UpdateIntervalAfterHolidayDeleted(int holidayId)
        {
            // Lowers by one the ID of the first entry equal to holidayId in each interval's
            // extra-day list.
            foreach (SvrStateDevice.StateSchedule stateSchedule in _stateDeviceSchedule.SchedulesDictionary.Values)
            {
                if (stateSchedule.IntervalsList != null)
                {
                    foreach (SvrStateDevice.StateInterval stateInterval in
                                stateSchedule.IntervalsList)
                    {
                        if (stateInterval.ExtradaysList != null)
                        {
                            foreach (SvrStateDevice.StateExtraDay extraday in
                                        stateInterval.ExtradaysList)
                            {
                                // An object shared by several intervals is lowered only once,
                                // because after the first change its ID no longer matches.
                                if (extraday.ID == holidayId)
                                {
                                    extraday.ID = (extraday.ID - 1);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method Updates 
        /// Schedule hardware level ID 
        /// 2 with created holiday.
        /// </summary>
        /// <param name="newHoliday"> holiday object </param>
        public void UpdateScheduleAlwaysWithNewHoliday(SvrStateDevice.StateExtraDay newHoliday)
        {
            // Only the schedule whose ScheduleId is 2 receives the new holiday, and each of its
            // intervals gets the same object, so later in-place edits made by ModifyHoliday appear
            // there too.
            foreach (SvrStateDevice.StateSchedule stateSchedule in
                                                _stateDeviceSchedule.SchedulesDictionary.Values)
            {
                if (stateSchedule.ScheduleId != 2)
                {
                    continue;
                }

                if (stateSchedule.IntervalsList == null)
                {
                    // Searching stops once the schedule with ID 2 is found and has no intervals.
                    break;
                }

                foreach (SvrStateDevice.StateInterval stateInterval in stateSchedule.IntervalsList)
                {
                    if (stateInterval.ExtradaysList != null)
                    {
                        stateInterval.ExtradaysList.Add(newHoliday);
                    }
                    else
                    {
                        // Intervals without an extra-day list get a new list holding only this
                        // holiday.
                        var holidaysList = new List<SvrStateDevice.StateExtraDay>();
                        holidaysList.Add(newHoliday);
                        stateInterval.ExtradaysList = holidaysList;
                    }
                }
                // Only the first schedule with ID 2 is updated.
                break;
            }
        }
        #endregion Class Event Methods

        /// <summary>
        /// Holds the pending action that OK carries out; its values are set by the Add, Modify and
        /// Delete buttons.
        /// </summary>
        public enum OperationType
        {
            Create = 0,
            Modify = 1,
            Delete = 2
        }
    }
}
