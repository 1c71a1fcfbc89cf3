/*
 * Drives a Visiowave TVN40 network video recorder through a storage access controller (_storage)
 * and per-camera timelines held in _cameraData, keyed by Camera. The constructor loads the
 * supported camera catalogs, creates _storage and fills the device capabilities, in that order,
 * because the capability step waits for the catalogs. Clip search, timeline loading and port
 * selection all run database and source queries over _storage and release each query by id. Stream
 * checks read each camera's deserialized configuration. Connect, disconnect, shutdown and video
 * close move the shared storage connection, displays and timelines between states and raise the
 * base class's events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using AxXVWDISPLAYLib;
using System.Threading;
using VWSTORAGEACCESSCONTROLLERLib;
using XVWTIMELINELib;
using UltraViewEVP.Configuration;
using VWEVENTCONTROLLERLib;



namespace FenvoBex.Hal.Vendors.Visiowave
{
    using VWVideoEquipmentManagerCtrlClass = VWVIDEOEQUIPMENTMANAGERCONTROLLERLib.VWVideoEquipmentManagerCtrlClass;

    /// <summary>
    /// Driver for the Visiowave TVN40
    /// </summary>
    public partial class Tvn40Driver : DeviceDriver
    {
        #region Members

        // VISIOWAVE

        /// <summary>
        /// The camera data list.
        /// </summary>
        private Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();

        /// <summary>
        /// The TVN event controllers.
        /// </summary>
        private Dictionary<string, Tvn40EventControllerEx> _tvn40EventControllers = new Dictionary<string, Tvn40EventControllerEx>();

        /// <summary>
        /// The DC105 event controllers.
        /// </summary>
        private Dictionary<string, Tvn40EventControllerEx> _dc105EventControllers = new Dictionary<string, Tvn40EventControllerEx>();

        /// <summary>
        /// List of visiowave equipment manager for each camera.
        /// </summary>
        private Dictionary<string, VWVideoEquipmentManagerCtrlClass> _equipmentManagers = new Dictionary<string, VWVideoEquipmentManagerCtrlClass>();

        private Dictionary<string, Camera> _dc105CameraNumbers = new Dictionary<string, Camera>();

        /// <summary>
        /// The sync root.
        /// </summary>
        private object _lockObject = new object();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Tvn40Driver"/> class.
        /// </summary>
        /// <param name="device">the device driven by this instance.</param>
        public Tvn40Driver(Device device)
            : base(device)
        {
            // The order matters: SetDeviceCapablities waits for IsCameraDataReady and reads
            // CamerasByManufacturer, so the catalogs must be loaded first, and _storage exists
            // before any clip or timeline method runs.
            LoadManufacturersAndCamerasSupported();
            _storage = CreateStorageAccess();
            SetDeviceCapablities();
        }

        /// <summary>
        /// Loads the supported camera manufacturers and models.
        /// </summary>
        private void LoadManufacturersAndCamerasSupported()
        {
            // The dictionary is rebuilt from scratch, and each following call adds one
            // manufacturer's models from an embedded resource.
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, FenvoBex.Hal.Properties.Resources.Tvn40CamerasGe, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Axis, FenvoBex.Hal.Properties.Resources.Tvn40CamerasAxis, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Panasonic, FenvoBex.Hal.Properties.Resources.Tvn40CamerasPanasonic, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Psia, FenvoBex.Hal.Properties.Resources.Tvn40CamerasPsia, CamerasByManufacturer);
            // Set only after all four catalogs are loaded, which releases the wait loop in
            // SetDeviceCapablities.
            IsCameraDataReady = true;
        }

        /// <summary>
        /// Creates the storage access for the device.
        /// </summary>
        /// <returns>the storage access.</returns>
        private VWSTORAGEACCESSCONTROLLERLib.VWStorageAccessCtrlClass CreateStorageAccess()
        {
            // The 30000 timeout is only the starting value, because ConnectSync lowers it to 1000
            // or 5000 before connecting. Server and TunnelPort come from the device, while Port is
            // fixed at 11001.
            return new VWSTORAGEACCESSCONTROLLERLib.VWStorageAccessCtrlClass
            {
                TimeOut = 30000,
                Blocking = 1,
                Server = this.Device.Address,
                TunnelPort = this.Device.Port,
                Port = 11001
            };
        }

        #region DRIIVER


        #region Find clips


        /// <summary>
        /// Finds the next available clip in the sources recorded.
        /// </summary>
        /// <param name="cd">the camera data that contains the video that is playing back currently</param>
        /// <param name="lastClipTime">the time of the last clip that the camera was playing.</param>
        /// <param name="useAlternateStream">a flag indicating if the desired stream for seaching is the alternate one.</param>
        /// <param name="nextPlayTime">the next time to seek back too.</param>
        /// <param name="nextFps">the frame rate of the next clip.</param>
        private void FindNextAvailableClip(
            CameraData cd,
            DateTime lastClipTime,
            bool useAlternateStream,
            bool isRewind,
            ref DateTime nextPlayTime,
            ref float nextFps
            )
        {
            // The search starts one second past the last clip in the playback direction, so the
            // clip that just ended is not found again. For example, 10:00:00 searches from
            // 10:00:01 forward or from 09:59:59 when rewinding.
            if (isRewind)
            {
                lastClipTime = lastClipTime.Subtract(new TimeSpan(0, 0, 1));
            }
            else
            {
                lastClipTime = lastClipTime.Add(new TimeSpan(0, 0, 1));
            }

            // Walks the recorder's source list one row at a time. GetNext returns an empty string
            // when the list is exhausted, which ends the do-while.
            int sourcesQueryId = _storage.SourcesQuery();
            string sourceResult = string.Empty;
            float nextSeekFps = 0.0f;
            // currentSeekTime is both the best candidate so far and the fallback result when no
            // clip qualifies.
            DateTime currentSeekTime = lastClipTime;
            do
            {
                sourceResult = _storage.GetNext(sourcesQueryId);
                string sourceName = _storage.ExtractString("SourceName", sourceResult);
                string fps = _storage.ExtractString("Fps", sourceResult);

                var fpsList = new List<string>();
                // A source may list several frame rates separated by commas. For example,
                // "2500,1250" yields two entries, each queried separately, while a single value is
                // used as it stands.
                if (fps.Contains(","))
                {
                    fpsList.AddRange(fps.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {
                    fpsList.Add(fps);
                }
                bool isSourceValid = false;
                // The alternate search accepts only names containing the camera's source name
                // followed by -ALT or -LOWBW. The primary test is a plain substring match, so it
                // also accepts those suffixed names.
                if (useAlternateStream)
                {
                    isSourceValid = sourceName.Contains(cd.SourceName + "-ALT") || sourceName.Contains(cd.SourceName + "-LOWBW");
                }
                else
                {
                    isSourceValid = sourceName.Contains(cd.SourceName);
                }
                if (isSourceValid)
                {
                    foreach (var m_fps in fpsList)
                    {
                        string query = string.Empty;
                        // Rewind asks for clips whose EndDate is the search time, while forward
                        // asks for clips whose StartDate is the search time. Both use the UTC
                        // string form.
                        if (isRewind)
                        {
                            query = string.Format("SourceName=\"{0}\",Fps=\"{1}\",EndDate=\"{2}\"", sourceName, m_fps, lastClipTime.ToStringUtc());
                        }
                        else
                        {
                            query = string.Format("SourceName=\"{0}\",Fps=\"{1}\",StartDate=\"{2}\"", sourceName, m_fps, lastClipTime.ToStringUtc());
                        }
                        int databaseQueryId = _storage.DatabaseQuery(query);
                        string dbQueryResult = string.Empty;
                        if (isRewind)
                        {
                            string dbItemResult = string.Empty;
                            // For rewind, every row is drained and the last non-empty one is kept,
                            // while forward keeps only the first row.
                            while (true)
                            {
                                dbItemResult = _storage.GetNext(databaseQueryId);
                                if (!string.IsNullOrEmpty(dbItemResult))
                                {
                                    dbQueryResult = dbItemResult;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            dbQueryResult = _storage.GetNext(databaseQueryId);
                        }
                        // The query is released only for a positive id, whether or not a row came
                        // back.
                        if (databaseQueryId > 0)
                            _storage.ReleaseQuery(databaseQueryId);

                        if (!string.IsNullOrEmpty(dbQueryResult))
                        {
                            DateTime nextDateTime = DateTime.Now;
                            // find the next time where sources overlap.
                            if (isRewind)
                            {
                                // get the next overlab actually reverse find for overlap and get previous clip.
                                nextDateTime = _storage.ExtractString("EndDate", dbQueryResult).FromUtcTime();
                            }
                            else
                            {
                                nextDateTime = _storage.ExtractString("StartDate", dbQueryResult).FromUtcTime();
                            }
                            // A clip boundary that matches the search time to the second is taken
                            // at once. Its own Fps becomes the result, and the remaining frame
                            // rates of this source are skipped.
                            if (nextDateTime.IsDateTimeEqualIgnorMiliseconds(lastClipTime))
                            {
                                currentSeekTime = nextDateTime;
                                nextSeekFps = Converters.FloatParse(_storage.ExtractString("Fps", dbQueryResult));
                                break;
                            }
                            // Otherwise the candidate competes with the best time so far. On the
                            // first candidate, currentSeekTime still equals lastClipTime, so
                            // GetNextSeekTime returns the candidate outright.
                            DateTime bestSeekTime = GetNextSeekTime(lastClipTime, currentSeekTime, nextDateTime, isRewind);

                            if (!bestSeekTime.IsDateTimeEqualIgnorMiliseconds(currentSeekTime))
                            {
                                if (isRewind)
                                {
                                    currentSeekTime = bestSeekTime;
                                    // This frame rate comes from the entry used in the query, not
                                    // from the returned row as in the exact-match case.
                                    nextSeekFps = Converters.FloatParse(m_fps);
                                }
                                else
                                {
                                    // Forward moves accept only times later than the search start,
                                    // so a candidate behind the playhead never replaces the
                                    // current best.
                                    if (bestSeekTime > lastClipTime)
                                    {
                                        currentSeekTime = bestSeekTime;
                                        nextSeekFps = Converters.FloatParse(m_fps);
                                    }
                                }
                            }
                        }
                    }
                    // Leaves the source loop after the first matching source, so later matching
                    // sources are never queried.
                    break;
                }
            }
            while (!string.IsNullOrEmpty(sourceResult));
            if (sourcesQueryId > 0)
                _storage.ReleaseQuery(sourcesQueryId);

            // The ref values act as a bound set by the caller and are replaced only by an earlier
            // time (rewind) or a later time (forward). The rate is divided by 100, so a parsed
            // 2500 becomes 25. If no clip was found, currentSeekTime is the shifted lastClipTime
            // and nextSeekFps is 0, so an accepted update sets nextFps to 0.
            if (isRewind)
            {
                if (currentSeekTime < nextPlayTime)
                {
                    nextPlayTime = currentSeekTime;
                    nextFps = nextSeekFps / 100;
                }
            }
            else
            {
                if (currentSeekTime > nextPlayTime)
                {
                    nextFps = nextSeekFps / 100;
                    nextPlayTime = currentSeekTime;
                }
            }

        }

        /// <summary>
        /// Returns the candidate closest to seekTime. Forward example: seek 10:00:05, current
        /// 10:00:20, new 10:00:12 gives distances of 15 s and 7 s, so 10:00:12 is returned. A new
        /// time of 10:00:01 instead returns seekTime itself. Rewind skips the earlier-than test and
        /// compares only absolute distances, and ties go to newSeekTime.
        /// </summary>
        private static DateTime GetNextSeekTime(DateTime seekTime, DateTime currentSeekTime, DateTime newSeekTime,bool isRewind)
        {
            if (seekTime.IsDateTimeEqualIgnorMiliseconds(newSeekTime))
            {
                return seekTime;
            }

            // When current still equals seekTime there is no real candidate yet, so the new time
            // wins without any distance check.
            if (seekTime.IsDateTimeEqualIgnorMiliseconds(currentSeekTime))
            {
                return newSeekTime;
            }

            if (!isRewind)
            {
                if (newSeekTime < seekTime)
                {
                    return seekTime;
                }
            }

            TimeSpan diffA = currentSeekTime.Subtract(seekTime);
            TimeSpan diffB = newSeekTime.Subtract(seekTime);

            if (Math.Abs(diffA.TotalSeconds) < Math.Abs(diffB.TotalSeconds))
            {
                return currentSeekTime;
            }

            return newSeekTime;
        }

        /// <summary>
        /// Populates the timeline given a sequence of IP Cameras and a seek time.
        /// </summary>
        /// <param name="cd">the camera data object</param>
        /// <param name="seekTime">the time to seek to.</param>
        /// <returns>the number of sources that were found therein</returns>
        private int PopulateTimeline(CameraData cd, DateTime seekTime, bool useAlternateStream, bool useHighBandwidth)
        {
            // The result is the timeline's source count. It stays 0 when _storage is null, when
            // the connection is not established, or when the query returns no rows.
            int i = 0;

            if (_storage == null)
            {
                return i;
            }

            bool isDc105 = cd.Camera.Model.IsDiscovery105();
            int databaseQueryId = -1;
            
            try
            {
                // A reconnect is tried only from the disconnected status. Any other non-connected
                // status fails the next check, and the method returns 0.
                if (_storage.Status == (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwDiscntd)
                {
                    _storage.Connect();
                }

                if (_storage.Status == (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwCntd)
                {
                    string query = string.Empty;
                    string sourceName = cd.SourceName;

                    // Suffixes: alternate low bandwidth adds -SLAVE-3 on a DC105 and -ALT-SLAVE-1
                    // otherwise. Alternate high bandwidth adds -SLAVE-2 on a DC105 and -ALT
                    // otherwise. Primary low bandwidth adds -SLAVE-1, and primary high bandwidth
                    // is unchanged. For example, CAM1, alternate, low bandwidth, not a DC105,
                    // queries CAM1-ALT-SLAVE-1.
                    if (useAlternateStream)
                    {
                        if (!useHighBandwidth)
                        {
                            if (isDc105)
                            {
                                sourceName += "-SLAVE-3";
                            }
                            else
                            {
                                sourceName += "-ALT-SLAVE-1";
                            }
                        }
                        else
                        {
                            if (isDc105)
                            {
                                sourceName += "-SLAVE-2";
                            }
                            else
                            {
                                sourceName += "-ALT";
                            }
                        }
                    }
                    else
                    {
                        if (!useHighBandwidth)
                        {
                            sourceName += "-SLAVE-1";
                        }
                    }

                    // FPS isn't necessary.
                    query = string.Format("SourceName=\"{0}\"", sourceName);
                    
                    databaseQueryId = _storage.DatabaseQuery(query);
                    // The first row is read only to see whether the query has results. The
                    // timeline then receives the query id together with the server and ports, and
                    // loads the results itself.
                    if (!string.IsNullOrEmpty(_storage.GetNext(databaseQueryId)))
                    {
                        cd.Timeline.AddQueryResultsEx(_storage.Server, _storage.Port, _storage.TunnelPort, databaseQueryId, "", "", "");
                        i = cd.Timeline.GetNumberOfSources();
                        cd.Timeline.Zoom(0);
                    }
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Releasing the query in finally frees it whether the timeline load succeeds or
                // throws.
                if (databaseQueryId > 0)
                    _storage.ReleaseQuery(databaseQueryId);
            }

            return i;
        }

        /// <summary>
        /// Gets the source id of the source playing back
        /// </summary>
        /// <param name="video">the video with the camera which contains the source.</param>
        /// <returns>the source itself</returns>
        private int GetSourceId(Video video)
        {
            // Both missing camera data and a lack of any matching source raise an Exception
            // instead of returning a sentinel value.
            CameraData cd = GetCameraData(video);

            if (cd == null)
                throw new Exception("No camera data found!");

            int c = cd.Timeline.GetNumberOfSources();
            for (int i = 0; i < c; ++i)
            {
                int sourceId = cd.Timeline.GetSourceId(i);
                // Sources are matched by comparing the timeline's name for each source id with the
                // camera title, and the first match wins.
                if (cd.Timeline.GetName(sourceId) == video.Camera.Title)
                {
                    return sourceId;
                }
            }

            throw new Exception("No source id found");
        }

        private int GetPortForVideo(CameraData cd)
        {
            int numberOfEvents = cd.Timeline.GetNumberOfSources();
            if (numberOfEvents == 0)
            {
                // -1 means the timeline has no sources to pick a port from.
                return -1;
            }
            bool isDc105 = cd.Camera.Model.IsDiscovery105();

            // A single source whose session contains the camera's source name is used directly,
            // without a database check. A single source that fails this test falls through to the
            // loop.
            if (numberOfEvents == 1)
            {
                int sourceId = cd.Timeline.GetSourceId(0);
                if (cd.Timeline.GetSession(sourceId).Contains(cd.SourceName))
                {
                    return cd.Timeline.GetPort(cd.Timeline.GetSourceId(0));
                }
            }

            int port = -1;
            for (int i = 0; i < numberOfEvents; ++i)
            {
                int sourceId = cd.Timeline.GetSourceId(i);
                string name = cd.Timeline.GetName(sourceId);
                int fps = cd.Timeline.GetFPS(sourceId);
                string date = cd.Timeline.GetLeftMarker();
                // The port is assigned before any test, so if no source passes the checks below,
                // the last source examined supplies the result.
                port = cd.Timeline.GetPort(sourceId);
                // Each source is confirmed by asking the database for a clip with the source's
                // name, its frame rate and the timeline's left marker as the start date. Only a
                // row whose StartDate string equals the marker exactly counts.
                string query = string.Format("SourceName=\"{0}\",Fps=\"{1}\",StartDate=\"{2}\"", name, fps, date);

                // The storage is reconnected on every pass where the status is not connected,
                // before the query is issued.
                if (_storage.Status != (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwCntd)
                {
                    _storage.Connect();
                }
                int databaseQueryId = _storage.DatabaseQuery(query);
                string result = _storage.GetNext(databaseQueryId);
                if (databaseQueryId > 0)
                    _storage.ReleaseQuery(databaseQueryId);
                if (!string.IsNullOrEmpty(result))
                {
                    if (_storage.ExtractString("StartDate", result) == date)
                    {
                        // Side effect: a video asking for the alternate stream when the metadata
                        // has no alternate is switched to the primary stream on the Video object
                        // itself, which later calls will see.
                        if (cd.Metadata.Alternate == null && cd.Video.IsAlternateStream)
                        {
                            cd.Video.IsAlternateStream = false;
                        }
                        // check for HIGH_BW
                        if (cd.Video.IsAlternateStream)
                        {
                            // The expected name comes from GetRecordingSourceName, whose first
                            // argument is false on the high-bandwidth paths and true on the
                            // low-bandwidth ones, together with the alternate and DC105 flags.
                            if (cd.Video.IsBandwidthHigh)
                            {
                                if (name == cd.SourceName.GetRecordingSourceName(false, cd.Video.IsAlternateStream,isDc105))
                                {
                                    port = cd.Timeline.GetPort(sourceId);
                                    break;
                                }
                            }
                            else
                            {
                                if (name == cd.SourceName.GetRecordingSourceName(true, cd.Video.IsAlternateStream, isDc105))
                                {
                                    port = cd.Timeline.GetPort(sourceId);
                                    break;
                                }
                            }
                        }
                        else
                        {

                            if (cd.Video.IsBandwidthHigh)
                            {
                                if (name == cd.SourceName.GetRecordingSourceName(false, cd.Video.IsAlternateStream, isDc105))
                                {
                                    port = cd.Timeline.GetPort(sourceId);
                                    break;
                                }
                            }
                            else
                            {
                                // Primary low bandwidth: a camera with more than one playback
                                // bandwidth must match the low-bandwidth recording name, while a
                                // camera with only one must match the plain source name.
                                if (cd.Camera.Capabilities.PlaybackBandwidthsKbps.Length > 1)
                                {
                                    if (name == cd.SourceName.GetRecordingSourceName(true, false, isDc105))
                                    {
                                        port = cd.Timeline.GetPort(sourceId);
                                        break;
                                    }
                                }
                                else if (name == cd.SourceName)
                                {
                                    port = cd.Timeline.GetPort(sourceId);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return port;
        }

        private void FindNextClip(CameraData cd)
        {
            DateTime start;

            start = GetDateTimeFromUtcString(cd.Timeline.GetCurrentPosition());

            DateTime seek = start.AddSeconds(1);

            string result = string.Empty;
            // check each camera to see if one has a tag with the start within the right range .
            int sourceQueryId = _storage.SourcesQuery();
            do
            {
                result = _storage.GetNext(sourceQueryId);
                string sourceName = _storage.ExtractString("SourceName", result);
                string fps = _storage.ExtractString("Fps", result);
                var fpsList = new List<string>();
                if (fps.Contains(","))
                {
                    fpsList.AddRange(fps.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                }
                else
                {
                    fpsList.Add(fps);
                }

                if (sourceName.Contains(cd.SourceName))
                {
                    foreach (var m_fps in fpsList)
                    {
                        string query = string.Format("SourceName=\"{0}\",Fps=\"{1}\",StartDate=\"{2}\"", sourceName, m_fps, seek.ToStringUtc());

                        int databaseQueryId = _storage.DatabaseQuery(query);
                        string dbResult = string.Empty;

                        ////This will break out when the database is told to stop passing data back or when data is null
                        do
                        {
                            dbResult = _storage.GetNext(databaseQueryId);
                        }
                        while (!string.IsNullOrEmpty(dbResult));
                        if (databaseQueryId > 0)
                            _storage.ReleaseQuery(databaseQueryId);

                        if (!string.IsNullOrEmpty(dbResult))
                        {
                            DateTime nextStart = GetDateTimeFromUtcString(_storage.ExtractString("StartDate", dbResult));
                        }
                    }
                }

            } while (string.IsNullOrEmpty(result) == false);
            if (sourceQueryId > 0)
                _storage.ReleaseQuery(sourceQueryId);
        }

        private void FindPreviousClip(CameraData cd)
        {
            DateTime end = GetDateTimeFromUtcString(cd.Timeline.GetCurrentPosition()).Subtract(new TimeSpan(0, 0, 1));
        }

        /// <summary>
        /// Determines whether this instance has low bandwidth.
        /// </summary>
        /// <param name="video">the video with camera we are querying.</param>
        /// <returns>
        /// a video stream with a low bandwidth; otherwise a video stream with a high bandwidth.
        /// </returns>
        private bool HasLowBandwidth(Video video)
        {
            // Returns false when there is no camera data, no configuration, or the video is
            // neither live nor playing back.
            bool result = false;
            CameraData cd = GetCameraData(video);
            if (cd == null)
                return result;

            if (cd.ConfigurationData == null)
                return result;

            // Inputs are matched by name against the camera's source name. Once result is true it
            // is never reset, and the playback branch keeps scanning the remaining inputs.
            foreach (VisioWaveConfigurationVideoInput input in cd.ConfigurationData.VosConfig.VideoInputList)
            {
                if (input.General.Name == cd.SourceName)
                {
                    if (IsLive(video))
                    {
                        // Live alternate is true when the alternate stream has any decimated list,
                        // or else when the primary has a non-empty one. Live primary is true when
                        // the primary decimated list exists, even if it is empty. Each true breaks
                        // out of the input loop.
                        if (video.IsAlternateStream)
                        {
                            if (input.AlternateStream != null && input.AlternateStream.DecimatedStreamList != null)
                            {
                                result = true;
                                break;
                            }
                            else if (input.PrimaryStream.DecimatedStreamList == null || input.PrimaryStream.DecimatedStreamList.Length == 0)
                            {
                                continue;
                            }
                            else
                            {
                                result = true;
                                break;
                            }
                        }
                        else
                        {
                            if (input.PrimaryStream.DecimatedStreamList == null)
                            {
                                continue;
                            }
                            else
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                    else if (IsPlayingBack(video))
                    {
                        // Playback checks both continuous and event recordings. Alternate counts
                        // AlternateDecimated_0 or PrimaryDecimated_2, and primary counts
                        // PrimaryDecimated_0. These breaks leave only the inner recording loop.
                        if (input.Recording.ContinuousRecording != null)
                        {
                            foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording inputContinuousRecording in input.Recording.ContinuousRecording)
                            {
                                if (video.IsAlternateStream)
                                {
                                    if (inputContinuousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.AlternateDecimated_0 ||
                                        inputContinuousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_2)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (inputContinuousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (input.Recording.EventRecording != null)
                        {
                            foreach (VisioWaveConfigurationVideoInputRecordingEventRecording inputEventRecordings in input.Recording.EventRecording)
                            {
                                if (video.IsAlternateStream)
                                {
                                    if (inputEventRecordings.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.AlternateDecimated_0 ||
                                        inputEventRecordings.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_2)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    if (inputEventRecordings.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0)
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Determines whether this instance has an alternate stream.
        /// </summary>
        /// <param name="video">the video with camera we are querying.</param>
        /// <returns>
        /// <c>true</c> if this instance has alternate stream; otherwise, <c>false</c>.
        /// </returns>
        private bool HasAlternateStream(Video video)
        {
            bool result = false;
            CameraData cd = GetCameraData(video);
            if (cd == null)
                return result;

            if (cd.ConfigurationData == null)
                return result;

            // Unlike HasLowBandwidth, inputs are matched by IP camera address rather than by
            // source name.
            foreach (VisioWaveConfigurationVideoInput input in cd.ConfigurationData.VosConfig.VideoInputList)
            {
                if (input.General.IpCamera.Address == cd.Camera.Address)
                {
                    if (IsLive(video))
                    {
                        if (input.AlternateStream != null)
                        {
                            result = true;
                        }

                        // Live is true with any configured alternate stream, or with more than one
                        // primary decimated stream. For example, two entries count and one does
                        // not.
                        if (input.PrimaryStream.DecimatedStreamList != null && input.PrimaryStream.DecimatedStreamList.Length > 1)
                        {
                            result = true;
                        }
                    }
                    else if (IsPlayingBack(video))
                    {

                        // Playback is true when either recording list contains an Alternate or
                        // PrimaryDecimated_1 stream.
                        if (input.Recording.ContinuousRecording != null)
                        {
                            foreach (VisioWaveConfigurationVideoInputRecordingContinuousRecording inputContinuousRecording in input.Recording.ContinuousRecording)
                            {
                                if (inputContinuousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Alternate ||
                                    inputContinuousRecording.Stream == VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_1)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }

                        if (input.Recording.EventRecording != null)
                        {
                            foreach (VisioWaveConfigurationVideoInputRecordingEventRecording inputEventRecordings in input.Recording.EventRecording)
                            {
                                if (inputEventRecordings.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Alternate ||
                                    inputEventRecordings.Stream == VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_1)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Playbacks the video stop silent.
        /// </summary>
        /// <param name="video">the video with the camera with the configuration.</param>
        private void PlaybackVideoStopSilent(Video video)
        {
            CameraData cd = GetCameraData(video);
            if (cd == null)
            {
                // hes all done, just return.
                return;
            }

            // The digital zoom is reset only while the display is still connected, and always
            // before it is disconnected.
            if (cd.VisiowaveDisplay != null && cd.VisiowaveDisplay.IsConnected)
            {
                ResetDigitalZoom(cd);
                cd.VisiowaveDisplay.Disconnect();
            }
            if (cd.Timeline != null)
            {
                // clear the timeline otherwise when you start replaying back
                cd.Timeline.Clear();
                // Nulling the timeline means a repeated call finds no timeline and raises no
                // second VideoClosed event.
                cd.Timeline = null;
                FireVideoClosed(video, ConnectionType.Playback);
            }
        }

        #endregion
        public override void UpdateIpCamerasCapabilities(Device device)
        {
            // Nothing is updated when the stored settings are empty or fail validation.
            if (string.IsNullOrEmpty(_device.Settings)) return;
            if (!_device.Settings.IsValidConfiguration()) return;

            // device passed into this method should be the same _device reference, don't need to get the device settings from it...
            foreach (Camera camera in device.Cameras)
            {
                // The configuration is deserialized again for every camera, and a null input list
                // ends the whole method, not just this camera.
                VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), _device.Settings);
                if (config.VideoInputList == null) return;

                foreach (VisioWaveConfigurationVideoInput input in config.VideoInputList)
                {
                    // Each camera takes its capabilities from the first input whose source name
                    // yields its number. A camera with no matching input is left unchanged.
                    if (input.General.Name.GetCameraNumberFromSourceName() == camera.Number)
                    {
                        SetCameraCapabilites(input, camera);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets the device capablities.
        /// </summary>
        private void SetDeviceCapablities()
        {
            // The new capabilities object is attached to the device before any field is filled.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 20;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 96;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 96;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 96;
            _deviceCapabilities.MaxNumberOfIpCameras = MaxChannels;
            _deviceCapabilities.IpCamerasStartingIndex = 0;
            _deviceCapabilities.DefaultPort = 80;

            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Udp };

            // Rewind and fast-forward speeds double from 1 to 128 (eight values), the file
            // variants stop at 32 (six values), and normal play offers only 1. Each default index
            // of 0 selects 1.
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1f, 2f, 4f, 8f, 16f, 32f, 64f, 128f };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1f, 2f, 4f, 8f, 16f, 32f, 64f, 128 };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackRewindSpeedsFromFile = new float[] { 1f, 2f, 4f, 8f, 16f, 32f };
            _deviceCapabilities.PlaybackRewindSpeedsFromFileDefaultIndex = 0;

            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1f, 2f, 4f, 8f, 16f, 32f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 0;

            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            // Index 0 makes 1000 the default for both playback and live bandwidth.
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1000, 2000, 3000, 4000 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1000, 2000, 3000, 4000 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.PtzPresets = 9;

            List<int> ptzSpeeds = new List<int>();
            // Speeds run from 1 to 100, so default index 74 selects a speed of 75.
            for (int i = 1; i <= 100; i++)
            {
                ptzSpeeds.Add(i);
            }
            _deviceCapabilities.PtzSpeeds = ptzSpeeds.ToArray();
            _deviceCapabilities.PtzSpeedsDefaultIndex = 74;
            // This replaces the 80 set above, so the default port ends as 3000.
            _deviceCapabilities.DefaultPort = 3000;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = false;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
            _deviceCapabilities.DigitalZoomNotSupported = true;

            _deviceCapabilities.PtzFocus = false;
            _deviceCapabilities.PtzIris = false;
            _deviceCapabilities.PtzPresetsGet = true;
            _deviceCapabilities.PtzPresetsSet = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;

            _deviceCapabilities.RequiresNotificationPolling = true;
            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;

            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "rus" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = false;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = false;

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "asf","TVN40.video" };

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.MaxPasswordLength = 256;
            _deviceCapabilities.MaxUserNameLength = 256;

            // indicates if this is a DVR type device
            _deviceCapabilities.IsDvr = false;

            // indicates if this is a NVR type device
            _deviceCapabilities.IsNvr = true;

            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;
            _deviceCapabilities.PlaybackDigitalZoom = true;

            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzDigitalFileSupported = true;
            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.PtzDigitalPlaybackSupported = true;
            // These later assignments are the ones that remain, so focus and iris end as true
            // despite the false values set earlier.
            _deviceCapabilities.PtzFocus = true;
            _deviceCapabilities.PtzIris = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzPresetsGet = true;
            _deviceCapabilities.PtzPresetsSet = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;

            _deviceCapabilities.LosesVideoAfterConfigurationChanged = true;

            // ManufacturersAndChannels
            while (IsCameraDataReady == false)
            {
                // Polls every 10 ms until the catalogs are marked ready. The constructor loads
                // them before calling this method, so on that path the loop exits immediately.
                Thread.Sleep(10);
            }

            var cameras = new List<string>();
            foreach (var info in CamerasByManufacturer.Values)
            {
                if (info == null) continue;
                foreach (var model in info.CameraModels)
                {
                    // Each entry is the manufacturer name, a space and the model name. The list is
                    // sorted before it is stored and left unset when no models were loaded.
                    string camera = string.Format("{0} {1}", info.Manufacturer.ToString(), model.Name);
                    cameras.Add(camera);
                }
            }

            if (cameras.Count > 0)
            {
                cameras.Sort();
                _deviceCapabilities.SupportedIpCameras = cameras.ToArray();
            }
        }



        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Initialize()
        {
        }

        /// <summary>
        /// Shutdowns this instance.
        /// </summary>
        public override void Shutdown()
        {
            // just diconnect...
            foreach (CameraData cd in _cameraData.Values)
            {
                // Timelines are cleared but kept, and the _cameraData entries remain.
                if (cd.Timeline != null)
                {
                    cd.Timeline.Clear();
                }
            }

            if (_storage != null && _storage.Status == (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwCntd)
            {
                _storage.Disconnect();
            }
            // With _storage null, PopulateTimeline returns 0 from then on.
            _storage = null;

        }

        /// <summary>
        /// Gets a value indicating if this device instance is connected.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                return _isConnected;
            }
        }

        #endregion DRIVER

        #region COMMANDS & CONTROL

        /// <summary>
        /// Tests the credentials.
        /// </summary>
        /// <returns>A board if it was successful; otherwise false</returns>
        public override bool TestCredentialsSync()
        {
            // Reachability is checked first, and a failure returns false without any HTTP request.
            if (TestConnectionSync() == false)
            {
                return false;
            }

            // Credentials are tested by a GET to the device's admin page using the stored user
            // name and password, with pre-authentication, a 15-second timeout and the system
            // proxy.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/admin/index.php", _device.Address));

            webRequest.KeepAlive = true;
            webRequest.Timeout = 15000;
            webRequest.PreAuthenticate = true;
            webRequest.Credentials = new NetworkCredential(_device.UserName, _device.Password);
            webRequest.Proxy = WebRequest.GetSystemWebProxy();

            string s2 = string.Empty;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        s2 = sr.ReadToEnd();
                        sr.Close();
                    }
                    stream.Close();
                    response.Close();
                    // Any response that GetResponse returns without throwing counts as accepted
                    // credentials.
                    return true;
                }

            }
            catch (Exception)
            {
            }
            // GetResponse throws WebException for error statuses such as 401, so rejected
            // credentials, timeouts and network errors all end here as false.
            return false;
        }


        /// <summary>
        /// Connects this instance.
        /// </summary>
        public override void ConnectSync()
        {
            CancelEventArgs cancelEventArgs = new CancelEventArgs();

            FireDeviceConnecting(this.Device, ConnectionType.CommandAndControl, cancelEventArgs);


            // A listener can cancel through the event arguments. Cancelling returns before any
            // state changes, and no connected event is raised.
            if (cancelEventArgs.Cancel)
            {
                return;
            }

            bool isLocked = false;

            // Already connected: the storage is reconnected with a 1-second timeout, and cameras
            // are rebuilt from the stored settings only when _cameraData is empty.
            if (this.Device.IsConnected == true)
            {
                    if (_storage.Status != (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwCntd)
                    {
                        _storage.TimeOut = 1000;
                        _storage.Connect();
                    }

                    if (_cameraData.Count == 0)
                    {
                        var stateDevice = CreateCamerasFromVosConfiguration(this.Device.Settings);
                        ResyncCameraData(stateDevice, _vwConfig, out isLocked);
                    }
                }
            else
            {
                // First connection: bad credentials throw, the storage connects with a 5-second
                // timeout, cameras are created from an empty settings string, and device info is
                // read before ResyncCameraData runs.
                if (TestCredentialsSync() == false)
                {
                    throw new Exception("Connection failed. Your credentials may be incorrect.");
                }

                _storage.TimeOut = 5000;
                if (_storage.Status != (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwCntd)
                {
                    _storage.Connect();
                }

                var stateDevice=CreateCamerasFromVosConfiguration(string.Empty);

                GetDeviceInfo();

                ResyncCameraData(stateDevice, _vwConfig, out isLocked);
            }

            // Both paths end here by recording the camera count and model, setting the connected
            // flag and raising the connected event.
            this.Device.CamerasFoundInDevice = this.Device.Cameras.Count;

            this.Device.Model = "TruVision NVR 40";
            _isConnected = true;
            FireDeviceConnected(this.Device, ConnectionType.CommandAndControl);
        }
        
        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        public override void DisconnectSync()
        {
            // The storage is disconnected only if it is connected. Each open video is marked
            // Closed and its display disconnected, and every display reference is dropped, while
            // the _cameraData entries and timelines stay.
            if (_storage != null && _storage.Status == (int)VWSTORAGEACCESSCONTROLLERLib.ConnectionStatus.vwCntd)
            {
                _storage.Disconnect();
            }

            foreach (CameraData vwCd in _cameraData.Values)
            {
                if (vwCd.Video != null)
                {
                    SetVideoState(vwCd.Video, VideoState.Closed);

                    if (vwCd.VisiowaveDisplay != null)
                    {
                        vwCd.VisiowaveDisplay.Disconnect();
                    }
                }
                if (vwCd.VisiowaveDisplay != null)
                {
                    vwCd.VisiowaveDisplay = null;
                }
            }

            _isConnected = false;
            // The event is raised with the driver instance as its argument.
            this.FireDeviceDisconnected(this, ConnectionType.CommandAndControl);
        }

        /// <summary>
        /// Videoes the close.
        /// </summary>
        /// <param name="video">The video.</param>
        public override void VideoClose(Video video)
        {
            CameraData cd = GetCameraData(video);

            if (cd != null)
            {
                // Stores the video on the camera data so the stop helpers below act on this video.
                cd.Video = video;
                try
                {
                    // Local file playback stops and removes the camera's entry from _cameraData.
                    // The local cd reference is still reset below.
                    if (video.IsLocalFilePlayback)
                    {
                        PlaybackVideoStopSilent(video);
                        _cameraData.Remove(cd.Camera);
                    }

                    if (IsLive(video))
                    {
                        LiveVideoStopSilent(video);
                    }
                    else if (IsPlayingBack(video))
                    {
                        PlaybackVideoStopSilent(video);
                    }
                    // Resets the digital zoom rectangle to the full frame, 0 to 100 on each axis.
                    cd.DigitalZoomLeft = cd.DigitalZoomTop = 0;
                    cd.DigitalZoomRight = cd.DigitalZoomBottom = 100;
                }
                catch
                {
                }
                // Exceptions from the stop calls are swallowed, so these resets always run.
                cd.Video = null;
                cd.VisiowaveDisplay = null;
            }
            // The Closed state and the completion event are raised even when no camera data was
            // found.
            SetVideoState(video, VideoState.Closed);
            this.FireCommandVideoCompleted(video, Command.VideoClose);
        }


        #endregion

    }
}
