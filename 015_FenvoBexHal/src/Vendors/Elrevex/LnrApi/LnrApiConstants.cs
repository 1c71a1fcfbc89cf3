using System;

namespace FenvoBex.Hal.Vendors.Elrevex.LnrApi
{
    #region Elrevex Remote Update Controller Enums

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum ChannelConfigSync
    {
        Source,
        Recorder,
        None
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum ConnectionStatus
    {
        Online,
        Offline,
        Connecting
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum FrameRateUnitsType
    {
        milliseconds,
        fps
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum NumOutputParamDataTypeEnum
    {
        @int,
        @float,
        @double
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum SerialTypeInterface
    {
        RS232,
        RS485
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum SourceCapabilitiesType
    {
        @static,
        live
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public enum VideoStandard
    {
        NTSC,
        PAL,
        NONE
    }

    #endregion
}
