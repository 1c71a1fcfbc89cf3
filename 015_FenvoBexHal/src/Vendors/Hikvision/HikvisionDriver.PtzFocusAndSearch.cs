/*
 * Drives a camera's pan, tilt, focus, iris stop, tour, autofocus and lens-reset commands, and runs
 * recorded-video searches, disk analysis, camera analysis and video protection on background
 * workers. PTZ methods record the command they start in the camera data's PtzCommandPrevious so
 * that PtzStop can stop that same command later. Searches share driver fields: _searchRequest
 * holds the time window and filters, _searchResults collects records, _searchHandle holds the open
 * device search, and _searchResulType and _searchResultDescription tag each record as it is read.
 * A search must run in this order: FindFile or FindTextFile opens the handle, FindNextFile is
 * called until it returns false, and FindClose releases the handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver : DeviceDriver
    {
        /// <summary>
        /// Returns without doing anything when PTZ is disabled or the video has no camera data.
        /// FocusNear is stored in PtzCommandPrevious before anything is sent, so PtzStop later
        /// picks the focus stop path for IsLengendIP cameras and the matching command code for the
        /// others.
        /// </summary>
        public override void PtzFocusNear(Video video, int speed)
        {
            Camera camera = video.Camera;
            if (camera.PtzEnabled == false)
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            cd.PtzCommandPrevious = PtzCommand.FocusNear;
            if (IsLengendIP(camera))
            {
                SendPtzCommandToLegendCamera(camera,PtzCommand.FocusNear,speed);
                return;
            }

            // The speed variant is tried first. Only a NotSupported error falls back to the call
            // without speed, using the same command code. Any other failure is dropped without a
            // log entry.
            if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle, 13, 0, speed))
            {
                ErrorCodeHikSdk ec = GetErrorCode();
                if (ec == ErrorCodeHikSdk.NotSupported)
                {
                    HikvisionInterop.NET_DVR_PTZControl(cd.LiveHandle, 13, 0);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as PtzFocusNear but stores FocusFar and sends a different command
        /// code, so PtzStop stops far focusing.
        /// </summary>
        public override void PtzFocusFar(Video video, int speed)
        {
            Camera camera = video.Camera;
            if (camera.PtzEnabled == false)
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            cd.PtzCommandPrevious = PtzCommand.FocusFar;
            if (IsLengendIP(camera))
            {
                SendPtzCommandToLegendCamera(camera, PtzCommand.FocusFar, speed);
                return;
            }
            
            if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle, 14, 0, speed))
            {
                ErrorCodeHikSdk ec = GetErrorCode();
                if (ec == ErrorCodeHikSdk.NotSupported)
                {
                    HikvisionInterop.NET_DVR_PTZControl(cd.LiveHandle, 14, 0);
                }
            }
        }

        /// <summary>
        /// Turns signed pan and tilt values into a single direction command. The speed is the
        /// larger absolute component, so pan -3 with tilt 5 moves at speed 5. The zoom value is
        /// used only on the IsLengendIP HTTP path.
        /// </summary>
        public override void Ptz(Video video, int pan, int tilt, int zoom)
        {
            Camera camera = video.Camera;

            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            // On IP cameras the command stays None when pan and tilt are both zero, because none
            // of the eight branches below matches.
            PtzCommand ptzCommand = PtzCommand.None;
            int absPan = Math.Abs(pan);
            int absTilt = Math.Abs(tilt);
            int speed = (absPan > absTilt) ? absPan : absTilt; // resultant

            // Encoder/DVR cameras map two dimentional movement directions on to four directions only.
            if (!video.Camera.IsIpCamera)
            {
                // The axis with the larger magnitude wins, and a tie goes to pan. For example, pan
                // 4 with tilt -4 gives PanRight, and pan 0 with tilt 0 also gives PanRight, since
                // 0 is not below zero.
                if (absPan >= absTilt)
                {
                    if (pan < 0)
                    {
                        ptzCommand = PtzCommand.PanLeft;
                    }
                    else
                    {
                        ptzCommand = PtzCommand.PanRight;
                    }
                }
                else
                {
                    if (tilt < 0)
                    {
                        ptzCommand = PtzCommand.TiltDown;
                    }
                    else
                    {
                        ptzCommand = PtzCommand.TiltUp;
                    }
                }
            }
            else
            {
                /*
                 *   upleft   up      upright
                 *   left    stop      right
                 *  downleft down    downright
                 */
                if ((pan == 0) && (tilt > 0))
                {
                    ptzCommand = PtzCommand.TiltUp;
                }
                else if ((pan == 0) && (tilt < 0))
                {
                    ptzCommand = PtzCommand.TiltDown;
                }
                else if ((pan > 0) && (tilt == 0))
                {
                    ptzCommand = PtzCommand.PanRight;
                }
                else if ((pan < 0) && (tilt == 0))
                {
                    ptzCommand = PtzCommand.PanLeft;
                }
                else if ((pan > 0) && (tilt > 0))
                {
                    // Diagonal commands apply only when both axes are nonzero. For example, pan 2
                    // with tilt -1 gives DownRight, whatever the magnitudes.
                    ptzCommand = PtzCommand.UpRight;
                }
                else if ((pan > 0) && (tilt < 0))
                {
                    ptzCommand = PtzCommand.DownRight;
                }
                else if ((pan < 0) && (tilt > 0))
                {
                    ptzCommand = PtzCommand.UpLeft;
                }
                else if ((pan < 0) && (tilt < 0))
                {
                    ptzCommand = PtzCommand.DownLeft;
                }
            }

            // Only live video on a PTZ-enabled camera moves the camera. Live video without PTZ,
            // and all playback, fall back to digital zoom, which reads the speed from
            // cd.DigitalZoomSpeed, so that value is set before each call.
            if (cd.Video.IsLive)
            {
                if (camera.PtzEnabled == true)
                {
                    if (IsLengendIP(camera))
                    {
                        // Raw axis values are scaled by four, so pan 3 is sent as 12. This path
                        // returns before PtzCommandPrevious is updated, so PtzStop reaches its
                        // HTTP zero-move branch unless a focus or iris command was stored earlier.
                        SendPtzCommandHttp(camera, pan * 4, tilt * 4, zoom * 4);
                        return;
                    }

                    // Stored before the SDK call, so PtzStop can pass the same command code back
                    // even when this call fails.
                    cd.PtzCommandPrevious = ptzCommand;
                    if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle, (int)ptzCommand, 0, speed))
                    {
                        // A failed move is only logged. The caller is not told.
                        FireLogWarning("SDK call failed:" + GetErrorMessage());
                    }
                }
                else
                {
                    cd.DigitalZoomSpeed = speed;
                    LiveVideoDigitalZoom(cd.Video, ptzCommand);
                }
            }
            else
            {
                cd.DigitalZoomSpeed = speed;
                PlaybackDigitalZoom(cd.Video, ptzCommand);
            }
        }
     
        /// <summary>
        /// Stopping depends on the mode. Live video with PTZ sends a stop for the last stored
        /// command, while other cases only halt a running digital zoom timer.
        /// </summary>
        public override void PtzStop(Video video)
        {
            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            if (camera.PtzEnabled == true && video.IsLive)
            {
                if (IsLengendIP(camera))
                {
                    // IsLengendIP cameras need a stop matched to the kind of motion, so iris and
                    // focus commands get their own stop requests and everything else gets an HTTP
                    // move of zero on all axes.
                    if (cd.PtzCommandPrevious == PtzCommand.IrisEnlarge ||
                        cd.PtzCommandPrevious == PtzCommand.IrisShrink)
                    {
                        SendIrisCommandToLegendCamera(camera, true, true);
                    }
                    else if (cd.PtzCommandPrevious == PtzCommand.FocusFar ||
                        cd.PtzCommandPrevious == PtzCommand.FocusNear)
                    {
                        SendFocusCommandToLegendCamera(camera, true, true);
                    }
                    else
                    {
                        SendPtzCommandHttp(camera, 0, 0, 0);
                    }
                    // Resetting to None means a repeated stop no longer matches the focus or iris
                    // branches.
                    cd.PtzCommandPrevious = PtzCommand.None;
                    return;
                }
  
                // Reuses the command code saved when the movement began, sends 1 instead of 0 as
                // the third argument and 0 as the speed. If nothing was started, the code sent is
                // None.
                if (!HikvisionInterop.NET_DVR_PTZControlWithSpeed(cd.LiveHandle, (int)cd.PtzCommandPrevious, 1, 0))
                {
                    HandleError();
                }
                // Cleared even when the SDK call failed, after HandleError has dealt with the
                // error.
                cd.PtzCommandPrevious = PtzCommand.None;
            }
            else if (cd.DigitalZoomTimer.Enabled)
            {
                // Reached when PTZ is off or the video is playback. The timer is stopped only if
                // it is running.
                cd.DigitalZoomTimer.Stop();
            }
        }

        /// <summary>
        /// Looks up camera data through the camera's first video, so it works without a specific
        /// Video. IsLengendIP cameras return silently. A failed SDK call throws, with the message
        /// formatted from the matching PTZCruiseCodeEnum value.
        /// </summary>
        public override void PtzTourGoto(Camera camera, int tour)
        {
            CameraData cd = GetCameraDataForFirstVideo(camera, true);
            if (cd == null)
            {
                return;
            }

            if (IsLengendIP(camera))
            {
                return;
            }

            if (!HikvisionInterop.NET_DVR_PTZTrack(cd.LiveHandle, 36))
            {
                throw new Exception(String.Format(CoordinatorText.GetText(TextId.HikvisionPtzMessageTourCmdFailed),
                    Enum.ToObject(typeof(PTZCruiseCodeEnum),PTZCruiseCodeEnum.RUN_CRUISE)));
            }
        }

        /// <summary>
        /// Follows the same pattern as PtzTourGoto but uses the video's camera data and a different
        /// track code. Failures throw instead of being logged.
        /// </summary>
        public override void PtzTourRecordStart(Video video, int tour)
        {
            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            if (IsLengendIP(camera))
            {
                return;
            }

            if (!HikvisionInterop.NET_DVR_PTZTrack(cd.LiveHandle, 34))
            {
                throw new Exception(String.Format(CoordinatorText.GetText(TextId.HikvisionPtzMessageTourCmdFailed),
                    Enum.ToObject(typeof(PTZCruiseCodeEnum), PTZCruiseCodeEnum.STO_MEM_CRUISE)));
            }
        }

        /// <summary>
        /// Matches PtzTourRecordStart except for the track code and the enum value named in the
        /// failure message.
        /// </summary>
        public override void PtzTourRecordStop(Video video, int tour)
        {
            Camera camera = video.Camera;
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            if (IsLengendIP(camera))
            {
                return;
            }

            if (!HikvisionInterop.NET_DVR_PTZTrack(cd.LiveHandle, 35))
            {
                throw new Exception(String.Format(CoordinatorText.GetText(TextId.HikvisionPtzMessageTourCmdFailed),
                    Enum.ToObject(typeof(PTZCruiseCodeEnum), PTZCruiseCodeEnum.STA_MEM_CRUISE)));
            }
        }

        /// <summary>
        /// The IsLengendIP check comes before the null check on camera data, so those cameras
        /// receive autofocus even when no camera data exists. Other cameras use the login _userId
        /// and a channel of Number plus one, so camera Number 0 is addressed as channel 1.
        /// </summary>
        public override void PtzAutofocus(Video video)
        {
            CameraData cd = GetCameraData(video);
            if (IsLengendIP(video.Camera))
            {
                SendAutofocusCommandToLegendCamera(video.Camera);
                return;
            }

            if (cd == null)
            {
                return;
            }

            if (!HikvisionInterop.NET_DVR_FocusOnePush(_userId, video.Camera.Number + 1))
            {
                FireLogWarning("SDK call failed:" + GetErrorMessage());
            }
        }

        /// <summary>
        /// IsLengendIP cameras are skipped here. Other cameras need camera data and are addressed
        /// by _userId and Number plus one, as in PtzAutofocus.
        /// </summary>
        public override void PtzResetLens(Video video)
        {
            Camera camera = video.Camera;
            if (IsLengendIP(camera))
            {
                return;
            }

            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                return;
            }

            if (!HikvisionInterop.NET_DVR_ResetLens(_userId, camera.Number + 1))
            {
                FireLogWarning("SDK call failed:" + GetErrorMessage());
            }
        }

        /// <summary>
        /// Any camera analysis in progress is cancelled. A disk analysis in progress makes this
        /// throw, because both operations share the search fields. The request is stored and
        /// results are cleared before validation, because IsDeviceAlarms reads _searchRequest.
        /// </summary>
        public override void Search(SearchRequest searchRequest)
        {
            if (_cameraAnalysisWorker != null && _cameraAnalysisWorker.IsBusy)
            {
                CameraAnalysisAbort(null);
            }
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                throw new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionDiskAnalysIsInProgress));
            }

            this._searchRequest = searchRequest;
            _searchResults.Clear();
            
            // An empty camera list is accepted only when device-level alarm events are requested.
            // Errors found by validation are raised through FireException and return without
            // starting a worker.
            if (!IsDeviceAlarms() && (searchRequest.CameraNumbers.Count == 0))
            {
                FireException(new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionNoCameraProvided)));
                return;
            }
            if (searchRequest.EventTypes.Count == 0)
            {
                FireException(new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionNoEventProvided)));
                return;
            }
            // A new worker is created for every search, so SearchAbort and the completion handler
            // act on the most recent one. The request is also passed as the worker argument.
            _searchWorker = new BackgroundWorker();
            _searchWorker.DoWork += new DoWorkEventHandler(searchWorker_DoWork);
            _searchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(searchWorker_RunWorkerCompleted);
            _searchWorker.WorkerSupportsCancellation = true;
            _searchWorker.RunWorkerAsync(searchRequest);
        }

        /// <summary>
        /// Reads the _searchRequest field, not a parameter, so callers must assign it first, as
        /// Search does.
        /// </summary>
        protected bool IsDeviceAlarms()
        {
            if (_searchRequest.ContainsEvent(SearchRequestType.Alarms))
            {
                return true;
            }
            if (_searchRequest.ContainsEvent(SearchRequestType.IntrusionAlarm))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on the worker thread. SearchImplementation fills the shared _searchResults, then
        /// the list is copied into a new list for e.Result, so the completion handler gets a
        /// separate list that later Clear calls do not empty. An exception leaves e.Result null.
        /// </summary>
        private void searchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this._searchRequest = e.Argument as SearchRequest;
                BackgroundWorker worker = sender as BackgroundWorker;

                List<SearchResult> searchResults = new List<SearchResult>();
                SearchImplementation(false, worker);
                FireSearchResultsRetrieved(Device, _searchResults);

                searchResults.AddRange(_searchResults);
                e.Result = searchResults;
            }
            catch (Exception exception)
            {
                FireException(exception);
            }
        }

        /// <summary>
        /// An aborted search closes any open device handle, reports the abort and clears the flag
        /// so the next search is not treated as aborted. A normal finish re-fires the collected
        /// results, when there are any, and reports progress 100.
        /// </summary>
        private void searchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._searchAborted)
            {
                FindClose();
                FireSearchAborted(_device, _searchRequest);
                _searchAborted = false;
            }
            else
            {
                if (e.Result != null)
                {
                    FireSearchResultsRetrieved(_device, e.Result as List<SearchResult>);
                }

                FireSearchProgress(_device, 100);
            }
        }

        /// <summary>
        /// Results build up in _searchResults across every pass and camera, because nothing here
        /// clears them. The result type and description fields are set before each SearchCamera
        /// pass, because FindNextFile tags each record with their current values.
        /// </summary>
        protected virtual void SearchImplementation(Boolean isDiskAnalysis, BackgroundWorker worker)
        {
            for (int index = 0; index < _searchRequest.CameraNumbers.Count; index++)
            {
                // An All request runs one pass per camera with code 255 and skips every other
                // filter. FindNextFile then retypes each record from its own file type.
                if (_searchRequest.ContainsEvent(SearchRequestType.All))
                {
                    _searchResulType = SearchResultType.NormalVideo;
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 255, worker);
                    continue;
                }

                if (_searchRequest.ContainsEvent(SearchRequestType.Alarms))
                {
                    _searchResulType = SearchResultType.Alarms;
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 2, worker);

                }
                if (_searchRequest.ContainsEvent(SearchRequestType.Motion))
                {
                    _searchResulType = SearchResultType.Motion;
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 1, worker);
                }
                // Protected uses the same code as All but tags records as Protected. Unlike All,
                // it can be combined with the other filters in one loop iteration.
                if (_searchRequest.ContainsEvent(SearchRequestType.Protected))
                {
                    _searchResulType = SearchResultType.Protected;
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 255, worker);
                }
                // Other runs five passes with different file type codes. Each pass changes only
                // the description, and the type stays Other.
                if (_searchRequest.ContainsEvent(SearchRequestType.Other))
                {
                    _searchResulType = SearchResultType.Other;

                    // These will be casted in FindNextFile as SearchResultType.Other (no description distinction by type)
                    _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchSchedule);
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 0, worker);
                    _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchAlarmOrMotion);
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 3, worker);
                    _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchAlarmAndMotion);
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 4, worker);
                    _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchCommandTrigger);
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 5, worker);
                    _searchResultDescription = CoordinatorText.GetText(TextId.HikvisionCommonSearchManuallyRecord);
                    SearchCamera(isDiskAnalysis, _searchRequest.CameraNumbers[index], 6, worker);
                }
            }
        }

        /// <summary>
        /// Checks for cancellation before opening a search and again after every record. Code 254
        /// goes to the text search, and every other code goes to FindFile. When
        /// isDiskAnalysisOrVideoProtection is false, the whole collected list, not just the new
        /// record, is fired after each step once it is non-empty, including IsFinding steps.
        /// </summary>
        protected virtual void SearchCamera(Boolean isDiskAnalysisOrVideoProtection, int camera, uint searchCommand, BackgroundWorker worker)
        {
            if ((worker != null) && (worker.CancellationPending))
            {
                return;
            }
            if (searchCommand == 254) //Text Search case
            {
                FindTextFile(camera);
            }
            else
            {
                FindFile(camera, searchCommand);
            }

            while (FindNextFile(camera))
            {
                if ((worker != null) && (worker.CancellationPending))
                {
                    // The handle is closed here because returning early skips the FindClose that
                    // FindNextFile performs when the search ends.
                    FindClose();
                    return;
                }
                if (!isDiskAnalysisOrVideoProtection && (_searchResults.Count > 0))
                {
                    FireSearchResultsRetrieved(this.Device, _searchResults);
                }
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The search actually stops when SearchCamera
        /// next polls the flag between records.
        /// </summary>
        public override void SearchAbort()
        {
            // The flag is set only when a search is running, so its completion is the one marked
            // as aborted.
            if (null == _searchWorker)
            {
                return;
            }
            if (_searchWorker.IsBusy)
            {
                _searchAborted = true;
                _searchWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Closes any open handle first, so only one device search is open at a time. Start and end
        /// dates equal to MinValue or MaxValue mean the range is open on that side, and the missing
        /// bound is taken from the device clock.
        /// </summary>
        public virtual void FindFile(int camera, uint searchCommand)
        {
            if (_searchHandle > -1)
            {
                FindClose();
            }

            IntPtr searchStruct = IntPtr.Zero;
            try
            {
                // MaxValue marks the device clock as not yet read, so at most one
                // GetDeviceDateTime call is made even when both bounds are open.
                DateTime deviceDateTime = DateTime.MaxValue;
                DvrTime fromTime = new DvrTime();

                if (_searchRequest.FromDate == DateTime.MinValue)
                {
                    deviceDateTime = GetDeviceDateTime();
                    // With an open start date, cached-data requests look back 10 days from the
                    // device clock and other requests look back 5 years.
                    if (_searchRequest.UseCachedData)
                    {
                        fromTime.Set(deviceDateTime.AddDays(-10));
                    }
                    else
                    {
                        fromTime.Set(deviceDateTime.AddYears(-5));
                    }
                }
                else
                {
                    fromTime.Set(_searchRequest.FromDate);
                }
                DvrTime toTime = new DvrTime();
                if (_searchRequest.ToDate == DateTime.MaxValue)
                {
                    if (deviceDateTime == DateTime.MaxValue)
                    {
                        deviceDateTime = GetDeviceDateTime();
                    }
                    toTime.Set(deviceDateTime);
                }
                else
                {
                    toTime.Set(_searchRequest.ToDate);
                }

                NET_DVR_FILECOND lpFindInfo = new NET_DVR_FILECOND();
                lpFindInfo.Channel = DeviceChannelIndex(camera);
                lpFindInfo.FileType = searchCommand;
                lpFindInfo.StartTime = fromTime;
                lpFindInfo.EndTime = toTime;
                lpFindInfo.UseCardNumber = 0;
                lpFindInfo.IsLocked = 0xff;
                lpFindInfo.CardNumber = new byte[32];

                // The unmanaged buffer is released in finally on every path, including the early
                // return below. Marshal.FreeHGlobal does nothing when given IntPtr.Zero, so a
                // failure before allocation is harmless.
                searchStruct = Marshal.AllocHGlobal(Marshal.SizeOf(lpFindInfo));
                Marshal.StructureToPtr(lpFindInfo, searchStruct, false);
                _searchHandle = HikvisionInterop.NET_DVR_FindFile_V30(_userId, searchStruct);

                // A negative handle leaves _searchHandle negative, so the FindNextFile loop that
                // follows returns false at once. During camera analysis the failure is only
                // logged. Otherwise it is raised through FireException and not thrown.
                if (_searchHandle < 0)
                {
                    // No record found is considered as failure as well :-/
                    string error = String.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), GetErrorMessage());
                    if (_cameraAnalysisWorker != null && _cameraAnalysisWorker.IsBusy)
                    {
                        FireLogWarning(error);
                        return;
                    }
                    FireException(new Exception(error));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(searchStruct);
            }
        }

        
        /// <summary>
        /// Maps a device file type to a result category. For example, 1 maps to Motion, 3 maps to
        /// Alarms, 6 maps to Other, and 0 or any unlisted value maps to NormalVideo.
        /// </summary>
        public virtual SearchResultType MapResultType(int ftype)
        {
            switch(ftype)
            {
                case 1:
                    return SearchResultType.Motion;
                case 2:
                case 3:
                case 4:
                    return SearchResultType.Alarms;
                case 5:
                case 6:
                    return SearchResultType.Other;
                default:
                    return SearchResultType.NormalVideo;
            }
        }

        /// <summary>
        /// Advances the open search by one step. It returns true for a record or for IsFinding, so
        /// the caller polls again, and returns false after closing the handle on any other
        /// response. A negative handle returns false without calling the SDK.
        /// </summary>
        public virtual bool FindNextFile(int camera)
        {
            IntPtr findData = IntPtr.Zero;

            if (_searchHandle < 0)
            {
                return false;
            }

            try 
            { 
                // A new unmanaged buffer is allocated on each call and freed in finally. It is
                // read back into a structure whatever the response, but its fields are used only
                // on Success.
                findData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_FINDDATA_V30)));
                SearchResponse findFileResponse = (SearchResponse)HikvisionInterop.NET_DVR_FindNextFile_V30(_searchHandle,findData);

                NET_DVR_FINDDATA_V30 findData2 = (NET_DVR_FINDDATA_V30)Marshal.PtrToStructure(findData, typeof(NET_DVR_FINDDATA_V30));

                switch(findFileResponse)
                {
                    case SearchResponse.Success:
                        String file2 = new String(findData2.FileName);
                        Int64 Size = findData2.FileSize;

                        // The DateTime constructor throws ArgumentOutOfRangeException for
                        // out-of-range fields. The exception passes out of this method to its
                        // caller.
                        DateTime start = new DateTime(findData2.StartTime.Year,
                                                   findData2.StartTime.Month,
                                                   findData2.StartTime.Day,
                                                   findData2.StartTime.Hour,
                                                   findData2.StartTime.Minute,
                                                   findData2.StartTime.Second);
                        DateTime stop = new DateTime(findData2.StopTime.Year,
                                                   findData2.StopTime.Month,
                                                   findData2.StopTime.Day,
                                                   findData2.StopTime.Hour,
                                                   findData2.StopTime.Minute,
                                                   findData2.StopTime.Second);

                        // In All searches the stored type follows each file's own type, so a
                        // FileType 1 record becomes Motion. In other passes the pass's type is
                        // kept.
                        SearchResultType sType = MapResultType(findData2.FileType);
                        if (sType != _searchResulType && _searchRequest.EventTypes[0] == SearchRequestType.All)
                        {
                            // Update _searchResultType progressively to find all types in case of SearchRequestType.All.
                            _searchResulType = sType; // treats case of no record at first attempt (when the entire day is LOCKED)
                        }
                        // Lock video management
                        _searchResulType = (findData2.FileLocked == Convert.ToByte(FileIsLocked.locked)) ? (SearchResultType)((int)_searchResulType | 0x20) : (SearchResultType)((int)_searchResulType & ~0x20);

                        // The type passed here has bit 0x20 set when the file is locked and
                        // cleared otherwise, so Motion on a locked file becomes Motion with 0x20
                        // added. Because the bit is cleared again for each unlocked record, it
                        // does not carry over from one record to the next.
                        SearchResult result = new SearchResult(start,
                                            stop,
                                            Device,
                                            camera,
                                            _searchResulType,
                                            _searchResultDescription,
                                            file2,
                                            "",
                                            Size);
                        // Added to the shared list that SearchCamera fires and the workers copy.
                        _searchResults.Add(result);
                        return true;
                    case SearchResponse.IsFinding:
                        return true;
                    default:
                        FindClose();
                        return false;
                }

            }
            finally
            {
                Marshal.FreeHGlobal(findData);
            }
        }
        
        /// <summary>
        /// The lock stops two callers, such as a cancelled SearchCamera and the search completion
        /// handler, from closing the handle at the same time. finally resets the handle to -1 even
        /// when the SDK close fails, so a handle is never closed twice.
        /// </summary>
        public virtual void FindClose()
        {
            lock(_lockObject)
            { 
                try
                {
                    if (_searchHandle < 0)
                    {
                        return;
                    }

                    // A failed close is raised through FireException and not thrown.
                    if (-1 == HikvisionInterop.NET_DVR_FindClose_V30(_searchHandle))
                    {
                        FireException(new Exception("SDK FindClose() call failed"));
                    }
                }
                finally
                {
                    _searchHandle = -1;
                }
            }
        }

        /// <summary>
        /// Builds the text search the same way FindFile builds a file search. An open start date
        /// always looks back 10 years from the device clock, whatever UseCachedData says, and
        /// matching ignores case.
        /// </summary>
        public virtual void FindTextFile(int camera)
        {
            if (_searchHandle > -1)
            {
                FindClose();
            }

            IntPtr searchStruct = IntPtr.Zero;
            try
            {
                DateTime deviceDateTime = DateTime.MaxValue;
                DvrTime fromTime = new DvrTime();
                if (_searchRequest.FromDate == DateTime.MinValue)
                {
                    deviceDateTime = GetDeviceDateTime();
                    fromTime.Set(deviceDateTime.AddYears(-10));
                }
                else
                {
                    fromTime.Set(_searchRequest.FromDate);
                }
                DvrTime toTime = new DvrTime();
                if (_searchRequest.ToDate == DateTime.MaxValue)
                {
                    if (deviceDateTime == DateTime.MaxValue)
                    {
                        deviceDateTime = GetDeviceDateTime();
                    }
                    toTime.Set(deviceDateTime);
                }
                else
                {
                    toTime.Set(_searchRequest.ToDate);
                }

                NET_DVR_FIND_TEXT_COND lpFindInfo = new NET_DVR_FIND_TEXT_COND();
                lpFindInfo.Channel = DeviceChannelIndex(camera);
                lpFindInfo.Protocol = 2;
                lpFindInfo.MatchCase = 0; //Not case sensitive by default (1 for case sensitive)
                lpFindInfo.struStartTime = fromTime;
                lpFindInfo.struStopTime = toTime;
                lpFindInfo.UTextPro.KalatelText.TextKeyWords = _searchRequest.TextToFind;

                searchStruct = Marshal.AllocHGlobal(Marshal.SizeOf(lpFindInfo));
                Marshal.StructureToPtr(lpFindInfo, searchStruct, false);
                _searchHandle = HikvisionInterop.NET_DVR_FindFileByText(_userId, searchStruct);
                // Unlike FindFile, a failure here is always raised through FireException, even
                // while camera analysis is running.
                if (_searchHandle < 0)
                {
                    // No record found is considered as failure as well :-/
                    string error = String.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), GetErrorMessage());
                    FireException(new Exception(error));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(searchStruct);
            }
        }

        /// <summary>
        /// Does nothing if a disk analysis is already running. It cancels camera analysis and
        /// throws if a search is running. The new empty request is filled in for each channel by
        /// DoSearchAllTypeVideo.
        /// </summary>
        public override void DiskAnalysisRetrieve()
        {
            if (_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy)
            {
                return;
            }
            if (_cameraAnalysisWorker != null && _cameraAnalysisWorker.IsBusy)
            {
                CameraAnalysisAbort(null);
            }
            if (_searchWorker != null && _searchWorker.IsBusy)
            {
                throw new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionSearchIsInProgress));
            }
            SearchRequest request = new SearchRequest();
            _diskAnalysisWorker = new BackgroundWorker();
            _diskAnalysisWorker.DoWork += new DoWorkEventHandler(_diskAnalysisWorker_DoWork);
            _diskAnalysisWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_diskAnalysisWorker_RunWorkerCompleted);
            _diskAnalysisWorker.WorkerSupportsCancellation = true;
            _diskAnalysisWorker.RunWorkerAsync(request);
        }

        /// <summary>
        /// Only delivers results. A null result, which comes from an exception in DoWork, fires
        /// nothing.
        /// </summary>
        private void _diskAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                FireDiskAnalysisRetrieved(Device, e.Result as List<SearchResult>);
            }
        }

        /// <summary>
        /// One request object is reused for every channel, and its window and filters are
        /// overwritten each time. Virtual-stream cameras are left out of the standalone pass, while
        /// cameras in panoramic groups and encoders are always searched, each by its Slot.
        /// </summary>
        private void _diskAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                SearchRequest request = e.Argument as SearchRequest;
                BackgroundWorker worker = sender as BackgroundWorker;
                List<SearchResult> allSearchResult = new List<SearchResult>();

                // Get all Cameras & encoders to search
                // standalone
                for (int i = 0 ; i < _device.Cameras.Count ; i++)
                {
                    Camera c = _device.Cameras[i];
                    if (!c.IsVirtualStream)
                    {
                        int channelNumber = c.Slot;
                        DoSearchAllVideo(request, worker, allSearchResult, channelNumber);
                    }
                }
                // panoramic cameras
                foreach (CameraPanoramic p in _device.PanoramicCameras)
                {
                    foreach (Camera c in p.Cameras)
                    {
                        DoSearchAllVideo(request, worker, allSearchResult, c.Slot);
                    }
                }
                // encoders
                foreach (Encoder enc in _device.Encoders)
                {
                    foreach (Camera c in enc.Cameras)
                    {
                        DoSearchAllVideo(request, worker, allSearchResult, c.Slot);
                    }
                }

                
                // allSearchResult holds every channel's results in the order the channels were
                // visited.
                e.Result = allSearchResult;
            }
            catch (Exception exception)
            {
                FireException(exception);
            }
        }

        /// <summary>
        /// A dwSize above zero means the device reported a recording range, and the search covers
        /// exactly that range. Otherwise it runs from a fixed early date to the local clock.
        /// </summary>
        protected void DoSearchAllVideo(SearchRequest request, BackgroundWorker worker, List<SearchResult> allSearchResult, int channelNumber)
        {
            NET_DVR_RECORD_TIME t = GetDeviceRecordTime(channelNumber);
            if (t.dwSize > 0) //we already read it once, use it
            {
                request.FromDate = t.BeginRecTime.AsDateTime;
                request.ToDate = t.EndRecTime.AsDateTime;
            }
            else //GetRecordTime from dvr failed
            {
                request.FromDate = new DateTime(2008, 1, 1);
                request.ToDate = DateTime.Now;
            }

            DoSearchAllTypeVideo(request, worker, allSearchResult, channelNumber);
        }

        /// <summary>
        /// Resets the request to one camera with All events and clears the shared results before
        /// searching. The search runs in disk-analysis mode, so no per-record events are fired. A
        /// batch of 4000 or more starts follow-up searches over narrowed windows.
        /// </summary>
        protected void DoSearchAllTypeVideo(SearchRequest request, BackgroundWorker worker, List<SearchResult> allSearchResult, int channelNumber)
        {
             _searchRequest = request;
            _searchResults.Clear();
            request.CameraNumbers.Clear();
            request.EventTypes.Clear();
            request.CameraNumbers.Add(channelNumber);
            request.EventTypes.Add(SearchRequestType.All);

            SearchImplementation(true, worker);
            allSearchResult.AddRange(_searchResults);
            // HIKVISION Chip v7.07Vz hack: When a large set is splitten,
            // the size is not iterated accurately (repeated records and holes)
            if (_searchResults.Count >= 4000)
            {
                DoOverheadSearch(worker, allSearchResult);
            }
        }

        public override void DiskAnalysisAbort()
        {
            base.DiskAnalysisAbort();
        }

        /// <summary>
        /// A busy camera-analysis worker is cancelled and replaced with a new one, because
        /// CancelAsync does not stop it at once and calling RunWorkerAsync on a busy
        /// BackgroundWorker throws InvalidOperationException. Unlike Search, problems found by
        /// validation are only logged.
        /// </summary>
        public override void CameraAnalysisRetrieve(Camera camera, SearchRequest searchRequest)
        {
            if (GetCameraData(camera) == null)
            {
                return;
            }
            if (_cameraAnalysisWorker != null && _cameraAnalysisWorker.IsBusy)
            {
                CameraAnalysisAbort(null);
                _cameraAnalysisWorker = CreateCameraAnalysisWorker();
            }
            if ((_diskAnalysisWorker != null && _diskAnalysisWorker.IsBusy) || (_searchWorker != null && _searchWorker.IsBusy))
            {
                throw new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionDiskAnalysIsInProgress));
            }

            _searchRequest = searchRequest;
            _searchResults.Clear();

            if (searchRequest.CameraNumbers.Count == 0)
            {
                FireLogWarning(CoordinatorText.GetText(TextId.HikvisionSearchExceptionNoCameraProvided));
                return;
            }
            if (searchRequest.EventTypes.Count == 0)
            {
                FireLogWarning(CoordinatorText.GetText(TextId.HikvisionSearchExceptionNoEventProvided));
                return;
            }

            if (_cameraAnalysisWorker == null)
            {
                _cameraAnalysisWorker = CreateCameraAnalysisWorker();
            }
            _cameraAnalysisWorker.RunWorkerAsync(searchRequest);
        }

        /// <summary>
        /// Every worker made here is cancellable and uses the same handlers, so CameraAnalysisAbort
        /// and the completion logic work the same way on a replacement worker.
        /// </summary>
        private BackgroundWorker CreateCameraAnalysisWorker()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(CameraAnalysisWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CameraAnalysisWorker_RunWorkerCompleted);
            worker.WorkerSupportsCancellation = true;
            return worker;
        }

        /// <summary>
        /// Searches only the first requested camera, with code 255 and disk-analysis mode, so no
        /// per-record events are fired. Missing camera data returns early and leaves e.Result null,
        /// so the completion handler fires nothing.
        /// </summary>
        private void CameraAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _searchRequest = e.Argument as SearchRequest;
                BackgroundWorker worker = sender as BackgroundWorker;
                List<SearchResult> allSearchResult = new List<SearchResult>();

                // HIKVISION Chip v7.07Vz hack: When a large set is splitten,
                // the size is not iterated accurately (repeated records and holes).
                int cameraNumber = _searchRequest.CameraNumbers[0];
                if (GetCameraData(cameraNumber) == null)
                {
                    return;
                }
                SearchCamera(true, cameraNumber, 255, worker);
                allSearchResult.AddRange(_searchResults);
                // Cached-data requests are never extended with follow-up searches, whatever the
                // batch size.
                if (_searchResults.Count >= 4000 && !_searchRequest.UseCachedData)
                {
                    DoOverheadSearch(worker, allSearchResult);
                }
                e.Result = allSearchResult;
            }
            catch (Exception exception)
            {
                FireException(exception);
            }
        }

        /// <summary>
        /// Every caller enters with at least 4000 results, so index 0 and the last index are valid,
        /// and the loop repeats only while that stays true. If results come newest first, ToDate
        /// moves to the last record's end. Otherwise FromDate moves one second past it, so a last
        /// end of 10:00:00 gives a new start of 10:00:01.
        /// </summary>
        protected void DoOverheadSearch(BackgroundWorker worker, List<SearchResult> allSearchResult)
        {
            int prevResultsCount = 0;
            do
            {
                prevResultsCount = _searchResults.Count;
                SearchResult firstRes = _searchResults[0];
                SearchResult lastRes = _searchResults[prevResultsCount - 1];
                if (firstRes.EndTime > lastRes.EndTime)
                {
                    _searchRequest.ToDate = lastRes.EndTime;
                }
                else
                {
                    _searchRequest.FromDate = lastRes.EndTime.AddSeconds(1);
                }
                // Each pass clears the shared list, so only allSearchResult keeps every batch.
                _searchResults.Clear();

                SearchImplementation(true, worker);
                allSearchResult.AddRange(_searchResults);
            } while (_searchResults.Count >= 4000);
        }

        /// <summary>
        /// An aborted run drops its results and clears the flag. Otherwise the camera and its data
        /// are looked up again from _searchRequest, and results are fired only when both exist and
        /// e.Result is not null.
        /// </summary>
        private void CameraAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_cameraAnalysisAborted)
            {
                _cameraAnalysisAborted = false;
            }
            else
            {
                int cameraNumber = _searchRequest.CameraNumbers[0];
                Camera camera = GetCamera(cameraNumber);
                if (camera == null)
                {
                    return;
                }
                if (GetCameraData(cameraNumber) == null || e.Result == null)
                {
                    return;
                }
                FireSearchResultsCameraRetrieved(camera, e.Result as List<SearchResult>);
            }
        }

        /// <summary>
        /// The flag is set before CancelAsync, so the completion handler sees it and drops the
        /// partial results. Nothing happens when no worker is running.
        /// </summary>
        public override void CameraAnalysisAbort(Camera camera)
        {
            if (_cameraAnalysisWorker == null || !_cameraAnalysisWorker.IsBusy)
            {
                return;
            }
            _cameraAnalysisAborted = true;
            _cameraAnalysisWorker.CancelAsync();
        }

        /// <summary>
        /// Builds an All request over the given cameras' slots and window. Protection runs on a new
        /// worker stored in _protectWorker.
        /// </summary>
        public override void VideoProtect(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            SearchRequest request = GenerateVideoProtectSearchRequest(cameras, startTime, endTime);

            _protectWorker = new BackgroundWorker();
            _protectWorker.DoWork += new DoWorkEventHandler(protectWorker_DoWork);
            _protectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(protectWorker_RunWorkerCompleted);
            _protectWorker.WorkerSupportsCancellation = true;
            _protectWorker.RunWorkerAsync(request);
        }

        /// <summary>
        /// Matches VideoProtect but uses the unprotect handlers, which pass false to
        /// ProtectImplementation.
        /// </summary>
        public override void VideoUnprotect(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            SearchRequest request = GenerateVideoProtectSearchRequest(cameras, startTime, endTime);

            _protectWorker = new BackgroundWorker();
            _protectWorker.DoWork += new DoWorkEventHandler(unprotectWorker_DoWork);
            _protectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(unprotectWorker_RunWorkerCompleted);
            _protectWorker.WorkerSupportsCancellation = true;
            _protectWorker.RunWorkerAsync(request);
        }

        /// <summary>
        /// Runs on the caller's thread with a null worker, so SearchCamera's cancellation checks
        /// are skipped. It uses the shared search fields directly.
        /// </summary>
        public override void VideoUnprotectSync(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            _searchRequest = GenerateVideoProtectSearchRequest(cameras, startTime, endTime);
            _searchResults.Clear();
            ProtectImplementation(null, false);
        }

        /// <summary>
        /// Cameras are identified by Slot, as in disk analysis. Including All makes
        /// SearchImplementation run one code 255 pass for each camera.
        /// </summary>
        private SearchRequest GenerateVideoProtectSearchRequest(List<Camera> cameras, DateTime startTime, DateTime endTime)
        {
            SearchRequest request = new SearchRequest();
            foreach(Camera camera in cameras)
            {
                request.CameraNumbers.Add(camera.Slot);
            }
            request.FromDate = startTime;
            request.ToDate = endTime;
            request.IncludeEvent(SearchRequestType.All);
            return request;
        }

        /// <summary>
        /// Clears the shared results before ProtectImplementation fills them, then copies them into
        /// a separate list for the completion handler.
        /// </summary>
        private void protectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _searchRequest = e.Argument as SearchRequest;
            BackgroundWorker worker = sender as BackgroundWorker;
            List<SearchResult> searchResults = new List<SearchResult>();

            _searchResults.Clear();

            ProtectImplementation(worker, true);

            searchResults.AddRange(_searchResults);
            e.Result = searchResults;
        }

        /// <summary>
        /// Matches protectWorker_DoWork but passes false to ProtectImplementation.
        /// </summary>
        private void unprotectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _searchRequest = e.Argument as SearchRequest;
            BackgroundWorker worker = sender as BackgroundWorker;
            List<SearchResult> searchResults = new List<SearchResult>();

            _searchResults.Clear();

            ProtectImplementation(worker, false);

            searchResults.AddRange(_searchResults);
            e.Result = searchResults;
        }
    }
}
