/*
 * Nested enums that pin each DVR setting to the exact text the XmlSerializer reads and writes: an
 * XmlEnum name maps a C# member to spellings an identifier can't hold, and members without one
 * serialize under their own names. The class holds no instance state, and its enums have no
 * [Flags]. Two static helpers convert OnOffState to and from bool.
 */
using System;
using System.Xml.Serialization;
namespace FenvoBex.Hal.Vendors.DynaColor
{
    [XmlRoot(ElementName = "Tvr30StateDeviceEnums", IsNullable = false)]
    public class Tvr30StateDeviceEnums
    {
	    /// <summary>
	    /// Same value as Language.Invalid, so an int read from either compares equal to the other.
	    /// </summary>
	    public const int InvalidInt = int.MaxValue;

        /// <summary>
        /// No XmlEnum names here, so the XML text is the member name itself; values run Normal=0,
        /// Bulk=1, BulkBlank=2.
        /// </summary>
        public enum ConfigMode
        {
            Normal,
            Bulk,
            BulkBlank
        }

        /// <summary>
        /// Off=0 and On=1; EnumToBool and BoolToEnum below depend on these two members only.
        /// </summary>
        public enum OnOffState
        {
            [XmlEnum(Name = "Off")] Off,
            [XmlEnum(Name = "On")] On
        }

        /// <summary>
        /// Values follow position (Chinese=0 through Czech=22, English=21), so inserting or
        /// reordering a member shifts every number after it. With no XmlEnum names, the member
        /// names, underscore included in Simplified_Chinese, are the serialized text.
        /// </summary>
        public enum Language
        {
            Chinese,
            Japanese,
            Finnish,
            Bulgarian,
            Russian,
            Polish,
            Spanish,
            German,
            Italian,
            French,
            Dutch,
            Danish,
            Swedish,
            Portugal,
            Hungarian,
            Slovak,
            Greece,
            Persian,
            Simplified_Chinese,
            Norwegian,
            Turkish,
            English,
            Czech,
            /// <summary>
            /// Sits far above the last real entry, so adding languages after Czech can't collide
            /// with it.
            /// </summary>
            Invalid = int.MaxValue
        }

        /// <summary>
        /// The device text holds spaces and hyphens that identifiers can't, so "PELCO-D" maps to
        /// PELCO_D and "GE RS485" to GE_RS485.
        /// </summary>
        public enum DomeProtocol
        {
            [XmlEnum(Name = "None")] None,
            [XmlEnum(Name = "GE RS485")] GE_RS485,
            [XmlEnum(Name = "GE RS422")] GE_RS422,
            [XmlEnum(Name = "DSCP")] DSCP,
            [XmlEnum(Name = "AD422")] AD422,
            [XmlEnum(Name = "PELCO-D")] PELCO_D,
            [XmlEnum(Name = "PELCO-P")] PELCO_P,
            [XmlEnum(Name = "Hitron")] HITRON,
            [XmlEnum(Name = "JVC")] JVC,
            [XmlEnum(Name = "Panasonic C")] Panasonic_C,
            [XmlEnum(Name = "Panasonic N")] Panasonic_N
        }

        /// <summary>
        /// An identifier can't begin with a digit or hold a dot, hence _3point75 for "3.75"; the
        /// numeric values are indexes 0–5, not frame rates.
        /// </summary>
        public enum AverageNormalPPS
        {
            [XmlEnum(Name = "1")] _1,
            [XmlEnum(Name = "3.75")] _3point75,
            [XmlEnum(Name = "7.5")] _7point5,
            [XmlEnum(Name = "11.3")] _11point3,
            [XmlEnum(Name = "15")] _15,
            [XmlEnum(Name = "30")] _30
        }

        public enum Quality
        {
            [XmlEnum(Name = "Low")] Low,
            [XmlEnum(Name = "Fair")] Fair,
            [XmlEnum(Name = "Standard")] Standard,
            [XmlEnum(Name = "High")] High,
            [XmlEnum(Name = "Best")] Best
        }

