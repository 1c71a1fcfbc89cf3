/*
 * Maps the numeric setting codes found in XML to typed C# enums. Each coded member carries an
 * XmlEnum attribute, so XmlSerializer reads and writes the code text rather than the member name,
 * and it takes that text from the attribute, not from the member's integer value. The enums are
 * nested in one container class and share no state. A nested static class turns BandwidthLimit
 * values into display strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Callers name the enums through the container, such as Mv3PlusHttpEnums.Parity. Nothing here
    /// creates an instance of it.
    /// </summary>
    public class Mv3PlusHttpEnums
    {
        /// <summary>
        /// With XmlEnum on a member, XmlSerializer writes its attribute text, so IpAddress goes out
        /// as "0". Reading any text that matches no attribute makes the serializer throw an
        /// InvalidOperationException.
        /// </summary>
        public enum AlarmServerType
        {
            [XmlEnum("0")]
            IpAddress,
            [XmlEnum("1")]
            String
        }

        /// <summary>
        /// The codes here are rates, not indexes, and each member's integer equals its code, so
        /// casting 512 gives Kbps512. The missing values, such as 64, have no XML text.
        /// </summary>
        public enum BandwidthLimit
        {
            /// <summary>
            /// Disable has no initializer, so as the first member it takes 0, which matches its "0"
            /// text.
            /// </summary>
            [XmlEnum("0")]           
            Disable,
            [XmlEnum("56")]
            Kbps56 = 56,
            [XmlEnum("128")]
            Kbps128 = 128,
            [XmlEnum("256")]
            Kbps256 = 256,
            [XmlEnum("512")]
            Kbps512 = 512,
            [XmlEnum("768")]
            Kbps768 = 768,
            [XmlEnum("1024")]
            Kbps1024 = 1024,
            [XmlEnum("3072")]
            Kbps3072 = 3072
        }

        /// <summary>
        /// The codes are positions in the list, not speeds: "3" reads back as Baudrate9600, and
        /// "9600" is rejected.
        /// </summary>
        public enum Baudrate
        {
            [XmlEnum("0")]
            Baudrate1200,
            [XmlEnum("1")]
            Baudrate2400,
            [XmlEnum("2")]
            Baudrate4800,
            [XmlEnum("3")]
            Baudrate9600,
            [XmlEnum("4")]
            Baudrate19200,
            [XmlEnum("5")]
            Baudrate38400,
            [XmlEnum("6")]
            Baudrate57600,
            [XmlEnum("7")]
            Baudrate115200
        }

        /// <summary>
        /// BuzzerMode, FaultLedMode, OutputActionsMode and SystemAlarmsMode use the same three
        /// codes but are separate types, so moving a value between them needs an explicit cast.
        /// </summary>
        public enum BuzzerMode
        {
            [XmlEnum("0")]
            Timeout,
            [XmlEnum("1")]
            Follow,
            [XmlEnum("2")]
            Latched
        }

        public enum CycleMultiplexDisplay
        {
            [XmlEnum("0")]
            OneUp,
            [XmlEnum("1")]
            FourUp,
            [XmlEnum("2")]
            SixUp,
            [XmlEnum("3")]
            EightUp,
            [XmlEnum("4")]
            NineUp,
            [XmlEnum("5")]
            TwelveUp
        }

        /// <summary>
        /// Negative codes are allowed: "-1" and "-2" map to Failed and FormatRequired. The
        /// initializers keep their integers equal to those codes.
        /// </summary>
        public enum DiskStatus
        {
            [XmlEnum("0")]
            NoHdd,
            [XmlEnum("1")]
            Normal,
            [XmlEnum("-1")]
            Failed = -1,
            [XmlEnum("-2")]
            FormatRequired = -2
        }

        public enum EventPriority
        {
            [XmlEnum("0")]
            Low,
            [XmlEnum("1")]
            Medium,
            [XmlEnum("2")]
            High
        }

        public enum FaultLedMode
        {
            [XmlEnum("0")]
            Timeout,
            [XmlEnum("1")]
            Follow,
            [XmlEnum("2")]
            Latched
        }

        /// <summary>
        /// Code 1 is left out, so the text "1" makes deserialization fail. Latched is set to 2 so
        /// its integer matches its "2" text.
        /// </summary>
        public enum HddMode
        {
            [XmlEnum("0")]
            Timeout,
            [XmlEnum("2")]
            Latched = 2
        }

        public enum IOMultiplexDisplayMode
        {
            [XmlEnum("0")]
            OneUp,
            [XmlEnum("1")]
            FourUp,
            [XmlEnum("2")]
            SixUp,
            [XmlEnum("3")]
            EightUp,
            [XmlEnum("4")]
            NineUp,
            [XmlEnum("5")]
            TwelveUp
        }

        /// <summary>
        /// English is the only member, so any language code other than "0" cannot be read.
        /// </summary>
        public enum Language
        {
            [XmlEnum("0")]
            English
        }

        public enum NetworkType
        {
            [XmlEnum("0")]        
            StaticIP,
            [XmlEnum("1")]
            DHCP
        }

        public enum NtpUpdateInterval
        {
            [XmlEnum("0")]
            Daily,
            [XmlEnum("1")]
            Weekly,
            [XmlEnum("2")]
            Monthly
        }

        public enum OutputActionsMode
        {
            [XmlEnum("0")]
            Timeout,
            [XmlEnum("1")]
            Follow,
            [XmlEnum("2")]
            Latched
        }

        public enum Parity
        {
            [XmlEnum("0")]
            None,
            [XmlEnum("1")]
            Odd,
            [XmlEnum("2")]
            Even
        }

        public enum Resolution
        {
            [XmlEnum("0")]
            FourCif,
            [XmlEnum("1")]
            TwoCif,
            [XmlEnum("2")]
            Cif,
            [XmlEnum("3")]
            QCif
        }

        public enum SystemAlarmsMode
        {
            [XmlEnum("0")]
            Timeout,
            [XmlEnum("1")]
            Follow,
            [XmlEnum("2")]
            Latched
        }

        /// <summary>
        /// Each code names the order of the date parts: "1" reads back as YYYYMMDD.
        /// </summary>
        public enum SystemDateFormat
        {
            [XmlEnum("0")]
            DDMMYYYY,
            [XmlEnum("1")]
            YYYYMMDD,
            [XmlEnum("2")]
            MMDDYYYY
        }

        /// <summary>
        /// Months count from zero here, unlike System.DateTime.Month: March is "2" in this enum but
        /// 3 in DateTime, so any conversion between them must add or subtract one.
        /// </summary>
        public enum SystemMonth
        {
            [XmlEnum("0")]
            January,
            [XmlEnum("1")]
            February,
            [XmlEnum("2")]
            March,
            [XmlEnum("3")]
            April,
            [XmlEnum("4")]
            May,
            [XmlEnum("5")]
            June,
            [XmlEnum("6")]
            July,
            [XmlEnum("7")]
            August,
            [XmlEnum("8")]
            September,
            [XmlEnum("9")]
            October,
            [XmlEnum("10")]
            November,
            [XmlEnum("11")]
            December
        }

        public enum SystemTimeFormat
        {
            [XmlEnum("0")]
            Hrs12,
            [XmlEnum("1")]
            Hrs24
        }

        public enum SystemTimeStamp
        {
            [XmlEnum("0")]
            Off,
            [XmlEnum("1")]
            Bottom,
            [XmlEnum("2")]
            Top
        }

        public enum SystemTimeSync
        {
            [XmlEnum("0")]
            OFF,
            [XmlEnum("1")]
            NTP,
            [XmlEnum("2")]
            GPS
        }

        /// <summary>
        /// The XML texts rise with the offset in the member name, starting at "0" for GmtMinus1200
        /// and reaching "720" for Gmt. Each hour adds 60 and each quarter hour adds 15, so
        /// GmtMinus0930 is "150" and GmtPlus0545 is "1065". Serialization uses these texts, not the
        /// integer initializers.
        /// </summary>
        public enum SystemTimeZone
        {
            [XmlEnum("0")]
            GmtMinus1200 = 0,
            [XmlEnum("60")]
            GmtMinus1100 = 60,
            [XmlEnum("120")]
            GmtMinus1000 = 120,
            [XmlEnum("150")]
            GmtMinus0930 = 150,
            [XmlEnum("180")]
            GmtMinus0900 = 180,
            [XmlEnum("240")]
            GmtMinus0800 = 240,
            [XmlEnum("300")]
            GmtMinus0700 = 300,
            [XmlEnum("360")]
            GmtMinus0600 = 360,
            [XmlEnum("420")]
            GmtMinus0500 = 420,
            [XmlEnum("450")]
            GmtMinus0430 = 450,
            [XmlEnum("480")]
            GmtMinus0400 = 480,
            [XmlEnum("510")]
            GmtMinus0330 = 510,
            [XmlEnum("540")]
            GmtMinus0300 = 540,
            [XmlEnum("600")]
            GmtMinus0200 = 600,
            [XmlEnum("660")]
            GmtMinus0100 = 660,
            [XmlEnum("720")]
            Gmt = 720,
            [XmlEnum("780")]
            GmtPlus0100 = 780,
            [XmlEnum("840")]
            GmtPlus0200 = 840,
            [XmlEnum("900")]
            GmtPlus0300 = 900,
            [XmlEnum("930")]
            GmtPlus0330 = 930,
            [XmlEnum("960")]
            GmtPlus0400 = 960,
            [XmlEnum("990")]
            GmtPlus0430 = 990,
            [XmlEnum("1020")]
            GmtPlus0500 = 1020,
            [XmlEnum("1050")]
            GmtPlus0530 = 1050,
            [XmlEnum("1065")]
            GmtPlus0545 = 1065,
            [XmlEnum("1080")]
            GmtPlus0600 = 1180,
            [XmlEnum("1110")]
            GmtPlus0630 = 1110,
            [XmlEnum("1140")]
            GmtPlus0700 = 1140,
            [XmlEnum("1200")]
            GmtPlus0800 = 1200,
            [XmlEnum("1260")]
            GmtPlus0900 = 1260,
            [XmlEnum("1290")]
            GmtPlus0930 = 1290,
            [XmlEnum("1320")]
            GmtPlus1000 = 1320,
            [XmlEnum("1350")]
            GmtPlus1030 = 1350,
            [XmlEnum("1380")]
            GmtPlus1100 = 1380,
            [XmlEnum("1440")]
            GmtPlus1200 = 1440,
            [XmlEnum("1485")]
            GmtPlus1245 = 1485,
            [XmlEnum("1500")]
            GmtPlus1300 = 1500,
            [XmlEnum("1560")]
            GmtPlus1400 = 1560
        }

        public enum VideoMode
        {
            [XmlEnum("0")]
            AutoDetect,
            [XmlEnum("1")]
            NTSC,
            [XmlEnum("2")]
            PAL
        }

        /// <summary>
        /// Unlike VideoMode, this enum has no auto-detect member: Ntsc is "0" here but "1" in
        /// VideoMode, so the two cannot be cast into each other.
        /// </summary>
        public enum VideoStandard
        {
            [XmlEnum("0")]
            Ntsc,
            [XmlEnum("1")]
            Pal
        }

        /// <summary>
        /// The codes follow the same Sunday-first order as System.DayOfWeek, so "3" reads back as
        /// Wednesday.
        /// </summary>
        public enum WeekDay
        {
            [XmlEnum("0")]
            Sunday,
            [XmlEnum("1")]
            Monday,
            [XmlEnum("2")]
            Tuesday,
            [XmlEnum("3")]
            Wednesday,
            [XmlEnum("4")]
            Thursday,
            [XmlEnum("5")]
            Friday,
            [XmlEnum("6")]
            Saturday
        }

        /// <summary>
        /// Last has its own code, "4", after the four numbered weeks.
        /// </summary>
        public enum WeekNumber
        {
            [XmlEnum("0")]
            First,
            [XmlEnum("1")]
            Second,
            [XmlEnum("2")]
            Third,
            [XmlEnum("3")]
            Fourth,
            [XmlEnum("4")]
            Last
        }

        /// <summary>
        /// None of these members has an XmlEnum attribute, so XmlSerializer writes and expects the
        /// member names, such as "Limited", and not numbers.
        /// </summary>
        public enum WirelessDeviceType
        {
            None,
            Limited,
            Advanced 
        }

        /// <summary>
        /// Codes 2 and 3 are left out. GOnly and Disable are set to 4 and 5 so their integers match
        /// their texts. Disable is the last code here, but in WirelessNetworkModeAdvanced it is
        /// code "0".
        /// </summary>
        public enum WirelessNetworkMode
        {
            [XmlEnum("0")]
            Mixed,
            [XmlEnum("1")]
            BOnly,
            [XmlEnum("4")]
            GOnly = 4,
            [XmlEnum("5")]
            Disable = 5
        }

        /// <summary>
        /// The same names carry different codes than in WirelessNetworkMode: BOnly is "3" here and
        /// "1" there, and GOnly is "4" in both.
        /// </summary>
        public enum WirelessNetworkModeAdvanced
        {
            [XmlEnum("0")]
            Disable,
            [XmlEnum("1")]
            Mixed,
            [XmlEnum("2")]
            AOnly,
            [XmlEnum("3")]
            BOnly,
            [XmlEnum("4")]
            GOnly,
            [XmlEnum("5")]
            ANMixed,
            [XmlEnum("6")]
            NGMixed
        }

        public enum WirelessNetworkType
        {
            [XmlEnum("0")]
            StaticIP,
            [XmlEnum("1")]
            DHCP
        }

        /// <summary>
        /// The advanced set splits WEP into open and shared, so WPA2Personal is "4" here but "3" in
        /// WirelessSecurityBasicMode.
        /// </summary>
        public enum WirelessSecurityAdvancedMode
        {
            [XmlEnum("0")]
            NONE,
            [XmlEnum("1")]
            WEPOpen,
            [XmlEnum("2")]
            WEPShared,
            [XmlEnum("3")]
            WPA1Personal,
            [XmlEnum("4")]
            WPA2Personal
        }

        public enum WirelessSecurityAuthentication
        {
            [XmlEnum("0")]
            AES,
            [XmlEnum("1")]
            TKIP
        }

        public enum WirelessSecurityBasicMode
        {
            [XmlEnum("0")]
            NONE,
            [XmlEnum("1")]
            WEP,
            [XmlEnum("2")]
            WPA1Personal,
            [XmlEnum("3")]
            WPA2Personal
        }

        /// <summary>
        /// Produces the label text for a BandwidthLimit value. It holds no state of its own.
        /// </summary>
        public static class MV3000BandwidthLimitTextConverter
        {
            /// <summary>
            /// The getter builds a new dictionary on every read. Changing the returned dictionary
            /// therefore does not affect later reads, but each read allocates a new one.
            /// </summary>
            public static Dictionary<BandwidthLimit, string> BandwidthLimits
            { 
                get
                {
                    // All eight BandwidthLimit members have a key, so looking up any defined
                    // member succeeds. An integer cast to BandwidthLimit that matches no member
                    // makes the indexer throw a KeyNotFoundException. Disable maps to "Disabled",
                    // and every other member maps to its rate digits, so Kbps768 gives "768".
                    return new Dictionary<Mv3PlusHttpEnums.BandwidthLimit, string>
                    {
                        {BandwidthLimit.Disable, "Disabled"},
                        {BandwidthLimit.Kbps56, "56"},
                        {BandwidthLimit.Kbps128, "128"},
                        {BandwidthLimit.Kbps256, "256"},
                        {BandwidthLimit.Kbps512, "512"},
                        {BandwidthLimit.Kbps768, "768"},
                        {BandwidthLimit.Kbps1024, "1024"},
                        {BandwidthLimit.Kbps3072, "3072"}
                    };
                }
            }
        }
    }
}
