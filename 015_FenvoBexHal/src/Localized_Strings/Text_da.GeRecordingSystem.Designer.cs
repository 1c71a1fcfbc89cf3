namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_da {
        
        internal static string GeDeviceNetworkLabelKeyConfirm {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelKeyConfirm", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelMtuSize {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelMtuSize", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelMulticast {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelMulticast", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelNameService {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelNameService", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelNtpUpdateInterval {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelNtpUpdateInterval", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelPppoeUserName {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelPppoeUserName", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelRebootMessage {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelRebootMessage", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelReceiverControlPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelReceiverControlPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelSenderControlPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelSenderControlPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelSerialMode {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelSerialMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelSerialPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelSerialPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelSerialRemoteIpAddress {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelSerialRemoteIpAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelSerialRemotePort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelSerialRemotePort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelServerAddress {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelServerAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelStreamingCamera {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelStreamingCamera", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelStreamingInstruction {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelStreamingInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelStreamingIpAddress {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelStreamingIpAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelStreamingPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelStreamingPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelStreamingProtocol {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelStreamingProtocol", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelSubnetMask {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelSubnetMask", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelUserName {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelUserName", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelVideoPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelVideoPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelWebBrowserPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelWebBrowserPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxAlarmOutput1 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxAlarmOutput1", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxAlarmOutput2 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxAlarmOutput2", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxAlarmOutput3 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxAlarmOutput3", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxAlarmOutput4 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxAlarmOutput4", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxBuzzer", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxSendEmail {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxSendEmail", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxSmtpAuthentication {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxSmtpAuthentication", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxSmtpSsl {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxSmtpSsl", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationCheckBoxUploadToClient {
            get {
                return ResourceManager.GetString("GeDeviceNotificationCheckBoxUploadToClient", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationGroupBoxNetworkNotifications {
            get {
                return ResourceManager.GetString("GeDeviceNotificationGroupBoxNetworkNotifications", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationGroupBoxNetworkSettings {
            get {
                return ResourceManager.GetString("GeDeviceNotificationGroupBoxNetworkSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationGroupBoxNotifications {
            get {
                return ResourceManager.GetString("GeDeviceNotificationGroupBoxNotifications", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationGroupBoxSystemNotifications {
            get {
                return ResourceManager.GetString("GeDeviceNotificationGroupBoxSystemNotifications", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationGroupBoxSystemSettings {
            get {
                return ResourceManager.GetString("GeDeviceNotificationGroupBoxSystemSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelAlarmNoDelay {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelAlarmNoDelay", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelAlarmPort {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelAlarmPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelAlarmPrimaryServer {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelAlarmPrimaryServer", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelAlarmSecondaryServer {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelAlarmSecondaryServer", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelDelayBetweenAlarms {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelDelayBetweenAlarms", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelEmailAddress1 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelEmailAddress1", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelEmailAddress2 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelEmailAddress2", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelEmailAddress3 {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelEmailAddress3", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelEmailLocalUser {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelEmailLocalUser", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelNetworkSettingInstruction {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelNetworkSettingInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelNotificationInstruction {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelNotificationInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelNotificationType {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelNotificationType", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelSmtpPassword {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelSmtpPassword", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelSmtpPort {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelSmtpPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelSmtpServer {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelSmtpServer", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationLabelSmtpUserName {
            get {
                return ResourceManager.GetString("GeDeviceNotificationLabelSmtpUserName", resourceCulture);
            }
        }
        
        internal static string GeDeviceNotificationPortErrorMessage {
            get {
                return ResourceManager.GetString("GeDeviceNotificationPortErrorMessage", resourceCulture);
            }
        }
        
        internal static string GeDevicePlaybackInvalidPasswordMsg {
            get {
                return ResourceManager.GetString("GeDevicePlaybackInvalidPasswordMsg", resourceCulture);
            }
        }
        
        internal static string GeDevicePlaybackReachMaxConnectionMsg {
            get {
                return ResourceManager.GetString("GeDevicePlaybackReachMaxConnectionMsg", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingCheckBoxAudio {
            get {
                return ResourceManager.GetString("GeDeviceRecordingCheckBoxAudio", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingCheckBoxLowLatency {
            get {
                return ResourceManager.GetString("GeDeviceRecordingCheckBoxLowLatency", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingCheckBoxRecordingEnabled {
            get {
                return ResourceManager.GetString("GeDeviceRecordingCheckBoxRecordingEnabled", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxAlarmEventSettings {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxAlarmEventSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxAlarmSettings {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxAlarmSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxAudioSetup {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxAudioSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxCameraSettings {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxCameraSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxCompression {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxCompression", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxDiskMaintenance {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxDiskMaintenance", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxEventSettings {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxEventSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxMpegSettings {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxMpegSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxRecording {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxRecording", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxRecordTimers {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxRecordTimers", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxSpeedStream {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxSpeedStream", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingGroupBoxTurboModeSetup {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxTurboModeSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelAudio {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelAudio", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelCompressionActivityRate {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelCompressionActivityRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelCompressionAlarmRate {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelCompressionAlarmRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelCompressionEventRate {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelCompressionEventRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelCompressionTimelapseRate {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelCompressionTimelapseRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelDaysTillAutoDelete {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelDaysTillAutoDelete", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelDurationPostAlarm {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelDurationPostAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelDurationPostEvent {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelDurationPostEvent", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelDurationPreAlarm {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelDurationPreAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelDurationPreEvent {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelDurationPreEvent", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelEventAssociatedCamera1 {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelEventAssociatedCamera1", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelEventAssociatedCamera2 {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelEventAssociatedCamera2", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelEventAssociatedCamera3 {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelEventAssociatedCamera3", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelFrameRate {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelFrameRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelMpegSetting {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelMpegSetting", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelOverwriteMode {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelOverwriteMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordInstruction {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordInstructionDisabled {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordInstructionDisabled", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordLock {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordLock", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordMode {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordQuality {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordQuality", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordResolution {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordResolution", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordTimer {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordTimer", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordTimerDay {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordTimerDay", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordTimerEndTime {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordTimerEndTime", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordTimerStartTime {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordTimerStartTime", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRecordTimerStatus {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordTimerStatus", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelRetentionPeriodOff {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRetentionPeriodOff", resourceCulture);
            }
        }
        
        internal static string GeDeviceRecordingLabelTurboMode {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelTurboMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemAdvancedFormTag {
            get {
                return ResourceManager.GetString("GeDeviceSystemAdvancedFormTag", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemButtonAdvancedSetup {
            get {
                return ResourceManager.GetString("GeDeviceSystemButtonAdvancedSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxCameraTitles {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxCameraTitles", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxCurrentTimeDate {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxCurrentTimeDate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxDisableCamerasInVideolossOnPowerUp {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxDisableCamerasInVideolossOnPowerUp", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxDisplayCameraTitlesOnMonA {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxDisplayCameraTitlesOnMonA", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxDisplayCameraTitlesOnMonB {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxDisplayCameraTitlesOnMonB", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxDisplayMotionIndicator {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxDisplayMotionIndicator", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxDisplayTimeDateOnMonA {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxDisplayTimeDateOnMonA", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxDisplayTimeDateOnMonB {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxDisplayTimeDateOnMonB", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxImageStabilization {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxImageStabilization", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxLastAlarm {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxLastAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxLightsOff {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxLightsOff", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxMotionIndicator {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxMotionIndicator", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxOverlayPointOfSaleText {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxOverlayPointOfSaleText", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxPanelTone {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxPanelTone", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxPlaybackTimeDate {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxPlaybackTimeDate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxRecordCapacity {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxRecordCapacity", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxRecordingPlaybackSpeed {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxRecordingPlaybackSpeed", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemCheckBoxSvhsMonBEnabled {
            get {
                return ResourceManager.GetString("GeDeviceSystemCheckBoxSvhsMonBEnabled", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxArchiveSetup {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxArchiveSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxAudio {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxAudio", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxCameraSettings {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxCameraSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxCustomDaylightSavings {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxCustomDaylightSavings", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxDisplay {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxDisplay", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxFrontPanel {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxFrontPanel", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxMasterSlaveSelect {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxMasterSlaveSelect", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxOnScreenDisplaySettings {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxOnScreenDisplaySettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxPointOfSaleRs232 {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxPointOfSaleRs232", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxPtzBus1 {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxPtzBus1", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxPtzBus2 {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxPtzBus2", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxPtzRs485 {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxPtzRs485", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxSecurity {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxSecurity", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxSerialCommunication {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxSerialCommunication", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxSubMacro {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxSubMacro", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxTimeDate {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxTimeDate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemGroupBoxTimedMacroStart {
            get {
                return ResourceManager.GetString("GeDeviceSystemGroupBoxTimedMacroStart", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelAudioOutputLocalInstruction {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelAudioOutputLocalInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelAudioOutputRemoteInstruction {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelAudioOutputRemoteInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelBackgroundArchive {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelBackgroundArchive", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelCurrency {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelCurrency", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelCurrentDate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelCurrentDate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelCurrentTime {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelCurrentTime", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelDateFormat {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelDateFormat", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelDaylightSavings {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelDaylightSavings", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelDwellMonA {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelDwellMonA", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelDwellMonB {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelDwellMonB", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelEndOn {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelEndOn", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelFrom {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelFrom", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelFullScreenDwell {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelFullScreenDwell", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelKeyboardLockStatus {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelKeyboardLockStatus", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelLanguage {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelLanguage", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelMacroDay {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelMacroDay", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelMacroEvent {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelMacroEvent", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelMacroLink {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelMacroLink", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelMacroStartTime {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelMacroStartTime", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelMasterClock {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelMasterClock", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelPortSelect {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelPortSelect", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelPtzBaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelPtzBaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelPtzBusProtocol {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelPtzBusProtocol", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelPtzBusType {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelPtzBusType", resourceCulture);
            }
        }
    }
}
