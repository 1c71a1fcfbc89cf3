using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices; 

namespace FenvoBex.Hal.Vendors.Hikvision
{  
    // common enums
    #region --------------- Mobotix Definitions brought from MVC264BatchTool SDK.cs ---------------

    #region Enums

    /// <summary>
    /// Mx_MEvent_t
    /// </summary>
    public enum MAIN_EVENT_TYPE
    {
        /// <summary>
        /// EVENT_MOT_DET
        /// </summary>
        EVENT_MOT_DET = 0,

        /// <summary>
        /// EVENT_ALARM_IN
        /// </summary>
        EVENT_ALARM_IN = 1,

        /// <summary>
        /// EVENT_VCA_BEHAVIOR
        /// </summary>
        EVENT_VCA_BEHAVIOR = 2,

        /// <summary>
        /// EVENT_VCA_DETECTION
        /// </summary>
        EVENT_VCA_DETECTION = 0x4,

        /// <summary>
        /// EVENT_TEXT_IN
        /// </summary>
        EVENT_TEXT_IN = 0x10,

        /// <summary>
        /// EVENT_OH_ALARM
        /// </summary>
        EVENT_OH_ALARM = 0x11
    }

    /// <summary>
    /// MX_EXCEPTION_ID_ENUM
    /// </summary>
    public enum MV7000_EXCEPTION_ID_ENUM
    {
        /// <summary>
        /// EXID_NET_VIDEO_LOST
        /// </summary>
        EXID_NET_VIDEO_LOST = 0,

        /// <summary>
        /// EXID_OVER_UNDER_VOLT
        /// </summary>
        EXID_OVER_UNDER_VOLT = 1,

        /// <summary>
        /// EXID_OVER_UNDER_TEMP
        /// </summary>
        EXID_OVER_UNDER_TEMP = 2,

        /// <summary>
        /// EXID_STORAGE_ERR
        /// </summary>
        EXID_STORAGE_ERR = 3,

        /// <summary>
        /// EXID_DATA_OVERWRITE
        /// </summary>
        EXID_DATA_OVERWRITE = 4,

        /// <summary>
        /// EXID_RECORD_OFF
        /// </summary>
        EXID_RECORD_OFF = 5,

        /// <summary>
        /// EXID_FUSE_BLOWN
        /// </summary>
        EXID_FUSE_BLOWN = 6,

        /// <summary>
        /// EXID_FAN_ROTATION
        /// </summary>
        EXID_FAN_ROTATION = 7,

        /// <summary>
        /// EXID_EX_STORATE_ERR
        /// </summary>
        EXID_EX_STORATE_ERR = 8,

        /// <summary>
        /// EXID_DUPLICATE_IP
        /// </summary>
        EXID_DUPLICATE_IP = 9,

        /// <summary>
        /// EXID_BAD_LOGIN
        /// </summary>
        EXID_BAD_LOGIN = 10,

        /// <summary>
        /// EXID_FRONT_ETH
        /// </summary>
        EXID_FRONT_ETH = 11,

        /// <summary>
        /// EXID_REAR_ETH
        /// </summary>
        EXID_REAR_ETH = 12,

        /// <summary>
        /// EXID_IPC_DISCONNECT
        /// </summary>
        EXID_IPC_DISCONNECT = 13,

        /// <summary>
        /// EXID_STORAGE_FULL
        /// </summary>
        EXID_STORAGE_FULL = 14,

        /// <summary>
        /// EXID_POE_ABNORMAL
        /// </summary>
        EXID_POE_ABNORMAL = 15        
    }    

    /// <summary>
    /// Defines if the alarm input is wired as normally open (NO) or normally closed (NC).
    /// </summary>
    public enum MV7000AlarmInputType
    {
        /// <summary>
        /// Normally Open.
        /// </summary>
        NormalOpen = 0,

        /// <summary>
        /// Normally Closed
        /// </summary>
        NormalClose = 1,
    }

    /// <summary>
    /// Defines MV7000 alarm output
    /// </summary>
    public enum MV7000AlarmOutputMode
    {
        /// <summary>
        /// SAOT
        /// </summary>
        Timeout = 0x00,

