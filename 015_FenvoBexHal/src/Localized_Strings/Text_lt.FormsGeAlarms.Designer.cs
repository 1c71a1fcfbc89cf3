namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_lt {
        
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
        
        internal static string EverfocusTvr20SystemLabelPtzId {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelPtzId", resourceCulture);
            }
        }
        
        internal static string EverfocusTvr20SystemLabelPtzProtocol {
            get {
                return ResourceManager.GetString("EverfocusTvr20SystemLabelPtzProtocol", resourceCulture);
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
        
        internal static string FormCameraIpAdd_Status {
            get {
                return ResourceManager.GetString("FormCameraIpAdd_Status", resourceCulture);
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
        
        internal static string FormCameraIpAddDiscovred_Title {
            get {
                return ResourceManager.GetString("FormCameraIpAddDiscovred_Title", resourceCulture);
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
        
        internal static string FormDeviceAdd_Title {
            get {
                return ResourceManager.GetString("FormDeviceAdd_Title", resourceCulture);
            }
        }
        
        internal static string FormDeviceConfiguration_Title {
            get {
                return ResourceManager.GetString("FormDeviceConfiguration_Title", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnostics_labelDevice {
            get {
                return ResourceManager.GetString("FormDeviceDiagnostics_labelDevice", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnostics_labelTimestamp {
            get {
                return ResourceManager.GetString("FormDeviceDiagnostics_labelTimestamp", resourceCulture);
            }
        }
        
        internal static string FormDeviceDiagnostics_Title {
            get {
                return ResourceManager.GetString("FormDeviceDiagnostics_Title", resourceCulture);
            }
        }
        
        internal static string FormDiskAnalysis_Title {
            get {
                return ResourceManager.GetString("FormDiskAnalysis_Title", resourceCulture);
            }
        }
        
        internal static string FormEncoderAdd_FailedDeviceIsNotAnEncoder {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedDeviceIsNotAnEncoder", resourceCulture);
            }
        }
        
        internal static string FormEncoderAdd_FailedEncoderAppearsOffline {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedEncoderAppearsOffline", resourceCulture);
            }
        }
        
        internal static string FormEncoderAdd_FailedEncoderSerialNumberNull {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedEncoderSerialNumberNull", resourceCulture);
            }
        }
        
        internal static string FormEncoderAdd_FailedModelNotMatch {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedModelNotMatch", resourceCulture);
            }
        }
        
        internal static string FormEncoderAdd_Title {
            get {
                return ResourceManager.GetString("FormEncoderAdd_Title", resourceCulture);
            }
        }
        
        internal static string FormRegionOfInterest_labelMessage {
            get {
                return ResourceManager.GetString("FormRegionOfInterest_labelMessage", resourceCulture);
            }
        }
        
        internal static string FormRegionOfInterest_Title {
            get {
                return ResourceManager.GetString("FormRegionOfInterest_Title", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsButtonAlarmGroupSetup {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsButtonAlarmGroupSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsButtonDisableAll {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsButtonDisableAll", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsButtonEnableAll {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsButtonEnableAll", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEnabled {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEnabled", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventBuzzer", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventEmail {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventEmail", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput2", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput3", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput4", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxAlarmEventProtect {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventProtect", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxBuzzerDiskFailure {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerDiskFailure", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxBuzzerGlobal {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerGlobal", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxBuzzerLiveAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerLiveAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxBuzzerPlayback {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerPlayback", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxBuzzerVideoLoss {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerVideoLoss", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxSilentAlarmCamera {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxSilentAlarmCamera", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxSilentAlarmSystem {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxSilentAlarmSystem", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsCheckBoxTriggerRelay2OnArchiveFailure {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxTriggerRelay2OnArchiveFailure", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxAlarmBuzzers {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmBuzzers", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxAlarmEvents {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmEvents", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmInputs", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxAlarmLatch {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmLatch", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxAlarmRelays {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmRelays", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxPtzOptions {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxPtzOptions", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupBoxSilentAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxSilentAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsBuzzer", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsEmail {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsEmail", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput2", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput10 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput10", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput11 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput11", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput12 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput12", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput13 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput13", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput14 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput14", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput15 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput15", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput16 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput16", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput2", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput3", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput4", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput5 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput5", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput6 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput6", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput7 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput7", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput8 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput8", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput9 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput9", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsCheckBoxEnableGroupAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxEnableGroupAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsFormTag {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsFormTag", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsGroupBoxAlarmEvents {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxAlarmEvents", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsGroupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxAlarmInputs", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsGroupBoxPtzOptions {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxPtzOptions", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxSettings", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelAlarmEventsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelAlarmEventsInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelAlarmInputsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelAlarmInputsInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelGroupAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelGroupAlarm", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelInputMode {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelInputMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelInputType {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelInputType", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelMacro {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelMacro", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelPtzAction1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelPtzAction1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelPtzActionAddress {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelPtzActionAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelPtzActionBus {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelPtzActionBus", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelPtzActionEnable {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelPtzActionEnable", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelPtzActionPresets {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelPtzActionPresets", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelPtzOptionsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelPtzOptionsInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsGroupsLabelTimeout {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelTimeout", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmActionInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant2", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant3", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant4", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmEventsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmEventsInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInput {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInput", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInputAdvancedInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputAdvancedInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInputInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInputMacro {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputMacro", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInputMode {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInputTimeout {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputTimeout", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmInputType {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputType", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmRelay {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmRelay", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmRelay1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmRelay1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelAlarmRelay2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmRelay2", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelFreezeCamera {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelFreezeCamera", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelIntrusion {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelIntrusion", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPreset {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPreset", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzAction1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction1", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzAction2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction2", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzAction3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction3", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzAction4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction4", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzActionAddress {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionAddress", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzActionBus {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionBus", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzActionEnable {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionEnable", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzActionPresets {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionPresets", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelPtzOptionsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzOptionsInstruction", resourceCulture);
            }
        }
        
        internal static string GeDeviceAlarmsLabelRecordMode {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelRecordMode", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasButtonMotionAreaSetup {
            get {
                return ResourceManager.GetString("GeDeviceCamerasButtonMotionAreaSetup", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxAutoGainControl {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxAutoGainControl", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxCovert {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxCovert", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxDisplayAlarmIndicator {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayAlarmIndicator", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxDisplayFullScreen {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayFullScreen", resourceCulture);
            }
        }
        
        internal static string GeDeviceCamerasCheckBoxDisplayMotionIndicator {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayMotionIndicator", resourceCulture);
            }
        }
    }
}
