namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Text_fr_FR {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Text_fr_FR() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fenvobex.Elrevex.TruAccess.VideoActivexControl.Localized_Strings.Text_fr-FR", typeof(Text_fr_FR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string CommonErrorMessageCameraAssignedToPlayer {
            get {
                return ResourceManager.GetString("CommonErrorMessageCameraAssignedToPlayer", resourceCulture);
            }
        }

        internal static string CommonErrorMessageConnectionToDevice {
            get {
                return ResourceManager.GetString("CommonErrorMessageConnectionToDevice", resourceCulture);
            }
        }

        internal static string CommonErrorMessageErrorCode90001 {
            get {
                return ResourceManager.GetString("CommonErrorMessageErrorCode90001", resourceCulture);
            }
        }

        internal static string CommonErrorMessageErrorCode90002 {
            get {
                return ResourceManager.GetString("CommonErrorMessageErrorCode90002", resourceCulture);
            }
        }

        internal static string CommonErrorMessageErrorCode90003 {
            get {
                return ResourceManager.GetString("CommonErrorMessageErrorCode90003", resourceCulture);
            }
        }

        internal static string CommonErrorMessageErrorCode90004 {
            get {
                return ResourceManager.GetString("CommonErrorMessageErrorCode90004", resourceCulture);
            }
        }

        internal static string CommonErrorMessageErrorCode90005 {
            get {
                return ResourceManager.GetString("CommonErrorMessageErrorCode90005", resourceCulture);
            }
        }

        internal static string CommonErrorMessageExportVideo {
            get {
                return ResourceManager.GetString("CommonErrorMessageExportVideo", resourceCulture);
            }
        }

        internal static string CommonErrorMessageExportVideoNotOpened {
            get {
                return ResourceManager.GetString("CommonErrorMessageExportVideoNotOpened", resourceCulture);
            }
        }

        internal static string CommonErrorMessageExportVideoNotSupportedByDevice {
            get {
                return ResourceManager.GetString("CommonErrorMessageExportVideoNotSupportedByDevice", resourceCulture);
            }
        }

        internal static string CommonErrorMessageInvalidCredentials {
            get {
                return ResourceManager.GetString("CommonErrorMessageInvalidCredentials", resourceCulture);
            }
        }

        internal static string CommonErrorMessageInvalidParams {
            get {
                return ResourceManager.GetString("CommonErrorMessageInvalidParams", resourceCulture);
            }
        }

        internal static string CommonErrorMessageLiveViewFailed {
            get {
                return ResourceManager.GetString("CommonErrorMessageLiveViewFailed", resourceCulture);
            }
        }

        internal static string CommonErrorMessageRetryConnection {
            get {
                return ResourceManager.GetString("CommonErrorMessageRetryConnection", resourceCulture);
            }
        }

        internal static string CommonErrorWrongCameraConfigured {
            get {
                return ResourceManager.GetString("CommonErrorWrongCameraConfigured", resourceCulture);
            }
        }

        internal static string ExportLiveorPlaybackVideo {
            get {
                return ResourceManager.GetString("ExportLiveorPlaybackVideo", resourceCulture);
            }
        }

        internal static string ExportLiveVideoInProgress {
            get {
                return ResourceManager.GetString("ExportLiveVideoInProgress", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoCancel {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoCancel", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoComplete {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoComplete", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoDurations {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoDurations", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoExportedAt {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoExportedAt", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoHour {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoHour", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoHours {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoHours", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoInProgress {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoInProgress", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoMinute {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoMinute", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoMinutes {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoMinutes", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoOk {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoOk", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoSeconds {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoSeconds", resourceCulture);
            }
        }

        internal static string ExportPlaybackVideoSelect {
            get {
                return ResourceManager.GetString("ExportPlaybackVideoSelect", resourceCulture);
            }
        }

        internal static string GENERAL_ERROR {
            get {
                return ResourceManager.GetString("GENERAL_ERROR", resourceCulture);
            }
        }

        internal static string Playback15Seconds {
            get {
                return ResourceManager.GetString("Playback15Seconds", resourceCulture);
            }
        }

        internal static string Playback1Minute {
            get {
                return ResourceManager.GetString("Playback1Minute", resourceCulture);
            }
        }

        internal static string Playback2Minutes {
            get {
                return ResourceManager.GetString("Playback2Minutes", resourceCulture);
            }
        }

        internal static string Playback30Seconds {
            get {
                return ResourceManager.GetString("Playback30Seconds", resourceCulture);
            }
        }

        internal static string Playback5Minutes {
            get {
                return ResourceManager.GetString("Playback5Minutes", resourceCulture);
            }
        }

        internal static string PlaybackControls {
            get {
                return ResourceManager.GetString("PlaybackControls", resourceCulture);
            }
        }

        internal static string PlaybackDateTime {
            get {
                return ResourceManager.GetString("PlaybackDateTime", resourceCulture);
            }
        }

        internal static string PtzDown {
            get {
                return ResourceManager.GetString("PtzDown", resourceCulture);
            }
        }

        internal static string PtzFocusFar {
            get {
                return ResourceManager.GetString("PtzFocusFar", resourceCulture);
            }
        }

        internal static string PtzFocusNear {
            get {
                return ResourceManager.GetString("PtzFocusNear", resourceCulture);
            }
        }

        internal static string PtzIrisClose {
            get {
                return ResourceManager.GetString("PtzIrisClose", resourceCulture);
            }
        }

        internal static string PtzIrisOpen {
            get {
                return ResourceManager.GetString("PtzIrisOpen", resourceCulture);
            }
        }

        internal static string PtzLeft {
            get {
                return ResourceManager.GetString("PtzLeft", resourceCulture);
            }
        }

        internal static string PtzLeftDown {
            get {
                return ResourceManager.GetString("PtzLeftDown", resourceCulture);
            }
        }

        internal static string PtzLeftUp {
            get {
                return ResourceManager.GetString("PtzLeftUp", resourceCulture);
            }
        }

        internal static string PtzRight {
            get {
                return ResourceManager.GetString("PtzRight", resourceCulture);
            }
        }

        internal static string PtzRightDown {
            get {
                return ResourceManager.GetString("PtzRightDown", resourceCulture);
            }
        }

        internal static string PtzRightUp {
            get {
                return ResourceManager.GetString("PtzRightUp", resourceCulture);
            }
        }

        internal static string PtzSpeed {
            get {
                return ResourceManager.GetString("PtzSpeed", resourceCulture);
            }
        }

        internal static string PtzSpeedMax {
            get {
                return ResourceManager.GetString("PtzSpeedMax", resourceCulture);
            }
        }

        internal static string PtzSpeedMin {
            get {
                return ResourceManager.GetString("PtzSpeedMin", resourceCulture);
            }
        }

        internal static string PtzUp {
            get {
                return ResourceManager.GetString("PtzUp", resourceCulture);
            }
        }

        internal static string PtzZoomIn {
            get {
                return ResourceManager.GetString("PtzZoomIn", resourceCulture);
            }
        }

        internal static string PtzZoomOut {
            get {
                return ResourceManager.GetString("PtzZoomOut", resourceCulture);
            }
        }

        internal static string VideoPlayerConnectingToDevice {
            get {
                return ResourceManager.GetString("VideoPlayerConnectingToDevice", resourceCulture);
            }
        }

        internal static string VideoPlayerDoubleClickSwitchCamera {
            get {
                return ResourceManager.GetString("VideoPlayerDoubleClickSwitchCamera", resourceCulture);
            }
        }

        internal static string VideoPlayerForward {
            get {
                return ResourceManager.GetString("VideoPlayerForward", resourceCulture);
            }
        }

        internal static string VideoPlayerLive {
            get {
                return ResourceManager.GetString("VideoPlayerLive", resourceCulture);
            }
        }

        internal static string VideoPlayerLocalDateTimeFormat {
            get {
                return ResourceManager.GetString("VideoPlayerLocalDateTimeFormat", resourceCulture);
            }
        }

        internal static string VideoPlayerNoActiveVideo {
            get {
                return ResourceManager.GetString("VideoPlayerNoActiveVideo", resourceCulture);
            }
        }

        internal static string VideoPlayerPause {
            get {
                return ResourceManager.GetString("VideoPlayerPause", resourceCulture);
            }
        }

        internal static string VideoPlayerPresetsEnable {
            get {
                return ResourceManager.GetString("VideoPlayerPresetsEnable", resourceCulture);
            }
        }

        internal static string VideoPlayerPTZEnable {
            get {
                return ResourceManager.GetString("VideoPlayerPTZEnable", resourceCulture);
            }
        }

        internal static string VideoPlayerReverse {
            get {
                return ResourceManager.GetString("VideoPlayerReverse", resourceCulture);
            }
        }

        internal static string VideoPlayerSingleStepForward {
            get {
                return ResourceManager.GetString("VideoPlayerSingleStepForward", resourceCulture);
            }
        }

        internal static string VideoPlayerSingleStepReverse {
            get {
                return ResourceManager.GetString("VideoPlayerSingleStepReverse", resourceCulture);
            }
        }

        internal static string VideoPlayerState {
            get {
                return ResourceManager.GetString("VideoPlayerState", resourceCulture);
            }
        }

        internal static string VideoPlayerTimeStamp {
            get {
                return ResourceManager.GetString("VideoPlayerTimeStamp", resourceCulture);
            }
        }
    }
}
