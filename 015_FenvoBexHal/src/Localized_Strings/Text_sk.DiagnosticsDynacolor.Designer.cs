#pragma warning disable 1591

namespace FenvoBex.Hal.Localized_Strings {
    
    
    internal partial class Text_sk {
        
        internal static string Diagnostics_LogicalDiskVolumeNames {
            get {
                return ResourceManager.GetString("Diagnostics_LogicalDiskVolumeNames", resourceCulture);
            }
        }
        
        internal static string Diagnostics_MacAddressV4 {
            get {
                return ResourceManager.GetString("Diagnostics_MacAddressV4", resourceCulture);
            }
        }
        
        internal static string Diagnostics_MacAddressV6 {
            get {
                return ResourceManager.GetString("Diagnostics_MacAddressV6", resourceCulture);
            }
        }
        
        internal static string Diagnostics_ModelName {
            get {
                return ResourceManager.GetString("Diagnostics_ModelName", resourceCulture);
            }
        }
        
        internal static string Diagnostics_NicName {
            get {
                return ResourceManager.GetString("Diagnostics_NicName", resourceCulture);
            }
        }
        
        internal static string Diagnostics_NicType {
            get {
                return ResourceManager.GetString("Diagnostics_NicType", resourceCulture);
            }
        }
        
        internal static string Diagnostics_None {
            get {
                return ResourceManager.GetString("Diagnostics_None", resourceCulture);
            }
        }
        
