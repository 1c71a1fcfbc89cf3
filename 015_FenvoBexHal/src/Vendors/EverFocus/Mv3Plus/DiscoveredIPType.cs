/*
 * How a discovered device got its address: unknown, DHCP or fixed.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum DiscoveredIPType
    {
        Unknown = 0,
        Dhcp = 1,
        Fixed = 2
    }
}
