/*
 * Reads and writes the mobile recorder's configuration through one interop held in
 * _configurationDevice, which all the methods here share. ConfigurationDeviceRetrieve fills a new
 * interop with the shared read and then the recorder-only blocks. ConfigurationDeviceGetUi loads
 * an editable state from that interop and keeps a deserialized copy of it as the baseline.
 * ConfigurationDeviceSet copies the edited state back into the interop and writes to the device:
 * cameras, alarms and network only where they differ from the baseline, the recorder blocks and
 * vehicle identity every time. Retrieve must run before the window is built, and the window before
 * Set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device configuration of the mobile recorder: the Netra read and write plus the recorder's
    /// own blocks (MobileViewConfig, vehicle identity), edited in HikvisionMvStateDevice on the
    /// six tabs of HikvisionMvDeviceConfigurationUi.
    /// </summary>
    internal partial class HikvisionMvDriver
    {
        /// <summary>
        /// Events 1 to 21 and alarm handles 0 to 15 of the recorder.
        /// </summary>
        private const int MV_EVENT_COUNT = 21;
        private const int MV_ALARM_HANDLE_COUNT = 16;

        /// <summary>
        /// Stays null until ConfigurationDeviceGetUi builds the window, so
        /// ConfigurationDeviceIsValid falls back to the base check while it is null;
        /// ConfigurationDeviceSet uses it without a check.
        /// </summary>
        private HikvisionMvDeviceConfigurationUi _configurationMvDeviceUiControl;

        /// <summary>
        /// Reads the configuration as the Netra recorders do into the mobile recorder's own
        /// interop, then the blocks only the mobile recorder has.
        /// </summary>
        public override void ConfigurationDeviceRetrieve()
        {
            // A new interop on every retrieve: ConfigurationDeviceGetMv only appends to the event
            // and alarm lists, so reading again into the old interop would stack a second set of
            // entries after the first.
            _configurationDevice = new HikvisionMvConfigurationDeviceInterop(Device.Type, this);
            ConfigurationDeviceGet();
            // ConfigurationDeviceGetMv reads WorkState.WorkDiskStates and CameraConfiguration from
            // the interop, so it runs after the shared read.
            ConfigurationDeviceGetMv();
            _deviceTimePcTimeDelta = null;
            Device.Settings = string.Empty;
            FireConfigurationDeviceRetrieved(Device);
        }

        private void ConfigurationDeviceGetMv()
        {
            MobileViewConfig mobileViewConfig = _configurationDevice.MobileViewConfig;
            for (int i = 1; i <= MV_EVENT_COUNT; i++)
            {
                mobileViewConfig.EventHandleConfigs.Add(GetMvEventHandleConfig(i));
            }
            for (int i = 0; i < MV_ALARM_HANDLE_COUNT; i++)
            {
                // The loop index is passed as the channel, so list position and handle number
                // match; ConfigurationDeviceSet writes each entry back with its position.
                mobileViewConfig.AlarmNotifications.Add(GetMvConfig<NET_MV_ALARMHANDLE_CFG>((uint)DeviceConfigCommand.NET_MV_GET_ALARMHANDLE_CFG, i, "GetMvAlarmHandleConfig"));
            }
            mobileViewConfig.NotificationAlarmStatusConfig = GetMvConfig<NET_MV_ALARM_STATE>((uint)DeviceConfigCommand.NET_MV_GET_ALARM_STATE, 0, "GetMvAlarmState");
            mobileViewConfig.AlarmAnalogInputConfig = GetAlarmAnalogInputConfig();
            mobileViewConfig.AlarmStatusConfig = GetMvAlarmStatusConfig();
            mobileViewConfig.J1939Config = GetMvConfig<NET_MV_J1939_CFG>((uint)DeviceConfigCommand.NET_MV_GET_J1939_CFG, 0, "GetMvJ1939Config");
            mobileViewConfig.AccelerationEvents = GetMvConfig<NET_MV_ACCELERATION_CFG>((uint)DeviceConfigCommand.NET_MV_GET_ACCELERATION_CFG, 0, "GetMvAccelerationConfig");
            mobileViewConfig.Discovery = GetMvConfig<NET_MV_DISCOVERY_CFG>((uint)DeviceConfigCommand.NET_MV_GET_DISCOVERY_CFG, 0, "GetMvDiscoveryConfig");
            mobileViewConfig.CellularDiscovery = GetMvConfig<NET_MV_CELLULAR_DISCOVERY_CFG>((uint)DeviceConfigCommand.NET_MV_GET_CELLULAR_DISCOVERY_SVC_CFG, 0, "GetMvCellularDiscoveryConfig");
            mobileViewConfig.GSensorNotifications = GetMvConfig<NET_MV_GSENSORALARM_CFG>((uint)DeviceConfigCommand.NET_MV_GET_GSENSORALARM_CFG, 0, "GetMvGSensorAlarmConfig");
            mobileViewConfig.GSensorParam = GetMvConfig<NET_DVR_GSENSORPARA>((uint)DeviceConfigCommand.NET_DVR_GET_GSENSORPARA, 0, "GetMvGSensorParam");
            // Kept as a managed record, which no read fills: the state skips it while its size is 0.
            mobileViewConfig.NetworkCellularStreaming = new NET_MV_CELLULAR_STREAM_LIMIT();
            mobileViewConfig.NetworkWifiClientCfg = GetMvNetworkWifiConfig();
            mobileViewConfig.NetworkWifiApServerCfg = GetMvConfig<NET_MV_WIFI_SERVER_EXTRA_CFG>((uint)DeviceConfigCommand.NET_MV_GET_WIFI_SERVER_EXTRA_CFG, 0, "GetMvWifiServerConfig");
            mobileViewConfig.SystemMuxCfg = GetMvConfig<NET_DVR_PREVIEWCFG_V30>((uint)DeviceConfigCommand.NET_DVR_GET_PREVIEWCFG_V30, 0, "GetMvPreviewConfig");
            mobileViewConfig.SystemPowerControl = GetMvConfig<NET_DVR_MB_POWERCTRLPARA>((uint)DeviceConfigCommand.NET_DVR_GET_MB_POWERCTRLPARA, 0, "GetMvPowerControl");
            mobileViewConfig.SystemGpsConfig = GetMvConfig<NET_DVR_MB_GPSPARA>((uint)DeviceConfigCommand.NET_DVR_GET_MB_GPSPARA, 0, "GetMvGpsConfig");
            mobileViewConfig.SysOsdConfig = GetMvConfig<NET_MV_GLOBAL_OSDTYPE>((uint)DeviceConfigCommand.NET_MV_GET_GLOBAL_OSDTYPE, 0, "GetMvOsdConfig");
            mobileViewConfig.SysAudioConfig = GetMvConfig<NET_MV_AUDIO_SETUP_CFG>((uint)DeviceConfigCommand.NET_MV_GET_AUDIO_SETUP_CFG, 0, "GetMvAudioConfig");
            mobileViewConfig.SystemDataManagementCfg = GetMvConfig<NET_MV_RECDATA_MANAGE_CFG>((uint)DeviceConfigCommand.NET_MV_GET_RECDATA_MANAGE_CFG, 0, "GetMvDataManagementConfig");
            mobileViewConfig.SystemLcdConfig = GetMvConfig<NET_MV_FRONTPANEL_CFG>((uint)DeviceConfigCommand.NET_MV_GET_FRONTPANEL_CFG, 0, "GetMvFrontPanelConfig");
            mobileViewConfig.SystemVideoModeConfig = GetMvConfig<NET_MV_VIDEOMODE>((uint)DeviceConfigCommand.NET_MV_GET_VIDEOMODE, 0, "GetMvVideoMode");
            mobileViewConfig.SystemOverlayConfig = GetMvConfig<NET_MV_OVERLAY_STATUS>((uint)DeviceConfigCommand.NET_MV_GET_OVERLAY_STATUS, 0, "GetMvOverlayStatus");
            mobileViewConfig.SystemMediaConfig = GetMvConfig<NET_MV_STORE_MEDIA_CFG>((uint)DeviceConfigCommand.NET_MV_GET_STORE_MEDIA_CFG, 0, "GetMvStoreMediaConfig");

            _configurationDevice.SystemVehicleConfig = GetMVInfo();
            _configurationDevice.DeviceRecTime = GetDeviceRecordingTime();
            // Disk states are built from the work state that the shared read placed in the
            // interop.
            _configurationDevice.HardDriveDisks = GetDiskStates(_configurationDevice.WorkState.WorkDiskStates);
            // The state reads the network cards of the complex settings.
            _configurationDevice.NetworkConfig.NetworkSettings = base.GetNetworkConfiguration();
            foreach (ConfigurationCameraInterop cameraConfig in _configurationDevice.CameraConfiguration)
            {
                // ConfigurationDeviceSet uses the same DeviceChannelIndex mapping when it writes
                // VideoAdjustmentConfig back, so each camera reads and writes the same channel.
                cameraConfig.VideoAdjustmentConfig = GetConfigForVideoAdjustment(DeviceChannelIndex(cameraConfig.ChannelNumber));
            }
        }

        /// <summary>
        /// The camera window reads into a Netra configuration of its own: the device window's
        /// holds the network settings in the complex form only the mobile recorder's state reads.
        /// </summary>
        protected override void ConfigurationCameraGet(Camera camera)
        {
            InitiateDeviceConfiguration(Device);
            base.ConfigurationCameraGet(camera);
        }

        /// <summary>
        /// The six tabs on a state loaded from the configuration read, with its copy as the
        /// baseline.
        /// </summary>
        public override Form ConfigurationDeviceGetUi()
        {
            // The camera count sizes the state's camera list, which ConfigurationDeviceSet walks
            // by index against CameraConfiguration.
            var deviceState = new HikvisionMvStateDevice(this, _configurationDevice.CameraConfiguration.Count);
            deviceState.LoadState(_configurationDevice);

            // Serializing to XML and deserializing gives a baseline that shares no objects with
            // the state the window edits. Without that copy, edits would also change the baseline,
            // and the Equals checks in ConfigurationDeviceSet would find nothing changed.
            string deviceStateXmlStr = ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionMvStateDevice), deviceState);
            _initialDeviceState = (HikvisionMvStateDevice)ConfigUtilities.GetDeserializedObjectFromXml(typeof(HikvisionMvStateDevice), deviceStateXmlStr);

            // The Netra reboot check reads the Netra window, which this one replaces.
            _configurationNetraDeviceUiControl = null;
            _configurationMvDeviceUiControl = new HikvisionMvDeviceConfigurationUi(deviceState, (HikvisionMvStateDevice)_initialDeviceState);

            return new FormDeviceConfiguration { ConfigurationControl = _configurationMvDeviceUiControl, DeviceDriver = this };
        }

        public override bool ConfigurationDeviceIsValid()
        {
            // Null when this driver's window was not built, so the Netra validation applies
            // instead.
            if (_configurationMvDeviceUiControl == null)
                return base.ConfigurationDeviceIsValid();
            return _configurationMvDeviceUiControl.IsDeviceValidData();
        }

        /// <summary>
        /// Writes the window's state: the changed cameras and alarms as the Netra recorders do,
        /// the mobile recorder's blocks and vehicle identity, and the network when it changed.
        /// </summary>
        public override void ConfigurationDeviceSet()
        {
            FireConfigurationDeviceChanging(Device);

            // Save moves the window's values into DeviceState. SaveStateMv then copies them into
            // the interop. Every write below reads from the interop, so both steps must come
            // first.
            _configurationMvDeviceUiControl.Save();
            HikvisionMvStateDevice deviceState = _configurationMvDeviceUiControl.DeviceState;
            _currentDeviceState = deviceState;
            deviceState.SaveStateMv(_configurationDevice);

            for (int i = 0; i < deviceState.Cameras.Count; i++)
            {
                // Cameras are matched to the baseline by position. A disabled camera is never
                // written, even if its settings changed. A changed enabled camera gets both its
                // camera settings and its video adjustment block.
                if (deviceState.Cameras[i].Enabled && !_initialDeviceState.Cameras[i].Equals(deviceState.Cameras[i]))
                {
                    ConfigurationCameraInterop cameraConfig = _configurationDevice.CameraConfiguration[i];
                    SetCameraConfig(cameraConfig, false);
                    SetMvConfig((uint)DeviceConfigCommand.NET_MV_SET_IPC_SPECIAL_FUNC_CFG, DeviceChannelIndex(cameraConfig.ChannelNumber), cameraConfig.VideoAdjustmentConfig, "SetConfigForVideoAdjustment");
                }
            }

            // One difference anywhere in AlarmsMv rewrites every input and output alarm, skipping
            // only null entries.
            if (!((HikvisionMvStateDevice)_initialDeviceState).AlarmsMv.Equals(deviceState.AlarmsMv))
            {
                for (int i = 0; i < _configurationDevice.InputAlarms.Count; i++)
                {
                    if (_configurationDevice.InputAlarms[i] != null)
                        SetConfigurationForAlarmIn_V30(_configurationDevice.InputAlarms[i], i);
                }
                for (int i = 0; i < _configurationDevice.OutputAlarms.Count; i++)
                {
                    if (_configurationDevice.OutputAlarms[i] != null)
                        SetConfigurationForAlarmOut_V30(_configurationDevice.OutputAlarms[i], i);
                }
            }

            MobileViewConfig mobileViewConfig = _configurationDevice.MobileViewConfig;
            // List position 0 holds event 1, as read by the 1-to-21 loop in
            // ConfigurationDeviceGetMv, hence channel i + 1; for example, position 20 goes back as
            // event 21.
            for (int i = 0; i < mobileViewConfig.EventHandleConfigs.Count; i++)
            {
                SetMvConfig((uint)DeviceConfigCommand.NET_MV_SET_EVENTHANDLE_CFG, i + 1, mobileViewConfig.EventHandleConfigs[i], "SetMvEventHandleConfig");
            }
            for (int i = 0; i < mobileViewConfig.AlarmNotifications.Count; i++)
            {
                SetMvConfig((uint)DeviceConfigCommand.NET_MV_SET_ALARMHANDLE_CFG, i, mobileViewConfig.AlarmNotifications[i], "SetMvAlarmHandleConfig");
            }
            // These blocks are written on every save, changed or not, each on channel 0.
            // NotificationAlarmStatusConfig, AlarmStatusConfig and NetworkCellularStreaming are
            // read but have no entry here. Because the dictionary is keyed by command, each
            // command is sent at most once.
            var blocks = new Dictionary<DeviceConfigCommand, object>
            {
                { DeviceConfigCommand.NET_MV_SET_ANALOG_INPUT_CFG, mobileViewConfig.AlarmAnalogInputConfig },
                { DeviceConfigCommand.NET_MV_SET_J1939_CFG, mobileViewConfig.J1939Config },
                { DeviceConfigCommand.NET_MV_SET_ACCELERATION_CFG, mobileViewConfig.AccelerationEvents },
                { DeviceConfigCommand.NET_MV_SET_DISCOVERY_CFG, mobileViewConfig.Discovery },
                { DeviceConfigCommand.NET_MV_SET_CELLULAR_DISCOVERY_SVC_CFG, mobileViewConfig.CellularDiscovery },
                { DeviceConfigCommand.NET_MV_SET_GSENSORALARM_CFG, mobileViewConfig.GSensorNotifications },
                { DeviceConfigCommand.NET_DVR_SET_GSENSORPARA, mobileViewConfig.GSensorParam },
                { DeviceConfigCommand.NET_DVR_SET_WIFI_CFG, mobileViewConfig.NetworkWifiClientCfg },
                { DeviceConfigCommand.NET_MV_SET_WIFI_SERVER_EXTRA_CFG, mobileViewConfig.NetworkWifiApServerCfg },
                { DeviceConfigCommand.NET_DVR_SET_PREVIEWCFG_V30, mobileViewConfig.SystemMuxCfg },
                { DeviceConfigCommand.NET_DVR_SET_MB_POWERCTRLPARA, mobileViewConfig.SystemPowerControl },
                { DeviceConfigCommand.NET_DVR_SET_MB_GPSPARA, mobileViewConfig.SystemGpsConfig },
                { DeviceConfigCommand.NET_MV_SET_GLOBAL_OSDTYPE, mobileViewConfig.SysOsdConfig },
                { DeviceConfigCommand.NET_MV_SET_AUDIO_SETUP_CFG, mobileViewConfig.SysAudioConfig },
                { DeviceConfigCommand.NET_MV_SET_RECDATA_MANAGE_CFG, mobileViewConfig.SystemDataManagementCfg },
                { DeviceConfigCommand.NET_MV_SET_FRONTPANEL_CFG, mobileViewConfig.SystemLcdConfig },
                { DeviceConfigCommand.NET_MV_SET_VIDEOMODE, mobileViewConfig.SystemVideoModeConfig },
                { DeviceConfigCommand.NET_MV_SET_OVERYAY_STATUS, mobileViewConfig.SystemOverlayConfig },
                { DeviceConfigCommand.NET_MV_SET_STORE_MEDIA_CFG, mobileViewConfig.SystemMediaConfig },
            };
            foreach (KeyValuePair<DeviceConfigCommand, object> block in blocks)
            {
                // The enum name serves as the log label, so a failed write names its command.
                SetMvConfig((uint)block.Key, 0, block.Value, block.Key.ToString());
            }
            // Vehicle identity is written on every save, like the blocks above.
            SetMVInfo(_configurationDevice.SystemVehicleConfig);

            if (!_initialDeviceState.Network.Equals(deviceState.Network))
            {
                // The cast holds because ConfigurationDeviceGetMv stores the complex network
                // settings in NetworkSettings; any other stored type would throw
                // InvalidCastException here.
                var networkSettings = (NET_DVR_NETCFG_COMPLEX)_configurationDevice.NetworkConfig.NetworkSettings;
                SetConfigurationForNetworkNtp(_configurationDevice.NetworkConfig.NtpSettings);
                SetConfigurationForDdns_V30((NET_DVR_DDNSPARA_V30)_configurationDevice.NetworkConfig.DdnsSettings);
                SetConfigurationForNetwork_V30(networkSettings.NetGenCfg);
                SetConfigurationForNetworkMultiAddr(networkSettings.NicCards);
            }

            Device.Settings = string.Empty;
            FireConfigurationDeviceChanged(Device);
        }

        private void SetMvConfig(uint command, int channel, object config, string name)
        {
            // The size comes from the runtime type of config, so each block is sent with its own
            // struct length. A null config fails at GetType before any memory is allocated.
            int size = Marshal.SizeOf(config.GetType());
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // false because the buffer is newly allocated and holds no earlier structure to
                // free.
                Marshal.StructureToPtr(config, buffer, false);
                // A failed write only logs a warning with the SDK error; it does not throw, so
                // ConfigurationDeviceSet goes on with the remaining writes and still fires the
                // changed event.
                if (!HikvisionInterop.NET_DVR_SetDVRConfig(_userId, command, channel, buffer, (uint)size))
                {
                    FireLogWarning(name + " - SDK call failed Couldn't set Device Configuration: " + GetErrorMessage());
                }
            }
            finally
            {
                // The buffer is freed even when StructureToPtr throws, so a struct that cannot be
                // marshalled does not leak memory.
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
