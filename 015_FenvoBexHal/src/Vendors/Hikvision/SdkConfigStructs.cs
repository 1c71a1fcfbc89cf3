/*
 * Managed mirrors of the recorder SDK's configuration blocks, laid out sequentially so the interop
 * marshaller can copy each one to and from the native buffer that a get-config or set-config call
 * exchanges. Each generation of a block (first-generation, _V30, _V40, TVRR2) implements one
 * shared interface, such as INET_DVR_RECORD or INET_DVR_ALARMINCFG, so callers can read and edit
 * settings without knowing which layout the recorder used. Weekly schedules live in one flat array
 * of day blocks, and the Get/Set schedule methods slice out or write back a single day. Most types
 * are structs, so scalar setters change only the copy they are called on, while writes into
 * embedded arrays reach every copy that shares the array.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{

    /// <summary>
    /// NET_DVR_RECORD: recording schedule of a channel on the first-generation recorders: all-day flags and periods per day, record and pre-record times.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_RECORD : INET_DVR_RECORD
    {
        /// <summary>
        /// No member of this struct reads or writes Size. It goes to native memory with whatever
        /// value the caller left in it.
        /// </summary>
        public uint Size;
        /// <summary>
        /// Record passes through GetRecord/SetRecord as a raw uint, with no meaning attached here.
        /// </summary>
        public uint Record;
        /// <summary>
        /// One all-day entry per day, MAX_DAYS of them. On a default-constructed struct this array
        /// is null until marshalling fills it or the caller allocates it, and every day-indexed
        /// method below dereferences it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS)]
        public NET_DVR_RECORDDAY[] RecAllDay;
        /// <summary>
        /// All days' periods flattened day by day: day d owns entries d*MAX_TIMESEGMENT_V30 through
        /// (d+1)*MAX_TIMESEGMENT_V30-1, so day 2 starts at 2*MAX_TIMESEGMENT_V30 and day 0 at index
        /// 0.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_RECORDSCHED[] RecordSched;
        public uint RecordTime;
        public uint PreRecordTime;
        public uint RecorderDuration;
        public byte RedundancyRec;
        public byte AudioRec;
        public byte StreamType;
        /// <summary>
        /// Reserved byte kept in the field sequence so the marshalled layout includes it. No member
        /// touches it.
        /// </summary>
        private byte Res;

        /// <summary>
        /// Reads the day's entry in place and widens recordType and param to int. It returns true
        /// for any nonzero allDayRecord, not only for 1. A day outside 0 to MAX_DAYS-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool GetRecordAllDay(int day, out int recordType, out int param)
        {
            recordType = RecAllDay[day].recordType;
            param = RecAllDay[day].param;
            return RecAllDay[day].allDayRecord != 0;
        }

        /// <summary>
        /// Writes straight into the RecAllDay array, so every copy of this struct that shares that
        /// array sees the change, unlike with the scalar setters. recordType keeps only its low 8
        /// bits (300 becomes 44 in an unchecked build), param keeps its low 16 bits through the
        /// char cast, and the flag is stored as exactly 1 or 0.
        /// </summary>
        public void SetRecordAllDay(int day, bool recordAllDay, int recordType, int param)
        {
            RecAllDay[day].allDayRecord = (ushort)(recordAllDay ? 1 : 0);
            RecAllDay[day].recordType = (byte)recordType;
            RecAllDay[day].param = (char)param;
        }

        /// <summary>
        /// Always returns a new array of exactly MAX_TIMESEGMENT_V30 periods copied from the day's
        /// slice. Replacing its entries leaves RecordSched untouched, so edits have to go back
        /// through SetRecordSchedules. A day at or past MAX_DAYS makes Array.Copy throw
        /// ArgumentException because the source runs short, and a negative day throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void GetRecordSchedules(int day, out NET_DVR_RECORDSCHED[] periods)
        {
            periods = new NET_DVR_RECORDSCHED[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(RecordSched, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Copies at most MAX_TIMESEGMENT_V30 entries into the day's slice. A 2-entry array
        /// replaces only periods 0 and 1 of that day and leaves the rest as they were, and entries
        /// past the limit are ignored. A null periods throws at periods.Length before anything is
        /// copied.
        /// </summary>
        public void SetRecordSchedules(int day, NET_DVR_RECORDSCHED[] periods)
        {
            Array.Copy(periods, 0, RecordSched, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }

        /// <summary>
        /// Scalar accessors act on this struct value only. A setter called on a copy, or through a
        /// boxed INET_DVR_RECORD, leaves the variable it came from unchanged.
        /// </summary>
        public uint GetRecordTime() { return RecordTime; }
        public void SetRecordTime(uint value) { RecordTime = value; }
        public uint GetPreRecordTime() { return PreRecordTime; }
        public void SetPreRecordTime(uint value) { PreRecordTime = value; }
        public uint GetRecord() { return Record; }
        public void SetRecord(uint value) { Record = value; }
        /// <summary>
        /// Every record layout here returns the same constant, so callers can size period arrays
        /// without knowing which struct they hold.
        /// </summary>
        public int GetMaxTimeSegment() { return HikvisionInterop.MAX_TIMESEGMENT_V30; }
        /// <summary>
        /// The cast between uint and int wraps in an unchecked build: a stored 3000000000 reads
        /// back as -1294967296, and SetRecorderDuration(-1) stores 4294967295.
        /// </summary>
        public int GetRecorderDuration() { return (int)RecorderDuration; }
        public void SetRecorderDuration(int value) { RecorderDuration = (uint)value; }
        /// <summary>
        /// These byte flags read true for any nonzero value but are written back as exactly 1 or 0,
        /// so a stored 2 becomes 1 after a get/set round trip.
        /// </summary>
        public bool GetIsRedundant() { return RedundancyRec != 0; }
        public void SetIsRedundant(bool value) { RedundancyRec = (byte)(value ? 1 : 0); }
        public bool GetRecordAudio() { return AudioRec != 0; }
        public void SetRecordAudio(bool value) { AudioRec = (byte)(value ? 1 : 0); }
        public bool GetSecondaryStreamEnabled() { return StreamType != 0; }
        public void SetSecondaryStreamEnabled(bool value) { StreamType = (byte)(value ? 1 : 0); }
    }

    /// <summary>
    /// NET_DVR_RECORD_V30: recording schedule of a channel (7 days and the holiday day): all-day flags and periods per day, record and pre-record times, redundancy, audio, stream.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_RECORD_V30 : INET_DVR_RECORD
    {
        public uint Size;
        public uint Record;
        /// <summary>
        /// Sized by MAX_DAYS_WITHHOLIDAY rather than MAX_DAYS, so the day-indexed methods below
        /// accept day indexes up to MAX_DAYS_WITHHOLIDAY-1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS_WITHHOLIDAY)]
        public NET_DVR_RECORDDAY[] RecAllDay;
        /// <summary>
        /// Flat, day-major array of MAX_DAYS_WITHHOLIDAY blocks. The last block starts at
        /// (MAX_DAYS_WITHHOLIDAY-1)*MAX_TIMESEGMENT_V30.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS_WITHHOLIDAY * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_RECORDSCHED[] RecordSched;
        public uint RecordTime;
        public uint PreRecordTime;
        public uint RecorderDuration;
        public byte RedundancyRec;
        public byte AudioRec;
        public byte StreamType;
        /// <summary>
        /// Reserved byte that keeps its place in the marshalled sequence. No member uses it.
        /// </summary>
        private byte Res;

        /// <summary>
        /// Same in-place read as in NET_DVR_RECORD. Any nonzero allDayRecord counts as on, and the
        /// index bound is MAX_DAYS_WITHHOLIDAY.
        /// </summary>
        public bool GetRecordAllDay(int day, out int recordType, out int param)
        {
            recordType = RecAllDay[day].recordType;
            param = RecAllDay[day].param;
            return RecAllDay[day].allDayRecord != 0;
        }

        /// <summary>
        /// Mutates the shared RecAllDay element. Assigning the struct to another variable first
        /// does not isolate this change, because both copies reference one array.
        /// </summary>
        public void SetRecordAllDay(int day, bool recordAllDay, int recordType, int param)
        {
            RecAllDay[day].allDayRecord = (ushort)(recordAllDay ? 1 : 0);
            RecAllDay[day].recordType = (byte)recordType;
            RecAllDay[day].param = (char)param;
        }

        /// <summary>
        /// The source offset is day*MAX_TIMESEGMENT_V30. The copy throws ArgumentException once
        /// that offset plus MAX_TIMESEGMENT_V30 exceeds RecordSched.Length.
        /// </summary>
        public void GetRecordSchedules(int day, out NET_DVR_RECORDSCHED[] periods)
        {
            periods = new NET_DVR_RECORDSCHED[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(RecordSched, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// A short array overwrites only a prefix of the day's periods. To replace every period of
        /// a day, pass MAX_TIMESEGMENT_V30 entries.
        /// </summary>
        public void SetRecordSchedules(int day, NET_DVR_RECORDSCHED[] periods)
        {
            Array.Copy(periods, 0, RecordSched, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }

        /// <summary>
        /// RecordTime, PreRecordTime and Record pass through unchanged as uint, with no unit or
        /// range applied here.
        /// </summary>
        public uint GetRecordTime() { return RecordTime; }
        public void SetRecordTime(uint value) { RecordTime = value; }
        public uint GetPreRecordTime() { return PreRecordTime; }
        public void SetPreRecordTime(uint value) { PreRecordTime = value; }
        public uint GetRecord() { return Record; }
        public void SetRecord(uint value) { Record = value; }
        public int GetMaxTimeSegment() { return HikvisionInterop.MAX_TIMESEGMENT_V30; }
        /// <summary>
        /// Same uint/int wrap as in NET_DVR_RECORD: negative inputs are stored as large unsigned
        /// values.
        /// </summary>
        public int GetRecorderDuration() { return (int)RecorderDuration; }
        public void SetRecorderDuration(int value) { RecorderDuration = (uint)value; }
        public bool GetIsRedundant() { return RedundancyRec != 0; }
        public void SetIsRedundant(bool value) { RedundancyRec = (byte)(value ? 1 : 0); }
        public bool GetRecordAudio() { return AudioRec != 0; }
        public void SetRecordAudio(bool value) { AudioRec = (byte)(value ? 1 : 0); }
        /// <summary>
        /// StreamType is reduced to a bool. Any nonzero value reads as enabled, and writing true
        /// stores 1 whatever nonzero value was there before.
        /// </summary>
        public bool GetSecondaryStreamEnabled() { return StreamType != 0; }
        public void SetSecondaryStreamEnabled(bool value) { StreamType = (byte)(value ? 1 : 0); }
    }

    /// <summary>
    /// Recording schedule of a channel as the R-series (goVision) recorders lay it out.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct TVRR2_NET_DVR_RECORD_V30 : INET_DVR_RECORD
    {
        public uint Size;
        public uint Record;
        /// <summary>
        /// Field for field the same as NET_DVR_RECORD: both size the all-day array by MAX_DAYS.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS)]
        public NET_DVR_RECORDDAY[] RecAllDay;
        /// <summary>
        /// Day blocks use the same d*MAX_TIMESEGMENT_V30 offsets as the other record layouts, over
        /// MAX_DAYS days.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_RECORDSCHED[] RecordSched;
        public uint RecordTime;
        public uint PreRecordTime;
        public uint RecorderDuration;
        public byte RedundancyRec;
        public byte AudioRec;
        public byte StreamType;
        /// <summary>
        /// Reserved byte in the marshalled sequence. Nothing here reads or writes it.
        /// </summary>
        private byte Res;

        /// <summary>
        /// day must be below MAX_DAYS here. An index that only NET_DVR_RECORD_V30's holiday-sized
        /// array would accept throws IndexOutOfRangeException.
        /// </summary>
        public bool GetRecordAllDay(int day, out int recordType, out int param)
        {
            recordType = RecAllDay[day].recordType;
            param = RecAllDay[day].param;
            return RecAllDay[day].allDayRecord != 0;
        }

        /// <summary>
        /// No range checks: out-of-range recordType and param values are truncated by the casts
        /// rather than rejected.
        /// </summary>
        public void SetRecordAllDay(int day, bool recordAllDay, int recordType, int param)
        {
            RecAllDay[day].allDayRecord = (ushort)(recordAllDay ? 1 : 0);
            RecAllDay[day].recordType = (byte)recordType;
            RecAllDay[day].param = (char)param;
        }

        /// <summary>
        /// Returns a detached array, so the caller never gets a reference to RecordSched itself.
        /// </summary>
        public void GetRecordSchedules(int day, out NET_DVR_RECORDSCHED[] periods)
        {
            periods = new NET_DVR_RECORDSCHED[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(RecordSched, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Writes into the RecordSched array itself, so copies of this struct that share that array
        /// see the new periods.
        /// </summary>
        public void SetRecordSchedules(int day, NET_DVR_RECORDSCHED[] periods)
        {
            Array.Copy(periods, 0, RecordSched, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }

        /// <summary>
        /// Raw uint accessors with no conversion. Like every scalar setter here, they change only
        /// this struct value.
        /// </summary>
        public uint GetRecordTime() { return RecordTime; }
        public void SetRecordTime(uint value) { RecordTime = value; }
        public uint GetPreRecordTime() { return PreRecordTime; }
        public void SetPreRecordTime(uint value) { PreRecordTime = value; }
        public uint GetRecord() { return Record; }
        public void SetRecord(uint value) { Record = value; }
        public int GetMaxTimeSegment() { return HikvisionInterop.MAX_TIMESEGMENT_V30; }
        public int GetRecorderDuration() { return (int)RecorderDuration; }
        public void SetRecorderDuration(int value) { RecorderDuration = (uint)value; }
        /// <summary>
        /// Redundancy and audio flags follow the same rule: nonzero reads true, and the setter
        /// stores 1 or 0.
        /// </summary>
        public bool GetIsRedundant() { return RedundancyRec != 0; }
        public void SetIsRedundant(bool value) { RedundancyRec = (byte)(value ? 1 : 0); }
        public bool GetRecordAudio() { return AudioRec != 0; }
        public void SetRecordAudio(bool value) { AudioRec = (byte)(value ? 1 : 0); }
        public bool GetSecondaryStreamEnabled() { return StreamType != 0; }
        public void SetSecondaryStreamEnabled(bool value) { StreamType = (byte)(value ? 1 : 0); }
    }

    /// <summary>
    /// NET_DVR_ALARMINCFG: one alarm input of a first-generation recorder: name, type, what to do on alarm, schedule, record channels and PTZ actions.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMINCFG : INET_DVR_ALARMINCFG
    {
        public uint Size;
        /// <summary>
        /// Marshalled as a fixed NAME_LEN ANSI buffer. Longer names are cut to fit, and characters
        /// outside the system ANSI code page may come back altered.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Name;
        public byte Type;
        /// <summary>
        /// Exposed as IfActOnAlarm as a raw byte, with no bool conversion.
        /// </summary>
        public byte HandleAlarmIn;
        public byte AlarmAudioFile;
        /// <summary>
        /// Reserved byte between AlarmAudioFile and HandleType. Dropping it would shift HandleType
        /// and everything after it in the marshalled layout.
        /// </summary>
        private byte Res;
        /// <summary>
        /// The four notification properties and ExceptionType below all read and write this one
        /// nested field.
        /// </summary>
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// One byte per alarm output: MAX_ALARMOUT entries in this generation, against
        /// MAX_ALARMOUT_V30 in the other alarm-input layouts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT)]
        public byte[] RelAlarmOut;
        /// <summary>
        /// Flat, day-major schedule of MAX_DAYS blocks of MAX_TIMESEGMENT_V30 periods, sliced by
        /// GetSchedules and SetSchedules.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmInTime;
        /// <summary>
        /// Each of these per-channel arrays is MAX_CHANNUM long here. The other alarm-input layouts
        /// use MAX_CHANNUM_V30.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] RelRecordChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] EnablePreset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] PresetNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] EnableCruise;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] CruiseNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] EnablePtzTrack;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM)]
        public byte[] PTZTrack;

        /// <summary>
        /// Interface-named properties over the SDK-named fields. They add no conversion, so values
        /// pass through as raw bytes.
        /// </summary>
        public byte AlarmType { get { return Type; } set { Type = value; } }
        public byte IfActOnAlarm { get { return HandleAlarmIn; } set { HandleAlarmIn = value; } }
        /// <summary>
        /// AlarmTime hands out the AlarmInTime array itself, not a copy, so writing into it edits
        /// this configuration directly. An assigned replacement should keep the SizeConst length,
        /// because the marshaller rejects an embedded array shorter than that.
        /// </summary>
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmInTime; } set { AlarmInTime = value; } }
        public byte[] RecordChannel { get { return RelRecordChan; } set { RelRecordChan = value; } }
        public string AlarmInName { get { return Name; } set { Name = value; } }
        /// <summary>
        /// Each flag property goes through SdkHandleType.Has/Set on HandleType. The setter passes
        /// the field by ref, so it updates this struct value's own HandleType. Through a boxed
        /// INET_DVR_ALARMINCFG, only the boxed copy changes.
        /// </summary>
        public bool IsFullScreenNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.FullScreen); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.FullScreen, value); } }
        public bool IsBuzzerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.Buzzer); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.Buzzer, value); } }
        public bool IsUploadToClientNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.UploadToClient); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.UploadToClient, value); } }
        public bool IsTriggerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.TriggerAlarmOutput); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.TriggerAlarmOutput, value); } }
        /// <summary>
        /// The array properties return and store references, so callers share the arrays with this
        /// struct rather than receiving copies.
        /// </summary>
        public byte[] IfEnablePresetPoints { get { return EnablePreset; } set { EnablePreset = value; } }
        public byte[] PtzPresetPoint { get { return PresetNo; } set { PresetNo = value; } }
        public byte[] IfCruiseSequence { get { return EnableCruise; } set { EnableCruise = value; } }
        public byte[] CruiseSequenceNumber { get { return CruiseNo; } set { CruiseNo = value; } }
        public byte[] IfPtzTrackCruise { get { return EnablePtzTrack; } set { EnablePtzTrack = value; } }
        public byte[] PtzTrackCruiseNumber { get { return PTZTrack; } set { PTZTrack = value; } }
        /// <summary>
        /// Exposes the whole HandleType.HandleType value at once, alongside the per-flag properties
        /// above.
        /// </summary>
        public uint ExceptionType { get { return HandleType.HandleType; } set { HandleType.HandleType = value; } }
        public byte[] AlarmOutput { get { return RelAlarmOut; } set { RelAlarmOut = value; } }
        public byte PlayAlarmAudioFile { get { return AlarmAudioFile; } set { AlarmAudioFile = value; } }

        /// <summary>
        /// Returns a new MAX_TIMESEGMENT_V30-entry array read from AlarmInTime, starting at
        /// day*MAX_TIMESEGMENT_V30. day must be below MAX_DAYS for this layout, or Array.Copy
        /// throws.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Overwrites only the first min(periods.Length, MAX_TIMESEGMENT_V30) periods of that day.
        /// For example, three periods replace slots 0 to 2 and leave the day's later slots
        /// unchanged.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// NET_DVR_ALARMINCFG_V30: one alarm input: name, type, what to do on alarm, schedule, record channels and PTZ actions.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMINCFG_V30 : INET_DVR_ALARMINCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Name;
        public byte Type;
        public byte HandleAlarmIn;
        public byte AlarmAudioFile;
        private byte Res;
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// MAX_ALARMOUT_V30 output bytes. Data moved over from NET_DVR_ALARMINCFG has a
        /// MAX_ALARMOUT-long array that has to be resized first.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public byte[] RelAlarmOut;
        /// <summary>
        /// Sized by MAX_DAYS_WITHHOLIDAY, unlike the base, V40 and TVRR2 alarm-input layouts, which
        /// use MAX_DAYS. GetSchedules and SetSchedules accept day up to MAX_DAYS_WITHHOLIDAY-1
        /// here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS_WITHHOLIDAY * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmInTime;
        /// <summary>
        /// Every per-channel array in this layout is MAX_CHANNUM_V30 long and indexed by the same
        /// channel position.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnablePreset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] PresetNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnableCruise;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] CruiseNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnablePtzTrack;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] PTZTrack;

        public byte AlarmType { get { return Type; } set { Type = value; } }
        public byte IfActOnAlarm { get { return HandleAlarmIn; } set { HandleAlarmIn = value; } }
        /// <summary>
        /// Returns the live AlarmInTime array. Edits made through it need no setter call to take
        /// effect in this struct.
        /// </summary>
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmInTime; } set { AlarmInTime = value; } }
        public byte[] RecordChannel { get { return RelRecordChan; } set { RelRecordChan = value; } }
        public string AlarmInName { get { return Name; } set { Name = value; } }
        /// <summary>
        /// The flag setters change this struct value through the by-ref HandleType. Changes made on
        /// a copy do not reach the original.
        /// </summary>
        public bool IsFullScreenNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.FullScreen); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.FullScreen, value); } }
        public bool IsBuzzerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.Buzzer); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.Buzzer, value); } }
        public bool IsUploadToClientNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.UploadToClient); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.UploadToClient, value); } }
        public bool IsTriggerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.TriggerAlarmOutput); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.TriggerAlarmOutput, value); } }
        public byte[] IfEnablePresetPoints { get { return EnablePreset; } set { EnablePreset = value; } }
        public byte[] PtzPresetPoint { get { return PresetNo; } set { PresetNo = value; } }
        public byte[] IfCruiseSequence { get { return EnableCruise; } set { EnableCruise = value; } }
        public byte[] CruiseSequenceNumber { get { return CruiseNo; } set { CruiseNo = value; } }
        public byte[] IfPtzTrackCruise { get { return EnablePtzTrack; } set { EnablePtzTrack = value; } }
        public byte[] PtzTrackCruiseNumber { get { return PTZTrack; } set { PTZTrack = value; } }
        /// <summary>
        /// Raw access to the nested handling value, with no mapping applied.
        /// </summary>
        public uint ExceptionType { get { return HandleType.HandleType; } set { HandleType.HandleType = value; } }
        public byte[] AlarmOutput { get { return RelAlarmOut; } set { RelAlarmOut = value; } }
        public byte PlayAlarmAudioFile { get { return AlarmAudioFile; } set { AlarmAudioFile = value; } }

        /// <summary>
        /// The day offset is day*MAX_TIMESEGMENT_V30 over a MAX_DAYS_WITHHOLIDAY-day array, and the
        /// result is always a fresh array of MAX_TIMESEGMENT_V30 entries.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// A null periods throws at periods.Length, and a day beyond the schedule makes Array.Copy
        /// throw, before any write happens.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// NET_DVR_ALARMINCFG_V40: one alarm input of the Netra recorders (same content as _V30).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMINCFG_V40 : INET_DVR_ALARMINCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Name;
        public byte Type;
        public byte HandleAlarmIn;
        public byte AlarmAudioFile;
        private byte Res;
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// Outputs and channels are sized by the _V30 limits, as in NET_DVR_ALARMINCFG_V30.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public byte[] RelAlarmOut;
        /// <summary>
        /// The schedule here is sized by MAX_DAYS, as in the TVRR2 layout, not by
        /// MAX_DAYS_WITHHOLIDAY as in NET_DVR_ALARMINCFG_V30, so the valid day range follows
        /// MAX_DAYS.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmInTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnablePreset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] PresetNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnableCruise;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] CruiseNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnablePtzTrack;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] PTZTrack;

        /// <summary>
        /// Same pass-through property mapping as the other alarm-input layouts, so callers on
        /// INET_DVR_ALARMINCFG see no difference.
        /// </summary>
        public byte AlarmType { get { return Type; } set { Type = value; } }
        public byte IfActOnAlarm { get { return HandleAlarmIn; } set { HandleAlarmIn = value; } }
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmInTime; } set { AlarmInTime = value; } }
        public byte[] RecordChannel { get { return RelRecordChan; } set { RelRecordChan = value; } }
        public string AlarmInName { get { return Name; } set { Name = value; } }
        /// <summary>
        /// Notification flags go through SdkHandleType against HandleType, changing this struct
        /// value only.
        /// </summary>
        public bool IsFullScreenNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.FullScreen); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.FullScreen, value); } }
        public bool IsBuzzerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.Buzzer); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.Buzzer, value); } }
        public bool IsUploadToClientNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.UploadToClient); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.UploadToClient, value); } }
        public bool IsTriggerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.TriggerAlarmOutput); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.TriggerAlarmOutput, value); } }
        public byte[] IfEnablePresetPoints { get { return EnablePreset; } set { EnablePreset = value; } }
        public byte[] PtzPresetPoint { get { return PresetNo; } set { PresetNo = value; } }
        public byte[] IfCruiseSequence { get { return EnableCruise; } set { EnableCruise = value; } }
        public byte[] CruiseSequenceNumber { get { return CruiseNo; } set { CruiseNo = value; } }
        public byte[] IfPtzTrackCruise { get { return EnablePtzTrack; } set { EnablePtzTrack = value; } }
        public byte[] PtzTrackCruiseNumber { get { return PTZTrack; } set { PTZTrack = value; } }
        public uint ExceptionType { get { return HandleType.HandleType; } set { HandleType.HandleType = value; } }
        public byte[] AlarmOutput { get { return RelAlarmOut; } set { RelAlarmOut = value; } }
        public byte PlayAlarmAudioFile { get { return AlarmAudioFile; } set { AlarmAudioFile = value; } }

        /// <summary>
        /// Days run from 0 to MAX_DAYS-1 in this layout. The returned array is detached from
        /// AlarmInTime.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Partial period arrays update only a prefix of the day's slots.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// One alarm input as the R-series (goVision) recorders lay it out.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TVRR2_NET_DVR_ALARMINCFG_V30 : INET_DVR_ALARMINCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Name;
        public byte Type;
        public byte HandleAlarmIn;
        public byte AlarmAudioFile;
        private byte Res;
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// Field sizes match NET_DVR_ALARMINCFG_V40: _V30 output and channel counts with a MAX_DAYS
        /// schedule.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_ALARMOUT_V30)]
        public byte[] RelAlarmOut;
        /// <summary>
        /// Day d's periods start at d*MAX_TIMESEGMENT_V30, with MAX_DAYS day blocks in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmInTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnablePreset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] PresetNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnableCruise;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] CruiseNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] EnablePtzTrack;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] PTZTrack;

        /// <summary>
        /// Pass-through properties, raw values only.
        /// </summary>
        public byte AlarmType { get { return Type; } set { Type = value; } }
        public byte IfActOnAlarm { get { return HandleAlarmIn; } set { HandleAlarmIn = value; } }
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmInTime; } set { AlarmInTime = value; } }
        public byte[] RecordChannel { get { return RelRecordChan; } set { RelRecordChan = value; } }
        public string AlarmInName { get { return Name; } set { Name = value; } }
        /// <summary>
        /// Flag setters write through ref HandleType. A boxed interface copy keeps its own value.
        /// </summary>
        public bool IsFullScreenNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.FullScreen); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.FullScreen, value); } }
        public bool IsBuzzerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.Buzzer); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.Buzzer, value); } }
        public bool IsUploadToClientNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.UploadToClient); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.UploadToClient, value); } }
        public bool IsTriggerNotification { get { return SdkHandleType.Has(HandleType, SdkHandleType.TriggerAlarmOutput); } set { SdkHandleType.Set(ref HandleType, SdkHandleType.TriggerAlarmOutput, value); } }
        public byte[] IfEnablePresetPoints { get { return EnablePreset; } set { EnablePreset = value; } }
        public byte[] PtzPresetPoint { get { return PresetNo; } set { PresetNo = value; } }
        public byte[] IfCruiseSequence { get { return EnableCruise; } set { EnableCruise = value; } }
        public byte[] CruiseSequenceNumber { get { return CruiseNo; } set { CruiseNo = value; } }
        public byte[] IfPtzTrackCruise { get { return EnablePtzTrack; } set { EnablePtzTrack = value; } }
        public byte[] PtzTrackCruiseNumber { get { return PTZTrack; } set { PTZTrack = value; } }
        public uint ExceptionType { get { return HandleType.HandleType; } set { HandleType.HandleType = value; } }
        public byte[] AlarmOutput { get { return RelAlarmOut; } set { RelAlarmOut = value; } }
        public byte PlayAlarmAudioFile { get { return AlarmAudioFile; } set { AlarmAudioFile = value; } }

        /// <summary>
        /// Returns MAX_TIMESEGMENT_V30 copied periods for the day. Writing into the result does not
        /// change AlarmInTime.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// At most MAX_TIMESEGMENT_V30 entries are written. Any extra entries in periods are
        /// ignored.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmInTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// NET_DVR_ALARMOUTCFG: one alarm output of a first-generation recorder: name, hold time, schedule.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMOUTCFG : INET_DVR_ALARMOUTCFG
    {
        public uint Size;
        /// <summary>
        /// Fixed NAME_LEN ANSI buffer in native memory. Longer names are cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AlarmOutName;
        /// <summary>
        /// Exposed as Delay as a raw uint, with no unit conversion here.
        /// </summary>
        public uint AlarmOutDelay;
        /// <summary>
        /// MAX_DAYS blocks of MAX_TIMESEGMENT_V30 periods, laid out day after day.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmOutTime;

        public string Name { get { return AlarmOutName; } set { AlarmOutName = value; } }
        public uint Delay { get { return AlarmOutDelay; } set { AlarmOutDelay = value; } }
        /// <summary>
        /// Returns the live schedule array. A replacement array must keep its SizeConst length to
        /// marshal.
        /// </summary>
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmOutTime; } set { AlarmOutTime = value; } }

        /// <summary>
        /// Always copies a full MAX_TIMESEGMENT_V30 block, so day must be below MAX_DAYS or
        /// Array.Copy throws.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmOutTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Short arrays replace only the first periods of the day, and the remaining slots keep
        /// their old values.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmOutTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// NET_DVR_ALARMOUTCFG_V30: one alarm output: name, hold time, schedule.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMOUTCFG_V30 : INET_DVR_ALARMOUTCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AlarmOutName;
        public uint AlarmOutDelay;
        /// <summary>
        /// Sized by MAX_DAYS_WITHHOLIDAY, so this alarm-output layout accepts more day indexes than
        /// the base and TVRR2 ones whenever that constant exceeds MAX_DAYS.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS_WITHHOLIDAY * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmOutTime;

        public string Name { get { return AlarmOutName; } set { AlarmOutName = value; } }
        public uint Delay { get { return AlarmOutDelay; } set { AlarmOutDelay = value; } }
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmOutTime; } set { AlarmOutTime = value; } }

        /// <summary>
        /// The offset is day*MAX_TIMESEGMENT_V30, and the copy throws if that block runs past
        /// AlarmOutTime.Length.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmOutTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Writes min(periods.Length, MAX_TIMESEGMENT_V30) entries in place in AlarmOutTime.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmOutTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// One alarm output as the R-series (goVision) recorders lay it out.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TVRR2_NET_DVR_ALARMOUTCFG_V30 : INET_DVR_ALARMOUTCFG
    {
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AlarmOutName;
        public uint AlarmOutDelay;
        /// <summary>
        /// MAX_DAYS-day schedule, the same size as NET_DVR_ALARMOUTCFG.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmOutTime;

        public string Name { get { return AlarmOutName; } set { AlarmOutName = value; } }
        public uint Delay { get { return AlarmOutDelay; } set { AlarmOutDelay = value; } }
        public NET_DVR_SCHEDTIME[] AlarmTime { get { return AlarmOutTime; } set { AlarmOutTime = value; } }

        /// <summary>
        /// Detached copy of one day's periods. Write changes back through SetSchedules.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmOutTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// A null periods throws at periods.Length, and nothing is written in that case.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmOutTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, Math.Min(periods.Length, HikvisionInterop.MAX_TIMESEGMENT_V30));
        }
    }

    /// <summary>
    /// NET_DVR_COMPRESSIONCFG_V30: stream settings of a channel for continuous, timelapse, network (sub), event and alarm recording.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_COMPRESSIONCFG_V30 : INET_DVR_COMPRESSIONCFG
    {
        /// <summary>
        /// These compression types are classes, so instances are shared by reference: every holder
        /// of the same object sees a setter's change.
        /// </summary>
        public uint Size;
        /// <summary>
        /// Five stream blocks in fixed order. The accessors map Record to NormHighRecordPara,
        /// Timelapse to RecordPara, Network to NetPara, EventRecording to EventRecordPara and
        /// AlarmRecording to AlarmRecordPara.
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 NormHighRecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 RecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 NetPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 EventRecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 AlarmRecordPara;

        /// <summary>
        /// Empty stream settings, for a configuration made before (or without) one read from the recorder.
        /// </summary>
        public NET_DVR_COMPRESSIONCFG_V30()
        {
            // All five blocks start as new instances, so getters called before any device read
            // return a default-built block rather than a field that was never set.
            NormHighRecordPara = new NET_DVR_COMPRESSION_INFO_V30();
            RecordPara = new NET_DVR_COMPRESSION_INFO_V30();
            NetPara = new NET_DVR_COMPRESSION_INFO_V30();
            EventRecordPara = new NET_DVR_COMPRESSION_INFO_V30();
            AlarmRecordPara = new NET_DVR_COMPRESSION_INFO_V30();
        }

        /// <summary>
        /// Setters cast back to NET_DVR_COMPRESSION_INFO_V30, so passing any other
        /// INET_DVR_COMPRESSION_INFO implementation throws InvalidCastException.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetRecordParam() { return NormHighRecordPara; }
        public void SetRecordParam(INET_DVR_COMPRESSION_INFO param) { NormHighRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        /// <summary>
        /// Timelapse maps to RecordPara, the second block, not to NormHighRecordPara.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetTimelapseParam() { return RecordPara; }
        public void SetTimelapseParam(INET_DVR_COMPRESSION_INFO param) { RecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetEventRecordingParam() { return EventRecordPara; }
        public void SetEventRecordingParam(INET_DVR_COMPRESSION_INFO param) { EventRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        /// <summary>
        /// Network maps to the third block, NetPara.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetNetworkParam() { return NetPara; }
        public void SetNetworkParam(INET_DVR_COMPRESSION_INFO param) { NetPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetAlarmRecordingParam() { return AlarmRecordPara; }
        public void SetAlarmRecordingParam(INET_DVR_COMPRESSION_INFO param) { AlarmRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
    }

    /// <summary>
    /// NET_DVR_COMPRESSIONCFG_EX: stream settings of a channel on the first-generation recorders.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_COMPRESSIONCFG_EX : INET_DVR_COMPRESSIONCFG
    {
        /// <summary>
        /// Same five-block layout and accessor mapping as NET_DVR_COMPRESSIONCFG_V30, but without a
        /// constructor, so each block holds its type's default value until marshalling or a setter
        /// fills it.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 NormHighRecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 RecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 NetPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 EventRecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 AlarmRecordPara;

        /// <summary>
        /// Record maps to NormHighRecordPara here too, and setting it needs a
        /// NET_DVR_COMPRESSION_INFO_V30.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetRecordParam() { return NormHighRecordPara; }
        public void SetRecordParam(INET_DVR_COMPRESSION_INFO param) { NormHighRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetTimelapseParam() { return RecordPara; }
        public void SetTimelapseParam(INET_DVR_COMPRESSION_INFO param) { RecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetEventRecordingParam() { return EventRecordPara; }
        public void SetEventRecordingParam(INET_DVR_COMPRESSION_INFO param) { EventRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        /// <summary>
        /// Network settings live in NetPara, and the setter casts just as the others do.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetNetworkParam() { return NetPara; }
        public void SetNetworkParam(INET_DVR_COMPRESSION_INFO param) { NetPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetAlarmRecordingParam() { return AlarmRecordPara; }
        public void SetAlarmRecordingParam(INET_DVR_COMPRESSION_INFO param) { AlarmRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
    }

    /// <summary>
    /// Stream settings of a channel as the multi-stream (Para) command carries them.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public class NET_DVR_COMPRESSION_PARA : INET_DVR_COMPRESSIONCFG
    {
        /// <summary>
        /// Same field order as the other two compression types, so the same five getters and
        /// setters apply unchanged.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 NormHighRecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 RecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 NetPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 EventRecordPara;
        [MarshalAs(UnmanagedType.Struct)]
        public NET_DVR_COMPRESSION_INFO_V30 AlarmRecordPara;

        /// <summary>
        /// Record maps to NormHighRecordPara, and Timelapse maps to RecordPara.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetRecordParam() { return NormHighRecordPara; }
        public void SetRecordParam(INET_DVR_COMPRESSION_INFO param) { NormHighRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetTimelapseParam() { return RecordPara; }
        public void SetTimelapseParam(INET_DVR_COMPRESSION_INFO param) { RecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetEventRecordingParam() { return EventRecordPara; }
        public void SetEventRecordingParam(INET_DVR_COMPRESSION_INFO param) { EventRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        /// <summary>
        /// A non-NET_DVR_COMPRESSION_INFO_V30 argument throws InvalidCastException in every setter
        /// here.
        /// </summary>
        public INET_DVR_COMPRESSION_INFO GetNetworkParam() { return NetPara; }
        public void SetNetworkParam(INET_DVR_COMPRESSION_INFO param) { NetPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
        public INET_DVR_COMPRESSION_INFO GetAlarmRecordingParam() { return AlarmRecordPara; }
        public void SetAlarmRecordingParam(INET_DVR_COMPRESSION_INFO param) { AlarmRecordPara = (NET_DVR_COMPRESSION_INFO_V30)param; }
    }

    /// <summary>
    /// NET_DVR_DECODERCFG: PTZ decoder (serial line and protocol) of a channel, first-generation recorders.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_DECODERCFG : INET_DVR_DECODERCFG
    {
        public uint Size;
        /// <summary>
        /// BaudRate, DataBit, StopBit, Parity and FlowControl are stored exactly as given. No
        /// mapping between these codes and real line settings happens here.
        /// </summary>
        public uint BaudRate;
        public byte DataBit;
        public byte StopBit;
        public byte Parity;
        public byte FlowControl;
        /// <summary>
        /// Decoder type and address are raw ushort values, and their setters do no range check.
        /// </summary>
        public ushort DecoderType;
        public ushort DecoderAddress;
        /// <summary>
        /// Three MAX_PRESET_V30-byte arrays with no accessor in this type. Callers reach them
        /// through the public fields and must keep that length for marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_PRESET_V30)]
        public byte[] SetPreset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_PRESET_V30)]
        public byte[] SetCruise;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_PRESET_V30)]
        public byte[] SetTrack;

        /// <summary>
        /// Plain pass-through accessors that change only this struct value.
        /// </summary>
        public uint GetBaudRate() { return BaudRate; }
        public void SetBaudRate(uint value) { BaudRate = value; }
        public byte GetDataBit() { return DataBit; }
        public void SetDataBit(byte value) { DataBit = value; }
        public byte GetStopBit() { return StopBit; }
        public void SetStopBit(byte value) { StopBit = value; }
        public byte GetParity() { return Parity; }
        public void SetParity(byte value) { Parity = value; }
        public byte GetFlowControl() { return FlowControl; }
        public void SetFlowControl(byte value) { FlowControl = value; }
        public ushort GetDecoderType() { return DecoderType; }
        public void SetDecoderType(ushort value) { DecoderType = value; }
        public ushort GetDecoderAddress() { return DecoderAddress; }
        public void SetDecoderAddress(ushort value) { DecoderAddress = value; }
    }

    /// <summary>
    /// NET_DVR_DECODERCFG_V30: PTZ decoder (serial line, protocol, address, presets, tours, tracks) of a channel.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_DECODERCFG_V30 : INET_DVR_DECODERCFG
    {
        public uint Size;
        /// <summary>
        /// Serial-line fields are raw codes, read and written unchanged, just as in
        /// NET_DVR_DECODERCFG.
        /// </summary>
        public uint BaudRate;
        public byte DataBit;
        public byte StopBit;
        public byte Parity;
        public byte FlowControl;
        public ushort DecoderType;
        public ushort DecoderAddress;
        /// <summary>
        /// Preset, cruise and track arrays are reachable only through these public fields, each
        /// MAX_PRESET_V30 long.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_PRESET_V30)]
        public byte[] SetPreset;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_PRESET_V30)]
        public byte[] SetCruise;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_PRESET_V30)]
        public byte[] SetTrack;

        /// <summary>
        /// Setters write this struct value. A copy held elsewhere keeps its old settings.
        /// </summary>
        public uint GetBaudRate() { return BaudRate; }
        public void SetBaudRate(uint value) { BaudRate = value; }
        public byte GetDataBit() { return DataBit; }
        public void SetDataBit(byte value) { DataBit = value; }
        public byte GetStopBit() { return StopBit; }
        public void SetStopBit(byte value) { StopBit = value; }
        public byte GetParity() { return Parity; }
        public void SetParity(byte value) { Parity = value; }
        public byte GetFlowControl() { return FlowControl; }
        public void SetFlowControl(byte value) { FlowControl = value; }
        public ushort GetDecoderType() { return DecoderType; }
        public void SetDecoderType(ushort value) { DecoderType = value; }
        public ushort GetDecoderAddress() { return DecoderAddress; }
        public void SetDecoderAddress(ushort value) { DecoderAddress = value; }
    }

    /// <summary>
    /// NET_DVR_EMAILCFG: e-mail account, sender, three receivers and SMTP server of a first-generation recorder.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_EMAILCFG : INET_DVR_EMAILCFG
    {
        public uint Size;
        /// <summary>
        /// Every string here is a fixed ANSI buffer of the SizeConst length. Values longer than the
        /// buffer are cut when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AccountName;
        /// <summary>
        /// The password buffer is MAX_EMAIL_PWD_LEN long, independent of NAME_LEN.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_PWD_LEN)]
        public string AccountPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string SenderNameValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string SenderAddressValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Receiver1Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string Receiver1Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Receiver2Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string Receiver2Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Receiver3Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string Receiver3Address;
        /// <summary>
        /// The SMTP server name gets a MAX_DOMAIN_NAME buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string SmtpServerName;
        /// <summary>
        /// Authentication, Attachment and Interval are raw bytes, exposed as EnableAuthentication,
        /// EnableAttachment and MailInterval without conversion.
        /// </summary>
        public byte Authentication;
        public byte Attachment;
        public byte Interval;

        /// <summary>
        /// Each ReceiverNameN and ReceiverAddressN pair maps to ReceiverNName and ReceiverNAddress.
        /// </summary>
        public string Username { get { return AccountName; } set { AccountName = value; } }
        public string Password { get { return AccountPassword; } set { AccountPassword = value; } }
        public string SenderName { get { return SenderNameValue; } set { SenderNameValue = value; } }
        public string SenderAddress { get { return SenderAddressValue; } set { SenderAddressValue = value; } }
        public string ReceiverName1 { get { return Receiver1Name; } set { Receiver1Name = value; } }
        public string ReceiverName2 { get { return Receiver2Name; } set { Receiver2Name = value; } }
        public string ReceiverName3 { get { return Receiver3Name; } set { Receiver3Name = value; } }
        public string ReceiverAddress1 { get { return Receiver1Address; } set { Receiver1Address = value; } }
        public string ReceiverAddress2 { get { return Receiver2Address; } set { Receiver2Address = value; } }
        public string ReceiverAddress3 { get { return Receiver3Address; } set { Receiver3Address = value; } }
        public string SmtpServer { get { return SmtpServerName; } set { SmtpServerName = value; } }
        public byte EnableAuthentication { get { return Authentication; } set { Authentication = value; } }
        public byte EnableAttachment { get { return Attachment; } set { Attachment = value; } }
        public byte MailInterval { get { return Interval; } set { Interval = value; } }
    }

    /// <summary>
    /// NET_DVR_EMAILCFG_V30: e-mail account, sender, three receivers, SMTP server and port, SSL.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_EMAILCFG_V30 : INET_DVR_EMAILCFG
    {
        public uint Size;
        /// <summary>
        /// Same string buffers and order as NET_DVR_EMAILCFG, followed by the SSL flag and the
        /// port.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string AccountName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_PWD_LEN)]
        public string AccountPassword;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string SenderNameValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string SenderAddressValue;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Receiver1Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string Receiver1Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Receiver2Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string Receiver2Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string Receiver3Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_EMAIL_ADDR_LEN)]
        public string Receiver3Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string SmtpServerName;
        public byte Authentication;
        public byte Attachment;
        public byte Interval;
        /// <summary>
        /// MarshalAs I1 makes this bool a single byte in native memory. Without it the marshaller
        /// would use a 4-byte BOOL, and SMTPPort would land at a different offset.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool EnableSSL;
        /// <summary>
        /// EnableSSL and SMTPPort have no interface property, so they are read and set through the
        /// fields.
        /// </summary>
        public int SMTPPort;

        /// <summary>
        /// Pass-through properties with the same mapping as in NET_DVR_EMAILCFG.
        /// </summary>
        public string Username { get { return AccountName; } set { AccountName = value; } }
        public string Password { get { return AccountPassword; } set { AccountPassword = value; } }
        public string SenderName { get { return SenderNameValue; } set { SenderNameValue = value; } }
        public string SenderAddress { get { return SenderAddressValue; } set { SenderAddressValue = value; } }
        public string ReceiverName1 { get { return Receiver1Name; } set { Receiver1Name = value; } }
        public string ReceiverName2 { get { return Receiver2Name; } set { Receiver2Name = value; } }
        public string ReceiverName3 { get { return Receiver3Name; } set { Receiver3Name = value; } }
        public string ReceiverAddress1 { get { return Receiver1Address; } set { Receiver1Address = value; } }
        public string ReceiverAddress2 { get { return Receiver2Address; } set { Receiver2Address = value; } }
        public string ReceiverAddress3 { get { return Receiver3Address; } set { Receiver3Address = value; } }
        public string SmtpServer { get { return SmtpServerName; } set { SmtpServerName = value; } }
        public byte EnableAuthentication { get { return Authentication; } set { Authentication = value; } }
        public byte EnableAttachment { get { return Attachment; } set { Attachment = value; } }
        public byte MailInterval { get { return Interval; } set { Interval = value; } }
    }

    /// <summary>
    /// One DDNS provider account: credentials, domain, server name and port in fixed ANSI buffers.
    /// Both DDNS parameter structs below embed MAX_DDNS_NUMS of these.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_SINGLE_DDNS
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string UserName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.PASSWORD_LEN)]
        public string Password;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string DomainName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.MAX_DOMAIN_NAME)]
        public string ServerName;
        /// <summary>
        /// Port is a ushort, so 0 to 65535.
        /// </summary>
        public ushort DdnsPort;
        /// <summary>
        /// Ten reserved bytes at the end of each entry. Nothing here reads or writes them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        private byte[] Res;
    }

    /// <summary>
    /// NET_DVR_DDNSPARA_EX: DDNS of a first-generation recorder: on/off, the provider in use and its account.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_DDNSPARA_EX : INET_DVR_DDNSPARA
    {
        public uint Size;
        public byte Enable;
        /// <summary>
        /// Exposed as HostIndex. The per-entry getters and setters take their own index and never
        /// consult it.
        /// </summary>
        public byte Index;
        /// <summary>
        /// Two reserved bytes before the Ddns array, kept in the marshalled sequence.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        /// <summary>
        /// An array of structs, so Ddns[index].UserName = value assigns into the array element in
        /// place, and the setters below need no copy-back.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DDNS_NUMS)]
        public NET_DVR_SINGLE_DDNS[] Ddns;

        public byte EnableDdns { get { return Enable; } set { Enable = value; } }
        public byte HostIndex { get { return Index; } set { Index = value; } }
        // A structure never read from the recorder (TvrR1Driver keeps one) has no entries: its accounts read empty.
        public string GetUsername(int index) { return Ddns?[index].UserName ?? string.Empty; }
        /// <summary>
        /// Setters index Ddns without a null check, so writing needs the array to exist with more
        /// than index entries.
        /// </summary>
        public void SetUsername(int index, string username) { Ddns[index].UserName = username; }
        /// <summary>
        /// The ?. guards only a null array. A present array with index out of range still throws
        /// IndexOutOfRangeException, and a null string inside an entry also reads as empty through
        /// ??.
        /// </summary>
        public string GetPassword(int index) { return Ddns?[index].Password ?? string.Empty; }
        public void SetPassword(int index, string password) { Ddns[index].Password = password; }
        public string GetDomainName(int index) { return Ddns?[index].DomainName ?? string.Empty; }
        public void SetDomainName(int index, string domainName) { Ddns[index].DomainName = domainName; }
        /// <summary>
        /// Ddns?[index].DdnsPort is a ushort?, so ?? 0 turns the missing-array case into port 0.
        /// </summary>
        public ushort GetDdnsPort(int index) { return Ddns?[index].DdnsPort ?? 0; }
        public void SetDdnsPort(int index, ushort port) { Ddns[index].DdnsPort = port; }
        /// <summary>
        /// Server names follow the same rule: empty string for a null array or a null value.
        /// </summary>
        public string GetServerName(int index) { return Ddns?[index].ServerName ?? string.Empty; }
        public void SetServerName(int index, string serverName) { Ddns[index].ServerName = serverName; }
    }

    /// <summary>
    /// NET_DVR_DDNSPARA_V30: DDNS: on/off, the provider in use and the account of each provider.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_DDNSPARA_V30 : INET_DVR_DDNSPARA
    {
        public uint Size;
        public byte Enable;
        /// <summary>
        /// Exposed as HostIndex, stored raw.
        /// </summary>
        public byte Index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        /// <summary>
        /// MAX_DDNS_NUMS entries, written in place by the setters below.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DDNS_NUMS)]
        public NET_DVR_SINGLE_DDNS[] Ddns;

        public byte EnableDdns { get { return Enable; } set { Enable = value; } }
        public byte HostIndex { get { return Index; } set { Index = value; } }
        /// <summary>
        /// Unlike NET_DVR_DDNSPARA_EX, these getters have no null handling: the array must exist,
        /// and an unset string comes back as null rather than empty.
        /// </summary>
        public string GetUsername(int index) { return Ddns[index].UserName; }
        public void SetUsername(int index, string username) { Ddns[index].UserName = username; }
        public string GetPassword(int index) { return Ddns[index].Password; }
        public void SetPassword(int index, string password) { Ddns[index].Password = password; }
        public string GetDomainName(int index) { return Ddns[index].DomainName; }
        public void SetDomainName(int index, string domainName) { Ddns[index].DomainName = domainName; }
        /// <summary>
        /// Reads the port of entry index directly. An index at or past Ddns.Length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public ushort GetDdnsPort(int index) { return Ddns[index].DdnsPort; }
        public void SetDdnsPort(int index, ushort port) { Ddns[index].DdnsPort = port; }
        /// <summary>
        /// The server name is returned as stored, so null if it was never set or marshalled.
        /// </summary>
        public string GetServerName(int index) { return Ddns[index].ServerName; }
        public void SetServerName(int index, string serverName) { Ddns[index].ServerName = serverName; }
    }
}
