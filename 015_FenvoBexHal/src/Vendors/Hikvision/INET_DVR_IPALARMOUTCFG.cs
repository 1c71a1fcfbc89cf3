/*
 * Exposes the read-only array of IP alarm output entries.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public interface INET_DVR_IPALARMOUTCFG
    {
        NET_DVR_IPALARMOUTINFO_V40[] IPAlarmOutInfo { get; }
    }
}
