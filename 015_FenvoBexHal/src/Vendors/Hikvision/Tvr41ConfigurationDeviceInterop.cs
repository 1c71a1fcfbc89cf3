/*
 * Sets up configuration interop for one device type, with alarm lists given initial capacities of
 * 16 inputs and 4 outputs, starting empty.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision {
    internal class Tvr41ConfigurationDeviceInterop : ConfigurationDeviceInterop {
        public Tvr41ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver) {
            this.InputAlarms = new List<INET_DVR_ALARMINCFG>(16);
            this.OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(4);
        }
    }
}
