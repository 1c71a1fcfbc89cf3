namespace FenvoBex.Hal.Localized_Strings {
    internal partial class Text_sk {
        
        internal static string VisioWaveDeviceConfigurationRecording_labelTotalRecordingStreams {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_labelTotalRecordingStreams", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_recording {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_recording", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_resolution {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_resolution", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_schedule {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_schedule", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_storage {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_storage", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_storageAllocation {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_storageAllocation", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_stream {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_stream", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationRecording_title {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationRecording_title", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationScheduleRecording_labelDeselectMessage {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationScheduleRecording_labelDeselectMessage", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationScheduleRecording_title {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationScheduleRecording_title", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_buttonSyncToSystemTime {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_buttonSyncToSystemTime", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_groupBoxDateTime {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_groupBoxDateTime", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_groupBoxSystemInformation {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_groupBoxSystemInformation", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelAlarmInputs {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelAlarmInputs", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelAlarmOutputs {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelAlarmOutputs", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelCameras {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelCameras", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelDeviceId {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelDeviceId", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelDeviceTime {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelDeviceTime", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelDiskCapacity {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelDiskCapacity", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelFirmware {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelFirmware", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelFpga {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelFpga", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelFreeSize {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelFreeSize", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelHardDrives {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelHardDrives", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelSerialNumber {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelSerialNumber", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_labelTimeWarning {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_labelTimeWarning", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledBody {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledBody" +
                        "", resourceCulture);
            }
        }
        
        internal static string VisioWaveDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledCaption {
            get {
                return ResourceManager.GetString("VisioWaveDeviceConfigurationSystem_MessageBoxCannotSynchTimeToPcWhileNtpEnabledCapt" +
                        "ion", resourceCulture);
            }
        }
        
        internal static string VisioWaveDiagnosticsStatus_FanFailure {
            get {
                return ResourceManager.GetString("VisioWaveDiagnosticsStatus_FanFailure", resourceCulture);
            }
        }
        
        internal static string VisioWaveDiagnosticsStatus_OK {
            get {
                return ResourceManager.GetString("VisioWaveDiagnosticsStatus_OK", resourceCulture);
            }
        }
    }
}
