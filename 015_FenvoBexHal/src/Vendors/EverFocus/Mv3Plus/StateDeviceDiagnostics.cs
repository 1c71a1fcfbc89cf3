/*
 * Holds a flat snapshot of device diagnostic values in public fields with no behavior of its own.
 * It defines no Equals, so two instances compare by reference.
 */
using System;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Structure containing all the diagnostic information.
    /// </summary>
    public class StateDeviceDiagnostics
    {
        public string DeviceIPAddress = string.Empty;
        public string WirelessAddress = string.Empty;
        public string MacAddress = string.Empty;
        public string VehicleId = string.Empty;
        public string FirmwareVersion = string.Empty;
        public DateTime CurrentDateTime;
        public string ModelName = string.Empty;
        public string SerialNumer = string.Empty;
        public float DiskSizeinGb;
        public string ActiveAlarm = string.Empty;
        public string CamerasInVideoloss = string.Empty;
        public string HddSerialNumber = string.Empty;
        public int? ChannelCount;
        public int? DiskCount;
        /// <summary>
        /// Unlike the string fields above, this one has no initializer, so it starts as null.
        /// </summary>
        public string AcelerometerStatus;
        public Mv3PlusHttpEnums.VideoStandard? VideoStandard;
    }
}
