/*
 * Describes a second 16-channel recorder model. The constructor first runs the base driver
 * constructor with the device, then sets the channel and default camera counts to 16, then fills a
 * new capability set through a private method. The values match the Tvr41 driver except for two:
 * pixel-change analytics search is enabled, and the model-specific export extension names this
 * model. Everything else the driver does comes from the base class.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr42Driver : HikvisionNetraDriver
    {
        /// <summary>
        /// Constant tag that pairs this driver class with its device type value.
        /// </summary>
        public const DeviceType Type = DeviceType.Tvr42;

        /// <summary>
        /// The counts and capabilities set here are in place only after the base constructor
        /// returns, because C# runs the base constructor first.
        /// </summary>
        public Tvr42Driver(Device device)
            : base(device)
        {
            _maxChannels = 16;
            _defaultCameras = 16;
            DeviceSetSupportedFeatures();
           
        }


        /// <summary>
        /// Private here, so a subclass cannot call this method to rebuild the capability set.
        /// </summary>
        private void DeviceSetSupportedFeatures()
        {
            // The new capability object is attached to the device first and filled afterwards;
            // each call replaces any earlier set.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

           
         
            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice  = 24;
            // Six connections per camera against 24 per device means four cameras at their cap use
            // up the device limit.
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;
            _deviceCapabilities.DefaultPort = 8000;

            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[]{VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp, VideoStreamingProtocol.Multicast};
            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;

            // Fast-forward, whether live or from a file, defaults to index 1, which is speed 2.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[]{1, 2, 4, 8};
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;

            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[]{1, 2, 4, 8};
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            // Rewind defaults to the first entry, speed 1.
            _deviceCapabilities.PlaybackRewindSpeeds = new float[]{1, 2, 4};
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            // Each slow-play step halves the previous one, so the list ends at 1/16 speed; the
            // default stays at normal speed.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[]{1, (float)0.5, (float)0.25, (float)0.125, (float)0.0625};
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            // With one entry in each bandwidth list, the only valid default index is 0.
            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] {1024};
                                        
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
             //NOTE: IMPORTANT : DO NOT CHANGE THE ORDER OF THE ENUMS FOR POSMODE, as that might break integration, if we deem this necessary  we will create new enum and map to both!!!
            _deviceCapabilities.VStream = true;
            // Combining the flags with OR reports both in-band and out-of-band modes at once.
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

            _deviceCapabilities.PtzPresets = 127;

            // Default index 5 selects speed 6 from the speeds 1 to 7.
            _deviceCapabilities.PtzSpeeds = new int[] {1,2,3,4,5,6,7}; //fixed values CLR3 GUI
            _deviceCapabilities.PtzSpeedsDefaultIndex = 5;

            _deviceCapabilities.PtzDigitalFileSupported = true;
            _deviceCapabilities.PtzDigitalLiveSupported = true;
            _deviceCapabilities.PtzDigitalPlaybackSupported = true;

            _deviceCapabilities.PtzFocus =  true;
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

            _deviceCapabilities.DigitalOutputs = 4;


            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;

            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.ExportProgress = false;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };
            
            _deviceCapabilities.ExportVideoFromDevice = true;
          
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            // The model name in the second extension is the only difference from the Tvr41 export
            // list.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVR42.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
	        // This flag is the only capability value here that differs from the Tvr41 driver.
	        _deviceCapabilities.SearchAnalyticsPixelChanges = true;
       
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 2;

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.SupportsMultiStream = true;
            _deviceCapabilities.SupportNetworkStatistics = true;
        }
    }
}
