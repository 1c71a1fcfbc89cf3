using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Hardware Abstraction Layer
    /// </summary>


    

    #region Enums

    /// <summary>
    /// Kinds of analytics overlays to display.
    /// </summary>
    [Flags]
    public enum AnalyticsDisplayRule
    {
        /// <summary>
        /// None = 0 is the default value of a field of this type, so an unset rule displays
        /// nothing. Motion, Vca and Thermal are single bits. All = 0xFFFF sets all sixteen low
        /// bits, not just these three. Test with (rule &amp; Motion) != 0 rather than comparing to
        /// All, because All == Motion | Vca | Thermal is false.
        /// </summary>
        None = 0,
        Motion = 1,
        Vca = 2,
        Thermal = 4,
        All = 0xFFFF,
    };

    /// <summary>
    /// Types of analytics requests.
    /// </summary>
    public enum AnalyticsRequestType
    {
        /// <summary>
        /// With a single member, PixelChanges is also the default value (0) of this type.
        /// </summary>
        PixelChanges,
    };

    /// <summary>
    /// Types of analytics results.
    /// </summary>
    public enum AnalyticsResultType
    {
        /// <summary>
        /// With a single member, PixelChanges is also the default value (0) of this type.
        /// </summary>
        PixelChanges,
    };

    /// <summary>
    /// All members take implicit values in declaration order, starting with LiveShow = 0. Inserting
    /// or moving a member renumbers every member after it, which changes any value that was stored
    /// or sent as a number.
    /// </summary>
    public enum Command
    {
        // Live Commands

        /// <summary>
        /// Starts live playback and display of video from a camera
        /// </summary>
        LiveShow,

        /// <summary>
        /// Pauses live video
        /// </summary>
        LivePause,

        /// <summary>
        /// Resume paused live video
        /// </summary>
        LiveResume,

        /// <summary>
        /// Zoom a live video stream
        /// </summary>
        LiveDigitalZoom,

        // Playback Commands

        /// <summary>
        /// Scans playback video with sped up motion
        /// </summary>
        PlaybackFastForward,

        /// <summary>
        /// Scans playback video in reverse
        /// </summary>
        PlaybackRewind,

        /// <summary>
        /// Shows the next frame for playback video going forward
        /// </summary>
        PlaybackFrameNext,

        /// <summary>
        /// Shows the previous frame for playback video going in reverse
        /// </summary>
        PlaybackFramePrevious,

        /// <summary>
        /// Moves to a specific frame time in playback video
        /// </summary>
        PlaybackSeek,

        /// <summary>
        /// Starts playing a previously recorded playback video at regular speed
        /// </summary>
        PlaybackPlay,

        /// <summary>
        /// Pauses playback video
        /// </summary>
        PlaybackPause,

        /// <summary>
        /// Resume paused playback video
        /// </summary>
        PlaybackResume,

        /// <summary>
        /// Zoom a playback video stream
        /// </summary>
        PlaybackDigitalZoom,

        // Generic Video Commands

        /// <summary>
        /// Stops live and playback video
        /// </summary>
        VideoClose,

        /// <summary>
        /// AudioInputEnable and the local recording commands carry no summary; their meaning rests
        /// only on the name and on the code that handles them.
        /// </summary>
        AudioInputEnable,

        LocalRecordingStart,

        LocalRecordingStop,

        LocalRecordingPlay,

        // Export Commands
        ExportStart,

        ExportStop,

        /// <summary>
        /// ExportSnapshot and ExportSnapshots are separate commands; they differ only by the final
        /// letter, so check which one a handler expects.
        /// </summary>
        ExportSnapshot,

        ExportSnapshots,

        ExportDeviceLog,

        ExportVideo,

        ExportCsv,

        // Misc

        NotificationsStart,

        NotificationsStop,

        ChangeBandwidthMode,

        ChangePlaybackSpeed,

        /// <summary>
        /// Enables the display of one or more camera(s) in the cell(s)
        /// </summary>
        ChangeVideoMode,

        VideoProtect,

        VideoUnprotect,

        VideoErase,

        Reboot,

        GetHardDiskDriveInfo,
    };

    /// <summary>
    /// The Connection Response.
    /// </summary>
    public enum ConnectionResponse
    {
        /// <summary>
        /// Connection success
        /// </summary>
        Succeeded,
        
        /// <summary>
        /// Connection failure
        /// </summary>
        Failed,

        /// <summary>
        /// Connection failure because Device is not a UltraView Device, or is an Unsupported Device.
        /// </summary>
        IncorrectDeviceType,

        /// <summary>
        /// Connection failure because the total number of connections for that device (or more specifically, that mode for the device) are maxed out.
        /// </summary>
        MaxConnectionsReached,

        /// <summary>
        /// Connection failure because there already is an active connection for the specified device identity
        /// </summary>
        DuplicateDevice,

        /// <summary>
        /// Connection failure because authenticating with the specified username and password failed, OR there are not enough credentials to the execute the requested command.
        /// </summary>
        AuthenticationFailed,

        /// <summary>
        /// Connection failure because the connection attempt timed out.
        /// Either the device was turned off, or was busy and could not respond within the specified amount of time.
        /// </summary>
        Timedout,

        /// <summary>
        /// Connection failure because the device is connected through a proxy, and there was an issue trying communicate with the proxy (i.e. no response from the proxy).
        /// </summary>
        ProxyError,

        /// <summary>
        /// Connection failure due to socket connection failure.
        /// </summary>
        SocketConnectFailed
    }

    /// <summary>
    /// Unknown is first so that it is the default (0) when no manufacturer has been set. The others
    /// are in alphabetical order with implicit values, so inserting a name renumbers every member
    /// after it.
    /// </summary>
    public enum EquipmentManufacturer
    {
        Unknown,
        Acti,
        ArecontVision,
        Axis,
        Baxall,
        Bosch,
        Dynacolor,
        Everfocus,
        Ge,
        Hikvision,
        Ifs,
        Infinova,
        Interlogix,
        IqInvision,
        Jvc,
        Elrevex,
        Lumenera,
        Mobotix,
        Onvif,
        Panasonic,
        Planet,
        Psia,
        Samsung,
        Sony,
        Toshiba,
        Vivotek,
        Lorreria,
    };

    /// <summary>
    /// Error codes.
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// The values are explicit and not contiguous: 0..6, then 34, then 1000, 1001, 1100, 1200,
        /// 1300, and 10000, 10001. The members are not in numeric order, since NoVideo = 1000 comes
        /// after 10001. Reordering the lines is harmless, but changing a number changes what every
        /// stored or compared code means. Unknown = 0 is what an unset ErrorCode holds.
        /// </summary>
        Unknown = 0,
        InvalidCredentials = 1,
        InsufficientPrivileges = 2,
        SdkNotInitialized = 3,
        InvalidCameraNumber = 4,
        ConnectionsMaxedOut = 5,
        CouldNotRetrieveConfiguration = 6,
        FileCreationError = 34,
        SdkNotInstalled = 10000,
        CouldntConnect = 10001,
        NoVideo = 1000,
        InvalidResumeState = 1001,
        ConnectionError = 1100,
        DeviceLogError = 1200,
        MetadataRetrievalError = 1300,
    };

    /// <summary>
    /// Indicates whether an export will include all cameras, one camera, or a subset.
    /// </summary>
    public enum ExportVideoMode
    {
        /// <summary>
        /// Export only one camera.
        /// </summary>
        OneCamera,

        /// <summary>
        /// Export a list of cameras.
        /// </summary>
        MultipleCameras,

        /// <summary>
        /// Export all cameras.
        /// </summary>
        AllCameras
    }

    /// <summary>
    /// Legends is a bit set, so several legends can be shown at once.
    /// </summary>
    [Flags]
    public enum Legends
    {
        /// <summary>
        /// Flag values double from 1 to 256, so any set of legends fits in the low nine bits and
        /// None = 0 means no legend. A new legend needs the next unused power of two, 512.
        /// </summary>
        None = 0,
        Alarms = 1,
        Event = 2,
        Text = 4,
        VideoLoss = 8,
        Recorded = 16,
        Motion = 32,
        Protected = 64,
        Untagged = 128,
        Accelerometer = 256,
    };

    public enum NotificationType
    {
        /// <summary>
        /// Alarm Triggered
        /// </summary>
        Alarm,

        /// <summary>
        /// Alarm Cleared
        /// </summary>
        AlarmCleared,

        /// <summary>
        /// Abnormal Temperature
        /// </summary>
        AbnormalTemperature,

        /// <summary>
        /// Authentication Lock-up
        /// </summary>
        AuthenticationLockUp,

        /// <summary>
        /// Device Power Up
        /// </summary>
        DevicePoweredUp,

        /// <summary>
        /// Diagnostics Polling Failed
        /// </summary>
        DiagnosticsPollingFailed,

        /// <summary>
        /// Disk Failed
        /// </summary>
        DiskFailed,

        /// <summary>
        /// Disk Full
        /// </summary>
        DiskFull,

        /// <summary>
        /// Disk Not Formatted
        /// </summary>
        DiskNotFormatted,

        /// <summary>
        /// Disk Space Low
        /// </summary>
        DiskSpaceLow,

        /// <summary>
        /// Fan Failed
        /// </summary>
        FanFailed,

        /// <summary>
        /// Heartbeat
        /// </summary>
        Heartbeat,

        /// <summary>
        /// Lens Covered
        /// </summary>
        LensCovered,

        /// <summary>
        /// Motion
        /// </summary>
        Motion,

        /// <summary>
        /// Network Disconnected
        /// </summary>
        NetworkDisconnected,

        /// <summary>
        /// Network Failure
        /// </summary>
        NetworkFailure,

        /// <summary>
        /// Other
        /// </summary>
        Other,

        /// <summary>
        /// Recording Started
        /// </summary>
        RecordingStarted,

        /// <summary>
        /// Recording Stopped
        /// </summary>
        RecordingStopped,

        /// <summary>
        /// Spam
        /// </summary>
        Spam,

        /// <summary>
        /// System Clock Not Set
        /// </summary>
        SystemClockNotSet,

        /// <summary>
        /// System Voltage
        /// </summary>
        SystemVoltage,

        /// <summary>
        /// Video Failure
        /// </summary>
        VideoFailure,

        /// <summary>
        /// Video Loss
        /// </summary>
        VideoLoss,

        /// <summary>
        /// Illegal Access
        /// </summary>
        IllegalAccess,

        /// <summary>
        /// Mismatch PAL/NTSC
        /// </summary>
        MismatchPalNtsc = 25,


        /// <summary>
        /// IP-conflicted
        /// </summary>
        IpConflicted = 26,


        /// <summary>
        /// record abnormal
        /// </summary>
        RecordAbnormal = 27,


        /// <summary>
        /// AbnormalShutdown
        /// </summary>
        AbnormalShutdown = 28,


        /// <summary>
        /// WatchdogReboot
        /// </summary>
        WatchdogReboot = 29,


        /// <summary>
        /// General VCA event
        /// </summary>
        Vca = 30,

        /// <summary>
        /// Cross line
        /// </summary>
        VcaCrossLine = 31,

        /// <summary>
        /// Intrusion
        /// </summary>
        VcaIntrusion = 32,


        /// <summary>
        /// audio exception
        /// </summary>
        VcaAudioException = 33,

        /// <summary>
        /// Face detection
        /// </summary>
        VcaFaceDetection = 34,

        /// <summary>
        /// Defocus detection
        /// </summary>
        VcaDefocusDetection = 35,

        /// <summary>
        /// Scene change
        /// </summary>
        VcaSceneChange = 36,

        /// <summary>
        /// Region entrance
        /// </summary>
        VcaRegionEnter = 37,


        /// <summary>
        /// Region exit
        /// </summary>
        VcaRegionExit = 38,


        /// <summary>
        /// Unattended baggage
        /// </summary>
        VcaUnattendedBaggage = 39,

        /// <summary>
        /// Object removal
        /// </summary>
        VcaObjectRemoval = 40,


        /// <summary>
        /// intrusion alarm
        /// </summary>
        IntrusionAlarm = 41,

        /// <summary>
        /// burglary alarm
        /// </summary>
        IntrusionBurglaryAlarm = 42,

        /// <summary>
        /// exit alarm
        /// </summary>
        IntrusionExitAlarm = 43,

        /// <summary>
        /// fire alarm
        /// </summary>
        IntrusionFireAlarm = 44,

        /// <summary>
        /// gas alarm
        /// </summary>
        IntrusionGasAlarm = 45,

        /// <summary>
        /// hold up alarm
        /// </summary>
        IntrusionHoldupAlarm = 46,

        /// <summary>
        /// user code tamper alarm
        /// </summary>
        IntrusionUserCodeTamperAlarm = 47,

        /// <summary>
        /// high temperature alarm
        /// </summary>
        IntrusionHighTemperatureAlarm = 48,

        /// <summary>
        /// medical alarm
        /// </summary>
        IntrusionMedicalAlarm = 49,

        /// <summary>
        /// panic alarm
        /// </summary>
        IntrusionPanicAlarm = 50,

        /// <summary>
        /// emergency alarm
        /// </summary>
        IntrusionEmergencyAlarm = 51,

        /// <summary>
        /// tamper alarm
        /// </summary>
        IntrusionTamperAlarm = 52,

        /// <summary>
        /// general alarm
        /// </summary>
        IntrusionGeneralAlarm = 53,

        /// <summary>
        /// water alarm
        /// </summary>
        IntrusionWaterAlarm = 54,

        /// <summary>
        /// low temperature alarm
        /// </summary>
        IntrusionLowTemperatureAlarm = 55,

        /// <summary>
        /// arming alarm
        /// </summary>
        IntrusionArmingAlarm = 56,

        /// <summary>
        /// disarming alarm
        /// </summary>
        IntrusionDisarmingAlarm = 57,
        ///<summary>
        ///AccessControl alarm
        ///</summary>
        AccessControl = 58,

        /// <summary>
        /// These values continue the explicit numbering after AccessControl = 58 and run up to 68.
        /// Custom = 69 follows directly, so inserting a member here without a value collides with
        /// Custom. Every member from IllegalAccess onward carries an explicit number; the members
        /// above it take the implicit values 0..24, which is why MismatchPalNtsc is 25. Inserting a
        /// member above IllegalAccess shifts those implicit values, and IllegalAccess then collides
        /// with 25.
        /// </summary>
        AccessControlDoorOffline = 59,

        AccessControlDoorTampered = 60,

        AccessControlDoorTamperedReader = 61,

        AccessControlDoorTamperedRequestToExit = 62,

        AccessControlDoorTamperedAuxiliary = 63,

        AccessControlDoorForcedOpen = 64,

        AccessControlDoorHeldOpen = 65,

        AccessControlDoorLocked = 66,

        AccessControlDoorUnlocked = 67,

        AccessControlDoorLockedOut = 68,

        /// <summary>
        /// Custom notification
        /// </summary>
        Custom = 69,

        /// <summary>
        /// Device Offline
        /// </summary>
        DeviceOffline = 70,

        /// <summary>
        /// Object counted
        /// </summary>
        ObjectCounting = 71,

        /// <summary>
        /// Device Online
        /// </summary>
        DeviceOnline = 72,
    };

    /// <summary>
    /// Single is the default (0) of a ConfigMode field.
    /// </summary>
    public enum ConfigMode
    {
        Single,
        BulkFromDevice,
        BulkBlank,
        Network
    };

    /// <summary>
    /// NotSupported is the default (0), so a status that was never set reads as not supported
    /// rather than not recording.
    /// </summary>
    public enum RecordingStatus
    {
        NotSupported,
        Recording,
        NotRecording,
        DiskFull
    };

    /// <summary>
    /// Standard is the default (0), so status checking is on unless Custom or None is chosen
    /// explicitly.
    /// </summary>
    public enum StatusCheckingType
    {
        /// <summary>
        /// Status checking is done according to the latest status codes document.
        /// </summary>
        Standard,

        /// <summary>
        /// Status checking is done according to parameters provided by the implementor.
        /// </summary>
        Custom,

        /// <summary>
        /// Status checking is disabled
        /// </summary>
        None
    };

    /// <summary>
    /// Certain areas of Diskanalysis use this enum to determine priority when drawing over one another
    /// </summary>
    public enum DiskAnalysisDrawingPriority
    {

        /// <summary>
        /// NormalVideo are the areas without a tag wherein there is video
        /// </summary>
        NormalVideo,

        /// <summary>
        /// GpsSearch is a red marker, sometimes present in the place of Other.  GpsSearch takes precedence over Other
        /// </summary>
        GpsSearch,

        /// <summary>
        /// SmartSearch are dark red portions of the timebar, which (often) appear in place of Motion.  This takes distinct precedence over motion
        /// </summary>
        SmartSearch,

        /// <summary>
        /// Text are the red portions of the timebar
        /// </summary>
        Text,

        /// <summary>
        /// Other is a standard red color, and has distinct lower priority than Gps Search, Smart Search, and Text
        /// </summary>
        Other,

        /// <summary>
        /// Protected are the green portions of the timebar
        /// </summary>
        Protected,

        /// <summary>
        /// Event are the white portions of the timebar
        /// </summary>
        Event,

        /// <summary>
        /// Motion are the blue portions of the timebar
        /// </summary>
        Motion,

        /// <summary>
        /// VideoLoss are the grey portions of the timebar
        /// </summary>
        VideoLoss,

        /// <summary>
        /// Alarms are the violet portions of the timebar
        /// </summary>
        Alarms,

        /// <summary>
        /// Analytics are the visulaizations marking times when CVA based objects are within the view
        /// </summary>
        VCA,
    };

    /// <summary>
    /// Disk statuses
    /// </summary>
    public enum DiskStatus
    {
        /// <summary>
        /// Unknown is the default (0) for a disk status that has not been reported.
        /// </summary>
        Unknown,
        Normal,
        Missing,
        Sleeping,
        SleepingError,
        Failed,
        FormatRequired,
        Offline,
        Formatting
    };

    /// <summary>
    /// Connection statuses
    /// </summary>
    public enum ConnectionStatus
    {
        /// <summary>
        /// Offline is the default (0), so a new status reads as offline until it is set to Online.
        /// </summary>
        Offline,

        Online
    };

    /// <summary>
    /// Number of sessions per device that use resources.
    /// </summary>
    public enum Bandwidth
    {
        /// <summary>
        /// Most device resource is available for one session.
        /// </summary>
        High,

        /// <summary>
        /// Most device resource is shared by all sessions.
        /// </summary>
        Low,
    };

    /// <summary>
    /// Controls how a device connection behaves.
    /// </summary>
    [Flags]
    public enum ConnectionType
    {
        /// <summary>
        /// Control for a device such as PTZ, relay, etc.
        /// </summary>
        CommandAndControl = 0x0001,

        /// <summary>
        /// Stream live video.
        /// </summary>
        Live = 0x0002,

        /// <summary>
        /// Stream playback video.
        /// </summary>
        Playback = 0x0004,

        /// <summary>
        /// All of the above.
        /// </summary>
        All = 0xFF,
    };

    /// <summary>
    /// Dewarper type
    /// </summary>
    public enum DewarpDisplayType : int
    {
        /// <summary>
        /// Display a PTZ image.
        /// </summary>
        Ptz,

        /// <summary>
        /// Display a 180 degree panoramic image.
        /// </summary>
        Panoramic180,

        /// <summary>
        /// Display a 360 degree panoramic image.
        /// </summary>
        Panoramic360,
    };

    /// <summary>
    /// Dewarper mount type
    /// </summary>
    public enum DewarpMountType : int
    {
        /// <summary>
        /// Camera mounted on the ceiling.
        /// </summary>
        Ceiling,

        /// <summary>
        /// Camera mounted on the wall.
        /// </summary>
        Wall,
        
        /// <summary>
        /// Camera sitting on the desktop.
        /// </summary>
        Desktop,
    };

    /// <summary>
    /// Only Disabled has an explicit value; InBand and OutOfBand take 1 and 2 implicitly, which
    /// happen to be single bits. A further member added without a value would get 3, which equals
    /// InBand | OutOfBand. Give any new member an explicit power of two.
    /// </summary>
    [Flags]
    public enum PosMode
    {
        Disabled = 0,
        InBand,
        OutOfBand
    };

    /// <summary>
    /// Audio formats for real-time/streamed audio.
    /// </summary>
    public enum AudioCodec
    {
        /// <summary>
        /// G711_Mu_Law is the default (0) of StreamAudioData.FormatType when no codec has been set.
        /// </summary>
        G711_Mu_Law,
        G711_A_Law,
        G722,
    }

    /// <summary>
	/// Types of video search
	/// </summary>
	public enum SearchRequestType
	{
		/// <summary>
		/// All GPS position tags are valid.
		/// </summary>
		GpsSearch = 9,
        
        /// <summary>
        /// Search is based on Accelerometer tags.
        /// </summary>
        Accelerometer = 10,

        /// <summary>
        /// Search for motion.
        /// </summary>
        Motion = 0,

        /// <summary>
        /// Search for alarms.
        /// </summary>
        Alarms = 1,

        /// <summary>
        /// Search for video loss.
        /// </summary>
        VideoLoss = 2,

        /// <summary>
        /// Search for text.
        /// </summary>
        Text = 3,

        /// <summary>
        /// Search for events.
        /// </summary>
        Event = 4,

        /// <summary>
        /// Search for other events.
        /// </summary>
        Other = 5,

        /// <summary>
        /// Search for smart searchable events.
        /// </summary>
        SmartSearch = 6,

        /// <summary>
        /// Search for all events.
        /// </summary>
        All = 7,

        /// <summary>
        /// Search for protected video.
        /// </summary>
		Protected = 8,

        /// <summary>
        /// Search is based on CVA tags.
        /// </summary>
        Vca = 11,

        /// <summary>
        /// Search is based on intrusion alarm tags.
        /// </summary>
        IntrusionAlarm = 12,
    }

    /// <summary>
	/// Types of video search results.
	/// </summary>
    [Flags]
    public enum SearchResultType
    {
        /// <summary>
        /// Normal video.
        /// </summary>
        NormalVideo = 0,

        /// <summary>
        /// Motion.
        /// </summary>
        Motion = 1,

        /// <summary>
        /// Alarms.
        /// </summary>
        Alarms = 2,

        /// <summary>
        /// Video loss.
        /// </summary>
        VideoLoss = 4,

        /// <summary>
        /// Text.
        /// </summary>
        Text = 8,
    
        /// <summary>
        /// Events.
        /// </summary>
        Event = 16,

        /// <summary>
        /// Protected video.
        /// </summary>
        Protected = 32,
    
        /// <summary>
        /// Smart Search.
        /// </summary>
        SmartSearch = 64,
    
        /// <summary>
        /// Other tags that have not been defined here.
        /// </summary>
        Other = 128,

        /// <summary>
        /// GPS position tags.
        /// </summary>
        GpsSearch = 256,

        /// <summary>
        /// System audit trail tags.
        /// </summary>
        SystemEvent = 512,

        /// <summary>
        /// Accelerometer tags.
        /// </summary>
        AccelerometerEvent = 1024,

        /// <summary>
        /// CVA tags.
        /// </summary>
        Vca = 2048,

        /// <summary>
        /// Intrusion alarm tags.
        /// </summary>
        IntrusionAlarms = 4096,
    }

    /// <summary>
    /// GPS region shapes
    /// </summary>
    [Flags]
    public enum GpsRegionType
    {
        /// <summary>
        /// Circle and Rectangle are distinct bits, so both can be set at once; None = 0 means no
        /// region shape.
        /// </summary>
        None = 0,
        Circle = 1,
        Rectangle = 2
    };

    /// <summary>
    /// Priorities for search results
    /// </summary>
    public enum SearchResultPriority
    {
        /// <summary>
        /// Values rise from None = 0 through High = 3, so priorities can be compared numerically,
        /// with a higher value meaning a higher priority.
        /// </summary>
        None,
        Low,
        Medium,
        High,
    }

    #region Custom Notifications OH360

    public enum OH_EVENT_TYPE
    {
        /// <summary>
        /// Each event number n here is the bit position of the matching OhAlarmSearchType flag, so
        /// the flag is 1 &lt;&lt; n. For example, OH_EVENT_HA = 4 maps to Intrusion_HA = 0x0010,
        /// and OH_EVENT_HEARTBEAT = 16 maps to Heartbeat = 0x10000. Renumbering either enum breaks
        /// that pairing. OH_EVENT_ALL = 65535 is outside the 0..16 range and is not a bit position.
        /// </summary>
        OH_EVENT_BA = 0,	    //(0)	BA	Burgular Alarm (e.g.motion alarm, door/window alarm)
        OH_EVENT_EA = 1,		//(1)	EA	Exit Alarm
        OH_EVENT_FA = 2,		//(2)	FA	Fire
        OH_EVENT_GA = 3,		//(3)	GA	Gas Alarm
        OH_EVENT_HA = 4,		//(4)	HA	Held up
        OH_EVENT_JA = 5,		//(5)	JA	User code tamper
        OH_EVENT_KA = 6,		//(6)	KA	Temperature high
        OH_EVENT_MA = 7,		//(7)	MA	Medical
        OH_EVENT_PA = 8,		//(8)	PA	Panic
        OH_EVENT_QA = 9,		//(9)	QA	Emergency
        OH_EVENT_TA = 10,	    //(10)	TA	Tamper
        OH_EVENT_UA = 11,	    //(11)	UA	Untyped
        OH_EVENT_WA = 12,		//(12)	WA	Water
        OH_EVENT_ZA = 13,		//(13)	ZA	Freeze
        OH_EVENT_C = 14,		//(14)	C	Final arming
        OH_EVENT_O = 15,		//(15)	O	Disarming
        OH_EVENT_HEARTBEAT = 16,//(16)	Heartbeat
        OH_EVENT_ALL = 65535
    }

    [Flags]
    public enum OhAlarmSearchType
    {
        /// <summary>
        /// Every member is a distinct power of two, so members can be combined and tested with
        /// bitwise operations. All = 0xFFFFFF sets bits 0..23, which is wider than the 17 defined
        /// bits (0x1FFFF). A test such as (value &amp; All) == All therefore fails for any
        /// combination of only the named flags.
        /// </summary>
        None = 0,
        /// <summary>
        /// Intrusion_BA is bit 0, matching OH_EVENT_BA = 0.
        /// </summary>
        Intrusion_BA = 0x0001,
        Intrusion_EA = 0x0002,
        Intrusion_FA = 0x0004,
        Intrusion_GA = 0x0008,
        Intrusion_HA = 0x0010,
        Intrusion_JA = 0x0020,
        Intrusion_KA = 0x0040,
        Intrusion_MA = 0x0080,
        Intrusion_PA = 0x0100,
        Intrusion_QA = 0x0200,
        Intrusion_TA = 0x0400,
        Intrusion_UA = 0x0800,
        Intrusion_WA = 0x1000,
        Intrusion_ZA = 0x2000,
        Arming = 0x4000,
        Disarming = 0x8000,
        /// <summary>
        /// Heartbeat = 0x10000 is 1 &lt;&lt; 16 and needs more than sixteen bits, so a value of
        /// this type must not be narrowed to 16 bits.
        /// </summary>
        Heartbeat = 0x10000,
        All = 0xFFFFFF
    }

    #endregion

    #endregion    // Enums

    #region Metadata Types

    /// <summary>
    /// Metadata types.
    /// </summary>
    public enum MetadataType
    {
        /// <summary>
        /// Unknown or unspecified type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Vehicle speed.
        /// </summary>
        Speed,

        /// <summary>
        /// Accelerometer X-axis
        /// </summary>
        AccelerationX,

        /// <summary>
        /// Accelerometer Y-axis
        /// </summary>
        AccelerationY,

        /// <summary>
        /// Accelerometer Z-axis
        /// </summary>
        AccelerationZ,

        /// <summary>
        /// Analog Input 1
        /// </summary>
        AnalogInput1,

        /// <summary>
        /// Analog Input 2
        /// </summary>
        AnalogInput2,

        /// <summary>
        /// Analog Input 3
        /// </summary>
        AnalogInput3,

        /// <summary>
        /// Break Pressure
        /// </summary>
        BreakPressure,

        /// <summary>
        /// Accelerator Position
        /// </summary>
        AcceleratorPosition,

        /// <summary>
        /// Wifi Signal Strength
        /// </summary>
        WifiSignalStrength,

        /// <summary>
        /// Start of digital input names.
        /// </summary>
        DigitalInputsStart,

        /// <summary>
        /// Digital Input 1
        /// </summary>
        DigitalInput1,

        /// <summary>
        /// Digital Input 2
        /// </summary>
        DigitalInput2,

        /// <summary>
        /// Digital Input 3
        /// </summary>
        DigitalInput3,

        /// <summary>
        /// Digital Input 4
        /// </summary>
        DigitalInput4,

        /// <summary>
        /// Digital Input 5
        /// </summary>
        DigitalInput5,

        /// <summary>
        /// Digital input 6
        /// </summary>
        DigitalInput6,

        /// <summary>
        /// Digital input 7
        /// </summary>
        DigitalInput7,

        /// <summary>
        /// digital input 8
        /// </summary>
        DigitalInput8,

        /// <summary>
        /// digital input 9
        /// </summary>
        DigitalInput9,

        /// <summary>
        /// Digital input 10
        /// </summary>
        DigitalInput10,

        /// <summary>
        /// Digital input 11
        /// </summary>
        DigitalInput11,

        /// <summary>
        /// Digital input 12
        /// </summary>
        DigitalInput12,
    }

    /// <summary>
    /// Metadata structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MetadataElement
    {
        /// <summary>
        /// Time metadata was obtained (in milliseconds).
        /// </summary>
        public Int64 TimeStamp;

        /// <summary>
        /// Metadata value.
        /// </summary>
        public System.Single Data;
    }

    #endregion    // Metadata Types

    #region Auto-Discovery Interfaces

    /// <summary>
    /// This class is used for a software device of a specific type to take an action on an external device.
    /// An example includes UltraView CMS creating a UltraView device entry upon discovering the network member machine that is a UltraView device to begin with  
    /// </summary>
    public enum AutoDiscoverableType
    {
        /// <summary>
        /// This software device does not support being discovered, and should not be visible in the device auto-discovery feature.
        /// </summary>        
        None,

        /// <summary>
        /// This software device performs an action that can be automated by the UltraView SDK through the standard "DiscoverableDevice" class in the SDK.
        /// </summary>
        Standard,

        /// <summary>
        /// This software device performs an action that can be automated by the UltraView SDK through a custom "DiscoverableDevice" class defined separately in an SDK plug-in implementer.
        /// </summary>
        Custom,
    };

    #endregion    // Auto-Discovery Interfaces

    #region Structs

    /// <summary>
    /// Buffer and BufferLength together describe one block of memory held only as a raw pointer.
    /// The struct does not keep that memory alive, so the data is valid only while its owner keeps
    /// it. The String and Object fields are managed references, so this struct is not blittable.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StreamAudioData
    {
        /// <summary>
        /// Buffer is a raw address with no length of its own; read no more than BufferLength bytes
        /// from it.
        /// </summary>
        public IntPtr Buffer;

        public UInt32 BufferLength;

        public Int64 TimeStamp;

        public Single TimeZoneOffset;

        public AudioCodec FormatType;

        public UInt32 AudioChannels;

        public UInt32 BitsPerSample;

        public Double SampleRate;

        public String IpAddress;

        public UInt32 Port;

        public UInt32 CameraNumber;

        /// <summary>
        /// Tag is an arbitrary managed reference for the caller's use; nothing in this struct
        /// interprets it.
        /// </summary>
        public Object Tag;
    };

    /// <summary>
    /// Same pointer-plus-length layout as StreamAudioData. Type says how to read the bytes, and its
    /// default (0) is PosText.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StreamMetadata
    {
        public IntPtr Buffer;

        public UInt32 BufferLength;

        public Int64 TimeStamp;

        public Single TimeZoneOffset;

        public StreamMetadataType Type;

        public String IpAddress;

        public UInt32 Port;

        public UInt32 CameraNumber;

        public Object Tag;
    };

    /// <summary>
    /// Buffer is laid out according to ColorSpace and FrameType; Width, Height and Fps describe the
    /// frame at that pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct StreamVideoData
    {
        public IntPtr Buffer;

        public UInt32 BufferLength;

        public Int64 TimeStamp;

        public Single TimeZoneOffset;

        public VideoColorSpace ColorSpace;

        public VideoFrame FrameType;

        public UInt32 Width;

        public UInt32 Height;

        public Double Fps;

        public VideoIndicator EventFlags;

        public String IpAddress;

        public UInt32 Port;

        public UInt32 CameraNumber;

        public Object Tag;
    };

    /// <summary>
    /// PosText is the only member, so an unset StreamMetadata.Type already reads as PosText.
    /// </summary>
    public enum StreamMetadataType
    {
        PosText,
    };
    #endregion
}
