using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Device configuration of the DVSRxU (Hikvision 4.0 family), base of the TVR 40 one.
    /// </summary>
    [Serializable]
    public class DVSRxUConfigurationDeviceInterop : ConfigurationDeviceInterop
    {
        public DVSRxUConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
            // If the base reports no channels, fall back to 16.
            if (_numberOfChannels == 0)
                _numberOfChannels = 16;

            // The arguments are only initial capacities, so both lists start empty.
            InputAlarms = new List<INET_DVR_ALARMINCFG>(16);
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(4);
        }
    }
}
