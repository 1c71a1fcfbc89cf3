/*
 * Holds device settings as plain records, one class per settings group, with public nullable
 * fields so that a field never filled stays null rather than taking a default such as false or 0.
 * Every class except the disk readings overrides Equals to compare its fields one by one, so
 * callers can tell whether two snapshots of the same group differ. The audio record nests ten
 * channel records and compares them through their own Equals. The camera record adds a copy
 * constructor, so an independent list of cameras can be rebuilt from a stored snapshot.
 */
using System;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Event trigger and fault LED flags of the three accelerometer alarms (Accel_info.xml).
    /// </summary>
    public class StateDeviceAlarmAccelerometer
    {
        /// <summary>
        /// Null means the flag was never set. Equals uses lifted nullable comparison, so two nulls
        /// count as equal, while null against an explicit false counts as different.
        /// </summary>
        public bool? RabbitStartEventTrigger;
        public bool? RabbitStartFaultLed;
        public bool? SwerveEventTrigger;
        public bool? SwerveFaultLed;
        public bool? HardTurnEventTrigger;
        public bool? HardTurnFaultLed;

        /// <summary>
        /// Compares all six flags in declaration order and returns false at the first mismatch. The
        /// exact runtime type check means an instance of a derived class never equals a base
        /// instance, even when every field matches.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceAlarmAccelerometer tempStateDevice = obj as StateDeviceAlarmAccelerometer;
            if (null == tempStateDevice)
                return false;

            if (RabbitStartEventTrigger != tempStateDevice.RabbitStartEventTrigger)
                return false;
            if (RabbitStartFaultLed != tempStateDevice.RabbitStartFaultLed)
                return false;
            if (SwerveEventTrigger != tempStateDevice.SwerveEventTrigger)
                return false;
            if (SwerveFaultLed != tempStateDevice.SwerveFaultLed)
                return false;
            if (HardTurnEventTrigger != tempStateDevice.HardTurnEventTrigger)
                return false;
            if (HardTurnFaultLed != tempStateDevice.HardTurnFaultLed)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Name and contact type of one alarm input (Alarms_input_info.xml).
    /// </summary>
    public class StateDeviceAlarmInput
    {
        /// <summary>
        /// Compared with the string == operator, so the match is ordinal and case-sensitive: "Door"
        /// and "door" are different names, while two null names are equal.
        /// </summary>
        public string InputName;
        /// <summary>
        /// NormalOpen and NormalClose are separate nullable flags, and nothing here keeps them
        /// exclusive. Both true, both false or both null are stored and compared exactly as given.
        /// </summary>
        public bool? NormalOpen;
        public bool? NormalClose;

        /// <summary>
        /// Compares the name first and then the two contact flags, ending at the first field that
        /// differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceAlarmInput tempStateDevice = obj as StateDeviceAlarmInput;
            if (null == tempStateDevice)
                return false;

            if (InputName != tempStateDevice.InputName)
                return false;
            if (NormalOpen != tempStateDevice.NormalOpen)
                return false;
            if (NormalClose != tempStateDevice.NormalClose)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Record flag, title and level of one camera audio input. Level is stored as the device sends it (1 to 15).
    /// </summary>
    public class StateAudioSetting
    {
        /// <summary>
        /// Null means the record flag was never read. Null against false compares unequal, so an
        /// unset channel never matches a disabled one.
        /// </summary>
        public bool? Enabled;
        public string InputTitle;
        /// <summary>
        /// Stored unchanged, with no range check here, so a value outside 1 to 15 is kept and
        /// compared like any other. For example, 5 against null compares unequal, and null against
        /// null compares equal.
        /// </summary>
        public int? Level;

        /// <summary>
        /// Compares the record flag, title and level. The title follows ordinal, case-sensitive
        /// string equality, so a trailing space makes two channels differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateAudioSetting tempStateDevice = obj as StateAudioSetting;
            if (null == tempStateDevice)
                return false;

            if (Enabled != tempStateDevice.Enabled)
                return false;
            if (InputTitle != tempStateDevice.InputTitle)
                return false;
            if (Level != tempStateDevice.Level)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Audio inputs, live audio outputs and the ten per-camera audio inputs (Audio_info.xml).
    /// </summary>
    public class StateDeviceAudio
    {
        /// <summary>
        /// The top-level fields cover the two shared audio inputs and the output routing. Each one
        /// is compared on its own in Equals, and nothing ties the per-output flags to
        /// AudioOutputEnabled.
        /// </summary>
        public bool? AudioInputEnabled;
        public bool? RecordAudio01Enabled;
        public bool? RecordAudio02Enabled;
        /// <summary>
        /// Titles are compared with string ==, so any difference in case or whitespace makes two
        /// snapshots unequal.
        /// </summary>
        public string AudioInput01Title;
        public string AudioInput02Title;
        /// <summary>
        /// Levels are held as given, with no range check in this class.
        /// </summary>
        public int? Audio1Level;
        public int? Audio2Level;
        public bool? AudioOutputEnabled;
        public bool? OutputAudio01Enabled;
        public bool? OutputAudio02Enabled;
        public bool? OutputCameraAudio01Enabled;
        public bool? OutputCameraAudio02Enabled;
        public bool? OutputCameraAudio03Enabled;
        public bool? OutputCameraAudio04Enabled;
        public bool? OutputCameraAudio05Enabled;
        public bool? OutputCameraAudio06Enabled;
        public bool? OutputCameraAudio07Enabled;
        public bool? OutputCameraAudio08Enabled;
        public bool? OutputCameraAudio09Enabled;
        public bool? OutputCameraAudio10Enabled;
        /// <summary>
        /// The ten channel records are created with the object, and Equals calls their Equals
        /// without a null check. These fields must therefore stay non-null on the instance being
        /// compared: setting one to null makes Equals throw NullReferenceException, while a null
        /// channel on the other instance only yields false.
        /// </summary>
        public StateAudioSetting AudioChannel01 = new StateAudioSetting();
        public StateAudioSetting AudioChannel02 = new StateAudioSetting();
        public StateAudioSetting AudioChannel03 = new StateAudioSetting();
        public StateAudioSetting AudioChannel04 = new StateAudioSetting();
        public StateAudioSetting AudioChannel05 = new StateAudioSetting();
        public StateAudioSetting AudioChannel06 = new StateAudioSetting();
        public StateAudioSetting AudioChannel07 = new StateAudioSetting();
        public StateAudioSetting AudioChannel08 = new StateAudioSetting();
        public StateAudioSetting AudioChannel09 = new StateAudioSetting();
        public StateAudioSetting AudioChannel10 = new StateAudioSetting();

        /// <summary>
        /// Compares the twenty scalar fields first and then each of the ten channels through
        /// StateAudioSetting.Equals. Two snapshots are equal only when every channel's record flag,
        /// title and level match as well.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceAudio tempStateDevice = obj as StateDeviceAudio;
            if (null == tempStateDevice)
                return false;

            if (AudioInputEnabled != tempStateDevice.AudioInputEnabled)
                return false;
            if (RecordAudio01Enabled != tempStateDevice.RecordAudio01Enabled)
                return false;
            if (RecordAudio02Enabled != tempStateDevice.RecordAudio02Enabled)
                return false;
            if (AudioInput01Title != tempStateDevice.AudioInput01Title)
                return false;
            if (AudioInput02Title != tempStateDevice.AudioInput02Title)
                return false;
            if (Audio1Level != tempStateDevice.Audio1Level)
                return false;
            if (Audio2Level != tempStateDevice.Audio2Level)
                return false;
            if (AudioOutputEnabled != tempStateDevice.AudioOutputEnabled)
                return false;
            if (OutputAudio01Enabled != tempStateDevice.OutputAudio01Enabled)
                return false;
            if (OutputAudio02Enabled != tempStateDevice.OutputAudio02Enabled)
                return false;
            if (OutputCameraAudio01Enabled != tempStateDevice.OutputCameraAudio01Enabled)
                return false;
            if (OutputCameraAudio02Enabled != tempStateDevice.OutputCameraAudio02Enabled)
                return false;
            if (OutputCameraAudio03Enabled != tempStateDevice.OutputCameraAudio03Enabled)
                return false;
            if (OutputCameraAudio04Enabled != tempStateDevice.OutputCameraAudio04Enabled)
                return false;
            if (OutputCameraAudio05Enabled != tempStateDevice.OutputCameraAudio05Enabled)
                return false;
            if (OutputCameraAudio06Enabled != tempStateDevice.OutputCameraAudio06Enabled)
                return false;
            if (OutputCameraAudio07Enabled != tempStateDevice.OutputCameraAudio07Enabled)
                return false;
            if (OutputCameraAudio08Enabled != tempStateDevice.OutputCameraAudio08Enabled)
                return false;
            if (OutputCameraAudio09Enabled != tempStateDevice.OutputCameraAudio09Enabled)
                return false;
            if (OutputCameraAudio10Enabled != tempStateDevice.OutputCameraAudio10Enabled)
                return false;
            // Called on this instance's channel with the other instance's channel as the argument.
            // The argument may be null, which gives false, but this field may not.
            if (!AudioChannel01.Equals(tempStateDevice.AudioChannel01))
                return false;
            if (!AudioChannel02.Equals(tempStateDevice.AudioChannel02))
                return false;
            if (!AudioChannel03.Equals(tempStateDevice.AudioChannel03))
                return false;
            if (!AudioChannel04.Equals(tempStateDevice.AudioChannel04))
                return false;
            if (!AudioChannel05.Equals(tempStateDevice.AudioChannel05))
                return false;
            if (!AudioChannel06.Equals(tempStateDevice.AudioChannel06))
                return false;
            if (!AudioChannel07.Equals(tempStateDevice.AudioChannel07))
                return false;
            if (!AudioChannel08.Equals(tempStateDevice.AudioChannel08))
                return false;
            if (!AudioChannel09.Equals(tempStateDevice.AudioChannel09))
                return false;
            if (!AudioChannel10.Equals(tempStateDevice.AudioChannel10))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Settings of one camera channel: information, primary and alternate recording, video adjustment (Camera_info.xml).
    /// CameraNumber is the channel position and is not compared.
    /// </summary>
    public class StateDeviceCamera
    {
        /// <summary>
        /// A plain int, so an unset camera number is 0. It is copied by the copy constructor but
        /// left out of Equals, so two cameras at different positions with identical settings
        /// compare equal.
        /// </summary>
        public int CameraNumber;
        public bool? EnableCamera;
        public string Title;
        public bool? RecordAudio;
        public bool? EnableRecordingPrimary;
        /// <summary>
        /// A nullable value type, so each assignment in the copy constructor gives the copy its own
        /// value, and a later change to one camera never shows in the other.
        /// </summary>
        public Mv3PlusHttpEnums.Resolution? ResolutionPrimary;
        public int? FrameratePrimary;
        public int? FramerateForEventPrimary;
        public bool? EnableRecordingAlternate;
        public Mv3PlusHttpEnums.Resolution? ResolutionAlternate;
        public int? FramerateAlternate;
        public int? FramerateForEventAlternate;
        public int? Brightness;
        public int? Contrast;
        public int? Color;

        /// <summary>
        /// Leaves every nullable field null and CameraNumber at 0 until the caller fills them.
        /// </summary>
        public StateDeviceCamera()
        {
        }

        /// <summary>
        /// Copy of another camera's settings (the reset button of the camera screen rebuilds the list from the initial state).
        /// </summary>
        public StateDeviceCamera(StateDeviceCamera camera)
        {
            // Reads from the argument without a null check, so passing null throws
            // NullReferenceException. Every field is a value type or an immutable string, so the
            // new instance shares nothing changeable with its source.
            CameraNumber = camera.CameraNumber;
            EnableCamera = camera.EnableCamera;
            Title = camera.Title;
            RecordAudio = camera.RecordAudio;
            EnableRecordingPrimary = camera.EnableRecordingPrimary;
            ResolutionPrimary = camera.ResolutionPrimary;
            FrameratePrimary = camera.FrameratePrimary;
            FramerateForEventPrimary = camera.FramerateForEventPrimary;
            EnableRecordingAlternate = camera.EnableRecordingAlternate;
            ResolutionAlternate = camera.ResolutionAlternate;
            FramerateAlternate = camera.FramerateAlternate;
            FramerateForEventAlternate = camera.FramerateForEventAlternate;
            Brightness = camera.Brightness;
            Contrast = camera.Contrast;
            Color = camera.Color;
        }

        /// <summary>
        /// Compares every setting except CameraNumber. A nullable pair counts as equal only when
        /// both sides are null or both hold the same value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceCamera tempStateDevice = obj as StateDeviceCamera;
            if (null == tempStateDevice)
                return false;

            if (EnableCamera != tempStateDevice.EnableCamera)
                return false;
            if (Title != tempStateDevice.Title)
                return false;
            if (RecordAudio != tempStateDevice.RecordAudio)
                return false;
            if (EnableRecordingPrimary != tempStateDevice.EnableRecordingPrimary)
                return false;
            if (ResolutionPrimary != tempStateDevice.ResolutionPrimary)
                return false;
            if (FrameratePrimary != tempStateDevice.FrameratePrimary)
                return false;
            if (FramerateForEventPrimary != tempStateDevice.FramerateForEventPrimary)
                return false;
            if (EnableRecordingAlternate != tempStateDevice.EnableRecordingAlternate)
                return false;
            if (ResolutionAlternate != tempStateDevice.ResolutionAlternate)
                return false;
            if (FramerateAlternate != tempStateDevice.FramerateAlternate)
                return false;
            if (FramerateForEventAlternate != tempStateDevice.FramerateForEventAlternate)
                return false;
            if (Brightness != tempStateDevice.Brightness)
                return false;
            if (Contrast != tempStateDevice.Contrast)
                return false;
            if (Color != tempStateDevice.Color)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Serial line settings of the RS232, RS485 (with its node id) and GPS ports (System_*_info.xml).
    /// </summary>
    public class StateDeviceComPorts
    {
        /// <summary>
        /// Baud rate and parity are nullable enum values, while the data and stop bits are plain
        /// counts held as given, with no range check here.
        /// </summary>
        public Mv3PlusHttpEnums.Baudrate? Rs232Baudrate;
        public int? Rs232Databit;
        public Mv3PlusHttpEnums.Parity? Rs232Parity;
        public int? Rs232Stopbit;
        public Mv3PlusHttpEnums.Baudrate? Rs485Baudrate;
        public int? Rs485Databit;
        public Mv3PlusHttpEnums.Parity? Rs485Parity;
        public int? Rs485Stopbit;
        /// <summary>
        /// The node id sits between the RS485 and GPS groups and is compared in that position in
        /// Equals.
        /// </summary>
        public int? NodeId;
        public Mv3PlusHttpEnums.Baudrate? GpsBaudrate;
        public int? GpsDatabit;
        public Mv3PlusHttpEnums.Parity? GpsParity;
        public int? GpsStopbit;

        /// <summary>
        /// Walks the RS232, RS485 and GPS groups in declaration order and returns false at the
        /// first field that differs. A port whose settings were never read, with all fields null,
        /// equals another unread port.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceComPorts tempStateDevice = obj as StateDeviceComPorts;
            if (null == tempStateDevice)
                return false;

            if (Rs232Baudrate != tempStateDevice.Rs232Baudrate)
                return false;
            if (Rs232Databit != tempStateDevice.Rs232Databit)
                return false;
            if (Rs232Parity != tempStateDevice.Rs232Parity)
                return false;
            if (Rs232Stopbit != tempStateDevice.Rs232Stopbit)
                return false;
            if (Rs485Baudrate != tempStateDevice.Rs485Baudrate)
                return false;
            if (Rs485Databit != tempStateDevice.Rs485Databit)
                return false;
            if (Rs485Parity != tempStateDevice.Rs485Parity)
                return false;
            if (Rs485Stopbit != tempStateDevice.Rs485Stopbit)
                return false;
            if (NodeId != tempStateDevice.NodeId)
                return false;
            if (GpsBaudrate != tempStateDevice.GpsBaudrate)
                return false;
            if (GpsDatabit != tempStateDevice.GpsDatabit)
                return false;
            if (GpsParity != tempStateDevice.GpsParity)
                return false;
            if (GpsStopbit != tempStateDevice.GpsStopbit)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Overwrite, retention and bandwidth settings (Data_manage.xml).
    /// </summary>
    public class StateDeviceDataManagement
    {
        /// <summary>
        /// Null means the overwrite setting was never read; it compares unequal to an explicit
        /// false.
        /// </summary>
        public bool? RecordOverWriteEnabled;
        /// <summary>
        /// Day counts are stored as given. Nothing here checks them against zero or against each
        /// other.
        /// </summary>
        public int? SurveillanceVideoRetentionDays;
        public int? ProtectedVideoRetentionDays;
        public bool? SetOverwriteBeforeExpirationAsFault;
        public Mv3PlusHttpEnums.BandwidthLimit? BandwidthLimit;

        /// <summary>
        /// Compares the overwrite flag, both retention periods, the fault flag and the bandwidth
        /// limit. Any single difference, including null against a value, returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceDataManagement tempStateDevice = obj as StateDeviceDataManagement;
            if (null == tempStateDevice)
                return false;

            if (RecordOverWriteEnabled != tempStateDevice.RecordOverWriteEnabled)
                return false;
            if (SurveillanceVideoRetentionDays != tempStateDevice.SurveillanceVideoRetentionDays)
                return false;
            if (ProtectedVideoRetentionDays != tempStateDevice.ProtectedVideoRetentionDays)
                return false;
            if (SetOverwriteBeforeExpirationAsFault != tempStateDevice.SetOverwriteBeforeExpirationAsFault)
                return false;
            if (BandwidthLimit != tempStateDevice.BandwidthLimit)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Clock, formats, NTP, time zone and daylight-saving rules (Date_time.xml).
    /// </summary>
    public class StateDeviceDateTime
    {
        /// <summary>
        /// Non-nullable, so an unset time is DateTime.MinValue rather than null. Equals compares
        /// this field too, and DateTime inequality looks only at ticks, not at Kind. Two readings
        /// taken a second apart therefore make otherwise identical snapshots unequal, while a Local
        /// and a Utc value with the same ticks compare equal.
        /// </summary>
        public DateTime CurrentTime;
        public Mv3PlusHttpEnums.SystemDateFormat? Dateformat;
        /// <summary>
        /// Compared with string ==, so the server name must match exactly, case included.
        /// </summary>
        public string NtpServer;
        public Mv3PlusHttpEnums.NtpUpdateInterval? NtpUpdateInterval;
        public Mv3PlusHttpEnums.SystemTimeFormat? TimeFormat;
        public Mv3PlusHttpEnums.SystemTimeSync? TimeSync;
        public Mv3PlusHttpEnums.SystemTimeZone? TimeZone;
        public bool? DaylightSavingEnable;
        public Mv3PlusHttpEnums.SystemMonth? StartMonth;
        public Mv3PlusHttpEnums.WeekNumber? StartWeekNumber;
        public Mv3PlusHttpEnums.WeekDay? StartWeekDay;
        /// <summary>
        /// Hour and minute fields are plain ints that default to 0, so an unset daylight-saving
        /// boundary compares equal to one set to 00:00. No 0 to 23 or 0 to 59 range is enforced
        /// here.
        /// </summary>
        public int StartTimeHrs;
        public int StartTimeMins;
        public Mv3PlusHttpEnums.SystemMonth? EndMonth;
        public Mv3PlusHttpEnums.WeekNumber? EndWeekNumber;
        public Mv3PlusHttpEnums.WeekDay? EndWeekDay;
        public int EndTimeHrs;
        public int EndTimeMins;

        /// <summary>
        /// Compares the clock, formats, sync source, zone and both daylight-saving boundaries. The
        /// boundaries are compared even when DaylightSavingEnable is false or null, so different
        /// stored rules still make two snapshots differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (null == obj || GetType() != obj.GetType()) return false;

            StateDeviceDateTime tempStateDevice = obj as StateDeviceDateTime;
            if (null == tempStateDevice)
                return false;

            // The current time is the first field compared, so two snapshots read at different
            // moments return false here before any setting is checked.
            if (CurrentTime != tempStateDevice.CurrentTime)
                return false;
            if (Dateformat != tempStateDevice.Dateformat)
                return false;
            if (NtpServer != tempStateDevice.NtpServer)
                return false;
            if (NtpUpdateInterval != tempStateDevice.NtpUpdateInterval)
                return false;
            if (TimeFormat != tempStateDevice.TimeFormat)
                return false;
            if (TimeSync != tempStateDevice.TimeSync)
                return false;
            if (TimeZone != tempStateDevice.TimeZone)
                return false;
            if (DaylightSavingEnable != tempStateDevice.DaylightSavingEnable)
                return false;
            if (StartMonth != tempStateDevice.StartMonth)
                return false;
            if (StartWeekNumber != tempStateDevice.StartWeekNumber)
                return false;
            if (StartWeekDay != tempStateDevice.StartWeekDay)
                return false;
            if (StartTimeHrs != tempStateDevice.StartTimeHrs)
                return false;
            if (StartTimeMins != tempStateDevice.StartTimeMins)
                return false;
            if (EndMonth != tempStateDevice.EndMonth)
                return false;
            if (EndWeekNumber != tempStateDevice.EndWeekNumber)
                return false;
            if (EndWeekDay != tempStateDevice.EndWeekDay)
                return false;
            if (EndTimeHrs != tempStateDevice.EndTimeHrs)
                return false;
            if (EndTimeMins != tempStateDevice.EndTimeMins)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Recorded range and first disk readings (Disk.xml). Read only, so no Equals.
    /// </summary>
    public class StateDeviceDisk
    {
        /// <summary>
        /// Plain DateTime fields, so an unset start or end time is DateTime.MinValue instead of
        /// null.
        /// </summary>
        public DateTime RecordingStartTime;
        public DateTime RecordingEndTime;
        public Mv3PlusHttpEnums.DiskStatus? DiskStatus;
        /// <summary>
        /// Sizes are nullable floats stored as given. No relation such as used plus remaining
        /// equalling total size is enforced in this class.
        /// </summary>
        public float? DiskSizeInGb;
        public float? DiskUsedSizeInGb;
        public float? DiskCapacityLeftInGb;
        /// <summary>
        /// Nullable, so a missing temperature reading stays null instead of reading as 0 degrees.
        /// </summary>
        public int? DiskTemparatureInCelcius;
    }
}
