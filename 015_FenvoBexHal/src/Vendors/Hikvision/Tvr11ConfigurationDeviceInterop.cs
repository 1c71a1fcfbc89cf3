/*
 * Sets up the device interop for a TVR11 recorder, with room for four input alarms and one output
 * alarm.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System.Windows.Forms;

    using Hikvision;

    class Tvr11ConfigurationDeviceInterop : ConfigurationNetraDeviceInterop
    {
        public Tvr11ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
            // These numbers are list capacities, not counts, so both lists start empty.
            InputAlarms = new List<INET_DVR_ALARMINCFG>(4);
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(1);
        }
    }
}
