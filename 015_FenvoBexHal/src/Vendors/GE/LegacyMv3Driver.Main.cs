using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// State and helpers of the MV3 driver that its other pieces and the caddy driver use.
    /// </summary>
    public partial class LegacyMv3Driver : LegacyDriver
    {
        /// <summary>
        /// Text of the page the MV3 answers a reboot command with while it restarts.
        /// </summary>
        protected const string UNIT_REBOOTING = "UNIT REBOOTING";

        /// <summary>
        /// Clip (mini) header records are 32 bytes; session (midi) header records are 16 bytes:
        /// start block at +4, file property byte at +8, stop block at +12.
        /// </summary>
        protected const int MiniHeaderLength = 32;
        protected const int MidiHeaderLength = 16;
        protected const int MidiHeaderStopBlockIndex = 12;

        /// <summary>
        /// Bits of the file property byte of a session header.
        /// </summary>
        protected enum MidiHeaderFileProperty
        {
            ProtectedFlag = 0,
            AlarmFlag = 1,
            TriggerFlag = 2,
            NormalFlag = 3
        }

        protected LegacyMv3Status.StatusMessage _statusMessage;
        protected string _vehicleId = string.Empty;
        private bool areAllCamerasOpened;
        private long _currentLiveTimeInSeconds;
        private long _currentPlaybackTimeInSeconds;
        private bool _isDaylightSavingEnabled;
        private bool _isControlMinimizing;
        private bool _pingWorksForDevice;
        private int _pingCount;
        private bool isDeviceReachable;
        private bool isValidMv3Device;
        private uint deviceValidityCheckCount;
        private LegacyMv3DriverHttp _mv3Http;
        private LegacyMv3StateDevice _mv3StateDevice;
        private LegacyMv3DeviceConfigurationUi _mv3ConfigurationUi;

        /// <summary>
        /// Number of cameras currently requested for streaming.
        /// </summary>
        private int GetActiveStreamCount()
        {
            int count = 0;
            foreach (bool active in activeCameraStreams.Values)
            {
                if (active)
                    count++;
            }
            return count;
        }

        private void UpdateVehicleId(string vehicleId)
        {
            if (!string.IsNullOrEmpty(vehicleId))
                _vehicleId = vehicleId;
        }

        private static string ConvertBytesToString(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).Trim('\0').Trim();
        }

        /// <summary>
        /// Number of the last recorded block: the block count of the first volume less one. Empty
        /// when the device reports no recording.
        /// </summary>
        protected string GetLastRecordNumber(string deviceAddress)
        {
            if (_geSocketCommandAndControl == null)
                return string.Empty;
            SocketMessage message = Utilities.CreateSocketMessage(_geSocketCommandAndControl.SendSync(ProtocolRawData.MultiVolumeInfoRequest));
            if (message == null || message.MessageData == null || message.MessageData.Length < 4)
                return string.Empty;
            long blocks = Utilities.ConvertBytesToLong(message.MessageData, 0, 4);
            return blocks > 0 ? (blocks - 1).ToString() : string.Empty;
        }

        /// <summary>
        /// Sends a block request on the playback socket and returns the data of the answer.
        /// </summary>
        protected byte[] VideoExportSendRequest(byte[] request)
        {
            if (GESocketPlaybackVideoControl == null && !ConnectOnPlaybackSocket())
                throw new Exception(string.Format("No playback connection to {0}.", Device.Address));
            SocketMessage message = Utilities.CreateSocketMessage(GESocketPlaybackVideoControl.SendSync(request));
            if (message == null || message.MessageData == null)
                throw new Exception(string.Format("No answer from {0}.", Device.Address));
            return message.MessageData;
        }

        #region Video Time

        /// <summary>
        /// The live time VideoGetTime gives is that of the last image the camera's renderer drew.
        /// </summary>
        public override void ParseLegacyLiveVideoStream(byte[] videoData)
        {
            base.ParseLegacyLiveVideoStream(videoData);
            long time = GetRendererTimeInSeconds(videoData);
            if (time != 0)
                _currentLiveTimeInSeconds = time;
        }

        /// <summary>
        /// The playback time VideoGetTime gives is that of the last image the camera's renderer drew.
        /// </summary>
        protected override void _playbackProcessor_RequestPlayback(ref byte[] videoData)
        {
            base._playbackProcessor_RequestPlayback(ref videoData);
            long time = GetRendererTimeInSeconds(videoData);
            if (time != 0)
                _currentPlaybackTimeInSeconds = time;
        }

        /// <summary>
        /// Seconds since 1 Jan 1960 of the last image drawn for the camera of the image; 0 when the
        /// camera has no renderer.
        /// </summary>
        private long GetRendererTimeInSeconds(byte[] videoData)
        {
            VideoRenderer renderer = GetCameraData(GetCameraNumber(videoData)).VideoRenderer;
            return renderer == null ? 0 : renderer.GetVideoTime();
        }

        #endregion

        #region Search

        /// <summary>
        /// Reads the clip headers as the disk analysis does and reports, through
        /// SearchResultsRetrieved, the alarm and event clips (every clip for All) of the requested
        /// cameras in the requested time range.
        /// </summary>
        public override void Search(SearchRequest searchRequest)
        {
            _searchRequest = searchRequest;
            BackgroundWorker searchWorker = new BackgroundWorker();
            searchWorker.DoWork += new DoWorkEventHandler(_diskAnalysisWorker_DoWork);
            searchWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(searchWorker_RunWorkerCompleted);
            searchWorker.RunWorkerAsync(searchRequest);
        }

        private void searchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<SearchResult> results = new List<SearchResult>();
            foreach (SearchResult result in (e.Result as List<SearchResult>) ?? results)
            {
                bool wanted = _searchRequest.ContainsEvent(SearchRequestType.All) ||
                    (result.Type == SearchResultType.Alarms && _searchRequest.ContainsEvent(SearchRequestType.Alarms)) ||
                    (result.Type == SearchResultType.Event && _searchRequest.ContainsEvent(SearchRequestType.Event));
                if (wanted && _searchRequest.CameraNumbers.Contains(result.CameraNumber) &&
                    result.StartTime <= _searchRequest.ToDate && result.EndTime >= _searchRequest.FromDate)
                {
                    results.Add(result);
                }
            }
            FireSearchResultsRetrieved(Device, results);
        }

        #endregion

        #region Export

        private VideoExportData _blockExportInfo;
        private Video[] _blockExportVideos;
        private int _blockExportNextBlock;
        private bool _videoExportPaused;

        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime)
        {
            ExportVideo(videos, filePath, startTime, endTime, string.Empty);
        }

        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime, string state)
        {
            ExportVideo(videos, filePath, startTime, endTime, state, 0, string.Empty);
        }

        /// <summary>
        /// Exports every camera: the 2 MB blocks of the device's clips that cover the range are written
        /// whole to the file, which gets its footer at the end. ExportStart is reported at once; ExportVideo,
        /// or ExportStop after an abort, a pause or a failure, when the worker ends. A paused export's state
        /// is the next block to write: given back, the export goes on from it, appending to the file.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime startTime, DateTime endTime, string state, uint maxFileSize, string applicationData)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("File path is null. ExportVideo()");
            }
            // The blocks are read on the playback connection, so playback is closed first.
            CloseAllPlaybackVideos();
            _blockExportInfo = new VideoExportData();
            _blockExportInfo.VideoInfo = videos[0];
            _blockExportInfo.VideoFile.StartTime = startTime;
            _blockExportInfo.VideoFile.EndTime = endTime;
            _blockExportInfo.VideoFile.Filepath = filePath;
            _blockExportInfo.VideoFile.ApplicationData = applicationData;
            _blockExportInfo.StatusChecker = new BackgroundWorker();
            _blockExportInfo.StatusChecker.WorkerSupportsCancellation = true;
            _blockExportInfo.StatusChecker.DoWork += new DoWorkEventHandler(blockExportWorker_DoWork);
            _blockExportInfo.StatusChecker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(blockExportWorker_RunWorkerCompleted);
            _blockExportVideos = videos;
            _blockExportNextBlock = string.IsNullOrEmpty(state) ? 0 : int.Parse(state);
            _videoExportAborted = false;
            _videoExportPaused = false;
            FireCommandVideoCompleted(videos[0], Command.ExportStart);
            _blockExportInfo.StatusChecker.RunWorkerAsync(_blockExportInfo);
        }

        public override void ExportVideoAbort(Video[] videos)
        {
            _videoExportAborted = true;
            if (_blockExportInfo != null)
            {
                _blockExportInfo.StatusChecker.CancelAsync();
            }
        }

        public override void ExportVideoPause(Video[] videos)
        {
            _videoExportPaused = true;
            if (_blockExportInfo != null)
            {
                _blockExportInfo.StatusChecker.CancelAsync();
            }
        }

        private void blockExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _isVideoExport = true;
            VideoExportData exportInfo = (VideoExportData)e.Argument;
            DateTime startTime = exportInfo.VideoFile.StartTime, endTime = exportInfo.VideoFile.EndTime;
            long totalTimeInSec = Math.Max(1, Utilities.DateDiff(startTime, endTime));
            try
            {
                if (!ConnectOnPlaybackSocket())
                {
                    throw new Exception(string.Format("No playback connection to {0}.", Device.Address));
                }
                // Each clip's start and stop block come with the session headers, as the disk analysis reads them.
                byte[] midiHeaders = GetMidiheaders();
                GetAlarmBlocks(midiHeaders);
                GetTriggerBlocks(midiHeaders);
                GetNormalBlocks(midiHeaders);
                List<BlocksRange> clips = new List<BlocksRange>(_alarmBlocksRange);
                clips.AddRange(_triggerBlocksRange);
                clips.AddRange(_normalBlocksRange);
                clips.Sort((a, b) => a.StartBlock.CompareTo(b.StartBlock));
                using (System.IO.FileStream file = new System.IO.FileStream(exportInfo.VideoFile.Filepath,
                    _blockExportNextBlock > 0 ? System.IO.FileMode.Append : System.IO.FileMode.Create))
                {
                    foreach (BlocksRange clip in clips)
                    {
                        // The blocks' times rise through a clip: the first block ending at or after the
                        // start is searched by halves.
                        int block = Math.Max(clip.StartBlock, _blockExportNextBlock), high = clip.StopBlock;
                        while (block < high)
                        {
                            int middle = (block + high) / 2;
                            if (GetBlockTime(ReadBlock(middle), 8) < startTime)
                                block = middle + 1;
                            else
                                high = middle;
                        }
                        for (; block <= clip.StopBlock; block++)
                        {
                            if (exportInfo.StatusChecker.CancellationPending)
                            {
                                return;
                            }
                            byte[] data = ReadBlock(block);
                            if (GetBlockTime(data, 4) > endTime)
                            {
                                break;
                            }
                            if (GetBlockTime(data, 8) >= startTime)
                            {
                                file.Write(data, data.Length - LOCAL_PLAYBACK_BUFFER_SIZE, LOCAL_PLAYBACK_BUFFER_SIZE);
                                _blockExportNextBlock = block + 1;
                                FireExportProgress(exportInfo.VideoInfo, (int)(Math.Min(totalTimeInSec, Utilities.DateDiff(startTime, GetBlockTime(data, 8))) * 95 / totalTimeInSec));
                            }
                        }
                    }
                    if (file.Length == 0)
                    {
                        _videoExportAborted = true;
                        FireCommandVideoFailed(exportInfo.VideoInfo, Command.ExportVideo, "No recorded data for specified time range.");
                    }
                }
            }
            catch (Exception x)
            {
                _videoExportAborted = true;
                FireCommandVideoFailed(exportInfo.VideoInfo, Command.ExportVideo, x.Message);
                FireException(x);
            }
        }

        private void blockExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DisconnectPlaybackVideoSocket();
            _isVideoExport = false;
            VideoExportData exportInfo = _blockExportInfo;
            _blockExportInfo = null;
            if (_videoExportPaused && !_videoExportAborted)
            {
                FireExportVideoPaused(_blockExportVideos, _blockExportNextBlock.ToString(), exportInfo.VideoFile.Filepath);
            }
            if (_videoExportPaused || _videoExportAborted)
            {
                FireCommandVideoCompleted(exportInfo.VideoInfo, Command.ExportStop);
                return;
            }
            WriteVideoFileFooter(_blockExportVideos, exportInfo.VideoFile);
            FireExportProgress(exportInfo.VideoInfo, 100);
            FireCommandVideoCompleted(exportInfo.VideoInfo, Command.ExportVideo);
        }

        /// <summary>
        /// Opens an exported file (whole 2 MB blocks) for local playback, read from its first block.
        /// </summary>
        public override void PlaybackLocalFileOpen(Video video)
        {
            GetCameraData(video).LocalPlaybackBinReader = new System.IO.BinaryReader(System.IO.File.OpenRead(video.LocalFilePlayback.Filepath));
        }

        private byte[] ReadBlock(int block)
        {
            return VideoExportSendRequest(ProtocolRawData.Send2MBBlockRequest((uint)block));
        }

        /// <summary>
        /// A time of a block's last 1024-byte record: its first (at 4) or last (at 8) second.
        /// </summary>
        private static DateTime GetBlockTime(byte[] block, int offset)
        {
            return Utilities.DateAddCustom(Utilities.ConvertBytesToLong(block, block.Length - 1024 + offset, 4));
        }

        #endregion

        protected bool IsValidMv3CaddyDevice(string deviceAddress)
        {
            return base.CheckForMv3Device(deviceAddress);
        }
    
        #region Configuration

        /// <summary>
        /// Reads the system and alarm server parameters and the device clock from the web server.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            string baseUrl = string.Format(@"http://{0}/", Utilities.GetIpAddressIfDns(Device.Address));
            _mv3Http = new LegacyMv3DriverHttp(baseUrl, CreateWebClient(baseUrl));
            _mv3Http.Retrieve();
            _mv3StateDevice = new LegacyMv3StateDevice(_mv3Http);
            _mv3StateDevice.LoadState();
            string status = GetHtmlResponse(string.Format("http://{0}/dev_info?p=status&t=DVR\u00A0Status", Device.Address));
            _mv3StateDevice.TimeSettings.DeviceDateTime = ExtractDateTime(@"Current System Time</th><td>(.*?)</td></tr>", status);
            FireConfigurationDeviceRetrieved(Device);
        }

        public override Form ConfigurationDeviceGetUi()
        {
            _mv3ConfigurationUi = new LegacyMv3DeviceConfigurationUi(_mv3StateDevice);
            FormDeviceConfiguration form = new FormDeviceConfiguration();
            form.ConfigurationControl = _mv3ConfigurationUi;
            form.DeviceDriver = this;
            return form;
        }

        public override bool ConfigurationDeviceIsValid()
        {
            return _mv3ConfigurationUi.IsDeviceValidData();
        }

        public override bool ConfigurationDeviceShouldReboot()
        {
            return _mv3StateDevice.ShouldRebootDevice(_mv3StateDevice);
        }

        /// <summary>
        /// Writes what the pages hold back to the device, then restarts it when the settings need it.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(Device);
            if (!_mv3ConfigurationUi.Save())
                throw new Exception("The configuration is not valid.");

            _mv3Http.SystemParameters["AUDIOLEVEL"] = _mv3StateDevice.SystemSettings.AudioLevel;
            _mv3Http.SystemParameters["VIDSTD"] = _mv3StateDevice.SystemSettings.VideoStandard;
            _mv3Http.SystemParameters["DLREGION"] = _mv3StateDevice.SystemSettings.DaylightRegion;
            _mv3Http.SendSystemParameters();

            StateAlarmServerSettings alarmServer = _mv3StateDevice.StateAlarmServerSettings;
            _mv3Http.AlarmServerParameters["WIFI"] = alarmServer.WifiEnable ? "yes" : "no";
            _mv3Http.AlarmServerParameters["WFIP1"] = alarmServer.WifiServer1;
            _mv3Http.AlarmServerParameters["WFIP2"] = alarmServer.WifiServer2;
            _mv3Http.AlarmServerParameters["GW"] = alarmServer.Gateway;
            _mv3Http.AlarmServerParameters["WFPORT"] = alarmServer.WifiPort.ToString();
            _mv3Http.SendAlarmServerParameters();

            _mv3Http.SendDateTime(_mv3StateDevice.TimeSettings.DeviceDateTime);
            FireConfigurationDeviceChanged(Device);

            if (ConfigurationDeviceShouldReboot())
            {
                RebootDevice();
            }
        }

        #endregion
    }
}
