namespace InstallationWizard.Data
{
    /// <summary>
    /// This class is used to store time zone information.
    /// </summary>
    public class TimeZoneData
    {
        /// <summary>
        /// Pairs a time zone's display name with its ordinal; both stay settable after
        /// construction.
        /// </summary>
        public TimeZoneData(int timeZoneOrdinal, string timeZoneName)
        {
            TimeZoneOrdinal = timeZoneOrdinal;
            TimeZoneName = timeZoneName;
        }

        /// <summary>
        /// The Name of the time zone.
        /// </summary>
        public string TimeZoneName
        {
            get;
            set;
        }

        /// <summary>
        /// The Ordinal of the time zone.
        /// </summary>
        public int TimeZoneOrdinal
        {
            get;
            set;
        }
    }
}