        public enum RecordFormat
        {
            [XmlEnum(Name = "H.264")] H264,
        }

        /// <summary>
        /// "2CIF" needs the leading underscore for the same identifier reason; D1=0, _2CIF=1,
        /// CIF=2.
        /// </summary>
        public enum RecordResolution
        {
            [XmlEnum(Name = "D1")] D1,
            [XmlEnum(Name = "2CIF")] _2CIF,
            [XmlEnum(Name = "CIF")] CIF
        }

        public enum MaxRecordPPS
        {
            [XmlEnum(Name = "120")] _120,
            [XmlEnum(Name = "240")] _240,
            [XmlEnum(Name = "480")] _480
        }

        public enum PPS
        {
            [XmlEnum(Name = "0")] _0,
            [XmlEnum(Name = "1")] _1,
            [XmlEnum(Name = "3.75")] _3point75,
            [XmlEnum(Name = "7.5")] _7point5,
            [XmlEnum(Name = "11")] _11point3,
            [XmlEnum(Name = "15")] _15,
            [XmlEnum(Name = "30")] _30
        }

        /// <summary>
        /// Runs parallel to PPS position by position, so equal numbers stand for different rates:
        /// _12point5 here and _15 in PPS are both 5.
        /// </summary>
        public enum PPS_PAL
        {
            [XmlEnum(Name = "0")] _0,
            [XmlEnum(Name = "1")] _1,
            [XmlEnum(Name = "3.12")] _3point12,
            [XmlEnum(Name = "6.25")] _6point25,
            [XmlEnum(Name = "9.38")] _9point38,
            [XmlEnum(Name = "12.5")] _12point5,
            [XmlEnum(Name = "25")] _25
        }

        /// <summary>
        /// Values are indexes, not rates: _9600 is 2 here but 6 in TextBaudRate, so casting either
        /// to int never yields the baud rate.
        /// </summary>
        public enum BaudRate
        {
            [XmlEnum(Name = "2400")] _2400,
            [XmlEnum(Name = "4800")] _4800,
            [XmlEnum(Name = "9600")] _9600,
            [XmlEnum(Name = "19200")] _19200,
            [XmlEnum(Name = "38400")] _38400,
            [XmlEnum(Name = "57600")] _57600
        }

        public enum Parity
        {
            [XmlEnum(Name = "None")] None,
            [XmlEnum(Name = "Even")] Even,
            [XmlEnum(Name = "Odd")] Odd
        }

        /// <summary>
        /// Slashes can't appear in identifiers, so "Y/M/D" is spelled YslashMslashD.
        /// </summary>
        public enum DateDisplayMode
        {
            [XmlEnum(Name = "Y/M/D")] YslashMslashD,
            [XmlEnum(Name = "M/D/Y")] MslashDslashY,
            [XmlEnum(Name = "D/M/Y")] DslashMslashY
        }

        public enum TimeDisplayMode
        {
            [XmlEnum(Name = "12 Hour")] _12_HR,
            [XmlEnum(Name = "24 Hour")] _24_HR
        }

