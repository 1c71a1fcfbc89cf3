namespace FenvoBex.Hal.Localized_Strings
{
    internal partial class Text_lt {
        
        internal static string GeDeviceCamerasCheckBoxDisplayVideoLoss {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayVideoLoss", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxEnableMotionDetection {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxEnableMotionDetection", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxLinkToEvent {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxLinkToEvent", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxTriggerBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxTriggerBuzzer", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxTriggerRelay1 {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxTriggerRelay1", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxTriggerRelay2 {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxTriggerRelay2", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasGroupBoxAlarm {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasGroupBoxAutoGainControl {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxAutoGainControl", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasGroupBoxCovert {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxCovert", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasGroupBoxMotion {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxMotion", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasGroupBoxVideoLossAction {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxVideoLossAction", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelAdjustVideo {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelAdjustVideo", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelCopyCamera {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelCopyCamera", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelCopyCameraInstruction {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelCopyCameraInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelCopyWarning {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelCopyWarning", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelLinkedCamerasOnAlarmInputInstruction {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelLinkedCamerasOnAlarmInputInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelLinkToAlarm {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelLinkToAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionArea {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionArea", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionRejectionMode {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionRejectionMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionRelayOutput {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionRelayOutput", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionSensitivity {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionSensitivity", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionTargetSize {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionTargetSize", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionTrigger {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionTrigger", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelMotionType {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionType", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasLabelSignalGain {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelSignalGain", resourceCulture);
            }
        }
        
        internal static string GeDeviceCommandVideoFailedMessage {
            get {
                return ResourceManager.GetString("GeDeviceCommandVideoFailedMessage", resourceCulture);
            }
        }
        
        internal static string GeDeviceExceptionLiveSocketNotAvailable {
            get {
                return ResourceManager.GetString("GeDeviceExceptionLiveSocketNotAvailable", resourceCulture);
            }
        }
        
        internal static string GeDeviceExceptionPlaybackSocketNotAvailable {
            get {
                return ResourceManager.GetString("GeDeviceExceptionPlaybackSocketNotAvailable", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkCheckBoxReceiverControlPortEnable {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckBoxReceiverControlPortEnable", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkCheckBoxSenderControlPortEnable {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckBoxSenderControlPortEnable", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkCheckboxSerialAutoConnect {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckboxSerialAutoConnect", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkCheckBoxUnitToUnit {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckBoxUnitToUnit", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkGroupBoxAdvancedSettings {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxAdvancedSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkGroupBoxDynamicDns {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxDynamicDns", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkGroupBoxPppoeSettings {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxPppoeSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkGroupBoxSerialPassthrough {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxSerialPassthrough", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkGroupBoxStreaming {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxStreaming", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelBandwidthLimit {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelBandwidthLimit", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelControlPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelControlPort", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelEmail {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEmail", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelEthernetDisabledMessage {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetDisabledMessage", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelEthernetPassword {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetPassword", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelEthernetType {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetType", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelEthernetWarningMessage {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetWarningMessage", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelGateway {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelGateway", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelHostName {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelHostName", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelIpAddress {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelIpAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceNetworkLabelKey {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelKey", resourceCulture);
            }
        }
        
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
        
        internal static string GeDeviceRecordingGroupBoxAlarmDurations {
            get {
                return ResourceManager.GetString("GeDeviceRecordingGroupBoxAlarmDurations", resourceCulture);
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
        
        internal static string GeDeviceRecordingLabelRecordInput {
            get {
                return ResourceManager.GetString("GeDeviceRecordingLabelRecordInput", resourceCulture);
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
    }
}
