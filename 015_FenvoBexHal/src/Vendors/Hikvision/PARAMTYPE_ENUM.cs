/*
 * Declares two parameter types, TIME_LAPSE as 0 and SCHEDULE as 1.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public enum PARAMTYPE_ENUM
    {
        TIME_LAPSE = 0,
        SCHEDULE = 1,
    }
}
