namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_sk {
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFull {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFull", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNoCD {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNoCD", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNotExist {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNotExist", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevReadOnly {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevReadOnly", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveMsgEndTimeError {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgEndTimeError", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveMsgFailedGetStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgFailedGetStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveMsgInsertArchiveDevice {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgInsertArchiveDevice", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveMsgNoArchiveDeviceFound {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgNoArchiveDeviceFound", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionLocalDevice {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionLocalDevice", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionMoreHours {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionMoreHours", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionNetworkStorage {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionNetworkStorage", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionOnceOnly {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionOnceOnly", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionOneHour {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionOneHour", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionOverwrite {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionOverwrite", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceAutoArchiveOptionStopArchiving {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionStopArchiving", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraCheckboxAudioOutput {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraCheckboxAudioOutput", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraCommandTextOverlay {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraCommandTextOverlay", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelAudioOutputs {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelAudioOutputs", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelDateFormat {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelDateFormat", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelDisplayMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelDisplayMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelDisplayWeek {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelDisplayWeek", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelNamePosition {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelNamePosition", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelTimeFormat {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelTimeFormat", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraLabelVideoInputEffect {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelVideoInputEffect", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraRulesOptionSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraRulesOptionSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCameraHasBeenDisabled {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCameraHasBeenDisabled", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxCameraNotInUse {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxCameraNotInUse", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxCameraTampering {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxCameraTampering", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxDisplayCameraTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxDisplayCameraTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxDisplayDateTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxDisplayDateTime", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxMotionDetection {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxMotionDetection", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxPrivacyMasking {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxPrivacyMasking", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxPtzEnabled {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxPtzEnabled", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasCheckBoxVideoLoss {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxVideoLoss", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasFormTitleVcaConfig {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasFormTitleVcaConfig", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasGroupBoxCameraSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxCameraSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasGroupBoxPtz {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxPtz", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasGroupBoxRules {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxRules", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelAdjustVideo {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelAdjustVideo", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelAlarmTriggerMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelAlarmTriggerMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelCameraNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCameraNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelCopyToDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCopyToDescription", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelCopyToIP {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCopyToIP", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelCopyWarning {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCopyWarning", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelDateTimeFormat {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelDateTimeFormat", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelEvents {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelEvents", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelEventType {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelEventType", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelLinkingMethod {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelLinkingMethod", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelPtzAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelPtzAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelPtzProtocol {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelPtzProtocol", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelTriggerRecording {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelTriggerRecording", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasLabelVcaEnable {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelVcaEnable", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasTextOverlayErrorMessageInvalidXCoordinate {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasTextOverlayErrorMessageInvalidXCoordinate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasTextOverlayErrorMessageInvalidYCoordinate {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasTextOverlayErrorMessageInvalidYCoordinate", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCamerasVideoLossScheduleHeader {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasVideoLossScheduleHeader", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCameraTamperingScheduleHeader {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraTamperingScheduleHeader", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonCheckBoxBuzzerOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxBuzzerOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonCheckBoxFullScreenOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxFullScreenOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonCheckBoxPlayAudioOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxPlayAudioOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonCheckBoxUploadToFTPOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxUploadToFTPOnAlarm", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceCommonRebootWarning {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonRebootWarning", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDLabelMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDLabelMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDManagement {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDManagement", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDMaxPicCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDMaxPicCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDMaxRecCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDMaxRecCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDPicCapacityRatio {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDPicCapacityRatio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDRecCapacityRatio {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDRecCapacityRatio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDRecordOnGroup {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDRecordOnGroup", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDStorageMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDStorageModeDualStream {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageModeDualStream", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDStorageModeGroup {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageModeGroup", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDStorageModeQuota {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageModeQuota", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDThinCapacityRatio {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDThinCapacityRatio", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDUsedPicCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDUsedPicCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDUsedRecCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDUsedRecCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHDDWarningOverHDDCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDWarningOverHDDCapacity", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareColumnConnectStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareColumnConnectStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareColumnNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareColumnNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareColumnWorkStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareColumnWorkStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareCommandRefresh {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareCommandRefresh", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareConfirmDeleteMsg {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareConfirmDeleteMsg", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareErrorMsgDeviceMismatched {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareErrorMsgDeviceMismatched", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareErrorMsgDeviceOffLine {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareErrorMsgDeviceOffLine", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareFormTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareGroupDeviceList {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareGroupDeviceList", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareGroupTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareGroupTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareGroupWorkingDeviceStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareGroupWorkingDeviceStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareLabelIpAddrOfServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelIpAddrOfServer", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareLabelPasswordOfServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelPasswordOfServer", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareLabelUserNameOfServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelUserNameOfServer", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareLabelWarningCannotBeEmpty {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelWarningCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareLabelWarningToConnectHotSpare {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelWarningToConnectHotSpare", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareLabelWorkingStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelWorkingStatus", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareNormalMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareNormalMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkMode", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusAbnormal {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusAbnormal", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusConnected {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusConnected", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusDisconnected {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusDisconnected", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusNoRecord {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusNoRecord", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusSparing {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusSparing", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusSynchronizing {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusSynchronizing", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceHotSpareWorkStatusWaitingForSparing {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareWorkStatusWaitingForSparing", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedEmailCheckboxAttachedPic {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedEmailCheckboxAttachedPic", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedEmailCheckboxEnableSSL {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedEmailCheckboxEnableSSL", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedFormTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedGroupBoxEmail {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedGroupBoxEmail", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedGroupBoxIpServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedGroupBoxIpServer", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedGroupBoxNasSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedGroupBoxNasSettings", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailAttachSnapshot {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailAttachSnapshot", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailEnableAuthentication {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailEnableAuthentication", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailNumberOfSnapshots {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailNumberOfSnapshots", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailPassword {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailPassword", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailReceiverEmail {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailReceiverEmail", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailReceiverName {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailReceiverName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailReceiverNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailReceiverNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailSenderAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailSenderAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailSenderName {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailSenderName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailSmtpServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailSmtpServer", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailUsername {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailUsername", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEmailVerifyPassword {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEmailVerifyPassword", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelEnablePppoe {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelEnablePppoe", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelIpServerIpAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelIpServerIpAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelNasDirectory {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelNasDirectory", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelNasIpAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelNasIpAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelPppoeIpAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelPppoeIpAddress", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelPppoePassword {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelPppoePassword", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelPppoeUser {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelPppoeUser", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkAdvancedLabelPppoeVerifyPassword {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkAdvancedLabelPppoeVerifyPassword", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkCheckboxEnableTelnet {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkCheckboxEnableTelnet", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkCmdGetURL {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkCmdGetURL", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkEmailFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkEmailFormTitle", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkEzDDNSFailureMsg {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkEzDDNSFailureMsg", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkEzDDNSHostNameEmpty {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkEzDDNSHostNameEmpty", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkEzDDNSSuccessMsg {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkEzDDNSSuccessMsg", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPChildDirUseCameraName {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPChildDirUseCameraName", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPChildDirUseCameraNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPChildDirUseCameraNumber", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPDirectoryUseParentDir {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPDirectoryUseParentDir", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPDirectoryUseRootDir {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPDirectoryUseRootDir", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPDirectoryUseSecondaryDir {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPDirectoryUseSecondaryDir", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPEnabledCheckbox {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPEnabledCheckbox", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPLabelChildDir {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPLabelChildDir", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPLabelDirectory {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPLabelDirectory", resourceCulture);
            }
        }
        
        internal static string HikvisionDeviceNetworkFTPLabelParentDir {
            get {
                return ResourceManager.GetString("HikvisionDeviceNetworkFTPLabelParentDir", resourceCulture);
            }
        }
    }
}
