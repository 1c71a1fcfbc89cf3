/*
 * Copies a mobile recorder's device configuration into editable state objects and writes edited
 * state back into that configuration. LoadState fills the public state fields from a
 * ConfigurationDeviceInterop, one section at a time. SaveStateMv, or SaveStateMvBulk for bulk
 * pushes, writes those same fields back into the same kind of object. Save methods index state
 * lists by the positions that load gave them, so a save expects a prior load on this instance or
 * lists shaped the same way. Most sections are skipped when their size field is zero, on load and
 * save alike. The `_bulkPushCfg` flag, set only during SaveStateMvBulk, keeps network and
 * vehicle-id settings from being overwritten.
 */
using System;

using System.Linq;



namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionMvStateDevice : HikvisionStateDevice
    {
        /// <summary>
        /// Discovery and cellular-discovery settings specific to the mobile recorder.
        /// LoadDiscoveryState fills them and SaveStateAutoDiscovery writes them back. The wired
        /// network settings live in the inherited NetworkState instead.
        /// </summary>
        public HikvisionMvStateDeviceNetwork NetworkStateMv = new HikvisionMvStateDeviceNetwork ( );
        /// <summary>
        /// One entry per used event slot, in slot order. LoadMvEventState rebuilds the list.
        /// SaveMvEventState consumes it in the same order, so adding, removing or reordering
        /// entries shifts which slot each event is written to.
        /// </summary>
        public System.Collections.Generic.List <HikvisionMvStateDeviceEvent> Events = new System.Collections.Generic.List <HikvisionMvStateDeviceEvent> ( );
        public HikvisionMvStateDeviceEveventThredhold EventThredhold = new HikvisionMvStateDeviceEveventThredhold ( );
        public HikvisionMvStateDeviceSystem SystemMv = new HikvisionMvStateDeviceSystem ( );
        /// <summary>
        /// Alarm notification handlers, the three G-sensor reaction handlers and the G-sensor
        /// thresholds. The save methods read the handler lists back by index, so their order must
        /// stay as load built it.
        /// </summary>
        public HikvisionMvStateDeviceNotifications NotificationsMv = new HikvisionMvStateDeviceNotifications ( );
        /// <summary>
        /// Wi-Fi client settings and the survey list of visible access points. Filled by
        /// LoadStateWirelessSettings or LoadStateMvNetworkWirelessBulk, and written back by
        /// SaveStateWirelessSettings.
        /// </summary>
        public HikvisionMvStateDeviceWireless Wireless = new HikvisionMvStateDeviceWireless ( );
        /// <summary>
        /// Settings for the recorder's own Wi-Fi access point and its address server. The lease
        /// time here is held in the units produced by dividing the device value by 60.
        /// </summary>
        public HikvisionMvStateWirelessAP WifiAP = new HikvisionMvStateWirelessAP ( );
        /// <summary>
        /// Digital, analog and output alarms, acceleration triggers and J1939 settings. Null
        /// entries in the digital and output lists are placeholders that keep list positions
        /// aligned with the configuration's alarm lists.
        /// </summary>
        public HikvisionMvStateDeviceAlarm AlarmsMv = new HikvisionMvStateDeviceAlarm ( );
        /// <summary>
        /// Cellular streaming limits. They are loaded and saved only when the configuration's
        /// NetworkCellularStreaming block has a nonzero Size.
        /// </summary>
        public HikvisionMvStateNetworkTransmissionLimits NetworkTransLimits = new HikvisionMvStateNetworkTransmissionLimits ( );
        /// <summary>
        /// Current and reference accelerations from the G-sensor. They are only read from the
        /// configuration and are never written back by the save methods.
        /// </summary>
        public HikvisionMvStateMobileStatus MvStatus = new HikvisionMvStateMobileStatus();
        public HikvisionMvStateDevice ()
        {
        }

        /// <summary>
        /// Passes the driver and camera count to the base class. LoadState later indexes `_cameras`
        /// by the configuration's camera positions, so that count must cover every configured
        /// camera.
        /// </summary>
        public HikvisionMvStateDevice ( HikvisionDriver driver, int cameraCount )
            : base ( driver, cameraCount )
        {
        }

        /// <summary>
        /// Fills every state field from configurationInfo, section by section. The per-camera pass
        /// comes first, then events, alarms, notifications, network, wireless, discovery and system
        /// sections. Several list-building steps append rather than replace, so the lists reflect
        /// one load only when the instance is fresh.
        /// </summary>
        public override void LoadState ( ConfigurationDeviceInterop configurationInfo )
        {
            DeviceType = configurationInfo.DeviceType;

            var cameraCount = configurationInfo.CameraConfiguration.Count;
            // Convert.ToBoolean turns any nonzero RecycleRecord value into true, so 1 and 2 both
            // enable circular recording and only 0 disables it.
            SystemState.CircularRecording = Convert.ToBoolean ( configurationInfo.DeviceConfig.RecycleRecord );

            // Cameras are paired by position: `_cameras[i]` takes the settings of
            // CameraConfiguration[i]. `_cameras` must therefore hold at least as many entries as
            // the configuration lists.
            for ( var i = 0; i < cameraCount; i++ )
            {
                var cameraState = _cameras[ i ];
                var cameraInfo = configurationInfo.CameraConfiguration[ i ];
                cameraState.Enabled = cameraInfo.Enabled;
                // The driver camera is matched by channel number rather than by position. A
                // matching camera must exist, because its Address is read below without a null
                // check.
                var camera = DeviceDriver.Cameras.Find ( c => c.Number == cameraInfo.ChannelNumber );

                LoadStateCamera ( cameraState, cameraInfo, camera );
                // Runs after LoadStateCamera has been given the same cameraState. It appends the
                // sub-stream choices derived from that state's BitrateAbilities.
                LoadMvStateCameraSubBitrate ( cameraState );
                cameraState.IPAddress = camera.Address;
                LoadStateRecording ( cameraState, cameraInfo );
            }

            LoadMvEventState ( configurationInfo );
            LoadMvAlarmsState ( configurationInfo );
            LoadMvNoticationsState ( configurationInfo );
            LoadGSensorNotifications ( configurationInfo );
            LoadGSensorParamState ( configurationInfo );
            LoadMvNetworkState ( configurationInfo );
            LoadStateWirelessSettings ( configurationInfo );

            // Runs after LoadMvAlarmsState. Its appends go to acceleration lists that
            // LoadMvAlarmsState does not clear.
            LoadMvAccelerationEvents ( configurationInfo );
            LoadDiscoveryState ( configurationInfo );

            LoadNetworkTransmissionLimits ( configurationInfo );

            // LoadStateSystemInfo and LoadMvSystemControls both set SystemMv.VideoMode from the
            // same SystemVideoModeConfig.VideoMode. The second assignment only repeats the first,
            // and only when that block's Size is nonzero.
            LoadStateSystem ( configurationInfo );
            LoadStateSystemInfo ( configurationInfo );
            LoadMvSystemControls ( configurationInfo );

            LoadMobileStatus(configurationInfo);
        }

        /// <summary>
        /// Builds the sub-stream bitrate choices from the main-stream list, keeping order. The six
        /// listed values are dropped, and a Key of -1 gets a fixed label. For example, [(5,"1024"),
        /// (8,"2048"), (-1,"x")] appends (5,"1024") and (-1,"SelfDef[64--1024]").
        /// SubBitrateAbilities is appended to, not cleared.
        /// </summary>
        void LoadMvStateCameraSubBitrate ( HikvisionStateCamera cameraState )
        {
            var item = new System.Collections.Generic.KeyValuePair <int, string> ( );

            for ( var i = 0; i < cameraState.BitrateAbilities.Count; i++ )
            {
                // The exclusion compares the Value strings exactly, so "2048 " or "2,048" would
                // not be dropped.
                if ( cameraState.BitrateAbilities[i].Value == "1280" || cameraState.BitrateAbilities[i].Value == "1536"
                        || cameraState.BitrateAbilities[i].Value == "1792" || cameraState.BitrateAbilities[i].Value == "2048"
                        || cameraState.BitrateAbilities[i].Value == "3072" || cameraState.BitrateAbilities[i].Value == "4096" )
                    continue;

                // A Key of -1 marks the user-defined entry. Its original Value is replaced by the
                // fixed label string, while its key of -1 is kept.
                if ( cameraState.BitrateAbilities[i].Key == -1 )
                    item = new System.Collections.Generic.KeyValuePair <int, string> ( -1, "SelfDef[64--1024]" );
                else
                    item = new System.Collections.Generic.KeyValuePair <int, string> ( cameraState.BitrateAbilities[i].Key, cameraState.BitrateAbilities[i].Value );
                cameraState.SubBitrateAbilities.Add ( item );
            }
        }

        /// <summary>
        /// Copies one set of current and reference acceleration values into MvStatus. The sensor
        /// reading comes from entry 1 of MobileDevStatus.
        /// </summary>
        void LoadMobileStatus ( ConfigurationDeviceInterop configurationInfo )
        {
            // Fewer than four status entries leaves MvStatus untouched. Entry 1 is read only when
            // there are at least four.
            if ( configurationInfo.MobileViewConfig.MobileDevStatus.Count < 4 )
                return;

            var status = configurationInfo.MobileViewConfig.MobileDevStatus[1].Mobile_GSensor_Status;
            MvStatus.CurAccX = status.CurrentAccelerateX;
            MvStatus.CurAccY = status.CurrentAccelerateY;
            MvStatus.CurAccZ = status.CurrentAccelerateZ;
            MvStatus.RefAccX = status.RefAccelerateX;
            MvStatus.RefAccY = status.RefAccelerateY;
            MvStatus.RefAccZ = status.RefAccelerateZ;
        }

        /// <summary>
        /// Copies the cellular streaming limits. RecommendedBitrate is loaded here, but
        /// SaveNetworkTransmissionLimits does not write it back.
        /// </summary>
        void LoadNetworkTransmissionLimits ( ConfigurationDeviceInterop configurationInfo )
        {
            // A Size of zero means the block was not filled, so the limits keep their previous
            // values.
            if ( configurationInfo.MobileViewConfig.NetworkCellularStreaming.Size == 0 )
                return;

            NetworkTransLimits.AlarmStream = configurationInfo.MobileViewConfig.NetworkCellularStreaming.AlarmStreamEnabled;
            NetworkTransLimits.AlternateStream = configurationInfo.MobileViewConfig.NetworkCellularStreaming.AlternateStreamEnabled;
            NetworkTransLimits.PrimaryStream = configurationInfo.MobileViewConfig.NetworkCellularStreaming.PrimaryStreamEnabled;
            NetworkTransLimits.MaxBitrate = configurationInfo.MobileViewConfig.NetworkCellularStreaming.MaxBitrate;
            NetworkTransLimits.ConcurrentStreams = configurationInfo.MobileViewConfig.NetworkCellularStreaming.MaxConnections;
            NetworkTransLimits.RecommendedBitrate = configurationInfo.MobileViewConfig.NetworkCellularStreaming.RecommendedBitrate;
            NetworkTransLimits.SelectedChannels = configurationInfo.MobileViewConfig.NetworkCellularStreaming.SelectedChannels;
        }

        /// <summary>
        /// Appends one trigger flag and one fault-LED flag per AccEventTrigger entry.
        /// SaveStateAccelerationEvents reads entry i of each list for AccEventTrigger[i]. With
        /// three triggers whose EnableEventTrigger is 0, 1 and 2, the trigger list gains false,
        /// true, true.
        /// </summary>
        void LoadMvAccelerationEvents ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.AccelerationEvents.dwSize == 0 )
                return;

            for ( var i = 0; i < configurationInfo.MobileViewConfig.AccelerationEvents.AccEventTrigger.Length; i++ )
            {
                AlarmsMv.AccelerateAlarmTrigger.Add ( Convert.ToBoolean ( configurationInfo.MobileViewConfig.AccelerationEvents.AccEventTrigger[i].EnableEventTrigger ) );
                AlarmsMv.AccelerateAlarmFaultedLed.Add ( configurationInfo.MobileViewConfig.AccelerationEvents.AccEventTrigger[i].FaultLedModeEnabled );
            }
        }

        /// <summary>
        /// Loads both the primary discovery settings and the cellular discovery settings. The
        /// cellular part is read whenever the primary block is present; its own Size is checked
        /// only on save.
        /// </summary>
        void LoadDiscoveryState ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.Discovery.Size == 0 )
                return;

            // The numeric network type is cast to the enum, and SaveStateAutoDiscovery casts it
            // back to a byte. Values with no named enum member still round-trip unchanged.
            NetworkStateMv.DiscoveryNetworkType =
                ( MV7000NetworkAlarmServerReturnAddress ) configurationInfo.MobileViewConfig.Discovery.NetworkType;
            NetworkStateMv.DiscoveryPollingTime = configurationInfo.MobileViewConfig.Discovery.PollingTime;
            NetworkStateMv.DiscoveryPort = configurationInfo.MobileViewConfig.Discovery.DiscoveryPort;
            NetworkStateMv.DiscoveryServerIpAddress = configurationInfo.MobileViewConfig.Discovery.IPAddress.IpAddress;
            NetworkStateMv.DiscoveryServerName = configurationInfo.MobileViewConfig.Discovery.HostName;
            NetworkStateMv.DiscoveryServiceMode = configurationInfo.MobileViewConfig.Discovery.ServiceMode;

            // Any nonzero Enabled value becomes true here. On save, true is written back as 1.
            NetworkStateMv.CellularDiscoveryEnabled = Convert.ToBoolean ( configurationInfo.MobileViewConfig.CellularDiscovery.Enabled );
            NetworkStateMv.CellularDiscoveryServerIpAddress =
                configurationInfo.MobileViewConfig.CellularDiscovery.IPAddress.IpAddress;
            NetworkStateMv.CellularDiscoveryPort = configurationInfo.MobileViewConfig.CellularDiscovery.DiscoveryPort;
            NetworkStateMv.CellularDiscoveryPollingTime = configurationInfo.MobileViewConfig.CellularDiscovery.PollingTime;
            NetworkStateMv.CellularDiscoveryReturnAddress =
                configurationInfo.MobileViewConfig.CellularDiscovery.ReturnIpAddress.IpAddress;
        }

        /// <summary>
        /// Creates one alarm handle per AlarmNotifications entry, in the same order, plus one
        /// status flag per AlarmStatus entry. An empty AlarmNotifications list skips both loops, so
        /// the status flags are not loaded either.
        /// </summary>
        void LoadMvNoticationsState ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.AlarmNotifications.Count == 0 )
                return;

            // Entry i of NotificationsMv.AlarmHandle corresponds to AlarmNotifications[i].
            // SaveMvStateNotifications depends on this when it writes handle i back to
            // notification i.
            for ( var i = 0; i < configurationInfo.MobileViewConfig.AlarmNotifications.Count; i++ )
            {
                var alarmHandle = new HikvisionMvAlarmHandleState ( );
                var source = configurationInfo.MobileViewConfig.AlarmNotifications[i];
                alarmHandle.Enable = Convert.ToBoolean ( source.Enable );
                alarmHandle.Buzzer = Convert.ToBoolean ( source.EnableBuzzer );
                alarmHandle.FaultLed = Convert.ToBoolean ( source.EnableFaultLED );
                alarmHandle.Relay1 = source.Relay1;
                alarmHandle.Relay2 = source.Relay2;
                alarmHandle.RelayMode = source.AlarmOutMode.ReactionType;
                alarmHandle.Duration = source.AlarmOutMode.DurationSec;
                NotificationsMv.AlarmHandle.Add ( alarmHandle );
            }

            // Each nonzero status byte becomes true. These flags have no counterpart in the save
            // methods.
            for ( var i = 0; i < configurationInfo.MobileViewConfig.NotificationAlarmStatusConfig.AlarmStatus.Length; i++ )
            {
                NotificationsMv.NotificationAlarmStatus.Add ( Convert.ToBoolean ( configurationInfo.MobileViewConfig.NotificationAlarmStatusConfig.AlarmStatus[i] ) );
            }
        }

        /// <summary>
        /// Loads the G-sensor switches and exactly three reaction handlers. Each handler holds an
        /// enable flag, a reaction type and a duration taken from a different sub-block.
        /// </summary>
        void LoadGSensorNotifications ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.GSensorNotifications.dwSize == 0 )
                return;

            NotificationsMv.GSensorEnable = configurationInfo.MobileViewConfig.GSensorNotifications.Enabled;
            NotificationsMv.InstallOrientation = configurationInfo.MobileViewConfig.GSensorNotifications.InstallOrientation;

            // Handler positions are fixed: 0 is the buzzer, 1 is the fault LED and 2 is the HDD
            // disable. SaveGSensorNotifications uses the same positions. Because this method
            // appends, repeated loads place the freshly loaded handlers after older ones.
            for ( var i = 0; i < 3; i++ )
            {
                var gSensorHandler = new HikvisionMvGSensorHandleState ( );
                switch ( i )
                {
                    case 0:
                        gSensorHandler.Enable = configurationInfo.MobileViewConfig.GSensorNotifications.BuzzerEnabled;
                        gSensorHandler.ReactionMode = configurationInfo.MobileViewConfig.GSensorNotifications.BuzzerMode.ReactionType;
                        gSensorHandler.Duration = configurationInfo.MobileViewConfig.GSensorNotifications.BuzzerMode.DurationSec;
                        break;
                    case 1:
                        gSensorHandler.Enable = configurationInfo.MobileViewConfig.GSensorNotifications.FaultLedModeEnabled;
                        gSensorHandler.ReactionMode = configurationInfo.MobileViewConfig.GSensorNotifications.FaultLedMode.ReactionType;
                        gSensorHandler.Duration = configurationInfo.MobileViewConfig.GSensorNotifications.FaultLedMode.DurationSec;
                        break;
                    case 2:
                        gSensorHandler.Enable = configurationInfo.MobileViewConfig.GSensorNotifications.DisableHddModeEnabled;
                        gSensorHandler.ReactionMode = configurationInfo.MobileViewConfig.GSensorNotifications.DisableHddMode.ReactionType;
                        gSensorHandler.Duration = configurationInfo.MobileViewConfig.GSensorNotifications.DisableHddMode.DurationSec;
                        break;
                }
                NotificationsMv.GSensorAlarmHandle.Add ( gSensorHandler );
            }
        }

        /// <summary>
        /// Copies the per-axis acceleration limits and the five G-sensor reaction switches.
        /// SaveGSensorParamState reads them back with .Value, so each one must be non-null before a
        /// save.
        /// </summary>
        void LoadGSensorParamState ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.GSensorParam.dwSize == 0 )
                return;

            NotificationsMv.GSensorParamState.MaxXAccelerate = configurationInfo.MobileViewConfig.GSensorParam.AccelerationCfg.MaxXAcc;
            NotificationsMv.GSensorParamState.MaxYAccelerate = configurationInfo.MobileViewConfig.GSensorParam.AccelerationCfg.MaxYAcc;
            NotificationsMv.GSensorParamState.MaxZAccelerate = configurationInfo.MobileViewConfig.GSensorParam.AccelerationCfg.MaxZAcc;
            NotificationsMv.GSensorParamState.IsGMonitor = configurationInfo.MobileViewConfig.GSensorParam.IsGSensorDisplayOnMonitor;
            NotificationsMv.GSensorParamState.IsGBuzzer = configurationInfo.MobileViewConfig.GSensorParam.IsGSensorSoundAlarm;
            NotificationsMv.GSensorParamState.IsGNotify = configurationInfo.MobileViewConfig.GSensorParam.IsGSensorUploadToCenter;
            NotificationsMv.GSensorParamState.IsGTriggerAlm = configurationInfo.MobileViewConfig.GSensorParam.IsGSensorTriggerAlmOut;
            NotificationsMv.GSensorParamState.IsGEmail = configurationInfo.MobileViewConfig.GSensorParam.IsGSensorEmailJpeg;
        }

        /// <summary>
        /// Loads the Wi-Fi client settings, the survey list and the access point settings from
        /// independent blocks. Each block is used only when its own size field is positive.
        /// </summary>
        void LoadStateWirelessSettings ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.dwSize > 0 )
            {
                Wireless.AllowHiddenSsid = Convert.ToBoolean ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.AllowHiddenSSID );

                // Only the first WifiPara entry is used, and the save side writes only that entry
                // back.
                var wireless = configurationInfo.MobileViewConfig.NetworkWifiClientCfg.WifiPara[0];
                Wireless.EnableWifi = Convert.ToBoolean ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.EnableWifi );
                Wireless.BasicNetworkMode = wireless.WifiMode;
                Wireless.BasicNetworkName = wireless.SSID;
                Wireless.SecurityMode = wireless.SecurityType;

                Wireless.WirelessNetworkType = wireless.WifiEtherNet.EnableDhcp;
                Wireless.WirelessIpAddress = wireless.WifiEtherNet.IpAddr.IpAddress;
                Wireless.WirelessDnsServer1 = wireless.WifiEtherNet.FirstDns.IpAddress;
                Wireless.WirelessDnsServer2 = wireless.WifiEtherNet.SecondDns.IpAddress;
                Wireless.WirelessGateway = wireless.WifiEtherNet.GatewayIpAddr.IpAddress;
                Wireless.WirelessSubnetmask = wireless.WifiEtherNet.IpMask.IpAddress;

                Wireless.SecurityWep.Authentication = wireless.SecurityWep.Authentication;
                Wireless.SecurityWep.KeyLength = wireless.SecurityWep.KeyLength;
                Wireless.SecurityWep.KeyType = wireless.SecurityWep.KeyType;
                Wireless.SecurityWep.KeyIndex = wireless.SecurityWep.KeyIndex;
                // Exactly four WEP keys are read. Keys is appended to, and the save side sets key
                // i from Keys[i], so only the first four list entries are ever written.
                for ( var i = 0; i < 4; i++ )
                {
                    var keyInfo = wireless.SecurityWep.GetKeyInfo ( i );
                    Wireless.SecurityWep.Keys.Add ( keyInfo );
                }

                Wireless.SecurityWpa.Algorithm = wireless.SecurityWpaPsk.EncryptMode;
                Wireless.SecurityWpa.Key = wireless.SecurityWpaPsk.KeyInfo;

                // Survey entries with a null or empty SSID are skipped. The survey list is not
                // cleared, so a second load adds the same networks again.
                if ( configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.dwSize > 0 )
                {
                    for ( var i = 0; i < configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList.Length; i++ )
                    {
                        if ( !string.IsNullOrEmpty ( configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].SSIDName ) )
                        {
                            var wifiSurvey = new HikvisionStateWifiSurvey ( );
                            wifiSurvey.Link = false;
                            wifiSurvey.SSid = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].SSIDName;
                            wifiSurvey.Mode = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Mode;
                            wifiSurvey.Security = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Security;
                            wifiSurvey.Channel = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Channel;
                            wifiSurvey.Frequency = 2;
                            wifiSurvey.Signal = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].SignalStrength;
                            wifiSurvey.Speed = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Speed;
                            // Link marks the surveyed network whose SSID exactly matches the
                            // configured client SSID. For example, the entry "Depot" is linked
                            // when WifiCfgEx.SSID is "Depot", but not when it is "depot".
                            if ( configurationInfo.MobileViewConfig.NetworkWifiApList.WifiCfg.WifiCfgEx.SSID == wifiSurvey.SSid )
                                wifiSurvey.Link = true;

                            Wireless.WirelessSurveyList.Add ( wifiSurvey );
                        }
                    }
                }
            }

            // The access point block is checked separately from the client block, so a device can
            // supply one without the other.
            if ( configurationInfo.MobileViewConfig.NetworkWifiApConfig.Size > 0 )
            {
                var ap = configurationInfo.MobileViewConfig.NetworkWifiApConfig;

                WifiAP.EnableWifiAp = Convert.ToBoolean ( ap.EnableWifiAp );
                WifiAP.APNetworkMode = ap.NetworkMode;
                WifiAP.APNetworkSsid = ap.SSID;
                WifiAP.APWirelessChannel = ap.WirelessChannel;
                WifiAP.APChannelWidth = ap.ChanBandwidth;
                WifiAP.APSecurityMode = ap.Security;

                WifiAP.SecurityWep.Authentication = ap.SecurityWep.Authentication;
                WifiAP.SecurityWep.KeyLength = ap.SecurityWep.KeyLength;
                WifiAP.SecurityWep.KeyType = ap.SecurityWep.KeyType;
                WifiAP.SecurityWep.KeyIndex = ap.SecurityWep.KeyIndex;
                for ( var i = 0; i < 4; i++ )
                {
                    var keyInfo = ap.SecurityWep.GetKeyInfo ( i );
                    WifiAP.SecurityWep.Keys.Add ( keyInfo );
                }

                WifiAP.SecurityWpa.Algorithm = ap.SecurityWpa.Encrypt;
                WifiAP.SecurityWpa.Key = ap.SecurityWpa.KeyInfo;

                WifiAP.WirelessIpAddress = ap.WifiAp_NetParam.IpAddr.IpAddress;
                WifiAP.WirelessSubnetmask = ap.WifiAp_NetParam.IpMask.IpAddress;
                WifiAP.WirelessGateway = ap.WifiAp_NetParam.GatewayIpAddr.IpAddress;
                WifiAP.DhcpEnable = Convert.ToBoolean ( ap.WifiAp_NetParam.EnableDhcp );
                WifiAP.RangeIpStart = ap.WifiAp_NetParam.StartIpAddress.IpAddress;
                WifiAP.RangeIpEnd = ap.WifiAp_NetParam.EndIpAddress.IpAddress;
                WifiAP.PreferDns = ap.WifiAp_NetParam.FirstDns.IpAddress;
                WifiAP.AlternateDns = ap.WifiAp_NetParam.SecondDns.IpAddress;

                var aps = configurationInfo.MobileViewConfig.NetworkWifiApServerCfg;
                WifiAP.MaxClient = aps.MaxClients;
                WifiAP.MacFilterEnable = Convert.ToBoolean ( aps.EnableFilter );
                // The device lease time is divided by 60, and SaveStateWirelessSettings multiplies
                // by 60 again. For example, 3600 loads as 60 and saves back as 3600.
                WifiAP.ApLeaseTime = aps.IPLeaseTime / 60;
            }
        }

        /// <summary>
        /// Copies the wired network, multi-NIC, NTP and DDNS settings into the inherited
        /// NetworkState. A null NetworkConfig leaves all of them untouched.
        /// </summary>
        void LoadMvNetworkState ( ConfigurationDeviceInterop configurationInfo )
        {
            // This is the only guard. Below it, NetworkSettings, NtpSettings and
            // NetworkSettings.Ethernet1 are dereferenced without further checks.
            if ( configurationInfo.NetworkConfig == null )
                return;
            NetworkState.DnsServer1 = configurationInfo.NetworkConfig.NetworkSettings.DnsServer1;
            NetworkState.DnsServer2 = configurationInfo.NetworkConfig.NetworkSettings.DnsServer2;
            NetworkState.AdapterType = ( int ) configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.NetInterface;
            NetworkState.IpAddress = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            NetworkState.SubnetMask = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
            NetworkState.Gateway = configurationInfo.NetworkConfig.NetworkSettings.GatewayIp;
            NetworkState.MacAddress = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.MacAddress;
            NetworkState.MulticastAddress = configurationInfo.NetworkConfig.NetworkSettings.MultiCastIp;
            NetworkState.ControlPort = configurationInfo.NetworkConfig.NetworkSettings.Port;
            NetworkState.HttpPort = configurationInfo.NetworkConfig.NetworkSettings.HttpPort;
            NetworkState.EnableDHCP = configurationInfo.NetworkConfig.NetworkSettings.EnableDHCP;
            // The double cast goes through object. It succeeds only when NetworkSettings actually
            // holds a NET_DVR_NETCFG_COMPLEX; otherwise it throws InvalidCastException.
            var netconfigComplex = ( NET_DVR_NETCFG_COMPLEX ) ( object ) configurationInfo.NetworkConfig.NetworkSettings;
            if ( netconfigComplex.NicCards.Size > 0 )
            {
                // NICCardState is replaced with one entry per reported card, NetworkCardNum in
                // all. SaveStateNetwork and LoadStateMvNetworkBulk later index it from 0 to
                // NetworkCardNum - 1.
                NetworkState.NICCardState = new System.Collections.Generic.List <HikvisionStateNICMulti> ( );
                for ( var i = 0; i < netconfigComplex.NicCards.NetworkCardNum; i++ )
                {
                    var netCard = new HikvisionStateNICMulti ( );
                    var cfg = netconfigComplex.NicCards.NICCardCfg[i];
                    netCard.NicInterface = cfg.NetInterface;
                    netCard.IpAddress = cfg.IpAddress;
                    netCard.SubnetMask = cfg.IpAddressMask;
                    netCard.Gateway = cfg.GatewayIpAddr.IpAddress;
                    netCard.DnsServer1 = cfg.DnsServer1IpAddr.IpAddress;
                    netCard.DnsServer2 = cfg.DnsServer2IpAddr.IpAddress;
                    netCard.MacAddress = cfg.MacAddress;
                    netCard.EnableDHCP = cfg.EnableDHCP;
                    netCard.MTU = cfg.MTU;
                    NetworkState.NICCardState.Add ( netCard );
                }
            }
            // The NTP offset is held as separate hour and minute fields. SaveStateNetwork converts
            // them to signed bytes, so negative offsets survive the round trip.
            NetworkState.EnableNtp = configurationInfo.NetworkConfig.NtpSettings.enableNtp;
            NetworkState.NtpTimeSyncInterval = configurationInfo.NetworkConfig.NtpSettings.syncInterval;
            NetworkState.NtpServer = configurationInfo.NetworkConfig.NtpSettings.NtpServer;
            NetworkState.NtpPort = configurationInfo.NetworkConfig.NtpSettings.ntpPort;
            NetworkState.NtpOffsetHours = configurationInfo.NetworkConfig.NtpSettings.timeDifferenceHour;
            NetworkState.NtpOffsetMinutes = configurationInfo.NetworkConfig.NtpSettings.timeDifferenceMinute;
            NetworkState.AllowTimeUpdateFromExternal = Convert.ToBoolean ( configurationInfo.NetworkConfig.NtpSettings.AllowTimeUpdateFromExternal );
            NetworkState.AllowMultiUpdatePerDay = Convert.ToBoolean ( configurationInfo.NetworkConfig.NtpSettings.AllowMultiUpdatePerDay );

            // DDNS is optional. With no DdnsSettings, every DDNS field in NetworkState keeps its
            // prior value.
            if ( configurationInfo.NetworkConfig.DdnsSettings != null )
            {
                NetworkState.EnableDdns = configurationInfo.NetworkConfig.DdnsSettings.EnableDdns;
                NetworkState.DdnsServiceProvider = configurationInfo.NetworkConfig.DdnsSettings.HostIndex;
                // When no per-provider states exist, only the provider chosen by HostIndex is
                // loaded into the flat fields. That provider index must have a value, because
                // .Value is read.
                if ( NetworkState.DynamicDnsTypeState.Count == 0 )
                {
                    NetworkState.DdnsDomainName =
                        configurationInfo.NetworkConfig.DdnsSettings.GetDomainName ( NetworkState.DdnsServiceProvider.Value );
                    NetworkState.DdnsUsername =
                        configurationInfo.NetworkConfig.DdnsSettings.GetUsername ( NetworkState.DdnsServiceProvider.Value );
                    NetworkState.DdnsPassword =
                        configurationInfo.NetworkConfig.DdnsSettings.GetPassword ( NetworkState.DdnsServiceProvider.Value );
                    // The verify field is filled with the same stored password, so the two match
                    // right after a load.
                    NetworkState.DdnsVerifyPassword =
                        configurationInfo.NetworkConfig.DdnsSettings.GetPassword ( NetworkState.DdnsServiceProvider.Value );
                    NetworkState.DdnsServerAddress =
                        configurationInfo.NetworkConfig.DdnsSettings.GetServerName ( NetworkState.DdnsServiceProvider.Value );
                    NetworkState.DdnsPort =
                        configurationInfo.NetworkConfig.DdnsSettings.GetDdnsPort ( NetworkState.DdnsServiceProvider.Value );
                }
                else
                {
                    // Provider state i receives the values of provider index i, so the list order
                    // must match the device's provider numbering.
                    for ( var i = 0; i < NetworkState.DynamicDnsTypeState.Count; i++ )
                    {
                        NetworkState.DynamicDnsTypeState[i].DdnsDomainName = configurationInfo.NetworkConfig.DdnsSettings.GetDomainName ( i );
                        NetworkState.DynamicDnsTypeState[i].DdnsUsername = configurationInfo.NetworkConfig.DdnsSettings.GetUsername ( i );
                        NetworkState.DynamicDnsTypeState[i].DdnsPassword = configurationInfo.NetworkConfig.DdnsSettings.GetPassword ( i );
                        NetworkState.DynamicDnsTypeState[i].DdnsVerifyPassword =
                            configurationInfo.NetworkConfig.DdnsSettings.GetPassword ( i );
                        NetworkState.DynamicDnsTypeState[i].DdnsServerAddress = configurationInfo.NetworkConfig.DdnsSettings.GetServerName ( i );
                        NetworkState.DynamicDnsTypeState[i].DdnsPort = configurationInfo.NetworkConfig.DdnsSettings.GetDdnsPort ( i );
                    }
                }
            }
        }

        /// <summary>
        /// Fills the identity, firmware, overlay and per-disk information. DeviceConfig must be a
        /// NET_DVR_DEVICECFG_V40; otherwise the `as` cast yields null and the first devconfig
        /// access throws.
        /// </summary>
        void LoadStateSystemInfo ( ConfigurationDeviceInterop configurationInfo )
        {
            var devconfig = configurationInfo.DeviceConfig as NET_DVR_DEVICECFG_V40;

            SystemMv.DeviceId = configurationInfo.SystemVehicleConfig.VehicleId;
            SystemMv.DepotAssigned = configurationInfo.SystemVehicleConfig.DepotAssignment;

            SystemMv.DeviceModel = devconfig.DvrName;
            SystemMv.DeviceSerialNumber = devconfig.SerialNumber;
            // Produces "<FirmwareVersion> build <FirmwareDateYyMmDd>", joining the two fields with
            // the literal " build ".
            SystemMv.FirmwareVersion = string.Format ( "{0} build {1}", devconfig.FirmwareVersion, devconfig.FirmwareDateYyMmDd );
            SystemMv.EncodingVersion = devconfig.EncoderVersion;
            SystemMv.VideoMode = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemVideoModeConfig.VideoMode );

            SystemMv.DisplayCameraNameOverlay = Convert.ToBoolean ( configurationInfo.MobileViewConfig.SystemOverlayConfig.CameraName );
            SystemMv.DisplayVideoStatusOverlay = Convert.ToBoolean ( configurationInfo.MobileViewConfig.SystemOverlayConfig.VideoStatus );
            SystemMv.DisplayGeolocationOverlay = Convert.ToBoolean ( configurationInfo.MobileViewConfig.SystemOverlayConfig.Geolocation );

            var diskState = configurationInfo.WorkState.WorkDiskStates;
            // Exactly two disks are described. WorkDiskStates and HardDriveDisks must each hold at
            // least two entries.
            for ( var i = 0; i < 2; i++ )
            {
                var diskinfo = new HikvisionMvStateDiskInfo ( );
                diskinfo.DiskTemparature = "Not Supported";
                var diskStatus = diskState[i].State;
                // Health text is always set. Temperature stays "Not Supported" and the sizes stay
                // unset unless the disk state is 0.
                diskinfo.HealthStatus = DiskStatusConverter.GetDisplayText ( configurationInfo.HardDriveDisks[i].Health );

                if ( diskStatus == 0 )
                {
                    var diskTempearture = 0;
                    // A missing temperature array gives 0, and a reading of 255 is also shown as
                    // 0. Any other reading is shown as is.
                    if ( configurationInfo.DeviceRecTime.byDiskTemperature != null )
                        diskTempearture = configurationInfo.DeviceRecTime.byDiskTemperature[i] ==
                        255 ?
                        0 : configurationInfo.DeviceRecTime.byDiskTemperature[i];

                    // Volume and free space are each divided by 1024 and rounded with
                    // Convert.ToInt32, which rounds halves to even. With Volume 4096 and FreeSpace
                    // 1536, the total is 4, free rounds from 1.5 to 2, and used is 4 - 2 = 2.
                    var diskSizeGb = Convert.ToInt32 ( diskState[i].Volume / 1024f );
                    var usedSpaceGb = diskSizeGb - Convert.ToInt32 ( diskState[i].FreeSpace / 1024f );

                    diskinfo.TotalDiskSizeInTB = diskSizeGb.ToString ( );
                    diskinfo.UsedDiskSizeInTB = usedSpaceGb.ToString ( );
                    diskinfo.DiskTemparature = diskTempearture.ToString ( );
                }
                SystemMv.DiskStateInfo.Add ( diskinfo );
            }
        }

        /// <summary>
        /// Loads the system-level controls. Each region reads its own configuration block, guarded
        /// by its size field except for live view. The live view region must run unconditionally,
        /// because it indexes MuxDisplayModes 0 to 6 directly.
        /// </summary>
        void LoadMvSystemControls ( ConfigurationDeviceInterop configurationInfo )
        {
            #region SYSTEM TIME
            // Without a sized OSD block, both format fields keep their previous values.
            if ( configurationInfo.MobileViewConfig.SysOsdConfig.dwSize > 0 )
            {
                SystemMv.OsdDateFormat = configurationInfo.MobileViewConfig.SysOsdConfig.OsdDateType;
                SystemMv.OsdTimeFormat = configurationInfo.MobileViewConfig.SysOsdConfig.TimeFomat;
            }
            #endregion

            #region POWER CONTROL
            if ( configurationInfo.MobileViewConfig.SystemPowerControl.dwSize > 0 )
            {
                SystemMv.PowerOnDelay = configurationInfo.MobileViewConfig.SystemPowerControl.PowerOnDelay;
                SystemMv.ShutdownDelay = configurationInfo.MobileViewConfig.SystemPowerControl.ShutdownDelay;
                // ShutdownDelay is first taken from the old field. When UseNewHaltDelayTime is
                // nonzero it is replaced by NewHaltDelay, so the state holds whichever field the
                // device uses.
                if ( configurationInfo.MobileViewConfig.SystemPowerControl.UseNewHaltDelayTime == 0 )
                {
                    SystemMv.ShutdownDelay = configurationInfo.MobileViewConfig.SystemPowerControl.ShutdownDelay;
                }
                else
                {
                    SystemMv.ShutdownDelay = configurationInfo.MobileViewConfig.SystemPowerControl.NewHaltDelay;
                }
                SystemMv.BuzzerSettingEnable = Convert.ToBoolean ( configurationInfo.MobileViewConfig.SystemPowerControl.GlobalEnableBuzzer );
            }
            #endregion

            #region DATA MANAGEMENT
            // The data management block is copied into a local variable and read from there. Only
            // its own Size decides whether these retention values load.
            if ( configurationInfo.MobileViewConfig.SystemDataManagementCfg.Size > 0 )
            {
                var dataMnt = configurationInfo.MobileViewConfig.SystemDataManagementCfg;
                SystemMv.SurveillanceRetentionDays = dataMnt.SurveillanceDuration;
                SystemMv.ProtectedRetentionDays = dataMnt.ProtectDuration;
                SystemMv.OverwriteBeforeExpiration = Convert.ToBoolean ( dataMnt.EnableOverwriteFault );
                SystemMv.ExpiredDays = dataMnt.RecorderDuration;
                SystemMv.BandwidthLimit = dataMnt.BandWidth;
            }
            #endregion

            #region CONFIGURABLE_AUDIO
            if ( configurationInfo.MobileViewConfig.SysAudioConfig.dwSize > 0 )
            {
                var alarmAudio = configurationInfo.MobileViewConfig.SysAudioConfig;
                SystemMv.EnableAudioInput = Convert.ToBoolean ( alarmAudio.EnableAudioInput );
                SystemMv.EnableAudioOutput = Convert.ToBoolean ( alarmAudio.EnableAudioOutput );
                SystemMv.AudioOutputChannel = alarmAudio.AudioOutputChan;
                // Adds one audio input per AudioInputCfg entry, including entries the device marks
                // as invalid. Keeping one entry per slot lets the save side match
                // SystemMv.AudioInput[i] to AudioInputCfg[i].
                for ( var i = 0; i < alarmAudio.AudioInputCfg.Length; i++ )
                {
                    var alarmAudioItem = alarmAudio.AudioInputCfg[i];
                    var audioInput = new HikvisionMvStateSystemAudioInput ( );
                    audioInput.AudioInputName = alarmAudioItem.AudioName;
                    audioInput.AudioLevel = alarmAudioItem.AudioLevel;
                    audioInput.EnableAudioRecord = Convert.ToBoolean ( alarmAudioItem.AudioRecord );
                    SystemMv.AudioInput.Add ( audioInput );
                }
            }
            #endregion

            #region GPS
            if ( configurationInfo.MobileViewConfig.SystemGpsConfig.dwSize > 0 )
            {
                var gpsInfo = configurationInfo.MobileViewConfig.SystemGpsConfig;
                SystemMv.GpsEnable = Convert.ToBoolean ( gpsInfo.EnableGPS );
                SystemMv.GpsEnableAdjustTime = Convert.ToBoolean ( gpsInfo.EnableAdjustTime );
                SystemMv.GpsAccessMode = gpsInfo.GpsInterface;
                SystemMv.GpsSpeedUnit = gpsInfo.SpeedUnit;
                SystemMv.GpsSpeedLimit = gpsInfo.SpeedLimit;
                SystemMv.GpsTimezone = gpsInfo.iAdjustTime;
                SystemMv.GpsUploadInterval = gpsInfo.GpsUploadInterval;
                SystemMv.GpsEnableRetrieve = Convert.ToBoolean ( gpsInfo.EnableRetrieve );
                // Each channel flag is true when its GPS OSD byte is above zero. The GPS settings
                // are load-only; SaveMvSystemControls does not write them back.
                for ( var i = 0; i < gpsInfo.GpsOsdChannel.Length; i++ )
                {
                    SystemMv.GpsChannels.Add ( gpsInfo.GpsOsdChannel[i] > 0 );
                }
            }
            #endregion

            #region SCREEN_MODE
            if ( configurationInfo.MobileViewConfig.SystemLcdConfig.Size > 0 )
            {
                SystemMv.LcdScreenMode = configurationInfo.MobileViewConfig.SystemLcdConfig.LcdWorkState;
                SystemMv.LcdScreenModeDelay = configurationInfo.MobileViewConfig.SystemLcdConfig.LcdBlackOutTime;
                SystemMv.LcdMaintainMenuEnable = Convert.ToBoolean ( configurationInfo.MobileViewConfig.SystemLcdConfig.MaintainMenuEnable );
            }
            #endregion

            #region AUX OUTPUT 
            if ( configurationInfo.MobileViewConfig.SystemVideoModeConfig.Size > 0 )
                SystemMv.VideoMode = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemVideoModeConfig.VideoMode );
            #endregion

            #region LIVE VIEW CONFIGURATION
            // Live view has no size guard, so SystemMuxCfg and at least seven MuxDisplayModes
            // entries must be present.
            SystemMv.DisplayMode = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMuxCfg.DisplayMode );
            SystemMv.RestingCamera = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMuxCfg.RestingChannel );
            SystemMv.CycleMode = Convert.ToBoolean ( configurationInfo.MobileViewConfig.SystemMuxCfg.EnableCycle );
            SystemMv.DwellTime = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMuxCfg.SwitchTime );

            // Mode slots map 0..6 to 1, 4, 9, 16, 6, 8 and 12 tiles, and the save side uses the
            // same mapping. Array.Copy uses the source length, so each SystemMv array must be at
            // least as long as its tile array.
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[0].TileAssignment, 0,
                         SystemMv.MuxDisplayMode1Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[0].TileAssignment.Length );
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[1].TileAssignment, 0,
                         SystemMv.MuxDisplayMode4Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[1].TileAssignment.Length );
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[2].TileAssignment, 0,
                         SystemMv.MuxDisplayMode9Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[2].TileAssignment.Length );
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[3].TileAssignment, 0,
                         SystemMv.MuxDisplayMode16Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[3].TileAssignment.Length );
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[4].TileAssignment, 0,
                         SystemMv.MuxDisplayMode6Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[4].TileAssignment.Length );
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[5].TileAssignment, 0,
                         SystemMv.MuxDisplayMode8Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[5].TileAssignment.Length );
            Array.Copy ( configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[6].TileAssignment, 0,
                         SystemMv.MuxDisplayMode12Up, 0, configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[6].TileAssignment.Length );
            #endregion

            #region MEDIA_STORAGE
            // Both media lists are replaced rather than appended, so repeated loads never leave
            // stale entries. When the media block is absent they stay empty.
            SystemMv.MediaDiskStates = new System.Collections.Generic.List <HikvisionMvStateSystemMediaState> ( );
            SystemMv.MediaSDStates = new System.Collections.Generic.List <HikvisionMvStateSystemMediaState> ( );
            if ( configurationInfo.MobileViewConfig.SystemMediaConfig.Size > 0 )
            {
                for ( var i = 0; i < configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState.Length; i++ )
                {
                    if ( configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].Capacity != 0 )
                    {
                        var mediaState = new HikvisionMvStateSystemMediaState ( );
                        // The format argument is the constant 1, so every listed disk gets the Id
                        // "MC01".
                        mediaState.Id = string.Format ( "MC0{0}", 1 );
                        // Capacity is divided by 1024 and printed with two decimals. For example,
                        // 953869 becomes "931.51 GB".
                        mediaState.Capacity = string.Format ( "{0:0.00} {1}", configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].Capacity / 1024d, "GB" );
                        // A free space of zero prints as "0 MB" instead of "0.00 GB".
                        mediaState.FreeSpace = configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].FreeSpace == 0
                                                   ? "0 MB"
                                                   : string.Format ( "{0:0.00} {1}", configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].FreeSpace / 1024d, "GB" );

                        mediaState.Status =
                            MV7000MediaStatusTextConverter.MediaStatusStringGet (
                                configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].Status );
                        // The temperature is converted with Convert.ToInt32 and the degree-Celsius
                        // suffix is appended, so 41 becomes "41°C".
                        mediaState.Temperature = string.Format (
                            "{0}{1}",
                            Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].Temperature ),
                            "°C"
                            );
                        mediaState.Type =
                            MV7000MediaStatusTextConverter.MediaTypeStringGet (
                                configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].Type );
                        mediaState.Property =
                            MV7000MediaPropertyTextConverter.HddPropertyStringGet (
                                configurationInfo.MobileViewConfig.SystemMediaConfig.DiskState[i].Property );

                        SystemMv.MediaDiskStates.Add ( mediaState );
                    }
                }

                //first 2 are SD card with index 0 and USB card with index 1
                for ( var i = 0; i < configurationInfo.MobileViewConfig.SystemMediaConfig.SDState.Length; i++ )
                {
                    // The loop stops at index 2, so only SD slots 0 and 1 are read. Every index
                    // that reaches the check below is under 2, so both slots are always listed,
                    // even with zero capacity.
                    if ( i == 2 ) break;
                    // Because i is always below 2 here, the capacity test never decides anything.
                    if ( i < 2 || configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Capacity != 0 )
                    {
                        var mediaState = new HikvisionMvStateSystemMediaState ( );
                        var mediaStorageTypeName = string.Empty;
                        switch ( i )
                        {
                            case 0:
                                mediaStorageTypeName = "SD1";
                                break;
                            case 1:
                                mediaStorageTypeName = "USB2";
                                break;
                            default:
                                mediaStorageTypeName = string.Format ( "Disk{0}", i + 1 );
                                break;
                        }
                        mediaState.Id = mediaStorageTypeName;
                        mediaState.Capacity = configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Capacity == 0
                                                  ? "0 MB"
                                                  : string.Format ( "{0:0.00} {1}", configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Capacity / 1024d, "GB" );
                        mediaState.FreeSpace = configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].FreeSpace == 0
                                                   ? "0 MB"
                                                   : string.Format ( "{0:0.00} {1}", configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].FreeSpace / 1024d, "GB" );

                        mediaState.Status =
                            MV7000MediaStatusTextConverter.MediaStatusStringGet (
                                configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Status );
                        mediaState.Temperature = string.Format (
                            "{0}{1}",
                            Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Temperature ),
                            "°C"
                            );
                        mediaState.Type =
                            MV7000MediaStatusTextConverter.MediaTypeStringGet (
                                configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Type );
                        mediaState.Property =
                            MV7000MediaPropertyTextConverter.HddPropertyStringGet (
                                configurationInfo.MobileViewConfig.SystemMediaConfig.SDState[i].Property );

                        SystemMv.MediaSDStates.Add ( mediaState );
                    }
                }
                // The mirror, caddy and store-error modes are only loaded. SaveMvSystemControls
                // does not write the media region back.
                SystemMv.MediaUseMirrorMode = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMediaConfig.UseMirrorMode );
                SystemMv.MediaSetCaddyToSSDMode = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMediaConfig.SetCaddyToSSDMode );
                SystemMv.MediaSetStoreError = Convert.ToInt32 ( configurationInfo.MobileViewConfig.SystemMediaConfig.SetStoreErr );
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the digital inputs, outputs and analog inputs, plus the J1939 settings. Unlike
        /// the acceleration lists, these lists are cleared first, so repeated loads do not
        /// accumulate entries.
        /// </summary>
        void LoadMvAlarmsState ( ConfigurationDeviceInterop configurationInfo )
        {
            #region DIGITAL INPUTS

            // Cleared even when InputAlarms is null, so a configuration without input alarms
            // leaves the list empty.
            AlarmsMv.InputsDigital.Clear ( );
            if ( configurationInfo.InputAlarms != null )
            {
                for ( var i = 0; i < configurationInfo.InputAlarms.Count; i++ )
                {
                    // At most 12 digital inputs are loaded. Index i is also used into
                    // AlarmStatusConfig.DigitalInputs, which must therefore have at least as many
                    // entries as are loaded.
                    if ( i == 12 )
                        break;

                    var inputAlarm = configurationInfo.InputAlarms[i];
                    // A null alarm is kept as a null placeholder rather than dropped. This keeps
                    // InputsDigital[i] aligned with InputAlarms[i] for SaveStateAlarms, which
                    // skips nulls at the same position.
                    if ( inputAlarm == null )
                    {
                        AlarmsMv.InputsDigital.Add ( null );
                        continue;
                    }
                    var hikCurrentAlarmDigitalInput = new HikvisionMvStateDeviceAlarmInputDigital ( );
                    hikCurrentAlarmDigitalInput.AlarmTitle = inputAlarm.AlarmInName;
                    hikCurrentAlarmDigitalInput.SensorType = inputAlarm.AlarmType;
                    // IsInActive is true when the status byte is 0; any other byte means active.
                    hikCurrentAlarmDigitalInput.IsInActive =
                        configurationInfo.MobileViewConfig.AlarmStatusConfig.DigitalInputs[i] == 0;
                    AlarmsMv.InputsDigital.Add ( hikCurrentAlarmDigitalInput );
                }
            }
            #endregion

            #region OUTPUT ALARMS

            AlarmsMv.Outputs.Clear ( );
            if ( configurationInfo.OutputAlarms != null )
            {
                for ( var i = 0; i < configurationInfo.OutputAlarms.Count; i++ )
                {
                    // At most two alarm outputs are loaded, with nulls kept as placeholders for
                    // the same index alignment as the digital inputs.
                    if ( i == 2 )
                        break;
                    if ( configurationInfo.OutputAlarms[i] == null )
                    {
                        AlarmsMv.Outputs.Add ( null );
                        continue;
                    }

                    var hikCurrentAlarmOutput = new HikvisionMvStateDeviceAlarmOutput ( );
                    hikCurrentAlarmOutput.AlarmTitle = configurationInfo.OutputAlarms[i].Name;
                    hikCurrentAlarmOutput.IsInActive =
                        configurationInfo.MobileViewConfig.AlarmStatusConfig.AlarmOuputStatus[i] == 0;
                    AlarmsMv.Outputs.Add ( hikCurrentAlarmOutput );
                }
            }
            #endregion

            #region ANALOG INPUTS

            AlarmsMv.InputsAnalog.Clear ( );
            // The number of analog ports comes from the device configuration, not from the length
            // of AnalogInputList. Both AnalogInputList and AnalogInputStatus must have at least
            // that many entries.
            var devconfig = ( NET_DVR_DEVICECFG_V40 ) ( object ) configurationInfo.DeviceConfig;
            for ( var i = 0; i < devconfig.AnalogAlarmInPortNum; i++ )
            {
                var hikCurrentAlarmAnalogInput = new HikvisionMvStateDeviceAlarmInputAnalog ( );
                hikCurrentAlarmAnalogInput.AlarmTitle =
                    configurationInfo.MobileViewConfig.AlarmAnalogInputConfig.AnalogInputList[i].Name;
                hikCurrentAlarmAnalogInput.TriggerLevel =
                    configurationInfo.MobileViewConfig.AlarmAnalogInputConfig.AnalogInputList[i].LevelLimit;
                hikCurrentAlarmAnalogInput.CurrentLevel =
                    configurationInfo.MobileViewConfig.AlarmStatusConfig.AnalogInputStatus[i].CurrentLevel;
                hikCurrentAlarmAnalogInput.TriggerType =
                    configurationInfo.MobileViewConfig.AlarmAnalogInputConfig.AnalogInputList[i].LevelType;
                hikCurrentAlarmAnalogInput.IsInActive =
                    configurationInfo.MobileViewConfig.AlarmStatusConfig.AnalogInputStatus[i].Status == 0;
                AlarmsMv.InputsAnalog.Add ( hikCurrentAlarmAnalogInput );
            }
            #endregion

            #region J1939

            // The J1939 flags and modes are byte values turned into bool and int. Only the type
            // names and type IDs are written back by SaveMvAlarmJ1939.
            AlarmsMv.J1939.Enabled = Convert.ToBoolean ( configurationInfo.MobileViewConfig.J1939Config.Enabled );
            AlarmsMv.J1939.ExtentionStatus = Convert.ToInt32 ( configurationInfo.MobileViewConfig.J1939Config.ExtentionStatus );
            AlarmsMv.J1939.MemoryStatus = Convert.ToInt32 ( configurationInfo.MobileViewConfig.J1939Config.MemoryStatus );
            AlarmsMv.J1939.TypeName1 = configurationInfo.MobileViewConfig.J1939Config.TypeName1;
            AlarmsMv.J1939.TypeName2 = configurationInfo.MobileViewConfig.J1939Config.TypeName2;
            AlarmsMv.J1939.TypeName3 = configurationInfo.MobileViewConfig.J1939Config.TypeName3;
            AlarmsMv.J1939.LibraryVersion = configurationInfo.MobileViewConfig.J1939Config.LibraryVersion;
            AlarmsMv.J1939.MvbVersion = configurationInfo.MobileViewConfig.J1939Config.MvbVersion;
            AlarmsMv.J1939.WorkMode = Convert.ToInt32 ( configurationInfo.MobileViewConfig.J1939Config.WorkMode );
            AlarmsMv.J1939.TypeName4 = configurationInfo.MobileViewConfig.J1939Config.TypeName4;
            // Cleared and rebuilt with one assignment per TypeAssignList entry. SaveMvAlarmJ1939
            // reads them back by the same index.
            AlarmsMv.J1939.TypeAssignments.Clear ( );
            for ( var i = 0; i < configurationInfo.MobileViewConfig.J1939Config.TypeAssignList.Length; i++ )
            {
                var typeAssignment = new HikvisionMvStateDeviceAlarmJ1939Assign ( );
                typeAssignment.Enabled = Convert.ToBoolean ( configurationInfo.MobileViewConfig.J1939Config.TypeAssignList[i].Enable );
                typeAssignment.MessageName = configurationInfo.MobileViewConfig.J1939Config.TypeAssignList[i].MessageName;
                typeAssignment.TypeId = configurationInfo.MobileViewConfig.J1939Config.TypeAssignList[i].TypeId;
                AlarmsMv.J1939.TypeAssignments.Add ( typeAssignment );
            }

            #endregion
        }

        /// <summary>
        /// Resets every trigger-specific field to off or zero. After this, the switch in
        /// LoadMvEventState sets only the fields of the event's own trigger type, and the others
        /// stay at these defaults.
        /// </summary>
        void InitEventTriggerState ( HikvisionMvStateDeviceEvent eventState )
        {
            eventState.TriggerInputEnabled = false;
            eventState.AlarmInputChannel = 0;
            eventState.TriggerSpeedEnabled = false;
            eventState.TriggerSpeedValue = 0;
            eventState.TriggerImpactEnabled = false;
            eventState.TriggerAccelrationEnabled = false;
            eventState.TriggerJ1939InputEnabled = false;
            eventState.J1939InputType = 0;
            eventState.TriggerGRadiusEnabled = false;
            eventState.GRadiusOption = 0;
            eventState.GLocationLatitude = 0f;
            eventState.GLocationLongtitude = 0f;
            eventState.GRadiusValue = 0;
        }

        /// <summary>
        /// Rebuilds Events from the used slots of EventHandleConfigs, keeping slot order. Each
        /// entry gets the common timing fields, the fields of its trigger type, and its reaction
        /// settings.
        /// </summary>
        void LoadMvEventState ( ConfigurationDeviceInterop configurationInfo )
        {
            Events.Clear ( );
            for ( var i = 0; i < configurationInfo.MobileViewConfig.EventHandleConfigs.Count; i++ )
            {
                var currentMvEvent = configurationInfo.MobileViewConfig.EventHandleConfigs[i];
                // Slots with zero size are unused and are skipped, so Events holds only used
                // slots. SaveMvEventState skips the same unused slots when writing them back.
                if ( currentMvEvent.Size == 0 )
                    continue;
                var eventState = new HikvisionMvStateDeviceEvent ( );
                eventState.EventName = currentMvEvent.EventName;
                eventState.EventEnabled = Convert.ToBoolean ( currentMvEvent.Enable );
                eventState.EventId = currentMvEvent.EventID;
                // An event counts as activated when its ID is above zero. SaveMvEventState writes
                // 0 for an inactive event, so a zero ID round-trips as not activated.
                eventState.EventActivated = ( currentMvEvent.EventID > 0 );
                eventState.EventDisableOnStart = Convert.ToBoolean ( currentMvEvent.DisableStartup );
                eventState.EventPriority = currentMvEvent.Priority;
                // A stored mask duration of 0 loads as 1 and is later saved as 1, so a device
                // value of 0 does not survive a load and save.
                eventState.EventTriggerMaskDuration = currentMvEvent.MaskDurationSec == 0
                                                          ? 1
                                                          : currentMvEvent.MaskDurationSec;
                eventState.EventTriggerDelayDuration = currentMvEvent.DelayDurationSec;
                eventState.EventTriggerHoldDuration = currentMvEvent.HoldDurationSec;
                eventState.EventTriggerType = currentMvEvent.AlarmID;

                //Specific alarm tiggers
                InitEventTriggerState ( eventState );
                // Trigger types 0 to 5 select the input-channel, speed, acceleration, impact,
                // J1939 and geo-radius triggers. Types 2 and 3 carry no extra parameters, and
                // unknown types leave every trigger flag off.
                switch ( currentMvEvent.AlarmID )
                {
                    case 0:
                        eventState.TriggerInputEnabled = true;
                        eventState.AlarmInputChannel = currentMvEvent.UnionCondition.AlarmInputChannel;
                        break;
                    case 1:
                        eventState.TriggerSpeedEnabled = true;
                        eventState.TriggerSpeedValue = currentMvEvent.UnionCondition.EventMaxSpeed;
                        break;
                    case 3:
                        eventState.TriggerImpactEnabled = true;
                        break;
                    case 2:
                        eventState.TriggerAccelrationEnabled = true;
                        break;
                    case 4:
                        eventState.TriggerJ1939InputEnabled = true;
                        eventState.J1939InputType = currentMvEvent.UnionCondition.J1939InputType;
                        break;
                    case 5:
                        eventState.TriggerGRadiusEnabled = true;
                        var geoParameters = currentMvEvent.UnionCondition.EventGeoParam;
                        eventState.GRadiusOption = geoParameters.RadiusOpt;
                        eventState.GLocationLatitude = geoParameters.Latitude;
                        eventState.GLocationLongtitude = geoParameters.Longitude;
                        eventState.GRadiusValue = geoParameters.Radius;
                        break;
                    default:
                        break;
                }
                eventState.PreAlarmDuration = currentMvEvent.PrecedeAlarmDuration;
                eventState.PostAlarmDuration = currentMvEvent.PostAlarmDuration;
                eventState.ProtectVideoEnabled = currentMvEvent.RecordHandle;
                eventState.ActivatedEventRecordingCameras.Clear ( );
                // One flag per ProtectVideoChans byte, true when the byte is above zero. The save
                // side writes these into a fresh 64-byte array, so the list must not exceed 64
                // entries.
                for ( var j = 0; j < currentMvEvent.ProtectVideoChans.Length; j++ )
                {
                    eventState.ActivatedEventRecordingCameras.Add ( currentMvEvent.ProtectVideoChans[j] > 0 );
                }
                eventState.CameraCallupEnabled = currentMvEvent.CallUpImageHandle;
                eventState.CameraCallupMode = currentMvEvent.CallUpImagMode.ReactionType;
                eventState.CameraCallupTimeout = currentMvEvent.CallUpImagMode.DurationSec;
                eventState.CycleDisplayEnabled = Convert.ToBoolean ( currentMvEvent.ImageCycle );
                eventState.MultiplexDisplay = currentMvEvent.MultiplexDisplay;
                eventState.CycleDisplayCameras.Clear ( );
                for ( var j = 0; j < currentMvEvent.CallUpImageChans.Length; j++ )
                {
                    eventState.CycleDisplayCameras.Add ( currentMvEvent.CallUpImageChans[j] > 0 );
                }
                eventState.ActivateOutputEnabled = currentMvEvent.AlarmOutHandle;
                eventState.ActivateOutputMode = currentMvEvent.AlarmOutMode.ReactionType;
                eventState.ActivateOutputTimeout = currentMvEvent.AlarmOutMode.DurationSec;
                // Bit 0 of AlarmOutChans selects output 1.
                eventState.ActivateAlarmOut1 = ( currentMvEvent.AlarmOutChans & 1 ) == 1;
                // Shift binds tighter than &, so this tests bit 1, the value 2. For example,
                // AlarmOutChans 3 sets both outputs and 2 sets only output 2.
                eventState.ActivateAlarmOut2 = ( currentMvEvent.AlarmOutChans & 1 << 1 ) == ( 1 << 1 );
                eventState.ActivateBuzzerEnabled = currentMvEvent.BuzzerHandle;
                eventState.ActivateBuzzerMode = currentMvEvent.BuzzerMode.ReactionType;
                eventState.ActivateBuzzerTimeout = currentMvEvent.BuzzerMode.DurationSec;
                eventState.ShutdownDvrEnabled = currentMvEvent.ShutdownDeviceHandle;
                eventState.ActivateAlarmFramerate = currentMvEvent.ActiveAlarmFrameHandle;
                eventState.AlarmAudioEnabled = currentMvEvent.ActiveAlarmAudioHandle;
                eventState.ShutDownHddEnabled = currentMvEvent.ShutDownHddHandle;
                eventState.FaultLedEnabled = currentMvEvent.FaultLedHandle;
                eventState.SendMsgEnabled = currentMvEvent.SendMessageHandle;
                eventState.MessageIndex = currentMvEvent.MessgeIdx;
                eventState.WifiModeChanged = currentMvEvent.ChangeWifiModeHandle;
                eventState.WifiMode = currentMvEvent.WifiMode;
                eventState.ActivatePlayAudio = currentMvEvent.PlayAudioHandle;
                eventState.AudioFileIdx = currentMvEvent.AudioFileIdx;
                eventState.ActivatePlayVideo = currentMvEvent.PlayVideoHandle;
                eventState.VideoFileIdx = currentMvEvent.VideoFileIdx;
                Events.Add ( eventState );
            }
        }

        /// <summary>
        /// Writes all edited state back into configurationInfo, cameras first and then every
        /// section. SaveStateNetwork and SaveMvStateVehicleInfo check `_bulkPushCfg`, which is
        /// false here unless SaveStateMvBulk is running.
        /// </summary>
        public void SaveStateMv ( ConfigurationDeviceInterop configurationInfo )
        {
            for ( var i = 0; i < configurationInfo.CameraConfiguration.Count; i++ )
            {
                // The loop stops when there are fewer camera states than configured cameras,
                // leaving the remaining configurations unchanged.
                if ( _cameras.Count <= i )
                    break;

                var cameraState = _cameras[i];
                var cameraInfo = configurationInfo.CameraConfiguration[i];
                Camera camera = null;
                // Without a driver, camera stays null and SaveStateCamera receives null. The
                // driver camera is taken by list position, while LoadState matches by channel
                // number, so these agree only when Cameras is ordered by channel.
                if ( DeviceDriver != null )
                    camera = DeviceDriver.Cameras[i];
                SaveStateCamera ( cameraState, cameraInfo, camera );
                SaveStateRecording ( cameraState, cameraInfo );
                // Visibility reaches the driver camera only for IP cameras whose visibility has a
                // value.
                if ( cameraInfo.IsIPCamera && camera != null && cameraState.IsVisible.HasValue )
                {
                    camera.IsVisible = cameraState.IsVisible.Value;
                }
            }
            // The save order mirrors the load sections. Each step writes a separate part of
            // configurationInfo, so the order affects only which step throws first when a required
            // value is null.
            SaveMvEventState ( configurationInfo );

            SaveStateAlarms ( configurationInfo );

            SaveStateAccelerationEvents ( configurationInfo );

            SaveMvAlarmJ1939 ( configurationInfo );

            SaveStateNetwork ( configurationInfo );

            SaveStateAutoDiscovery ( configurationInfo );

            SaveStateWirelessSettings ( configurationInfo );

            SaveNetworkTransmissionLimits ( configurationInfo );

            SaveMvStateNotifications ( configurationInfo );

            SaveGSensorNotifications ( configurationInfo );

            SaveGSensorParamState ( configurationInfo );

            SaveMvSystemControls ( configurationInfo );
            SaveStateSystem ( configurationInfo );
            SaveMvStateVehicleInfo ( configurationInfo );
        }

        /// <summary>
        /// Writes each alarm handle back to its notification, matched by index.
        /// NotificationsMv.AlarmHandle must hold at least AlarmNotifications.Count entries, each
        /// with Relay1, Relay2 and Duration set.
        /// </summary>
        void SaveMvStateNotifications ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.AlarmNotifications.Count == 0 )
                return;
            for ( var i = 0; i < configurationInfo.MobileViewConfig.AlarmNotifications.Count; i++ )
            {
                var alarmHandle = NotificationsMv.AlarmHandle[i];
                var alarmNotification = configurationInfo.MobileViewConfig.AlarmNotifications[i];
                alarmNotification.Enable = Convert.ToByte ( alarmHandle.Enable );
                alarmNotification.EnableBuzzer = Convert.ToByte ( alarmHandle.Buzzer );
                alarmNotification.EnableFaultLED = Convert.ToByte ( alarmHandle.FaultLed );
                alarmNotification.Relay1 = alarmHandle.Relay1.Value;
                alarmNotification.Relay2 = alarmHandle.Relay2.Value;
                alarmNotification.AlarmOutMode.ReactionType = Convert.ToByte ( alarmHandle.RelayMode );
                alarmNotification.AlarmOutMode.DurationSec = alarmHandle.Duration.Value;
                // The edited local is stored back into the list entry, so the changes are kept
                // whichever way the element type copies.
                configurationInfo.MobileViewConfig.AlarmNotifications[i] = alarmNotification;
            }

            // The install orientation is written here even when GSensorNotifications has a zero
            // size. SaveGSensorNotifications never writes it.
            configurationInfo.MobileViewConfig.GSensorNotifications.InstallOrientation = Convert.ToByte ( NotificationsMv.InstallOrientation );
        }

        /// <summary>
        /// Writes the G-sensor enable flag and the three handlers back, using the fixed positions 0
        /// buzzer, 1 fault LED and 2 HDD disable. GSensorAlarmHandle needs at least three entries,
        /// each with Enable and Duration set.
        /// </summary>
        void SaveGSensorNotifications ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.GSensorNotifications.dwSize == 0 )
                return;

            configurationInfo.MobileViewConfig.GSensorNotifications.Enabled = NotificationsMv.GSensorEnable.Value;
            // The reaction type goes through Convert.ToByte, so a reaction value above 255 throws
            // OverflowException.
            for ( var i = 0; i < 3; i++ )
            {
                var gSensorHandler = NotificationsMv.GSensorAlarmHandle[i];
                switch ( i )
                {
                    case 0:
                        configurationInfo.MobileViewConfig.GSensorNotifications.BuzzerEnabled = gSensorHandler.Enable.Value;
                        configurationInfo.MobileViewConfig.GSensorNotifications.BuzzerMode.ReactionType =
                            Convert.ToByte ( gSensorHandler.ReactionMode );
                        configurationInfo.MobileViewConfig.GSensorNotifications.BuzzerMode.DurationSec = gSensorHandler.Duration.Value;
                        break;
                    case 1:
                        configurationInfo.MobileViewConfig.GSensorNotifications.FaultLedModeEnabled = gSensorHandler.Enable.Value;
                        configurationInfo.MobileViewConfig.GSensorNotifications.FaultLedMode.ReactionType =
                            Convert.ToByte ( gSensorHandler.ReactionMode );
                        configurationInfo.MobileViewConfig.GSensorNotifications.FaultLedMode.DurationSec = gSensorHandler.Duration.Value;
                        break;
                    case 2:
                        configurationInfo.MobileViewConfig.GSensorNotifications.DisableHddModeEnabled = gSensorHandler.Enable.Value;
                        configurationInfo.MobileViewConfig.GSensorNotifications.DisableHddMode.ReactionType =
                            Convert.ToByte ( gSensorHandler.ReactionMode );
                        configurationInfo.MobileViewConfig.GSensorNotifications.DisableHddMode.DurationSec = gSensorHandler.Duration.Value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors LoadGSensorParamState. Every parameter is read with .Value and throws
        /// InvalidOperationException if it is null.
        /// </summary>
        void SaveGSensorParamState ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.GSensorParam.dwSize == 0 )
                return;

            configurationInfo.MobileViewConfig.GSensorParam.AccelerationCfg.MaxXAcc = NotificationsMv.GSensorParamState.MaxXAccelerate.Value;
            configurationInfo.MobileViewConfig.GSensorParam.AccelerationCfg.MaxYAcc = NotificationsMv.GSensorParamState.MaxYAccelerate.Value;
            configurationInfo.MobileViewConfig.GSensorParam.AccelerationCfg.MaxZAcc = NotificationsMv.GSensorParamState.MaxZAccelerate.Value;
            configurationInfo.MobileViewConfig.GSensorParam.IsGSensorDisplayOnMonitor = NotificationsMv.GSensorParamState.IsGMonitor.Value;
            configurationInfo.MobileViewConfig.GSensorParam.IsGSensorSoundAlarm = NotificationsMv.GSensorParamState.IsGBuzzer.Value;
            configurationInfo.MobileViewConfig.GSensorParam.IsGSensorUploadToCenter = NotificationsMv.GSensorParamState.IsGNotify.Value;
            configurationInfo.MobileViewConfig.GSensorParam.IsGSensorTriggerAlmOut = NotificationsMv.GSensorParamState.IsGTriggerAlm.Value;
            configurationInfo.MobileViewConfig.GSensorParam.IsGSensorEmailJpeg = NotificationsMv.GSensorParamState.IsGEmail.Value;
        }

        /// <summary>
        /// Writes trigger i and fault-LED flag i for each AccEventTrigger entry. AlarmsMv's
        /// acceleration lists must have at least that many entries; true is written as 1 and false
        /// as 0.
        /// </summary>
        void SaveStateAccelerationEvents ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.AccelerationEvents.dwSize == 0 )
                return;

            for ( var i = 0; i < configurationInfo.MobileViewConfig.AccelerationEvents.AccEventTrigger.Length; i++ )
            {
                configurationInfo.MobileViewConfig.AccelerationEvents.AccEventTrigger[i].EnableEventTrigger =
                    Convert.ToByte ( AlarmsMv.AccelerateAlarmTrigger[i] );
                configurationInfo.MobileViewConfig.AccelerationEvents.AccEventTrigger[i].FaultLedModeEnabled =
                    AlarmsMv.AccelerateAlarmFaultedLed[i];
            }
        }

        /// <summary>
        /// Writes the wired network, NIC, NTP and DDNS state back. The method is skipped during a
        /// bulk push, so bulk saves never change device addresses. Null state fields leave the
        /// matching configuration values unchanged.
        /// </summary>
        void SaveStateNetwork ( ConfigurationDeviceInterop configurationInfo )
        {
            // `_bulkPushCfg` is true only inside SaveStateMvBulk.
            if ( _bulkPushCfg )
                return;

            if ( NetworkState.DnsServer1 != null )
                configurationInfo.NetworkConfig.NetworkSettings.DnsServer1 = NetworkState.DnsServer1;
            if ( NetworkState.DnsServer2 != null )
                configurationInfo.NetworkConfig.NetworkSettings.DnsServer2 = NetworkState.DnsServer2;
            if ( NetworkState.IpAddress != null )
                configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddress = NetworkState.IpAddress;
            if ( NetworkState.SubnetMask != null )
                configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask = NetworkState.SubnetMask;
            if ( NetworkState.Gateway != null )
                configurationInfo.NetworkConfig.NetworkSettings.GatewayIp = NetworkState.Gateway;
            if ( NetworkState.ControlPort != null )
                configurationInfo.NetworkConfig.NetworkSettings.Port = Convert.ToUInt16 ( NetworkState.ControlPort );
            if ( NetworkState.HttpPort != null )
                configurationInfo.NetworkConfig.NetworkSettings.HttpPort = Convert.ToUInt16 ( NetworkState.HttpPort );
            if ( NetworkState.EnableDHCP != null )
                configurationInfo.NetworkConfig.NetworkSettings.EnableDHCP = Convert.ToBoolean ( NetworkState.EnableDHCP );
            // NetworkConfig is not null-checked on this path, so a configuration without network
            // settings cannot be saved here.
            var netconfigComplex = ( NET_DVR_NETCFG_COMPLEX ) ( object ) configurationInfo.NetworkConfig.NetworkSettings;
            if ( netconfigComplex.NicCards.Size > 0 )
            {
                for ( var i = 0; i < netconfigComplex.NicCards.NetworkCardNum; i++ )
                {
                    var cfg = netconfigComplex.NicCards.NICCardCfg[i];
                    // Only interface, addresses, DNS and DHCP are written back. MAC address and
                    // MTU keep their device values. NICCardState must hold NetworkCardNum entries,
                    // each with NicInterface and EnableDHCP set.
                    cfg.NetInterface = ( ushort ) NetworkState.NICCardState[i].NicInterface.Value;
                    cfg.IpAddress = NetworkState.NICCardState[i].IpAddress;
                    cfg.IpAddressMask = NetworkState.NICCardState[i].SubnetMask;
                    cfg.GatewayIpAddr.IpAddress = NetworkState.NICCardState[i].Gateway;
                    cfg.DnsServer1IpAddr.IpAddress = NetworkState.NICCardState[i].DnsServer1;
                    cfg.DnsServer2IpAddr.IpAddress = NetworkState.NICCardState[i].DnsServer2;
                    cfg.EnableDHCP = NetworkState.NICCardState[i].EnableDHCP.Value;
                    netconfigComplex.NicCards.NICCardCfg[i] = cfg;
                }
            }
            if ( NetworkState.EnableNtp.HasValue )
                configurationInfo.NetworkConfig.NtpSettings.enableNtp = Convert.ToByte ( NetworkState.EnableNtp );
            if ( NetworkState.NtpTimeSyncInterval.HasValue )
                configurationInfo.NetworkConfig.NtpSettings.syncInterval = Convert.ToUInt16 ( NetworkState.NtpTimeSyncInterval );
            // The server name is replaced only when the configuration already has one, so a
            // missing NTP server string stays missing.
            if ( NetworkState.NtpServer != null && configurationInfo.NetworkConfig.NtpSettings.NtpServer != null )
                configurationInfo.NetworkConfig.NtpSettings.NtpServer = NetworkState.NtpServer;
            if ( NetworkState.NtpPort != null )
                configurationInfo.NetworkConfig.NtpSettings.ntpPort = Convert.ToUInt16 ( NetworkState.NtpPort );
            if ( NetworkState.NtpOffsetHours != null )
                configurationInfo.NetworkConfig.NtpSettings.timeDifferenceHour = Convert.ToSByte ( NetworkState.NtpOffsetHours );
            if ( NetworkState.NtpOffsetMinutes != null )
                configurationInfo.NetworkConfig.NtpSettings.timeDifferenceMinute = Convert.ToSByte ( NetworkState.NtpOffsetMinutes );

            // Unlike the fields above, these two flags are always written, with true as 1 and
            // false as 0.
            configurationInfo.NetworkConfig.NtpSettings.AllowTimeUpdateFromExternal =
                Convert.ToByte ( NetworkState.AllowTimeUpdateFromExternal );
            configurationInfo.NetworkConfig.NtpSettings.AllowMultiUpdatePerDay = Convert.ToByte ( NetworkState.AllowMultiUpdatePerDay );
            // The DDNS write is delegated to SaveStateNetworkDDNS and runs only when the
            // configuration has DDNS settings.
            if ( configurationInfo.NetworkConfig.DdnsSettings != null )
            {
                SaveStateNetworkDDNS ( configurationInfo );
            }
        }

        /// <summary>
        /// Writes the primary discovery settings, then the cellular settings. Each part is skipped
        /// when its own Size is zero, and the cellular part is also skipped when the primary block
        /// is absent.
        /// </summary>
        void SaveStateAutoDiscovery ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.Discovery.Size == 0 )
                return;

            // The enum value is cast back to the byte it was loaded from.
            configurationInfo.MobileViewConfig.Discovery.NetworkType = ( byte ) NetworkStateMv.DiscoveryNetworkType;
            configurationInfo.MobileViewConfig.Discovery.PollingTime = Convert.ToUInt16 ( NetworkStateMv.DiscoveryPollingTime );
            configurationInfo.MobileViewConfig.Discovery.DiscoveryPort = Convert.ToUInt16 ( NetworkStateMv.DiscoveryPort );
            configurationInfo.MobileViewConfig.Discovery.ServiceMode = Convert.ToByte ( NetworkStateMv.DiscoveryServiceMode );
            configurationInfo.MobileViewConfig.Discovery.IPAddress.IpAddress = NetworkStateMv.DiscoveryServerIpAddress;
            configurationInfo.MobileViewConfig.Discovery.HostName = NetworkStateMv.DiscoveryServerName;

            // Returning here keeps a configuration without cellular discovery from receiving
            // cellular values.
            if ( configurationInfo.MobileViewConfig.CellularDiscovery.Size == 0 )
                return;

            configurationInfo.MobileViewConfig.CellularDiscovery.Enabled = Convert.ToByte ( NetworkStateMv.CellularDiscoveryEnabled );
            configurationInfo.MobileViewConfig.CellularDiscovery.IPAddress.IpAddress =
                NetworkStateMv.CellularDiscoveryServerIpAddress;
            configurationInfo.MobileViewConfig.CellularDiscovery.DiscoveryPort =
                Convert.ToUInt16 ( NetworkStateMv.CellularDiscoveryPort );
            configurationInfo.MobileViewConfig.CellularDiscovery.PollingTime =
                Convert.ToUInt16 ( NetworkStateMv.CellularDiscoveryPollingTime );
            configurationInfo.MobileViewConfig.CellularDiscovery.ReturnIpAddress.IpAddress =
                NetworkStateMv.CellularDiscoveryReturnAddress;
        }

        /// <summary>
        /// Writes the Wi-Fi client settings and the access point settings back when their blocks
        /// are present. Security-specific keys are written only for the selected security type.
        /// </summary>
        public void SaveStateWirelessSettings ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.dwSize > 0 )
            {
                configurationInfo.MobileViewConfig.NetworkWifiClientCfg.AllowHiddenSSID = Convert.ToByte ( Wireless.AllowHiddenSsid );

                // Only WifiPara[0] is edited, matching the load side. The local copy is stored
                // back after the switch.
                var wireless = configurationInfo.MobileViewConfig.NetworkWifiClientCfg.WifiPara[0];
                configurationInfo.MobileViewConfig.NetworkWifiClientCfg.EnableWifi = Convert.ToInt32 ( Wireless.EnableWifi );
                wireless.WifiMode = Wireless.BasicNetworkMode.Value;
                wireless.SSID = Wireless.BasicNetworkName;
                wireless.SecurityType = Wireless.SecurityMode.Value;

                wireless.WifiEtherNet.EnableDhcp = Convert.ToByte ( Wireless.WirelessNetworkType );
                wireless.WifiEtherNet.IpAddr.IpAddress = Wireless.WirelessIpAddress;
                wireless.WifiEtherNet.FirstDns.IpAddress = Wireless.WirelessDnsServer1;
                wireless.WifiEtherNet.SecondDns.IpAddress = Wireless.WirelessDnsServer2;
                wireless.WifiEtherNet.GatewayIpAddr.IpAddress = Wireless.WirelessGateway;
                wireless.WifiEtherNet.IpMask.IpAddress = Wireless.WirelessSubnetmask;

                wireless.SecurityWep.Authentication = Wireless.SecurityWep.Authentication.Value;
                wireless.SecurityWep.KeyLength = Wireless.SecurityWep.KeyLength.Value;
                wireless.SecurityWep.KeyType = Wireless.SecurityWep.KeyType.Value;
                wireless.SecurityWep.KeyIndex = Wireless.SecurityWep.KeyIndex.Value;
                // Security type 1 writes the four WEP keys, and types 2 and 3 write the WPA
                // algorithm and key. Any other type writes neither. The WEP parameters above are
                // written for every type.
                switch ( wireless.SecurityType )
                {
                    case 1:
                        for ( var i = 0; i < 4; i++ )
                        {
                            wireless.SecurityWep.SetKeyInfo ( i, Wireless.SecurityWep.Keys[i] );
                        }
                        break;
                    case 2:
                    case 3:
                        wireless.SecurityWpaPsk.EncryptMode = Wireless.SecurityWpa.Algorithm.Value;
                        wireless.SecurityWpaPsk.KeyInfo = Wireless.SecurityWpa.Key;
                        break;
                    default:
                        break;
                }

                // Storing the local back into WifiPara[0] keeps the edits, whichever way the
                // element type copies.
                configurationInfo.MobileViewConfig.NetworkWifiClientCfg.WifiPara[0] = wireless;
            }
            if ( configurationInfo.MobileViewConfig.NetworkWifiApConfig.Size > 0 )
            {
                var ap = configurationInfo.MobileViewConfig.NetworkWifiApConfig;

                ap.EnableWifiAp = Convert.ToInt32 ( WifiAP.EnableWifiAp );
                ap.NetworkMode = Convert.ToByte ( WifiAP.APNetworkMode );
                ap.SSID = WifiAP.APNetworkSsid;
                ap.WirelessChannel = Convert.ToByte ( WifiAP.APWirelessChannel );
                ap.ChanBandwidth = Convert.ToByte ( WifiAP.APChannelWidth );
                ap.Security = Convert.ToInt32 ( WifiAP.APSecurityMode );

                // The access point uses the same choice: WEP keys for security 1, WPA for 2 or 3.
                // Unlike the client, the WEP authentication, key length, key type and index of the
                // access point are not written back.
                switch ( ap.Security )
                {
                    case 1:
                        for ( var i = 0; i < 4; i++ )
                        {
                            ap.SecurityWep.SetKeyInfo ( i, WifiAP.SecurityWep.Keys[i] );
                        }
                        break;
                    case 2:
                    case 3:
                        ap.SecurityWpa.Encrypt = WifiAP.SecurityWpa.Algorithm.Value;
                        ap.SecurityWpa.KeyInfo = WifiAP.SecurityWpa.Key;
                        break;
                    default:
                        break;
                }

                ap.WifiAp_NetParam.IpAddr.IpAddress = WifiAP.WirelessIpAddress;
                ap.WifiAp_NetParam.IpMask.IpAddress = WifiAP.WirelessSubnetmask;
                ap.WifiAp_NetParam.GatewayIpAddr.IpAddress = WifiAP.WirelessGateway;
                ap.WifiAp_NetParam.EnableDhcp = Convert.ToInt32 ( WifiAP.DhcpEnable );
                ap.WifiAp_NetParam.StartIpAddress.IpAddress = WifiAP.RangeIpStart;
                ap.WifiAp_NetParam.EndIpAddress.IpAddress = WifiAP.RangeIpEnd;
                ap.WifiAp_NetParam.FirstDns.IpAddress = WifiAP.PreferDns;
                ap.WifiAp_NetParam.SecondDns.IpAddress = WifiAP.AlternateDns;
                // The access point block and the server block are each edited as locals and stored
                // back. Each store is needed for the configuration to see the edits.
                configurationInfo.MobileViewConfig.NetworkWifiApConfig = ap;

                var aps = configurationInfo.MobileViewConfig.NetworkWifiApServerCfg;
                aps.MaxClients = WifiAP.MaxClient.Value;
                aps.EnableFilter = Convert.ToByte ( WifiAP.MacFilterEnable );
                // Multiplies the state value by 60, undoing the division made on load: 60 becomes
                // 3600.
                aps.IPLeaseTime = WifiAP.ApLeaseTime.Value * 60;
                configurationInfo.MobileViewConfig.NetworkWifiApServerCfg = aps;
            }
        }

        /// <summary>
        /// Writes alarm names and sensor types back. Digital and output entries are matched by
        /// index, and null placeholders on either side are skipped. Analog entries are written for
        /// every port the device configuration reports.
        /// </summary>
        void SaveStateAlarms ( ConfigurationDeviceInterop configurationInfo )
        {
            #region DIGITAL INPUTS

            // A null InputAlarms skips the digital section. The loop also ends where InputsDigital
            // runs out.
            for ( var i = 0; configurationInfo.InputAlarms != null && i < configurationInfo.InputAlarms.Count; i++ )
            {
                if ( AlarmsMv.InputsDigital.Count <= i )
                    break;

                var inputAlarm = configurationInfo.InputAlarms[i];
                // A placeholder on either side means there is nothing to pair, so that index is
                // left unchanged.
                if ( inputAlarm == null || AlarmsMv.InputsDigital[i] == null )
                    continue;

                if ( AlarmsMv.InputsDigital[i].AlarmTitle != null )
                    inputAlarm.AlarmInName = AlarmsMv.InputsDigital[i].AlarmTitle;
                if ( AlarmsMv.InputsDigital[i].SensorType.HasValue )
                    inputAlarm.AlarmType = Convert.ToByte ( AlarmsMv.InputsDigital[i].SensorType );
            }
            #endregion

            #region ANALOG INPUTS
            // The analog section needs a V40 device configuration and one InputsAnalog entry per
            // reported port. TriggerLevel and TriggerType must have values, and are cast unchecked
            // to short and byte.
            var devconfig = ( NET_DVR_DEVICECFG_V40 ) ( object ) configurationInfo.DeviceConfig;
            for ( var i = 0; i < devconfig.AnalogAlarmInPortNum; i++ )
            {
                if ( AlarmsMv.InputsAnalog[i].AlarmTitle != null )
                    configurationInfo.MobileViewConfig.AlarmAnalogInputConfig.AnalogInputList[i].Name = AlarmsMv.InputsAnalog[i].AlarmTitle;

                configurationInfo.MobileViewConfig.AlarmAnalogInputConfig.AnalogInputList[i].LevelLimit =
                    ( short ) AlarmsMv.InputsAnalog[i].TriggerLevel.Value;
                configurationInfo.MobileViewConfig.AlarmAnalogInputConfig.AnalogInputList[i].LevelType =
                    ( byte ) AlarmsMv.InputsAnalog[i].TriggerType.Value;
            }
            #endregion

            #region OUTPUT ALARMS
            // OutputAlarms is used without a null check here, so it must be non-null when saving.
            for ( var i = 0; i < configurationInfo.OutputAlarms.Count; i++ )
            {
                if ( AlarmsMv.Outputs.Count <= i )
                    break;

                var outputAlarm = configurationInfo.OutputAlarms[i];
                if ( outputAlarm == null || AlarmsMv.Outputs[i] == null )
                    continue;

                if ( AlarmsMv.Outputs[i].AlarmTitle != null )
                    outputAlarm.Name = AlarmsMv.Outputs[i].AlarmTitle;
            }
            #endregion
        }

        void SaveMvEventState ( ConfigurationDeviceInterop configurationInfo )
        {
            // Writes Events in order into the used slots of EventHandleConfigs, skipping unused
            // slots as load does. The config is edited on a copy and
            // stored back at the end of the loop, so the entries are value types and skipping that
            // store would lose the changes.
            var eventIndex = 0;
            // The loop also stops when Events is used up, so used slots beyond the event count are
            // left unchanged.
            for ( var i = 0; i < configurationInfo.MobileViewConfig.EventHandleConfigs.Count && eventIndex < Events.Count; i++ )
            {
                var currentMvEvent = configurationInfo.MobileViewConfig.EventHandleConfigs[i];
                if ( currentMvEvent.Size == 0 )
                    continue;
                var eventState = Events[eventIndex++];
                currentMvEvent.EventName = eventState.EventName;
                // An inactive event is stored with ID 0. This matches LoadMvEventState, which
                // treats an ID of 0 as not activated.
                if ( eventState.EventActivated.Value )
                    currentMvEvent.EventID = Convert.ToByte ( eventState.EventId );
                else
                    currentMvEvent.EventID = 0;
                currentMvEvent.Enable = Convert.ToByte ( eventState.EventEnabled );
                currentMvEvent.DisableStartup = Convert.ToByte ( eventState.EventDisableOnStart );
                // Priority is cast unchecked, so a value of 256 would be stored as 0.
                currentMvEvent.Priority = ( byte ) eventState.EventPriority.Value;
                currentMvEvent.MaskDurationSec = Convert.ToInt32 ( eventState.EventTriggerMaskDuration );
                currentMvEvent.DelayDurationSec = Convert.ToInt16 ( eventState.EventTriggerDelayDuration );
                currentMvEvent.HoldDurationSec = Convert.ToInt16 ( eventState.EventTriggerHoldDuration );
                currentMvEvent.AlarmID = Convert.ToInt32 ( eventState.EventTriggerType );

                //Specific alarm tiggers
                switch ( currentMvEvent.AlarmID )
                {
                    case 0:
                        currentMvEvent.UnionCondition.AlarmInputChannel = Convert.ToInt32 ( eventState.AlarmInputChannel );
                        break;
                    case 1:
                        currentMvEvent.UnionCondition.EventMaxSpeed = Convert.ToInt32 ( eventState.TriggerSpeedValue );
                        break;
                    case 4:
                        currentMvEvent.UnionCondition.J1939InputType = Convert.ToInt32 ( eventState.J1939InputType );
                        break;
                    case 5:
                        // A new geo-parameter value is built from the state, replacing the
                        // previous one. Types 2 and 3 have no union parameters and leave
                        // UnionCondition as it was.
                        var geoParameters = new NET_MV_EventGeoParameters ( );
                        geoParameters.RadiusOpt = Convert.ToByte ( eventState.GRadiusOption );
                        geoParameters.Latitude = eventState.GLocationLatitude;
                        geoParameters.Longitude = eventState.GLocationLongtitude;
                        geoParameters.Radius = eventState.GRadiusValue.Value;
                        currentMvEvent.UnionCondition.EventGeoParam = geoParameters;
                        break;
                    default:
                        break;
                }

                currentMvEvent.PrecedeAlarmDuration = Convert.ToInt32 ( eventState.PreAlarmDuration );
                currentMvEvent.PostAlarmDuration = Convert.ToInt32 ( eventState.PostAlarmDuration );
                currentMvEvent.RecordHandle = eventState.ProtectVideoEnabled.Value;
                // A new 64-byte array means channels beyond the list's length are written as 0
                // rather than keeping their old values.
                currentMvEvent.ProtectVideoChans = new byte[64];
                for ( var j = 0; j < eventState.ActivatedEventRecordingCameras.Count; j++ )
                {
                    currentMvEvent.ProtectVideoChans[j] = Convert.ToByte ( eventState.ActivatedEventRecordingCameras[j] );
                }
                currentMvEvent.CallUpImageHandle = eventState.CameraCallupEnabled.Value;
                currentMvEvent.CallUpImagMode.ReactionType = Convert.ToByte ( eventState.CameraCallupMode );
                currentMvEvent.CallUpImagMode.DurationSec = eventState.CameraCallupTimeout.Value;
                currentMvEvent.ImageCycle = Convert.ToByte ( eventState.CycleDisplayEnabled );
                currentMvEvent.MultiplexDisplay = eventState.MultiplexDisplay.Value;
                currentMvEvent.CallUpImageChans = new byte[64];
                for ( var j = 0; j < eventState.CycleDisplayCameras.Count; j++ )
                {
                    currentMvEvent.CallUpImageChans[j] = Convert.ToByte ( eventState.CycleDisplayCameras[j] );
                }
                currentMvEvent.AlarmOutHandle = eventState.ActivateOutputEnabled.Value;
                currentMvEvent.AlarmOutMode.ReactionType = Convert.ToByte ( eventState.ActivateOutputMode );
                currentMvEvent.AlarmOutMode.DurationSec = eventState.ActivateOutputTimeout.Value;
                // Rebuilds the output mask from the two flags: output 1 adds 1 and output 2 adds
                // 2. With both set the mask is 3, and with neither it is 0.
                currentMvEvent.AlarmOutChans = 0;
                if ( eventState.ActivateAlarmOut1.HasValue && eventState.ActivateAlarmOut1.Value )
                    currentMvEvent.AlarmOutChans += 1;
                if ( eventState.ActivateAlarmOut2.HasValue && eventState.ActivateAlarmOut2.Value )
                    currentMvEvent.AlarmOutChans += 1 << 1;
                currentMvEvent.BuzzerHandle = eventState.ActivateBuzzerEnabled.Value;
                currentMvEvent.BuzzerMode.ReactionType = Convert.ToByte ( eventState.ActivateBuzzerMode );
                currentMvEvent.BuzzerMode.DurationSec = eventState.ActivateBuzzerTimeout.Value;
                currentMvEvent.ShutdownDeviceHandle = eventState.ShutdownDvrEnabled.Value;
                currentMvEvent.ActiveAlarmFrameHandle = eventState.ActivateAlarmFramerate.Value;
                currentMvEvent.ActiveAlarmAudioHandle = eventState.AlarmAudioEnabled.Value;
                currentMvEvent.ShutDownHddHandle = eventState.ShutDownHddEnabled.Value;
                currentMvEvent.FaultLedHandle = eventState.FaultLedEnabled.Value;
                currentMvEvent.SendMessageHandle = eventState.SendMsgEnabled.Value;
                currentMvEvent.MessgeIdx = Convert.ToInt32 ( eventState.MessageIndex );
                currentMvEvent.ChangeWifiModeHandle = eventState.WifiModeChanged.Value;
                currentMvEvent.WifiMode = Convert.ToByte ( eventState.WifiMode );
                currentMvEvent.PlayAudioHandle = eventState.ActivatePlayAudio.Value;
                currentMvEvent.AudioFileIdx = Convert.ToInt32 ( eventState.AudioFileIdx );
                currentMvEvent.PlayVideoHandle = eventState.ActivatePlayVideo.Value;
                currentMvEvent.VideoFileIdx = Convert.ToInt32 ( eventState.VideoFileIdx );

                configurationInfo.MobileViewConfig.EventHandleConfigs[i] = currentMvEvent;
            }
        }

        /// <summary>
        /// Writes back only the four type names and each assignment's TypeId. TypeAssignments needs
        /// one entry per TypeAssignList entry, each with a TypeId value, cast unchecked to byte.
        /// </summary>
        void SaveMvAlarmJ1939 ( ConfigurationDeviceInterop configurationInfo )
        {
            configurationInfo.MobileViewConfig.J1939Config.TypeName1 = AlarmsMv.J1939.TypeName1;
            configurationInfo.MobileViewConfig.J1939Config.TypeName2 = AlarmsMv.J1939.TypeName2;
            configurationInfo.MobileViewConfig.J1939Config.TypeName3 = AlarmsMv.J1939.TypeName3;
            configurationInfo.MobileViewConfig.J1939Config.TypeName4 = AlarmsMv.J1939.TypeName4;

            for ( var i = 0; i < configurationInfo.MobileViewConfig.J1939Config.TypeAssignList.Length; i++ )
            {
                configurationInfo.MobileViewConfig.J1939Config.TypeAssignList[i].TypeId = ( byte ) AlarmsMv.J1939.TypeAssignments[i].TypeId.Value;
            }
        }

        /// <summary>
        /// Writes the stream switches, maximum bitrate, connection count and channel selection.
        /// RecommendedBitrate, which is loaded, is not written back.
        /// </summary>
        void SaveNetworkTransmissionLimits ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.NetworkCellularStreaming.Size == 0 )
                return;

            configurationInfo.MobileViewConfig.NetworkCellularStreaming.AlarmStreamEnabled = NetworkTransLimits.AlarmStream;
            configurationInfo.MobileViewConfig.NetworkCellularStreaming.AlternateStreamEnabled = NetworkTransLimits.AlternateStream;
            configurationInfo.MobileViewConfig.NetworkCellularStreaming.PrimaryStreamEnabled = NetworkTransLimits.PrimaryStream;
            configurationInfo.MobileViewConfig.NetworkCellularStreaming.MaxBitrate = NetworkTransLimits.MaxBitrate.Value;
            configurationInfo.MobileViewConfig.NetworkCellularStreaming.MaxConnections = NetworkTransLimits.ConcurrentStreams.Value;
            configurationInfo.MobileViewConfig.NetworkCellularStreaming.SelectedChannels = NetworkTransLimits.SelectedChannels;
        }

        /// <summary>
        /// Writes the OSD, power, data management, audio, LCD, video mode, overlay and live view
        /// settings. GPS, media and disk information are load-only and are not written.
        /// </summary>
        void SaveMvSystemControls ( ConfigurationDeviceInterop configurationInfo )
        {
            #region SYSTEM TIME
            if ( configurationInfo.MobileViewConfig.SysOsdConfig.dwSize > 0 )
            {
                configurationInfo.MobileViewConfig.SysOsdConfig.OsdDateType = Convert.ToByte ( SystemMv.OsdDateFormat );
                configurationInfo.MobileViewConfig.SysOsdConfig.TimeFomat = Convert.ToByte ( SystemMv.OsdTimeFormat );
            }
            #endregion

            #region POWER CONTROL
            if ( configurationInfo.MobileViewConfig.SystemPowerControl.dwSize > 0 )
            {
                configurationInfo.MobileViewConfig.SystemPowerControl.PowerOnDelay = Convert.ToInt32 ( SystemMv.PowerOnDelay );
                // NewHaltDelay is always updated from ShutdownDelay. The legacy ShutdownDelay
                // field is updated too only when UseNewHaltDelayTime is 0, matching which field
                // the load side reads.
                configurationInfo.MobileViewConfig.SystemPowerControl.NewHaltDelay = Convert.ToInt32 ( SystemMv.ShutdownDelay );
                if ( configurationInfo.MobileViewConfig.SystemPowerControl.UseNewHaltDelayTime == 0 )
                {
                    configurationInfo.MobileViewConfig.SystemPowerControl.ShutdownDelay = Convert.ToInt32 ( SystemMv.ShutdownDelay );
                }
                else
                {
                    configurationInfo.MobileViewConfig.SystemPowerControl.NewHaltDelay = Convert.ToInt32 ( SystemMv.ShutdownDelay );
                }
                configurationInfo.MobileViewConfig.SystemPowerControl.GlobalEnableBuzzer = Convert.ToByte ( SystemMv.BuzzerSettingEnable );
            }
            #endregion

            // The data management block is edited as a local copy and stored back. The retention
            // day counts are cast unchecked to byte, so 300 would be stored as 44.
            if ( configurationInfo.MobileViewConfig.SystemDataManagementCfg.Size > 0 )
            {
                var dataMnt = configurationInfo.MobileViewConfig.SystemDataManagementCfg;
                dataMnt.SurveillanceDuration = ( byte ) SystemMv.SurveillanceRetentionDays.Value;
                dataMnt.ProtectDuration = ( byte ) SystemMv.ProtectedRetentionDays.Value;
                dataMnt.EnableOverwriteFault = Convert.ToByte ( SystemMv.OverwriteBeforeExpiration );
                dataMnt.RecorderDuration = ( byte ) SystemMv.ExpiredDays.Value;
                dataMnt.BandWidth = SystemMv.BandwidthLimit.Value;
                configurationInfo.MobileViewConfig.SystemDataManagementCfg = dataMnt;
            }

            #region CONFIGURABLE_AUDIO
            if ( configurationInfo.MobileViewConfig.SysAudioConfig.dwSize > 0 )
            {
                configurationInfo.MobileViewConfig.SysAudioConfig.EnableAudioInput = Convert.ToByte ( SystemMv.EnableAudioInput );
                configurationInfo.MobileViewConfig.SysAudioConfig.EnableAudioOutput = Convert.ToByte ( SystemMv.EnableAudioOutput );
                configurationInfo.MobileViewConfig.SysAudioConfig.AudioOutputChan = SystemMv.AudioOutputChannel.Value;
                for ( var i = 0; i < configurationInfo.MobileViewConfig.SysAudioConfig.AudioInputCfg.Length; i++ )
                {
                    // Only inputs whose Valid flag is 1 are written. SystemMv.AudioInput[i] must
                    // exist for each valid index, and load adds one per slot, so the indices line
                    // up.
                    if ( configurationInfo.MobileViewConfig.SysAudioConfig.AudioInputCfg[i].Valid == 1 )
                    {
                        configurationInfo.MobileViewConfig.SysAudioConfig.AudioInputCfg[i].AudioName = SystemMv.AudioInput[i].AudioInputName;
                        configurationInfo.MobileViewConfig.SysAudioConfig.AudioInputCfg[i].AudioLevel = ( short ) SystemMv.AudioInput[i].AudioLevel.Value;
                        configurationInfo.MobileViewConfig.SysAudioConfig.AudioInputCfg[i].AudioRecord = Convert.ToByte ( SystemMv.AudioInput[i].EnableAudioRecord );
                    }
                }
            }
            #endregion

            #region SCREEN_MODE
            if ( configurationInfo.MobileViewConfig.SystemLcdConfig.Size > 0 )
            {
                configurationInfo.MobileViewConfig.SystemLcdConfig.LcdWorkState = ( byte ) SystemMv.LcdScreenMode.Value;
                configurationInfo.MobileViewConfig.SystemLcdConfig.LcdBlackOutTime = ( byte ) SystemMv.LcdScreenModeDelay.Value;
                configurationInfo.MobileViewConfig.SystemLcdConfig.MaintainMenuEnable = SystemMv.LcdMaintainMenuEnable.Value;
            }
            #endregion

            #region AUX OUTPUT 
            if ( configurationInfo.MobileViewConfig.SystemVideoModeConfig.Size > 0 )
            {
                configurationInfo.MobileViewConfig.SystemVideoModeConfig.VideoMode = ( byte ) SystemMv.VideoMode.Value;
            }
            #endregion

            #region GPS
            if ( configurationInfo.MobileViewConfig.SystemOverlayConfig.Size > 0 )
            {
                configurationInfo.MobileViewConfig.SystemOverlayConfig.CameraName = Convert.ToByte ( SystemMv.DisplayCameraNameOverlay );
                configurationInfo.MobileViewConfig.SystemOverlayConfig.VideoStatus = Convert.ToByte ( SystemMv.DisplayVideoStatusOverlay );
                configurationInfo.MobileViewConfig.SystemOverlayConfig.Geolocation = Convert.ToByte ( SystemMv.DisplayGeolocationOverlay );
                //Only OSD overlay parameters present. GPS parameters from OSD are read-only
                //GPS parameters set is done via Mobile View GPS Parameters setting
            }
            #endregion

            #region LIVE VIEW CONFIGURATION
            // The live view settings are written without a size guard. DwellTime must have a
            // value, and the seven mode arrays must fit their tile arrays.
            configurationInfo.MobileViewConfig.SystemMuxCfg.DisplayMode = Convert.ToByte ( SystemMv.DisplayMode );
            configurationInfo.MobileViewConfig.SystemMuxCfg.RestingChannel = Convert.ToByte ( SystemMv.RestingCamera );
            configurationInfo.MobileViewConfig.SystemMuxCfg.EnableCycle = Convert.ToByte ( SystemMv.CycleMode );
            configurationInfo.MobileViewConfig.SystemMuxCfg.SwitchTime = ( ushort ) SystemMv.DwellTime.Value;

            // The copy length comes from the SystemMv array, so each device tile array must be at
            // least that long. The slot-to-mode mapping matches the load side.
            Array.Copy ( SystemMv.MuxDisplayMode1Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[0].TileAssignment, 0, SystemMv.MuxDisplayMode1Up.Length );
            Array.Copy ( SystemMv.MuxDisplayMode4Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[1].TileAssignment, 0, SystemMv.MuxDisplayMode4Up.Length );
            Array.Copy ( SystemMv.MuxDisplayMode9Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[2].TileAssignment, 0, SystemMv.MuxDisplayMode9Up.Length );
            Array.Copy ( SystemMv.MuxDisplayMode16Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[3].TileAssignment, 0, SystemMv.MuxDisplayMode16Up.Length );
            Array.Copy ( SystemMv.MuxDisplayMode6Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[4].TileAssignment, 0, SystemMv.MuxDisplayMode6Up.Length );
            Array.Copy ( SystemMv.MuxDisplayMode8Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[5].TileAssignment, 0, SystemMv.MuxDisplayMode8Up.Length );
            Array.Copy ( SystemMv.MuxDisplayMode12Up, 0,
                         configurationInfo.MobileViewConfig.SystemMuxCfg.MuxDisplayModes[6].TileAssignment, 0, SystemMv.MuxDisplayMode12Up.Length );
            #endregion
        }

        /// <summary>
        /// The vehicle ID is not overwritten during a bulk push; the depot assignment is always
        /// written.
        /// </summary>
        void SaveMvStateVehicleInfo ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( !_bulkPushCfg )
                configurationInfo.SystemVehicleConfig.VehicleId = SystemMv.DeviceId;

            configurationInfo.SystemVehicleConfig.DepotAssignment = SystemMv.DepotAssigned;
        }

        /// <summary>
        /// Refreshes only the device date and time from a bulk read.
        /// </summary>
        public void LoadStateMvSystemBulk ( ConfigurationDeviceInterop configurationInfo )
        {
            SystemState.DeviceDateTime = configurationInfo.DeviceDateTime;
        }

        /// <summary>
        /// Refreshes a subset of the wired network settings and the date and time after a bulk
        /// read. ControlPort comes from Ethernet1.Port here, while LoadMvNetworkState reads
        /// NetworkSettings.Port.
        /// </summary>
        public void LoadStateMvNetworkBulk ( ConfigurationDeviceInterop configurationInfo )
        {
            NetworkState.IpAddress = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddress;
            NetworkState.SubnetMask = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.IpAddressMask;
            NetworkState.Gateway = configurationInfo.NetworkConfig.NetworkSettings.GatewayIp;
            NetworkState.ControlPort = configurationInfo.NetworkConfig.NetworkSettings.Ethernet1.Port;
            NetworkState.HttpPort = configurationInfo.NetworkConfig.NetworkSettings.HttpPort;

            SystemState.DeviceDateTime = configurationInfo.DeviceDateTime;

            var netconfigComplex = ( NET_DVR_NETCFG_COMPLEX ) ( object ) configurationInfo.NetworkConfig.NetworkSettings;
            // The existing NICCardState entries are updated in place. NICCardState must already
            // hold NetworkCardNum entries from an earlier LoadMvNetworkState.
            if ( netconfigComplex.NicCards.Size > 0 )
            {
                for ( var i = 0; i < netconfigComplex.NicCards.NetworkCardNum; i++ )
                {
                    var cfg = netconfigComplex.NicCards.NICCardCfg[i];
                    NetworkState.NICCardState[i].NicInterface = cfg.NetInterface;
                    NetworkState.NICCardState[i].IpAddress = cfg.IpAddress;
                    NetworkState.NICCardState[i].SubnetMask = cfg.IpAddressMask;
                    NetworkState.NICCardState[i].Gateway = cfg.GatewayIpAddr.IpAddress;
                    NetworkState.NICCardState[i].EnableDHCP = cfg.EnableDHCP;
                }
            }
        }

        /// <summary>
        /// Reloads the Wi-Fi client settings and the survey list without the client IP fields and
        /// without the access point. Keys and the survey list are appended, so this run adds to
        /// what an earlier load left.
        /// </summary>
        public void LoadStateMvNetworkWirelessBulk ( ConfigurationDeviceInterop configurationInfo )
        {
            if ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.dwSize > 0 )
            {
                Wireless.AllowHiddenSsid = Convert.ToBoolean ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.AllowHiddenSSID );

                var wireless = configurationInfo.MobileViewConfig.NetworkWifiClientCfg.WifiPara[0];
                Wireless.EnableWifi = Convert.ToBoolean ( configurationInfo.MobileViewConfig.NetworkWifiClientCfg.EnableWifi );
                Wireless.BasicNetworkMode = wireless.WifiMode;
                Wireless.BasicNetworkName = wireless.SSID;
                Wireless.SecurityMode = wireless.SecurityType;

                Wireless.SecurityWep.Authentication = wireless.SecurityWep.Authentication;
                Wireless.SecurityWep.KeyLength = wireless.SecurityWep.KeyLength;
                Wireless.SecurityWep.KeyType = wireless.SecurityWep.KeyType;
                Wireless.SecurityWep.KeyIndex = wireless.SecurityWep.KeyIndex;
                for ( var i = 0; i < 4; i++ )
                {
                    var keyInfo = wireless.SecurityWep.GetKeyInfo ( i );
                    Wireless.SecurityWep.Keys.Add ( keyInfo );
                }

                Wireless.SecurityWpa.Algorithm = wireless.SecurityWpaPsk.EncryptMode;
                Wireless.SecurityWpa.Key = wireless.SecurityWpaPsk.KeyInfo;

                if ( configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.dwSize > 0 )
                {
                    for ( var i = 0; i < configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList.Length; i++ )
                    {
                        if ( !string.IsNullOrEmpty ( configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].SSIDName ) )
                        {
                            var wifiSurvey = new HikvisionStateWifiSurvey ( );
                            wifiSurvey.Link = false;
                            wifiSurvey.SSid = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].SSIDName;
                            wifiSurvey.Mode = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Mode;
                            wifiSurvey.Security = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Security;
                            wifiSurvey.Channel = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Channel;
                            wifiSurvey.Frequency = 2;
                            wifiSurvey.Signal = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].SignalStrength;
                            wifiSurvey.Speed = configurationInfo.MobileViewConfig.NetworkWifiApList.ApInfo.ApInfoList[i].Speed;
                            if ( configurationInfo.MobileViewConfig.NetworkWifiApList.WifiCfg.WifiCfgEx.SSID == wifiSurvey.SSid )
                                wifiSurvey.Link = true;

                            Wireless.WirelessSurveyList.Add ( wifiSurvey );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves state as SaveStateMv does, with two differences. Disabled cameras get only their
        /// visibility, and enabled cameras use the bulk camera writer. The `_bulkPushCfg` flag is
        /// set for the duration.
        /// </summary>
        public void SaveStateMvBulk ( ConfigurationDeviceInterop configurationInfo )
        {
            // While this flag is true, SaveStateNetwork returns early and SaveMvStateVehicleInfo
            // keeps the existing vehicle ID.
            _bulkPushCfg = true;

            for ( var i = 0; i < configurationInfo.CameraConfiguration.Count; i++ )
            {
                if ( _cameras.Count <= i )
                    break;

                var cameraState = _cameras[i];
                var cameraInfo = configurationInfo.CameraConfiguration[i];
                Camera camera = null;
                if ( DeviceDriver != null )
                    camera = DeviceDriver.Cameras[i];

                // Only enabled cameras have their settings and recording written. A disabled IP
                // camera with a known visibility gets only that visibility on its driver camera.
                if ( cameraInfo.Enabled )
                {
                    SaveStateMvCameraBulk ( cameraState, cameraInfo, camera );
                    SaveStateRecording ( cameraState, cameraInfo );
                }
                else if ( cameraInfo.IsIPCamera && camera != null && cameraState.IsVisible.HasValue )
                {
                    camera.IsVisible = cameraState.IsVisible.Value;
                }
            }

            SaveMvEventState ( configurationInfo );

            SaveStateAlarms ( configurationInfo );

            SaveStateAccelerationEvents ( configurationInfo );

            SaveMvAlarmJ1939 ( configurationInfo );

            SaveStateNetwork ( configurationInfo );

            SaveStateAutoDiscovery ( configurationInfo );

            SaveStateWirelessSettings ( configurationInfo );

            SaveNetworkTransmissionLimits ( configurationInfo );

            SaveMvStateNotifications ( configurationInfo );

            SaveGSensorNotifications ( configurationInfo );

            SaveGSensorParamState ( configurationInfo );

            SaveMvSystemControls ( configurationInfo );
            SaveStateSystem ( configurationInfo );
            SaveMvStateVehicleInfo ( configurationInfo );
            // Cleared at the end, so later calls to SaveStateMv write network settings and the
            // vehicle ID again.
            _bulkPushCfg = false;
        }

        /// <summary>
        /// Writes one camera's state into its driver camera and its channel configuration. Each
        /// value is written only when the state holds one, so unset fields keep their device
        /// values.
        /// </summary>
        public void SaveStateMvCameraBulk ( HikvisionStateCamera cameraState, ConfigurationCameraInterop cameraConfiguration, Camera camera )
        {
            if ( camera != null )
            {
                if ( cameraState.IsVisible.HasValue )
                    camera.IsVisible = cameraState.IsVisible.Value;
                if ( cameraState.IsPtzEnabled.HasValue )
                    camera.PtzEnabled = cameraState.IsPtzEnabled.Value;
                // Builds a two-bit mask: output 1 adds 1 and output 2 adds 2. Both set gives 3,
                // and none or unset gives 0. The mask is always written when a driver camera is
                // given.
                var isAnyAUdioOututEnabled = 0;
                if ( cameraState.IsAudioOuputEnabled1.HasValue && cameraState.IsAudioOuputEnabled1.Value )
                    isAnyAUdioOututEnabled += 1;
                if ( cameraState.IsAudioOuputEnabled2.HasValue && cameraState.IsAudioOuputEnabled2.Value )
                    isAnyAUdioOututEnabled += 1 << 1;
                camera.AudioOutputs = isAnyAUdioOututEnabled;
                if ( cameraState.Title != null )
                    camera.Title = cameraState.Title;
            }

            // The title goes to the channel name even without a driver camera.
            if ( cameraState.Title != null )
                cameraConfiguration.SetChannelName ( cameraState.Title );

            // OSD fields are written only when isOSDSetting is true. isUsedPicCFG31 picks which
            // picture structure PictureConfig is cast to.
            if ( cameraState.isOSDSetting )
            {
                // Version 31 writes OSDTimeFormat and the name position. Version 30 has no
                // position fields here and writes the time format to HourOSDType.
                if ( cameraState.isUsedPicCFG31 )
                {
                    var configuration = ( NET_DVR_PICCFG_V31 ) cameraConfiguration.PictureConfig;
                    if ( cameraState.IsDisplayWeek.HasValue )
                        configuration.OsdShowWeek = Convert.ToByte ( cameraState.IsDisplayWeek.Value );
                    if ( cameraState.TimeFormat.HasValue )
                        configuration.OSDTimeFormat = Convert.ToByte ( cameraState.TimeFormat.Value );
                    if ( cameraState.NamePositionX.HasValue )
                        configuration.NamePosX = cameraState.NamePositionX.Value;
                    if ( cameraState.NamePositionY.HasValue )
                        configuration.NamePosY = cameraState.NamePositionY.Value;
                    if ( cameraState.IsCovert.HasValue )
                        configuration.CovertCamera = Convert.ToByte ( cameraState.IsCovert );
                }
                else
                {
                    var configuration = ( NET_DVR_PICCFG_V30 ) cameraConfiguration.PictureConfig;
                    if ( cameraState.IsDisplayWeek.HasValue )
                        configuration.OsdShowWeek = Convert.ToByte ( cameraState.IsDisplayWeek.Value );
                    if ( cameraState.TimeFormat.HasValue )
                        configuration.HourOSDType = Convert.ToByte ( cameraState.TimeFormat.Value );
                    if ( cameraState.IsCovert.HasValue )
                        configuration.CovertCamera = Convert.ToByte ( cameraState.IsCovert );
                }
            }

            // The video adjustments are converted with Convert.ToByte, so true becomes 1 and a
            // numeric mode above 255 throws OverflowException.
            if ( cameraState.VideoIrModeEnabled.HasValue )
                cameraConfiguration.VideoAdjustmentConfig.IrMode = Convert.ToByte ( cameraState.VideoIrModeEnabled.Value );
            if ( cameraState.VideoAutoDefogEnabled.HasValue )
                cameraConfiguration.VideoAdjustmentConfig.AutoDefog = Convert.ToByte ( cameraState.VideoAutoDefogEnabled.Value );
            if ( cameraState.VideoDayNightEnabled.HasValue )
                cameraConfiguration.VideoAdjustmentConfig.AutoDayNight = Convert.ToByte ( cameraState.VideoDayNightEnabled.Value );
            if ( cameraState.VideoMirrorMode.HasValue )
                cameraConfiguration.VideoAdjustmentConfig.MirrorMode = Convert.ToByte ( cameraState.VideoMirrorMode.Value );
            if ( cameraState.VideoRotateImage.HasValue )
                cameraConfiguration.VideoAdjustmentConfig.RotateMode = Convert.ToByte ( cameraState.VideoRotateImage.Value );
            if ( cameraState.IsDisplayTitle.HasValue )
                cameraConfiguration.PictureConfig.ShowCameraTitle = cameraState.IsDisplayTitle.Value;
            if ( cameraState.IsShowDateTime.HasValue )
                cameraConfiguration.PictureConfig.ShowDateTime = cameraState.IsShowDateTime.Value;
            if ( cameraState.DateTimeFormat.HasValue )
                cameraConfiguration.PictureConfig.DateTimeFormat = ( uint ) cameraState.DateTimeFormat.Value;
            if ( cameraState.DateTimeDisplaySetting.HasValue )
                cameraConfiguration.PictureConfig.DateTimeDisplaySetting = cameraState.DateTimeDisplaySetting.Value;
            if ( cameraState.IsMotionDetectionEnabled.HasValue )
                cameraConfiguration.PictureConfig.EnableMotionDetection ( cameraState.IsMotionDetectionEnabled.Value );
            if ( cameraState.MotionDetectionSensitivity.HasValue )
                cameraConfiguration.PictureConfig.MotionSensitivity = cameraState.MotionDetectionSensitivity.Value;
            if ( cameraState.MotionDetectionTargetSize.HasValue )
                cameraConfiguration.PictureConfig.TargetSize = cameraState.MotionDetectionTargetSize.Value;
            if ( cameraState.IsVideoLossEnabled.HasValue )
                cameraConfiguration.PictureConfig.EnableVideoLoss ( cameraState.IsVideoLossEnabled.Value );
            if ( cameraState.CameraTampering.HasValue )
                cameraConfiguration.PictureConfig.SetHideAlarm ( cameraState.CameraTampering.Value );
            if ( cameraState.PrivacyMask.HasValue )
                cameraConfiguration.PictureConfig.SetPrivacyMask ( cameraState.PrivacyMask.Value );

            // In version 31, SetMotionScope is used when the picture config reports
            // IsMotionScopeUsed; otherwise the state's MotionRects are assigned, even if null.
            // Version 30 always uses the scope, and only when one is set.
            if ( cameraState.isUsedPicCFG31 )
            {
                var picConfig = ( NET_DVR_PICCFG_V31 ) cameraConfiguration.PictureConfig;
                if ( picConfig.IsMotionScopeUsed )
                {
                    if ( cameraState.MotionScope != null )
                        cameraConfiguration.PictureConfig.SetMotionScope ( cameraState.MotionScope );
                }
                else
                {
                    picConfig.MotionRects = cameraState.MotionRects;
                }
            }
            else
            {
                if ( cameraState.MotionScope != null )
                    cameraConfiguration.PictureConfig.SetMotionScope ( cameraState.MotionScope );
            }

            // Capture size and quality are written only when the camera reports a capture ability.
            // Convert.ToInt16 throws OverflowException for values outside the short range.
            if ( cameraConfiguration.PicCaptureAbility.Size > 0 )
            {
                if ( cameraState.CaptureSize.HasValue )
                    cameraConfiguration.OSDCaptureConfig.CaptureResolution = Convert.ToInt16 ( cameraState.CaptureSize );
                if ( cameraState.CaptureQuality.HasValue )
                    cameraConfiguration.OSDCaptureConfig.CaptureQuality = Convert.ToInt16 ( cameraState.CaptureQuality );
            }
        }
    }
}
