namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_sk {
        
        internal static string EverFocusMv3PlusConfigurationSystemSettingsLabelInput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationSystemSettingsLabelInput", resourceCulture);
            }
        }
        
        internal static string EverfocusMv3PlusErrorMessageInvalidHostnameOrIpAddress {
            get {
                return ResourceManager.GetString("EverfocusMv3PlusErrorMessageInvalidHostnameOrIpAddress", resourceCulture);
            }
        }
        
        internal static string EverfocusMv3PlusErrorMessageInvalidVehicleId {
            get {
                return ResourceManager.GetString("EverfocusMv3PlusErrorMessageInvalidVehicleId", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxBuzzerOnAlarm {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxBuzzerOnAlarm", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxBuzzerOnSystemEvent {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxBuzzerOnSystemEvent", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxBuzzerOnVideoLoss {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxBuzzerOnVideoLoss", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxEmailOnSystemEvent {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxEmailOnSystemEvent", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxProtectVideoOnAlarm {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxProtectVideoOnAlarm", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxRemoteOnSystemEvent {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxRemoteOnSystemEvent", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmCheckboxSelectAll {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmCheckboxSelectAll", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmGroupboxAlarmSettings {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmGroupboxAlarmSettings", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmGroupboxSystemEvents {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmGroupboxSystemEvents", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelAlarm {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelAlarm", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelAlarmMode {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelAlarmMode", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelAlarmPtzPreset {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelAlarmPtzPreset", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelInputType {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelInputType", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelPostAlarmRecording {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelPostAlarmRecording", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelPreAlarmRecording {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelPreAlarmRecording", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelRecordOnCamera {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelRecordOnCamera", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelSystemEvent {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelSystemEvent", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelTimeout {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelTimeout", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelTriggerAlarmOutput {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelTriggerAlarmOutput", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20AlarmLabelValueDeterminedByDevice {
            get {
                return ResourceManager.GetString("EverfocusTvr20AlarmLabelValueDeterminedByDevice", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraButtonCopy {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraButtonCopy", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraButtonMotionArea {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraButtonMotionArea", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraButtonSchedule {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraButtonSchedule", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraCheckboxCovert {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraCheckboxCovert", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraCheckboxDualStream {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraCheckboxDualStream", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraCheckboxRecordAudio {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraCheckboxRecordAudio", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraCheckboxSelectAll {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraCheckboxSelectAll", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraCheckboxShowCameraInNavigator {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraCheckboxShowCameraInNavigator", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraGroupboxCameraSettings {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraGroupboxCameraSettings", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraGroupboxMotion {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraGroupboxMotion", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraGroupboxPtz {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraGroupboxPtz", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelAudioInputChannelNone {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelAudioInputChannelNone", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelBrightness {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelBrightness", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelCamera {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelCamera", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelContrast {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelContrast", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelCopyTo {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelCopyTo", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelFramerate {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelFramerate", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelFramerateForEvent {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelFramerateForEvent", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelImageQuality {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelImageQuality", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelPtzAddress {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelPtzAddress", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelPtzEnabled {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelPtzEnabled", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelPtzProtocol {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelPtzProtocol", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelRecordMode {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelRecordMode", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelResolution {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelResolution", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelSharpness {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelSharpness", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelStream {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelStream", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CameraLabelTitle {
            get {
                return ResourceManager.GetString("EverfocusTvr20CameraLabelTitle", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CommandFailedAudioInputEnable {
            get {
                return ResourceManager.GetString("EverfocusTvr20CommandFailedAudioInputEnable", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CommandFailedLiveVideoShow {
            get {
                return ResourceManager.GetString("EverfocusTvr20CommandFailedLiveVideoShow", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20CommandFailedPlaybackPlay {
            get {
                return ResourceManager.GetString("EverfocusTvr20CommandFailedPlaybackPlay", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ErrorMessageHostnameForDdnsInvalid {
            get {
                return ResourceManager.GetString("EverfocusTvr20ErrorMessageHostnameForDdnsInvalid", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ErrorMessageInvalidHostnameOrIpAddress {
            get {
                return ResourceManager.GetString("EverfocusTvr20ErrorMessageInvalidHostnameOrIpAddress", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ErrorMessageUsernameForDdnsInvalid {
            get {
                return ResourceManager.GetString("EverfocusTvr20ErrorMessageUsernameForDdnsInvalid", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ErrorMessageUsernameForEmailInvalid {
            get {
                return ResourceManager.GetString("EverfocusTvr20ErrorMessageUsernameForEmailInvalid", resourceCulture);
            }
        }
        
        internal static string EverFocusTvr20labelDeviceAddress {
            get {
                return ResourceManager.GetString("EverFocusTvr20labelDeviceAddress", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20LabelRequiresReboot {
            get {
                return ResourceManager.GetString("EverfocusTvr20LabelRequiresReboot", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20MotionLabelInstructions {
            get {
                return ResourceManager.GetString("EverfocusTvr20MotionLabelInstructions", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20MotionLabelSensitivity {
            get {
                return ResourceManager.GetString("EverfocusTvr20MotionLabelSensitivity", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20MotionLabelTargetSize {
            get {
                return ResourceManager.GetString("EverfocusTvr20MotionLabelTargetSize", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20MotionLabelTrigger {
            get {
                return ResourceManager.GetString("EverfocusTvr20MotionLabelTrigger", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkCheckboxAuthentication {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkCheckboxAuthentication", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkCheckboxSsl {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkCheckboxSsl", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkGroupboxEmail {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkGroupboxEmail", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkGroupboxLan {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkGroupboxLan", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelBandwidthLimit {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelBandwidthLimit", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelDvrName {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelDvrName", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelEmail {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelEmail", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelEmailRecipient {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelEmailRecipient", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelEmailSubject {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelEmailSubject", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelNetworkType {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelNetworkType", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelRemote {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelRemote", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NetworkLabelSenderEmail {
            get {
                return ResourceManager.GetString("EverfocusTvr20NetworkLabelSenderEmail", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NotificationGroupboxNotificationClient {
            get {
                return ResourceManager.GetString("EverfocusTvr20NotificationGroupboxNotificationClient", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NotificationLabelIpAddress1 {
            get {
                return ResourceManager.GetString("EverfocusTvr20NotificationLabelIpAddress1", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NotificationLabelIpAddress2 {
            get {
                return ResourceManager.GetString("EverfocusTvr20NotificationLabelIpAddress2", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20NotificationLabelIpAddress3 {
            get {
                return ResourceManager.GetString("EverfocusTvr20NotificationLabelIpAddress3", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20RecordingCheckboxSelectAll {
            get {
                return ResourceManager.GetString("EverfocusTvr20RecordingCheckboxSelectAll", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20RecordingLabelAlarmFramerate {
            get {
                return ResourceManager.GetString("EverfocusTvr20RecordingLabelAlarmFramerate", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleCaptionRecordingSchedule {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleCaptionRecordingSchedule", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleCheckboxAudio {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleCheckboxAudio", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleCheckboxRecordBySchedule {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleCheckboxRecordBySchedule", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleGroupboxHoliday {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleGroupboxHoliday", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleGroupboxHolidaySettings {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleGroupboxHolidaySettings", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleGroupboxWeekday {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleGroupboxWeekday", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleGroupboxWeekdayDaytime {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleGroupboxWeekdayDaytime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleGroupboxWeekdayNighttime {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleGroupboxWeekdayNighttime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleGroupboxWeekend {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleGroupboxWeekend", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelEnd {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelEnd", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelFramerateOnAlarm {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelFramerateOnAlarm", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelFramerateOnEvent {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelFramerateOnEvent", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHoliday {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHoliday", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHolidayDate {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHolidayDate", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHolidayDay {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHolidayDay", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHolidayDayOfMonth {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHolidayDayOfMonth", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHolidayDayOfWeek {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHolidayDayOfWeek", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHolidayMonth {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHolidayMonth", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelHolidayOccurrence {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelHolidayOccurrence", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelRecordMode {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelRecordMode", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelResolution {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelResolution", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20ScheduleLabelStart {
            get {
                return ResourceManager.GetString("EverfocusTvr20ScheduleLabelStart", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemCheckboxBiDirectionalAudio {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemCheckboxBiDirectionalAudio", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemCheckboxDaylightSavingsTime {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemCheckboxDaylightSavingsTime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemCheckboxDiskAutoErase {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemCheckboxDiskAutoErase", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemCheckboxNtp {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemCheckboxNtp", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemCheckboxOverwrite {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemCheckboxOverwrite", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemGroupboxAudio {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemGroupboxAudio", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemGroupboxDateTime {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemGroupboxDateTime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemGroupboxDiskManagement {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemGroupboxDiskManagement", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemGroupboxPointOfSale {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemGroupboxPointOfSale", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemGroupboxSystemInformation {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemGroupboxSystemInformation", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelDateFormat {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelDateFormat", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelDeviceDateTime {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelDeviceDateTime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelDeviceId {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelDeviceId", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelDiskAutoEraseAfterDays {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelDiskAutoEraseAfterDays", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelDstEndDayAndTime {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelDstEndDayAndTime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelDstStartDayAndTime {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelDstStartDayAndTime", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelFirmwareVersion {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelFirmwareVersion", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelMacAddress {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelMacAddress", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelNtpServer {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelNtpServer", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelNtpSyncInterval {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelNtpSyncInterval", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelNumberOfAudioChannels {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelNumberOfAudioChannels", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelNumberOfCameras {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelNumberOfCameras", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelPtzBaudrate {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelPtzBaudrate", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelRs232Baudrate {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelRs232Baudrate", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelRs232DataBit {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelRs232DataBit", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelRs232FlowControl {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelRs232FlowControl", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelRs232Parity {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelRs232Parity", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelRs232StopBit {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelRs232StopBit", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelTimeFormat {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelTimeFormat", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelTimeZone {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelTimeZone", resourceCulture);
            }
        }
        
        internal static string FormCameraAddIp_AddMultipleCameras {
            get {
                return ResourceManager.GetString("FormCameraAddIp_AddMultipleCameras", resourceCulture);
            }
        }
        
        internal static string FormCameraAddIp_AddSingleCamera {
            get {
                return ResourceManager.GetString("FormCameraAddIp_AddSingleCamera", resourceCulture);
            }
        }
        
        internal static string FormCameraConfiguration_title {
            get {
                return ResourceManager.GetString("FormCameraConfiguration_title", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_CameraNumber {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_CameraNumber", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_FailedCameraAppearsOffline {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_FailedCameraAppearsOffline", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_IPAlreadyUsed {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_IPAlreadyUsed", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_ReachedMaximumNumberOfIpCameras {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_ReachedMaximumNumberOfIpCameras", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_Save {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_Save", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_Title {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_Title", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_TooltipNextCamera {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_TooltipNextCamera", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_TooltipPreviousCamera {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_TooltipPreviousCamera", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_TooltipRemoveCamera {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_TooltipRemoveCamera", resourceCulture);
            }
        }
        
        internal static string FormCameraIpAdd_TooltipSaveAll {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_TooltipSaveAll", resourceCulture);
            }
        }
        
        internal static string FormCameraIPConfigUi_CameraOfflineMessage {
            get {
                return ResourceManager.GetString("FormCameraIPConfigUi_CameraOfflineMessage", resourceCulture);
            }
        }
        
        internal static string FormCameraIPConfigUi_GroupPtzTitle {
            get {
                return ResourceManager.GetString("FormCameraIPConfigUi_GroupPtzTitle", resourceCulture);
            }
        }
        
        internal static string FormCameraIPConfigUi_LabelActivityDetection {
            get {
                return ResourceManager.GetString("FormCameraIPConfigUi_LabelActivityDetection", resourceCulture);
            }
        }
        
        internal static string FormCameraIPConfigUi_LabelPtzEnabled {
            get {
                return ResourceManager.GetString("FormCameraIPConfigUi_LabelPtzEnabled", resourceCulture);
            }
        }
        
        internal static string FormCameraIPConfigUi_LabelPtzNotes {
            get {
                return ResourceManager.GetString("FormCameraIPConfigUi_LabelPtzNotes", resourceCulture);
            }
        }
        
        internal static string FormCameraPanoramicConfiguration_Title {
            get {
                return ResourceManager.GetString("FormCameraPanoramicConfiguration_Title", resourceCulture);
            }
        }
        
        internal static string FormCameraProperties_Title {
            get {
                return ResourceManager.GetString("FormCameraProperties_Title", resourceCulture);
            }
        }
        
        internal static string FormDeviceAdd_checkBoxAddDeviceOffline {
            get {
                return ResourceManager.GetString("FormDeviceAdd_checkBoxAddDeviceOffline", resourceCulture);
            }
        }
        
        internal static string FormDeviceAdd_ErrorCommaInDeviceName {
            get {
                return ResourceManager.GetString("FormDeviceAdd_ErrorCommaInDeviceName", resourceCulture);
            }
        }
        
        internal static string FormDeviceAdd_labelDeviceType {
            get {
                return ResourceManager.GetString("FormDeviceAdd_labelDeviceType", resourceCulture);
            }
        }
    }
}
