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

        private INET_DVR_DEVICECFG _netraDeviceConfig;

        /// <summary>
        /// The Netra recorders keep the V40 device configuration (NET_DVR_DEVICECFG_V40), which the
        /// base setter's cast to DeviceConfig refuses.
        /// </summary>
        public override INET_DVR_DEVICECFG DeviceConfig
        {
            get
            {
                return _netraDeviceConfig;
            }
            set
            {
                _netraDeviceConfig = value;
                NumberOfChannels = value.ChannelCount;
            }
        }
    }
}
