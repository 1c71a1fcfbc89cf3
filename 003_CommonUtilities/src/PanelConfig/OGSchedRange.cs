/*
 * Holds start and end hours and minutes plus weekday and holiday flag arrays, which are null until
 * assigned.
 */
namespace CommonUtilities.PanelConfig
{
    public struct OGSchedRange
    {
        public int startHour;
        public int startMinute;
        public int endHour;
        public int endMinute;
        public bool[] weekdays;
        public bool[] holidays;
    }
}
