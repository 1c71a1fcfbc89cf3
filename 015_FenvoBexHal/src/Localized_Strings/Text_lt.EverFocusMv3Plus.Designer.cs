#pragma warning disable 1591

namespace FenvoBex.Hal.Localized_Strings {
    
    
    internal partial class Text_lt {
        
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
        
        internal static string EverFocusMv3PlusConfigurationButtonWireless {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationButtonWireless", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxActivateAlarmFramerate {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxActivateAlarmFramerate", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxActivateBuzzer {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxActivateBuzzer", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxActivateEvent {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxActivateEvent", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxActivateOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxActivateOutput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxAlternateEnabled {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxAlternateEnabled", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxBuzzer {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxBuzzer", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxBuzzerEnable {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxBuzzerEnable", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxCameraCallup {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxCameraCallup", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxCameraEnable {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxCameraEnable", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxCopyToSelectAll {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxCopyToSelectAll", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxCycleMode {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxCycleMode", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxCyleDisplay {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxCyleDisplay", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxDaylightSavings {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxDaylightSavings", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxDisableHdd {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxDisableHdd", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxDisableStartup {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxDisableStartup", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxEnableAudio {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxEnableAudio", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxEnableAudio1 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxEnableAudio1", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxEnabled {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxEnabled", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxEventEnabled {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxEventEnabled", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxFaultLed {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxFaultLed", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxPrimaryEnabled {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxPrimaryEnabled", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxProtectedVideo {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxProtectedVideo", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxRecordAudio {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxRecordAudio", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxRecordOverwrite {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxRecordOverwrite", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxSendAudioInputToOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxSendAudioInputToOutput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxUnmask {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxUnmask", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxUnprotectedVideo {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxUnprotectedVideo", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxX {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxX", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxY {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxY", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationCheckBoxZ {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationCheckBoxZ", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxActions {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxActions", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxAlarmInput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxAlarmInput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxAlarmOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxAlarmOutput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxAlarmServer {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxAlarmServer", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxAudio {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxAudio", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxBasic {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxBasic", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxCameraSettings {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxCameraSettings", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxCom2 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxCom2", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxCom3 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxCom3", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxCopyto {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxCopyto", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxDataManagement {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxDataManagement", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxDateTime {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxDateTime", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxDaylight {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxDaylight", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxDiskInformation {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxDiskInformation", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxEventIdentification {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxEventIdentification", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxEventTrigger {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxEventTrigger", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxGeneral {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxGeneral", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxGps {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxGps", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxGSensor {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxGSensor", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxInput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxInput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxMiscellaneous {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxMiscellaneous", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxMultiplexRelay {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxMultiplexRelay", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxNetwork {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxNetwork", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxNotifications {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxNotifications", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxNtp {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxNtp", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxOutput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxOutputActions {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxOutputActions", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxProtectVideo {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxProtectVideo", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxRearLan {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxRearLan", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxRecordingSettings {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxRecordingSettings", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxSecurity {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxSecurity", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxServicePort {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxServicePort", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxSystemInformation {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxSystemInformation", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationGroupBoxVideoSettings {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationGroupBoxVideoSettings", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelAlarmOutput1 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelAlarmOutput1", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelAlarmOutput2 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelAlarmOutput2", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelBandwidthLimit {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelBandwidthLimit", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelBaudRate {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelBaudRate", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelBrightness {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelBrightness", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelCamera {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelCamera", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelColor {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelColor", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelContrast {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelContrast", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDataBit {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDataBit", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDateFormat {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDateFormat", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDepotAssignment {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDepotAssignment", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDeviceModel {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDeviceModel", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDeviceTime {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDeviceTime", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDiskTemparature {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDiskTemparature", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDisplayMode {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDisplayMode", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDNSServer1 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDNSServer1", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDNSServer2 {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDNSServer2", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDuration {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDuration", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelDwellTime {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelDwellTime", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelEventName {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelEventName", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelEventNumber {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelEventNumber", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelEventPriority {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelEventPriority", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelFramerate {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelFramerate", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelFramerateForEvent {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelFramerateForEvent", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelGateway {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelGateway", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelHealthStatus {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelHealthStatus", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelHttpPort {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelHttpPort", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelInput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelInput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelIPAddress {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelIPAddress", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelLanguage {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelLanguage", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelMode {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelMode", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelMuxDisplay {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelMuxDisplay", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelNetworkType {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelNetworkType", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelNtpServer {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelNtpServer", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelNTPSyncInterval {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelNTPSyncInterval", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelOutput {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelOutput", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelParity {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelParity", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPollingTime {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPollingTime", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPort {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPort", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPostAlarm {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPostAlarm", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPowerDelayOff {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPowerDelayOff", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPowerDelayOn {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPowerDelayOn", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPreAlarm {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPreAlarm", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelPreAndPostDurationParameter {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelPreAndPostDurationParameter", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelProtectedRetentionDays {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelProtectedRetentionDays", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelRelayMode {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelRelayMode", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelResolution {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelResolution", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelRestingCamera {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelRestingCamera", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSeconds {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSeconds", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSecurityMode {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSecurityMode", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSelectCameras {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSelectCameras", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSerial {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSerial", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelServerIP {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelServerIP", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSharedKey {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSharedKey", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelStartEndDate {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelStartEndDate", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelStartOnDate {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelStartOnDate", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelStopBit {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelStopBit", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelStreamAlternate {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelStreamAlternate", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelStreamPrimary {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelStreamPrimary", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSubnetMask {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSubnetMask", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelSurveillanceRetentionDays {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelSurveillanceRetentionDays", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelTimeFormat {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelTimeFormat", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelTimeSync {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelTimeSync", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelTimeZone {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelTimeZone", resourceCulture);
            }
        }
        
        internal static string EverFocusMv3PlusConfigurationLabelTitle {
            get {
                return ResourceManager.GetString("EverFocusMv3PlusConfigurationLabelTitle", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
