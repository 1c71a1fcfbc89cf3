/*
 * Groups the RS-232 settings and two bus settings. Each group is created empty when the object is
 * constructed, so all three start non-null.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemIO
    {
        public StateDeviceSystemIORs232 Rs232 = new StateDeviceSystemIORs232();
        public StateDeviceSystemIOBus1 Bus1 = new StateDeviceSystemIOBus1();
        public StateDeviceSystemIOBus2 Bus2 = new StateDeviceSystemIOBus2();

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemIO;

            if (other == null)
            {
                return false;
            }

            // Compares Rs232 and Bus1 through their own field-by-field Equals. Bus2 takes no part,
            // so instances that differ only in Bus2 are equal.
            return Rs232.Equals(other.Rs232) && Bus1.Equals(other.Bus1);
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
