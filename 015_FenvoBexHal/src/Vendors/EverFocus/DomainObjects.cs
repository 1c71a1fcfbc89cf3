/*
 * Holds snapshots of a recorder's settings, grouped by area: alarm, camera, disk, event actions,
 * holiday and LAN, all as public fields. Most fields are nullable, so null is a value of its own
 * in comparisons. Each class except StateDeviceDisk overrides Equals to compare its fields one by
 * one. Two objects are equal only when both have exactly the same runtime type and every compared
 * field holds the same value, with null matching only null. None of the classes share state or
 * need calls in any order, and none check the values they hold.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    using System;
    using System.Runtime.CompilerServices;
    using static Tvr20Enums;
    using System.Threading;

    #region <device>

    /// <summary>
    /// Alarm settings in sixteen nullable fields, and Equals compares all sixteen of them.
    /// </summary>
    public class StateDeviceAlarm
    {
        public AlarmMode? AlarmMode;
        public int? Timeout;
        public AlarmInputType? InputType;
        public bool? AlarmBuzzer;
        public bool? VideoLossBuzzer;
        public int? PtzPreset;
        public int? PtzCamera;
        public bool? ProtectVideoOnAlarm;
        public int? AlarmFramerate;
        public int? PreAlarmRecording;
        public int? PostAlarmRecording;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;
        public int? AlarmFramerateForSecondaryStream;

        /// <summary>
        /// Returns false on the first field that differs, because the || chain short-circuits;
        /// later fields are then not read.
        /// </summary>
        public override bool Equals(object obj)
        {
            // GetType is used here rather than an is test, so an object of a derived type never
            // equals a base instance, in either direction.
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            // The type check above has already passed, so this cast yields the same object typed
            // as StateDeviceAlarm.
            StateDeviceAlarm state = obj as StateDeviceAlarm;
            // Nullable fields use the lifted != operator. For example, Timeout null against
            // Timeout 0 counts as different, while null against null counts as the same, so an
            // unset field only matches another unset field.
            if ((state == null) ||
                (this.AlarmMode != state.AlarmMode) ||
                (this.Timeout != state.Timeout) ||
                (this.InputType != state.InputType) ||
                (this.AlarmBuzzer != state.AlarmBuzzer) ||
                (this.VideoLossBuzzer != state.VideoLossBuzzer) ||
                (this.PtzPreset != state.PtzPreset) ||
                (this.PtzCamera != state.PtzCamera) ||
                (this.ProtectVideoOnAlarm != state.ProtectVideoOnAlarm) ||
                (this.AlarmFramerate != state.AlarmFramerate) ||
                (this.PreAlarmRecording != state.PreAlarmRecording) ||
                (this.PostAlarmRecording != state.PostAlarmRecording) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4) ||
                (this.AlarmFramerateForSecondaryStream != state.AlarmFramerateForSecondaryStream))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Camera settings, with most fields nullable. The three motion fields before the grid are not
    /// nullable, so a new instance starts with their default values instead of null.
    /// </summary>
    public class StateDeviceCamera
    {
        /// <summary>
        /// String != compares by ordinal value, not by reference. A null Title and an empty Title
        /// are different, and so are two titles that differ only in case.
        /// </summary>
        public string Title;
        public RecordMode? RecordMode;
        public bool? Covert;
        public int? Resolution;
        public ImageQuality? ImageQuality;
        public int? Framerate;
        public int? FramerateForAlarm;
        public int? FramerateForEvent;
        public bool? RecordAudio;
        public int? PtzId;
        public PtzProtocol? PtzProtocol;
        public int? PtzSpeed;
        public bool? DualStream;
        public int? ResolutionOnSecondaryStream;
        public int? FramerateOnSecondaryStream;
        public int? FramerateForAlarmOnSecondaryStream;
        public int? FramerateForEventOnSecondaryStream;
        public ImageQuality? ImageQualityOnSecondaryStream;
        public int? Brightness;
        public int? Contrast;
        public int? Sharpness;
        public MotionTrigger MotionTrigger;
        /// <summary>
        /// Plain ints that can't be null. A fresh instance reads 0 here and equals an instance
        /// where 0 was set on purpose.
        /// </summary>
        public int MotionSensitivity;
        public int TargetSize;
        /// <summary>
        /// Equals reads this string to compare the motion grid. It does not read the sixteen
        /// GridRow arrays below, so grids that match only in their row arrays are not seen as
        /// equal, and rows that differ don't break equality while this string matches.
        /// </summary>
        public string GridAsString;
        /// <summary>
        /// The sixteen row arrays take no part in Equals or in any other member shown here.
        /// </summary>
        public byte[] GridRow1;
        public byte[] GridRow2;
        public byte[] GridRow3;
        public byte[] GridRow4;
        public byte[] GridRow5;
        public byte[] GridRow6;
        public byte[] GridRow7;
        public byte[] GridRow8;
        public byte[] GridRow9;
        public byte[] GridRow10;
        public byte[] GridRow11;
        public byte[] GridRow12;
        public byte[] GridRow13;
        public byte[] GridRow14;
        public byte[] GridRow15;
        public byte[] GridRow16;

        /// <summary>
        /// Compares 25 fields: every field above except the GridRow arrays. The order of the checks
        /// differs slightly from the order of the fields, which changes nothing about the result,
        /// only which mismatch ends the chain first.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceCamera state = obj as StateDeviceCamera;
            // A single mismatch in any of the 25 checks gives false. For example, two cameras that
            // agree on everything except Brightness 50 against null are not equal.
            if ((state == null) ||
                (this.Title != state.Title) ||
                (this.RecordMode != state.RecordMode) ||
                (this.Covert != state.Covert) ||
                (this.Resolution != state.Resolution) ||
                (this.ImageQuality != state.ImageQuality) ||
                (this.Framerate != state.Framerate) ||
                (this.FramerateForAlarm != state.FramerateForAlarm) ||
                (this.FramerateForEvent != state.FramerateForEvent) ||
                (this.RecordAudio != state.RecordAudio) ||
                (this.PtzId != state.PtzId) ||
                (this.PtzProtocol != state.PtzProtocol) ||
                (this.PtzSpeed != state.PtzSpeed) ||
                (this.DualStream != state.DualStream) ||
                (this.ResolutionOnSecondaryStream != state.ResolutionOnSecondaryStream) ||
                (this.ImageQualityOnSecondaryStream != state.ImageQualityOnSecondaryStream) ||
                (this.FramerateOnSecondaryStream != state.FramerateOnSecondaryStream) ||
                (this.FramerateForAlarmOnSecondaryStream != state.FramerateForAlarmOnSecondaryStream) ||
                (this.FramerateForEventOnSecondaryStream != state.FramerateForEventOnSecondaryStream) ||
                (this.Brightness != state.Brightness) ||
                (this.Contrast != state.Contrast) ||
                (this.Sharpness != state.Sharpness) ||
                (this.MotionTrigger != state.MotionTrigger) ||
                (this.MotionSensitivity != state.MotionSensitivity) ||
                (this.TargetSize != state.TargetSize) ||
                (this.GridAsString != state.GridAsString))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// These three auto-properties sit outside Equals. Two cameras that differ only in
        /// Settings, IsVisible or IsPtz compare as equal.
        /// </summary>
        public string Settings { get; set; }

        public bool IsVisible { get; set; }

        public bool IsPtz { get; set; }
    }

    /// <summary>
    /// Disk status without an Equals override, so two instances are equal only when they are the
    /// same object. Its fields are not nullable: a new instance reads Installed as false and all
    /// numbers as zero.
    /// </summary>
    public class StateDeviceDisk
    {
        public bool Installed;
        public int TemperatureInCelcius;
        public float DiskSizeInGb;
        public float DiskUsageInGb;
    }

    /// <summary>
    /// Seven nullable flags for what is done on this event. Six other event classes below share
    /// exactly these fields and this same Equals.
    /// </summary>
    public class StateDeviceNetworkLossEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        /// <summary>
        /// Compares all seven flags with lifted !=. Buzzer true against Buzzer null gives false,
        /// just like true against false.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Because of the exact type check, a StateDeviceNetworkLossEvent never equals one of
            // the other event classes, even when every flag matches.
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceNetworkLossEvent state = obj as StateDeviceNetworkLossEvent;
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same flags and the same equality rules as the network-loss event. Instances equal only other
    /// StateDeviceHarddriveFailureEvent instances.
    /// </summary>
    public class StateDeviceHarddriveFailureEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceHarddriveFailureEvent state = obj as StateDeviceHarddriveFailureEvent;
            // Any of the seven flags that differs, including null against a set value, gives
            // false.
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same seven flags for the temperature event. Equality is checked field by field, with the
    /// same null rules as the classes above.
    /// </summary>
    public class StateDeviceTemperatureEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceTemperatureEvent state = obj as StateDeviceTemperatureEvent;
            // Both null and both equal count as a match; anything else in a single flag ends the
            // comparison with false.
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same seven flags for the fan-failure event. The exact type check keeps it apart from the
    /// other event classes.
    /// </summary>
    public class StateDeviceFanFailureEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceFanFailureEvent state = obj as StateDeviceFanFailureEvent;
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same seven flags for the power-up event, compared pairwise in Equals.
    /// </summary>
    public class StateDevicePowerUpEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDevicePowerUpEvent state = obj as StateDevicePowerUpEvent;
            // For example, AlarmOutput3 null on one side and false on the other makes the two
            // states unequal.
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same seven flags for the user-lockout event, under the same equality rules.
    /// </summary>
    public class StateDeviceUserLockoutEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceUserLockoutEvent state = obj as StateDeviceUserLockoutEvent;
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Same seven flags for the record-failure event, the last of the seven event classes with this
    /// shape.
    /// </summary>
    public class StateDeviceRecordFailureEvent
    {
        public bool? Buzzer;
        public bool? Email;
        public bool? Remote;
        public bool? AlarmOutput1;
        public bool? AlarmOutput2;
        public bool? AlarmOutput3;
        public bool? AlarmOutput4;

        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceRecordFailureEvent state = obj as StateDeviceRecordFailureEvent;
            // As in the other event classes, the chain stops at the first differing flag.
            if ((state == null) ||
                (this.Buzzer != state.Buzzer) ||
                (this.Email != state.Email) ||
                (this.Remote != state.Remote) ||
                (this.AlarmOutput1 != state.AlarmOutput1) ||
                (this.AlarmOutput2 != state.AlarmOutput2) ||
                (this.AlarmOutput3 != state.AlarmOutput3) ||
                (this.AlarmOutput4 != state.AlarmOutput4))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Holiday entry: a nullable occurrence kind plus three dates kept as strings. The class does
    /// not parse the dates or tie any one of them to the occurrence.
    /// </summary>
    public class StateDeviceHoliday
    {
        public HolidayOccurrence? Occurrence;
        public string OnceDate;
        public string AnuallyDate;
        public string OnDayDate;

        /// <summary>
        /// Compares the occurrence and all three date strings whatever the occurrence is. A date
        /// string left over in an unused slot still decides equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceHoliday state = obj as StateDeviceHoliday;
            // The dates are compared as text, so the same day written in two formats, or with an
            // extra space, counts as different.
            if ((state == null) ||
                (this.Occurrence != state.Occurrence) ||
                (this.OnceDate != state.OnceDate) ||
                (this.AnuallyDate != state.AnuallyDate) ||
                (this.OnDayDate != state.OnDayDate))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// LAN settings. Static and DHCP values are stored in separate string fields, and both sets
    /// take part in equality even though NetworkType alone does not say which set applies.
    /// </summary>
    public class StateDeviceNetworkLan
    {
        public NetworkType? NetworkType;
        public string IpAddress;
        public string SubnetMask;
        public string Gateway;
        public string DnsServer1;
        public string DnsServer2;
        public string DhcpIpAddress;
        public string DhcpSubnetMask;
        public string DhcpGateway;
        public string DhcpDnsServer1;
        public string DhcpDnsServer2;
        public string Username;
        public string Password;
        /// <summary>
        /// A nullable flag kept apart from Password. It is compared on its own, so null, false and
        /// true are three different states.
        /// </summary>
        public bool? UsePassword;
        public int? HttpPort;
        public int? ControlPort;
        public BandwidthLimit? BandwidthLimit;

        /// <summary>
        /// Compares all seventeen fields declared above. Addresses, credentials and ports are
        /// checked exactly as stored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || !this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            StateDeviceNetworkLan state = obj as StateDeviceNetworkLan;
            // Address strings are compared as text with ordinal !=, so a leading zero or a
            // trailing space makes two otherwise matching values different. The ports and
            // BandwidthLimit follow the lifted rules for nullable values.
            if ((state == null) ||
                (this.NetworkType != state.NetworkType) ||
                (this.IpAddress != state.IpAddress) ||
                (this.SubnetMask != state.SubnetMask) ||
                (this.Gateway != state.Gateway) ||
                (this.DnsServer1 != state.DnsServer1) ||
                (this.DnsServer2 != state.DnsServer2) ||
                (this.DhcpIpAddress != state.DhcpIpAddress) ||
                (this.DhcpSubnetMask != state.DhcpSubnetMask) ||
                (this.DhcpGateway != state.DhcpGateway) ||
                (this.DhcpDnsServer1 != state.DhcpDnsServer1) ||
                (this.DhcpDnsServer2 != state.DhcpDnsServer2) ||
                (this.Username != state.Username) ||
                (this.Password != state.Password) ||
                (this.UsePassword != state.UsePassword) ||
                (this.HttpPort != state.HttpPort) ||
                (this.ControlPort != state.ControlPort) ||
                (this.BandwidthLimit != state.BandwidthLimit))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    #endregion
}