        /// <summary>
        /// SAOLATCHED
        /// </summary>
        Latched = 0x01,

        /// <summary>
        /// SAOFOLLOW
        /// </summary>
        Follow = 0x02,
    }

    /// <summary>
    /// Defines if the alarm server is ip address or string
    /// </summary>
    public enum MV7000AlarmServerType
    {
        /// <summary>
        /// Represents ip address type of alarm server
        /// </summary>
        IpAddress = 0x00,

        /// <summary>
        /// Represents string type of alarm server
        /// </summary>
        String = 0x01,
    }

    /// <summary>
    /// Defines the analog input triger condition
    /// </summary>
    public enum MV7000AnalogInputTriggerType
    {
        /// <summary>
        /// ATT_ABOVE
        /// </summary>
        Above = 0x00,

        /// <summary>
        /// ATT_BELOW
        /// </summary>
        Below = 0x01,
    }

    /// <summary>
    /// Defines the mg bandwidth limit
    /// </summary>
    public enum MV7000BandwidthLimit
    {
        /// <summary>
        /// 0 mbps
        /// </summary>
        Disabled = 0x00,

        /// <summary>
        /// 56 mbps
        /// </summary>
        R56 = 56,

        /// <summary>
        /// 128 mbps
        /// </summary>
        R128 = 128,

        /// <summary>
        /// 256 mbps
        /// </summary>
        R256 = 256,

        /// <summary>
        /// 512 mbps
        /// </summary>
        R512 = 512,

        /// <summary>
        /// 768 mbps
        /// </summary>
        R768 = 768,

        /// <summary>
        /// 1024 mbps
        /// </summary>
        R1024 = 1024,

        /// <summary>
        /// 3072 mbps
        /// </summary>
        R3072 = 3072,
    }

    /// <summary>
    /// Defines the number of minutes to bias when a daylight savings time transition occurs
    /// </summary>
    public enum MV7000BiasMinutes
    {
        /// <summary>
        /// None
        /// </summary>
        Zero=0,

        /// <summary>
        /// 30 minutes
        /// </summary>
        Thirty = 1,

        /// <summary>
        /// 60 minutes
        /// </summary>
        Sixty = 2,

        /// <summary>
        /// 90 minutes
        /// </summary>
        Ninety = 3,

        /// <summary>
        /// 120 minutes
        /// </summary>
        OneTwenty = 4
    }

    /// <summary>
    /// Defines the bitrate
    /// </summary>
    public enum MV7000BitRate
    {
        /// <summary>
        /// Varialbe bitrate
        /// </summary>
        Variable = 0,

        /// <summary>
        /// Constant bit rate
        /// </summary>
        Constant = 1
    }

    /// <summary>
    /// Defines the date format
    /// </summary>
    public enum MV7000DateFormat
    {
        /// <summary>
        /// Year month day with spaces
        /// </summary>
        yyyy_mmm_dd = 0,

        /// <summary>
        /// Month day year with spaces
        /// </summary>
        mmm_dd_yyyy = 1,

        /// <summary>
        /// Year mnoth day without spaces
        /// </summary>
        yyyymmmdd = 2,

        /// <summary>
        /// Month day year without spaces
        /// </summary>
        mmmddyyyy = 3,

        /// <summary>
        /// Day month year with spaces
        /// </summary>
        dd_mmm_yyyy = 4,

        /// <summary>
        /// Day month year without spaces
        /// </summary>
        ddmmmyyyy = 5
    }

    /// <summary>
    /// Defines the DST offsets
    /// </summary>
    public enum MV7000DstOffset
    {
        /// <summary>
        /// 30 minutes
        /// </summary>
        _30Mins = 30,

        /// <summary>
        /// 60 minutes
        /// </summary>
        _60Mins = 60,

        /// <summary>
        /// 90 minutes
        /// </summary>
        _90Mins = 90,

        /// <summary>
        /// 120 minutes
        /// </summary>
        _120Mins = 120
    }

    /// <summary>
    /// Defines priority
    /// </summary>
    public enum MV7000EventPriority
    {
        /// <summary>
        /// High priority
        /// </summary>
        High = 0x00,

