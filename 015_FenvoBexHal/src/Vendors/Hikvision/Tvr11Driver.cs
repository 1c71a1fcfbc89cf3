/*
 * Drives a 16-channel recorder through the netra base class. The constructor sets the channel and
 * alarm limits, fills the capability table and then builds the configuration interop.
 * ConfigurationDeviceBulkGetUi returns the bulk configuration control, built either on a state
 * object the caller passes in or on a blank state sized from these limits. ConfigurationDeviceGet
 * reads each configuration section from the device into _configurationDevice in a fixed order and
 * finishes with UpdateDigitalAlarmIO.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    using FenvoBex.Hal.Properties;
    #region Using Directives

    using System.Linq;
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    #endregion

    public class Tvr11Driver : HikvisionNetraDriver
    {

        #region Constructor, Destructor, and Initialization

        public const DeviceType Type = DeviceType.Tvr11;

        public Tvr11Driver(Device device)
            : base(device)
        {
            // These limits are assigned before SetSupportedFeatures and before the interop is
            // handed this, so the fields already hold them by then; BulkblankInitAlm reads
            // _maxInputAlarms and _maxOutputAlarms later to size the alarm lists.
            _maxChannels = 16;
            _maxOutputAlarms = 1;
            _maxInputAlarms = 4;
            _defaultCameras = 16;

            // Replaces whatever capabilities object the base constructor left with a new one
            // filled for this model.
            SetSupportedFeatures();
            _configurationDevice = new Tvr11ConfigurationDeviceInterop(device.Type, this);
        }


        #endregion

        #region UI Functions

        // 20160314  Capabilities Updated from User Manual and SDK




        /// <summary>
        /// Invoked from the Media Cmd Center.
        /// </summary>
        /// <param name="deviceStateObject"></param> passed in so that "PridevioTestFnCs.exe" can be tested
        /// <returns></returns>
        public override System.Windows.Forms.UserControl ConfigurationDeviceBulkGetUi(object deviceStateObject)
        {
            HikvisionStateDevice deviceState;
            // The mode stays BulkFromDevice when the caller supplies a state object and becomes
            // BulkBlank only in the null branch below.
            ConfigMode mode = ConfigMode.BulkFromDevice;

            if (deviceStateObject == null)
            {
                // The blank state is built with DefaultCameras minus one, so a DefaultCameras of
                // 16 passes 15.
                deviceState = new HikvisionStateDevice(this, DefaultCameras - 1);
                // The alarm lists are rebuilt only when either one holds more entries than this
                // model allows. For example, 8 inputs and 1 output exceed the limit of 4 inputs,
                // so both lists are reset to 4 inputs and 1 output. Lists at or under the limits
                // are left as the state created them.
                if (deviceState.AlarmState.OutputAlarms.Count > _maxOutputAlarms
                    || deviceState.AlarmState.InputAlarms.Count > _maxInputAlarms)
                {
                    BulkblankInitAlm(deviceState);
                }
                deviceStateObject = deviceState;
                mode = ConfigMode.BulkBlank;
            }


            // A caller-supplied object that is not a HikvisionStateDevice makes this cast throw
            // InvalidCastException.
            deviceState = (HikvisionStateDevice)deviceStateObject;
            // A new control is created on every call and replaces the one the field held before.
            _configurationNetraDeviceUiControl
                = new HikvisionNetraDeviceConfigurationUi(deviceState);

            _configurationNetraDeviceUiControl.ConfigMode = mode;
            return _configurationNetraDeviceUiControl;
        }

        /// <summary>
        /// Clears both alarm lists and refills them with exactly _maxInputAlarms fresh input
        /// entries and _maxOutputAlarms fresh output entries. Any settings held by the old entries
        /// are discarded, and a limit of zero leaves that list empty.
        /// </summary>
        protected void BulkblankInitAlm(HikvisionStateDevice deviceState)
        {
            deviceState.AlarmState.InputAlarms.Clear();
            deviceState.AlarmState.OutputAlarms.Clear();

            for (int i = 0; i < _maxInputAlarms; ++i)
                deviceState.AlarmState.InputAlarms.Add(new HikvisionStateDeviceAlarmInput());

            for (int i = 0; i < _maxOutputAlarms; ++i)
                deviceState.AlarmState.OutputAlarms.Add(new HikvisionStateDeviceAlarmOutput());
        }
        /**
         * Device Config show the status 
         */
        protected override void ConfigurationDeviceGet()
        {
            // Each getter runs in the order written. If one throws, the assignments after it do
            // not run and those sections keep their previous values.
            this._configurationDevice.DeviceConfig = GetDeviceConfiguration_V40();
            this._configurationDevice.CameraConfiguration = GetCameraConfiguration(false);
            this._configurationDevice.NetworkConfig = GetNetworkConfig();
            this._configurationDevice.NotificationConfig = GetNotificationConfig_V30();
            this._configurationDevice.SerialConfiguration = GetSerialConfig();
            this._configurationDevice.DeviceDateTime = GetDeviceDateTime();
            this._configurationDevice.DstConfiguration = GetDaylightSavingsTimeConfiguration();
            this._configurationDevice.HolidaysConfig = GetDeviceHolidaysConfig();
            this._configurationDevice.VStreamConfig = GetZeroChannelConfig();
            this._configurationDevice.TextInsertionCfg = GetDeviceTextInsertConfig();
            this._configurationDevice.AdvNetConfig = GetNetraAdvancedNetworkConfig();
            // Runs after every section has been fetched.
            UpdateDigitalAlarmIO();
        }

        protected override AdvancedNetworkConfiguration GetNetraAdvancedNetworkConfig()
        {
           AdvancedNetworkConfiguration advOptions = new AdvancedNetworkConfiguration();
           // The network storage section is a newly constructed NET_DVR_NET_DISKCFG, not read from
           // the device. Only the telnet and RTSP sections are queried.
           advOptions.NetStorageCfg = new NET_DVR_NET_DISKCFG();
           advOptions.NetTelnetCfg = GetNeworkTelnetConfiguration();
           advOptions.RtspCfg = GetNetworkRtspPort();
           return advOptions;
        }


        #endregion

        #region Protected Functions

        protected void SetSupportedFeatures()
        {
            // The same new instance goes to the field and to _device.Capabilities, so every
            // setting below is visible through the device as well.
            _deviceCapabilities = new DeviceCapabilities();
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 24;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 24;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 24;

            _deviceCapabilities.DefaultPort = 8000;

            _deviceCapabilities.StreamingProtocols = new VideoStreamingProtocol[] { VideoStreamingProtocol.Tcp, VideoStreamingProtocol.Udp, VideoStreamingProtocol.Multicast };

            _deviceCapabilities.MaxUserNameLength = 20;
            _deviceCapabilities.MaxPasswordLength = 20;

            // Each DefaultIndex picks an entry from the array set just before it. Index 1 here
            // selects 2x fast forward, and index 0 below selects 1x rewind.
            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1F, 2F, 4F, 8F };
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;

            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1F, 2F, 4F, 8F };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;

            _deviceCapabilities.PlaybackRewindSpeeds = new float[] { 1F, 2F, 4F };
            _deviceCapabilities.PlaybackRewindSpeedsDefaultIndex = 0;

            // Play speeds fall by halves from 1 to 1/16, and index 0 makes normal speed the
            // default.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1F, 0.5F, 0.25F, 0.125F, 0.0625F };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.VStream = true;
            // The flags are combined, so both in-band and out-of-band modes are reported together.
            _deviceCapabilities.PosMode = PosMode.InBand | PosMode.OutOfBand;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = true;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.LiveLocalRecording = true;


            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 selects speed 6 from the seven-entry list.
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

            // Sixteen audio inputs match the 16 channels set in the constructor.
            _deviceCapabilities.AudioInputs = 16;
            _deviceCapabilities.AudioOutputs = 1;

            // One digital output matches _maxOutputAlarms.
            _deviceCapabilities.DigitalOutputs = 1;

            _deviceCapabilities.ConfigurationGet = true;
            _deviceCapabilities.ConfigurationSet = true;

            _deviceCapabilities.ConfigurationFileDownload = true;
            _deviceCapabilities.ConfigurationFileUpload = true;
            _deviceCapabilities.ConfigurationFileExtension = new string[] { "cfg" };

            _deviceCapabilities.Diagnostics = true;
            _deviceCapabilities.DiskAnalysis = true;
            _deviceCapabilities.CameraAnalysis = true;

            _deviceCapabilities.FirmwareUpgrade = true;
            _deviceCapabilities.FirmwareFileExtension = new string[] {"dav"};

            // Export progress and progress updates are both reported as unsupported, while the
            // exports themselves are enabled.
            _deviceCapabilities.ExportProgress = false;
            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVR11.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = true;
            _deviceCapabilities.SearchAnalyticsPixelChanges = false;

            _deviceCapabilities.LiveStreams = 0x02;    // number of live streams used by driver for PridevioSdk CameraViews.dll
            _deviceCapabilities.PlaybackStreams = 0x01; // number of playback streams used by driver for PridevioSdk CameraViews.dll

            _deviceCapabilities.Reboot = true;

            _deviceCapabilities.IsDvr = true;

            _deviceCapabilities.ConfigurationFactoryDefaults = true;
            _deviceCapabilities.SupportsMultiStream = true;
            _deviceCapabilities.SupportNetworkStatistics = true;
        }

        #endregion
    }

}
