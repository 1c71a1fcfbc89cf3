namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced system settings of a Netra recorder as read from the device: date/time display,
    /// auto archive, hot spare (N+1) work mode and the output screen resolutions. A setting the
    /// device did not answer stays a default struct (Size 0), which the IsDeviceSupport checks
    /// report as not supported.
    /// </summary>
    public class NetraAdvancedSystemConfig
    {
        public NET_DVR_SYSTEM_DATETIME_CFG SystemDateTime;
        public NET_DVR_AUTOBACKUP_CFG_V30 SystemAutoArchive;
        public NET_DVR_N_PLUS_ONE_WORK_MODE_CFG SystemHotSpare;
        public NET_DVR_SCREEN_OUTPUTMENU_CFG SystemOutputScreenResolution;

        public bool IsDeviceSupportSysConfigDateTime
        {
            get { return SystemDateTime.Size != 0; }
        }

        public bool IsDeviceSupportAutoArchive
        {
            get { return SystemAutoArchive.Size != 0; }
        }

        public bool IsDeviceSupportHotSpare
        {
            get { return SystemHotSpare.Size != 0; }
        }

        public bool IsDeviceSupportScreenResolutionCfg
        {
            get { return SystemOutputScreenResolution.Size != 0; }
        }
    }
}
