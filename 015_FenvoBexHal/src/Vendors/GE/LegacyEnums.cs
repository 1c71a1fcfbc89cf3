/*
 * Gathers the fixed byte codes, byte offsets, model name strings and setting enumerations for
 * legacy GE recorders, all as constants or nested enums inside one class, so nothing here holds
 * state or runs code. In most enums the numeric value is an index or code rather than the quantity
 * shown. The XmlEnum text on a member is what XmlSerializer writes and reads in place of the
 * member name. The device byte constants near the top are cast from the LegacyModels enum, so
 * their values come from that enum. Being const, each value is copied into referencing code at
 * compile time, so changing one needs those callers rebuilt.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.GE
{
	public class LegacyEnums
	{
		/// <summary>
		/// Each Class or Type suffix is the decimal form of its hex value: 0x65 is 101 and 0x64 is
		/// 100. Several type constants share 0x00, so a type byte alone does not tell which of them
		/// was meant.
		/// </summary>
		public const byte DvmReBlockDownloadMessageResponseClass101          = 0x65;
		public const byte DvmReBlockDownloadMessageResponseType101           = 0x65;        
		public const byte DvmReBlockDownloadMessageResponseType100           = 0x64;
		public const byte DvmRe16BlockDownloadMessageResponseType0           = 0x00;

		/// <summary>
		/// 0x66 is 102 decimal, matching the suffix. The not-found type shares 0x00 with the other
		/// type-0 codes.
		/// </summary>
		public const byte DvmReWaveletImageDownloadMessageResponseType102    = 0x66;
		public const byte DvmReWaveletImageNotFoundResponseType0             = 0x00;

		/// <summary>
		/// 0x6F is 111 decimal, matching the suffix.
		/// </summary>
		public const byte DvmReAudioMessageResponseClass111                  = 0x6F;
		public const byte DvmReAudioMessageResponseType0                     = 0x00;

		/// <summary>
		/// allActiveCameras is 0x64, which is 100 and equals
		/// DvmReBlockDownloadMessageResponseType100, so the two cannot be told apart by value.
		/// </summary>
		public const byte nextWaveletImage                                   = 0x00;
		public const byte previousWaveletImage                               = 0x01;
		public const byte allActiveCameras                                   = 0x64;

		public const byte WaveletVideoDataHeaderByte                         = 0xFF;
		/// <summary>
		/// Each device byte is cast from the matching LegacyModels member. That enum is int-based,
		/// so a member value above 255 would make this constant conversion fail to compile.
		/// DeviceMv3 has no byte constant here.
		/// </summary>
		public const byte DeviceDvmreTriplex                                 = (byte)LegacyEnums.LegacyModels.DeviceDvmreTriplex;
		public const byte DeviceDvmreMultiVolumeTriplex                      = (byte)LegacyEnums.LegacyModels.DeviceDvmreMultiVolumeTriplex;
		public const byte DeviceJpeg2000Based                                = (byte)LegacyEnums.LegacyModels.DeviceJpeg2000Based;
		public const byte DeviceDvr1                                         = (byte)LegacyEnums.LegacyModels.DeviceDvr1;
		public const byte DeviceDvr2                                         = (byte)LegacyEnums.LegacyModels.DeviceDvr2;
		public const byte DeviceDvmre_Cs_Cd                                  = (byte)LegacyEnums.LegacyModels.DeviceDvmre_Cs_Cd;
		public const byte DeviceDvse                                         = (byte)LegacyEnums.LegacyModels.DeviceDvse;
		public const byte DeviceDsr                                          = (byte)LegacyEnums.LegacyModels.DeviceDsr;

		public const byte DeviceMessageResponseHeaderLength                  = 0x08;
		/// <summary>
		/// These offsets are hex: 0x0C is 12 and 0x10 is 16. waveletDataStartPosition, 0x16, is 22,
		/// not 16, which leaves six bytes between the generic size position and the wavelet data
		/// start.
		/// </summary>
		public const int  waveletSizeBytePosition                            = 0x0C;
		public const int  genericDataSizeBytePosition                        = 0x10;

		public const int  waveletDataStartPosition                           = 0x16;
		/// <summary>
		/// As a const this flag is fixed at compile time, so code that branches on it always takes
		/// the true path.
		/// </summary>
		public const bool isAudioAvailableForCurrentWavelet                  = true;

		public const int rasterOperationCode                                 = 0xCC0020;

		/// <summary>
		/// These block numbers are written in decimal, unlike the hex constants around them: 61 is
		/// 0x3D and 60 is 0x3C.
		/// </summary>
		public const byte legacyDateTimeBlockNumber                          = 61;
		public const byte legacyRecordLockBlockNumber                        = 60;

		/// <summary>
		/// Model names are kept as exact strings, spaces and casing included. An ordinal equality
		/// test matches "DVMRe-4CT II" but not "DVMRe-4CTII" or "dvmre-4ct ii".
		/// </summary>
		public class LegacyModel
		{
			public const string Dvmre4Ezt   = "DVMRe-4eZT";
			public const string Dvmre10Ezt  = "DVMRe-10eZT";
			public const string Dvmre16Ezt  = "DVMRe-16eZT";
			public const string Dvmre4Pro   = "DVMRe-4Pro";
			public const string Dvmre10Pro  = "DVMRe-10Pro";
			public const string Dvmre16Pro  = "DVMRe-16Pro";
			public const string Dvmre4CT    = "DVMRe-4CT";
			public const string Dvmre10CT   = "DVMRe-10CT";
			public const string Dvmre16CT   = "DVMRe-16CT";
			public const string Dvmre4CTII  = "DVMRe-4CT II";
			public const string Dvmre10CTII = "DVMRe-10CT II";
			public const string Dvmre16CTII = "DVMRe-16CT II";
			public const string StoreSafe = "StoreSafe";
			public const string StoreSafeAdv = "StoreSafe Adv";
			public const string StoreSafePro = "StoreSafe Pro";
			public const string StoreSafeProII = "StoreSafe Pro II";
		}

		#region Enumerations supported list by Common Controller
		/// <summary>
		/// XML output uses the XmlEnum text, not the member name. Renaming a member leaves stored
		/// XML unchanged, but editing the text changes what is written and what can be read back.
		/// </summary>
		public enum AlarmInputMode
		{
			[XmlEnum("Latched")]
			Latched		= 0,
			[XmlEnum("Transparent")]
			Transparent = 1,
			[XmlEnum("Timeout")]
			Timeout		= 2
		}

		public enum AlarmInputType
		{
			/// <summary>
			/// The XML text contains a space ("Normally Close"), so stored XML must hold that exact
			/// text, not the member name NormallyClose.
			/// </summary>
			[XmlEnum("Normally Close")]
			NormallyClose   = 0,
			[XmlEnum("Normally Open")]
			NormallyOpen    = 1
		}
		
		public enum AlarmIntrusionMode
		{
			[XmlEnum("Or")]
			Or  = 0,
			[XmlEnum("And")]
			And = 1
		}

		public enum AlarmRecordMode
		{
			[XmlEnum("Interleaved")]
			Interleaved = 0,
			[XmlEnum("Exclusive")]
			Exclusive   = 1,
			[XmlEnum("No Change")]
			NoChange    = 2
		}

        /// <summary>
        /// Interleaved and Exclusive have the same values as in AlarmRecordMode, but NoChange is
        /// absent. Casting an AlarmRecordMode of 2 to this type gives a value with no member and no
        /// XML text.
        /// </summary>
        public enum AlarmRecordModeStoreSafe
        {
            [XmlEnum("Interleaved")]
            Interleaved = 0,
            [XmlEnum("Exclusive")]
            Exclusive = 1
        }        

		/// <summary>
		/// Relay1_and_2 is 3, the bitwise OR of Relay1 (1) and Relay2 (2).
		/// </summary>
		public enum AlarmRelayOutputMode
		{
			[XmlEnum("None")]
			None        = 0,
			[XmlEnum("Relay 1")]
			Relay1      = 1,
			[XmlEnum("Relay 2")]
			Relay2      = 2,
			[XmlEnum("Relay 1+2")]
			Relay1_and_2 = 3
		}

		/// <summary>
		/// There are no XmlEnum attributes, so XmlSerializer would use the member names.
		/// ArchiveMode, ArchiveFull and ArchiveDevice are the single bits 1, 2 and 4. ArchiveStatus
		/// is 0, so it is not a bit of its own, and a mask test against it always yields zero.
		/// </summary>
		public enum ArchieveStatus
		{
			ArchiveStatus	= 0x00,
			ArchiveMode		= 0x01,
			ArchiveFull		= 0x02,
			ArchiveDevice	= 0x04
		}

		/// <summary>
		/// Member names and XML text differ here: No is written as "Off" and Yes as "G.711".
		/// </summary>
		public enum AudioMode
		{
			[XmlEnum("Off")]
			No  = 0,
			[XmlEnum("G.711")]
			Yes = 1
		}

		public enum EnableMode
		{
			[XmlEnum("No")]
			No  = 0,
			[XmlEnum("Yes")]
			Yes = 1
		}

		/// <summary>
		/// Values 0 to 5 form a plain sequence. NoColor is 0x80, the top bit of a byte, which none
		/// of 0 to 5 use. With no XmlEnum, the member names would be the XML text.
		/// </summary>
		public enum ImageQuality
		{
			Large		= 0,
			Compact		= 1,
			Medium		= 2,
			Small		= 3,
			Tiny		= 4,
			NoData		= 5,
			NoColor		= 0x80
		}

		/// <summary>
		/// Codes are sparse (0x00, 0x10, 0x20, 0x21 up to 0x71), so a new device needs its own
		/// explicit value. The byte constants above rely on every value fitting in a byte.
		/// </summary>
		public enum LegacyModels
		{
			DeviceDvr1							= 0x00, 
			DeviceDvr2							= 0x10, 
			DeviceDsr							= 0x20, 
			DeviceDvmre_Cs_Cd					= 0x21, 
			DeviceDvmreTriplex					= 0x30, 
			DeviceMv3							= 0x40, 
			DeviceDvse							= 0x50,
			DeviceDvmreMultiVolumeTriplex		= 0x70,
			DeviceJpeg2000Based 				= 0x71
		}

		/// <summary>
		/// None is 0, Monday to Sunday are 1 to 7, and EveryDay is 8, written as "**".
		/// </summary>
		public enum MacroDay
		{
			[XmlEnum("None")]
			None			= 0,
			[XmlEnum("Monday")]
			Monday			= 1,
			[XmlEnum("Tuesday")]
			Tuesday			= 2,
			[XmlEnum("Wednesday")]
			Wednesday		= 3,
			[XmlEnum("Thursday")]
			Thursday		= 4,
			[XmlEnum("Friday")]
			Friday			= 5,
			[XmlEnum("Saturday")]
			Saturday		= 6,
			[XmlEnum("Sunday")]
			Sunday			= 7,
			[XmlEnum("**")]
			EveryDay		= 8
		}

		/// <summary>
		/// Members carry a leading underscore because C# identifiers cannot begin with a digit. The
		/// XML text is the bare number, and each value equals that number.
		/// </summary>
		public enum MacroLink
		{
			[XmlEnum("None")]
			None    = 0,
			[XmlEnum("1")]
			_1      = 1,
			[XmlEnum("2")]
			_2      = 2,
			[XmlEnum("3")]
			_3      = 3,
			[XmlEnum("4")]
			_4      = 4,
			[XmlEnum("5")]
			_5      = 5,
			[XmlEnum("6")]
			_6      = 6,
			[XmlEnum("7")]
			_7      = 7,
			[XmlEnum("8")]
			_8      = 8,
			[XmlEnum("9")]
			_9      = 9,
			[XmlEnum("10")]
			_10     = 10,
			[XmlEnum("11")]
			_11     = 11,
			[XmlEnum("12")]
			_12     = 12,
			[XmlEnum("13")]
			_13     = 13,
			[XmlEnum("14")]
			_14     = 14,
			[XmlEnum("15")]
			_15     = 15,
			[XmlEnum("16")]
			_16     = 16
		}

		public enum MotionDetectionType
		{
			[XmlEnum("Activity")]
			Activity    = 0,
			[XmlEnum("Intrusion")]
			Intrusion   = 1
		}

		public enum MotionRejectionRatio
		{
			[XmlEnum("Low")]
			Low     = 0,
			[XmlEnum("Medium")]
			Medium  = 1,
			[XmlEnum("High")]
			High    = 2
		}

		/// <summary>
		/// No member is 0, so a value left at its default 0 has no name and no XML text. Static
		/// starts at 1.
		/// </summary>
		public enum NetworkEthernetType
		{
			[XmlEnum("Static")]
			Static  = 1,
			[XmlEnum("DHCP")]
			DHCP    = 2
		}

		public enum NetworkNameServiceType
		{
			[XmlEnum("Disabled")]
			Disabled    = 0,
			[XmlEnum("WINS")]
			Wins        = 1,
			[XmlEnum("GnuDIP")]
			GnuDIP      = 2
		}

		public enum NetworkNtpUpdateInterval
		{
			[XmlEnum("Never")]
			Never       = 0,
			[XmlEnum("Once per Day")]
			OncePerDay  = 1,
			[XmlEnum("Twice per Day")]
			TwicePerDay = 2,
			[XmlEnum("Once per Hour")]
			OncePerHour = 3
		}

		public enum NetworkStreamingMode
		{
			[XmlEnum("Disabled")]
			Disabled    = 0,
			[XmlEnum("Receiver")]
			Receiver    = 1,
			[XmlEnum("Sender")]
			Sender      = 2
		}

		public enum NetworkStreamingProtocol
		{
			[XmlEnum("Wavelet")]
			Wavelet         = 0
		}

		public enum NetworkStreamingProtocolSymDec1
		{
			[XmlEnum("UDP")]
			UdpUnicast      = 0,
			[XmlEnum("UDP Multicast")]
			UdpMulticast    = 1
		}

		/// <summary>
		/// The value is a choice index, not a byte count: _1514 is 0 and is written as "Standard",
		/// _1400 is 1 and _1200 is 2.
		/// </summary>
		public enum NetworkTcpMtuSize
		{
			[XmlEnum("Standard")]
			_1514       = 0,
			[XmlEnum("1400")]
			_1400       = 1,
			[XmlEnum("1200")]
			_1200       = 2
		}

		public enum NotificationType
		{
			[XmlEnum("Alarm")]
			Alarm       = 0,
			[XmlEnum("Video Loss")]
			VideoLoss   = 1,
			[XmlEnum("Record")]
			Record      = 2,
			[XmlEnum("Archive")]
			Archive     = 3,
			[XmlEnum("Menu Access")]
			MenuAccess  = 4,
			[XmlEnum("Power Up")]
			PowerUp     = 5,
			[XmlEnum("Connection")]
			Connection  = 6
		}

		public enum PortSelectMode
		{
			[XmlEnum("SCSI")]
			Scsi    = 0,
			[XmlEnum("1394")]
			_1394   = 1
		}

		/// <summary>
		/// These are the same 0 and 1 as RecordingLock but without XmlEnum, so XML would hold
		/// UnProtect and Protect instead of Off and On.
		/// </summary>
		public enum RecordLockType
		{
			UnProtect   = 0,
			Protect     = 1
		}

		public enum RecordingDiskOverwriteMode
		{
			[XmlEnum("No Overwrite")]
			NoOverwrite     = 0,
			[XmlEnum("Write Once")]
			WriteOnce       = 1,
			[XmlEnum("Continuous")]
			Continuous      = 2
		}

		/// <summary>
		/// Event_Timelapse is 3, the OR of Event (1) and Timelapse (2). No member is 0, so a
		/// default value has no name.
		/// </summary>
		public enum RecordingEventType
		{
			[XmlEnum("Event")]  
			Event           = 0x01,
			[XmlEnum("Timelapse")]  
			Timelapse       = 0x02,
			[XmlEnum("Event + Timelapse")]  
			Event_Timelapse = 0x03
		}

		public enum RecordingLock
		{
			[XmlEnum("Off")]  
			Off = 0,
			[XmlEnum("On")]  
			On  = 1
		}

		public enum RecordingQuality
		{
			[XmlEnum("Standard")]
			Standard    = 0,
			[XmlEnum("Medium")]  
			Medium      = 1,
			[XmlEnum("High")]  
			High        = 2
		}

		/// <summary>
		/// The number in the XML text runs one above the value across all nine members, so Medium_1
		/// (3) is "Medium 4" and High_1 (6) is "High 7". The member suffix restarts for each tier
		/// while the text number does not.
		/// </summary>
		public enum RecordingQualityHydraplex
		{
			[XmlEnum("Standard 1")]  
			Standard_1 = 0,
			[XmlEnum("Standard 2")]  
			Standard_2 = 1,
			[XmlEnum("Standard 3")]  
			Standard_3 = 2,
			[XmlEnum("Medium 4")]  
			Medium_1 = 3,
			[XmlEnum("Medium 5")]  
			Medium_2 = 4,
			[XmlEnum("Medium 6")]  
			Medium_3 = 5,
			[XmlEnum("High 7")]  
			High_1 = 6,
			[XmlEnum("High 8")]  
			High_2 = 7,
			[XmlEnum("High 9")]  
			High_3 = 8
		}

		/// <summary>
		/// The value is a divisor index: the rate shown is 30 divided by (value + 1). For example,
		/// _7_5pps is 3, and 30 / 4 = 7.5. The 48 and 60 pps enums follow the same rule with their
		/// own base rate.
		/// </summary>
		public enum RecordingSpeed30Pps
		{
			[XmlEnum("30 pps")]  
			_30pps = 0,
			[XmlEnum("15 pps")]  
			_15pps = 1,
			[XmlEnum("10 pps")]  
			_10pps = 2,
			[XmlEnum("7.5 pps")]  
			_7_5pps = 3,
			[XmlEnum("6.0 pps")]  
			_6pps = 4,
			[XmlEnum("5.0 pps")]  
			_5pps = 5,
		}

		public enum RecordingSpeed48Pps
		{
			[XmlEnum("48 pps")]  
			_48pps = 0,
			[XmlEnum("24 pps")]  
			_24pps = 1,
			[XmlEnum("16 pps")]  
			_16pps = 2,
			[XmlEnum("12 pps")]  
			_12pps = 3,
			[XmlEnum("9.6 pps")]  
			_9_6pps = 4,
			[XmlEnum("8.0 pps")]  
			_8pps = 5,
		}

		/// <summary>
		/// The same text maps to different values in each enum: "30 pps" is 1 here but 0 in
		/// RecordingSpeed30Pps. A value therefore cannot be moved between these enums unchanged.
		/// </summary>
		public enum RecordingSpeed60Pps
		{
			[XmlEnum("60 pps")]  
			_60pps = 0,
			[XmlEnum("30 pps")]  
			_30pps = 1,
			[XmlEnum("20 pps")]  
			_20pps = 2,
			[XmlEnum("15 pps")]  
			_15pps = 3,
			[XmlEnum("12 pps")]  
			_12pps = 4,
			[XmlEnum("10 pps")]  
			_10pps = 5,
		}

		/// <summary>
		/// Values 1 to 31 are days of the month and equal their text. Weekdays and weekday ranges
		/// start at 40, so raw values 32 to 39 have no member.
		/// </summary>
		public enum RecordingTimerDate
		{
			[XmlEnum("--")]  
			None = 0,
			[XmlEnum("1")]  
			Day1 = 1,
			[XmlEnum("2")]  
			Day2 = 2,
			[XmlEnum("3")]  
			Day3 = 3,
			[XmlEnum("4")]  
			Day4 = 4,
			[XmlEnum("5")]  
			Day5 = 5,
			[XmlEnum("6")]  
			Day6 = 6,
			[XmlEnum("7")]  
			Day7 = 7,
			[XmlEnum("8")]  
			Day8 = 8,
			[XmlEnum("9")]  
			Day9 = 9,
			[XmlEnum("10")]  
			Day10 = 10,
			[XmlEnum("11")]  
			Day11 = 11,
			[XmlEnum("12")]  
			Day12 = 12,
			[XmlEnum("13")]  
			Day13 = 13,
			[XmlEnum("14")]  
			Day14 = 14,
			[XmlEnum("15")]  
			Day15 = 15,
			[XmlEnum("16")]  
			Day16 = 16,
			[XmlEnum("17")]  
			Day17 = 17,
			[XmlEnum("18")]  
			Day18 = 18,
			[XmlEnum("19")]  
			Day19 = 19,
			[XmlEnum("20")]  
			Day20 = 20,
			[XmlEnum("21")]  
			Day21 = 21,
			[XmlEnum("22")]  
			Day22 = 22,
			[XmlEnum("23")]  
			Day23 = 23,
			[XmlEnum("24")]  
			Day24 = 24,
			[XmlEnum("25")]  
			Day25 = 25,
			[XmlEnum("26")]  
			Day26 = 26,
			[XmlEnum("27")]  
			Day27 = 27,
			[XmlEnum("28")]  
			Day28 = 28,
			[XmlEnum("29")]  
			Day29 = 29,
			[XmlEnum("30")]  
			Day30 = 30,
			[XmlEnum("31")]  
			Day31 = 31,
			[XmlEnum("Monday")]  
			Monday = 40,
			[XmlEnum("Tuesday")]  
			Tuesday = 41,
			[XmlEnum("Wednesday")]  
			Wednesday = 42,
			[XmlEnum("Thrusday")]  
			Thrusday = 43,
			[XmlEnum("Friday")]  
			Friday = 44,
			[XmlEnum("Saturday")]  
			Saturday = 45,
			[XmlEnum("Sunday")]  
			Sunday = 46,
			[XmlEnum("Monday - Friday")]  
			MondayThruFriday = 47,
			[XmlEnum("Saturday - Sunday")]  
			SaturdayThruSunday = 48,
			[XmlEnum("Monday - Sunday")]  
			MondayThruSunday = 49,
		}

		public enum RecordingTimerStatus
		{
			[XmlEnum("Off")]  
			Off = 0,
			[XmlEnum("On")]  
			On = 1,
			[XmlEnum("Delete")]  
			Delete = 2
		}

		/// <summary>
		/// The value is an offset from 50 percent, so the text percentage is 50 + value; for
		/// example, _30 is 30 and is written "80 %". Steps are 5 from 0 to 100, and a value between
		/// steps, such as 7, has no member.
		/// </summary>
		public enum SignalGain
		{
			[XmlEnum("50 %")]
			_0 = 0,
			[XmlEnum("55 %")]
			_5 = 5,
			[XmlEnum("60 %")]
			_10 = 10,
			[XmlEnum("65 %")]
			_15 = 15,
			[XmlEnum("70 %")]
			_20 = 20,
			[XmlEnum("75 %")]
			_25 = 25,
			[XmlEnum("80 %")]
			_30 = 30,
			[XmlEnum("85 %")]
			_35 = 35,
			[XmlEnum("90 %")]
			_40 = 40,
			[XmlEnum("95 %")]
			_45 = 45,
			[XmlEnum("100 %")]
			_50 = 50,
			[XmlEnum("105 %")]
			_55 = 55,
			[XmlEnum("110 %")]
			_60 = 60,
			[XmlEnum("115 %")]
			_65 = 65,
			[XmlEnum("120 %")]
			_70 = 70,
			[XmlEnum("125 %")]
			_75 = 75,
			[XmlEnum("130 %")]
			_80 = 80,
			[XmlEnum("135 %")]
			_85 = 85,
			[XmlEnum("140 %")]
			_90 = 90,
			[XmlEnum("145 %")]
			_95 = 95,
			[XmlEnum("150 %")]
			_100 = 100
		}

		public enum SystemDateFormat
		{
			[XmlEnum("MM/DD/YY")]
			MonthDayYear    = 0,
			[XmlEnum("DD/MM/YY")]
			DayMonthYear    = 1,
			[XmlEnum("YY/MM/DD")]
			YearMonthDay    = 2
		}

		public enum SystemDaylightSavings
		{
			[XmlEnum("Off")]        
			Off         = 0,
			[XmlEnum("USA")]        
			USA         = 1,
			[XmlEnum("Europe")]     
			Europe      = 2,
			[XmlEnum("Australia")]  
			Australia   = 3,
			[XmlEnum("New Zealand")]
			NewZealand  = 4,
			[XmlEnum("Russia")]     
			Russia      = 5,
			[XmlEnum("US2")]     
			US2			= 6
		}

		public enum SystemKeyboardLockStatus
		{
			[XmlEnum ("Unlock")]
			Unlock  = 0,
			[XmlEnum ("Lock")]
			Lock    = 1
		}

		/// <summary>
		/// Values 3 to 7 all share the XML text "Unknown", so that text alone does not identify one
		/// of them.
		/// </summary>
		public enum SystemOnScreenDisplayLanguage
		{
			[XmlEnum("English")]
			English     = 0,
			[XmlEnum("French")]
			French      = 1,
			[XmlEnum("German")]
			German      = 2,
			[XmlEnum("Unknown")]
			Unknown1    = 3,
			[XmlEnum("Unknown")]
			Unknown2    = 4,
			[XmlEnum("Unknown")]
			Unknown3    = 5,
			[XmlEnum("Unknown")]
			Unknown4    = 6,
			[XmlEnum("Unknown")]
			Unknown5    = 7
		}

		/// <summary>
		/// The value is an index. For 0 to 5 the baud rate doubles from 1200 (1200 × 2^value, so 3
		/// gives 9600), but 6 is 57600 rather than 76800, so no one formula covers every member.
		/// </summary>
		public enum SystemSerialBusRs232BaudRate
		{
			[XmlEnum("1200")]
			_1200   = 0,
			[XmlEnum("2400")]
			_2400   = 1,
			[XmlEnum("4800")]
			_4800   = 2,
			[XmlEnum("9600")]
			_9600   = 3,
			[XmlEnum("19200")]
			_19200  = 4,
			[XmlEnum("38400")]
			_38400  = 5,
			[XmlEnum("57600")]
			_57600  = 6
		}

		public enum SystemTimeFormat
		{
			[XmlEnum("24 Hour")]
			_24Hour = 0,
			[XmlEnum("12 Hour")]
			_12Hour = 1
		}

		/// <summary>
		/// Values are list positions, not hour offsets. Half-hour zones sit between whole-hour
		/// ones, so GmtMinus3Hour is 10 and GmtPlus1Hour is 14. GMT 0:00 is 13, named
		/// GmtMinus0Hour.
		/// </summary>
		public enum SystemTimeZone
		{
			[XmlEnum("GMT - 12:00")]
			GmtMinus12Hour      = 0,
			[XmlEnum("GMT - 11:00")]
			GmtMinus11Hour      = 1,
			[XmlEnum("GMT - 10:00")]
			GmtMinus10Hour      = 2,
			[XmlEnum("GMT - 9:00")]
			GmtMinus9Hour       = 3,
			[XmlEnum("GMT - 8:00")]
			GmtMinus8Hour       = 4,
			[XmlEnum("GMT - 7:00")]
			GmtMinus7Hour       = 5,
			[XmlEnum("GMT - 6:00")]
			GmtMinus6Hour       = 6,
			[XmlEnum("GMT - 5:00")]
			GmtMinus5Hour       = 7,
			[XmlEnum("GMT - 4:00")]
			GmtMinus4Hour       = 8,
			[XmlEnum("GMT - 3:30")]
			GmtMinus3Hour30Minute = 9,
			[XmlEnum("GMT - 3:00")]
			GmtMinus3Hour       = 10,
			[XmlEnum("GMT - 2:00")]
			GmtMinus2Hour       = 11,
			[XmlEnum("GMT - 1:00")]
			GmtMinus1Hour       = 12,
			[XmlEnum("GMT 0:00")]
			GmtMinus0Hour       = 13,
			[XmlEnum("GMT + 1:00")]
			GmtPlus1Hour        = 14,
			[XmlEnum("GMT + 2:00")]
			GmtPlus2Hour        = 15,
			[XmlEnum("GMT + 3:00")]
			GmtPlus3Hour        = 16,
			[XmlEnum("GMT + 3:30")]
			GmtPlus3Hour30Minute = 17,
			[XmlEnum("GMT + 4:00")]
			GmtPlus4Hour        = 18,
			[XmlEnum("GMT + 4:30")]
			GmtPlus4Hour30Minute = 19,
			[XmlEnum("GMT + 5:00")]
			GmtPlus5Hour        = 20,
			[XmlEnum("GMT + 5:30")]
			GmtPlus5Hour30Minute = 21,
			[XmlEnum("GMT + 6:00")]
			GmtPlus6Hour        = 22,
			[XmlEnum("GMT + 6:30")]
			GmtPlus6Hour30Minute = 23,
			[XmlEnum("GMT + 7:00")]
			GmtPlus7Hour        = 24,
			[XmlEnum("GMT + 8:00")]
			GmtPlus8Hour        = 25,
			[XmlEnum("GMT + 9:00")]
			GmtPlus9Hour        = 26,
			[XmlEnum("GMT + 9:30")]
			GmtPlus9Hour30Minute = 27,
			[XmlEnum("GMT + 10:00")]
			GmtPlus10Hour = 28,
			[XmlEnum("GMT + 11:00")]
			GmtPlus11Hour = 29,
			[XmlEnum("GMT + 12:00")]
			GmtPlus12Hour = 30
		}
		#endregion
	}
}