        /// <summary>
        /// OFF=0, then one member per half hour from N12_00=1 up, with UTC=25 and P13_00=51. For
        /// any member but OFF, (value − 25) × 30 gives the offset in minutes: N12_00 gives (1 − 25)
        /// × 30 = −720, that is −12:00.
        /// </summary>
        public enum TimeZone
        {
            [XmlEnum(Name = "Off")] OFF,
            [XmlEnum(Name = "(UTC-12:00)")] N12_00,
            [XmlEnum(Name = "(UTC-11:30)")] N11_30,
            [XmlEnum(Name = "(UTC-11:00)")] N11_00,
            [XmlEnum(Name = "(UTC-10:30)")] N10_30,
            [XmlEnum(Name = "(UTC-10:00)")] N10_00,
            [XmlEnum(Name = "(UTC-09:30)")] N09_30,
            [XmlEnum(Name = "(UTC-09:00)")] N09_00,
            [XmlEnum(Name = "(UTC-08:30)")] N08_30,
            [XmlEnum(Name = "(UTC-08:00)")] N08_00,
            [XmlEnum(Name = "(UTC-07:30)")] N07_30,
            [XmlEnum(Name = "(UTC-07:00)")] N07_00,
            [XmlEnum(Name = "(UTC-06:30)")] N06_30,
            [XmlEnum(Name = "(UTC-06:00)")] N06_00,
            [XmlEnum(Name = "(UTC-05:30)")] N05_30,
            [XmlEnum(Name = "(UTC-05:00)")] N05_00,
            [XmlEnum(Name = "(UTC-04:30)")] N04_30,
            [XmlEnum(Name = "(UTC-04:00)")] N04_00,
            [XmlEnum(Name = "(UTC-03:30)")] N03_30,
            [XmlEnum(Name = "(UTC-03:00)")] N03_00,
            [XmlEnum(Name = "(UTC-02:30)")] N02_30,
            [XmlEnum(Name = "(UTC-02:00)")] N02_00,
            [XmlEnum(Name = "(UTC-01:30)")] N01_30,
            [XmlEnum(Name = "(UTC-01:00)")] N01_00,
            [XmlEnum(Name = "(UTC-00:30)")] N00_30,
            [XmlEnum(Name = "(UTC)")] UTC,
            [XmlEnum(Name = "(UTC+00:30)")] P00_30,
            [XmlEnum(Name = "(UTC+01:00)")] P01_00,
            [XmlEnum(Name = "(UTC+01:30)")] P01_30,
            [XmlEnum(Name = "(UTC+02:00)")] P02_00,
            [XmlEnum(Name = "(UTC+02:30)")] P02_30,
            [XmlEnum(Name = "(UTC+03:00)")] P03_00,
            [XmlEnum(Name = "(UTC+03:30)")] P03_30,
            [XmlEnum(Name = "(UTC+04:00)")] P04_00,
            [XmlEnum(Name = "(UTC+04:30)")] P04_30,
            [XmlEnum(Name = "(UTC+05:00)")] P05_00,
            [XmlEnum(Name = "(UTC+05:30)")] P05_30,
            [XmlEnum(Name = "(UTC+06:00)")] P06_00,
            [XmlEnum(Name = "(UTC+06:30)")] P06_30,
            [XmlEnum(Name = "(UTC+07:00)")] P07_00,
            [XmlEnum(Name = "(UTC+07:30)")] P07_30,
            [XmlEnum(Name = "(UTC+08:00)")] P08_00,
            [XmlEnum(Name = "(UTC+08:30)")] P08_30,
            [XmlEnum(Name = "(UTC+09:00)")] P09_00,
            [XmlEnum(Name = "(UTC+09:30)")] P09_30,
            [XmlEnum(Name = "(UTC+10:00)")] P10_00,
            [XmlEnum(Name = "(UTC+10:30)")] P10_30,
            [XmlEnum(Name = "(UTC+11:00)")] P11_00,
            [XmlEnum(Name = "(UTC+11:30)")] P11_30,
            [XmlEnum(Name = "(UTC+12:00)")] P12_00,
            [XmlEnum(Name = "(UTC+12:30)")] P12_30,
            [XmlEnum(Name = "(UTC+13:00)")] P13_00
        }

        /// <summary>
        /// Unlike the other enums, each numeric value equals its length in minutes, so (int)Min90
        /// is 90; 0 is not a member.
        /// </summary>
        public enum DstBias
        {
            [XmlEnum(Name = "30 Min")] Min30 = 30,
            [XmlEnum(Name = "60 Min")] Min60 = 60,
            [XmlEnum(Name = "90 Min")] Min90 = 90,
            [XmlEnum(Name = "120 Min")] Min120 = 120
        }

        /// <summary>
        /// First=0 through Fourth=3, with Last=4 as a separate member rather than a count.
        /// </summary>
        public enum DstDay
        {
            [XmlEnum(Name = "1st")] First,
            [XmlEnum(Name = "2nd")] Second,
            [XmlEnum(Name = "3rd")] Third,
            [XmlEnum(Name = "4th")] Fourth,
            [XmlEnum(Name = "Last")] Last
        }

