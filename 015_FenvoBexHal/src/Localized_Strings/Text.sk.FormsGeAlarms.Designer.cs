namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_sk {
        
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
    }
}
