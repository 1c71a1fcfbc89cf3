/*
 * Bit values Nevio 1, Psia 2 and Onvif 4; each combined member is their sum, e.g. Nevio_Psia is 3.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum DiscoveredDeviceMode
    {
        Unknown = 0,
        Nevio = 1,
        Psia = 2,
        Onvif = 4,
        Nevio_Psia = 3,
        Nevio_Onvif = 5,
        Psia_Onvif = 6,
        Nevio_Psia_Onvif = 7
    }
}
