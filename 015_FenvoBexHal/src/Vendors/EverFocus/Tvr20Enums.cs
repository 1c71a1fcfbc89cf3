/*
 * Defines the value sets used to configure and talk to these recorders, as enums nested in one
 * holder class. Many members carry an XmlEnum attribute, so XmlSerializer writes and reads the
 * given text instead of the member name. That text is the member's decimal value everywhere except
 * in Codec and VideoStandardType. Enums without XmlEnum serialize by member name, and where values
 * are implicit they are numbered from zero in declaration order, so inserting a member shifts
 * every later value. The types hold no state and need no call order; three of them are [Flags] bit
 * sets meant to be combined with |.
 */
using System;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Has no members of its own and only scopes the nested enums, so callers name them as
    /// Tvr20Enums.Codec and so on.
    /// </summary>
    public class Tvr20Enums
    {
        /// <summary>
        /// Values 2 and 3 are not defined, so XML text other than "1", "4" or "5" matches no
        /// member, and XmlSerializer rejects it when deserializing.
        /// </summary>
        public enum DvrType
        {
            [XmlEnum(Name = "1")]
            Tvr60 = 1,
            [XmlEnum(Name = "4")]
            Tvr20withHi3520 = 4,
            [XmlEnum(Name = "5")]
            Tvr20withHi3515 = 5
        };

        public enum BusType
        {
            [XmlEnum(Name = "0")]
            Rs485 = 0,
            [XmlEnum(Name = "1")]
            Rs422 = 1
        }

        /// <summary>
        /// There is no XmlEnum here, so XmlSerializer writes member names. The explicit numbers
        /// must stay fixed wherever codes pass through int. No member has the value 1, so
        /// (GenericErrors)1 prints as "1".
        /// </summary>
        public enum GenericErrors
        {
            NoError = 0,
            UnknownError = 2,
            InvalidUrl = 3,
            InvalidParameters = 4,
            OutOfMemory = 5,
            NoSoundCapabilities = 6,
            UnsupportedVideoMode = 7,
            SourceNotFound = 8,
            IncompatibleSource = 9,
            SourceNotConnected = 10,
            SourceAlreadyConnected = 11,
            NotAudioSource = 12,
            NotVideoSource = 13,
            AlreadyPlaying = 14,
            NotPlaying = 15,
            InvalidMode = 16,
            DirectXmode = 17,
            Printing = 18,
            NoVideo = 19,
            NoAudio = 20,
            DecoderNotFound = 21,
        }

        /// <summary>
        /// The values are implicit, Normal = 0 through Rewind = 4, so default(PlaybackState) is
        /// Normal.
        /// </summary>
        public enum PlaybackState
        {
            Normal,
            Pause,
            Stop,
            Forward,
            Rewind
        }

        public enum AlarmInputType
        {
            [XmlEnum(Name = "0")]
            NormalOpen = 0,
            [XmlEnum(Name = "1")]
            NormalClose = 1
        };

        public enum AlarmMode
        {
            [XmlEnum(Name = "0")]
            Latched = 0,
            [XmlEnum(Name = "1")]
            Transparent = 1,
            [XmlEnum(Name = "2")]
            Timeout = 2
        };

        /// <summary>
        /// The bits are None = 1, ArchiveMode = 2, ArchiveFull = 4 and ArchiveDevice = 8. None is a
        /// bit rather than zero, so it combines like the others and 0 has no name. ArchiveMode |
        /// ArchiveFull is 6 and prints as "ArchiveMode, ArchiveFull".
        /// </summary>
        [Flags]
        public enum ArchiveStatusFlagType
        {
            None = (1 << 0),
            ArchiveMode = (1 << 1),
            ArchiveFull = (1 << 2),
            ArchiveDevice = (1 << 3)
        };

        public enum AudioQualityType
        {
            Normal,
            Good,
            Best,
        }

        public enum BandwidthMode
        {
            Hi,
            Middle,
            Low,
        };

        /// <summary>
        /// Each value is the limit in kb/s written in hex, and its XmlEnum text is the same number
        /// in decimal: 0x38 = 56, 0x300 = 768, 0xC00 = 3072. Disable is 0, which is also the
        /// default.
        /// </summary>
        public enum BandwidthLimit
        {
            [XmlEnum(Name = "0")]
            Disable = 0,
            [XmlEnum(Name = "56")]
            FiftySixKbs = 0x38,
            [XmlEnum(Name = "128")]
            OneTwentyEightKbs = 0x80,
            [XmlEnum(Name = "256")]
            TwoFiftySixKbs = 0x100,
            [XmlEnum(Name = "512")]
            FiveTwelveKbs = 0x200,
            [XmlEnum(Name = "768")]
            SevenSixtyEightKbs = 0x300,
            [XmlEnum(Name = "1024")]
            OneMbs = 0x400,
            [XmlEnum(Name = "3072")]
            ThreeMbs = 0xC00
        }

        /// <summary>
        /// Here the XML text and the numeric value differ. Solo is 0 and is written as "16", Hisi
        /// is 1 and is written as "32", and Stretch is 2 and is written as "48". Deserializing "32"
        /// yields Hisi, whose int cast is 1, not 32.
        /// </summary>
        public enum Codec
        {
            [XmlEnum(Name = "16")]
            Solo = 0,
            [XmlEnum(Name = "32")]
            Hisi,
            [XmlEnum(Name = "48")]
            Stretch,
        }

        /// <summary>
        /// default(ConnectResponseType) is Connected, because Connected is 0. With no XmlEnum,
        /// values are serialized by member name.
        /// </summary>
        public enum ConnectResponseType
        {
            Connected = 0,
            Disconnected = 1,
            SocketConnectFailed = 2,
            DeviceNotReachable = 3,
            InvalidEthernetPassword = 4,
            InvalidParameters = 5,
            ConnectionRejected = 6,
            ConnectionUnavialable = 7,
            TimedOut = 8,
            MaxConnectionsReached = 9,
            ErrorDeviceAlreadyConnected = 10,
            PlugInError = 11,
            InvalidOperation = 12,
            ConnectionInProgress = 13,
        };

        /// <summary>
        /// Connected is 2 here but 0 in ConnectResponseType, so converting between the two enums by
        /// numeric cast does not keep the meaning.
        /// </summary>
        public enum ConnectionStatus
        {
            Disconnected = 0,
            Connecting = 1,
            Connected = 2,
        };

        /// <summary>
        /// The bits are 1, 2, 4, 8, 16 and 32, so any set of connections fits in one value. For
        /// example, NormalHigh | Control is 12. Zero has no named member.
        /// </summary>
        [Flags]
        public enum ConnectionType
        {
            /// <summary>
            /// Normal 1 connection
            /// </summary>
            NormalLow = (1 << 0),

            /// <summary>
            /// Normal 2 connection
            /// </summary>
            NormalMedium = (1 << 1),

            /// <summary>
            /// Normal 3 connection
            /// </summary>
            NormalHigh = (1 << 2),

            /// <summary>
            /// Control Connection
            /// </summary>
            Control = (1 << 3),

            /// <summary>
            /// Camera Association connection
            /// </summary>
            LiveLookIn = (1 << 4),

            /// <summary>
            /// Alarm Connection
            /// </summary>
            Alarm = (1 << 5),
        };

        /// <summary>
        /// The implicit values 0, 1 and 2 follow declaration order and equal the XmlEnum text.
        /// Reordering the members would change their int values but not the XML text.
        /// </summary>
        public enum DateFormat
        {
            [XmlEnum(Name = "0")]
            ddmmyyyy,
            [XmlEnum(Name = "1")]
            yyyymmdd,
            [XmlEnum(Name = "2")]
            mmddyyyy

        }

        public enum DateTimeOrder
        {
            DateFirst,
            TimeFirst
        }

        /// <summary>
        /// Last takes the next slot after Fourth, so the values run 0 to 4 without a gap.
        /// </summary>
        public enum DayOfMonth
        {
            [XmlEnum(Name = "0")]
            First = 0,
            [XmlEnum(Name = "1")]
            Second = 1,
            [XmlEnum(Name = "2")]
            Third = 2,
            [XmlEnum(Name = "3")]
            Fourth = 3,
            [XmlEnum(Name = "4")]
            Last = 4
        };

        /// <summary>
        /// Inside Tvr20Enums this name hides System.DayOfWeek, which the using System directive
        /// brings in. The numbering matches, Sunday = 0 through Saturday = 6, so a cast between the
        /// two keeps the day.
        /// </summary>
        public enum DayOfWeek
        {
            [XmlEnum(Name = "0")]
            Sunday = 0,
            [XmlEnum(Name = "1")]
            Monday = 1,
            [XmlEnum(Name = "2")]
            Tuesday = 2,
            [XmlEnum(Name = "3")]
            Wednesday = 3,
            [XmlEnum(Name = "4")]
            Thursday = 4,
            [XmlEnum(Name = "5")]
            Friday = 5,
            [XmlEnum(Name = "6")]
            Saturday = 6
        };

        public enum DdnsService
        {
            [XmlEnum(Name = "0")]
            Disable = 0,
            [XmlEnum(Name = "1")]
            Ezddns = 1,
            [XmlEnum(Name = "2")]
            DynDns = 2
        };

        public enum ErrorCodes
        {
            Ok,
            OperationNotSupported,
            DeviceNotConnected,
            InvalidParameters,
            InvalidOperation,
            Error
        };

        public enum FlowControl
        {
            [XmlEnum(Name = "0")]
            None = 0,
            [XmlEnum(Name = "1")]
            XonXoff = 1,
            [XmlEnum(Name = "2")]
            Hardware = 2
        }

        /// <summary>
        /// The underlying type is long. START_STOP_RECORD and START_RECORDING share 0x12, so they
        /// compare equal, and ToString of 0x12 may show either name. STOP_RECORDING is 0 and so
        /// equals default(FrontPanelCommandType).
        /// </summary>
        public enum FrontPanelCommandType : long
        {
            ALARM_ACK = 0x000000001,
            START_STOP_RECORD = 0x000000012,
            ENTER_KEY = 0x000000071,
            START_RECORDING = 0x000000012,
            STOP_RECORDING = 0x000000000
        }

        public enum HolidayOccurrence
        {
            [XmlEnum(Name = "0")]
            Never = 0,
            [XmlEnum(Name = "1")]
            Once = 1,
            [XmlEnum(Name = "2")]
            Anually = 2,
            [XmlEnum(Name = "3")]
            OnDay = 3
        };

        public enum ImageQuality
        {
            [XmlEnum(Name = "0")]
            Lowest = 0,
            [XmlEnum(Name = "1")]
            Low = 1,
            [XmlEnum(Name = "2")]
            Average = 2,
            [XmlEnum(Name = "3")]
            High = 3,
            [XmlEnum(Name = "4")]
            Highest = 4
        };

        /// <summary>
        /// The values run 0 to 19 with no gap, and the XML text is the same decimal number.
        /// </summary>
        public enum Language
        {
            [XmlEnum(Name = "0")]
            English = 0,
            [XmlEnum(Name = "1")]
            Czech = 1,
            [XmlEnum(Name = "2")]
            Danish = 2,
            [XmlEnum(Name = "3")]
            German = 3,
            [XmlEnum(Name = "4")]
            Spanish = 4,
            [XmlEnum(Name = "5")]
            Finnish = 5,
            [XmlEnum(Name = "6")]
            Hungarian = 6,
            [XmlEnum(Name = "7")]
            Italian = 7,
            [XmlEnum(Name = "8")]
            Dutch = 8,
            [XmlEnum(Name = "9")]
            Russian = 9,
            [XmlEnum(Name = "10")]
            Turkish = 10,
            [XmlEnum(Name = "11")]
            Lithuanian = 11,
            [XmlEnum(Name = "12")]
            Swedish = 12,
            [XmlEnum(Name = "13")]
            Norwegian = 13,
            [XmlEnum(Name = "14")]
            Greek = 14,
            [XmlEnum(Name = "15")]
            Portuguese = 15,
            [XmlEnum(Name = "16")]
            Slovak = 16,
            [XmlEnum(Name = "17")]
            French = 17,
            [XmlEnum(Name = "18")]
            Polish = 18,
            [XmlEnum(Name = "19")]
            Chinese = 19
        };

        public enum Model
        {
            [XmlEnum(Name = "0")]
            P2 = 0,
            [XmlEnum(Name = "1")]
            Stretch = 1
        };

        public enum MotionTrigger
        {
            [XmlEnum(Name = "0")]
            Off = 0,
            [XmlEnum(Name = "1")]
            Event = 1,
            [XmlEnum(Name = "2")]
            Alarm = 2
        };

        public enum NetworkType
        {
            [XmlEnum(Name = "0")]
            StaticIp = 0,
            [XmlEnum(Name = "1")]
            Dhcp = 1,
            [XmlEnum(Name = "2")]
            Pppoe = 2
        };

        public enum NtpSyncInterval
        {
            [XmlEnum(Name = "0")]
            Daily = 0,
            [XmlEnum(Name = "1")]
            Weekly = 1,
            [XmlEnum(Name = "2")]
            Monthly = 2
        };

        public enum Parity
        {
            [XmlEnum(Name = "0")]
            None = 0,
            [XmlEnum(Name = "1")]
            Odd = 1,
            [XmlEnum(Name = "2")]
            Even = 2
        }

        public enum Protocol
        {
            [XmlEnum(Name = "0")]
            Tcp = 0,
            [XmlEnum(Name = "1")]
            Udp = 1
        };

        public enum PtzProtocol
        {
            [XmlEnum(Name = "0")]
            PelcoD = 0,
            [XmlEnum(Name = "1")]
            PelcoP = 1,
            [XmlEnum(Name = "2")]
            GE = 2
        }

        public enum RecordMode
        {
            [XmlEnum(Name = "0")]
            Disable = 0,
            [XmlEnum(Name = "1")]
            Always = 1,
            [XmlEnum(Name = "2")]
            Event = 2,
            [XmlEnum(Name = "3")]
            Alarm = 3,
            [XmlEnum(Name = "4")]
            EventAndAlarm = 4
        };

        /// <summary>
        /// The bits are None = 1, RecordMode = 2 and DiskFull = 4. RecordMode | DiskFull is 6, and
        /// a value of 0 has no name.
        /// </summary>
        [Flags]
        public enum RecordStatusFlagType
        {
            None = (1 << 0),
            RecordMode = (1 << 1),
            DiskFull = (1 << 2)
        };

        /// <summary>
        /// FourCif is 0, so it is both the default value and the XML text "0".
        /// </summary>
        public enum Resolution
        {
            [XmlEnum(Name = "0")]
            FourCif = 0,
            [XmlEnum(Name = "1")]
            TwoCif = 1,
            [XmlEnum(Name = "2")]
            Cif = 2
        };

        /// <summary>
        /// Only two days can be chosen. The stored 0 means Sunday here but Friday in
        /// ScheduleWeekendStart, so the same number reads differently depending on which enum it is
        /// cast to.
        /// </summary>
        public enum ScheduleWeekendEnd
        {
            [XmlEnum(Name = "0")]
            Sunday = 0,
            [XmlEnum(Name = "1")]
            Monday = 1
        };

        public enum ScheduleWeekendStart
        {
            [XmlEnum(Name = "0")]
            Friday = 0,
            [XmlEnum(Name = "1")]
            Saturday = 1,
        };

        /// <summary>
        /// The values are single bits, 1, 4, 8, 16, 32 and 64 (2 is unused), and each XmlEnum text
        /// is that decimal number. There is no [Flags], though, so a combined value such as Alarm |
        /// Motion = 5 has no name, prints as "5", and has no XML text of its own.
        /// </summary>
        public enum SearchResultEventType
        {
            [XmlEnum(Name = "1")]
            Alarm = (1 << 0),
            [XmlEnum(Name = "4")]
            Motion = (1 << 2),
            [XmlEnum(Name = "8")]
            VideoLoss = (1 << 3),
            [XmlEnum(Name = "16")]
            Smart = (1 << 4),
            [XmlEnum(Name = "32")]
            MetaData = (1 << 5),
            [XmlEnum(Name = "64")]
            Protected = (1 << 6)
        };

        public enum SerialCommunicationProtocol
        {
            [XmlEnum(Name = "0")]
            TextInsertion = 0
        }

        /// <summary>
        /// Values 3 through 9 are undefined, so OnScreenDisplay keeps the value 10 only because it
        /// is set explicitly.
        /// </summary>
        public enum SourceType
        {
            Reserved = 0,
            Video = 1,
            Audio = 2,
            OnScreenDisplay = 10,
        }

        /// <summary>
        /// The values are implicit, VideoLoss = 0 through ReceivedFirstIFrame = 20. Adding a member
        /// anywhere but at the end renumbers every member after it.
        /// </summary>
        public enum StreamEventTypes
        {
            VideoLoss,
            RemoteSocketClosed,
            StreamOpenSuccess,
            StreamOpenFailedCameraInVidloss,
            StreamOpenFailedMaxNumberOfStreamsExceeded,
            StreamOpenFailedNoRecordedDataAvailable,
            StreamOpenFailedSocketFailure,
            StreamOpenFailed,
            StreamClosedSuccess,
            StreamControlSuccess,
            StreamControlVidlossReply,
            StreamControlNoRecordedDataAvailable,
            StreamSwitchSuccess,
            StreamSwitchVidlossReply,
            StreamSwitchNoRecordedDataAvailable,
            UnitStoppedSendingStream,
            UnitStartedSendingStream,
            StreamBeginningofDiskReached,
            StreamEndofDiskReached,
            VideoRenderingError,
            ReceivedFirstIFrame
        };

        /// <summary>
        /// Live is 0, so a default StreamStatus reads as Live.
        /// </summary>
        public enum StreamStatus
        {
            Live,
            Playback,
            LocalPlayback,
            LocalRecord,
            Pause,
            LocalPlaybackPause,
            Stop,
        };

        /// <summary>
        /// None is 0, so default(LocalPlaybackState) means no playback action.
        /// </summary>
        public enum LocalPlaybackState
        {
            None,
            Start,
            Stop,
            Pause,
            Resume,
            FastForward,
            Rewind,
            StepForward,
            StepBackwards,
        }

        public enum LocalFilePlaybackWay
        {
            Forward,
            Backward
        }
        public enum LocalFilePlaybackAction
        {
            Cancel,
            Pause,
            Play,
            FastPlay,
            StepPlay
        }
        /// <summary>
        /// Tcp is 0 and is the default. With no XmlEnum, the value serializes by member name.
        /// </summary>
        public enum StreamingType
        {
            /// <summary>
            /// Just use TCP stream
            /// </summary>
            Tcp,
            /// <summary>
            /// Use the TCP stream, but request I frames first upon connection
            /// </summary>
            TcpIframe,
            /// <summary>
            /// Use the UDP stream
            /// </summary>
            Udp,
        };

        public enum SystemEvent
        {
            [XmlEnum(Name = "0")]
            NetworkLoss = 0,
            [XmlEnum(Name = "1")]
            HarddriveFailure = 1,
            [XmlEnum(Name = "2")]
            Temperature = 2,
            [XmlEnum(Name = "3")]
            FanFailure = 3,
            [XmlEnum(Name = "4")]
            PowerUp = 4,
            [XmlEnum(Name = "5")]
            UserLockout = 5,
            [XmlEnum(Name = "6")]
            RecordFailure = 6
        };

        /// <summary>
        /// Ntsc is 0 and Pal is 1, which is the reverse of VideoStandardType, so a numeric cast
        /// between the two swaps the standard.
        /// </summary>
        public enum TelevisionEncoding
        {
            [XmlEnum(Name = "0")]
            Ntsc = 0,
            [XmlEnum(Name = "1")]
            Pal = 1
        };

        public enum TimeFormat
        {
            [XmlEnum(Name = "0")]
            TwelveHours = 0,
            [XmlEnum(Name = "1")]
            TwentyFourHours = 1
        };

        public enum Timestamp
        {
            [XmlEnum(Name = "0")]
            Off = 0,
            [XmlEnum(Name = "1")]
            Bottom = 1,
            [XmlEnum(Name = "2")]
            Top = 2
        };

        /// <summary>
        /// The months are zero-based, unlike DateTime.Month, which runs 1 to 12. March is 2 here
        /// and 3 in DateTime, so converting needs a + 1 or - 1.
        /// </summary>
        public enum CalendarMonth
        {
            [XmlEnum(Name = "0")]
            January = 0,
            [XmlEnum(Name = "1")]
            February = 1,
            [XmlEnum(Name = "2")]
            March = 2,
            [XmlEnum(Name = "3")]
            April = 3,
            [XmlEnum(Name = "4")]
            May = 4,
            [XmlEnum(Name = "5")]
            June = 5,
            [XmlEnum(Name = "6")]
            July = 6,
            [XmlEnum(Name = "7")]
            August = 7,
            [XmlEnum(Name = "8")]
            September = 8,
            [XmlEnum(Name = "9")]
            October = 9,
            [XmlEnum(Name = "10")]
            November = 10,
            [XmlEnum(Name = "11")]
            December = 11
        };

        /// <summary>
        /// The XML text is "PAL" or "NTSC" rather than a digit, and Pal is 0, the default.
        /// </summary>
        public enum VideoStandardType
        {
            [XmlEnum(Name = "PAL")]
            Pal = 0,
            [XmlEnum(Name = "NTSC")]
            Ntsc = 1,
        };
    }
}
