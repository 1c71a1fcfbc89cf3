/*
 * Names request kinds, with None as the default zero value.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public enum ConfigurationRequest
    {
        None,
        Connection,
        CameraConfiguration,
        DeviceConfiguration,
        Diagnostics,
        Notifications
    }
}
