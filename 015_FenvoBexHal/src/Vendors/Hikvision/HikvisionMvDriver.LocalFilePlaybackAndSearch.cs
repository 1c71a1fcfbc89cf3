/*
 * Plays back local recording files through the PlayM4 player SDK, and searches a connected device
 * for recordings and alarm events through the NET_DVR SDK on a background worker. The playback
 * methods find a video's camera data, use its LocalFilePort, and share the ForwardMultiplier,
 * RewindMultiplier and IsReversePlay fields, so a rewind or fast-forward decides how a later
 * resume re-seeks. Search stores the request and starts a BackgroundWorker. DoWork waits on
 * _searchEvent, loads the event configs, then runs find, find-next and close cycles that all go
 * through the single _searchHandle field and append to _searchResults. RunWorkerCompleted reports
 * the results or the abort and releases _searchEvent for the next search.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    internal partial class HikvisionMvDriver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// What this does depends on the video's current state. From paused, playing or frame-next
        /// it starts reverse play at the given speed. From fast-forward it steps the forward speed
        /// down one index and returns to normal play once that speed reaches 1.0. From rewinding it
        /// either drops back to normal-speed reverse play or speeds the reverse play up. A
        /// frame-previous state, and any state not listed, leaves everything unchanged.
        /// </summary>
        protected void PlaybackRewindLocalFile(Video video, float speed, int numOfIFrameToSkip, int currentPos)
        {
            HikvisionDriver.CameraData cameraData = GetCameraData(video);
            // The port comes from FileData, which PlaybackLocalFileOpen fills in, so the file must
            // have been opened for this camera first.
            int i_playPort = cameraData.FileData.LocalFilePort;

            VideoState state = video.State;
            switch (state)
            {
                case VideoState.PlaybackPaused:
                case VideoState.PlaybackPlaying:
                case VideoState.PlaybackFrameNext:
                    // This method does not return on a false result. Once HandleErrorPlayM4
                    // returns, the multipliers and state below are still updated.
                    if (!HikvisionInterop.PlayM4_ReversePlay(i_playPort))
                        HandleErrorPlayM4(i_playPort, "Cannot PlaybackRewindLocalFile, PlayM4_ReversePlay failed.");

                    // RewindMultiplier keeps the speed so the rewinding branch can compare it with
                    // the next request. IsReversePlay makes PlaybackResumeLocal re-seek before it
                    // plays forward again.
                    cameraData.RewindMultiplier = speed;
                    cameraData.IsReversePlay = true;

                    SetVideoState(video, VideoState.PlaybackRewinding);
                    break;

                case VideoState.PlaybackFastForwarding:
                    // A rewind request during fast-forward slows it down by one step. For example,
                    // if the current multiplier is at index 2, index 1 of
                    // PlaybackFastForwardSpeeds becomes the new multiplier and the video's speed
                    // index.
                    int i_oldFastSpeedIdx = GetFastSpeedMultiplierIndex(video, cameraData.ForwardMultiplier);
                    int newFastForwardSpeedIdx = i_oldFastSpeedIdx - 1;
                    cameraData.ForwardMultiplier = Capabilities.PlaybackFastForwardSpeeds[newFastForwardSpeedIdx];
                    video.PlaybackSpeedIndex = newFastForwardSpeedIdx;

                    // PlayM4_Slow brings the decoder down one speed step to match the lower index
                    // chosen above.
                    if (!HikvisionInterop.PlayM4_Slow(i_playPort))
                        HandleErrorPlayM4(i_playPort, "Cannot PlaybackRewindLocalFile, PlaybackSpeedReset - SDK call failed" + HikvisionDriver.GetErrorMessage());
                    // The exact float comparison works because ForwardMultiplier was just copied
                    // from the speed table. At 1.0 the fast-forward is over, so the buffers are
                    // flushed, the position is restored to currentPos and the state goes back to
                    // playing.
                    if (cameraData.ForwardMultiplier == 1.0f)
                    {
                        ResetVideoLocalFile(i_playPort, currentPos);
                        SetVideoState(video, VideoState.PlaybackPlaying);
                    }
                    else
                    {
                        SetVideoState(video, VideoState.PlaybackFastForwarding);
                    }
                    break;

                case VideoState.PlaybackRewinding:
                    {
                        // A speed lower than the stored rewind multiplier means slower reverse
                        // play. The code does not step down; it restarts reverse play at 1.0,
                        // flushes the buffers and seeks back to currentPos.
                        if (speed < cameraData.RewindMultiplier)
                        {
                            if (!HikvisionInterop.PlayM4_ReversePlay(i_playPort))
                                HandleErrorPlayM4(i_playPort, "Cannot PlaybackRewindLocalFile, PlayM4_ReversePlay failed");

                            cameraData.RewindMultiplier = 1.0f;
                            ResetVideoLocalFile(i_playPort, currentPos);
                            SetVideoState(video, VideoState.PlaybackRewinding);
                        }
                        else
                        {
                            // A positive skip count switches the decoder to key frames only (frame
                            // type 1) and sets how many key frames to skip. ResetVideoLocalFile
                            // and PlaybackResumeLocalFile later set frame type 0 again to restore
                            // full decoding.
                            if (numOfIFrameToSkip > 0)
                            {
                                if (!HikvisionInterop.PlayM4_SetDecodeFrameType(i_playPort, 1))
                                    HandleErrorPlayM4(i_playPort, "Cannot PlaybackRewindLocalFile PlayM4_SetDecodeFrameType failed");

                                if (!HikvisionInterop.PlayM4_SetKeyFrameDecodeLevel(i_playPort, numOfIFrameToSkip))
                                    HandleErrorPlayM4(i_playPort, "Cannot PlaybackRewindLocalFile, PlayM4_SetKeyFrameDeocdeLevel failed");
                            }

                            // PlayM4_Fast raises the reverse speed one step, and the requested
                            // speed is stored so the next call compares against it.
                            HikvisionInterop.PlayM4_Fast(i_playPort);
                            cameraData.RewindMultiplier = speed;

                            SetVideoState(video, VideoState.PlaybackRewinding);
                        }
                    } break;

                // A frame-previous state ignores the rewind request and keeps its state.
                case VideoState.PlaybackFramePrevious:
                    break;
            }
        }

        /// <summary>
        /// Only pauses the decoder (pause flag 1). It does not change the video state or the stored
        /// multipliers, so a later resume still sees any fast or reverse play.
        /// </summary>
        private void PlaybackPauseLocalFile(Video video)
        {
            int i_playPort = GetCameraData(video).FileData.LocalFilePort;

            if (!HikvisionInterop.PlayM4_Pause(i_playPort, 1))
                HandleErrorPlayM4(i_playPort, "Cannot pause PlayM4_Pause failed");
        }

        /// <summary>
        /// Resumes a group of videos at one shared time. Only the first video's camera data decides
        /// whether a seek is needed, and its current time becomes the resume time for every video
        /// in the list. The list must hold at least one video, because videoList[0] is read.
        /// </summary>
        protected void PlaybackResumeLocal(List<Video> videoList)
        {
            DateTime resumeTime = DateTime.MinValue;

            HikvisionDriver.CameraData cameraData = GetCameraData(videoList[0]);

            // Normal-speed forward play needs no seek. In that case resumeTime stays
            // DateTime.MinValue, which PlaybackResumeLocalFile reads as "play from here".
            if (cameraData.ForwardMultiplier > 1.0 || cameraData.IsReversePlay)
                resumeTime = VideoGetTime(videoList[0]);

            foreach (Video v in videoList)
            {
                PlaybackResumeLocalFile(v, resumeTime);
                SetVideoState(v, VideoState.PlaybackPlaying);
                // Each video is resumed first, then marked as playing, then its completion event
                // is fired.
                FireCommandVideoCompleted(v, Command.PlaybackResume);
            }
        }

        /// <summary>
        /// When a resume time is given, full-frame decoding is restored and the source,
        /// video-source (1) and render (3) buffers are flushed before the seek. This drops frames
        /// queued during fast or reverse play. Then playback starts on the video's display handle
        /// and the direction and speed flags are reset.
        /// </summary>
        private void PlaybackResumeLocalFile(Video video, DateTime resumeTime)
        {
            HikvisionDriver.CameraData cameraData = GetCameraData(video);
            int i_playPort = cameraData.FileData.LocalFilePort;

            if (resumeTime != DateTime.MinValue)
            {
                if (!HikvisionInterop.PlayM4_SetDecodeFrameType(i_playPort, 0))
                    HandleErrorPlayM4(i_playPort, "Cannot PlaybackResumeLocalFile, PlayM4_SetDecodeFrameType failed");

                if (!HikvisionInterop.PlayM4_ResetSourceBuffer(i_playPort))
                    HandleErrorPlayM4(i_playPort, "Cannot PlaybackResumeLocalFile, PlayM4_ResetSourceBuffer failed");

                if (!HikvisionInterop.PlayM4_ResetBuffer(i_playPort, 1)) // BUF_VIDEO_SRC = 1
                    HandleErrorPlayM4(i_playPort, "Cannot PlaybackResumeLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_SRC failed");

                if (!HikvisionInterop.PlayM4_ResetBuffer(i_playPort, 3)) // BUF_VIDEO_RENDER = 3
                    HandleErrorPlayM4(i_playPort, "Cannot PlaybackResumeLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

                PlaybackSeekLocalFile(video, resumeTime);
            }

            if (!HikvisionInterop.PlayM4_Play(i_playPort, video.DisplayHandle))
                HandleErrorPlayM4(i_playPort, "Cannot PlaybackResumeLocalFile, PlayM4_Play failed");

            // Clearing these means the next resume at normal speed skips the flush and the seek.
            cameraData.IsReversePlay = false;
            cameraData.ForwardMultiplier = 1.0f;
        }

        /// <summary>
        /// Reads the file's extra metadata into an unmanaged buffer and returns its AlternateStream
        /// flag converted to bool, so any non-zero value gives true. If the read fails, it logs a
        /// warning and returns true.
        /// </summary>
        private Boolean GetLocalFileStreamType(string filePath)
        {
            IntPtr data = IntPtr.Zero;
            HARD_DRIVE_METADATA_EXTRA hard_Drive_MetaData = new HARD_DRIVE_METADATA_EXTRA(); //initialize to default
            bool isAlternateStream = true;
            try
            {
                // The buffer has the size of the managed struct, so PtrToStructure can copy
                // exactly one struct back out of it.
                data = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HARD_DRIVE_METADATA_EXTRA)));
                if (!HikvisionInterop.NET_DVR_GetExtraMetaDataFromFile(filePath, data))
                {
                    throw new Exception("Error reading extra meta data from file");
                }
                else
                {
                    hard_Drive_MetaData = (HARD_DRIVE_METADATA_EXTRA)Marshal.PtrToStructure(data, typeof(HARD_DRIVE_METADATA_EXTRA));
                }
            }
            catch (Exception e)
            {
                var message = string.Format("{0}:{1}", "Error while Getting VideoPartialFileTag", e.Message);
                FireLogWarning(message);
                // The return value is taken as true here, before the finally block runs. The
                // reassignment in finally therefore cannot change what a failed read returns.
                return isAlternateStream;
            }
            finally
            {
                // FreeHGlobal does nothing for IntPtr.Zero, so this is fine even if AllocHGlobal
                // was never reached.
                Marshal.FreeHGlobal(data);
                // On success this converts the metadata field before the return below. On the
                // failure path the returned value has already been fixed as true.
                isAlternateStream = Convert.ToBoolean(hard_Drive_MetaData.AlternateStream);
            }
            return isAlternateStream;
        }

        /// <summary>
        /// Opens a local file on a new player port. Steps that configure the port, such as the file
        /// reference callback, the secret key and the video and audio tracks, run before
        /// PlayM4_OpenFile. Afterwards the port and the file's time range are recorded, the
        /// camera's data is created on first use and linked to this video, metadata callbacks are
        /// registered on the port, and the capabilities are refreshed.
        /// </summary>
        public override void PlaybackLocalFileOpen(Video video)
        {
            string sourcePath = video.LocalFilePlayback.Filepath;
            int i_playPort = 0;
            // Every later PlayM4 call for this video uses this port, reading it back from
            // FileData.LocalFilePort.
            HikvisionInterop.PlayM4_GetPort(ref i_playPort);

            // A failure here throws directly. The calls after it report failures through
            // HandleErrorPlayM4 instead.
            if (!HikvisionInterop.PlayM4_SetFileRefCallBack(i_playPort, _fileRefCallback, 0))
                throw new Exception("SDK call failed: PlayM4_SetFileRefCallBack");

            // IMPORTANT: Encrypted local file keys must be 128 bits(i.e., 16 bytes). Otherwise, PlayM4_OpenFile FAILS.
            // PlayM4_SetSecretKey must be called before PlayM4_OpenFile
            if (video.LocalFilePlayback.IsEncrypted && !HikvisionInterop.PlayM4_SetSecretKey(i_playPort, 1, LocalFilePlaybackKey, 128))
                HandleErrorPlayM4(i_playPort, "Cannot PlaybackLocalFileOpen, PlayM4_SetSecretKey failed");

            // The camera number selects both the video track and the audio track inside the file.
            if (!HikvisionInterop.PlayM4_SetVideoTrack(i_playPort, video.Camera.Number))
                HandleErrorPlayM4(i_playPort, "Cannot PlaybackLocalFileOpen, PlayM4_SetVideoTrack failed");

            if (!HikvisionInterop.PlayM4_SetAudioTrack(i_playPort, video.Camera.Number))
                HandleErrorPlayM4(i_playPort, "Cannot PlaybackLocalFileOpen, PlayM4_SetAudioTrack failed");

            if (!HikvisionInterop.PlayM4_OpenFile(i_playPort, sourcePath))
                HandleErrorPlayM4(i_playPort, "Cannot PlaybackLocalFileOpen, PlayM4_OpenFile failed");

            var fileData = new HikvisionDriverLocalFileData();
            fileData.LocalFilePort = i_playPort;
            // GetLocalFileTime writes the start and end times straight into the new fileData's
            // fields through its out parameters.
            GetLocalFileTime(i_playPort, out fileData.StartTime, out fileData.EndTime);
            video.IsAlternateStream = GetLocalFileStreamType(sourcePath);

            // Camera data is created only once per camera. Opening another file for the same
            // camera reuses the entry and overwrites its Video and FileData.
            if (!_cameraData.ContainsKey(video.Camera))
                CameraDataAdd(video.Camera, new HikvisionDriver.CameraData(this));

            HikvisionDriver.CameraData cameraData = GetCameraData(video);
            cameraData.Video = video;
            cameraData.FileData = fileData;
            // The callbacks are registered after FileData is assigned, because they are given its
            // port.
            VehicleMetaCallbackSet(cameraData, cameraData.FileData.LocalFilePort);
            WaterMarkMetaCallbackSet(cameraData, cameraData.FileData.LocalFilePort);

            SetCameraCapabilities();
        }


        /// <summary>
        /// Returns a port to normal forward decoding at a position. It restores full-frame
        /// decoding, flushes the source and render (3) buffers, and seeks to currentPos with
        /// PlayM4_SetPlayedTimeEx. A currentPos of -1 skips the seek. Unlike
        /// PlaybackResumeLocalFile, it does not reset buffer type 1.
        /// </summary>
        private void ResetVideoLocalFile(int playPort, int currentPos)
        {
            if (!HikvisionInterop.PlayM4_SetDecodeFrameType(playPort, 0))
                HandleErrorPlayM4(playPort, "Cannot ResetVideoLocalFile, PlayM4_SetDecodeFrameType failed");

            if (!HikvisionInterop.PlayM4_ResetSourceBuffer(playPort))
                HandleErrorPlayM4(playPort, "Cannot ResetVideoLocalFile, PlayM4_ResetSourceBuffer failed");

            if (!HikvisionInterop.PlayM4_ResetBuffer(playPort, 3)) // BUF_VIDEO_RENDER = 3
                HandleErrorPlayM4(playPort, "Cannot ResetVideoLocalFile, PlayM4_ResetSourceBuffer BUF_VIDEO_RENDER failed");

            if (currentPos != -1 && !HikvisionInterop.PlayM4_SetPlayedTimeEx(playPort, currentPos))
                HandleErrorPlayM4(playPort, "Cannot ResetVideoLocalFile, PlayM4_SetPlayPos failed");
        }
        /// <summary>
        ///  Search the device for recordings and events
        /// </summary>
        /// <param name="searchRequest"></param>
        public override void Search(SearchRequest searchRequest)
        {
            // Each call replaces the stored request, clears the results of the previous search and
            // creates a new worker.
            this._searchRequest = searchRequest;
            this._searchResults.Clear();

            if (searchRequest.EventTypes.Count == 0)
            {
                // _searchRequest is the caller's object, so the caller's own event list also gains
                // All.
                this._searchRequest.EventTypes.Add(SearchRequestType.All);
            }

            _mvsearchWorker = new BackgroundWorker();
            _mvsearchWorker.DoWork += MvsearchWorker_DoWork;
            _mvsearchWorker.RunWorkerCompleted += MvsearchWorker_RunWorkerCompleted;
            _mvsearchWorker.WorkerSupportsCancellation = true;
            // The request is passed as the worker argument. DoWork reads _searchRequest back from
            // it.
            this._mvsearchWorker.RunWorkerAsync(this._searchRequest);
        }

        /// <summary>
        /// Runs on the worker thread. _searchEvent lets only one search run at a time: this waits
        /// until the previous search's completion handler sets it, then resets it so the next
        /// search waits in turn. If an exception is caught, the event is set here as well and the
        /// completion handler sees no error.
        /// </summary>
        protected virtual void MvsearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _searchEvent.WaitOne();
                _searchEvent.Reset();

                this._searchRequest = e.Argument as SearchRequest;
                BackgroundWorker worker = sender as BackgroundWorker;
                var results = new List<SearchResult>();
                _eventsConfig.Clear();
                // Loads 21 event configs numbered 1 to 21, which GetEventPriority later matches by
                // name. Cancellation is checked after each fetch.
                for (int i = 0; i < 21; i++)
                {
                    _eventsConfig.Add(GetMvEventHandleConfig(i + 1));
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // SearchImplementation appends to _searchResults. The entries are copied into a
                // new list, so the completion handler receives a list separate from the shared
                // field.
                SearchImplementation(false, worker, e);               
                results.AddRange(_searchResults);
                e.Result = results;
            }
            catch (Exception ex)
            {
                // Because the exception is handled here, e.Result is left unset and the completion
                // handler passes a null list to FireSearchResultsRetrieved.
                FireException(ex);
                _searchEvent.Set();
            }
        }

        /// <summary>
        /// Runs after DoWork ends. A cancelled run closes any open find handle and reports the
        /// abort. e.Result is read only when the run was not cancelled, because BackgroundWorker
        /// throws on reading Result of a cancelled run. Otherwise the results are reported,
        /// followed by 100 percent progress. The finally block always releases _searchEvent so a
        /// waiting search can start.
        /// </summary>
        private void MvsearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                {
                    MvFindClose();
                    FireSearchAborted(this._device, this._searchRequest);
                    return;
                }
                FireSearchResultsRetrieved(this._device, e.Result as List<SearchResult>);
                FireSearchProgress(this._device, 100);
            }
            finally
            {
                _searchEvent.Set();
            }
        }

        /// <summary>
        /// Does nothing unless the request contains Alarms, Event, Accelerometer or All. With All,
        /// it first searches recording files on every channel, then runs alarm-input event searches
        /// for All, Alarms or Event, and finally accelerometer events for All or Accelerometer. A
        /// cancellation seen at any point sets e.Cancel and returns at once.
        /// </summary>
        protected virtual void SearchImplementation(bool isDiskAnalysis, BackgroundWorker worker, DoWorkEventArgs e)
        {
            if (!this._searchRequest.ContainsEvent(SearchRequestType.Alarms) &&
             !this._searchRequest.ContainsEvent(SearchRequestType.Event) &&
             !this._searchRequest.ContainsEvent(SearchRequestType.Accelerometer) &&
             !this._searchRequest.ContainsEvent(SearchRequestType.All)
             )
            {
                return;
            }
            if (this._searchRequest.ContainsEvent(SearchRequestType.All))
            {
                // Find continuous and motion recordings.
                this._searchResulType = SearchResultType.NormalVideo;
                // Channel indexes run from 0 to 31. MvFindFile sends index + 1 to the device, and
                // file type 0xff asks for every file type.
                for (int i = 0; i < 32; i++)
                {
                    MvFindFile(i, 0xff);

                    // Records are pulled until MvFindNextFile returns false, which happens at the
                    // end of the search, on an error or when no handle is open. Cancellation is
                    // polled after each record.
                    while (MvFindNextFile(i))
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // The handle is closed before the next channel. MvFindFile expects
                    // _searchHandle to be -1 when a new search starts.
                    MvFindClose();
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            if (this._searchRequest.ContainsEvent(SearchRequestType.All) ||
                this._searchRequest.ContainsEvent(SearchRequestType.Alarms)||
                this._searchRequest.ContainsEvent(SearchRequestType.Event))
            {
                // Find all alarms on alarm input number 0 to 11
                if (SearchByAlarmInNo(ref worker, ref e, 0, 11) == 0) return;

                // Find all alarms on alarm input number 12 and 13
                if (SearchByAlarmInNo(ref worker, ref e, 12, 13) == 0) return;

                // Find all alarms on alarm input number 21, 26, 28, 29, 30, 31 of type event
                if (SearchByAlarmInNo(ref worker, ref e, 21, 21) == 0) return;
                // SearchByAlarmInNo covers every index from start to end inclusive. The J1939 call
                // therefore searches the whole span between the first and fourth J1939 index
                // constants.
                if (SearchByAlarmInNo(ref worker, ref e, ALARM_SPEED_INDEX, ALARM_SPEED_INDEX) == 0) return;
                if (SearchByAlarmInNo(ref worker, ref e, ALARM_J1939_INPUT1_INDEX, ALARM_J1939_INPUT4_INDEX) == 0) return;

            }

            if (this._searchRequest.ContainsEvent(SearchRequestType.All) ||
                this._searchRequest.ContainsEvent(SearchRequestType.Accelerometer))
            {
                // Find all Accelerometer event
                SearchByAlarmInNo(ref worker, ref e, ALARM_ACCELEROMETER_INDEX, ALARM_ACCELEROMETER_INDEX);
                return;
            }
        }

        /// <summary>
        /// For each alarm input from start to end inclusive, this opens an event search, drains it
        /// and closes it. For example, (12, 13) runs two searches. It returns 0 as soon as
        /// cancellation is seen, after setting e.Cancel, and 1 once the whole range is done.
        /// Callers use the 0 to stop all further searching.
        /// </summary>
        private int SearchByAlarmInNo(ref BackgroundWorker worker, ref DoWorkEventArgs e, int start, int end)
        {
            for (int i = start; i <= end; i++)
            {
                // Search command 2 becomes MajorType 1 in FindFileByEvent, which
                // FindNextFileByEvent treats as an alarm input.
                FindFileByEvent(i, 2);

                while (FindNextFileByEvent(i))
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return 0;
                    }
                }

                MvFindClose();
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return 0;
                }
            }

            return 1;
        }

        public override void SearchAbort()
        {
            if (this._mvsearchWorker == null)
            {
                return;
            }

            if (this._mvsearchWorker.IsBusy)
            {
                this._mvsearchWorker.CancelAsync();
            }

        }

        /// <summary>
        /// Opens an event search for one alarm input and stores the SDK handle in _searchHandle. If
        /// a handle is already open, FireException is called and the method then carries on
        /// building the new search.
        /// </summary>
        protected void FindFileByEvent(int alarmInNo, uint searchCommand)
        {
            if (_searchHandle > -1)
            {
                FireException(new Exception(CoordinatorText.GetText(TextId.HikvisionSearchExceptionSearchIsInProgress)));
            }

            IntPtr searchParamPtr = IntPtr.Zero;

            try
            {
                DvrTime startTimeStruct = new DvrTime();
                // A FromDate before 1980 is replaced by ten years before now. A ToDate of
                // DateTime.MaxValue is replaced by the current time. For example, a FromDate of
                // DateTime.MinValue searches from now minus ten years.
                if (this._searchRequest.FromDate < new DateTime(1980, 1, 1, 0, 0, 0))
                {
                    startTimeStruct.Set(DateTime.Now.AddYears(-10));
                }
                else
                {
                    startTimeStruct.Set(this._searchRequest.FromDate);
                }

                DateTime stopTime = DateTime.Now;
                DvrTime stopTimeStruct = new DvrTime();
                if (this._searchRequest.ToDate == DateTime.MaxValue)
                {
                    stopTimeStruct.Set(stopTime);
                }
                else
                {
                    stopTimeStruct.Set(this._searchRequest.ToDate);
                }

                NET_DVR_SEARCH_EVENT_PARAM searchParam = new NET_DVR_SEARCH_EVENT_PARAM();
                // For example, searchCommand 2 gives MajorType 1. A MinorType of 0xffff selects
                // every subtype.
                searchParam.MajorType = (ushort)(searchCommand - 1); //EVENT_ALARM_IN;
                searchParam.MinorType = 0xffff;       // All
                searchParam.StartTime = startTimeStruct;
                searchParam.EndTime = stopTimeStruct;
                searchParam.InitSearchEventParam();

                // Cannot use union in struct with non-unmanaged data types
                // Add the alarms as array
                NET_DVR_SEARCH_ALARM_PARAM search_alarm = new NET_DVR_SEARCH_ALARM_PARAM();
                // A 160-entry byte mask in which only alarmInNo is flagged, so each call searches
                // exactly one input. alarmInNo must be below 160.
                search_alarm.AlarmInNumber = new byte[160];
                search_alarm.AlarmInNumber[alarmInNo] = 1;
                searchParam.UnionSearchEventParam.SetAlarmSearchParam(search_alarm);

                searchParamPtr = Marshal.AllocHGlobal(Marshal.SizeOf(searchParam));
                // The third argument is false because the buffer is newly allocated and holds no
                // earlier struct to release.
                Marshal.StructureToPtr(searchParam, searchParamPtr, false);

                // A negative handle means the search did not open. FindNextFileByEvent then
                // returns false at once, and MvFindClose skips the close.
                _searchHandle = HikvisionInterop.NET_DVR_FindFileByEvent(_userId, searchParamPtr);
                if (_searchHandle < 0)
                {
                    var exceptionMessage = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), HikvisionDriver.GetErrorMessage());
                    FireException(new Exception(exceptionMessage));
                }
            }
            finally
            {
                // The parameter buffer is freed on every path, including when building the struct
                // throws.
                Marshal.FreeHGlobal(searchParamPtr);
            }
        }

        /// <summary>
        /// Fetches one event record and turns it into a SearchResult. It returns true while the
        /// caller should keep polling, whether a record was stored, skipped or is not yet
        /// available. It returns false to end the loop, on a file exception, an end or other
        /// response, an exception or a missing handle.
        /// </summary>
        protected bool FindNextFileByEvent(int alarmInNo)
        {
            IntPtr findDataPtr = IntPtr.Zero;

            if (_searchHandle < 0)
            {
                return false;
            }

            try
            {
                findDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_SEARCH_EVENT_RET)));
                SearchResponse searchResponse = (SearchResponse)HikvisionInterop.NET_DVR_FindNextEvent(_searchHandle, findDataPtr);
                // The returned struct is copied back before the switch, whatever response came
                // back. Its fields are used only in the Success case.
                NET_DVR_SEARCH_EVENT_RET findEvent = (NET_DVR_SEARCH_EVENT_RET)Marshal.PtrToStructure(findDataPtr, typeof(NET_DVR_SEARCH_EVENT_RET));

                switch (searchResponse)
                {
                    case SearchResponse.Success:
                        // Have found the file
                        DateTime StartTime = findEvent.StartTime.AsDateTime;
                        DateTime EndTime = findEvent.EndTime.AsDateTime;
                        SearchResultType resultType = SearchResultType.Other;
                        string resultDescription = string.Empty;

                        NET_DVR_SEARCH_ALARM_RESULT searchAlarmResult = findEvent.UnionSearchEventRet.AlarmResults;
                        // MajorType 0 is motion and 16 is text. MajorType 1 is an alarm input that
                        // is further classified by its input number into Event, AccelerometerEvent
                        // or Alarms. All other values become Other.
                        switch (findEvent.MajorType)
                        {
                            case 0: resultType = SearchResultType.Motion; break; // EVENT_MOTION_DETECT
                            case 1: // EVENT_ALARM_IN
                                if (searchAlarmResult.AlarmInputNumber == ALARM_SPEED_INDEX || searchAlarmResult.AlarmInputNumber == 21 ||
                                    searchAlarmResult.AlarmInputNumber == ALARM_J1939_INPUT1_INDEX || searchAlarmResult.AlarmInputNumber == ALARM_J1939_INPUT2_INDEX ||
                                    searchAlarmResult.AlarmInputNumber == ALARM_J1939_INPUT3_INDEX || searchAlarmResult.AlarmInputNumber == ALARM_J1939_INPUT4_INDEX)
                                { resultType = SearchResultType.Event; }
                                else if (searchAlarmResult.AlarmInputNumber == ALARM_ACCELEROMETER_INDEX)
                                { resultType = SearchResultType.AccelerometerEvent; }
                                else
                                { resultType = SearchResultType.Alarms; }
                                break;
                            case 2: resultType = SearchResultType.Other; break;
                            case 16: resultType = SearchResultType.Text; break;
                            default: resultType = SearchResultType.Other; break;
                        }

                        // if accept search result and not alarm return true
                        if (resultType == SearchResultType.Alarms && !this._searchRequest.ContainsEvent(SearchRequestType.Alarms)
                            && !this._searchRequest.ContainsEvent(SearchRequestType.All))
                        {
                            return true;
                        }

                        // To lock event on later time the name of the alarm is needed in the result so if there is no name use the channel name
                        resultDescription = string.IsNullOrWhiteSpace(searchAlarmResult.EventName)
                                ? string.Format("Alarm{0}", searchAlarmResult.AlarmInputNumber + 1)
                                : searchAlarmResult.EventName;

                        // Special case where startTime and EndTime is te same
                        if (StartTime.Equals(EndTime))
                        {
                            // A zero-length record that carries a pre or post duration is skipped.
                            // With both durations zero it continues and is kept as a zero-length
                            // result if it falls in the requested range.
                            if (searchAlarmResult.PreDuration > 0 || searchAlarmResult.PostDuration > 0)
                                return true;
                        }

                        // Now that we have the duration we don't need pre/post again (needed in download/lock)
                        TimeSpan start = new TimeSpan(0, (int)searchAlarmResult.PreDuration, 0);
                        TimeSpan end = new TimeSpan(0, (int)searchAlarmResult.PostDuration, 0);

                        StartTime = StartTime.Add(start);
                        EndTime = EndTime.Subtract(end);

                        // A record is kept if any part of it overlaps the request's own FromDate
                        // and ToDate, not the substituted dates used when the search was opened.
                        if (StartTime <= this._searchRequest.ToDate && EndTime >= this._searchRequest.FromDate)
                        {
                            // The priority comes from the event configs that DoWork loaded before
                            // the search started.
                            var priority = GetEventPriority(searchAlarmResult.EventName);

                            SearchResult searchResult = new SearchResult(StartTime,
                                                                         EndTime,
                                                                         Device,
                                                                         -1,
                                                                         resultType,
                                                                         string.Empty, //do not use resultDescription as it is saved on the event and if you modify this name after it will mismatch!
                                                                         resultDescription,
                                                                         string.Empty,
                                                                         0,
                                                                         start,
                                                                         end,
                                                                        priority);

                            _searchResults.Add(searchResult);
                        }
                        return true;

                    // IsFinding returns true so the caller polls again for the next record.
                    case SearchResponse.IsFinding:
                        // Is still finding but right now now item to return
                        return true;

                    case SearchResponse.FileException:
                        var exceptionMessage = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), HikvisionDriver.GetErrorMessage());
                        FireException(new Exception(exceptionMessage));
                        return false;

                    // Any other response, such as the end of the search, calls FindClose and ends
                    // the caller's loop. The caller then also calls MvFindClose.
                    default:
                        FindClose();
                        return false;

                }
            }
            catch (Exception ex)
            {
                // Failures, including marshalling errors, are reported and end the caller's loop.
                FireException(ex);
                return false;
            }
            finally
            {
                Marshal.FreeHGlobal(findDataPtr);
            }
        }


        /// <summary>
        /// Opens a recording-file search on device channel camera + 1 with the given file type. It
        /// searches files in every lock state, does not filter by card number, and sets the
        /// thin-record flag from the request. The time window follows the same rules as
        /// FindFileByEvent. If the open fails, the failure is only logged and the negative handle
        /// makes MvFindNextFile return false.
        /// </summary>
        protected virtual void MvFindFile(int camera, uint searchCommand)
        {
            if (_searchHandle > -1)
            {
                FireException(new Exception("Previous search in progress"));
            }

            IntPtr searchParamPtr = IntPtr.Zero;

            try
            {
                DvrTime startTimeStruct = new DvrTime();
                if (this._searchRequest.FromDate < new DateTime(1980, 1, 1, 0, 0, 0))
                {
                    startTimeStruct.Set(DateTime.Now.AddYears(-10));
                }
                else
                {
                    startTimeStruct.Set(this._searchRequest.FromDate);
                }

                DateTime stopTime = DateTime.Now;
                DvrTime stopTimeStruct = new DvrTime();
                if (this._searchRequest.ToDate == DateTime.MaxValue)
                {
                    stopTimeStruct.Set(stopTime);
                }
                else
                {
                    stopTimeStruct.Set(this._searchRequest.ToDate);
                }

                NET_DVR_FILECOND_V40 searchParam = new NET_DVR_FILECOND_V40();
                searchParam.Channel = camera + 1;
                searchParam.FileType = searchCommand;
                searchParam.StartTime = startTimeStruct;
                searchParam.EndTime = stopTimeStruct;
                searchParam.UseCardNumber = 0;
                searchParam.Locked = 0xff; // search all
                // Since UseCardNumber is 0, CardNumber gets an empty 32-byte array.
                searchParam.CardNumber = new byte[32];
                searchParam.DrawFrame = this._searchRequest.searchThinRecord;

                searchParamPtr = Marshal.AllocHGlobal(Marshal.SizeOf(searchParam));
                Marshal.StructureToPtr(searchParam, searchParamPtr, false);

                _searchHandle = HikvisionInterop.NET_DVR_FindFile_V40(_userId, searchParamPtr);
                if (_searchHandle < 0)
                {
                    FireLogInfo("SDK FindFile() call failed. " + HikvisionDriver.GetErrorMessage());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(searchParamPtr);
            }
        }

        /// <summary>
        /// Fetches one recording-file record and stores it as a SearchResult unless its type is
        /// Alarms. It returns true to keep polling, and false at the end of the search, on a file
        /// exception or when no handle is open.
        /// </summary>
        protected virtual bool MvFindNextFile(int camera)
        {
            IntPtr findDataPtr = IntPtr.Zero;

            if (_searchHandle < 0)
            {
                return false;
            }

            try
            {
                findDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NET_DVR_FINDDATA_V30)));
                SearchResponse searchResponse = (SearchResponse)HikvisionInterop.NET_DVR_FindNextFile_V30(_searchHandle, findDataPtr);
                NET_DVR_FINDDATA_V30 findData = (NET_DVR_FINDDATA_V30)Marshal.PtrToStructure(findDataPtr, typeof(NET_DVR_FINDDATA_V30));

                switch (searchResponse)
                {
                    case SearchResponse.Success:
                        // Have found the file
                        string fileName = new string(findData.FileName);
                        long fileSize = findData.FileSize;
                        // Invalid date fields make the DateTime constructor throw. The exception
                        // is not caught here; it passes through SearchImplementation to the
                        // handler in DoWork.
                        DateTime startTimeStruct = new DateTime(findData.StartTime.Year, findData.StartTime.Month, findData.StartTime.Day,
                                                                findData.StartTime.Hour, findData.StartTime.Minute, findData.StartTime.Second);
                        DateTime stopTimeStruct = new DateTime(findData.StopTime.Year, findData.StopTime.Month, findData.StopTime.Day,
                                                                findData.StopTime.Hour, findData.StopTime.Minute, findData.StopTime.Second);
                        // The alarms are search with FindByEvent, so they must be ignored and searched on the event search, only add normal videos...
                        _searchResulType = (SearchResultType)findData.FileType;
                        if (_searchResulType != SearchResultType.Alarms)
                        {
                            // Channel indexes 0 to 15 map to 32 to 47, and 16 to 31 map to the
                            // same range. For example, camera 5 and camera 21 both give channel
                            // 37.
                            int emsChannel = (camera >= 16) ? camera - 16 : camera;
                            emsChannel += 32;
                            SearchResult searchResult = new SearchResult(startTimeStruct,
                                                                         stopTimeStruct,
                                                                         Device,
                                                                         emsChannel,
                                                                         _searchResulType,
                                                                         _searchResultDescription,
                                                                         fileName,
                                                                         "",
                                                                         fileSize);
                            _searchResults.Add(searchResult);
                        }
                        return true;

                    case SearchResponse.IsFinding:
                        // Is still finding but right now now item to return
                        return true;

                    case SearchResponse.FileException:
                        var exceptionMessage = string.Format(CoordinatorText.GetText(TextId.HikvisionSearchExceptionReceivedFileException), HikvisionDriver.GetErrorMessage());
                        FireException(new Exception(exceptionMessage));
                        return false;

                    default:
                        FindClose();
                        return false;

                }
            }
            finally
            {
                Marshal.FreeHGlobal(findDataPtr);
            }
        }

        /// <summary>
        /// Closes the shared search handle if one is open. The finally block always sets the handle
        /// back to -1, even when the close fails or nothing was open, so the next FindFile call
        /// sees no search in progress.
        /// </summary>
        protected virtual void MvFindClose()
        {
            try
            {
                if (_searchHandle < 0)
                {
                    return;
                }
                int ret = HikvisionInterop.NET_DVR_FindClose_V30(_searchHandle);
                // A return of -1 from the close is reported as an exception. The handle is still
                // cleared below.
                if (ret == -1)
                {
                    FireException(new Exception("SDK FindClose() call failed"));
                }
            }
            finally
            {
                _searchHandle = -1;
            }
        }

        /// <summary>
        /// Get Event Priority enumerators
        /// </summary>
        /// <param name="eventName"></param>
        /// <returns></returns>
        private SearchResultPriority GetEventPriority(string eventName)
        {
            // A linear search by exact event name. The first matching config with priority 0, 1 or
            // 2 gives High, Medium or Low; for example, priority 1 gives Medium. A match with any
            // other priority keeps searching. No match gives None.
            for (int i = 0; i < _eventsConfig.Count; i++)
            {
                var evtConfig = _eventsConfig[i];
                if (evtConfig.EventName == eventName)
                {
                    switch (evtConfig.Priority)
                    {
                        case 0:
                            return SearchResultPriority.High;
                        case 1:
                            return SearchResultPriority.Medium;
                        case 2:
                            return SearchResultPriority.Low;
                    }
                }
            }
            return SearchResultPriority.None;
        }


        /// <summary>
        /// Forwards with an empty state. The next overload then passes 0 and an empty string for
        /// the remaining parameters.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filepath, DateTime startTime, DateTime endTime)
        {
            ExportVideo(videos, filepath, startTime, endTime, string.Empty);
        }
        public override void ExportVideo(Video[] videos, string filepath, DateTime startTime, DateTime endTime, string state)
        {
            ExportVideo(videos, filepath, startTime, endTime, state, 0, string.Empty);
        }
    }
}
