/*
 * Describes the capabilities of a 16-channel TVR-type recorder to the Hikvision driver base. The
 * constructor sets the channel and camera counts, then builds a capabilities object, attaches it
 * to the device and fills in its limits and supported features. The object is attached to the
 * device before it is filled, so nothing should read the device's capabilities until the
 * constructor returns.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class TvrGenericDriver : HikvisionNetraDriver
    {
        /// <summary>
        /// Being a compile-time constant, the device type can be read without constructing a
        /// driver.
        /// </summary>
        public const DeviceType Type = DeviceType.TvrGeneric;

        public TvrGenericDriver(Device device) : base(device)
        {
            // Channel and camera counts are set before the capability object is built.
            _maxChannels = 16;
            _defaultCameras = 16;

            SetSupportedFeatures();
        }

        /// <summary>
        /// Each call creates a new capabilities object and attaches it to the device, replacing any
        /// earlier one.
        /// </summary>
        protected void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;
            
            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;

            // With 24 connections per device and 6 per camera, at most four cameras can use their
            // full per-camera allowance at once.
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;

            _deviceCapabilities.DefaultPort = 8000;
            // The first entry is the enum's zero value and the second is UDP.
            _deviceCapabilities.StreamingProtocols = new[] { default(VideoStreamingProtocol), VideoStreamingProtocol.Udp };
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;

            _deviceCapabilities.PlaybackFastForwardSpeeds = new[] { 1f, 2, 4, 8 };
            // Index 1 of {1, 2, 4, 8} makes 2x the default fast-forward speed.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;

            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new[] { 1f, 2, 4, 8 };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            _deviceCapabilities.PlaybackRewindSpeeds = new[] { 1f, 2, 4 };
            // Index 0 makes 1x the default rewind speed.
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            // These speeds run at normal speed and then halve down to 1/16, so index 0 defaults to
            // normal speed.
            _deviceCapabilities.PlaybackPlaySpeeds = new[] { 1f, 1f / 2f, 1f / 4f, 1f / 8f, 1f / 16f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            // Each bandwidth list has a single 1024 kbps entry, so its default index can only be
            // 0.
            _deviceCapabilities.PlaybackBandwidthsKbps = new[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;

            _deviceCapabilities.PosMode = PosMode.Disabled;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 of the list 1 to 7 makes speed 6 the default.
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
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzAutoFocus = true;

            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;

            // Configuration get, set, download and upload are all off, although a "cfg" extension
            // is still listed.
            _deviceCapabilities.ConfigurationGet = false;
            _deviceCapabilities.ConfigurationSet = false;
            _deviceCapabilities.ConfigurationFileDownload = false;
            _deviceCapabilities.ConfigurationFileUpload = false;
            _deviceCapabilities.ConfigurationFileExtension = new[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            // Firmware upgrade is off, although a "dav" firmware extension is still listed.
            _deviceCapabilities.FirmwareUpgrade = false;

            _deviceCapabilities.ExportProgress = false;
            _deviceCapabilities.FirmwareFileExtension = new[] { "dav" };
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            // Exported video can be written as either of two file types.
            _deviceCapabilities.ExportedVideoFileExtensions = new[] { "mp4", "TVR.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            _deviceCapabilities.SearchAnalyticsPixelChanges = false;

            // Live video offers two streams, while playback offers only one.
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.ConfigurationFactoryDefaults = false;
        }
    }
}
