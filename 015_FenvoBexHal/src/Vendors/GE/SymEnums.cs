/*
 * Gathers the numeric and text codes used to talk to and configure one family of recorders and
 * decoders, as byte and int constants plus nested enums on a class that holds no state. The byte
 * constants at the top make up message headers and PTZ requests. A message there is identified by
 * a class byte together with a type byte, and the same type numbers recur under different classes.
 * Most enums tie a device index to the exact string XmlSerializer reads and writes through
 * XmlEnum, so the member value and the XML text are separate things. Several enums number the same
 * idea differently, so their values are interchangeable only where the numbers are shown to match.
 */
using System;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Holds only constants and nested types, so an instance adds nothing; members are reached
    /// through the type name, as in SymEnums.VideoPort or SymEnums.StreamType.Live.
    /// </summary>
    public class SymEnums
    {
        /// <summary>
        /// PTZ operation codes as raw bytes. Values 0 to 9 equal the matching PTZCommandType
        /// members: PanLeft is 0 and IrisClose is 9 in both, so a cast between byte and enum holds
        /// for that range.
        /// </summary>
        public const byte TiltUp = 2;
        public const byte TiltDown = 3;

        public const byte PanLeft = 0;
        public const byte PanRight = 1;

        public const byte ZoomIn = 4;
        public const byte ZoomOut = 5;

        public const byte FocusNear = 6;
        public const byte FocusFar = 7;

        public const byte IrisOpen = 8;
        public const byte IrisClose = 9;

        /// <summary>
        /// From here the bytes run two above PTZCommandType: Undefined is 12 here but 10 there,
        /// GoToPreset is 14 against 12, and AutoSlew is 22 against 20. No byte here takes 10 or 11,
        /// so a plain cast of PTZCommandType.SetPreset (11) matches no constant, and these members
        /// need an explicit mapping.
        /// </summary>
        public const byte Undefined = 12;

        public const byte SetPreset = 13;
        public const byte GoToPreset = 14;

        public const byte AutoZoomIn = 15;
        public const byte ReturnPrevious = 16;
        public const byte ZoomAll = 17;

        public const byte NudgeTop = 18;
        public const byte NudgeBottom = 19;
        public const byte NudgeLeft = 20;
        public const byte NudgeRight = 21;

        public const byte AutoSlew = 22;

        /// <summary>
        /// The class constant names a message family, and each type constant after it has meaning
        /// only alongside that class. Type numbers repeat across families: 0 is
        /// OpenVideoStreamResponseType0 under class 116 but VsrMultiVolumeMessageResponseType0
        /// under class 110, so dispatching on the type alone would confuse them.
        /// </summary>
        public const byte DeviceStreamMessageResponseClass116 = 116;
        public const byte OpenVideoStreamResponseType0 = 0;
        public const byte CloseVideoStreamResponseType1 = 1;
        public const byte VideoStreamControlResponseType2 = 2;
        public const byte RawDataBlockTransferResponseType3 = 3;
        public const byte VideoStreamSwitchResponseType6 = 6;

        /// <summary>
        /// DeviceAsynchrousEventResponseType100 shares the value 100 with
        /// VsrGeneralInfoResponseClass100. A byte of 100 therefore only has meaning once it is
        /// known whether it was read as a class or as a type.
        /// </summary>
        public const byte DeviceAdvanceStatusResponseType19 = 19;
        public const byte DeviceRebootStatusResponseType10 = 10;
        public const byte DeviceFirmwareUpgradeResponseType9 = 9;
        public const byte DeviceAsynchrousEventResponseType100 = 100;

        public const byte VsrMultiVolumeMessageResponseClass110 = 110;
        public const byte VsrMultiVolumeMessageResponseType0 = 0;
        public const byte VsrGeneralInfoResponseClass100 = 100;
        public const byte VsrGeneralInfoMiniHeaderResponseType0 = 0;
        public const byte VsrEventSearchProgressResponseType6 = 6;
        /// <summary>
        /// Two search-result type codes exist, 104 and 4. The value 104 is also
        /// DeviceDataBlockMessageClass104, so here too the class field and the type field must be
        /// read separately.
        /// </summary>
        public const byte VsrSearchResultResponseType104 = 104;
        public const byte VsrSearchResultResponseType4 = 4;

        public const byte DeviceIamAliveMessageResponseClass102 = 102;
        public const byte DeviceIamAliveMessageResponseType1 = 1;

        /// <summary>
        /// Within class 104, type 3 and type 4 are distinct codes and type 0 has its own name. The
        /// value 4 is also VsrSearchResultResponseType4, so only the class tells the two apart.
        /// </summary>
        public const byte DeviceDataBlockMessageClass104 = 104;
        public const byte DeviceDataBlockSpecificMessageType0 = 0;
        public const byte DeviceDataBlockMessageType3 = 3;
        public const byte DeviceDataBlockResponseType4 = 4;

        public const byte DeviceHandshakingMessageClass105 = 105;
        public const byte DeviceHandshakingConnectionReplyMessageType0 = 0;
        public const byte DeviceHandshakingStatusReplyMessageType1 = 1;

        /// <summary>
        /// Notification types 0 to 2 are distinct only inside class 106.
        /// UnitActionReplyNotificationMessageType1 is 1, the same number as
        /// DeviceIamAliveMessageResponseType1 and DeviceHandshakingStatusReplyMessageType1.
        /// </summary>
        public const byte DeviceNotificationMessageClass106 = 106;
        public const byte DeviceAlarmHistoryReplyMessageType0 = 0;
        public const byte UnitActionReplyNotificationMessageType1 = 1;
        public const byte DeviceConnectionHistoryReplyMessageType2 = 2;

        /// <summary>
        /// Fixed event structure length. Used as a stride through a buffer, it puts the third
        /// record at 1040 and needs 1560 for three records.
        /// </summary>
        public const int EventStructureLength = 520;

        public const int AlarmStructureOffset = 4;
        public const int CameraTitleOffset = 2;

        /// <summary>
        /// The alarm offsets are declared out of order. Sorted, they run ClipIndex 18, Mask 22,
        /// Alarm 30, Flags 33, DateTime 34 and Images 46, with gaps of 4, 8, 3, 1 and 12. If they
        /// index one record, moving one offset can run into its neighbour.
        /// </summary>
        public const int AlarmMaskOffset = 22;
        public const int AlarmClipIndexOffset = 18;
        public const int AlarmDateTimeOffset = 34;
        public const int AlarmFlagsOffset = 33;
        public const int AlarmImagesOffset = 46;
        public const int AlarmOffset = 30;

        /// <summary>
        /// VideoPort is a full int port number, unlike the byte constants around it.
        /// SymDeviceVideoPortNumber is a one-byte code, 0xE6 (230), and 5858 could not fit in a
        /// byte, so the two are not interchangeable.
        /// </summary>
        public const int VideoPort = 5858;
        /// <summary>
        /// Device kind bytes. The same four values appear as SymModels members, so
        /// (SymModels)DeviceSymDec16 yields SymModels.DeviceSymDec16.
        /// </summary>
        public const byte DeviceSymDec1 = 0x80;
        public const byte DeviceSymDec4 = 0x81;
        public const byte DeviceSymDec16 = 0x85;
        public const byte DeviceSymSafe = 0x87;
        public const byte SymDeviceDateTimeBlockNumber = 0x3D;
        public const byte SymDeviceVideoPortNumber = 0xE6;

        /// <summary>
        /// Powers of two under [Flags], so search kinds combine with bitwise OR: Alarms | Motion is
        /// 6, and ToString prints "Alarms, Motion". None is the empty set, and HasFlag(None) is
        /// true for any value, so test for a kind with a nonzero member.
        /// </summary>
        [Flags]
        public enum SymSearchType
        {
            None = 0,

            Events = 1,
            Alarms = 2,
            Motion = 4,
            Text = 8,
        }

        /// <summary>
        /// Model name strings. The basic models drop the word Basic, so SymSafeBasic4 holds the
        /// text "SymSafe4"; comparisons must use these values, not the member names.
        /// </summary>
        public class SymModel
        {
            public const string SymSafeBasic4 = "SymSafe4";
            public const string SymSafeBasic8 = "SymSafe8";
            public const string SymSafeBasic16 = "SymSafe16";
            public const string SymSafePro4 = "SymSafePro4";
            public const string SymSafePro8 = "SymSafePro8";
            public const string SymSafePro16 = "SymSafePro16";
        }

        /// <summary>
        /// A larger PTZ set than the byte constants above, adding stop, auto-pan, tour and macro
        /// commands after 20. None is -1, so default(PTZCommandType) is PanLeft (0), not None, and
        /// a field that must start empty needs None assigned explicitly.
        /// </summary>
        public enum PTZCommandType
        {
            None = -1,

            PanLeft = 0,
            PanRight = 1,

            TiltUp = 2,
            TiltDown = 3,

            ZoomIn = 4,
            ZoomOut = 5,

            FocusNear = 6,
            FocusFar = 7,

            IrisOpen = 8,
            IrisClose = 9,

            Undefined = 10,

            SetPreset = 11,
            GoToPreset = 12,

            AutoZoomIn = 13,
            ReturnPrevious = 14,
            ZoomAll = 15,

            NudgeTop = 16,
            NudgeBottom = 17,
            NudgeLeft = 18,
            NudgeRight = 19,

            AutoSlew = 20,

            /// <summary>
            /// Stop commands come in threes: a general stop, then stops for the two directions in
            /// the same order as the motion members. No fixed offset links a motion to its stop:
            /// PanLeft 0 maps to StopPanLeft 22 but TiltUp 2 maps to StopTiltUp 25, so look them up
            /// by member.
            /// </summary>
            StopPan = 21,
            StopPanLeft = 22,
            StopPanRight = 23,

            StopTilt = 24,
            StopTiltUp = 25,
            StopTiltDown = 26,

            StopZoom = 27,
            StopZoomIn = 28,
            StopZoomOut = 29,

            StopFocus = 30,
            StopFocusNear = 31,
            StopFocusFar = 32,

            StopIris = 33,
            StopIrisOpen = 34,
            StopIrisClose = 35,

            AutoPan = 36,

            RunTour = 37,

            RunMacro = 38,
        }

        /// <summary>
        /// The values are Windows Sockets error numbers, the same ones
        /// System.Net.Sockets.SocketError uses, so an int error code can be cast here and compared;
        /// any other number gives an unnamed value. The name clashes with that framework enum, so
        /// files importing System.Net.Sockets must qualify which one they mean.
        /// </summary>
        public enum SocketError
        {
            SystemShuttingDown = 10004,
            ConnectionAborted = 10053,
            ServerDisconnected = 10054,
            ConnectionTimedOut = 10060,
            ConnectionRefused = 10061,
            SocketShutDown = 10058
        }

        /// <summary>
        /// Stream kinds with sparse, grouped values, so compare against members rather than
        /// computing with them. In most pairs live is even and playback odd, but TCPPlaybackReverse
        /// is 22 and Record60DFile is 61, so parity cannot tell live from playback. Invalid is -1,
        /// while default(StreamType) is Live.
        /// </summary>
        public enum StreamType
        {
            Invalid = -1,
            Live = 0,
            Playback = 1,
            CustomUdpLive = 10,
            CustomUdpPlayback = 11,
            CustomTcpLive = 20,
            CustomTcpPlayback = 21,
            CustomRtpUdpLive = 30,
            CustomRtpTcpLive = 40,
            TCPSlowLive = 50,
            TCPSlowPlayback = 51,
            TCPLiveReverse = 42,
            TCPPlaybackReverse = 22,
            TCPSlowLiveReverse = 52,
            TCPSlowPlaybackReverse = 53,
            RecordFile = 60,
            Record60DFile = 61
        }

        /// <summary>
        /// Success is 1, not 0, so a zero-initialized response reads as CameraInVideoLoss; test for
        /// Success explicitly rather than for zero.
        /// </summary>
        public enum StreamResponseCode
        {
            CameraInVideoLoss = 0,
            Success = 1,
            MaxStreamsExceeded = 2,
            NoRecordedData = 3,
            OpenSocketFailure = 4,
            BandwidthExceeded = 5,
            CameraDisabledForLive = 6
        }

        public enum MediaType
        {
            Disk = 0,
            Flash = 1
        }

        public enum MediaActionType
        {
            Delete = 0,
            Undelete = 1,
            Protect = 2,
            Unprotect = 3,
            Erase = 4,
            FactoryReset = 5
        }

        /// <summary>
        /// Plain values, not bit flags. Event is 3, which equals Alarm | Motion, so OR-ing these
        /// would turn an alarm-and-motion filter into an event filter; SymSearchType is the one
        /// built for combining.
        /// </summary>
        public enum SearchFlag
        {
            Normal = 0,
            Alarm = 1,
            Motion = 2,
            Event = 3
        }

        /// <summary>
        /// Reject is 0, so a default value reads as a rejection; only Accept (1) means the
        /// connection was taken.
        /// </summary>
        public enum ConnectionResponseType
        {
            Reject = 0,
            Accept = 1,
            InvalidPassword = 2
        }

        /// <summary>
        /// Playback commands occupy 0 to 6 and stream-management commands 100 to 104. Invalid is
        /// -1, so default(StreamControlMessageCommands) is PlayForward, not Invalid, and UnPause at
        /// 6 does not sit next to Pause at 3.
        /// </summary>
        public enum StreamControlMessageCommands
        {
            Invalid = -1,
            PlayForward = 0,
            PlayBackward = 1,
            Stop = 2,
            Pause = 3,
            SingleStepForwards = 4,
            SingleStepBackwards = 5,
            UnPause = 6,
            CloseStream = 100,
            ThrottleStream = 101,
            SwitchStream = 102,
            CloseAllStreams = 103,
            NoMessage = 104
        }

        /// <summary>
        /// Here Success is 0, the reverse of StreamResponseCode where 0 is a failure, so a success
        /// test shared by both enums cannot rely on the number.
        /// </summary>
        public enum FirmwareUpgradeResponse
        {
            Success = 0,
            BinaryFileError = 1,
            ChecksumError = 2,
            FileTooLarge = 3,
            FileFlashingFailed = 4
        }

        /// <summary>
        /// One is 0, so an unset value asks for a single stream to close rather than all of them.
        /// </summary>
        public enum CloseVideoStream
        {
            One = 0,
            All = 1
        }

        /// <summary>
        /// XmlEnum sets the text XmlSerializer writes and accepts: LiveAndRecord appears in XML as
        /// "Live + Record". Renaming a member leaves the XML unchanged, but editing an attribute
        /// string changes what is read and written. On reading, text that matches no attribute
        /// makes XmlSerializer throw.
        /// </summary>
        public enum RecordingInput
        {
            [XmlEnum("Disabled")]
            Disabled = 0,

            [XmlEnum("Live")]
            Live = 1,

            [XmlEnum("Live + Record")]
            LiveAndRecord = 2
        }

        /// <summary>
        /// RecordingInput without Disabled. The shared members keep the same numbers, so a cast
        /// holds for Live and LiveAndRecord. Disabled cast here gives 0, as does default, and
        /// XmlSerializer will not write a value that has no member.
        /// </summary>
        public enum RecordingInputMode
        {
            [XmlEnum("Live")]
            Live = 1,

            [XmlEnum("Live + Record")]
            LiveAndRecord = 2
        }

        /// <summary>
        /// Members that begin with a digit need a leading underscore to be valid C# identifiers;
        /// the XmlEnum text restores the plain form, so _2CIF serializes as "2CIF".
        /// </summary>
        public enum RecordingResolution
        {
            [XmlEnum("D1")]
            D1 = 0,

            [XmlEnum("2CIF")]
            _2CIF = 1,

            [XmlEnum("CIF")]
            CIF = 2,
        }

        /// <summary>
        /// The XML text differs from the member names: EventAndAlarm is written "On Event &amp; On
        /// Alarm", and XmlSerializer escapes and unescapes the ampersand itself.
        /// </summary>
        public enum RecordingMode
        {
            [XmlEnum("Always")]
            Always = 0,

            [XmlEnum("On Event & On Alarm")]
            EventAndAlarm = 1,

            [XmlEnum("Alarm Only")]
            AlarmOnly = 2
        }

        /// <summary>
        /// Has no XmlEnum attributes, so if serialized it is written by member name, for example
        /// "RequestedStop".
        /// </summary>
        public enum RecordingState
        {
            Stopped = 0,
            Monitoring = 1,
            Recording = 2,
            RequestedStop = 3
        }

        public enum RecordingDiskOverwriteMode
        {
            [XmlEnum("No Overwrite")]
            NoOverwrite = 0,

            [XmlEnum("Write Once")]
            WriteOnce = 1,

            [XmlEnum("Continuous")]
            Continuous = 2
        }

        /// <summary>
        /// Alarm triggers are one above their alarm numbers because None is 0 and Event is 1.
        /// AlarmN has the value N + 1, so Alarm5 is 6, and for values 2 to 17 the alarm number is
        /// the value minus 1.
        /// </summary>
        public enum MotionTrigger
        {
            [XmlEnum("None")]
            None = 0,

            [XmlEnum("Event")]
            Event = 1,

            [XmlEnum("Alarm 1")]
            Alarm1 = 2,

            [XmlEnum("Alarm 2")]
            Alarm2 = 3,

            [XmlEnum("Alarm 3")]
            Alarm3 = 4,

            [XmlEnum("Alarm 4")]
            Alarm4 = 5,

            [XmlEnum("Alarm 5")]
            Alarm5 = 6,

            [XmlEnum("Alarm 6")]
            Alarm6 = 7,

            [XmlEnum("Alarm 7")]
            Alarm7 = 8,

            [XmlEnum("Alarm 8")]
            Alarm8 = 9,

            [XmlEnum("Alarm 9")]
            Alarm9 = 10,

            [XmlEnum("Alarm 10")]
            Alarm10 = 11,

            [XmlEnum("Alarm 11")]
            Alarm11 = 12,

            [XmlEnum("Alarm 12")]
            Alarm12 = 13,

            [XmlEnum("Alarm 13")]
            Alarm13 = 14,

            [XmlEnum("Alarm 14")]
            Alarm14 = 15,

            [XmlEnum("Alarm 15")]
            Alarm15 = 16,

            [XmlEnum("Alarm 16")]
            Alarm16 = 17
        }

        public enum MotionRejectionRatio
        {
            [XmlEnum("None")]
            None = 0,

            [XmlEnum("Low")]
            Low = 1,

            [XmlEnum("Medium")]
            Medium = 2,

            [XmlEnum("High")]
            High = 3
        }


        public enum NotificationSystemType
        {
            [XmlEnum("Disk Failure")]
            DiskFailure = 0,

            [XmlEnum("Disk Full")]
            DiskFull = 1,

            [XmlEnum("Network Failure")]
            NetworkFailure = 2,

            [XmlEnum("Fan Failure")]
            FanFailure = 3,

            [XmlEnum("Power Restore Failure")]
            PowerRestoreFailure = 4,

            [XmlEnum("Authentication Lockout")]
            AuthenticationLockout = 5
        }

        public enum NotificationNetworkType
        {
            [XmlEnum("Record")]
            Record = 0,

            [XmlEnum("Archive")]
            Archive = 1,

            [XmlEnum("Menu Access")]
            MenuAccess = 2,

            [XmlEnum("Power Up")]
            PowerUp = 3,

            [XmlEnum("Connect")]
            Connect = 4,

            [XmlEnum("Alarm")]
            Alarm = 5,

            [XmlEnum("Video Loss")]
            VideoLoss = 6
        }

        public enum AlarmInputType
        {
            [XmlEnum("Normally Open")]
            NormallyOpen = 0,

            [XmlEnum("Normally Close")]
            NormallyClose = 1
        }

        public enum AlarmInputMode
        {
            [XmlEnum("Latched")]
            Latched = 0,

            [XmlEnum("Transparent")]
            Transparent = 1,

            [XmlEnum("Timeout")]
            Timeout = 2
        }

        /// <summary>
        /// Member values equal the bus numbers 1 and 2, so default(AlarmPtzPresetBus) is 0, which
        /// has no member and cannot be written by XmlSerializer; assign a member before
        /// serializing.
        /// </summary>
        public enum AlarmPtzPresetBus
        {
            [XmlEnum("1")]
            _1 = 1,

            [XmlEnum("2")]
            _2 = 2
        }

        public enum NetworkPassthroughSerialPort
        {
            [XmlEnum("None")]
            None = 0,

            [XmlEnum("RS485/RS422 Bus 1")]
            RS485_422Bus1 = 1,

            [XmlEnum("RS485/RS422 Bus 2")]
            RS485_422Bus2 = 2
        }

        public enum NetworkPassthroughMode
        {
            [XmlEnum("Sender")]
            Sender = 0,

            [XmlEnum("Receiver")]
            Receiver = 1
        }

        /// <summary>
        /// Starts at 1 like AlarmPtzPresetBus, so an unset field holds 0 and has no name.
        /// </summary>
        public enum NetworkEthernetType
        {
            [XmlEnum("Static")]
            Static = 1,

            [XmlEnum("DHCP")]
            DHCP = 2,

            [XmlEnum("PPPoE")]
            PPPoE = 3
        }

        /// <summary>
        /// Values are list positions, not sizes: (int)NetworkTcpMtuSize._1400 gives 1, not 1400.
        /// The size itself comes only from the XmlEnum text or a separate mapping.
        /// </summary>
        public enum NetworkTcpMtuSize
        {
            [XmlEnum("1514")]
            _1514 = 0,

            [XmlEnum("1400")]
            _1400 = 1,

            [XmlEnum("1200")]
            _1200 = 2
        }

        /// <summary>
        /// PAL frame-rate choices indexed 0 to 6. The value is a position in the list and does not
        /// encode the rate, so _8_3Fps is 2.
        /// </summary>
        public enum FrameRatePal
        {
            [XmlEnum("25 fps")]
            _25Fps = 0,

            [XmlEnum("12.5 fps")]
            _12_5Fps = 1,

            [XmlEnum("8.3 fps")]
            _8_3Fps = 2,

            [XmlEnum("6 fps")]
            _6Fps = 3,

            [XmlEnum("5 fps")]
            _5Fps = 4,

            [XmlEnum("2.5 fps")]
            _2_5Fps = 5,

            [XmlEnum("2.1 fps")]
            _2_1Fps = 6
        }

        /// <summary>
        /// NTSC choices share the PAL indices position by position, so index 3 is 7.5 fps here but
        /// 6 fps in FrameRatePal. The same stored number means a different rate depending on the
        /// video standard.
        /// </summary>
        public enum FrameRateNtsc
        {
            [XmlEnum("30 fps")]
            _30Fps = 0,

            [XmlEnum("15 fps")]
            _15Fps = 1,

            [XmlEnum("10 fps")]
            _10Fps = 2,

            [XmlEnum("7.5 fps")]
            _7_5Fps = 3,

            [XmlEnum("5 fps")]
            _5Fps = 4,

            [XmlEnum("2.5 fps")]
            _2_5Fps = 5,

            [XmlEnum("2 fps")]
            _2Fps = 6
        }

        /// <summary>
        /// A subset of FrameRatePal with the same member names and numbers, lacking 3 and 5.
        /// Casting a FrameRatePal value of 0, 1, 2, 4 or 6 keeps the rate; _6Fps (3) or _2_5Fps (5)
        /// cast here gives a value with no member.
        /// </summary>
        public enum FpsRateSymDec16Pal
        {
            [XmlEnum("25 fps")]
            _25Fps = 0,

            [XmlEnum("12.5 fps")]
            _12_5Fps = 1,

            [XmlEnum("8.3 fps")]
            _8_3Fps = 2,

            [XmlEnum("5 fps")]
            _5Fps = 4,

            [XmlEnum("2.1 fps")]
            _2_1Fps = 6
        }

        /// <summary>
        /// The same subset of NTSC indices, but the members are named in Fps30 style rather than
        /// _30Fps. The numbers line up, not the names: Fps05 is 4, like FrameRateNtsc._5Fps.
        /// </summary>
        public enum FpsRateSymDec16Ntsc
        {
            [XmlEnum("30 fps")]
            Fps30 = 0,

            [XmlEnum("15 fps")]
            Fps15 = 1,

            [XmlEnum("10 fps")]
            Fps10 = 2,

            [XmlEnum("5 fps")]
            Fps05 = 4,

            [XmlEnum("2 fps")]
            Fps02 = 6
        }

        /// <summary>
        /// Uses NTSC indices 3, 4 and 6 with the NTSC texts, so a stored 4 is 5 fps, as with
        /// FrameRateNtsc._5Fps.
        /// </summary>
        public enum FpsRateSymSafe4
        {
            [XmlEnum("7.5 fps")]
            Fps7_5 = 3,

            [XmlEnum("5 fps")]
            Fps05 = 4,

            [XmlEnum("2 fps")]
            Fps02 = 6
        }

        /// <summary>
        /// NTSC indices 1, 2, 3, 4 and 6, so 0 (30 fps) and 5 (2.5 fps) have no member here.
        /// </summary>
        public enum FpsRateSymSafe8
        {
            [XmlEnum("15 fps")]
            Fps15 = 1,

            [XmlEnum("10 fps")]
            Fps10 = 2,

            [XmlEnum("7.5 fps")]
            Fps7_5 = 3,

            [XmlEnum("5 fps")]
            Fps05 = 4,

            [XmlEnum("2 fps")]
            Fps02 = 6
        }

        public enum NetworkNameServiceType
        {
            [XmlEnum("Disabled")]
            Disabled = 0,

            [XmlEnum("DynDNS")]
            DynDNS = 1,

            [XmlEnum("TZO")]
            TZO = 2,

            [XmlEnum("GnuDIP")]
            GnuDIP = 3
        }

        public enum NetworkNtpUpdateInterval
        {
            [XmlEnum("Never")]
            Never = 0,

            [XmlEnum("Once per Day")]
            OncePerDay = 1,

            [XmlEnum("Twice per Day")]
            TwicePerDay = 2,

            [XmlEnum("Once per Hour")]
            OncePerHour = 3
        }

        public enum NetworkStreamingProtocol
        {
            [XmlEnum("UDP")]
            UDP = 0,

            [XmlEnum("TCP")]
            TCP = 1
        }

        public enum SystemAudioOutput
        {
            [XmlEnum("Local")]
            Local = 0,

            [XmlEnum("Remote")]
            Remote = 1
        }

        /// <summary>
        /// Levels are evenly spaced across the full 32-bit range. Read as unsigned they are
        /// 0x00000000, 0x33333333, 0x66666666, 0x99999999, 0xCCCCCCCC and 0xFFFFFFFF, each
        /// 0x33333333 apart. The underlying type is int, so the top three are negative literals,
        /// and (uint)SpeakerVolume.High gives 0xCCCCCCCC.
        /// </summary>
        public enum SpeakerVolume
        {
            Off = 0,

            Low = 858993459,

            Normal = 1717986918,

            Medium = -1717986919,

            High = -858993460,

            VeryHigh = -1
        }

        /// <summary>
        /// Numbering matches System.DayOfWeek, Sunday 0 to Saturday 6, so a cast between the two
        /// keeps the day.
        /// </summary>
        public enum SystemDateDay
        {
            [XmlEnum("Sunday")]
            Sunday = 0,

            [XmlEnum("Monday")]
            Monday = 1,

            [XmlEnum("Tuesday")]
            Tuesday = 2,

            [XmlEnum("Wednesday")]
            Wednesday = 3,

            [XmlEnum("Thursday")]
            Thursday = 4,

            [XmlEnum("Friday")]
            Friday = 5,

            [XmlEnum("Saturday")]
            Saturday = 6
        }

        public enum SystemDateFormat
        {
            [XmlEnum("MM/DD/YY")]
            MonthDayYear = 0,

            [XmlEnum("DD/MM/YY")]
            DayMonthYear = 1,

            [XmlEnum("YY/MM/DD")]
            YearMonthDay = 2
        }

        /// <summary>
        /// Months are zero-based, unlike DateTime.Month, which runs 1 to 12. March is 2 here, so
        /// convert with value + 1 and back with Month - 1.
        /// </summary>
        public enum SystemDateMonth
        {
            [XmlEnum("January")]
            January = 0,

            [XmlEnum("February")]
            February = 1,

            [XmlEnum("March")]
            March = 2,

            [XmlEnum("April")]
            April = 3,

            [XmlEnum("May")]
            May = 4,

            [XmlEnum("June")]
            June = 5,

            [XmlEnum("July")]
            July = 6,

            [XmlEnum("August")]
            August = 7,

            [XmlEnum("September")]
            September = 8,

            [XmlEnum("October")]
            October = 9,

            [XmlEnum("November")]
            November = 10,

            [XmlEnum("December")]
            December = 11
        }

        public enum SystemDateWeek
        {
            [XmlEnum("1st Week")]
            First = 0,

            [XmlEnum("2nd Week")]
            Second = 1,

            [XmlEnum("3rd Week")]
            Third = 2,

            [XmlEnum("4th Week")]
            Fourth = 3,

            [XmlEnum("Last Week")]
            Last = 4
        }

        public enum SystemDaylightSavings
        {
            [XmlEnum("Off")]
            Off = 0,

            [XmlEnum("USA")]
            USA = 1,

            [XmlEnum("North America")]
            NorthAmerica = 2,

            [XmlEnum("Europe")]
            Europe = 3,

            [XmlEnum("Australia")]
            Australia = 4,

            [XmlEnum("New Zealand")]
            NewZealand = 5,

            [XmlEnum("Russia")]
            Russia = 6,

            [XmlEnum("Custom")]
            Custom = 7
        }

        public enum SystemFrontPanelRemoteControlId
        {
            [XmlEnum("Disabled")]
            Disabled = 0,

            [XmlEnum("1")]
            Id1 = 1,

            [XmlEnum("2")]
            Id2 = 2,

            [XmlEnum("3")]
            Id3 = 3,

            [XmlEnum("4")]
            Id4 = 4
        }

        /// <summary>
        /// Values have gaps at 3 and 12, so the 13 members do not reach highest value plus one
        /// (15), and a stored 3 or 12 names no language.
        /// </summary>
        public enum SystemOnScreenDisplayLanguage
        {
            [XmlEnum("English")]
            English = 0,

            [XmlEnum("French")]
            French = 1,

            [XmlEnum("Czech")]
            Czech = 2,

            [XmlEnum("Dutch")]
            Dutch = 4,

            [XmlEnum("Finnish")]
            Finnish = 5,

            [XmlEnum("German")]
            German = 6,

            [XmlEnum("Hungarian")]
            Hungarian = 7,

            [XmlEnum("Italian")]
            Italian = 8,

            [XmlEnum("Polish")]
            Polish = 9,

            [XmlEnum("Portuguese")]
            Portuguese = 10,

            [XmlEnum("Spanish")]
            Spanish = 11,

            [XmlEnum("Swedish")]
            Swedish = 13,

            [XmlEnum("Turkish")]
            Turkish = 14
        }

        public enum SystemSerialBusType
        {
            [XmlEnum("RS-485")]
            RS485 = 0,

            [XmlEnum("RS-422")]
            RS422 = 1
        }

        public enum SystemSerialBusProtocol
        {
            [XmlEnum("Passthrough")]
            Passthrough = 0,

            [XmlEnum("Kalatel")]
            Kalatel = 1,

            [XmlEnum("Pelco D")]
            PelcoD = 2,

            [XmlEnum("Pelco P")]
            PelcoP = 3,

            [XmlEnum("Digiplex")]
            Digiplex = 4,

            [XmlEnum("Baxnet")]
            Baxnet = 5,

            [XmlEnum("Power Dome")]
            PowerDome = 6,

            [XmlEnum("BBV")]
            BBV = 7,

            [XmlEnum("Panasonic")]
            Panasonic = 8,

            [XmlEnum("VPD485")]
            VPD485 = 9
        }

        /// <summary>
        /// Values are indices, not rates: _9600 is 4. The RS-232 list below shares indices 0 to 5
        /// and extends to 8 for 115200.
        /// </summary>
        public enum SystemSerialBusBaudRate
        {
            [XmlEnum("300")]
            _300 = 0,

            [XmlEnum("1200")]
            _1200 = 1,

            [XmlEnum("2400")]
            _2400 = 2,

            [XmlEnum("4800")]
            _4800 = 3,

            [XmlEnum("9600")]
            _9600 = 4,

            [XmlEnum("19200")]
            _19200 = 5
        }

        public enum SystemSerialBusRs232Protocol
        {
            [XmlEnum("Text Insertion")]
            TextInsertion = 0,

            [XmlEnum("Serial Passthrough")]
            SerialPassthrough = 1
        }

        public enum SystemSerialBusRs232BaudRate
        {
            [XmlEnum("300")]
            _300 = 0,

            [XmlEnum("1200")]
            _1200 = 1,

            [XmlEnum("2400")]
            _2400 = 2,

            [XmlEnum("4800")]
            _4800 = 3,

            [XmlEnum("9600")]
            _9600 = 4,

            [XmlEnum("19200")]
            _19200 = 5,

            [XmlEnum("38400")]
            _38400 = 6,

            [XmlEnum("57600")]
            _57600 = 7,

            [XmlEnum("115200")]
            _115200 = 8
        }

        /// <summary>
        /// Unlike the baud-rate lists, values equal the bit counts (_7 is 7), so default 0 has no
        /// member; the stop-bits enum below works the same way.
        /// </summary>
        public enum SystemSerialBusRs232DataBits
        {
            [XmlEnum("5")]
            _5 = 5,

            [XmlEnum("6")]
            _6 = 6,

            [XmlEnum("7")]
            _7 = 7,

            [XmlEnum("8")]
            _8 = 8
        }

        public enum SystemSerialBusRs232StopBits
        {
            [XmlEnum("1")]
            _1 = 1,

            [XmlEnum("2")]
            _2 = 2
        }

        public enum SystemSerialBusRs232Parity
        {
            [XmlEnum("None")]
            None = 0,

            [XmlEnum("Even")]
            Even = 1,

            [XmlEnum("Odd")]
            Odd = 2
        }

        public enum SystemSerialBusRs232FlowControl
        {
            [XmlEnum("None")]
            None = 0,

            [XmlEnum("Hardware")]
            Hardware = 1,

            [XmlEnum("Xon/Xoff")]
            XonXoff = 2
        }

        public enum SystemTimeFormat
        {
            [XmlEnum("24 Hour")]
            _24Hour = 0,

            [XmlEnum("12 Hour")]
            _12Hour = 1
        }

        /// <summary>
        /// Values are list positions, not offsets, and the half-hour entries shift the count: GMT +
        /// 5:30 is 21 and GMT 0:00 is 13. An offset therefore cannot be computed from the value and
        /// has to come from the XmlEnum text or a table.
        /// </summary>
        public enum SystemTimeZone
        {
            [XmlEnum("GMT - 12:00")]
            GmtMinus12Hour = 0,

            [XmlEnum("GMT - 11:00")]
            GmtMinus11Hour = 1,

            [XmlEnum("GMT - 10:00")]
            GmtMinus10Hour = 2,

            [XmlEnum("GMT - 9:00")]
            GmtMinus9Hour = 3,

            [XmlEnum("GMT - 8:00")]
            GmtMinus8Hour = 4,

            [XmlEnum("GMT - 7:00")]
            GmtMinus7Hour = 5,

            [XmlEnum("GMT - 6:00")]
            GmtMinus6Hour = 6,

            [XmlEnum("GMT - 5:00")]
            GmtMinus5Hour = 7,

            [XmlEnum("GMT - 4:00")]
            GmtMinus4Hour = 8,

            [XmlEnum("GMT - 3:30")]
            GmtMinus3Hour30Minute = 9,

            [XmlEnum("GMT - 3:00")]
            GmtMinus3Hour = 10,

            [XmlEnum("GMT - 2:00")]
            GmtMinus2Hour = 11,

            [XmlEnum("GMT - 1:00")]
            GmtMinus1Hour = 12,

            /// <summary>
            /// Despite Minus in its name, this is the zero-offset entry, written "GMT 0:00".
            /// </summary>
            [XmlEnum("GMT 0:00")]
            GmtMinus0Hour = 13,

            [XmlEnum("GMT + 1:00")]
            GmtPlus1Hour = 14,

            [XmlEnum("GMT + 2:00")]
            GmtPlus2Hour = 15,

            [XmlEnum("GMT + 3:00")]
            GmtPlus3Hour = 16,

            [XmlEnum("GMT + 3:30")]
            GmtPlus3Hour30Minute = 17,

            [XmlEnum("GMT + 4:00")]
            GmtPlus4Hour = 18,

            [XmlEnum("GMT + 4:30")]
            GmtPlus4Hour30Minute = 19,

            [XmlEnum("GMT + 5:00")]
            GmtPlus5Hour = 20,

            [XmlEnum("GMT + 5:30")]
            GmtPlus5Hour30Minute = 21,

            [XmlEnum("GMT + 5:45")]
            GmtPlus5Hour45Minute = 22,

            [XmlEnum("GMT + 6:00")]
            GmtPlus6Hour = 23,

            [XmlEnum("GMT + 6:30")]
            GmtPlus6Hour30Minute = 24,

            [XmlEnum("GMT + 7:00")]
            GmtPlus7Hour = 25,

            [XmlEnum("GMT + 8:00")]
            GmtPlus8Hour = 26,

            [XmlEnum("GMT + 9:00")]
            GmtPlus9Hour = 27,

            [XmlEnum("GMT + 9:30")]
            GmtPlus9Hour30Minute = 28,

            [XmlEnum("GMT + 10:00")]
            GmtPlus10Hour = 29,

            [XmlEnum("GMT + 11:00")]
            GmtPlus11Hour = 30,

            [XmlEnum("GMT + 12:00")]
            GmtPlus12Hour = 31,

            [XmlEnum("GMT + 13:00")]
            GmtPlus13Hour = 32
        }

        public enum SystemUserAccessMode
        {
            [XmlEnum("Any")]
            Any = 0,

            [XmlEnum("Operator")]
            Operator = 1,

            [XmlEnum("Manager")]
            Manager = 2,

            [XmlEnum("Administrator")]
            Administrator = 3
        }

        /// <summary>
        /// Same four numbers as the DeviceSym byte constants. Only these four are named, so any
        /// other device byte cast here gives an unnamed value.
        /// </summary>
        public enum SymModels
        {
            DeviceSymDec1 = 0x80,
            DeviceSymDec4 = 0x81,
            DeviceSymDec16 = 0x85,
            DeviceSymSafe = 0x87
        }

        public enum UnitType
        {
            UT_STREAMING = 1,
            UT_NON_STREAMING = 2
        }

        public enum VideoType
        {
            JPEG2000 = 0,
            MPEG4 = 1,
            WAVELET = 2
        }

        /// <summary>
        /// Action codes run 0 to 24 without gaps, so a value v is named exactly when 0 &lt;= v
        /// &lt;= 24, as Enum.IsDefined would also report.
        /// </summary>
        public enum UnitActionType
        {
            RECORDING_STARTED = 0,
            RECORDING_STOPPED = 1,
            DISK_FULL = 2,
            ENTER_MENUS = 3,
            EXIT_MENUS = 4,
            UNIT_POWEREDUP = 5,
            CONNECTION_HISORY_AVAILABLE = 6,
            TEMPERATURE_ALARM = 7,
            ARCHIVE_FULL = 8,
            ARCHIVE_NOT_AVAILABLE = 9,
            BACKGROUND_ARCHIVE_STARTED = 10,
            BACKGROUND_ARCHIVE_STOPPED = 11,
            BACKGROUND_ARCHIVE_FAILED = 12,
            SELECTIVE_ARCHIVE_STARTED = 13,
            SELECTIVE_ARCHIVE_STOPPED = 14,
            SELECTIVE_ARCHIVE_FAILED = 15,
            MEDIUM_ERASED = 16,
            ALARM_OCCURED = 17,
            VIDEOLOSS_STATUS_CHANGED = 18,
            VIDEOLOSS_IMAGES_AVAILABLE = 19,
            DISK_FAILED = 20,
            FAN_FAILED = 21,
            NETWORK_FAILED = 22,
            AUTHENTICATION_LOCKUP = 23,
            PROTECT_SPACE_FULL = 24
        }

        #region Struct Definitions

        /// <summary>
        /// A search filter held as a struct. Copying it copies the array references, so two copies
        /// share one CameraNumbers array and one WeekParameters array, and changing an element
        /// through one shows in the other. A default instance has null arrays and string,
        /// UseTimeRange false, SearchType None and both dates set to DateTime.MinValue.
        /// </summary>
        public struct FilterParameter
        {
            public int[] CameraNumbers; //Array of camera numbers
            public bool UseTimeRange;
            public SymEnums.SymSearchType SearchType;
            public string Parameters;
            public byte[] WeekParameters;
            public DateTime StartDate;
            public DateTime EndDate;
        }

        #endregion

        #region Events

        #region Events definition

        /// <summary>
        /// Powers of two from 0x1 to 0x20, so event kinds can be OR-ed into a mask; all six
        /// together give 0x3F. Without [Flags], ToString on a combination such as VideoLoss | Alarm
        /// prints "3" rather than the names.
        /// </summary>
        public enum DeviceEventType
        {
            VideoLoss = 0x1,
            Alarm = 0x2,
            Record = 0x4,
            Motion = 0x8,
            BandwidthLimit = 0x10,
            DiskStartEndEvents = 0x20
        }

        /// <summary>
        /// Grouped by tens: 0 to 3 are normal connections, 10 to 12 live look-in, 20 to 22 normal
        /// event, and audio stands alone at 25. No member uses 4 to 9 or 13 to 19.
        /// </summary>
        public enum ConnectionPriorityType
        {
            NormalTypeLowPriority = 0,
            NormalTypeMediumPriority = 1,
            NormalTypeHighestPriority = 2,
            NormalTypeAlarmReportingPriority = 3,
            LiveLookInTypeLowPriority = 10,
            LiveLookInTypeMediumPriority = 11,
            LiveLookInTypeHighpriority = 12,
            NormalEventTypeLowPriority = 20,
            NormalEventTypeMediumPriority = 21,
            NormalEventTypeHighPriority = 22,
            AudioConnectionPriority = 25
        }

        #endregion

        /// <summary>
        /// A third PTZ numbering, distinct from both the byte constants and PTZCommandType. Here
        /// ZoomIn is 0 and PanLeft 8, while PTZCommandType has PanLeft 0 and ZoomIn 4, so convert
        /// between them by member or by mapping, not by cast.
        /// </summary>
        public enum PtzCommand
        {
            None = -1,
            ZoomIn = 0,
            ZoomOut = 1,
            FocusNear = 2,
            FocusFar = 3,
            IrisEnlarge = 4,
            IrisShrink = 5,
            TiltUp = 6,
            TiltDown = 7,
            PanLeft = 8,
            PanRight = 9
        }

        #endregion
    }
}
