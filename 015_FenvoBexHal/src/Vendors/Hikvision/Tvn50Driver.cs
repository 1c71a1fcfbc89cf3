/*
 * Describes the TVN 50 recorder to the rest of the library. On construction it builds one
 * capabilities object and attaches it to the device. That object lists connection limits, IP
 * camera rules, playback speeds, PTZ, configuration, export, search and other features. The
 * constructor then fills the per-manufacturer camera table from embedded resource lists, always
 * after the capabilities are set. Everything else comes from the Netra/TVN base driver. Most
 * values are fixed constants and flags, and each array that has a matching DefaultIndex field
 * picks its default by position in that array.
 */
using FenvoBex.Hal.Properties;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Class that contains all the info about the DVR and its API
    /// </summary>
    /// 
    internal class Tvn50Driver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// Compile-time device type for this driver; being const, it is read as Tvn50Driver.Type
        /// and its value is built into callers.
        /// </summary>
        public const DeviceType Type = DeviceType.Tvn50;

        /// <summary>
        /// The base constructor runs before this body, as C# requires, and SetSupportedFeatures
        /// then relies on _device being usable.
        /// </summary>
        public Tvn50Driver(Device device)  : base(device)
        {
            SetSupportedFeatures();
            // Camera tables are loaded after the capabilities, and every construction rebuilds
            // them from the resources.
            LoadManufacturersAndCamerasSupported();
        }

        private void LoadManufacturersAndCamerasSupported()
        {
            // A new sorted dictionary replaces any earlier table, so entries are ordered by
            // EquipmentManufacturer value rather than by load order.
            CamerasByManufacturer = new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();
            // Each call hands one embedded resource and the shared dictionary to
            // CameraIpUtilities, together with the manufacturer it belongs to.
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Ge, Resources.Tvn50Ge, CamerasByManufacturer);
            CameraIpUtilities.LoadCameraManufacturer(EquipmentManufacturer.Interlogix, Resources.Tvn50Interlogix, CamerasByManufacturer);
            // This overload is given no manufacturer value, only the resource and the dictionary.
            CameraIpUtilities.LoadCameraManufacturer(Resources.Tvn50Others, CamerasByManufacturer);
        }

        /// <summary>
        /// Builds a fresh capabilities object each time it runs and attaches it to the device
        /// before filling it, so the device never keeps an earlier capabilities instance.
        /// </summary>
        private void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            //Connections
            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 48;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 48;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            // MaxNumberOfIpCameras caps how many IP cameras can be attached, and it pairs with the
            // starting index set below.
            _deviceCapabilities.MaxNumberOfIpCameras = 32;

            int maxVideoConenctionsPerDevice = 24;

            //IP Cameras
            _deviceCapabilities.MaxVideoConnectionsPerDevice = maxVideoConenctionsPerDevice;
            // IP camera numbering begins at 33; with up to 32 IP cameras, consecutive numbers
            // would run from 33 to 64.
            _deviceCapabilities.IpCamerasStartingIndex = 33;
            _deviceCapabilities.SupportsSpecifyingIpCameraIndex = true;
            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp, VideoStreamingProtocol.Multicast };
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;

            int maxAudioInputs = 16;
            int maxAudioOutputs = 1;
            int maxDigitalOutputs = 4;

            //Input/Output
            _deviceCapabilities.AudioInputs = maxAudioInputs;
            _deviceCapabilities.AudioOutputs = maxAudioOutputs;
            _deviceCapabilities.DigitalOutputs = maxDigitalOutputs;

            //Playback
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1f, 2f, 4f, 8f };
            // Default indexes are positions in the matching array: index 1 of { 1, 2, 4, 8 }
            // selects 2x fast forward, for both device and file playback.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1f, 2f, 4f, 8f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            // Play speeds are the slow-motion fractions 1, 0.5, 0.25 and 0.125, and default index
            // 0 selects normal 1x speed.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1f, 1F / 2f, 1F / 4f, 1F / 8f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;
            // Rewind offers 1x, 2x and 4x only, with 1x as the default.
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1f, 2f, 4f };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            // Each bandwidth list has a single entry, so index 0 is the only valid default: 1024
            // kbps for both playback and live.
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            // From here on the boolean flags only advertise features; this method performs no
            // check against the hardware.
            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;
            _deviceCapabilities.LiveLocalRecording = true;

            //Ptz
            _deviceCapabilities.PtzPresets = 0x007F; // from SDK doc
            // PTZ speeds are the integers 1 to 7, and default index 5 selects speed 6.
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            _deviceCapabilities.PtzSpeedsDefaultIndex = 5;
            // Digital PTZ is advertised for file, live and playback sources alike.
            _deviceCapabilities.PtzDigitalFileSupported = true;
            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.PtzDigitalPlaybackSupported = true;
            _deviceCapabilities.PtzFocus = true;
            _deviceCapabilities.PtzIris = true;
            _deviceCapabilities.PtzPresetsGet = true;

            // If DVR supports PTZ presets, it supports all of these:
            _deviceCapabilities.PtzPresetsSet = true;
            _deviceCapabilities.PtzPan = true;
            _deviceCapabilities.PtzTilt = true;
            _deviceCapabilities.PtzZoom = true;
            _deviceCapabilities.PtzTours = 1; // according to API Spec, documentation, and UI user manual
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true; // Appears to be DVR side
            _deviceCapabilities.PtzCombined = true; // Optional parameters, support no parameters
            _deviceCapabilities.PtzAutoFocus = true;

            //Configuration and Diagnostics
            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;
            _deviceCapabilities.FirmwareUpgrade = true;
            // Extensions here and in the export and configuration lists are written without a
            // leading dot.
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };

            //Export
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            // Both export-progress flags, this one and ExportProgress under Other, are false.
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVN50.video" };

            //Alarms
            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;

            //Other
            _deviceCapabilities.ExportProgress = false;
            // Two streams each for live and playback, in line with SupportsMultiStream below.
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;
            _deviceCapabilities.Reboot = true;
            // The device is classed as a network recorder: IsDvr is false and IsNvr is true.
            _deviceCapabilities.IsDvr = false;
            _deviceCapabilities.IsNvr = true;
            _deviceCapabilities.VideoProtect = true;
            _deviceCapabilities.SupportsEncoder = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };
            // PosMode is combined as flags, so both InBand and OutOfBand are set.
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;
            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.VideoContentAnalytics = true;
            _deviceCapabilities.SupportsMultiStream = true; // this should be a recording setting, not a camera setting, per API
            _deviceCapabilities.SupportNetworkStatistics = true;

            // Display names of supported IP camera models, kept as plain strings separate from the
            // CamerasByManufacturer table loaded from resources.
            _deviceCapabilities.SupportedIpCameras = new string[] { 
                "GE Legend",
                "CamPlus2 GEC-IP2B-P",
                "CamPlus2 GEC-IP2D-P",
                "CamPlus2 GEC-IP2VD-DNP",
                "UltraView IP UVC-IP-EVRDN-HR",
                "UltraView IP UVD-IP-EVRDNR",
                "UltraView IP UVC-IP-EVRDN-HR-P",
                "UltraView IP UVD-IP-EVRDNR-P",
                "UltraView IP UVC-IP-XP3DN-HR",
                "UltraView IP UVD-IP-XP3DNR",
                "UltraView IP UVC-IP-XP3DN-HR-P",
                "UltraView IP UVD-IP-XP3DNR-P",
                "UltraView Encoder UVE-101/DC105 (NTSC)",
                "UltraView Encoder UVE-101/DC105 (PAL)",
                "TruVision MPX TVC-M1120-1-N",
                "TruVision MPX TVD-M1120V-3-N",
                "TruVision MPX TVC-M2110-1-N",
                "TruVision MPX TVD-M2110V-3-N",
                "TruVision MPX TVD-M2110-2-N",
                "TruVision IP Cam Open Std TVC-N2 Series",
                "TruVision IP Cam Open Std TVC-M12 Series",
                "TruVision IP Cam Open Std TVC-M22 Series",
                "TruVision IP Cam Open Std TVC-M32 Series",
                "TruVision IP Cam Open Std TVC-M52 Series",
                "TruVision IP Dome Open Std TVD-N2 Series",
                "TruVision IP Dome Open Std TVD-M12 Series",
                "TruVision IP Dome Open Std TVD-M22 Series",
                "TruVision IP Dome Open Std TVD-M32 Series",
                "TruVision IP Dome Open Std TVD-M52 Series",
                "Truvision Encoder Series",
                "Truvision IP Dome Open Std and Bullet IR TVB Series",
                "Truvision IP Dome Open Std and Bullet IR TVD Series",
                "Truvision IP Dome Open Std and Bullet IR TVW Series",
                "Truvision TVP Series(ICE PTZ)",
                "TruVision TVF Fisheye Series",
                "AXIS M3011",
                "AXIS P3343",
                "AXIS P3301",
                "AXIS M1114",
                "AXIS M3014",
                "AXIS P3304",
                "AXIS P3344",
                "AXIS 216MFD",
                "AXIS 216MFD-V",
                "AXIS P1346E",
                "Arecont AV1305",
                "Arecont AV1315",
                "Arecont AV1355",
                "Arecont AV2105DN",
                "Arecont AV2155",
                "Arecont AV2805DN",
                "Arecont AV2815",
                "Arecont AV3105",
                "Arecont AV3155",
                "Arecont AV5105",
                "Arecont AV5155",
                "ACTi TCM4301",
                "ACTi TCM5311",
                "ACTi TCM5611",
                "ACTi TCM7411",
                "Panasonic NS202A",
                "Panasonic NS954",
                "Panasonic WV-NF285",
                "Panasonic WV-NP244",
                "Panasonic WV-NW484S",
            };
        }
    }
}
