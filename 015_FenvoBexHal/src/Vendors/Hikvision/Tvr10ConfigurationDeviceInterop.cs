/*
 * Device configuration for TVR10 recorders; it sizes its alarm lists after the base constructor
 * has read the channel count.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// TVR10 Configuration Device Info
    /// </summary>
    [Serializable()] 
    internal class Tvr10ConfigurationDeviceInterop : ConfigurationDeviceInterop
    {
        public Tvr10ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver )
            : base( deviceType, driver )
        {
            // A zero channel count falls back to 4, and the lists below only get that capacity; no
            // entries are added.
            if ( _numberOfChannels == 0 )
                _numberOfChannels = 4;

            InputAlarms = new List<INET_DVR_ALARMINCFG>( _numberOfChannels );
            OutputAlarms = new List<INET_DVR_ALARMOUTCFG>( 1 );
        }
    }
}
