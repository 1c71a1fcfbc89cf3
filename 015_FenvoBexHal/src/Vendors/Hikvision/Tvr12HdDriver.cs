/*
 * Drives a recorder model through TvRecorderDriver, adding only a capability table filled when the
 * driver is constructed. The table reports connection limits of up to 128, IP cameras starting at
 * index 33, and both DVR and NVR roles. Configuration can be read, but changes go through the
 * device's web page only, and factory reset is not offered. Every other feature flag is a fixed
 * value set once and not changed after construction.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    class Tvr12HdDriver : TvRecorderDriver
    {

        #region Constructor, Destructor, and Initialization

        public const DeviceType Type = DeviceType.Tvr12HD;

        public Tvr12HdDriver(Device device)
            : base(device)
        {
            // Runs after the base constructor, so the new capabilities object replaces whatever
            // _deviceCapabilities held after base(device).
            SetSupportedFeatures();
        }

        #endregion


        #region Protected Functions
        // 20160314  Capabilities Updated from User Manual and SDK

        private void SetSupportedFeatures()
        {
            // The same instance is stored on the driver and on _device, so later assignments
            // appear through both.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 128;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 128;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 16;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 128;

            // Tvr11Driver does not set this value.
            _deviceCapabilities.IpCamerasStartingIndex = 33;

            _deviceCapabilities.DefaultPort = 8000;

            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp, VideoStreamingProtocol.Multicast };

            // Sixteen characters here, against twenty for Tvr11Driver.
            _deviceCapabilities.MaxUserNameLength = 16;
            _deviceCapabilities.MaxPasswordLength = 16;

            // The default indices work as in Tvr11Driver: index 1 selects 2x fast forward, and
            // index 0 selects 1x rewind and normal play speed.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1F, 2F, 4F, 8F };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;

            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1F, 2F, 4F, 8F };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1F, 2F, 4F };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1F, 0.5F, 0.25F, 0.125F, 0.0625F };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;


            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 selects speed 6.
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
            _deviceCapabilities.PtzTours = 0x01; // max number of tours supported
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true;
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzAutoFocus = true;

            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;

            // Four digital outputs, where Tvr11Driver reports one.
            _deviceCapabilities.DigitalOutputs = 4;

            _deviceCapabilities.ConfigurationGet = true;

            _deviceCapabilities.ConfigurationSet = false; // At the moment only use web-browser
            // Together with ConfigurationSet being false, this routes configuration changes to the
            // device's web page, while ConfigurationGet still allows reading.
            _deviceCapabilities.ConfigurationByWebPageOnly = true;

            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;

            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };

            // Export progress is reported, unlike Tvr11Driver, but per-update progress stays off.
            _deviceCapabilities.ExportProgress = true;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            // Pixel-change search is enabled here along with VideoContentAnalytics below, whereas
            // Tvr11Driver disables it.
            _deviceCapabilities.SearchAnalyticsPixelChanges = true;


            _deviceCapabilities.LiveStreams = 0x02;    // number of live streams used by driver for PridevioSdk CameraViews.dll
            _deviceCapabilities.PlaybackStreams = 0x01; // number of playback streams used by driver for PridevioSdk CameraViews.dll

            _deviceCapabilities.VStream = true;

            _deviceCapabilities.Reboot = true;

            _deviceCapabilities.IsDvr = true;
            // Both flags are true, so the model reports itself as a DVR and as an NVR.
            _deviceCapabilities.IsNvr = true;

            // Factory defaults are not offered, unlike Tvr11Driver.
            _deviceCapabilities.ConfigurationFactoryDefaults = false;

            _deviceCapabilities.VideoContentAnalytics = true;
            _deviceCapabilities.SupportsMultiStream = true;

            _deviceCapabilities.SupportNetworkStatistics = true;
        }
        #endregion
    }
}
