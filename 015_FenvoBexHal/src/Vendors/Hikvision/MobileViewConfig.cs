/*
 * Serializable container gathering a mobile device's configuration structures in one object. They
 * are grouped by area: alarm and event handling, discovery, G-sensor, cellular streaming, device
 * status, Wi-Fi, and system settings such as preview, power, GPS, on-screen display, audio, data
 * management, front panel, video mode, overlay and storage. The three lists start empty, and the
 * struct fields stay zeroed until filled.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable]
    public class MobileViewConfig
    {
        public NET_MV_ALARM_STATE NotificationAlarmStatusConfig;
        public List<NET_MV_EVENTHANDLE_CFG> EventHandleConfigs = new List<NET_MV_EVENTHANDLE_CFG>();
        public List<NET_MV_ALARMHANDLE_CFG> AlarmNotifications = new List<NET_MV_ALARMHANDLE_CFG>();

        public NET_MV_ANALOG_INPUT_CFG AlarmAnalogInputConfig;
        public NET_MV_ALARM_STATUS_INFO AlarmStatusConfig;
        public NET_MV_J1939_CFG J1939Config;
        public NET_MV_ACCELERATION_CFG AccelerationEvents;


        public NET_MV_DISCOVERY_CFG Discovery;
        public NET_MV_CELLULAR_DISCOVERY_CFG CellularDiscovery;


        public NET_MV_GSENSORALARM_CFG GSensorNotifications;
        public NET_DVR_GSENSORPARA GSensorParam;


        public NET_MV_CELLULAR_STREAM_LIMIT NetworkCellularStreaming;

        public List<NET_DVR_MB_MOBILEDEV_STATUS> MobileDevStatus = new List<NET_DVR_MB_MOBILEDEV_STATUS>();

        /// <summary>
        /// Wi-Fi group: the access point list, client settings, access point parameters and the
        /// access point's server settings.
        /// </summary>
        public WifiConfig NetworkWifiApList;
        public NET_DVR_MOBILE_WIFI_CFG NetworkWifiClientCfg;
        public NET_DVR_WIFI_AP_PARA NetworkWifiApConfig;
        public NET_MV_WIFI_SERVER_EXTRA_CFG NetworkWifiApServerCfg;


        public NET_DVR_PREVIEWCFG_V30 SystemMuxCfg;
        public NET_DVR_MB_POWERCTRLPARA SystemPowerControl;
        public NET_DVR_MB_GPSPARA SystemGpsConfig;
        public NET_MV_GLOBAL_OSDTYPE SysOsdConfig;
        public NET_MV_AUDIO_SETUP_CFG SysAudioConfig;
        public NET_MV_RECDATA_MANAGE_CFG SystemDataManagementCfg;
        public NET_MV_FRONTPANEL_CFG SystemLcdConfig;
        public NET_MV_VIDEOMODE SystemVideoModeConfig;
        public NET_MV_OVERLAY_STATUS SystemOverlayConfig;
        public NET_MV_STORE_MEDIA_CFG SystemMediaConfig;
    }


}
