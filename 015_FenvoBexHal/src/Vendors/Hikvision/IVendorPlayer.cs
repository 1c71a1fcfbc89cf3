using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Play and pause take the implicit values 0 and 1, so adding a member before them shifts both
    /// codes.
    /// </summary>
    public enum PlaybackPauseCommand
    {
        STA_PLAY,

        STA_PAUSE,
    }

    /// <summary>
    /// Each value is the delay in seconds, so a cast to int gives the delay directly, for example
    /// Delay1min is 60.
    /// </summary>
    public enum PowerOnDelayEnum
    {
        Delay0sec = 0,
        Delay5sec = 5,
        Delay10sec = 10,
        Delay15sec = 15,
        Delay20sec = 20,
        Delay25sec = 25,
        Delay30sec = 30,
        Delay35sec = 35,
        Delay40sec = 40,
        Delay45sec = 45,
        Delay50sec = 50,
        Delay55sec = 55,
        Delay1min = 60
    };

    /// <summary>
    /// Values are command codes, not a sequence: PresetSet is 8 and sits below the zoom codes, and
    /// None is -1 so it cannot clash with any code.
    /// </summary>
    public enum PtzCommand
    {
        None = -1,
        ZoomIn = 11,
        // 焦距变大(倍率变大), 镜头拉近
        ZoomOut = 12,
        // 焦距变小(倍率变小), 镜头拉远
        FocusNear = 13,
        // 焦点前移, 用于使镜头聚焦清晰
        FocusFar = 14,
        // 焦点后移, 用于使镜头聚焦清晰
        IrisEnlarge = 15,
        // 光圈扩大, 用于使镜头色泽鲜明
        IrisShrink = 16,
        // 光圈缩小, 用于使镜头色泽鲜明
        TiltUp = 21,
        // 云台上仰
        TiltDown = 22,
        // 云台下俯
        PanLeft = 23,
        // 云台左转
        PanRight = 24,
        // 云台右转
        UpLeft = 25,
        // 云台上仰和左转
        UpRight = 26,
        // 云台上仰和右转
        DownLeft = 27,
        // 云台下俯和左转
        DownRight = 28,
        // 云台下俯和右转
        PresetSet = 8,
        // 设置预置点
        PresetGoto = 39, // 转到预置点

        // Second tilt commands of some TVR models: TvRecorderDriver.NormalizePtzCommand folds them into
        // TiltUp/TiltDown before anything is sent. No SDK code is known, so they lie outside the SDK's range.
        TiltUp2 = 1021,
        TiltDown2 = 1022

    }

    /// <summary>
    /// These two codes must stay equal to PtzCommand.PresetSet and PtzCommand.PresetGoto, which
    /// hold the same 8 and 39.
    /// </summary>
    public enum PtzPreset
    {
        //GOTO_PRESET 39
        Set = 8, Goto = 39
    }

    /// <summary>
    /// Start is 0 and Stop is 1 by declaration order.
    /// </summary>
    public enum PtzStartStop
    {
        Start, Stop
    }


    /// <summary>
    /// Codes 0 to 3 report which kind of recording the recorder is running for a channel.
    /// </summary>
    public enum RecordSettingCode
    {
        Schedule = 0, //录像机正在执行定时录像计划。

        SubStream = 1,
        //录像通道的副码流使能开启时, 如果用户没有做录像计划, 录像机默认自动执行定时录像计划, 录像机录制通道的副码流。
        Event = 2, //录像机执行Event触发的录像。
        Timelapse = 3 //延时录像


    };


    /// <summary>
    /// Values are not in size order: DCIF is 0, CIF is 1, QCIF is 2, 4CIF is 3 and 2CIF is 4, so
    /// compare resolutions by name, not by number.
    /// </summary>
    public enum RecordResolutionCodeEnum
    {
        _4CIF = 0x03, // 4CIF (704*480 对应PAL 制式视频)/(704*576 对应PAL 制式视频)
        DCIF = 0,
        _2CIF = 0x04, // 2CIF  （704*240 对应PAL 制式视频）/（704*290 对应PAL 制式视频）
        CIF = 0x01, // CIF  （352*240 对应PAL 制式视频）/（352*290对应PAL 制式视频）
        /// <summary>
        /// 1/4 CIF	(176*120 对应PAL 制式视频), /(176*144 对应PAL 制式视频
        /// </summary>
        QCIF = 0x02
    }

    /// <summary>
    /// Lower values mean higher quality, from Best at 0 to Worse at 5.
    /// </summary>
    public enum RecordQualityCodeEnum
    {
        /// <summary>
        /// 最好
        /// </summary>
        Best = 0,
        /// <summary>
        /// 较好
        /// </summary>
        Better = 1,
        /// <summary>
        /// 好
        /// </summary>
        Good = 2,
        /// <summary>
        /// 一般
        /// </summary>
        Average = 3,
        /// <summary>
        /// 低
        /// </summary>
        Bad = 4,
        /// <summary>
        /// 差
        /// </summary>
        Worse = 5
    }

    /// <summary>
    /// ControlLowQueue takes 6 implicitly, after Command at 5, and ControlHighQueueEvent takes 8,
    /// after the explicit 7; inserting a member near them changes both codes.
    /// </summary>
    public enum RecordingTypeEnum
    {
        /// <summary>
        /// 全天87 不启用
        /// </summary>
        Always = 0,
        MotionDetection = 1,
        AlarmRecording = 2,
        MotionOrAlarm = 3,
        MotionAndAlarm = 4,
        Command = 5,
        ControlLowQueue,
        ControlLowQueueEvent = 7,
        ControlHighQueueEvent,
        /// <summary>
        /// 无智能事件触发79 通用事件触发
        /// </summary>
        AnyEvent = 9,
        /// <summary>
        /// 自动切换
        /// </summary>
        OemEvent = 10
    }

    /// <summary>
    /// Search codes do not match RecordingTypeEnum past 5: here 6 is manual and 7 is smart
    /// recording, and 8 is not used, while All at 0xff matches every type.
    /// </summary>
    public enum SearchCommand
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0xff,

        /// <summary>
        /// 定期录像文件
        /// </summary>
        Schedule = 0x00,

        /// <summary>
        /// 移动侦测录像文件
        /// </summary>
        MotionDetection = 0x01,

        /// <summary>
        /// 报警录像文件
        /// </summary>
        Alarm = 0x02,

        /// <summary>
        /// 报警或移动侦测录像文件
        /// </summary>
        AlarmOrMotion = 0x03,

        /// <summary>
        /// 报警和移动侦测录像文件
        /// </summary>
        AlarmAndMotion = 0x04,

        /// <summary>
        /// 命令触发录像文件
        /// </summary>
        CommandTrigger = 0x05,


        /// <summary>
        /// 手动录像文件
        /// </summary>
        ManuallyRecord = 0x06,

        /// <summary>
        /// 智能录像文件
        /// </summary>
        VcaRecord = 0x07,

        /// <summary>
        /// 低优先级连续录像
        /// </summary>
        ContLq = 0x09,

        /// <summary>
        ///高优先级事件触发或连续录像
        /// </summary>
        ContHqOrEvent = 0x0A,

        /// <summary>
        ///低优先级事件触发或连续录像
        /// </summary>
        ContLqOrEvent = 0x0B,

        /// <summary>
        /// 通用事件录象
        /// </summary>
        AnyEvent = 0x0C,

        /// <summary>
        /// OEM事件录象
        /// </summary>
        OemEvent = 0x0D,

        /// <summary>
        /// Text is 0xFE, just below All at 0xFF.
        /// </summary>
        Text = 0xFE,

    }

    /// <summary>
    /// Search results start at 1000, so they cannot be mixed up with the small search codes.
    /// </summary>
    public enum SearchResponse
    {
        Success = 1000,
        FileNotFound = 1001,
        IsFinding = 1002,
        NoMoreFiles = 1003,
        FileException = 1004
    }

    /// <summary>
    /// The layout is fixed at 300 bytes, 128 for PanelNum and 172 reserved, so PanelNum must hold
    /// exactly 128 bytes when marshaled.
    /// </summary>
    [Serializable]
    public struct Search_OHParam_ByValue
    {
        /// <summary>
        /// 报警主机防区，null表示不过滤     
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] PanelNum;

        /// <summary>
        /// 保留字段
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 172)]
        byte[] byRes;
    }


    /// <summary>
    /// TrigerRecordChanNum is a bit mask, so channel n is triggered when bit n is set; for example
    /// 0x5 sets bits 0 and 2.
    /// </summary>
    [Serializable]
    public struct SensorAlarm
    {
        /// <summary>
        /// 开关量报警输入端口
        /// </summary>
        public Int32 AlarmInputNo;

        /// <summary>
        /// 触发的报警输出端口标识, 1表示触发, 连接的端口号依次排列 
        /// </summary>
        public Int32 TrigerAlarmOutNum;

        /// <summary>
        /// 触发的录像通道标志(按位)，1表示通道触发
        /// </summary>
        public int TrigerRecordChanNum;
    }


    /// <summary>
    /// Each value is the delay in seconds; for example Delay2h is 60 * 60 * 2 = 7200 and Delay24h
    /// is 86400, which still fits in an int.
    /// </summary>
    public enum ShutdownDelayEnum
    {
        Delay0s = 0,
        Delay10s = 10,
        Delay20s = 20,
        Delay30s = 30,
        Delay1m = 60,
        Delay5m = 60 * 5,
        Delay10m = 60 * 10,
        Delay15m = 60 * 15,
        Delay20m = 60 * 20,
        Delay30m = 60 * 30,
        Delay40m = 60 * 40,
        Delay50m = 60 * 50,
        Delay1h = 60 * 60,
        Delay2h = 60 * 60 * 2,
        Delay3h = 60 * 60 * 3,
        Delay4h = 60 * 60 * 4,
        Delay5h = 60 * 60 * 5,
        Delay6h = 60 * 60 * 6,
        Delay7h = 60 * 60 * 7,
        Delay8h = 60 * 60 * 8,
        Delay9h = 60 * 60 * 9,
        Delay10h = 60 * 60 * 10,
        Delay11h = 60 * 60 * 11,
        Delay12h = 60 * 60 * 12,
        Delay13h = 60 * 60 * 13,
        Delay14h = 60 * 60 * 14,
        Delay15h = 60 * 60 * 15,
        Delay16h = 60 * 60 * 16,
        Delay17h = 60 * 60 * 17,
        Delay18h = 60 * 60 * 18,
        Delay19h = 60 * 60 * 19,
        Delay20h = 60 * 60 * 20,
        Delay21h = 60 * 60 * 21,
        Delay22h = 60 * 60 * 22,
        Delay23h = 60 * 60 * 23,
        Delay24h = 60 * 60 * 24
    }

    /// <summary>
    /// The two ints are followed by 92 reserved bytes, so the unmanaged size is 100 bytes.
    /// </summary>
    [Serializable]
    public struct SingleFramePdcTime
    {
        /// <summary>
        /// 相对时间
        /// </summary>
        public int RelativeTime;

        /// <summary>
        /// 绝对时间
        /// </summary>
        public int AbsTime;

        /// <summary>
        /// 保留
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 92)]
        byte[] byRes;
    }

    /// <summary>
    /// The time fields come first, then 92 reserved bytes; the overall size depends on
    /// NET_DVR_TIME.
    /// </summary>
    [Serializable]
    public struct StaticPdcTime
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public NET_DVR_TIME tmStart;

        /// <summary>
        /// 结束时间
        /// </summary>
        public NET_DVR_TIME tmEnd;

        /// <summary>
        /// 保留
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 92)]
        byte[] byRes;
    }


    /// <summary>
    /// Values are list indexes, not seconds: Dwell3s is 8 and Dwell8s is 9, added after Dwell300s,
    /// so a value cannot be turned into a duration by arithmetic.
    /// </summary>
    public enum SysMuxDwellTimeEnum
    {
        Dwell0s = 0,
        Dwell5s = 1,
        Dwell10s = 2,
        Dwell20s = 3,
        Dwell30s = 4,
        Dwell60s = 5,
        Dwell120s = 6,
        Dwell300s = 7,
        Dwell3s = 8,
        Dwell8s = 9
    }

    /// <summary>
    /// Each field is reused for audio or video by FrameType, for example VideoWidthOrAudioChannels
    /// holds a width for video and a channel count for audio.
    /// </summary>
    public struct STD_FRAME_INFO
    {
        /// <summary>
        /// FrameType takes values such as those in UnCompressedDataType.
        /// </summary>
        public uint FrameType;
        /// <summary>
        /// FrameBuffer points at unmanaged memory and is only read here; its size is given by
        /// FrameSize.
        /// </summary>
        public IntPtr FrameBuffer;
        public uint VideoWidthOrAudioChannels;
        public uint VideoHeightOrAudioBitsPerSample;
        public uint VideoFrameRateOrAudioSamplesRate;
        public UInt32 FrameSize;
        public uint FrameNumber;
        public uint TimeStamp;
        /// <summary>
        /// Reserved must hold exactly 4 entries when marshaled.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] Reserved;
        public STD_SYSTEMTIME SystemTime;
    }

    /// <summary>
    /// text has no MarshalAs attribute, so it marshals with the default string rules.
    /// </summary>
    public struct TEXT_INFO
    {
        public uint dwLanguage; // 语言信息: 0 - BIG5(Trad. Chinese 繁体中文), 1 - GB2312(Simp. Chinese 简体中文)
        public string text; // 文本内容
        public uint dwReserved; // 保留
    };

    /// <summary>
    /// These codes name the kind of device talking to the recorder; they are not the same as
    /// TvnIPCameraManufacturerType, where Panasonic is 2 rather than 1.
    /// </summary>
    public enum Tvn20CameraManufacturerType
    {
        // 与dvr通信的设备类型
        TruvisionMpx                            = 0,
        Panasonic                               = 1,
        UltraviewEncoder                        = 17,
        UltraviewIp                             = 18,
        Camplus2                                = 19
    }

    /// <summary>
    /// The codes are sparse and are sent as they stand, so do not renumber them.
    /// </summary>
    public enum TvnIPCameraManufacturerType
    {
        Truvision                   = 1,
        Panasonic                   = 2,
        Axis                        = 4,
        Arecont                     = 10,
        ACTI						= 11,
        UltraviewEncoder            = 16,
        Psia                        = 17,
        Onvif                       = 18,
        Camplus2                    = 27,
        UltraviewIP                 = 28,
        LegendIP					= 30,
    }

    /// <summary>
    /// Codes are hexadecimal and 0x1 is not used, so a nonzero value is not always a known error.
    /// </summary>
    public enum Tvr60GenericErrors {
        NoError                         = 0x0,

        UnknownError                    = 0x2,
        InvalidUrl                      = 0x3,
        InvalidParameters               = 0x4,
        OutOfMemory                     = 0x5,
        NoSoundCapabilities             = 0x6,
        UnsupportedVideoMode            = 0x7,
        SourceNotFound                  = 0x8,
        IncompatibleSource              = 0x9,
        SourceNotConnected              = 0xa,
        SourceAlreadyConnected          = 0xb,
        NotAudioSource                  = 0xc,
        NotVideoSource                  = 0xd,
        AlreadyPlaying                  = 0xe,
        NotPlaying                      = 0xf,
        InvalidMode                     = 0x10,
        DirectXmode                     = 0x11,

        Printing                        = 0x12,
        NoVideo                         = 0x13,
        NoAudio                         = 0x14,
        DecoderNotFound                 = 0x15,
    }

    /// <summary>
    /// The single field shares the layout of TEXT_KALATEL_PROTOCOL.
    /// </summary>
    [Serializable]
    public struct UTEXT_PROTOCOL
    {
        public TEXT_KALATEL_PROTOCOL KalatelText;
    }


    /// <summary>
    /// Video formats use small codes and audio starts at 100, so the two groups can be told apart
    /// by range.
    /// </summary>
    public enum UnCompressedDataType
    {
        UVYV = 0x01,
        YV12 = 0x03,
        RGB32 = 0x07,
        AUDIO8 = 100,
        AUDIO16 = 101
    }


    /// <summary>
    /// Both directions is 0, so a zeroed record means crossings either way are counted.
    /// </summary>
    public enum VCA_CROSS_DIRECTION
    {
        /// <summary>
        /// 双向
        /// </summary>
        VCA_BOTH_DIRECTION = 0,

        /// <summary>
        /// 左侧通过
        /// </summary>
        VCA_LEFT_GO_RIGHT = 1,

        /// <summary>
        /// 右侧通过
        /// </summary>
        VCA_RIGHT_GO_LEFT = 2
    };


    /// <summary>
    /// EVENT_ALL is 0xffff and matches every minor type; 0x000b to 0x000e are not used.
    /// </summary>
    public enum VCA_DETECTION_MINOR_TYPE
    {
        EVENT_VCA_TRAVERSE_PLANE = 0x0001,

        /// <summary>
        /// 进入区域侦测 
        /// </summary>
        EVENT_FIELD_DETECTION = 0x0002,

        /// <summary>
        /// 音频输入异常
        /// </summary>
        EVENT_AUDIO_INPUT_ALARM = 0x0003,

        /// <summary>
        /// 声音强度侦测
        /// </summary>
        EVENT_SOUND_INTENSITY_ALARM = 0x0004,

        /// <summary>
        /// 人脸侦测
        /// </summary>
        EVENT_FACE_DETECTION = 0x0005,

        /// <summary>
        /// 虚焦侦测
        /// </summary>
        EVENT_VIRTUAL_FOCUS_ALARM = 0x0006,

        /// <summary>
        /// 场景变更检测
        /// </summary>
        EVENT_SCENE_CHANGE_ALARM = 0x0007,

        /// <summary>
        /// 	Pir报警
        /// </summary>
        EVENT_PIR_ALARM = 0x0008,

        /// <summary>
        /// 进入区域侦测 
        /// </summary>
        EVENT_ENTER_REGION = 0x0009,

        /// <summary>
        /// 离开区域侦测 
        /// </summary>
        EVENT_EXIT_REGION = 0x000a,

        /// <summary>
        /// 无人看管物品检测	
        /// </summary>
        EVENT_UNATTENDED_BAGGAGE = 0x000f,

        /// <summary>
        /// 有人值守物品检测		
        /// </summary>
        EVENT_ATTENDEDBAGGAGE = 0x0010,

        /// <summary>
        /// 所有事件
        /// </summary>
       EVENT_ALL = 0xffff
    }

    /// <summary>
    /// byDSTBias is an index, not minutes: 0 is 60 min, 1 is 90 min and 2 is 120 min.
    /// </summary>
    public struct VEH_DST_CFG
    {
        /// <summary>
        /// 夏令时开启, 0-no, 1-yes
        /// </summary>
        public byte bEnableDST;

        /// <summary>
        /// DST偏离值(Bias)[0-2], (0-60min, 1-90min, 2-120min)
        /// </summary>
        public byte byDSTBias;

        /// <summary>
        /// 夏令时的月份
        /// </summary>
        public byte byStartMonth;

        /// <summary>
        /// 夏令时的周系列
        /// </summary>
        public byte byStartWeekNo;

        /// <summary>
        /// 夏令时的每月星期的日期字符
        /// </summary>
        public byte byStartWeekDate;

        /// <summary>
        /// 小时
        /// </summary>
        public byte byStartHour;

        /// <summary>
        /// 分钟
        /// </summary>
        public byte byStartMin;

        /// <summary>
        /// 月份
        /// </summary>
        public byte byStopMonth;

        /// <summary>
        /// 夏令时的周系列
        /// </summary>
        public byte byStopWeekNo;

        /// <summary>
        /// 夏令时的每月星期的日期字符
        /// </summary>
        public byte byStopWeekDate;

        /// <summary>
        /// 小时
        /// </summary>
        public byte byStopHour;

        /// <summary>
        /// 分钟
        /// </summary>
        public byte byStopMin;
    }

    /// <summary>
    /// Bit n of dwEventStatus belongs to szEventName[n]; 32 names fill all 32 bits, while only the
    /// low 14 bits of dwInputStatus match szAlarmInName.
    /// </summary>
    public struct VEH_EVENT_STATUS
    {
        /// <summary>
        /// G-Sensor, 驾驶行为, 不需要扩展
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 32)]
        public VEH_EVENT_STATUS_EventName[] szEventName;

        /// <summary>
        /// 事件状态, 对应szEventName的各bit, 1表示szEventName中相应位置的element是事件中开启的
        /// </summary>
        public uint dwEventStatus;

        /// <summary>
        /// 开关量报警输入口名称 
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 14)]
        public VEH_EVENT_STATUS_AlarmName[] szAlarmInName;

        /// <summary>
        ///  报警输入状态, 对应szAlarmInName的各bit, 1表示szAlarmInName中相应位置的element的报警输入端口是开启的
        /// </summary>
        public uint dwInputStatus;
    }


    /// <summary>
    /// Each name is a fixed 16-character field inline in the record, so a longer name is cut off
    /// when marshaled.
    /// </summary>
    public struct VEH_EVENT_STATUS_AlarmName
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
        public string value;
    }

    public struct VEH_EVENT_STATUS_EventName
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 16)]
        public string value;
    }

    /// <summary>
    /// The axis values are single bytes, so each reading is in the range 0 to 255.
    /// </summary>
    public struct VEH_GSENSOR_STATUS
    {
        /// <summary>
        /// 传感器型号, 1-bosch, 2-AT401, 3-stmicroelectronics
        /// </summary>
        public byte byGsensorModule;

        /// <summary>
        /// GSENSOR当前轴采样数据
        /// </summary>
        public byte byCurAccX;

        /// <summary>
        /// GSENSOR当前轴采样数据
        /// </summary>
        public byte byCurAccY;

        /// <summary>
        /// GSENSOR当前轴采样数据
        /// </summary>
        public byte byCurAccZ;

        /// <summary>
        /// GSENSOR参考轴采样数据
        /// </summary>
        public byte byRefAccX;

        /// <summary>
        /// GSENSOR参考轴采样数据
        /// </summary>
        public byte byRefAccY;

        /// <summary>
        /// GSENSOR参考轴采样数据
        /// </summary>
        public byte byRefAccZ;

        /// <summary>
        /// 保留
        /// </summary>
        public byte byRes;
    }

    /// <summary>
    /// The three arrays run in parallel, so entry i of each describes the same item, and each must
    /// hold exactly 40 entries.
    /// </summary>
    public struct VEH_J1939_STATUS
    {
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public int[] iIndex;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public int[] iSubIndex;

        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] byData;
    };

    /// <summary>
    /// The reserved 16 bytes keep the record size fixed; the array must hold exactly 16 bytes when
    /// marshaled.
    /// </summary>
    [Serializable]
    public struct VEH_STATUS
    {
        /// <summary>
        /// 电量信息
        /// </summary>
        public int batteryInfo;

        /// <summary>
        /// 保留  
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] reserve;
    }


    public enum VideoAdjustMirrorModeEnum
    {
        /// <summary>
        /// 镜像不启用
        /// </summary>
        Off = 0,
       
        /// <summary>
        /// 水平镜像
        /// </summary>
        Horz,
       
        /// <summary>
        /// 垂直镜像
        /// </summary>
        Vert,
       
        /// <summary>
        /// 垂直水平镜像
        /// </summary>
        Center
    };

    /// <summary>
    /// Odd values add a mirror to the rotation before them; for example 5 is 180 degrees with
    /// mirror.
    /// </summary>
    public enum VideoAdjustMode
    {
        None = 0,
        Rotate0AndMirror = 1,
        Rotate90 = 2,
        Rotate90AndMirror = 3,
        Rotate180 = 4,
        Rotate180AndMirror = 5,
        Rotate270 = 6,
        Rotate270AndMirror = 7
    }

    public enum VideoAdjustRotateDegreeEnum
    {
        /// <summary>
        /// 原始
        /// </summary>
        ZeroDeg = 0,
        
        /// <summary>
        /// 90度
        /// </summary>
        NinetyDeg
    };


    /// <summary>
    /// pDataBuf points at nSize bytes of unmanaged data. bool marshals by default as a 4-byte value
    /// here.
    /// </summary>
    [Serializable]
    public struct WATERMARK_INFO
    {
        public IntPtr pDataBuf;
        public int nSize;
        public int nFrameNum;
        public bool bRsaRight;
        public int nReserved;
    }

    /// <summary>
    /// The arrays must hold exactly 6 and 47 bytes when marshaled; other lengths break the layout.
    /// </summary>
    [Serializable]
    public struct WATERMARK_VER1_INFO
    {
        /// <summary>
        /// 网络时间
        /// </summary>
        public uint GlobalTime;

        /// <summary>
        /// 设备的序列号
        /// </summary>
        public uint DeviceSerialNumber;

        /// <summary>
        /// 设备的Mac地址
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] MacAddress;

        /// <summary>
        /// 设备的厂商
        /// </summary>
        public byte DeviceType;

        /// <summary>
        /// 设备连接类型
        /// </summary>
        public byte DeviceInfo;

        /// <summary>
        /// 设备的通道号
        /// </summary>
        public byte ChannelNum;

        /// <summary>
        /// 保留
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 47)]
        public byte[] Reserved;
    }

    [Serializable]
    public struct structOSDCoordinate
    {
        public UInt16 TopLeftX;
        public UInt16 TopLeftY;
    }
}