        /// <summary>
        /// Medium priority
        /// </summary>
        Medium = 0x01,

        /// <summary>
        /// Low priority
        /// </summary>
        Low = 0x02,
    }

    /// <summary>
    /// Defines the frame rate
    /// </summary>
    public enum MV7000FrameRate : uint
    {
        /// <summary>
        /// 25 fps
        /// </summary>
        TwentyFive = 0x00,

        /// <summary>
        /// 22 fps
        /// </summary>
        TwentyTwo = 0x10,    // 16

        /// <summary>
        /// 20 fps
        /// </summary>
        Twenty = 0x0D,    // 13

        /// <summary>
        /// 18 fps
        /// </summary>
        Eighteen = 0x0F,    // 15

        /// <summary>
        /// 16 fps
        /// </summary>
        Sixteen = 0x0C,    // 12

        /// <summary>
        /// 15 fps
        /// </summary>
        Fifteen = 0x0E,    // 14

        /// <summary>
        /// 12 fps
        /// </summary>
        Twelve = 0x0B,   // 11

        /// <summary>
        /// 10 fps
        /// </summary>
        Ten = 0x0A,   // 10

        /// <summary>
        /// 8 fps
        /// </summary>
        Eight = 0x09,   // 9

        /// <summary>
        /// 6 fps
        /// </summary>
        Six = 0x08,   // 8

        /// <summary>
        /// 4 fps
        /// </summary>
        Four = 0x07,   // 7

        /// <summary>
        /// 2 fps
        /// </summary>
        Two = 0x06,   // 6

        /// <summary>
        /// 1 fps
        /// </summary>
        One = 0x05   // 5
    }

    /// <summary>
    /// Defines the hard drive property
    /// </summary>
    public enum MV7000HddProperty
    {
        /// <summary>
        /// Read write
        /// </summary>
        NORMAL = 0,

        /// <summary>
        /// Read only
        /// </summary>
        READONLY = 1,

        /// <summary>
        /// Reduddancy
        /// </summary>
        REDUNDANCY = 2
    }

    /// <summary>
    /// Defines the install orientation
    /// </summary>
    public enum MV7000InstallOrientation
    {
        /// <summary>
        /// Verticall installation
        /// </summary>
        NotMountedHorizontally = 0,

        /// <summary>
        /// Hroizontal with bottom towards cord
        /// </summary>
        SideX = 1,

        /// <summary>
        /// HOrizontal with bottom forward
        /// </summary>
        FrontY = 2
    }

    /// <summary>
    /// Defines the IPC mode
    /// </summary>
    public enum MV7000IpcMode
    {
        /// <summary>
        /// MVC9100
        /// </summary>
        MVC9100 = 0,

        /// <summary>
        /// MVC9000
        /// </summary>
        MVC9000 = 1
    }

    /// <summary>
    /// Defines the LCD screen mode
    /// </summary>
    public enum MV7000LcdScreenMode
    {
        /// <summary>
        /// As configured by user
        /// </summary>
        Keep = 0,

        /// <summary>
        /// As configured by user, delay
        /// </summary>
        Delay = 1
    }

    /// <summary>
    /// Defines the network max bitrate
    /// </summary>
    public enum MV7000MaxBitRate : uint
    {
        /// <summary>
        /// 32 kbps
        /// </summary>
        R32 = 0x02,

        /// <summary>
        /// 48 kbps
        /// </summary>
        R48 = 0x03,

        /// <summary>
        /// 64 kbps
        /// </summary>
        R64 = 0x04,

        /// <summary>
        /// 80 kbps
        /// </summary>
        R80 = 0x05,

        /// <summary>
        /// 96 kbps
        /// </summary>
        R96 = 0x06,

        /// <summary>
        /// 128 kbps
        /// </summary>
        R128 = 0x07,

        /// <summary>
        /// 160 kbps
        /// </summary>
        R160 = 0x08,

        /// <summary>
        /// 192 kbps
        /// </summary>
        R192 = 0x09,

        /// <summary>
        /// 224 kbps
        /// </summary>
        R224 = 0x0A,

