namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Daylight saving start and end rule. Hours are strings whose spaces are stripped on this side
    /// only before comparing.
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

            // Throws NullReferenceException if this StartHour or EndHour is null. Spaces are
            // removed from this instance only, so "02 00" equals "0200" but not the reverse;
            // swapping the operands can change the result.
            return DaylightSavingsEnable == other.DaylightSavingsEnable
                   && StartMonth == other.StartMonth
                   && StartDayOfMonth == other.StartDayOfMonth
                   && StartDayOfWeek == other.StartDayOfWeek
                   && StartHour.Replace(" ",string.Empty) == other.StartHour
                   && EndMonth == other.EndMonth
                   && EndDayOfMonth == other.EndDayOfMonth
                   && EndDayOfWeek == other.EndDayOfWeek
                   && EndHour.Replace(" ", string.Empty) == other.EndHour;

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
