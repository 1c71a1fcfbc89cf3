/*
 * Names the control's localized UI labels and error messages. CoordinatorText.GetText converts a
 * member to its name with ToString and looks that name up in the current ResourceManager, so every
 * member name must exactly match a key in the resource files.
 */
namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings
{
    internal enum TextId
    {
        /// <summary>
        /// Later members count up from zero in declaration order, but lookups go by name, so
        /// reordering members changes only their integer values.
        /// </summary>
        VideoPlayerLive = 0,
        VideoPlayerPlay,
        VideoPlayerPause,
        VideoPlayerForward,
        VideoPlayerReverse,
        VideoPlayerSingleStepForward,
        VideoPlayerSingleStepReverse,
        VideoPlayerPTZEnable,
        VideoPlayerPresetsEnable,
        VideoPlayerTimeStamp,
        VideoPlayerLocalDateTimeFormat,
        VideoPlayerConnectingToDevice,
        VideoPlayerNoActiveVideo,
        VideoPlayerDoubleClickSwitchCamera,
        VideoPlayerState,

        /// <summary>
        /// Labels for exporting live or recorded video, including the duration units offered.
        /// </summary>
        ExportLiveorPlaybackVideo,
        ExportLiveVideoInProgress,
        ExportPlaybackVideoCancel,
        ExportPlaybackVideoDurations,
        ExportPlaybackVideoOk,
        ExportPlaybackVideoSelect,
        ExportPlaybackVideoHour,
        ExportPlaybackVideoHours,
        ExportPlaybackVideoMinute,
        ExportPlaybackVideoMinutes,
        ExportPlaybackVideoSeconds,
        ExportPlaybackVideoInProgress,
        ExportPlaybackVideoComplete,
        ExportPlaybackVideoExportedAt,

        PlaybackControls,
        PlaybackFromDate,
        PlaybackToDate,
        PlaybackDateTime,
        /// <summary>
        /// Labels for the fixed playback spans.
        /// </summary>
        Playback15Seconds,
        Playback30Seconds,
        Playback1Minute,
        Playback2Minutes,
        Playback5Minutes,

        /// <summary>
        /// PTZ direction, zoom and focus labels.
        /// </summary>
        PtzLeft,
        PtzRight,
        PtzUp,
        PtzDown,
        PtzRightUp,
        PtzRightDown,
        PtzLeftUp,
        PtzLeftDown,
        PtzZoomIn,
        PtzZoomOut,
        PtzFocusFar,
        PtzFocusNear,

        PtzIrisClose,
        PtzIrisOpen,
        PtzSpeedMax,
        PtzSpeedMin,
        PtzSpeed,

        /// <summary>
        /// Renaming an error member breaks its lookup, because ResourceManager.GetString returns
        /// null for a missing key rather than failing.
        /// </summary>
        CommonErrorMessageCameraAssignedToPlayer,
        CommonErrorMessageInvalidCredentials,
        CommonErrorMessageErrorCode90001,
        CommonErrorMessageErrorCode90002,
        CommonErrorMessageErrorCode90003,
        CommonErrorMessageErrorCode90004,
        CommonErrorMessageErrorCode90005,
        CommonErrorMessageConnectionToDevice,
        CommonErrorMessageExportVideo,
        CommonErrorMessageConnectionEstToDevice,
        CommonErrorMessageInvalidParams,
        CommonErrorMessageExportVideoNotSupportedByDevice,
        CommonErrorMessageExportVideoNotOpened,
        CommonErrorMessageRetryConnection,
        CommonErrorMessageLiveViewFailed,
        CommonErrorWrongCameraConfigured

            }
}
