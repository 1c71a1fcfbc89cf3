/*
 * Alarm input wiring: 0 for normally open, 1 for normally closed.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum AlarmInputType
    {
        NormalOpen = 0,
        NormalClose = 1
    }
}
