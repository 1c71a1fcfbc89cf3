/*
 * Builds the MV3012 model's capability description and sizes the device's input, output and event
 * lists from it. Construction calls SetSupportedFeatures first, which creates a new
 * DeviceCapabilities, attaches it to _device and fills it in. It sets the general values, then
 * runs one helper per feature group, then sets the remaining values. Every helper writes into the
 * shared _deviceCapabilities field, so it has to exist before they run. Only then do the
 * constructor's loops rebuild the audio-input flags, digital inputs, digital outputs and events
 * list, each using a count taken from the new capabilities.
 */
using System;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public class MV3012DvrDriver : Mv3PlusDvrDriver
    {
        /// <summary>
        /// Compile-time constant linking this driver class to the MV3012 member of DeviceType.
        /// </summary>
        public const DeviceType Type = DeviceType.MV3012;

        public MV3012DvrDriver(Device device)
            : base(device)
        {
            // Has to precede the loops, which read their counts from the capabilities object this
            // call creates.
            SetSupportedFeatures();
            // Ten matches the audio live, playback and local-file counts assigned in
            // SetSupportedFeatures.
            _audioSupportedCamerasCount = 10;

            // Clearing first drops entries already on the device instead of appending to them.
            // With AudioInputs = 2, two flags are added, both false, so no audio input starts
            // enabled.
            device.AudioInputsEnabled.Clear();
            for (int x = 0; x < _deviceCapabilities.AudioInputs; x++)
            {
                device.AudioInputsEnabled.Add(false);
            }

            // With DigitalInputs = 12, this gives inputs numbered 0 to 11, each number matching
            // its list index.
            device.DigitalInputs.Clear();
            for (int x = 0; x < _deviceCapabilities.DigitalInputs; x++)
            {
                DigitalInput input = new DigitalInput();
                input.Number = x;
                device.DigitalInputs.Add(input);
            }

            // With DigitalOutputs = 2, this gives outputs numbered 0 and 1.
            device.DigitalOutputs.Clear();
            for (int x = 0; x < _deviceCapabilities.DigitalOutputs; x++)
            {
                DigitalOutput output = new DigitalOutput();
                output.Number = x;
                device.DigitalOutputs.Add(output);
            }

            // The count comes from _deviceCapabilities.EventsList, which SetSupportedFeatures
            // leaves at the value a new DeviceCapabilities starts with.
            device.EventsList.Clear();
            for (int x = 0; x < _deviceCapabilities.EventsList; x++)
            {
                EventsList events = new EventsList();
                events.Number = x;
                device.EventsList.Add(events);
            }
        }

        #region Support Features

        /// <summary>
        /// Replaces any capabilities object held before, so values set earlier on
        /// _deviceCapabilities are discarded.
        /// </summary>
        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            // Attached before filling, so the device's Capabilities sees every value written
            // afterwards through the same reference.
            _device.Capabilities = _deviceCapabilities;

            // General
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.DefaultPort = 80;
            // A one-entry array holding the default value of VideoStreamingProtocol.
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { default(VideoStreamingProtocol) };
            _deviceCapabilities.DefaultIds = new string[] { "VEHICLE_ID" };
            _deviceCapabilities.MaxUserNameLength = 0;
            _deviceCapabilities.MaxPasswordLength = 0;
            _deviceCapabilities.AudioInputs = 2;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;
            // Twelve cameras, while audio is reported for ten of them.
            _deviceCapabilities.MaxNumberOfCameras = 12;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "bin" };
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportVideoFromFile = true;
            _deviceCapabilities.ExportVideoMode = ExportVideoMode.MultipleCameras;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.EnableCameraMaskForFile = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            // Model-specific extension for exported video files.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "MV3012.video" };
            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.PosMode = PosMode.Disabled;

            // The helpers only set fields on the same object and none creates a new one, so their
            // order only matters where two of them set the same field.
            SetSupportedFeaturesConfiguration();
            SetSupportedFeaturesLive();
            SetSupportedFeaturesPlayback();
            SetSupportedFeaturesPtz();
            SetSupportedFeaturesSearch();
            SetSupportedFeaturesMaxConnections();
            SetSupportedFeaturesVideoDataActions();

            _deviceCapabilities.AutoDiscoverable = AutoDiscoverableType.Standard;
            _deviceCapabilities.AutoDiscoverableStatusChecking = StatusCheckingType.Standard;
            _deviceCapabilities.SupportsGps = true;
            _deviceCapabilities.HasAccelerometer = true;
            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.VideoEraseAllCameras = true;
            _deviceCapabilities.AudioLiveSupportedCount = 10;
            _deviceCapabilities.AudioPlaybackSupportedCount = 10;
            _deviceCapabilities.AudioLocalFilePlaybackSupportedCount = 10;
            // These counts size the lists the constructor builds afterwards: 12 digital inputs and
            // 2 digital outputs.
            _deviceCapabilities.DigitalInputs = 12;
            _deviceCapabilities.DigitalOutputs = 2;
            // Bitwise OR of five flags, so the legend set holds all five together.
            _deviceCapabilities.DiskAnalysisLegends = Legends.Alarms | Legends.Event | Legends.VideoLoss | Legends.Recorded | Legends.Untagged;
            _deviceCapabilities.RequiresChannelCommands = false;
            _deviceCapabilities.PlaybackSupportMilliseconds = true;
        }

        /// <summary>
        /// Configuration supports get, set, download and upload as a "cfg" file, but
        /// factory-default reset is reported as unsupported.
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
            //Per Device
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 16;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 4;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 4;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 4;
            //Per Camera
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 4;
        }

        private void SetSupportedFeaturesLive()
        {
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = false;
        }

        private void SetSupportedFeaturesSearch()
        {
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForEvents = true;
            _deviceCapabilities.SearchForMotion = false;
            _deviceCapabilities.SearchForText = false;
            _deviceCapabilities.SearchAnalyticsPixelChanges = false;
        }

        /// <summary>
        /// All PTZ controls and playback digital zoom are reported as off, with no presets. The
        /// speed list keeps one entry, 0, and default index -1.
        /// </summary>
        private void SetSupportedFeaturesPtz()
        {
            _deviceCapabilities.PtzPresets = 0;
            _deviceCapabilities.PtzSpeeds = new int[] { 0 };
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

        /// <summary>
        /// Rewind and fast-forward share six doubling speeds from 1 to 32.
        /// </summary>
        private void SetSupportedFeaturesPlayback()
        {
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1F, 2F, 4F, 8F, 16F, 32F };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1F, 2F, 4F, 8F, 16F, 32F };
            // Rewind's default index 0 selects 1F, while fast-forward's default index 1 selects
            // 2F. Normal play has only 1F.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1F };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
        }

        /// <summary>
        /// Video protection is reported as unsupported, while device-log and hard-disk-log export
        /// are reported as supported.
        /// </summary>
        private void SetSupportedFeaturesVideoDataActions()
        {
            _deviceCapabilities.VideoProtect = false;
            _deviceCapabilities.ExportDeviceLog = true;
            _deviceCapabilities.ExportHardDiskDriveLog = true;
        }
        #endregion     
    }
}
