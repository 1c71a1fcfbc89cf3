using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// This is the driver class for the TC TVR 40.  It extends HikvisionDriver
    /// since it has the same set of configuration (mostly) as these devices
    /// </summary>
    public class Tvr40Driver : HikvisionDriver
    {
        /// <summary>
        /// Our Type
        /// </summary>
        public const DeviceType Type = DeviceType.Tvr40;

        /// <summary>
        /// Creates a TVR40 driver instance based on the passed-in device
        /// configuration
        /// </summary>
        /// <param name="device">
        /// A reference to the current device
        /// </param>
        public Tvr40Driver(Device device)
            : base(device)
        {
            // Capabilities are set before _maxChannels and _defaultCameras are assigned, so
            // SetSupportedFeatures must not read either of them.
            SetSupportedFeatures();
            _maxChannels = 16;
            _defaultCameras = 16;
            // The interop is created last. Its constructor falls back to 16 channels when the base
            // reports none.
            _configurationDevice = new Tvr40ConfigurationDeviceInterop(device.Type, this);
        }

        /// <summary>
        /// Sets the device's supported capabilities.
        /// </summary>
        protected void SetSupportedFeatures()
        {
            // A new capabilities object replaces whatever the device held. Later assignments
            // change the instance the device now references.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;

            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;

            _deviceCapabilities.DefaultPort = 8000;

            // Unlike the TVR12, this model offers no multicast streaming.
            _deviceCapabilities.StreamingProtocols = new[] {
                VideoStreamingProtocol.Tcp,
                VideoStreamingProtocol.Udp,
            };

            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;

            // All speeds must be in descending order or complete will not work.
            // Note that SDK supports only forward and not reverse.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            // Index 1 selects 2.0x out of the 1x to 16x range, both for device playback and for
            // playback from file.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            // No rewind speeds are assigned here. Play speeds halve from normal down to 1/16, with
            // normal speed as the default.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.5f, 0.25f, 0.125f, 0.0625f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = true;
            // Only in-band POS is declared, where the TVR12 declares both modes.
            _deviceCapabilities.PosMode = PosMode.InBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            // Frame stepping works forward only on this model.
            _deviceCapabilities.PlaybackFramePrevious = false;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 selects speed 6 of the 1-7 range.
            _deviceCapabilities.PtzSpeedsDefaultIndex = 5;
            _deviceCapabilities.PtzDigitalFileSupported = true;
            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.PtzDigitalPlaybackSupported = true;
            _deviceCapabilities.PtzFocus = true;
            _deviceCapabilities.PtzIris = true;
            _deviceCapabilities.PtzPresetsGet = true;
            _deviceCapabilities.PtzPresetsSet = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;
            _deviceCapabilities.PtzTours = 1;
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true;

            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.DigitalOutputs = 1;

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.ExportProgress = false;      // Not applicable to device video exports

            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            // Should be TRUE if exports support updating the progress bar, ie.if the 
            // export could notify us how far along it is, such as when converting audio.
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            // Exports may be plain mp4 or the model-specific "TVR40.video" type.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVR40.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            // Text search is turned off for this model, though alarm, motion and other searches
            // stay on.
            _deviceCapabilities.SearchForText = false;

            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;

            _deviceCapabilities.Reboot = true;

            _deviceCapabilities.IsDvr = true;

            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.SupportsMultiStream = true;
        }

        /// <summary>
        /// Gets the current Daylight Savings Time Configuration
        /// </summary>
        /// <returns>Daylight Savings Time Configuration</returns>
        public override INET_DVR_ZONEANDDST GetDaylightSavingsTimeConfiguration()
        {
            // TVR40 does not support time zone information.  just return an empty (default) structure
            return new NET_DVR_ZONEANDDST();
        }

        /// <summary>
        /// Gets the configuration for a camera.
        /// </summary>
        /// <param name="cameraNumber">The logical camera number.</param>
        /// <returns>The camera configuration.</returns>
        protected override ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
        {
            // The camera number is mapped to a device channel. Every device read below uses the
            // channel, while the interop object is keyed by the camera number.
            int channel = DeviceChannelIndex(cameraNumber);
            ConfigurationCameraInterop camera = new ConfigurationCameraInterop(_configurationDevice, cameraNumber);

            camera.DvrRecord = GetConfigurationForRecord(channel);
            camera.PictureConfig = GetConfigurationForPicture_V30(channel);
            camera.CompressionConfig = GetConfigurationForCompression_V30(channel);

            camera.Tvr40TimelapseConfig =
                GetConfigurationForTimelapse(channel);

            camera.PtzConfiguration = GetConfigurationForPtz_V30(channel);

            // Overlay text is read only for camera numbers 0-15. Higher numbers leave
            // TextOverlayConfig unset.
            if (cameraNumber < 16)
            {
                camera.TextOverlayConfig = GetConfigurationForTextOverlay(channel); // There is no IP camera info
            }

            // Every camera returned is marked enabled, whatever the device reports.
            camera.Enabled = true;

            return camera;
        }

        /// <summary>
        /// Sets the configuration for a camera.
        /// </summary>
        /// <param name="cameraConfig">The camera configuration.</param>
        /// <param name="isBulk">True if in bulk mode, else false.</param>
        /// <returns>true if successful, else false.</returns>
        protected override bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
        {
            // ChannelNumber holds the camera number given when the object was built in
            // GetCameraConfig. It is mapped back to a device channel here, just as on the read
            // path.
            int channel = DeviceChannelIndex(cameraConfig.ChannelNumber);

            INET_DVR_RECORD camCfgRecord = cameraConfig.DvrRecord;
            SetConfigurationForRecord(camCfgRecord, channel);

            INET_DVR_PICCFG camCfgPic = cameraConfig.PictureConfig;
            SetConfigurationForPicture(camCfgPic, channel, 1003 /* Tvr40 */);

            INET_DVR_COMPRESSIONCFG camCfgCompression = cameraConfig.CompressionConfig;
            SetConfigurationForCompression_V30(camCfgCompression, channel);

            NET_DVR_COMPRESSIONCFG_TIMELAPSE camCfgTimelapse =
                cameraConfig.Tvr40TimelapseConfig;
            SetConfigurationForTimelapse(camCfgTimelapse, channel);

            INET_DVR_DECODERCFG camCfgPtz = cameraConfig.PtzConfiguration;
            SetConfigurationForPtz_V30(camCfgPtz, channel);

            // Skipping the overlay in bulk mode means each device keeps its own overlay text
            // instead of receiving a shared value.
            if (!isBulk)
            {
                // Text overlay is not preserved in bulk mode.
                List<CameraTextOverlay> listTextOverlay_ = cameraConfig.TextOverlayConfig;
                SetTextOverlay(listTextOverlay_, channel);
            }

            return true;
        }

    }

    /// <summary>
    /// We'll need to extend this during sets for text overlay structure for TVRs.
    /// </summary>
    [Serializable]
    public class CameraTextOverlay
    {
        /// <summary>
        /// display text flag.
        /// </summary>
        public bool? _show = null;

        /// <summary>
        /// Coordinate x.
        /// </summary>
        public int? _x = null;

        /// <summary>
        /// Coordinate y.
        /// </summary>
        public int? _y = null;

        /// <summary>
        /// Text to show.
        /// </summary>
        public string _text = null;

        /// <summary>
        /// Node to show.
        /// </summary>
        public string _name = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CameraTextOverlay()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="enable"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="text"></param>
        public CameraTextOverlay(string name, bool enable, int x, int y, string text)
        {
            // The parameterless constructor leaves every field null. This one sets all five, so an
            // overlay built here has no null flag or coordinate.
            _name = name;
            _show = enable;
            _x = x;
            _y = y;
            _text = text;
        }

        /// <summary>
        /// Enable show.
        /// </summary>
        public bool? Show
        {
            // Each property wraps its public field with no checks, so writing either the field or
            // the property changes the same value.
            get
            {
                return _show;
            }
            set
            {
                _show = value;
            }
        }

        /// <summary>
        /// Get/Set Overlay Text
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        /// <summary>
        /// Gets and Sets the XML Node Name about which to write this information.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Get/Set X Coord.
        /// </summary>
        public int? X
        {
            // X and Y can be null, which is their default. No range check is applied to them.
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        /// <summary>
        /// Get/Set Y Coord.
        /// </summary>
        public int? Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }
    }
}
