using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Recorder-level state the SVR settings screens edit: the driver settings document, the
    /// recorder's system, statistics and alarm-group values (as the recorder reports them, text),
    /// its capabilities and its schedules. Plain data; the screens read and write it in place.
    /// </summary>
    public class SvrStateDevice
    {
        public SvrDriver Driver;
        public SvrDeviceDriverSettings DeviceDriverSettings;

        /// <summary>
        /// The recorder's capabilities document, parsed from JSON (see ConfigurationUtil).
        /// </summary>
        public dynamic Capabilities = null;

        public StateRecorderSystemSettings RecorderSystemSettings = null;
        public StateRecorderStatisticsSettings RecorderStatisticsSettings = null;
        public StateAlarmGroupSettings AlarmGroupSettings = null;

        public SvrStateDeviceSchedules StateDeviceSchedule = new SvrStateDeviceSchedules();

        /// <summary>
        /// The schedule list the schedules screen edits (id and title of each).
        /// </summary>
        public List<SchedulesState> ScheduleStates = new List<SchedulesState>();

        public SvrStateDevice(SvrDriver driver)
        {
            this.Driver = driver;
            this.DeviceDriverSettings = new SvrDeviceDriverSettings();
        }

        /// <summary>
        /// An empty list gets the two fixed schedules, Never and Always, with the driver's ids;
        /// a list that has entries is returned as it is.
        /// </summary>
        public List<SchedulesState> CreateDefaultSchedulesStatesIfNoSchedulesStatesFound(List<SchedulesState> schedulesStates)
        {
            if (schedulesStates.Count > 0)
            {
                return schedulesStates;
            }

            schedulesStates.Add(new SchedulesState { Id = SvrDriver.ScheduleIdNever, Title = CoordinatorText.GetText(TextId.CommonLabelNever) });
            schedulesStates.Add(new SchedulesState { Id = SvrDriver.ScheduleIdAlways, Title = CoordinatorText.GetText(TextId.CommonLabelAlways) });
            return schedulesStates;
        }

        public class StateRecorderSystemSettings
        {
            public string Firmware;
            public string Volumes;
            public string StorageFolder;
            public string FileSizeMB;
            public string LeaveFreeSpaceMB;
            public string LocationGroup;
            public string LiveClientLimit;
            public string RecordedClientsLimitPerDevice;
            public string DesiredDuration;
            public string AutoDeleteDuration;
            public bool SendAlarm;
            public bool DeleteVideo;
        }

        public class StateRecorderStatisticsSettings
        {
            public string siRecCapTotalGB;
            public string siRecCapLocked;
            public string siRecCapEmpty;
            public string siCurrentDiskReadTime;
            public string siCurrentDiskWriteTime;
            public string siCurrentDiskBusyTime;
            public string siCurrentProcessorTime;
            public string siCurrentNetworkLoad;
            public string siOverallRecRateMbps;
            public string siCurrentDayRecRateMbps;
            public string siCurrentHourRecRateMbps;
            public string siCurrentMinuteRecRateMbps;
            public string siEstimateRecRateMbps;
            public string siOverallCapacityDays;
            public string siCurrentDayCapacityDays;
            public string siCurrentHourCapacityDays;
            public string siCurrentMinuteCapacityDays;
            public string siEstimateCapacityDays;
        }

        public class StateAlarmGroupSettings
        {
            public int? CpuScheduleId;
            public string CpuThreshold;
            public int? NetworkScheduleId;
            public string NetworkThreshold;
            public int? DiskBusyScheduleId;
            public string DiskBusyThreshold;
            public int? DiskReadScheduleId;
            public int? DiskWriteScheduleId;
        }

        /// <summary>
        /// Schedules by id and holidays (extra days) by id.
        /// </summary>
        public class SvrStateDeviceSchedules
        {
            public Dictionary<int, StateSchedule> SchedulesDictionary = new Dictionary<int, StateSchedule>();
            public Dictionary<int, StateExtraDay> ExtraDaysDictionary = null;
        }

        public class StateSchedule
        {
            public int ScheduleId;
            public string ScheduleTitle;
            public List<StateInterval> IntervalsList = new List<StateInterval>();
        }

        /// <summary>
        /// StartTime, EndTime: "HH:mm"; WeekDays: digits 1 (Monday) to 7 (Sunday); ExtradaysList:
        /// the holidays the interval also covers.
        /// </summary>
        public class StateInterval
        {
            public string StartTime;
            public string EndTime;
            public string WeekDays;
            public List<StateExtraDay> ExtradaysList;
        }

        /// <summary>
        /// Dates are "yyyy-MM-dd" text.
        /// </summary>
        public class StateExtraDay
        {
            public int ID;
            public string StartDate;
            public string EndDate;
        }
    }
}
