/*
 * Holds the fixed value sets for a SymDec4 configuration. Each enum pairs a C# member with the
 * exact text that XmlSerializer writes and reads for it through XmlEnum. The XML text and the
 * integer value are independent: renaming a member leaves the XML unchanged, while inserting or
 * reordering members shifts the integers of every member that follows. Several pairs, such as a
 * type and its SymDec1 counterpart, differ at some positions, so an integer cast between them
 * keeps the number but not the meaning.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Serves only as a container with no fields or methods, so each enum is reached as
    /// SymDec4Enums.Name, for example SymDec4Enums.NotificationType.
    /// </summary>
    public class SymDec4Enums
    {
        /// <summary>
        /// Values are set explicitly from 0 to 6, so each member's integer stays fixed even if
        /// entries are moved. The XML text may contain spaces, as in "Video Loss", and a document
        /// being read must match it exactly.
        /// </summary>
        public enum NotificationType
        {
            [XmlEnum("Alarm")]
            Alarm = 0,
            [XmlEnum("Video Loss")]
            VideoLoss = 1,
            [XmlEnum("Record")]
            Record = 2,
            [XmlEnum("Archive")]
            Archive = 3,
            [XmlEnum("Menu Access")]
            MenuAccess = 4,
            [XmlEnum("Power Up")]
            PowerUp = 5,
            [XmlEnum("Connection")]
            Connection = 6
        }

        /// <summary>
        /// NormallyClose is 0, so an unassigned field of this type reads as NormallyClose and
        /// serializes as "Normally Close".
        /// </summary>
        public enum AlarmInputType
        {
            [XmlEnum("Normally Close")]
            NormallyClose = 0,
            [XmlEnum("Normally Open")]
            NormallyOpen = 1,
        }

        /// <summary>
        /// Members are implicitly 0 to 4, so each numbered member's integer equals its link number:
        /// _1 is 1, _4 is 4 and None is 0. The leading underscore is needed because an identifier
        /// cannot start with a digit, while the XML text is just the digit.
        /// </summary>
        public enum AlarmLink
        {
            [XmlEnum("None")]
            None,
            [XmlEnum("1")]
            _1,
            [XmlEnum("2")]
            _2,
            [XmlEnum("3")]
            _3,
            [XmlEnum("4")]
            _4,
        }

        /// <summary>
        /// Activity is 0 and Intrusion is 1, and each XML text matches the member name.
        /// </summary>
        public enum MotionDetectionType
        {
            [XmlEnum("Activity")]
            Activity,
            [XmlEnum("Intrusion")]
            Intrusion,
        }

        /// <summary>
        /// Ordered Low 0, Medium 1, High 2, so comparing the integers follows the order of the
        /// names.
        /// </summary>
        public enum MotionRejectionRatio
        {
            [XmlEnum("Low")]
            Low,
            [XmlEnum("Medium")]
            Medium,
            [XmlEnum("High")]
            High,
        }

        /// <summary>
        /// Numbering starts at 1, giving Static 1 and DHCP 2, so the default value 0 names no
        /// member and has no XmlEnum text to write.
        /// </summary>
        public enum NetworkEthernetType
        {
            [XmlEnum("Static")]
            Static = 1,
            [XmlEnum("DHCP")]
            DHCP,
        }

        /// <summary>
        /// Disabled is 0 and is the default, Wins is 1 and GnuDIP is 2. The member Wins is written
        /// as "WINS", so the XML text, not the casing of the name, is what gets written and
        /// expected.
        /// </summary>
        public enum NetworkNameServiceType
        {
            [XmlEnum("Disabled")]
            Disabled = 0,
            [XmlEnum("WINS")]
            Wins,
            [XmlEnum("GnuDIP")]
            GnuDIP,
        }

        /// <summary>
        /// Implicit values are Disabled 0, Receiver 1 and Sender 2, so an unset field defaults to
        /// Disabled.
        /// </summary>
        public enum NetworkStreamingMode
        {
            [XmlEnum("Disabled")]
            Disabled,
            [XmlEnum("Receiver")]
            Receiver,
            [XmlEnum("Sender")]
            Sender,
        }

        /// <summary>
        /// UDP is 0, so it is the default of this type.
        /// </summary>
        public enum NetworkStreamingProtocol
        {
            [XmlEnum("UDP")]
            UDP,
            [XmlEnum("TCP")]
            TCP,
        }

        /// <summary>
        /// UdpUnicast writes the same text "UDP" as NetworkStreamingProtocol.UDP and both are 0,
        /// but the second member here is "UDP Multicast" where the other enum has "TCP".
        /// </summary>
        public enum NetworkStreamingProtocolSymDec1
        {
            [XmlEnum("UDP")]
            UdpUnicast,
            [XmlEnum("UDP Multicast")]
            UdpMulticast,
        }

        /// <summary>
        /// Has sixteen members numbered 0 to 15, and each CustomSettingN has value N + 1, so
        /// CustomSetting14 is 15. SymDec4StateSystem sizes its RecordingMpegSettings array from
        /// this member count, so adding or removing a member changes that array's length.
        /// </summary>
        public enum RecordingMpegSettingType
        {
            [XmlEnum("Default Settings")]
            DefaultSettings,
            [XmlEnum("Default Speed Stream")]
            DefaultSpeedStream,
            [XmlEnum("Custom Setting 1")]
            CustomSetting1,
            [XmlEnum("Custom Setting 2")]
            CustomSetting2,
            [XmlEnum("Custom Setting 3")]
            CustomSetting3,
            [XmlEnum("Custom Setting 4")]
            CustomSetting4,
            [XmlEnum("Custom Setting 5")]
            CustomSetting5,
            [XmlEnum("Custom Setting 6")]
            CustomSetting6,
            [XmlEnum("Custom Setting 7")]
            CustomSetting7,
            [XmlEnum("Custom Setting 8")]
            CustomSetting8,
            [XmlEnum("Custom Setting 9")]
            CustomSetting9,
            [XmlEnum("Custom Setting 10")]
            CustomSetting10,
            [XmlEnum("Custom Setting 11")]
            CustomSetting11,
            [XmlEnum("Custom Setting 12")]
            CustomSetting12,
            [XmlEnum("Custom Setting 13")]
            CustomSetting13,
            [XmlEnum("Custom Setting 14")]
            CustomSetting14
        }

        /// <summary>
        /// Also has sixteen members with the same CustomSettingN = N + 1 numbering. Value 1,
        /// however, is CustomSetting0 here but DefaultSpeedStream in RecordingMpegSettingType, so
        /// an integer cast at 1 changes which setting is meant.
        /// </summary>
        public enum RecordingMpegSettingTypeSymDec1
        {
            [XmlEnum("Default Settings")]
            DefaultSettings,
            [XmlEnum("Custom Setting 0")]
            CustomSetting0,
            [XmlEnum("Custom Setting 1")]
            CustomSetting1,
            [XmlEnum("Custom Setting 2")]
            CustomSetting2,
            [XmlEnum("Custom Setting 3")]
            CustomSetting3,
            [XmlEnum("Custom Setting 4")]
            CustomSetting4,
            [XmlEnum("Custom Setting 5")]
            CustomSetting5,
            [XmlEnum("Custom Setting 6")]
            CustomSetting6,
            [XmlEnum("Custom Setting 7")]
            CustomSetting7,
            [XmlEnum("Custom Setting 8")]
            CustomSetting8,
            [XmlEnum("Custom Setting 9")]
            CustomSetting9,
            [XmlEnum("Custom Setting 10")]
            CustomSetting10,
            [XmlEnum("Custom Setting 11")]
            CustomSetting11,
            [XmlEnum("Custom Setting 12")]
            CustomSetting12,
            [XmlEnum("Custom Setting 13")]
            CustomSetting13,
            [XmlEnum("Custom Setting 14")]
            CustomSetting14
        }

        /// <summary>
        /// Values run Standard 0, Medium 1 and High 2, then the rates from _3000kbps at 3 down to
        /// _150kbps at 12. The integer is a position in this list, not a bit rate.
        /// </summary>
        public enum RecordingQuality
        {
            [XmlEnum("Standard")]
            Standard,
            [XmlEnum("Medium")]
            Medium,
            [XmlEnum("High")]
            High,
            [XmlEnum("3000 Kbps")]
            _3000kbps,
            [XmlEnum("2250 Kbps")]
            _2250kbps,
            [XmlEnum("1500 Kbps")]
            _1500kbps,
            [XmlEnum("1200 Kbps")]
            _1200kbps,
            [XmlEnum("900 Kbps")]
            _900kbps,
            [XmlEnum("600 Kbps")]
            _600kbps,
            [XmlEnum("450 Kbps")]
            _450kbps,
            [XmlEnum("300 Kbps")]
            _300kbps,
            [XmlEnum("200 Kbps")]
            _200kbps,
            [XmlEnum("150 Kbps")]
            _150kbps,
        }

        /// <summary>
        /// Matches RecordingQuality from 5 onward, so _1500kbps is 5 in both. Positions 3 and 4
        /// differ: they are _2000kbps and _1750kbps here but _3000kbps and _2250kbps there.
        /// </summary>
        public enum RecordingQualitySymDec1
        {
            [XmlEnum("Standard")]
            Standard,
            [XmlEnum("Medium")]
            Medium,
            [XmlEnum("High")]
            High,
            [XmlEnum("2000 Kbps")]
            _2000kbps,
            [XmlEnum("1750 Kbps")]
            _1750kbps,
            [XmlEnum("1500 Kbps")]
            _1500kbps,
            [XmlEnum("1200 Kbps")]
            _1200kbps,
            [XmlEnum("900 Kbps")]
            _900kbps,
            [XmlEnum("600 Kbps")]
            _600kbps,
            [XmlEnum("450 Kbps")]
            _450kbps,
            [XmlEnum("300 Kbps")]
            _300kbps,
            [XmlEnum("200 Kbps")]
            _200kbps,
            [XmlEnum("150 Kbps")]
            _150kbps,
        }

        /// <summary>
        /// Each frame rate enum lists its rates from highest to lowest starting at 0, so the same
        /// rate has different integers in different enums: _30pps is 1 here but 0 in
        /// FrameRateStandard2Cif.
        /// </summary>
        public enum FrameRateStandardD1
        {
            [XmlEnum("60 pps")]
            _60pps,
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("20 pps")]
            _20pps,
            [XmlEnum("15 pps")]
            _15pps,
            [XmlEnum("10 pps")]
            _10pps,
        }

        public enum FrameRateStandardCif
        {
            [XmlEnum("60 pps")]
            _60pps,
            [XmlEnum("30 pps")]
            _30pps,
        }

        /// <summary>
        /// Starts at 30 pps, so its values run from _30pps at 0 through _8pps at 3.
        /// </summary>
        public enum FrameRateStandard2Cif
        {
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("15 pps")]
            _15pps,
            [XmlEnum("10 pps")]
            _10pps,
            [XmlEnum("8 pps")]
            _8pps,
        }

        /// <summary>
        /// Has the same first five entries and integers as FrameRateStandardD1, plus _5pps at 5.
        /// </summary>
        public enum FrameRateMediumD1
        {
            [XmlEnum("60 pps")]
            _60pps,
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("20 pps")]
            _20pps,
            [XmlEnum("15 pps")]
            _15pps,
            [XmlEnum("10 pps")]
            _10pps,
            [XmlEnum("5 pps")]
            _5pps,
        }

        /// <summary>
        /// Ends at 20 pps, so _20pps is 2.
        /// </summary>
        public enum FrameRateMediumCif
        {
            [XmlEnum("60 pps")]
            _60pps,
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("20 pps")]
            _20pps,
        }

        /// <summary>
        /// Same as FrameRateStandard2Cif with _5pps appended at 4.
        /// </summary>
        public enum FrameRateMedium2Cif
        {
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("15 pps")]
            _15pps,
            [XmlEnum("10 pps")]
            _10pps,
            [XmlEnum("8 pps")]
            _8pps,
            [XmlEnum("5 pps")]
            _5pps
        }

        /// <summary>
        /// Four rates, from _60pps at 0 to _15pps at 3.
        /// </summary>
        public enum FrameRateHighCif
        {
            [XmlEnum("60 pps")]
            _60pps,
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("20 pps")]
            _20pps,
            [XmlEnum("15 pps")]
            _15pps
        }

        /// <summary>
        /// Has a single member, so its only named value is 0, written "60 pps".
        /// </summary>
        public enum FrameRate3000KbpsD1
        {
            [XmlEnum("60 pps")]
            _60pps
        }

        /// <summary>
        /// Also has a single member: only 0, written "30 pps".
        /// </summary>
        public enum FrameRate1500Kbps2Cif
        {
            [XmlEnum("30 pps")]
            _30pps
        }

        /// <summary>
        /// Adds _15pps at 1 after _30pps, and FrameRate450Kbps2Cif below extends the same list with
        /// _10pps at 2.
        /// </summary>
        public enum FrameRate600Kbps2Cif
        {
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("15 pps")]
            _15pps
        }

        public enum FrameRate450Kbps2Cif
        {
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("15 pps")]
            _15pps,
            [XmlEnum("10 pps")]
            _10pps
        }

        /// <summary>
        /// Has only D1 at 0, so any field of this type holding a named value serializes as "D1".
        /// </summary>
        public enum RecordingResolutionD1
        {
            [XmlEnum("D1")]
            D1,
        }

        /// <summary>
        /// D1 stays 0, as in RecordingResolutionD1, with _2CIF at 1 written as "2CIF".
        /// </summary>
        public enum RecordingResolutionD1And2Cif
        {
            [XmlEnum("D1")]
            D1,
            [XmlEnum("2CIF")]
            _2CIF,
        }

        /// <summary>
        /// Has the same six rates and integers as FrameRateMediumD1, from _60pps at 0 to _5pps at
        /// 5.
        /// </summary>
        public enum RecordingSpeed
        {
            [XmlEnum("60 pps")]
            _60pps,
            [XmlEnum("30 pps")]
            _30pps,
            [XmlEnum("20 pps")]
            _20pps,
            [XmlEnum("15 pps")]
            _15pps,
            [XmlEnum("10 pps")]
            _10pps,
            [XmlEnum("5 pps")]
            _5pps,
        }

        /// <summary>
        /// Explicit values are Off 0, On 1 and Delete 2.
        /// </summary>
        public enum RecordingTimerStatus
        {
            [XmlEnum("Off")]
            Off = 0,
            [XmlEnum("On")]
            On = 1,
            [XmlEnum("Delete")]
            Delete = 2,
        }

        /// <summary>
        /// None is 0 and is written "--". Day1 to Day31 take values 1 to 31, so a day of the month
        /// converts directly, as Day15 is 15. Monday restarts the numbering at 40, which leaves 32
        /// to 39 unused.
        /// </summary>
        public enum RecordingTimerDate
        {
            [XmlEnum("--")]
            None,
            [XmlEnum("1")]
            Day1,
            [XmlEnum("2")]
            Day2,
            [XmlEnum("3")]
            Day3,
            [XmlEnum("4")]
            Day4,
            [XmlEnum("5")]
            Day5,
            [XmlEnum("6")]
            Day6,
            [XmlEnum("7")]
            Day7,
            [XmlEnum("8")]
            Day8,
            [XmlEnum("9")]
            Day9,
            [XmlEnum("10")]
            Day10,
            [XmlEnum("11")]
            Day11,
            [XmlEnum("12")]
            Day12,
            [XmlEnum("13")]
            Day13,
            [XmlEnum("14")]
            Day14,
            [XmlEnum("15")]
            Day15,
            [XmlEnum("16")]
            Day16,
            [XmlEnum("17")]
            Day17,
            [XmlEnum("18")]
            Day18,
            [XmlEnum("19")]
            Day19,
            [XmlEnum("20")]
            Day20,
            [XmlEnum("21")]
            Day21,
            [XmlEnum("22")]
            Day22,
            [XmlEnum("23")]
            Day23,
            [XmlEnum("24")]
            Day24,
            [XmlEnum("25")]
            Day25,
            [XmlEnum("26")]
            Day26,
            [XmlEnum("27")]
            Day27,
            [XmlEnum("28")]
            Day28,
            [XmlEnum("29")]
            Day29,
            [XmlEnum("30")]
            Day30,
            [XmlEnum("31")]
            Day31,
            [XmlEnum("Monday")]
            Monday = 40,
            [XmlEnum("Tuesday")]
            Tuesday,
            [XmlEnum("Wednesday")]
            Wednesday,
            [XmlEnum("Thrusday")]
            Thrusday,
            [XmlEnum("Friday")]
            Friday,
            [XmlEnum("Saturday")]
            Saturday,
            [XmlEnum("Sunday")]
            Sunday,
            /// <summary>
            /// The range members follow Sunday (46) at 47, 48 and 49, and their XML text uses " - "
            /// with spaces on both sides.
            /// </summary>
            [XmlEnum("Monday - Friday")]
            MondayThruFriday,
            [XmlEnum("Saturday - Sunday")]
            SaturdayThruSunday,
            [XmlEnum("Monday - Sunday")]
            MondayThruSunday
        }

        /// <summary>
        /// Values are None 0, Relay1 1, Relay2 2 and Relay1_and_2 3, the last written as "Relay
        /// 1+2".
        /// </summary>
        public enum RelayOutputMode
        {
            [XmlEnum("None")]
            None = 0,
            [XmlEnum("Relay 1")]
            Relay1,
            [XmlEnum("Relay 2")]
            Relay2,
            [XmlEnum("Relay 1+2")]
            Relay1_and_2,
        }

        /// <summary>
        /// Off is 0 and is the default, and the regions follow as 1 to 3.
        /// </summary>
        public enum SystemDaylightSavings
        {
            [XmlEnum("Off")]
            Off = 0,
            [XmlEnum("USA")]
            USA,
            [XmlEnum("Europe")]
            Europe,
            [XmlEnum("Australia")]
            Australia
        }

        /// <summary>
        /// Unlock is 0, so an unassigned field reads as Unlock.
        /// </summary>
        public enum SystemKeyboardLockStatus
        {
            [XmlEnum("Unlock")]
            Unlock,
            [XmlEnum("Lock")]
            Lock,
        }

        /// <summary>
        /// Values are English 0, French 1 and German 2.
        /// </summary>
        public enum SystemOnScreenDisplayLanguage
        {
            [XmlEnum("English")]
            English,
            [XmlEnum("French")]
            French,
            [XmlEnum("German")]
            German
        }

        /// <summary>
        /// Values are positions 0 to 6, not rates: _9600 is 3 and _57600 is 6, so a numeric baud
        /// rate needs a lookup rather than a cast.
        /// </summary>
        public enum SystemSerialBusRs232BaudRate
        {
            [XmlEnum("1200")]
            _1200,
            [XmlEnum("2400")]
            _2400,
            [XmlEnum("4800")]
            _4800,
            [XmlEnum("9600")]
            _9600,
            [XmlEnum("19200")]
            _19200,
            [XmlEnum("38400")]
            _38400,
            [XmlEnum("57600")]
            _57600,
        }

        /// <summary>
        /// Lists thirty-one zones, from GmtMinus12Hour at 0 to GmtPlus12Hour at 30. Half-hour zones
        /// take their own slots, so the value is not the hour offset plus 12: GmtMinus3Hour is 10
        /// because GmtMinus3Hour30Minute holds 9.
        /// </summary>
        public enum SystemTimeZone
        {
            [XmlEnum("GMT - 12:00")]
            GmtMinus12Hour,
            [XmlEnum("GMT - 11:00")]
            GmtMinus11Hour,
            [XmlEnum("GMT - 10:00")]
            GmtMinus10Hour,
            [XmlEnum("GMT - 9:00")]
            GmtMinus9Hour,
            [XmlEnum("GMT - 8:00")]
            GmtMinus8Hour,
            [XmlEnum("GMT - 7:00")]
            GmtMinus7Hour,
            [XmlEnum("GMT - 6:00")]
            GmtMinus6Hour,
            [XmlEnum("GMT - 5:00")]
            GmtMinus5Hour,
            [XmlEnum("GMT - 4:00")]
            GmtMinus4Hour,
            [XmlEnum("GMT - 3:30")]
            GmtMinus3Hour30Minute,
            [XmlEnum("GMT - 3:00")]
            GmtMinus3Hour,
            [XmlEnum("GMT - 2:00")]
            GmtMinus2Hour,
            [XmlEnum("GMT - 1:00")]
            GmtMinus1Hour,
            /// <summary>
            /// Written "GMT 0:00" with no sign, unlike every other entry here, even though the
            /// member name says Minus; text being read must match this form.
            /// </summary>
            [XmlEnum("GMT 0:00")]
            GmtMinus0Hour,
            [XmlEnum("GMT + 1:00")]
            GmtPlus1Hour,
            [XmlEnum("GMT + 2:00")]
            GmtPlus2Hour,
            [XmlEnum("GMT + 3:00")]
            GmtPlus3Hour,
            [XmlEnum("GMT + 3:30")]
            GmtPlus3Hour30Minute,
            [XmlEnum("GMT + 4:00")]
            GmtPlus4Hour,
            [XmlEnum("GMT + 4:30")]
            GmtPlus4Hour30Minute,
            [XmlEnum("GMT + 5:00")]
            GmtPlus5Hour,
            [XmlEnum("GMT + 5:30")]
            GmtPlus5Hour30Minute,
            [XmlEnum("GMT + 6:00")]
            GmtPlus6Hour,
            [XmlEnum("GMT + 6:30")]
            GmtPlus6Hour30Minute,
            [XmlEnum("GMT + 7:00")]
            GmtPlus7Hour,
            [XmlEnum("GMT + 8:00")]
            GmtPlus8Hour,
            [XmlEnum("GMT + 9:00")]
            GmtPlus9Hour,
            [XmlEnum("GMT + 9:30")]
            GmtPlus9Hour30Minute,
            [XmlEnum("GMT + 10:00")]
            GmtPlus10Hour,
            [XmlEnum("GMT + 11:00")]
            GmtPlus11Hour,
            [XmlEnum("GMT + 12:00")]
            GmtPlus12Hour,
        }
    }
}