        /// <summary>
        /// 256 kbps
        /// </summary>
        R256 = 0x0B,

        /// <summary>
        /// 320 kbps
        /// </summary>
        R320 = 0x0C,

        /// <summary>
        /// 384 kbps
        /// </summary>
        R384 = 0x0D,

        /// <summary>
        /// 448 kbps
        /// </summary>
        R448 = 0x0E,

        /// <summary>
        /// 512 kbps
        /// </summary>
        R512 = 0x0F,

        /// <summary>
        /// 640 kbps
        /// </summary>
        R640 = 0x10,

        /// <summary>
        /// 768 kbps
        /// </summary>
        R768 = 0x11,

        /// <summary>
        /// 896 kbps
        /// </summary>
        R896 = 0x12,

        /// <summary>
        /// 1024 kbps
        /// </summary>
        R1024 = 0x13,

        /// <summary>
        /// 1280 kbps
        /// </summary>
        R1280 = 0x14,

        /// <summary>
        /// 1536 kbps
        /// </summary>
        R1536 = 0x15,

        /// <summary>
        /// 1792 kbps
        /// </summary>
        R1792 = 0x16,

        /// <summary>
        /// 2048 kbps
        /// </summary>
        R2048 = 0x17
    }

    /// <summary>
    /// Defines the media status
    /// </summary>
    public enum MV7000MediaStatus
    {
        /// <summary>
        /// Status is ok
        /// </summary>
        HD_STAT_OK = 0,

        /// <summary>
        /// Un formatted
        /// </summary>
        HD_STAT_UNFORMATTED = 1,

        /// <summary>
        /// Error
        /// </summary>
        HD_STAT_ERROR = 2,

        /// <summary>
        /// Smart testt failed
        /// </summary>
        HD_STAT_SMART_FAILED = 3,

        /// <summary>
        /// Mismatch
        /// </summary>
        HD_STAT_MISMATCH = 4,

        /// <summary>
        /// Idle
        /// </summary>
        HD_STAT_IDLE = 5,

        /// <summary>
        /// Offline
        /// </summary>
        NET_HD_STAT_OFFLINE = 6,

        /// <summary>
        /// Raid not supported
        /// </summary>
        HD_RIADVD_EXPAND = 7,

        /// <summary>
        /// Repairrring
        /// </summary>
        HD_STAT_REPARING = 10,

        /// <summary>
        /// Formatting
        /// </summary>
        HD_STAT_FORMATING = 11,

        /// <summary>
        /// Not exists
        /// </summary>
        HD_STAT_NOT_EXIST = 12
    }

    /// <summary>
    /// Defines months
    /// </summary>
    public enum MV7000Month
    {
        /// <summary>
        /// January
        /// </summary>
        Jan = 0,

        /// <summary>
        /// February
        /// </summary>
        Feb = 1,

        /// <summary>
        /// March
        /// </summary>
        Mar = 2,

        /// <summary>
        /// April
        /// </summary>
        Apr = 3,

        /// <summary>
        /// May
        /// </summary>
        May = 4,

        /// <summary>
        /// June
        /// </summary>
        Jun = 5,

        /// <summary>
        /// July 
        /// </summary>
        Jul = 6,

        /// <summary>
        /// August
        /// </summary>
        Aug = 7,

        /// <summary>
        /// September
        /// </summary>
        Sep = 8,

        /// <summary>
        /// October
        /// </summary>
        Oct = 9,

        /// <summary>
        /// November
        /// </summary>
        Nov = 10,

        /// <summary>
        /// December
        /// </summary>
        Dec = 11
    }

    /// <summary>
    /// Defines the mmultiplex video display mode    
    /// </summary>
    public enum MV7000MultiplexDisplayMode
    {
        /// <summary>
        /// One image display
        /// </summary>
        OneUp = 1,

        /// <summary>
        /// 4xImages display
        /// </summary>
        FourUp = 4,

        /// <summary>
        /// 6xImages display.
        /// </summary>
        SixUp = 6,

        /// <summary>
        /// 8xImages display.
        /// </summary>
        EightUp = 8,

        /// <summary>
        /// 9xImages display.
        /// </summary>
        NineUp = 9,

