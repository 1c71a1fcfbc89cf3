/*
 * Prepares configuration access for a 16-channel model. When the base constructor leaves the
 * channel count at zero, it becomes 16. The alarm input and output lists start empty, with
 * capacities of 16 and 4.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    class Tvr60ConfigurationDeviceInterop : ConfigurationDeviceInterop
    {
        public Tvr60ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
            if (_numberOfChannels == 0)
            {
                _numberOfChannels = 16;
            }
            InputAlarms = new List<INET_DVR_ALARMINCFG>(16);
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(4);
        }
    }

}
