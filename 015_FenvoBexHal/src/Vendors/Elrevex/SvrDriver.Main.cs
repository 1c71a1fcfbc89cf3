/*
 * Builds the SVR driver's device capabilities and holds the state the other pieces share: the
 * native connection pointer, the Camera-to-CameraData map, the source-type table and the wait
 * handles that callbacks signal. Lookups by camera, video or channel id all go through
 * _cameraData, and the export channel resolves to whichever camera is exporting. Source-type
 * helpers split source names into manufacturer, model and codec and match them against the loaded
 * sources. The remaining helpers start RTSP playback with the camera's rotation, send the whole
 * recorder configuration and change a camera's password.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;

using static FenvoBex.Hal.Vendors.Elrevex.ConfigurationUtil;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Main piece of SvrDriver: construction, shared state and the helpers the other pieces use.
    /// </summary>
    public partial class SvrDriver : DeviceDriver, IDisposable
    {
        #region Shared state

        /// <summary>
        /// IntPtr.Zero means no connection; IsConnected and Dispose both test against it.
        /// </summary>
        private IntPtr _connectionPointer = IntPtr.Zero;
        private IntPtr _connectionPointerForTestConnection = IntPtr.Zero;

        /// <summary>
        /// Every per-camera lookup in the driver goes through this map, keyed by Camera instance.
        /// </summary>
        private readonly Dictionary<Camera, CameraData> _cameraData = new Dictionary<Camera, CameraData>();
        private readonly Dictionary<string, LnrApi.SourcesSource> _sourcesBySourceName = new Dictionary<string, LnrApi.SourcesSource>();

        /// <summary>
        /// Starts signaled, so the first wait on it passes at once; the other handles start
        /// unsignaled, so each waiter blocks until a callback sets them.
        /// </summary>
        private readonly AutoResetEvent ptzAutoResetEvent = new AutoResetEvent(true);
        private readonly AutoResetEvent _connectAutoResetEvent = new AutoResetEvent(false);
        private readonly AutoResetEvent _connectionTestAutoResetEvent = new AutoResetEvent(false);
        private readonly AutoResetEvent _diagnosticsResponse = new AutoResetEvent(false);
        private readonly AutoResetEvent _gettingDeviceStatistics = new AutoResetEvent(false);
        private readonly AutoResetEvent _gettingCameraStatistics = new AutoResetEvent(false);

        // Search results per channel id, filled by the search callbacks
        private readonly Dictionary<int, List<SvrInterop.EventData>> _motionResults = new Dictionary<int, List<SvrInterop.EventData>>();
        private readonly Dictionary<int, List<SvrInterop.EventData>> _alarmResults = new Dictionary<int, List<SvrInterop.EventData>>();
        private readonly Dictionary<int, List<SvrInterop.EventData>> _videolossResults = new Dictionary<int, List<SvrInterop.EventData>>();
        private readonly Dictionary<int, List<SvrInterop.EventData>> _eventBrightnessResults = new Dictionary<int, List<SvrInterop.EventData>>();
        private readonly Dictionary<int, List<SvrInterop.EventData>> _eventTamperingResults = new Dictionary<int, List<SvrInterop.EventData>>();
        private readonly List<SearchResult> _normalResults = new List<SearchResult>();

        // Earliest time the recorder is searched from
        private readonly DateTime _baseTime = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly object _exportLock = new object();
        private readonly Stopwatch _exportStopwatch = new Stopwatch();

        #endregion

        public SvrDriver(Device device)
            : base(device)
        {
            // What the SvrDriver pieces implement; none of them plays recorded video back.
            _deviceCapabilities = new DeviceCapabilities();
            _deviceCapabilities.IsNvr = true;
            _deviceCapabilities.MaxNumberOfIpCameras = 32;
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveLocalRecording = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;
            _deviceCapabilities.PtzFocus = true;
            _deviceCapabilities.PtzIris = true;
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new[] { "Svr.video" };
            // The capabilities are assigned to the device before the RTSP controller is created
            // and before LoadCameraCapabilities runs.
            device.Capabilities = _deviceCapabilities;
            _rtpsController = new RtspController(this);
            LoadCameraCapabilities();
        }

        /// <summary>
        /// Disconnects first, then destroys the native instance if the pointer is still set and
        /// zeroes it. A second Dispose therefore finds nothing to do.
        /// </summary>
        public void Dispose()
        {
            if (IsConnected)
            {
                DisconnectSync();
            }

            if (_connectionPointer != IntPtr.Zero)
            {
                SvrInterop.DestroyLnvrInstance(_connectionPointer);
                _connectionPointer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// True while a connection to the recorder is open.
        /// </summary>
        public override bool IsConnected
        {
            get { return _connectionPointer != IntPtr.Zero; }
        }

        /// <summary>
        /// True while the form showing the videos is minimized (no rendering, no video-loss checks).
        /// </summary>
        public bool IsFormMinimized
        {
            get { return _formMinimized; }
        }

        #region Camera data

        public CameraData GetCameraData(Camera camera)
        {
            CameraData cameraData;
            // Null cameras and cameras not in the map both give null.
            return camera != null && _cameraData.TryGetValue(camera, out cameraData) ? cameraData : null;
        }

        /// <summary>
        /// The camera data of the video's camera, with the video attached to it.
        /// </summary>
        public CameraData GetCameraData(Video video)
        {
            if (video == null)
            {
                throw new ArgumentNullException("video");
            }

            CameraData cameraData = GetCameraData(video.Camera);
            if (cameraData != null)
            {
                // The lookup also records the video on the CameraData, overwriting any video
                // attached before.
                cameraData.Video = video;
            }

            return cameraData;
        }

        /// <summary>
        /// The export channel (RtspChannelNumber.VideoExportChannel) belongs to the camera whose export is running.
        /// </summary>
        public CameraData GetCameraDataByChannelId(int channelId)
        {
            if (RtspChannelNumber.IsVideoExport(channelId))
            {
                // While an export runs, the export channel id maps to the first CameraData whose
                // ExportingVideo flag is set.
                return _cameraData.Values.FirstOrDefault(cameraData => cameraData.ExportingVideo);
            }

            return _cameraData.Values.FirstOrDefault(cameraData => cameraData.ChannelId == channelId);
        }

        public Dictionary<Camera, CameraData> GetCameraDataList()
        {
            // Returns the driver's own map, not a copy, so changes made through it change the
            // driver's state.
            return _cameraData;
        }

        public Camera GetCameraByChannelId(int channelId)
        {
            var cameraData = GetCameraDataByChannelId(channelId);
            return cameraData != null ? cameraData.Camera : null;
        }

        /// <summary>
        /// Attaches an encoder input's camera to the encoder at the channel's address, creating the encoder on first use.
        /// </summary>
        private void AddCameraToEncoder(CameraData cameraData)
        {
            var address = cameraData.Channel.VideoSource.Address;
            // Encoders are matched by address. A new encoder uses its address as its title and is
            // added to Device.Encoders, so later cameras at that address join it.
            var encoder = Device.Encoders.FirstOrDefault(e => e.Address == address);
            if (encoder == null)
            {
                encoder = new Encoder();
                encoder.Address = address;
                encoder.Title = address;
                encoder.ParentDevice = Device;
                Device.Encoders.Add(encoder);
            }

            cameraData.Camera.IsEncoderCamera = true;
            cameraData.Camera.Device = encoder;
            if (!encoder.Cameras.Contains(cameraData.Camera))
            {
                encoder.Cameras.Add(cameraData.Camera);
            }
        }

        /// <summary>
        /// Zero-based encoder input of the camera with the given number; -1 if it is not an encoder camera.
        /// </summary>
        private int GetEncoderInputForCameraNumber(int cameraNumber)
        {
            foreach (Encoder encoder in Device.Encoders)
            {
                // The input is the camera's position in the first encoder listing a camera with
                // that number; numbers are compared, not Camera instances.
                int index = encoder.Cameras.FindIndex(camera => camera.Number == cameraNumber);
                if (index >= 0) return index;
            }

            return -1;
        }

        #endregion

        #region Source types

        // A source type is "<Manufacturer> <Model> [<Codec>]", e.g. "Axis 211 MPEG4".

        public string GetVideoCodecFromSourceType(string sourceType)
        {
            return GetSeparatedCodecType(sourceType);
        }

        private string GetManufacturerFromSourceType(string sourceType)
        {
            // The first space-separated word; null gives an empty string, whose first word is
            // empty.
            return (sourceType ?? string.Empty).Split(' ')[0];
        }

        private string GetModelFromSourceType(string sourceType)
        {
            // Takes the text after the first space of the camera type, trimmed; a type without a
            // space gives an empty model.
            string type = GetSeparatedCameraType(sourceType ?? string.Empty);
            int space = type.IndexOf(' ');
            return space < 0 ? string.Empty : type.Substring(space + 1).Trim();
        }

        private LnrApi.SourcesSource GetChannelSourceBySourceType(string sourceType)
        {
            LnrApi.SourcesSource source;
            // An exact key match is required; names differing only in spacing or case are not
            // found.
            return _sourcesBySourceName.TryGetValue(sourceType, out source) ? source : null;
        }

        /// <summary>
        /// The source of the same camera model with another codec; the given source when there is none.
        /// </summary>
        public LnrApi.SourcesSource GetChannelSourceWithNewCodec(LnrApi.SourcesSource source, VideoCodec codec)
        {
            // Returns the first source with the same camera type whose codec maps to the requested
            // codec, in the order of _sources.Source.
            foreach (var candidate in _sources.Source)
            {
                if (GetSeparatedCameraType(candidate.Name) == GetSeparatedCameraType(source.Name)
                    && VideoCodecConverter.GetVideoCodec(GetVideoCodecFromSourceType(candidate.Name)) == codec)
                {
                    return candidate;
                }
            }

            return source;
        }

        private CameraModelInfo GetCameraModelInfo(LnrApi.SourcesSource source)
        {
            var manufacturer = EquipmentManufacturerConverter.GetEquipmentManufacturer(GetManufacturerFromSourceType(source.Name));
            // A manufacturer missing from CamerasByManufacturer gives null, and so does a model
            // name that matches no entry.
            if (!CamerasByManufacturer.ContainsKey(manufacturer)) return null;

            string model = GetModelFromSourceType(source.Name);
            return CamerasByManufacturer[manufacturer].CameraModels.Find(cameraModel => cameraModel.Name == model);
        }

        private LnrApi.ChannelVideoSourceBitrate GetDefaultBitrate(dynamic capability)
        {
            // When the source has no bitrate capability, the channel gets no Bitrate element at
            // all.
            if (capability == null) return null;
            return new LnrApi.ChannelVideoSourceBitrate { Value = GetDefaultCapability(capability) };
        }

        #endregion

        #region Streaming helpers

        /// <summary>
        /// Time as the recorder's RTSP urls take it: UTC in ISO 8601 basic form.
        /// </summary>
        private static string ConvertToUtcIso(DateTime time)
        {
            // Local and Unspecified times are both converted to UTC first; the invariant culture
            // keeps the digits in Western form whatever the thread's culture.
            return time.ToUniversalTime().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
        }

        private void Play(CameraData cameraData, string uri, bool isLive)
        {
            // Live playback uses FpsLive and recorded playback uses FpsRecorded. A video without a
            // drawing surface passes IntPtr.Zero.
            float fps = isLive ? cameraData.FpsLive : cameraData.FpsRecorded;
            IntPtr drawingSurface = cameraData.Video.DrawingSurface != null ? cameraData.Video.DrawingSurface.Handle : IntPtr.Zero;
            _rtpsController.Play(cameraData, cameraData.ChannelId, uri, isLive, drawingSurface, cameraData.VideoRenderer,
                                 fps, cameraData.Speed, cameraData.VideoEventHandlerHandle);
            // Rotation is applied after playback starts, using the camera's current Rotation.
            RotateVideo(cameraData.VideoRenderer, cameraData.Camera.Rotation);
        }

        private static void RotateVideo(VideoRenderer videoRenderer, int rotationDegrees)
        {
            // Degrees map to quarter turns by integer division: 90 gives 1, 270 gives 3, 450 gives
            // 1, and 45 gives 0.
            videoRenderer.Rotate((Orientation)((rotationDegrees / 90) % 4));
        }

        private void LogDebugString(string text)
        {
            Debug.WriteLine(text);
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Sends the whole recorder configuration (Configuration) to the recorder.
        /// </summary>
        private void DoConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(Device);
            if (_configurationDeviceUiControl != null)
            {
                _configurationDeviceUiControl.Save();
            }

            if (_delegateConfigurationDeviceChanged == null)
                _delegateConfigurationDeviceChanged = (status, channelId) => FireConfigurationDeviceChanged(Device);

            var xml = SerializeObjectIntoXml(Configuration, typeof(LnrApi.LNR)).OuterXml;
            xml = xml.Replace(">true<", ">1<").Replace(">false<", ">0<");
            Device.Settings = xml;
            // Channel id -1 addresses the whole recorder configuration rather than one channel.
            SvrInterop.SetConfigInfo(_connectionPointer, -1, xml, _delegateConfigurationDeviceChanged, true);
        }

        /// <summary>
        /// Changes the password the recorder uses for the camera; true when the recorder accepted it.
        /// </summary>
        public bool PasswordChange(CameraData cameraData, string userName, string oldPassword, string newPassword)
        {
            bool changed = SvrInterop.CallChangePassword(_connectionPointer, cameraData.ChannelId, userName, oldPassword, newPassword);
            // Credentials are updated on both the Camera and its Channel only after the recorder
            // accepts them, so later channel XML carries the new password.
            if (changed)
            {
                cameraData.Camera.UserName = userName;
                cameraData.Camera.Password = newPassword;
                cameraData.Channel.VideoSource.UserName = userName;
                cameraData.Channel.VideoSource.Password = newPassword;
            }

            return changed;
        }

        #endregion
    }
}
