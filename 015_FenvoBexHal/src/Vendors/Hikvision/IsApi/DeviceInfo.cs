/*
 * Holds the device identity and firmware fields read from the device information answer as plain
 * strings; elements the device omits stay null.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI System/deviceInfo answer.
    /// </summary>
    [System.SerializableAttribute()]
    public class DeviceInfo
    {
        public string model { get; set; }

        public string serialNumber { get; set; }

        public string macAddress { get; set; }

        public string firmwareVersion { get; set; }

        public string firmwareReleasedDate { get; set; }
    }
}
