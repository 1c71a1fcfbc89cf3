/*
 * Edits the recording settings of a VisioWave device in a grid, with one row per continuous or
 * event recording already present in the configuration, plus groups for auto-delete, pre/post
 * alarm durations and a storage summary. Initalize stores the configuration and camera data, and
 * InitializeControls builds the rows: PopulateRecordingSummary counts the recordings and creates
 * that many blank rows, each with a CameraRecordingRowInfo under the same index, and
 * PopulateStreamDetails fills each input's continuous recordings first, then its event recordings.
 * Cell edits pass through CurrentCellDirtyStateChanged, which commits the edit and sends it by
 * column to an Update method that rebuilds choice lists, storage size, days and the allocation
 * total. SaveState writes the grid back into the shared configuration object, and Save also copies
 * camera titles to the device. In bulk or blank mode the grid is hidden, and Save only copies four
 * control values into BulkSettings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// Class that implements the TVN40 stream detail user control
    /// </summary>
    public partial class Tvn40DeviceRecording : UserControl
    {
        /// <summary>
        /// Mutable per-row state for the grid, kept in _recordingRowInfo under the row's index.
        /// Because it is a class, the value taken from the dictionary is the stored object itself,
        /// so the write-backs elsewhere store that same object again.
        /// </summary>
        public class CameraRecordingRowInfo
        {
            /// <summary>
            /// Compared with Camera.Address to find the row's camera data, including the
            /// Discovery105 lookup made when an event recording is saved.
            /// </summary>
            public string CameraAddress;
            /// <summary>
            /// Set only by the constructor; UpdateCameraTitle uses it to reach the grid row of
            /// every sibling row it renames.
            /// </summary>
            public int RowIndex;
            public string CameraManufactuer;
            public string CameraType;
            public string CameraModel;
            /// <summary>
            /// Holds the video input's General.Name. SaveState pairs rows with inputs by this
            /// value, and Save and SaveStateEventRecording turn it into a camera number.
            /// </summary>
            public string SourceName;
            public string CameraTitle;
            /// <summary>
            /// Meaningful only when IsLowBandwidth is false; low-bandwidth rows keep their choice
            /// in LowBandwithMode instead, but SaveState still reads this field for them.
            /// </summary>
            public Tvn40Enums.RecordingType RecordingType;
            public Tvn40Enums.LowBandwithMode LowBandwithMode;
            public string CodecType;
            public Tvn40Enums.StreamType StreamType;
            public string Resolution;
            public float Fps;
            public string Bitrate;
            public string StorageCapacity;
            /// <summary>
            /// Storage allocation in percent, read from the video input on load and from the
            /// camAllocation cell on edit and save; the save routines skip rows where it is zero.
            /// </summary>
            public double Percentage;
            /// <summary>
            /// Whole days as text. It is filled by rounding the loaded TimeLength or by
            /// UpdateStorageAllocation, and parsed with int.Parse when a recording is saved.
            /// </summary>
            public string Days;
            /// <summary>
            /// Controls whether the Schedule column shows a button. Low-bandwidth continuous rows,
            /// and rows switched to anything but continuous, clear it.
            /// </summary>
            public bool AllowSchedule;
            /// <summary>
            /// Recording length in minutes, exactly as read from the configuration.
            /// </summary>
            public string TimeLength;
            public Tvn40Driver.CameraData CameraData;
            /// <summary>
            /// Day of week number to schedule text, with Sunday as 0 through Saturday as 6. Days
            /// missing from the dictionary are saved as Tvn40Enums.DefaultScheduleValue.
            /// </summary>
            public Dictionary<int, string> Schedules;
            /// <summary>
            /// True for rows loaded from a stream other than Primary, Alternate or
            /// PrimaryDecimated_1. It decides which enum the Recording combo lists and parses.
            /// </summary>
            public bool IsLowBandwidth;

            /// <summary>
            /// Starts every text field empty rather than null, so string comparisons and
            /// IsNullOrEmpty checks work before a row is filled. Defaults are primary stream, no
            /// recording, low-bandwidth mode off and scheduling allowed.
            /// </summary>
            public CameraRecordingRowInfo(int index)
            {
                CameraManufactuer = string.Empty;
                Schedules = new Dictionary<int, string>();
                CameraData = new Tvn40Driver.CameraData();
                RowIndex = index;
                 CameraType = string.Empty;
                CameraModel = string.Empty;
                SourceName = string.Empty;
                CodecType = string.Empty;
                CameraTitle = string.Empty;
                StreamType = Tvn40Enums.StreamType.Primary;
                Resolution = string.Empty;
                Fps = 0;
                Bitrate = string.Empty;
                Percentage = 0;
                StorageCapacity = string.Empty;
                Days = string.Empty;
                TimeLength = string.Empty;
                AllowSchedule = true;
                LowBandwithMode = Tvn40Enums.LowBandwithMode.Off;
                RecordingType = Tvn40Enums.RecordingType.None;
                IsLowBandwidth = false;
            }
        }

        /// <summary>
        /// Seconds in each day
        /// </summary>
        private const int SecondsPerDay = 86400;
        /// <summary>
        /// One entry per video input, added in input order by LoadCameraCapabilities. Entries may
        /// be null when a model is found in none of the capability lists, so every lookup skips
        /// nulls.
        /// </summary>
        private List<CameraModelInfo> _cameraInfoList;
        private int _totalRecordedStreams;
        /// <summary>
        /// Summed from stream bandwidths in PopulateRecordingSummary.
        /// </summary>
        private int _totalBanwidthUsage;
        /// <summary>
        /// Total allocation in percent over all rows. Several methods adjust it step by step, but
        /// UpdatePercentage recomputes it from the camAllocation cells, and IsValid reads it.
        /// </summary>
        private double _totalPercentage;
        private bool _enableAutoDelete;
        private int _retentionPeriod;
        /// <summary>
        /// Bulk and blank modes hide the grid and make Save fill only _bulkConfigSettings; blank
        /// mode also clears the auto-delete controls on load.
        /// </summary>
        private bool _isBulk;
        private bool _isBlank;
        /// <summary>
        /// Stays false until Initalize has loaded everything, so InputControls_OnChange ignores the
        /// change events raised while values are set programmatically.
        /// </summary>
        private bool _init;
        /// <summary>
        /// Becomes true on the first user change after Initalize and is exposed through
        /// IsFormDirty.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Device storage capacity fetched once per Initalize. Storage and days columns scale it by
        /// each row's percentage.
        /// </summary>
        private double _maxStorageCapacity;
        /// <summary>
        /// Camera data per camera, supplied by the caller. It is searched by camera address when
        /// rows are built and when Discovery105 event recordings are saved.
        /// </summary>
        private Dictionary<Camera, Tvn40Driver.CameraData> _cameraData;
        private VisioWaveConfiguration _vosConfig;
        /// <summary>
        /// Row index to row state. It must hold exactly one entry for every grid row, because
        /// handlers index it directly with grid row indexes.
        /// </summary>
        private Dictionary<int, CameraRecordingRowInfo> _recordingRowInfo;
        /// <summary>
        /// Replaced with a new instance on each Initalize and filled only by Save in bulk or blank
        /// mode.
        /// </summary>
        private Tvn40Driver.BulkSettings _bulkConfigSettings;
        /// <summary>
        /// Defaults match the designer's initial pre and post alarm values, 1 and 2. LoadState and
        /// SaveStateEventRecording overwrite them.
        /// </summary>
        private int _preAlarm = 1;
        private int _postAlarm = 2;

        /// <summary>
        /// Column positions used by CurrentCellDirtyStateChanged. They follow the order in which
        /// the designer adds columns to the grid, from camTitle at 0 to camSchedule at 9, so adding
        /// or moving a column in that list means updating this enum.
        /// </summary>
        private enum ColumnIndex
        {
            Title,
            Recording,
            Stream,
            Resolution,
            Fps,
            Bitrate,
            Allocation,
            Storage,
            Days,
            Schedule
        }

        /// <summary>
        /// Event delegate of the ConfigurationChanged event handler
        /// </summary>
        /// <param name="vosConfig">VisioWave Device Configuration</param>
        public delegate void ConfigurationChangedHandler(VisioWaveConfiguration vosConfig);

        /// <summary>
        /// ConfigurationChanged event
        /// </summary>
        public event ConfigurationChangedHandler ConfigurationChanged;

        /// <summary>
        /// Getter of whether form is dirty
        /// </summary>
        public bool IsFormDirty
        {
            get { return _isDirty; }
        }

        /// <summary>
        /// Gets the configuration settings for a bulk edit
        /// </summary>
        public Tvn40Driver.BulkSettings BulkConfigSettings
        {
            // Holds meaningful values only after Save has run in bulk or blank mode; otherwise its
            // fields keep their defaults.
            get { return _bulkConfigSettings; }
        }

        /// <summary>
        /// Gets whether data is valid
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Valid means no storage is allocated at all or exactly 100 percent is allocated.
                // For example, rows at 60 and 40 pass, while 60 and 30 give 90 and fail.
                return _totalPercentage == 0 || _totalPercentage == 100;
            }
        }

        /// <summary>
        /// Initializes the data structures for the form
        /// </summary>
        public Tvn40DeviceRecording()
        {
            // The collections are created before InitializeComponent, and LocalizeControls runs
            // after it because it writes into the designer-created controls and columns.
            _cameraInfoList = new List<CameraModelInfo>();
            _recordingRowInfo = new Dictionary<int, CameraRecordingRowInfo>();
            _totalPercentage = 0.0;
            InitializeComponent();
            LocalizeControls();
        }

        /// <summary>
        /// Localize all text
        /// </summary>
        private void LocalizeControls()
        {
            // Replaces the designer's fixed captions with localized text. Columns are looked up by
            // their designer names, so renaming a column there breaks these lookups.
            groupBoxCameraStreamDetail.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_groupBoxCameraStreamDetail);
            groupBoxAutoDelete.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_groupBoxAutoDelete);
            labelEnabled.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelEnabled);
            labelRetentionPeriod.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelRetentionPeriod);
            labelDays.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelDays);
            groupBoxEventRecording.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_groupBoxEventRecording);
            labelPreAlarmDuration.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelPreAlarmDuration);
            labelPostAlarmDuration.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelPostAlarmDuration);
            labelMinutes.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelMinutes);
            // Both minute labels share one text id, since they carry the same unit for the pre and
            // post alarm boxes.
            labelMinutes1.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelMinutes);
            groupBoxStorageSummary.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_groupBoxStorageSummary);
            labelStorageAllocation.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelStorageAllocation);
            labelTotalRecordingStreams.Text = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_labelTotalRecordingStreams);
            dataGridViewStreamDetail.Columns["camTitle"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_title);
            dataGridViewStreamDetail.Columns["camRecording"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_recording);
            dataGridViewStreamDetail.Columns["camStream"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_stream);
            dataGridViewStreamDetail.Columns["camResolution"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_resolution);
            dataGridViewStreamDetail.Columns["camFps"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_fps);
            dataGridViewStreamDetail.Columns["camBitrate"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_bitrate);
            dataGridViewStreamDetail.Columns["camAllocation"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_storageAllocation);
            dataGridViewStreamDetail.Columns["camStorage"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_storage);
            dataGridViewStreamDetail.Columns["camDays"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_days);
            dataGridViewStreamDetail.Columns["camSchedule"].HeaderText = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_schedule);

        }

        /// <summary>
        /// Initializes the current form
        /// </summary>
        /// <param name="vosConfig"></param>
        /// <param name="cameraData"></param>
        public void Initalize(VisioWaveConfiguration vosConfig, Dictionary<Camera, Tvn40Driver.CameraData> cameraData, bool isBulk, bool isBlank)
        {
            // Fields are assigned before InitializeControls and LoadState because both read
            // _vosConfig and _cameraData rather than their parameters. Clearing _recordingRowInfo
            // drops rows from an earlier call.
            _cameraData = cameraData;
            _recordingRowInfo.Clear();
            _isBulk = isBulk;
            _isBlank = isBlank;
            _bulkConfigSettings = new Tvn40Driver.BulkSettings();
            _vosConfig = vosConfig;

            // Disable event recording group box until an event recording is loaded.
            groupBoxEventRecording.Enabled = false;

            // In bulk or blank mode only the auto-delete and alarm controls are editable. The grid
            // is disabled and hidden, along with the summary that depends on it.
            if (isBulk || isBlank)
            {
                dataGridViewStreamDetail.Enabled = false;
                groupBoxStorageSummary.Enabled = false;
                dataGridViewStreamDetail.Visible = false;
            }

            // Rows must exist before LoadState so that it works on a grid that is already
            // complete. UpdatePercentage then replaces the running total with the exact sum of the
            // allocation cells, since loading adds only the whole-number part of each percentage.
            InitializeControls();
            LoadState(vosConfig);
            UpdatePercentage();

            // Change handlers are attached only after loading, and _init is set last, so values
            // written during setup never mark the form dirty.
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, InputControls_OnChange);
            _init = true;
        }

        /// <summary>
        /// Saves the current given device configuration.
        /// </summary>
        /// <param name="device">World Device</param>
        /// <param name="vosConfig">VisioWave Device Configuration</param>
        public void Save(Device device, ref VisioWaveConfiguration vosConfig)
        {
            // Bulk and blank edits yield only four settings, converted from the auto-delete and
            // alarm controls. The device and vosConfig are left untouched.
            if (_isBlank || _isBulk)
            {
                _bulkConfigSettings.EnableAutoDelete = ConfigUtilities.GetValue(checkBoxAutoDeleteEnabled);
                _bulkConfigSettings.RetentionPeriod = ConfigUtilities.GetValue(numericUpDownRetentionTime);
                _bulkConfigSettings.PreEvent = ConfigUtilities.GetValue(numericUpDownPreAlarm).ToString();
                _bulkConfigSettings.PostEvent = ConfigUtilities.GetValue(numericUpDownPostAlarm).ToString();
            }
            else
            {
                // SaveState must run first: it writes the grid into _vosConfig, which is then
                // handed back to the caller through the ref parameter.
                SaveState();
                vosConfig = _vosConfig;

                // Camera titles edited in the grid are copied to the device's cameras. Only
                // primary-stream rows are used, so each camera gets one title even when several of
                // its streams record.
                foreach (var cameraRecordingRowInfo in _recordingRowInfo.Values)
                {
                    // The camera number comes from the row's source name and is matched against
                    // Camera.Number; cameras with no matching row keep their title.
                    int cameraId = Tvn40DriverUtilities.GetCameraNumberFromSourceName(cameraRecordingRowInfo.SourceName);

                    if (cameraRecordingRowInfo.StreamType == Tvn40Enums.StreamType.Primary)
                    {
                        foreach (Camera camera in device.Cameras)
                        {
                            if (camera.Number == cameraId)
                            {
                                // An empty title in the row leaves the device camera's existing
                                // title in place.
                                if (!string.IsNullOrEmpty(cameraRecordingRowInfo.CameraTitle))
                                {
                                    camera.Title = cameraRecordingRowInfo.CameraTitle;
                                }

                                break;
                            }
                        }
                    }
                }

                // Runs after the titles are updated, with the configuration that SaveState has
                // just rewritten.
                Tvn40DriverUtilities.SaveCameraMetadataToDevice(device, vosConfig, _cameraData);
            }
        }

        /// <summary>
        /// Saves the current form settings
        /// </summary>
        private void SaveState()
        {
            // Copies the auto-delete controls into the device's general settings; the retention
            // period is stored as text, for example 30 becomes "30".
            _enableAutoDelete = checkBoxAutoDeleteEnabled.Checked;
            _retentionPeriod = (int)numericUpDownRetentionTime.Value;

            _vosConfig.Device.General.AutoDelete.Enabled = _enableAutoDelete;
            _vosConfig.Device.General.AutoDelete.RetentionTime = _retentionPeriod.ToString();

            // For each video input, every grid row is scanned and only rows whose SourceName
            // equals the input name are used. The input's recording lists are then rebuilt from
            // those rows alone.
            if (_vosConfig.VideoInputList != null)
            {
                foreach (var videoInput in _vosConfig.VideoInputList)
                {
                    var continousRecordings = new List<VisioWaveConfigurationVideoInputRecordingContinuousRecording>();
                    var eventRecordings = new List<VisioWaveConfigurationVideoInputRecordingEventRecording>();

                    foreach (DataGridViewRow row in dataGridViewStreamDetail.Rows)
                    {
                        // Relies on _recordingRowInfo having an entry for every grid row index.
                        var rowInfo = _recordingRowInfo[row.Index];
                        if (!rowInfo.SourceName.Equals(videoInput.General.Name))
                        {
                            continue;
                        }

                        // The Stream cell holds the enum's display name, so it is mapped back to
                        // StreamType through the name attribute.
                        var streamType =
                             (Tvn40Enums.StreamType)ConfigUtilities.GetEnumValueFromEnumAttribute(
                                 typeof(Tvn40Enums.StreamType), row.Cells["camStream"].Value.ToString());

                        // Resolution text such as "640x480" splits on 'x' into "640" and "480",
                        // which go to Width and Height below.
                        string[] resolution = row.Cells["camResolution"].Value.ToString().Split(new[]{'x'}, StringSplitOptions.RemoveEmptyEntries);

                        rowInfo.StreamType = streamType;
                        rowInfo.Resolution = row.Cells["camResolution"].Value.ToString();

                        // Low-bandwidth rows show LowBandwithMode names in the Recording column,
                        // so the cell text is parsed with the enum that matches the row.
                        if (rowInfo.IsLowBandwidth)
                        {
                            rowInfo.LowBandwithMode = (Tvn40Enums.LowBandwithMode)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(Tvn40Enums.LowBandwithMode), row.Cells["camRecording"].Value.ToString());
                        }
                        else
                        {
                            rowInfo.RecordingType = (Tvn40Enums.RecordingType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(Tvn40Enums.RecordingType), row.Cells["camRecording"].Value.ToString());
                        }

                        // Rows that no longer record take their percentage out of the running
                        // total; UpdatePercentage at the end recomputes the total from the cells
                        // anyway.
                        if (rowInfo.RecordingType == Tvn40Enums.RecordingType.None || (rowInfo.IsLowBandwidth && rowInfo.LowBandwithMode == Tvn40Enums.LowBandwithMode.Off))
                        {
                            if (_totalPercentage > 0.0)
                            {
                                _totalPercentage -= rowInfo.Percentage;
                            }
                        }

                        // Discovery105 models keep their alternate stream as entry "1" of the
                        // primary stream's decimated list rather than as a separate
                        // AlternateStream.
                        bool isDiscovery105 = Tvn40DriverUtilities.IsDiscovery105(rowInfo.CameraModel);

                        switch (streamType)
                        {
                            case Tvn40Enums.StreamType.Primary:
                                // The chained assignments update the configuration and the row
                                // state at once, parsing the frame rate from the FPS cell text.
                                videoInput.PrimaryStream.Resolution.Width = resolution[0];
                                videoInput.PrimaryStream.Resolution.Height = resolution[1];
                                videoInput.PrimaryStream.FrameRate = rowInfo.Fps = Converters.FloatParse(row.Cells["camFps"].Value.ToString());
                                videoInput.PrimaryStream.Bandwidth = rowInfo.Bitrate = row.Cells["camBitrate"].Value.ToString();
                                break;
                            // Only high-bandwidth stream types are written back here; low stream
                            // rows change no stream settings.
                            case Tvn40Enums.StreamType.Alternate:
                                if (isDiscovery105)
                                {
                                    var decimatedStreams = new List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();

                                    if (videoInput.PrimaryStream != null)
                                    {
                                        decimatedStreams.AddRange(videoInput.PrimaryStream.DecimatedStreamList);
                                    }

                                    // Finds the decimated entry whose Index is "1"; if none exists
                                    // the list is written back unchanged.
                                    var decimatedStream = decimatedStreams.Find(s => s.Index.Equals("1"));

                                    if (decimatedStream != null)
                                    {
                                        decimatedStream.Resolution.Width = resolution[0];
                                        decimatedStream.Resolution.Height = resolution[1];
                                        decimatedStream.FrameRate = rowInfo.Fps = Converters.FloatParse(row.Cells["camFps"].Value.ToString());
                                    }

                                    // The list is a copy of the array, so it is assigned back to
                                    // the primary stream to keep the configuration consistent.
                                    videoInput.PrimaryStream.DecimatedStreamList = decimatedStreams.ToArray();
                                }
                                else
                                {
                                    videoInput.AlternateStream.Resolution.Width = resolution[0];
                                    videoInput.AlternateStream.Resolution.Height = resolution[1];
                                    videoInput.AlternateStream.FrameRate = rowInfo.Fps = Converters.FloatParse(row.Cells["camFps"].Value.ToString());
                                    videoInput.AlternateStream.Bandwidth = rowInfo.Bitrate = row.Cells["camBitrate"].Value.ToString();
                                }
                                break;
                        }

                        _recordingRowInfo[row.Index] = rowInfo;

                        // Each row adds at most one recording, to the list matching its current
                        // type. Rows set to None, or skipped by the helpers' guards, add nothing.
                        if (rowInfo.RecordingType == Tvn40Enums.RecordingType.Event)
                        {
                            SaveStateEventRecording(eventRecordings, row);
                        }
                        else if (rowInfo.RecordingType == Tvn40Enums.RecordingType.Continous)
                        {
                            SaveStateContinousRecording(continousRecordings, row);
                        }
                    }

                    // A missing Recording object is created so that the lists can be attached even
                    // for inputs that had no recordings before.
                    if (videoInput.Recording == null)
                    {
                        videoInput.Recording = new VisioWaveConfigurationVideoInputRecording();
                    }

                    videoInput.Recording.ContinuousRecording = continousRecordings.ToArray();
                    videoInput.Recording.EventRecording = eventRecordings.ToArray();

                    // Empty arrays are turned into null, and Recording itself becomes null when
                    // both lists are empty, so an input without recordings ends up with no
                    // recording node at all.
                    if (videoInput.Recording.ContinuousRecording.Length == 0)
                    {
                        videoInput.Recording.ContinuousRecording = null;
                    }

                    if (videoInput.Recording.EventRecording.Length == 0)
                    {
                        videoInput.Recording.EventRecording = null;
                    }

                    if (videoInput.Recording.ContinuousRecording == null &&
                        videoInput.Recording.EventRecording == null)
                    {
                        videoInput.Recording = null;
                    }
                }
            }

            // Recomputes the total and the allocation error marker after the row changes above.
            UpdatePercentage();
        }

        /// <summary>
        /// Saves the event recording state of a given row
        /// </summary>
        /// <param name="eventRecordings"> Event Recordings</param>
        /// <param name="row">Data Grid View Row</param>
        private void SaveStateEventRecording(List<VisioWaveConfigurationVideoInputRecordingEventRecording> eventRecordings, DataGridViewRow row)
        {
            // Builds one event recording from a grid row and appends it to the list. It returns
            // without adding anything for rows that are not recording, have zero allocation, or
            // are low-bandwidth in a mode other than LiveAndRecord.
            var eventRecording = new VisioWaveConfigurationVideoInputRecordingEventRecording();
            var rowInfo = _recordingRowInfo[row.Index];

            if (rowInfo.RecordingType == Tvn40Enums.RecordingType.None)
            {
                return;
            }

            // This check uses the percentage stored in the row state, not the cell, so a row needs
            // a non-zero stored allocation to be saved.
            if (rowInfo.Percentage == 0)
            {
                return;
            }

            if (rowInfo.IsLowBandwidth && rowInfo.LowBandwithMode != Tvn40Enums.LowBandwithMode.LiveAndRecord)
            {
                return;
            }

            // Days are stored as minutes; for example Days "30" gives a 30-day span and
            // TotalMinutes 43200, written as "43200".
            var timeSpan = new TimeSpan(int.Parse(rowInfo.Days), 0, 0, 0);

            eventRecording.TimeLength = timeSpan.TotalMinutes.ToString();
            // The allocation is read from the cell and kept in both the recording and the row
            // state.
            eventRecording.Percentage = rowInfo.Percentage = Converters.DoubleParse(row.Cells["camAllocation"].Value.ToString());

            string sourceName = rowInfo.SourceName;
            int cameraId = Tvn40DriverUtilities.GetCameraNumberFromSourceName(sourceName);

            // Pre and post alarm durations are single values for the whole control, so every event
            // recording gets the same numbers from the two numeric boxes.
            _postAlarm = (int)numericUpDownPostAlarm.Value;
            _preAlarm = (int)numericUpDownPreAlarm.Value;
            eventRecording.PreAlarmDuration = _preAlarm.ToString();
            eventRecording.PostAlarmDuration = _postAlarm.ToString();

            var isDiscovery105 = Tvn40DriverUtilities.IsDiscovery105(rowInfo.CameraModel);

            // Recomputed from the Stream cell so the mapping below follows the grid even if the
            // row state is stale.
            rowInfo.StreamType = (Tvn40Enums.StreamType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(Tvn40Enums.StreamType), row.Cells["camStream"].Value.ToString());

            switch (rowInfo.StreamType)
            {
                case Tvn40Enums.StreamType.Primary:
                    eventRecording.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary;
                    // High-bandwidth streams are triggered by an alarm named from the device name
                    // and the source name.
                    eventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_vosConfig.Device.General.Name, sourceName);
                    break;
                case Tvn40Enums.StreamType.Primary_Low:
                    eventRecording.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0;
                    // Low streams use a fixed event name instead of a generated alarm name.
                    eventRecording.RecordOnEvent = "EVENT_RAV";
                    break;
                case Tvn40Enums.StreamType.Alternate:
                    // A Discovery105 alternate stream is the primary stream's decimated entry 1,
                    // and its alarm name comes from that camera's own Discovery105 configuration,
                    // found by matching the row's camera address.
                    if (isDiscovery105)
                    {
                        eventRecording.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;

                        foreach (var data in _cameraData.Values)
                        {
                            if (data.Camera.Address == rowInfo.CameraAddress)
                            {
                                eventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(
                                    data.ConfigurationData.Discovery105Configuration[data.Camera.Address].Device.General.Name,
                                    data.SourceName);

                                break;
                            }
                        }
                    }
                    else
                    {
                        eventRecording.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate;
                        eventRecording.RecordOnEvent = Tvn40DriverUtilities.GenerateAlarmName(_vosConfig.Device.General.Name, sourceName);
                    }

                    break;
                case Tvn40Enums.StreamType.Alternate_Low:
                    if (isDiscovery105)
                    {
                        eventRecording.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2;
                        eventRecording.RecordOnEvent = "EVENT_RAV";
                    }
                    else
                    {
                        eventRecording.Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0;
                        eventRecording.RecordOnEvent = "EVENT_RAV";
                    }

                    break;
            }

            // The recording is appended whatever stream type was matched; an unlisted stream type
            // leaves Stream and RecordOnEvent at their defaults.
            eventRecordings.Add(eventRecording);
        }

        /// <summary>
        /// Saves the continous recording state of a given row
        /// </summary>
        /// <param name="continousRecordings">Continous Recordings</param>
        /// <param name="row">Data Grid View Row</param>
        private void SaveStateContinousRecording(List<VisioWaveConfigurationVideoInputRecordingContinuousRecording> continousRecordings, DataGridViewRow row)
        {
            // Builds one continuous recording from a grid row, with the same skip rules as
            // SaveStateEventRecording, and adds a weekly schedule taken from the row state.
            var continousRecording = new VisioWaveConfigurationVideoInputRecordingContinuousRecording();
            var rowInfo = _recordingRowInfo[row.Index];

            if (rowInfo.RecordingType == Tvn40Enums.RecordingType.None)
            {
                return;
            }

            if (rowInfo.Percentage == 0)
            {
                return;
            }

            if (rowInfo.IsLowBandwidth && rowInfo.LowBandwithMode != Tvn40Enums.LowBandwithMode.LiveAndRecord)
            {
                return;
            }

            // Same day-to-minute conversion as for event recordings: "7" days becomes "10080".
            var timeSpan = new TimeSpan(int.Parse(rowInfo.Days), 0, 0, 0);

            continousRecording.TimeLength = timeSpan.TotalMinutes.ToString();
            continousRecording.Percentage =
                rowInfo.Percentage = Converters.DoubleParse(row.Cells["camAllocation"].Value.ToString());

            var isDiscovery105 = Tvn40DriverUtilities.IsDiscovery105(rowInfo.CameraModel);

            // Each weekday reads its key in Schedules, Sunday as 0 to Saturday as 6, the same keys
            // PopulateContinousRecording writes on load. Days not set fall back to the default
            // schedule value.
            continousRecording.Schedule = new VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule();
            continousRecording.Schedule.Friday = rowInfo.Schedules.ContainsKey(5) ? rowInfo.Schedules[5] : Tvn40Enums.DefaultScheduleValue;
            continousRecording.Schedule.Monday = rowInfo.Schedules.ContainsKey(1) ? rowInfo.Schedules[1] : Tvn40Enums.DefaultScheduleValue;
            continousRecording.Schedule.Saturday = rowInfo.Schedules.ContainsKey(6) ? rowInfo.Schedules[6] : Tvn40Enums.DefaultScheduleValue;
            continousRecording.Schedule.Sunday = rowInfo.Schedules.ContainsKey(0) ? rowInfo.Schedules[0] : Tvn40Enums.DefaultScheduleValue;
            continousRecording.Schedule.Thursday = rowInfo.Schedules.ContainsKey(4) ? rowInfo.Schedules[4] : Tvn40Enums.DefaultScheduleValue;
            continousRecording.Schedule.Tuesday = rowInfo.Schedules.ContainsKey(2) ? rowInfo.Schedules[2] : Tvn40Enums.DefaultScheduleValue;
            continousRecording.Schedule.Wednesday = rowInfo.Schedules.ContainsKey(3) ? rowInfo.Schedules[3] : Tvn40Enums.DefaultScheduleValue;

            // Stream mapping matches the event case, except that continuous recordings carry no
            // alarm name.
            rowInfo.StreamType = (Tvn40Enums.StreamType)ConfigUtilities.GetEnumValueFromEnumAttribute(typeof(Tvn40Enums.StreamType), row.Cells["camStream"].Value.ToString());

            switch (rowInfo.StreamType)
            {
                case Tvn40Enums.StreamType.Primary:
                    continousRecording.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary;
                    break;
                case Tvn40Enums.StreamType.Primary_Low:
                    continousRecording.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0;
                    break;
                // For Discovery105 models the alternate and alternate-low streams map to primary
                // decimated entries 1 and 2 rather than to the alternate stream.
                case Tvn40Enums.StreamType.Alternate:
                    if (isDiscovery105)
                    {
                        continousRecording.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;
                    }
                    else
                    {
                        continousRecording.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate;
                    }

                    break;
                case Tvn40Enums.StreamType.Alternate_Low:
                    if (isDiscovery105)
                    {
                        continousRecording.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2;
                    }
                    else
                    {
                        continousRecording.Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0;
                    }

                    break;
            }

            continousRecordings.Add(continousRecording);
        }


        /// <summary>
        /// Loads the state of the VisioWaVe form
        /// </summary>
        /// <param name="vosConfig">VisioWave Device Configuration settings</param>
        private void LoadState(VisioWaveConfiguration vosConfig)
        {
            // Blank mode shows no values, so the auto-delete controls are cleared through
            // ConfigUtilities with null and nothing else is loaded.
            if (_isBlank)
            {
                ConfigUtilities.SetValue(checkBoxAutoDeleteEnabled, null);
                ConfigUtilities.SetValue(numericUpDownRetentionTime, null);

                return;
            }

            // The null check is on the parameter, but the reads below use _vosConfig, which
            // Initalize sets to the same object beforehand.
            if (vosConfig == null)
            {
                return;
            }

            // RetentionTime is text and must parse as an integer, for example "30".
            _enableAutoDelete = _vosConfig.Device.General.AutoDelete.Enabled;
            _retentionPeriod = int.Parse(_vosConfig.Device.General.AutoDelete.RetentionTime);

            ConfigUtilities.SetValue(checkBoxAutoDeleteEnabled, _enableAutoDelete);
            ConfigUtilities.SetValue(numericUpDownRetentionTime, _retentionPeriod);

            if (_vosConfig.VideoInputList != null)
            {
                foreach (var videoInput in _vosConfig.VideoInputList)
                {
                    // The pre and post alarm boxes are shared, so they are filled from the first
                    // event recording of the first input that has any; the remaining event
                    // recordings are not read.
                    if (videoInput.Recording != null && videoInput.Recording.EventRecording != null)
                    {
                        VisioWaveConfigurationVideoInputRecordingEventRecording eventRecording = videoInput.Recording.EventRecording[0];

                        _preAlarm = int.Parse(eventRecording.PreAlarmDuration);
                        _postAlarm = int.Parse(eventRecording.PostAlarmDuration);

                        ConfigUtilities.SetValue(numericUpDownPreAlarm, _preAlarm);
                        ConfigUtilities.SetValue(numericUpDownPostAlarm, _postAlarm);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the list of camera capabilities for a given camera
        /// </summary>
        /// <param name="manufactuer">Camera Manufactuer</param>
        /// <param name="type">Camera Types</param>
        /// <param name="model">Camera Model</param>
        private void LoadCameraCapabilities(string manufactuer, string type, string model)
        {
            // Looks the model up in four embedded capability lists in a fixed order and keeps the
            // first match.
            CameraModelInfo cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(manufactuer, model, FenvoBex.Hal.Properties.Resources.Tvn40CamerasAxis);
                                                                                                                                        
            if (cameraModelInfo == null)
            {
                cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(manufactuer, model, FenvoBex.Hal.Properties.Resources.Tvn40CamerasGe);                                                                                                                                        
            }

            if (cameraModelInfo == null)
            {
                cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(manufactuer, model, FenvoBex.Hal.Properties.Resources.Tvn40CamerasPanasonic);                                                                                                                                        
            }

            if (cameraModelInfo == null)
            {
                cameraModelInfo = CameraIpUtilities.GetCameraModelInfo(manufactuer, model, FenvoBex.Hal.Properties.Resources.Tvn40CamerasPsia);                                                                                                                                        
            }

            // Added even when null, so the list keeps one entry per video input in the
            // configuration's order.
            _cameraInfoList.Add(cameraModelInfo);
        }

        /// <summary>
        /// Initialize the form controls
        /// </summary>
        private void InitializeControls()
        {
            // Without a configuration or any video inputs the grid stays empty and the summary
            // labels keep their designer values.
            if (_vosConfig == null || _vosConfig.VideoInputList == null)
            {
                return;
            }

            // Capacity is queried from the device's network address and tunnel port; TunnelPort
            // must parse as an integer.
            _maxStorageCapacity = Tvn40DriverUtilities.GetMaxStorageCapacity(_vosConfig.Device.Network.IpAddressOrHostname,
                int.Parse(_vosConfig.Device.Network.TunnelPort), _vosConfig);

            // Capabilities must be loaded before PopulateStreamDetails, because the resolution,
            // FPS and bitrate lists are built from _cameraInfoList.
            foreach (var videoInput in _vosConfig.VideoInputList)
            {
                string manufactuer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                string type = string.Empty;
                string model = string.Empty;

                Tvn40DriverUtilities.GetCameraDisplayInfo(videoInput.General.IpCamera.Type, videoInput.General.IpCamera.Model, videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI, out model, out type);
                LoadCameraCapabilities(manufactuer, type, model);
            }

            // Rows are created first and then filled; both walk the inputs in the same order, so
            // each recording lands in the row created for it.
            PopulateRecordingSummary();
            PopulateStreamDetails();

            // Shows the running total from loading; Initalize replaces it with the exact figure
            // through UpdatePercentage. The stream count is the number of rows.
            labelStorageAllocationValue.Text = string.Format("{0}%", _totalPercentage);
            labelTotalRecordingStreamsValue.Text = dataGridViewStreamDetail.Rows.Count.ToString();
        }

        /// <summary>
        /// Fills the recording summary panel
        /// </summary>
        private void PopulateRecordingSummary()
        {
            // Counts every recording entry across all inputs, whatever its type or stream, to size
            // the grid.
            if (_vosConfig.VideoInputList == null || _vosConfig.VideoInputList.Length == 0)
            {
                return;
            }

            // Reset on each call, so calling this again recounts instead of adding to the old
            // count.
            _totalRecordedStreams = 0;

            foreach (var videoInput in _vosConfig.VideoInputList)
            {
                if (videoInput.Recording != null)
                {
                    if (videoInput.Recording.ContinuousRecording != null)
                    {
                        _totalRecordedStreams += videoInput.Recording.ContinuousRecording.Length;
                    }

                    if (videoInput.Recording.EventRecording != null)
                    {
                        _totalRecordedStreams += videoInput.Recording.EventRecording.Length;
                    }

                    // Caculate total bandwith used
                    if (videoInput.PrimaryStream != null)
                    {
                        // Bandwidth values are stored as text and must parse as integers.
                        _totalBanwidthUsage += int.Parse(videoInput.PrimaryStream.Bandwidth);
                    }

                    if (videoInput.AlternateStream != null)
                    {
                        _totalBanwidthUsage += int.Parse(videoInput.AlternateStream.Bandwidth);
                    }

                    // Add the bandwidth of the primary decimated streams
                    if (videoInput.PrimaryStream.DecimatedStreamList != null)
                    {
                        // Each decimated stream adds a bitrate derived from its parent stream's
                        // frame rate and bandwidth together with its own frame rate.
                        foreach (var decimatedStream in videoInput.PrimaryStream.DecimatedStreamList)
                        {
                            _totalBanwidthUsage += Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.PrimaryStream.FrameRate, int.Parse(videoInput.PrimaryStream.Bandwidth), decimatedStream.FrameRate);
                        }
                    }

                    // Add the bandwidth of the alternate decimated streams
                    if (videoInput.AlternateStream != null && videoInput.AlternateStream.DecimatedStreamList != null)
                    {
                        foreach (var decimatedStream in videoInput.AlternateStream.DecimatedStreamList)
                        {
                            _totalBanwidthUsage += Tvn40DriverUtilities.CalculateLowBandwithBitrate(videoInput.AlternateStream.FrameRate, int.Parse(videoInput.AlternateStream.Bandwidth), decimatedStream.FrameRate);
                        }
                    }
                }
            }

            // Grid rows and row state are cleared together so the two stay aligned index by index.
            dataGridViewStreamDetail.Rows.Clear();
            _recordingRowInfo.Clear();

            // For example two inputs, one with one continuous and one event recording and one with
            // two continuous recordings, give four rows indexed 0 to 3.
            for (int i = 0; i < _totalRecordedStreams; i++)
            {
                dataGridViewStreamDetail.Rows.Add(new DataGridViewRow());
                var rowInfo = new CameraRecordingRowInfo(i);
                _recordingRowInfo.Add(i, rowInfo);
            }
        }

        /// <summary>
        /// Populates the recording type cell
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="isHighBandwithRecording">Is high bandwith (other than Primary_Low and Alternate_Low)</param>
        private void PopulateRecordingType(int rowIndex, bool isHighBandwithRecording)
        {
            // Fills the Recording combo of a row. High-bandwidth rows list the RecordingType
            // names; low-bandwidth rows list the LowBandwithMode names. Items are only added,
            // never cleared, so this should run once per row.
            var recordingTypeCell = dataGridViewStreamDetail.Rows[rowIndex].Cells["camRecording"] as DataGridViewComboBoxCell;

            var recordingTypeList = new Dictionary<int, string>();
            if (!isHighBandwithRecording)
            {
                recordingTypeList = ConfigUtilities.EnumToDictionary(typeof(Tvn40Enums.LowBandwithMode));
            }
            else
            {
                recordingTypeList = ConfigUtilities.EnumToDictionary(typeof(Tvn40Enums.RecordingType));
            }

            foreach (string recordingType in recordingTypeList.Values)
            {
                recordingTypeCell.Items.Add(recordingType);
            }
        }

        /// <summary>
        /// Populated the resolution cell
        /// </summary>
        /// <param name="model">Camera Model</param>
        /// <param name="rowIndex">Row Index</param>
        private void PopulateResolutions(string model, int rowIndex)
        {
            // Fills the Resolution combo from the model's capabilities and selects the first size.
            // It does nothing if the cell has been replaced by a text box or the model has no
            // capability entry.
            var resolutionCell = dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"] as DataGridViewComboBoxCell;

            if (resolutionCell == null)
            {
                return;
            }

            resolutionCell.Items.Clear();

            // Matches the first capability entry whose name contains the model text, so a short
            // model name can match a longer one.
            CameraModelInfo cameraInfo = _cameraInfoList.Find(info => info != null && info.Name.Contains(model));

            if (cameraInfo == null)
            {
                return;
            }

            List<Resolution> resolutions = Tvn40Driver.GetResolution(cameraInfo);

            foreach (Resolution resolution in resolutions)
            {
                resolutionCell.Items.Add(resolution.Size);
            }

            // Selecting the first entry gives a valid default; the loaders overwrite it with the
            // configured resolution afterward.
            resolutionCell.Value = resolutionCell.Items[0];
        }

        /// <summary>
        /// Populates the FPS cell
        /// </summary>
        /// <param name="model">Camera Model</param>
        /// <param name="res">Camera Resolution</param>
        /// <param name="codec">Camera Codec</param>
        /// <param name="rowIndex">Row Index</param>
        private void PopulateFps(string model, string res, string codec, int rowIndex)
        {
            // Lists the frame rates that the model supports for the given codec and resolution,
            // clearing earlier items first. Leaves the cell empty if the model is unknown or the
            // cell is not a combo.
            var fpsCell = dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"] as DataGridViewComboBoxCell;

            if (fpsCell == null)
            {
                return;
            }

            fpsCell.Items.Clear();

            CameraModelInfo cameraInfo = _cameraInfoList.Find(info => info != null && info.Name.Contains(model));

            if (cameraInfo == null)
            {
                return;
            }

            // GetCodec picks the codec entry for this codec and resolution; its frame rate list
            // supplies the FPS choices.
            List<Framerate> framerates = Tvn40Driver.GetCodec(cameraInfo.Codecs, codec, res).Framerates;

            foreach (Framerate framerate in framerates)
            {
                fpsCell.Items.Add(framerate.Value);
            }
        }

        /// <summary>
        /// Populated the bitrates cell
        /// </summary>
        /// <param name="model">Camera Model</param>
        /// <param name="res">Camera Resolution</param>
        /// <param name="codec">Camera Codec</param>
        /// <param name="frameRate">Frame Rate of the Camera</param>
        /// <param name="rowIndex">Row Index</param>
        private void PopulateBitrates(string model, string res, string codec, ref float frameRate, int rowIndex)
        {
            // Lists the bitrates allowed for the model, codec, resolution and frame rate, then
            // selects the middle one. If the frame rate is not offered, the first offered rate is
            // used and written back through the ref parameter.
            var bitrateCell = dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] as DataGridViewComboBoxCell;

            if (bitrateCell == null)
            {
                return;
            }

            // Invariant culture keeps the dot as decimal separator so the text can be compared
            // with the frame rate values in the capability data; for example 12.5 becomes "12.5".
            string frameRateString = frameRate.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat).Replace(".0", string.Empty);
            bitrateCell.Items.Clear();

            CameraModelInfo cameraInfo = _cameraInfoList.Find(info => info != null && info.Name.Contains(model));

            if (cameraInfo == null)
            {
                return;
            }

            Codec cameraCodecs = Tvn40Driver.GetCodec(cameraInfo.Codecs, codec, res);
            Framerate framerate = cameraCodecs.Framerates.Find(fr => fr.Value.Equals(frameRateString));

            // Falling back to the first frame rate keeps the bitrate list valid, and the caller's
            // frame rate is updated to the rate actually used.
            if (framerate == null)
            {
                framerate = cameraCodecs.Framerates[0];
                frameRate = Converters.FloatParse(framerate.Value);
            }

            // A "Fixed" bandwidth entry lists its allowed values as comma-separated text; any
            // other type describes a range from Min to Max in Increment steps.
            if (framerate.Bandwidth[0].Type == "Fixed")
            {
                string[] bandwidthValues = framerate.Bandwidth[0].Values.Split(new[]{','}, StringSplitOptions.RemoveEmptyEntries);

                bitrateCell.Items.AddRange(bandwidthValues);
            }
            else
            {
                // For example Min 256, Max 1024 and Increment 256 give 256, 512, 768 and 1024.
                for (int bandwidth = framerate.Bandwidth[0].Min; bandwidth <= framerate.Bandwidth[0].Max; bandwidth += framerate.Bandwidth[0].Increment)
                {
                    bitrateCell.Items.Add(bandwidth.ToString());
                }
            }

            // The middle item is picked as default: four items give index 2, so 768 in the example
            // above; five items also give index 2.
            int middle = bitrateCell.Items.Count / 2;
            bitrateCell.Value = bitrateCell.Items[middle];
        }

        /// <summary>
        /// Populates the recording stream details information
        /// </summary>
        private void PopulateStreamDetails()
        {
            // Fills the rows created by PopulateRecordingSummary, walking the inputs in the same
            // order. The event recording group starts disabled and is enabled only if an event
            // recording is loaded.
            if (_vosConfig.VideoInputList == null || _vosConfig.VideoInputList.Length == 0)
            {
                return;
            }

            int rowIndex = 0;
            groupBoxEventRecording.Enabled = false;
            foreach (VisioWaveConfigurationVideoInput videoInput in _vosConfig.VideoInputList)
            {
                if (videoInput.Recording != null)
                {
                    // Continuous recordings go first, then event recordings. The shared rowIndex
                    // advances one per recording, which keeps this order in step with the row
                    // count.
                    PopulateContinousRecording(ref rowIndex, videoInput);
                    PopulateEventRecording(ref rowIndex, videoInput);
                }
            }
        }

        /// <summary>
        /// Populates the event recording profiles for a data grid view
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="videoInput">Video Input</param>
        private void PopulateEventRecording(ref int rowIndex, VisioWaveConfigurationVideoInput videoInput)
        {
            // Fills one row per event recording of the input and enables the pre/post alarm group
            // because at least one event recording exists.
            if (videoInput.Recording.EventRecording != null)
            {
                if (!groupBoxEventRecording.Enabled)
                {
                    groupBoxEventRecording.Enabled = true;
                }

                foreach (VisioWaveConfigurationVideoInputRecordingEventRecording eventRecording in videoInput.Recording.EventRecording)
                {
                    string model = string.Empty;
                    string type = string.Empty;

                    Tvn40DriverUtilities.GetCameraDisplayInfo(videoInput.General.IpCamera.Type, videoInput.General.IpCamera.Model, videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI, out model, out type);

                    // Primary, Alternate and PrimaryDecimated_1 count as high bandwidth; every
                    // other stream is a low stream, whose editable settings come from its parent
                    // stream.
                    var isHighBandwidth = eventRecording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary ||
                            eventRecording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate ||
                            eventRecording.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1;

                    // Initilize the controls before any data
                    PopulateRecordingType(rowIndex, isHighBandwidth);
                    PopulateResolutions(model, rowIndex);

                    // Camera data is found by the input's camera address; a missing entry throws,
                    // because the grid cannot be filled consistently without it.
                    Tvn40Driver.CameraData cameraData = GetCameraDataByIpAddress(videoInput.General.IpCamera.Address);

                    if (cameraData == null)
                    {
                        throw new Exception("Camera data information is out of sync!");
                    }

                    string cameraTitle = cameraData.Camera.Title;

                    CameraRecordingRowInfo rowInfo = _recordingRowInfo[rowIndex];
                    rowInfo.CameraAddress = videoInput.General.IpCamera.Address;
                    rowInfo.CameraType = type;
                    rowInfo.CameraModel = model;
                    rowInfo.SourceName = videoInput.General.Name;
                    rowInfo.CameraData = cameraData;
                    // Low streams that record are shown in LiveAndRecord mode, the only
                    // low-bandwidth mode the save helpers keep.
                    rowInfo.IsLowBandwidth = !isHighBandwidth;
                    rowInfo.RecordingType = Tvn40Enums.RecordingType.Event;

                    if (rowInfo.IsLowBandwidth)
                    {
                        rowInfo.LowBandwithMode = Tvn40Enums.LowBandwithMode.LiveAndRecord;
                    }

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camTitle"].Value = cameraTitle;

                    // The Recording cell shows the enum display name matching the combo items
                    // added by PopulateRecordingType.
                    if (isHighBandwidth)
                    {
                        dataGridViewStreamDetail.Rows[rowIndex].Cells["camRecording"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.RecordingType);
                    }
                    else
                    {
                        dataGridViewStreamDetail.Rows[rowIndex].Cells["camRecording"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.LowBandwithMode);
                    }

                    // Here the flag only decides whether the FPS and bitrate combos are filled;
                    // event rows never get a schedule button.
                    bool allowSchedule = true;

                    // Add stream information
                    switch (eventRecording.Stream)
                    {
                        case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary:
                            rowInfo.StreamType = Tvn40Enums.StreamType.Primary;
                            rowInfo.Resolution = string.Format("{0}x{1}",  videoInput.PrimaryStream.Resolution.Width, videoInput.PrimaryStream.Resolution.Height);
                            rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                            rowInfo.Fps = videoInput.PrimaryStream.FrameRate;
                            rowInfo.Bitrate = videoInput.PrimaryStream.Bandwidth;
                            break;
                        // The first primary decimated stream is shown with fixed values: its
                        // resolution, FPS and bitrate cells become read-only text boxes, since
                        // they follow the primary stream.
                        case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0:
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].ReadOnly = true;
                            rowInfo.StreamType = Tvn40Enums.StreamType.Primary_Low;
                            rowInfo.Resolution = string.Format("{0}x{1}", videoInput.PrimaryStream.Resolution.Width, videoInput.PrimaryStream.Resolution.Height);
                            rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                            rowInfo.Fps = videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate;

                            float primaryFrameRate = videoInput.PrimaryStream.FrameRate;
                            int primaryBandwidth = int.Parse(videoInput.PrimaryStream.Bandwidth);
                            float primaryDecimatedFrameRate = videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate;

                            // The bitrate shown for a decimated stream is derived from the
                            // parent's frame rate and bandwidth together with the decimated frame
                            // rate.
                            rowInfo.Bitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(primaryFrameRate, primaryBandwidth, primaryDecimatedFrameRate).ToString();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].ReadOnly = true;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].ReadOnly = true;

                            allowSchedule = false;
                            break;
                        // PrimaryDecimated_1 and Alternate both appear as the Alternate stream;
                        // without an AlternateStream, the values come from the primary stream's
                        // decimated entry at position 1.
                        case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1:
                        case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate:
                            rowInfo.StreamType = Tvn40Enums.StreamType.Alternate;

                            if (videoInput.AlternateStream != null)
                            {
                                rowInfo.Resolution = string.Format("{0}x{1}", videoInput.AlternateStream.Resolution.Width, videoInput.AlternateStream.Resolution.Height);
                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.AlternateStream.CodecType);

                                rowInfo.Fps = videoInput.AlternateStream.FrameRate;
                                rowInfo.Bitrate = videoInput.AlternateStream.Bandwidth;
                            }
                            else
                            {
                                rowInfo.Resolution = string.Format("{0}x{1}", videoInput.PrimaryStream.Resolution.Width, videoInput.PrimaryStream.Resolution.Height);
                                
                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                                rowInfo.Fps = videoInput.PrimaryStream.DecimatedStreamList[1].FrameRate;
                                rowInfo.Bitrate = videoInput.PrimaryStream.Bandwidth;
                            }
                            break;
                        // PrimaryDecimated_2 and AlternateDecimated_0 both appear as
                        // Alternate_Low, shown read-only like the primary low stream.
                        case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2:
                        case VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0:
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].ReadOnly = true;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].ReadOnly = true;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].ReadOnly = true;
                            rowInfo.StreamType = Tvn40Enums.StreamType.Alternate_Low;

                            // With a real alternate stream, the low stream takes its resolution
                            // from it and its bitrate from the alternate bandwidth scaled by the
                            // decimated frame rate.
                            if (videoInput.AlternateStream != null)
                            {
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"] = new DataGridViewTextBoxCell();
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].ReadOnly = true;
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"] = new DataGridViewTextBoxCell();
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].ReadOnly = true;
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] = new DataGridViewTextBoxCell();
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].ReadOnly = true;
                                rowInfo.Resolution = string.Format("{0}x{1}", videoInput.AlternateStream.Resolution.Width, videoInput.AlternateStream.Resolution.Height);
                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.AlternateStream.CodecType);

                                float alternateFrameRate = videoInput.AlternateStream.FrameRate;
                                int alternateBandwidth = int.Parse(videoInput.AlternateStream.Bandwidth);
                                float alternateDecimatedFrameRate = videoInput.AlternateStream.DecimatedStreamList[0].FrameRate;

                                rowInfo.Bitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(alternateFrameRate, alternateBandwidth, alternateDecimatedFrameRate).ToString();
                                rowInfo.Fps = alternateDecimatedFrameRate;
                            }
                            else
                            {
                                // Without an alternate stream the values come from the primary
                                // stream, with the frame rate taken from decimated entry 2.
                                dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].ReadOnly = true;

                                rowInfo.Resolution = string.Format("{0}x{1}", videoInput.PrimaryStream.Resolution.Width, videoInput.PrimaryStream.Resolution.Height);
                                
                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                                rowInfo.Fps = videoInput.PrimaryStream.DecimatedStreamList[2].FrameRate;
                                rowInfo.Bitrate = videoInput.PrimaryStream.Bandwidth;
                            }

                            allowSchedule = false;
                            break;
                    }

                    // A missing codec falls back to the MPEG4_ASP name so the capability lookups
                    // below have a codec to match.
                    if (string.IsNullOrEmpty(rowInfo.CodecType))
                    {
                        rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.CodecType.MPEG4_ASP);
                    }

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camStream"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.StreamType);
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].Value = rowInfo.Resolution;

                    // Only high-bandwidth rows get FPS and bitrate lists. PopulateBitrates may
                    // change rowInfo.Fps to a frame rate the model supports before it is written
                    // into the FPS cell below.
                    if (allowSchedule)
                    {
                        PopulateFps(rowInfo.CameraModel, rowInfo.Resolution, rowInfo.CodecType, rowIndex);
                        PopulateBitrates(rowInfo.CameraModel, rowInfo.Resolution, rowInfo.CodecType, ref rowInfo.Fps, rowIndex);
                    }

                    // Event rows always show a plain text cell in the Schedule column, so no
                    // schedule button appears.
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camSchedule"] = new DataGridViewTextBoxCell();

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].Value = Convert.ToString(rowInfo.Fps);
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"] = new DataGridViewNumbericUpDownCell();
                    // The same percentage goes into the numeric cell and the row state. The total
                    // gets only the whole part, for example 12.5 adds 12, until UpdatePercentage
                    // recomputes it.
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"].Value = rowInfo.Percentage = eventRecording.Percentage;
                    _totalPercentage += (int)eventRecording.Percentage;

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].Value = rowInfo.Bitrate;
                    // For example 25 percent of a capacity of 409600 gives 25 × 409600 / 1024 =
                    // 10000, then / 100 = 100, shown as 100 in the Storage (GB) column.
                    double storageCapacity = Math.Round((Math.Abs((eventRecording.Percentage * _maxStorageCapacity / 1024)) / 100));
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camStorage"].Value = rowInfo.StorageCapacity = storageCapacity.ToString();

                    // TimeLength is in minutes and is rounded to whole days with halves rounded
                    // up: 43200 gives 30, and 720 (half a day) gives 1.
                    var totalSpan = new TimeSpan(0, int.Parse(eventRecording.TimeLength), 0);
                    rowInfo.Days = Math.Round(totalSpan.TotalDays, MidpointRounding.AwayFromZero).ToString();
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camDays"].Value = rowInfo.Days;
                    rowInfo.TimeLength = eventRecording.TimeLength;
                    _recordingRowInfo[rowIndex] = rowInfo;
                    // Advances the shared index only after the row is filled, so the next
                    // recording uses the next row.
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Gets the camera data given an ip address
        /// </summary>
        /// <param name="ipAddress">Ip Address</param>
        /// <returns>Camera Data</returns>
        private Tvn40Driver.CameraData GetCameraDataByIpAddress(string ipAddress)
        {
            // Returns the first camera whose address equals the given text exactly, or null when
            // none matches.
            foreach (var cameraData in _cameraData.Values)
            {
                if (cameraData.Camera.Address.Equals(ipAddress))
                {
                    return cameraData;
                }
            }

            return null;
        }

        /// <summary>
        /// Populates the continous recording profiles for a data grid view
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="videoInput">Video Input</param>
        private void PopulateContinousRecording(ref int rowIndex, VisioWaveConfigurationVideoInput videoInput)
        {
            // Fills one row per continuous recording of the input, in the same way as the event
            // version, and also records the manufacturer, the title and the weekly schedule used
            // when saving and by the schedule dialog.
            if (videoInput.Recording.ContinuousRecording != null)
            {
                foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording continousRecording in videoInput.Recording.ContinuousRecording)
                {
                    string model = string.Empty;
                    string type = string.Empty;

                    Tvn40DriverUtilities.GetCameraDisplayInfo(videoInput.General.IpCamera.Type, videoInput.General.IpCamera.Model, videoInput.General.VideoFormat == VisioWaveConfigurationVideoInputGeneralVideoFormat.PAL_BGHI, out model, out type);

                    var isHighBandwidth = continousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary ||
                            continousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate ||
                            continousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1;

                    // Initilize the controls before any data
                    PopulateRecordingType(rowIndex, isHighBandwidth);
                    PopulateResolutions(model, rowIndex);

                    Tvn40Driver.CameraData cameraData = GetCameraDataByIpAddress(videoInput.General.IpCamera.Address);

                    if (cameraData == null)
                    {
                        throw new Exception("Camera data information is out of sync!");
                    }

                    string cameraTitle = cameraData.Camera.Title;

                    CameraRecordingRowInfo rowInfo = _recordingRowInfo[rowIndex];
                    rowInfo.CameraAddress = videoInput.General.IpCamera.Address;
                    rowInfo.CameraType = type;
                    rowInfo.CameraModel = model;
                    rowInfo.SourceName = videoInput.General.Name;
                    rowInfo.CameraTitle = cameraTitle;
                    rowInfo.CameraData = cameraData;
                    rowInfo.CameraManufactuer = ConfigUtilities.GetNameAttributeFromEnum(videoInput.General.IpCamera.Manufacturer);
                    rowInfo.RecordingType = Tvn40Enums.RecordingType.Continous;
                    // Keys follow the day numbering Sunday 0 to Saturday 6, which
                    // SaveStateContinousRecording reads back with the same keys. Clearing first
                    // prevents duplicate-key errors if the row state is reused.
                    rowInfo.Schedules.Clear();
                    rowInfo.Schedules.Add(5, continousRecording.Schedule.Friday);
                    rowInfo.Schedules.Add(1, continousRecording.Schedule.Monday);
                    rowInfo.Schedules.Add(6, continousRecording.Schedule.Saturday);
                    rowInfo.Schedules.Add(0, continousRecording.Schedule.Sunday);
                    rowInfo.Schedules.Add(4, continousRecording.Schedule.Thursday);
                    rowInfo.Schedules.Add(2, continousRecording.Schedule.Tuesday);
                    rowInfo.Schedules.Add(3, continousRecording.Schedule.Wednesday);
                    rowInfo.IsLowBandwidth = !isHighBandwidth;

                    if (rowInfo.IsLowBandwidth)
                    {
                        rowInfo.LowBandwithMode = Tvn40Enums.LowBandwithMode.LiveAndRecord;
                    }
                    
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camTitle"].Value = cameraTitle;

                    if (isHighBandwidth)
                    {
                        dataGridViewStreamDetail.Rows[rowIndex].Cells["camRecording"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.RecordingType);
                    }
                    else
                    {
                        dataGridViewStreamDetail.Rows[rowIndex].Cells["camRecording"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.LowBandwithMode);
                    }

                    bool allowSchedule = true;

                    // Add stream information
                    switch (continousRecording.Stream)
                    {
                        // The codec is read from the primary stream, and the row shows the primary
                        // resolution, frame rate and bandwidth as configured.
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary:
                            rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                            rowInfo.StreamType = Tvn40Enums.StreamType.Primary;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camStream"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.StreamType);
                            rowInfo.Resolution = string.Format("{0}x{1}", videoInput.PrimaryStream.Resolution.Width, videoInput.PrimaryStream.Resolution.Height);
                            rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                            rowInfo.Fps = videoInput.PrimaryStream.FrameRate;
                            rowInfo.Bitrate = videoInput.PrimaryStream.Bandwidth;
                            break;
                        // Read-only text cells replace the combos because the first primary
                        // decimated stream follows the primary stream's settings.
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0:
                            rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].ReadOnly = true;
                            rowInfo.StreamType = Tvn40Enums.StreamType.Primary_Low;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camStream"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.StreamType);
                            rowInfo.Resolution = string.Format("{0}x{1}", videoInput.PrimaryStream.Resolution.Width, videoInput.PrimaryStream.Resolution.Height);
                            rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                            // Without a decimated list the loop moves straight to the next
                            // recording; rowIndex is not advanced and the row is left only partly
                            // filled.
                            if (videoInput.PrimaryStream.DecimatedStreamList == null)
                            {
                                continue;
                            }

                            rowInfo.Fps = videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate;

                            float primaryFrameRate = videoInput.PrimaryStream.FrameRate;
                            int primaryBandwidth = int.Parse(videoInput.PrimaryStream.Bandwidth);
                            float primaryDecimatedFrameRate = videoInput.PrimaryStream.DecimatedStreamList[0].FrameRate;

                            rowInfo.Bitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(primaryFrameRate, primaryBandwidth, primaryDecimatedFrameRate).ToString();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].ReadOnly = true;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].ReadOnly = true;
                            allowSchedule = false;
                            // Low streams cannot be scheduled, so the Schedule column later gets a
                            // text cell instead of a button.
                            rowInfo.AllowSchedule = false;
                            break;
                        // Both stream values appear as Alternate. With a real alternate stream its
                        // own settings are shown; otherwise the primary stream's decimated entries
                        // supply them.
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1:
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate:
                            rowInfo.StreamType = Tvn40Enums.StreamType.Alternate;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camStream"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.StreamType);

                            if (videoInput.AlternateStream != null)
                            {
                                rowInfo.Resolution = string.Format("{0}x{1}", videoInput.AlternateStream.Resolution.Width, videoInput.AlternateStream.Resolution.Height);
                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.AlternateStream.CodecType);

                                rowInfo.Fps = videoInput.AlternateStream.FrameRate;
                                rowInfo.Bitrate = videoInput.AlternateStream.Bandwidth;

                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.AlternateStream.CodecType);
                            }
                            else
                            {
                                // Without an alternate stream or decimated list the loop skips to
                                // the next recording the same way as above, leaving rowIndex
                                // unchanged.
                                if (videoInput.PrimaryStream.DecimatedStreamList == null)
                                {
                                    continue;
                                }

                                var decimatedStreams = new List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();

                                if (videoInput.PrimaryStream != null)
                                {
                                    decimatedStreams.AddRange(videoInput.PrimaryStream.DecimatedStreamList);
                                }

                                // Prefers the decimated entry with Index "1" and otherwise uses
                                // the first one. Its bitrate is derived from the primary stream
                                // and shown read-only.
                                var decimatedStream = decimatedStreams.Find(s => s.Index.Equals("1"));

                                if (decimatedStream == null)
                                {
                                    decimatedStream = decimatedStreams[0];
                                }

                                if (decimatedStream != null)
                                {
                                    rowInfo.Resolution = string.Format("{0}x{1}", decimatedStream.Resolution.Width, decimatedStream.Resolution.Height);
                                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] = new DataGridViewTextBoxCell();
                                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].ReadOnly = true;
                                    rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                                    rowInfo.Fps = decimatedStream.FrameRate;

                                    float primaryStreamFrameRate = videoInput.PrimaryStream.FrameRate;
                                    int primaryStreamBandwidth = int.Parse(videoInput.PrimaryStream.Bandwidth);
                                    float alternateDecimatedFrameRate = rowInfo.Fps;

                                    rowInfo.Bitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(primaryStreamFrameRate, primaryStreamBandwidth, alternateDecimatedFrameRate).ToString();
                                }
                            }

                            break;
                        // Both values appear as Alternate_Low, with read-only resolution, FPS and
                        // bitrate cells.
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2:
                        case VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0:
                            rowInfo.StreamType = Tvn40Enums.StreamType.Alternate_Low;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camStream"].Value = ConfigUtilities.GetNameAttributeFromEnum(rowInfo.StreamType);

                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].ReadOnly = true;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].ReadOnly = true;
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"] = new DataGridViewTextBoxCell();
                            dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].ReadOnly = true;

                            if (videoInput.AlternateStream != null)
                            {
                                rowInfo.Resolution = string.Format("{0}x{1}", videoInput.AlternateStream.Resolution.Width, videoInput.AlternateStream.Resolution.Height);
                                rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.AlternateStream.CodecType);

                                rowInfo.Fps = videoInput.AlternateStream.DecimatedStreamList[0].FrameRate;

                                float alternateFrameRate = videoInput.AlternateStream.FrameRate;
                                int alternateBandwidth = int.Parse(videoInput.AlternateStream.Bandwidth);
                                float alternateDecimatedFrameRate = videoInput.AlternateStream.DecimatedStreamList[0].FrameRate;

                                rowInfo.Bitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(alternateFrameRate, alternateBandwidth, alternateDecimatedFrameRate).ToString();
                            }
                            else
                            {
                                // Skips to the next recording when there is no decimated list, as
                                // in the cases above.
                                if (videoInput.PrimaryStream.DecimatedStreamList == null)
                                {
                                    continue;
                                }

                                var decimatedStreams = new List<VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream>();

                                if (videoInput.PrimaryStream != null)
                                {
                                    decimatedStreams.AddRange(videoInput.PrimaryStream.DecimatedStreamList);
                                }

                                // Without an alternate stream, entry "2" supplies the low stream's
                                // resolution and frame rate, and entry "1" supplies the base frame
                                // rate used to derive the bitrate.
                                var alternateDecimatedStream = decimatedStreams.Find(s => s.Index.Equals("2"));
                                var primaryDecimatedStream = decimatedStreams.Find(s => s.Index.Equals("1"));

                                if (alternateDecimatedStream != null)
                                {
                                    rowInfo.Resolution = string.Format("{0}x{1}", alternateDecimatedStream.Resolution.Width, alternateDecimatedStream.Resolution.Height);
                                    rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(videoInput.PrimaryStream.CodecType);

                                    float primaryDecimatedStreamFrameRate = primaryDecimatedStream.FrameRate;
                                    int primaryStreamBandwidth = int.Parse(videoInput.PrimaryStream.Bandwidth);
                                    float alternateDecimatedFrameRate = alternateDecimatedStream.FrameRate;

                                    rowInfo.Fps = alternateDecimatedFrameRate;
                                    rowInfo.Bitrate = Tvn40DriverUtilities.CalculateLowBandwithBitrate(primaryDecimatedStreamFrameRate, primaryStreamBandwidth, alternateDecimatedFrameRate).ToString();
                                }
                            }

                            // Alternate low streams are never schedulable, like the other low
                            // streams.
                            allowSchedule = false;
                            rowInfo.AllowSchedule = false;
                            break;
                    }

                    // Written after the switch because the combo cell may have been replaced with
                    // a text cell above.
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camResolution"].Value = rowInfo.Resolution;

                    if (string.IsNullOrEmpty(rowInfo.CodecType))
                    {
                        rowInfo.CodecType = ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.CodecType.MPEG4_ASP);
                    }
                    
                    // Only rows that keep their combo cells get FPS and bitrate lists; the inner
                    // MPEG4-ASP fallback applies only if the codec is still empty.
                    if (allowSchedule)
                    {
                        if (string.IsNullOrEmpty(rowInfo.CodecType))
                        {
                            rowInfo.CodecType = "MPEG4-ASP";
                        }

                        PopulateFps(rowInfo.CameraModel, rowInfo.Resolution, rowInfo.CodecType, rowIndex);
                        PopulateBitrates(rowInfo.CameraModel, rowInfo.Resolution, rowInfo.CodecType, ref rowInfo.Fps, rowIndex);
                    }

                    // Continuous rows that allow scheduling keep the designer's button cell and
                    // get the localized caption; the others get a plain text cell so nothing can
                    // be clicked.
                    if (rowInfo.AllowSchedule)
                    {
                        (dataGridViewStreamDetail.Rows[rowIndex].Cells["camSchedule"] as DataGridViewButtonCell).Value = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_buttonSchedule);
                    }
                    else
                    {
                        dataGridViewStreamDetail.Rows[rowIndex].Cells["camSchedule"] = new DataGridViewTextBoxCell();
                    }

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camFps"].Value = Convert.ToString(rowInfo.Fps);
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"] = new DataGridViewNumbericUpDownCell();
                    // As with event rows, the cell and row state get the exact percentage while
                    // the total gets the whole part until UpdatePercentage recomputes it.
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"].Value = rowInfo.Percentage = continousRecording.Percentage;
                    _totalPercentage += (int)continousRecording.Percentage;

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camBitrate"].Value = rowInfo.Bitrate;
                    double storageCapacity = Math.Round((Math.Abs((continousRecording.Percentage * _maxStorageCapacity / 1024)) / 100));
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camStorage"].Value = rowInfo.StorageCapacity = storageCapacity.ToString();

                    // The same minutes-to-days rounding as for event rows, for example 10080
                    // minutes gives 7 days.
                    var totalSpan = new TimeSpan(0, int.Parse(continousRecording.TimeLength), 0);
                    rowInfo.Days = Math.Round(totalSpan.TotalDays, MidpointRounding.AwayFromZero).ToString();
                    rowInfo.TimeLength = continousRecording.TimeLength;
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camDays"].Value = rowInfo.Days;
                    _recordingRowInfo[rowIndex] = rowInfo;
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Called when there is an error
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event arguments</param>
        private void dataGridViewStreamDetail_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancels grid data errors so a value missing from a combo's items raises no default
            // error dialog, and the cell keeps its value.
            e.Cancel = true;
        }

        /// <summary>
        /// Called when a cell is clicked
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event arguments</param>
        private void dataGridViewStreamDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows in the Schedule column open the schedule dialog; header
            // clicks have a negative row index.
            if (e.RowIndex < 0 || e.ColumnIndex != dataGridViewStreamDetail.Columns["camSchedule"].Index)
            {
                return;
            }

            // Writes the grid into the configuration first so the dialog works on current values.
            SaveState();

            var rowInfo = _recordingRowInfo[e.RowIndex];

            // Alternate and alternate-low rows tell the dialog they are low band.
            bool isLowBand = rowInfo.StreamType == Tvn40Enums.StreamType.Alternate ||
                rowInfo.StreamType == Tvn40Enums.StreamType.Alternate_Low;
            var scheduleForm = new Tvn40SchedulingRecordingForm(rowInfo, isLowBand);

            // On OK the dialog's row info is taken, and the control's configuration becomes the
            // one held in that row's camera data. Cancel leaves everything as it was.
            if (scheduleForm.ShowDialog() == DialogResult.OK)
            {
                rowInfo = scheduleForm.RecordingRowInfo;
                _vosConfig = rowInfo.CameraData.ConfigurationData.VosConfig;
            }
        }

        /// <summary>
        /// Updates the total percentage information
        /// </summary>
        private void UpdatePercentage()
        {
            // Iterate and Update Total Percentage
            _totalPercentage = 0.0;

            // Sums every allocation cell, skipping null or empty cells and values that fail to
            // parse, so rows with text cells holding 0 add nothing.
            foreach (DataGridViewRow row in dataGridViewStreamDetail.Rows)
            {
                if (row.Cells["camAllocation"].Value != null)
                {
                    string value = row.Cells["camAllocation"].Value.ToString();

                    if (!string.IsNullOrEmpty(value))
                    {
                        try
                        {
                            _totalPercentage += Converters.DoubleParse(value);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Above 100 shows the exceeded message, between 0 and 100 the under-allocated message,
            // and exactly 0 or 100 clears the error. For example 60 + 30 = 90 gives the under
            // message.
            if (_totalPercentage > 100)
            {
                errorProvider.SetError(labelStorageAllocationValue, CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_errorMessageStorageAllocationExceeded));
            }
            else if (_totalPercentage < 100 && _totalPercentage > 0)
            {
                errorProvider.SetError(labelStorageAllocationValue, CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_errorMessageStorageAllocationUnder));
            }
            else
            {
                errorProvider.Clear();
            }

            labelStorageAllocationValue.Text = string.Format("{0}%", _totalPercentage);
        }

        /// <summary>
        /// Updates the resolution of the profile during initialization
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="resolution">Resolution</param>
        private void UpdateResolution(int rowIndex, string resolution)
        {
            // Runs after a new resolution is committed: it rebuilds the row's FPS list and keeps a
            // following low stream row at the same resolution, then updates bitrates, storage and
            // days.
            var currentRow = dataGridViewStreamDetail.Rows[rowIndex];
            var currentRowInfo = _recordingRowInfo[rowIndex];
            currentRowInfo.Resolution = resolution;
            PopulateFps(currentRowInfo.CameraModel, currentRowInfo.Resolution, currentRowInfo.CodecType, rowIndex);
            _recordingRowInfo[rowIndex] = currentRowInfo;

            // The next row exists only if this is not the last row; the grid order puts a low
            // stream directly after its parent stream when they come from the same recording list.
            if (rowIndex < dataGridViewStreamDetail.Rows.Count - 1)
            {
                DataGridViewRow nextRow = dataGridViewStreamDetail.Rows[rowIndex + 1];
                CameraRecordingRowInfo nextRowInfo = _recordingRowInfo[rowIndex + 1];
                string nextRowResolution = nextRowInfo.Resolution = nextRow.Cells["camResolution"].Value.ToString();
                string resolutionString = currentRowInfo.Resolution = currentRow.Cells["camResolution"].GetEditedFormattedValue(rowIndex, DataGridViewDataErrorContexts.Formatting).ToString();

                if (!nextRowResolution.Equals(resolutionString, StringComparison.OrdinalIgnoreCase))
                {
                    // Only a low stream row is changed, because its resolution follows the stream
                    // above it; a next row with another stream type keeps its own value.
                    if (nextRowInfo.StreamType == Tvn40Enums.StreamType.Alternate_Low ||
                        nextRowInfo.StreamType == Tvn40Enums.StreamType.Primary_Low)
                    {
                        nextRow.Cells["camResolution"].Value =
                            nextRowInfo.Resolution = resolutionString;
                    }
                }

                _recordingRowInfo[rowIndex + 1] = nextRowInfo;
            }

            // The bitrate list depends on the new resolution, and storage and days are
            // recalculated from the bitrate that PopulateBitrates selects.
            PopulateBitrates(currentRowInfo.CameraModel, currentRowInfo.Resolution, currentRowInfo.CodecType, ref currentRowInfo.Fps, rowIndex);
            UpdateStorageAllocation(rowIndex);
        }

        /// <summary>
        /// Updates the bandwith of the profile during initialization
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="currentValue">Current Value</param>
        private void UpdateBandwith(int rowIndex, string currentValue)
        {
            // Runs when the FPS cell changes: the new frame rate decides which bitrates are
            // offered, after which storage and days are recalculated.
            var currentRow = dataGridViewStreamDetail.Rows[rowIndex];
            var currentRowInfo = _recordingRowInfo[rowIndex];
            currentRowInfo.Bitrate = currentRow.Cells["camBitrate"].GetEditedFormattedValue(rowIndex, DataGridViewDataErrorContexts.Formatting).ToString();
            currentRow.Cells["camBitrate"].Value.ToString();
            // Update storage allocation
            float currentFramerate = Converters.FloatParse(currentValue);
            // The parsed frame rate is stored before PopulateBitrates, which may replace the local
            // copy with a supported rate.
            currentRowInfo.Fps = currentFramerate;
            _recordingRowInfo[rowIndex] = currentRowInfo;

            // Recalculate camyera storage allocation given new bitrate
            PopulateBitrates(currentRowInfo.CameraModel, currentRowInfo.Resolution, currentRowInfo.CodecType, ref currentFramerate, rowIndex);
            // Recalculates storage and days for this row, which also refreshes the total.
            UpdateStorageAllocation(rowIndex);
        }

        /// <summary>
        /// Updates the number of days of a profile during initialization
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="currentValue">Current Value</param>
        private void UpdateStorageDays(int rowIndex, string currentValue)
        {
            // Runs when the Bitrate cell changes: stores the chosen bitrate text in the row state,
            // then recomputes storage and days from it.
            var currentRow = dataGridViewStreamDetail.Rows[rowIndex];
            var currentRowInfo = _recordingRowInfo[rowIndex];
            currentRowInfo.Bitrate = currentValue;
            _recordingRowInfo[rowIndex] = currentRowInfo;
            UpdateStorageAllocation(rowIndex);
        }

        /// <summary>
        /// Updates the storage allocation
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        private void UpdateStorageAllocation(int rowIndex)
        {
            // Recomputes a row's storage size and days from its allocation, bitrate and
            // resolution, then refreshes the total.
            var currentRow = dataGridViewStreamDetail.Rows[rowIndex];
            var currentRowInfo = _recordingRowInfo[rowIndex];

            // Rows that do not record are left alone; their allocation cell is a read-only text
            // cell holding 0.
            if (currentRowInfo.RecordingType == Tvn40Enums.RecordingType.None)
            {
                return;
            }
            
            // Returns if the allocation cell is not the numeric cell type, as for rows switched
            // off in UpdateRecordingType.
            var cell = (currentRow.Cells["camAllocation"] as DataGridViewNumbericUpDownCell);

            if (cell == null)
            {
                return;
            }

            // The numeric value is truncated to a whole percentage and written back to the cell
            // and the row state, so 12.7 becomes 12.
            int numericValue = (int) cell.NumericValue;
            currentRow.Cells["camAllocation"].Value = currentRowInfo.Percentage = numericValue;

            // Calculate storage
            if (currentRow.Cells["camBitrate"].Value == null)
            {
                // Without a bitrate, days cannot be computed, so only the allocation is updated.
                return;
            }

            double bitrate = Converters.DoubleParse(currentRow.Cells["camBitrate"].Value.ToString());
            // Same scaling as on load: 25 percent of 409600 gives 10000 and then 100 in the
            // Storage (GB) column.
            double displayCapacity = ((Math.Abs((numericValue * _maxStorageCapacity / 1024)) / 100));
            double storageCapacity = Math.Round(displayCapacity);
            currentRow.Cells["camStorage"].Value = currentRowInfo.StorageCapacity = storageCapacity.ToString();
            // The same allocation without the division by 1024, for example 25 percent of 409600
            // gives 102400; it is passed to CalculateStorageDays as an integer.
            double storageAllocatedInRoundedMb = currentRowInfo.Percentage * _maxStorageCapacity / 100;

            int storageDays = 0;

            // MJPEG streams use the time-per-stream calculation; the result is divided by
            // SecondsPerDay with integer division, so 200000 becomes 2.
            if (currentRowInfo.CodecType == "MJPEG")
            {
                storageDays = Tvn40DriverUtilities.StorageInTimePerStream(storageCapacity * 1024, bitrate) / SecondsPerDay;
            }
            else
            {
                // Other codecs need width and height, taken from the resolution text, for example
                // "1280x720" gives 1280 and 720.
                string[] currentResolution = currentRow.Cells["camResolution"].Value.ToString().Split(new[] { 'x' }, StringSplitOptions.RemoveEmptyEntries);
                storageDays = Tvn40DriverUtilities.CalculateStorageDays(currentRowInfo.CameraManufactuer, (int)bitrate, int.Parse(currentResolution[0]), int.Parse(currentResolution[1]), (int)storageAllocatedInRoundedMb);
            }

            currentRow.Cells["camDays"].Value = currentRowInfo.Days = storageDays.ToString();

            _recordingRowInfo[rowIndex] = currentRowInfo;

            // Refreshes the total and error marker now that this row's allocation may have
            // changed.
            UpdatePercentage();
        }

        /// <summary>
        /// Called when data grid view cell is dirty
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void dataGridViewStreamDetail_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The handler detaches itself while it runs because CommitEdit and the Update methods
            // change cells, which could raise this event again; it reattaches at the end.
            dataGridViewStreamDetail.CurrentCellDirtyStateChanged -= new EventHandler(dataGridViewStreamDetail_CurrentCellDirtyStateChanged);

            if (dataGridViewStreamDetail.IsCurrentCellDirty)
            {
                string previousValue = string.Empty;
                if (dataGridViewStreamDetail.CurrentCell.Value != null)
                { 
                    previousValue = dataGridViewStreamDetail.CurrentCell.Value.ToString();
                }

                // Committing right away applies a combo choice at once instead of when the cell
                // loses focus; the value is read before and after so the recording type handler
                // can compare them.
                dataGridViewStreamDetail.CommitEdit(DataGridViewDataErrorContexts.Commit);

                string currentValue = string.Empty;
                if (dataGridViewStreamDetail.CurrentCell.Value != null)
                {
                    currentValue = dataGridViewStreamDetail.CurrentCell.Value.ToString();
                }

                int rowIndex = dataGridViewStreamDetail.CurrentCell.RowIndex;

                // The column index is the designer's column order, matched against ColumnIndex.
                // Changes to stream, storage, days and schedule columns need no follow-up.
                switch (dataGridViewStreamDetail.CurrentCell.ColumnIndex)
                {
                    case (int)ColumnIndex.Title:
                        {
                            UpdateCameraTitle(rowIndex, currentValue);
                            break;
                        }
                    case (int)ColumnIndex.Recording:
                        {
                            UpdateRecordingType(rowIndex, previousValue, currentValue);
                            break;
                        }
                    case (int)ColumnIndex.Resolution:
                        {
                            UpdateResolution(rowIndex, currentValue);
                            break;
                        }
                    case (int)ColumnIndex.Fps:
                        {
                            UpdateBandwith(rowIndex, currentValue);
                            break;
                        }
                    case (int)ColumnIndex.Bitrate:
                        {
                            UpdateStorageDays(rowIndex, currentValue);
                            break;
                        }
                    case (int)ColumnIndex.Allocation:
                        {
                            UpdateStorageAllocation(rowIndex);
                            break;
                        }
                }
            }

            dataGridViewStreamDetail.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewStreamDetail_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// Updates the recording type of the profile during initialization
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="previousValue">Previous Value</param>
        /// <param name="newValue">New Value</param>
        private void UpdateRecordingType(int rowIndex, string previousValue, string newValue)
        {
            // Runs when a Recording combo changes. A choice that records makes the allocation
            // editable again and adds or removes the schedule button; any other choice zeros the
            // allocation, storage and days and makes them read-only.
            if (previousValue != newValue)
            {
                // The checks compare the start of the new text with the display names of
                // Continous, Event and LiveAndRecord, which all mean the row records.
                if (newValue.StartsWith(ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.RecordingType.Continous)) ||
                    newValue.StartsWith(ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.RecordingType.Event)) ||
                    newValue.StartsWith(ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.LowBandwithMode.LiveAndRecord)))
                {
                    // The stored percentage, storage and days are restored so switching a row off
                    // and on again brings back its old figures; UpdatePercentage then recomputes
                    // the total from the cells.
                    _totalPercentage += _recordingRowInfo[rowIndex].Percentage;

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"] = new DataGridViewNumbericUpDownCell();
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"].ReadOnly = false;
                    dataGridViewStreamDetail["camAllocation", rowIndex].Value = _recordingRowInfo[rowIndex].Percentage;
                    dataGridViewStreamDetail["camStorage", rowIndex].Value = _recordingRowInfo[rowIndex].StorageCapacity;
                    dataGridViewStreamDetail["camDays", rowIndex].Value = _recordingRowInfo[rowIndex].Days;

                    // Initialize schedule recording hyperlink
                    if (newValue.StartsWith(ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.RecordingType.Continous)))
                    {
                        // Only continuous recordings can be scheduled, so they get a button cell
                        // with the localized caption.
                        _recordingRowInfo[rowIndex].AllowSchedule = true;
                        var scheduleHyperlink = new DataGridViewButtonCell();
                        scheduleHyperlink.Value = CoordinatorText.GetText(TextId.VisioWaveDeviceConfigurationRecording_buttonSchedule);

                        dataGridViewStreamDetail["camSchedule", rowIndex] = scheduleHyperlink;
                    }
                    else
                    {
                        dataGridViewStreamDetail.Rows[rowIndex].Cells["camSchedule"] = new DataGridViewTextBoxCell();
                        _recordingRowInfo[rowIndex].AllowSchedule = false;
                    }
                }
                else
                {
                    // The allocation cell is replaced by a read-only text cell holding 0, so
                    // UpdatePercentage adds nothing for this row and UpdateStorageAllocation
                    // returns early for it.
                    _totalPercentage -= _recordingRowInfo[rowIndex].Percentage;
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"] = new DataGridViewTextBoxCell();
                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camAllocation"].ReadOnly = true;
                    dataGridViewStreamDetail["camAllocation", rowIndex].Value = 0;
                    dataGridViewStreamDetail["camStorage", rowIndex].Value = 0;
                    dataGridViewStreamDetail["camDays", rowIndex].Value = 0;

                    dataGridViewStreamDetail.Rows[rowIndex].Cells["camSchedule"] = new DataGridViewTextBoxCell();
                    _recordingRowInfo[rowIndex].AllowSchedule = false;
                }

                // After the total is refreshed, the grid is written into the configuration and
                // listeners get the updated configuration through ConfigurationChanged.
                UpdatePercentage();
                        
                // Update global configuration and notify user controls
                SaveState();

                // Invoke event reloading configuration to the next batch of UserControls
                if (ConfigurationChanged != null)
                {
                    ConfigurationChanged(_vosConfig);
                }
            }

            // The alarm duration group is enabled only while some row shows the Event recording
            // type, checked after every recording type change.
            bool eventExists = false;
            foreach (DataGridViewRow row in dataGridViewStreamDetail.Rows)
            {
                if (row.Cells["camRecording"].Value.ToString().Equals(ConfigUtilities.GetNameAttributeFromEnum(Tvn40Enums.RecordingType.Event)))
                {
                    eventExists = true;
                    break;
                }
            }

            groupBoxEventRecording.Enabled = eventExists;
        }

        /// <summary>
        /// Updates the camera title of the profile during initialization
        /// </summary>
        /// <param name="rowIndex">Row Index</param>
        /// <param name="cameraTitle">Camara Title</param>
        private void UpdateCameraTitle(int rowIndex, string cameraTitle)
        {
            // A new title is copied to every row with the same source name, so all streams of one
            // camera show the same title.
            var row = _recordingRowInfo[rowIndex];

            _recordingRowInfo[rowIndex].CameraTitle = cameraTitle;

            // Covers the edited row too; Save later uses the primary row's title for the device
            // camera.
            foreach (var rowRecording in _recordingRowInfo.Values)
            {
                if (rowRecording.SourceName == row.SourceName)
                {
                    rowRecording.CameraTitle = cameraTitle;
                    dataGridViewStreamDetail["camTitle", rowRecording.RowIndex].Value = cameraTitle;
                }
            }
        }


        /// <summary>
        /// Process the change in the UserControl Input controls.
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event arguments</param>
        private void InputControls_OnChange(object sender, EventArgs e)
        {
            // Ignores events raised before Initalize has finished loading, so programmatic values
            // never mark the form dirty.
            if (!_init)
            {
                return;
            }

            Control inputControl = (Control)sender;
            _isDirty = true;

            // Resets the background color that the change tool tip helper may have set; check
            // boxes are skipped.
            if (!(inputControl is CheckBox))
            {
                inputControl.BackColor = SystemColors.Window;
            }
        }
    }
}
