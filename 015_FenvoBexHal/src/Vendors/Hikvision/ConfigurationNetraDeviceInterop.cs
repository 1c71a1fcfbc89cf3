using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device configuration of the Netra family (TVR 11/12, hybrid and network recorders), base of
    /// their model-specific interops.
    /// </summary>
    [Serializable]
    public class ConfigurationNetraDeviceInterop : ConfigurationDeviceInterop
    {
        public ConfigurationNetraDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
        }
    }
}
