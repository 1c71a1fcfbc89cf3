namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_sk {
        
        internal static string HikvisionDeviceNetworkFTPLabelPortNum {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPLabelPortNum", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPLabelServerName {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPLabelServerName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPParentDirUseDeviceIP {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPParentDirUseDeviceIP", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPParentDirUseDeviceName {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPParentDirUseDeviceName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPParentDirUseDeviceNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPParentDirUseDeviceNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPSetting {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPSetting", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkGroupBoxDdns {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkGroupBoxDdns", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkGroupBoxMain {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkGroupBoxMain", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkGroupBoxNtp {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkGroupBoxNtp", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkGroupBoxOther {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkGroupBoxOther", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelControlPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelControlPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsHostName {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsHostName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsPassword {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsPassword", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsProvider {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsProvider", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsServerAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsServerAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsUsername {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsUsername", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDdnsVerifyPassword {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDdnsVerifyPassword", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDefRoute {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDefRoute", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDnsServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDnsServer", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelDnsServer2 {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelDnsServer2", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelEffectDomain {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelEffectDomain", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelEnableDdns {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelEnableDdns", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelEnableNtp {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelEnableNtp", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelGateway {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelGateway", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelHttpPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelHttpPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelIpAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelIpAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelMacAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelMacAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelMainNIC {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelMainNIC", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelMTU {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelMTU", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelMulticast {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelMulticast", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNfsDirectory {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNfsDirectory", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNfsDiskNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNfsDiskNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNfsServerIp {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNfsServerIp", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNicType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNicType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNtpHost {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNtpHost", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNtpTimeZone {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNtpTimeZone", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelNtpTimeZoneValue {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelNtpTimeZoneValue", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelRTSPServicePort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelRTSPServicePort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelSelectNIC {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelSelectNIC", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelSubnetMask {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelSubnetMask", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelTimeSyncHour {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelTimeSyncHour", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelTimeSyncInterval {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelTimeSyncInterval", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkLabelWorkingMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkLabelWorkingMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkNetStorageFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkNetStorageFormTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkNetStorageLabelFilePath {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkNetStorageLabelFilePath", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkNetStorageLabelServerIP {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkNetStorageLabelServerIP", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkNetStorageMsgFilePathEmpty {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkNetStorageMsgFilePathEmpty", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkRebootWarning {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkRebootWarning", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpEnabled {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpEnabled", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpReadCommunity {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpReadCommunity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpTrapAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpTrapAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpTrapPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpTrapPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpVersion {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpVersion", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkSnmpWriteCommunity {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkSnmpWriteCommunity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPCheckboxEnable {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPCheckboxEnable", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPFormTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelExternalPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelExternalPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelHTTPPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelHTTPPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelMappedType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelMappedType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelMappingIPAddr {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelMappingIPAddr", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelRTSPPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelRTSPPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelServerPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelServerPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkUPnPLabelStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkUPnPLabelStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsAbnormalArrayType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsAbnormalArrayType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsCheckBoxBuzzerNotification {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxBuzzerNotification", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsCheckBoxSendEmailNotification {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxSendEmailNotification", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsCheckBoxTriggerAlarmOutNotification {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxTriggerAlarmOutNotification", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsCheckBoxUploadToClientNotification {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxUploadToClientNotification", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsDiskFailureType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsDiskFailureType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsGroupBoxNotificationSetup {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsGroupBoxNotificationSetup", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsHotSpareExceptionType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsHotSpareExceptionType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsIllegalAccessType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsIllegalAccessType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsIPConflictType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsIPConflictType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsLabelAlarmHostNo {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsLabelAlarmHostNo", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsLabelClientIpAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsLabelClientIpAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsLabelClientPort {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsLabelClientPort", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsLabelClientSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsLabelClientSetupDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsLabelNotificationType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsLabelNotificationType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsLabelTypeSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsLabelTypeSetupDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsMismatchType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsMismatchType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsNetworkErrorType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsNetworkErrorType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsPoEPowerOverloadExceptionType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsPoEPowerOverloadExceptionType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsRecordExceptionType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsRecordExceptionType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNotificationsVideoExceptionType {
            get {
                return ResourceManager.GetString("HikvisionDeviceNotificationsVideoExceptionType", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeButtonPowerInfo {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeButtonPowerInfo", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeCheckBoxAutoPoeAdjustment {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeCheckBoxAutoPoeAdjustment", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeConsumedPower {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeConsumedPower", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeFormName {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeFormName", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeGroupBoxPoeInformation {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeGroupBoxPoeInformation", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeGroupBoxPoePower {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeGroupBoxPoePower", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeHelp {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeHelp", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeLabellNotEnoughPower {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeLabellNotEnoughPower", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeLabelNote {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeLabelNote", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeLabelNotice1 {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeLabelNotice1", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeLabelNotice2 {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeLabelNotice2", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeLabelNotice3 {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeLabelNotice3", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeLabelPoEPortId {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeLabelPoEPortId", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeRemainingPower {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeRemainingPower", resourceCulture);
            }
        }
        
        internal static string HikvisionDevicePoeUnusedPower {
            get {
                return ResourceManager.GetString("HikvisionDevicePoeUnusedPower", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceReachedMaximumCameras {
            get {
                return ResourceManager.GetString("HikvisionDeviceReachedMaximumCameras", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingGroupBoxCaptureSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingGroupBoxCaptureSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingGroupBoxCompression {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingGroupBoxCompression", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingGroupBoxSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingGroupBoxSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelBitrateType {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelBitrateType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelCustomBitrateKbps {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelCustomBitrateKbps", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelEventRecording {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelEventRecording", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelExpiredTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelExpiredTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelExpiredTimeDays {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelExpiredTimeDays", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelMaxBitrate {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelMaxBitrate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelPostEvent {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelPostEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelPreEvent {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelPreEvent", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelRecording {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelRecording", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelRecordingAudio {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelRecordingAudio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelRecordingDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelRecordingDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelRecordMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelRecordMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelRedundant {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelRedundant", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelStreamAudio {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelStreamAudio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelStreamMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelStreamMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelStreamModeDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelStreamModeDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingLabelVideoRecording {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingLabelVideoRecording", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingVstreamCommand {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingVstreamCommand", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingVstreamEnableChkbox {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingVstreamEnableChkbox", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingVstreamGroupCfg {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingVstreamGroupCfg", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingVstreamLabelBitrate {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingVstreamLabelBitrate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceRecordingVstreamLabelFramerate {
            get {
                return ResourceManager.GetString("HikvisionDeviceRecordingVstreamLabelFramerate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemCheckboxAutoDst {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemCheckboxAutoDst", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemCheckBoxDaylightSavings {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemCheckBoxDaylightSavings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemCheckboxEnableTextInsertion {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemCheckboxEnableTextInsertion", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemCheckBoxRs232PosTextOverlayEnable {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemCheckBoxRs232PosTextOverlayEnable", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemCmdAutoArchive {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemCmdAutoArchive", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemCmdHotSpare {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemCmdHotSpare", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemESataOptionExport {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemESataOptionExport", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemESataOptionRecordCapture {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemESataOptionRecordCapture", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemFormSerialPortSetting {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemFormSerialPortSetting", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemGroupBoxRs232 {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemGroupBoxRs232", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemGroupBoxRs485 {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemGroupBoxRs485", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemGroupBoxSystemInformation {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemGroupBoxSystemInformation", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemGroupBoxSystemTimeDate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemGroupBoxSystemTimeDate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelChannelCount {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelChannelCount", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelDeviceId {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelDeviceId", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelDeviceTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelDeviceTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelDeviceType {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelDeviceType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelDstBias {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelDstBias", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelEncoderVersion {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelEncoderVersion", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelEndOnDate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelEndOnDate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelEndOnTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelEndOnTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelFirmwareVersion {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelFirmwareVersion", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHardDrivesCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHardDrivesCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHardDrivesCount {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHardDrivesCount", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHdmiResolution {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHdmiResolution", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHolidayEndDate {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHolidayEndDate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHolidayName {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHolidayName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceSystemLabelHolidaySettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceSystemLabelHolidaySettings", resourceCulture);
            }
        }
    }
}
