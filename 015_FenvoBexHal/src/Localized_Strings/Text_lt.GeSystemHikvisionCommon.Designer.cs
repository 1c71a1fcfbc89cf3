namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_lt {
        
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
        
        internal static string GeDeviceSystemLabelMultiScreenDwell {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelMultiScreenDwell", resourceCulture);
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
        
        internal static string GeDeviceSystemLabelPtzDeviceAddress {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelPtzDeviceAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelQuickwaveSetup {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelQuickwaveSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRemoteControlId {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRemoteControlId", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelReplay {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelReplay", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232BaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232BaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232DataBits {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232DataBits", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232FlowControl {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232FlowControl", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232Parity {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232Parity", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232Port1BaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232Port1BaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232Port2BaudRate {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232Port2BaudRate", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelRs232StopBits {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelRs232StopBits", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtyArchiveAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyArchiveAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtyCovertAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyCovertAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtyFronPanelAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyFronPanelAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtyMacrosAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtyMacrosAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSecuirtySearchAccess {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSecuirtySearchAccess", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelStartOn {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelStartOn", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelSubMacro {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelSubMacro", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTextTimeout {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTextTimeout", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTimeFormat {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTimeFormat", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTimeZone {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTimeZone", resourceCulture);
            }
        }
        
        internal static string GeDeviceSystemLabelTo {
            get {
                return ResourceManager.GetString("GeDeviceSystemLabelTo", resourceCulture);
            }
        }
        
        internal static string GeDeviceValidationErrorMessageInvalidCharacters {
            get {
                return ResourceManager.GetString("GeDeviceValidationErrorMessageInvalidCharacters", resourceCulture);
            }
        }
        
        internal static string GeDeviceValidationErrorMessageNonZeroCharacters {
            get {
                return ResourceManager.GetString("GeDeviceValidationErrorMessageNonZeroCharacters", resourceCulture);
            }
        }
        
        internal static string HikvisionAdvancedAlarmFormHeader {
            get {
                return ResourceManager.GetString("HikvisionAdvancedAlarmFormHeader", resourceCulture);
            }
        }
        
        internal static string HikvisionAlarmInputScheduleFormHeader {
            get {
                return ResourceManager.GetString("HikvisionAlarmInputScheduleFormHeader", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraConnectionComboBoxNetworkUseDeviceSwitch {
            get {
                return ResourceManager.GetString("HikvisionCameraConnectionComboBoxNetworkUseDeviceSwitch", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraConnectionComboBoxNetworkUseInternalSwitch {
            get {
                return ResourceManager.GetString("HikvisionCameraConnectionComboBoxNetworkUseInternalSwitch", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraConnectionLabelWarningReload {
            get {
                return ResourceManager.GetString("HikvisionCameraConnectionLabelWarningReload", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraNotAllowedToBeDeletedException {
            get {
                return ResourceManager.GetString("HikvisionCameraNotAllowedToBeDeletedException", resourceCulture);
            }
        }
        
        internal static string HikvisionCameraPoeUnPlugErrorMsg {
            get {
                return ResourceManager.GetString("HikvisionCameraPoeUnPlugErrorMsg", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonCouldNotConnectToDevice {
            get {
                return ResourceManager.GetString("HikvisionCommonCouldNotConnectToDevice", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleCheckBoxPeriod {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleCheckBoxPeriod", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleCheckBoxRecordAllDay {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleCheckBoxRecordAllDay", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleErrorMessageInvalidStartTime {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleErrorMessageInvalidStartTime", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelParam {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelParam", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelPeriodCannotOverlap {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelPeriodCannotOverlap", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelRecordType {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelRecordType", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleLabelWeekday {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleLabelWeekday", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlarmRecord {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlarmRecord", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlways {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlways", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlwaysLowQuality {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlwaysLowQuality", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlwaysLowQualityorEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlwaysLowQualityorEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAlwaysOrEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAlwaysOrEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextAnyEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextAnyEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextCommand {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextCommand", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextMotionAndAlarm {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextMotionAndAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextMotionDetection {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextMotionDetection", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextMotionOrAlarm {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextMotionOrAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextOemEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextOemEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextSchedule {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextSchedule", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTextWholeWeek {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTextWholeWeek", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonScheduleTitleRecordingScheduleSetup {
            get {
                return ResourceManager.GetString("HikvisionCommonScheduleTitleRecordingScheduleSetup", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchAlarmAndMotion {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchAlarmAndMotion", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchAlarmOrMotion {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchAlarmOrMotion", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchCommandTrigger {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchCommandTrigger", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchManuallyRecord {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchManuallyRecord", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonSearchSchedule {
            get {
                return ResourceManager.GetString("HikvisionCommonSearchSchedule", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextEvent {
            get {
                return ResourceManager.GetString("HikvisionCommonTextEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextMainStream {
            get {
                return ResourceManager.GetString("HikvisionCommonTextMainStream", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextMessageNetworkFailure {
            get {
                return ResourceManager.GetString("HikvisionCommonTextMessageNetworkFailure", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextMessageWaitForReset {
            get {
                return ResourceManager.GetString("HikvisionCommonTextMessageWaitForReset", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextSchedule {
            get {
                return ResourceManager.GetString("HikvisionCommonTextSchedule", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextScheduleContinuousHighQuality {
            get {
                return ResourceManager.GetString("HikvisionCommonTextScheduleContinuousHighQuality", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextScheduleContinuousLowQuality {
            get {
                return ResourceManager.GetString("HikvisionCommonTextScheduleContinuousLowQuality", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextSubstream {
            get {
                return ResourceManager.GetString("HikvisionCommonTextSubstream", resourceCulture);
            }
        }
        
        internal static string HikvisionCommonTextTimelapse {
            get {
                return ResourceManager.GetString("HikvisionCommonTextTimelapse", resourceCulture);
            }
        }
        
        internal static string HikvisionD105AlternateStream {
            get {
                return ResourceManager.GetString("HikvisionD105AlternateStream", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Bandwidth {
            get {
                return ResourceManager.GetString("HikvisionD105Bandwidth", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Codec {
            get {
                return ResourceManager.GetString("HikvisionD105Codec", resourceCulture);
            }
        }
        
        internal static string HikvisionD105EstimatedBitrate {
            get {
                return ResourceManager.GetString("HikvisionD105EstimatedBitrate", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Framerate {
            get {
                return ResourceManager.GetString("HikvisionD105Framerate", resourceCulture);
            }
        }
        
        internal static string HikvisionD105GetConfigurationFailedWarningMessage {
            get {
                return ResourceManager.GetString("HikvisionD105GetConfigurationFailedWarningMessage", resourceCulture);
            }
        }
        
        internal static string HikvisionD105InputFormat {
            get {
                return ResourceManager.GetString("HikvisionD105InputFormat", resourceCulture);
            }
        }
        
        internal static string HikvisionD105LinkCameraWebConfig {
            get {
                return ResourceManager.GetString("HikvisionD105LinkCameraWebConfig", resourceCulture);
            }
        }
        
        internal static string HikvisionD105PrimaryStream {
            get {
                return ResourceManager.GetString("HikvisionD105PrimaryStream", resourceCulture);
            }
        }
        
        internal static string HikvisionD105Resolution {
            get {
                return ResourceManager.GetString("HikvisionD105Resolution", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAdvanceSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAdvanceSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioCmdBrowse {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioCmdBrowse", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioCmdImport {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioCmdImport", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioLabelAudioPath {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioLabelAudioPath", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioLabelFileName {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioLabelFileName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioLabelFileSize {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioLabelFileSize", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgDeleteAudio {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgDeleteAudio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgDuplicateAudiofile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgDuplicateAudiofile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgFailedUploadAudioFile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgFailedUploadAudioFile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgOverSizeAudiofile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgOverSizeAudiofile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioMsgSuccessfulUploadAudioFile {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioMsgSuccessfulUploadAudioFile", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmAudioTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmAudioTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmLabelAudioOutput {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmLabelAudioOutput", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmLabelCameraBuzTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmLabelCameraBuzTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmLabelSysBuzTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmLabelSysBuzTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxCamera {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxCamera", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxSendEmailOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelAlarmEvents {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelAlarmEvents", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelAlarmsDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelAlarmsDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelPtzOnAlarmDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelPtzOnAlarmDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelPtzOptions {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelPtzOptions", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelRecordCamerasDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelRecordCamerasDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedLabelRecordCamerasOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedLabelRecordCamerasOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsErrorMessageAlarmCopyTo {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsErrorMessageAlarmCopyTo", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAlarmsGroupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsGroupBoxAlarmInputs", resourceCulture);
            }
        }
    }
}
