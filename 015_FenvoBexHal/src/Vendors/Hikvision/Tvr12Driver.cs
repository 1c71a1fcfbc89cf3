using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Driver for TVR v1.2.x 
    /// 
    /// This driver uses the fact that InitAlarmState is not called when bulk driver is created to not use it when in blank
    /// </summary>
    public class Tvr12Driver : HikvisionNetraDriver
    {
        /// <summary>
        /// Our Type
        /// </summary>
        public const DeviceType Type = DeviceType.Tvr12;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="device">The Device</param>
        public Tvr12Driver(Device device)
            : base(device)
        {
            // These limits size the blank alarm lists built by BulkblankInitAlm: 4 inputs and 1
            // output. They also set the threshold at which an oversized list is rebuilt.
            _maxOutputAlarms = 1;
            _maxInputAlarms = 4;
            _defaultCameras = 16;
            _waitTimeForPlaybackTextInMilliSeconds = 2000; // must be greater than time to update XML display in TVR40TVR12DRIVERVersion
            _configurationDevice = new Tvr11ConfigurationDeviceInterop(device.Type, this);
            // cannot set MaxConnections at installation time as TVR can contain both TVR4 and TVR12.
            // thus MaxConnections is changed after devices are known.
            SetSupportedFeatures();
        }

        ///<summary>
        /// Creates UI for hal config bulk. 
        /// </summary>
        /// <remarks>
        /// If the caller doesnt pass in an object then create our own BlankDeviceState
        /// </remarks>
        /// <param name="deviceStateObject">This better be the correct type, else well throw</param> 
        public override UserControl ConfigurationDeviceBulkGetUi(object deviceStateObject)
        {
            // Any non-null state object passed in is taken to come from a real device. Only the
            // null path below switches to BulkBlank.
            ConfigMode mode = ConfigMode.BulkFromDevice;
            HikvisionStateDevice deviceState;
            if (deviceStateObject == null)
            {
                // The blank state is built without reading a device. Its alarm lists are rebuilt
                // only when either one holds more entries than this model has (over 1 output or
                // over 4 inputs). Lists of that size or shorter are left as they are.
                deviceState = new HikvisionStateDevice(this, DefaultCameras - 1);

                // Work around for uninitialized device alarm lists that 
                // are not properly constructed for bulk configuration.
                if (deviceState.AlarmState.OutputAlarms.Count > _maxOutputAlarms ||
                    deviceState.AlarmState.InputAlarms.Count > _maxInputAlarms)
                {
                    // Each device contains a minimum of 1 output alarm, 4 input alarms
                    BulkblankInitAlm(deviceState);
                }
                deviceStateObject = deviceState;
                mode = ConfigMode.BulkBlank;
            }
            // Any non-null argument that is not a HikvisionStateDevice throws InvalidCastException
            // here. A null argument has already been replaced above.
            deviceState = (HikvisionStateDevice)deviceStateObject;
            // The control is kept in the field as well as returned, so each call replaces the
            // driver's reference to the previous bulk UI.
            _configurationNetraDeviceUiControl = new HikvisionNetraDeviceConfigurationUi(deviceState);
            _configurationNetraDeviceUiControl.ConfigMode = mode;
            return _configurationNetraDeviceUiControl;
        }

        /// <summary>
        /// Blank typed the alarm state (doing it this way so we don't mess up initialized alarms how TVR returns them)
        /// </summary>
        /// <param name="deviceState"></param>
        protected void BulkblankInitAlm(HikvisionStateDevice deviceState)
        {
            // Clearing first means the result always holds exactly _maxInputAlarms inputs and
            // _maxOutputAlarms outputs (4 and 1 here), whatever the lists held before.
            deviceState.AlarmState.InputAlarms.Clear();
            deviceState.AlarmState.OutputAlarms.Clear();

            for (int i = 0; i < _maxInputAlarms; i++)
            {
                deviceState.AlarmState.InputAlarms.Add(new HikvisionStateDeviceAlarmInput());
            }
            for (int x = 0; x < _maxOutputAlarms; x++)
            {
                deviceState.AlarmState.OutputAlarms.Add(new HikvisionStateDeviceAlarmOutput());
            }
        }

        /// <summary>
        /// Get device configuration
        /// </summary>
        protected override void ConfigurationDeviceGet()
        {
            // Each getter's result is stored in turn. If one throws, the fields after it keep the
            // values from the previous read.
            _configurationDevice.DeviceConfig = GetDeviceConfiguration_V40();
            _configurationDevice.CameraConfiguration = GetCameraConfiguration(false);
            _configurationDevice.NetworkConfig = GetNetworkConfig();
            _configurationDevice.NotificationConfig = GetNotificationConfig_V30();
            _configurationDevice.SerialConfiguration = GetSerialConfig();
            _configurationDevice.DeviceDateTime = GetDeviceDateTime();
            _configurationDevice.DstConfiguration = GetDaylightSavingsTimeConfiguration();
            _configurationDevice.HolidaysConfig = GetDeviceHolidaysConfig();
            _configurationDevice.VStreamConfig = GetZeroChannelConfig();
            _configurationDevice.TextInsertionCfg = GetDeviceTextInsertConfig();
            _configurationDevice.HDDManagementCfg = GetDeviceHDDManagement();
            _configurationDevice.AdvNetConfig = GetNetraAdvancedNetworkConfig();
            // This runs last, after every configuration field above has been refreshed.
            UpdateDigitalAlarmIO();
        }

        /// <summary>
        /// Sets the device's supported capabilities.
        /// </summary>
        protected void SetSupportedFeatures()
        {
            // A new capabilities object replaces whatever the device held. Every assignment below
            // changes that same instance, which the device now references.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;

            // With 6 per camera and 24 per device, at most four cameras can reach their own limit
            // at the same time (4 x 6 = 24).
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;

            _deviceCapabilities.DefaultPort = 8000;

            // This model accepts multicast as well as TCP and UDP.
            _deviceCapabilities.StreamingProtocols = new[] {
                VideoStreamingProtocol.Tcp,
                VideoStreamingProtocol.Udp,
                VideoStreamingProtocol.Multicast
            };

            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;

            // All speeds must be in descending order or complete will not work.
            // Note that SDK supports only forward and not reverse.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1.0f, 2.0f, 4.0f, 8.0f };
            // Index 1 selects 2.0x as the default fast-forward speed, both for device playback and
            // for playback from file.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1.0f, 2.0f, 4.0f, 8.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1.0f, 2.0f, 4.0f };
            // Index 0 selects 1.0x as the default rewind speed.
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;
            // Each play speed is half the one before, from normal speed down to 1/16. Index 0
            // makes normal speed the default.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.5f, 0.25f, 0.125f, 0.0625f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.VStream = true;

            // driver supports either/both, dependent upon stream dispatch option
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;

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
            // Only one tour is offered, though it can be both recorded and played.
            _deviceCapabilities.PtzTours = 1;
            _deviceCapabilities.PtzToursPlaying = true;
            _deviceCapabilities.PtzToursRecording = true;
            _deviceCapabilities.PtzCombined = true;
            _deviceCapabilities.PtzAutoFocus = true;

            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;
            _deviceCapabilities.DigitalOutputs = 1;

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;
            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            // Extensions are given without a leading dot.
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
            // Exports may be plain mp4 or the model-specific "TVR12.video" type.
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVR12.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            _deviceCapabilities.SearchAnalyticsPixelChanges = true;

            // Live view may use either of two streams, while playback uses one.
            _deviceCapabilities.LiveStreams = 2;
            _deviceCapabilities.PlaybackStreams = 1;

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;

            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.SupportsMultiStream = true;
            _deviceCapabilities.SupportNetworkStatistics = true;
        }
    }
}
