/*
 * Holds one bus's type, PTZ protocol, PTZ id and baud rate, and compares instances by these four
 * values.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemIOBus1
    {
        public Tvr20Enums.BusType? BusType;
        public Tvr20Enums.PtzProtocol? PtzProtocol;
        public int? PtzId;
        public int? BaudRate;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemIOBus1;

            if (other == null)
            {
                return false;
            }

            // Nullable fields compare by lifted equality: null equals null, and null differs from
            // any value. So a PtzId of 0 and an unset PtzId do not match.
            return BusType == other.BusType
                   && PtzProtocol == other.PtzProtocol
                   && PtzId == other.PtzId
                   && BaudRate == other.BaudRate;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
