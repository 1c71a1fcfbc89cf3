/*
 * Edits the holiday list kept in the driver's recorder settings, up to eight entries. The
 * constructor copies the saved entries into a dictionary keyed by their ID string. The grid is
 * rebuilt from the settings array, and the date picker and duration box show the selected entry.
 * Add, Modify and Delete only record a pending operation and swap in OK and Cancel. OK then runs
 * the matching confirm method, which edits the dictionary and, for add and delete, writes it back
 * through SaveData. IDs are kept as the consecutive strings "0", "1", "2" and so on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class FormSvrDeviceHolidays : Form
    {
        /// <summary>
        /// Maximum Number of Holidays.
        /// </summary>
        private const Int32 MaximumNumberOfHolidays = 8;

        private IContainer components;
        private Button buttonAdd;
        private Button buttonModify;
        private Button buttonDelete;
        private DataGridView dataGridViewHolidays;
        private Button buttonOk;
        private Button buttonCancel;

        private Label labelStartDate;
        private DateTimePicker dateTimePickerStartDate;
        private NumericUpDown numericUpDownDuration;
        private Label labelDuration;
        private Label labelHolidays;
        
        /// <summary>
        /// Stays null until Add, Modify or Delete is clicked. It is never reset afterwards, so the
        /// next of those buttons simply overwrites it.
        /// </summary>
        private Nullable<OperationType> _operationType = null;
        /// <summary>
        /// Working copy of the holidays, keyed by ID. Its count drives button visibility and the
        /// next new ID.
        /// </summary>
        Dictionary<String, ExtraDaysTypeExtraDay> _extraDays = new Dictionary<String, ExtraDaysTypeExtraDay>();
        SvrDriver _driver;

        /// <summary>
        /// Disposes the component container only when it exists; the base call disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the four button handlers and the grid's
        /// SelectionChanged handler. The English texts set here are replaced by LocalizeControls.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonModify = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.dataGridViewHolidays = new System.Windows.Forms.DataGridView();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.labelDuration = new System.Windows.Forms.Label();
            this.numericUpDownDuration = new System.Windows.Forms.NumericUpDown();
            this.labelHolidays = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHolidays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(16, 310);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(68, 23);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new System.Drawing.Point(90, 310);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(66, 23);
            this.buttonModify.TabIndex = 7;
            this.buttonModify.Text = "Modify";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new System.EventHandler(this.buttonModify_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(162, 310);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(63, 23);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // dataGridViewHolidays
            // 
            this.dataGridViewHolidays.AllowUserToDeleteRows = false;
            this.dataGridViewHolidays.AllowUserToResizeRows = false;
            this.dataGridViewHolidays.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridViewHolidays.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewHolidays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHolidays.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewHolidays.Location = new System.Drawing.Point(12, 42);
            this.dataGridViewHolidays.Name = "dataGridViewHolidays";
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHolidays.RowHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewHolidays.RowHeadersVisible = false;
            this.dataGridViewHolidays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHolidays.Size = new System.Drawing.Size(303, 245);
            this.dataGridViewHolidays.TabIndex = 9;
            this.dataGridViewHolidays.SelectionChanged += new System.EventHandler(this.dataGridViewHolidays_SelectionChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(379, 310);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(68, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(469, 310);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(434, 53);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(110, 20);
            this.dateTimePickerStartDate.TabIndex = 3;
            // 
            // labelStartDate
            // 
            this.labelStartDate.Location = new System.Drawing.Point(334, 57);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(95, 13);
            this.labelStartDate.TabIndex = 2;
            this.labelStartDate.Text = "Start Date:";
            this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDuration
            // 
            this.labelDuration.Location = new System.Drawing.Point(334, 109);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Size = new System.Drawing.Size(95, 13);
            this.labelDuration.TabIndex = 5;
            this.labelDuration.Text = "Duration (days) :";
            this.labelDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDownDuration
            // 
            this.numericUpDownDuration.Location = new System.Drawing.Point(434, 107);
            this.numericUpDownDuration.Name = "numericUpDownDuration";
            this.numericUpDownDuration.Size = new System.Drawing.Size(110, 20);
            this.numericUpDownDuration.TabIndex = 4;
            // 
            // labelHolidays
            // 
            this.labelHolidays.Location = new System.Drawing.Point(13, 19);
            this.labelHolidays.Name = "labelHolidays";
            this.labelHolidays.Size = new System.Drawing.Size(100, 18);
            this.labelHolidays.TabIndex = 12;
            this.labelHolidays.Text = "Holidays";
            this.labelHolidays.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // FormSvrDeviceHolidays
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(565, 356);
            this.Controls.Add(this.labelHolidays);
            this.Controls.Add(this.dataGridViewHolidays);
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelDuration);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.numericUpDownDuration);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSvrDeviceHolidays";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Holidays Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHolidays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDuration)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormSvrDeviceHolidays"/> class.
        /// </summary>
        /// <param name="driver"><see cref="SvrDriver"/> object.</param>
        public FormSvrDeviceHolidays(SvrDriver driver)
        {
            _driver = driver;
            // Must come before LocalizeControls and the loop below, because both use controls
            // created here.
            this.InitializeComponent();
            this.LocalizeControls();

            // Settings without a holiday section, or with no entries in it, leave the dictionary
            // empty.
            if (_driver.Configuration.Recorder.Settings.ExtraDays != null)
            {
                if (_driver.Configuration.Recorder.Settings.ExtraDays.ExtraDay != null)
                {
                    foreach (ExtraDaysTypeExtraDay extraDay in _driver.Configuration.Recorder.Settings.ExtraDays.ExtraDay)
                    {
                        // Dictionary.Add throws if two saved entries share an ID.
                        _extraDays.Add(extraDay.ID, extraDay);
                    }
                }
            }

            // Runs after the dictionary is filled, because visibility depends on its count. The
            // grid itself stays empty until LoadHolidays is called.
            this.InitializeButtons();
        }

        /// <summary>
        /// Localize controls.
        /// </summary>
        private void LocalizeControls()
        {
            // Replaces every caption set in InitializeComponent with localized text.
            this.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationFormHolidaysConfiguration_Title);
            this.labelHolidays.Text = CoordinatorText.GetText(TextId.ElrevexSVRHolidaysFormHolidaysGroupBox);
            this.labelStartDate.Text = CoordinatorText.GetText(TextId.ElrevexSVRHolidaysFormHolidaysStartDate);
            this.labelDuration.Text = CoordinatorText.GetText(TextId.ElrevexSVRHolidaysFormHolidaysDurationInDays);
            this.buttonAdd.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationAdd);
            this.buttonModify.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationModify);
            this.buttonDelete.Text = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationDelete);
            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        /// <summary>
        /// Loads Holidays.
        /// </summary>
        public void LoadHolidays()
        {
            // Fills the grid, then shows the first row's holiday in the editors. Any empty grid,
            // missing cell value or empty ID leaves the editors unchanged.
            this.LoadHolidaysDataGridView();

            if (this.dataGridViewHolidays.Rows.Count == 0)
            {
                return;
            }

            // Cell 0 is the hidden ID column.
            if (this.dataGridViewHolidays.Rows[0].Cells[0].Value == null)
            {
                return;
            }

            String key = this.dataGridViewHolidays.Rows[0].Cells[0].Value as String;

            // Returns if the key is null or empty.
            if (String.IsNullOrEmpty(key))
            {
                return;
            }

            this.dateTimePickerStartDate.Value = _extraDays[key].StartDate;
            // The duration is the whole-day gap between end and start. NumericUpDown throws if
            // this falls outside its range, which defaults to 0 to 100.
            this.numericUpDownDuration.Value = _extraDays[key].EndDate.Subtract(_extraDays[key].StartDate).Days;
        }

        /// <summary>
        /// Initializes buttons.
        /// </summary>
        void InitializeButtons()
        {
            // Add disappears once eight holidays exist. Modify and Delete need at least one.
            this.buttonAdd.Visible = (_extraDays.Count < MaximumNumberOfHolidays);
            this.buttonModify.Visible = (_extraDays.Count > 0);
            this.buttonDelete.Visible = (_extraDays.Count > 0);
            this.buttonOk.Visible = false;
            this.buttonCancel.Visible = false;
        }

        /// <summary>
        /// Loads Holidays DataGridView.
        /// </summary>
        void LoadHolidaysDataGridView()
        {
            // Cleared first, so an empty dictionary leaves the grid blank instead of showing stale
            // rows.
            this.dataGridViewHolidays.DataSource = null;

            if (_extraDays.Count == 0)
            {
                return;
            }

            // Reads the settings array rather than the dictionary, so a change shows only once
            // that array holds it. The label is the ID plus one, so ID "2" shows as "H3".
            // Int32.Parse throws on a non-numeric ID.
            var ds = _driver.Configuration.Recorder.Settings.ExtraDays.ExtraDay.Select(extraday => new
            {
                ID = extraday.ID,
                Holiday = "H" + (Int32.Parse(extraday.ID) + 1),
                StartDateTime = Convert.ToDateTime(extraday.StartDate).ToShortDateString(),
                EndDateTime = Convert.ToDateTime(extraday.EndDate).ToShortDateString()
            });

            // The anonymous type's property order fixes the columns as ID, Holiday, start and end.
            // The indexes below rely on that order.
            this.dataGridViewHolidays.DataSource = ds.ToArray();
            this.dataGridViewHolidays.Columns[0].Visible = false;
            this.dataGridViewHolidays.Columns[1].HeaderText = CoordinatorText.GetText(TextId.ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewTitle);
            this.dataGridViewHolidays.Columns[2].HeaderText = CoordinatorText.GetText(TextId.ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewStartDate);
            this.dataGridViewHolidays.Columns[3].HeaderText = CoordinatorText.GetText(TextId.ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewEndDate);
        }

        /// <summary>
        /// Call when add button was clicked.
        /// </summary>
        /// <param name="sender">Add button</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void buttonAdd_Click(Object sender, EventArgs e)
        {
            this.EnableButtons();
            // The grid is locked only while adding, so the selection cannot reload the editors.
            // Modify and Delete keep it enabled so a row can still be chosen.
            this.dataGridViewHolidays.Enabled = false;
            _operationType = OperationType.Add;
        }

        /// <summary>
        /// Call when modify button was clicked.
        /// </summary>
        /// <param name="sender">Modify button</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void buttonModify_Click(Object sender, EventArgs e)
        {
            this.EnableButtons();
            _operationType = OperationType.Modify;
        }

        /// <summary>
        /// Call when delete button was clicked.
        /// </summary>
        /// <param name="sender">Delete button</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void buttonDelete_Click(Object sender, EventArgs e)
        {
            this.EnableButtons();
            _operationType = OperationType.Delete;
        }

        /// <summary>
        /// Enables buttons.
        /// </summary>
        private void EnableButtons()
        {
            this.buttonAdd.Visible = false;
            this.buttonModify.Visible = false;
            this.buttonDelete.Visible = false;
            this.buttonOk.Visible = true;
            this.buttonCancel.Visible = true;
        }

        /// <summary>
        /// Confirms the Holiday add operation.
        /// </summary>
        private void ConfirmHolidayAdd()
        {
            // The new ID equals the current count. With three holidays (IDs "0" to "2") the new
            // one gets "3". This only stays unique because deletes renumber the remaining IDs.
            Int32 holidayCount = _extraDays.Count;

            // Checked again on confirm, even though Add is hidden at eight entries.
            if (holidayCount >= MaximumNumberOfHolidays)
            {
                String messageBoxTitle = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationHolidays);
                String messageBoxMessage = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationHolidays_MessageBoxMaximumHolidaysCreated);
                MessageBox.Show(messageBoxMessage, messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.InitializeButtons();
                this.dataGridViewHolidays.Enabled = true;
                return;
            }

            DateTime holidayStartDate = this.dateTimePickerStartDate.Value;
            Int32 holidayDuration = Convert.ToInt32(this.numericUpDownDuration.Value);
            // End is start plus the duration. For example, a start on day 10 with duration 3 ends
            // on day 13, and a duration of 0 makes end equal start.
            DateTime holidayEndDate = holidayStartDate.AddDays(holidayDuration);

            ExtraDaysTypeExtraDay tmpExtraDay = new ExtraDaysTypeExtraDay();
            tmpExtraDay.ID = holidayCount.ToString();
            tmpExtraDay.StartDate = holidayStartDate;
            tmpExtraDay.EndDate = holidayEndDate;
            _extraDays.Add(tmpExtraDay.ID, tmpExtraDay);

            // Saving must come before the reload, because the grid reads the settings array.
            this.SaveData();
            this.LoadHolidaysDataGridView();

            this.InitializeButtons();
            this.dataGridViewHolidays.Enabled = true;
        }

        /// <summary>
        /// Confirms the Holidays modify operation.
        /// </summary>
        private void ConfirmHolidayModify()
        {
            // Takes the hidden ID from the row of the first selected cell. This throws if nothing
            // is selected.
            String key = this.dataGridViewHolidays.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
            DateTime holidayStartDate = this.dateTimePickerStartDate.Value;
            Int32 holidayDuration = Convert.ToInt32(this.numericUpDownDuration.Value);
            DateTime holidayEndDate = holidayStartDate.AddDays(holidayDuration);

            if (!_extraDays.ContainsKey(key))
            {
                return;
            }

            // Updates the entry object in place and does not call SaveData. Once the constructor
            // or SaveData has put these same objects into the settings array, the grid rebuild
            // shows the new dates.
            ExtraDaysTypeExtraDay tmpExtraDay = _extraDays[key];
            tmpExtraDay.ID = key.ToString();
            tmpExtraDay.StartDate = holidayStartDate;
            tmpExtraDay.EndDate = holidayEndDate;

            this.LoadHolidaysDataGridView();
            // The grid was not disabled for Modify, so only the buttons need resetting.
            this.InitializeButtons();
        }

        /// <summary>
        /// Confirms the Holidays delete operation.
        /// </summary>
        private void ConfirmHolidayDelete()
        {
            String key = this.dataGridViewHolidays.SelectedCells[0].OwningRow.Cells[0].Value as String;
            String messageBoxTitle = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationHolidays_MessageBoxCaptionDeletingHoliday);
            String messageBoxMessage = CoordinatorText.GetText(TextId.ElrevexSVRScheduleConfigurationHolidays_MessageBoxDeletingHoliday);

            DialogResult dialogResult = MessageBox.Show(messageBoxMessage, messageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            // Answering Cancel leaves OK and Cancel visible with the delete still pending.
            if (dialogResult != DialogResult.OK)
            {
                return;
            }

            if (!_extraDays.ContainsKey(key))
            {
                return;
            }

            _extraDays.Remove(key);

            // Saving happens before renumbering. The array holds the same entry objects, so the ID
            // changes made next also appear in the saved entries.
            this.SaveData();
            this.UpdateHolidaysAfterDelete(key);
            this.LoadHolidaysDataGridView();
            this.InitializeButtons();
        }

        /// <summary>
        /// Updates the Holidays after delete operation.
        /// </summary>
        /// <param name="deletedHolidayId">The Holiday id of the deleted holiday.</param>
        private void UpdateHolidaysAfterDelete(String deletedHolidayId)
        {
            // The values are copied out because the dictionary is cleared and rebuilt under the
            // new keys. For example, with IDs 0 to 3, deleting "1" turns "2" into "1" and "3" into
            // "2", leaving 0 to 2.
            List<ExtraDaysTypeExtraDay> list = new List<ExtraDaysTypeExtraDay>(_extraDays.Values);
            _extraDays.Clear();

            foreach (ExtraDaysTypeExtraDay extraDay in list)
            {
                if(Int32.Parse(extraDay.ID) > Int32.Parse(deletedHolidayId))
                {
                    extraDay.ID = Convert.ToString(Int32.Parse(extraDay.ID) - 1);
                }

                _extraDays.Add(extraDay.ID, extraDay);
            }
        }

        /// <summary>
        /// Call when OK button was clicked.
        /// </summary>
        /// <param name="sender">OK button</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void buttonOk_Click(Object sender, EventArgs e)
        {
            // A null operation matches no case, so OK does nothing.
            switch(_operationType)
            {
            case OperationType.Add:
                this.ConfirmHolidayAdd();
                break;

            case OperationType.Modify:
                this.ConfirmHolidayModify();
                break;

            case OperationType.Delete:
                this.ConfirmHolidayDelete();
                break;
            }
        }

        /// <summary>
        /// Call when Cancel button was clicked.
        /// </summary>
        /// <param name="sender">Cancel button</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            // Restores the same visibility as InitializeButtons and unlocks the grid after an Add.
            // Values typed into the editors are not reverted.
            this.buttonAdd.Visible = _extraDays.Count < MaximumNumberOfHolidays;
            this.buttonModify.Visible = _extraDays.Count > 0;
            this.buttonDelete.Visible = _extraDays.Count > 0;
            this.buttonOk.Visible = false;
            this.buttonCancel.Visible = false;
            this.dataGridViewHolidays.Enabled = true;
        }

        /// <summary>
        /// Save Holidays data to memory.
        /// </summary>
        private void SaveData()
        {
            // Creates the holiday section if the settings have none, then replaces the whole
            // ExtraDay array with the holidays in dictionary order.
            if (_driver.Configuration.Recorder.Settings.ExtraDays == null)
            {
                _driver.Configuration.Recorder.Settings.ExtraDays = new ExtraDaysType();
            }

            // The whole array is replaced, so removed holidays drop out of the settings and entry
            // order follows the dictionary.
            _driver.Configuration.Recorder.Settings.ExtraDays.ExtraDay = _extraDays.Values.ToArray();
        }

        /// <summary>
        /// Call when selection change event is raised.
        /// </summary>
        /// <param name="sender">DataGridView</param>
        /// <param name="e"><see cref="EventArgs"/></param>
        private void dataGridViewHolidays_SelectionChanged(Object sender, EventArgs e)
        {
            // Each guard exits quietly. This covers the case where the event fires while the grid
            // is being cleared or rebound and has no usable row.
            if (this.dataGridViewHolidays.SelectedRows == null)
            {
                return;
            }

            if (this.dataGridViewHolidays.SelectedRows.Count == 0)
            {
                return;
            }

            Int32 rowIndex = this.dataGridViewHolidays.SelectedRows[0].Index;

            if (rowIndex < 0)
            {
                return;
            }
            
            if (_extraDays.Count == 0)
            {
                return;
            }

            if (this.dataGridViewHolidays.Rows[rowIndex].Cells[0].Value == null)
            {
                return;
            }

            String key = this.dataGridViewHolidays.Rows[rowIndex].Cells[0].Value as String;

            // Returns if the key is null or empty.
            if (String.IsNullOrEmpty(key))
            {
                return;
            }

            if (!_extraDays.ContainsKey(key))
            {
                return;
            }

            DateTime holidayStartDate = _extraDays[key].StartDate;
            DateTime holidayEndDate = _extraDays[key].EndDate;
            // The start date goes through the picker's Text, which parses the string produced by
            // ToString.
            this.dateTimePickerStartDate.Text = holidayStartDate.ToString();
            Int32 holidayDuration = holidayEndDate.Subtract(holidayStartDate).Days;
            // The duration is computed the same way as in LoadHolidays, and the same NumericUpDown
            // range applies.
            this.numericUpDownDuration.Value = holidayDuration;
        }
    }
}
