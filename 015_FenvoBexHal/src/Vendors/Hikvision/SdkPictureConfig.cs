/*
 * Maps a camera channel's picture, motion, video-loss and tampering settings onto fixed-layout
 * structs that are marshaled to and from a recorder SDK. The structs expose those raw fields
 * through the INET_DVR_PICCFG and INET_DVR_SCHEDULES accessors. The four PICCFG structs differ
 * only in which motion and video-loss sub-structs they embed and, for V31, in trailing extra
 * fields. All of them route alarm-action bits through SdkHandleType, which reads or writes single
 * bits of a NET_DVR_HANDLEEXCEPTION_V30's HandleType. Schedules are kept as one flat array of days
 * times periods, which GetSchedules and SetSchedules slice per day. Every type is a struct, so
 * scalar edits made to a copy never reach the original, while array fields are shared between
 * copies.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Bits of an SDK exception/alarm handle type (what the recorder does on an event), and the
    /// read/write of one bit of a NET_DVR_HANDLEEXCEPTION_V30.
    /// </summary>
    internal static class SdkHandleType
    {
        /// <summary>
        /// Each action is a distinct power of two so several can be combined in one HandleType; a
        /// new constant must take a bit no other one uses, or Has and Set would read and change two
        /// actions at once.
        /// </summary>
        public const uint FullScreen = 0x01;
        public const uint Buzzer = 0x02;
        public const uint UploadToClient = 0x04;
        public const uint TriggerAlarmOutput = 0x08;
        public const uint Email = 0x10;
        public const uint PlayAudio = 0x20;
        /// <summary>
        /// The bits between PlayAudio and UploadToFtp have no constant here; Has and Set touch only
        /// the bits they are given, so any other bits stay as they were read from the device.
        /// </summary>
        public const uint UploadToFtp = 0x200;

        /// <summary>
        /// Takes the handle by value, which is enough for reading. The result is true when any bit
        /// of flag is set, so a combined flag such as FullScreen | Buzzer answers true if either is
        /// on. Example: HandleType 0x06 checked with Buzzer gives 0x02, which is true; checked with
        /// Email it gives 0, which is false.
        /// </summary>
        public static bool Has(NET_DVR_HANDLEEXCEPTION_V30 handle, uint flag)
        {
            return (handle.HandleType & flag) != 0;
        }

        /// <summary>
        /// The ref parameter makes the change land in the caller's field rather than in a copy.
        /// Setting ORs the bit in, and clearing ANDs with its complement, so other bits are kept.
        /// Example: from 0x05, Set with Buzzer and true gives 0x07, then Set with FullScreen and
        /// false gives 0x06.
        /// </summary>
        public static void Set(ref NET_DVR_HANDLEEXCEPTION_V30 handle, uint flag, bool value)
        {
            handle.HandleType = value ? handle.HandleType | flag : handle.HandleType & ~flag;
        }
    }

    /// <summary>
    /// Motion detection of a channel: the 18x22 detection grid, sensitivity, what to do on
    /// motion, when, and which channels to record. HikvisionInterop.MAX_TIMESEGMENT periods a day.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_MOTION : INET_DVR_SCHEDULES
    {
        /// <summary>
        /// One byte per grid cell, 18 * 22 = 396 bytes marshaled inline. The marshaler needs an
        /// array of exactly this length, so this array is edited in place rather than replaced.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18 * 22)]
        public byte[] MotionScope;
        /// <summary>
        /// Stored as a byte to match the native layout; the PICCFG wrappers cast an int into it, so
        /// only 0 to 255 keep their value.
        /// </summary>
        public byte MotionSensitive;
        /// <summary>
        /// Any non-zero value counts as enabled when read; the wrappers write only 0 or 1.
        /// </summary>
        public byte EnableHandleMotion;
        public byte EnableDisplay;
        public byte TargetSize;
        public byte AlarmAudioFile;
        /// <summary>
        /// Padding that keeps MotionHandleType at the offset the native layout expects; removing or
        /// resizing it would shift every later field and corrupt the marshaled data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        /// <summary>
        /// Actions and alarm outputs for a motion event, read and written through SdkHandleType and
        /// the RelAlarmOut wrappers of the PICCFG structs.
        /// </summary>
        public NET_DVR_HANDLEEXCEPTION_V30 MotionHandleType;
        /// <summary>
        /// All days' periods sit in one flat array: day d owns indexes d * MAX_TIMESEGMENT through
        /// d * MAX_TIMESEGMENT + MAX_TIMESEGMENT - 1, which is the slice GetSchedules and
        /// SetSchedules use. There are only MAX_DAYS days, with no holiday slot as in the V30 form.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT)]
        public NET_DVR_SCHEDTIME[] AlarmTime;
        /// <summary>
        /// One byte per channel, non-zero meaning that channel records on motion; indexed directly,
        /// zero-based, by the PICCFG record-channel methods.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;

        /// <summary>
        /// Copies one day's periods into a new array, so edits to the result leave AlarmTime
        /// unchanged until they are passed to SetSchedules. A day at or past MAX_DAYS makes
        /// Array.Copy throw ArgumentException, a negative day throws ArgumentOutOfRangeException,
        /// and a null AlarmTime, as in a default struct, throws ArgumentNullException.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT];
            Array.Copy(AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT, periods, 0, HikvisionInterop.MAX_TIMESEGMENT);
        }

        /// <summary>
        /// Overwrites exactly MAX_TIMESEGMENT periods of the given day. periods must hold at least
        /// that many, or ArgumentException is thrown, and any extra entries are ignored. AlarmTime
        /// is an array reference that copies and boxes of the struct share, so calling this on the
        /// interface returned by a PICCFG getter still changes that PICCFG's schedule.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT, HikvisionInterop.MAX_TIMESEGMENT);
        }

        /// <summary>
        /// Lets callers size per-day loops without knowing which struct form they hold; equals the
        /// length of the array GetSchedules returns.
        /// </summary>
        public int GetMaxTimeSegment()
        {
            return HikvisionInterop.MAX_TIMESEGMENT;
        }
    }

    /// <summary>
    /// Motion detection of a channel: the 64x96 detection grid, sensitivity, what to do on
    /// motion, when, and which channels to record. HikvisionInterop.MAX_TIMESEGMENT_V30 periods a day.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_MOTION_V30 : INET_DVR_SCHEDULES
    {
        /// <summary>
        /// 64 * 96 = 6144 grid bytes, the finer grid embedded by the V30, V31 and TVRR2 PICCFG
        /// structs; SetMotionScope copies into this array rather than replacing it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64 * 96)]
        public byte[] MotionScope;
        public byte MotionSensitive;
        public byte EnableHandleMotion;
        public byte EnableDisplay;
        public byte TargetSize;
        public byte AlarmAudioFile;
        /// <summary>
        /// Same padding role as in NET_DVR_MOTION; the fields before it match that struct except
        /// for the grid size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] Res;
        public NET_DVR_HANDLEEXCEPTION_V30 MotionHandleType;
        /// <summary>
        /// MAX_DAYS_WITHHOLIDAY days of MAX_TIMESEGMENT_V30 periods each. The day index math is the
        /// one used in NET_DVR_MOTION, but with the V30 period count, so slices from the two forms
        /// are not interchangeable.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS_WITHHOLIDAY * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_CHANNUM_V30)]
        public byte[] RelRecordChan;

        /// <summary>
        /// The slice starts at day * MAX_TIMESEGMENT_V30; the same out-of-range and null cases as
        /// the non-V30 form apply, with MAX_DAYS_WITHHOLIDAY as the day limit.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Writes MAX_TIMESEGMENT_V30 entries, so an array sized for the first-generation form is
        /// too short here if MAX_TIMESEGMENT is smaller, and Array.Copy then throws.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// Returns the V30 period count, the only figure a caller needs to build a periods array
        /// this struct will accept.
        /// </summary>
        public int GetMaxTimeSegment()
        {
            return HikvisionInterop.MAX_TIMESEGMENT_V30;
        }
    }

    /// <summary>
    /// Video loss handling of a channel: enabled, what to do, when (HikvisionInterop.MAX_TIMESEGMENT periods a day).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_VILOST : INET_DVR_SCHEDULES
    {
        /// <summary>
        /// Non-zero turns video-loss handling on; unlike the motion structs there is no grid,
        /// sensitivity or record-channel list, only actions and a schedule.
        /// </summary>
        public byte EnableHandleVILost;
        public byte AlarmAudioFile;
        /// <summary>
        /// Two padding bytes that hold HandleType at its native offset after the two leading byte
        /// fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        /// <summary>
        /// Video-loss actions and alarm outputs, edited by the VLoss wrappers of the PICCFG
        /// structs.
        /// </summary>
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// Flat schedule with MAX_DAYS days of MAX_TIMESEGMENT periods, laid out day after day like
        /// NET_DVR_MOTION.AlarmTime.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS * HikvisionInterop.MAX_TIMESEGMENT)]
        public NET_DVR_SCHEDTIME[] AlarmTime;

        /// <summary>
        /// Same slicing as NET_DVR_MOTION.GetSchedules: day d starts at d * MAX_TIMESEGMENT, and
        /// the result is a separate array.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT];
            Array.Copy(AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT, periods, 0, HikvisionInterop.MAX_TIMESEGMENT);
        }

        /// <summary>
        /// Writes into the shared AlarmTime array, so the change shows in any PICCFG that embeds
        /// this struct, even when called through a boxed copy.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT, HikvisionInterop.MAX_TIMESEGMENT);
        }

        /// <summary>
        /// First-generation period count, matching the slice length used by the two methods above.
        /// </summary>
        public int GetMaxTimeSegment()
        {
            return HikvisionInterop.MAX_TIMESEGMENT;
        }
    }

    /// <summary>
    /// Video loss handling of a channel: enabled, what to do, when (HikvisionInterop.MAX_TIMESEGMENT_V30 periods a day).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DVR_VILOST_V30 : INET_DVR_SCHEDULES
    {
        /// <summary>
        /// Same leading fields as NET_DVR_VILOST; only the schedule size differs.
        /// </summary>
        public byte EnableHandleVILost;
        public byte AlarmAudioFile;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] Res;
        public NET_DVR_HANDLEEXCEPTION_V30 HandleType;
        /// <summary>
        /// MAX_DAYS_WITHHOLIDAY days of MAX_TIMESEGMENT_V30 periods each, in one flat array sliced
        /// per day.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_DAYS_WITHHOLIDAY * HikvisionInterop.MAX_TIMESEGMENT_V30)]
        public NET_DVR_SCHEDTIME[] AlarmTime;

        /// <summary>
        /// Day d covers indexes d * MAX_TIMESEGMENT_V30 onward; the returned array is a copy.
        /// </summary>
        public void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods)
        {
            periods = new NET_DVR_SCHEDTIME[HikvisionInterop.MAX_TIMESEGMENT_V30];
            Array.Copy(AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, periods, 0, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// periods must hold at least MAX_TIMESEGMENT_V30 entries; only that many are copied into
        /// the shared array.
        /// </summary>
        public void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods)
        {
            Array.Copy(periods, 0, AlarmTime, day * HikvisionInterop.MAX_TIMESEGMENT_V30, HikvisionInterop.MAX_TIMESEGMENT_V30);
        }

        /// <summary>
        /// V30 period count, for sizing the arrays passed to SetSchedules.
        /// </summary>
        public int GetMaxTimeSegment()
        {
            return HikvisionInterop.MAX_TIMESEGMENT_V30;
        }
    }

    /// <summary>
    /// NET_DVR_PICCFG_EX: picture settings of a channel on the first-generation recorders (TVR 10, DVSR): name, OSD, colours, motion grid 22x18, video loss, tampering, privacy zones.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_PICCFG_EX : INET_DVR_PICCFG
    {
        /// <summary>
        /// None of the members below read or write Size; whatever value it holds is marshaled as
        /// is.
        /// </summary>
        public uint Size;
        /// <summary>
        /// Marshaled as an inline ANSI buffer of NAME_LEN bytes, so a longer name is cut to fit
        /// with room for the terminator, and characters outside the system code page are converted
        /// by it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string ChannelName;
        /// <summary>
        /// Named differently from the read-only VideoFormat property because a struct cannot have a
        /// field and a property with one name.
        /// </summary>
        public uint VideoFormatValue;
        public byte Brightness;
        public byte Contrast;
        public byte Saturation;
        public byte Hue;
        /// <summary>
        /// A uint flag read and written as a bool by ShowCameraTitle; ShowNameTopLeftX and
        /// ShowNameTopLeftY have no wrapper and pass through untouched.
        /// </summary>
        public uint ShowChanName;
        public ushort ShowNameTopLeftX;
        public ushort ShowNameTopLeftY;
        /// <summary>
        /// The first-generation sub-structs, with the 396-byte grid and MAX_DAYS schedules; these
        /// two fields are what set this layout apart from NET_DVR_PICCFG_V30.
        /// </summary>
        public NET_DVR_VILOST VILost;
        public NET_DVR_MOTION Motion;
        /// <summary>
        /// Tampering settings: HideExceptionType holds the actions, and the HideAlarm* fields hold
        /// the watched area read by GetHideAlarmArea.
        /// </summary>
        public NET_DVR_HIDEALARM_V30 HideAlarm;
        public uint EnableHide;
        /// <summary>
        /// Always MAX_SHELTERNUM entries inline. GetPrivacyArea and SetPrivacyArea use only entry
        /// 0; the rest are reached through PrivacyZones.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_SHELTERNUM)]
        public PictureConfigShelter[] Shelter;
        public uint ShowOsd;
        public ushort OSDTopLeftX;
        public ushort OSDTopLeftY;
        /// <summary>
        /// Raw OSD codes, exposed unchanged as DateTimeFormat and DateTimeDisplaySetting;
        /// OsdShowWeek, HourOSDType and CovertCamera have no wrapper here.
        /// </summary>
        public byte OSDType;
        public byte OsdShowWeek;
        public byte OSDAttrib;
        public byte HourOSDType;
        public byte CovertCamera;
        /// <summary>
        /// The tampering alarm's audio file sits at top level, not inside HideAlarm, unlike the
        /// motion and video-loss audio files.
        /// </summary>
        public byte TamperingAlarmAudioFile;

        /// <summary>
        /// Each getter returns its sub-struct boxed into the interface. The box is a copy, so
        /// scalar changes through it are lost, but the schedule array is shared, so SetSchedules on
        /// the box updates this struct.
        /// </summary>
        public INET_DVR_SCHEDULES GetPictureMotionSchedules() { return Motion; }
        public INET_DVR_SCHEDULES GetPictureVideoLossSchedules() { return VILost; }
        public INET_DVR_SCHEDULES GetPictureHideAlarmSchedules() { return HideAlarm; }
        /// <summary>
        /// Read-only: nothing in these wrappers changes the video format; the field is marshaled
        /// back as it was read.
        /// </summary>
        public uint VideoFormat { get { return VideoFormatValue; } }

        /// <summary>
        /// Any non-zero byte reads as enabled; the setter stores only 0 or 1.
        /// </summary>
        public bool IsMotionDetectionEnabled() { return Motion.EnableHandleMotion != 0; }
        public void EnableMotionDetection(bool value) { Motion.EnableHandleMotion = (byte)(value ? 1 : 0); }
        /// <summary>
        /// The byte cast keeps only the low 8 bits in the default unchecked context: setting 300
        /// stores 44 and then reads back as 44, and -1 stores 255.
        /// </summary>
        public int MotionSensitivity { get { return Motion.MotionSensitive; } set { Motion.MotionSensitive = (byte)value; } }
        /// <summary>
        /// The Motion sub-struct's target size, with the same 8-bit truncation on set as
        /// MotionSensitivity.
        /// </summary>
        public int TargetSize { get { return Motion.TargetSize; } set { Motion.TargetSize = (byte)value; } }
        public bool IsVideoLossEnabled() { return VILost.EnableHandleVILost != 0; }
        public void EnableVideoLoss(bool value) { VILost.EnableHandleVILost = (byte)(value ? 1 : 0); }
        /// <summary>
        /// EnableHideAlarm is a uint. Values above int.MaxValue read back negative, and
        /// SetHideAlarm turns that negative int back into the same bits, so a read-then-write round
        /// trip keeps the value.
        /// </summary>
        public int GetHideAlarm() { return (int)HideAlarm.EnableHideAlarm; }
        public void SetHideAlarm(int value) { HideAlarm.EnableHideAlarm = (uint)value; }
        /// <summary>
        /// The four colour values are bytes: reads widen to 0 to 255, and writes keep only the low
        /// 8 bits, so 256 becomes 0.
        /// </summary>
        public int GetBrightness() { return Brightness; }
        public void SetBrightness(int value) { Brightness = (byte)value; }
        public int GetContrast() { return Contrast; }
        public void SetContrast(int value) { Contrast = (byte)value; }
        public int GetSaturation() { return Saturation; }
        public void SetSaturation(int value) { Saturation = (byte)value; }
        public int GetHue() { return Hue; }
        public void SetHue(int value) { Hue = (byte)value; }
        /// <summary>
        /// EnableHide is a uint cast to and from int the same way as EnableHideAlarm, so a round
        /// trip keeps the bits.
        /// </summary>
        public int GetPrivacyMask() { return (int)EnableHide; }
        public void SetPrivacyMask(int value) { EnableHide = (uint)value; }

        /// <summary>
        /// Each Is/Enable pair reads or writes one SdkHandleType bit of Motion.MotionHandleType.
        /// The nested field is passed by ref, so the bit changes in this struct itself and the
        /// other action bits stay as they were.
        /// </summary>
        public bool IsMotionFullScreenNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.FullScreen); }
        public void EnableMotionFullScreenNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.FullScreen, value); }
        public bool IsMotionBuzzerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Buzzer); }
        public void EnableMotionBuzzerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Buzzer, value); }
        public bool IsMotionUploadToClientNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToClient); }
        public void EnableMotionUploadToClientNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToClient, value); }
        public bool IsMotionEmailNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Email); }
        public void EnableMotionEmailNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Email, value); }
        /// <summary>
        /// The TriggerAlarmOutput bit only switches output triggering on or off; which outputs fire
        /// is kept per output in RelAlarmOut, read by HasMotionTriggerAlarmOutput and written by
        /// EnableMotionTriggerAlarmOutput.
        /// </summary>
        public bool IsMotionTriggerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableMotionTriggerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput, value); }
        /// <summary>
        /// output is a zero-based index straight into RelAlarmOut; an index past its length throws
        /// IndexOutOfRangeException.
        /// </summary>
        public bool HasMotionTriggerAlarmOutput(int output) { return Motion.MotionHandleType.RelAlarmOut[output] != 0; }
        /// <summary>
        /// Only the motion actions have an FTP pair; the video-loss and tampering wrappers below
        /// have no UploadToFtp accessors.
        /// </summary>
        public bool IsMotionUploadToFTPNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToFtp); }
        public void EnableMotionUploadToFTPNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToFtp, value); }
        public bool IsMotionPlayAudioNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.PlayAudio); }
        public void EnableMotionPlayAudioNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.PlayAudio, value); }
        /// <summary>
        /// Passed through without a range check; the byte type alone limits it to 0 to 255.
        /// </summary>
        public byte MotionTriggerAlarmAudioFile { get { return Motion.AlarmAudioFile; } set { Motion.AlarmAudioFile = value; } }

        /// <summary>
        /// Same pattern for video loss, on VILost.HandleType; setting a bit here leaves the motion
        /// and tampering actions untouched.
        /// </summary>
        public bool IsVLossFullScreenNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.FullScreen); }
        public void EnableVLossFullScreenNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.FullScreen, value); }
        public bool IsVLossBuzzerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Buzzer); }
        public void EnableVLossBuzzerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Buzzer, value); }
        public bool IsVLossUploadToClientNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.UploadToClient); }
        public void EnableVLossUploadToClientNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.UploadToClient, value); }
        public bool IsVLossEmailNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Email); }
        public void EnableVLossEmailNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Email, value); }
        public bool IsVLossTriggerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableVLossTriggerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.TriggerAlarmOutput, value); }
        /// <summary>
        /// Reads VILost's own RelAlarmOut, separate from the motion and tampering output lists.
        /// </summary>
        public bool HasVLossTriggerAlarmOutput(int output) { return VILost.HandleType.RelAlarmOut[output] != 0; }
        public bool IsVLossPlayAudioNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.PlayAudio); }
        public void EnableVLossPlayAudioNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.PlayAudio, value); }
        /// <summary>
        /// Stored in VILost, so it travels with the video-loss sub-struct.
        /// </summary>
        public byte VLossTriggerAlarmAudioFile { get { return VILost.AlarmAudioFile; } set { VILost.AlarmAudioFile = value; } }

        /// <summary>
        /// Tampering actions live in HideAlarm.HideExceptionType, a NET_DVR_HANDLEEXCEPTION_V30
        /// passed by ref like the motion and video-loss ones.
        /// </summary>
        public bool IsHideFullScreenNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.FullScreen); }
        public void EnableHideFullScreenNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.FullScreen, value); }
        public bool IsHideBuzzerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Buzzer); }
        public void EnableHideBuzzerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Buzzer, value); }
        public bool IsHideUploadToClientNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.UploadToClient); }
        public void EnableHideUploadToClientNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.UploadToClient, value); }
        public bool IsHideEmailNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Email); }
        public void EnableHideEmailNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Email, value); }
        public bool IsHideTriggerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableHideTriggerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput, value); }
        /// <summary>
        /// Indexes HideExceptionType's RelAlarmOut directly, with the same IndexOutOfRangeException
        /// for an index past its end.
        /// </summary>
        public bool HasHideTriggerAlarmOutput(int output) { return HideAlarm.HideExceptionType.RelAlarmOut[output] != 0; }
        public bool IsHidePlayAudioNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.PlayAudio); }
        public void EnableHidePlayAudioNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.PlayAudio, value); }
        /// <summary>
        /// Maps to the top-level TamperingAlarmAudioFile field, not to a field inside HideAlarm.
        /// </summary>
        public byte TamperingTriggerAlarmAudioFile { get { return TamperingAlarmAudioFile; } set { TamperingAlarmAudioFile = value; } }

        /// <summary>
        /// Implemented explicitly because the struct already has a public field called ChannelName;
        /// the interface property reads and writes that field, so both paths share one value.
        /// </summary>
        string INET_DVR_PICCFG.ChannelName { get { return ChannelName; } set { ChannelName = value; } }
        /// <summary>
        /// Maps a uint flag to a bool: any non-zero value reads as true, and true writes 1.
        /// </summary>
        public bool ShowCameraTitle { get { return ShowChanName != 0; } set { ShowChanName = (uint)(value ? 1 : 0); } }
        public bool ShowDateTime { get { return ShowOsd != 0; } set { ShowOsd = (uint)(value ? 1 : 0); } }
        /// <summary>
        /// OSDAttrib and OSDType are raw codes passed through unchanged; values above 255 lose
        /// their high bits when written.
        /// </summary>
        public int DateTimeDisplaySetting { get { return OSDAttrib; } set { OSDAttrib = (byte)value; } }
        public uint DateTimeFormat { get { return OSDType; } set { OSDType = (byte)value; } }
        /// <summary>
        /// Returns the live array, not a copy, so edits to its elements change this struct; a
        /// replacement array must have exactly MAX_SHELTERNUM entries or marshaling fails.
        /// </summary>
        public PictureConfigShelter[] PrivacyZones { get { return Shelter; } set { Shelter = value; } }

        /// <summary>
        /// Writes 1 or 0 at the given index without touching the TriggerAlarmOutput action bit,
        /// which EnableMotionTriggerNotification controls separately.
        /// </summary>
        public void EnableMotionTriggerAlarmOutput(int alarmOuput, bool value) { Motion.MotionHandleType.RelAlarmOut[alarmOuput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// channel is a zero-based index into Motion.RelRecordChan, used with no offset; an index
        /// at or past MAX_CHANNUM_V30 throws IndexOutOfRangeException.
        /// </summary>
        public void SetMotionRecordChannel(int channel, bool value) { Motion.RelRecordChan[channel] = (byte)(value ? 1 : 0); }
        public bool IsMotionTriggerRecordChannel(int channel) { return Motion.RelRecordChan[channel] != 0; }
        public void EnableVLossTriggerAlarmOutput(int alarmOutput, bool value) { VILost.HandleType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        public void EnableHideTriggerAlarmOutput(int alarmOutput, bool value) { HideAlarm.HideExceptionType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Returns a clone so the caller can edit the grid without changing this struct; throws
        /// NullReferenceException when MotionScope was never allocated, as in
        /// default(NET_DVR_PICCFG_EX).
        /// </summary>
        public byte[] GetMotionScope() { return (byte[])Motion.MotionScope.Clone(); }
        /// <summary>
        /// Copies the shorter of the two lengths into the existing grid: a 100-byte input fills
        /// cells 0 to 99 and leaves the rest as they were, and a 6144-byte input keeps only the
        /// first 396 bytes. A null input throws NullReferenceException.
        /// </summary>
        public void SetMotionScope(byte[] motionScope) { Array.Copy(motionScope, Motion.MotionScope, Math.Min(motionScope.Length, Motion.MotionScope.Length)); }

        /// <summary>
        /// Widens the four short fields into a Rectangle; negative stored values stay negative, so
        /// a zero-sized area reads back as an empty Rectangle.
        /// </summary>
        public Rectangle GetHideAlarmArea()
        {
            return new Rectangle(HideAlarm.HideAlarmTopLeftX, HideAlarm.HideAlamrTopLeftY, HideAlarm.HideAlarmWidth, HideAlarm.HideAlarmHeight);
        }

        /// <summary>
        /// The short casts keep only the low 16 bits, so an X of 40000 is stored as -25536;
        /// coordinates and sizes must stay within -32768 to 32767 to read back as written.
        /// </summary>
        public void SetHideAlarmArea(Rectangle rect)
        {
            HideAlarm.HideAlarmTopLeftX = (short)rect.X;
            HideAlarm.HideAlamrTopLeftY = (short)rect.Y;
            HideAlarm.HideAlarmWidth = (short)rect.Width;
            HideAlarm.HideAlarmHeight = (short)rect.Height;
        }

        /// <summary>
        /// Exposes only the first privacy zone; a null Shelter throws NullReferenceException and an
        /// empty one throws IndexOutOfRangeException.
        /// </summary>
        public Rectangle GetPrivacyArea()
        {
            return new Rectangle(Shelter[0].PictureHideTopLeftX, Shelter[0].PictureHideTopLeftY, Shelter[0].PictureHideWidth, Shelter[0].PictureHideHeight);
        }

        /// <summary>
        /// Writes all four edges of zone 0 with the same 16-bit truncation as SetHideAlarmArea;
        /// zones 1 and up are left as they were.
        /// </summary>
        public void SetPrivacyArea(Rectangle area)
        {
            Shelter[0].PictureHideTopLeftX = (short)area.X;
            Shelter[0].PictureHideTopLeftY = (short)area.Y;
            Shelter[0].PictureHideWidth = (short)area.Width;
            Shelter[0].PictureHideHeight = (short)area.Height;
        }
    }

    /// <summary>
    /// NET_DVR_PICCFG_V30: picture settings of a channel: name, OSD, colours, motion grid 96x64, video loss, tampering, privacy zones.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_PICCFG_V30 : INET_DVR_PICCFG
    {
        /// <summary>
        /// Same fields, in the same order, as NET_DVR_PICCFG_EX up to VILost; with sequential
        /// layout this order is what places each value at its native offset.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string ChannelName;
        public uint VideoFormatValue;
        public byte Brightness;
        public byte Contrast;
        public byte Saturation;
        public byte Hue;
        public uint ShowChanName;
        public ushort ShowNameTopLeftX;
        public ushort ShowNameTopLeftY;
        /// <summary>
        /// The V30 sub-structs, with the 6144-byte grid and MAX_DAYS_WITHHOLIDAY schedules of
        /// MAX_TIMESEGMENT_V30 periods; these two fields are the only layout difference from the
        /// first-generation form.
        /// </summary>
        public NET_DVR_VILOST_V30 VILost;
        public NET_DVR_MOTION_V30 Motion;
        public NET_DVR_HIDEALARM_V30 HideAlarm;
        /// <summary>
        /// Privacy-mask switch, exposed as an int by GetPrivacyMask and SetPrivacyMask, with the
        /// zones themselves held in Shelter.
        /// </summary>
        public uint EnableHide;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_SHELTERNUM)]
        public PictureConfigShelter[] Shelter;
        public uint ShowOsd;
        public ushort OSDTopLeftX;
        public ushort OSDTopLeftY;
        public byte OSDType;
        public byte OsdShowWeek;
        public byte OSDAttrib;
        public byte HourOSDType;
        public byte CovertCamera;
        public byte TamperingAlarmAudioFile;

        /// <summary>
        /// Boxed copies as in NET_DVR_PICCFG_EX: period edits reach this struct through the shared
        /// AlarmTime array, and scalar edits do not.
        /// </summary>
        public INET_DVR_SCHEDULES GetPictureMotionSchedules() { return Motion; }
        public INET_DVR_SCHEDULES GetPictureVideoLossSchedules() { return VILost; }
        public INET_DVR_SCHEDULES GetPictureHideAlarmSchedules() { return HideAlarm; }
        public uint VideoFormat { get { return VideoFormatValue; } }

        public bool IsMotionDetectionEnabled() { return Motion.EnableHandleMotion != 0; }
        public void EnableMotionDetection(bool value) { Motion.EnableHandleMotion = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Byte truncation on set, as in the other PICCFG forms: 300 becomes 44.
        /// </summary>
        public int MotionSensitivity { get { return Motion.MotionSensitive; } set { Motion.MotionSensitive = (byte)value; } }
        public int TargetSize { get { return Motion.TargetSize; } set { Motion.TargetSize = (byte)value; } }
        public bool IsVideoLossEnabled() { return VILost.EnableHandleVILost != 0; }
        public void EnableVideoLoss(bool value) { VILost.EnableHandleVILost = (byte)(value ? 1 : 0); }
        public int GetHideAlarm() { return (int)HideAlarm.EnableHideAlarm; }
        public void SetHideAlarm(int value) { HideAlarm.EnableHideAlarm = (uint)value; }
        public int GetBrightness() { return Brightness; }
        public void SetBrightness(int value) { Brightness = (byte)value; }
        public int GetContrast() { return Contrast; }
        public void SetContrast(int value) { Contrast = (byte)value; }
        public int GetSaturation() { return Saturation; }
        public void SetSaturation(int value) { Saturation = (byte)value; }
        public int GetHue() { return Hue; }
        public void SetHue(int value) { Hue = (byte)value; }
        public int GetPrivacyMask() { return (int)EnableHide; }
        public void SetPrivacyMask(int value) { EnableHide = (uint)value; }

        /// <summary>
        /// The motion action bits use the same SdkHandleType flags as the first-generation form,
        /// since both embed a NET_DVR_HANDLEEXCEPTION_V30.
        /// </summary>
        public bool IsMotionFullScreenNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.FullScreen); }
        public void EnableMotionFullScreenNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.FullScreen, value); }
        public bool IsMotionBuzzerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Buzzer); }
        public void EnableMotionBuzzerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Buzzer, value); }
        public bool IsMotionUploadToClientNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToClient); }
        public void EnableMotionUploadToClientNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToClient, value); }
        public bool IsMotionEmailNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Email); }
        public void EnableMotionEmailNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Email, value); }
        public bool IsMotionTriggerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableMotionTriggerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput, value); }
        /// <summary>
        /// Zero-based index into Motion.MotionHandleType.RelAlarmOut; out-of-range indexes throw.
        /// </summary>
        public bool HasMotionTriggerAlarmOutput(int output) { return Motion.MotionHandleType.RelAlarmOut[output] != 0; }
        public bool IsMotionUploadToFTPNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToFtp); }
        public void EnableMotionUploadToFTPNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToFtp, value); }
        public bool IsMotionPlayAudioNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.PlayAudio); }
        public void EnableMotionPlayAudioNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.PlayAudio, value); }
        public byte MotionTriggerAlarmAudioFile { get { return Motion.AlarmAudioFile; } set { Motion.AlarmAudioFile = value; } }

        /// <summary>
        /// Video-loss action bits on VILost.HandleType, a NET_DVR_VILOST_V30 here but with the same
        /// handle type as the first-generation struct.
        /// </summary>
        public bool IsVLossFullScreenNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.FullScreen); }
        public void EnableVLossFullScreenNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.FullScreen, value); }
        public bool IsVLossBuzzerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Buzzer); }
        public void EnableVLossBuzzerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Buzzer, value); }
        public bool IsVLossUploadToClientNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.UploadToClient); }
        public void EnableVLossUploadToClientNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.UploadToClient, value); }
        public bool IsVLossEmailNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Email); }
        public void EnableVLossEmailNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Email, value); }
        public bool IsVLossTriggerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableVLossTriggerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.TriggerAlarmOutput, value); }
        public bool HasVLossTriggerAlarmOutput(int output) { return VILost.HandleType.RelAlarmOut[output] != 0; }
        public bool IsVLossPlayAudioNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.PlayAudio); }
        public void EnableVLossPlayAudioNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.PlayAudio, value); }
        public byte VLossTriggerAlarmAudioFile { get { return VILost.AlarmAudioFile; } set { VILost.AlarmAudioFile = value; } }

        /// <summary>
        /// Tampering action bits in HideAlarm.HideExceptionType, the same NET_DVR_HIDEALARM_V30
        /// type the first-generation form embeds.
        /// </summary>
        public bool IsHideFullScreenNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.FullScreen); }
        public void EnableHideFullScreenNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.FullScreen, value); }
        public bool IsHideBuzzerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Buzzer); }
        public void EnableHideBuzzerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Buzzer, value); }
        public bool IsHideUploadToClientNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.UploadToClient); }
        public void EnableHideUploadToClientNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.UploadToClient, value); }
        public bool IsHideEmailNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Email); }
        public void EnableHideEmailNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Email, value); }
        public bool IsHideTriggerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableHideTriggerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput, value); }
        public bool HasHideTriggerAlarmOutput(int output) { return HideAlarm.HideExceptionType.RelAlarmOut[output] != 0; }
        public bool IsHidePlayAudioNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.PlayAudio); }
        public void EnableHidePlayAudioNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.PlayAudio, value); }
        public byte TamperingTriggerAlarmAudioFile { get { return TamperingAlarmAudioFile; } set { TamperingAlarmAudioFile = value; } }

        /// <summary>
        /// Explicit for the same name clash as in NET_DVR_PICCFG_EX; the interface and the field
        /// share one value.
        /// </summary>
        string INET_DVR_PICCFG.ChannelName { get { return ChannelName; } set { ChannelName = value; } }
        public bool ShowCameraTitle { get { return ShowChanName != 0; } set { ShowChanName = (uint)(value ? 1 : 0); } }
        public bool ShowDateTime { get { return ShowOsd != 0; } set { ShowOsd = (uint)(value ? 1 : 0); } }
        public int DateTimeDisplaySetting { get { return OSDAttrib; } set { OSDAttrib = (byte)value; } }
        public uint DateTimeFormat { get { return OSDType; } set { OSDType = (byte)value; } }
        /// <summary>
        /// Live array; a replacement must keep MAX_SHELTERNUM entries for marshaling.
        /// </summary>
        public PictureConfigShelter[] PrivacyZones { get { return Shelter; } set { Shelter = value; } }

        public void EnableMotionTriggerAlarmOutput(int alarmOuput, bool value) { Motion.MotionHandleType.RelAlarmOut[alarmOuput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Indexes the V30 RelRecordChan directly with a zero-based channel; no bounds check beyond
        /// the array's own.
        /// </summary>
        public void SetMotionRecordChannel(int channel, bool value) { Motion.RelRecordChan[channel] = (byte)(value ? 1 : 0); }
        public bool IsMotionTriggerRecordChannel(int channel) { return Motion.RelRecordChan[channel] != 0; }
        public void EnableVLossTriggerAlarmOutput(int alarmOutput, bool value) { VILost.HandleType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        public void EnableHideTriggerAlarmOutput(int alarmOutput, bool value) { HideAlarm.HideExceptionType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// A clone of the 6144-byte grid; null if Motion was never filled.
        /// </summary>
        public byte[] GetMotionScope() { return (byte[])Motion.MotionScope.Clone(); }
        /// <summary>
        /// Copies the shorter length into the existing grid: a 396-byte first-generation grid fills
        /// only the first 396 cells and leaves the rest, and nothing reshapes cells between the two
        /// grid sizes.
        /// </summary>
        public void SetMotionScope(byte[] motionScope) { Array.Copy(motionScope, Motion.MotionScope, Math.Min(motionScope.Length, Motion.MotionScope.Length)); }

        /// <summary>
        /// Reads the watched tampering area from HideAlarm, widened from short.
        /// </summary>
        public Rectangle GetHideAlarmArea()
        {
            return new Rectangle(HideAlarm.HideAlarmTopLeftX, HideAlarm.HideAlamrTopLeftY, HideAlarm.HideAlarmWidth, HideAlarm.HideAlarmHeight);
        }

        /// <summary>
        /// Stores each edge as a short, keeping the low 16 bits.
        /// </summary>
        public void SetHideAlarmArea(Rectangle rect)
        {
            HideAlarm.HideAlarmTopLeftX = (short)rect.X;
            HideAlarm.HideAlamrTopLeftY = (short)rect.Y;
            HideAlarm.HideAlarmWidth = (short)rect.Width;
            HideAlarm.HideAlarmHeight = (short)rect.Height;
        }

        /// <summary>
        /// Reads privacy zone 0 only; the other zones are reached through PrivacyZones.
        /// </summary>
        public Rectangle GetPrivacyArea()
        {
            return new Rectangle(Shelter[0].PictureHideTopLeftX, Shelter[0].PictureHideTopLeftY, Shelter[0].PictureHideWidth, Shelter[0].PictureHideHeight);
        }

        /// <summary>
        /// Writes privacy zone 0 only, with the same short truncation as the tampering area.
        /// </summary>
        public void SetPrivacyArea(Rectangle area)
        {
            Shelter[0].PictureHideTopLeftX = (short)area.X;
            Shelter[0].PictureHideTopLeftY = (short)area.Y;
            Shelter[0].PictureHideWidth = (short)area.Width;
            Shelter[0].PictureHideHeight = (short)area.Height;
        }
    }

    /// <summary>
    /// NET_DVR_PICCFG_V31: the V30 picture settings plus the channel name position, the OSD time format and, for cameras that detect motion in rectangles instead of a grid, the motion rectangles.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_PICCFG_V31 : INET_DVR_PICCFG
    {
        /// <summary>
        /// Fields from Size through TamperingAlarmAudioFile match NET_DVR_PICCFG_V30 in order and
        /// type; the V31-only fields are appended after them.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string ChannelName;
        public uint VideoFormatValue;
        public byte Brightness;
        public byte Contrast;
        public byte Saturation;
        public byte Hue;
        public uint ShowChanName;
        public ushort ShowNameTopLeftX;
        public ushort ShowNameTopLeftY;
        public NET_DVR_VILOST_V30 VILost;
        public NET_DVR_MOTION_V30 Motion;
        public NET_DVR_HIDEALARM_V30 HideAlarm;
        public uint EnableHide;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_SHELTERNUM)]
        public PictureConfigShelter[] Shelter;
        public uint ShowOsd;
        public ushort OSDTopLeftX;
        public ushort OSDTopLeftY;
        public byte OSDType;
        public byte OsdShowWeek;
        public byte OSDAttrib;
        public byte HourOSDType;
        public byte CovertCamera;
        public byte TamperingAlarmAudioFile;
        /// <summary>
        /// The V31-only fields start here; no wrapper in this struct reads or writes NamePosX,
        /// NamePosY or OSDTimeFormat, so they pass through as marshaled.
        /// </summary>
        public int NamePosX;
        public int NamePosY;
        public byte OSDTimeFormat;
        /// <summary>
        /// I1 marshals the bool as one byte; without it the default four-byte marshaling would
        /// shift MotionRects off its native offset.
        /// </summary>
        [MarshalAs(UnmanagedType.I1)]
        public bool IsMotionScopeUsed;
        /// <summary>
        /// Same element type and count as Shelter. No member here reads MotionRects or
        /// IsMotionScopeUsed, so SetMotionScope changes only the grid whatever IsMotionScopeUsed
        /// holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_SHELTERNUM)]
        public PictureConfigShelter[] MotionRects;

        /// <summary>
        /// Boxed copies as in the other forms; schedule edits go through the shared array.
        /// </summary>
        public INET_DVR_SCHEDULES GetPictureMotionSchedules() { return Motion; }
        public INET_DVR_SCHEDULES GetPictureVideoLossSchedules() { return VILost; }
        public INET_DVR_SCHEDULES GetPictureHideAlarmSchedules() { return HideAlarm; }
        public uint VideoFormat { get { return VideoFormatValue; } }

        /// <summary>
        /// Reads the V30 motion sub-struct, the same as NET_DVR_PICCFG_V30.
        /// </summary>
        public bool IsMotionDetectionEnabled() { return Motion.EnableHandleMotion != 0; }
        public void EnableMotionDetection(bool value) { Motion.EnableHandleMotion = (byte)(value ? 1 : 0); }
        public int MotionSensitivity { get { return Motion.MotionSensitive; } set { Motion.MotionSensitive = (byte)value; } }
        public int TargetSize { get { return Motion.TargetSize; } set { Motion.TargetSize = (byte)value; } }
        public bool IsVideoLossEnabled() { return VILost.EnableHandleVILost != 0; }
        public void EnableVideoLoss(bool value) { VILost.EnableHandleVILost = (byte)(value ? 1 : 0); }
        public int GetHideAlarm() { return (int)HideAlarm.EnableHideAlarm; }
        public void SetHideAlarm(int value) { HideAlarm.EnableHideAlarm = (uint)value; }
        public int GetBrightness() { return Brightness; }
        public void SetBrightness(int value) { Brightness = (byte)value; }
        public int GetContrast() { return Contrast; }
        public void SetContrast(int value) { Contrast = (byte)value; }
        public int GetSaturation() { return Saturation; }
        public void SetSaturation(int value) { Saturation = (byte)value; }
        public int GetHue() { return Hue; }
        public void SetHue(int value) { Hue = (byte)value; }
        public int GetPrivacyMask() { return (int)EnableHide; }
        public void SetPrivacyMask(int value) { EnableHide = (uint)value; }

        /// <summary>
        /// Action bits on Motion.MotionHandleType via SdkHandleType, passed by ref so the change
        /// lands in this struct.
        /// </summary>
        public bool IsMotionFullScreenNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.FullScreen); }
        public void EnableMotionFullScreenNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.FullScreen, value); }
        public bool IsMotionBuzzerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Buzzer); }
        public void EnableMotionBuzzerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Buzzer, value); }
        public bool IsMotionUploadToClientNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToClient); }
        public void EnableMotionUploadToClientNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToClient, value); }
        public bool IsMotionEmailNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Email); }
        public void EnableMotionEmailNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Email, value); }
        public bool IsMotionTriggerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableMotionTriggerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput, value); }
        /// <summary>
        /// Direct index into RelAlarmOut; out-of-range throws IndexOutOfRangeException.
        /// </summary>
        public bool HasMotionTriggerAlarmOutput(int output) { return Motion.MotionHandleType.RelAlarmOut[output] != 0; }
        public bool IsMotionUploadToFTPNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToFtp); }
        public void EnableMotionUploadToFTPNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToFtp, value); }
        public bool IsMotionPlayAudioNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.PlayAudio); }
        public void EnableMotionPlayAudioNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.PlayAudio, value); }
        public byte MotionTriggerAlarmAudioFile { get { return Motion.AlarmAudioFile; } set { Motion.AlarmAudioFile = value; } }

        /// <summary>
        /// Video-loss actions; there is no FTP pair for them, as in the other forms.
        /// </summary>
        public bool IsVLossFullScreenNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.FullScreen); }
        public void EnableVLossFullScreenNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.FullScreen, value); }
        public bool IsVLossBuzzerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Buzzer); }
        public void EnableVLossBuzzerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Buzzer, value); }
        public bool IsVLossUploadToClientNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.UploadToClient); }
        public void EnableVLossUploadToClientNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.UploadToClient, value); }
        public bool IsVLossEmailNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Email); }
        public void EnableVLossEmailNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Email, value); }
        public bool IsVLossTriggerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableVLossTriggerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.TriggerAlarmOutput, value); }
        public bool HasVLossTriggerAlarmOutput(int output) { return VILost.HandleType.RelAlarmOut[output] != 0; }
        public bool IsVLossPlayAudioNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.PlayAudio); }
        public void EnableVLossPlayAudioNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.PlayAudio, value); }
        public byte VLossTriggerAlarmAudioFile { get { return VILost.AlarmAudioFile; } set { VILost.AlarmAudioFile = value; } }

        /// <summary>
        /// Tampering actions in HideAlarm.HideExceptionType; the tampering audio file is the
        /// top-level field below.
        /// </summary>
        public bool IsHideFullScreenNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.FullScreen); }
        public void EnableHideFullScreenNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.FullScreen, value); }
        public bool IsHideBuzzerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Buzzer); }
        public void EnableHideBuzzerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Buzzer, value); }
        public bool IsHideUploadToClientNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.UploadToClient); }
        public void EnableHideUploadToClientNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.UploadToClient, value); }
        public bool IsHideEmailNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Email); }
        public void EnableHideEmailNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Email, value); }
        public bool IsHideTriggerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableHideTriggerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput, value); }
        public bool HasHideTriggerAlarmOutput(int output) { return HideAlarm.HideExceptionType.RelAlarmOut[output] != 0; }
        public bool IsHidePlayAudioNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.PlayAudio); }
        public void EnableHidePlayAudioNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.PlayAudio, value); }
        public byte TamperingTriggerAlarmAudioFile { get { return TamperingAlarmAudioFile; } set { TamperingAlarmAudioFile = value; } }

        /// <summary>
        /// Explicit implementation over the ChannelName field; both routes share one value.
        /// </summary>
        string INET_DVR_PICCFG.ChannelName { get { return ChannelName; } set { ChannelName = value; } }
        public bool ShowCameraTitle { get { return ShowChanName != 0; } set { ShowChanName = (uint)(value ? 1 : 0); } }
        public bool ShowDateTime { get { return ShowOsd != 0; } set { ShowOsd = (uint)(value ? 1 : 0); } }
        public int DateTimeDisplaySetting { get { return OSDAttrib; } set { OSDAttrib = (byte)value; } }
        public uint DateTimeFormat { get { return OSDType; } set { OSDType = (byte)value; } }
        /// <summary>
        /// Exposes Shelter only; MotionRects has no accessor even though it has the same element
        /// type.
        /// </summary>
        public PictureConfigShelter[] PrivacyZones { get { return Shelter; } set { Shelter = value; } }

        /// <summary>
        /// Sets one output's flag without changing the TriggerAlarmOutput bit.
        /// </summary>
        public void EnableMotionTriggerAlarmOutput(int alarmOuput, bool value) { Motion.MotionHandleType.RelAlarmOut[alarmOuput] = (byte)(value ? 1 : 0); }
        public void SetMotionRecordChannel(int channel, bool value) { Motion.RelRecordChan[channel] = (byte)(value ? 1 : 0); }
        public bool IsMotionTriggerRecordChannel(int channel) { return Motion.RelRecordChan[channel] != 0; }
        public void EnableVLossTriggerAlarmOutput(int alarmOutput, bool value) { VILost.HandleType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        public void EnableHideTriggerAlarmOutput(int alarmOutput, bool value) { HideAlarm.HideExceptionType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Clones the 6144-byte grid; IsMotionScopeUsed does not affect what is returned.
        /// </summary>
        public byte[] GetMotionScope() { return (byte[])Motion.MotionScope.Clone(); }
        /// <summary>
        /// Copies min(input length, 6144) bytes into the existing grid; a null input throws
        /// NullReferenceException.
        /// </summary>
        public void SetMotionScope(byte[] motionScope) { Array.Copy(motionScope, Motion.MotionScope, Math.Min(motionScope.Length, Motion.MotionScope.Length)); }

        /// <summary>
        /// Widens the stored shorts of the tampering area into a Rectangle.
        /// </summary>
        public Rectangle GetHideAlarmArea()
        {
            return new Rectangle(HideAlarm.HideAlarmTopLeftX, HideAlarm.HideAlamrTopLeftY, HideAlarm.HideAlarmWidth, HideAlarm.HideAlarmHeight);
        }

        /// <summary>
        /// Keeps the low 16 bits of each edge, as in the other forms.
        /// </summary>
        public void SetHideAlarmArea(Rectangle rect)
        {
            HideAlarm.HideAlarmTopLeftX = (short)rect.X;
            HideAlarm.HideAlamrTopLeftY = (short)rect.Y;
            HideAlarm.HideAlarmWidth = (short)rect.Width;
            HideAlarm.HideAlarmHeight = (short)rect.Height;
        }

        /// <summary>
        /// Zone 0 only; a null or empty Shelter throws.
        /// </summary>
        public Rectangle GetPrivacyArea()
        {
            return new Rectangle(Shelter[0].PictureHideTopLeftX, Shelter[0].PictureHideTopLeftY, Shelter[0].PictureHideWidth, Shelter[0].PictureHideHeight);
        }

        /// <summary>
        /// Writes zone 0's edges as shorts, leaving the other zones and MotionRects alone.
        /// </summary>
        public void SetPrivacyArea(Rectangle area)
        {
            Shelter[0].PictureHideTopLeftX = (short)area.X;
            Shelter[0].PictureHideTopLeftY = (short)area.Y;
            Shelter[0].PictureHideWidth = (short)area.Width;
            Shelter[0].PictureHideHeight = (short)area.Height;
        }
    }

    /// <summary>
    /// Picture settings of a channel as the R-series (goVision) recorders lay them out.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TVRR2_NET_DVR_PICCFG_V30 : INET_DVR_PICCFG
    {
        /// <summary>
        /// The field list matches NET_DVR_PICCFG_V30 field for field, so the same accessors apply;
        /// the two structs are separate types, and a change to one layout does not carry over to
        /// the other.
        /// </summary>
        public uint Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = HikvisionInterop.NAME_LEN)]
        public string ChannelName;
        public uint VideoFormatValue;
        public byte Brightness;
        public byte Contrast;
        public byte Saturation;
        public byte Hue;
        public uint ShowChanName;
        public ushort ShowNameTopLeftX;
        public ushort ShowNameTopLeftY;
        /// <summary>
        /// The V30 video-loss and motion sub-structs, so schedules use MAX_DAYS_WITHHOLIDAY days of
        /// MAX_TIMESEGMENT_V30 periods and the grid is 6144 bytes.
        /// </summary>
        public NET_DVR_VILOST_V30 VILost;
        public NET_DVR_MOTION_V30 Motion;
        public NET_DVR_HIDEALARM_V30 HideAlarm;
        public uint EnableHide;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HikvisionInterop.MAX_SHELTERNUM)]
        public PictureConfigShelter[] Shelter;
        public uint ShowOsd;
        public ushort OSDTopLeftX;
        public ushort OSDTopLeftY;
        public byte OSDType;
        public byte OsdShowWeek;
        public byte OSDAttrib;
        public byte HourOSDType;
        public byte CovertCamera;
        public byte TamperingAlarmAudioFile;

        /// <summary>
        /// Boxed copies as in the other forms; only the shared AlarmTime array carries schedule
        /// edits back.
        /// </summary>
        public INET_DVR_SCHEDULES GetPictureMotionSchedules() { return Motion; }
        public INET_DVR_SCHEDULES GetPictureVideoLossSchedules() { return VILost; }
        public INET_DVR_SCHEDULES GetPictureHideAlarmSchedules() { return HideAlarm; }
        public uint VideoFormat { get { return VideoFormatValue; } }

        public bool IsMotionDetectionEnabled() { return Motion.EnableHandleMotion != 0; }
        public void EnableMotionDetection(bool value) { Motion.EnableHandleMotion = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Truncated to 8 bits on set, so values above 255 wrap.
        /// </summary>
        public int MotionSensitivity { get { return Motion.MotionSensitive; } set { Motion.MotionSensitive = (byte)value; } }
        public int TargetSize { get { return Motion.TargetSize; } set { Motion.TargetSize = (byte)value; } }
        public bool IsVideoLossEnabled() { return VILost.EnableHandleVILost != 0; }
        public void EnableVideoLoss(bool value) { VILost.EnableHandleVILost = (byte)(value ? 1 : 0); }
        public int GetHideAlarm() { return (int)HideAlarm.EnableHideAlarm; }
        public void SetHideAlarm(int value) { HideAlarm.EnableHideAlarm = (uint)value; }
        public int GetBrightness() { return Brightness; }
        public void SetBrightness(int value) { Brightness = (byte)value; }
        public int GetContrast() { return Contrast; }
        public void SetContrast(int value) { Contrast = (byte)value; }
        public int GetSaturation() { return Saturation; }
        public void SetSaturation(int value) { Saturation = (byte)value; }
        public int GetHue() { return Hue; }
        public void SetHue(int value) { Hue = (byte)value; }
        public int GetPrivacyMask() { return (int)EnableHide; }
        public void SetPrivacyMask(int value) { EnableHide = (uint)value; }

        /// <summary>
        /// Motion action bits through SdkHandleType, changed in place by ref.
        /// </summary>
        public bool IsMotionFullScreenNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.FullScreen); }
        public void EnableMotionFullScreenNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.FullScreen, value); }
        public bool IsMotionBuzzerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Buzzer); }
        public void EnableMotionBuzzerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Buzzer, value); }
        public bool IsMotionUploadToClientNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToClient); }
        public void EnableMotionUploadToClientNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToClient, value); }
        public bool IsMotionEmailNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.Email); }
        public void EnableMotionEmailNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.Email, value); }
        public bool IsMotionTriggerNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableMotionTriggerNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.TriggerAlarmOutput, value); }
        /// <summary>
        /// Zero-based index into the motion RelAlarmOut list; out-of-range throws.
        /// </summary>
        public bool HasMotionTriggerAlarmOutput(int output) { return Motion.MotionHandleType.RelAlarmOut[output] != 0; }
        public bool IsMotionUploadToFTPNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.UploadToFtp); }
        public void EnableMotionUploadToFTPNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.UploadToFtp, value); }
        public bool IsMotionPlayAudioNotification() { return SdkHandleType.Has(Motion.MotionHandleType, SdkHandleType.PlayAudio); }
        public void EnableMotionPlayAudioNotification(bool value) { SdkHandleType.Set(ref Motion.MotionHandleType, SdkHandleType.PlayAudio, value); }
        public byte MotionTriggerAlarmAudioFile { get { return Motion.AlarmAudioFile; } set { Motion.AlarmAudioFile = value; } }

        /// <summary>
        /// Video-loss action bits on VILost.HandleType.
        /// </summary>
        public bool IsVLossFullScreenNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.FullScreen); }
        public void EnableVLossFullScreenNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.FullScreen, value); }
        public bool IsVLossBuzzerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Buzzer); }
        public void EnableVLossBuzzerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Buzzer, value); }
        public bool IsVLossUploadToClientNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.UploadToClient); }
        public void EnableVLossUploadToClientNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.UploadToClient, value); }
        public bool IsVLossEmailNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.Email); }
        public void EnableVLossEmailNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.Email, value); }
        public bool IsVLossTriggerNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableVLossTriggerNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.TriggerAlarmOutput, value); }
        public bool HasVLossTriggerAlarmOutput(int output) { return VILost.HandleType.RelAlarmOut[output] != 0; }
        public bool IsVLossPlayAudioNotification() { return SdkHandleType.Has(VILost.HandleType, SdkHandleType.PlayAudio); }
        public void EnableVLossPlayAudioNotification(bool value) { SdkHandleType.Set(ref VILost.HandleType, SdkHandleType.PlayAudio, value); }
        public byte VLossTriggerAlarmAudioFile { get { return VILost.AlarmAudioFile; } set { VILost.AlarmAudioFile = value; } }

        /// <summary>
        /// Tampering action bits on HideAlarm.HideExceptionType.
        /// </summary>
        public bool IsHideFullScreenNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.FullScreen); }
        public void EnableHideFullScreenNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.FullScreen, value); }
        public bool IsHideBuzzerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Buzzer); }
        public void EnableHideBuzzerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Buzzer, value); }
        public bool IsHideUploadToClientNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.UploadToClient); }
        public void EnableHideUploadToClientNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.UploadToClient, value); }
        public bool IsHideEmailNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.Email); }
        public void EnableHideEmailNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.Email, value); }
        public bool IsHideTriggerNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput); }
        public void EnableHideTriggerNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.TriggerAlarmOutput, value); }
        public bool HasHideTriggerAlarmOutput(int output) { return HideAlarm.HideExceptionType.RelAlarmOut[output] != 0; }
        public bool IsHidePlayAudioNotification() { return SdkHandleType.Has(HideAlarm.HideExceptionType, SdkHandleType.PlayAudio); }
        public void EnableHidePlayAudioNotification(bool value) { SdkHandleType.Set(ref HideAlarm.HideExceptionType, SdkHandleType.PlayAudio, value); }
        public byte TamperingTriggerAlarmAudioFile { get { return TamperingAlarmAudioFile; } set { TamperingAlarmAudioFile = value; } }

        /// <summary>
        /// Explicit implementation over the same-named field, as in the other forms.
        /// </summary>
        string INET_DVR_PICCFG.ChannelName { get { return ChannelName; } set { ChannelName = value; } }
        public bool ShowCameraTitle { get { return ShowChanName != 0; } set { ShowChanName = (uint)(value ? 1 : 0); } }
        public bool ShowDateTime { get { return ShowOsd != 0; } set { ShowOsd = (uint)(value ? 1 : 0); } }
        public int DateTimeDisplaySetting { get { return OSDAttrib; } set { OSDAttrib = (byte)value; } }
        public uint DateTimeFormat { get { return OSDType; } set { OSDType = (byte)value; } }
        /// <summary>
        /// Live array; a replacement must keep MAX_SHELTERNUM entries.
        /// </summary>
        public PictureConfigShelter[] PrivacyZones { get { return Shelter; } set { Shelter = value; } }

        public void EnableMotionTriggerAlarmOutput(int alarmOuput, bool value) { Motion.MotionHandleType.RelAlarmOut[alarmOuput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Zero-based index into Motion.RelRecordChan; out-of-range throws.
        /// </summary>
        public void SetMotionRecordChannel(int channel, bool value) { Motion.RelRecordChan[channel] = (byte)(value ? 1 : 0); }
        public bool IsMotionTriggerRecordChannel(int channel) { return Motion.RelRecordChan[channel] != 0; }
        public void EnableVLossTriggerAlarmOutput(int alarmOutput, bool value) { VILost.HandleType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        public void EnableHideTriggerAlarmOutput(int alarmOutput, bool value) { HideAlarm.HideExceptionType.RelAlarmOut[alarmOutput] = (byte)(value ? 1 : 0); }
        /// <summary>
        /// Clone of the 6144-byte grid; throws NullReferenceException when the grid is unallocated.
        /// </summary>
        public byte[] GetMotionScope() { return (byte[])Motion.MotionScope.Clone(); }
        /// <summary>
        /// Copies the shorter length into the existing grid and leaves the remaining cells as they
        /// were.
        /// </summary>
        public void SetMotionScope(byte[] motionScope) { Array.Copy(motionScope, Motion.MotionScope, Math.Min(motionScope.Length, Motion.MotionScope.Length)); }

        /// <summary>
        /// Widens the stored short fields into a Rectangle.
        /// </summary>
        public Rectangle GetHideAlarmArea()
        {
            return new Rectangle(HideAlarm.HideAlarmTopLeftX, HideAlarm.HideAlamrTopLeftY, HideAlarm.HideAlarmWidth, HideAlarm.HideAlarmHeight);
        }

        /// <summary>
        /// Keeps the low 16 bits of each edge.
        /// </summary>
        public void SetHideAlarmArea(Rectangle rect)
        {
            HideAlarm.HideAlarmTopLeftX = (short)rect.X;
            HideAlarm.HideAlamrTopLeftY = (short)rect.Y;
            HideAlarm.HideAlarmWidth = (short)rect.Width;
            HideAlarm.HideAlarmHeight = (short)rect.Height;
        }

        /// <summary>
        /// Zone 0 only; a null or empty Shelter throws.
        /// </summary>
        public Rectangle GetPrivacyArea()
        {
            return new Rectangle(Shelter[0].PictureHideTopLeftX, Shelter[0].PictureHideTopLeftY, Shelter[0].PictureHideWidth, Shelter[0].PictureHideHeight);
        }

        /// <summary>
        /// Writes only zone 0, with short truncation on each edge.
        /// </summary>
        public void SetPrivacyArea(Rectangle area)
        {
            Shelter[0].PictureHideTopLeftX = (short)area.X;
            Shelter[0].PictureHideTopLeftY = (short)area.Y;
            Shelter[0].PictureHideWidth = (short)area.Width;
            Shelter[0].PictureHideHeight = (short)area.Height;
        }
    }
}
