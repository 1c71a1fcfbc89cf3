/*
 * Adds a vehicle serial string to DeviceRecording, with no further behavior.
 */
using FenvoBex.Hal.Vendors.Hikvision;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionMvDeviceRecording : DeviceRecording
    {
        #region Fields

        public string VehicleSerial;       

        #endregion
    }
}
