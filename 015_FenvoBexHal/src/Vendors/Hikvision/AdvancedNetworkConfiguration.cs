namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced network settings of a Netra recorder as read from the device: network disks, telnet,
    /// RTSP port and, on PoE switch models, the PoE port power modes and the internal PoE address.
    /// A setting the device did not answer stays a default struct (Size 0), which the IsDeviceSupport
    /// checks report as not supported.
    /// </summary>
    public class AdvancedNetworkConfiguration
    {
        public NET_DVR_NET_DISKCFG NetStorageCfg;
        public NET_DVR_TELNET_CFG NetTelnetCfg;
        public NET_DVR_RTSPCFG RtspCfg;
        public bool IsPoEPowerDevice;
        public NET_DVR_PORTPOWERMODE NetPoEPortPowerModeCfg;
        public NET_DVR_POE_CFG NetPoeIPCfg;

        public bool IsDeviceSupportNetHDD
        {
            get { return NetStorageCfg.Size != 0; }
        }

        public bool IsDeviceSupportTelnet
        {
            get { return NetTelnetCfg.Size != 0; }
        }
    }
}
