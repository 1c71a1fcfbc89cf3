using System.Collections.Generic;
using System.Xml.XPath;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Hikvision Configuration Device Interop.
    /// </summary>
    public class Tvr40ConfigurationDeviceInterop : DVSRxUConfigurationDeviceInterop
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="driver">Driver being used to get/put.</param>
        public Tvr40ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
            // A channel count of zero from the base constructor falls back to 16, so later
            // per-channel work has a range to cover.
            if (_numberOfChannels == 0)
            {
                _numberOfChannels = 16;
            }

            // These capacities only preallocate space, so both lists start empty.
            InputAlarms = new List<INET_DVR_ALARMINCFG>(16);
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(4);
        }
    }
}
