/*
 * Exposes the read-only array of IP alarm input entries.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public interface INET_DVR_IPALARMINCFG
    {
        NET_DVR_IPALARMININFO_V40[] IPAlarmInInfo { get; }
    }
}
