/*
 * Maps camera manufacturer and protocol kinds to fixed integer codes, which are sparse rather than
 * sequential.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
    public enum Tvn50CameraManufacturerType
    {
        Truvision = 1,
        Panasonic = 2,
        Axis = 4,
        Arecont = 10,
        ACTI = 11,
        UltraviewEncoder = 16,
        Psia = 17,
        Onvif = 18,
        Camplus2 = 27,
        UltraviewIP = 28
    }
}
