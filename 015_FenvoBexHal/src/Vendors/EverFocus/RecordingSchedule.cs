/*
 * Holds one recording schedule as public fields: a schedule on/off flag, weekend start and end
 * points, a daytime window, and settings for four periods (weekend, weekday day, weekday night,
 * holiday). Each period has a record mode, a resolution, event and alarm frame rates, and an audio
 * flag. Equals compares two instances field by field, so two separately built schedules with
 * identical values count as equal.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class RecordingSchedule
    {
        public bool RecordBySchedule;

        /// <summary>
        /// The weekend start is this enum value together with the hour and minute fields below, and
        /// Equals compares all three separately; the weekend end works the same way.
        /// </summary>
        public Tvr20Enums.ScheduleWeekendStart WeekendStart;

        public int WeekendStartHour;

        public int WeekendStartMinute;

        public Tvr20Enums.ScheduleWeekendEnd WeekendEnd;

        public int WeekendEndHour;

        public int WeekendEndMinute;

        /// <summary>
        /// The daytime window is held as separate hour and minute integers with no range checks
        /// here, so any int values are stored and compared exactly as given.
        /// </summary>
        public int DaytimeStartHour;

        public int DaytimeStartMinute;

        public int DaytimeEndHour;

        public int DaytimeEndMinute;

        /// <summary>
        /// Per-period settings come in groups of four, one per period; adding a period or a setting
        /// means adding fields here and matching clauses in Equals.
        /// </summary>
        public Tvr20Enums.RecordMode WeekendRecordMode;

        public Tvr20Enums.RecordMode WeekdayDayRecordMode;

        public Tvr20Enums.RecordMode WeekdayNightRecordMode;

        public Tvr20Enums.RecordMode HolidayRecordMode;

        public Tvr20Enums.Resolution WeekendResolution;

        public Tvr20Enums.Resolution WeekdayDayResolution;

        public Tvr20Enums.Resolution WeekdayNightResolution;

        public Tvr20Enums.Resolution HolidayResolution;

        /// <summary>
        /// Frame rates are plain ints with no limits enforced by this class.
        /// </summary>
        public int WeekendFramerateOnEvent;

        public int WeekdayDayFramerateOnEvent;

        public int WeekdayNightFramerateOnEvent;

        public int HolidayFramerateOnEvent;

        public int WeekendFramerateOnAlarm;

        public int WeekdayDayFramerateOnAlarm;

        public int WeekdayNightFramerateOnAlarm;

        public int HolidayFramerateOnAlarm;

        public bool WeekendRecordAudio;

        public bool WeekdayDayRecordAudio;

        public bool WeekdayNightRecordAudio;

        public bool HolidayRecordAudio;

        public override bool Equals(object obj)
        {
            // Null gives false, and the exact type check means a derived-class instance never
            // equals a plain RecordingSchedule, even with identical field values.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            RecordingSchedule schedule = obj as RecordingSchedule;

            if (schedule == null)
            {
                return false;
            }

            // Compares all 31 fields by value, stopping at the first mismatch; event and alarm
            // frame rates are checked in pairs per period rather than in declaration order, but
            // every field is covered.
            return this.RecordBySchedule == schedule.RecordBySchedule
                   && this.WeekendStart == schedule.WeekendStart
                   && this.WeekendStartHour == schedule.WeekendStartHour
                   && this.WeekendStartMinute == schedule.WeekendStartMinute
                   && this.WeekendEnd == schedule.WeekendEnd
                   && this.WeekendEndHour == schedule.WeekendEndHour
                   && this.WeekendEndMinute == schedule.WeekendEndMinute
                   && this.DaytimeStartHour == schedule.DaytimeStartHour
                   && this.DaytimeStartMinute == schedule.DaytimeStartMinute
                   && this.DaytimeEndHour == schedule.DaytimeEndHour
                   && this.DaytimeEndMinute == schedule.DaytimeEndMinute
                   && this.WeekendRecordMode == schedule.WeekendRecordMode
                   && this.WeekdayDayRecordMode == schedule.WeekdayDayRecordMode
                   && this.WeekdayNightRecordMode == schedule.WeekdayNightRecordMode
                   && this.HolidayRecordMode == schedule.HolidayRecordMode
                   && this.WeekendResolution == schedule.WeekendResolution
                   && this.WeekdayDayResolution == schedule.WeekdayDayResolution
                   && this.WeekdayNightResolution == schedule.WeekdayNightResolution
                   && this.HolidayResolution == schedule.HolidayResolution
                   && this.WeekendFramerateOnEvent == schedule.WeekendFramerateOnEvent
                   && this.WeekendFramerateOnAlarm == schedule.WeekendFramerateOnAlarm
                   && this.WeekdayDayFramerateOnEvent == schedule.WeekdayDayFramerateOnEvent
                   && this.WeekdayDayFramerateOnAlarm == schedule.WeekdayDayFramerateOnAlarm
                   && this.WeekdayNightFramerateOnEvent == schedule.WeekdayNightFramerateOnEvent
                   && this.WeekdayNightFramerateOnAlarm == schedule.WeekdayNightFramerateOnAlarm
                   && this.HolidayFramerateOnEvent == schedule.HolidayFramerateOnEvent
                   && this.HolidayFramerateOnAlarm == schedule.HolidayFramerateOnAlarm
                   && this.WeekendRecordAudio == schedule.WeekendRecordAudio
                   && this.WeekdayDayRecordAudio == schedule.WeekdayDayRecordAudio
                   && this.WeekdayNightRecordAudio == schedule.WeekdayNightRecordAudio
                   && this.HolidayRecordAudio == schedule.HolidayRecordAudio;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
