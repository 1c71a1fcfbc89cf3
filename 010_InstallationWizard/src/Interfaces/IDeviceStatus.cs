using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;

namespace InstallationWizard.Interfaces
{
    /// <summary>
    /// Type, serial number and health status of a device.
    /// </summary>
    public interface IDeviceStatus
    {
        HardwareNode.DEVICE_TYPE GetDeviceType();

        void SetDeviceType(HardwareNode.DEVICE_TYPE deviceType);

        HardwareStatus GetHardwareStatus();

        void SetHardwareStatus(HardwareStatus hardwareStatus);

        int SerialNumber { get; set; }

        bool IsOnline();
    }
}
