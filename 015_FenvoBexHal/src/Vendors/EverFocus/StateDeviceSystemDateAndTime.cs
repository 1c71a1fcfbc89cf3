/*
 * Holds a device's date, time, time zone and NTP settings as nullable fields, so each one can be
 * left unset, and compares two such snapshots by value.
 */
using System;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemDateAndTime
    {
        public DateTime? CurrentTime;
        public Tvr20Enums.DateFormat? DateFormat;
        public Tvr20Enums.TimeFormat? TimeFormat;
        public int? TimeZone;
        public bool? NtpEnable;
        public Tvr20Enums.NtpSyncInterval? NtpSyncInterval;
        public string NtpServer;

        /// <summary>
        /// Matches only the exact same runtime type. CurrentTime is not compared, so snapshots read
        /// at different moments still count as equal when every setting matches. Two nulls compare
        /// equal, but a null and a value do not.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemDateAndTime;

            if (other == null)
            {
                return false;
            }

            return DateFormat == other.DateFormat
                && TimeFormat == other.TimeFormat
                && TimeZone == other.TimeZone
                && NtpEnable == other.NtpEnable
                && NtpSyncInterval == other.NtpSyncInterval
                && NtpServer == other.NtpServer;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
