/*
 * Internal bit values for search requests: the low bits run from AlarmMap 0x1 to SystemFault 0x80,
 * and the higher bits cover GPS, event, calendar and segment searches. GpsBoderMap, GpsMode and
 * GpsByTime share 0x02000000, so ToString of that value may show any of those three names.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    internal enum SearchMap
    {
        AlarmMap = 0x00000001, // From SdkShell
        VideolossMap = 0x00000002,
        HightSpeed = 0x00000004,
        GSensorImpact = 0x00000008,
        GSensorAccel = 0x00000010,
        PowerOnMap = 0x00000020,
        HddFault = 0x00000040,
        SystemFault = 0x00000080,

        GpsMap = 0x00000400,
        GpsCloset = 0x01000000 , // 16777216

        GpsBoderMap = 0x02000000 , // 33554432
        EventMap = 0x08000000 , // 134217728
        Calendar = 0x10000000 , // 268435456
        Segment = 0x20000000 , // 536870912

        GpsMode = 0x02000000,
        GpsByTime = 0x02000000,
        GpsClosetPoint = 0x02000001,
        GpsWhenVehiclePassed = 0x02000002,
        J1939Type = 0x00004000
    }
}
