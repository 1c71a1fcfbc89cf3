/*
 * Configures a generic TVN network recorder on top of HikvisionNetraTvnDriver. After the base
 * constructor, the constructor runs three steps. It builds the fixed capability table and assigns
 * it to _device.Capabilities, loads the camera catalogues for two manufacturers from embedded
 * resources into CamerasByManufacturer, and sets _maxChannels to 32. None of these fields is
 * declared here, so they are inherited state that these steps overwrite.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// No access modifier is given, so the class is internal to its assembly.
    /// </summary>
    class TvnGenericDriver : HikvisionNetraTvnDriver
    {
        /// <summary>
        /// Being const, the value is fixed at compile time and copied into any code that reads it,
        /// so changing it means rebuilding that code too.
        /// </summary>
        public const DeviceType Type = DeviceType.TvnGeneric;

        public TvnGenericDriver(Device device) : base(device)
        {
            // Runs only after base(device) has finished, so any capability values the base
            // constructor may have set are replaced here.
            SetSupportedFeatures();
            LoadManufacturersAndCamerasSupported();

            // Same value as IpCamerasStartingIndex in the table built above; changing one without
            // the other makes the two disagree.
            _maxChannels = 32;
        }

        /// <summary>
        /// Each call creates a new dictionary and replaces the previous one, then fills it from
        /// resource data through CameraIpUtilities, so calling it again discards earlier entries
        /// rather than adding to them.
        /// </summary>
        private void LoadManufacturersAndCamerasSupported()
        {
            // SortedDictionary with the default enum comparer orders keys by their underlying
            // numeric values, not by the order in which the manufacturers are loaded.
            CamerasByManufacturer =
                new SortedDictionary<EquipmentManufacturer, CameraManufacturerInfo>();

            // The dictionary itself is passed, so whatever the helper adds ends up in
            // CamerasByManufacturer.
            CameraIpUtilities.LoadCameraManufacturer(
                EquipmentManufacturer.Ge, Resources.Tvn21Ge, CamerasByManufacturer);
            // The second manufacturer goes into the same dictionary under a different key.
            CameraIpUtilities.LoadCameraManufacturer(
                EquipmentManufacturer.Lorreria, Resources.Tvn21Lorreria, CamerasByManufacturer);
        }

        /// <summary>
        /// Builds the capability table in one object initializer, keeps it in _deviceCapabilities
        /// and then assigns it to _device.Capabilities; the assignment comes last so the device
        /// receives the finished table.
        /// </summary>
        private void SetSupportedFeatures()
        {
            // Each DefaultIndex selects from its own array and must stay within it.
            // PlaybackFastForwardSpeedsDefaultIndex 1 picks 2 from {1, 2, 4, 8}, and
            // PlaybackRewindSpeedsDefaultIndex 0 picks 1. PlaybackPlaySpeedsDefaultIndex 0 picks
            // 1, while the other entries halve down to .125. PtzSpeedsDefaultIndex 5 picks 6 from
            // 1 to 7, so PtzSpeeds needs at least six entries. SupportedIpCameras holds 29 model
            // names.
            _deviceCapabilities = new DeviceCapabilities
            {
                MaxCommandControlConnections = 128,
                MaxPlaybackConnectionsPerDevice = 24,
                MaxLiveConnectionsPerDevice = 24,
                MaxVideoConnectionsPerCamera = 6,
                MaxNumberOfIpCameras = 16,
                MaxVideoConnectionsPerDevice = 24,
                IpCamerasStartingIndex = 32,
                SupportsSpecifyingIpCameraIndex = true,

                DefaultPort = 8000,
                StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp },

                MaxUserNameLength = 20,
                MaxPasswordLength = 20,

                AudioInputs = 16,
                AudioOutputs = 1,

                PlaybackFastForwardSpeeds = new float[] { 1, 2, 4, 8 },
                PlaybackFastForwardSpeedsDefaultIndex = 1,
                PlaybackFastForwardSpeedsFromFile = new float[] { 1, 2, 4, 8 },
                PlaybackFastForwardSpeedsFromFileDefaultIndex = 1,
                PlaybackRewindSpeeds = new float[]{ 1, 2, 4},
                PlaybackRewindSpeedsDefaultIndex = 0,
                PlaybackPlaySpeeds = new float[] { 1, .5f, .25f, .125f },
                PlaybackPlaySpeedsDefaultIndex = 0,
                PlaybackBandwidthsKbps = new int[] { 1024 },
                PlaybackBandwidthsKbpsDefaultIndex = 0,
                LiveBandwidthsKbps = new int[] { 1024 },
                LiveBandwidthsKbpsDefaultIndex = 0,

                Live = true,
                LivePause = true,
                LiveStop = true,
                PlaybackPause = true,
                PlaybackStop = true,
                PlaybackFramePrevious = true,
                PlaybackFrameNext = true,
                PlaybackSeek = true,
                LiveLocalRecording = true,

                PtzPresets = 127,
                PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 },
                PtzSpeedsDefaultIndex = 5,
                PtzDigitalFileSupported = true,
                PtzDigitalLiveSupported = true,
                PtzDigitalPlaybackSupported = true,
                PtzFocus = false,
                PtzIris = false,
                PtzPresetsGet = true,
                PtzPresetsSet = true,
                PtzPan = true,
                PtzTilt = true,
                PtzZoom = true,
                PtzTours = 1,
                PtzToursPlaying = true,
                PtzToursRecording = true,

                ConfigurationGet = false,
                ConfigurationSet = false,
                Diagnostics = true,
                DiskAnalysis = true,
                FirmwareUpgrade = false,
                FirmwareFileExtension = new String[] { "dav" },

                ExportVideoFromDevice = true,
                ExportSnapshot = true,
                ExportSnapshotsFromDevice = true,
                ExportVideoProgressUpdates = false,
                ExportedVideoFileExtensions = new String[] { "mp4", "TVN.video" },

                SearchForAlarms = true,
                SearchForOther = true,
                SearchForMotion = true,
                SearchForText = true,

                ExportProgress = false,

                LiveStreams = 2,
                PlaybackStreams = 1,

                Reboot = true,

                IsDvr = false,
                IsNvr = true,
                VideoProtect = true,
                SupportsEncoder = true,

                ConfigurationFileDownload = false,
                ConfigurationFileUpload = false,
                ConfigurationFileExtension = new string[] { "cfg" },

                PosMode = PosMode.Disabled,

                ConfigurationFactoryDefaults = false,

                SupportedIpCameras = new String[]
		        {
		    	    "CamPlus2 GEC-IP2B-P",                      // Start of 105E Cameras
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
		    	    "TruVision MPX TVC-M1120-1-N",              // Start of TVN 2.1 Cameras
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
                    "Truvision Encoder Series"
		        }
            };

            // assign the capabilities to the device object
            _device.Capabilities = _deviceCapabilities;
        }
    }
}