        /// <summary>
        /// Zero-based, so Jan=0 and Dec=11; add one to compare with the 1-based DateTime.Month.
        /// </summary>
        public enum DstMonth
        {
            [XmlEnum(Name = "Jan")] Jan = 0,
            [XmlEnum(Name = "Feb")] Feb = 1,
            [XmlEnum(Name = "Mar")] Mar = 2,
            [XmlEnum(Name = "Apr")] Apr = 3,
            [XmlEnum(Name = "May")] May = 4,
            [XmlEnum(Name = "Jun")] Jun = 5,
            [XmlEnum(Name = "Jul")] Jul = 6,
            [XmlEnum(Name = "Aug")] Aug = 7,
            [XmlEnum(Name = "Sep")] Sep = 8,
            [XmlEnum(Name = "Oct")] Oct = 9,
            [XmlEnum(Name = "Nov")] Nov = 10,
            [XmlEnum(Name = "Dec")] Dec = 11
        }

        /// <summary>
        /// Sun=0 to Sat=6, the same numbering as System.DayOfWeek.
        /// </summary>
        public enum DstDayOfWeek
        {
            [XmlEnum(Name = "Sun")] Sun = 0,
            [XmlEnum(Name = "Mon")] Mon = 1,
            [XmlEnum(Name = "Tue")] Tue = 2,
            [XmlEnum(Name = "Wed")] Wed = 3,
            [XmlEnum(Name = "Thu")] Thu = 4,
            [XmlEnum(Name = "Fri")] Fri = 5,
            [XmlEnum(Name = "Sat")] Sat = 6
        }

        /// <summary>
        /// Member names and XML text differ: Always_Live serializes as "Live" and LiveslashPB as
        /// "Live &amp; Playback".
        /// </summary>
        public enum AudioOutput
        {
            [XmlEnum(Name = "Off")] OFF,
            [XmlEnum(Name = "Live & Playback")] LiveslashPB,
            [XmlEnum(Name = "Live")] Always_Live
        }

        public enum AlarmIn
        {
            [XmlEnum(Name = "Off")] OFF,
            [XmlEnum(Name = "N/O")] NslashO,
            [XmlEnum(Name = "N/C")] NslashC
        }

        /// <summary>
        /// Values 0–7 line up as bits, Day=1, Night=2, Weekend=4, with each combined member equal
        /// to their OR (Day_and_Weekend=5, All=7). Without [Flags], each value is still read and
        /// written as one named member.
        /// </summary>
        public enum MotionDetect
        {
            [XmlEnum(Name = "Off")] OFF,
            [XmlEnum(Name = "Day")] Day,
            [XmlEnum(Name = "Night")] Night,
            [XmlEnum(Name = "Day & Night")] Day_and_Night,
            [XmlEnum(Name = "Weekend")] Weekend,
            [XmlEnum(Name = "Day & Weekend")] Day_and_Weekend,
            [XmlEnum(Name = "Night & Weekend")] Night_and_Weekend,
            [XmlEnum(Name = "All")] All
        }

        /// <summary>
        /// Same bit pattern on a smaller scale: Alarm=1, Motion=2, Both=3.
        /// </summary>
        public enum EventAction
        {
            [XmlEnum(Name = "None")] None,
            [XmlEnum(Name = "Alarm")] Alarm,
            [XmlEnum(Name = "Motion")] Motion,
            [XmlEnum(Name = "Both")] Both
        }

        /// <summary>
        /// Starts at Thu=0, so its numbers don't match DstDayOfWeek or DayOfWeek: Sun is 3 here and
        /// 0 there.
        /// </summary>
        public enum WeekDays
        {
            [XmlEnum(Name = "Thu")] Thu,
            [XmlEnum(Name = "Fri")] Fri,
            [XmlEnum(Name = "Sat")] Sat,
            [XmlEnum(Name = "Sun")] Sun,
            [XmlEnum(Name = "Mon")] Mon,
            [XmlEnum(Name = "Tue")] Tue,
            [XmlEnum(Name = "Wed")] Wed
        }

