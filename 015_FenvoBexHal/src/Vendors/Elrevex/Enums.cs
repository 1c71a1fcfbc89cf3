/*
 * Enumerations used by the Elrevex video renderer and video manager code; they hold only named
 * constants and no behavior. Most take implicit values 0, 1, 2… in declaration order, so inserting
 * or reordering members changes the integer behind every later member wherever these values are
 * cast, stored or compared as numbers. A few enums pin explicit values, and those numbers must be
 * kept exactly as written.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    #region Elrevex Video Renderer Enums

    /// <summary>
    /// Off is the default value 0, so a zero-initialized field of this type reads as Off.
    /// </summary>
    public enum AlarmState
    {
        Off,
        On
    }

    public enum BrightnessChangeDirection
    {
        Both,
        BrightnessIncreased,
        BrightnessDecreased
    }

    public enum RecordingType
    {
        Normal,
        Event
    }

    /// <summary>
    /// Implicit values run 0 to 3 in the order written, so RtcpAudio is 0 and RtpVideo is 3.
    /// </summary>
    public enum RtpPacketType
    {
        RtcpAudio,
        RtcpVideo,
        RtpAudio,
        RtpVideo
    }

    /// <summary>
    /// Values are the standard RTP numbering: 0 to 34 are static payload type numbers, 96 is the
    /// first dynamic payload number, and 200 to 203 are RTCP packet type codes, so members must
    /// keep these exact numbers.
    /// </summary>
    public enum RtpPayloadType
    {
        PcmU = 0,
        G721 = 2,
        Gsm = 3,
        G723_1 = 4,
        Lpc = 7,
        PcmA = 8,
        G722 = 9,
        L16_2 = 10,
        L16_1 = 11,
        Mpa = 14,
        G728 = 15,
        G729 = 18,
        Mjpeg = 26,
        H261 = 31,
        Mpv = 32,
        Mp2T = 33,
        H263 = 34,
        Dynamic = 96,
        RtcpSenderReport = 200,
        RtcpReceiverReport = 201,
        RtcpSourceDescription = 202,
        RtcpGoodBye = 203
    }

    /// <summary>
    /// Explicit 0 and 1 make NormallyClosed the default for an uninitialized value.
    /// </summary>
    public enum SensorType
    {
        NormallyClosed = 0,
        NormallyOpen = 1
    }

    /// <summary>
    /// Members have no explicit values, so each event's number is its position: etMotionDetected is
    /// 0 and etMotionRestored is 1. New events belong at the end so existing numbers stay the same.
    /// </summary>
    public enum SvrNotificationType { 
	    etMotionDetected,
	    etMotionRestored,
	    etVideoSignalLost,
	    etVideoSignalRestored,
	    etAlarmSignalLost,
	    etAlarmSignalRestored,
	    etVideoSourceLost,
	    etVideoSourceRestored,
	    etRotationChanged,
	    etCamMemDownloadFailed,
	    etCamMemDownloadRestored,
	    etCamMemDownloadStarted,
	    etCamMemDownloadCompleted,
	    etRecCPUThresholdExceeded,
	    etRecCPUThresholdRestored,
	    etRecNetworkThresholdExceeded,
	    etRecNetworkThresholdRestoredd,
	    etRecDiskReadThresholdExceeded,
	    etRecDiskReadThresholdRestored,
	    etRecDiskWriteThresholdExceeded,
	    etRecDiskWriteThresholdRestored,
	    etRecStorageShortage,
	    etRecStorageShortageRestored,
	    etRecStorageFileDeleted,
	    etDryContactActivated,
	    etDryContactRestored,
	    etCameraMdActivated,
	    etCameraMdRestored,
	    etChannelConfigMismatch,
	    etClientEventStart,
	    etClientEventEnd,
	    etFailCreateLnrFile,
	    etStorageFailure,
	    etFailoverStarted,
	    etFailoverRestored,
	    etFailoverFailed,
	    etOverflowStarted,
	    etOverflowRestored,
	    etStorageUnavailable,
	    etCameraTimeSyncFailed,
	    etCameraTimeSyncRestored,
	    etAccessDenied,
	    etAccessRestored,
	    etRecDiskBusyThresholdExceeded,
	    etRecDiskBusyThresholdRestored,
	    etRecorderConfigurationChanged,
	    etChannelConfigurationChanged,
	    etChannelAdded,
	    etChannelDeleted,
	    etResolutionChanged,
        etLpsMotionDetected,
        etLpsMotionRestored,
        etLpsBrightnessChangeDetected,
        etLpsBrightnessChangeRestored,
        etLpsBlindCameraDetected,
        etLpsBlindCameraRestored,
        etLNRChannelCreated,
        etLNRChannelDeleted,
        etLNRChannelCfgUpdated
    } ;

    public enum VideoRendererDeviceType
    {
        Tvr30,
        Tvr31,
        Svr
    }

    #endregion

    #region Elrevex Video Manager Enums

    public enum OperationType
    {
        Add,
        Modify,
        Delete
    }

    /// <summary>
    /// Each member's implicit value times 90 gives its angle in degrees; for example, Rotate270 is
    /// 3, and 3 × 90 = 270.
    /// </summary>
    public enum Orientation
    {
        Rotate0,
        Rotate90,
        Rotate180,
        Rotate270
    }

    /// <summary>
    /// Values are explicit and not contiguous, so casting a member to int yields these numbers
    /// rather than its position; for example, PanLeft gives 23, not 4.
    /// </summary>
    public enum PtzCommand
    {
        /// <summary>
        /// -1 lies outside the 11 to 30 command range, so None cannot collide with a real command
        /// value.
        /// </summary>
        None = -1,
        ZoomIn = 11,
        ZoomOut = 12,
        TiltUp = 21,
        TiltDown = 22,
        PanLeft = 23,
        PanRight = 24,
        FocusFar = 25,
        FocusNear = 26,
        IrisShrink = 27,
        IrisEnlarge = 28,
        PtzStop = 29,
        PtzStart = 30
    };

    #endregion
}
