namespace FenvoBex.Hal.Localized_Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Text_sk {
        
        internal static string HikvisionDeviceSystemLabelHolidayStartDate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHolidayStartDate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHolidayStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHolidayStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHolidayType {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHolidayType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelInputAlarmsCount {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelInputAlarmsCount", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelOutputAlarmsCount {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelOutputAlarmsCount", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs232BaudRate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232BaudRate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs232DataBits {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232DataBits", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs232FlowControl {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232FlowControl", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs232Mode {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232Mode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs232Parity {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232Parity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs232StopBits {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232StopBits", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs485BaudRate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485BaudRate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs485Camera {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485Camera", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs485DataBits {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485DataBits", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs485FlowControl {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485FlowControl", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs485Parity {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485Parity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelRs485StopBits {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485StopBits", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelSerialNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelSerialNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelStartOnDate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelStartOnDate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelStartOnTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelStartOnTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelVgaResolution {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelVgaResolution", resourceCulture);
            }
        }
        
        internal static string HikVisionDeviceSystemLog {
            get {
                return ResourceManager.GetString("HikVisionDeviceSystemLog", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogEndTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogEndTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogExport {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogExport", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogMajorType {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogMajorType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogMessage {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogMessage", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogMinorType {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogMinorType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogSearch {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogSearch", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogSpecifyDate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogSpecifyDate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogStartTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogStartTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLogType {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLogType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemScreenResolSetting {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemScreenResolSetting", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceWarningEnableAnalogCameraReachLimit {
            get {
                return ResourceManager.GetString("HikvisionDeviceWarningEnableAnalogCameraReachLimit", resourceCulture);
            }
        }
        
        internal static string HikvisionDriverErrorMessageDirectoryWritePermissions {
            get {
                return ResourceManager.GetString("HikvisionDriverErrorMessageDirectoryWritePermissions", resourceCulture);
            }
        }
        
        internal static string HikvisionDriverErrorMessageNoVideoAtRequestedTime {
            get {
                return ResourceManager.GetString("HikvisionDriverErrorMessageNoVideoAtRequestedTime", resourceCulture);
            }
        }
        
        internal static string HikvisionEncoderPtzNotSupportedMessage {
            get {
                return ResourceManager.GetString("HikvisionEncoderPtzNotSupportedMessage", resourceCulture);
            }
        }
        
        internal static string HikvisionFormEncoderAddTitle {
            get {
                return ResourceManager.GetString("HikvisionFormEncoderAddTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionFormEncoderConfigTitle {
            get {
                return ResourceManager.GetString("HikvisionFormEncoderConfigTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionFormEncoderLinkToWeb {
            get {
                return ResourceManager.GetString("HikvisionFormEncoderLinkToWeb", resourceCulture);
            }
        }
        
        internal static string HikvisionFormEncoderTabConfiguration {
            get {
                return ResourceManager.GetString("HikvisionFormEncoderTabConfiguration", resourceCulture);
            }
        }
        
        internal static string HikvisionFormEncoderTabConnection {
            get {
                return ResourceManager.GetString("HikvisionFormEncoderTabConnection", resourceCulture);
            }
        }
        
        internal static string HikvisionFormEncoderTestConnection {
            get {
                return ResourceManager.GetString("HikvisionFormEncoderTestConnection", resourceCulture);
            }
        }
        
        internal static string HikvisionLiveVideoShowFailed {
            get {
                return ResourceManager.GetString("HikvisionLiveVideoShowFailed", resourceCulture);
            }
        }
        
        internal static string HikvisionLiveVideoShowFailedIpCamera {
            get {
                return ResourceManager.GetString("HikvisionLiveVideoShowFailedIpCamera", resourceCulture);
            }
        }
        
        internal static string HikvisionMotionScheduleSetupTitle {
            get {
                return ResourceManager.GetString("HikvisionMotionScheduleSetupTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionPtzMessageAutoFocusNotSupport {
            get {
                return ResourceManager.GetString("HikvisionPtzMessageAutoFocusNotSupport", resourceCulture);
            }
        }
        
        internal static string HikvisionPtzMessageTourCmdFailed {
            get {
                return ResourceManager.GetString("HikvisionPtzMessageTourCmdFailed", resourceCulture);
            }
        }
        
        internal static string HikvisionSearchExceptionDiskAnalysIsInProgress {
            get {
                return ResourceManager.GetString("HikvisionSearchExceptionDiskAnalysIsInProgress", resourceCulture);
            }
        }
        
        internal static string HikvisionSearchExceptionNoCameraProvided {
            get {
                return ResourceManager.GetString("HikvisionSearchExceptionNoCameraProvided", resourceCulture);
            }
        }
        
        internal static string HikvisionSearchExceptionNoEventProvided {
            get {
                return ResourceManager.GetString("HikvisionSearchExceptionNoEventProvided", resourceCulture);
            }
        }
        
        internal static string HikvisionSearchExceptionReceivedFileException {
            get {
                return ResourceManager.GetString("HikvisionSearchExceptionReceivedFileException", resourceCulture);
            }
        }
        
        internal static string HikvisionSearchExceptionSearchIsInProgress {
            get {
                return ResourceManager.GetString("HikvisionSearchExceptionSearchIsInProgress", resourceCulture);
            }
        }
        
        internal static string NotificationTypeAbnormalShutdown {
            get {
                return ResourceManager.GetString("NotificationTypeAbnormalShutdown", resourceCulture);
            }
        }
        
        internal static string NotificationTypeAlarmDetected {
            get {
                return ResourceManager.GetString("NotificationTypeAlarmDetected", resourceCulture);
            }
        }
        
        internal static string NotificationTypeDiskFull {
            get {
                return ResourceManager.GetString("NotificationTypeDiskFull", resourceCulture);
            }
        }
        
        internal static string NotificationTypeDisksSpaceLow {
            get {
                return ResourceManager.GetString("NotificationTypeDisksSpaceLow", resourceCulture);
            }
        }
        
        internal static string NotificationTypeHardDriveError {
            get {
                return ResourceManager.GetString("NotificationTypeHardDriveError", resourceCulture);
            }
        }
        
        internal static string NotificationTypeHardDriveNotFormatted {
            get {
                return ResourceManager.GetString("NotificationTypeHardDriveNotFormatted", resourceCulture);
            }
        }
        
        internal static string NotificationTypeIllegalAccess {
            get {
                return ResourceManager.GetString("NotificationTypeIllegalAccess", resourceCulture);
            }
        }
        
        internal static string NotificationTypeIntelligentSceneChanged {
            get {
                return ResourceManager.GetString("NotificationTypeIntelligentSceneChanged", resourceCulture);
            }
        }
        
        internal static string NotificationTypeIpConflict {
            get {
                return ResourceManager.GetString("NotificationTypeIpConflict", resourceCulture);
            }
        }
        
        internal static string NotificationTypeMismatchNtscPal {
            get {
                return ResourceManager.GetString("NotificationTypeMismatchNtscPal", resourceCulture);
            }
        }
        
        internal static string NotificationTypeMotionDetected {
            get {
                return ResourceManager.GetString("NotificationTypeMotionDetected", resourceCulture);
            }
        }
        
        internal static string NotificationTypeNetworkException {
            get {
                return ResourceManager.GetString("NotificationTypeNetworkException", resourceCulture);
            }
        }
        
        internal static string NotificationTypePoEPowerAbnormal {
            get {
                return ResourceManager.GetString("NotificationTypePoEPowerAbnormal", resourceCulture);
            }
        }
        
        internal static string NotificationTypeRecordAbnormal {
            get {
                return ResourceManager.GetString("NotificationTypeRecordAbnormal", resourceCulture);
            }
        }
        
        internal static string NotificationTypeRecordResolutionMismatchOSD {
            get {
                return ResourceManager.GetString("NotificationTypeRecordResolutionMismatchOSD", resourceCulture);
            }
        }
        
        internal static string NotificationTypeTamperingDetected {
            get {
                return ResourceManager.GetString("NotificationTypeTamperingDetected", resourceCulture);
            }
        }
        
        internal static string NotificationTypeVCADetected {
            get {
                return ResourceManager.GetString("NotificationTypeVCADetected", resourceCulture);
            }
        }
        
        internal static string NotificationTypeVideoFailure {
            get {
                return ResourceManager.GetString("NotificationTypeVideoFailure", resourceCulture);
            }
        }
        
        internal static string NotificationTypeVideoSignalLost {
            get {
                return ResourceManager.GetString("NotificationTypeVideoSignalLost", resourceCulture);
            }
        }
        
        internal static string NotificationTypeWatchdogReboot {
            get {
                return ResourceManager.GetString("NotificationTypeWatchdogReboot", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_AudioException {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_AudioException", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_CrossLine {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_CrossLine", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_Defocus {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_Defocus", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_EnterArea {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_EnterArea", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_ExitArea {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_ExitArea", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_FaceDetection {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_FaceDetection", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_FaceSnapDetect {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_FaceSnapDetect", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_HighDensity {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_HighDensity", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_Intrusion {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_Intrusion", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_LeftTake {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_LeftTake", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_Loiter {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_Loiter", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_Parking {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_Parking", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_Run {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_Run", resourceCulture);
            }
        }
        
        internal static string VcaAlarmMessage_SceneChange {
            get {
                return ResourceManager.GetString("VcaAlarmMessage_SceneChange", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_CheckBoxSelectedTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_CheckBoxSelectedTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelAlarmsTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelAlarmsTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelCameraTitleTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelCameraTitleTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelCloseTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelCloseTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelDeviceTitleTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelDeviceTitleTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelErrorTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelErrorTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelEventsTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelEventsTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelMotionTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelMotionTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelRecordingLocallyTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelRecordingLocallyTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelReplayTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelReplayTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelVdlossTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelVdlossTooltip", resourceCulture);
            }
        }
        
        internal static string VideoPlayer_LabelVideoStateTooltip {
            get {
                return ResourceManager.GetString("VideoPlayer_LabelVideoStateTooltip", resourceCulture);
            }
        }
        
        internal static string VideoStreamStateClosed {
            get {
                return ResourceManager.GetString("VideoStreamStateClosed", resourceCulture);
            }
        }
        
        internal static string VideoStreamStateLive {
            get {
                return ResourceManager.GetString("VideoStreamStateLive", resourceCulture);
            }
        }
        
        internal static string VideoStreamStateLivePaused {
            get {
                return ResourceManager.GetString("VideoStreamStateLivePaused", resourceCulture);
            }
        }
        
        internal static string VideoStreamStateLiveRecordingLocally {
            get {
                return ResourceManager.GetString("VideoStreamStateLiveRecordingLocally", resourceCulture);
            }
        }
        
        internal static string VideoStreamStatePlaybackFastForward {
            get {
                return ResourceManager.GetString("VideoStreamStatePlaybackFastForward", resourceCulture);
            }
        }
        
        internal static string VideoStreamStatePlaybackFrameNext {
            get {
                return ResourceManager.GetString("VideoStreamStatePlaybackFrameNext", resourceCulture);
            }
        }
        
        internal static string VideoStreamStatePlaybackFramePrevious {
            get {
                return ResourceManager.GetString("VideoStreamStatePlaybackFramePrevious", resourceCulture);
            }
        }
        
        internal static string VideoStreamStatePlaybackPaused {
            get {
                return ResourceManager.GetString("VideoStreamStatePlaybackPaused", resourceCulture);
            }
        }
        
        internal static string VideoStreamStatePlaybackPlaying {
            get {
                return ResourceManager.GetString("VideoStreamStatePlaybackPlaying", resourceCulture);
            }
        }
        
        internal static string VideoStreamStatePlaybackRewinding {
            get {
                return ResourceManager.GetString("VideoStreamStatePlaybackRewinding", resourceCulture);
            }
        }
        
        internal static string VideoStreamStateUndefined {
            get {
                return ResourceManager.GetString("VideoStreamStateUndefined", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_DuplicateCodecErrorMessage {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_DuplicateCodecErrorMessage", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_groupBoxAltStream {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_groupBoxAltStream", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_groupBoxPrimaryStream {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_groupBoxPrimaryStream", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelBitrate {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelBitrate", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelBitrateLowBandwidth {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelBitrateLowBandwidth", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelCodec {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelCodec", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelEnabled {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelEnabled", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelFrameRate {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelFrameRate", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelInputFormat {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelInputFormat", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelLiveStream {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelLiveStream", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelLowBandwidth {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelLowBandwidth", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelQuality {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelQuality", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryHigh {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryHigh", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryLow {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelQualityPrimaryLow", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelRecordingType {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelRecordingType", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelResolution {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelResolution", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpConfigVideoUi_labelRotation {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpConfigVideoUi_labelRotation", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpMotionArea_dialogTitle {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpMotionArea_dialogTitle", resourceCulture);
            }
        }
        
        internal static string VisioWaveCameraIpMotionArea_labelDeselectMessage {
            get {
                return ResourceManager.GetString("VisioWaveCameraIpMotionArea_labelDeselectMessage", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationAlarms_groupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationAlarms_groupBoxAlarmInputs", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationAlarms_labelCameraName {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationAlarms_labelCameraName", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationAlarms_labelInput1 {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationAlarms_labelInput1", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationAlarms_labelInput2 {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationAlarms_labelInput2", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationAlarms_labelInput3 {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationAlarms_labelInput3", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationAlarms_labelInput4 {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationAlarms_labelInput4", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_groupBoxIpAdvanced {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_groupBoxIpAdvanced", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_groupBoxNetwork {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_groupBoxNetwork", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_groupBoxNetworkTimeSync {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_groupBoxNetworkTimeSync", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelConnectionPort {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelConnectionPort", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelDnsServer1 {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelDnsServer1", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelDnsServer2 {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelDnsServer2", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelEthernetType {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelEthernetType", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelIpAddress {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelIpAddress", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelIpFragmentation {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelIpFragmentation", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelSubnetMask {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelSubnetMask", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationNetwork_labelTimeServer {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationNetwork_labelTimeServer", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_bitrate {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_bitrate", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_buttonSchedule {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_buttonSchedule", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_days {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_days", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_errorMessageStorageAllocationExceeded {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_errorMessageStorageAllocationExceeded", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_errorMessageStorageAllocationUnder {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_errorMessageStorageAllocationUnder", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_fps {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_fps", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_groupBoxAutoDelete {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_groupBoxAutoDelete", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_groupBoxEventRecording {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_groupBoxEventRecording", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_groupBoxStorageSummary {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_groupBoxStorageSummary", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelDays {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelDays", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelEnabled {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelEnabled", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelMinutes {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelMinutes", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelPostAlarmDuration {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelPostAlarmDuration", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelPreAlarmDuration {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelPreAlarmDuration", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelRetentionPeriod {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelRetentionPeriod", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_labelStorageAllocation {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelStorageAllocation", resourceCulture);
            }
        }
    }
}
