namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// Container for Daylight Saving Time Information.
    /// </summary>
    public struct DaylightSavingTimeInfo
    {
        /// <summary>
        /// Field order and int width follow a native layout, so do not reorder these fields.
        /// </summary>
        public int Month;	// Month for transition
        public int Week;	// Week of occurrence 0=1st/week/month
        public int WeekDay;	// Day of the week (0=Sunday,1=Monday,..)
        /// <summary>
        /// An Hour of 24 means this entry makes no transition.
        /// </summary>
        public int Hour;	// (0 ~ 24), 24=No Transition
        public int Minute;
        public int BiasMin;	// Biases for DST change
        public int Pad;
    }
}
