/*
 * Builds a configuration interop that passes its device type and driver to the base, then starts
 * with empty alarm lists and a new MobileViewConfig.
 */
using System.Collections.Generic;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    class HikvisionMvConfigurationDeviceInterop : ConfigurationNetraDeviceInterop
    {
        #region Ctor

        public HikvisionMvConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
            : base(deviceType, driver)
        {
            // These capacities only presize the lists and don't cap how many entries they hold.
            InputAlarms = new List<INET_DVR_ALARMINCFG>(10);
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>(2);

            this.MobileViewConfig = new MobileViewConfig();
        }

        #endregion
    }
}
