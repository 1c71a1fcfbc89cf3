/*
 * Edits per-camera recording settings (normal and event frame rate, normal and event quality,
 * event recording mode) of a Tvr30StateDevice for three schedule slots, Day, Night and Weekend,
 * showing four cameras at a time in a grid. Assigning Configuration creates one
 * ExpertModeChannelData buffer per slot and calls InitializeControls, which fills the PAL or NTSC
 * frame-rate choices, copies the device arrays into the buffers through InitializeData and shows
 * the selected group and slot with PopulateControl. Grid edits go only into the buffers, and each
 * edit recomputes the group's normal FPS total, locking navigation and Apply while it exceeds the
 * maximum. SaveState writes the buffers back into the device arrays on group change and on Apply,
 * while Cancel replaces _config with an object rebuilt from the XML captured when Configuration
 * was set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace FenvoBex.Hal.Vendors.DynaColor
{
    public partial class Tvr30DeviceRecordingExpertModeForm : Form
    {
        /// <summary>
        /// Keyed by schedule slot as returned by GetRecordingTimeFrame: 0 Day, 1 Night, 2 Weekend;
        /// each value holds one entry per channel.
        /// </summary>
        private Dictionary<int, ExpertModeChannelData> _expertModeData;
        private int _previousIndex;
        /// <summary>
        /// Starts as the constructor's maxPps; InitializeControls divides it by 4, and the result
        /// is the limit the per-group normal FPS total is checked against.
        /// </summary>
        private float _maxRecPPS;
        /// <summary>
        /// Number of four-camera pages offered in comboBoxGroup: 16 channels give 4 pages, any
        /// other channel count gives 2.
        /// </summary>
        private int _maxGroup;
        private Tvr30StateDevice _config;
        /// <summary>
        /// Snapshot of the device's BaseXml taken when Configuration is assigned; Cancel rebuilds
        /// _config from it, and an empty snapshot leaves _config unchanged.
        /// </summary>
        private string _initialXml = string.Empty;

        #region ExpertModeChannelData
        /// <summary>
        /// Parallel lists indexed by zero-based channel number; FPS lists hold frames per second as
        /// floats, the other lists hold item positions that SaveState casts to the Quality and
        /// EventAction enums.
        /// </summary>
        public class ExpertModeChannelData
        {
            public List<float> NormalFps;
            public List<float> EventFps;
            public List<int> NormalQuality;
            public List<int> EventQuality;
            public List<int> EventRecording;

            public ExpertModeChannelData(int maxChannels)
            {
                NormalFps = new List<float>();
                EventFps = new List<float>();
                NormalQuality = new List<int>();
                EventQuality = new List<int>();
                EventRecording = new List<int>();

                // Pre-fills every list with zeros so each list has exactly maxChannels entries and
                // callers can assign by camera index without Add.
                for (int iter = 0; iter < maxChannels; iter++)
                {
                    NormalFps.Add(0);
                    EventFps.Add(0);
                    NormalQuality.Add(0);
                    EventQuality.Add(0);
                    EventRecording.Add(0);
                }
            }

        }
        #endregion ExpertModeChannelData

        #region CTor
        /// <summary>
        /// Only stores the raw limit; the form shows no data until Configuration is assigned.
        /// </summary>
        public Tvr30DeviceRecordingExpertModeForm(float maxPps)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the labels, buttons and columns it retitles
            // are created there.
            InitializeLoalization();
            _expertModeData = new Dictionary<int, ExpertModeChannelData>();
            _maxRecPPS = maxPps;
        }

        /// <summary>
        /// Set WinForm text by language
        /// </summary>
        private void InitializeLoalization()
        {
            //------------
            // 表單
            //------------
            this.Text = CoordinatorText.GetText(TextId.DynacolorRecordingExpertModeFormTitle);
            labelCameraGroup.Text = CoordinatorText.GetText(TextId.DynacolorRecordingExpertModeFormLabelCameraGroup);
            radioButtonWeekend.Text = CoordinatorText.GetText(TextId.CommonTextWeekend);
            radioButtonNight.Text = CoordinatorText.GetText(TextId.CommonTextNight);
            radioButtonDay.Text = CoordinatorText.GetText(TextId.CommonTextDay);
            labelTotalFps.Text = CoordinatorText.GetText(TextId.DynacolorRecordingExpertModeFormLabelTotalFps);
            labelMaximumFps.Text = CoordinatorText.GetText(TextId.DynacolorRecordingExpertModeFormLabelMaxFps);
            labelSchedule.Text = CoordinatorText.GetText(TextId.DynacolorRecordingExpertModeFormLabelSchedule);
            ColNormalFPS.HeaderText = CoordinatorText.GetText(TextId.DynacolorRecordingLabelNormalFps);
            ColNormalQuality.HeaderText = CoordinatorText.GetText(TextId.DynacolorRecordingLabelNormalQuality);
            ColEventFps.HeaderText = CoordinatorText.GetText(TextId.DynacolorRecordingLabelEventFps);
            ColEventQuality.HeaderText = CoordinatorText.GetText(TextId.DynacolorRecordingLabelEventQuality);
            ColEventRecording.HeaderText = CoordinatorText.GetText(TextId.DynacolorRecordingLabelEventRecording);
            labelCopyWarning.Text = CoordinatorText.GetText(TextId.DynacolorRecordingExpertModeFormLabelEventFpsMessage);
            buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
            buttonSave.Text = CoordinatorText.GetText(TextId.CommonButtonApply);
        }
        #endregion Ctor

        #region Properties
        public Tvr30StateDevice Configuration
        {
            get { return _config; }
            set
            {
                _config = value;
                // Captured before InitializeControls or any edit touches the device, so Cancel
                // restores the state as it was on entry.
                _initialXml = _config.BaseXml;
                _maxGroup = (_config.MaxChannels == 16) ? 4 : 2;
                // Dictionary.Add throws on an existing key, so this setter can run once per form
                // instance.
                for (int iter = 0; iter < 3; iter++)
                {
                    _expertModeData.Add(iter, new ExpertModeChannelData(_config.MaxChannels));
                }
                //27/Jun/2017 7.0.0: Populate possible FPS values based on PAL or NTSC for remote and firmware configuration
                InitializeControls();
            }
        }
        #endregion Properties

        #region Event Handlers
        
        /// <summary>
        /// Clears the possible-rate lists and both FPS columns first so the PAL or NTSC values
        /// replace, rather than add to, the designer's items.
        /// </summary>
        public void InitializeControls()
        {
            _config.PossiblePPS.Clear();
            _config.PossibleAvgNormalPPS.Clear();
            ColNormalFPS.Items.Clear();    
            ColEventFps.Items.Clear();
            if (_config.IsPAL)
            {
                // Both device lists receive the same strings, built from the PPS_PAL enum names by
                // the Tvr30StateDevice helpers.
                _config.PossiblePPS.AddRange(Tvr30StateDevice.RemoveUnderscores(Tvr30StateDevice.ReplacePointWithDot(Tvr30StateDevice.GetEnumNames(typeof(Tvr30StateDeviceEnums.PPS_PAL)))));
                _config.PossibleAvgNormalPPS.AddRange(Tvr30StateDevice.RemoveUnderscores(Tvr30StateDevice.ReplacePointWithDot(Tvr30StateDevice.GetEnumNames(typeof(Tvr30StateDeviceEnums.PPS_PAL)))));

                // Each grid choice is the enum member's name attribute; these strings are parsed
                // by Converters.FloatParse on edit and should equal the float strings
                // PopulateControl writes into cells.
                foreach (Tvr30StateDeviceEnums.PPS_PAL enumItem in Enum.GetValues(typeof(Tvr30StateDeviceEnums.PPS_PAL)))
                {
                    ColNormalFPS.Items.Add(ConfigUtilities.GetNameAttributeFromEnum(enumItem));
                    ColEventFps.Items.Add(ConfigUtilities.GetNameAttributeFromEnum(enumItem));
                }
            }
            else
            {
                // Possible fps values - passed to main Tvr30StateDevice form
                _config.PossiblePPS.AddRange(Tvr30StateDevice.RemoveUnderscores(Tvr30StateDevice.ReplacePointWithDot(Tvr30StateDevice.GetEnumNames(typeof(Tvr30StateDeviceEnums.PPS)))));
                _config.PossibleAvgNormalPPS.AddRange(Tvr30StateDevice.RemoveUnderscores(Tvr30StateDevice.ReplacePointWithDot(Tvr30StateDevice.GetEnumNames(typeof(Tvr30StateDeviceEnums.PPS)))));

                foreach (Tvr30StateDeviceEnums.PPS enumItem in Enum.GetValues(typeof(Tvr30StateDeviceEnums.PPS)))
                {
                    ColNormalFPS.Items.Add(ConfigUtilities.GetNameAttributeFromEnum(enumItem));
                    ColEventFps.Items.Add(ConfigUtilities.GetNameAttributeFromEnum(enumItem));
                }
            }
            
            //02/Aug/2017 7.0.0: Removed FPSSplitFactor, divide by 4
            _maxRecPPS /= 4;

            // The limit shown is the constructor value divided by 4, so a maxPps of 120 displays
            // 30; UpdateTotalFps later parses this label text back as the limit.
            labelMaxFpsValue.Text = string.Format("{0}", _maxRecPPS);

            // Items are shown 1-based, while SelectedIndex 0 stands for cameras 1 to 4.
            for (int iter = 0; iter < _maxGroup; iter++)
            {
                comboBoxGroup.Items.Add(iter + 1);
            }

            // The handler is detached while selecting the first page, because it would call
            // SaveState and write the still-zero buffers into the device before InitializeData has
            // loaded them.
            comboBoxGroup.SelectedIndexChanged -= ComboBoxGroup_SelectedIndexChanged;
            comboBoxGroup.SelectedIndex = 0;
            comboBoxGroup.SelectedIndexChanged += ComboBoxGroup_SelectedIndexChanged;
            _previousIndex = comboBoxGroup.SelectedIndex;

            //Read configuration to _expertModeData, then display
            InitializeData();
            // Shows cameras 1 to 4 for whichever slot radio button is checked; the designer checks
            // Day.
            PopulateControl(0);

            UpdateTotalFps(0, 0);

            //Set grid to accept data on first click.
            dataGridViewExpertModes.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// The device arrays hold three consecutive entries per camera, in slot order Day, Night,
        /// Weekend, so iter steps by 3 while camera counts up; camera 2 at Night reads index 2 * 3
        /// + 1 = 7. FPS entries are enum indexes converted to frames per second by GetFpsFromIndex.
        /// </summary>
        private void InitializeData()
        {
            int camera = 0;
            int maxChannels = _config.MaxChannels * 3;
            for (int iter = 0; iter < maxChannels; iter += 3)
            {
                for (int timeFrameIndex = 0; timeFrameIndex < 3; timeFrameIndex++)
                {
                    _expertModeData[timeFrameIndex].NormalFps[camera] = GetFpsFromIndex((int)_config.NormalPPS[timeFrameIndex + iter].Value);
                    _expertModeData[timeFrameIndex].NormalQuality[camera] = (int)_config.NormalQuality[timeFrameIndex + iter].Value;
                    _expertModeData[timeFrameIndex].EventFps[camera] = GetFpsFromIndex((int)_config.EventMaxPPS[timeFrameIndex + iter].Value);
                    _expertModeData[timeFrameIndex].EventQuality[camera] = (int)_config.EventQuality[timeFrameIndex + iter].Value;
                    _expertModeData[timeFrameIndex].EventRecording[camera] = (int)_config.EventAction[timeFrameIndex + iter].Value;
                }
                camera++;
            }
        }

        /// <summary>
        /// Control editing controls.
        /// </summary>
        private void dataGridViewExpertModes_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid may reuse its editing control for every cell, so removing before adding
            // keeps a single subscription; removing a handler that is not attached does nothing.
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
                comboBox.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Writes one combo choice into the buffer of the checked slot, at the camera given by the
        /// page offset plus the grid row.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int columnIndex = dataGridViewExpertModes.CurrentCell.ColumnIndex;
            int rowIndex = dataGridViewExpertModes.CurrentCell.RowIndex;
            ComboBox currentComboBox = (ComboBox)sender;
            // Skips moments when the editing control has no selection, such as while it is being
            // reset for another cell.
            if (currentComboBox.SelectedIndex < 0 || currentComboBox.SelectedItem == null)
            {
                return;
            }

            //calculate index
            int recordingIndex = GetRecordingTimeFrame();
            // First camera index of the shown page: page index 1 gives 4, so grid row 3 edits
            // camera index 7, shown as Camera 8.
            int group = comboBoxGroup.SelectedIndex * 4;

            // Column indexes follow the designer's AddRange order; FPS columns store the parsed
            // value, the other columns store the item position, so "High" at position 3 is stored
            // as 3 for SaveState to cast.
            switch (columnIndex)
            {
                //Normal FPS
                case 0:
                    float normalFps = Converters.FloatParse(currentComboBox.SelectedItem.ToString());
                    _expertModeData[recordingIndex].NormalFps[rowIndex + group] = normalFps;
                    break;
                //Normal Quality
                case 1:
                    _expertModeData[recordingIndex].NormalQuality[rowIndex + group] = currentComboBox.SelectedIndex;
                    break;
                //Event FPS
                case 2:
                    float eventFps = Converters.FloatParse(currentComboBox.SelectedItem.ToString());
                    _expertModeData[recordingIndex].EventFps[rowIndex + group] = eventFps;
                    break;
                //Event Quality
                case 3:
                    _expertModeData[recordingIndex].EventQuality[rowIndex + group] = currentComboBox.SelectedIndex;
                    break;
                //Event Recording
                case 4:
                    _expertModeData[recordingIndex].EventRecording[rowIndex + group] = currentComboBox.SelectedIndex;
                    break;  
            }

            // Recomputed on every edit so the limit check reacts before the user can change page,
            // slot or press Apply.
            UpdateTotalFps(recordingIndex, group);
        }

        //17/Aug/2017 7.0.0: Alter to make calculations easier for all or specific time frames
        private void UpdateTotalFps(int shiftIndex, int groupIndex)
        {
            // Sums NormalFps of the four cameras from groupIndex in the given slot; event FPS is
            // not counted. With 15, 15, 7.5 and 0 against a limit of 30, the total 37.5 fails the
            // check.
            float currentFps = 0;
            float totalFps;

            for (int iter = groupIndex; iter < groupIndex + 4; iter++)
            {
                // View the current timeframe's values
                currentFps += _expertModeData[shiftIndex].NormalFps[iter];
            }
            
            labelTotalFpsValue.Text = string.Format("{0}", currentFps);
            // The limit is read back from the label, so it is whatever value InitializeControls
            // last displayed.
            totalFps = Converters.FloatParse(labelMaxFpsValue.Text);
            Validate(currentFps, totalFps);
        }

        //17/Aug/2017 7.0.0: Add Day/Night/Weekend validation
        private void Validate(float currentFps, float totalFps)
        {            
            //16/Aug/2017 7.0.0: Fix misuse of comparator symbol
            if (currentFps > totalFps)
            {
                //set controls
                errorProvider.SetError(labelTotalFpsValue, "The current Fps setting has exceeded the maximum value supported by this resolution");
                // While over the limit, page, slot and Apply are disabled, leaving only the grid
                // so the user must lower values in the current view; a total equal to the limit
                // passes.
                comboBoxGroup.Enabled = false;
                buttonSave.Enabled = false;

                //17/Aug/2017 7.0.0: Add day/night/weekend validation
                radioButtonDay.Enabled = false;
                radioButtonNight.Enabled = false;
                radioButtonWeekend.Enabled = false;
            }
            else
            {
                //set controls
                errorProvider.Clear();
                // All navigation and Apply return once the total is within the limit, and the
                // error icon is cleared.
                comboBoxGroup.Enabled = true;
                buttonSave.Enabled = true;

                //17/Aug/2017 7.0.0: Add day/night/weekend validation
                radioButtonDay.Enabled = true;
                radioButtonNight.Enabled = true;
                radioButtonWeekend.Enabled = true;
            }
        }

        //17/Aug/2017 7.0.0: Add Day/Night/Weekend validations
        private void SelectErrorControl(int shiftIndex)
        {
            // Checking a radio button raises CheckedChanged, which rebuilds the grid for that
            // slot; a value outside 0 to 2 changes nothing.
            switch (shiftIndex)
            {
                case 0:
                    radioButtonDay.Checked = true;
                    break;
                case 1:
                    radioButtonNight.Checked = true;
                    break;
                case 2:
                    radioButtonWeekend.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Commits every buffer to the device, reloads the buffers from the device, then shows the
        /// new page, so page changes pass all values through GetIndexFromFps and GetFpsFromIndex.
        /// </summary>
        private void ComboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Must precede InitializeData, which overwrites the buffers from the device and would
            // otherwise discard edits made on the previous page.
            SaveState();
            int group = comboBoxGroup.SelectedIndex * 4;
            InitializeData();
            PopulateControl(group);
            _previousIndex = group;
        }

        /// <summary>
        /// Rebuilds four rows for cameras group to group + 3 from the checked slot's buffer, with
        /// 1-based row headers; the lists must hold at least group + 4 entries.
        /// </summary>
        private void PopulateControl(int group)
        {
            //empty grid
            dataGridViewExpertModes.Rows.Clear();

            int row = 0;
            int recordingIndex = GetRecordingTimeFrame(); //get data from shift

            for (int iter = group; iter < group + 4; iter++)
            {
                DataGridViewRow r = new DataGridViewRow();
                r.HeaderCell.Value = string.Format("Camera {0}", iter + 1); //have to add headers
                // The row must exist before its cells are set. Cell values are strings that should
                // equal a column item, so 7.5 is written as 7.5f.ToString() under the current
                // culture.
                dataGridViewExpertModes.Rows.Add(r);

                ((DataGridViewComboBoxCell)dataGridViewExpertModes.Rows[row].Cells["ColNormalFPS"]).Value = _expertModeData[recordingIndex].NormalFps[iter].ToString();
                ((DataGridViewComboBoxCell)dataGridViewExpertModes.Rows[row].Cells["ColNormalQuality"]).Value = GetQualityStringFromIndex(_expertModeData[recordingIndex].NormalQuality[iter]);
                ((DataGridViewComboBoxCell)dataGridViewExpertModes.Rows[row].Cells["ColEventFPS"]).Value = _expertModeData[recordingIndex].EventFps[iter].ToString();
                ((DataGridViewComboBoxCell)dataGridViewExpertModes.Rows[row].Cells["ColEventQuality"]).Value = GetQualityStringFromIndex(_expertModeData[recordingIndex].EventQuality[iter]);
                ((DataGridViewComboBoxCell)dataGridViewExpertModes.Rows[row].Cells["ColEventRecording"]).Value = GetEventRecordingFromIndex(_expertModeData[recordingIndex].EventRecording[iter]);
                row++;
            }

            //prevent user from editing the combobox cells, allow drop down
            foreach (Control c in dataGridViewExpertModes.Controls)
            {
                // The exact type test restricts this to combo editing controls, whose style
                // becomes DropDownList so values can be picked but not typed.
                if (c.GetType() == typeof(DataGridViewComboBoxEditingControl))
                {
                    ((DataGridViewComboBoxEditingControl)c).DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }
            // Refreshes the total and the lock state for the page and slot just shown.
            UpdateTotalFps(recordingIndex, group);
        }
       
        /// <summary>
        /// Reads the radio buttons' Checked state, not their Tag values, and returns -1 when none
        /// is checked.
        /// </summary>
        private int GetRecordingTimeFrame()
        {
            if (radioButtonDay.Checked)
            {
                return 0;
            }
            else if (radioButtonNight.Checked)
            {
                return 1;
            }
            else if (radioButtonWeekend.Checked)
            {
                return 2;
            }
            return -1;
        }

        /// <summary>
        /// Inverse of InitializeData with the same camera * 3 + slot layout; it writes every
        /// channel and all three slots, not only the visible page, converting FPS back to enum
        /// indexes and casting the stored positions to Quality and EventAction.
        /// </summary>
        private void SaveState()
        {
            int camera = 0;
            int group = 0;
            int maxChannels = _config.MaxChannels * 3;
            for (int iter = group; iter < maxChannels; iter += 3)
            {
                for (int timeFrameIndex = 0; timeFrameIndex < 3; timeFrameIndex++)
                {
                    _config.NormalPPS[iter + timeFrameIndex] = GetIndexFromFps(_expertModeData[timeFrameIndex].NormalFps[camera]);
                    _config.NormalQuality[iter + timeFrameIndex] = (Tvr30StateDeviceEnums.Quality)_expertModeData[timeFrameIndex].NormalQuality[camera];

                    _config.EventMaxPPS[iter + timeFrameIndex] = GetIndexFromFps(_expertModeData[timeFrameIndex].EventFps[camera]);
                    _config.EventQuality[iter + timeFrameIndex] = (Tvr30StateDeviceEnums.Quality)_expertModeData[timeFrameIndex].EventQuality[camera];
                    _config.EventAction[iter + timeFrameIndex] = (Tvr30StateDeviceEnums.EventAction)_expertModeData[timeFrameIndex].EventRecording[camera];
                }
                camera++;
            }
        }

        #endregion Event Handlers

        #region Helper

        /// <summary>
        /// Compares exactly against the same cast literals GetFpsFromIndex returns, so its results
        /// map back; PAL 12.5 gives 5, NTSC 11 or 11.3 gives 4, and any unmatched value gives 0.
        /// </summary>
        private int GetIndexFromFps(float value)
        {
            if (_config.IsPAL)
            {
                if (value == (float)0)
                    return 0;
                if (value == (float)1)
                    return 1;
                if (value == (float)3.12)
                    return 2;
                if (value == (float)6.25)
                    return 3;
                if (value == (float)9.38)
                    return 4;
                if (value == (float)12.5)
                    return 5;
                if (value == (float)25)
                    return 6;
            }
            else
            {
                if (value == (float)0)
                    return 0;
                if (value == (float)1)
                    return 1;
                if (value == (float)3.75)
                    return 2;
                if (value == (float)7.5)
                    return 3;
                if (value == (float)11 || value == (float)11.3)
                    return 4;
                if (value == (float)15)
                    return 5;
                if (value == (float)30)
                    return 6;
            }
            return 0;
        }

        /// <summary>
        /// Returns the Quality member name for a stored position, falling back to Low for anything
        /// outside 0 to 4.
        /// </summary>
        private string GetQualityStringFromIndex(int index)
        {
            switch (index)
            {
                case 0:
                    return Tvr30StateDeviceEnums.Quality.Low.ToString();
                case 1:
                    return Tvr30StateDeviceEnums.Quality.Fair.ToString();
                case 2:
                    return Tvr30StateDeviceEnums.Quality.Standard.ToString();
                case 3:
                    return Tvr30StateDeviceEnums.Quality.High.ToString();
                case 4:
                    return Tvr30StateDeviceEnums.Quality.Best.ToString();
                default:
                    return Tvr30StateDeviceEnums.Quality.Low.ToString();
            }
        }

        /// <summary>
        /// Returns the EventAction member name for a stored position, falling back to None for
        /// anything outside 0 to 3.
        /// </summary>
        private string GetEventRecordingFromIndex(int index)
        {
            switch (index)
            {
                case 0:
                    return Tvr30StateDeviceEnums.EventAction.None.ToString();
                case 1:
                    return Tvr30StateDeviceEnums.EventAction.Alarm.ToString();
                case 2:
                    return Tvr30StateDeviceEnums.EventAction.Motion.ToString();
                case 3:
                    return Tvr30StateDeviceEnums.EventAction.Both.ToString();
                default:
                    return Tvr30StateDeviceEnums.EventAction.None.ToString();
            }
        }

        /// <summary>
        /// Maps a stored FPS enum index to frames per second for the video standard: index 2 gives
        /// 3.12 for PAL and 3.75 for NTSC, and an index outside 0 to 6 gives 0.
        /// </summary>
        private float GetFpsFromIndex(int index)
        {
            //27/Jun/2017 7.0.0: Populate possible FPS values based on PAL or NTSC for remote and firmware configuration
            if (_config.IsPAL)
            {
                switch (index)
                {
                    case 0:
                        return (float)0;
                    case 1:
                        return (float)1;
                    case 2:
                        return (float)3.12;
                    case 3:
                        return (float)6.25;
                    case 4:
                        return (float)9.38;
                    case 5:
                        return (float)12.5;
                    case 6:
                        return (float)25;
                    default:
                        return (float)0;
                }
            }
            else
            {
                switch (index)
                {
                    case 0:
                        return (float)0;
                    case 1:
                        return (float)1;
                    case 2:
                        return (float)3.75;
                    case 3:
                        return (float)7.5;
                    case 4:
                        return (float)11;
                    case 5:
                        return (float)15;
                    case 6:
                        return (float)30;
                    default:
                        return (float)0;
                }
            }
        }
        #endregion Helper

        /// <summary>
        /// Commits all buffers into _config, the object the Configuration property returns, then
        /// closes without setting a DialogResult.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveState();
            Close();
        }

        /// <summary>
        /// The buffers keep edits per slot, so rebuilding the grid from them loses nothing;
        /// clicking a new button also raises CheckedChanged, so the grid may be rebuilt more than
        /// once.
        /// </summary>
        private void RadioButton_Click(object sender, EventArgs e)
        {
            int group = comboBoxGroup.SelectedIndex * 4;
            PopulateControl(group);
        }

        /// <summary>
        /// Only the _config field is replaced by a newly deserialized object; the instance first
        /// assigned to Configuration keeps anything SaveState wrote into it during page changes.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_initialXml))
            {
                _config = (Tvr30StateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(Tvr30StateDevice), _initialXml);
            }
            Close();
        }

        /// <summary>
        /// CheckedChanged fires for the button being checked and the one being cleared, and each
        /// rebuild reads whichever button is checked at that moment.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            int group = comboBoxGroup.SelectedIndex * 4;
            PopulateControl(group);
        }
    }
}
