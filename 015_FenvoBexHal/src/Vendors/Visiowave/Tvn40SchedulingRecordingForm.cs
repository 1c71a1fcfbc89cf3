/*
 * Edits one camera's weekly continuous-recording schedule in a dialog built around a grid of 7
 * days by 48 half-hour cells. The row-info constructor finds the camera's input in the row's VOS
 * configuration, picks the primary or the alternate stream's schedule, turns each day's string of
 * digits into cells and shifts them from UTC to local time by the offset taken at load. OK runs
 * the reverse path: the grid is flattened, shifted back to UTC, cut into one 48-character string
 * per day and written into every matching schedule and into the row's Schedules array before the
 * dialog closes. Cancel writes nothing back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FenvoBex.Hal.Vendors.Visiowave;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class Tvn40SchedulingRecordingForm : Form
    {
        /// <summary>
        /// Designer constructor: no row info is set and nothing is loaded, so the grid starts
        /// empty.
        /// </summary>
        public Tvn40SchedulingRecordingForm()
        {
            InitializeComponent();

            LocalizeControls(); 
        }

        private void LocalizeControls()
        {
            // Every visible caption comes from CoordinatorText and replaces the designer's English
            // default.
            this.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationScheduleRecording_title);
            labelDeselectMessage.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationScheduleRecording_labelDeselectMessage);
            
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonOK.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
        }

        /// <summary>
        /// Local offset from UTC, taken once in LoadState and reused by SaveState so loading and
        /// saving shift by the same amount.
        /// </summary>
        private TimeSpan _offset;

        public Tvn40DeviceRecording.CameraRecordingRowInfo RecordingRowInfo
        {
            get { return _recordingRowInfo; }
            set { _recordingRowInfo = value; }
        }
        
        /// <summary>
        /// Together with DaysPerWeek this gives the 336 cells of the flat buffers used when
        /// converting.
        /// </summary>
        private const int MaxSlotsPerDay = 48;
        private const int DaysPerWeek = 7;

        public Tvn40SchedulingRecordingForm(Tvn40DeviceRecording.CameraRecordingRowInfo rowInfo, bool alternateStream)
        {
            InitializeComponent();
            LocalizeControls();
            _recordingRowInfo = rowInfo;
            _isAlternateStream = alternateStream;
            // LoadState reads both fields above, so it has to run after they are set.
            LoadState();
        }

        private Tvn40DeviceRecording.CameraRecordingRowInfo _recordingRowInfo;
        private bool _isAlternateStream;

        #region Load State

        private void LoadState()
        {
            // Load the recording schedule.
            _offset =  TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // _offset is taken before these checks so SaveState has it even when nothing loads;
            // any missing level of configuration leaves the grid empty.
            if (_recordingRowInfo.CameraData == null) return;
            if (_recordingRowInfo.CameraData.ConfigurationData.VosConfig == null) return;
            if (_recordingRowInfo.CameraData.ConfigurationData.VosConfig.VideoInputList == null) return;

            var driverData = _recordingRowInfo.CameraData;

            foreach (VisioWaveConfigurationVideoInput inputConf in driverData.ConfigurationData.VosConfig.VideoInputList)
            {
                // Inputs are matched to the camera by address, ignoring case; each matching input
                // is processed, not only the first one.
                if (!inputConf.General.IpCamera.Address.Equals(driverData.Camera.Address, StringComparison.OrdinalIgnoreCase)) continue;
                // An input without continuous recording loads a new default schedule and loading
                // stops there, without looking at later inputs.
                if (inputConf.Recording.ContinuousRecording == null)
                {
                    PopulateSchedule(new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule());
                    return;
                }

                else
                {
                    foreach (var inputContinuousRecording in inputConf.Recording.ContinuousRecording)
                    {
                        // Primary loads only for the main-stream dialog, PrimaryDecimated_1 and
                        // Alternate only for the alternate one; other stream kinds are not loaded,
                        // and when several entries match, the last one read fills the grid.
                        switch (inputContinuousRecording.Stream)
                        {
                            case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary:
                                // Inside the switch, continue moves on to the next recording entry
                                // of the foreach.
                                if (_isAlternateStream) continue;
                                PopulateSchedule(inputContinuousRecording.Schedule);
                                break;
                            case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1:
                            case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate:
                                if (_isAlternateStream) PopulateSchedule(inputContinuousRecording.Schedule);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves a local slot index to UTC by subtracting the doubled offset and wrapping around
        /// the week. With a 2-hour offset and 336 slots, slot 10 becomes 6 and slot 1 becomes 336 +
        /// (1 - 4) = 333. Fractional results round away from zero: a 0.75-hour offset takes slot 10
        /// to 8.5, stored as 9.
        /// </summary>
        private int GetTimeShiftToUtc(double offset, int date, int maxSize)
        {
            if (offset == 0) return date;
            
            // The offset needs to be doubled due to the 30 minute time intervals in the schedule.
            offset = offset * 2;
            double shiftedDate = 0;
            if (date-offset > maxSize-1)
            {
                // Wraps past the last slot: slot 334 with a -1 hour offset gives 336, which
                // becomes 0.
                shiftedDate = Math.Abs(maxSize-(date-offset));
            }
            else if (date-offset < 0)
            {
                shiftedDate = maxSize + (date - offset);
            }
            else
            {
                shiftedDate = date - offset;
            }
            return (int)Math.Round(shiftedDate, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Inverse of GetTimeShiftToUtc, used when loading: it adds the doubled offset instead.
        /// With a 1-hour offset slot 0 becomes 2 and slot 335 gives 337, which wraps to 1; with a
        /// -5 hour offset slot 3 gives -7, which wraps to 329.
        /// </summary>
        private int GetTimeShiftFromUtc(double offset, int date, int maxSize)
        {
            if (offset == 0) return date;
            // The offset needs to be doubled due to the 30 minute time intervals in the schedule.
            offset = offset * 2;
            double shiftedDate = 0;

            if (date + offset > maxSize-1)
            {
                shiftedDate = Math.Abs(maxSize-(date + offset));
            }
            else if (date + offset < 0)
            {
                shiftedDate = maxSize + (date + offset);
            }
            else
            {
                shiftedDate = date + offset;
            }
            return (int)Math.Round(shiftedDate, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Reads the seven day strings back to back, Sunday first, parsing each character as one
        /// digit into a flat 336-cell buffer, so days line up only if each supplies 48 characters.
        /// More than 336 characters in all throws IndexOutOfRangeException, and a non-digit
        /// character makes byte.Parse throw FormatException.
        /// </summary>
        private void PopulateSchedule(VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule schedule)
        {
            // 7 days per week.
            // Each day has 48 slots for the 48 thirty minute time intervals per day.
            int bufferSize = 7*48;

            var tmpSlot = new byte[bufferSize];
            var times = new byte[bufferSize];
            int i = 0;
            foreach (var c in schedule.Sunday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());
            foreach (var c in schedule.Monday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());
            foreach (var c in schedule.Tuesday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());
            foreach (var c in schedule.Wednesday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());
            foreach (var c in schedule.Thursday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());
            foreach (var c in schedule.Friday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());
            foreach (var c in schedule.Saturday.ToArray()) tmpSlot[i++] = byte.Parse(c.ToString());

            // Every cell is moved to its local index before the grid is filled; an index that no
            // shifted cell lands on stays 0.
            for (i = 0; i < tmpSlot.Length; i++)
            {
                var shift = GetTimeShiftFromUtc(_offset.TotalHours, i, bufferSize);
                times[shift] = tmpSlot[i];
            }
            
            // Populate the recording schedule.
            i = 0;
            // Fills the grid row by row: day j, slot k comes from index j*48 + k, so Monday's
            // first slot is read from 48.
            for (int j = 0; j < DaysPerWeek; j++)
            {
                var utcTimeIndex = j;

                for (int k = 0; k < MaxSlotsPerDay; k++)
                {
                    recordingSchedule.ScheduleData[utcTimeIndex, k] = times[i];
                    i++;
                }
            }
        }
        #endregion Load State

        #region Save State
        /// <summary>
        /// SaveState runs before DialogResult is set, so if it throws the dialog stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveState();
            DialogResult = DialogResult.OK;
        }

        private void SaveState()
        {
            var driverData = _recordingRowInfo.CameraData;
            // Nothing is written unless the row has camera data with a VOS configuration and an
            // input list.
            if (driverData == null || driverData.ConfigurationData.VosConfig == null) return;
            var config = driverData.ConfigurationData.VosConfig;

            if (config.VideoInputList == null) return;
            foreach (VisioWaveConfigurationVideoInput inputConf in config.VideoInputList)
            {
                if (!inputConf.General.IpCamera.Address.Equals(driverData.Camera.Address, StringComparison.OrdinalIgnoreCase))
                    continue;

                // Unlike LoadState, an input without continuous recording is skipped and the loop
                // goes on to the next input.
                if (inputConf.Recording.ContinuousRecording == null)
                    continue;

                foreach (var inputContinuousRecording in inputConf.Recording.ContinuousRecording)
                {
                    // Primary and PrimaryDecimated_0 get the main-stream grid, the five decimated
                    // and alternate kinds below get the alternate grid, and every matching entry
                    // receives the same schedule.
                    switch (inputContinuousRecording.Stream)
                    {
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary:
                                if (_isAlternateStream) continue;
                                SaveSchedule(inputContinuousRecording.Schedule);
                                break;
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0:
                                if (_isAlternateStream) continue;
                                SaveSchedule(inputContinuousRecording.Schedule);
                                break;
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1:
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2:
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate:
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0:
                            if (_isAlternateStream) SaveSchedule(inputContinuousRecording.Schedule);
                            break;
                    }
                }
            }
            driverData.ConfigurationData.VosConfig = config;
        }

        private void SaveSchedule(VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule schedule)
        {
            // 7 days per week.
            // Each day has 48 slots for the 48 thirty minute time intervals per day.
            int bufferSize = 7*48;
            var tmpSlot = new byte[bufferSize];
            var times = new byte[bufferSize];
            // Flattens the grid row by row so day j, slot k lands at j*48 + k, the layout
            // PopulateSchedule read it from.
            Buffer.BlockCopy(recordingSchedule.ScheduleData, 0, tmpSlot, 0, recordingSchedule.ScheduleData.Length);

            // Shifts each local cell back to UTC, undoing the shift applied when loading.
            for (int i = 0; i < tmpSlot.Length; i++)
            {
                var shift = GetTimeShiftToUtc(_offset.TotalHours, i, bufferSize);
                times[shift] = tmpSlot[i];   
            }

            // Day 0 is Sunday through day 6 Saturday, the order the strings were read in; each
            // string is also stored at the same index of the row's Schedules array so the row info
            // carries the saved schedule.
            for (int i = 0; i < DaysPerWeek; i++)
            {
                switch (i)
                {
                    case 0:
                        schedule.Sunday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Sunday;
                        break;
                    case 1:
                        schedule.Monday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Monday;
                        break;
                    case 2:
                        schedule.Tuesday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Tuesday;
                        break;
                    case 3:
                        schedule.Wednesday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Wednesday;
                        break;
                    case 4:
                        schedule.Thursday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Thursday;
                        break;
                    case 5:
                        schedule.Friday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Friday;
                        break;
                    case 6:
                        schedule.Saturday = GetStringFromSlots(times, i);
                        _recordingRowInfo.Schedules[i] = schedule.Saturday;
                        break;
                    default:
                        throw new Exception("Invalid schedule day!");
                }
            }
        }

        /// <summary>
        /// Builds one day's string from the flat buffer: slotIndex is the day number, so day 2
        /// reads cells 96 to 143. A cell equal to 1 becomes '1' and any other value becomes '0'.
        /// </summary>
        private string GetStringFromSlots(byte[] slots, int slotIndex)
        {
            // Each day has 48 slots for 30 minute intervals.
            int startIndex = slotIndex;
            if (slotIndex > 0)
            {
                startIndex = slotIndex*MaxSlotsPerDay;
            }
            int endIndex = startIndex + MaxSlotsPerDay;
            var slot = new StringBuilder();
            for (int i = startIndex; i < endIndex; i++)
            {
                slot.Append(slots[i] == 1 ? "1" : "0");
            }
            return slot.ToString();
        }
        #endregion Save State

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only the dialog result is set; the grid's edits never reach the configuration.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Designer

        private IContainer components = null;
        private SchedulerUI recordingSchedule;
        private Button buttonCancel;
        private Button buttonOK;
        private SchedulerUI schedule;
        private Label labelDeselectMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// recordingSchedule's Increment of 30 matches the 48 half-hour slots per day that the load
        /// and save code assume.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.labelDeselectMessage = new Label();
            this.recordingSchedule = new SchedulerUI();
            this.schedule = new SchedulerUI();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.ForeColor = Color.Black;
            this.buttonCancel.Location = new Point(350, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.ForeColor = Color.Black;
            this.buttonOK.Location = new Point(269, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // labelDeselectMessage
            // 
            this.labelDeselectMessage.AutoSize = true;
            this.labelDeselectMessage.ForeColor = Color.Black;
            this.labelDeselectMessage.Location = new Point(12, 9);
            this.labelDeselectMessage.Name = "labelDeselectMessage";
            this.labelDeselectMessage.Size = new Size(172, 13);
            this.labelDeselectMessage.TabIndex = 8;
            this.labelDeselectMessage.Text = "Hold down the Ctrl key to deselect.";
            // 
            // recordingSchedule
            // 
            this.recordingSchedule.BackColor = Color.Transparent;
            this.recordingSchedule.BorderStyle = BorderStyle.FixedSingle;
            this.recordingSchedule.Increment = 30;
            this.recordingSchedule.Location = new Point(12, 29);
            this.recordingSchedule.Name = "recordingSchedule";
            this.recordingSchedule.SelectedCellPadding = 2;
            this.recordingSchedule.SelectedFillColor = Color.Green;
            this.recordingSchedule.Size = new Size(658, 204);
            this.recordingSchedule.TabIndex = 0;
            // 
            // schedule
            // 
            this.schedule.BackColor = Color.Transparent;
            this.schedule.BorderStyle = BorderStyle.FixedSingle;
            this.schedule.Increment = 30;
            this.schedule.Location = new Point(12, 12);
            this.schedule.Name = "schedule";
            this.schedule.SelectedCellPadding = 2;
            this.schedule.SelectedFillColor = Color.Red;
            this.schedule.Size = new Size(647, 226);
            this.schedule.TabIndex = 0;
            // 
            // Tvn40SchedulingRecordingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(681, 282);
            this.Controls.Add(this.labelDeselectMessage);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.recordingSchedule);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Tvn40SchedulingRecordingForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Schedule Recording";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer
    }
}
