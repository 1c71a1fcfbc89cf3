namespace FenvoBex.Hal.Localized_Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Text_lt {
        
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
        
        internal static string HikvisionDeviceSystemTimeSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemTimeSettings", resourceCulture);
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
        
        internal static string HikvisionPtzMessageAutoFocusCmdFailed {
            get {
                return ResourceManager.GetString("HikvisionPtzMessageAutoFocusCmdFailed", resourceCulture);
            }
        }
        
        internal static string HikvisionPtzMessageAutoFocusNotSupport {
            get {
                return ResourceManager.GetString("HikvisionPtzMessageAutoFocusNotSupport", resourceCulture);
            }
        }
        
        internal static string HikvisionPtzMessageResetLensCmdFailed {
            get {
                return ResourceManager.GetString("HikvisionPtzMessageResetLensCmdFailed", resourceCulture);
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
        
        internal static string ElrevexSVRCameraAlarmConfiguration_MessageBoxAlarmTitle {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraAlarmConfiguration_MessageBoxAlarmTitle", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraAlarmConfiguration_MessageBoxCharactersAllowed {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraAlarmConfiguration_MessageBoxCharactersAllowed", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraBlindGridConfigurationRecording {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraBlindGridConfigurationRecording", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraBrightnessConfigurationDirection {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraBrightnessConfigurationDirection", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraBrightnessSetup_Title {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraBrightnessSetup_Title", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraInStorageConfigurationActivate {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraInStorageConfigurationActivate", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraInStorageConfigurationFtpPort {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraInStorageConfigurationFtpPort", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraInStorageConfigurationGroupBox {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraInStorageConfigurationGroupBox", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraSystemConfigurationOnCameraRecordingRates {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraSystemConfigurationOnCameraRecordingRates", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraSystemConfigurationSVRChannelId {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraSystemConfigurationSVRChannelId", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraSystemConfigurationSystemInfo {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraSystemConfigurationSystemInfo", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraSystemConfigurationTotalDurationDays {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraSystemConfigurationTotalDurationDays", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCameraSystemConfigurationTotalNumberOfEvents {
            get {
                return ResourceManager.GetString("ElrevexSVRCameraSystemConfigurationTotalNumberOfEvents", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelDays {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelDays", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForConfirm {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForConfirm", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForCurrentUser {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForCurrentUser", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForDefault {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForDefault", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForDuration {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForDuration", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForEstimated {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForEstimated", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForLastDay {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForLastDay", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForLastHour {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForLastHour", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForLastMinute {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForLastMinute", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForOverall {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForOverall", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForResetPassword {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForResetPassword", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForRevert {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForRevert", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForRtpSettings {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForRtpSettings", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForRTSPPort {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForRTSPPort", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForRTSPProtocol {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForRTSPProtocol", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForSecurity {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForSecurity", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForStatus {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForStatus", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForTriggerAlarm {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForTriggerAlarm", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForTriggerEventRecording {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForTriggerEventRecording", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelForVideo {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelForVideo", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRCommonLabelSchedule {
            get {
                return ResourceManager.GetString("ElrevexSVRCommonLabelSchedule", resourceCulture);
            }
        }
        
        internal static string ElrevexSvrCouldNotConnectToDevice {
            get {
                return ResourceManager.GetString("ElrevexSvrCouldNotConnectToDevice", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmAddInput {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmAddInput", resourceCulture);
            }
        }

        internal static string ElrevexSVRDeviceConfigurationAlarmAddOutput {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmAddOutput", resourceCulture);
            }
        }

        internal static string ElrevexSVRDeviceConfigurationAlarmInputNumber {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmInputNumber", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmInputs {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmInputs", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmOnCameraInputs {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmOnCameraInputs", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmOnCameraOutputs {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmOnCameraOutputs", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmOutputNumber {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmOutputNumber", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmOutputs {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmOutputs", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationAlarmType {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationAlarmType", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationGetCameraStatus {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationGetCameraStatus", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationLabelSensitivity {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationLabelSensitivity", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationAutomaticallyDeleteVideoOlder {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationAutomaticallyDeleteVideoOlder", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationCpu {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationCpu", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationDiskBusy {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationDiskBusy", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationIfStorageFails {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationIfStorageFails", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationLastMinute {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationLastMinute", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationNotificationType {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationNotificationType", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationStorageNotification {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationStorageNotification", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationNotificationThreshold {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationNotificationThreshold", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingAudioRecording {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingAudioRecording", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingBitrate {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingBitrate", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingCameraMotionDetection {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingCameraMotionDetection", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingCompression {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingCompression", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingContinuous {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingContinuous", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingContinuousMode {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingContinuousMode", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingEventMode {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingEventMode", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingEventRecording {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingEventRecording", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingFrameratesperSecond {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingFrameratesperSecond", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingKeyFrameOnly {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingKeyFrameOnly", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingLiveFrameRate {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingLiveFrameRate", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingPostEvent {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingPostEvent", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingPreEvent {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingPreEvent", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingRecordingFrameRate {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingRecordingFrameRate", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingRecordingText {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingRecordingText", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingRotation {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingRotation", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingSecondsperFrame {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingSecondsperFrame", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationRecordingTimelapse {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationRecordingTimelapse", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemCapacityInDays {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemCapacityInDays", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemCapacityInformation {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemCapacityInformation", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemDiskBusyTime {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemDiskBusyTime", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemDiskReadTime {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemDiskReadTime", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemDiskWriteTime {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemDiskWriteTime", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemFileSize {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemFileSize", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemFirmware {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemFirmware", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemLeaveFreeSpace {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemLeaveFreeSpace", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemLiveClientLimit {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemLiveClientLimit", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemLocationGroup {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemLocationGroup", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemProcessorTime {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemProcessorTime", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemRecorderClientLimit {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemRecorderClientLimit", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemRecordingRate {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemRecordingRate", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemStorageCapacityEmpty {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemStorageCapacityEmpty", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemStorageCapacityProtected {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemStorageCapacityProtected", resourceCulture);
            }
        }

        internal static string ElrevexSVRDeviceConfigurationSystemStorageFolder {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemStorageFolder", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemStorageStatistics {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemStorageStatistics", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemSystemInformation {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemSystemInformation", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemTotalStorageCapacity {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemTotalStorageCapacity", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationSystemVolumes {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationSystemVolumes", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationTabNameForSchedules {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationTabNameForSchedules", resourceCulture);
            }
        }

        internal static string ElrevexSVRDeviceConfigurationVideoAudioInput {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoAudioInput", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoBacklightCompensation {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoBacklightCompensation", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoCamera {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoCamera", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoCameraBrightness {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoCameraBrightness", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoCameraStatus {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoCameraStatus", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoCameraTampering {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoCameraTampering", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoCapturing {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoCapturing", resourceCulture);
            }
        }

        internal static string ElrevexSVRDeviceConfigurationVideoExposure {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoExposure", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoGamma {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoGamma", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoInputNumbers {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoInputNumbers", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoIris {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoIris", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoLinkTextToConfigureCamera {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoLinkTextToConfigureCamera", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoMotionDetection {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoMotionDetection", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoSharpness {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoSharpness", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoSource {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoSource", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoUnknown {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoUnknown", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoVideoStandard {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoVideoStandard", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoVolume {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoVolume", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRDeviceConfigurationVideoWhiteBalance {
            get {
                return ResourceManager.GetString("ElrevexSVRDeviceConfigurationVideoWhiteBalance", resourceCulture);
            }
        }
        
        internal static string ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewEndDate {
            get {
                return ResourceManager.GetString("ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewEndDate", resourceCulture);
            }
        }
        
        internal static string ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewStartDate {
            get {
                return ResourceManager.GetString("ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewStartDate", resourceCulture);
            }
        }
        
        internal static string ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewTitle {
            get {
                return ResourceManager.GetString("ElrevexSvrDeviceHolidaysFormHolidaysDataGridViewTitle", resourceCulture);
            }
        }
        
        internal static string ElrevexSvrGridConfigurationMessageBoxCaptionWithoutSelection {
            get {
                return ResourceManager.GetString("ElrevexSvrGridConfigurationMessageBoxCaptionWithoutSelection", resourceCulture);
            }
        }
        
        internal static string ElrevexSvrGridConfigurationMessageBoxWithoutGridSelection {
            get {
                return ResourceManager.GetString("ElrevexSvrGridConfigurationMessageBoxWithoutGridSelection", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRHolidaysFormHolidaysDurationInDays {
            get {
                return ResourceManager.GetString("ElrevexSVRHolidaysFormHolidaysDurationInDays", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRHolidaysFormHolidaysGroupBox {
            get {
                return ResourceManager.GetString("ElrevexSVRHolidaysFormHolidaysGroupBox", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRHolidaysFormHolidaysStartDate {
            get {
                return ResourceManager.GetString("ElrevexSVRHolidaysFormHolidaysStartDate", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRMotionDetectionSetup_Title {
            get {
                return ResourceManager.GetString("ElrevexSVRMotionDetectionSetup_Title", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxCaptionCannotDeleteSchedule {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxCaptionCannotDeleteSchedule", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxCaptionDeleteSchedule {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxCaptionDeleteSchedule", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxDeleteSchedule {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxDeleteSchedule", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxScheduleAlreadyInUse {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxScheduleAlreadyInUse", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedToAlarmInput {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedToAlarmInput", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraBlind {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraBlind", resourceCulture);
            }
        }
        
        internal static string ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraBrighnessChange {
            get {
                return ResourceManager.GetString("ElrevexSVRScheduleConfiguration_MessageBoxScheduleAssignedTocameraBrighnessChange", resourceCulture);
            }
        }
    }
}