        /// <summary>
        /// 12xImages display
        /// </summary>
        TwelveUp = 12,

        /// <summary>
        /// 16xImages display
        /// </summary>
        SixteenthUp = 16
    }

    /// <summary>
    /// Defines the network alarm return server address
    /// </summary>
    public enum MV7000NetworkAlarmServerReturnAddress : byte     
    {
        /// <summary>
        /// Wireless string
        /// </summary>
        Wireless = 0x00,

        /// <summary>
        /// Rear ethernet
        /// </summary>
        RearEthernet = 0x01,
    }

    /// <summary>
    /// Defines the network max bitrate
    /// </summary>
    public enum MV7000NetworkMaxBitrate
    {
        /// <summary>
        /// No rate limit
        /// </summary>
        NoLimit = 0
    }

    /// <summary>
    /// Defines the network type
    /// </summary>
    public enum MV7000NetworkType
    {
        /// <summary>
        /// Static IP
        /// </summary>
        StaticIP = 0,

        /// <summary>
        /// DHCP
        /// </summary>
        DHCP = 1
    }

    /// <summary>
    /// Defines the NTP sync interval
    /// </summary>
    public enum MV7000NtpSyncInterval
    {
        /// <summary>
        /// Daily
        /// </summary>
        Daily = 0,

        /// <summary>
        /// Weekly
        /// </summary>
        Weekly = 1,

        /// <summary>
        /// Monthly
        /// </summary>
        Monthly = 2        
    }

    /// <summary>
    /// Defines the serial port parity
    /// </summary>
    public enum MV7000Parity
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// Odd
        /// </summary>
        Odd = 1,