        internal static string Diagnostics_NumberOfConnections {
            get {
                return ResourceManager.GetString("Diagnostics_NumberOfConnections", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PhysicalDiskCount {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskCount", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PhysicalDiskHealths {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskHealths", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PhysicalDiskModelNames {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskModelNames", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PhysicalDiskPartitions {
            get {
                return ResourceManager.GetString("Diagnostics_PhysicalDiskPartitions", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PlaybackConnectionLimit {
            get {
                return ResourceManager.GetString("Diagnostics_PlaybackConnectionLimit", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PowerOnDuration {
            get {
                return ResourceManager.GetString("Diagnostics_PowerOnDuration", resourceCulture);
            }
        }
        
        internal static string Diagnostics_PowerSupplyCount {
            get {
                return ResourceManager.GetString("Diagnostics_PowerSupplyCount", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecorderStatus {
            get {
                return ResourceManager.GetString("Diagnostics_RecorderStatus", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingCapacityLeft {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingCapacityLeft", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingCapacityProtected {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingCapacityProtected", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingDuration {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingDuration", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingEndTime {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingEndTime", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingLocation {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingLocation", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingRetensionPeriod {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingRetensionPeriod", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingStartTime {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingStartTime", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingStatus {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingStatus", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingTimeLeft {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingTimeLeft", resourceCulture);
            }
        }
        
        internal static string Diagnostics_RecordingVideoFormat {
            get {
                return ResourceManager.GetString("Diagnostics_RecordingVideoFormat", resourceCulture);
            }
        }
        
        internal static string Diagnostics_SerialNumber {
            get {
                return ResourceManager.GetString("Diagnostics_SerialNumber", resourceCulture);
            }
        }
        
        internal static string Diagnostics_StatusConnected {
            get {
                return ResourceManager.GetString("Diagnostics_StatusConnected", resourceCulture);
            }
        }
        
        internal static string Diagnostics_StatusDiskFull {
            get {
                return ResourceManager.GetString("Diagnostics_StatusDiskFull", resourceCulture);
            }
        }
        
        internal static string Diagnostics_StatusNotRecording {
            get {
                return ResourceManager.GetString("Diagnostics_StatusNotRecording", resourceCulture);
            }
        }
        
        internal static string Diagnostics_StatusOffline {
            get {
                return ResourceManager.GetString("Diagnostics_StatusOffline", resourceCulture);
            }
        }
        
        internal static string Diagnostics_StatusRecording {
            get {
                return ResourceManager.GetString("Diagnostics_StatusRecording", resourceCulture);
            }
        }
        
        internal static string Diagnostics_SubnetMaskV4 {
            get {
                return ResourceManager.GetString("Diagnostics_SubnetMaskV4", resourceCulture);
            }
        }
        
        internal static string Diagnostics_SubnetMaskV6 {
            get {
                return ResourceManager.GetString("Diagnostics_SubnetMaskV6", resourceCulture);
            }
        }
        
        internal static string Diagnostics_SystemHealthOverall {
            get {
                return ResourceManager.GetString("Diagnostics_SystemHealthOverall", resourceCulture);
            }
        }
        
        internal static string Diagnostics_SystemTemperature {
            get {
                return ResourceManager.GetString("Diagnostics_SystemTemperature", resourceCulture);
            }
        }
        
        internal static string Diagnostics_Voltages {
            get {
                return ResourceManager.GetString("Diagnostics_Voltages", resourceCulture);
            }
        }
        
        internal static string DialogClosingPromptLabelCaption {
            get {
                return ResourceManager.GetString("DialogClosingPromptLabelCaption", resourceCulture);
            }
        }
        
        internal static string DialogClosingPromptLabelMessage {
            get {
                return ResourceManager.GetString("DialogClosingPromptLabelMessage", resourceCulture);
            }
        }
        
        internal static string DialogDeviceAndCamerasRebootPromptLabelMessage {
            get {
                return ResourceManager.GetString("DialogDeviceAndCamerasRebootPromptLabelMessage", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelAlarm {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelAlarm", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelEvent {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelEvent", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelMotion {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelMotion", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelProtected {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelProtected", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelRecorded {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelRecorded", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelText {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelText", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelUntagged {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelUntagged", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelVideoLoss {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelVideoLoss", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisLabelZoom {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisLabelZoom", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisTooltipZoomFit {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomFit", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisTooltipZoomIn {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomIn", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisTooltipZoomInstructions {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomInstructions", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisTooltipZoomOut {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTooltipZoomOut", resourceCulture);
            }
        }
        
        internal static string DialogDiskAnalysisTrackTooltipSyncPlayBack {
            get {
                return ResourceManager.GetString("DialogDiskAnalysisTrackTooltipSyncPlayBack", resourceCulture);
            }
        }
        
        internal static string DialogRebootPromptLabelCaption {
            get {
                return ResourceManager.GetString("DialogRebootPromptLabelCaption", resourceCulture);
            }
        }
        
        internal static string DialogRebootPromptLabelMessage {
            get {
                return ResourceManager.GetString("DialogRebootPromptLabelMessage", resourceCulture);
            }
        }
        
        internal static string DynacolorAlarmsGroupBoxAlarmIo {
            get {
                return ResourceManager.GetString("DynacolorAlarmsGroupBoxAlarmIo", resourceCulture);
            }
        }
        
        internal static string DynacolorAlarmsLabelAlarmIn {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelAlarmIn", resourceCulture);
            }
        }
        
        internal static string DynacolorAlarmsLabelAlarmOut {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelAlarmOut", resourceCulture);
            }
        }
        
        internal static string DynacolorAlarmsLabelCopyToDescription {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelCopyToDescription", resourceCulture);
            }
        }
        
        internal static string DynacolorAlarmsLabelEventTriggerPreset {
            get {
                return ResourceManager.GetString("DynacolorAlarmsLabelEventTriggerPreset", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasAudioOff {
            get {
                return ResourceManager.GetString("DynacolorCamerasAudioOff", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasButtonArea {
            get {
                return ResourceManager.GetString("DynacolorCamerasButtonArea", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasCheckBoxCameraNotInUse {
            get {
                return ResourceManager.GetString("DynacolorCamerasCheckBoxCameraNotInUse", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasCheckBoxLabelCovert {
            get {
                return ResourceManager.GetString("DynacolorCamerasCheckBoxLabelCovert", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasGroupBoxAdjustVideo {
            get {
                return ResourceManager.GetString("DynacolorCamerasGroupBoxAdjustVideo", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelAreaThreshold {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelAreaThreshold", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelCopyToDescription {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelCopyToDescription", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelCopyWarning {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelCopyWarning", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelMotionDetection {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelMotionDetection", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelPtzAddress {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelPtzAddress", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelPtzEnabled {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelPtzEnabled", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelPtzProtocol {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelPtzProtocol", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelSensitivity {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelSensitivity", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasLabelVideoLossDetection {
            get {
                return ResourceManager.GetString("DynacolorCamerasLabelVideoLossDetection", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasValidationMessageInvalidCharacters {
            get {
                return ResourceManager.GetString("DynacolorCamerasValidationMessageInvalidCharacters", resourceCulture);
            }
        }
        
        internal static string DynacolorCamerasValidationMessageNoBlanks {
            get {
                return ResourceManager.GetString("DynacolorCamerasValidationMessageNoBlanks", resourceCulture);
            }
        }
        
        internal static string DynacolorCamreasLabelTermination {
            get {
                return ResourceManager.GetString("DynacolorCamreasLabelTermination", resourceCulture);
            }
        }
        
        internal static string DynacolorCannotSyncToDDNS {
            get {
                return ResourceManager.GetString("DynacolorCannotSyncToDDNS", resourceCulture);
            }
        }
        
        internal static string DynacolorCannotSyncToNtp {
            get {
                return ResourceManager.GetString("DynacolorCannotSyncToNtp", resourceCulture);
            }
        }
        
        internal static string DynacolorDriverButtonExport {
            get {
                return ResourceManager.GetString("DynacolorDriverButtonExport", resourceCulture);
            }
        }
        
        internal static string DynacolorDriverErrorMessageNoVideoAtRequestedTime {
            get {
                return ResourceManager.GetString("DynacolorDriverErrorMessageNoVideoAtRequestedTime", resourceCulture);
            }
        }
        
        internal static string DynacolorDriverSystemLog {
            get {
                return ResourceManager.GetString("DynacolorDriverSystemLog", resourceCulture);
            }
        }
        
        internal static string DynacolorMotionAreaDialogBoxDeselectMessage {
            get {
                return ResourceManager.GetString("DynacolorMotionAreaDialogBoxDeselectMessage", resourceCulture);
            }
        }
        
        internal static string DynacolorMotionAreaDialogBoxTitle {
            get {
                return ResourceManager.GetString("DynacolorMotionAreaDialogBoxTitle", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkButtonUpdate {
            get {
                return ResourceManager.GetString("DynacolorNetworkButtonUpdate", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkGroupBoxAdvanced {
            get {
                return ResourceManager.GetString("DynacolorNetworkGroupBoxAdvanced", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkGroupBoxGeneral {
            get {
                return ResourceManager.GetString("DynacolorNetworkGroupBoxGeneral", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkGroupBoxNetworkTimeSync {
            get {
                return ResourceManager.GetString("DynacolorNetworkGroupBoxNetworkTimeSync", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelBandwithThrottle {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelBandwithThrottle", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelDdnsWarning {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDdnsWarning", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelDnsServer1 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDnsServer1", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelDnsServer2 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDnsServer2", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelDomainName {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelDomainName", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelEnableDdns {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelEnableDdns", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelEnableNtp {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelEnableNtp", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelEthernetType {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelEthernetType", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelMacAddress1 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelMacAddress1", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelMacAddress2 {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelMacAddress2", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelTimeServer {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelTimeServer", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkLabelUPnP {
            get {
                return ResourceManager.GetString("DynacolorNetworkLabelUPnP", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkValidationMessageInvalidEmailAddress {
            get {
                return ResourceManager.GetString("DynacolorNetworkValidationMessageInvalidEmailAddress", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkValidationMessageInvalidHostname {
            get {
                return ResourceManager.GetString("DynacolorNetworkValidationMessageInvalidHostname", resourceCulture);
            }
        }
        
        internal static string DynacolorNetworkValidationMessageInvalidIpAddress {
            get {
                return ResourceManager.GetString("DynacolorNetworkValidationMessageInvalidIpAddress", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationCheckBoxBuzzer {
            get {
                return ResourceManager.GetString("DynacolorNotificationCheckBoxBuzzer", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationLabelNotificationType {
            get {
                return ResourceManager.GetString("DynacolorNotificationLabelNotificationType", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationLabelUseSSLConnection {
            get {
                return ResourceManager.GetString("DynacolorNotificationLabelUseSSLConnection", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationsGroupBoxEmail {
            get {
                return ResourceManager.GetString("DynacolorNotificationsGroupBoxEmail", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationsGroupBoxNotificationSetup {
            get {
                return ResourceManager.GetString("DynacolorNotificationsGroupBoxNotificationSetup", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationsLabelEmailAttachment {
            get {
                return ResourceManager.GetString("DynacolorNotificationsLabelEmailAttachment", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationsLabelEmailNotification {
            get {
                return ResourceManager.GetString("DynacolorNotificationsLabelEmailNotification", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationsLabelPc {
            get {
                return ResourceManager.GetString("DynacolorNotificationsLabelPc", resourceCulture);
            }
        }
        
        internal static string DynacolorNotificationsMessageSelectPc {
            get {
                return ResourceManager.GetString("DynacolorNotificationsMessageSelectPc", resourceCulture);
            }
        }
        
        internal static string DynacolorPosTextSearchFailed {
            get {
                return ResourceManager.GetString("DynacolorPosTextSearchFailed", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingCheckBoxRecordingAudio {
            get {
                return ResourceManager.GetString("DynacolorRecordingCheckBoxRecordingAudio", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingExpertModeFormLabelCameraGroup {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelCameraGroup", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingExpertModeFormLabelEventFpsMessage {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelEventFpsMessage", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingExpertModeFormLabelMaxFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelMaxFps", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingExpertModeFormLabelSchedule {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelSchedule", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingExpertModeFormLabelTotalFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormLabelTotalFps", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingExpertModeFormTitle {
            get {
                return ResourceManager.GetString("DynacolorRecordingExpertModeFormTitle", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingGroupBoxCompressiongSettings {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxCompressiongSettings", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingGroupBoxExpertModes {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxExpertModes", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingGroupBoxRecordingSettings {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxRecordingSettings", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingGroupBoxRecordingWizard {
            get {
                return ResourceManager.GetString("DynacolorRecordingGroupBoxRecordingWizard", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelAverageFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelAverageFps", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelAverageQuality {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelAverageQuality", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelCircularRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelCircularRecording", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelDataLifetime {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelDataLifetime", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelDayTimeRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelDayTimeRecording", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelEventFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelEventFps", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelEventQuality {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelEventQuality", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelEventRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelEventRecording", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelNighttimeRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelNighttimeRecording", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelNormalFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelNormalFps", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelNormalQuality {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelNormalQuality", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelPostEvent {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelPostEvent", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelPreEvent {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelPreEvent", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelRebootMessage {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelRebootMessage", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelRecordingDays {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelRecordingDays", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelRecordingFormat {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelRecordingFormat", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelTotalRecordingFps {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelTotalRecordingFps", resourceCulture);
            }
        }
        
        internal static string DynacolorRecordingLabelWeekendRecording {
            get {
                return ResourceManager.GetString("DynacolorRecordingLabelWeekendRecording", resourceCulture);
            }
        }
        
        internal static string DynacolorSuccessSyncToNtp {
            get {
                return ResourceManager.GetString("DynacolorSuccessSyncToNtp", resourceCulture);
            }
        }
        
        internal static string DynacolorSyncToDDNSSuccess {
            get {
                return ResourceManager.GetString("DynacolorSyncToDDNSSuccess", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemGroupBoxAudioKeyBeep {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxAudioKeyBeep", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemGroupBoxDateTime {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxDateTime", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemGroupboxDstEnabled {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupboxDstEnabled", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemGroupBoxPointOfSale {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxPointOfSale", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemGroupBoxPtz {
            get {
                return ResourceManager.GetString("DynacolorSystemGroupBoxPtz", resourceCulture);
            }
        }
        
        internal static string DynacolorsystemLabelAudioOutput {
            get {
                return ResourceManager.GetString("DynacolorsystemLabelAudioOutput", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelDateFormat {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDateFormat", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelDeviceTime {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDeviceTime", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelDstBegin {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDstBegin", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelDstEnabled {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDstEnabled", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelDstEnd {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelDstEnd", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelFreeSpace {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelFreeSpace", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelKeyBeep {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelKeyBeep", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelTimeFormat {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelTimeFormat", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelTimeZone {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelTimeZone", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemLabelUnitId {
            get {
                return ResourceManager.GetString("DynacolorSystemLabelUnitId", resourceCulture);
            }
        }
        
        internal static string DynacolorSystemMesageCircularRecording {
            get {
                return ResourceManager.GetString("DynacolorSystemMesageCircularRecording", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationAlarmsInput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsInput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationAlarmsLabelInputName {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsLabelInputName", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationAlarmsLabelInputType {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsLabelInputType", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationAlarmsLabelOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationAlarmsLabelOutput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonAddEvent {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonAddEvent", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonCOMPorts {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonCOMPorts", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonCopy {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonCopy", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonDataManagement {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonDataManagement", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonDateTime {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonDateTime", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonDeleteEvent {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonDeleteEvent", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationButtonSystemInformation {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonSystemInformation", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
