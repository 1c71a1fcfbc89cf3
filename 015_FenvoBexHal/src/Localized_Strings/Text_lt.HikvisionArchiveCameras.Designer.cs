namespace FenvoBex.Hal.Localized_Strings {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Text_lt {
        
        /// <summary>
        ///   Looks up a localized string similar to Išvestys.
        /// </summary>
        internal static string HikvisionDeviceAlarmsGroupBoxAlarmOutputs {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsGroupBoxAlarmOutputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Įvestis.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInput {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy to (arming schedules will be copied as well).
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInputCopyToDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputCopyToDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule: specifies the arming schedule for the alarm input..
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInputScheduleSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputScheduleSetupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Inputs: please select one alarm input and configure the alarm response actions for it..
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInputsSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputsSetupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Input Settings.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInputTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmInputType {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy to (arming schedules will be copied as well).
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputCopyToDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputCopyToDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputDuration {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputDuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Išvestis.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule: specifies the arming schedule for the alarm output..
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelAlarmOutputScheduleSetupDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmOutputScheduleSetupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot will be needed.
        /// </summary>
        internal static string HikvisionDeviceAlarmsLabelRebootWarning {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsLabelRebootWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tvarkaraštis IO Išvestis.
        /// </summary>
        internal static string HikvisionDeviceAlarmsOutScheduleHeader {
            get {
                return ResourceManager.GetString("HikvisionDeviceAlarmsOutScheduleHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Status.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveButtonGetStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveButtonGetStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backing up now.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveCurStatusBackupNow {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveCurStatusBackupNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Backup Rules.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveCurStatusNoSchedule {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveCurStatusNoSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Stopped.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveCurStatusStop {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveCurStatusStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatic Backup.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content To Backup.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveGroupArchiveContent {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Device.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveGroupArchiveDevice {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Rule.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveGroupArchiveSchedule {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveSchedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Settings.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveGroupArchiveSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Status.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveGroupArchiveStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveGroupArchiveStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelArchivePicture {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelArchivePicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelConstant {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Status:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelCurrentStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelCurrentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Name:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelDeviceName {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Rule:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelDeviceRule {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For defining rules: please select only one Backup Device.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelDeviceSelect {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Type:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelDeviceType {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelDeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Rule:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelEnable {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Time:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelEndTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free Space:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelFreeSpace {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelFreeSpace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Interval (days):.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelInterval {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Backup Status:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelLastArchStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelLastArchStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Backup Time:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelLastArchTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelLastArchTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Trigger.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelManual {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelManual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAS IP Address:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelNasAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelNasAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAS Directory:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelNasDirectory {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelNasDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next Backup Time:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelNextArchTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelNextArchTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Cameras.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelSelectCamera {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelSelectCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelStartTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlay Point:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelTextInsertion {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelTextInsertion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Type:.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLabelVideoType {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLabelVideoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusCompleted {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (File Unknown).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedArchiveErr {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedArchiveErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (Device Occupied).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevBusy {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevBusy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (Device Unknown).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevError {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (Formatting Error).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFormatError {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (Device Full).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFull {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (No CD-ROM).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNoCD {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNoCD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (Device Removed).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNotExist {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Failed (Read-Only).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveLastBackupStatusFailedDevReadOnly {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveLastBackupStatusFailedDevReadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Backup Time must not be earlier than Start Backup Time.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveMsgEndTimeError {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgEndTimeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to get the current status..
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveMsgFailedGetStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgFailedGetStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must setup the storage devices of the device first..
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveMsgInsertArchiveDevice {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgInsertArchiveDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No backup device found..
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveMsgNoArchiveDeviceFound {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveMsgNoArchiveDeviceFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Device.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionLocalDevice {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionLocalDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to whatever it takes.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionMoreHours {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionMoreHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network Storage.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionNetworkStorage {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionNetworkStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 0 (If choosing manual trigger, the backup will start irrespective of the time set).
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionOnceOnly {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionOnceOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionOneHour {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionOneHour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overwrite Files.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionOverwrite {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionOverwrite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Backing Up.
        /// </summary>
        internal static string HikvisionDeviceAutoArchiveOptionStopArchiving {
            get {
                return ResourceManager.GetString("HikvisionDeviceAutoArchiveOptionStopArchiving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Audio Out.
        /// </summary>
        internal static string HikvisionDeviceCameraCheckboxAudioOutput {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraCheckboxAudioOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlay Text.
        /// </summary>
        internal static string HikvisionDeviceCameraCommandTextOverlay {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraCommandTextOverlay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Out.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelAudioOutputs {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelAudioOutputs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelDateFormat {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TimeStamp Mode.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelDisplayMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelDisplayMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Week.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelDisplayWeek {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelDisplayWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name Position.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelNamePosition {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelNamePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Format.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelTimeFormat {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Input Effect.
        /// </summary>
        internal static string HikvisionDeviceCameraLabelVideoInputEffect {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraLabelVideoInputEffect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced Settings.
        /// </summary>
        internal static string HikvisionDeviceCameraRulesOptionSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraRulesOptionSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kamera is išjungta.
        /// </summary>
        internal static string HikvisionDeviceCamerasCameraHasBeenDisabled {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCameraHasBeenDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idle Scene.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxCameraNotInUse {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxCameraNotInUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Tampering.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxCameraTampering {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxCameraTampering", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Camera Title.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxDisplayCameraTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxDisplayCameraTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Date/Time.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxDisplayDateTime {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxDisplayDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motion Detection.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxMotionDetection {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxMotionDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privacy Mask.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxPrivacyMasking {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxPrivacyMasking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ Link.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxPtzEnabled {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxPtzEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Loss.
        /// </summary>
        internal static string HikvisionDeviceCamerasCheckBoxVideoLoss {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxVideoLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VCA.
        /// </summary>
        internal static string HikvisionDeviceCamerasFormTitleVcaConfig {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasFormTitleVcaConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Settings.
        /// </summary>
        internal static string HikvisionDeviceCamerasGroupBoxCameraSettings {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxCameraSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PTZ.
        /// </summary>
        internal static string HikvisionDeviceCamerasGroupBoxPtz {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxPtz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm.
        /// </summary>
        internal static string HikvisionDeviceCamerasGroupBoxRules {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust Video.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelAdjustVideo {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelAdjustVideo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger Mode.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelAlarmTriggerMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelAlarmTriggerMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelCameraNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCameraNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy to (arming schedules will be copied as well).
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelCopyToDescription {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCopyToDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy To IP.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelCopyToIP {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCopyToIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This copy process will overwrite the camera rules of the device you copied to..
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelCopyWarning {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelCopyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelDateTimeFormat {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelDateTimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelEvents {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelEvents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Type.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelEventType {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelEventType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linking Method.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelLinkingMethod {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelLinkingMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device ID.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelPtzAddress {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelPtzAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Protocol.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelPtzProtocol {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelPtzProtocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select camera.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelSelectCamera {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelSelectCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger Recording.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelTriggerRecording {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelTriggerRecording", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        internal static string HikvisionDeviceCamerasLabelVcaEnable {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasLabelVcaEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid X Coordinate.
        /// </summary>
        internal static string HikvisionDeviceCamerasTextOverlayErrorMessageInvalidXCoordinate {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasTextOverlayErrorMessageInvalidXCoordinate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Y Coordinate.
        /// </summary>
        internal static string HikvisionDeviceCamerasTextOverlayErrorMessageInvalidYCoordinate {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasTextOverlayErrorMessageInvalidYCoordinate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Loss Alarm Schedule.
        /// </summary>
        internal static string HikvisionDeviceCamerasVideoLossScheduleHeader {
            get {
                return ResourceManager.GetString("HikvisionDeviceCamerasVideoLossScheduleHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera Tampering Schedule.
        /// </summary>
        internal static string HikvisionDeviceCameraTamperingScheduleHeader {
            get {
                return ResourceManager.GetString("HikvisionDeviceCameraTamperingScheduleHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buzzer.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxBuzzerOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxBuzzerOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pop-up Video.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxFullScreenOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxFullScreenOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Output.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxPlayAudioOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxPlayAudioOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Output.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Output 1.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut1 {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Output 2.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut2 {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Output 3.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut3 {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm Output 4.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut4 {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notify eSurveillance Authority Server.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload to FTP.
        /// </summary>
        internal static string HikvisionDeviceCommonCheckBoxUploadToFTPOnAlarm {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxUploadToFTPOnAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reboot will be needed.
        /// </summary>
        internal static string HikvisionDeviceCommonRebootWarning {
            get {
                return ResourceManager.GetString("HikvisionDeviceCommonRebootWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacity:.
        /// </summary>
        internal static string HikvisionDeviceHDDCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loops when capacity is full.
        /// </summary>
        internal static string HikvisionDeviceHDDLabelMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDLabelMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk Management.
        /// </summary>
        internal static string HikvisionDeviceHDDManagement {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture max capacity (MB).
        /// </summary>
        internal static string HikvisionDeviceHDDMaxPicCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDMaxPicCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video max capacity (MB).
        /// </summary>
        internal static string HikvisionDeviceHDDMaxRecCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDMaxRecCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio for Picture capacity (%).
        /// </summary>
        internal static string HikvisionDeviceHDDPicCapacityRatio {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDPicCapacityRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio for Video capacity (%).
        /// </summary>
        internal static string HikvisionDeviceHDDRecCapacityRatio {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDRecCapacityRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disk To Record.
        /// </summary>
        internal static string HikvisionDeviceHDDRecordOnGroup {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDRecordOnGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Allocation:.
        /// </summary>
        internal static string HikvisionDeviceHDDStorageMode {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dual Stream.
        /// </summary>
        internal static string HikvisionDeviceHDDStorageModeDualStream {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageModeDualStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Each Group.
        /// </summary>
        internal static string HikvisionDeviceHDDStorageModeGroup {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageModeGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Each Camera.
        /// </summary>
        internal static string HikvisionDeviceHDDStorageModeQuota {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDStorageModeQuota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio for mixed storage (%).
        /// </summary>
        internal static string HikvisionDeviceHDDThinCapacityRatio {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDThinCapacityRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used Picture capacity:.
        /// </summary>
        internal static string HikvisionDeviceHDDUsedPicCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDUsedPicCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used Video capacity:.
        /// </summary>
        internal static string HikvisionDeviceHDDUsedRecCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDUsedRecCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage Capacity.
        /// </summary>
        internal static string HikvisionDeviceHDDWarningOverHDDCapacity {
            get {
                return ResourceManager.GetString("HikvisionDeviceHDDWarningOverHDDCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Status.
        /// </summary>
        internal static string HikvisionDeviceHotSpareColumnConnectStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareColumnConnectStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        internal static string HikvisionDeviceHotSpareColumnNumber {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareColumnNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup IP Addr.
        /// </summary>
        internal static string HikvisionDeviceHotSpareColumnWorkStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareColumnWorkStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        internal static string HikvisionDeviceHotSpareCommandRefresh {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareCommandRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to delete all backup devices?.
        /// </summary>
        internal static string HikvisionDeviceHotSpareConfirmDeleteMsg {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareConfirmDeleteMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The IP address of the monitored device doesn&apos;t match with that of the remote backup device.
        /// </summary>
        internal static string HikvisionDeviceHotSpareErrorMsgDeviceMismatched {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareErrorMsgDeviceMismatched", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The remote backup device is offline.
        /// </summary>
        internal static string HikvisionDeviceHotSpareErrorMsgDeviceOffLine {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareErrorMsgDeviceOffLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Device.
        /// </summary>
        internal static string HikvisionDeviceHotSpareFormTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Work Devices:.
        /// </summary>
        internal static string HikvisionDeviceHotSpareGroupDeviceList {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareGroupDeviceList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Device Settings.
        /// </summary>
        internal static string HikvisionDeviceHotSpareGroupTitle {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareGroupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Work Device Status:.
        /// </summary>
        internal static string HikvisionDeviceHotSpareGroupWorkingDeviceStatus {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareGroupWorkingDeviceStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address of the Media Server.
        /// </summary>
        internal static string HikvisionDeviceHotSpareLabelIpAddrOfServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelIpAddrOfServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password of the Server.
        /// </summary>
        internal static string HikvisionDeviceHotSpareLabelPasswordOfServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelPasswordOfServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username of the Server.
        /// </summary>
        internal static string HikvisionDeviceHotSpareLabelUserNameOfServer {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelUserNameOfServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot be empty.
        /// </summary>
        internal static string HikvisionDeviceHotSpareLabelWarningCannotBeEmpty {
            get {
                return ResourceManager.GetString("HikvisionDeviceHotSpareLabelWarningCannotBeEmpty", resourceCulture);
            }
        }
    }
}
