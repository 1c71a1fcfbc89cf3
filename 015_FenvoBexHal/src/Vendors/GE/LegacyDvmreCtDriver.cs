/*
 * Describes what a DVMRe CT recorder can do and sends its video export down the shared
 * playback-export path of LegacyDriver. The constructor fills the capability set first and then
 * makes sure every camera of the device has a CameraData entry, so later per-camera calls can find
 * one. Connecting and streaming all come from the base class.
 */
using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with DVMRe CT recorder (triplex multi-volume, 4 to 16 cameras, audio).
    /// </summary>
    public class LegacyDvmreCtDriver : LegacyDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public const DeviceType Type = DeviceType.DvmreCt;

        /// <summary>
        /// Adds CameraData only for cameras not yet in _cameraData, so a camera listed twice, or
        /// one already registered, keeps its single existing entry.
        /// </summary>
        public LegacyDvmreCtDriver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            foreach (Camera camera in device.Cameras)
            {
                if (!_cameraData.ContainsKey(camera))
                    _cameraData.Add(camera, new CameraData());
            }
        }

        /// <summary>
        /// Builds a fresh capability object and assigns it to the device at once, so the driver and
        /// the device share one instance and later changes show on both. Values assigned after
        /// SetCommonSupportedFeatures replace whatever it set for the same properties.
        /// </summary>
        protected virtual void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 1;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 1;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 32;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 32;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 32;
            _deviceCapabilities.DefaultPort = 1024;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.WaveletWaveJet };
            SetCommonSupportedFeatures(_deviceCapabilities);

            // Each default index picks an entry from the array above it: speed index 0 is 1.0, and
            // bandwidth index 1 is 2048 kbps for both playback and live.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.75f, 0.5f, 0.25f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024, 2048 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 1;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024, 2048 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 1;
            _deviceCapabilities.PtzPresets = 0;
            _deviceCapabilities.PtzSpeeds = new int[1];
            _deviceCapabilities.PtzSpeedsDefaultIndex = 0;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.LiveLocalRecording = true;
            _deviceCapabilities.AudioInputs = 1;
            _deviceCapabilities.AudioOutputs = 0;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportVideoProgressUpdates = true;
            _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "wvf", "DvmreCt.video" };
            _deviceCapabilities.FirmwareFileExtension = new String[] { "bin" };
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;
            _deviceCapabilities.PlaybackSynchronous = true;
            _deviceCapabilities.TextOverlay = true;
        }

        /// <summary>
        /// Export and its abort both hand the videos straight to the base playback-export methods;
        /// this driver adds no checks of its own.
        /// </summary>
        public override void ExportVideo(Video[] videos, string filePath, DateTime videoStartTime, DateTime videoEndTime)
        {
            ExportPlaybackVideo(videos, filePath, videoStartTime, videoEndTime);
        }

        public override void ExportVideoAbort(Video[] videos)
        {
            ExportPlaybackVideoAbort(videos);
        }
    }
}
