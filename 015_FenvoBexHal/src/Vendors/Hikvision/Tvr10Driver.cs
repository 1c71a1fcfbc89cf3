/*
 * Sets up a small recorder on top of the base driver. The constructor fills the capability record
 * that the rest of the application reads, sets the channel and alarm counts, and creates the
 * configuration-device object. The overrides read and write alarms, network settings and
 * per-camera settings one alarm or channel at a time through base-class SDK calls, and the counts
 * set here bound the alarm loops. Alarm writes go out only for entries whose initial and current
 * state differ.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Driver of the TVR 10, the oldest recorder of the Hikvision family. It has the configuration
    /// of HikvisionDriver but answers only the first-generation SDK configuration commands (no _V30
    /// alarm, network, e-mail, DDNS and PTZ structures), with 4 cameras and 1 alarm output.
    /// </summary>
    public class Tvr10Driver : HikvisionDriver
    {
        public const DeviceType Type = DeviceType.Tvr10;

        public Tvr10Driver(Device device)
            : base(device)
        {
            // Capabilities are built and attached first; the counts that GetInputAlarms and
            // GetOutputAlarms loop over are set after them.
            SetSupportedFeatures();
            _maxChannels = 4;
            _defaultCameras = 4;
            // Four input alarms means GetInputAlarms reads alarm numbers 0 to 3.
            _maxInputAlarms = 4;
            _maxOutputAlarms = 1;
            // The configuration-device object receives this driver only after the counts above are
            // in place.
            _configurationDevice = new Tvr10ConfigurationDeviceInterop(device.Type, this);
        }

        /// <summary>
        /// Sets the device's supported capabilities.
        /// </summary>
        protected void SetSupportedFeatures()
        {
            _deviceCapabilities = new DeviceCapabilities();
            // The device holds the same object, so later assignments to _deviceCapabilities are
            // seen through device.Capabilities.
            _device.Capabilities = _deviceCapabilities;

            _deviceCapabilities.MaxCommandControlConnections = 128;
            _deviceCapabilities.MaxPlaybackConnectionsPerDevice = 4;
            _deviceCapabilities.MaxLiveConnectionsPerDevice = 8;
            _deviceCapabilities.MaxVideoConnectionsPerCamera = 6;
            _deviceCapabilities.MaxVideoConnectionsPerDevice = 8;

            _deviceCapabilities.DefaultPort = 8000;
            _deviceCapabilities.StreamingProtocols = new[] {
                VideoStreamingProtocol.Tcp,
                VideoStreamingProtocol.Udp,
            };

            _deviceCapabilities.MaxUserNameLength = 16;
            _deviceCapabilities.MaxPasswordLength = 16;

            _deviceCapabilities.PlaybackFastForwardSpeeds = new float[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            // Index 1 selects 2.0 as the default fast-forward speed.
            _deviceCapabilities.PlaybackFastForwardSpeedsDefaultIndex = 1;
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFile = new float[] { 1.0f, 2.0f, 4.0f, 8.0f, 16.0f };
            _deviceCapabilities.PlaybackFastForwardSpeedsFromFileDefaultIndex = 1;
            // The play speeds halve from normal speed downward, and default index 0 keeps playback
            // at 1.0.
            _deviceCapabilities.PlaybackPlaySpeeds = new float[] { 1.0f, 0.5f, 0.25f, 0.125f, 0.0625f };
            _deviceCapabilities.PlaybackPlaySpeedsDefaultIndex = 0;

            _deviceCapabilities.PlaybackBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.PlaybackBandwidthsKbpsDefaultIndex = 0;
            _deviceCapabilities.LiveBandwidthsKbps = new int[] { 1024 };
            _deviceCapabilities.LiveBandwidthsKbpsDefaultIndex = 0;

            _deviceCapabilities.Live = true;
            _deviceCapabilities.LivePause = true;
            _deviceCapabilities.LiveStop = true;
            _deviceCapabilities.LiveLocalRecording = true;
            _deviceCapabilities.PosMode = PosMode.Disabled;

            _deviceCapabilities.PlaybackPause = true;
            _deviceCapabilities.PlaybackStop = true;
            _deviceCapabilities.PlaybackFramePrevious = false;
            _deviceCapabilities.PlaybackFrameNext = true;
            _deviceCapabilities.PlaybackSeek = true;

            _deviceCapabilities.PtzPresets = 127;
            _deviceCapabilities.PtzSpeeds = new int[] { 1, 2, 3, 4, 5, 6, 7 };
            // Index 5 in the list 1 to 7 makes speed 6 the default PTZ speed.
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

            _deviceCapabilities.AudioInputs = 4;
            _deviceCapabilities.AudioOutputs = 1;
            // One digital output matches the single output alarm that _maxOutputAlarms gives the
            // alarm loops.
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
            _deviceCapabilities.ExportProgress = false;
            _deviceCapabilities.FirmwareFileExtension = new string[] { "dav" };

            _deviceCapabilities.ExportVideoFromDevice = true;
            _deviceCapabilities.ExportSnapshot = true;
            _deviceCapabilities.ExportSnapshotsFromFile = true;
            _deviceCapabilities.ExportSnapshotsFromDevice = true;
            _deviceCapabilities.ExportVideoProgressUpdates = false;
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "mp4", "TVR10.video" };

            _deviceCapabilities.SearchForAlarms = true;
            _deviceCapabilities.SearchForOther = true;
            _deviceCapabilities.SearchForMotion = true;
            _deviceCapabilities.SearchForText = false;

            _deviceCapabilities.LiveStreams = 1;
            _deviceCapabilities.PlaybackStreams = 1;

            _deviceCapabilities.Reboot = true;
            _deviceCapabilities.IsDvr = true;
            _deviceCapabilities.ConfigurationFactoryDefaults = true;
        }

        /// <summary>
        /// The TVR 10 has no time zone or DST settings: an empty (default) structure.
        /// </summary>
        public override INET_DVR_ZONEANDDST GetDaylightSavingsTimeConfiguration()
        {
            // No SDK call is made: callers always get a freshly built structure with default
            // fields.
            return new NET_DVR_ZONEANDDST();
        }

        protected override List<INET_DVR_ALARMINCFG> GetInputAlarms()
        {
            var alarmInCfgs = new List<INET_DVR_ALARMINCFG>();
            // The list index equals the alarm number, which SetInputAlarms relies on when it uses
            // i as both the list index and the alarm number.
            for (int alarmInNumber = 0; alarmInNumber < _maxInputAlarms; alarmInNumber++)
            {
                alarmInCfgs.Add(GetAlarmInConfig(alarmInNumber));
            }
            return alarmInCfgs;
        }

        protected override List<INET_DVR_ALARMOUTCFG> GetOutputAlarms()
        {
            var alarmOutCfgs = new List<INET_DVR_ALARMOUTCFG>();
            for (int alarmOutNumber = 0; alarmOutNumber < _maxOutputAlarms; alarmOutNumber++)
            {
                // The same one-entry-per-alarm-number layout applies to outputs; with
                // _maxOutputAlarms at 1, only alarm 0 is read.
                alarmOutCfgs.Add(GetAlarmOutConfig(alarmOutNumber));
            }
            return alarmOutCfgs;
        }

        protected override void SetInputAlarms(List<INET_DVR_ALARMINCFG> inputAlarms)
        {
            // inputAlarms is indexed with the same i as the state lists, so it has to be in
            // alarm-number order, as GetInputAlarms builds it.
            for (int i = 0; i < _currentDeviceState.AlarmState.InputAlarms.Count; i++)
            {
                // Only alarms that are present in both states, differ between them and have a new
                // value get written, so unchanged alarms send no SDK call.
                if (_currentDeviceState.AlarmState.InputAlarms[i] != null && _initialDeviceState.AlarmState.InputAlarms[i] != null
                    && !_initialDeviceState.Alarms.InputAlarms[i].Equals(_currentDeviceState.Alarms.InputAlarms[i])
                    && inputAlarms[i] != null)
                {
                    SetConfigurationForAlarmIn(inputAlarms[i], i);
                }
            }
        }

        protected override void SetOutputAlarms(List<INET_DVR_ALARMOUTCFG> outputAlarms)
        {
            for (int i = 0; i < _currentDeviceState.AlarmState.OutputAlarms.Count; i++)
            {
                // Same rule as for input alarms: output alarms are written only when changed, and
                // only when present on every side.
                if (_currentDeviceState.AlarmState.OutputAlarms[i] != null && _initialDeviceState.AlarmState.OutputAlarms[i] != null
                    && !_initialDeviceState.Alarms.OutputAlarms[i].Equals(_currentDeviceState.Alarms.OutputAlarms[i])
                    && outputAlarms[i] != null)
                {
                    SetConfigurationForAlarmOut(outputAlarms[i], i);
                }
            }
        }

        protected override NetworkConfiguration GetNetworkConfig()
        {
            var configurations = new NetworkConfiguration();
            // Five separate groups are read, each through its own SDK configuration call.
            configurations.NetworkSettings = GetConfigurationForNetwork();
            configurations.NtpSettings = GetConfigurationForNetworkNtp();
            configurations.DdnsSettings = GetConfigurationForDdns();
            configurations.EmailSettings = GetConfigurationForNetworkEmail();
            configurations.NfsSettings = GetConfigurationForNetworkNfs();
            return configurations;
        }

        protected override void SetNetworkConfig(NetworkConfiguration networkConfig)
        {
            // The core network block is written last, after NTP, DDNS, e-mail and NFS, even though
            // GetNetworkConfig reads it first.
            SetConfigurationForNetworkNtp(networkConfig.NtpSettings);
            SetConfigurationForDdns(networkConfig.DdnsSettings);
            SetConfigurationForNetworkEmail(networkConfig.EmailSettings);
            SetConfigurationForNetworkNfs(networkConfig.NfsSettings);
            SetConfigurationForNetwork(networkConfig.NetworkSettings);
        }

        protected override ConfigurationCameraInterop GetCameraConfig(int cameraNumber)
        {
            // The SDK calls below use the device channel index, while the camera object keeps the
            // caller's camera number.
            int channel = DeviceChannelIndex(cameraNumber);
            var camera = new Tvr10ConfigurationCameraInterop(_configurationDevice, cameraNumber);

            camera.DvrRecord = GetConfigurationForRecord(channel);
            camera.PictureConfig = GetConfigurationForPicture(channel);
            // Compression is read with the _V30 call even here; SetCameraConfig writes it back
            // with the matching _V30 call.
            camera.CompressionConfig = GetConfigurationForCompression_V30(channel);
            camera.PtzConfiguration = GetConfigurationForPtz(channel);
            camera.TextOverlayConfig = GetConfigurationForTextOverlay(channel);
            // Every camera this method builds is marked enabled.
            camera.Enabled = true;

            return camera;
        }

        protected override bool SetCameraConfig(ConfigurationCameraInterop cameraConfig, bool isBulk)
        {
            // ChannelNumber is mapped through DeviceChannelIndex again, the same mapping
            // GetCameraConfig applied when it read the camera.
            int channel = DeviceChannelIndex(cameraConfig.ChannelNumber);

            SetConfigurationForRecord(cameraConfig.DvrRecord, channel);
            // The picture settings are written with the NET_DVR_SET_PICCFG_EX command given here
            // explicitly.
            SetConfigurationForPicture(cameraConfig.PictureConfig, channel, (uint)DeviceConfigCommand.NET_DVR_SET_PICCFG_EX);
            SetConfigurationForCompression_V30(cameraConfig.CompressionConfig, channel);
            SetConfigurationForPtz(cameraConfig.PtzConfiguration, channel);

            // Bulk saves skip text overlays, so each recorder keeps its own overlay text.
            if (!isBulk)
            {
                SetTextOverlay(cameraConfig.TextOverlayConfig, channel);
            }

            // The result is always true; nothing from the calls above changes it.
            return true;
        }
    }
}
