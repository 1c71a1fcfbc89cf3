namespace FenvoBex.Hal.Localized_Strings {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Text_da {
        
        /// <summary>
        ///   Return a string for FormDeviceAdd_Title property.
        /// </summary>
        internal static string FormDeviceAdd_Title {
            get {
                return ResourceManager.GetString("FormDeviceAdd_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormDeviceConfiguration_Title property.
        /// </summary>
        internal static string FormDeviceConfiguration_Title {
            get {
                return ResourceManager.GetString("FormDeviceConfiguration_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormDeviceDiagnostics_labelDevice property.
        /// </summary>
        internal static string FormDeviceDiagnostics_labelDevice {
            get {
                return ResourceManager.GetString("FormDeviceDiagnostics_labelDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormDeviceDiagnostics_labelTimestamp property.
        /// </summary>
        internal static string FormDeviceDiagnostics_labelTimestamp {
            get {
                return ResourceManager.GetString("FormDeviceDiagnostics_labelTimestamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormDeviceDiagnostics_Title property.
        /// </summary>
        internal static string FormDeviceDiagnostics_Title {
            get {
                return ResourceManager.GetString("FormDeviceDiagnostics_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormDiskAnalysis_Title property.
        /// </summary>
        internal static string FormDiskAnalysis_Title {
            get {
                return ResourceManager.GetString("FormDiskAnalysis_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormEncoderAdd_FailedDeviceIsNotAnEncoder property.
        /// </summary>
        internal static string FormEncoderAdd_FailedDeviceIsNotAnEncoder {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedDeviceIsNotAnEncoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormEncoderAdd_FailedEncoderAppearsOffline property.
        /// </summary>
        internal static string FormEncoderAdd_FailedEncoderAppearsOffline {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedEncoderAppearsOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormEncoderAdd_FailedEncoderSerialNumberNull property.
        /// </summary>
        internal static string FormEncoderAdd_FailedEncoderSerialNumberNull {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedEncoderSerialNumberNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormEncoderAdd_FailedModelNotMatch property.
        /// </summary>
        internal static string FormEncoderAdd_FailedModelNotMatch {
            get {
                return ResourceManager.GetString("FormEncoderAdd_FailedModelNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormRegionOfInterest_labelMessage property.
        /// </summary>
        internal static string FormRegionOfInterest_labelMessage {
            get {
                return ResourceManager.GetString("FormRegionOfInterest_labelMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for FormRegionOfInterest_Title property.
        /// </summary>
        internal static string FormRegionOfInterest_Title {
            get {
                return ResourceManager.GetString("FormRegionOfInterest_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsButtonAlarmGroupSetup property.
        /// </summary>
        internal static string GeDeviceAlarmsButtonAlarmGroupSetup {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsButtonAlarmGroupSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsButtonDisableAll property.
        /// </summary>
        internal static string GeDeviceAlarmsButtonDisableAll {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsButtonDisableAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsButtonEnableAll property.
        /// </summary>
        internal static string GeDeviceAlarmsButtonEnableAll {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsButtonEnableAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEnabled property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEnabled {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventBuzzer property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventEmail property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventEmail {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventOutput1 property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventOutput2 property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventOutput3 property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventOutput4 property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventOutput4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventOutput4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxAlarmEventProtect property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxAlarmEventProtect {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxAlarmEventProtect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxBuzzerDiskFailure property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxBuzzerDiskFailure {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerDiskFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxBuzzerGlobal property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxBuzzerGlobal {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerGlobal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxBuzzerLiveAlarm property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxBuzzerLiveAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerLiveAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxBuzzerPlayback property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxBuzzerPlayback {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerPlayback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxBuzzerVideoLoss property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxBuzzerVideoLoss {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxBuzzerVideoLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxSilentAlarmCamera property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxSilentAlarmCamera {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxSilentAlarmCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxSilentAlarmSystem property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxSilentAlarmSystem {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxSilentAlarmSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsCheckBoxTriggerRelay2OnArchiveFailure property.
        /// </summary>
        internal static string GeDeviceAlarmsCheckBoxTriggerRelay2OnArchiveFailure {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsCheckBoxTriggerRelay2OnArchiveFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxAlarmBuzzers property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxAlarmBuzzers {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmBuzzers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxAlarmEvents property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxAlarmEvents {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmEvents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxAlarmInputs property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmInputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxAlarmLatch property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxAlarmLatch {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmLatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxAlarmRelays property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxAlarmRelays {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxAlarmRelays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxPtzOptions property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxPtzOptions {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxPtzOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxSettings property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupBoxSilentAlarm property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupBoxSilentAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupBoxSilentAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmEventsBuzzer property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmEventsEmail property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsEmail {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput1 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput2 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmEventsOutput2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput1 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput10 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput10 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput11 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput11 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput12 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput12 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput13 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput13 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput14 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput14 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput15 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput15 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput16 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput16 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput2 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput3 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput4 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput5 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput5 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput6 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput6 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput7 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput7 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput8 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput8 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxAlarmInput9 property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxAlarmInput9 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxAlarmInput9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsCheckBoxEnableGroupAlarm property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsCheckBoxEnableGroupAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsCheckBoxEnableGroupAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsFormTag property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsFormTag {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsFormTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsGroupBoxAlarmEvents property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsGroupBoxAlarmEvents {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxAlarmEvents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsGroupBoxAlarmInputs property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsGroupBoxAlarmInputs {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxAlarmInputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsGroupBoxSettings property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsGroupBoxSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsLabelAlarmEventsInstruction property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsLabelAlarmEventsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelAlarmEventsInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsLabelGroupAlarm property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsLabelGroupAlarm {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelGroupAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsLabelInputMode property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsLabelInputMode {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelInputMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsLabelInputType property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsLabelInputType {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelInputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsLabelMacro property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsLabelMacro {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelMacro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsGroupsLabelTimeout property.
        /// </summary>
        internal static string GeDeviceAlarmsGroupsLabelTimeout {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsGroupsLabelTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmActionInstruction property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmActionInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmActionQuadrant1 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmActionQuadrant2 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmActionQuadrant3 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmActionQuadrant4 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmActionQuadrant4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmActionQuadrant4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmEventsInstruction property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmEventsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmEventsInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmInput property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmInput {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmInputInstruction property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmInputInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmInputMacro property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmInputMacro {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputMacro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmInputMode property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmInputMode {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmInputTimeout property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmInputTimeout {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmInputType property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmInputType {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmInputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmRelay property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmRelay {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmRelay1 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmRelay1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmRelay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelAlarmRelay2 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelAlarmRelay2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelAlarmRelay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelFreezeCamera property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelFreezeCamera {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelFreezeCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelIntrusion property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelIntrusion {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelIntrusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPreset property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPreset {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPreset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzAction1 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzAction1 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzAction2 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzAction2 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzAction3 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzAction3 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzAction4 property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzAction4 {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzAction4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzActionAddress property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzActionAddress {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzActionBus property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzActionBus {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionBus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzActionEnable property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzActionEnable {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzActionPresets property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzActionPresets {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzActionPresets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelPtzOptionsInstruction property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelPtzOptionsInstruction {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelPtzOptionsInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceAlarmsLabelRecordMode property.
        /// </summary>
        internal static string GeDeviceAlarmsLabelRecordMode {
            get {
                return ResourceManager.GetString("GeDeviceAlarmsLabelRecordMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasButtonMotionAreaSetup property.
        /// </summary>
        internal static string GeDeviceCamerasButtonMotionAreaSetup {
            get {
                return ResourceManager.GetString("GeDeviceCamerasButtonMotionAreaSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxAutoGainControl property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxAutoGainControl {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxAutoGainControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxCovert property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxCovert {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxCovert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxDisplayAlarmIndicator property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxDisplayAlarmIndicator {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayAlarmIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxDisplayFullScreen property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxDisplayFullScreen {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayFullScreen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxDisplayMotionIndicator property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxDisplayMotionIndicator {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayMotionIndicator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxDisplayVideoLoss property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxDisplayVideoLoss {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxDisplayVideoLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxEnableMotionDetection property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxEnableMotionDetection {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxEnableMotionDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxLinkToEvent property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxLinkToEvent {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxLinkToEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxTriggerBuzzer property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxTriggerBuzzer {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxTriggerBuzzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxTriggerRelay1 property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxTriggerRelay1 {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxTriggerRelay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasCheckBoxTriggerRelay2 property.
        /// </summary>
        internal static string GeDeviceCamerasCheckBoxTriggerRelay2 {
            get {
                return ResourceManager.GetString("GeDeviceCamerasCheckBoxTriggerRelay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasGroupBoxAlarm property.
        /// </summary>
        internal static string GeDeviceCamerasGroupBoxAlarm {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasGroupBoxAutoGainControl property.
        /// </summary>
        internal static string GeDeviceCamerasGroupBoxAutoGainControl {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxAutoGainControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasGroupBoxCovert property.
        /// </summary>
        internal static string GeDeviceCamerasGroupBoxCovert {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxCovert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasGroupBoxMotion property.
        /// </summary>
        internal static string GeDeviceCamerasGroupBoxMotion {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxMotion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasGroupBoxSettings property.
        /// </summary>
        internal static string GeDeviceCamerasGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasGroupBoxVideoLossAction property.
        /// </summary>
        internal static string GeDeviceCamerasGroupBoxVideoLossAction {
            get {
                return ResourceManager.GetString("GeDeviceCamerasGroupBoxVideoLossAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelAdjustVideo property.
        /// </summary>
        internal static string GeDeviceCamerasLabelAdjustVideo {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelAdjustVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelCopyCamera property.
        /// </summary>
        internal static string GeDeviceCamerasLabelCopyCamera {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelCopyCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelCopyCameraInstruction property.
        /// </summary>
        internal static string GeDeviceCamerasLabelCopyCameraInstruction {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelCopyCameraInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelCopyWarning property.
        /// </summary>
        internal static string GeDeviceCamerasLabelCopyWarning {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelCopyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelLinkedCamerasOnAlarmInputInstruction property.
        /// </summary>
        internal static string GeDeviceCamerasLabelLinkedCamerasOnAlarmInputInstruction {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelLinkedCamerasOnAlarmInputInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelLinkToAlarm property.
        /// </summary>
        internal static string GeDeviceCamerasLabelLinkToAlarm {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelLinkToAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionArea property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionArea {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionRejectionMode property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionRejectionMode {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionRejectionMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionRelayOutput property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionRelayOutput {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionRelayOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionSensitivity property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionSensitivity {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionTargetSize property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionTargetSize {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionTargetSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionTrigger property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionTrigger {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelMotionType property.
        /// </summary>
        internal static string GeDeviceCamerasLabelMotionType {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelMotionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCamerasLabelSignalGain property.
        /// </summary>
        internal static string GeDeviceCamerasLabelSignalGain {
            get {
                return ResourceManager.GetString("GeDeviceCamerasLabelSignalGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceCommandVideoFailedMessage property.
        /// </summary>
        internal static string GeDeviceCommandVideoFailedMessage {
            get {
                return ResourceManager.GetString("GeDeviceCommandVideoFailedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceExceptionLiveSocketNotAvailable property.
        /// </summary>
        internal static string GeDeviceExceptionLiveSocketNotAvailable {
            get {
                return ResourceManager.GetString("GeDeviceExceptionLiveSocketNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceExceptionPlaybackSocketNotAvailable property.
        /// </summary>
        internal static string GeDeviceExceptionPlaybackSocketNotAvailable {
            get {
                return ResourceManager.GetString("GeDeviceExceptionPlaybackSocketNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkCheckBoxReceiverControlPortEnable property.
        /// </summary>
        internal static string GeDeviceNetworkCheckBoxReceiverControlPortEnable {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckBoxReceiverControlPortEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkCheckBoxSenderControlPortEnable property.
        /// </summary>
        internal static string GeDeviceNetworkCheckBoxSenderControlPortEnable {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckBoxSenderControlPortEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkCheckboxSerialAutoConnect property.
        /// </summary>
        internal static string GeDeviceNetworkCheckboxSerialAutoConnect {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckboxSerialAutoConnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkCheckBoxUnitToUnit property.
        /// </summary>
        internal static string GeDeviceNetworkCheckBoxUnitToUnit {
            get {
                return ResourceManager.GetString("GeDeviceNetworkCheckBoxUnitToUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkGroupBoxAdvancedSettings property.
        /// </summary>
        internal static string GeDeviceNetworkGroupBoxAdvancedSettings {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxAdvancedSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkGroupBoxDynamicDns property.
        /// </summary>
        internal static string GeDeviceNetworkGroupBoxDynamicDns {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxDynamicDns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkGroupBoxPppoeSettings property.
        /// </summary>
        internal static string GeDeviceNetworkGroupBoxPppoeSettings {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxPppoeSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkGroupBoxSerialPassthrough property.
        /// </summary>
        internal static string GeDeviceNetworkGroupBoxSerialPassthrough {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxSerialPassthrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkGroupBoxSettings property.
        /// </summary>
        internal static string GeDeviceNetworkGroupBoxSettings {
            get {
                return ResourceManager.GetString("GeDeviceNetworkGroupBoxSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelBandwidthLimit property.
        /// </summary>
        internal static string GeDeviceNetworkLabelBandwidthLimit {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelBandwidthLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelControlPort property.
        /// </summary>
        internal static string GeDeviceNetworkLabelControlPort {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelControlPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelEmail property.
        /// </summary>
        internal static string GeDeviceNetworkLabelEmail {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelEthernetDisabledMessage property.
        /// </summary>
        internal static string GeDeviceNetworkLabelEthernetDisabledMessage {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetDisabledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelEthernetPassword property.
        /// </summary>
        internal static string GeDeviceNetworkLabelEthernetPassword {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelEthernetType property.
        /// </summary>
        internal static string GeDeviceNetworkLabelEthernetType {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelEthernetWarningMessage property.
        /// </summary>
        internal static string GeDeviceNetworkLabelEthernetWarningMessage {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelEthernetWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelGateway property.
        /// </summary>
        internal static string GeDeviceNetworkLabelGateway {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelHostName property.
        /// </summary>
        internal static string GeDeviceNetworkLabelHostName {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelHostName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelIpAddress property.
        /// </summary>
        internal static string GeDeviceNetworkLabelIpAddress {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Return a string for GeDeviceNetworkLabelKey property.
        /// </summary>
        internal static string GeDeviceNetworkLabelKey {
            get {
                return ResourceManager.GetString("GeDeviceNetworkLabelKey", resourceCulture);
            }
        }
    }
}
