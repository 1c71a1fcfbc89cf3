/*
 * Table kinds numbered as alarm 0, vehicles 1 and daylight savings 2.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum CaddyTableType
    {
        Alarm = 0,
        Vehicles = 1,
        DaylightSavings = 2
    }
}
