namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_da {
        
        internal static string CaldaRoDeviceConfigurationRecording_labelTotalRecordingStreams {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_labelTotalRecordingStreams", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_recording {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_recording", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_resolution {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_resolution", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_schedule {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_schedule", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_storage {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_storage", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_storageAllocation {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_storageAllocation", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_stream {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_stream", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationRecording_title {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationRecording_title", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationScheduleRecording_labelDeselectMessage {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationScheduleRecording_labelDeselectMessage", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationScheduleRecording_title {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationScheduleRecording_title", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_buttonSyncToSystemTime {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_buttonSyncToSystemTime", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_groupBoxDateTime {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_groupBoxDateTime", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_groupBoxSystemInformation {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_groupBoxSystemInformation", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelAlarmInputs {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelAlarmInputs", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelAlarmOutputs {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelAlarmOutputs", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelCameras {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelCameras", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelDeviceId {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelDeviceId", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelDeviceTime {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelDeviceTime", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelDiskCapacity {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelDiskCapacity", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelFirmware {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelFirmware", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelFpga {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelFpga", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelFreeSize {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelFreeSize", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelHardDrives {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelHardDrives", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelSerialNumber {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelSerialNumber", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_labelTimeWarning {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_labelTimeWarning", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledBody {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledBody", resourceCulture);
            }
        }
        
        internal static string CaldaRoDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledCaption {
            get {
                return ResourceManager.GetString("CaldaRoDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledCaption", resourceCulture);
            }
        }
        
        internal static string CaldaRoDiagnosticsStatus_FanFailure {
            get {
                return ResourceManager.GetString("CaldaRoDiagnosticsStatus_FanFailure", resourceCulture);
            }
        }
        
        internal static string CaldaRoDiagnosticsStatus_OK {
            get {
                return ResourceManager.GetString("CaldaRoDiagnosticsStatus_OK", resourceCulture);
            }
        }
    }
}
