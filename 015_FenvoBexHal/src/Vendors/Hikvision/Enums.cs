namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// The exit codes of the HikDvrSdk
    /// </summary>
    public enum ErrorCodeHikSdk : int
    {
        /// <summary>
        /// No error
        /// </summary>
        NoError = 0,

        /// <summary>
        /// Credentials: this error refers to either a wrong Username or a wrong Password 
        /// </summary>
        Credentials = 1,

        /// <summary>
        /// The logged on user has insufficient privileges to perform the required command
        /// </summary>
        InsufficientPrivileges = 2,

        /// <summary>
        /// Video card not initialized, something must have gone wrong in the communication with device
        /// </summary>
        NotInitialized = 3,

        /// <summary>
        /// Channel number invalid. If you are using a mulitple video input card and/or a device with multiple analog inputs (i.e. more than 1 channel) make sure you specify the correct channel number. The first video input (only has 1 input) is channel 1. A dvr with 4 video inputs has channels 1-4
        /// </summary>
        InvalidChannelNumber = 4,

        /// <summary>
        /// Maxed out video connections. Either increase license or reduce connections
        /// </summary>
        VideoConnectionsMaxedOut = 5,

        /// <summary>
        /// The client version did not match the one of the SDK
        /// </summary>
        InvalidVersion = 6,

        /// <summary>
        /// Connection failed
        /// </summary>
        NetworkConnectionFailed = 7,

        /// <summary>
        /// Send failed
        /// </summary>
        NetworkSendError = 8,

        /// <summary>
        /// Data reception failed
        /// </summary>
        NetworkReceiveError = 9,

        /// <summary>
        /// Data is not being received. Check your network
        /// </summary>
        NetworkReceiveTimeout = 10,

        /// <summary>
        /// Invalid data reception
        /// </summary>
        NetworkBadData = 11,

        /// <summary>
        /// Order error
        /// </summary>
        OrderError = 12,

        /// <summary>
        /// The operation you are attempting to perform is not allowed. Contact your administrator if you believe this to be in error.
        /// </summary>
        OperationNotAllowed = 13,

        /// <summary>
        /// Operation timed out before the dvr could execute the command
        /// </summary>
        CommandTimeout = 14,

        /// <summary>
        /// Invalid serial port number
        /// </summary>
        BadSerialPortNumber = 15,

        /// <summary>
        /// Invalid alarm port number
        /// </summary>
        BadAlarmPortNumber = 16,

        /// <summary>
        /// Parameter error
        /// </summary>
        ParameterError = 17,

        /// <summary>
        /// Video card channel error
        /// </summary>
        ChannelException = 18,

        /// <summary>
        /// No hard disk
        /// </summary>
        NoHardDisk = 19,

        /// <summary>
        /// Bad hard disk number
        /// </summary>
        BadDiskNumber = 20,

        /// <summary>
        /// Hard disk is full
        /// </summary>
        DiskFull = 21,

        /// <summary>
        /// Hard disk is error
        /// </summary>
        DiskError = 22,

        /// <summary>
        /// Operation not supported
        /// </summary>
        NotSupported = 23,

        /// <summary>
        /// Busy, there is another person logging on, please retry in a short while
        /// </summary>
        Busy = 24,

        /// <summary>
        /// Modification failed
        /// </summary>
        FailedToModify = 25,

        /// <summary>
        /// Password format error
        /// </summary>
        PasswordFormatError = 26,

        /// <summary>
        /// Hard disk is being formatted
        /// </summary>
        DiskFormattingInProgress = 27,

        /// <summary>
        /// Not enough resources in the device
        /// </summary>
        DvrNoResources = 28,

        /// <summary>
        /// Upgrade operation failed
        /// </summary>
        DvrOperationFailed = 29,

        /// <summary>
        /// Open PC sound failed
        /// </summary>
        CouldntOpenPcAudio = 30,

        /// <summary>
        /// PC speaker is occupied
        /// </summary>
        PcAudioBusy = 31,

        /// <summary>
        /// Invalid time
        /// </summary>
        InvalidTime = 32,

        /// <summary>
        /// No file exists
        /// </summary>
        NoFile = 33,

        /// <summary>
        /// Error creating recording
        /// </summary>
        FileCreationError = 34,

        /// <summary>
        /// Could not open file
        /// </summary>
        FileOpenFailed = 35,

        /// <summary>
        /// Couldtn finish operation
        /// </summary>
        OperationNotFinished = 36,

        /// <summary>
        /// Couldn't get time
        /// </summary>
        FailedToGetVideoTime = 37,

        /// <summary>
        /// Playback failed
        /// </summary>
        PlayFailure = 38,

        /// <summary>
        /// Invalid file format
        /// </summary>
        FileFormatError = 39,

        /// <summary>
        /// This error refers to the path where we save the local file. For instance we are trying to store a video into c:\video\. If that directory does not exist then we issue this problem
        /// </summary>
        DirectoryPathError = 40,

        /// <summary>
        /// Resource allocation error
        /// </summary>
        ResourceAllocationError = 41,

        /// <summary>
        /// Audio card error
        /// </summary>
        AudioCardError = 42,

        /// <summary>
        /// Buffer is too small
        /// </summary>
        BufferTooSmall = 43,

        /// <summary>
        /// Error creating socket
        /// </summary>
        CreateSocketError = 44,

        /// <summary>
        /// Error setting socket
        /// </summary>
        SetSocketError = 45,

        /// <summary>
        /// The maximum number of streams the SDK can handle has been surpassed ( 1000 at the time)
        /// </summary>
        MaxNumberStreamsAllowedBySdk = 46,

        /// <summary>
        /// User doesn't exist
        /// </summary>
        UserDoesntExist = 47,

        /// <summary>
        /// Error writing to flash
        /// </summary>
        FlashWriteError = 48,

        /// <summary>
        /// DVR firmware upgrade failed
        /// </summary>
        FirmwareUpgradeFailed = 49,

        /// <summary>
        /// Video card encoding failed
        /// </summary>
        DecoderCardInitialized = 50,

        /// <summary>
        /// Playback failed
        /// </summary>
        PlayerFailed = 51,

        /// <summary>
        /// Maximum number of users attained
        /// </summary>
        MaxNumberUsersLoggedIntoDvr = 52,

        /// <summary>
        /// Failed obtaining Ip and mac address from remote device
        /// </summary>
        CouldntGetIpAndMacAddress = 53,

        /// <summary>
        /// Decoding not available
        /// </summary>
        NoEncoding = 54,

        /// <summary>
        /// Ip didn't match
        /// </summary>
        IpMismatch = 55,

        /// <summary>
        /// Mac address didn't match
        /// </summary>
        MacAddressMismatch = 56,

        /// <summary>
        /// Upgrade file doesn't match the language
        /// </summary>
        UpgradeLanguageMismatch = 57,

        /// <summary>
        /// Maximum playback instances attained
        /// </summary>
        MaximumPlayerNumber = 58,

        /// <summary>
        /// Insufficient backup space
        /// </summary>
        NotEnoughBackupSpace = 59,

        /// <summary>
        /// No backup device
        /// </summary>
        NoBackupDevice = 60,

        /// <summary>
        /// Bits per pixel error; that's the data streamed with more or less quality (could be seen as a corruption, but it is actually not)
        /// </summary>
        PictureBitsError = 61,

        /// <summary>
        /// Dimension error
        /// </summary>
        PictureDimensionError = 62,

        /// <summary>
        /// Image size error. The raw image can't be greater than 16KB
        /// </summary>
        PictureSizeError = 63,

        /// <summary>
        /// Could not open player SDK
        /// </summary>
        LoadPlayerSDKFailed = 64,

        /// <summary>
        /// Player SDK version mismatch
        /// </summary>
        LoadPlayerSDKProcError = 65,

        /// <summary>
        /// Exception code for SDK load error
        /// </summary>
        LoadSdkFailed = 66,

        /// <summary>
        /// Exception code for SDK load error, mismatch in version
        /// </summary>
        LoadSdkProcError = 67,

        /// <summary>
        /// Error calling the dll... check functions and documentation
        /// </summary>
        SdkInvokeError = 68,

        /// <summary>
        /// Voice talk exception code
        /// </summary>
        VoiceMonopolized = 69,

        /// <summary>
        /// Error registering on multicast
        /// </summary>
        JoinMulticastFailed = 70, //The error refers to the parameter IpAddr of the struct NET_DVR_DEVICEINFO_V30 

        /// <summary>
        /// Create directory error
        /// </summary>
        CreateLogDirectoryError = 71,

        /// <summary>
        /// Bind to objects failed
        /// </summary>
        BindSocketError = 72,

        /// <summary>
        /// Socket connection broken
        /// </summary>
        SocketHasbeenDisconnected = 73,

        /// <summary>
        /// Number already being used. This error is absolutely frustrating as there's no way for you to find out if it refers to the UserID(the value we use to log into the dvr), Channel(so they didn't start playback) or any other id for the object being used
        /// </summary>
        UserIdIsBeingUsed = 74,

        /// <summary>
        /// Couldn't establish socket connection
        /// </summary>
        SocketListenError = 75,

        /// <summary>
        /// Execution error, when you are using voice talk functions and getting signal while you're not talking
        /// </summary>
        ApplicationError = 76,

        /// <summary>
        /// Couldn't write because it's being used
        /// </summary>
        WriteFileFailed = 77,

        /// <summary>
        /// The error refers to the hard disk formatting; you should always check this property before trying to format
        /// </summary>
        CannotFormatReadOnlyDisk = 78,

        /// <summary>
        /// Username already exists
        /// </summary>
        UserNameAlreadyExists = 79,

        /// <summary>
        /// Device type match error
        /// </summary>
        DeviceTypeError = 80,

        /// <summary>
        /// Language match error
        /// </summary>
        LanguageError = 81,

        /// <summary>
        /// Parameter version mismatch
        /// </summary>
        ParameterVersionError = 82,

        /// <summary>
        /// When adding an IP camera to a channel, if it doesn't exist, the dvr will use error codes 70 to 77
        /// </summary>
        IPCameraIsOffline = 83,

        /// <summary>
        /// Rtsp module exception
        /// </summary>
        RtspSdkError = 84,

        /// <summary>
        /// Exception when converting error between upper and lower layers
        /// </summary>
        ConversionSDKError = 85,

        /// <summary>
        /// Too many IP cameras connected to the dvr when this error is sent
        /// </summary>
        IPCameraCountOverflow = 86,

        /// <summary>
        /// Parameter type error
        /// </summary>
        ParameterModeError = 88,

        /// <summary>
        /// Failed to get port number
        /// </summary>
        RtspGetPortFailed = 407,

        /// <summary>
        /// DESCRIBE exception reply message Send timeout
        /// </summary>
        RtspDescribeSendTimeout = 411,

        /// <summary>
        /// Describe exception reply message, send error
        /// </summary>
        RtspDescribeSendError = 412,

        /// <summary>
        /// Describe exception reply message, receive timeout
        /// </summary>
        RtspDescribeReceiveTimeout = 413,

        /// <summary>
        /// Describe exception reply message, receive lost
        /// </summary>
        RtspDescribeReceiveDataLost = 414,

        /// <summary>
        /// Describe exception reply message , receive error
        /// </summary>
        RtspDescribeReceiveError = 415,

        /// <summary>
        /// Describe exception reply message , server error
        /// </summary>
        RtspDescribeServerError = 416,

        /// <summary>
        /// Setup exception reply message , Send timeout
        /// </summary>
        RtspSetupSendTimeout = 421,

        /// <summary>
        /// Setup exception reply message , send error
        /// </summary>
        RtspSetupSendError = 422,

        /// <summary>
        /// Setup exception reply message , receive timeout
        /// </summary>
        RtspSetupReceiveTimeout = 423,

        /// <summary>
        /// Setup exception reply message , receive lost
        /// </summary>
        RtspSetupReceiveDataLost = 424,

        /// <summary>
        /// Setup exception reply message , receive error
        /// </summary>
        RtspSetupReceiveError = 425,

        /// <summary>
        /// Setup exception reply message , setup over max channel
        /// </summary>
        RtspSetupOverMaxChannel = 426,

        /// <summary>
        /// Play exception reply message , send timeout
        /// </summary>
        RtspPlaySendTimeout = 431,

        /// <summary>
        /// Play exception reply message , send error
        /// </summary>
        RtspPlaySendError = 432,

        /// <summary>
        /// Play exception reply message , receive timeout
        /// </summary>
        RtspPlayReceiveTimeout = 433,

        /// <summary>
        /// Play exception reply message , receive lost
        /// </summary>
        RtspPlayReceiveDataLost = 434,

        /// <summary>
        /// Play exception reply message , receive error
        /// </summary>
        RtspPlayReceiveError = 435,

        /// <summary>
        /// Play exception reply message , server error
        /// </summary>
        RtspPlayServerError = 436,

        /// <summary>
        /// Teardown exception reply message , send timeout
        /// </summary>
        RtspTeardownSendTimeout = 441,

        /// <summary>
        /// Teardown exception reply message , send error
        /// </summary>
        RtspTeardownSendError = 442,

        /// <summary>
        /// Teardown exception reply message , receive timeout
        /// </summary>
        RtspTeardownReceiveTimeout = 443,

        /// <summary>
        /// Teardown exception reply message , receive lost
        /// </summary>
        RtspTeardownReceiveDataLost = 444,

        /// <summary>
        /// Teardown exception reply message , receive error
        /// </summary>
        RtspTeardownReceiveError = 445,

        /// <summary>
        /// Teardown exception reply message , server error
        /// </summary>
        RtspTeardownServerError = 446,

        /// <summary>
        /// No error
        /// </summary>
        PlayM4NoErrorPlayM4 = 500,

        /// <summary>
        /// Invalid param
        /// </summary>
        PlayM4InputParameterIsInvalid = 501,

        /// <summary>
        /// Function called out of order
        /// </summary>
        PlayM4FunctionCalledOutOfOrder = 502,

        /// <summary>
        /// Timer error
        /// </summary>
        PlayM4TimerError = 503,

        /// <summary>
        /// Video decoding error
        /// </summary>
        PlayM4DecodeVideoError = 504,

        /// <summary>
        /// Audio decoding error
        /// </summary>
        PlayM4DecodeAudioError = 505,

        /// <summary>
        /// Memory couldn't be allocated
        /// </summary>
        PlayM4AllocMemoryError = 506,

        /// <summary>
        /// Couldn't open file
        /// </summary>
        PlayM4OpenFileError = 507,

        /// <summary>
        /// Create thread error
        /// </summary>
        PlayM4CreateObjError = 508,

        /// <summary>
        /// Create ddraw object error (Direct VideoDraw)
        /// </summary>
        PlayM4CreateDdrawError = 509,

        /// <summary>
        /// Create offscreen surface error
        /// </summary>
        PlayM4CreateOffScreenError = 510,

        /// <summary>
        /// Buffer overflow
        /// </summary>
        PlayM4BufferOverflow = 511,

        /// <summary>
        /// Create sound error
        /// </summary>
        PlayM4CreateSoundError = 512,

        /// <summary>
        /// Set volume error
        /// </summary>
        PlayM4SetVolumeError = 513,

        /// <summary>
        /// Support files only
        /// </summary>
        PlayM4SupportFileOnly = 514,

        /// <summary>
        /// Supports streams only
        /// </summary>
        PlayM4SupportStreamOnly = 515,

        /// <summary>
        /// System doesn't support
        /// </summary>
        PlayM4SystemNotSupported = 516,

        /// <summary>
        /// No file head info
        /// </summary>
        PlayM4FileHeaderUnknown = 517,

        /// <summary>
        /// Decoder version mismatch
        /// </summary>
        PlayM4VersionIncorrect = 518,

        /// <summary>
        /// Initialize decoder error
        /// </summary>
        PlayM4InitDecoderError = 519,

        /// <summary>
        /// File is one way (maybe live)
        /// </summary>
        PlayM4CheckFileError = 520,

        /// <summary>
        /// Timer initialization error
        /// </summary>
        PlayM4InitTimerError = 521,

        /// <summary>
        /// Bitblt error
        /// </summary>
        PlayM4BltError = 522,

        /// <summary>
        /// Update error
        /// </summary>
        PlayM4UpdateError = 523,

        /// <summary>
        /// Attempted to open more than one file; currently the only valid way - keep live on a channel and recorded video on another channel
        /// </summary>
        PlayM4OpenFileErrorMultiple = 524,

        /// <summary>
        /// At this level should not create a video file (might be a problem with dynamic resolution change and SDK processing level)
        /// </summary>
        PlayM4OpenFileErrorVideo = 525,

        /// <summary>
        /// JPEG compression error (snapshots)
        /// </summary>
        PlayM4JpegCompressionError = 526,

        /// <summary>
        /// Current encoding/decoding doesn't support extracting encoding (H261...)
        /// </summary>
        PlayM4ExtractNotSupported = 527,

        /// <summary>
        /// Something went wrong while extracting encoding
        /// </summary>
        PlayM4ExtractDataError = 528

    }

    /// <summary>
    /// Exception codes
    /// </summary>
    public enum ExceptionCodes : int
    {
        /// <summary>
        /// These values are reported by the SDK, so they must stay exactly as declared. The values
        /// 0x8009 to 0x800F are skipped, so nothing that range arrives here maps to a named member.
        /// </summary>
        EXCEPTION_EXCHANGE = 0x8000,//User /Dvr data interaction exceptions (authentication failure due to different protocols)
        EXCEPTION_AUDIOEXCHANGE = 0x8001, //Voiceq exceptions
        EXCEPTION_ALARM = 0x8002, //Alarm exchange exceptions
        NetworkPreviewFailed = 0x8003, //Network preview failed
        EXCEPTION_SERIAL = 0x8004, //Transparent channel exceptions
        /// <summary>
        /// Reconnection failure has its own code, distinct from the success codes 0x8008, 0x8015
        /// and 0x8016 further down.
        /// </summary>
        CouldNotReconnect = 0x8005, //Reconnection failed
        EXCEPTION_ALARMRECONNECT = 0x8006, //Alarm reconnect exception
        EXCEPTION_SERIALRECONNECT = 0x8007, //Transparent channel reconnect exception
        /// <summary>
        /// Despite the enum name, this code and 0x8015 and 0x8016 report a successful reconnect. A
        /// handler that treats every member as a failure will misreport these.
        /// </summary>
        SERIAL_RECONNECTSUCCESS = 0x8008, //Transparent channel reconnect sucess
        /// <summary>
        /// The codes jump from 0x8008 to 0x8010 here, so a range check over this enum cannot assume
        /// the values are contiguous.
        /// </summary>
        EXCEPTION_PLAYBACK = 0x8010, //Playback abnormal or exception
        DiskFormatting = 0x8011, //Disk formatting
        EXCEPTION_PASSIVEDECODE = 0x8012, //Passive decoding of exceptional or abnormal
        EXCEPTION_EMAILTEST = 0x8013, //Email testing exceptions
        EXCEPTION_BACKUP = 0x8014, //Backup exceptions
        PREVIEW_RECONNECTSUCCESS = 0x8015, //Real-time preview of the reconnection of success
        /// <summary>
        /// Last declared code. Values outside 0x8000 to 0x8016, or inside the unnamed gap, still
        /// cast to this enum but match no member.
        /// </summary>
        ALARM_RECONNECTSUCCESS = 0x8016, //Alarm reconnect sucess
    }

    /// <summary>
    /// All corrections are multiples of 0x100, so none of them touch bits below 0x100. They are not
    /// independent flags, though: FEC_CORRECT_360 (0x300) equals FEC_CORRECT_180 | FEC_CORRECT_PTZ,
    /// so test for equality rather than with bit masks.
    /// </summary>
    public enum FECCORRECTTYPE
    {
        /// <summary>
        /// Doesn't support PTZ corrections; this value must be specified for both inputs
        /// </summary>
        FEC_CORRECT_PTZ = 0x100,
        /// <summary>
        /// 0x200 shares no bits with FEC_CORRECT_PTZ, but see FEC_CORRECT_360, which combines both.
        /// </summary>
        FEC_CORRECT_180 = 0x200,
        /// <summary>
        /// 0x300 is the bitwise OR of 0x100 and 0x200. A HasFlag or mask test against either of
        /// those would also match this value.
        /// </summary>
        FEC_CORRECT_360 = 0x300,
        /// <summary>
        /// 0x400 is the only correction with a bit of its own that no other member uses.
        /// </summary>
        FEC_CORRECT_LAT = 0x400
    }

    /// <summary>
    /// Placement values are 1 to 3 and fit below 0x100, so they never overlap the bits used by
    /// FECCORRECTTYPE. The enum has no 0 member, so default(FECPLACETYPE) is not a named placement.
    /// </summary>
    public enum FECPLACETYPE
    {
        /// <summary>
        /// Head facing down
        /// </summary>
        FEC_PLACE_WALL = 1,
        /// <summary>
        /// Head facing up
        /// </summary>
        FEC_PLACE_FLOOR = 2,
        /// <summary>
        /// Doesn't support wall or ceiling displays (this must be specify for both inputs)
        /// </summary>
        FEC_PLACE_CEILING = 3
    }

    /// <summary>
    /// The SDK reads these as 0 or 1. InsideRadius is also the default value of the enum.
    /// </summary>
    public enum GRadiusOptionsEnum
    {
        /// <summary>
        /// Zero, so an uninitialised field of this type reads as InsideRadius.
        /// </summary>
        InsideRadius = 0,
        OutsideRadius = 1
    }

    /// <summary>
    /// Zero means unlocked, so a default or zero-filled value reads as unlocked.
    /// </summary>
    public enum FileIsLocked : int
    {
        /// <summary>
        /// Default value of the enum.
        /// </summary>
        unlocked = 0,
        locked = 1
    }

    /// <summary>
    /// Hard disk status
    /// </summary>
    public enum DeviceStatus : int
    {
        /// <summary>
        /// Zero is also default(DeviceStatus), so a field that was never filled in reads as Normal
        /// rather than as an error.
        /// </summary>
        Normal = 0, // Normal
        /// <summary>
        /// Any value above 2 that comes back from the device casts here without matching a member.
        /// </summary>
        CpuToHigh = 1, // Cpu is too high
        HardwareError = 2, // Hardware errors
    }

    /// <summary>
    /// Hikvision DVR hard disk status
    /// </summary>
    public enum HardwareStatus
    {
        /// <summary>
        /// There is no 0 member, so default(HardwareStatus) matches no named status. Check for
        /// defined values before switching on one read from a device.
        /// </summary>
        Sleep = 1, // Dormancy
        /// <summary>
        /// Only two states are named. Any other raw value falls outside the enum.
        /// </summary>
        Abnormal = 2, //An exception
    }

    /// <summary>
    /// Hik device types enum
    /// </summary>
    public enum HikDeviceType
    {
        /// <summary>
        /// Zero, so default(HikDeviceType) is Unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// The model codes are fixed by the device and not contiguous (90 to 92, then 100). Do not
        /// derive them arithmetically.
        /// </summary>
        TVE1600 = 90,
        TVE800 = 91,
        TVE400 = 92,
        TVF = 100,
        /// <summary>
        /// The enum is int-based, so Undefined is 255,
        /// not -1, which matches a device type field read as an unsigned byte.
        /// </summary>
        Undefined = 255
    }

    /// <summary>
    /// Firmware upgrade status enum
    /// </summary>
    public enum FirmwareUpgradeStatus : int
    {
        /// <summary>
        /// Failed is -1 and there is no 0 member, so default(FirmwareUpgradeStatus) is not a named
        /// status.
        /// </summary>
        Failed = -1,
        /// <summary>
        /// Success is 1. Values 2 to 4 are separate progress and failure states, so a check for
        /// success must compare to this member rather than test for a positive value.
        /// </summary>
        SuccessfullyUpgraded = 1,
        /// <summary>
        /// Still in progress, so callers polling the status should keep waiting rather than treat
        /// this as a final result.
        /// </summary>
        IsUpgrading = 2,
        /// <summary>
        /// A distinct failure from -1. Both must be handled as failures.
        /// </summary>
        FailedUpgrading = 3,
        /// <summary>
        /// The upgrade ended because the connection dropped. This is a separate failure case from
        /// both -1 and 3.
        /// </summary>
        NetworkDisconnected = 4
    }

    /// <summary>
    /// Hikvision camera device configuration command dictionary
    /// </summary>
    public enum DeviceConfigCommand : int
    {
        /// <summary>
        /// These numbers are the command identifiers sent to the device and must not be renumbered.
        /// Members are not declared in numeric order, and the values are explicit, so reordering
        /// declarations is harmless but changing a number is not.
        /// </summary>
        NET_DVR_GET_DEVICECFG = 100, // Get device parameters
        NET_DVR_SET_DEVICECFG = 101, // Configuration device parameters
        NET_DVR_GET_NETCFG = 102, // Get network parameters to obtain
        NET_DVR_SET_NETCFG = 103, // Network parameters configuration
        NET_DVR_GET_PICCFG = 104, // Obtain image parameters
        NET_DVR_SET_PICCFG = 105, // Configuration image parameters
        NET_DVR_GET_COMPRESSCFG = 106, // Get compressed parameter
        NET_DVR_SET_COMPRESSCFG = 107, // Configuration compression parameters
        NET_DVR_GET_RECORDCFG = 108, // Get record schedule parameters
        NET_DVR_SET_RECORDCFG = 109, // Configuration record schedule parameters
        NET_DVR_GET_DECODERCFG = 110, // Get decoder parameters
        NET_DVR_SET_DECODERCFG = 111, // Configure decoder parameters
        NET_DVR_GET_RS232CFG = 112, // Access 232 serial port parameters
        NET_DVR_SET_RS232CFG = 113, // Configuration 232 serial port parameters
        NET_DVR_GET_ALARMINCFG = 114, // Access alarm input parameters
        NET_DVR_SET_ALARMINCFG = 115, // Configuration alarm input parameters
        NET_DVR_GET_ALARMOUTCFG = 116, // Obtain alarm output parameters
        NET_DVR_SET_ALARMOUTCFG = 117, // Configuration alarm output parameters
        NET_DVR_GET_TIMECFG = 118, // Headend DVR time acquisition
        NET_DVR_SET_TIMECFG = 119, // Configuration headend DVR time
        NET_DVR_GET_PREVIEWCFG = 120, // Headend DVR screen previews to obtain parameters
        NET_DVR_SET_PREVIEWCFG = 121, // Configuration headend DVR Screen Preview parameters
        NET_DVR_GET_VIDEOOUTCFG = 122, // Headend DVR video output to obtain parameters
        NET_DVR_SET_VIDEOOUTCFG = 123, // Headend DVR configuration of video output parameters
        NET_DVR_GET_USERCFG = 124, // Get user parameters
        NET_DVR_SET_USERCFG = 125, // Configure user parameters
        NET_DVR_GET_EXCEPTIONCFG = 126, // Get the exception parameters
        NET_DVR_SET_EXCEPTIONCFG = 127, // Configure Exception parameters
        NET_DVR_GET_ZONEANDDST = 128, // Get acquisition time zone and daylight saving time parameters
        NET_DVR_SET_ZONEANDDST = 129, // Configuration time zone and daylight saving time parameters
        NET_DVR_GET_SHOWSTRING = 130, // Acquire preview user-defined lanuage parameters
        NET_DVR_SET_SHOWSTRING = 131, // Configurate preview custom lanuage parameters
        /// <summary>
        /// 132 and 133 are skipped, so no command exists between these pairs.
        /// </summary>
        NET_DVR_GET_FTPCFG = 134, // Get the FTP upgrade parameters
        NET_DVR_SET_FTPCFG = 135, // Configuration FTP upload parameters
        /// <summary>
        /// The _EX commands jump to 200. Each GET/SET pair here still differs by one.
        /// </summary>
        NET_DVR_GET_PICCFG_EX = 200, // Obtain extended image parameters
        NET_DVR_SET_PICCFG_EX = 201, // Acquisition Extended image parameters
        NET_DVR_GET_COMPRESSCFG_EX = 204, // Get extended compression parameters
        NET_DVR_SET_COMPRESSCFG_EX = 205, // Configuration extended compression parameters
        NET_DVR_GET_COMPRESSCFG_TIMELAPSE = 208, // Get calendar extended compression parameters
        NET_DVR_SET_COMPRESSCFG_TIMELAPSE = 209, // Configuration calendar extended compression parameters
        /// <summary>
        /// The trailing number is text the SDK documentation attached to the command. It is not
        /// part of the value.
        /// </summary>
        NET_DVR_GET_NETAPPCFG = 222, // Get network application parameter (NTP,DDNS) 0.97
        NET_DVR_SET_NETAPPCFG = 223, // Configuration network application parameters (NTP, DDNS) 0.97
        NET_DVR_GET_NTPCFG = 224, // Get NTP configuration
        NET_DVR_SET_NTPCFG = 225, // Configuration NTP parameters
        NET_DVR_GET_NFSCFG = 230, // Get the NFS configuration
        NET_DVR_SET_NFSCFG = 231, // Configuration NFS parameters
        NET_DVR_GET_EMAILPARACFG = 250, // Get Email parameters
        NET_DVR_SET_EMAILPARACFG = 251, // Configuration Email parameters
        NET_DVR_GET_LOCALDISPLAYCFG = 254, // Get local control configuration
        NET_DVR_SET_LOCALDISPLAYCFG = 255, // Configuration local control configuration
        NET_DVR_GET_DDNSCFG_EX = 274, // Get DDNS configuration
        NET_DVR_SET_DDNSCFG_EX = 275, // Configure DDNS
        /// <summary>
        /// From here the GET-even/SET-odd pattern of the earlier pairs no longer holds: 306 is a
        /// SET and 307 a GET. Do not infer direction from parity.
        /// </summary>
        NET_DVR_GET_AP_INFO_LIST = 305, // Get wireless access point information
        NET_DVR_SET_WIFI_CFG = 306, // Wi-Fi configuration parameters
        NET_DVR_GET_WIFI_CFG = 307, // Get Wi-Fi configuration parameters
        /// <summary>
        /// Again SET is even and GET odd. The direction comes only from the name.
        /// </summary>
        NET_DVR_SET_WIFI_WORKMODE = 308, // Configuration work mode parameters
        NET_DVR_GET_WIFI_WORKMODE = 309, // Get the work mode parameters
        /// <summary>
        /// The _V30 commands are separate identifiers from their older counterparts, such as 102
        /// versus 1000. Sending one with the other's structure will not match what the device
        /// expects.
        /// </summary>
        NET_DVR_GET_NETCFG_V30 = 1000, // Extended network parameters Get
        NET_DVR_SET_NETCFG_V30 = 1001, // Extended network parameters Configuration
        NET_DVR_GET_PICCFG_V30 = 1002, // Channel image parameter acquisition
        NET_DVR_SET_PICCFG_V30 = 1003, // Channel image parameter configuration
        NET_DVR_GET_RECORDCFG_V30 = 1004, // Get record schedule parameters
        NET_DVR_SET_RECORDCFG_V30 = 1005, // Configuration record schedule parameters
        NET_DVR_GET_DDNSCFG_V30 = 1010, // Extended DDNS acquisition
        NET_DVR_SET_DDNSCFG_V30 = 1011, // Extended DDNS configuration
        NET_DVR_GET_EMAILCFG_V30 = 1012, // E-Mail configuration Get
        NET_DVR_SET_EMAILCFG_V30 = 1013, // Configuration Email parameters
        NET_DVR_GET_ALARMINCFG_V30 = 1024, // Access alarm input parameters
        NET_DVR_SET_ALARMINCFG_V30 = 1025, // Configuration alarm input parameters
        NET_DVR_GET_ALARMOUTCFG_V30 = 1026, // Obtain alarm output parameters
        NET_DVR_SET_ALARMOUTCFG_V30 = 1027, // Configuration alarm output parameters
        NET_DVR_GET_VIDEOOUTCFG_V30 = 1028, // Video output parameters Get
        NET_DVR_SET_VIDEOOUTCFG_V30 = 1029, // Configuration video output parameters
        NET_DVR_GET_SHOWSTRING_V30 = 1030, // Multi-lingual user-defined overlay character parameters Get
        NET_DVR_SET_SHOWSTRING_V30 = 1031, // Configuration to overlay the character customized Multi-language parameters
        NET_DVR_GET_EXCEPTIONCFG_V30 = 1034, // Exception parameters Get
        NET_DVR_SET_EXCEPTIONCFG_V30 = 1035, // Configuration exception parameters
        NET_DVR_GET_NET_DISKCFG = 1038, // Get network disk Profile
        NET_DVR_SET_NET_DISKCFG = 1039, // Configuration network disk Profile
        NET_DVR_GET_COMPRESSCFG_V30 = 1040, // Channel compression parameters Get
        NET_DVR_SET_COMPRESSCFG_V30 = 1041, // Channel to compress the configuration parameters
        NET_DVR_GET_DECODERCFG_V30 = 1042, // Access decoder parameters
        NET_DVR_SET_DECODERCFG_V30 = 1043, // Decoder parameters
        NET_DVR_GET_PREVIEWCFG_V30 = 1044, // Get the preview parameters
        NET_DVR_SET_PREVIEWCFG_V30 = 1045, // Configuration real-time preview parameters
        NET_DVR_GET_IPPARACFG = 1048, // Obtain IP access and alarm input and output parameters
        NET_DVR_SET_IPPARACFG = 1049, // Configuration IP access and alarm input and output parameters
        NET_DVR_GET_IPALARMINCFG = 1050, // Getting IP access alarm input parameters
        NET_DVR_SET_IPALARMINCFG = 1051, // Configuration IP access alarm input parameters
        NET_DVR_GET_IPALARMOUTCFG = 1052, // Access IP access alarm output parameters
        NET_DVR_SET_IPALARMOUTCFG = 1053, // Configuration IP access alarm output parameters
        /// <summary>
        /// The trailing 9000 in the text is part of the original description, not a value.
        /// </summary>
        NET_DVR_GET_HDGROUP_CFG = 1056, // Obtain multi-hard disk Disk 9000
        NET_DVR_SET_HDGROUP_CFG = 1057, // Multi-hard disk configuration
        NET_DVR_GET_IPPARACFG_V31 = 1060, // Obtain IP access and alarm input and output capacity parameters
        NET_DVR_SET_IPPARACFG_V31 = 1061, // Configuration IP access and alarm input and output capacity parameters
        /// <summary>
        /// The text says zero access, but the value only identifies the _V40 IP parameter command.
        /// Go by the number and name.
        /// </summary>
        NET_DVR_GET_IPPARACFG_V40 = 1062, // Obtain zero access configuration parameters
        NET_DVR_SET_IPPARACFG_V40 = 1063, // Zero access configuration parameters
        /// <summary>
        /// 1100 and 1101 are the _V40 versions of commands 100 and 101.
        /// </summary>
        NET_DVR_GET_DEVICECFG_V40 = 1100, // Get device parameters
        NET_DVR_SET_DEVICECFG_V40 = 1101, // Configuration device parameters
        NET_DVR_GET_ZEROCHANCFG = 1102, // Get zero channel coding parameters
        NET_DVR_SET_ZEROCHANCFG = 1103, // Zero channel coding configuration parameters
        NET_DVR_GET_SNMPCFG = 1112, // Obtain SNMP configuration
        NET_DVR_SET_SNMPCFG = 1113, // SNMP configuration of
        NET_DVR_GET_SNMPCFG_V30 = 1114, // Obtain SNMP configuration (EX)
        NET_DVR_SET_SNMPCFG_V30 = 1115, // SNMP configuration (EX)
        NET_DVR_GET_RAID_ADAPTER_INFO = 1134, //Obtain array card information
        NET_DVR_SET_RAID_ADAPTER_INFO = 1135, //Set the array card information
        /// <summary>
        /// GET is odd (1161) and SET even (1162) here, another place where parity does not give
        /// direction.
        /// </summary>
        NET_DVR_GET_NETCFG_MULTI = 1161, // Obtain multi-network parameter configuration
        NET_DVR_SET_NETCFG_MULTI = 1162, // Set multi-network parameter configuration
        NET_DVR_GET_CMSPARA = 1170, // Acquisition data management parameters
        NET_DVR_SET_CMSPARA = 1171, // Setting the data management parameters
        /// <summary>
        /// There is a GET with no matching SET.
        /// </summary>
        NET_DVR_GET_DIALSTATUS = 1172, // Obtain dial-up state
        NET_DVR_GET_SMSRELATIVEPARA = 1173, // With information passing acquisition parameters
        NET_DVR_SET_SMSRELATIVEPARA = 1174, // The information and set the transmission of parameters
        /// <summary>
        /// A PIN status query, paired with a differently named send command at 1176 rather than a
        /// SET of the same name.
        /// </summary>
        NET_DVR_GET_PINSTATUS = 1175, // Query SIM card PIN status
        NET_DVR_SET_PINCMD = 1176, // Send PIN code
        NET_DVR_GET_HOLIDAY_PARAM_CFG = 1240, // Access vacation schedule parameters
        NET_DVR_SET_HOLIDAY_PARAM_CFG = 1241, // Setting the vacation schedule parameters
        NET_DVR_GET_NETWORK_BONDING = 1254, // Obtain network binding (aggregation) parameters
        NET_DVR_SET_NETWORK_BONDING = 1255, // Network binding (aggregation) parameters
        NET_DVR_GET_DISK_QUOTA_CFG = 1278, // Get the cloud storage configuration parameters
        NET_DVR_SET_DISK_QUOTA_CFG = 1279, // Cloud storage configuration parameters set
        NET_DVR_GET_JPEG_CAPTURE_CFG = 1280, // Obtain pictures capture parameters
        NET_DVR_SET_JPEG_CAPTURE_CFG = 1281, // Configuration capture parameters
        NET_DVR_GET_SCHED_CAPTURECFG = 1282, // Access interval capture parameters
        NET_DVR_SET_SCHED_CAPTURECFG = 1283, // Configuration interval capture parameters
        NET_DVR_GET_VGA_PREVIEWCFG = 1284, // Obtain VGA preview parameters
        NET_DVR_SET_VGA_PREVIEWCFG = 1285, // Configuration VGA preview parameters
        NET_DVR_GET_VIDEO_INPUT_EFFECT = 1286, // Obtain video output parameters (used to adjust the display mode)
        NET_DVR_SET_VIDEO_INPUT_EFFECT = 1287, // Configuration video output parameters (used to adjust the display mode)
        /// <summary>
        /// 2007 is a GET whose SET (2018) is not adjacent. Pair commands by name, not by value
        /// offset.
        /// </summary>
        NET_DVR_GET_BANDWIDTH_STATUS = 2007, // Get the bandwidth status information
        /// <summary>
        /// The trailing number is part of the description text, not part of the command value.
        /// </summary>
        NET_DVR_EZDDNS_REGISTER = 2008, // Register EasyDDNS Service 6.1.4.9
        NET_DVR_GET_ALARMPOOL_PROPERTY = 2009, // Gets the alarm host shared memory attributes
        NET_DVR_GET_USERCFG_V30_EX = 2010, // Get account parameters
        NET_DVR_SET_USERCFG_V30_EX = 2011, // Configuration accounts
        NET_DVR_GET_ALARM_AUDIO_CFG = 2014, // Access audio alarm configuration parameters
        NET_DVR_SET_ALARM_AUDIO_CFG = 2015, // Configuration audio alarm configuration parameters
        NET_DVR_GET_BANDWIDTH_CFG = 2016, // Obtain bandwidth configuration parameters
        NET_DVR_SET_BANDWIDTH_CFG = 2017, // Configuration bandwidth configuration parameters
        /// <summary>
        /// The SET for the bandwidth status (2007) sits here, eleven values away.
        /// </summary>
        NET_DVR_SET_BANDWIDTH_STATUS = 2018, // Set bandwidth status
        NET_DVR_GET_AUTOBACKUP_CFG = 2019, // Obtain auto-backup configuration
        NET_DVR_SET_AUTOBACKUP_CFG = 2020, // Configuration auto-backup
        /// <summary>
        /// A read-only status command, with no SET.
        /// </summary>
        NET_DVR_GET_AUTOBACKUP_STATUS = 2021, //Obtain auto-backup status information
        NET_DVR_GET_PICCFG_V31 = 2022, // Obtain image parameter
        NET_DVR_SET_PICCFG_V31 = 2023, // Configuration image parameter
        NET_DVR_GET_SYSTEM_DATETIME_CFG = 2024, // Get Date and Time Configuration
        NET_DVR_SET_SYSTEM_DATETIME_CFG = 2025, // Configuration date and time configuration
        NET_DVR_GET_AUTOBACKUP_CFG_V30 = 2026, // Get auto backup configuration
        NET_DVR_SET_AUTOBACKUP_CFG_V30 = 2027, // Configuration auto backup
        NET_DVR_GET_AUTOBACKUP_STATUS_V30 = 2028, // Get auto backup status information
        NET_DVR_GET_TELNET_CFG = 2029, // Get Telnet configuration
        NET_DVR_SET_TELNET_CFG = 2030, // Configuration Telnet
        /// <summary>
        /// Read-only, with no matching SET.
        /// </summary>
        NET_DVR_GET_RECORD_TIME = 2031, // Obtain OSD time decoding configuration
        /// <summary>
        /// Values jump to 3216 here. GET/SET still differ by one.
        /// </summary>
        NET_DVR_GET_MULTI_STREAM_COMPRESSIONCFG = 3216, // Obtain multi-Stream parameters
        NET_DVR_SET_MULTI_STREAM_COMPRESSIONCFG = 3217, // Set multi-Stream parameters
        /// <summary>
        /// The NET_MV_ commands use a separate, much higher range.
        /// </summary>
        NET_MV_GET_HDD_USE_REC = 21301, // Obtain the hard disk usage for recording
        NET_MV_GET_METADATA_VER = 21302, // Obtain metadata version information
        NET_MV_GET_METADATA_BYTIME = 21303, // GPS information based on the checked timestamp (metadata)
        /// <summary>
        /// The SET (21305) differs from this by one.
        /// </summary>
        NET_MV_GET_CHANNEL_MODE = 21304, // Obtain the device channel mode: analog channel or IP channel
        NET_MV_SET_CHANNEL_MODE = 21305, // Set the device channel mode: analog channel or IP channel
        /// <summary>
        /// In this pair the SET (5040) comes before the GET (5041), the reverse of most pairs.
        /// </summary>
        NET_DVR_SET_VCA_DETION_CFG = 5040, // Configure face capture configuration parameters
        NET_DVR_GET_VCA_DETION_CFG = 5041, // Get face capture configuration parameters
        /// <summary>
        /// A read-only statistics command.
        /// </summary>
        NET_DVR_GET_PDC_RESULT = 5089, // People counting statistics acquisition
        NET_DVR_GET_DRAWFRAME_DISK_QUOTA_CFG = 6109, // Get the frame extraction storage space configuration
        NET_DVR_SET_DRAWFRAME_DISK_QUOTA_CFG = 6110, // Set the frame extraction storage space configuration
        NET_DVR_GET_UPNP_CFG = 6111, // Obtain DVR UPnP configuration
        NET_DVR_SET_UPNP_CFG = 6112, // Configuration DVR UPnP parameters
        NET_DVR_GET_POE_CFG = 6114, // Obtain POE port configuration
        NET_DVR_SET_POE_CFG = 6115, // POE port configuration configuration
        /// <summary>
        /// A GET with no SET.
        /// </summary>
        NET_DVR_GET_CUSTOM_PRO_CFG = 6116, // Obtain AI protocol frame data
        NET_DVR_GET_HDCFG_V40 = 6122, // Obtain expanded configuration of the hard disk
        NET_DVR_SET_HDCFG_V40 = 6123, // Configuration extended hard disk
        NET_DVR_GET_POE_CHANNEL_ADD_MODE = 6124, // Obtain POE channel adding mode
        NET_DVR_SET_POE_CHANNEL_ADD_MODE = 6125, // Configuration POE channel adding mode
        NET_DVR_GET_N_PLUS_ONE_WORK_MODE = 6168, // Obtain N+1 mode
        NET_DVR_SET_N_PLUS_ONE_WORK_MODE = 6169, // Configuration N+1 mode
        NET_DVR_GET_EXCEPTIONCFG_V40 = 6177, // Obtain exception processing extra configuration
        NET_DVR_SET_EXCEPTIONCFG_V40 = 6178, // Configuration exception processing extra configuration
        NET_DVR_GET_PICCFG_V40 = 6179, // Obtain extra picture parameter
        NET_DVR_SET_PICCFG_V40 = 6180, // Configuration extra picture parameter
        NET_DVR_GET_ALARMINCFG_V40 = 6181, // Obtain extra alarm input parameter
        NET_DVR_SET_ALARMINCFG_V40 = 6182, // Configuration extra alarm input parameter
        NET_DVR_GET_IPALARMINCFG_V40 = 6183, // Getting IP access alarm input extra parameter
        NET_DVR_GET_IPALARMOUTCFG_V40 = 6185, // Getting IP access alarm output extra parameter
        NET_DVR_GET_USERCFG_V40 = 6187, // Getting extended account parameters
        NET_DVR_SET_USERCFG_V40 = 6188, // Configuring extended account parameters
        /// <summary>
        /// Read-only device status.
        /// </summary>
        NET_DVR_GET_WORK_STATUS = 6189, // Get the device working status
        /// <summary>
        /// The version text inside the description is not part of the value.
        /// </summary>
        NET_DVR_GET_JPEG_CAPTURE_CFG_V40 = 6190, // Get the snapshot extended parameters configuration 6.0.1.14 intelligent identification products need preview snap pictures Get the configuration beautiful change the configuration of snap storage location)
        NET_DVR_SET_JPEG_CAPTURE_CFG_V40 = 6191, // Configuration the snapshot of extended parameters 6.0.1.14 intelligent identification products need preview snap pictures Get the configuration beautiful change the configuration of snap storage location)
        NET_DVR_GET_HDGROUP_CFG_V40 = 6192, // Get the hard disk group expansion
        NET_DVR_SET_HDGROUP_CFG_V40 = 6193, // Hard disk group expansion configuration
        /// <summary>
        /// Add and delete share no GET/SET pattern. Each is its own command.
        /// </summary>
        NET_DVR_ADD_DEVICE = 6216, // Set the sub-device
        NET_DVR_DEL_DEVICE = 6217, // Delete the sub-device
        /// <summary>
        /// Read-only.
        /// </summary>
        NET_DVR_GET_N_PLUS_ONE_DEVICE_INFO = 6222, // Get N+1 device information
        /// <summary>
        /// The 51001+ range is shared with the NET_MV_ mobile commands below, which start at 51006.
        /// New values must be checked against both groups for collisions.
        /// </summary>
        NET_DVR_GET_PORTPOWERMODE = 51001, // Get port power management mode parameters
        NET_DVR_SET_PORTPOWERMODE = 51002, // Setting port power management mode parameters
        /// <summary>
        /// Read-only.
        /// </summary>
        NET_DVR_GET_PORTPOWERVALUE = 51003, // Get port poewr value
        NET_DVR_GET_SCREEN_OUTPUTMENUCFG = 51004, // Get the cruise monitoring display state parameters
        NET_DVR_SET_SCREEN_OUTPUTMENUCFG = 51005, // Setting the cruise monitoring display state parameters
        NET_DVR_GET_BUZZERCTRL_CFG = 51101, // Get Buzzer Controlling Parameters
        NET_DVR_SET_BUZZERCTRL_CFG = 51102, // Set Buzzer Controlling Parameters
        NET_DVR_GET_ACCESS_IPCAM_CFG = 51105, // Get remote IP camera access configuration
        /// <summary>
        /// A GET only.
        /// </summary>
        NET_DVR_GET_WEB_LOGIN_ENCRYPT_STR = 51106, // Get Encrypted Information in Logging Information (New)

        //MOBILE CMDS

        /// <summary>
        /// Access mobile host power off parameters
        /// </summary>
        NET_DVR_GET_MB_POWERCTRLPARA = 8000,

        /// <summary>
        /// Set the mobile host power off parameters
        /// </summary>
        NET_DVR_SET_MB_POWERCTRLPARA = 8001,

        /// <summary>
        /// Obtain automatic backup configuration
        /// </summary>
        NET_DVR_GET_AUTOBACKUPPARA = 8002,

        /// <summary>
        /// Configuration automatic backup
        /// </summary>
        NET_DVR_SET_AUTOBACKUPPARA = 8003,

        /// <summary>
        /// Follows the 8000-series pairing, where GET is even and the next odd value is its SET.
        /// </summary>
        NET_DVR_GET_MB_GPSPARA = 8004,

        /// <summary>
        /// The SET for 8004.
        /// </summary>
        NET_DVR_SET_MB_GPSPARA = 8005,

        /// <summary>
        /// The GET of the sensor input pair.
        /// </summary>
        NET_DVR_GET_MB_SENSORINPARA = 8006,

        /// <summary>
        /// The SET for 8006.
        /// </summary>
        NET_DVR_SET_MB_SENSORINPARA = 8007,

        /// <summary>
        /// The GET of the G-sensor pair.
        /// </summary>
        NET_DVR_GET_GSENSORPARA = 8008,

        /// <summary>
        /// The SET for 8008.
        /// </summary>
        NET_DVR_SET_GSENSORPARA = 8009,

        /// <summary>
        /// Configurate remote download
        /// </summary>
        NET_DVR_GET_MB_DOWNLOADSVRPARA = 8010,

        /// <summary>
        /// Set remote download
        /// </summary>
        NET_DVR_SET_MB_DOWNLOADSVRPARA = 8011,

        /// <summary>
        /// The GET of the plate recognition pair.
        /// </summary>
        NET_DVR_GET_PLATERECOG_PARA = 8012,

        /// <summary>
        /// The SET for 8012.
        /// </summary>
        NET_DVR_SET_PLATERECOG_PARA = 8013,

        /// <summary>
        /// The GET of the enforcement system pair.
        /// </summary>
        NET_DVR_GET_ENFORCESYS_PARA = 8014,

        /// <summary>
        /// The SET for 8014. The mobile commands then continue at 51006, right after
        /// NET_DVR_SET_SCREEN_OUTPUTMENUCFG (51005) above.
        /// </summary>
        NET_DVR_SET_ENFORCESYS_PARA = 8015,

        /// <summary>
        /// Access the latest configuration seting
        /// </summary>
        NET_MV_GET_LASTSETUP_TIME = 51006,

        /// <summary>
        /// Get the vehicle parameters information
        /// </summary>
        NET_MV_GET_VEHICLE_CFG = 51007,

        /// <summary>
        /// Set the vehicle parameters information
        /// </summary>
        NET_MV_SET_VEHICLE_CFG = 51008,

        /// <summary>
        /// Access video recording delay
        /// </summary>
        NET_MV_GET_RECORD_DELAYTIME = 51009,

        /// <summary>
        /// Set the video recording delay
        /// </summary>
        NET_MV_SET_RECORD_DELAYTIME = 51010,

        /// <summary>
        /// Get the front panel related parameter
        /// </summary>
        NET_MV_GET_FRONTPANEL_CFG = 51015,

        /// <summary>
        /// Set the front panel related parameter
        /// </summary>
        NET_MV_SET_FRONTPANEL_CFG = 51016,

        /// <summary>
        /// Acquisition event handling configuration
        /// </summary>
        NET_MV_GET_EVENTHANDLE_CFG = 51017,

        /// <summary>
        /// Set the event handling configuration
        /// </summary>
        NET_MV_SET_EVENTHANDLE_CFG = 51018,

        /// <summary>
        /// Get the alarm processing configuration
        /// </summary>
        NET_MV_GET_ALARMHANDLE_CFG = 51019,

        /// <summary>
        /// Set the alarm processing configuration
        /// </summary>
        NET_MV_SET_ALARMHANDLE_CFG = 51020,

        /// <summary>
        /// Gsensor alarm input configuration
        /// </summary>
        NET_MV_GET_GSENSORALARM_CFG = 51021,

        /// <summary>
        /// Gsensor alarm input configuration
        /// </summary>
        NET_MV_SET_GSENSORALARM_CFG = 51022,

        /// <summary>
        /// Gsensor Sensitivity
        /// </summary>
        NET_MV_GET_ACCELERATION_CFG = 51023,

        /// <summary>
        /// Gsensor Sensitivity
        /// </summary>
        NET_MV_SET_ACCELERATION_CFG = 51024,

        /// <summary>
        /// Gets Advanced setting parameters configuration
        /// </summary>
        NET_MV_GET_ADVANCEDUSER_CFG = 51025,

        /// <summary>
        /// Sets Advanced setting parameters configuration
        /// </summary>
        NET_MV_SET_ADVANCEDUSER_CFG = 51026,

        /// <summary>
        /// Gets user lock state
        /// </summary>
        NET_MV_GET_USERLOCKED_CFG = 51027,

        /// <summary>
        /// Setting user lock state
        /// </summary>
        NET_MV_SET_USERLOCKED_CFG = 51028,

        /// <summary>
        /// Set up a new password
        /// </summary>
        NET_MV_SET_NEWPASSWORD = 51029,

        /// <summary>
        /// Gets mobile limit
        /// </summary>
        NET_MV_GET_CELLULAR_STREAM_LIMIT = 51030,

        /// <summary>
        /// Setting mobile limit
        /// </summary>
        NET_MV_SET_CELLULAR_STREAM_LIMIT = 51031,

        /// <summary>
        /// Gets stream embedded snapshot configuration parameter
        /// </summary>
        NET_MV_GET_STREAM_EMBEDINFO = 51032,

        /// <summary>
        /// Set stream embedded snap configuration parameter
        /// </summary>
        NET_MV_SET_STREAM_EMBEDINFO = 51033,

        /// <summary>
        /// Access flow transfer mode
        /// </summary>
        NET_MV_GET_STREAM_TRANSMISION_MODE = 51036,

        /// <summary>
        /// Setting flow transfer mode
        /// </summary>
        NET_MV_SET_STREAM_TRANSMISION_MODE = 51037,

        /// <summary>
        /// Get OSD type
        /// </summary>
        NET_MV_GET_GLOBAL_OSDTYPE = 51038,

        /// <summary> 
        /// Set OSD type
        /// </summary>
        NET_MV_SET_GLOBAL_OSDTYPE = 51039,

        /// <summary>
        /// Get event threshold
        /// </summary>
        NET_MV_GET_EVENT_THRESHOLD = 51040,

        /// <summary>
        /// Set up event threshold
        /// </summary>
        NET_MV_SET_EVENT_THRESHOLD = 51041,

        /// <summary>
        /// Access discovery status configuration
        /// </summary>
        NET_MV_GET_DISCOVERY_CFG = 51042,

        /// <summary>
        /// Set up discovery status configuration
        /// </summary>
        NET_MV_SET_DISCOVERY_CFG = 51043,

        /// <summary>
        /// Access audio settings parameters
        /// </summary>
        NET_MV_GET_AUDIO_SETUP_CFG = 51044,

        /// <summary>
        /// Set the audio settings parameters
        /// </summary>
        NET_MV_SET_AUDIO_SETUP_CFG = 51045,

        /// <summary>
        /// Access product health condition (low disk)
        /// </summary>
        NET_MV_GET_HEALTH_STATUS = 51046,

        /// <summary>
        /// Obtain Info about NODE management configuration
        /// </summary>
        NET_MV_GET_RECDATA_MANAGE_CFG = 51047,

        /// <summary>
        /// Configuration nodes management configuration
        /// </summary>
        NET_MV_SET_RECDATA_MANAGE_CFG = 51048,

        /// <summary>
        /// Obtain extended configuration of wifi service
        /// </summary>
        NET_MV_GET_WIFI_SERVER_EXTRA_CFG = 51049,

        /// <summary>
        /// Set the extended configuration of wifi service
        /// </summary>
        NET_MV_SET_WIFI_SERVER_EXTRA_CFG = 51050,

        /// <summary>
        /// Gets mobile service discovery settings
        /// </summary>
        NET_MV_GET_CELLULAR_DISCOVERY_SVC_CFG = 51051,

        /// <summary>
        /// Set the mobile service discovery settings
        /// </summary>
        NET_MV_SET_CELLULAR_DISCOVERY_SVC_CFG = 51052,

        /// <summary>
        /// Get IPC for manufacturing special features configuration
        /// </summary>
        NET_MV_GET_IPC_SPECIAL_FUNC_CFG = 51053,

        /// <summary>
        /// Set up IPC for manufacturing special functions
        /// </summary>
        NET_MV_SET_IPC_SPECIAL_FUNC_CFG = 51054,

        /// <summary>
        /// Obtain IPC device information
        /// </summary>
        NET_MV_GET_IPC_DEV_INFO = 51055,

        /// <summary>
        /// Get alert status
        /// </summary>
        NET_MV_GET_ALARM_STATUS_INFO = 51056,

        /// <summary>
        /// Get J1939 configuration information
        /// </summary>
        NET_MV_GET_J1939_CFG = 51057,

        /// <summary>
        /// Set J1939 configuration information
        /// </summary>
        NET_MV_SET_J1939_CFG = 51058,

        /// <summary>
        /// Access to overlay parameters
        /// </summary>
        NET_MV_GET_ANALOG_INPUT_CFG = 51059,

        /// <summary>
        /// Setting overlay parameters
        /// </summary>
        NET_MV_SET_ANALOG_INPUT_CFG = 51060,

        /// <summary>
        /// Get overlay status
        /// </summary>
        NET_MV_GET_OVERLAY_STATUS = 51065,

        /// <summary>
        /// Set up overlay status
        /// </summary>
        NET_MV_SET_OVERYAY_STATUS = 51066,

        /// <summary>
        /// Get the alarm condition
        /// </summary>
        NET_MV_GET_ALARM_STATE = 51067,

        /// <summary>
        /// Access IPC video playback mode
        /// </summary>
        NET_MV_GET_VIDEOMODE = 51068,

        /// <summary>
        /// Set IPC video playback mode
        /// </summary>
        NET_MV_SET_VIDEOMODE = 51069,

        /// <summary>
        /// Get storage media configuration
        /// </summary>
        NET_MV_GET_STORE_MEDIA_CFG = 51071,

        /// <summary>
        /// Set storage media configuration
        /// </summary>
        NET_MV_SET_STORE_MEDIA_CFG = 51072,

    }




}
