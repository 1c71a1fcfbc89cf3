using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI System/time answer; localTime is ISO 8601 with the zone offset.
    /// </summary>
    [System.SerializableAttribute()]
    public class Time
    {
        public string localTime { get; set; }
    }
}
