#pragma warning disable 1591

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationFileType {
    
    /// <remarks/>
    PluginsConfig,
    
    /// <remarks/>
    PluginsWindows,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputGeneralVideoFormat {
    
    /// <remarks/>
    PAL_BGHI,
    
    /// <remarks/>
    NTSC_M,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer {
    
    /// <remarks/>
    GE,
    
    /// <remarks/>
    PANASONIC,
    
    /// <remarks/>
    AXIS,
    
    /// <remarks/>
    ACTI,
    
    /// <remarks/>
    PSIA,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputGeneralIpCameraType {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GE IP Camera (Sym)")]
    GEIPCameraSym,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GE IP Camera (CamPlus)")]
    GEIPCameraCamPlus,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GE IP Camera (CamPlus 2)")]
    GEIPCameraCamPlus2,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AXIS IP Camera (VGA)")]
    AXISIPCameraVGA,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("AXIS IP Camera (4CIF)")]
    AXISIPCamera4CIF,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Panasonic IP Camera")]
    PanasonicIPCamera,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Acti IP Camera")]
    ActiIPCamera,

    /// <remarks/>
    DC105E,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("Generic IP Camera (PSIA)")]
    GenericIPCameraPSIA,

    /// <remarks/>
    GenericIPCamera,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputGeneralIpCameraModel {
    
    /// <remarks/>
    Legend,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2VD-DN")]
    GECIP2VDDN,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2VD")]
    GECIP2VD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2B")]
    GECIP2B,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2D")]
    GECIP2D,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2VD-DNP")]
    GECIP2VDDNP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2VD-P")]
    GECIP2VDP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2D-P")]
    GECIP2DP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2B-P")]
    GECIP2BP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2VD-DNC")]
    GECIP2VDDNC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2VD-C")]
    GECIP2VDC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2D-C")]
    GECIP2DC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IP2B-C")]
    GECIP2BC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-POE")]
    GECIPDRHPOE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-DN-POE")]
    GECIPDRHDNPOE,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-24VA")]
    GECIPDRH24VA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-POE-P")]
    GECIPDRHPOEP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-DN-POE-P")]
    GECIPDRHDNPOEP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-24VA-P")]
    GECIPDRH24VAP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-DN-24VA")]
    GECIPDRHDN24VA,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("GEC-IPDRH-DN-24VA-P")]
    GECIPDRHDN24VAP,
    
    /// <remarks/>
    DC105E,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVD-W-IPSVC")]
    UVDWIPSVC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVD-W-IPSVC-P")]
    UVDWIPSVCP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVD-IPSVC")]
    UVDIPSVC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVD-IPSVC-P")]
    UVDIPSVCP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVC-IPSVC")]
    UVCIPSVC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVC-IPSVC-P")]
    UVCIPSVCP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVC-W-IPSVC")]
    UVCWIPSVC,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("UVC-W-IPSVC-P")]
    UVCWIPSVCP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("210")]
    Item210,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("210A")]
    Item210A,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("211")]
    Item211,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("211A")]
    Item211A,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("211M")]
    Item211M,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("212PTZ")]
    Item212PTZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("214PTZ")]
    Item214PTZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("215PTZ")]
    Item215PTZ,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("216MFD")]
    Item216MFD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("216MFD-V")]
    Item216MFDV,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("221")]
    Item221,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("223M")]
    Item223M,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("225FD")]
    Item225FD,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("231D+")]
    Item231D,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("233D")]
    Item233D,
    
    /// <remarks/>
    NP240,
    
    /// <remarks/>
    NP244,
    
    /// <remarks/>
    NF284,
    
    /// <remarks/>
    NW484S,
    
    /// <remarks/>
    NS202A,
    
    /// <remarks/>
    NS950,
    
    /// <remarks/>
    NS954,
    
    /// <remarks/>
    NW960,
    
    /// <remarks/>
    NW964,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 5201")]
    CAM5201,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 5221")]
    CAM5221,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 5301")]
    CAM5301,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 5321")]
    CAM5321,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 7301")]
    CAM7301,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 7321")]
    CAM7321,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("CAM 7322")]
    CAM7322,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PSIA-4CIF")]
    PSIA4CIF,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PSIA-VGA")]
    PSIAVGA,

    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("PSIA-MP")]
    PSIAMP,

    /// <remarks/>
    PSIAMP7104,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputPrimaryStreamCodecType {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("")]
    Item,
    
    /// <remarks/>
    MJPEG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MPEG4-ASP")]
    MPEG4ASP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("H.264")]
    H264,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputAlternateStreamCodecType {
    
    /// <remarks/>
    MJPEG,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("MPEG4-ASP")]
    MPEG4ASP,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("H.264")]
    H264,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputPrimaryStreamVideoProcessorType {
    
    /// <remarks/>
    AD,
    
    /// <remarks/>
    CMA,
    
    /// <remarks/>
    ISA,
    
    /// <remarks/>
    EXT,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputPrimaryStreamRotation {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("90")]
    Item90,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("180")]
    Item180,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("270")]
    Item270,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputAlternateStreamRotation {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("90")]
    Item90,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("180")]
    Item180,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("270")]
    Item270,
}


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputPtzControlPtzProtocol {
    bipanasonic,
    ernitec,
    Kalatel,
    panasonic,
    pelco_ascii,
    pelco_d,
    Philips_Autodome,
    plettac,
    Vicon,
    Visca,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream {
    
    /// <remarks/>
    Primary,
    
    /// <remarks/>
    PrimaryDecimated_0,
    
    /// <remarks/>
    PrimaryDecimated_1,
    
    /// <remarks/>
    PrimaryDecimated_2,
    
    /// <remarks/>
    PrimaryDecimated_3,
    
    /// <remarks/>
    Alternate,
    
    /// <remarks/>
    AlternateDecimated_0,
    
    /// <remarks/>
    AlternateDecimated_1,
    
    /// <remarks/>
    AlternateDecimated_2,
    
    /// <remarks/>
    AlternateDecimated_3,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationVideoInputRecordingEventRecordingStream {
    
    /// <remarks/>
    Primary,
    
    /// <remarks/>
    PrimaryDecimated_0,
    
    /// <remarks/>
    PrimaryDecimated_1,
    
    /// <remarks/>
    PrimaryDecimated_2,
    
    /// <remarks/>
    PrimaryDecimated_3,
    
    /// <remarks/>
    Alternate,
    
    /// <remarks/>
    AlternateDecimated_0,
    
    /// <remarks/>
    AlternateDecimated_1,
    
    /// <remarks/>
    AlternateDecimated_2,
    
    /// <remarks/>
    AlternateDecimated_3,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortType {
    
    /// <remarks/>
    COM1,

    /// <remarks/>
    COM2,

    /// <remarks/>
    COM3,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortControlType {
    
    /// <remarks/>
    RS232,
    
    /// <remarks/>
    RS485,
    
    /// <remarks/>
    RS422,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortBaudRate {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1200")]
    Item1200,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2400")]
    Item2400,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("4800")]
    Item4800,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("9600")]
    Item9600,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("19200")]
    Item19200,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("38400")]
    Item38400,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("57600")]
    Item57600,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("115200")]
    Item115200,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortDataBits {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("7")]
    Item7,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("8")]
    Item8,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortStopBits {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortFlowControl {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("0")]
    Item0,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("1")]
    Item1,
    
    /// <remarks/>
    [System.Xml.Serialization.XmlEnumAttribute("2")]
    Item2,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortParity {
    
    /// <remarks/>
    E,
    
    /// <remarks/>
    O,
    
    /// <remarks/>
    N,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
public enum VisioWaveConfigurationDeviceSerialPortDeviceType {
    
    /// <remarks/>
    DIO_COM,
    
    /// <remarks/>
    DIO_USB,
    
    /// <remarks/>
    DIO_IP,
}
#pragma warning restore 1591