        /// <summary>
        /// A_Only=1, B_Only=2 and C_Only=4, with each pair and All (7) equal to the OR of its
        /// parts; the XML text abbreviates the pairs as "APB", "APC" and "BPC".
        /// </summary>
        public enum AlarmOut
        {
            [XmlEnum(Name = "None")] None,
            [XmlEnum(Name = "A Only")] A_Only,
            [XmlEnum(Name = "B Only")] B_Only,
            [XmlEnum(Name = "APB")] AplusB,
            [XmlEnum(Name = "C Only")] C_Only,
            [XmlEnum(Name = "APC")] AplusC,
            [XmlEnum(Name = "BPC")] BplusC,
            [XmlEnum(Name = "All")] All
        }

        /// <summary>
        /// Live=1 and Playback=2, so LivePlayback=3 is their OR.
        /// </summary>
        public enum PosOverlayMode
        {
            [XmlEnum(Name = "None")] None,
            [XmlEnum(Name = "Live")] Live,
            [XmlEnum(Name = "Playback")] Playback,
            [XmlEnum(Name = "Live & Playback")] LivePlayback
        }

        public enum RecordingSchedule
        {
            [XmlEnum(Name = "Day")] Day,
            [XmlEnum(Name = "Night")] Night,
            [XmlEnum(Name = "Weekend")] Weekend
        }

        /// <summary>
        /// Numbered 0–8 by position; Standard serializes as "Standard Quality", and the _DSL
        /// suffixes don't appear in the text.
        /// </summary>
        public enum PresetConfig
        {
            [XmlEnum(Name = "Expert Modes")] Expert_Modes,
            [XmlEnum(Name = "Best Quality")] Best_Quality,
            [XmlEnum(Name = "Standard Quality")] Standard,
            [XmlEnum(Name = "Extended Recording")] Extended_Recording,
            [XmlEnum(Name = "Event Only")] Event_Only,
            [XmlEnum(Name = "Recording Wizard")] Recording_Wizard,
            [XmlEnum(Name = "512Kbps")] _512Kbps_DSL,
            [XmlEnum(Name = "256Kbps")] _256Kbps_DSL,
            [XmlEnum(Name = "128Kbps")] _128Kbps_DSL
        }

        /// <summary>
        /// Explicit values keep each member numerically equal to its namesake in PresetConfig
        /// (Best_Quality=1, _512Kbps_DSL=6), so a cast between them keeps its meaning; 0
        /// (Expert_Modes) and 5 (Recording_Wizard) have no counterpart here.
        /// </summary>
        public enum PresetConfigBulk
        {
            [XmlEnum(Name = "Best Quality")] Best_Quality = 1,
            [XmlEnum(Name = "Standard Quality")] Standard,
            [XmlEnum(Name = "Extended Recording")] Extended_Recording,
            [XmlEnum(Name = "Event Only")] Event_Only,
            [XmlEnum(Name = "512Kbps")] _512Kbps_DSL = 6,
            [XmlEnum(Name = "256Kbps")] _256Kbps_DSL,
            [XmlEnum(Name = "128Kbps")] _128Kbps_DSL
        }

        /// <summary>
        /// Each index times 192 gives the limit in Kbps: _576_Kbps is 3, and 3 × 192 = 576.
        /// </summary>
        public enum BandwidthThrottle
        {
            [XmlEnum(Name = "Off")] Off,
            [XmlEnum(Name = "192Kbps")] _192_Kbps,
            [XmlEnum(Name = "384Kbps")] _384_Kbps,
            [XmlEnum(Name = "576Kbps")] _576_Kbps,
            [XmlEnum(Name = "768Kbps")] _768_Kbps,
            [XmlEnum(Name = "960Kbps")] _960_Kbps
        }

        /// <summary>
        /// Event=1 and Keep_Alive=2, so Both=3 is their OR.
        /// </summary>
        public enum AlertNotification
        {
            [XmlEnum(Name = "Off")] OFF,
            [XmlEnum(Name = "Event")] Event,
            [XmlEnum(Name = "Keep Alive")] Keep_Alive,
            [XmlEnum(Name = "Both")] Both
        }

