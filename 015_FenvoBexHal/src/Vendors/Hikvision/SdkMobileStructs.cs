using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording description a mobile recorder writes at the head of its hard drive files and
    /// exported clips: the cameras (video map) and audio channels recorded, the time range and
    /// the recorder's id.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct HARD_DRIVE_METADATA_EXTRA
    {
        public uint dwVideoMap;
        public uint dwAudioMap;
        public byte ChannelCount;
        public byte AlternateStream;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res1;
        public NET_DVR_TIME struStartTime;
        public NET_DVR_TIME struEndTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string DeviceId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] Res2;
    }

    /// <summary>
    /// The metadata block of a clip file ("$#VEH-B" ... "$#VEH-E"): its length and version, the
    /// recording description and the index of each camera's stream in the file.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct EXTRA_METADATA_PACKET
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string StartFlagText;
        public uint dwExtraPacketLen;
        public byte byVersion;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        public HARD_DRIVE_METADATA_EXTRA struMetaDataExtra;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public AN_PLAYER_INDEX_INFO[] struPlayerIdxList;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public string EndFlagText;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct VEH_GPS_STATUS
    {
        /// <summary>[0] 1 for west longitude, [1] 1 for south latitude.</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] byDirection;
        public byte bySatelites;
        public byte byRes;
        public uint dwLatitude;
        public uint dwLongitude;
        public uint dwVehicleSpeed;
        public uint dwVehicleDirection;
    }

    /// <summary>
    /// Vehicle metadata carried in a mobile recorder's stream: time and time zone, GPS,
    /// G-sensor, inputs and events, J1939 values, analog inputs.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class VEH_META_INFO_EX
    {
        public NET_DVR_TIME struCurrentTime;
        public sbyte cZoneHour;
        public sbyte cZoneMin;
        public byte bDST;
        public byte byFps;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string szDeviceId;
        public VEH_GPS_STATUS struGpsStatus;
        public VEH_GSENSOR_STATUS struGSensorStatus;
        public VEH_EVENT_STATUS struEventStatus;
        public VEH_J1939_STATUS struJ1939Status;
        public ushort wAnalogInputValue1;
        public ushort wAnalogInputValue2;
    }

    /// <summary>
    /// Identity of a mobile recorder's vehicle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_VEHICLE_CFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string VehicleId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string DepotAssignment;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        private byte[] Res;
    }

    /// <summary>
    /// What triggers an event of a mobile recorder, over 64 shared bytes: an alarm input, a
    /// speed limit, a J1939 input or a geographic area.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_EVENT_CONDITION_UNION
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] Data;

        private int ReadInt() { return Data == null ? 0 : BitConverter.ToInt32(Data, 0); }
        private void WriteInt(int value)
        {
            if (Data == null) Data = new byte[64];
            Array.Copy(BitConverter.GetBytes(value), Data, 4);
        }

        public int AlarmInputChannel { get { return ReadInt(); } set { WriteInt(value); } }
        public int EventMaxSpeed { get { return ReadInt(); } set { WriteInt(value); } }
        public int J1939InputType { get { return ReadInt(); } set { WriteInt(value); } }

        public NET_MV_EventGeoParameters EventGeoParam
        {
            get { return SdkUnion.Read<NET_MV_EventGeoParameters>(Data); }
            set { Data = SdkUnion.Write(value, 64); }
        }
    }

    /// <summary>
    /// One event of a mobile recorder: its trigger, timing, priority and everything it sets off
    /// (alarm out, buzzer, fault LED, camera call-up, recording protection, audio/video, Wi-Fi
    /// mode, shutdown...).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_EVENTHANDLE_CFG
    {
        public uint Size;
        public byte Enable;
        public byte EventID;
        public byte Priority;
        public byte DisableStartup;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string EventName;
        public int AlarmID;
        public NET_MV_EVENT_CONDITION_UNION UnionCondition;
        public short DelayDurationSec;
        public short HoldDurationSec;
        public int MaskDurationSec;
        public int PrecedeAlarmDuration;
        public int PostAlarmDuration;
        [MarshalAs(UnmanagedType.I1)] public bool AlarmOutHandle;
        [MarshalAs(UnmanagedType.I1)] public bool BuzzerHandle;
        [MarshalAs(UnmanagedType.I1)] public bool FaultLedHandle;
        [MarshalAs(UnmanagedType.I1)] public bool CallUpImageHandle;
        [MarshalAs(UnmanagedType.I1)] public bool RecordHandle;
        [MarshalAs(UnmanagedType.I1)] public bool SendMessageHandle;
        [MarshalAs(UnmanagedType.I1)] public bool PlayAudioHandle;
        [MarshalAs(UnmanagedType.I1)] public bool PlayVideoHandle;
        [MarshalAs(UnmanagedType.I1)] public bool ActiveAlarmAudioHandle;
        [MarshalAs(UnmanagedType.I1)] public bool ActiveAlarmFrameHandle;
        [MarshalAs(UnmanagedType.I1)] public bool ChangeWifiModeHandle;
        [MarshalAs(UnmanagedType.I1)] public bool ShutDownHddHandle;
        [MarshalAs(UnmanagedType.I1)] public bool ShutdownDeviceHandle;
        public byte ImageCycle;
        public byte WifiMode;
        private byte Res1;
        public uint AlarmOutChans;
        public NET_MV_REACTION_MODE AlarmOutMode;
        public NET_MV_REACTION_MODE BuzzerMode;
        public NET_MV_REACTION_MODE CallUpImagMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] CallUpImageChans;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] ProtectVideoChans;
        public int MultiplexDisplay;
        public int MessgeIdx;
        public int AudioFileIdx;
        public int VideoFileIdx;
    }

    /// <summary>
    /// What the recorder does on an alarm input: relays, buzzer, fault LED and the relay mode.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ALARMHANDLE_CFG
    {
        public uint Size;
        public byte Enable;
        public byte EnableBuzzer;
        public byte EnableFaultLED;
        private byte Res;
        [MarshalAs(UnmanagedType.I1)] public bool Relay1;
        [MarshalAs(UnmanagedType.I1)] public bool Relay2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res2;
        public NET_MV_REACTION_MODE AlarmOutMode;
    }

    /// <summary>
    /// What the recorder does on a G-sensor alarm, and how the unit is mounted.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_GSENSORALARM_CFG
    {
        public uint dwSize;
        [MarshalAs(UnmanagedType.I1)] public bool Enabled;
        [MarshalAs(UnmanagedType.I1)] public bool BuzzerEnabled;
        [MarshalAs(UnmanagedType.I1)] public bool FaultLedModeEnabled;
        [MarshalAs(UnmanagedType.I1)] public bool DisableHddModeEnabled;
        public NET_MV_REACTION_MODE BuzzerMode;
        public NET_MV_REACTION_MODE FaultLedMode;
        public NET_MV_REACTION_MODE DisableHddMode;
        public byte InstallOrientation;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
    }

    /// <summary>
    /// The discovery (fleet) server the recorder announces itself to.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_MV_DISCOVERY_CFG
    {
        public uint Size;
        public byte ServiceMode;
        public byte NetworkType;
        public ushort DiscoveryPort;
        public ushort PollingTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        public NET_DVR_IPADDR IPAddress;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string HostName;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_CELLULAR_DISCOVERY_CFG
    {
        public uint Size;
        public byte Enabled;
        private byte Res;
        public ushort DiscoveryPort;
        public ushort PollingTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res2;
        public NET_DVR_IPADDR IPAddress;
        public NET_DVR_IPADDR ReturnIpAddress;
    }

    /// <summary>
    /// Limits of streaming over the cellular link: streams allowed, bitrate, connections, and the
    /// channels that may stream. A managed record: the drivers keep it in the configuration and
    /// fill it from the device's own settings.
    /// </summary>
    [Serializable]
    public class NET_MV_CELLULAR_STREAM_LIMIT
    {
        public uint Size;
        public bool PrimaryStreamEnabled;
        public bool AlternateStreamEnabled;
        public bool AlarmStreamEnabled;
        public int MaxBitrate;
        public int? RecommendedBitrate;
        public int MaxConnections;
        public List<bool> SelectedChannels = new List<bool>();
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_WIFI_WPA
    {
        public int Encrypt;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionMvHardDriveInterop.WIFI_WPA_PSK_MAX_KEY_LENGTH + 1)]
        public string KeyInfo;
    }

    /// <summary>
    /// The recorder's own Wi-Fi access point.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_WIFI_AP_PARA
    {
        public uint Size;
        public int EnableWifiAp;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string SSID;
        public byte NetworkMode;
        public byte WirelessChannel;
        public byte ChanBandwidth;
        public int Security;
        public NET_DVR_WIFI_WEP SecurityWep;
        public NET_DVR_WIFI_WPA SecurityWpa;
        public NET_DVR_WIFI_AP_NETPARAM WifiAp_NetParam;
    }

    /// <summary>
    /// The Wi-Fi client settings together with the access points the recorder sees.
    /// </summary>
    [Serializable]
    public struct WifiConfig
    {
        public NET_DVR_WIFI_CFG WifiCfg;
        public NET_DVR_AP_INFO_LIST ApInfo;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_MB_POWERCTRLPARA
    {
        public uint dwSize;
        public int PowerOnDelay;
        public int ShutdownDelay;
        public int UseNewHaltDelayTime;
        public int NewHaltDelay;
        public byte GlobalEnableBuzzer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 31)]
        private byte[] Res;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_MB_MOBILEDEV_STATUS
    {
        public uint dwSize;
        public NET_DVR_MB_GSENSOR_STATUS Mobile_GSensor_Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] Res;
    }

    /// <summary>
    /// G-sensor readings of a mobile recorder, as the device reports them (text values shown as they are).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_MB_GSENSOR_STATUS
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string CurrentAccelerateX;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string CurrentAccelerateY;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string CurrentAccelerateZ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string RefAccelerateX;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string RefAccelerateY;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string RefAccelerateZ;
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MV_ACCELERATION_THRESHOLD
    {
        public int MaxXAcc;
        public int MaxYAcc;
        public int MaxZAcc;
    }

    /// <summary>
    /// G-sensor thresholds and what a G-sensor alarm does (monitor, buzzer, upload, e-mail,
    /// alarm output).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_GSENSORPARA
    {
        public uint dwSize;
        public NET_MV_ACCELERATION_THRESHOLD AccelerationCfg;
        [MarshalAs(UnmanagedType.I1)] public bool IsGSensorDisplayOnMonitor;
        [MarshalAs(UnmanagedType.I1)] public bool IsGSensorSoundAlarm;
        [MarshalAs(UnmanagedType.I1)] public bool IsGSensorUploadToCenter;
        [MarshalAs(UnmanagedType.I1)] public bool IsGSensorEmailJpeg;
        [MarshalAs(UnmanagedType.I1)] public bool IsGSensorTriggerAlmOut;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
    }

    /// <summary>
    /// Progress of a synchronous (multi-camera) download from a mobile recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_SYNCDOWNLOAND_STATUS
    {
        public uint dwSize;
        public byte byPercentCompleted;
        public byte byErrorStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        public uint dwCurFileNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string FilePath;
        public NET_MV_DOWNLOAD_MULTI_OFFSET DownloadOffset;
    }
}
