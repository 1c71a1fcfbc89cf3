/*
 * Maps numeric codes to names for alarm kinds, audio exception kinds, callback command indices,
 * compressed stream data kinds, alarm IDs, capability query commands and compression capability
 * types, and adds a four-radius float struct. Most members carry explicit values, so their
 * numbers, not their declaration order, decide what they mean. The two enums without explicit
 * values on every member count up from zero, so their order matters.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Values 12, 19 and 20 have no member, so casting one of those codes yields an unnamed
    /// AlarmType that prints as its number.
    /// </summary>
    public enum AlarmType
    {
        SwitchAlarm = 0,
        HardDriveFull = 1,
        VideoLoss = 2,
        MotionDetected = 3,
        HardDriveNotFormatted = 4,
        HardDriveError = 5,
        TamperingDetected = 6,
        UnexpectedVideoFormatNtscPal = 7,
        IllegalAccess = 8,
        VideoFailure = 9,
        RecordAbnormal = 10,
        OemEvent = 11,
        RecordResolutionMismatchOSD = 13,
        NetworkException = 14,
        IpConflict = 15,
        IpcIpConflict = 16,
        DisksSpaceLow = 17,
        DisksFull = 18,
        AbnormalShutdown = 21,
        WatchdogReboot = 22,
        ArrayException = 23,
        BeginReboot = 24,
        EndReboot = 25,
    }

    /// <summary>
    /// Numbering starts at 1, so a zero code has no member.
    /// </summary>
    public enum AudioExceptionAlarmType
    {
        AudioInputException = 1,
        AudioInputMutation = 2,
        AudioDecibelDropped = 3,
    }

    /// <summary>
    /// Members are not in numeric order (0x8000 comes after 0x9010); only the explicit values
    /// matter, so reordering lines is harmless here.
    /// </summary>
    public enum CommandType
    {
        // Alarm message command index
        AlarmMessage = 0x1100,
        AlarmRuleMessage = 0x1102,
        AlarmPdcUploaded = 0x1103,
        AlarmVideoPlatform = 0x1104,
        AlarmTrafficAid = 0x1110,
        AlarmTrafficStatics = 0x1111,
        AlarmUploadFaceSnapMessage = 0x1112,  // 人脸抓拍警告
        AlarmSceneChangeDetectionMessage = 0x1130,
        AlarmAudioException = 0x1150,
        AlarmDeFocus = 0x1151,
        AtmTransactionInfoUploaded = 0x1500,

        AlarmMessage_goVision = 0x1650,
        AlarmMessage_V30 = 0x4000,
        IpCameraConfigChanged = 0x4001,
        IpCameraConfigChanged_V31 = 0x4002,
        AlarmMessage_V40 = 0x4007,
        AlarmMotionAreaMessage = 0x4010,
        AlarmMotionAreaMessage_V30 = 0x4011,
        AlarmHotSpareMessage = 0x4012,
        AlarmMessage_V30_goVision = 0x4050,
        AlarmFireDetection = 0x4991,
        AlarmThermometryDetection = 0x5212,
        AlarmFaceDetection = 0x9010,
        AlarmOsborneHoffmanReceiver = 0x8000
    }


    /// <summary>
    /// Starts at 1, so a zero data-type code maps to no member.
    /// </summary>
    public enum CompressedDataType
    {
        NET_DVR_SYSHEAD = 1,
        NET_DVR_STREAMDATA = 2,
        NET_DVR_AUDIOSTREAMDATA = 3,
        NET_DVR_STD_VIDEODATA = 4,
        NET_DVR_STD_AUDIODATA = 5,
    }

    #region "goVision"

    /// <summary>
    /// 报警ID
    /// </summary>
    public enum ALARMID_ENUM
    {
        /// <summary>
        /// Only the first member is numbered and the rest count on from it, so AID_SPEED is 1 and
        /// AID_G_EVENT is 9; inserting or reordering members shifts every later value.
        /// </summary>
        AID_INPUT = 0, /* 输入报警 */
        AID_SPEED,     /* 超速报警 */
        AID_ACCE_EVENT,/* 方向盘异常, 加速度异常报警 */
        AID_IMPACT,    /* 碰撞报警 */
        AID_J1939TYPE, /* J1939访问异常 */
        AID_GEO_LOCATION, /* 围栏报警 */
        AID_TIME,      /* 一段时间无报警 */
        AID_SYS_FAULT, 
        AID_SPECIFIC_FAULT,
        AID_G_EVENT,
    }
    #endregion

    #region "sdk"

    #region capability

    /// <summary>
    /// Values are sparse: after 0x7 the next is 0xe, then 0x100 and up, so codes 0x8 to 0xd have no
    /// member.
    /// </summary>
    public enum CapabilityCommand
    {
        DEVICE_ALL_ABILITY = 0x0,
        DEVICE_SOFTHARDWARE_ABILITY = 0x1,  //设备软硬件能力集
        DEVICE_NETWORK_ABILITY = 0x2,  //设备组网能力集
        DEVICE_ENCODE_ALL_ABILITY = 0x3,  //设备音视频编码能力集
        DEVICE_ENCONE_CURRENT = 0x4,  //设备当前码流能力集
        IPC_FRONT_PARAMETER = 0x5,  //前端参数能力集
        IPC_UPGRADE_DESCRIPTION = 0x6,
        DEVICE_RAID_ABILITY = 0x7,  // Raid能力集
        DEVICE_VIDEOPIC_ABILITY = 0xe,  //设备视频参数能力集
        VCA_DEV_ABILITY = 0x100,  //设备智能分析能力集
        VCA_CHAN_ABILITY = 0x110,  //通道智能分析能力集
        MATRIXDECODER_ABILITY = 0x200,  //电视墙能力集
        COMPRESSIONCFG_ABILITY = 0x400,  //压缩参数能力集
        COMPRESSION_LIMIT = 0x401,  //压缩参数能力级
        PIC_CAPTURE_ABILITY = 0x402,  //抓图参数能力集
        COMPRESSIONCFG_ABILITY_V30 = 0x403,  //压缩参数能力集V30扩展
        ZEROCHAN_COMPRESSION_ABILITY = 0x410 //零通道编码能力集 
    }

    public enum CompressionCfgCapabilityType
    {
        /// <summary>
        /// No values are given, so members run from 0 to 11 in declaration order:
        /// COMPRESSION_STREAM_ABILITY is 0 and SUB_ENCODE_STREAM_TYPE_ABILITY is 11. Reordering
        /// changes every code.
        /// </summary>
        COMPRESSION_STREAM_ABILITY, //Stream type conditions
        MAIN_RESOLUTION_ABILITY, // Resolution
        SUB_RESOLUTION_ABILITY, //Resolution
        EVENT_RESOLUTION_ABILITY, //Resolution
        FRAME_ABILITY, //Frame
        BITRATE_TYPE_ABILITY, // Code rate types
        BITRATE_ABILITY, // Code rate
        MAIN_ENCODE_FORMAT_ABILITY, //Main stream compression format conditions
        SUB_ENCODE_FORMAT_ABILITY, // Sub streams compression format conditions
        ALARM_RESOLUTION_ABILITY,  // Capture Resolution
        MAIN_ENCODE_STREAM_TYPE_ABILITY, //Main stream encoding flow type conditions 
        SUB_ENCODE_STREAM_TYPE_ABILITY, // Sub stream encoding flow type conditions
    }
    #endregion
    #endregion



    #region "PTZ"

    #region "AutoMode"

    /// <summary>
    /// As a struct without a layout attribute its four floats keep sequential order, and the
    /// Serializable attribute lets .NET serializers handle it.
    /// </summary>
    [Serializable()]
    public struct CYCLEPARAM
    {
        public float fRadiusLeft;
        public float fRadiusRight;
        public float fRadiusTop;
        public float fRadiusBottom;
    }
    #endregion

    #endregion
}
