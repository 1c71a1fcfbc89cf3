using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Fields, constructor, capabilities and the few configuration reads of the mobile recorder
    /// (MV7000/MV7001) driver; the other pieces hold export, playback, search and metadata.
    /// </summary>
    internal partial class HikvisionMvDriver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// Alarm input numbers the recorder gives its vehicle events: the speed alarm, the
        /// accelerometer (G-sensor) alarm and the four J1939 (vehicle bus) inputs.
        /// </summary>
        protected const int ALARM_SPEED_INDEX = 26;
        protected const int ALARM_ACCELEROMETER_INDEX = 27;
        protected const int ALARM_J1939_INPUT1_INDEX = 28;
        protected const int ALARM_J1939_INPUT2_INDEX = 29;
        protected const int ALARM_J1939_INPUT3_INDEX = 30;
        protected const int ALARM_J1939_INPUT4_INDEX = 31;

        /// <summary>
        /// Year the device log export starts from.
        /// </summary>
        private const int LOG_START_YEAR = 2000;

        // Export of recordings from a hard drive file or the device.
        protected VideoExportData _videoExportData = new VideoExportData();
        protected string _videoExportFilePath;
        protected Thread _videoExportThread;
        protected System.Timers.Timer _exportProgressCheckTimer = new System.Timers.Timer(1000.0);
        protected bool _abortExport;
        protected bool _isListInitialized;
        protected bool _isStartPacket;
        protected bool _startNewDownload;
        protected VideoFileTag _partialFileTag;
        protected HikvisionInterop.SyncDownloadCallBack _syncDloadDataCallback;

        // Playback.
        protected HikvisionInterop.RealDataCallback _playStreamCallBack;
        protected HikvisionInterop.FileRefCallBack _fileRefCallback;
        protected DateTime _currentPlaybackTime = DateTime.MinValue;
        protected DateTime _deviceTime = DateTime.MinValue;

        // Search.
        protected BackgroundWorker _mvsearchWorker;
        protected ManualResetEvent _searchEvent = new ManualResetEvent(true);
        protected List<NET_MV_EVENTHANDLE_CFG> _eventsConfig = new List<NET_MV_EVENTHANDLE_CFG>();

        // Vehicle metadata (GPS, G-sensor, inputs, J1939) carried in the video stream.
        protected Dictionary<int, CameraData> _cameraDataByPortsVehicleMeta = new Dictionary<int, CameraData>();
        protected HikvisionInterop.PrivateDataCallback VehPrivateDataCallback;
        protected DateTime _lastMetaDataTime = DateTime.MinValue;
        protected int previousdirectionindex;

        // Watermark check of played recordings.
        protected HikvisionInterop.WaterMarkCallback WaterMarkDataCallback;
        protected Dictionary<int, WATERMARK_VER1_INFO> _watermarkInfoMap = new Dictionary<int, WATERMARK_VER1_INFO>();
        protected bool _watermarkFailed;
        protected DateTime _watermarkErrorTime = DateTime.MinValue;

        // Metadata retrieval for the metadata display.
        protected MetadataRenderer _metadataRenderer;
        protected AutoResetEvent _stopEvent;
        protected AutoResetEvent _retrieveResumeEvent;
        protected Queue<MetadataRequestParams> _requestQueue;
        protected Thread _metadataRetrieveThread;
        protected HikvisionInterop.MetadataDownloadCallback _metadataDownloadCallback;

        // Device log export.
        protected BackgroundWorker _deviceLogWorker;

        public HikvisionMvDriver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            _maxChannels = 16;

            _playStreamCallBack = OnPlayStreamCallback;
            _fileRefCallback = OnFileRefCallback;
            VehPrivateDataCallback = OnVehPrivateDataCallBack;
            WaterMarkDataCallback = OnWaterMarkDataCallback;
            _exportProgressCheckTimer.AutoReset = false;
            _exportProgressCheckTimer.Elapsed += ExportProgressCheckTimer_Elapsed;
            // The IP camera catalog the camera windows list, as the Netra TVN recorders read theirs.
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, Properties.Resources.Tvn50Ge, CamerasByManufacturer);
        }

        /// <summary>
        /// The mobile recorder: 16 IP/analog channels, 12 digital and 2 analog inputs, GPS and
        /// accelerometer, playback from the device and from its hard drive files.
        /// </summary>
        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp };
            _deviceCapabilities.MaxUserNameLength = 16;
            _deviceCapabilities.MaxPasswordLength = 16;
            _deviceCapabilities.MaxNumberOfCameras = 16;
            _deviceCapabilities.MaxNumberOfIpCameras = 16;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 16;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 4;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 16;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 4;
            _deviceCapabilities.AudioInputs = 0;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = true;
            _deviceCapabilities.PosMode = PosMode.InBand;

            _deviceCapabilities.PlaybackSupportMilliseconds = true;
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1, 2, 4, 8, 16 };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1, 2, 4, 8, 16 };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1 };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = false;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new[] { "bin" };

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoFromFile = true;
            _deviceCapabilities.ExportVideoMode = ExportVideoMode.MultipleCameras;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "MV7001.video" };
            _deviceCapabilities.ExportDeviceLog = true;
            _deviceCapabilities.ExportHardDiskDriveLog = true;

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = false;
            _deviceCapabilities.SearchForText = false;

            _deviceCapabilities.SupportsGps = true;
            _deviceCapabilities.HasAccelerometer = true;
            _deviceCapabilities.DigitalInputs = 12;
            _deviceCapabilities.AnalogInputs = 2;
            _deviceCapabilities.SupportVideoPaging = true;
            _deviceCapabilities.DiskAnalysisLegends = Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded | Legends.Untagged | Legends.Accelerometer;
        }

        /// <summary>
        /// The configuration state (HikvisionStateDevice) reads the mobile recorder's network
        /// settings as one NET_DVR_NETCFG_V30, as the other Netra recorders that are not
        /// multi-network.
        /// </summary>
        protected override INET_DVR_NETCFG GetNetworkConfiguration()
        {
            return GetConfigurationForNetwork_V30();
        }

        /// <summary>
        /// The player has built the index of an opened hard drive file.
        /// </summary>
        private void OnFileRefCallback(int port, int user)
        {
            FireLogInfo(string.Format("File index built on player port {0}", port));
        }

        private T GetMvConfig<T>(uint command, int channel, string name) where T : struct
        {
            T config = new T();
            int size = Marshal.SizeOf(typeof(T));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                uint returned;
                if (!HikvisionInterop.NET_DVR_GetDVRConfig(_userId, command, channel, buffer, (uint)size, out returned))
                {
                    FireLogWarning(name + " - SDK call failed Couldn't retrieve Device Configuration: " + GetErrorMessage());
                    return config;
                }
                return (T)Marshal.PtrToStructure(buffer, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// What the recorder does on one of its events (1-based event number).
        /// </summary>
        protected NET_MV_EVENTHANDLE_CFG GetMvEventHandleConfig(int eventNumber)
        {
            return GetMvConfig<NET_MV_EVENTHANDLE_CFG>((uint)DeviceConfigCommand.NET_MV_GET_EVENTHANDLE_CFG, eventNumber, "GetMvEventHandleConfig");
        }

        /// <summary>
        /// The present state of the notifications, digital and analog inputs.
        /// </summary>
        protected NET_MV_ALARM_STATUS_INFO GetMvAlarmStatusConfig()
        {
            return GetMvConfig<NET_MV_ALARM_STATUS_INFO>((uint)DeviceConfigCommand.NET_MV_GET_ALARM_STATUS_INFO, 0, "GetMvAlarmStatusConfig");
        }

        /// <summary>
        /// The Wi-Fi networks of the recorder.
        /// </summary>
        protected NET_DVR_MOBILE_WIFI_CFG GetMvNetworkWifiConfig()
        {
            return GetMvConfig<NET_DVR_MOBILE_WIFI_CFG>((uint)DeviceConfigCommand.NET_DVR_GET_WIFI_CFG, 0, "GetMvNetworkWifiConfig");
        }

        /// <summary>
        /// The image settings (IR, defog, day/night, mirror, rotation, on/off) of one channel.
        /// </summary>
        protected NET_MV_IPC_SPECIAL_FUNC_CFG GetConfigForVideoAdjustment(int channel)
        {
            return GetMvConfig<NET_MV_IPC_SPECIAL_FUNC_CFG>((uint)DeviceConfigCommand.NET_MV_GET_IPC_SPECIAL_FUNC_CFG, channel, "GetConfigForVideoAdjustment");
        }

        /// <summary>
        /// Exports the videos' cameras between startTime and endTime from a hard drive recording
        /// file: ExportClip cuts the clip on its own thread and the export timer follows its
        /// progress until it reaches 100 or fails. The range may go on in more files, cut in turn.
        /// </summary>
        protected void ExportVideo(Video[] videos, string sourceFilepath, string filepath, DateTime startTime, DateTime endTime, string applicationData, uint maxFileSize, params string[] nextSourceFilepaths)
        {
            _videoExportData = new VideoExportData();
            _videoExportData.Videos.AddRange(videos);
            _videoExportData.MaxSize = maxFileSize;
            _videoExportData.SourceVideoFile.Filepath = sourceFilepath;
            _videoExportData.NextSourceFilepaths = new Queue<string>(nextSourceFilepaths);
            _videoExportData.VideoFile.Filepath = filepath;
            _videoExportData.VideoFile.StartTime = startTime;
            _videoExportData.VideoFile.EndTime = endTime;
            _videoExportData.VideoFile.ApplicationData = applicationData;
            _videoExportFilePath = filepath;
            _isListInitialized = false;
            _isStartPacket = true;

            CameraData cameraData = GetCameraData(videos[0]);
            cameraData.VideoExportRetryCount = 0;
            cameraData.VideoExportPercentage = 0;

            _videoExportThread = new Thread(ExportClip);
            _videoExportThread.IsBackground = true;
            _videoExportThread.Start();
            _exportProgressCheckTimer.Start();
        }

        /// <summary>
        /// Paging of hard drive file playback: the videos leaving the page are paused, the videos
        /// entering it are moved to the page's time.
        /// </summary>
        protected virtual bool PagingPlaybackLocalFile(DateTime videoTime, List<Video> videoStartList, List<Video> videoStopList)
        {
            if (videoTime == DateTime.MinValue)
            {
                return false;
            }
            foreach (var video in videoStopList)
            {
                PlaybackPauseLocalFile(video);
                video.SetState(VideoState.PlaybackPaused);
            }
            if (videoStartList != null && videoStartList.Count > 0)
            {
                PlaybackSeekLocalFile(videoStartList, videoTime);
            }
            return true;
        }
    }

    /// <summary>
    /// The MV7000/MV7001 mobile recorder, as DeviceDriverFactory creates it.
    /// </summary>
    internal class MV7000Driver : HikvisionMvDriver
    {
        public MV7000Driver(Device device)
            : base(device)
        {
        }
    }
}
