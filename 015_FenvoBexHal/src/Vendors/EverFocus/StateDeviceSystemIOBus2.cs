/*
 * Carries the same four bus fields as Bus1 but keeps reference equality.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemIOBus2
    {
        public Tvr20Enums.BusType? BusType;
        public Tvr20Enums.PtzProtocol? PtzProtocol;
        public int? PtzId;
        public int? BaudRate;
    }
}