        /// <summary>
        /// Even
        /// </summary>
        Even = 2
    }

    /// <summary>
    /// Enumerates video resolution settings.
    /// </summary>
    public enum MV7000Resolution
    {
        /// <summary>
        /// CIF resolution
        /// </summary>
        CIF = 0,

        /// <summary>
        /// 2xCIF resolution.
        /// </summary>
        CIF2 = 1,

        /// <summary>
        /// 4xCIF resolution
        /// </summary>
        CIF4 = 2,

        /// <summary>
        /// Full resolution
        /// </summary>
        FULL = 3,
    }

    /// <summary>
    /// Enumerates port flow control modes.
    /// </summary>
    public enum MV7000Rs232FlowCtrl
    {
        /// <summary>
        /// No flow control.
        /// </summary>
        None = 0,

        /// <summary>
        /// Software flow control.
        /// </summary>
        Software = 1,

        /// <summary>
        /// Hardware Flow control 
        /// </summary>
        Hardware = 2,
    };

    /// <summary>
    /// Enumerates port usage modes.
    /// </summary>
    public enum MV7000Rs232Usage
    {
        /// <summary>
        /// Console mode.
        /// </summary>
        Console = 1,

        /// <summary>
        /// Transparent channel
        /// </summary>
        TransChannel = 2
    };

    /// <summary>
    /// Defines the baud rate
    /// </summary>
    public enum MV7000SystemBaudRate
    {
        /// <summary>
        /// 50 bps
        /// </summary>
        R50 = 0,

        /// <summary>
        /// 75 bps
        /// </summary>
        R75 = 1,

        /// <summary>
        /// 110 bps
        /// </summary>
        R110 = 2,

        /// <summary>
        /// 150 bps
        /// </summary>
        R150 = 3,

        /// <summary>
        /// 300 bps
        /// </summary>
        R300 = 4,

        /// <summary>
        /// 600 bps
        /// </summary>
        R600 = 5,

        /// <summary>
        /// 1200 bps
        /// </summary>
        R1200 = 6,

        /// <summary>
        /// 2400 bps
        /// </summary>
        R2400 = 7,

        /// <summary>
        /// 4800 bps
        /// </summary>
        R4800 = 8,

        /// <summary>
        /// 9600 bps
        /// </summary>
        R9600 = 9,

        /// <summary>
        /// 19200 bps
        /// </summary>
        R19200 = 10,

        /// <summary>
        /// 38400 bps
        /// </summary>
        R38400 = 11,

        /// <summary>
        /// 57600 bps
        /// </summary>
        R57600 = 12,

        /// <summary>
        /// 76800 bps
        /// </summary>
        R76800 = 13,

        /// <summary>
        /// 115200 bps
        /// </summary>
        R115200 = 14,
    }

    /// <summary>
    /// Defines the number of data bits
    /// </summary>
    public enum MV7000SystemDataBit
    {
        /// <summary>
        /// 5 data bits
        /// </summary>
        Bit5 = 0,

        /// <summary>
        /// 6 data bits
        /// </summary>
        Bit6 = 1,

        /// <summary>
        /// 7 data bits
        /// </summary>
        Bit7 = 2,

        /// <summary>
        /// 8 data bits
        /// </summary>
        Bit8 = 3,
    }

    /// <summary>
    /// Defines the device language
    /// </summary>
    public enum MV7000SystemLanguage
    {
        /// <summary>
        /// Defines english
        /// </summary>
        English = 0
    }

    /// <summary>
    /// Defines the multiplex video display mode   
    /// </summary>
    public enum MV7000SystemMultiplexDisplayMode
    {
        /// <summary>
        /// One image
        /// </summary>
        OneUp = 0,

        /// <summary>
        /// 4xImages
        /// </summary>
        FourUp = 1,

        /// <summary>
        /// 6xImages
        /// </summary>
        SixUp = 4,

        /// <summary>
        /// 8xImages.
        /// </summary>
        EightUp = 5,

        /// <summary>
        /// 9xImages
        /// </summary>
        NineUp = 2,

        /// <summary>
        /// 12xImages.
        /// </summary>
        TwelveUp = 6,

        /// <summary>
        /// 16xImages
        /// </summary>
        SixteenthUp = 3
    }

    /// <summary>
    /// Defines the number of stop bits
    /// </summary>
    public enum MV7000SystemStopBit
    {
        /// <summary>
        /// 1 stop bit
        /// </summary>
        Bit1 = 0,

        /// <summary>
        /// 2 stop bit
        /// </summary>
        Bit2 = 1
    }

    /// <summary>
    /// Defines the time format
    /// </summary>
    public enum MV7000TimeFormat
    {
        /// <summary>
        /// 24hrs
        /// </summary>
        TwentyFourHours = 0,

        /// <summary>
        /// 12hrs
        /// </summary>
        TwelveHours = 1
    }

    /// <summary>
    /// Defines the time sync method
    /// </summary>
    public enum MV7000TimeSync
    {
        /// <summary>
        /// Time sync disabled
        /// </summary>
        Off = 0,

        /// <summary>
        /// NTP
        /// </summary>
        Ntp = 1,

        /// <summary>
        /// GPS
        /// </summary>
        Gps = 2
    }

    /// <summary>
    /// Enumerates video analog standards 
    /// </summary>
    public enum MV7000VideoMode
    {
        /// <summary>
        /// NTSC standard
        /// </summary>
        NTSC = 0,

        /// <summary>
        /// PAL standard
        /// </summary>
        PAL = 1,
    }

    /// <summary>
    /// Defines weedkays
    /// </summary>
    public enum MV7000WeekDay
    {
        /// <summary>
        /// Sunday
        /// </summary>
        Sun = 0,

        /// <summary>
        /// Monday
        /// </summary>
        Mon = 1,

        /// <summary>
        /// Tuesday
        /// </summary>
        Tue = 2,

        /// <summary>
        /// Wednesday
        /// </summary>
        Wed = 3,

        /// <summary>
        /// Thursday
        /// </summary>
        Thu = 4,

        /// <summary>
        /// Frida
        /// </summary>
        Fri = 5,

        /// <summary>
        /// Saturday
        /// </summary>
        Sat = 6,
    }

    /// <summary>
    /// Defines the week number
    /// </summary>
    public enum MV7000WeekNumber
    {
        /// <summary>
        /// First Sunday
        /// </summary>
        First = 0,

        /// <summary>
        /// Second Sunday
        /// </summary>
        Second = 1,

        /// <summary>
        /// Third Sunday
        /// </summary>
        Third = 2,

        /// <summary>
        /// Fourth Sunday
        /// </summary>
        Fourth = 3,

        /// <summary>
        /// Fourth In the last Sunday
        /// </summary>
        Fifth = 4
    }

    /// <summary>
    /// Defines access point wwireless NEtworkk mode
    /// </summary>
    public enum MV7000WirelessAPNetworkMode
    {
        /// <summary>
        /// Mixed
        /// </summary>
        Mixed = 0,

        /// <summary>
        /// A
        /// </summary>
        AOnly = 1,

        /// <summary>
        /// BOnly
        /// </summary>
        BOnly = 2,

        /// <summary>
        /// GOly
        /// </summary>
        GOnly = 3,

        /// <summary>
        /// Nonly
        /// </summary>
        NOnly = 4,

        /// <summary>
        /// Mixed-Gn
        /// </summary>
        Mixed2 = 6,

        /// <summary>
        /// Mixed-An
        /// </summary>
        Mixed5 = 8
    }

    /// <summary>
    /// Defines 2.4GHz channel
    /// </summary>
    public enum MV7000WirelessChannel2GHz
    {
        /// <summary>
        /// Auto
        /// </summary>
        Auto = 0,//0 indicates to auto select according to ACS mechanism

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_412GHz = 1,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_417GHz = 2,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_422GHz = 3,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_427GHz = 4,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_432GHz = 5,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_437GHz = 6,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_442GHz = 7,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_447GHz = 8,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_452GHz = 9,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_457GHz = 10,

        /// <summary>
        /// Channels for 2.4 GHz - EUROPE
        /// </summary>
        Channel2_462GHz = 11

    }

    /// <summary>
    /// Defines 5GHz channel
    /// </summary>
    public enum MV7000WirelessChannel5GHz
    {
        /// <summary>
        /// Auto
        /// </summary>
        Auto = 0,//0 indicates to auto select according to ACS mechanism

        /// <summary>
        /// 5.18GHz – EUROPE
        /// </summary>
        Channel5_180GHz = 36,

        /// <summary>
        /// 5.20GHz – EUROPE
        /// </summary>
        Channel5_200GHz = 40,

        /// <summary>
        /// 5.22GHz – EUROPE
        /// </summary>
        Channel5_220GHz = 44,

        /// <summary>
        /// 5.24GHz – EUROPE
        /// </summary>
        Channel5_240GHz = 48,

        /// <summary>
        /// 5.745GHz – USA
        /// </summary>
        Channel5_745GHz = 149,

        /// <summary>
        /// 5.765GHz – USA
        /// </summary>
        Channel5_765GHz = 153,

        /// <summary>
        /// 5.785GHz – USA
        /// </summary>
        Channel5_785GHz = 157,

        /// <summary>
        /// 5.805GHz – USA
        /// </summary>
        Channel5_805GHz = 161,

        /// <summary>
        /// 5.825GHz – USA
        /// </summary>
        Channel5_825GHz = 165

    }

    /// <summary>
    /// Defines channel width
    /// </summary>
    public enum MV7000WirelessChannelWidth
    {
        /// <summary>
        /// Auto - 20/40Mhz based on the mobotix device capability
        /// </summary>
        Auto = 0x00,

        /// <summary>
        /// Ch20Mhz - 20Mhz
        /// </summary>
        Ch20Mhz = 0x01,

        /// <summary>
        /// 40Mhz - 40Mhz
        /// </summary>
        Ch40Mhz = 0x02
    }

    /// <summary>
    /// Defines the network mode of the wireless client
    /// </summary>
    public enum MV7000WirelessClientNetworkMode
    {
        /// <summary>
        /// Defines disabled
        /// </summary>
        Disabled = 0x00,

        /// <summary>
        /// Defines auto 
        /// </summary>
        Auto = 0x01,

        /// <summary>
        /// Defines 2GHz band width
        /// </summary>
        Mixed2GOnly = 0x02,

        /// <summary>
        /// Defines 5Ghz
        /// </summary>
        Mixed5GOnly = 0x03 
    }

    /// <summary>
    /// Defines the wireless mode
    /// </summary>
    public enum MV7000WirelessMode
    {
        /// <summary>
        /// Defines the device as an access point
        /// </summary>
        AP = 0,

        /// <summary>
        /// Represents device as client
        /// </summary>
        Client = 1
    }

    /// <summary>
    /// Defined the security authentication type
    /// </summary>
    public enum MV7000WirelessSecurityAuthentication
    {
        /// <summary>
        /// Selects tkip
        /// </summary>
        TKIP = 0,

        /// <summary>
        /// Selects aes
        /// </summary>
        AES = 1,
    }

    /// <summary>
    /// Defines the security mode
    /// </summary>
    public enum MV7000WirelessSecurityMode
    {
        /// <summary>
        /// Indicates no security
        /// </summary>
        None = 0,

        /// <summary>
        /// Indicates wep security
        /// </summary>
        WEP = 1,

        /// <summary>
        /// Indicates WPA2 personal
        /// </summary>
        WPA2_Personal = 2,

        /// <summary>
        /// Indicates WPA personal
        /// </summary>
        WPA_Personal = 3
    }      

    /// <summary>
    /// Defines the wireless security network type
    /// </summary>
    public enum MV7000WirelessSecurityNetworkTypes
    {
        /// <summary>
        /// infrastructure
        /// </summary>
        Infrastructure = 0
    }

    /// <summary>
    /// Defines wep authentification
    /// </summary>
    public enum MV7000WirelessSecurityWepAuthentification
    {
        /// <summary>
        /// Selects open authenticatioon
        /// </summary>
        Open = 0,

        /// <summary>
        /// Selects share authenticaiton
        /// </summary>
        Shared = 1,
    }    

    /// <summary>
    /// Defines the wep key
    /// </summary>
    public enum MV7000WirelessSecurityWepKeyIndex
    {
        /// <summary>
        /// Key1
        /// </summary>
        Key1 = 0,

        /// <summary>
        /// Key2
        /// </summary>
        Key2 = 1,

        /// <summary>
        /// Key3
        /// </summary>
        Key3 = 2,

        /// <summary>
        /// Key4
        /// </summary>
        Key4 = 3

    }

    /// <summary>
    /// Defines wireless secuiyt wep keey length
    /// </summary>
    public enum MV7000WirelessSecurityWepKeyLength
    {
        /// <summary>
        /// Key length of 64 bit
        /// </summary>
        Bit64 = 0,

        /// <summary>
        /// Key lendth 128 bit
        /// </summary>
        Bit128 = 1,
    }

    /// <summary>
    /// Defines the type of key
    /// </summary>
    public enum MV7000WirelessSecurityWepKeyType
    {
        /// <summary>
        /// Key type hex
        /// </summary>
        Hex = 0,

        /// <summary>
        /// KTYPE_ASCII
        /// </summary>
        Ascii = 1,
    }

    #endregion

    #region Helper structs
    
    /// <summary>
    /// Defines the multiplex of video in mosaïc mode 
    /// </summary>
    [Serializable]
    public struct MuxDisplayMode
    {
        /// <summary>
        /// Defines how many images per screen and which stream to selcet. From display position 0 to 31 (from left to right and top to bottom).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] TileAssignment;
    }

    #endregion

    /// <summary>
    /// Install orientation code of the G-sensor notification configuration.
    /// </summary>
    public enum MV7000_INSTALL_ORIENTATION
    {
        INSTALL_ORIENTATION_NOT_HORIZONTAL = 0,
        INSTALL_ORIENTATION_SIDE_X = 1,
        INSTALL_ORIENTATION_FRONT_Y = 2
    }

    /// <summary>
    /// Position of each G-sensor reaction in the notification state's GSensorAlarmHandle list.
    /// </summary>
    public enum HikAlarmGsensorPosition
    {
        ALARM_HANDLE_GSENSOR_BUZZER = 0,
        ALARM_HANDLE_GSENSOR_FAULTLED = 1,
        ALARM_HANDLE_GSENSOR_DISABLE_HDD = 2,
        ALARM_HANDLE_GSENSOR_COUNT = 3
    }

    #endregion // Mobotix Definitions    
}
