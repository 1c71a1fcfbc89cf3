namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Daylight saving start and end rule. Hours are strings whose spaces are stripped on both sides
    /// before comparing.
    /// </summary>
    public class StateDeviceSystemDaylightSavingsTime
    {
        public bool? DaylightSavingsEnable;
        public Tvr20Enums.CalendarMonth? StartMonth;
        public Tvr20Enums.DayOfMonth? StartDayOfMonth;
        public Tvr20Enums.DayOfWeek? StartDayOfWeek;
        public string StartHour;
        public Tvr20Enums.CalendarMonth? EndMonth;
        public Tvr20Enums.DayOfMonth? EndDayOfMonth;
        public Tvr20Enums.DayOfWeek? EndDayOfWeek;
        public string EndHour;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemDaylightSavingsTime;

            if (other == null)
            {
                return false;
            }

            // Null hours compare as equal only to null. Spaces are removed from both
            // instances, so "02 00" equals "0200" in either order.
            return DaylightSavingsEnable == other.DaylightSavingsEnable
                   && StartMonth == other.StartMonth
                   && StartDayOfMonth == other.StartDayOfMonth
                   && StartDayOfWeek == other.StartDayOfWeek
                   && StartHour?.Replace(" ",string.Empty) == other.StartHour?.Replace(" ", string.Empty)
                   && EndMonth == other.EndMonth
                   && EndDayOfMonth == other.EndDayOfMonth
                   && EndDayOfWeek == other.EndDayOfWeek
                   && EndHour?.Replace(" ", string.Empty) == other.EndHour?.Replace(" ", string.Empty);

        }

        /// <summary>
        /// Reference-based hash, not consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
