/*
 * Configuration holder for this device family. When the base class reports zero channels it falls
 * back to 16. The alarm lists start empty, and 16 and 4 are only their initial capacities, not
 * their counts.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    internal class TvrR2ConfigurationDeviceInterop : ConfigurationDeviceInterop
    {
        public TvrR2ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
            if (_numberOfChannels == 0)
            {
                _numberOfChannels =  16;
            }
            InputAlarms = new List<INET_DVR_ALARMINCFG>(16);
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(4);
        }
    }
}
