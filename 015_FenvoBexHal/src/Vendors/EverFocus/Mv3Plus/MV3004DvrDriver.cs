/*
 * Builds the driver for a four-camera DVR model, and in its constructor describes what the model
 * can do and sizes the device's input, output and event lists to match. SetSupportedFeatures runs
 * first. It puts a new DeviceCapabilities on both the driver and the device, sets the general
 * flags and counts, and then calls one helper per feature area: configuration, live, playback,
 * PTZ, search, connection limits and video-data actions. Only after that does the constructor read
 * AudioInputs, DigitalInputs, DigitalOutputs and EventsList to rebuild the device's collections.
 * So the capability counts must be set before the loops run.
 */
using System;
using System.IO.Ports;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public class MV3004DvrDriver : Mv3PlusDvrDriver
    {
        /// <summary>
        /// Model identifier for this driver, fixed at compile time.
        /// </summary>
        public const DeviceType Type = DeviceType.MV3004;

        /// <summary>
        /// The device's input, output and event collections are replaced from the capability
        /// counts, so whatever they held before is discarded.
        /// </summary>
        public MV3004DvrDriver(Device device) : base(device)
        {            
            // Must come before the loops below, because each loop bound is a capability count that
            // this call sets.
            SetSupportedFeatures();
            // Four audio cameras, the same as MaxNumberOfCameras in SetSupportedFeatures.
            _audioSupportedCamerasCount = 4;

            /// Create Inputs & Outputs by device driver type. 
            device.AudioInputsEnabled.Clear();
            // AudioInputs is 2, so AudioInputsEnabled becomes two entries, both false.
            for (int i = 0; i < _deviceCapabilities.AudioInputs; i++)
            {
                device.AudioInputsEnabled.Add(false);
            }

            // Clearing first stops entries from building up when a driver is built again for the
            // same device.
            device.DigitalInputs.Clear();
            // DigitalInputs is 12, so inputs are numbered 0 through 11.
            for (int i = 0; i < _deviceCapabilities.DigitalInputs; i++)
            {
                DigitalInput input = new DigitalInput();
                input.Number = i;
                device.DigitalInputs.Add(input);
            }

            device.DigitalOutputs.Clear();
            // DigitalOutputs is 2, so outputs are numbered 0 and 1.
            for (int i = 0; i < _deviceCapabilities.DigitalOutputs; i++)
            {
                DigitalOutput output = new DigitalOutput();
                output.Number = i;
                device.DigitalOutputs.Add(output);
            }

            device.EventsList.Clear();
            // EventsList is never assigned in SetSupportedFeatures, so this count is whatever a
            // new DeviceCapabilities starts with.
            for (int i = 0; i < _deviceCapabilities.EventsList; i++)
            {
                EventsList eventdetails = new EventsList();
                eventdetails.Number = i;
                device.EventsList.Add(eventdetails);
            }
        }

        private void SetSupportedFeatures()
        {                
            // A fresh object on each call, so no value from an earlier capability set carries
            // over.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.DefaultPort = 80;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[1];
            // The only default identifier offered is "VEHICLE_ID".
            _deviceCapabilities.DefaultIds = new string[] { "VEHICLE_ID" };
            _deviceCapabilities.MaxUserNameLength = 0;
            _deviceCapabilities.MaxPasswordLength = 0;

            _deviceCapabilities.AudioInputs = 2;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;
            _deviceCapabilities.MaxNumberOfCameras = 4;
            
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            // Firmware files are recognised by the "bin" extension, and configuration files by
            // "cfg".
            _deviceCapabilities.FirmwareFileExtension = new string[] { "bin" };
            
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoFromFile = true;
            // Export covers several cameras at once, and an export from a file can be limited with
            // a camera mask.
            _deviceCapabilities.ExportVideoMode = ExportVideoMode.MultipleCameras;

            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.EnableCameraMaskForFile = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            // Exported video is written with the model-specific extension "MV3004.video".
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "MV3004.video" }; 
            
            _deviceCapabilities.Reboot = true;

            _deviceCapabilities.PosMode = PosMode.Disabled;

            // Each helper sets a separate group of properties, so their order does not change the
            // result.
            SetSupportedFeaturesConfiguration();
            SetSupportedFeaturesLive();
            SetSupportedFeaturesPlayback();
            SetSupportedFeaturesPtz();
            SetSupportedFeaturesSearch();
            SetSupportedFeaturesMaxConnections();
            SetSupportedFeaturesVideoDataActions();

            // properties not driver dependant
            _deviceCapabilities.AutoDiscoverable = AutoDiscoverableType.Standard;
            _deviceCapabilities.AutoDiscoverableStatusChecking = StatusCheckingType.Standard; // regular DVRs status cheking is standard - not like the DVR300 that was custom. If something arises - it needs to change here.

            // GPS and accelerometer support are both advertised.
            _deviceCapabilities.SupportsGps = true;
            _deviceCapabilities.HasAccelerometer = true;

            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.VideoEraseAllCameras = true;

            _deviceCapabilities.AudioLiveSupportedCount = 4;
            _deviceCapabilities.AudioPlaybackSupportedCount = 4;
            _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 4;

            // These counts feed the DigitalInputs and DigitalOutputs loops in the constructor.
            _deviceCapabilities.DigitalInputs = 12;
            _deviceCapabilities.DigitalOutputs = 2;

            // The flags are OR-ed together, so disk analysis reports five legend categories.
            _deviceCapabilities.DiskAnalysisLegends = Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded | Legends.Untagged;
            _deviceCapabilities.RequiresChannelCommands = false;

            // Playback positions may carry millisecond precision.
            _deviceCapabilities.PlaybackSupportMilliseconds = true;
        }

        /// <summary>
        /// Configuration can be read, written, downloaded and uploaded as a file, but cannot be
        /// reset to factory defaults.
        /// </summary>
        private void SetSupportedFeaturesConfiguration()
        {                
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            _deviceCapabilities.ConfigurationFactoryDefaults = false;
        }            

        private void SetSupportedFeaturesMaxConnections()
        {                
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 16;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 4;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 4;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 4;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 4;
        }

        /// <summary>
        /// Live view supports pause and stop but not local recording.
        /// </summary>
        private void SetSupportedFeaturesLive()
        {                
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = false;            
        }

        /// <summary>
        /// Search is limited to alarms and events; motion, text and pixel-change analytics are off.
        /// </summary>
        private void SetSupportedFeaturesSearch()
        {                
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = false;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.SearchAnalyticsPixelChanges = false;
        }

        /// <summary>
        /// The model has no PTZ control: no presets, no pan, tilt, zoom, focus or iris, and no
        /// digital zoom in playback.
        /// </summary>
        private void SetSupportedFeaturesPtz()
        {                
            _deviceCapabilities.PtzPresets = 0;
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = -1;
            _deviceCapabilities.PtzFocus    = false;
            _deviceCapabilities.PtzIris = false;
            _deviceCapabilities.PtzPresetsGet = false;
            _deviceCapabilities.PtzPresetsSet = false;
            _deviceCapabilities.PtzPan = false;
            _deviceCapabilities.PtzTilt = false;
            _deviceCapabilities.PtzZoom = false;
            _deviceCapabilities.PlaybackDigitalZoom = false;
        }

        /// <summary>
        /// Each DefaultIndex points into the array above it.
        /// </summary>
        private void SetSupportedFeaturesPlayback()
        {
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] {1f, 2f, 4f, 8f, 16f, 32f};
            // Index 0 selects 1f, so rewind starts at 1x.
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] {1f, 2f, 4f, 8f, 16f, 32f };
            // Index 1 selects 2f, so fast-forward starts at 2x rather than the 1x entry.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] {1f};
            // Normal play has only one speed, 1x.
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
        }

        /// <summary>
        /// Video cannot be protected on the device, but the device log and the hard-disk log can
        /// both be exported.
        /// </summary>
        private void SetSupportedFeaturesVideoDataActions()
        {                
            _deviceCapabilities.VideoProtect = false;
            _deviceCapabilities.ExportDeviceLog = true;
            _deviceCapabilities.ExportHardDiskDriveLog = true;
        }
    }    
}
