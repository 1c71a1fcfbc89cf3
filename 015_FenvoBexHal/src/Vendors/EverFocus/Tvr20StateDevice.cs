/*
 * Keeps one recorder's settings and status as a plain field snapshot. It loads that snapshot from
 * the deserialized XML sections held by a Tvr20Http object, and writes edits back into section
 * objects passed to SaveState. LoadState runs the group loaders in a fixed sequence. The camera
 * and alarm loaders fill only the entries that CreateCameraList and CreateAlarmList created,
 * reading the device's lists at the same indexes. Each SaveState overload handles one section
 * type, copying field by field, and Equals compares two snapshots group by group. The motion-grid
 * helpers rebuild the colon-separated hex grid string from per-row byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Device=FenvoBex.Hal.Device;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Public fields and a public parameterless constructor let XmlSerializer write and read the
    /// whole snapshot; members marked XmlIgnore are left out of that XML.
    /// </summary>
    public class Tvr20StateDevice
    {
        /// <summary>
        /// Alarms[i] pairs with Cameras[i]: SyncAlarmFramerate copies camera i's alarm framerates
        /// into alarm i. The list starts empty and grows only through CreateAlarmList;
        /// LoadAlarmStateAllAlarms then fills each entry from the device's alarm at the same index.
        /// </summary>
        public List<StateDeviceAlarm> Alarms = new List<StateDeviceAlarm>();
        /// <summary>
        /// Starts empty and is sized once by CreateCameraList. LoadCameraStateAllCameras and the
        /// camera SaveState overload walk it by index, and EqualsCameraOnly and Equals compare it
        /// position by position.
        /// </summary>
        public List<StateDeviceCamera> Cameras = new List<StateDeviceCamera>();

        /// <summary>
        /// The recording span and the three disk slots are written only by LoadDiskStatusState,
        /// which LoadState does not call. Equals does not compare any of them.
        /// </summary>
        public DateTime RecordingTimeStart;
        public DateTime RecordingTimeEnd;
        /// <summary>
        /// The slots map to Disks[0], Disks[1] and Disks[2] by position. When the device reports
        /// fewer disks, slots without a matching entry keep their previous values; with two disks,
        /// DiskStatusDisk3 is left untouched.
        /// </summary>
        public StateDeviceDisk DiskStatusDisk1 = new StateDeviceDisk();
        public StateDeviceDisk DiskStatusDisk2 = new StateDeviceDisk();
        public StateDeviceDisk DiskStatusDisk3 = new StateDeviceDisk();

        /// <summary>
        /// Each of the seven event objects has a Load...EventState method that reads it from
        /// EventDeserializedFromXml and a SaveSystemEvent... method that writes it back;
        /// SystemEventsAreEqual compares all seven.
        /// </summary>
        public StateDeviceNetworkLossEvent NetworkLossEvent = new StateDeviceNetworkLossEvent();
        public StateDeviceHarddriveFailureEvent HardDriveFailureEvent = new StateDeviceHarddriveFailureEvent();
        public StateDeviceTemperatureEvent TemperatureEvent = new StateDeviceTemperatureEvent();
        public StateDeviceFanFailureEvent FanFailureEvent = new StateDeviceFanFailureEvent();
        public StateDevicePowerUpEvent PowerUpEvent = new StateDevicePowerUpEvent();
        public StateDeviceUserLockoutEvent UserLockoutEvent = new StateDeviceUserLockoutEvent();
        public StateDeviceRecordFailureEvent RecordFailureEvent = new StateDeviceRecordFailureEvent();

        /// <summary>
        /// Thirty fixed slots map one to one onto HolidayDeserializedFromXml.Holiday1 through
        /// Holiday30 in LoadHolidayStateAllHolidays and in SaveState(HolidayDeserializedFromXml),
        /// and HolidaysAreEqual compares them slot by slot. Adding or removing a slot means
        /// changing all three places.
        /// </summary>
        public StateDeviceHoliday Holiday1 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday2 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday3 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday4 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday5 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday6 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday7 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday8 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday9 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday10 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday11 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday12 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday13 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday14 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday15 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday16 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday17 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday18 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday19 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday20 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday21 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday22 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday23 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday24 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday25 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday26 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday27 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday28 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday29 = new StateDeviceHoliday();
        public StateDeviceHoliday Holiday30 = new StateDeviceHoliday();

        /// <summary>
        /// The network group is read from NetworkDeserializedFromXml by LoadNetworkState plus
        /// LoadNotificationState. It is written back by SaveState(NetworkDeserializedFromXml) and
        /// compared by NetworkMembersAreEqual.
        /// </summary>
        public StateDeviceNetworkLan Lan = new StateDeviceNetworkLan();
        public StateDeviceNetworkEmail Email = new StateDeviceNetworkEmail();
        public StateDeviceNetworkDdns Ddns = new StateDeviceNetworkDdns();
        /// <summary>
        /// Network-level alarm notice settings, such as recipient addresses, protocol and port.
        /// This is a single object, separate from the per-input Alarms list.
        /// </summary>
        public StateDeviceNetworkAlarm Alarm = new StateDeviceNetworkAlarm();
        public StateDeviceNetworkNotification Notification = new StateDeviceNetworkNotification();

        /// <summary>
        /// Copied field by field in LoadScheduleState and SaveState(ScheduleDeserializedFromXml).
        /// Equals leaves the comparison of this object to RecordingSchedule.Equals.
        /// </summary>
        public RecordingSchedule RecordingSchedule = new RecordingSchedule();

        /// <summary>
        /// SystemSettings and SystemNetwork are only ever loaded here. DateAndTime,
        /// DaylightSavingsTime, IO, Miscellaneous and DiskSetting are also written back by
        /// SaveState(SystemDeserializedFromXml).
        /// </summary>
        public StateDeviceSystemSettings SystemSettings = new StateDeviceSystemSettings();
        public StateDeviceSystemNetwork SystemNetwork = new StateDeviceSystemNetwork();
        public StateDeviceSystemDateAndTime DateAndTime = new StateDeviceSystemDateAndTime();
        public StateDeviceSystemDaylightSavingsTime DaylightSavingsTime = new StateDeviceSystemDaylightSavingsTime();
        public StateDeviceSystemIO IO = new StateDeviceSystemIO();
        public StateDeviceSystemUtc Utc = new StateDeviceSystemUtc();
        public StateDeviceSystemMiscellaneous Miscellaneous = new StateDeviceSystemMiscellaneous();
        public StateDeviceSystemDiskSetting DiskSetting = new StateDeviceSystemDiskSetting();

        public int RecordingTimeStartAsInteger;
        public int RecordingTimeEndAsInteger;
        /// <summary>
        /// Left out of XML and out of Equals, so snapshots taken from two devices with identical
        /// settings compare equal.
        /// </summary>
        [XmlIgnore]
        public Device Device;

        /// <summary>
        /// Also left out of XML and Equals; maps each Camera to a value of the driver's CameraData
        /// type.
        /// </summary>
        [XmlIgnore]
        public Dictionary<Camera, Tvr20Driver.CameraData> CameraData { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. Every sub-object comes from a
        /// field initializer, so a new instance has empty Cameras and Alarms lists and
        /// default-filled groups.
        /// </summary>
        public Tvr20StateDevice()
        {

        }

        /// <summary>
        /// Value equality over the configuration groups: network, system, cameras, alarms, system
        /// events, recording schedule and holidays. Disk status, the recording times and their
        /// integer forms, Utc, Device, CameraData and RequiresReboot take no part, so snapshots
        /// differing only there compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Requiring the exact runtime type means an instance of a derived type never equals a
            // base instance, even with matching fields. A null argument gives false.
            if (obj == null || GetType() != obj.GetType())
                return false;

            var TVR = obj as Tvr20StateDevice;
            if (TVR == null)
                return false;

            // The && chain stops at the first group that differs. Each helper calls Equals on this
            // instance's members, so those members must be non-null. The other side's member is
            // handed to that member's own Equals as its argument.
            return NetworkMembersAreEqual(TVR) && SystemMembersAreEqual(TVR) && CamerasAreEqual(TVR) &&
                      AlarmsAreEqual(TVR) && SystemEventsAreEqual(TVR) && RecordingSchedule.Equals(TVR.RecordingSchedule) && HolidaysAreEqual(TVR);
        }


        /// <summary>
        /// Compares only the Cameras lists, position by position. Every other group is ignored, and
        /// a null argument gives false rather than throwing.
        /// </summary>
        public bool EqualsCameraOnly(Tvr20StateDevice _deviceState)
        {
            if (_deviceState == null)
                return false;

            return CamerasAreEqual(_deviceState);
        }

        /// <summary>
        /// All thirty slots must match pairwise: Holiday5 here is compared only with Holiday5
        /// there. The same holidays stored in different slots therefore compare unequal.
        /// </summary>
        private bool HolidaysAreEqual(Tvr20StateDevice tvr20StateDevice)
        {
            return Holiday1.Equals(tvr20StateDevice.Holiday1) && Holiday2.Equals(tvr20StateDevice.Holiday2) && Holiday3.Equals(tvr20StateDevice.Holiday3) && Holiday4.Equals(tvr20StateDevice.Holiday4) && Holiday5.Equals(tvr20StateDevice.Holiday5) && Holiday6.Equals(tvr20StateDevice.Holiday6) && Holiday7.Equals(tvr20StateDevice.Holiday7) && Holiday8.Equals(tvr20StateDevice.Holiday8) && Holiday9.Equals(tvr20StateDevice.Holiday9) && Holiday10.Equals(tvr20StateDevice.Holiday10) && Holiday11.Equals(tvr20StateDevice.Holiday11) && Holiday12.Equals(tvr20StateDevice.Holiday12) && Holiday13.Equals(tvr20StateDevice.Holiday13) && Holiday14.Equals(tvr20StateDevice.Holiday14) && Holiday15.Equals(tvr20StateDevice.Holiday15) && Holiday16.Equals(tvr20StateDevice.Holiday16) && Holiday17.Equals(tvr20StateDevice.Holiday17) && Holiday18.Equals(tvr20StateDevice.Holiday18) && Holiday19.Equals(tvr20StateDevice.Holiday19) && Holiday20.Equals(tvr20StateDevice.Holiday20) && Holiday21.Equals(tvr20StateDevice.Holiday21) && Holiday22.Equals(tvr20StateDevice.Holiday22) && Holiday23.Equals(tvr20StateDevice.Holiday23) && Holiday24.Equals(tvr20StateDevice.Holiday24) && Holiday25.Equals(tvr20StateDevice.Holiday25) && Holiday26.Equals(tvr20StateDevice.Holiday26) && Holiday27.Equals(tvr20StateDevice.Holiday27) && Holiday28.Equals(tvr20StateDevice.Holiday28) && Holiday29.Equals(tvr20StateDevice.Holiday29) && Holiday30.Equals(tvr20StateDevice.Holiday30);
        }

        /// <summary>
        /// Compares the seven event objects through their own Equals; the chain stops at the first
        /// difference.
        /// </summary>
        private bool SystemEventsAreEqual(Tvr20StateDevice tvr20StateDevice)
        {
            return NetworkLossEvent.Equals(tvr20StateDevice.NetworkLossEvent) &&
                   HardDriveFailureEvent.Equals(tvr20StateDevice.HardDriveFailureEvent) &&
                   TemperatureEvent.Equals(tvr20StateDevice.TemperatureEvent) &&
                   FanFailureEvent.Equals(tvr20StateDevice.FanFailureEvent) &&
                   PowerUpEvent.Equals(tvr20StateDevice.PowerUpEvent) &&
                   UserLockoutEvent.Equals(tvr20StateDevice.UserLockoutEvent) &&
                   RecordFailureEvent.Equals(tvr20StateDevice.RecordFailureEvent);
        }

        private bool AlarmsAreEqual(Tvr20StateDevice tvr20StateDevice)
        {
            // Each alarm here is compared against the alarm at the same index in the other state.
            // Lists of different lengths are unequal.
            if (this.Alarms.Count != tvr20StateDevice.Alarms.Count)
                return false;
            // Stops at the first index whose alarms differ. The lengths were checked above, so the
            // other list has an element at every index reached.
            for (var i = 0; i < this.Alarms.Count; i++)
            {
                // StateDeviceAlarm.Equals decides per-alarm equality. Because the comparison is by
                // position, the same alarms in another order compare unequal.
                if (!this.Alarms[i].Equals(tvr20StateDevice.Alarms[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CamerasAreEqual(Tvr20StateDevice tvr20StateDevice)
        {
            // Each camera here is compared against the camera at the same index in the other state.
            // Lists of different lengths are unequal.
            if (Cameras.Count != tvr20StateDevice.Cameras.Count)
                return false;
            for (var i = 0; i < Cameras.Count; i++)
            {
                // StateDeviceCamera.Equals decides per-camera equality. A reordered list compares
                // unequal even when it holds the same cameras.
                if (!Cameras[i].Equals(tvr20StateDevice.Cameras[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Includes Notification, which LoadNetworkState does not load; LoadState fills it through
        /// LoadNotificationState.
        /// </summary>
        private bool NetworkMembersAreEqual(Tvr20StateDevice tvr20StateDevice)
        {
            return Lan.Equals(tvr20StateDevice.Lan) && Email.Equals(tvr20StateDevice.Email) &&
                   Ddns.Equals(tvr20StateDevice.Ddns) && Alarm.Equals(tvr20StateDevice.Alarm) &&
                   Notification.Equals(tvr20StateDevice.Notification);
        }

        /// <summary>
        /// Compares seven system groups. Utc is not among them, so a difference only in Utc leaves
        /// two snapshots equal.
        /// </summary>
        private bool SystemMembersAreEqual(Tvr20StateDevice tvr20StateDevice)
        {
            return SystemSettings.Equals(tvr20StateDevice.SystemSettings) && SystemNetwork.Equals(tvr20StateDevice.SystemNetwork) &&
                   DateAndTime.Equals(tvr20StateDevice.DateAndTime) && DaylightSavingsTime.Equals(tvr20StateDevice.DaylightSavingsTime) &&
                   IO.Equals(tvr20StateDevice.IO) && Miscellaneous.Equals(tvr20StateDevice.Miscellaneous) &&
                   DiskSetting.Equals(tvr20StateDevice.DiskSetting);
        }


        /// <summary>
        /// Appends numberOfAlarms default alarms on every call without checking the current count,
        /// unlike CreateCameraList. Calling it twice with 4 leaves 8 entries, and a zero or
        /// negative count adds nothing.
        /// </summary>
        public void CreateAlarmList(int numberOfAlarms)
        {
            for (var i = 0; i < numberOfAlarms; i++)
            {
                Alarms.Add(new StateDeviceAlarm());
            }
        }

        /// <summary>
        /// Sizes Cameras only once. When the list already holds entries the call does nothing, even
        /// if numberOfVideoChannels differs: after a call with 8, a later call with 16 keeps 8
        /// cameras.
        /// </summary>
        public void CreateCameraList(int numberOfVideoChannels)
        {
            // This guard makes repeated calls no-ops, so running setup again does not add a second
            // set of cameras.
            if (Cameras.Count != 0)
                return;

            for (var i = 0; i < numberOfVideoChannels; i++)
            {
                Cameras.Add(new StateDeviceCamera());
            }
        }

        /// <summary>
        /// Finds the camera by reference identity, then copies its two alarm framerates into the
        /// alarm at the same index. A camera object not held in Cameras changes nothing. For
        /// example, if stateDeviceCamera is Cameras[2], Alarms[2].AlarmFramerate takes
        /// FramerateForAlarm and AlarmFramerateForSecondaryStream takes
        /// FramerateForAlarmOnSecondaryStream.
        /// </summary>
        public void SyncAlarmFramerate(StateDeviceCamera stateDeviceCamera)
        {
            // With no alarms there is nothing to sync. When alarms exist, Alarms must reach at
            // least the matched camera's index, or Alarms[i] throws ArgumentOutOfRangeException.
            if (Alarms.Count == 0)
                return;

            for (var i = 0; i < Cameras.Count; i++)
            {
                // ReferenceEquals pins the match to this exact object, so another camera that
                // compares equal to it cannot be picked instead.
                if (ReferenceEquals(Cameras[i], stateDeviceCamera))
                {
                    Alarms[i].AlarmFramerate = stateDeviceCamera.FramerateForAlarm;
                    Alarms[i].AlarmFramerateForSecondaryStream = stateDeviceCamera.FramerateForAlarmOnSecondaryStream;
                    // Only the first match is used; the loop ends here.
                    return;
                }
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Refreshes the snapshot from the sections already deserialized into tvr20Http, in this
        /// order: network, notification, system, cameras, alarms, events, schedule, holidays. Disk
        /// status is not included, because LoadDiskStatusState is a separate call. Cameras and
        /// Alarms must be sized first, since their loaders only fill existing entries.
        /// </summary>
        public void LoadState(Tvr20Http tvr20Http)
        {
            LoadNetworkState(tvr20Http);
            LoadNotificationState(tvr20Http);
            LoadSystemState(tvr20Http);
            LoadCameraStateAllCameras(tvr20Http);
            LoadAlarmStateAllAlarms(tvr20Http);
            LoadEventState(tvr20Http);
            LoadScheduleState(tvr20Http);
            LoadHolidayStateAllHolidays(tvr20Http);
        }

        /// <summary>
        /// Loads LAN, DDNS, email and network-alarm settings, in that order. Notification comes
        /// from LoadNotificationState, which LoadState calls right after this.
        /// </summary>
        public void LoadNetworkState(Tvr20Http tvr20Http)
        {
            LoadLanState(tvr20Http);
            LoadDdnsState(tvr20Http);
            LoadEmailState(tvr20Http);
            LoadNetworkAlarmState(tvr20Http);
        }

        /// <summary>
        /// Copies every schedule field from tvr20Http.ScheduleDeserializedFromXml without checks,
        /// so that section must already be deserialized.
        /// </summary>
        public void LoadScheduleState(Tvr20Http tvr20Http)
        {
            RecordingSchedule.RecordBySchedule = tvr20Http.ScheduleDeserializedFromXml.RecordBySchedule;
            RecordingSchedule.WeekendStart = tvr20Http.ScheduleDeserializedFromXml.WeekendStart;
            RecordingSchedule.WeekendStartHour = tvr20Http.ScheduleDeserializedFromXml.WeekendStartHour;
            RecordingSchedule.WeekendStartMinute = tvr20Http.ScheduleDeserializedFromXml.WeekendStartMinute;
            RecordingSchedule.WeekendEnd = tvr20Http.ScheduleDeserializedFromXml.WeekendEnd;
            RecordingSchedule.WeekendEndHour = tvr20Http.ScheduleDeserializedFromXml.WeekendEndHour;
            RecordingSchedule.WeekendEndMinute = tvr20Http.ScheduleDeserializedFromXml.WeekendEndMinute;
            RecordingSchedule.DaytimeStartHour = tvr20Http.ScheduleDeserializedFromXml.DaytimeStartHour;
            RecordingSchedule.DaytimeStartMinute = tvr20Http.ScheduleDeserializedFromXml.DaytimeStartMinute;
            RecordingSchedule.DaytimeEndHour = tvr20Http.ScheduleDeserializedFromXml.DaytimeEndHour;
            RecordingSchedule.DaytimeEndMinute = tvr20Http.ScheduleDeserializedFromXml.DaytimeEndMinute;
            RecordingSchedule.WeekendRecordMode = tvr20Http.ScheduleDeserializedFromXml.WeekendRecordMode;
            RecordingSchedule.WeekdayDayRecordMode = tvr20Http.ScheduleDeserializedFromXml.WeekdayDayRecordMode;
            RecordingSchedule.WeekdayNightRecordMode = tvr20Http.ScheduleDeserializedFromXml.WeekdayNightRecordMode;
            RecordingSchedule.HolidayRecordMode = tvr20Http.ScheduleDeserializedFromXml.HolidayRecordMode;
            RecordingSchedule.WeekendResolution = tvr20Http.ScheduleDeserializedFromXml.WeekendResolution;
            RecordingSchedule.WeekdayDayResolution = tvr20Http.ScheduleDeserializedFromXml.WeekdayDayResolution;
            RecordingSchedule.WeekdayNightResolution = tvr20Http.ScheduleDeserializedFromXml.WeekdayNightResolution;
            RecordingSchedule.HolidayResolution = tvr20Http.ScheduleDeserializedFromXml.HolidayResolution;
            RecordingSchedule.WeekendFramerateOnEvent = tvr20Http.ScheduleDeserializedFromXml.WeekendFramerateOnEvent;
            RecordingSchedule.WeekdayDayFramerateOnEvent = tvr20Http.ScheduleDeserializedFromXml.WeekdayDayFramerateOnEvent;
            RecordingSchedule.WeekdayNightFramerateOnEvent = tvr20Http.ScheduleDeserializedFromXml.WeekdayNightFramerateOnEvent;
            RecordingSchedule.HolidayFramerateOnEvent = tvr20Http.ScheduleDeserializedFromXml.HolidayFramerateOnEvent;
            RecordingSchedule.WeekendFramerateOnAlarm = tvr20Http.ScheduleDeserializedFromXml.WeekendFramerateOnAlarm;
            RecordingSchedule.WeekdayDayFramerateOnAlarm = tvr20Http.ScheduleDeserializedFromXml.WeekdayDayFramerateOnAlarm;
            RecordingSchedule.WeekdayNightFramerateOnAlarm = tvr20Http.ScheduleDeserializedFromXml.WeekdayNightFramerateOnAlarm;
            RecordingSchedule.HolidayFramerateOnAlarm = tvr20Http.ScheduleDeserializedFromXml.HolidayFramerateOnAlarm;
            RecordingSchedule.WeekendRecordAudio = tvr20Http.ScheduleDeserializedFromXml.WeekendRecordAudio;
            RecordingSchedule.WeekdayDayRecordAudio = tvr20Http.ScheduleDeserializedFromXml.WeekdayDayRecordAudio;
            RecordingSchedule.WeekdayNightRecordAudio = tvr20Http.ScheduleDeserializedFromXml.WeekdayNightRecordAudio;
            RecordingSchedule.HolidayRecordAudio = tvr20Http.ScheduleDeserializedFromXml.HolidayRecordAudio;
        }

        /// <summary>
        /// Runs one loader per system event. Each loader reads its event from
        /// EventDeserializedFromXml and the output count from DvrInfoDeserializedFromXml, so both
        /// sections must be present.
        /// </summary>
        private void LoadEventState(Tvr20Http tvr20Http)
        {
            LoadNetworkLossEventState(tvr20Http);
            LoadHarddriveFailureEventState(tvr20Http);
            LoadTemperatureEventState(tvr20Http);
            LoadFanFailureEventState(tvr20Http);
            LoadPowerUpEventState(tvr20Http);
            LoadUserLockoutEventState(tvr20Http);
            LoadRecordFailureEventState(tvr20Http);
        }

        /// <summary>
        /// Buzzer, Email and Remote are copied as they are. The alarm outputs are gated by the
        /// device's output count.
        /// </summary>
        private void LoadRecordFailureEventState(Tvr20Http tvr20Http)
        {
            RecordFailureEvent.Buzzer = tvr20Http.EventDeserializedFromXml.RecordFailureEvent.Buzzer;
            RecordFailureEvent.Email = tvr20Http.EventDeserializedFromXml.RecordFailureEvent.Email;
            RecordFailureEvent.Remote = tvr20Http.EventDeserializedFromXml.RecordFailureEvent.Remote;
            // Output N keeps the device value only when NumberOfAudioOutputChannels is at least N;
            // otherwise it is forced to false. With a count of 2, outputs 1 and 2 are copied and
            // outputs 3 and 4 become false. The count is nullable, and a null count makes each
            // lifted >= comparison false, so all four outputs become false.
            RecordFailureEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.RecordFailureEvent.AlarmOutput1 : false;
            RecordFailureEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.RecordFailureEvent.AlarmOutput2 : false;
            RecordFailureEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.RecordFailureEvent.AlarmOutput3 : false;
            RecordFailureEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.RecordFailureEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Same copy and output gating as the record-failure loader, applied to the user-lockout
        /// event.
        /// </summary>
        private void LoadUserLockoutEventState(Tvr20Http tvr20Http)
        {
            UserLockoutEvent.Buzzer = tvr20Http.EventDeserializedFromXml.UserLockoutEvent.Buzzer;
            UserLockoutEvent.Email = tvr20Http.EventDeserializedFromXml.UserLockoutEvent.Email;
            UserLockoutEvent.Remote = tvr20Http.EventDeserializedFromXml.UserLockoutEvent.Remote;
            UserLockoutEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.UserLockoutEvent.AlarmOutput1 : false;
            UserLockoutEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.UserLockoutEvent.AlarmOutput2 : false;
            UserLockoutEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.UserLockoutEvent.AlarmOutput3 : false;
            UserLockoutEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.UserLockoutEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Same pattern for the power-up event: three flags copied, four outputs gated by the
        /// output count.
        /// </summary>
        private void LoadPowerUpEventState(Tvr20Http tvr20Http)
        {
            PowerUpEvent.Buzzer = tvr20Http.EventDeserializedFromXml.PowerUpEvent.Buzzer;
            PowerUpEvent.Email = tvr20Http.EventDeserializedFromXml.PowerUpEvent.Email;
            PowerUpEvent.Remote = tvr20Http.EventDeserializedFromXml.PowerUpEvent.Remote;
            PowerUpEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.PowerUpEvent.AlarmOutput1 : false;
            PowerUpEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.PowerUpEvent.AlarmOutput2 : false;
            PowerUpEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.PowerUpEvent.AlarmOutput3 : false;
            PowerUpEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.PowerUpEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Same pattern for the fan-failure event.
        /// </summary>
        private void LoadFanFailureEventState(Tvr20Http tvr20Http)
        {
            FanFailureEvent.Buzzer = tvr20Http.EventDeserializedFromXml.FanFailureEvent.Buzzer;
            FanFailureEvent.Email = tvr20Http.EventDeserializedFromXml.FanFailureEvent.Email;
            FanFailureEvent.Remote = tvr20Http.EventDeserializedFromXml.FanFailureEvent.Remote;
            FanFailureEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.FanFailureEvent.AlarmOutput1 : false;
            FanFailureEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.FanFailureEvent.AlarmOutput2 : false;
            FanFailureEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.FanFailureEvent.AlarmOutput3 : false;
            FanFailureEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.FanFailureEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Same pattern for the temperature event.
        /// </summary>
        private void LoadTemperatureEventState(Tvr20Http tvr20Http)
        {
            TemperatureEvent.Buzzer = tvr20Http.EventDeserializedFromXml.TemperatureEvent.Buzzer;
            TemperatureEvent.Email = tvr20Http.EventDeserializedFromXml.TemperatureEvent.Email;
            TemperatureEvent.Remote = tvr20Http.EventDeserializedFromXml.TemperatureEvent.Remote;
            TemperatureEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.TemperatureEvent.AlarmOutput1 : false;
            TemperatureEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.TemperatureEvent.AlarmOutput2 : false;
            TemperatureEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.TemperatureEvent.AlarmOutput3 : false;
            TemperatureEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.TemperatureEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Same pattern for the hard-drive failure event.
        /// </summary>
        private void LoadHarddriveFailureEventState(Tvr20Http tvr20Http)
        {
            HardDriveFailureEvent.Buzzer = tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.Buzzer;
            HardDriveFailureEvent.Email = tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.Email;
            HardDriveFailureEvent.Remote = tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.Remote;
            HardDriveFailureEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.AlarmOutput1 : false;
            HardDriveFailureEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.AlarmOutput2 : false;
            HardDriveFailureEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.AlarmOutput3 : false;
            HardDriveFailureEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.HardDriveFailureEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Same pattern for the network-loss event, which LoadEventState runs first.
        /// </summary>
        private void LoadNetworkLossEventState(Tvr20Http tvr20Http)
        {
            NetworkLossEvent.Buzzer = tvr20Http.EventDeserializedFromXml.NetworkLossEvent.Buzzer;
            NetworkLossEvent.Email = tvr20Http.EventDeserializedFromXml.NetworkLossEvent.Email;
            NetworkLossEvent.Remote = tvr20Http.EventDeserializedFromXml.NetworkLossEvent.Remote;
            NetworkLossEvent.AlarmOutput1 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 1 ? tvr20Http.EventDeserializedFromXml.NetworkLossEvent.AlarmOutput1 : false;
            NetworkLossEvent.AlarmOutput2 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 2 ? tvr20Http.EventDeserializedFromXml.NetworkLossEvent.AlarmOutput2 : false;
            NetworkLossEvent.AlarmOutput3 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 3 ? tvr20Http.EventDeserializedFromXml.NetworkLossEvent.AlarmOutput3 : false;
            NetworkLossEvent.AlarmOutput4 = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels >= 4 ? tvr20Http.EventDeserializedFromXml.NetworkLossEvent.AlarmOutput4 : false;
        }

        /// <summary>
        /// Fills each existing camera entry from the camera and motion entries at the same index.
        /// The loop bound is Cameras.Count, so an empty list loads nothing. The device's Cameras
        /// and MotionForCameras lists must each hold at least that many entries, or the indexing
        /// fails.
        /// </summary>
        public void LoadCameraStateAllCameras(Tvr20Http tvr20Http)
        {

            for (var i = 0; i < Cameras.Count; i++)
            {
                // One index i picks the state camera, its camera-section entry and its
                // motion-section entry, so all three lists must be in the same channel order.
                LoadCameraState(Cameras[i], tvr20Http.CameraDeserializedFromXml.Cameras[i], tvr20Http.MotionDeserializedFromXml.MotionForCameras[i]);
            }
        }

        /// <summary>
        /// Takes the camera settings from the camera section and the motion-detection settings from
        /// the motion section, and merges both into one StateDeviceCamera.
        /// </summary>
        private void LoadCameraState(StateDeviceCamera cameraState, CameraDeserializedFromXml.Camera cameraDeserialized, MotionDeserializedFromXml.MotionForCamera motionDeserialized)
        {
            cameraState.Title = cameraDeserialized.Title;
            cameraState.RecordMode = cameraDeserialized.RecordMode;
            cameraState.Covert = cameraDeserialized.Covert;
            cameraState.Resolution = cameraDeserialized.Resolution;
            cameraState.ImageQuality = cameraDeserialized.ImageQuality;
            cameraState.Framerate = cameraDeserialized.Framerate;
            cameraState.FramerateForAlarm = cameraDeserialized.FramerateForAlarm;
            cameraState.FramerateForEvent = cameraDeserialized.FramerateForEvent;
            cameraState.RecordAudio = cameraDeserialized.RecordAudio;
            cameraState.PtzId = cameraDeserialized.PtzId;
            cameraState.PtzProtocol = cameraDeserialized.PtzProtocol;
            cameraState.PtzSpeed = cameraDeserialized.PtzSpeed;
            cameraState.DualStream = cameraDeserialized.DualStream;
            cameraState.ResolutionOnSecondaryStream = cameraDeserialized.ResolutionOnSecondaryStream;
            cameraState.ImageQualityOnSecondaryStream = cameraDeserialized.ImageQualityOnSecondaryStream;
            cameraState.FramerateOnSecondaryStream = cameraDeserialized.FramerateOnSecondaryStream;
            cameraState.FramerateForAlarmOnSecondaryStream = cameraDeserialized.FramerateForAlarmOnSecondaryStream;
            cameraState.FramerateForEventOnSecondaryStream = cameraDeserialized.FramerateForEventOnSecondaryStream;
            cameraState.Brightness = cameraDeserialized.Brightness;
            cameraState.Contrast = cameraDeserialized.Contrast;
            cameraState.Sharpness = cameraDeserialized.Sharpness;

            // The motion section's MotionTargetSize lands in TargetSize; SaveCameraState maps it
            // back the same way.
            cameraState.MotionTrigger = motionDeserialized.MotionTrigger;
            cameraState.MotionSensitivity = motionDeserialized.MotionSensitivity;
            cameraState.TargetSize = motionDeserialized.MotionTargetSize;
            // GridAsString is loaded as it is, but SaveCameraState never writes this field back.
            // The saved grid string is rebuilt from the GridRow arrays instead.
            cameraState.GridAsString = motionDeserialized.GridAsString;

            // Sixteen row values, one per grid row. On save, each non-null row is re-encoded by
            // MapByteArrayForRowToStringAndSet into field rowNumber-1 of the motion section's
            // GridAsString.
            cameraState.GridRow1 = motionDeserialized.GridRow1;
            cameraState.GridRow2 = motionDeserialized.GridRow2;
            cameraState.GridRow3 = motionDeserialized.GridRow3;
            cameraState.GridRow4 = motionDeserialized.GridRow4;
            cameraState.GridRow5 = motionDeserialized.GridRow5;
            cameraState.GridRow6 = motionDeserialized.GridRow6;
            cameraState.GridRow7 = motionDeserialized.GridRow7;
            cameraState.GridRow8 = motionDeserialized.GridRow8;
            cameraState.GridRow9 = motionDeserialized.GridRow9;
            cameraState.GridRow10 = motionDeserialized.GridRow10;
            cameraState.GridRow11 = motionDeserialized.GridRow11;
            cameraState.GridRow12 = motionDeserialized.GridRow12;
            cameraState.GridRow13 = motionDeserialized.GridRow13;
            cameraState.GridRow14 = motionDeserialized.GridRow14;
            cameraState.GridRow15 = motionDeserialized.GridRow15;
            cameraState.GridRow16 = motionDeserialized.GridRow16;

        }

        /// <summary>
        /// Loads only existing alarm entries. The device's Alarms list must have at least
        /// Alarms.Count entries, in the same order.
        /// </summary>
        private void LoadAlarmStateAllAlarms(Tvr20Http tvr20Http)
        {
            for (var i = 0; i < Alarms.Count; i++)
            {
                // NumberOfAudioOutputChannels.Value throws InvalidOperationException when the
                // count is null, whereas the event loaders turn a null count into four false
                // outputs.
                LoadAlarmState(Alarms[i], tvr20Http.AlarmDeserializedFromXml.Alarms[i], tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels.Value);
            }
        }

        /// <summary>
        /// Copies the alarm's settings and gates its four outputs by numberOfAudioOutputChannels.
        /// </summary>
        private void LoadAlarmState(StateDeviceAlarm alarmState, AlarmDeserializedFromXml.Alarm alarmDeserialized, int numberOfAudioOutputChannels)
        {
            alarmState.AlarmMode = alarmDeserialized.AlarmMode;
            alarmState.Timeout = alarmDeserialized.Timeout;
            alarmState.InputType = alarmDeserialized.InputType;
            alarmState.AlarmBuzzer = alarmDeserialized.AlarmBuzzer;
            alarmState.VideoLossBuzzer = alarmDeserialized.VideoLossBuzzer;
            alarmState.PtzPreset = alarmDeserialized.PtzPreset;
            alarmState.PtzCamera = alarmDeserialized.PtzCamera;
            alarmState.ProtectVideoOnAlarm = alarmDeserialized.ProtectVideoOnAlarm;
            alarmState.AlarmFramerate = alarmDeserialized.AlarmFramerate;
            alarmState.PreAlarmRecording = alarmDeserialized.PreAlarmRecording;
            alarmState.PostAlarmRecording = alarmDeserialized.PostAlarmRecording;
            alarmState.AlarmFramerateForSecondaryStream = alarmDeserialized.AlarmFramerateForSecondaryStream;
            // Output N keeps the device value only if at least N outputs exist; with 3,
            // AlarmOutput4 is forced to false. SaveAlarmState writes these values back unchanged,
            // so the forced false is what gets saved.
            alarmState.AlarmOutput1 = numberOfAudioOutputChannels >= 1 ? alarmDeserialized.AlarmOutput1 : false;
            alarmState.AlarmOutput2 = numberOfAudioOutputChannels >= 2 ? alarmDeserialized.AlarmOutput2 : false;
            alarmState.AlarmOutput3 = numberOfAudioOutputChannels >= 3 ? alarmDeserialized.AlarmOutput3 : false;
            alarmState.AlarmOutput4 = numberOfAudioOutputChannels >= 4 ? alarmDeserialized.AlarmOutput4 : false;

        }

        /// <summary>
        /// Maps the thirty holiday slots one to one onto the device's Holiday1 through Holiday30.
        /// Each pair goes through the two-argument overload below.
        /// </summary>
        public void LoadHolidayStateAllHolidays(Tvr20Http tvr20Http)
        {
            LoadHolidayStateAllHolidays(Holiday1, tvr20Http.HolidayDeserializedFromXml.Holiday1);
            LoadHolidayStateAllHolidays(Holiday2, tvr20Http.HolidayDeserializedFromXml.Holiday2);
            LoadHolidayStateAllHolidays(Holiday3, tvr20Http.HolidayDeserializedFromXml.Holiday3);
            LoadHolidayStateAllHolidays(Holiday4, tvr20Http.HolidayDeserializedFromXml.Holiday4);
            LoadHolidayStateAllHolidays(Holiday5, tvr20Http.HolidayDeserializedFromXml.Holiday5);
            LoadHolidayStateAllHolidays(Holiday6, tvr20Http.HolidayDeserializedFromXml.Holiday6);
            LoadHolidayStateAllHolidays(Holiday7, tvr20Http.HolidayDeserializedFromXml.Holiday7);
            LoadHolidayStateAllHolidays(Holiday8, tvr20Http.HolidayDeserializedFromXml.Holiday8);
            LoadHolidayStateAllHolidays(Holiday9, tvr20Http.HolidayDeserializedFromXml.Holiday9);
            LoadHolidayStateAllHolidays(Holiday10, tvr20Http.HolidayDeserializedFromXml.Holiday10);
            LoadHolidayStateAllHolidays(Holiday11, tvr20Http.HolidayDeserializedFromXml.Holiday11);
            LoadHolidayStateAllHolidays(Holiday12, tvr20Http.HolidayDeserializedFromXml.Holiday12);
            LoadHolidayStateAllHolidays(Holiday13, tvr20Http.HolidayDeserializedFromXml.Holiday13);
            LoadHolidayStateAllHolidays(Holiday14, tvr20Http.HolidayDeserializedFromXml.Holiday14);
            LoadHolidayStateAllHolidays(Holiday15, tvr20Http.HolidayDeserializedFromXml.Holiday15);
            LoadHolidayStateAllHolidays(Holiday16, tvr20Http.HolidayDeserializedFromXml.Holiday16);
            LoadHolidayStateAllHolidays(Holiday17, tvr20Http.HolidayDeserializedFromXml.Holiday17);
            LoadHolidayStateAllHolidays(Holiday18, tvr20Http.HolidayDeserializedFromXml.Holiday18);
            LoadHolidayStateAllHolidays(Holiday19, tvr20Http.HolidayDeserializedFromXml.Holiday19);
            LoadHolidayStateAllHolidays(Holiday20, tvr20Http.HolidayDeserializedFromXml.Holiday20);
            LoadHolidayStateAllHolidays(Holiday21, tvr20Http.HolidayDeserializedFromXml.Holiday21);
            LoadHolidayStateAllHolidays(Holiday22, tvr20Http.HolidayDeserializedFromXml.Holiday22);
            LoadHolidayStateAllHolidays(Holiday23, tvr20Http.HolidayDeserializedFromXml.Holiday23);
            LoadHolidayStateAllHolidays(Holiday24, tvr20Http.HolidayDeserializedFromXml.Holiday24);
            LoadHolidayStateAllHolidays(Holiday25, tvr20Http.HolidayDeserializedFromXml.Holiday25);
            LoadHolidayStateAllHolidays(Holiday26, tvr20Http.HolidayDeserializedFromXml.Holiday26);
            LoadHolidayStateAllHolidays(Holiday27, tvr20Http.HolidayDeserializedFromXml.Holiday27);
            LoadHolidayStateAllHolidays(Holiday28, tvr20Http.HolidayDeserializedFromXml.Holiday28);
            LoadHolidayStateAllHolidays(Holiday29, tvr20Http.HolidayDeserializedFromXml.Holiday29);
            LoadHolidayStateAllHolidays(Holiday30, tvr20Http.HolidayDeserializedFromXml.Holiday30);
        }

        /// <summary>
        /// Copies the four holiday fields of one slot from the device entry, which must be
        /// non-null.
        /// </summary>
        private void LoadHolidayStateAllHolidays(StateDeviceHoliday holidayState, Holiday holidayDeserialized)
        {
            holidayState.Occurrence = holidayDeserialized.Occurrence;
            holidayState.OnceDate = holidayDeserialized.OnceDate;
            holidayState.AnuallyDate = holidayDeserialized.AnuallyDate;
            holidayState.OnDayDate = holidayDeserialized.OnDayDate;
        }

        /// <summary>
        /// Runs the system loaders in order: settings, network info, date and time, daylight
        /// saving, RS-232, bus, miscellaneous, disk management. Only the settings loader checks for
        /// missing sections; the others read their sections directly.
        /// </summary>
        public void LoadSystemState(Tvr20Http tvr20Http)
        {
            LoadSystemSettingsState(tvr20Http);
            LoadSystemNetworkState(tvr20Http);
            LoadDateAndTimeState(tvr20Http);
            LoadDaylightSavingsTimeState(tvr20Http);
            LoadRs232State(tvr20Http);
            LoadBus1State(tvr20Http);
            LoadMiscellaneousState(tvr20Http);
            LoadDiskManagementState(tvr20Http);
        }

        /// <summary>
        /// Copies device info in three guarded stages: the DVR info section, then the system info,
        /// then the first fan. When a stage's data is missing, the method returns early and leaves
        /// that stage's fields, and all later ones, at their previous values.
        /// </summary>
        public void LoadSystemSettingsState(Tvr20Http tvr20Http)
        {
            // Without the DVR info section nothing is copied at all.
            if (tvr20Http.DvrInfoDeserializedFromXml == null)
                return;

            SystemSettings.DvrType = tvr20Http.DvrInfoDeserializedFromXml.DvrType;
            SystemSettings.Model = tvr20Http.DvrInfoDeserializedFromXml.Model;
            SystemSettings.Codec = tvr20Http.DvrInfoDeserializedFromXml.Codec;
            SystemSettings.TelevisionEncoding = tvr20Http.DvrInfoDeserializedFromXml.TelevisionEncoding;
            SystemSettings.CurrentTime = tvr20Http.DvrInfoDeserializedFromXml.CurrentTime;
            SystemSettings.TimeFormat = tvr20Http.DvrInfoDeserializedFromXml.TimeFormat;
            SystemSettings.DateFormat = tvr20Http.DvrInfoDeserializedFromXml.DateFormat;
            SystemSettings.FramerateMaximumInCif = tvr20Http.DvrInfoDeserializedFromXml.FramerateMaximumInCif;
            SystemSettings.FrameRateMaximumInQcif = tvr20Http.DvrInfoDeserializedFromXml.FrameRateMaximumInQcif;
            SystemSettings.NumberOfChannels = tvr20Http.DvrInfoDeserializedFromXml.NumberOfVideoChannels;
            SystemSettings.NumberOfAudioInputChannels = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioChannels;
            SystemSettings.NumberOfAudioOutputChannels = tvr20Http.DvrInfoDeserializedFromXml.NumberOfAudioOutputChannels;
            SystemSettings.Language = tvr20Http.DvrInfoDeserializedFromXml.Language;

            // Firmware, model name, video standard, codec version and serial number need both the
            // info section and its SystemInfo.
            if (tvr20Http.InfoDeserializedFromXml == null || tvr20Http.InfoDeserializedFromXml.SystemInfo == null)
                return;

            SystemSettings.FirmwareVersion = tvr20Http.InfoDeserializedFromXml.SystemInfo.FirmwareVersion;
            SystemSettings.ModelName = tvr20Http.InfoDeserializedFromXml.SystemInfo.ModelName;
            SystemSettings.VideoStandardType = tvr20Http.InfoDeserializedFromXml.SystemInfo.VideoStandardType;
            SystemSettings.CodecVersion = tvr20Http.InfoDeserializedFromXml.SystemInfo.CodecVersion;
            SystemSettings.SerialNumber = tvr20Http.InfoDeserializedFromXml.SystemInfo.SerialNumber;

            // Fan status needs a non-empty FansInstalled list; a missing or empty list leaves
            // Fan1Installed as it was.
            if (tvr20Http.InfoDeserializedFromXml.DvrStatus == null || tvr20Http.InfoDeserializedFromXml.DvrStatus.FansInstalled == null || tvr20Http.InfoDeserializedFromXml.DvrStatus.FansInstalled.Count == 0)
                return;

            // Only the first reported fan is recorded, and further entries are not read.
            SystemSettings.Fan1Installed = tvr20Http.InfoDeserializedFromXml.DvrStatus.FansInstalled[0].Fan;
        }

        /// <summary>
        /// Loads the recording span and up to three disks, in list order. This method is not part
        /// of LoadState and runs as its own call. DiskDeserializedFromXml must be present.
        /// </summary>
        public void LoadDiskStatusState(Tvr20Http tvr20Http)
        {
            // The recording times are set even when no disks are listed.
            RecordingTimeStart = tvr20Http.DiskDeserializedFromXml.RecordingTimeStart;
            RecordingTimeEnd = tvr20Http.DiskDeserializedFromXml.RecordingTimeEnd;

            // Each count check returns before the next slot. With one disk only DiskStatusDisk1
            // changes, and a fourth or later disk is never read.
            if (tvr20Http.DiskDeserializedFromXml.Disks.Count < 1)
                return;

            DiskStatusDisk1.Installed = tvr20Http.DiskDeserializedFromXml.Disks[0].Installed;
            DiskStatusDisk1.TemperatureInCelcius = tvr20Http.DiskDeserializedFromXml.Disks[0].TemperatureInCelcius;
            DiskStatusDisk1.DiskSizeInGb = tvr20Http.DiskDeserializedFromXml.Disks[0].DiskSizeInGb;
            DiskStatusDisk1.DiskUsageInGb = tvr20Http.DiskDeserializedFromXml.Disks[0].DiskUsageInGb;

            if (tvr20Http.DiskDeserializedFromXml.Disks.Count < 2)
                return;

            DiskStatusDisk2.Installed = tvr20Http.DiskDeserializedFromXml.Disks[1].Installed;
            DiskStatusDisk2.TemperatureInCelcius = tvr20Http.DiskDeserializedFromXml.Disks[1].TemperatureInCelcius;
            DiskStatusDisk2.DiskSizeInGb = tvr20Http.DiskDeserializedFromXml.Disks[1].DiskSizeInGb;
            DiskStatusDisk2.DiskUsageInGb = tvr20Http.DiskDeserializedFromXml.Disks[1].DiskUsageInGb;

            if (tvr20Http.DiskDeserializedFromXml.Disks.Count < 3)
                return;

            DiskStatusDisk3.Installed = tvr20Http.DiskDeserializedFromXml.Disks[2].Installed;
            DiskStatusDisk3.TemperatureInCelcius = tvr20Http.DiskDeserializedFromXml.Disks[2].TemperatureInCelcius;
            DiskStatusDisk3.DiskSizeInGb = tvr20Http.DiskDeserializedFromXml.Disks[2].DiskSizeInGb;
            DiskStatusDisk3.DiskUsageInGb = tvr20Http.DiskDeserializedFromXml.Disks[2].DiskUsageInGb;
        }

        /// <summary>
        /// Copies the three disk-management settings; SaveState(SystemDeserializedFromXml) writes
        /// the same three fields back.
        /// </summary>
        private void LoadDiskManagementState(Tvr20Http tvr20Http)
        {
            DiskSetting.AutoErase = tvr20Http.SystemDeserializedFromXml.DiskSetting.AutoErase;
            DiskSetting.AudioEraseDurationInDays = tvr20Http.SystemDeserializedFromXml.DiskSetting.AudioEraseDurationInDays;
            DiskSetting.OverwriteDiskWhenFull = tvr20Http.SystemDeserializedFromXml.DiskSetting.OverwriteDiskWhenFull;
        }

        /// <summary>
        /// Copies eight miscellaneous system settings; the reverse copy is in
        /// SaveState(SystemDeserializedFromXml).
        /// </summary>
        private void LoadMiscellaneousState(Tvr20Http tvr20Http)
        {

            Miscellaneous.BiDirectionalAudio = tvr20Http.SystemDeserializedFromXml.Miscellaneous.BiDirectionalAudio;
            Miscellaneous.BidirectionalAudioRecord = tvr20Http.SystemDeserializedFromXml.Miscellaneous.BidirectionalAudioRecord;
            Miscellaneous.ReplayInSeconds = tvr20Http.SystemDeserializedFromXml.Miscellaneous.ReplayInSeconds;
            Miscellaneous.Timestamp = tvr20Http.SystemDeserializedFromXml.Miscellaneous.Timestamp;
            Miscellaneous.Language = tvr20Http.SystemDeserializedFromXml.Miscellaneous.Language;
            Miscellaneous.RemoteControlId = tvr20Http.SystemDeserializedFromXml.Miscellaneous.RemoteControlId;
            Miscellaneous.FrontPanelLight = tvr20Http.SystemDeserializedFromXml.Miscellaneous.FrontPanelLight;
            Miscellaneous.FrontPanelTone = tvr20Http.SystemDeserializedFromXml.Miscellaneous.FrontPanelTone;
        }

        /// <summary>
        /// Copies the Bus1 port settings into IO.Bus1. Both sides must already exist.
        /// </summary>
        private void LoadBus1State(Tvr20Http tvr20Http)
        {
            IO.Bus1.BusType = tvr20Http.SystemDeserializedFromXml.IO.Bus1.BusType;
            IO.Bus1.PtzProtocol = tvr20Http.SystemDeserializedFromXml.IO.Bus1.PtzProtocol;
            IO.Bus1.PtzId = tvr20Http.SystemDeserializedFromXml.IO.Bus1.PtzId;
            IO.Bus1.BaudRate = tvr20Http.SystemDeserializedFromXml.IO.Bus1.BaudRate;
        }

        /// <summary>
        /// Copies the RS-232 port settings into IO.Rs232. Both sides must be non-null.
        /// </summary>
        private void LoadRs232State(Tvr20Http tvr20Http)
        {
            IO.Rs232.SerialCommunicationProtocol = tvr20Http.SystemDeserializedFromXml.IO.Rs232.SerialCommunicationProtocol;
            IO.Rs232.BaudRate = tvr20Http.SystemDeserializedFromXml.IO.Rs232.BaudRate;
            IO.Rs232.DataBit = tvr20Http.SystemDeserializedFromXml.IO.Rs232.DataBit;
            IO.Rs232.StopBit = tvr20Http.SystemDeserializedFromXml.IO.Rs232.StopBit;
            IO.Rs232.Parity = tvr20Http.SystemDeserializedFromXml.IO.Rs232.Parity;
            IO.Rs232.FlowControl = tvr20Http.SystemDeserializedFromXml.IO.Rs232.FlowControl;
        }

        /// <summary>
        /// Copies the daylight saving start and end rules field by field.
        /// </summary>
        private void LoadDaylightSavingsTimeState(Tvr20Http tvr20Http)
        {
            DaylightSavingsTime.DaylightSavingsEnable = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.DaylightSavingsEnable;
            DaylightSavingsTime.StartMonth = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.StartMonth;
            DaylightSavingsTime.StartDayOfMonth = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.StartDayOfMonth;
            DaylightSavingsTime.StartDayOfWeek = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.StartDayOfWeek;
            DaylightSavingsTime.StartHour = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.StartHour;
            DaylightSavingsTime.EndMonth = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.EndMonth;
            DaylightSavingsTime.EndDayOfMonth = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.EndDayOfMonth;
            DaylightSavingsTime.EndDayOfWeek = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.EndDayOfWeek;
            DaylightSavingsTime.EndHour = tvr20Http.SystemDeserializedFromXml.DaylightSavingsTime.EndHour;
        }

        /// <summary>
        /// Copies the clock and NTP settings. CurrentTime is nullable on this side, and
        /// SaveState(SystemDeserializedFromXml) later requires it to hold a value.
        /// </summary>
        private void LoadDateAndTimeState(Tvr20Http tvr20Http)
        {
            DateAndTime.CurrentTime = tvr20Http.SystemDeserializedFromXml.DateAndTime.CurrentTime;
            DateAndTime.DateFormat = tvr20Http.SystemDeserializedFromXml.DateAndTime.DateFormat;
            DateAndTime.TimeFormat = tvr20Http.SystemDeserializedFromXml.DateAndTime.TimeFormat;
            DateAndTime.TimeZone = tvr20Http.SystemDeserializedFromXml.DateAndTime.TimeZone;
            DateAndTime.NtpEnable = tvr20Http.SystemDeserializedFromXml.DateAndTime.NtpEnable;
            DateAndTime.NtpSyncInterval = tvr20Http.SystemDeserializedFromXml.DateAndTime.NtpSyncInterval;
            DateAndTime.NtpServer = tvr20Http.SystemDeserializedFromXml.DateAndTime.NtpServer;
        }

        /// <summary>
        /// Copies network info from the info section. Unlike LoadSystemSettingsState it has no null
        /// checks, so InfoDeserializedFromXml and its NetworkInfo must both be present or this
        /// throws NullReferenceException.
        /// </summary>
        public void LoadSystemNetworkState(Tvr20Http tvr20Http)
        {
            SystemNetwork.DvrName = tvr20Http.InfoDeserializedFromXml.NetworkInfo.DvrName;
            SystemNetwork.NetworkId = tvr20Http.InfoDeserializedFromXml.NetworkInfo.NetworkId;
            SystemNetwork.MacAddress = tvr20Http.InfoDeserializedFromXml.NetworkInfo.MacAddress;
            SystemNetwork.IpAddress = tvr20Http.InfoDeserializedFromXml.NetworkInfo.IpAddress;
            SystemNetwork.Ddns = tvr20Http.InfoDeserializedFromXml.NetworkInfo.Ddns;
            SystemNetwork.EmailSetup = tvr20Http.InfoDeserializedFromXml.NetworkInfo.EmailSetup;
            SystemNetwork.Recipient1IpAddress = tvr20Http.InfoDeserializedFromXml.NetworkInfo.Recipient1IpAddress;
        }

        /// <summary>
        /// Copies six notification switches: alarms, motion and video loss, each by email and by
        /// IP.
        /// </summary>
        private void LoadNotificationState(Tvr20Http tvr20Http)
        {
            Notification.AlarmsByEmail = tvr20Http.NetworkDeserializedFromXml.Notification.AlarmsByEmail;
            Notification.AlarmsByIp = tvr20Http.NetworkDeserializedFromXml.Notification.AlarmsByIp;
            Notification.MotionByEmail = tvr20Http.NetworkDeserializedFromXml.Notification.MotionByEmail;
            Notification.MotionByIp = tvr20Http.NetworkDeserializedFromXml.Notification.MotionByIp;
            Notification.VideoLossByEmail = tvr20Http.NetworkDeserializedFromXml.Notification.VideoLossByEmail;
            Notification.VideoLossByIp = tvr20Http.NetworkDeserializedFromXml.Notification.VideoLossByIp;
        }

        /// <summary>
        /// Reads the network alarm settings from tvr20Http. The overload further down that takes a
        /// NetworkDeserializedFromXml copies in the opposite direction.
        /// </summary>
        private void LoadNetworkAlarmState(Tvr20Http tvr20Http)
        {
            Alarm.Recipient1IpAddress = tvr20Http.NetworkDeserializedFromXml.Alarm.Recipient1IpAddress;
            Alarm.Recipient2IpAddress = tvr20Http.NetworkDeserializedFromXml.Alarm.Recipient2IpAddress;
            Alarm.Recipient3IpAddress = tvr20Http.NetworkDeserializedFromXml.Alarm.Recipient3IpAddress;
            Alarm.Protocol = tvr20Http.NetworkDeserializedFromXml.Alarm.Protocol;
            Alarm.Port = tvr20Http.NetworkDeserializedFromXml.Alarm.Port;
            Alarm.NetworkId = tvr20Http.NetworkDeserializedFromXml.Alarm.NetworkId;
        }

        /// <summary>
        /// Copies the SMTP settings, including the credentials, into Email.
        /// </summary>
        private void LoadEmailState(Tvr20Http tvr20Http)
        {
            Email.SmtpServer = tvr20Http.NetworkDeserializedFromXml.Email.SmtpServer;
            Email.SmtpPort = tvr20Http.NetworkDeserializedFromXml.Email.SmtpPort;
            Email.Authenticate = tvr20Http.NetworkDeserializedFromXml.Email.Authenticate;
            Email.Username = tvr20Http.NetworkDeserializedFromXml.Email.Username;
            Email.Password = tvr20Http.NetworkDeserializedFromXml.Email.Password;
            Email.EmailOfSender = tvr20Http.NetworkDeserializedFromXml.Email.EmailOfSender;
            Email.EmailOfRecipient1 = tvr20Http.NetworkDeserializedFromXml.Email.EmailOfRecipient1;
            Email.EmailOfRecipient2 = tvr20Http.NetworkDeserializedFromXml.Email.EmailOfRecipient2;
            Email.EmailOfRecipient3 = tvr20Http.NetworkDeserializedFromXml.Email.EmailOfRecipient3;
            Email.EmailSubject = tvr20Http.NetworkDeserializedFromXml.Email.EmailSubject;
            Email.UseSsl = tvr20Http.NetworkDeserializedFromXml.Email.UseSsl;
            Email.UsePassword = tvr20Http.NetworkDeserializedFromXml.Email.UsePassword;

        }

        /// <summary>
        /// Copies the dynamic DNS settings into Ddns.
        /// </summary>
        private void LoadDdnsState(Tvr20Http tvr20Http)
        {
            Ddns.DdnsService = tvr20Http.NetworkDeserializedFromXml.Ddns.DdnsService;
            Ddns.DvrName = tvr20Http.NetworkDeserializedFromXml.Ddns.DvrName;
            Ddns.HostName = tvr20Http.NetworkDeserializedFromXml.Ddns.HostName;
            Ddns.Username = tvr20Http.NetworkDeserializedFromXml.Ddns.Username;
            Ddns.Password = tvr20Http.NetworkDeserializedFromXml.Ddns.Password;
            Ddns.UsePassword = tvr20Http.NetworkDeserializedFromXml.Ddns.UsePassword;
        }

        /// <summary>
        /// Copies static and DHCP addressing, credentials, ports and the bandwidth limit into Lan.
        /// </summary>
        public void LoadLanState(Tvr20Http tvr20Http)
        {
            Lan.NetworkType = tvr20Http.NetworkDeserializedFromXml.Lan.NetworkType;
            Lan.IpAddress = tvr20Http.NetworkDeserializedFromXml.Lan.IpAddress;
            Lan.SubnetMask = tvr20Http.NetworkDeserializedFromXml.Lan.SubnetMask;
            Lan.Gateway = tvr20Http.NetworkDeserializedFromXml.Lan.Gateway;
            Lan.DnsServer1 = tvr20Http.NetworkDeserializedFromXml.Lan.DnsServer1;
            Lan.DnsServer2 = tvr20Http.NetworkDeserializedFromXml.Lan.DnsServer2;
            Lan.DhcpIpAddress = tvr20Http.NetworkDeserializedFromXml.Lan.DhcpIpAddress;
            Lan.DhcpSubnetMask = tvr20Http.NetworkDeserializedFromXml.Lan.DhcpSubnetMask;
            Lan.DhcpGateway = tvr20Http.NetworkDeserializedFromXml.Lan.DhcpGateway;
            Lan.DhcpDnsServer1 = tvr20Http.NetworkDeserializedFromXml.Lan.DhcpDnsServer1;
            Lan.DhcpDnsServer2 = tvr20Http.NetworkDeserializedFromXml.Lan.DhcpDnsServer2;
            Lan.Username = tvr20Http.NetworkDeserializedFromXml.Lan.Username;
            Lan.Password = tvr20Http.NetworkDeserializedFromXml.Lan.Password;
            Lan.HttpPort = tvr20Http.NetworkDeserializedFromXml.Lan.HttpPort;
            Lan.ControlPort = tvr20Http.NetworkDeserializedFromXml.Lan.ControlPort;
            Lan.BandwidthLimit = tvr20Http.NetworkDeserializedFromXml.Lan.BandwidthLimit;
            Lan.UsePassword = tvr20Http.NetworkDeserializedFromXml.Lan.UsePassword;
        }

        public bool RequiresReboot { get; set; }

        /// <summary>
        /// Writes the whole network group into the given section object: LAN, DDNS, email, network
        /// alarm and notification. The section and each of its sub-objects must exist.
        /// </summary>
        public void SaveState(NetworkDeserializedFromXml networkDeserializedFromXml)
        {
            SaveLanState(networkDeserializedFromXml);
            SateDdnsState(networkDeserializedFromXml);
            SaveEmailState(networkDeserializedFromXml);
            // This overload of LoadNetworkAlarmState copies outward, from Alarm into
            // networkDeserializedFromXml.Alarm.
            LoadNetworkAlarmState(networkDeserializedFromXml);
            SaveNotificationState(networkDeserializedFromXml);
        }

        /// <summary>
        /// Writes the editable system groups into the section. SystemSettings and SystemNetwork are
        /// not written; here they are only ever loaded.
        /// </summary>
        public void SaveState(SystemDeserializedFromXml systemDeserializedFromXml)
        {
            // CurrentTime is nullable on this side. .Value throws InvalidOperationException when
            // it is empty, and because this is the first assignment, the section is left unchanged
            // in that case.
            systemDeserializedFromXml.DateAndTime.CurrentTime = DateAndTime.CurrentTime.Value;
            systemDeserializedFromXml.DateAndTime.DateFormat = DateAndTime.DateFormat;
            systemDeserializedFromXml.DateAndTime.TimeFormat = DateAndTime.TimeFormat;
            systemDeserializedFromXml.DateAndTime.TimeZone = DateAndTime.TimeZone;
            systemDeserializedFromXml.DateAndTime.NtpEnable = DateAndTime.NtpEnable;
            systemDeserializedFromXml.DateAndTime.NtpSyncInterval = DateAndTime.NtpSyncInterval;
            systemDeserializedFromXml.DateAndTime.NtpServer = DateAndTime.NtpServer;

            systemDeserializedFromXml.DaylightSavingsTime.DaylightSavingsEnable = DaylightSavingsTime.DaylightSavingsEnable;
            systemDeserializedFromXml.DaylightSavingsTime.StartMonth = DaylightSavingsTime.StartMonth;
            systemDeserializedFromXml.DaylightSavingsTime.StartDayOfMonth = DaylightSavingsTime.StartDayOfMonth;
            systemDeserializedFromXml.DaylightSavingsTime.StartDayOfWeek = DaylightSavingsTime.StartDayOfWeek;
            systemDeserializedFromXml.DaylightSavingsTime.StartHour = DaylightSavingsTime.StartHour;
            systemDeserializedFromXml.DaylightSavingsTime.EndMonth = DaylightSavingsTime.EndMonth;
            systemDeserializedFromXml.DaylightSavingsTime.EndDayOfMonth = DaylightSavingsTime.EndDayOfMonth;
            systemDeserializedFromXml.DaylightSavingsTime.EndDayOfWeek = DaylightSavingsTime.EndDayOfWeek;
            systemDeserializedFromXml.DaylightSavingsTime.EndHour = DaylightSavingsTime.EndHour;

            systemDeserializedFromXml.IO.Rs232.SerialCommunicationProtocol = IO.Rs232.SerialCommunicationProtocol;
            systemDeserializedFromXml.IO.Rs232.BaudRate = IO.Rs232.BaudRate;
            systemDeserializedFromXml.IO.Rs232.DataBit = IO.Rs232.DataBit;
            systemDeserializedFromXml.IO.Rs232.StopBit = IO.Rs232.StopBit;
            systemDeserializedFromXml.IO.Rs232.Parity = IO.Rs232.Parity;
            systemDeserializedFromXml.IO.Rs232.FlowControl = IO.Rs232.FlowControl;

            systemDeserializedFromXml.IO.Bus1.BusType = IO.Bus1.BusType;
            systemDeserializedFromXml.IO.Bus1.PtzProtocol = IO.Bus1.PtzProtocol;
            systemDeserializedFromXml.IO.Bus1.PtzId = IO.Bus1.PtzId;
            systemDeserializedFromXml.IO.Bus1.BaudRate = IO.Bus1.BaudRate;

            systemDeserializedFromXml.Miscellaneous.BiDirectionalAudio = Miscellaneous.BiDirectionalAudio;
            systemDeserializedFromXml.Miscellaneous.BidirectionalAudioRecord = Miscellaneous.BidirectionalAudioRecord;
            systemDeserializedFromXml.Miscellaneous.ReplayInSeconds = Miscellaneous.ReplayInSeconds;
            systemDeserializedFromXml.Miscellaneous.Timestamp = Miscellaneous.Timestamp;
            systemDeserializedFromXml.Miscellaneous.Language = Miscellaneous.Language;
            systemDeserializedFromXml.Miscellaneous.RemoteControlId = Miscellaneous.RemoteControlId;
            systemDeserializedFromXml.Miscellaneous.FrontPanelLight = Miscellaneous.FrontPanelLight;
            systemDeserializedFromXml.Miscellaneous.FrontPanelTone = Miscellaneous.FrontPanelTone;

            systemDeserializedFromXml.DiskSetting.AutoErase = DiskSetting.AutoErase;
            systemDeserializedFromXml.DiskSetting.AudioEraseDurationInDays = DiskSetting.AudioEraseDurationInDays;
            systemDeserializedFromXml.DiskSetting.OverwriteDiskWhenFull = DiskSetting.OverwriteDiskWhenFull;
        }

        /// <summary>
        /// Writes every schedule field into the section. The framerate fields are assigned in a
        /// different order than in LoadScheduleState, which has no effect because each assignment
        /// is independent.
        /// </summary>
        public void SaveState(ScheduleDeserializedFromXml scheduleDeserializedFromXml)
        {
            scheduleDeserializedFromXml.RecordBySchedule = RecordingSchedule.RecordBySchedule;
            scheduleDeserializedFromXml.WeekendStart = RecordingSchedule.WeekendStart;
            scheduleDeserializedFromXml.WeekendStartHour = RecordingSchedule.WeekendStartHour;
            scheduleDeserializedFromXml.WeekendStartMinute = RecordingSchedule.WeekendStartMinute;
            scheduleDeserializedFromXml.WeekendEnd = RecordingSchedule.WeekendEnd;
            scheduleDeserializedFromXml.WeekendEndHour = RecordingSchedule.WeekendEndHour;
            scheduleDeserializedFromXml.WeekendEndMinute = RecordingSchedule.WeekendEndMinute;
            scheduleDeserializedFromXml.DaytimeStartHour = RecordingSchedule.DaytimeStartHour;
            scheduleDeserializedFromXml.DaytimeStartMinute = RecordingSchedule.DaytimeStartMinute;
            scheduleDeserializedFromXml.DaytimeEndHour = RecordingSchedule.DaytimeEndHour;
            scheduleDeserializedFromXml.DaytimeEndMinute = RecordingSchedule.DaytimeEndMinute;
            scheduleDeserializedFromXml.WeekendRecordMode = RecordingSchedule.WeekendRecordMode;
            scheduleDeserializedFromXml.WeekdayDayRecordMode = RecordingSchedule.WeekdayDayRecordMode;
            scheduleDeserializedFromXml.WeekdayNightRecordMode = RecordingSchedule.WeekdayNightRecordMode;
            scheduleDeserializedFromXml.HolidayRecordMode = RecordingSchedule.HolidayRecordMode;
            scheduleDeserializedFromXml.WeekendResolution = RecordingSchedule.WeekendResolution;
            scheduleDeserializedFromXml.WeekdayDayResolution = RecordingSchedule.WeekdayDayResolution;
            scheduleDeserializedFromXml.WeekdayNightResolution = RecordingSchedule.WeekdayNightResolution;
            scheduleDeserializedFromXml.HolidayResolution = RecordingSchedule.HolidayResolution;
            scheduleDeserializedFromXml.WeekendFramerateOnEvent = RecordingSchedule.WeekendFramerateOnEvent;
            scheduleDeserializedFromXml.WeekendFramerateOnAlarm = RecordingSchedule.WeekendFramerateOnAlarm;
            scheduleDeserializedFromXml.WeekdayDayFramerateOnEvent = RecordingSchedule.WeekdayDayFramerateOnEvent;
            scheduleDeserializedFromXml.WeekdayDayFramerateOnAlarm = RecordingSchedule.WeekdayDayFramerateOnAlarm;
            scheduleDeserializedFromXml.WeekdayNightFramerateOnEvent = RecordingSchedule.WeekdayNightFramerateOnEvent;
            scheduleDeserializedFromXml.WeekdayNightFramerateOnAlarm = RecordingSchedule.WeekdayNightFramerateOnAlarm;
            scheduleDeserializedFromXml.HolidayFramerateOnEvent = RecordingSchedule.HolidayFramerateOnEvent;
            scheduleDeserializedFromXml.HolidayFramerateOnAlarm = RecordingSchedule.HolidayFramerateOnAlarm;
            scheduleDeserializedFromXml.WeekendRecordAudio = RecordingSchedule.WeekendRecordAudio;
            scheduleDeserializedFromXml.WeekdayDayRecordAudio = RecordingSchedule.WeekdayDayRecordAudio;
            scheduleDeserializedFromXml.WeekdayNightRecordAudio = RecordingSchedule.WeekdayNightRecordAudio;
            scheduleDeserializedFromXml.HolidayRecordAudio = RecordingSchedule.HolidayRecordAudio;
        }

        /// <summary>
        /// Writes the six notification switches back into the section.
        /// </summary>
        private void SaveNotificationState(NetworkDeserializedFromXml networkDeserializedFromXml)
        {
            networkDeserializedFromXml.Notification.AlarmsByEmail = Notification.AlarmsByEmail;
            networkDeserializedFromXml.Notification.AlarmsByIp = Notification.AlarmsByIp;
            networkDeserializedFromXml.Notification.MotionByEmail = Notification.MotionByEmail;
            networkDeserializedFromXml.Notification.MotionByIp = Notification.MotionByIp;
            networkDeserializedFromXml.Notification.VideoLossByEmail = Notification.VideoLossByEmail;
            networkDeserializedFromXml.Notification.VideoLossByIp = Notification.VideoLossByIp;
        }

        /// <summary>
        /// Writes the recipient addresses, protocol, port and network id from Alarm into the
        /// section's Alarm.
        /// </summary>
        private void LoadNetworkAlarmState(NetworkDeserializedFromXml networkDeserializedFromXml)
        {
            networkDeserializedFromXml.Alarm.Recipient1IpAddress = Alarm.Recipient1IpAddress;
            networkDeserializedFromXml.Alarm.Recipient2IpAddress = Alarm.Recipient2IpAddress;
            networkDeserializedFromXml.Alarm.Recipient3IpAddress = Alarm.Recipient3IpAddress;
            networkDeserializedFromXml.Alarm.Protocol = Alarm.Protocol;
            networkDeserializedFromXml.Alarm.Port = Alarm.Port;
            networkDeserializedFromXml.Alarm.NetworkId = Alarm.NetworkId;
        }

        /// <summary>
        /// Writes the SMTP settings, including the stored credentials, back into the section.
        /// </summary>
        private void SaveEmailState(NetworkDeserializedFromXml networkDeserializedFromXml)
        {
            networkDeserializedFromXml.Email.SmtpServer = Email.SmtpServer;
            networkDeserializedFromXml.Email.SmtpPort = Email.SmtpPort;
            networkDeserializedFromXml.Email.Authenticate = Email.Authenticate;
            networkDeserializedFromXml.Email.Username = Email.Username;
            networkDeserializedFromXml.Email.Password = Email.Password;
            networkDeserializedFromXml.Email.EmailOfSender = Email.EmailOfSender;
            networkDeserializedFromXml.Email.EmailOfRecipient1 = Email.EmailOfRecipient1;
            networkDeserializedFromXml.Email.EmailOfRecipient2 = Email.EmailOfRecipient2;
            networkDeserializedFromXml.Email.EmailOfRecipient3 = Email.EmailOfRecipient3;
            networkDeserializedFromXml.Email.EmailSubject = Email.EmailSubject;
            networkDeserializedFromXml.Email.UseSsl = Email.UseSsl;
            networkDeserializedFromXml.Email.UsePassword = Email.UsePassword;

        }

        /// <summary>
        /// Writes the dynamic DNS settings back; SaveState(NetworkDeserializedFromXml) calls it
        /// under this name.
        /// </summary>
        private void SateDdnsState(NetworkDeserializedFromXml networkDeserializedFromXml)
        {
            networkDeserializedFromXml.Ddns.DdnsService = Ddns.DdnsService;
            networkDeserializedFromXml.Ddns.DvrName = Ddns.DvrName;
            networkDeserializedFromXml.Ddns.HostName = Ddns.HostName;
            networkDeserializedFromXml.Ddns.Username = Ddns.Username;
            networkDeserializedFromXml.Ddns.Password = Ddns.Password;
            networkDeserializedFromXml.Ddns.UsePassword = Ddns.UsePassword;
        }

        /// <summary>
        /// Writes all LAN fields back, field for field against LoadLanState.
        /// </summary>
        private void SaveLanState(NetworkDeserializedFromXml networkDeserializedFromXml)
        {
            networkDeserializedFromXml.Lan.NetworkType = Lan.NetworkType;
            networkDeserializedFromXml.Lan.IpAddress = Lan.IpAddress;
            networkDeserializedFromXml.Lan.SubnetMask = Lan.SubnetMask;
            networkDeserializedFromXml.Lan.Gateway = Lan.Gateway;
            networkDeserializedFromXml.Lan.DnsServer1 = Lan.DnsServer1;
            networkDeserializedFromXml.Lan.DnsServer2 = Lan.DnsServer2;
            networkDeserializedFromXml.Lan.DhcpIpAddress = Lan.DhcpIpAddress;
            networkDeserializedFromXml.Lan.DhcpSubnetMask = Lan.DhcpSubnetMask;
            networkDeserializedFromXml.Lan.DhcpGateway = Lan.DhcpGateway;
            networkDeserializedFromXml.Lan.DhcpDnsServer1 = Lan.DhcpDnsServer1;
            networkDeserializedFromXml.Lan.DhcpDnsServer2 = Lan.DhcpDnsServer2;
            networkDeserializedFromXml.Lan.Username = Lan.Username;
            networkDeserializedFromXml.Lan.Password = Lan.Password;
            networkDeserializedFromXml.Lan.HttpPort = Lan.HttpPort;
            networkDeserializedFromXml.Lan.ControlPort = Lan.ControlPort;
            networkDeserializedFromXml.Lan.BandwidthLimit = Lan.BandwidthLimit;
            networkDeserializedFromXml.Lan.UsePassword = Lan.UsePassword;
        }

        /// <summary>
        /// Writes each of the seven event objects into the matching event in the section, so every
        /// event object in the section must exist.
        /// </summary>
        public void SaveState(EventDeserializedFromXml eventDeserializedFromXml)
        {
            SaveSystemEventNetworkLossState(NetworkLossEvent, eventDeserializedFromXml.NetworkLossEvent);
            SaveSystemEventHarddriveFailureState(HardDriveFailureEvent, eventDeserializedFromXml.HardDriveFailureEvent);
            SaveSystemEventTemperatureState(TemperatureEvent, eventDeserializedFromXml.TemperatureEvent);
            SaveSystemEventFanFailureState(FanFailureEvent, eventDeserializedFromXml.FanFailureEvent);
            SaveSystemEventPowerUp(PowerUpEvent, eventDeserializedFromXml.PowerUpEvent);
            SaveSystemEventUserLockout(UserLockoutEvent, eventDeserializedFromXml.UserLockoutEvent);
            SaveSystemEventRecordFailure(RecordFailureEvent, eventDeserializedFromXml.RecordFailureEvent);
        }

        /// <summary>
        /// Copies all seven fields, including the four alarm outputs, without checking the output
        /// count again; the count gating happened at load time.
        /// </summary>
        private void SaveSystemEventRecordFailure(StateDeviceRecordFailureEvent recordFailureEventState, RecordFailureEvent recordFailureEventDeserialized)
        {
            recordFailureEventDeserialized.Buzzer = recordFailureEventState.Buzzer;
            recordFailureEventDeserialized.Email = recordFailureEventState.Email;
            recordFailureEventDeserialized.Remote = recordFailureEventState.Remote;
            recordFailureEventDeserialized.AlarmOutput1 = recordFailureEventState.AlarmOutput1;
            recordFailureEventDeserialized.AlarmOutput2 = recordFailureEventState.AlarmOutput2;
            recordFailureEventDeserialized.AlarmOutput3 = recordFailureEventState.AlarmOutput3;
            recordFailureEventDeserialized.AlarmOutput4 = recordFailureEventState.AlarmOutput4;
        }

        /// <summary>
        /// Same seven-field copy for the user-lockout event.
        /// </summary>
        private void SaveSystemEventUserLockout(StateDeviceUserLockoutEvent userLockoutEventState, UserLockoutEvent userLockoutEventDeserialized)
        {
            userLockoutEventDeserialized.Buzzer = userLockoutEventState.Buzzer;
            userLockoutEventDeserialized.Email = userLockoutEventState.Email;
            userLockoutEventDeserialized.Remote = userLockoutEventState.Remote;
            userLockoutEventDeserialized.AlarmOutput1 = userLockoutEventState.AlarmOutput1;
            userLockoutEventDeserialized.AlarmOutput2 = userLockoutEventState.AlarmOutput2;
            userLockoutEventDeserialized.AlarmOutput3 = userLockoutEventState.AlarmOutput3;
            userLockoutEventDeserialized.AlarmOutput4 = userLockoutEventState.AlarmOutput4;
        }

        /// <summary>
        /// Same seven-field copy for the power-up event.
        /// </summary>
        private void SaveSystemEventPowerUp(StateDevicePowerUpEvent powerUpEventState, PowerUpEvent powerUpEventDeserialized)
        {
            powerUpEventDeserialized.Buzzer = powerUpEventState.Buzzer;
            powerUpEventDeserialized.Email = powerUpEventState.Email;
            powerUpEventDeserialized.Remote = powerUpEventState.Remote;
            powerUpEventDeserialized.AlarmOutput1 = powerUpEventState.AlarmOutput1;
            powerUpEventDeserialized.AlarmOutput2 = powerUpEventState.AlarmOutput2;
            powerUpEventDeserialized.AlarmOutput3 = powerUpEventState.AlarmOutput3;
            powerUpEventDeserialized.AlarmOutput4 = powerUpEventState.AlarmOutput4;

        }

        /// <summary>
        /// Same seven-field copy for the fan-failure event.
        /// </summary>
        private void SaveSystemEventFanFailureState(StateDeviceFanFailureEvent fanFailureEventState, FanFailureEvent fanFailureEventDeserialized)
        {
            fanFailureEventDeserialized.Buzzer = fanFailureEventState.Buzzer;
            fanFailureEventDeserialized.Email = fanFailureEventState.Email;
            fanFailureEventDeserialized.Remote = fanFailureEventState.Remote;
            fanFailureEventDeserialized.AlarmOutput1 = fanFailureEventState.AlarmOutput1;
            fanFailureEventDeserialized.AlarmOutput2 = fanFailureEventState.AlarmOutput2;
            fanFailureEventDeserialized.AlarmOutput3 = fanFailureEventState.AlarmOutput3;
            fanFailureEventDeserialized.AlarmOutput4 = fanFailureEventState.AlarmOutput4;
        }

        /// <summary>
        /// Same seven-field copy for the temperature event.
        /// </summary>
        private void SaveSystemEventTemperatureState(StateDeviceTemperatureEvent temperatureEventState, TemperatureEvent temperatureEventDeserialized)
        {
            temperatureEventDeserialized.Buzzer = temperatureEventState.Buzzer;
            temperatureEventDeserialized.Email = temperatureEventState.Email;
            temperatureEventDeserialized.Remote = temperatureEventState.Remote;
            temperatureEventDeserialized.AlarmOutput1 = temperatureEventState.AlarmOutput1;
            temperatureEventDeserialized.AlarmOutput2 = temperatureEventState.AlarmOutput2;
            temperatureEventDeserialized.AlarmOutput3 = temperatureEventState.AlarmOutput3;
            temperatureEventDeserialized.AlarmOutput4 = temperatureEventState.AlarmOutput4;

        }

        /// <summary>
        /// Same seven-field copy for the hard-drive failure event.
        /// </summary>
        private void SaveSystemEventHarddriveFailureState(StateDeviceHarddriveFailureEvent harddriveFailureEventState, HardDriveFailureEvent hardDriveFailureEventDeserialized)
        {
            hardDriveFailureEventDeserialized.Buzzer = harddriveFailureEventState.Buzzer;
            hardDriveFailureEventDeserialized.Email = harddriveFailureEventState.Email;
            hardDriveFailureEventDeserialized.Remote = harddriveFailureEventState.Remote;
            hardDriveFailureEventDeserialized.AlarmOutput1 = harddriveFailureEventState.AlarmOutput1;
            hardDriveFailureEventDeserialized.AlarmOutput2 = harddriveFailureEventState.AlarmOutput2;
            hardDriveFailureEventDeserialized.AlarmOutput3 = harddriveFailureEventState.AlarmOutput3;
            hardDriveFailureEventDeserialized.AlarmOutput4 = harddriveFailureEventState.AlarmOutput4;
        }

        /// <summary>
        /// Same seven-field copy for the network-loss event.
        /// </summary>
        private void SaveSystemEventNetworkLossState(StateDeviceNetworkLossEvent networkLossEventState, NetworkLossEvent networkLossEventDeserialized)
        {
            networkLossEventDeserialized.Buzzer = networkLossEventState.Buzzer;
            networkLossEventDeserialized.Email = networkLossEventState.Email;
            networkLossEventDeserialized.Remote = networkLossEventState.Remote;
            networkLossEventDeserialized.AlarmOutput1 = networkLossEventState.AlarmOutput1;
            networkLossEventDeserialized.AlarmOutput2 = networkLossEventState.AlarmOutput2;
            networkLossEventDeserialized.AlarmOutput3 = networkLossEventState.AlarmOutput3;
            networkLossEventDeserialized.AlarmOutput4 = networkLossEventState.AlarmOutput4;
        }

        /// <summary>
        /// Writes the thirty holiday slots back, slot N into HolidayN. Each section holiday must be
        /// non-null.
        /// </summary>
        public void SaveState(HolidayDeserializedFromXml holidayDeserializedFromXml)
        {
            SaveHolidayState(Holiday1, holidayDeserializedFromXml.Holiday1);
            SaveHolidayState(Holiday2, holidayDeserializedFromXml.Holiday2);
            SaveHolidayState(Holiday3, holidayDeserializedFromXml.Holiday3);
            SaveHolidayState(Holiday4, holidayDeserializedFromXml.Holiday4);
            SaveHolidayState(Holiday5, holidayDeserializedFromXml.Holiday5);
            SaveHolidayState(Holiday6, holidayDeserializedFromXml.Holiday6);
            SaveHolidayState(Holiday7, holidayDeserializedFromXml.Holiday7);
            SaveHolidayState(Holiday8, holidayDeserializedFromXml.Holiday8);
            SaveHolidayState(Holiday9, holidayDeserializedFromXml.Holiday9);
            SaveHolidayState(Holiday10, holidayDeserializedFromXml.Holiday10);
            SaveHolidayState(Holiday11, holidayDeserializedFromXml.Holiday11);
            SaveHolidayState(Holiday12, holidayDeserializedFromXml.Holiday12);
            SaveHolidayState(Holiday13, holidayDeserializedFromXml.Holiday13);
            SaveHolidayState(Holiday14, holidayDeserializedFromXml.Holiday14);
            SaveHolidayState(Holiday15, holidayDeserializedFromXml.Holiday15);
            SaveHolidayState(Holiday16, holidayDeserializedFromXml.Holiday16);
            SaveHolidayState(Holiday17, holidayDeserializedFromXml.Holiday17);
            SaveHolidayState(Holiday18, holidayDeserializedFromXml.Holiday18);
            SaveHolidayState(Holiday19, holidayDeserializedFromXml.Holiday19);
            SaveHolidayState(Holiday20, holidayDeserializedFromXml.Holiday20);
            SaveHolidayState(Holiday21, holidayDeserializedFromXml.Holiday21);
            SaveHolidayState(Holiday22, holidayDeserializedFromXml.Holiday22);
            SaveHolidayState(Holiday23, holidayDeserializedFromXml.Holiday23);
            SaveHolidayState(Holiday24, holidayDeserializedFromXml.Holiday24);
            SaveHolidayState(Holiday25, holidayDeserializedFromXml.Holiday25);
            SaveHolidayState(Holiday26, holidayDeserializedFromXml.Holiday26);
            SaveHolidayState(Holiday27, holidayDeserializedFromXml.Holiday27);
            SaveHolidayState(Holiday28, holidayDeserializedFromXml.Holiday28);
            SaveHolidayState(Holiday29, holidayDeserializedFromXml.Holiday29);
            SaveHolidayState(Holiday30, holidayDeserializedFromXml.Holiday30);
        }

        /// <summary>
        /// Reverse of the two-argument holiday loader: the four fields flow from the state slot
        /// into the section entry.
        /// </summary>
        private void SaveHolidayState(StateDeviceHoliday holidayState, Holiday holidayDeserialized)
        {
            holidayDeserialized.Occurrence = holidayState.Occurrence;
            holidayDeserialized.OnceDate = holidayState.OnceDate;
            holidayDeserialized.AnuallyDate = holidayState.AnuallyDate;
            holidayDeserialized.OnDayDate = holidayState.OnDayDate;
        }

        /// <summary>
        /// Writes only the alarms both sides have. With 4 alarms here and 2 in the section, alarms
        /// 0 and 1 are written; the extra state alarms are ignored, and extra section alarms keep
        /// their values.
        /// </summary>
        public void SaveState(AlarmDeserializedFromXml alarmDeserializedFromXml)
        {
            var numberOfAlarmsToUpdate = Math.Min(Alarms.Count, alarmDeserializedFromXml.Alarms.Count);
            for (var i = 0; i < numberOfAlarmsToUpdate; i++)
            {
                SaveAlarmState(Alarms[i], alarmDeserializedFromXml.Alarms[i]);
            }
        }

        /// <summary>
        /// Copies every alarm field into the section entry, including outputs that the load forced
        /// to false because the device has fewer outputs.
        /// </summary>
        private void SaveAlarmState(StateDeviceAlarm alarmState, AlarmDeserializedFromXml.Alarm alarmDeserialized)
        {
            alarmDeserialized.AlarmMode = alarmState.AlarmMode;
            alarmDeserialized.Timeout = alarmState.Timeout;
            alarmDeserialized.InputType = alarmState.InputType;
            alarmDeserialized.AlarmBuzzer = alarmState.AlarmBuzzer;
            alarmDeserialized.VideoLossBuzzer = alarmState.VideoLossBuzzer;
            alarmDeserialized.PtzPreset = alarmState.PtzPreset;
            alarmDeserialized.PtzCamera = alarmState.PtzCamera;
            alarmDeserialized.ProtectVideoOnAlarm = alarmState.ProtectVideoOnAlarm;
            alarmDeserialized.AlarmFramerate = alarmState.AlarmFramerate;
            alarmDeserialized.AlarmFramerateForSecondaryStream = alarmState.AlarmFramerateForSecondaryStream;
            alarmDeserialized.PreAlarmRecording = alarmState.PreAlarmRecording;
            alarmDeserialized.PostAlarmRecording = alarmState.PostAlarmRecording;
            alarmDeserialized.AlarmOutput1 = alarmState.AlarmOutput1;
            alarmDeserialized.AlarmOutput2 = alarmState.AlarmOutput2;
            alarmDeserialized.AlarmOutput3 = alarmState.AlarmOutput3;
            alarmDeserialized.AlarmOutput4 = alarmState.AlarmOutput4;
        }

        /// <summary>
        /// Writes camera and motion settings for the cameras that both this state and the camera
        /// section have. MotionForCameras is indexed with the same bound, so it must be at least
        /// that long.
        /// </summary>
        public void SaveState(CameraDeserializedFromXml cameraDeserializedFromXml, MotionDeserializedFromXml motionDeserializedFromXml)
        {
            // Takes the smaller of the two camera counts: with 16 here and 8 in the section,
            // cameras 0 through 7 are written.
            var movement = Math.Min(Cameras.Count, cameraDeserializedFromXml.Cameras.Count);
            for (var i = 0; i < movement; i++)
            {
                // Index i ties state camera i to camera-section entry i and motion entry i.
                SaveCameraState(Cameras[i], cameraDeserializedFromXml.Cameras[i], motionDeserializedFromXml.MotionForCameras[i]);
            }
        }

        /// <summary>
        /// Writes the camera fields into the camera section and the motion fields into the motion
        /// section, field for field against LoadCameraState.
        /// </summary>
        private void SaveCameraState(StateDeviceCamera cameraState, CameraDeserializedFromXml.Camera cameraDeserialized, MotionDeserializedFromXml.MotionForCamera motionDeserialized)
        {
            cameraDeserialized.Title = cameraState.Title;
            cameraDeserialized.RecordMode = cameraState.RecordMode;
            cameraDeserialized.Covert = cameraState.Covert;
            cameraDeserialized.Resolution = cameraState.Resolution;
            cameraDeserialized.ImageQuality = cameraState.ImageQuality;
            cameraDeserialized.Framerate = cameraState.Framerate;
            cameraDeserialized.FramerateForAlarm = cameraState.FramerateForAlarm;
            cameraDeserialized.FramerateForEvent = cameraState.FramerateForEvent;
            cameraDeserialized.RecordAudio = cameraState.RecordAudio;
            cameraDeserialized.PtzId = cameraState.PtzId;
            cameraDeserialized.PtzProtocol = cameraState.PtzProtocol;
            cameraDeserialized.PtzSpeed = cameraState.PtzSpeed;
            cameraDeserialized.DualStream = cameraState.DualStream;
            cameraDeserialized.ResolutionOnSecondaryStream = cameraState.ResolutionOnSecondaryStream;
            cameraDeserialized.ImageQualityOnSecondaryStream = cameraState.ImageQualityOnSecondaryStream;
            cameraDeserialized.FramerateOnSecondaryStream = cameraState.FramerateOnSecondaryStream;
            cameraDeserialized.FramerateForAlarmOnSecondaryStream = cameraState.FramerateForAlarmOnSecondaryStream;
            cameraDeserialized.FramerateForEventOnSecondaryStream = cameraState.FramerateForEventOnSecondaryStream;
            cameraDeserialized.Brightness = cameraState.Brightness;
            cameraDeserialized.Contrast = cameraState.Contrast;
            cameraDeserialized.Sharpness = cameraState.Sharpness;

            // TargetSize goes back to MotionTargetSize. GridAsString is not copied from the state;
            // it is rebuilt row by row below.
            motionDeserialized.MotionTrigger = cameraState.MotionTrigger;
            motionDeserialized.MotionSensitivity = cameraState.MotionSensitivity;
            motionDeserialized.MotionTargetSize = cameraState.TargetSize;
            // Each call replaces one colon-separated field of motionDeserialized.GridAsString, and
            // a row whose array is null keeps its existing field. Each call splits and rejoins the
            // current string, so earlier rows' updates carry forward.
            MapByteArrayForRowToStringAndSet(cameraState.GridRow1, 1, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow2, 2, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow3, 3, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow4, 4, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow5, 5, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow6, 6, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow7, 7, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow8, 8, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow9, 9, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow10, 10, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow11, 11, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow12, 12, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow13, 13, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow14, 14, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow15, 15, motionDeserialized);
            MapByteArrayForRowToStringAndSet(cameraState.GridRow16, 16, motionDeserialized);


        }

        /// <summary>
        /// Encodes one grid row as an eight-digit hex field and stores it in field rowNumber-1 of
        /// GridAsString. rowNumber must lie from 1 to 16, and GridAsString must already have at
        /// least rowNumber fields, or the assignment throws IndexOutOfRangeException.
        /// </summary>
        public void MapByteArrayForRowToStringAndSet(byte[] rowGrid, int rowNumber, MotionDeserializedFromXml.MotionForCamera motionDeserialized)
        {
            // User has chosen to ignore Grid
            if (rowGrid == null)
                return;

            // Collects the row's bits as a string of '0' and '1' characters.
            var builder = new StringBuilder();

            // Walks the array from its last element to its first, so element 0 becomes the
            // rightmost, least significant bit. For {1,0,0,1,1} the string is "11001".
            for (var i = rowGrid.Length - 1; i >= 0; i--)
            {
                // A byte equal to 1, or one whose decimal text is "49" (which matches exactly the
                // value 49), is a set cell.
                if (Convert.ToString(rowGrid[i], 10) == "49" || rowGrid[i] == 1)
                {
                    builder.Append(1);
                }
                else if (Convert.ToString(rowGrid[i], 10) == "0" || rowGrid[i] == 0)
                {
                    // Every other value, 0 included, is a clear cell.
                    builder.Append(0);
                }
                else
                {
                    builder.Append(0);
                }
            }

            // Parses the bits as base 2, prints them as lowercase hex, pads them to eight digits
            // and adds a 0x prefix: "11001" is 25, hex "19", giving "0x00000019". With 32 elements
            // and the last one set, the Int32 is negative but still prints as eight hex digits.
            // More than 32 elements make Convert.ToInt32 throw OverflowException.
            var newValueForRow = Convert.ToString(Convert.ToInt32(builder.ToString(), 2), 16).PadLeft(8, '0').Insert(0, "0x");
            // The split is capped at 16 parts, so any text after the sixteenth field stays inside
            // the last element, colons included. A null GridAsString throws NullReferenceException
            // here.
            var existingGrid = motionDeserialized.GridAsString.Split(new[] { ':' }, 16);
            // rowNumber counts from 1, so row 1 replaces field 0.
            existingGrid[rowNumber - 1] = newValueForRow;
            // The rejoined string is stored at once, so the next row's call splits the updated
            // grid.
            motionDeserialized.GridAsString = ConvertStringArrayToString(existingGrid);
        }

        /// <summary>
        /// Joins the parts with ':' by appending each part plus a colon and then dropping the final
        /// colon. For example, {"0x1","0x2"} becomes "0x1:0x2:" and then "0x1:0x2".
        /// </summary>
        private static string ConvertStringArrayToString(string[] array)
        {
            var builder = new StringBuilder();
            foreach (var s in array)
            {
                builder.Append(s);
                builder.Append(':');
            }
            // An empty array would make this Remove(-1, 1) throw. The caller passes the result of
            // Split, which always has at least one element.
            builder.Remove(builder.Length - 1, 1);
            return builder.ToString();
        }
    }
}
