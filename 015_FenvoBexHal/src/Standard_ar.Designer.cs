using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace FenvoBex.Hal
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Standard_ar
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Standard_ar()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("GE.Security.HAL.Design.UI.Standard.Standard_ar", typeof(Standard_ar).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Common_CommandMismatch
        {
            get { return ResourceManager.GetString("Common_CommandMismatch", resourceCulture); }
        }

        internal static string Common_CouldNotPauseLiveVideo
        {
            get { return ResourceManager.GetString("Common_CouldNotPauseLiveVideo", resourceCulture); }
        }

        internal static string Common_CouldNotStopLive
        {
            get { return ResourceManager.GetString("Common_CouldNotStopLive", resourceCulture); }
        }

        internal static string Common_CouldNotStopPlayback
        {
            get { return ResourceManager.GetString("Common_CouldNotStopPlayback", resourceCulture); }
        }

        internal static string Common_DeviceAddressInvalid
        {
            get { return ResourceManager.GetString("Common_DeviceAddressInvalid", resourceCulture); }
        }

        internal static string Common_DeviceDisconnected
        {
            get { return ResourceManager.GetString("Common_DeviceDisconnected", resourceCulture); }
        }

        internal static string Common_DVRNotSupported
        {
            get { return ResourceManager.GetString("Common_DVRNotSupported", resourceCulture); }
        }

        internal static string Common_EnvironmentNotInitialized
        {
            get { return ResourceManager.GetString("Common_EnvironmentNotInitialized", resourceCulture); }
        }

        internal static string Common_ErrStartingLocalRecord
        {
            get { return ResourceManager.GetString("Common_ErrStartingLocalRecord", resourceCulture); }
        }

        internal static string Common_ErrStoppingLocalRecording
        {
            get { return ResourceManager.GetString("Common_ErrStoppingLocalRecording", resourceCulture); }
        }

        internal static string Common_ExpInsListForCommType
        {
            get { return ResourceManager.GetString("Common_ExpInsListForCommType", resourceCulture); }
        }

        internal static string Common_ExpObsListForCommType
        {
            get { return ResourceManager.GetString("Common_ExpObsListForCommType", resourceCulture); }
        }

        internal static string Common_InvalidStreamStatus
        {
            get { return ResourceManager.GetString("Common_InvalidStreamStatus", resourceCulture); }
        }

        internal static string Common_MethodNotImplemented
        {
            get { return ResourceManager.GetString("Common_MethodNotImplemented", resourceCulture); }
        }

        internal static string Common_PauseCommFailed
        {
            get { return ResourceManager.GetString("Common_PauseCommFailed", resourceCulture); }
        }

        internal static string Common_StreamNotOpen
        {
            get { return ResourceManager.GetString("Common_StreamNotOpen", resourceCulture); }
        }

        internal static string Common_UnexpectedStreamStatus
        {
            get { return ResourceManager.GetString("Common_UnexpectedStreamStatus", resourceCulture); }
        }

        internal static string Common_UnhandledCommandType
        {
            get { return ResourceManager.GetString("Common_UnhandledCommandType", resourceCulture); }
        }

        internal static string Common_UserLogoutFailed
        {
            get { return ResourceManager.GetString("Common_UserLogoutFailed", resourceCulture); }
        }

        internal static string Common_VideoDisposed
        {
            get { return ResourceManager.GetString("Common_VideoDisposed", resourceCulture); }
        }

        internal static string TVN40_AlarmConfigControl_GrpTitle
        {
            get { return ResourceManager.GetString("TVN40_AlarmConfigControl_GrpTitle", resourceCulture); }
        }

        internal static string TVN40_AlarmConfigControl_LabelCameraName
        {
            get { return ResourceManager.GetString("TVN40_AlarmConfigControl_LabelCameraName", resourceCulture); }
        }

        internal static string TVN40_AlarmConfigControl_LabelInput1
        {
            get { return ResourceManager.GetString("TVN40_AlarmConfigControl_LabelInput1", resourceCulture); }
        }

        internal static string TVN40_AlarmConfigControl_LabelInput2
        {
            get { return ResourceManager.GetString("TVN40_AlarmConfigControl_LabelInput2", resourceCulture); }
        }

        internal static string TVN40_AlarmConfigControl_LabelInput3
        {
            get { return ResourceManager.GetString("TVN40_AlarmConfigControl_LabelInput3", resourceCulture); }
        }

        internal static string TVN40_AlarmConfigControl_LabelInput4
        {
            get { return ResourceManager.GetString("TVN40_AlarmConfigControl_LabelInput4", resourceCulture); }
        }

        internal static string TVN40_AlarmData_InputNotificationParseError
        {
            get { return ResourceManager.GetString("TVN40_AlarmData_InputNotificationParseError", resourceCulture); }
        }

        internal static string TVN40_AlarmListener_UnableToOpenSocket
        {
            get { return ResourceManager.GetString("TVN40_AlarmListener_UnableToOpenSocket", resourceCulture); }
        }

        internal static string TVN40_AlarmsConfigControl_CamAlreadySelected
        {
            get { return ResourceManager.GetString("TVN40_AlarmsConfigControl_CamAlreadySelected", resourceCulture); }
        }

        internal static string TVN40_CameraStream_MaxConnectionsReached
        {
            get { return ResourceManager.GetString("TVN40_CameraStream_MaxConnectionsReached", resourceCulture); }
        }

        internal static string TVN40_CameraStreamQueueManager_NewEventReceived_0
        {
            get { return ResourceManager.GetString("TVN40_CameraStreamQueueManager_NewEventReceived_0", resourceCulture); }
        }

        internal static string TVN40_CameraStreamQueueManager_NewEventReceived_1
        {
            get { return ResourceManager.GetString("TVN40_CameraStreamQueueManager_NewEventReceived_1", resourceCulture); }
        }

        internal static string TVN40_Common_NoDeviceFound
        {
            get { return ResourceManager.GetString("TVN40_Common_NoDeviceFound", resourceCulture); }
        }

        internal static string TVN40_Common_SDKPlaybackException
        {
            get { return ResourceManager.GetString("TVN40_Common_SDKPlaybackException", resourceCulture); }
        }

        internal static string TVN40_Common_SourceNotFound
        {
            get { return ResourceManager.GetString("TVN40_Common_SourceNotFound", resourceCulture); }
        }

        internal static string TVN40_Common_StorageNotAccessible
        {
            get { return ResourceManager.GetString("TVN40_Common_StorageNotAccessible", resourceCulture); }
        }

        internal static string TVN40_Configuration_ConfigurerConnectionFailure
        {
            get { return ResourceManager.GetString("TVN40_Configuration_ConfigurerConnectionFailure", resourceCulture); }
        }

        internal static string TVN40_Configuration_WriteConfigFailure
        {
            get { return ResourceManager.GetString("TVN40_Configuration_WriteConfigFailure", resourceCulture); }
        }

        internal static string TVN40_DeviceConnection_DiagnosticsUpdateFailed
        {
            get { return ResourceManager.GetString("TVN40_DeviceConnection_DiagnosticsUpdateFailed", resourceCulture); }
        }

        internal static string TVN40_DeviceConnector_DeviceNotSupp
        {
            get { return ResourceManager.GetString("TVN40_DeviceConnector_DeviceNotSupp", resourceCulture); }
        }

        internal static string TVN40_DeviceConnector_NoConnectionType
        {
            get { return ResourceManager.GetString("TVN40_DeviceConnector_NoConnectionType", resourceCulture); }
        }

        internal static string TVN40_DeviceTypeCapMgr_CapabilitiesCount
        {
            get { return ResourceManager.GetString("TVN40_DeviceTypeCapMgr_CapabilitiesCount", resourceCulture); }
        }

        internal static string TVN40_DeviceTypeCapMgr_CapabilityMissing
        {
            get { return ResourceManager.GetString("TVN40_DeviceTypeCapMgr_CapabilityMissing", resourceCulture); }
        }

        internal static string TVN40_DeviceTypeCapMgr_DeviceModelNotSupp
        {
            get { return ResourceManager.GetString("TVN40_DeviceTypeCapMgr_DeviceModelNotSupp", resourceCulture); }
        }

        internal static string TVN40_DeviceTypeCapMgr_DeviceNotSupp
        {
            get { return ResourceManager.GetString("TVN40_DeviceTypeCapMgr_DeviceNotSupp", resourceCulture); }
        }

        internal static string TVN40_DiskAnalysisControl_LabelAbsent
        {
            get { return ResourceManager.GetString("TVN40_DiskAnalysisControl_LabelAbsent", resourceCulture); }
        }

        internal static string TVN40_DiskAnalysisControl_LabelAlarm
        {
            get { return ResourceManager.GetString("TVN40_DiskAnalysisControl_LabelAlarm", resourceCulture); }
        }

        internal static string TVN40_DiskAnalysisControl_LabelRecorded
        {
            get { return ResourceManager.GetString("TVN40_DiskAnalysisControl_LabelRecorded", resourceCulture); }
        }

        internal static string TVN40_DiskAnalysisControl_LabelZoom
        {
            get { return ResourceManager.GetString("TVN40_DiskAnalysisControl_LabelZoom", resourceCulture); }
        }

        internal static string TVN40_EventSearchHelper_CamListEmpty
        {
            get { return ResourceManager.GetString("TVN40_EventSearchHelper_CamListEmpty", resourceCulture); }
        }

        internal static string TVN40_EventSearchTask_MaxEventsExceeded
        {
            get { return ResourceManager.GetString("TVN40_EventSearchTask_MaxEventsExceeded", resourceCulture); }
        }

        internal static string TVN40_EventSearchTask_SearchTypeNotSupported
        {
            get { return ResourceManager.GetString("TVN40_EventSearchTask_SearchTypeNotSupported", resourceCulture); }
        }

        internal static string TVN40_NetworkConfigTab_LabelIPAddress
        {
            get { return ResourceManager.GetString("TVN40_NetworkConfigTab_LabelIPAddress", resourceCulture); }
        }

        internal static string TVN40_NetworkConfigTab_MTUSize
        {
            get { return ResourceManager.GetString("TVN40_NetworkConfigTab_MTUSize", resourceCulture); }
        }

        internal static string TVN40_NetworkConfigTab_NTPServerAddress
        {
            get { return ResourceManager.GetString("TVN40_NetworkConfigTab_NTPServerAddress", resourceCulture); }
        }

        internal static string TVN40_NetworkConfigTab_TunnelPort
        {
            get { return ResourceManager.GetString("TVN40_NetworkConfigTab_TunnelPort", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelIPAddress
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelIPAddress", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelManufacturer
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelManufacturer", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelModel
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelModel", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelMotion
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelMotion", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelName
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelName", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelNVRIPAddress
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelNVRIPAddress", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelNVRStorageId
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelNVRStorageId", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelPassword
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelPassword", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelPTZAddress
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelPTZAddress", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelPTZProtocol
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelPTZProtocol", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelType
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelType", resourceCulture); }
        }

        internal static string TVN40_NetworkTab_LabelUsername
        {
            get { return ResourceManager.GetString("TVN40_NetworkTab_LabelUsername", resourceCulture); }
        }

        internal static string TVN40_RecordingConfigTab_EventRecordingGrpTitle
        {
            get { return ResourceManager.GetString("TVN40_RecordingConfigTab_EventRecordingGrpTitle", resourceCulture); }
        }

        internal static string TVN40_RecordingConfigTab_LabelContRecStorage
        {
            get { return ResourceManager.GetString("TVN40_RecordingConfigTab_LabelContRecStorage", resourceCulture); }
        }

        internal static string TVN40_RecordingConfigTab_LabelEventRecStorage
        {
            get { return ResourceManager.GetString("TVN40_RecordingConfigTab_LabelEventRecStorage", resourceCulture); }
        }

        internal static string TVN40_RecordingConfigTab_LabelPostAlarmDuration
        {
            get { return ResourceManager.GetString("TVN40_RecordingConfigTab_LabelPostAlarmDuration", resourceCulture); }
        }

        internal static string TVN40_RecordingConfigTab_LabelPreAlarmDuration
        {
            get { return ResourceManager.GetString("TVN40_RecordingConfigTab_LabelPreAlarmDuration", resourceCulture); }
        }

        internal static string TVN40_RecordingConfigTab_StorageManagementGrpTitle
        {
            get { return ResourceManager.GetString("TVN40_RecordingConfigTab_StorageManagementGrpTitle", resourceCulture); }
        }

        internal static string TVN40_StorageSelectionControl_LabelSelectionInst
        {
            get { return ResourceManager.GetString("TVN40_StorageSelectionControl_LabelSelectionInst", resourceCulture); }
        }

        internal static string TVN40_SystemConfigControl_LabelLocalTimeZone
        {
            get { return ResourceManager.GetString("TVN40_SystemConfigControl_LabelLocalTimeZone", resourceCulture); }
        }

        internal static string TVN40_SystemConfigControl_LabelVOSVersion
        {
            get { return ResourceManager.GetString("TVN40_SystemConfigControl_LabelVOSVersion", resourceCulture); }
        }

        internal static string TVN40_VideoTab_AltStreamSaveFailed
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_AltStreamSaveFailed", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelAltStream
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelAltStream", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelCodec
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelCodec", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelEnabled
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelEnabled", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelEstBitRate
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelEstBitRate", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelFrameRate
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelFrameRate", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelLiveStream
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelLiveStream", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelPrimaryStream
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelPrimaryStream", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelQuality
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelQuality", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelRecordingType
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelRecordingType", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelResolution
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelResolution", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelRotation
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelRotation", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelStreamType
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelStreamType", resourceCulture); }
        }

        internal static string TVN40_VideoTab_LabelVideoFormat
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_LabelVideoFormat", resourceCulture); }
        }

        internal static string TVN40_VideoTab_PrimeStreamSaveFailed
        {
            get { return ResourceManager.GetString("TVN40_VideoTab_PrimeStreamSaveFailed", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsGroupBoxAlarmOutputs
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsGroupBoxAlarmOutputs", resourceCulture); }
        }

        internal static string TVR10_AlarmConfigControl_GrpTitleAlarmType
        {
            get { return ResourceManager.GetString("TVR10_AlarmConfigControl_GrpTitleAlarmType", resourceCulture); }
        }

        internal static string TVR10_AlarmConfigControl_GrpTitleBoxNotification
        {
            get { return ResourceManager.GetString("TVR10_AlarmConfigControl_GrpTitleBoxNotification", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsGroupBoxNotificationSetup
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsGroupBoxNotificationSetup", resourceCulture); }
        }

        internal static string TVR10_AlarmConfigControl_GrpTitlePtz
        {
            get { return ResourceManager.GetString("TVR10_AlarmConfigControl_GrpTitlePtz", resourceCulture); }
        }

        internal static string TVR10_AlarmConfigControl_GrpTitleRecordingCamera
        {
            get { return ResourceManager.GetString("TVR10_AlarmConfigControl_GrpTitleRecordingCamera", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsLabelAlarmInput
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInput", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsLabelAlarmInputTitle
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputTitle", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsLabelAlarmInputType
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsLabelAlarmInputType", resourceCulture); }
        }

        internal static string HikvisionDeviceCommonCheckBoxBuzzerOnAlarm
        {
            get { return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxBuzzerOnAlarm", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsCheckBoxBuzzerNotification
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxBuzzerNotification", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsLabelClientIpAddress
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsLabelClientIpAddress", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsLabelClientPort
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsLabelClientPort", resourceCulture); }
        }

        internal static string HikvisionDeviceCommonCheckBoxFullScreenOnAlarm
        {
            get { return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxFullScreenOnAlarm", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsLabelNotificationType
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsLabelNotificationType", resourceCulture); }
        }

        internal static string CommonLabelCamera
        {
            get { return ResourceManager.GetString("CommonLabelCamera", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzNone", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzPreset", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzPresetTour", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedRadioButtonPtzShadowTour", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxCamera1
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxCamera1", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxCamera2
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxCamera2", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxCamera3
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxCamera3", resourceCulture); }
        }

        internal static string HikvisionDeviceAlarmsAdvancedCheckBoxCamera4
        {
            get { return ResourceManager.GetString("HikvisionDeviceAlarmsAdvancedCheckBoxCamera4", resourceCulture); }
        }

        internal static string HikvisionDeviceCommonCheckBoxTriggerAlarmOut
        {
            get { return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxTriggerAlarmOut", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsCheckBoxTriggerAlarmOutNotification
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxTriggerAlarmOutNotification", resourceCulture); }
        }

        internal static string HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm
        {
            get { return ResourceManager.GetString("HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm", resourceCulture); }
        }

        internal static string HikvisionDeviceNotificationsCheckBoxUploadToClientNotification
        {
            get { return ResourceManager.GetString("HikvisionDeviceNotificationsCheckBoxUploadToClientNotification", resourceCulture); }
        }

        internal static string TVR10_AlarmListener_EnvNotClean
        {
            get { return ResourceManager.GetString("TVR10_AlarmListener_EnvNotClean", resourceCulture); }
        }

        internal static string TVR10_AlarmListener_ListenerNotResponding
        {
            get { return ResourceManager.GetString("TVR10_AlarmListener_ListenerNotResponding", resourceCulture); }
        }

        internal static string TVR10_CamerasConfigControl_BtnSchedule
        {
            get { return ResourceManager.GetString("TVR10_CamerasConfigControl_BtnSchedule", resourceCulture); }
        }

        internal static string TVR10_CamerasConfigControl_ChkBoxBuzzer
        {
            get { return ResourceManager.GetString("TVR10_CamerasConfigControl_ChkBoxBuzzer", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasCheckBoxCameraTampering
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxCameraTampering", resourceCulture); }
        }

        internal static string TVR10_CamerasConfigControl_ChkBoxFullScreen
        {
            get { return ResourceManager.GetString("TVR10_CamerasConfigControl_ChkBoxFullScreen", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasCheckBoxMotionDetection
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxMotionDetection", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasCheckBoxPrivacyMasking
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxPrivacyMasking", resourceCulture); }
        }

        internal static string TVR10_CamerasConfigControl_ChkBoxTriggerAlarmOut
        {
            get { return ResourceManager.GetString("TVR10_CamerasConfigControl_ChkBoxTriggerAlarmOut", resourceCulture); }
        }

        internal static string TVR10_CamerasConfigControl_ChkBoxUploadToClient
        {
            get { return ResourceManager.GetString("TVR10_CamerasConfigControl_ChkBoxUploadToClient", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasCheckBoxVideoLoss
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxVideoLoss", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasCheckBoxCameraNotInUse
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxCameraNotInUse", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasLabelAdjustVideo
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasLabelAdjustVideo", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasLabelEvents
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasLabelEvents", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasGroupBoxPtz
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxPtz", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasGroupBoxRules
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasGroupBoxRules", resourceCulture); }
        }

        internal static string CommonLabelBrightness
        {
            get { return ResourceManager.GetString("CommonLabelBrightness", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasLabelCameraNumber
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasLabelCameraNumber", resourceCulture); }
        }

        internal static string CommonLabelCameraTitle
        {
            get { return ResourceManager.GetString("CommonLabelCameraTitle", resourceCulture); }
        }

        internal static string CommonLabelContrast
        {
            get { return ResourceManager.GetString("CommonLabelContrast", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasLabelEventType
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasLabelEventType", resourceCulture); }
        }

        internal static string CommonLabelHue
        {
            get { return ResourceManager.GetString("CommonLabelHue", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasLabelPtzAddress
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasLabelPtzAddress", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasCheckBoxPtzEnabled
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasCheckBoxPtzEnabled", resourceCulture); }
        }

        internal static string HikvisionDeviceCamerasLabelPtzProtocol
        {
            get { return ResourceManager.GetString("HikvisionDeviceCamerasLabelPtzProtocol", resourceCulture); }
        }

        internal static string CommonLabelSaturation
        {
            get { return ResourceManager.GetString("CommonLabelSaturation", resourceCulture); }
        }

        internal static string TVR10_Config_SaveConfigFailed
        {
            get { return ResourceManager.GetString("TVR10_Config_SaveConfigFailed", resourceCulture); }
        }

        internal static string TVR10_Controller_PauseNotSupported
        {
            get { return ResourceManager.GetString("TVR10_Controller_PauseNotSupported", resourceCulture); }
        }

        internal static string TVR10_Controller_SnapshotFailed_1
        {
            get { return ResourceManager.GetString("TVR10_Controller_SnapshotFailed_1", resourceCulture); }
        }

        internal static string TVR10_DeviceConnector_ConnTypeNotSpecified
        {
            get { return ResourceManager.GetString("TVR10_DeviceConnector_ConnTypeNotSpecified", resourceCulture); }
        }

        internal static string TVR10_DeviceTypeCapabilityManager_DeviceCapMissing
        {
            get { return ResourceManager.GetString("TVR10_DeviceTypeCapabilityManager_DeviceCapMissing", resourceCulture); }
        }

        internal static string TVR10_DeviceTypeCapabilityManager_DeviceTypeNotSupported
        {
            get { return ResourceManager.GetString("TVR10_DeviceTypeCapabilityManager_DeviceTypeNotSupported", resourceCulture); }
        }

        internal static string TVR10_DeviceTypeCapabilityManager_ModelNotSupported
        {
            get { return ResourceManager.GetString("TVR10_DeviceTypeCapabilityManager_ModelNotSupported", resourceCulture); }
        }

        internal static string TVR10_EventSearchTask_MaxSearchEventsExceeded
        {
            get { return ResourceManager.GetString("TVR10_EventSearchTask_MaxSearchEventsExceeded", resourceCulture); }
        }

        internal static string TVR10_EventSearchTask_SearchTypeNotSupported
        {
            get { return ResourceManager.GetString("TVR10_EventSearchTask_SearchTypeNotSupported", resourceCulture); }
        }

        internal static string TVR10_NetworkConfigControl_GrpTitleAdvancedSettings
        {
            get { return ResourceManager.GetString("TVR10_NetworkConfigControl_GrpTitleAdvancedSettings", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelGateway
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelGateway", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelHttpPort
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelHttpPort", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelIpAddress
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelIpAddress", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelMacAddress
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelMacAddress", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelMulticast
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelMulticast", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelNicType
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelNicType", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelControlPort
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelControlPort", resourceCulture); }
        }

        internal static string HikvisionDeviceNetworkLabelSubnetMask
        {
            get { return ResourceManager.GetString("HikvisionDeviceNetworkLabelSubnetMask", resourceCulture); }
        }

        internal static string TVR10_NotificationListener_UnableToOpenSocket
        {
            get { return ResourceManager.GetString("TVR10_NotificationListener_UnableToOpenSocket", resourceCulture); }
        }

        internal static string TVR10_RecordedEventSearch_CamListEmpty
        {
            get { return ResourceManager.GetString("TVR10_RecordedEventSearch_CamListEmpty", resourceCulture); }
        }

        internal static string TVR10_RecordingConfigControl_BtnSchedule
        {
            get { return ResourceManager.GetString("TVR10_RecordingConfigControl_BtnSchedule", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingGroupBoxCompression
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingGroupBoxCompression", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingGroupBoxSettings
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingGroupBoxSettings", resourceCulture); }
        }

        internal static string CommonLabelAudio
        {
            get { return ResourceManager.GetString("CommonLabelAudio", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelBitrateType
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelBitrateType", resourceCulture); }
        }

        internal static string TVR10_RecordingConfigControl_LabelChannel
        {
            get { return ResourceManager.GetString("TVR10_RecordingConfigControl_LabelChannel", resourceCulture); }
        }

        internal static string CommonLabelFrameRate
        {
            get { return ResourceManager.GetString("CommonLabelFrameRate", resourceCulture); }
        }

        internal static string CommonLabelImageQuality
        {
            get { return ResourceManager.GetString("CommonLabelImageQuality", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelCustomBitrateKbps
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelCustomBitrateKbps", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelMaxBitrate
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelMaxBitrate", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelPostEvent
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelPostEvent", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelPreEvent
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelPreEvent", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelRebootWarning
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelRebootWarning", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelVideoRecording
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelVideoRecording", resourceCulture); }
        }

        internal static string TVR10_RecordingConfigControl_LabelRecordMode
        {
            get { return ResourceManager.GetString("TVR10_RecordingConfigControl_LabelRecordMode", resourceCulture); }
        }

        internal static string CommonLabelResolution
        {
            get { return ResourceManager.GetString("CommonLabelResolution", resourceCulture); }
        }

        internal static string HikvisionDeviceRecordingLabelStreamMode
        {
            get { return ResourceManager.GetString("HikvisionDeviceRecordingLabelStreamMode", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemCheckBoxEnableScalar
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemCheckBoxEnableScalar", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemGroupBoxRs485
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemGroupBoxRs485", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelInputAlarmsCount
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelInputAlarmsCount", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs232BaudRate
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232BaudRate", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelChannelCount
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelChannelCount", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs232DataBits
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232DataBits", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelDeviceId
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelDeviceId", resourceCulture); }
        }

        internal static string TVR10_SystemConfigControl_LabelDeviceTitle
        {
            get { return ResourceManager.GetString("TVR10_SystemConfigControl_LabelDeviceTitle", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelDeviceType
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelDeviceType", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelEncoderVersion
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelEncoderVersion", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelFirmwareVersion
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelFirmwareVersion", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs232FlowControl
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232FlowControl", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemGroupBoxRs232
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemGroupBoxRs232", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelHardDrivesCount
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelHardDrivesCount", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelOutputAlarmsCount
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelOutputAlarmsCount", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs232Parity
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232Parity", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs485BaudRate
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485BaudRate", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs485Camera
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485Camera", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs485DataBits
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485DataBits", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs485FlowControl
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485FlowControl", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs485Parity
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485Parity", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs485StopBits
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs485StopBits", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelSerialNumber
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelSerialNumber", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs232StopBits
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232StopBits", resourceCulture); }
        }

        internal static string HikvisionDeviceSystemLabelRs232Mode
        {
            get { return ResourceManager.GetString("HikvisionDeviceSystemLabelRs232Mode", resourceCulture); }
        }
    }
}
