#pragma warning disable 1591

// Classes of the recorder configuration XML (VisioWaveConfiguration root element); the enums of the
// same schema are in VisioWaveConfiguration.cs. Written in the form xsd.exe gives, with the members the
// drivers and configuration screens use.

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class VisioWaveConfiguration {
    
    private VisioWaveConfigurationDevice deviceField;
    
    private VisioWaveConfigurationVideoInput[] videoInputListField;
    
    private VisioWaveConfigurationFile[] fileListField;
    
    /// <remarks/>
    public VisioWaveConfigurationDevice Device {
        get {
            return this.deviceField;
        }
        set {
            this.deviceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("VideoInput", IsNullable=false)]
    public VisioWaveConfigurationVideoInput[] VideoInputList {
        get {
            return this.videoInputListField;
        }
        set {
            this.videoInputListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("File", IsNullable=false)]
    public VisioWaveConfigurationFile[] FileList {
        get {
            return this.fileListField;
        }
        set {
            this.fileListField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDevice {
    
    private VisioWaveConfigurationDeviceGeneral generalField;
    
    private VisioWaveConfigurationDeviceNetwork networkField;
    
    private VisioWaveConfigurationDeviceDiskSpace diskSpaceField;
    
    private VisioWaveConfigurationDeviceSerialPort[] serialPortListField;
    
    private VisioWaveConfigurationDeviceDigitalInput[] digitalInputListField;
    
    private VisioWaveConfigurationDeviceDigitalOutput[] digitalOutputListField;
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceGeneral General {
        get {
            return this.generalField;
        }
        set {
            this.generalField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceNetwork Network {
        get {
            return this.networkField;
        }
        set {
            this.networkField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceDiskSpace DiskSpace {
        get {
            return this.diskSpaceField;
        }
        set {
            this.diskSpaceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("SerialPort", IsNullable=false)]
    public VisioWaveConfigurationDeviceSerialPort[] SerialPortList {
        get {
            return this.serialPortListField;
        }
        set {
            this.serialPortListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("DigitalInput", IsNullable=false)]
    public VisioWaveConfigurationDeviceDigitalInput[] DigitalInputList {
        get {
            return this.digitalInputListField;
        }
        set {
            this.digitalInputListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("DigitalOutput", IsNullable=false)]
    public VisioWaveConfigurationDeviceDigitalOutput[] DigitalOutputList {
        get {
            return this.digitalOutputListField;
        }
        set {
            this.digitalOutputListField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceGeneral {
    
    private string nameField;
    
    private VisioWaveConfigurationDeviceGeneralModel modelField;
    
    private string vOSVersionField;
    
    private VisioWaveConfigurationDeviceGeneralTimeZone timeZoneField;
    
    private VisioWaveConfigurationDeviceGeneralAutoDelete autoDeleteField;
    
    /// <remarks/>
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceGeneralModel Model {
        get {
            return this.modelField;
        }
        set {
            this.modelField = value;
        }
    }
    
    /// <remarks/>
    public string VOSVersion {
        get {
            return this.vOSVersionField;
        }
        set {
            this.vOSVersionField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceGeneralTimeZone TimeZone {
        get {
            return this.timeZoneField;
        }
        set {
            this.timeZoneField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceGeneralAutoDelete AutoDelete {
        get {
            return this.autoDeleteField;
        }
        set {
            this.autoDeleteField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceGeneralAutoDelete {
    
    private bool enabledField;
    
    private string retentionTimeField;
    
    /// <remarks/>
    public bool Enabled {
        get {
            return this.enabledField;
        }
        set {
            this.enabledField = value;
        }
    }
    
    /// <remarks/>
    public string RetentionTime {
        get {
            return this.retentionTimeField;
        }
        set {
            this.retentionTimeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceNetwork {
    
    private string ipAddressOrHostnameField;
    
    private string netmaskField;
    
    private string defaultGatewayField;
    
    private bool dHCPEnabledField;
    
    private string[] dNSServersListField;
    
    private string[] nTPServersListField;
    
    private string tunnelPortField;
    
    private bool ipFragmentationEnabledField;
    
    private VisioWaveConfigurationDeviceNetworkSnmpSettings snmpSettingsField;
    
    /// <remarks/>
    public string IpAddressOrHostname {
        get {
            return this.ipAddressOrHostnameField;
        }
        set {
            this.ipAddressOrHostnameField = value;
        }
    }
    
    /// <remarks/>
    public string Netmask {
        get {
            return this.netmaskField;
        }
        set {
            this.netmaskField = value;
        }
    }
    
    /// <remarks/>
    public string DefaultGateway {
        get {
            return this.defaultGatewayField;
        }
        set {
            this.defaultGatewayField = value;
        }
    }
    
    /// <remarks/>
    public bool DHCPEnabled {
        get {
            return this.dHCPEnabledField;
        }
        set {
            this.dHCPEnabledField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("DNSServer", IsNullable=false)]
    public string[] DNSServersList {
        get {
            return this.dNSServersListField;
        }
        set {
            this.dNSServersListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("NTPServer", IsNullable=false)]
    public string[] NTPServersList {
        get {
            return this.nTPServersListField;
        }
        set {
            this.nTPServersListField = value;
        }
    }
    
    /// <remarks/>
    public string TunnelPort {
        get {
            return this.tunnelPortField;
        }
        set {
            this.tunnelPortField = value;
        }
    }
    
    /// <remarks/>
    public bool IpFragmentationEnabled {
        get {
            return this.ipFragmentationEnabledField;
        }
        set {
            this.ipFragmentationEnabledField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceNetworkSnmpSettings SnmpSettings {
        get {
            return this.snmpSettingsField;
        }
        set {
            this.snmpSettingsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceNetworkSnmpSettings {
    
    private string[] trapDestinationsListField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("TrapDestination", IsNullable=false)]
    public string[] TrapDestinationsList {
        get {
            return this.trapDestinationsListField;
        }
        set {
            this.trapDestinationsListField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceDiskSpace {
    
    private string sizeField;
    
    /// <remarks/>
    public string Size {
        get {
            return this.sizeField;
        }
        set {
            this.sizeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceSerialPort {
    
    private VisioWaveConfigurationDeviceSerialPortType typeField;
    
    private VisioWaveConfigurationDeviceSerialPortControlType controlTypeField;
    
    private VisioWaveConfigurationDeviceSerialPortBaudRate baudRateField;
    
    private VisioWaveConfigurationDeviceSerialPortDataBits dataBitsField;
    
    private VisioWaveConfigurationDeviceSerialPortParity parityField;
    
    private VisioWaveConfigurationDeviceSerialPortStopBits stopBitsField;
    
    private VisioWaveConfigurationDeviceSerialPortFlowControl flowControlField;
    
    private VisioWaveConfigurationDeviceSerialPortDeviceType deviceTypeField;
    
    private string indexField;
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortType Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortControlType ControlType {
        get {
            return this.controlTypeField;
        }
        set {
            this.controlTypeField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortBaudRate BaudRate {
        get {
            return this.baudRateField;
        }
        set {
            this.baudRateField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortDataBits DataBits {
        get {
            return this.dataBitsField;
        }
        set {
            this.dataBitsField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortParity Parity {
        get {
            return this.parityField;
        }
        set {
            this.parityField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortStopBits StopBits {
        get {
            return this.stopBitsField;
        }
        set {
            this.stopBitsField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortFlowControl FlowControl {
        get {
            return this.flowControlField;
        }
        set {
            this.flowControlField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationDeviceSerialPortDeviceType DeviceType {
        get {
            return this.deviceTypeField;
        }
        set {
            this.deviceTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceDigitalInput {
    
    private string eventNameField;
    
    private string indexField;
    
    /// <remarks/>
    public string EventName {
        get {
            return this.eventNameField;
        }
        set {
            this.eventNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationDeviceDigitalOutput {
    
    private string indexField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationFile {
    
    private string nameField;
    
    private string directoryField;
    
    private VisioWaveConfigurationFileType typeField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Directory {
        get {
            return this.directoryField;
        }
        set {
            this.directoryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public VisioWaveConfigurationFileType Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInput {
    
    private VisioWaveConfigurationVideoInputGeneral generalField;
    
    private VisioWaveConfigurationVideoInputPrimaryStream primaryStreamField;
    
    private VisioWaveConfigurationVideoInputAlternateStream alternateStreamField;
    
    private VisioWaveConfigurationVideoInputPtzControl ptzControlField;
    
    private VisioWaveConfigurationVideoInputRecording recordingField;
    
    private string indexField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputGeneral General {
        get {
            return this.generalField;
        }
        set {
            this.generalField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStream PrimaryStream {
        get {
            return this.primaryStreamField;
        }
        set {
            this.primaryStreamField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputAlternateStream AlternateStream {
        get {
            return this.alternateStreamField;
        }
        set {
            this.alternateStreamField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPtzControl PtzControl {
        get {
            return this.ptzControlField;
        }
        set {
            this.ptzControlField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputRecording Recording {
        get {
            return this.recordingField;
        }
        set {
            this.recordingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputGeneral {
    
    private string nameField;
    
    private VisioWaveConfigurationVideoInputGeneralVideoFormat videoFormatField;
    
    private VisioWaveConfigurationVideoInputGeneralIpCamera ipCameraField;
    
    private string ipAddressOrDNSNameField;
    
    private bool ptzEnabledField;
    
    private bool enableActivityDetectionField;
    
    /// <remarks/>
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputGeneralVideoFormat VideoFormat {
        get {
            return this.videoFormatField;
        }
        set {
            this.videoFormatField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputGeneralIpCamera IpCamera {
        get {
            return this.ipCameraField;
        }
        set {
            this.ipCameraField = value;
        }
    }
    
    /// <remarks/>
    public string IpAddressOrDNSName {
        get {
            return this.ipAddressOrDNSNameField;
        }
        set {
            this.ipAddressOrDNSNameField = value;
        }
    }
    
    /// <remarks/>
    public bool PtzEnabled {
        get {
            return this.ptzEnabledField;
        }
        set {
            this.ptzEnabledField = value;
        }
    }
    
    /// <remarks/>
    public bool EnableActivityDetection {
        get {
            return this.enableActivityDetectionField;
        }
        set {
            this.enableActivityDetectionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputGeneralIpCamera {
    
    private VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer manufacturerField;
    
    private VisioWaveConfigurationVideoInputGeneralIpCameraType typeField;
    
    private VisioWaveConfigurationVideoInputGeneralIpCameraModel modelField;
    
    private string addressField;
    
    private string userNameField;
    
    private string passwordField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer Manufacturer {
        get {
            return this.manufacturerField;
        }
        set {
            this.manufacturerField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputGeneralIpCameraType Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputGeneralIpCameraModel Model {
        get {
            return this.modelField;
        }
        set {
            this.modelField = value;
        }
    }
    
    /// <remarks/>
    public string Address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public string UserName {
        get {
            return this.userNameField;
        }
        set {
            this.userNameField = value;
        }
    }
    
    /// <remarks/>
    public string Password {
        get {
            return this.passwordField;
        }
        set {
            this.passwordField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPrimaryStream {
    
    private VisioWaveConfigurationVideoInputPrimaryStreamCodecType codecTypeField;
    
    private VisioWaveConfigurationVideoInputPrimaryStreamResolution resolutionField;
    
    private float frameRateField;
    
    private string bandwidthField;
    
    private VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream[] decimatedStreamListField;
    
    private VisioWaveConfigurationVideoInputPrimaryStreamRotation rotationField;
    
    private VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessor[] videoAnalyticsField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStreamCodecType CodecType {
        get {
            return this.codecTypeField;
        }
        set {
            this.codecTypeField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStreamResolution Resolution {
        get {
            return this.resolutionField;
        }
        set {
            this.resolutionField = value;
        }
    }
    
    /// <remarks/>
    public float FrameRate {
        get {
            return this.frameRateField;
        }
        set {
            this.frameRateField = value;
        }
    }
    
    /// <remarks/>
    public string Bandwidth {
        get {
            return this.bandwidthField;
        }
        set {
            this.bandwidthField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("DecimatedStream", IsNullable=false)]
    public VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream[] DecimatedStreamList {
        get {
            return this.decimatedStreamListField;
        }
        set {
            this.decimatedStreamListField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStreamRotation Rotation {
        get {
            return this.rotationField;
        }
        set {
            this.rotationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("VideoProcessor", IsNullable=false)]
    public VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessor[] VideoAnalytics {
        get {
            return this.videoAnalyticsField;
        }
        set {
            this.videoAnalyticsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPrimaryStreamResolution {
    
    private string widthField;
    
    private string heightField;
    
    /// <remarks/>
    public string Width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
    
    /// <remarks/>
    public string Height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream {
    
    private VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution resolutionField;
    
    private float frameRateField;
    
    private string indexField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution Resolution {
        get {
            return this.resolutionField;
        }
        set {
            this.resolutionField = value;
        }
    }
    
    /// <remarks/>
    public float FrameRate {
        get {
            return this.frameRateField;
        }
        set {
            this.frameRateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution {
    
    private string widthField;
    
    private string heightField;
    
    /// <remarks/>
    public string Width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
    
    /// <remarks/>
    public string Height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessor {
    
    private VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorType typeField;
    
    private VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorConfiguration configurationField;
    
    private string outputPortField;
    
    private string nameField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorType Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorConfiguration Configuration {
        get {
            return this.configurationField;
        }
        set {
            this.configurationField = value;
        }
    }
    
    /// <remarks/>
    public string OutputPort {
        get {
            return this.outputPortField;
        }
        set {
            this.outputPortField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorConfiguration {
    
    private string fileField;
    
    private string revisionField;
    
    /// <remarks/>
    public string File {
        get {
            return this.fileField;
        }
        set {
            this.fileField = value;
        }
    }
    
    /// <remarks/>
    public string Revision {
        get {
            return this.revisionField;
        }
        set {
            this.revisionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputAlternateStream {
    
    private VisioWaveConfigurationVideoInputAlternateStreamCodecType codecTypeField;
    
    private VisioWaveConfigurationVideoInputAlternateStreamResolution resolutionField;
    
    private float frameRateField;
    
    private string bandwidthField;
    
    private VisioWaveConfigurationVideoInputAlternateStreamRotation rotationField;
    
    private VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream[] decimatedStreamListField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputAlternateStreamCodecType CodecType {
        get {
            return this.codecTypeField;
        }
        set {
            this.codecTypeField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputAlternateStreamResolution Resolution {
        get {
            return this.resolutionField;
        }
        set {
            this.resolutionField = value;
        }
    }
    
    /// <remarks/>
    public float FrameRate {
        get {
            return this.frameRateField;
        }
        set {
            this.frameRateField = value;
        }
    }
    
    /// <remarks/>
    public string Bandwidth {
        get {
            return this.bandwidthField;
        }
        set {
            this.bandwidthField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputAlternateStreamRotation Rotation {
        get {
            return this.rotationField;
        }
        set {
            this.rotationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("DecimatedStream", IsNullable=false)]
    public VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream[] DecimatedStreamList {
        get {
            return this.decimatedStreamListField;
        }
        set {
            this.decimatedStreamListField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputAlternateStreamResolution {
    
    private string widthField;
    
    private string heightField;
    
    /// <remarks/>
    public string Width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
    
    /// <remarks/>
    public string Height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputAlternateStreamDecimatedStream {
    
    private VisioWaveConfigurationVideoInputAlternateStreamDecimatedStreamResolution resolutionField;
    
    private float frameRateField;
    
    private string indexField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputAlternateStreamDecimatedStreamResolution Resolution {
        get {
            return this.resolutionField;
        }
        set {
            this.resolutionField = value;
        }
    }
    
    /// <remarks/>
    public float FrameRate {
        get {
            return this.frameRateField;
        }
        set {
            this.frameRateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputAlternateStreamDecimatedStreamResolution {
    
    private string widthField;
    
    private string heightField;
    
    /// <remarks/>
    public string Width {
        get {
            return this.widthField;
        }
        set {
            this.widthField = value;
        }
    }
    
    /// <remarks/>
    public string Height {
        get {
            return this.heightField;
        }
        set {
            this.heightField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputPtzControl {
    
    private VisioWaveConfigurationVideoInputPtzControlPtzProtocol ptzProtocolField;
    
    private string addressField;
    
    private string serialPortIndexField;
    
    private string indexField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputPtzControlPtzProtocol PtzProtocol {
        get {
            return this.ptzProtocolField;
        }
        set {
            this.ptzProtocolField = value;
        }
    }
    
    /// <remarks/>
    public string Address {
        get {
            return this.addressField;
        }
        set {
            this.addressField = value;
        }
    }
    
    /// <remarks/>
    public string SerialPortIndex {
        get {
            return this.serialPortIndexField;
        }
        set {
            this.serialPortIndexField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Index {
        get {
            return this.indexField;
        }
        set {
            this.indexField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputRecording {
    
    private VisioWaveConfigurationVideoInputRecordingContinuousRecording[] continuousRecordingField;
    
    private VisioWaveConfigurationVideoInputRecordingEventRecording[] eventRecordingField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("ContinuousRecording")]
    public VisioWaveConfigurationVideoInputRecordingContinuousRecording[] ContinuousRecording {
        get {
            return this.continuousRecordingField;
        }
        set {
            this.continuousRecordingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("EventRecording")]
    public VisioWaveConfigurationVideoInputRecordingEventRecording[] EventRecording {
        get {
            return this.eventRecordingField;
        }
        set {
            this.eventRecordingField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputRecordingContinuousRecording {
    
    private VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream streamField;
    
    private double percentageField;
    
    private string timeLengthField;
    
    private VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule scheduleField;
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream Stream {
        get {
            return this.streamField;
        }
        set {
            this.streamField = value;
        }
    }
    
    /// <remarks/>
    public double Percentage {
        get {
            return this.percentageField;
        }
        set {
            this.percentageField = value;
        }
    }
    
    /// <remarks/>
    public string TimeLength {
        get {
            return this.timeLengthField;
        }
        set {
            this.timeLengthField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule Schedule {
        get {
            return this.scheduleField;
        }
        set {
            this.scheduleField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputRecordingContinuousRecordingSchedule {
    
    private string sundayField;
    
    private string mondayField;
    
    private string tuesdayField;
    
    private string wednesdayField;
    
    private string thursdayField;
    
    private string fridayField;
    
    private string saturdayField;
    
    /// <remarks/>
    public string Sunday {
        get {
            return this.sundayField;
        }
        set {
            this.sundayField = value;
        }
    }
    
    /// <remarks/>
    public string Monday {
        get {
            return this.mondayField;
        }
        set {
            this.mondayField = value;
        }
    }
    
    /// <remarks/>
    public string Tuesday {
        get {
            return this.tuesdayField;
        }
        set {
            this.tuesdayField = value;
        }
    }
    
    /// <remarks/>
    public string Wednesday {
        get {
            return this.wednesdayField;
        }
        set {
            this.wednesdayField = value;
        }
    }
    
    /// <remarks/>
    public string Thursday {
        get {
            return this.thursdayField;
        }
        set {
            this.thursdayField = value;
        }
    }
    
    /// <remarks/>
    public string Friday {
        get {
            return this.fridayField;
        }
        set {
            this.fridayField = value;
        }
    }
    
    /// <remarks/>
    public string Saturday {
        get {
            return this.saturdayField;
        }
        set {
            this.saturdayField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class VisioWaveConfigurationVideoInputRecordingEventRecording {
    
    private string recordOnEventField;
    
    private VisioWaveConfigurationVideoInputRecordingEventRecordingStream streamField;
    
    private double percentageField;
    
    private string timeLengthField;
    
    private string preAlarmDurationField;
    
    private string postAlarmDurationField;
    
    /// <remarks/>
    public string RecordOnEvent {
        get {
            return this.recordOnEventField;
        }
        set {
            this.recordOnEventField = value;
        }
    }
    
    /// <remarks/>
    public VisioWaveConfigurationVideoInputRecordingEventRecordingStream Stream {
        get {
            return this.streamField;
        }
        set {
            this.streamField = value;
        }
    }
    
    /// <remarks/>
    public double Percentage {
        get {
            return this.percentageField;
        }
        set {
            this.percentageField = value;
        }
    }
    
    /// <remarks/>
    public string TimeLength {
        get {
            return this.timeLengthField;
        }
        set {
            this.timeLengthField = value;
        }
    }
    
    /// <remarks/>
    public string PreAlarmDuration {
        get {
            return this.preAlarmDurationField;
        }
        set {
            this.preAlarmDurationField = value;
        }
    }
    
    /// <remarks/>
    public string PostAlarmDuration {
        get {
            return this.postAlarmDurationField;
        }
        set {
            this.postAlarmDurationField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceGeneralModel {
    
    /// <remarks/>
    DC105E,
    
    /// <remarks/>
    UVCIPSVC,
    
    /// <remarks/>
    UVCIPSVCP,
    
    /// <remarks/>
    UVCWIPSVC,
    
    /// <remarks/>
    UVCWIPSVCP,
    
    /// <remarks/>
    UVDIPSVC,
    
    /// <remarks/>
    UVDIPSVCP,
    
    /// <remarks/>
    UVDWIPSVC,
    
    /// <remarks/>
    UVDWIPSVCP,
}
