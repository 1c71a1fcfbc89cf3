/*
 * Numeric codes for IP camera makes and model families; value 5 is not assigned.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public enum IPCameraType
    {
        TRUVISION = 0,
        PANASONIC = 1,
        AXIS = 2,
        SONY = 3,
        INFINOVA = 4,
        GE_105E = 6,
        GE_CamPlus2 = 7,
        GE_UltraView = 8,
    }
}
