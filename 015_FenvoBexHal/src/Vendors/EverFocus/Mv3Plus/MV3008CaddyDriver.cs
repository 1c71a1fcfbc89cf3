/*
 * Builds a fixed capability profile for an MV3008 caddy and attaches it to the device. After the
 * base constructor, the constructor calls SetSupportedFeatures. That method creates a new
 * DeviceCapabilities object, stores it on the device, sets shared flags and calls each
 * SetSupportedFeatures* helper to fill one group of fields in that same object. The constructor
 * then sets the audio camera count to eight and adds a disabled flag per audio input, a loop that
 * reads AudioInputs and so must follow the profile setup. All values are constants.
 */
#define TRACE

using System;


using System.Windows.Forms;

using FenvoBex.Hal;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// MV3008CaddyDriver
    /// </summary>
    public class MV3008CaddyDriver : Mv3PlusHardDriveCaddyDriver
    {
        /// <summary>
        /// Compile-time tag tying this driver to DeviceType.MV3008Caddy.
        /// </summary>
        public const DeviceType Type = DeviceType.MV3008Caddy;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device"></param>
        public MV3008CaddyDriver(Device device)
            : base(device)
        {
            // Runs before the audio loop because that loop reads AudioInputs from the capabilities
            // object created here.
            SetSupportedFeatures();

            // Eight matches MaxNumberOfCameras and the two audio playback counts set in
            // SetSupportedFeatures.
            _audioSupportedCamerasCount = 8;
            // AudioInputs is 2, so two false entries are appended; existing entries on the device
            // are not removed, so the new ones land after them.
            for (int channel = 0; channel < _deviceCapabilities.AudioInputs; channel++)
            {
                device.AudioInputsEnabled.Add(false);
            }
        }

        /// <summary>
        /// Always begins from a new DeviceCapabilities, so fields not set here or in a helper hold
        /// that type's defaults.
        /// </summary>
        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            // Every later write in this method and its helpers goes to this same object, which the
            // device now holds; _device must already be set, since this class never assigns it.
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.SupportsMultiDeviceRecording = false;
            _deviceCapabilities.IsCaddy = true;

            _deviceCapabilities.DefaultPort = 80;
            // Only None is listed, which with LiveStreams of 0 and Live false means no live
            // streaming is offered.
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] {
                VideoStreamingProtocol.None
            };

            _deviceCapabilities.MaxUserNameLength = 12;
            _deviceCapabilities.MaxPasswordLength = 8;
            _deviceCapabilities.AudioInputs = 2;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.LiveStreams = 0;
            _deviceCapabilities.PlaybackStreams = 1;
            // Camera count for this model; the sibling drivers differ here, in the audio counts
            // and in the export extension.
            _deviceCapabilities.MaxNumberOfCameras = 8;

            // Diagnostics
            _deviceCapabilities.Diagnostics = false;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = false;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "bin" };

            // Import/Export
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoFromFile = true;
            _deviceCapabilities.ExportVideoMode = ExportVideoMode.MultipleCameras;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.EnableCameraMaskForFile = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            // One model-specific extension for exported video files.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "MV3008Caddy.video" };

            // Control
            _deviceCapabilities.Reboot = false;

            // VideoAudio
            _deviceCapabilities.PosMode = PosMode.InBand;

            // Configuration
            SetSupportedFeaturesConfiguration();

            // Live
            SetSupportedFeaturesLive();

            // Playback
            SetSupportedFeaturesPlayback();

            // PTZ
            SetSupportedFeaturesPtz();

            // Search
            SetSupportedFeaturesSearch();

            // Max connections
            SetSupportedFeaturesMaxConnections();

            // Video Data Actions
            SetSupportedFeaturesVideoDataActions();

            // Driver specific
            _deviceCapabilities.AutoDiscoverable = AutoDiscoverableType.Custom;
            _deviceCapabilities.AutoDiscoverableStatusChecking = StatusCheckingType.Custom;

            _deviceCapabilities.SupportsGps = true;
            _deviceCapabilities.HasAccelerometer = true;

            _deviceCapabilities.DigitalInputs = 12;

            _deviceCapabilities.AudioPlaybackSupportedCount = 8;
            _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 8;

            // Five Legends flags joined with bitwise OR, so all five legend kinds show in disk
            // analysis.
            _deviceCapabilities.DiskAnalysisLegends = Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded
                | Legends.Untagged;

            _deviceCapabilities.RequiresChannelCommands = false;

            _deviceCapabilities.PlaybackSupportMilliseconds = true;
        }

        /// <summary>
        /// All five configuration operations are turned off.
        /// </summary>
        private void SetSupportedFeaturesConfiguration()
        {
            _deviceCapabilities.ConfigurationGet = false;
            _deviceCapabilities.ConfigurationSet = false;
            _deviceCapabilities.ConfigurationFileDownload = false;
            _deviceCapabilities.ConfigurationFileUpload = false;
            _deviceCapabilities.ConfigurationFactoryDefaults = false;
        }

        private void SetSupportedFeaturesMaxConnections()
        {
            // Up to 16 live connections per device; playback and video connections stop at four
            // each.
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 16;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 4;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 4;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 4;
        }

        private void SetSupportedFeaturesLive()
        {
            _deviceCapabilities.Live = false;
            _deviceCapabilities.LiveLocalRecording = false;
            _deviceCapabilities.LivePause = false;
            _deviceCapabilities.LiveStop = false;
        }

        private void SetSupportedFeaturesSearch()
        {
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = false;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.SearchAnalyticsPixelChanges = false;
        }

        private void SetSupportedFeaturesPtz()
        {
            // No presets; the speed array holds one zero and default index -1 selects none of it.
            _deviceCapabilities.PtzPresets = 0;
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = -1;
            _deviceCapabilities.PtzFocus = false;
            _deviceCapabilities.PtzIris = false;
            _deviceCapabilities.PtzPresetsGet = false;
            _deviceCapabilities.PtzPresetsSet = false;
            _deviceCapabilities.PtzPan = false;
            _deviceCapabilities.PtzTilt = false;
            _deviceCapabilities.PtzZoom = false;
            _deviceCapabilities.PlaybackDigitalZoom = false;
        }


        private void SetSupportedFeaturesPlayback()
        {
            _deviceCapabilities.PlaybackSynchronous = true;
            // Rewind doubles from 1 to 32, defaulting to index 0, which is 1.
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1, 2, 4, 8, 16, 32 };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            // Default index 1 picks 2 from {1, 2, 4, 8, 16, 32}, so fast-forward starts one step
            // above rewind.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1, 2, 4, 8, 16, 32 };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            // Single normal play speed of 1; index 0 is the only valid default.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1 };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
        }

        /// <summary>
        /// Only the hard disk drive log can be exported; video protection and the device log stay
        /// off.
        /// </summary>
        private void SetSupportedFeaturesVideoDataActions()
        {
            _deviceCapabilities.VideoProtect = false;
            _deviceCapabilities.ExportDeviceLog = false;
            _deviceCapabilities.ExportHardDiskDriveLog = true;
        }
    }
}
