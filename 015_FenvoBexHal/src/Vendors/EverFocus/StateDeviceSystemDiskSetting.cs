/*
 * Keeps the disk erase and overwrite settings as nullable values and compares two instances field
 * by field.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemDiskSetting
    {
        public bool? AutoErase;
        public int? AudioEraseDurationInDays;
        public bool? OverwriteDiskWhenFull;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemDiskSetting;

            if (other == null)
            {
                return false;
            }

            // All three fields must match. Null equals only null, so an unset AutoErase differs
            // from false, and an erase duration of 0 differs from an unset one.
            return AutoErase == other.AutoErase
                   && AudioEraseDurationInDays == other.AudioEraseDurationInDays
                   && OverwriteDiskWhenFull == other.OverwriteDiskWhenFull;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
