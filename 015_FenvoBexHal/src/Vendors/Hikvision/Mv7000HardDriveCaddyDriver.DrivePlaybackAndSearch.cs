/*
 * Works on a recorder's hard drive that is mounted as a folder (Device.Address), through the drive
 * file SDK and with no recorder login. GetHardDiskDriveInfo fills the caddy's first drive with the
 * recorders found on it, and GetDeviceDateTime later reads those drives' end times. Searches run
 * on a BackgroundWorker: MvsearchWorker_DoWork clears the shared result lists and calls
 * SearchImplementation, which walks camera recordings and then alarm input events, while
 * _searchEvent lets only one search run at a time. Playback opens one SDK stream per video. The
 * stream callback finds the video's CameraData in _caddyStreams by a user number, opens a player
 * port on the stream header and feeds it the data. The pause, speed and stop methods act on both
 * the stream handle and that port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// The caddy's work on the drive itself through the hard drive file SDK: playback of its
    /// recordings (streamed by HD_FILE_GetMultiStreamByTime into a player port), the event search,
    /// the recorders that used the drive, and its log. Nothing of this logs in to a recorder.
    /// </summary>
    internal partial class Mv7000HardDriveCaddyDriver
    {
        /// <summary>
        /// Alarm inputs the recorder's event search covers: inputs 0 to 13, input 21, the speed
        /// alarm, the G-sensor alarm and the four J1939 inputs.
        /// </summary>
        private static readonly int[] CaddyEventAlarmInputs =
        {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 21, ALARM_SPEED_INDEX,
            ALARM_J1939_INPUT1_INDEX, ALARM_J1939_INPUT2_INDEX, ALARM_J1939_INPUT3_INDEX, ALARM_J1939_INPUT4_INDEX
        };

        /// <summary>
        /// Kept in a field so the garbage collector does not free the delegate the SDK calls.
        /// </summary>
        private HikvisionMvHardDriveInterop.StreamCallback _caddyStreamCallback;

        /// <summary>
        /// The camera data of each open stream by the user value given to the SDK with it: the
        /// stream may call back before its handle is returned.
        /// </summary>
        private readonly Dictionary<uint, CameraData> _caddyStreams = new Dictionary<uint, CameraData>();
        /// <summary>
        /// Last user number handed to the SDK. Each stream open takes the next one under the
        /// _caddyStreams lock, so a new stream never reuses the key of an earlier one, and
        /// callbacks for a stopped stream find no entry.
        /// </summary>
        private uint _caddyStreamLastUser;

        /// <summary>
        /// Builds a new one-entry array holding the caddy folder on each call, for the SDK calls
        /// that take a list of directories.
        /// </summary>
        private string[] CaddyDirectories
        {
            get { return new string[] { Device.Address }; }
        }

        public override ConnectionStatus GetConnectedStatus()
        {
            // Online only while the caddy folder exists; no SDK call is made.
            return Directory.Exists(Device.Address) ? ConnectionStatus.Online : ConnectionStatus.Offline;
        }

        /// <summary>
        /// A caddy has no login: only its folder has to be there.
        /// </summary>
        public override bool TestCredentialsSync()
        {
            // Same folder check as GetConnectedStatus.
            return Directory.Exists(Device.Address);
        }

        /// <summary>
        /// A caddy has no clock: the end of its latest recording stands for the device time.
        /// </summary>
        public override DateTime GetDeviceDateTime()
        {
            // MinValue stays the result when the device is not a HardDriveCaddy or has no drives,
            // and a drive left at MinValue (no recordings) never raises it. Example: drives ending
            // at 09:00 and 17:30 give 17:30.
            DateTime endTime = DateTime.MinValue;
            HardDriveCaddy caddy = Device as HardDriveCaddy;
            if (caddy != null)
            {
                foreach (HardDiskDrive drive in caddy.HardDiskDrives)
                {
                    if (drive.EndTime > endTime)
                    {
                        endTime = drive.EndTime;
                    }
                }
            }
            return endTime;
        }

        #region Hard drive info

        /// <summary>
        /// Reads the recorders that recorded on the drive (HD_FILE_FindUsedRec) into the caddy's
        /// first hard disk drive: one DeviceRecording per recorder with its recording span and
        /// camera names.
        /// </summary>
        public override void GetHardDiskDriveInfo(Device device)
        {
            HardDriveCaddy caddy = device as HardDriveCaddy;
            if (caddy == null)
            {
                throw new ArgumentException("The device is not a hard drive caddy", "device");
            }

            // The drive info goes into drive number 1, which is created here when the caddy has
            // none; any further drives are left untouched.
            if (caddy.HardDiskDrives.Count == 0)
            {
                caddy.HardDiskDrives.Add(new HardDiskDrive { Number = 1 });
            }
            HardDiskDrive drive = caddy.HardDiskDrives[0];

            // The recorder list is read over the span from the fixed start set here up to the
            // current local time, and both times go to the SDK as unmanaged DvrTime copies.
            DvrTime startTime = new DvrTime();
            startTime.Set(new DateTime(2000, 1, 1));
            DvrTime stopTime = new DvrTime();
            stopTime.Set(DateTime.Now);

            // Four unmanaged buffers: the header, one record buffer reused for every recorder, and
            // the two times. The outer finally frees all of them whatever happens.
            IntPtr headerPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HD_USED_RECORD_HDINFO)));
            IntPtr devInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HD_USED_RECORD_DEVINFO)));
            IntPtr startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            IntPtr stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            try
            {
                Marshal.StructureToPtr(startTime, startPtr, false);
                Marshal.StructureToPtr(stopTime, stopPtr, false);
                int findHandle = HikvisionMvHardDriveInterop.HD_FILE_FindUsedRec(caddy.Address, headerPtr, startPtr, stopPtr);
                // A negative handle means the drive could not be read. The exception carries the
                // SDK's last error code, and FireCommandCompleted is skipped.
                if (findHandle < 0)
                {
                    throw new HalException(string.Format("Hard Disk Drive not available {0} ({1})", caddy.Title,
                        (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_GetLastError()), ErrorCode.CouldntConnect);
                }

                // The find handle is open from here on, and the inner finally closes it even when
                // marshaling or a caddy update throws.
                try
                {
                    HD_USED_RECORD_HDINFO header = (HD_USED_RECORD_HDINFO)Marshal.PtrToStructure(headerPtr, typeof(HD_USED_RECORD_HDINFO));
                    // The header read when the find opens gives the caddy its serial number and
                    // model.
                    caddy.SerialNumber = header.ControllerSerialNumber;
                    caddy.Model = header.ModelName;

                    // Earlier recordings are dropped and the drive span starts from sentinels,
                    // MaxValue for the start and MinValue for the end, so the first recorder sets
                    // both.
                    drive.DeviceRecordings.Clear();
                    drive.StartTime = DateTime.MaxValue;
                    drive.EndTime = DateTime.MinValue;
                    // Each successful call overwrites devInfoPtr with the next recorder; any other
                    // return code ends the list.
                    while (HikvisionMvHardDriveInterop.HD_FILE_FindNextUsedRecInfo(findHandle, caddy.Address, devInfoPtr) == (int)HikvisionMvHardDriveInterop.HDFileErrorCode.HD_FILE_SUCCESS)
                    {
                        HD_USED_RECORD_DEVINFO devInfo = (HD_USED_RECORD_DEVINFO)Marshal.PtrToStructure(devInfoPtr, typeof(HD_USED_RECORD_DEVINFO));

                        DeviceRecording deviceRecording = new DeviceRecording();
                        deviceRecording.Title = devInfo.DeviceName;
                        deviceRecording.ChannelCount = (int)devInfo.ChanCount;
                        deviceRecording.HardDriveCaddy = caddy;

                        // Each recorder becomes one DeviceRecording that holds a single video
                        // recording, keyed by the recorder's serial number.
                        HikvisionMvVideoRecording videoRecording = new HikvisionMvVideoRecording((int)devInfo.ChanCount);
                        videoRecording.VideoRecordingId = devInfo.SerialNumber;
                        videoRecording.DeviceRecording = deviceRecording;
                        videoRecording.StartTime = devInfo.StartHdTime.AsDateTime;
                        videoRecording.EndTime = devInfo.EndHdTime.AsDateTime;
                        // Names are copied only for channels that are within both the channel
                        // count and the name slots. For example, 8 channels with 4 name slots set
                        // names 0 to 3.
                        for (int i = 0; i < devInfo.ChanCount && i < devInfo.CameraNames.Length; i++)
                        {
                            videoRecording.SetCameraName(devInfo.CameraNames[i].StrName, i);
                        }
                        deviceRecording.VideoRecordings.Add(videoRecording);
                        drive.DeviceRecordings.Add(deviceRecording);

                        // The drive span widens to cover every recorder: recorders spanning
                        // 08:00–12:00 and 10:00–18:00 give 08:00–18:00.
                        if (videoRecording.StartTime < drive.StartTime)
                        {
                            drive.StartTime = videoRecording.StartTime;
                        }
                        if (videoRecording.EndTime > drive.EndTime)
                        {
                            drive.EndTime = videoRecording.EndTime;
                        }
                    }
                    // With no recorders the start goes back to MinValue and the end stays at
                    // MinValue, so an empty drive is never left with a MaxValue start.
                    if (drive.DeviceRecordings.Count == 0)
                    {
                        drive.StartTime = DateTime.MinValue;
                    }
                }
                finally
                {
                    HikvisionMvHardDriveInterop.HD_FILE_FindUsedRecClose(findHandle);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(headerPtr);
                Marshal.FreeHGlobal(devInfoPtr);
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }

            // Reached only when every step above succeeded.
            FireCommandCompleted(this, Command.GetHardDiskDriveInfo);
        }

        #endregion

        #region Hard drive log

        /// <summary>
        /// Saves the log the recorders wrote on the drive as a CSV file.
        /// </summary>
        protected override void MVGetDeviceLog(string filepath)
        {
            // The log is read over the same fixed span as the recorder list, ending at the current
            // time.
            DvrTime startTime = new DvrTime();
            startTime.Set(new DateTime(2000, 1, 1));
            DvrTime stopTime = new DvrTime();
            stopTime.Set(DateTime.Now);

            IntPtr startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            IntPtr stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            try
            {
                Marshal.StructureToPtr(startTime, startPtr, false);
                Marshal.StructureToPtr(stopTime, stopPtr, false);
                // Selection type 0 with major and minor type 0: every log entry.
                if (HikvisionMvHardDriveInterop.HD_FILE_FindLogMulti(CaddyDirectories, 0, 0, 0, startPtr, stopPtr) < 0)
                {
                    throw new HalException(string.Format("Download Log Failed for Device {0}: {1}", Device.Address,
                        (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_GetLastError()), ErrorCode.DeviceLogError);
                }
                // The log search is open from here on, so the finally closes it whether saving the
                // CSV succeeds or throws. A search that failed to open never reaches this close.
                try
                {
                    // The SDK writes the file at filepath itself; a negative return becomes a
                    // DeviceLogError carrying the last error code.
                    if (HikvisionMvHardDriveInterop.HD_FILE_SaveLogMultiCSV(filepath) < 0)
                    {
                        throw new HalException(string.Format("Download Log Failed for Device {0}: {1}", Device.Address,
                            (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_GetLastError()), ErrorCode.DeviceLogError);
                    }
                }
                finally
                {
                    HikvisionMvHardDriveInterop.HD_FILE_FindLogCloseMulti();
                }
            }
            finally
            {
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// The recorder's event settings can't be read from a caddy, so results get no priority.
        /// </summary>
        protected override void MvsearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Waits until no other search holds _searchEvent, then resets it so the next
                // search waits in turn. On success the event stays reset here, and the
                // RunWorkerCompleted handler (as in DiskAnalysisRetrieve) sets it again; the catch
                // below sets it at once because the search has ended.
                _searchEvent.WaitOne();
                _searchEvent.Reset();

                // _searchRequest, _searchResults and _eventsConfig are instance state that
                // SearchImplementation also reads and fills; they are only set and cleared while
                // this worker holds _searchEvent.
                this._searchRequest = e.Argument as SearchRequest;
                _searchResults.Clear();
                _eventsConfig.Clear();
                SearchImplementation(false, sender as BackgroundWorker, e);
                // The result is a copy, so the list handed on does not change when the next search
                // clears _searchResults.
                e.Result = new List<SearchResult>(_searchResults);
            }
            catch (Exception ex)
            {
                // The exception is reported, not rethrown, so e.Error and e.Result both stay null,
                // and DiskAnalysisRetrieve's completed handler then fires nothing.
                FireException(ex);
                _searchEvent.Set();
            }
        }

        /// <summary>
        /// Everything on the drive: the recordings and events of a search over all types and
        /// times.
        /// </summary>
        public override void DiskAnalysisRetrieve()
        {
            // Builds a request for all types over the widest span. CaddyFindEvents narrows these
            // open dates before passing them to the SDK.
            SearchRequest request = new SearchRequest();
            request.EventTypes.Add(SearchRequestType.All);
            request.FromDate = DateTime.MinValue;
            request.ToDate = DateTime.MaxValue;

            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += MvsearchWorker_DoWork;
            // Results are fired only for a run that ended without error or cancellation. The
            // finally releases _searchEvent in every case so the next search can start.
            worker.RunWorkerCompleted += (sender, e) =>
            {
                try
                {
                    if (e.Error == null && !e.Cancelled && e.Result != null)
                    {
                        FireDiskAnalysisRetrieved(Device, e.Result as List<SearchResult>);
                    }
                }
                finally
                {
                    _searchEvent.Set();
                }
            };
            worker.RunWorkerAsync(request);
        }

        /// <summary>
        /// Recordings per camera (MvFindFile), then the alarm input events of the drive with
        /// HD_FILE_FindEvent.
        /// </summary>
        protected override void SearchImplementation(bool isDiskAnalysis, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // All turns on every part. Alarms and Event share one alarm input list, and the
            // accelerometer input is added separately.
            bool all = _searchRequest.ContainsEvent(SearchRequestType.All);
            bool alarmsOrEvents = all || _searchRequest.ContainsEvent(SearchRequestType.Alarms) || _searchRequest.ContainsEvent(SearchRequestType.Event);
            bool accelerometer = all || _searchRequest.ContainsEvent(SearchRequestType.Accelerometer);

            // Recording files are walked only for an All request, camera by camera up to
            // MaxNumberOfCameras. MvFindNextFile is called until it returns false, with a
            // cancellation check between calls.
            if (all)
            {
                _searchResulType = SearchResultType.NormalVideo;
                for (int i = 0; i < Device.Capabilities.MaxNumberOfCameras; i++)
                {
                    MvFindFile(i, 0xff);
                    while (MvFindNextFile(i))
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    MvFindClose();
                }
            }

            // Example: a request for Accelerometer alone searches just ALARM_ACCELEROMETER_INDEX,
            // while a request for Alarms searches the whole CaddyEventAlarmInputs list. When no
            // matching type is asked, the list stays empty and no event search is made.
            List<int> alarmInputs = new List<int>();
            if (alarmsOrEvents)
            {
                alarmInputs.AddRange(CaddyEventAlarmInputs);
            }
            if (accelerometer)
            {
                alarmInputs.Add(ALARM_ACCELEROMETER_INDEX);
            }
            if (alarmInputs.Count > 0)
            {
                CaddyFindEvents(alarmInputs, worker, e);
            }
        }

        private void CaddyFindEvents(List<int> alarmInputs, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // One SDK event search covers every selected alarm input at once.
            NET_MV_Caddy_SEARCH_EVENT_PARAM searchParam = new NET_MV_Caddy_SEARCH_EVENT_PARAM();
            searchParam.MajorType = 1; // EVENT_ALARM_IN
            searchParam.MinorType = 0xffff;
            searchParam.StartTime = new DvrTime();
            // The SDK gets a bounded span. A start before the cutoff set here, such as
            // DateTime.MinValue from DiskAnalysisRetrieve, becomes ten years before now, and an
            // open end (MaxValue) becomes now. The unchanged request dates are still used to
            // filter the results below.
            searchParam.StartTime.Set(_searchRequest.FromDate < new DateTime(1980, 1, 1) ? DateTime.Now.AddYears(-10) : _searchRequest.FromDate);
            searchParam.EndTime = new DvrTime();
            searchParam.EndTime.Set(_searchRequest.ToDate == DateTime.MaxValue ? DateTime.Now : _searchRequest.ToDate);
            // Every array field gets its buffer before the struct is marshaled; the reserved and
            // channel arrays stay all zero.
            searchParam.Reserved1 = new byte[132];
            searchParam.AlarmInNo = new byte[300];
            searchParam.ChannelNumber = new byte[64];
            searchParam.Reserved2 = new byte[236];
            // AlarmInNo is indexed by input number: each input to be searched gets a 1, and all
            // others stay 0.
            foreach (int alarmInput in alarmInputs)
            {
                searchParam.AlarmInNo[alarmInput] = 1;
            }

            IntPtr searchParamPtr = Marshal.AllocHGlobal(Marshal.SizeOf(searchParam));
            IntPtr findDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_SEARCH_EVENT_RET)));
            // findHandle starts at -1 so the finally closes only a handle that actually opened.
            int findHandle = -1;
            try
            {
                Marshal.StructureToPtr(searchParam, searchParamPtr, false);
                findHandle = HikvisionMvHardDriveInterop.HD_FILE_FindEvent(Device.Address, searchParamPtr);
                // A failed open is reported through FireException and the method returns. The
                // search keeps any recordings already found but gets no events.
                if (findHandle < 0)
                {
                    FireException(new Exception(string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException),
                        (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_GetLastError())));
                    return;
                }

                // findDataPtr is reused for every event; the loop ends at the first return other
                // than success.
                while (HikvisionMvHardDriveInterop.HD_FILE_FindNextEvent(findHandle, findDataPtr) == (int)HikvisionMvHardDriveInterop.HDFileErrorCode.HD_FILE_SUCCESS)
                {
                    // Returning here still runs the finally, which closes the find and frees both
                    // buffers.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    NET_DVR_SEARCH_EVENT_RET findEvent = (NET_DVR_SEARCH_EVENT_RET)Marshal.PtrToStructure(findDataPtr, typeof(NET_DVR_SEARCH_EVENT_RET));
                    NET_DVR_SEARCH_ALARM_RESULT alarmResult = findEvent.UnionSearchEventRet.AlarmResults;
                    int alarmInput = alarmResult.AlarmInputNumber;

                    SearchResultType resultType;
                    // The event's input picks its result type: the accelerometer input gives
                    // AccelerometerEvent; the speed input, input 21 and the J1939 range give
                    // Event; any other input, such as 0 to 13, gives Alarms.
                    if (alarmInput == ALARM_ACCELEROMETER_INDEX)
                    {
                        resultType = SearchResultType.AccelerometerEvent;
                    }
                    else if (alarmInput == ALARM_SPEED_INDEX || alarmInput == 21 || (alarmInput >= ALARM_J1939_INPUT1_INDEX && alarmInput <= ALARM_J1939_INPUT4_INDEX))
                    {
                        resultType = SearchResultType.Event;
                    }
                    else
                    {
                        resultType = SearchResultType.Alarms;
                    }
                    // Alarms results are dropped unless Alarms or All was asked; Event and
                    // AccelerometerEvent results are kept whenever their input was searched.
                    // Example: a request for Event alone searches the whole CaddyEventAlarmInputs
                    // list but keeps only the speed, input 21 and J1939 events.
                    if (resultType == SearchResultType.Alarms && !_searchRequest.ContainsEvent(SearchRequestType.Alarms) && !_searchRequest.ContainsEvent(SearchRequestType.All))
                    {
                        continue;
                    }

                    // The event spans pre and post recording; the result is the event itself.
                    TimeSpan pre = new TimeSpan(0, (int)alarmResult.PreDuration, 0);
                    TimeSpan post = new TimeSpan(0, (int)alarmResult.PostDuration, 0);
                    // The pre and post durations are read as minutes. Example: an event found from
                    // 10:00 to 10:07 with PreDuration 2 and PostDuration 3 gives a result from
                    // 10:02 to 10:04.
                    DateTime startTime = findEvent.StartTime.AsDateTime.Add(pre);
                    DateTime endTime = findEvent.EndTime.AsDateTime.Subtract(post);
                    // The event is kept when the trimmed span overlaps the requested span at all;
                    // an event ending before FromDate or starting after ToDate is skipped.
                    if (startTime > _searchRequest.ToDate || endTime < _searchRequest.FromDate)
                    {
                        continue;
                    }

                    // When the event has no name, the input number is shown counting from 1, so
                    // input 4 becomes Alarm5.
                    string name = string.IsNullOrWhiteSpace(alarmResult.EventName) ? string.Format("Alarm{0}", alarmInput + 1) : alarmResult.EventName;
                    // The result carries the trimmed span together with the pre and post spans
                    // that were cut off it.
                    _searchResults.Add(new SearchResult(startTime, endTime, Device, -1, resultType, string.Empty, name, string.Empty, 0, pre, post, SearchResultPriority.None));
                }
            }
            finally
            {
                // Only a handle that opened is closed, and both buffers are freed on every path.
                if (findHandle >= 0)
                {
                    HikvisionMvHardDriveInterop.HD_FILE_FindEventClose(findHandle);
                }
                Marshal.FreeHGlobal(searchParamPtr);
                Marshal.FreeHGlobal(findDataPtr);
            }
        }

        #endregion

        #region Playback

        public override void PlaybackSeek(List<Video> videoList, DateTime time)
        {
            // A null or empty list, or local file playback (judged from the first video only),
            // goes to the base class. Otherwise each video opens its own caddy stream at time.
            if (videoList == null || videoList.Count == 0 || videoList[0].IsLocalFilePlayback)
            {
                base.PlaybackSeek(videoList, time);
                return;
            }

            // _deviceTime is set once for the whole list, before any stream opens.
            _deviceTime = time;
            foreach (Video video in videoList)
            {
                PlaybackSeek(video, time);
            }
        }

        /// <summary>
        /// Opens a stream of the camera's recordings on the drive from the given time; the stream
        /// callback feeds it to a player port that draws into the video's window.
        /// </summary>
        public override void PlaybackSeek(Video video, DateTime time)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackSeek(video, time);
                return;
            }

            // Any stream of this video is stopped first, so its callbacks and player port are gone
            // before a new stream takes over the same CameraData.
            PlaybackStopSilent(video);
            // The stream runs from time up to one year later.
            if (!CaddyStreamOpen(video, time, time.AddYears(1), false))
            {
                FireCommandVideoFailed(video, Command.PlaybackSeek, string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time));
                SetVideoState(video, VideoState.Closed);
                return;
            }

            // The state becomes PlaybackPlaying as soon as the stream opens; the picture appears
            // once the callback receives the stream header.
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireVideoOpened(video, ConnectionType.Playback);
            FireCommandVideoCompleted(video, Command.PlaybackSeek);
        }

        /// <summary>
        /// Opens the stream of the camera's recordings between startTime and stopTime, forward or
        /// (reverse) from stopTime back; false when the drive has none.
        /// </summary>
        private bool CaddyStreamOpen(Video video, DateTime startTime, DateTime stopTime, bool reverse)
        {
            // Every open starts at normal speed in both directions and records the direction.
            // PlayBackResetEvent stays reset until the callback sees the end of the stream.
            CameraData cd = GetCameraData(video);
            cd.PlayBackResetEvent.Reset();
            cd.ForwardMultiplier = 1;
            cd.RewindMultiplier = 1;
            cd.IsReversePlay = reverse;
            // One delegate is made on first use and reused for every stream.
            if (_caddyStreamCallback == null)
            {
                _caddyStreamCallback = OnCaddyStreamCallback;
            }
            uint user;
            // Registration comes before the SDK call so that even the earliest callback finds its
            // CameraData. This is the same lock the callback takes.
            lock (_caddyStreams)
            {
                user = ++_caddyStreamLastUser;
                _caddyStreams[user] = cd;
            }

            DvrTime start = new DvrTime();
            start.Set(startTime);
            DvrTime stop = new DvrTime();
            stop.Set(stopTime);
            IntPtr startPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            IntPtr stopPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DvrTime)));
            try
            {
                Marshal.StructureToPtr(start, startPtr, false);
                Marshal.StructureToPtr(stop, stopPtr, false);
                // Camera slots count from 0 and SDK channels from 1, so slot 2 asks for channel 3.
                cd.PlaybackHandle = reverse
                    ? HikvisionMvHardDriveInterop.HD_FILE_GetMultiStreamReverseByTime(CaddyDirectories, startPtr, stopPtr, video.Camera.Slot + 1, _caddyStreamCallback, user)
                    : HikvisionMvHardDriveInterop.HD_FILE_GetMultiStreamByTime(CaddyDirectories, startPtr, stopPtr, video.Camera.Slot + 1, _caddyStreamCallback, user);
            }
            finally
            {
                Marshal.FreeHGlobal(startPtr);
                Marshal.FreeHGlobal(stopPtr);
            }

            // On failure the handle is set to -1 and the user entry is removed, so no late
            // callback reaches this CameraData through that number.
            if (cd.PlaybackHandle < 0)
            {
                FireLogWarning(string.Format("Caddy playback of {0} failed: {1}", video.Camera.Title,
                    (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_GetLastError()));
                cd.PlaybackHandle = -1;
                lock (_caddyStreams)
                {
                    _caddyStreams.Remove(user);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The stream header opens a player port on the video's window, the stream data goes to
        /// that port, and the end of the stream releases anyone waiting for the playback.
        /// </summary>
        private void OnCaddyStreamCallback(int lGetStreamHandle, uint dwDataType, IntPtr pBuffer, int dwBufSize, uint dwUser)
        {
            // The user number leads back to the CameraData. An unknown number (a stopped or failed
            // stream) or a CameraData with no video is ignored.
            CameraData cd;
            lock (_caddyStreams)
            {
                _caddyStreams.TryGetValue(dwUser, out cd);
            }
            if (cd == null || cd.Video == null)
            {
                return;
            }

            switch (dwDataType)
            {
                case HikvisionMvHardDriveInterop.HD_FILE_SYSHEAD:
                    int port = -1;
                    // A port is taken only when the header arrives. If any later step fails, the
                    // port is freed again and StreamPlayPort is not set.
                    if (!HikvisionInterop.PlayM4_GetPort(ref port))
                    {
                        FireLogWarning("Caddy playback: PlayM4_GetPort failed");
                        return;
                    }
                    // The header opens the player in stream mode with a buffer of BUFFER_SIZE and
                    // starts drawing into the video's DisplayHandle. The three calls run in order
                    // and stop at the first failure.
                    if (!HikvisionInterop.PlayM4_SetStreamOpenMode(port, HikvisionMvHardDriveInterop.STREAME_FILE) ||
                        !HikvisionInterop.PlayM4_OpenStream(port, pBuffer, dwBufSize, HikvisionInterop.BUFFER_SIZE) ||
                        !HikvisionInterop.PlayM4_Play(port, cd.Video.DisplayHandle))
                    {
                        HandleErrorPlayM4(port, "Caddy playback: cannot open the player stream");
                        HikvisionInterop.PlayM4_FreePort(port);
                        return;
                    }
                    // StreamPlayPort is set only after the player is playing, and the metadata
                    // callback is then attached to that port.
                    cd.StreamPlayPort = port;
                    VehicleMetaCallbackSet(cd, port);
                    break;

                case HikvisionMvHardDriveInterop.HD_FILE_STREAMDATA:
                    // A full player buffer refuses data; it is offered again until the player takes
                    // it or the playback is stopped.
                    while (cd.StreamPlayPort != -1 && !HikvisionInterop.PlayM4_InputData(cd.StreamPlayPort, pBuffer, dwBufSize))
                    {
                        // Each retry first checks that the stream is still registered, then waits
                        // 10 ms. PlaybackStopSilent removes the entry and sets StreamPlayPort to
                        // -1, and either one ends this loop.
                        lock (_caddyStreams)
                        {
                            if (!_caddyStreams.ContainsKey(dwUser))
                            {
                                break;
                            }
                        }
                        Thread.Sleep(10);
                    }
                    break;

                case HikvisionMvHardDriveInterop.HD_FILE_GETSTREAM_FINISH:
                    // Signals PlayBackResetEvent, which CaddyStreamOpen reset when the stream
                    // opened.
                    cd.PlayBackResetEvent.Set();
                    break;
            }
        }

        public override void PlaybackPlay(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackPlay(video);
                return;
            }
            // Only a video that is already playing back can be played; otherwise nothing happens
            // and no completion is fired.
            if (!IsPlayingBack(video))
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            if (cd.IsReversePlay)
            {
                // Reverse play runs on a stream of its own: forward play opens a new one at the
                // time reached.
                DateTime time = VideoGetTime(video);
                // The time reached is read before the reverse stream stops, and a forward stream
                // then opens from it for a year with both speeds back at 1.
                PlaybackStopSilent(video);
                if (!CaddyStreamOpen(video, time, time.AddYears(1), false))
                {
                    FireCommandVideoFailed(video, Command.PlaybackPlay, string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time));
                    SetVideoState(video, VideoState.Closed);
                    return;
                }
            }
            else
            {
                // A forward stream needs no new stream: a fast forward is brought back through
                // PlaybackSpeedReset, and a pause or frame step is resumed on both the stream and
                // the player.
                if (video.State == VideoState.PlaybackFastForwarding)
                {
                    PlaybackSpeedReset(video, cd);
                }
                if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFrameNext)
                {
                    CaddyStreamPause(cd, false);
                }
            }
            SetVideoState(video, VideoState.PlaybackPlaying);
            FireCommandVideoCompleted(video, Command.PlaybackPlay);
        }

        /// <summary>
        /// The caddy plays at normal speed only (PlaybackPlaySpeeds).
        /// </summary>
        public override void PlaybackPlay(Video video, float speed)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackPlay(video, speed);
                return;
            }
            // The speed is dropped here.
            PlaybackPlay(video);
        }

        public override void PlaybackPause(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackPause(video);
                return;
            }
            // Pausing twice, or pausing a video that is not playing back, does nothing.
            if (video.State == VideoState.PlaybackPaused || !IsPlayingBack(video))
            {
                return;
            }

            // Both the drive stream and the player are paused, so the stream stops sending and the
            // player stops drawing.
            CaddyStreamPause(GetCameraData(video), true);
            SetVideoState(video, VideoState.PlaybackPaused);
            FireCommandVideoCompleted(video, Command.PlaybackPause);
        }

        public override void PlaybackResume(List<Video> videoList)
        {
            // An empty list also goes to the base class. For caddy videos, each one that is
            // playing back is resumed on both stream and player and marked playing; the rest are
            // skipped.
            if (videoList.Count == 0 || videoList[0].IsLocalFilePlayback)
            {
                base.PlaybackResume(videoList);
                return;
            }

            foreach (Video video in videoList)
            {
                if (IsPlayingBack(video))
                {
                    CaddyStreamPause(GetCameraData(video), false);
                    SetVideoState(video, VideoState.PlaybackPlaying);
                    FireCommandVideoCompleted(video, Command.PlaybackResume);
                }
            }
        }

        public override void PlaybackResume(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackResume(video);
                return;
            }
            // A single video goes through the list form so both share one path.
            PlaybackResume(new List<Video> { video });
        }

        /// <summary>
        /// Plays the camera's recordings backwards from the present time (a reverse stream of the
        /// drive); further calls speed the player up one step each (PlayM4_Fast) to the speed
        /// asked.
        /// </summary>
        public override void PlaybackRewind(Video video, float speed)
        {
            if (video.IsLocalFilePlayback)
            {
                PlaybackRewindLocalFile(video, speed, -1, -1);
                return;
            }
            if (!IsPlayingBack(video))
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            // From a forward stream, the time reached becomes the end of a reverse stream covering
            // the year before it. A reverse stream that is already open is only resumed, and only
            // if it was paused or frame stepped.
            if (!cd.IsReversePlay)
            {
                DateTime time = VideoGetTime(video);
                PlaybackStopSilent(video);
                if (!CaddyStreamOpen(video, time.AddYears(-1), time, true))
                {
                    FireCommandVideoFailed(video, Command.PlaybackRewind, string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time));
                    SetVideoState(video, VideoState.Closed);
                    return;
                }
            }
            else if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFrameNext)
            {
                CaddyStreamPause(cd, false);
            }
            // Each PlayM4_Fast doubles RewindMultiplier and each PlayM4_Slow halves it. Example:
            // from 1, speed 8 takes three Fast calls (2, 4, 8), and a later speed 2 takes two Slow
            // calls (4, 2).
            while (cd.RewindMultiplier < speed && cd.StreamPlayPort != -1)
            {
                if (!HikvisionInterop.PlayM4_Fast(cd.StreamPlayPort))
                {
                    HandleErrorPlayM4(cd.StreamPlayPort, "Cannot rewind, PlayM4_Fast failed");
                    break;
                }
                cd.RewindMultiplier *= 2;
            }
            // The slow loop never goes below 1, so a speed under 1 leaves the player at normal
            // speed.
            while (cd.RewindMultiplier > speed && cd.RewindMultiplier > 1 && cd.StreamPlayPort != -1)
            {
                if (!HikvisionInterop.PlayM4_Slow(cd.StreamPlayPort))
                {
                    HandleErrorPlayM4(cd.StreamPlayPort, "Cannot rewind, PlayM4_Slow failed");
                    break;
                }
                cd.RewindMultiplier /= 2;
            }
            SetVideoState(video, VideoState.PlaybackRewinding);
            FireCommandVideoCompleted(video, Command.PlaybackRewind);
        }

        /// <summary>
        /// startTime and numOfIFrameToSkip are not used for a caddy video; the rewind continues
        /// from the time reached.
        /// </summary>
        public override void PlaybackRewind(Video video, DateTime startTime, float speed, int numOfIFrameToSkip)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackRewind(video, startTime, speed, numOfIFrameToSkip);
                return;
            }
            PlaybackRewind(video, speed);
        }

        public override void PlaybackRewind(List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            if (videoList.Count == 0 || videoList[0].IsLocalFilePlayback)
            {
                base.PlaybackRewind(videoList, speed, numOfIFrameToSkip);
                return;
            }
            // Each video is rewound separately; local playback is judged from the first video
            // only.
            foreach (Video video in videoList)
            {
                PlaybackRewind(video, speed);
            }
        }

        /// <summary>
        /// Steps one frame on the player; the stream is paused so no more data runs on.
        /// </summary>
        public override void PlaybackFrameNext(Video video)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackFrameNext(video);
                return;
            }
            if (!IsPlayingBack(video))
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            // From play, only the drive stream is paused so no further data arrives, and
            // PlayM4_OneByOne then steps the player. A video that is already paused or frame
            // stepped skips this because its stream is already paused.
            if (video.State != VideoState.PlaybackPaused && video.State != VideoState.PlaybackFrameNext)
            {
                HikvisionMvHardDriveInterop.HD_FILE_PauseGetMultiStream(cd.PlaybackHandle, 1);
            }
            if (cd.StreamPlayPort != -1 && !HikvisionInterop.PlayM4_OneByOne(cd.StreamPlayPort))
            {
                HandleErrorPlayM4(cd.StreamPlayPort, "Cannot frame step, PlayM4_OneByOne failed");
            }
            SetVideoState(video, VideoState.PlaybackFrameNext);
            FireCommandVideoCompleted(video, Command.PlaybackFrameNext);
        }

        /// <summary>
        /// Speeds the player up one step per call (PlayM4_Fast) until it reaches the speed asked.
        /// </summary>
        public override void PlaybackFastForward(Video video, float speed, int numOfIFrameToSkip)
        {
            if (video.IsLocalFilePlayback)
            {
                base.PlaybackFastForward(video, speed, numOfIFrameToSkip);
                return;
            }
            if (!IsPlayingBack(video))
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            if (cd.IsReversePlay)
            {
                // As with play, leaving reverse play means opening a forward stream from the time
                // reached, starting at speed 1 before the steps below.
                DateTime time = VideoGetTime(video);
                PlaybackStopSilent(video);
                if (!CaddyStreamOpen(video, time, time.AddYears(1), false))
                {
                    FireCommandVideoFailed(video, Command.PlaybackFastForward, string.Format(CoordinatorText.GetText(TextId.CommonErrorMessageCannotSeek), time));
                    SetVideoState(video, VideoState.Closed);
                    return;
                }
            }
            else if (video.State == VideoState.PlaybackPaused || video.State == VideoState.PlaybackFrameNext)
            {
                CaddyStreamPause(cd, false);
            }
            // Uses the same doubling as rewind, on ForwardMultiplier: from 1, speed 4 takes two
            // Fast calls (2, 4).
            while (cd.ForwardMultiplier < speed && cd.StreamPlayPort != -1)
            {
                if (!HikvisionInterop.PlayM4_Fast(cd.StreamPlayPort))
                {
                    HandleErrorPlayM4(cd.StreamPlayPort, "Cannot fast forward, PlayM4_Fast failed");
                    break;
                }
                cd.ForwardMultiplier *= 2;
            }
            while (cd.ForwardMultiplier > speed && cd.ForwardMultiplier > 1 && cd.StreamPlayPort != -1)
            {
                if (!HikvisionInterop.PlayM4_Slow(cd.StreamPlayPort))
                {
                    HandleErrorPlayM4(cd.StreamPlayPort, "Cannot fast forward, PlayM4_Slow failed");
                    break;
                }
                cd.ForwardMultiplier /= 2;
            }
            SetVideoState(video, VideoState.PlaybackFastForwarding);
            FireCommandVideoCompleted(video, Command.PlaybackFastForward);
        }

        public override void PlaybackFastForward(List<Video> videoList, float speed, int numOfIFrameToSkip)
        {
            if (videoList.Count == 0 || videoList[0].IsLocalFilePlayback)
            {
                base.PlaybackFastForward(videoList, speed, numOfIFrameToSkip);
                return;
            }
            foreach (Video video in videoList)
            {
                PlaybackFastForward(video, speed, numOfIFrameToSkip);
            }
        }

        private void CaddyStreamPause(CameraData cd, bool pause)
        {
            // The stream and the player are paused or resumed together. A failing stream call is
            // only logged, and the player call still runs.
            if (HikvisionMvHardDriveInterop.HD_FILE_PauseGetMultiStream(cd.PlaybackHandle, pause ? 1u : 0u) < 0)
            {
                FireLogWarning(string.Format("HD_FILE_PauseGetMultiStream failed: {0}",
                    (HikvisionMvHardDriveInterop.HDFileErrorCode)HikvisionMvHardDriveInterop.HD_FILE_GetLastError()));
            }
            // With no player port yet (no header seen), only the stream is paused.
            if (cd.StreamPlayPort != -1 && !HikvisionInterop.PlayM4_Pause(cd.StreamPlayPort, pause ? 1u : 0u))
            {
                HandleErrorPlayM4(cd.StreamPlayPort, "Cannot pause the caddy playback, PlayM4_Pause failed");
            }
        }

        /// <summary>
        /// Stops the drive's stream first so no more data reaches the player, then frees the
        /// player port.
        /// </summary>
        public override void PlaybackStopSilent(Video video)
        {
            // Local playback, and videos that are not playing back, go to the base class.
            if (video.IsLocalFilePlayback || !IsPlayingBack(video))
            {
                base.PlaybackStopSilent(video);
                return;
            }

            CameraData cd = GetCameraData(video);
            try
            {
                // Closing is set before teardown and Closed in the finally, so even a failing SDK
                // call leaves the video closed with both handles at -1.
                video.SetState(VideoState.Closing);
                lock (_caddyStreams)
                {
                    // The dictionary is copied before removing, since entries can't be removed
                    // while it is enumerated. Every user number of this CameraData goes, so late
                    // callbacks are dropped and a data callback waiting on a full buffer stops
                    // retrying.
                    foreach (KeyValuePair<uint, CameraData> stream in new List<KeyValuePair<uint, CameraData>>(_caddyStreams))
                    {
                        if (stream.Value == cd)
                        {
                            _caddyStreams.Remove(stream.Key);
                        }
                    }
                }
                HikvisionMvHardDriveInterop.HD_FILE_StopGetMultiStream(cd.PlaybackHandle);

                if (cd.StreamPlayPort != -1)
                {
                    // The metadata callback is removed first, then the player is stopped, its
                    // stream closed and the port freed, in that order.
                    VehicleMetaCallbackRemove(cd.StreamPlayPort);
                    HikvisionInterop.PlayM4_Stop(cd.StreamPlayPort);
                    HikvisionInterop.PlayM4_CloseStream(cd.StreamPlayPort);
                    HikvisionInterop.PlayM4_FreePort(cd.StreamPlayPort);
                }
                DigitalZoomResetZoom(cd);
            }
            finally
            {
                cd.StreamPlayPort = -1;
                cd.PlaybackHandle = -1;
                video.SetState(VideoState.Closed);
            }
        }

        #endregion
    }
}