        /// <summary>
        /// Zero-based, so each number is one less than its text: _3 is 2.
        /// </summary>
        public enum AlertConfigurationSet
        {
            [XmlEnum(Name = "1")] _1,
            [XmlEnum(Name = "2")] _2,
            [XmlEnum(Name = "3")] _3
        }

        /// <summary>
        /// The member name is Dhcp but the serialized text is "DHCP".
        /// </summary>
        public enum EthernetType
        {
            [XmlEnum(Name = "Static")] Static,
            [XmlEnum(Name = "DHCP")] Dhcp
        }

        /// <summary>
        /// Shares its last six spellings with BaudRate but has four slower entries in front, so
        /// equal names carry numbers four higher here.
        /// </summary>
        public enum TextBaudRate
        {
            [XmlEnum(Name = "150")] _150,
            [XmlEnum(Name = "200")] _200,
            [XmlEnum(Name = "600")] _600,
            [XmlEnum(Name = "1200")] _1200,
            [XmlEnum(Name = "2400")] _2400,
            [XmlEnum(Name = "4800")] _4800,
            [XmlEnum(Name = "9600")] _9600,
            [XmlEnum(Name = "19200")] _19200,
            [XmlEnum(Name = "38400")] _38400,
            [XmlEnum(Name = "57600")] _57600
        }

        /// <summary>
        /// Numbered from 1 (Id=1 through ModelPrefix=21), so 0, the default of the type, matches no
        /// member. Names such as DomeProtocol are plain constants here, apart from the nested enum
        /// of the same name.
        /// </summary>
        public enum DeviceInfo
        {
            Id = 1,
            ModelId,
            BrandId,
            Channels,
            TotalIPCameras,
            VideoType,
            DomeProtocol,
            DomeProtocolName,
            DomeId,
            CameraTitle,
            TotalPPS,
            DateDisplayMode,
            TimeDisplayMode,
            DateTimeOrder,
            MJpeg,
            Transcoder,
            AudioState,
            TextState,
            Username,
            HA1,
            ModelPrefix
        }

        /// <summary>
        /// Numbered 1–21 in order from StartTime to DSTLastYearEndTime; 0 matches no member, and
        /// moving an entry renumbers all that follow it.
        /// </summary>
        public enum PBTimeInfo
        {
            StartTime = 1,
            EndTime,
            RealTimeSupport,
            RealStartTime,
            TimeZoneOffset,
            DSTEnable,
            DSTStartMonth,
            DSTStartWeek,
            DSTStartWDay,
            DSTStartHour,
            DSTStartMin,
            DSTEndMonth,
            DSTEndWeek,
            DSTEndWday,
            DSTEndHour,
            DSTEndMin,
            DSTBias,
            DSTStartTime,
            DSTEndTime,
            DSTLastYearStartTime,
            DSTLastYearEndTime
        }
        /// <summary>
        /// Only On yields true; Off and any undefined value, such as (OnOffState)5, fall through to
        /// false.
        /// </summary>
        public static bool EnumToBool(Tvr30StateDeviceEnums.OnOffState state)
		{
			switch( state )
			{
				case Tvr30StateDeviceEnums.OnOffState.Off:
				return false;
				
				case Tvr30StateDeviceEnums.OnOffState.On:
				return true;
				
				// Catches values cast from ints other than 0 and 1, which a switch over an enum
				// can still receive.
				default:
				return false;
			}
		}
		
		/// <summary>
		/// Inverse of EnumToBool: a bool → enum → bool round trip returns the input, while an
		/// undefined enum value comes back from enum → bool → enum as Off.
		/// </summary>
		public static Tvr30StateDeviceEnums.OnOffState BoolToEnum(bool bValue)
		{
			if (bValue)
				return Tvr30StateDeviceEnums.OnOffState.On;
			else
				return Tvr30StateDeviceEnums.OnOffState.Off;
				
		}
    }
}
