using System;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// The picture abilities of an IP camera channel as the recorder reports them
    /// (NET_DVR_GetDeviceAbility, DEVICE_VIDEOPIC_ABILITY): what its OSD, motion detection,
    /// tampering (hide) detection and privacy mask support. Only the parts the drivers read.
    /// </summary>
    [Serializable]
    public class VideoPicAbility
    {
        [XmlElement("OSD")]
        public VideoPicAbilityOsd[] OSD;
        [XmlElement("MotionDetection")]
        public VideoPicAbilityMotionDetection[] MotionDetection;
        [XmlElement("HideDetection")]
        public VideoPicAbilityHideDetection[] HideDetection;
        [XmlElement("PrivacyMask")]
        public VideoPicAbilityPrivacyMask[] PrivacyMask;
    }

    /// <summary>
    /// An ability switch: enabled is "true" or "false"; opt lists the allowed values.
    /// </summary>
    [Serializable]
    public class VideoPicAbilityOption
    {
        [XmlAttribute("enabled")]
        public string enabled;
        [XmlAttribute("opt")]
        public string opt;
    }

    [Serializable]
    public class VideoPicAbilityChannelName
    {
        [XmlAttribute("enabled")]
        public string enabled;
        [XmlElement("Position")]
        public VideoPicAbilityOption[] Position;
    }

    [Serializable]
    public class VideoPicAbilityOsd
    {
        [XmlElement("ChannelName")]
        public VideoPicAbilityChannelName[] ChannelName;
        [XmlElement("Week")]
        public VideoPicAbilityOption[] Week;
        [XmlElement("Position")]
        public VideoPicAbilityOption[] Position;
        [XmlElement("OSDHourType")]
        public VideoPicAbilityOption[] OSDHourType;
    }

    [Serializable]
    public class VideoPicAbilityCoordinate
    {
        public string MotionAreaNum;
    }

    [Serializable]
    public class VideoPicAbilityMotionDetection
    {
        [XmlElement("regionType")]
        public VideoPicAbilityOption[] regionType;
        [XmlElement("Coordinate")]
        public VideoPicAbilityCoordinate[] Coordinate;
    }

    [Serializable]
    public class VideoPicAbilityHideDetection
    {
        public string HideAreaNum;
    }

    [Serializable]
    public class VideoPicAbilityPrivacyMask
    {
        public string PrivacyMaskAreaNum;
    }
}
