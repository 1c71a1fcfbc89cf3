/*
 * Runs recording search, disk analysis, video export and live event notifications for a video
 * recorder through COM storage-access, event-controller and equipment-manager controls. Search and
 * disk analysis run on BackgroundWorker threads: each opens one blocking storage connection, lists
 * normal recordings per camera, then lists motion and alarm logs per source and frame rate, and
 * collects SearchResult entries. Export starts a reusable worker that launches a separate STA
 * thread to copy clips remotely into temporary .asf files, rename them and append a tag footer,
 * while the worker reports time-based progress and watches for cancellation; the two threads share
 * state only through driver fields. Notifications connect controllers for the recorder and for
 * each Discovery105 camera, keep them in address-keyed dictionaries, and turn incoming events into
 * Notification objects under a lock.
 */
using VWEVENTCONTROLLERLib;
using VWPLUGINCONTROLLERLib;
using VWSTORAGEACCESSCONTROLLERLib;
using VWREMOTEUPDATECONTROLLERLib;
using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;

using System;
using System.Linq;
using System.Net.Sockets;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.Threading;
using FenvoBex.Hal;
using System.Text.RegularExpressions;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public partial class Tvn40Driver : DeviceDriver
    {
        /// <summary>
        /// Value compared with storageAccess.Status in GetExportClips; any other status makes it
        /// reconnect before querying.
        /// </summary>
        private const int StorageAccessStatusConnected = 2;
        /// <summary>
        /// Equipment manager status that makes ProcessEvent reconnect before acknowledging an
        /// alarm.
        /// </summary>
        private const int EquipmentManagerStatusDisconnected = 0;
        /// <summary>
        /// Return code of AcknowledgeAlarm treated as success; any other value only logs a warning.
        /// </summary>
        private const int EquipmentManagerErrorNone = 0;

        #region Search/Disk anaysis related methods

        /// <summary>
        /// DoWork handler for a user search. It passes the SearchRequest from the worker argument
        /// and fireEvent true, so each newly added clip raises a search-results event while the
        /// search runs, and the final list becomes e.Result.
        /// </summary>
        private void SearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            SearchRequest searchRequest = e.Argument as SearchRequest;
            // If the argument is not a SearchRequest, the as cast yields null and the search takes
            // the disk-analysis paths for every camera but still fires per-clip events.
            e.Result = SearchAllEvents(w, this.Device, searchRequest, true);
        }

        /// <summary>
        /// Disk analysis ran with fireEvent false, so the complete list is raised here in a single
        /// event instead of clip by clip.
        /// </summary>
        private void DiskAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<SearchResult> results = e.Result as List<SearchResult>;

            FireDiskAnalysisRetrieved(this.Device, results);
        }

        /// <summary>
        /// A null request scans every camera for normal video. With fireEvent false, per-clip
        /// events stay silent and alarm clips older than the first normal recording are dropped.
        /// </summary>
        private void DiskAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            e.Result = SearchAllEvents(w, this.Device, null, false);
        }

        /// <summary>
        /// Uses one storage connection for both query phases, in a fixed order: normal recordings
        /// first, because their earliest start time bounds which alarm clips disk analysis keeps.
        /// An exception is passed to FireException instead of being thrown, so the caller gets
        /// whatever was collected before the failure. Disconnect runs in every case.
        /// </summary>
        private List<SearchResult> SearchAllEvents(BackgroundWorker worker, Device device, SearchRequest request, bool fireEvent)
        {
            List<SearchResult> resultsList = new List<SearchResult>();
            VWSTORAGEACCESSCONTROLLERLib.VWStorageAccessCtrlClass storageAccess = new VWStorageAccessCtrlClass();
            storageAccess.Server = device.Address;
            storageAccess.Blocking = 1;
            storageAccess.TunnelPort = device.Port;
            storageAccess.Port = 11001;
            // Searches use a 30000 timeout, while BeginVideoExport sets -1 because long remote
            // copies must not time out.
            storageAccess.TimeOut = 30000;
            try
            {
                storageAccess.Connect();

                //1. Query all nomral videos
                DateTime firstRecordedClip = QueryRecordedClips(worker, request, resultsList, storageAccess);

                //2. Query all alarm/motion vidoes
                QueryAlarmClips(worker, device, request, fireEvent, resultsList, firstRecordedClip, storageAccess);
            }
            catch (Exception ex) { FireException(ex); }
            finally { storageAccess.Disconnect(); }
            // Returned after success, failure or cancellation alike, so a cancelled search yields
            // a partial list.
            return resultsList;
        }

        /// <summary>
        /// This method will query all clip related to "Motion" and "Alarm".
        /// for recording in Visiowave, they need to be queried seperately 
        /// with defined "sourceNames" and fps(frame-per-second)
        /// </summary>
        /// <param name="storageAccess"></param>
        /// <returns></returns>
        private void QueryAlarmClips(BackgroundWorker worker, Device device, SearchRequest request, bool fireEvent, List<SearchResult> resultsList,
                                                            DateTime firstClipTime, VWStorageAccessCtrlClass storageAccess)
        {
            //1."SourcesQuery()" will get all sourcenames from a clip header
            int sourceQueryID = storageAccess.SourcesQuery();
            // Empty only so the do/while is entered. Each GetNext result replaces it, and a null
            // or empty result ends the source loop.
            string sourceInfo = string.Empty;
            do
            {
                //check if worker is canceled
                if (worker.CancellationPending) break;

                // Each call returns the next source record as text. ExtractString reads named
                // fields out of that text.
                sourceInfo = storageAccess.GetNext(sourceQueryID);
                if (string.IsNullOrEmpty(sourceInfo)) break;

                string sourceName = storageAccess.ExtractString("SourceName", sourceInfo);
                // This number is used both to filter by the request and for every result built
                // from this source.
                int camNumber = Tvn40DriverUtilities.GetCameraNumberFromSourceName(sourceName);

                //if the clip isnt what the user is querying for, skip it
                if (!(request == null || request.CameraNumbers.Contains(camNumber))) continue;

                //2."FPS" is the rate the clip is recorded at. this method will find the sources with the same
                // source name and fps
                string[] fps = storageAccess.ExtractString("Fps", sourceInfo).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                //skip the source if it has no fps
                if (fps.Length == 0) continue;

                // One alarm-log query runs per listed rate, so a source with "25,6" gets two
                // queries. Int32.Parse throws on a non-numeric entry, which lands in
                // SearchAllEvents' catch and ends the whole search.
                foreach (string rate in fps)
                {
                    // Breaking here skips the query entirely. The outer loop then checks
                    // cancellation on its next pass and stops.
                    if (worker.CancellationPending) break;
                    int queryID = storageAccess.AlarmLogQuery(sourceName, Int32.Parse(rate));
                    string clipInfo = string.Empty;
                    do
                    {
                        // Breaking out of this inner loop still reaches ReleaseQuery below, so the
                        // alarm query is released after a cancel.
                        if (worker.CancellationPending) break;
                        clipInfo = storageAccess.GetNext(queryID);
                        if (string.IsNullOrEmpty(clipInfo)) break;
                        // Worked example for the adjustment below: a span of 10:00:00 to 10:00:00
                        // becomes 10:00:00 to 10:00:03.
                        DateTime startTime = Tvn40DriverUtilities.FromUtcTime(storageAccess.ExtractString("SpanStartDate", clipInfo));
                        DateTime endTime = Tvn40DriverUtilities.FromUtcTime(storageAccess.ExtractString("SpanEndDate", clipInfo));
                        //compensate for any clips that start and end at the same second
                        //because VisioWave will return null if the start and end DateTimes are the same
                        if (endTime.Subtract(startTime).TotalSeconds == 0)
                            endTime = endTime.AddSeconds(3);
                        // The clip name decides the result type below.
                        string name = storageAccess.ExtractString("Name", clipInfo);
                        //2.1 Excluding all events before default starttime
                        if (!fireEvent && startTime < firstClipTime) continue;
                        // Names containing "-OPTO-" are reported as alarms. Every other alarm-log
                        // entry counts as motion.
                        SearchResultType type = name.Contains("-OPTO-") ? SearchResultType.Alarms : SearchResultType.Motion;

                        // Built with this.Device rather than the device parameter.
                        SearchResult clip = new SearchResult(startTime, endTime, this.Device, camNumber, type);
                        //if the cameras and times the user is query for matches exactly what is found
                        //then add those clips to the results list.
                        if (request != null)
                        {
                            // Containment must be exact: a clip that starts one second before
                            // FromDate, or ends after ToDate, is dropped even if it overlaps the
                            // window.
                            if (request.CameraNumbers.Contains(camNumber)
                                && clip.StartTime >= request.FromDate && clip.EndTime <= request.ToDate)
                            {
                                // All accepts every type. Otherwise Motion and Alarms are tested
                                // separately, and since a clip has exactly one type, at most one
                                // AddClip runs.
                                if (request.EventTypes.Contains(SearchRequestType.All))
                                    AddClip(resultsList, clip, fireEvent);
                                else
                                {
                                    if (request.EventTypes.Contains(SearchRequestType.Motion) && type == SearchResultType.Motion)
                                        AddClip(resultsList, clip, fireEvent);
                                    if (request.EventTypes.Contains(SearchRequestType.Alarms) && type == SearchResultType.Alarms)
                                        AddClip(resultsList, clip, fireEvent);
                                }
                            }
                        }
                        else
                            AddClip(resultsList, clip, fireEvent);

                    } while (!string.IsNullOrEmpty(clipInfo));
                    // Runs once per rate, including after a cancellation break from the clip loop.
                    storageAccess.ReleaseQuery(queryID);
                }
            } while (!string.IsNullOrEmpty(sourceInfo));
            // Released after all sources are walked, or after the loop breaks on cancellation.
            storageAccess.ReleaseQuery(sourceQueryID);
        }

        /// <summary>
        /// Deduplicates on camera, type and start time to the second; end time is not compared. A
        /// clip that shows up again under a second frame rate of the same source is therefore added
        /// once. With fireEvent true, the whole list, not just the new clip, is sent on each
        /// addition, so listeners receive cumulative snapshots.
        /// </summary>
        private void AddClip(List<SearchResult> resultsList, SearchResult clip, bool fireEvent)
        {
            //verify if the clip is already within the result list
            SearchResult exist = resultsList.Find(sr => sr.CameraNumber == clip.CameraNumber && sr.Type == clip.Type
                && Tvn40DriverUtilities.IsDateTimeEqualIgnorMiliseconds(sr.StartTime, clip.StartTime));

            //the clip doesnt exist within result list, add the clip
            if (exist == null)
            {
                // Only new clips reach the list and trigger an event; a duplicate is silently
                // ignored.
                resultsList.Add(clip);
                if (fireEvent) FireSearchResultsRetrieved(this.Device, resultsList);
            }
        }

        /// <summary>
        /// A non-null request skips normal-video listing and returns DateTime.Now; that value only
        /// matters when fireEvent is false. For disk analysis the result starts at now and drops to
        /// the earliest start found across all cameras: clips starting at 08:00 and 06:30 give
        /// 06:30.
        /// </summary>
        private DateTime QueryRecordedClips(BackgroundWorker worker, SearchRequest request, List<SearchResult> resultsList, VWStorageAccessCtrlClass storageAccess)
        {
            if (request != null)
                return DateTime.Now;

            DateTime firstRecordedClip = DateTime.Now;

            //query the available recorded clips for every cameras.
            foreach (Camera camera in _device.Cameras)
            {
                // Trailing wildcard matches every source name with this camera's prefix, including
                // suffixed names such as the -ALT and -SLAVE-2 streams used by export.
                string whereClause = string.Format("SourceName=\"{0}*\"", Tvn40DriverUtilities.CreateSourceNameFromCamera(camera));
                int queryID = storageAccess.DatabaseQuery(whereClause);
                string clipInfo = string.Empty;

                do
                {
                    //check if background worker was cancelled
                    if (worker.CancellationPending) return firstRecordedClip;

                    // Returns the next matching record, or an empty result once this camera's
                    // query is exhausted.
                    clipInfo = storageAccess.GetNext(queryID);
                    if (string.IsNullOrEmpty(clipInfo)) break;
                    string sourceName = storageAccess.ExtractString("Sourcename", clipInfo);
                    string startDate = storageAccess.ExtractString("StartDate", clipInfo);
                    string endDate = storageAccess.ExtractString("EndDate", clipInfo);

                    // The camera number comes from each record's own source name, not from the
                    // loop's camera, because the wildcard can match other names sharing the
                    // prefix.
                    int camNum = Tvn40DriverUtilities.GetCameraNumberFromSourceName(sourceName);
                    DateTime start = Tvn40DriverUtilities.FromUtcTime(startDate);

                    // Tracks the earliest start across every camera, not per camera.
                    if (start < firstRecordedClip)
                        firstRecordedClip = start;

                    DateTime end = Tvn40DriverUtilities.FromUtcTime(endDate);
                    SearchResult result = new SearchResult(start, end, this.Device, camNum, SearchResultType.NormalVideo);
                    // Normal video bypasses AddClip: no deduplication and no per-clip event.
                    resultsList.Add(result);
                } while (!string.IsNullOrEmpty(clipInfo));

                storageAccess.ReleaseQuery(queryID);
            }

            return firstRecordedClip;
        }

        #endregion

        #region Export Video Handling

        /// <summary>
        /// Sums GetRecordingSize over every database segment of the chosen stream between the two
        /// times. Returns -1 when the video has no camera data and 0 when no segment matches. Opens
        /// and closes its own connection; an exception from Connect or Int32.Parse propagates to
        /// the caller.
        /// </summary>
        public override long ExportVideoEstimatedFileSize(Video video, DateTime startTime, DateTime endTime)
        {
            CameraData camData = GetCameraData(video);

            if (camData == null)
                return -1;

            VWStorageAccessCtrlClass storageAccess = CreateStorageAccess();
            storageAccess.Blocking = 1;
            // Connect failures propagate from here to the caller.
            storageAccess.Connect();

            string sourceName = camData.SourceName;

            long expectedSize = 0;

            //Load the clip information of this segment 
            if (Tvn40DriverUtilities.IsDiscovery105(video.Camera.Model))
            {
                if (video.IsAlternateStream)
                    sourceName += "-SLAVE-2";
            }
            else
            {
                if (video.IsAlternateStream)
                    sourceName += "-ALT";
            }
            // Same filter format as GetExportClips, so the estimate covers the same segments that
            // export copies.
            string whereClause = string.Format("SourceName=\"{0}\",StartDate=\"{1}\",EndDate=\"{2}\"", sourceName, Tvn40DriverUtilities.ToStringUtc(startTime),
                Tvn40DriverUtilities.ToStringUtc(endTime));

            int queryId = storageAccess.DatabaseQuery(whereClause);
            string clipInfo = string.Empty;
            do
            {
                clipInfo = storageAccess.GetNext(queryId);
                if (string.IsNullOrEmpty(clipInfo)) break;
                string startDateTime = storageAccess.ExtractString("StartDate", clipInfo);
                string endDateTime = storageAccess.ExtractString("EndDate", clipInfo);
                string framePerSec = storageAccess.ExtractString("Fps", clipInfo);
                // Each segment is sized with its own dates and frame rate as returned by the
                // database.
                expectedSize += storageAccess.GetRecordingSize(sourceName, Int32.Parse(framePerSec), startDateTime, endDateTime);
            } while (!string.IsNullOrEmpty(clipInfo));

            // -1 is treated as no query to release.
            if (queryId != -1)
                storageAccess.ReleaseQuery(queryId);

            storageAccess.Disconnect();
            return expectedSize;
        }

        /// <summary>
        /// Only videos[0] is exported. Rejects a second export while the worker is busy, reuses one
        /// BackgroundWorker across exports, and returns right after firing ExportStart and 0%
        /// progress. Later progress and the final outcome come from VideoExportWorker_DoWork.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime)
        {
            Video video = videos[0];

            if (_exportWorker != null && _exportWorker.IsBusy)
                throw new Exception("Already in the middle of a video export!");

            // Reset here and refilled by GetExportClips through its out parameter on the export
            // thread.
            _expectedTotalExportSize = 0;

            CameraData camData = GetCameraData(video);
            if (camData == null)
                throw new Exception("Camera data is null!");

            if (camData.Video != null)
                camData.Video = video;

            // Carries camera data, target path and time window to the worker as its argument.
            ExportInfo exportInfo = new ExportInfo(camData, filePath, startTime, endTime);

            // Create the background worker thread that handles concurrent stream downloads.
            if (_exportWorker == null)
            {
                // Created and subscribed only once, so a reused worker never gets a second DoWork
                // handler.
                _exportWorker = new BackgroundWorker();
                _exportWorker.DoWork += new DoWorkEventHandler(VideoExportWorker_DoWork);
                _exportWorker.WorkerSupportsCancellation = true;
            }

            // Start aysnc process
            _exportInPorgress = true;
            // The in-progress flag is set before this call because the progress loop in
            // VideoExportWorker_DoWork runs only while it is true. BeginVideoExport clears it on
            // success or when no clips are found.
            _exportWorker.RunWorkerAsync(exportInfo);
            FireCommandVideoCompleted(video, Command.ExportStart);

            // Send the initial starting percentage
            FireExportProgress(video, 0);
        }


        /// <summary>
        /// Requests cancellation, then blocks the caller, logging and polling once a second, until
        /// the worker finishes. ExportStop fires afterwards whether or not an export was running.
        /// </summary>
        public override void ExportVideoAbort(Video[] videos)
        {
            Video video = videos[0];
            if (_exportWorker != null && _exportWorker.WorkerSupportsCancellation == true)
            {
                _exportWorker.CancelAsync();
                while (_exportWorker.IsBusy == true)
                {
                    FireLogInfo("Waiting for video export thread to exit...");
                    Thread.Sleep(1000);
                }
            }
            FireCommandVideoCompleted(video, Command.ExportStop);
        }

        /// <summary>
        /// Appends a tag to the end of the exported file. The tag holds device and camera identity,
        /// the clip's time span, the encryption flag, and the local UTC offset at writing time in
        /// hours as a float, so UTC+5:30 gives 5.5.
        /// </summary>
        protected override void WriteVideoFileFooter(Video video, VideoFile videoFile)
        {
            DateTimeOffset now = new DateTimeOffset(DateTime.Now);
            VideoFileTag tag = new VideoFileTag();
            tag.TimeZoneOffset = (float)now.Offset.TotalHours ; 
            tag.DeviceType = video.Camera.Device.Type;
            tag.DeviceTitle = video.Camera.Device.Title;
            tag.CameraTitle = video.Camera.Title;
            tag.CameraNumber = video.Camera.Number;
            tag.VideoStartTime = videoFile.StartTime;
            tag.VideoEndTime = videoFile.EndTime;
            tag.ShowDateTime = true;
            tag.IsEncrypted = IsVideoFileEncrypted(video);
            // Appends at Filepath, so callers set Filepath to the final renamed file first.
            tag.AppendToFile(videoFile.Filepath);

            FireLogInfo("Write Video TAG to " + videoFile.Filepath);
        }


		/// <summary>
		/// Lists the database segments of the export window for the chosen stream and turns them
		/// into ExportClip entries, merging segments that meet exactly. The first clip keeps the
		/// requested path; later ones get "_n" before the extension. The out total adds every
		/// segment's estimated size, merged ones included.
		/// </summary>
		private List<ExportClip> GetExportClips(VWStorageAccessCtrlClass storageAccess, ExportInfo exportInfo, out double expectedTotalSize)
		{
			expectedTotalSize = 0;

			List<ExportClip> exportClips = new List<ExportClip>();

			//Sending a bunch of RemoteCopy requests to VWSTORAGEACCESSCONTROLLERLib sometime will results in disconnected. reconnet here.
			if (storageAccess.Status != StorageAccessStatusConnected)
				storageAccess.Connect();

			//Get the database clip segments for this zip range
			string sourceName = exportInfo.CameraData.SourceName;
            // Same stream naming as ExportVideoEstimatedFileSize; both must agree for estimate and
            // export to match.
            if (Tvn40DriverUtilities.IsDiscovery105(exportInfo.CameraData.Camera.Model))
            {
                if (exportInfo.CameraData.Video.IsAlternateStream)
                    sourceName += "-SLAVE-2";
            }
            else
            {
                if (exportInfo.CameraData.Video.IsAlternateStream)
                {
					sourceName += "-ALT";
                }
            }
			string whereClause = string.Format("SourceName=\"{0}\",StartDate=\"{1}\",EndDate=\"{2}\"", sourceName, Tvn40DriverUtilities.ToStringUtc ( exportInfo.VideoFile.StartTime),
				Tvn40DriverUtilities.ToStringUtc ( exportInfo.VideoFile.EndTime) );
            int queryId = storageAccess.DatabaseQuery(whereClause);
            string clipInfo = string.Empty;
            int clipCount = 0;
			do
			{
				// Cancellation stops the listing, and the clips gathered so far are still
				// returned.
				if ( _exportWorker.CancellationPending == true )
					break;

				clipInfo = storageAccess.GetNext(queryId);
				if (string.IsNullOrEmpty(clipInfo)) 
					break;
                
				string startDateTime = storageAccess.ExtractString("StartDate", clipInfo);
				string endDateTime = storageAccess.ExtractString("EndDate", clipInfo);
				string framePerSec =  storageAccess.ExtractString("Fps", clipInfo);
				
				DateTime startTime = Tvn40DriverUtilities.FromUtcTime(startDateTime);
				DateTime endTime = Tvn40DriverUtilities.FromUtcTime(endDateTime);

				VideoFile vosClipVideoFile = new VideoFile();
				vosClipVideoFile.StartTime = startTime;
				vosClipVideoFile.EndTime = endTime;
				ExportClip exportClip = new ExportClip(exportInfo.CameraData.Video, vosClipVideoFile);

				// A path "out.ext" with clipCount 2 becomes "out_2.ext". clipCount is the current
				// list size, so a path computed for a segment that is then merged goes unused.
				// Replace changes every occurrence of the extension text in the path.
				if (clipCount > 0)
                {
					// Index 1 of ExportedVideoFileExtensions is the export extension both here and
					// in BeginVideoExport; the renames rely on the two matching.
					string fileExtention =  string.Format ( ".{0}", _device.Capabilities.ExportedVideoFileExtensions[1] );
					string fileName = string.Format("_{0}{1}", clipCount, fileExtention);
                    exportClip.VideoFile.Filepath = exportInfo.VideoFile.Filepath.Replace(fileExtention, fileName);
                }
                else
                    exportClip.VideoFile.Filepath = exportInfo.VideoFile.Filepath;

                // Record text kept so BeginVideoExport can read the native source name and frame
                // rate from it.
                exportClip.ClipInfo = clipInfo;
				exportClip.ExpectedClipSize = storageAccess.GetRecordingSize(sourceName, Int32.Parse(framePerSec), startDateTime, endDateTime);

                // The first segment always starts the list.
                if (exportClips.Count == 0)
                {
                    exportClips.Add(exportClip);
                    clipCount = exportClips.Count;
                }
                else
                {
                    // Merges when the previous clip ends exactly when this one starts, to the
                    // second: 10:00–10:05 followed by 10:05–10:10 becomes one 10:00–10:10 clip.
                    // Any gap or overlap starts a new clip. The merged clip keeps the first
                    // segment's ClipInfo and ExpectedClipSize, and the changed entry is written
                    // back into the list.
                    if (Math.Abs(exportClips[clipCount - 1].VideoFile.EndTime.Subtract(exportClip.VideoFile.StartTime).TotalSeconds) == 0)
                    {
                        ExportClip updateExportClip = exportClips[clipCount - 1];
                        updateExportClip.VideoFile.EndTime = exportClip.VideoFile.EndTime;
                        exportClips[clipCount - 1] = updateExportClip;
                    }
                    else
                    {
                        exportClips.Add(exportClip);
                        clipCount = exportClips.Count;
                    }
                }
				
				// Added for every segment, merged or not.
				expectedTotalSize += exportClip.ExpectedClipSize;

			} while (!string.IsNullOrEmpty(clipInfo));

            return exportClips;
		}

        /// <summary>
        /// Export thread body. Connects without a timeout, builds the clip list, and for each clip
        /// remote-copies to a tick-stamped .asf name, renames it to the standard extension, waits,
        /// and appends the tag. Success requires every clip file to appear. Otherwise, or on an
        /// exception, _exportHasErrors is set unless the worker was cancelled. It talks to the
        /// status worker only through _exportInPorgress, _exportHasErrors, _currentPercent and
        /// _currentExportClip.
        /// </summary>
        private void BeginVideoExport(object exportInfo)
        {
            // Reset so the status loop keeps sending interim progress until this run reaches the
            // success marker.
            _currentPercent = 0;
            ExportInfo info = (ExportInfo)exportInfo;

            VWStorageAccessCtrlClass storageAccess = new VWStorageAccessCtrlClass();
            storageAccess.Port = 11001;
			storageAccess.TunnelPort = this.Device.Port;
            storageAccess.Server = this.Device.Address;
            storageAccess.Blocking = 1;

            // don't want a time out on export
            storageAccess.TimeOut = -1;

            string lastFile = string.Empty;
            try
            {
                storageAccess.Connect();

				List<ExportClip> exportClips = GetExportClips ( storageAccess, info, out _expectedTotalExportSize );
				// Nothing to export: flag the error and clear the in-progress flag, which ends the
				// status loop so it reports the failure.
				if ( exportClips.Count == 0 )
				{
					this._exportHasErrors = true;
					this._exportInPorgress = false;
					return;
                }
				// Loop thru the clips and export each to the temp folder
                int resultCount = 0;
                foreach (ExportClip exportClip in exportClips)
                {
                    if (_exportWorker.CancellationPending)
                    {
                        break;
                    }
					// Shared with the status worker so a cancel can rename the file being copied.
					_currentExportClip = exportClip;
					string nativeSourceName = storageAccess.ExtractString("Sourcename", exportClip.ClipInfo);
					int fps = storageAccess.ExtractInteger("Fps", exportClip.ClipInfo);
					string startTimeUtc = Tvn40DriverUtilities.ToStringUtc(exportClip.VideoFile.StartTime);
					string endTimeUtc = Tvn40DriverUtilities.ToStringUtc(exportClip.VideoFile.EndTime);

					// Target naming: "out.ext" loses its extension and gains "<ticks>.asf". The
					// rename below later replaces "<ticks>.asf" with ".ext" to restore "out.ext".
					string fileExtention =  string.Format ( ".{0}", _device.Capabilities.ExportedVideoFileExtensions[1] );
					string targetFileName = exportClip.VideoFile.Filepath.Replace(fileExtention, string.Empty);
					string VwuFileNameExtension = string.Format("{0}.asf", DateTime.Now.Ticks.ToString());
					targetFileName += VwuFileNameExtension;
					// A cancel noticed at this point writes the tag to the standard-extension path
					// and leaves the loop.
					if (_exportWorker.CancellationPending)
					{
						exportClip.VideoFile.Filepath = targetFileName.Replace(".asf", fileExtention);
						this.WriteVideoFileFooter(exportClip.Video, exportClip.VideoFile);
						break;
					}
					_currentExportClip.VideoFile.Filepath = targetFileName;
					lastFile = targetFileName;

					FireLogInfo("Begin new video export file " + targetFileName);
					// Any non-zero return counts as failure. The call blocks until the copy ends,
					// which is why it runs on its own thread.
					if (storageAccess.RemoteCopy(nativeSourceName, fps, targetFileName, startTimeUtc, endTimeUtc) != 0)
					{
						FireLogWarning("Warning, unable to export clip fragment " + targetFileName);
						// A failed copy is reported as an exception here only when it is the only
						// clip. In any case the success count below then stays short of the total,
						// which marks the export as failed.
						if ( exportClips.Count == 1 )
						{
							string errorMessage = storageAccess.GetLastError ();
							FireException ( new Exception ( "Unable to export video. " + errorMessage ) );
						}
					}
					
					string standardVideoFilePath = targetFileName.Replace(VwuFileNameExtension, fileExtention);
                    // Success is counted by the .asf file existing, not by RemoteCopy's return
                    // code, so a reported failure that still produced a file counts as exported.
                    if (File.Exists(targetFileName))
                    {
                        // Any earlier file at the final path is replaced.
                        if (File.Exists(standardVideoFilePath))
                            File.Delete(standardVideoFilePath);

                        File.Move(targetFileName, standardVideoFilePath);

                        // give the video file time to become accessible
                        Thread.Sleep(5000);

                        // Path updated before the footer so the tag is appended to the final file.
                        exportClip.VideoFile.Filepath = standardVideoFilePath;

                        FireLogInfo("Begin write tag to file " + standardVideoFilePath);
                        this.WriteVideoFileFooter(exportClip.Video, exportClip.VideoFile);
						resultCount ++;

						FireLogInfo("Exported video file " + standardVideoFilePath);
					}
                }

				// Check if export was successful
				if ( resultCount == exportClips.Count )
				{
					// Full success: clearing the flag ends the status loop, and setting
					// _currentPercent to LowBandwidthPortShift stops its interim progress reports.
					this._exportInPorgress = false;
					if (this._exportWorker.IsBusy)
						this._exportWorker.CancelAsync();
					_currentPercent = LowBandwidthPortShift;
					FireLogInfo("Export Session is 100% completed!");
				}
				else
				{
					FireLogInfo("Exported clip does not equal total clip count");
					// A short success count is an error only when the user did not cancel.
					if (!_exportWorker.CancellationPending)
						this._exportHasErrors = true;
				}
            }
            catch (Exception ex)
            {
                // Logs the failure, flags an error unless cancelled, and deletes the ".aborted"
                // counterpart of the last temp file, the name the status worker renames to on
                // cancel.
                FireLogWarning(ex.Message + ex.StackTrace);
                if (!_exportWorker.CancellationPending)
                    this._exportHasErrors = true;
                if (!string.IsNullOrEmpty(lastFile))
                {
                    lastFile = lastFile.Replace(".asf", ".aborted");
                    File.Delete(lastFile);
                }
            }
            finally
            {
                // Runs after success, failure or the early return for an empty clip list.
                storageAccess.Disconnect();             
                storageAccess = null;
            }

            FireLogInfo("Exit Export Thread");
        }

		#endregion

		/// <summary>
		/// Status worker body. It runs BeginVideoExport on a separate thread, waits 5 s, then every
		/// 5 s advances a time-based progress estimate while the flag is set and the thread is
		/// alive. On cancel it renames the file being copied to ".aborted" and aborts the thread.
		/// It finally reports failure, abort or completion, in that order of precedence.
		/// </summary>
		private void VideoExportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			ExportInfo exportInfo = (ExportInfo)e.Argument;
			// Set before anything else so the result always carries the ExportInfo, even after a
			// cancel.
			e.Result = exportInfo;

			bool aborted = false;
            // Reset for each run before the export thread starts.
            _exportHasErrors = false;
			// Create and start new thread to start export process, this is to prevent the Remote Copy methods from blocking the background processing
			_exportWorkerThread = new Thread(new ParameterizedThreadStart(BeginVideoExport));
			_exportWorkerThread.Name = "Tvn40VideoExportWorkerThread";
			// A foreground thread keeps the process alive until the copy ends. The STA apartment
			// must be set before Start, for the COM control created on that thread.
			_exportWorkerThread.IsBackground = false;
            _exportWorkerThread.SetApartmentState(ApartmentState.STA);
			_exportWorkerThread.Start(e.Argument);

            // Wait for vos export to kick in
            Thread.Sleep(5000);

			// Progress rises by 2 per 5 s tick up to 72 (the tick at exactly 70 still adds 2),
			// then by 1 up to 99, where it stays. 99% is reached after 63 ticks, about 320 s
			// including the first wait.
			int percentComplete = 0;

			// Continue to check file and send progress back to caller while thread is alive
			while (_exportInPorgress && _exportWorkerThread.IsAlive)
			{
				if (_exportWorker.CancellationPending)
				{
					e.Cancel = true;

                    // Guards against a cleared thread reference.
                    if (_exportWorkerThread == null) break;

					// Set aborted flag
					aborted = true;

					// Rename recorded file to initial backup as we might see it being locked
					// because VWStorageAccessCtrlClass is still exporting the clip so
					// we rename it to prevent it from being downloaded
					string backupFilePath = _currentExportClip.VideoFile.Filepath.Replace(".asf", ".aborted");

					// The rename comes before the abort. If the move throws, the abort lines are
					// skipped and only a warning is logged. Either way the loop breaks and finally
					// clears the thread reference.
					try
					{
						File.Move(_currentExportClip.VideoFile.Filepath, backupFilePath);
						_exportWorkerThread.Priority = ThreadPriority.Lowest;
						_exportWorkerThread.IsBackground = true;
						_exportWorkerThread.Abort();
						break;
					}
					catch (Exception ex)
					{
						FireLogWarning(ex.Message + backupFilePath);
						break;
					}
					finally
					{
                        _exportWorkerThread = null;
					}
				}

				// Check progress every 5 secs
				Thread.Sleep(5000);

				// Increment rule traced in the comment on percentComplete above.
				if (percentComplete > 70 && percentComplete < 99)
					percentComplete ++;
				else if (percentComplete >= 99)
					percentComplete = 99;
				else
					percentComplete += 2;

				// No interim progress once the export thread has ended or has marked success.
				if (_exportWorkerThread.IsAlive)
                {
                    if(_currentPercent != LowBandwidthPortShift)
                        FireExportProgress(exportInfo.CameraData.Video, percentComplete);
                }
			}


			// Log the final outcome of this export background worker process
			if (_exportHasErrors)
			{
				// Errors are checked first, so failure wins over abort; a cancel alone never sets
				// the error flag.
				FireCommandVideoFailed(exportInfo.CameraData.Video, Command.ExportVideo, "Export video failed, video files not found for the given time period!" );
			}
			else if (aborted)
			{
				FireLogInfo(string.Format("Video export aborted for the device {0}", this.Device.Address));
			}
			else
			{
				// Success sends LowBandwidthPortShift as the final progress value, then the
				// completion command.
				FireExportProgress ( exportInfo.CameraData.Video, LowBandwidthPortShift );
				FireCommandVideoCompleted(exportInfo.CameraData.Video, Command.ExportVideo);
			}

			FireLogInfo("Exit Status Reporting Thread.");
		}
		
        #region Notifications

        /// <summary>
        /// Empties the four address-keyed dictionaries, registers the recorder's own controls, then
        /// those of each camera that has address, model and type and is a Discovery105. Last it
        /// loads the configuration that SignalEventRecording reads: from Device.Settings XML when
        /// present, otherwise fetched from the device. Events arriving before that last step see
        /// _vosConfig unset or left over from an earlier start.
        /// </summary>
        public override void NotificationsStart()
        {
            if (_equipmentManagers != null) _equipmentManagers.Clear();

            if (_tvn40EventControllers != null) _tvn40EventControllers.Clear();

            if (_dc105EventControllers != null) _dc105EventControllers.Clear();

            if (_dc105CameraNumbers != null) _dc105CameraNumbers.Clear();

            //1. Register all event on TVN40 (PrimaryVideoSource, VOS_VideoLoss, All Motion_Ini1_Cam Cam1 & 3 etc)
            StartTvn40Notifications();

            //2. Register all event on DC105
            foreach (var camera in Device.Cameras)
            {
                // Cameras missing address, model or type are skipped before the model check runs.
                if (string.IsNullOrEmpty(camera.Address) ||
                    string.IsNullOrEmpty(camera.Model) ||
                    string.IsNullOrEmpty(camera.Type)) continue;
                if (!Tvn40DriverUtilities.IsDiscovery105(camera.Model)) continue;
                StartDC105Notifictions(camera);
            }


            if (!string.IsNullOrEmpty(Device.Settings))
                _vosConfig = (VisioWaveConfiguration)FenvoBex.Hal.ConfigUtilities.GetDeserializedObjectFromXml(
                    typeof(VisioWaveConfiguration), Device.Settings);
            else
            {
                string errorMessage = string.Empty;
                _vosConfig = Tvn40DriverUtilities.GetVosConfig(Device.Address,
                                Device.Port,
                                out errorMessage);
            }
        }

        /// <summary>
        /// Creates a non-blocking event controller on the camera's address, subscribed to equipment
        /// and OPTO wildcards and routed to the DC105 handler, plus an equipment manager on the
        /// same address. An existing controller or manager under that address is disconnected and
        /// replaced. _dc105CameraNumbers uses Add with no replace step, so a second camera with the
        /// same address throws ArgumentException out of NotificationsStart.
        /// </summary>
        private void StartDC105Notifictions(Camera camera)
        {
            Tvn40EventControllerEx dc105EventController = new Tvn40EventControllerEx();
            dc105EventController.Blocking = 0;
            dc105EventController.Port = 4444;
            dc105EventController.Server = camera.Address;
            dc105EventController.SubscribeWildcards("VIDEO_EQUIPMENT_*");
            dc105EventController.SubscribeWildcards("NVR40-OPTO*");
            dc105EventController.EventReceived += new Tvn40EventControllerEx.EventRecievedDelegate(dc105EventController_EventReceived);
            if (_dc105EventControllers.ContainsKey(camera.Address))
            {
                _dc105EventControllers[camera.Address].Disconnect();
                _dc105EventControllers.Remove(camera.Address);
            }
            dc105EventController.Connect();
            _dc105EventControllers.Add(camera.Address, dc105EventController);
            _dc105CameraNumbers.Add(camera.Address, camera);

            // This manager is what ProcessEvent's default branch uses to acknowledge alarms whose
            // DeviceAddress is this camera address.
            VWVideoEquipmentManagerCtrlClass equipmentManager = Tvn40DriverUtilities.CreateEquipmentManager(
                camera.Address, camera.Port);

            if (_equipmentManagers.ContainsKey(camera.Address))
            {
                _equipmentManagers[camera.Address].Disconnect();
                _equipmentManagers.Remove(camera.Address);
            }
            _equipmentManagers.Add(camera.Address, equipmentManager);
            equipmentManager.Blocking = 0;
            equipmentManager.Connect();
           
        }

        /// <summary>
        /// Recorder-level registration: the equipment manager is connected and stored under the
        /// device address, then a blocking event controller is subscribed and stored. Both use Add,
        /// so the dictionaries must not already hold this address, which NotificationsStart ensures
        /// by clearing them first.
        /// </summary>
        private void StartTvn40Notifications()
        {

            VWVideoEquipmentManagerCtrlClass EquipmentManager = Tvn40DriverUtilities.CreateEquipmentManager(this.Device.Address, this.Device.Port);
            EquipmentManager.Connect();
            _equipmentManagers.Add(this.Device.Address, EquipmentManager);

            Tvn40EventControllerEx deviceEventController = new Tvn40EventControllerEx();
            
            deviceEventController.Blocking = 1;
            deviceEventController.Port = 4444;
            deviceEventController.Server = this.Device.Address;
            //always subscribe these events
            deviceEventController.SubscribeWildcards("VIDEO_EQUIPMENT_*");
            deviceEventController.SubscribeWildcards("TRUVISION NVR40-OPTO-*");
            deviceEventController.EventReceived += new Tvn40EventControllerEx.EventRecievedDelegate(Tvn40EventController_EventReceived);
            deviceEventController.Connect();

            _tvn40EventControllers.Add(this.Device.Address, deviceEventController);
        
        }

        /// <summary>
        /// Serializes on _lockObject with the recorder handler so the shared dictionaries are read
        /// by one event at a time. Any exception is discarded and the event is dropped.
        /// </summary>
        void dc105EventController_EventReceived(object sender, string eventName, string eventData)
        {
            try
            {
                lock (_lockObject)
                {
                    Tvn40EventControllerEx tec = sender as Tvn40EventControllerEx;
                    ProcessEvent(tec, eventName, eventData);

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same locking and exception handling as the DC105 handler.
        /// </summary>
        void Tvn40EventController_EventReceived(object sender, string eventName, string eventData)
        {
            try
            {
                lock (_lockObject)
                {
                    Tvn40EventControllerEx tec = sender as Tvn40EventControllerEx;
                    ProcessEvent(tec, eventName, eventData);
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles two event shapes. Empty eventData means a DC105 controller event, identified by
        /// the controller's server address and relayed to the recorder for motion or alarm.
        /// Non-empty data is parsed for source and host with fallbacks. If the host is a DC105
        /// camera, a renamed event is signalled on the recorder; otherwise the default branch may
        /// acknowledge an alarm. A notification fires only when DeviceAddress is set.
        /// </summary>
        private void ProcessEvent(Tvn40EventControllerEx eventCtrl, string eventName, string eventData)
        {
            // Every "BLOBS" in the name becomes "AD" before classification.
            eventName = eventName.Replace("BLOBS", "AD");

            string regularSearch = string.Empty;
            // regularSearch is only used by the default branch to build the alarm name to
            // acknowledge.
            NotificationType notifyType = GetNotificationType(eventName, out regularSearch);
            if (notifyType == NotificationType.Other) return;

            Notification notification = new Notification(notifyType);

            //Signal a TVN40 Event if the motion came from a DC105
            if (string.IsNullOrEmpty(eventData))
            {
                // Keyed by the same camera address that StartDC105Notifictions used for
                // registration.
                if (_dc105EventControllers.ContainsKey(eventCtrl.Server))
                {
                    Camera cam = _dc105CameraNumbers[eventCtrl.Server];
                    notification.CameraNumbers.Add(cam.Number);
                    // Reported against the camera's owning device address.
                    notification.DeviceAddress = cam.Device.Address;

                    if (_tvn40EventControllers.ContainsKey(cam.Device.Address))
                    {
                        Tvn40EventControllerEx tec = _tvn40EventControllers[cam.Device.Address];

                        // Only motion and alarm events are relayed under their own name; other
                        // types just produce the notification.
                        if (notifyType == NotificationType.Motion || notifyType == NotificationType.Alarm)
                        {
                            tec.Signal(eventName);
                            //Add support for targeted recording based on camera events from DC105
                            this.SignalEventRecording(cam.Address, tec);
                        }
                    }
                }
            }
            else
            {
                //TVN40 video source name ending by "BLOBS..." need to be exlude for "count"
                string sourceName = eventCtrl.ExtractString("VideoSourceId", eventData);
                // Falls back to Name when VideoSourceId is absent, and to equipmentAddress when
                // VideoSourceHostName is absent.
                if (string.IsNullOrEmpty(sourceName))
                    sourceName =  eventCtrl.ExtractString("Name", eventData);
                string sourceHostName = eventCtrl.ExtractString("VideoSourceHostName", eventData);
                if (string.IsNullOrEmpty(sourceHostName))
                    sourceHostName = eventCtrl.ExtractString("equipmentAddress", eventData);
                int cameraNumber = Tvn40DriverUtilities.GetCameraNumberFromSourceName(sourceName);
                string channel = eventCtrl.ExtractString("Channel", eventData);

                //If the source host address is a DC105, get camera number from there
                if (_dc105CameraNumbers.ContainsKey(sourceHostName))
                {
                    // Address of the owning device of the camera registered under this host, used
                    // to find the recorder controller.
                    string dc105Address = _dc105CameraNumbers[sourceHostName].Device.Address;
                    int camNum = _dc105CameraNumbers[sourceHostName].Number;
                    if (_tvn40EventControllers.ContainsKey(dc105Address))
                    {
                        Tvn40EventControllerEx tec = _tvn40EventControllers[dc105Address];

                        if (!string.IsNullOrEmpty(eventName))
                        {
                            // Renamed with the DC105 camera number before signalling.
                            string newEventName = GenerateDC105EventName(eventName, camNum);
                            tec.Signal(newEventName);
                            //Add support for targeted recording based on camera events from DC105
                            this.SignalEventRecording(sourceHostName, tec);
                        }
                    }
                    notification.DeviceAddress = dc105Address;
                    notification.CameraNumbers.Add(camNum);
                }
                else
                {
                    //Special clip file for event alarm ("alarm001" for example) 
                    //will have "-1" for cameraNumber. We need to deal with them sepratly.
                    if (cameraNumber >= 0)
                        notification.CameraNumbers.Add(cameraNumber);
                    notification.DeviceAddress = sourceHostName;
                }

                switch (notification.Type)
                {
                    case NotificationType.Alarm:
                        // The port minus 6000 is the input number: port 6003 gives 3. The camera
                        // number parsed from the alarm name is also added, so an alarm
                        // notification can list two camera numbers.
                        int digitalInput = eventCtrl.ExtractInteger("digitalInputTcpPort", eventData) - 6000;
                        notification.PortInputs.Add(digitalInput);
                        notification.CameraNumbers.Add(FindCameraNumberFromAlarm(eventName));
                        break;
                    case NotificationType.Motion: //for controller
                        // Motion from a camera not on the device returns without firing any
                        // notification.
                        Camera cameraObj = _device.Cameras.Find(c => c.Number == cameraNumber);
                        if (cameraObj == null) return;
                        //Add support for targeted recording based on camera events from TN40
                        this.SignalEventRecording(cameraObj.Address, eventCtrl);
                        break;
                    case NotificationType.VideoLoss:
                        // Video loss is likewise dropped when no camera has this number.
                        Camera camera = _device.Cameras.Find(c => c.Number == cameraNumber);
                        if (camera == null) return;
                        break;
                    default:
                        // Acknowledges only when a manager exists for the notification's address
                        // and the type gave a search string. regularSearch "R" with channel "2"
                        // gives "R[2]"; with no channel it is just "R". A disconnected manager is
                        // reconnected first.
                        if (_equipmentManagers.ContainsKey(notification.DeviceAddress) && !string.IsNullOrEmpty(regularSearch))
                        {
                            VWVideoEquipmentManagerCtrlClass equipmentManager = _equipmentManagers[notification.DeviceAddress];
                            if (equipmentManager.Status == EquipmentManagerStatusDisconnected)
                                equipmentManager.Connect();
                            string alarmName = string.Format("{0}[{1}]", regularSearch, channel);
                            if (string.IsNullOrEmpty(channel))
                                alarmName = regularSearch;
                            if (equipmentManager.AcknowledgeAlarm(alarmName) != EquipmentManagerErrorNone)
                                FireLogWarning("Tvn40 Notification: Cannot AcknoledgeAlarm " + eventName);
                        }
                        break;
                }

                //Construct timestamp
                var nw = DateTime.Now;
                //Adjust time to nearest second. We do this to clean up the miliseconds from the raw data from devices. This was causing merging issues.
                notification.Timestamp = nw.AddMilliseconds(-nw.Millisecond);
            }

            // The DC105 branch leaves Timestamp as constructed. An event from a controller not
            // registered as DC105 has no address and is dropped here.
            if (!string.IsNullOrEmpty(notification.DeviceAddress))
                FireNotificationReceived(notification);
        }

        /// <summary>
        /// Finds the first video input in the configuration whose IP camera address matches,
        /// signals each of its RecordOnEvent names on the given controller, then returns. A missing
        /// configuration, input list, recording or event-recording section ends silently, and later
        /// matching inputs are never used.
        /// </summary>
        private void SignalEventRecording(string cameraAddress, Tvn40EventControllerEx deviceEventController)
        {
            if (_vosConfig == null)
                return;
            if (_vosConfig.VideoInputList == null)
                return;
            if (_vosConfig.VideoInputList.Length == 0)
                return;

            foreach (VisioWaveConfigurationVideoInput videoInput in _vosConfig.VideoInputList)
            {
                // A null General or IpCamera throws NullReferenceException, which the calling
                // event handler discards.
                if (videoInput.General.IpCamera.Address != cameraAddress)
                    continue;

                if (videoInput.Recording == null)
                    return;
                if (videoInput.Recording.EventRecording == null)
                    return;
                foreach (VisioWaveConfigurationVideoInputRecordingEventRecording recordingEvent in videoInput.Recording.EventRecording)
                {
                    deviceEventController.Signal(recordingEvent.RecordOnEvent);
                }
                return;
            }
        }

        /// <summary>
        /// Greedy match from the first "_AD" to the last "AD_". With camera 3, "E_AD7AD_ON" becomes
        /// "E_AD_5_AD_ON". A name without the pattern stays unchanged apart from the suffix rule.
        /// "_ON" is appended unless already present, so "E_AD7AD_OFF" ends as "E_AD_5_AD_OFF_ON".
        /// </summary>
        private string GenerateDC105EventName(string eventName, int cameraNumber)
        {
            // this replaces the _AD..AD_ part with the number of the camera that motion was detected on
            string regExp = @"_AD.*AD_";
            // The number written is cameraNumber + 2.
            string replaceMotion = string.Format ( @"_AD_{0}_AD_", cameraNumber + 2);
            
            string newEventName = Regex.Replace(eventName, regExp, replaceMotion);
            if (!newEventName.EndsWith("_ON"))
                newEventName += "_ON";
            
            return newEventName;
        }

        /// <summary>
        /// Unsubscribes and disconnects every recorder and DC105 controller, disconnects every
        /// equipment manager, then clears all four dictionaries so the next NotificationsStart
        /// begins empty. Removing with a new delegate instance works because delegates compare
        /// equal on target and method.
        /// </summary>
        public override void NotificationsStop()
        {
            foreach (Tvn40EventControllerEx deviceEventController in _tvn40EventControllers.Values)
            {
                deviceEventController.EventReceived -= new Tvn40EventControllerEx.EventRecievedDelegate(Tvn40EventController_EventReceived);
                deviceEventController.Disconnect();
            }
            FireLogInfo("TVN40 notification listener stopped");

            foreach (Tvn40EventControllerEx deviceEventController in _dc105EventControllers.Values)
            {
                deviceEventController.EventReceived -= new Tvn40EventControllerEx.EventRecievedDelegate(dc105EventController_EventReceived);
                deviceEventController.Disconnect();
            }
            foreach (VWVideoEquipmentManagerCtrlClass equipmentManager in _equipmentManagers.Values)
            {
                equipmentManager.Disconnect();
            }

            _equipmentManagers.Clear();
            _tvn40EventControllers.Clear();
            _dc105EventControllers.Clear();
            _dc105CameraNumbers.Clear();
        }
        
        #endregion
    }
}
