using System;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>Represents the schema of System configuration state in Everfocus.</summary>
    [XmlRoot(ElementName = "SYSTEM", IsNullable = false)]
    public class SystemDeserializedFromXml
    {
        // Evidently the XML contains more than one instance of certain element names.
        // Since this deserializer is built up from several "logical" object-models,
        // each of which is serializable, we have to specify how the elements are mapped
        // to properties (classes).

        [XmlElement(ElementName = "DATETIME_SETTING")]
        public DateAndTime DateAndTime;

        /// <summary>
        /// Each section is bound to its own element name so that the XML's repeated child names
        /// (for example BAUDRATE and PTZ_PTL) resolve within the right section class.
        /// </summary>
        [XmlElement(ElementName = "DLS_SETTING")]
        public DaylightSavingsTime DaylightSavingsTime;

        [XmlElement(ElementName = "IO_SETTING")]
        public IO IO;

        [XmlElement(ElementName = "UTC_SETTING")]
        public Utc Utc;

        [XmlElement(ElementName = "MISC_SETTING")]
        public Miscellaneous Miscellaneous;

        [XmlElement(ElementName = "DISK_SETTING")]
        public DiskSetting DiskSetting;

        /// <summary>
        /// Every section except Utc is created up front, so those sections are never null even when
        /// the XML omits them. Utc stays null unless the XML contains UTC_SETTING.
        /// </summary>
        public SystemDeserializedFromXml()
        {
            DateAndTime = new DateAndTime();
            DaylightSavingsTime = new DaylightSavingsTime();
            IO = new IO();
            Miscellaneous = new Miscellaneous();
            DiskSetting = new DiskSetting();
        }
    }

    public class DateAndTime
    {
        /// <summary>
        /// The element name is the lowercase "cur_time". XmlSerializer matches names
        /// case-sensitively, so an uppercase CUR_TIME element would not be read into this field.
        /// </summary>
        private int? _currentTimeAsInteger; // "CUR_TIME"
        private Tvr20Enums.DateFormat? _dateFormat; // "DATEFORMAT"
        private Tvr20Enums.TimeFormat? _timeFormat; // "TIMEFORMAT"
        private int? _timeZone; // "TIMEZONE"
        private bool? _ntpEnable; // "NTPENABLE"
        private Tvr20Enums.NtpSyncInterval? _ntpSyncInterval; // "SYNCINTERVAL"
        private string _ntpServer; // "NTPSERVER"

        /// <summary>Time as seconds since 1970.</summary>
        [XmlElement(ElementName = "cur_time")]
        public int? CurrentTimeAsInteger
        {
            get
            {
                return _currentTimeAsInteger;
            }
            set
            {
                _currentTimeAsInteger = value;
            }
        }

        /// <summary>
        /// Convenience view over CurrentTimeAsInteger and never serialized itself. An absent value
        /// reads back as DateTime.MinValue, not null.
        /// </summary>
        [XmlIgnore]
        public DateTime CurrentTime
        {
            get
            {
                if (!CurrentTimeAsInteger.HasValue)
                {
                    return DateTime.MinValue;
                }
                return this.ConvertSecondsSince1970ToDateTime(CurrentTimeAsInteger.Value);
            }
            
            set
            {
                // Get the time that corresponds to 1/1/1970.
                var ticks1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
                // Example: 1970-01-01 00:01:30 gives 90 seconds.
                var secsSince1970 = value.Subtract(ticks1970).TotalSeconds;
                // The cast drops fractional seconds, so the value does not round-trip below one
                // second. The result must fit in an int, which ends early in 2038.
                this.CurrentTimeAsInteger = (int)secsSince1970;
            }
        }

        [XmlElement(ElementName = "DATEFORMAT")]
        public Tvr20Enums.DateFormat? DateFormat
        {
            get
            {
                return _dateFormat;
            }
            set
            {
                _dateFormat = value;
            }
        }

        [XmlElement(ElementName = "TIMEFORMAT")]
        public Tvr20Enums.TimeFormat? TimeFormat
        {
            get
            {
                return _timeFormat;
            }
            set
            {
                _timeFormat = value;
            }
        }

        /// <remarks>Any integer is allowed in the schema.</remarks>
        [XmlElement(ElementName = "TIMEZONE")]
        public int? TimeZone
        {
            get
            {
                return _timeZone;
            }
            set
            {
                _timeZone = value;
            }
        }

        /// <remarks>This field is correctly mapped to a bool?, but serialization of its representation won't work because it will be spit out as an integer. By contrast, the XML property need only be an int.</remarks>
        [XmlIgnore]
        public bool? NtpEnable
        {
            get
            {
                return _ntpEnable;
            }
            set
            {
                _ntpEnable = value;
            }
        }

        /// <remarks>Mapping this element to an integer is necessary to permit proper serialization into XML and consumption by the EverFocus hardware.</remarks>
        [XmlElement(ElementName = "NTPENABLE")]
        public int NtpEnableAsInteger
        {
            get
            {
                // Both null and false serialize as 0, so the XML can never express "unset".
                return (NtpEnable.HasValue && (NtpEnable == true)) ? 1 : 0;
            }
            set
            {
                // XmlConvert.ToBoolean accepts only "0", "1", "true" and "false". Any integer
                // other than 0 or 1 throws FormatException while deserializing. After a read,
                // NtpEnable is never null.
                _ntpEnable = XmlConvert.ToBoolean(value.ToString()); // 0 and 1 convert to "false" and "true", respectively.
            }
        }

        [XmlElement(ElementName = "SYNCINTERVAL")]
        public Tvr20Enums.NtpSyncInterval? NtpSyncInterval
        {
            get
            {
                return _ntpSyncInterval;
            }
            set
            {
                _ntpSyncInterval = value;
            }
        }

        /// <remarks>Any string that DNS can resolve is allowed in the schema.</remarks>
        [XmlElement(ElementName = "NTPSERVER")]
        public string NtpServer
        {
            get
            {
                return _ntpServer;
            }
            set
            {
                _ntpServer = value;
            }
        }

        /// <summary>
        /// Inverse of the CurrentTime setter. Example: 90 becomes 900,000,000 ticks added to the
        /// 1970 base.
        /// </summary>
        private DateTime ConvertSecondsSince1970ToDateTime(int secondsSince1970)
        {
            var ticks1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            // The int is widened to long by the multiplication with TicksPerSecond, so the product
            // cannot overflow int. The result is labelled DateTimeKind.Utc even though the base
            // was built as Local.
            return new DateTime((secondsSince1970 * TimeSpan.TicksPerSecond) + ticks1970.Ticks, DateTimeKind.Utc);
        }
    }

    public class DaylightSavingsTime
    {
        private bool? _daylightSavingsEnable; // "ENABLEDAYLIGHT"
        private Tvr20Enums.CalendarMonth? _startMonth; // "STARTMONTH"
        private Tvr20Enums.DayOfMonth? _startDayOfMonth; // "STARTPOSITION"
        private Tvr20Enums.DayOfWeek? _startDayOfWeek; // "STARTWEEKDAY"
        private string _StartHour; // "STARTTIMEFROM" e.g. 02:00
        private Tvr20Enums.CalendarMonth? _endMonth; // "ENDMONTH"
        private Tvr20Enums.DayOfMonth? _endDayOfMonth; // "ENDPOSITION"
        private Tvr20Enums.DayOfWeek? _endDayOfWeek; // "ENDWEEKDAY"
        private string _endHour; // "ENDTIMEFROM" e.g. 02:00

        /// <remarks>Serialization is mapped to an additional, integer property.</remarks>
        [XmlIgnore]
        public bool? DaylightSavingsEnable
        {
            get
            {
                return _daylightSavingsEnable;
            }
            set
            {
                _daylightSavingsEnable = value;
            }
        }

        [XmlElement(ElementName = "ENABLEDAYLIGHT")]
        public int DaylightSavingsEnableAsInteger
        {
            get
            {
                // Null and false both write 0, so "unset" is lost on write.
                return (DaylightSavingsEnable.HasValue && (DaylightSavingsEnable == true)) ? 1 : 0;
            }
            set
            {
                // Only 0 or 1 are accepted here; other values throw FormatException. After a read
                // the flag is never null.
                _daylightSavingsEnable = XmlConvert.ToBoolean(value.ToString());
            }
        }

        [XmlElement(ElementName = "STARTMONTH")]
        public Tvr20Enums.CalendarMonth? StartMonth
        {
            get
            {
                return _startMonth;
            }
            set
            {
                _startMonth = value;
            }
        }

        [XmlElement(ElementName = "STARTPOSITION")]
        public Tvr20Enums.DayOfMonth? StartDayOfMonth
        {
            get
            {
                return _startDayOfMonth;
            }
            set
            {
                _startDayOfMonth = value;
            }
        }

        [XmlElement(ElementName = "STARTWEEKDAY")]
        public Tvr20Enums.DayOfWeek? StartDayOfWeek
        {
            get
            {
                return _startDayOfWeek;
            }
            set
            {
                _startDayOfWeek = value;
            }
        }

        [XmlElement(ElementName = "STARTTIMEFROM")]
        public string StartHour // Modeled here as a string.
        {
            get
            {
                return _StartHour;
            }
            set
            {
                _StartHour = value;
            }
        }

        [XmlElement(ElementName = "ENDMONTH")]
        public Tvr20Enums.CalendarMonth? EndMonth
        {
            get
            {
                return _endMonth;
            }
            set
            {
                _endMonth = value;
            }
        }

        [XmlElement(ElementName = "ENDPOSITION")]
        public Tvr20Enums.DayOfMonth? EndDayOfMonth
        {
            get
            {
                return _endDayOfMonth;
            }
            set
            {
                _endDayOfMonth = value;
            }
        }

        [XmlElement(ElementName = "ENDWEEKDAY")]
        public Tvr20Enums.DayOfWeek? EndDayOfWeek
        {
            get
            {
                return _endDayOfWeek;
            }
            set
            {
                _endDayOfWeek = value;
            }
        }

        [XmlElement(ElementName = "ENDTIMEFROM")]
        public string EndHour // Modeled here as a string.
        {
            get
            {
                return _endHour;
            }
            set
            {
                _endHour = value;
            }
        }
    }

    public class IO
    {
        [XmlElement(ElementName = "RS232")]
        public Rs232 Rs232;

        [XmlElement(ElementName = "BUS1")]
        public Bus1 Bus1;

        public IO()
        {
            Rs232 = new Rs232();
            Bus1 = new Bus1();
        }
    }

    /// <summary>
    /// Serial-port settings. Data and stop bits are exposed as real counts and translated to the
    /// recorder's index values only in the XML.
    /// </summary>
    public class Rs232
    {
        private Tvr20Enums.SerialCommunicationProtocol? _serialCommunicationProtocol; // "PTZ_PTL"
        private int? _baudRate; // "BAUDRATE"
        private int? _dataBit; // "DATABIT"
        private int? _stopBit; // "STOPBIT"
        private Tvr20Enums.Parity? _parity; // "PARITY"
        private Tvr20Enums.FlowControl? _flowControl; // "FLOWCTRL"

        [XmlElement(ElementName = "PTZ_PTL")]
        public Tvr20Enums.SerialCommunicationProtocol? SerialCommunicationProtocol
        {
            get
            {
                return _serialCommunicationProtocol;
            }
            set
            {
                _serialCommunicationProtocol = value;
            }
        }

        /// <remarks>300 to 115200 bits/second are allowed in the schema.</remarks>
        [XmlElement(ElementName = "BAUDRATE")]
        public int? BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
            }
        }

        /// <remarks>The EverFocus state server requires that these fields be mapped to IDs instead of actual values; we've chosen to map these fields to the models we think make more sense instead.</remarks>
        [XmlIgnore]
        public int? DataBit
        {
            get
            {
                return _dataBit;
            }
            set
            {
                _dataBit = value;
            }
        }

        /// <remarks>This remapping bridges the gap between the DataBit etc. fields that users want to see and the opaque indexes used on the EverFocus hardware.</remarks>
        [XmlElement(ElementName = "DATABIT")]
        public int DataBitAsIndexValue
        {
            get
            {
                // 0 means 7 bits; 1 means 8.
                return ((DataBit.HasValue != false) && (DataBit.Value == 7)) ? 0 : 1;
            }
            set
            {
                // 0 means 7 bits; 1 means 8.
                _dataBit = (value == 0) ? 7 : 8;
            }
        }

        /// <remarks>The EverFocus state server requires that these fields be mapped to IDs instead of actual values; we've chosen to map these fields to the models we think make more sense instead.</remarks>
        [XmlIgnore]
        public int? StopBit
        {
            get
            {
                return _stopBit;
            }
            set
            {
                _stopBit = value;
            }
        }

        /// <remarks>This remapping bridges the gap between the StopBit etc. fields that users want to see and the opaque indexes used on the EverFocus hardware.</remarks>
        [XmlElement(ElementName = "STOPBIT")]
        public int StopBitAsIndexValue
        {
            get
            {
                // 0 means 1 bit; 1 means 2.
                return ((StopBit.HasValue != false) && (StopBit.Value == 1)) ? 0 : 1;
            }
            set
            {
                // 0 means 1 bits; 1 means 2.
                _stopBit = (value == 0) ? 1 : 2;
            }
        }

        [XmlElement(ElementName = "PARITY")]
        public Tvr20Enums.Parity? Parity
        {
            get
            {
                return _parity;
            }
            set
            {
                _parity = value;
            }
        }

        [XmlElement(ElementName = "FLOWCTRL")]
        public Tvr20Enums.FlowControl? FlowControl
        {
            get
            {
                return _flowControl;
            }
            set
            {
                _flowControl = value;
            }
        }
    }

    /// <summary>
    /// Camera-control bus settings. This section's PTZ_PTL and BAUDRATE are separate from those
    /// under RS232 because each class is serialized within its own element.
    /// </summary>
    public class Bus1
    {
        private Tvr20Enums.BusType? _busType; // "TYPE"
        private Tvr20Enums.PtzProtocol? _ptzProtocol; // "PTZ_PTL"
        private int? _ptzId; // "PTZID"
        private int? _baudRate; // "BAUDRATE"

        [XmlElement(ElementName = "TYPE")]
        public Tvr20Enums.BusType? BusType
        {
            get
            {
                return _busType;
            }
            set
            {
                _busType = value;
            }
        }

        /// <remarks>This element has the same name as SerialCommunicationProtocol, but a different enumeration type.</remarks>
        [XmlElement(ElementName = "PTZ_PTL")]
        public Tvr20Enums.PtzProtocol? PtzProtocol
        {
            get
            {
                return _ptzProtocol;
            }
            set
            {
                _ptzProtocol = value;
            }
        }

        [XmlElement(ElementName = "PTZID")]
        public int? PtzId
        {
            get
            {
                return _ptzId;
            }
            set
            {
                _ptzId = value;
            }
        }

        /// <remarks>300 to 115200 bits/second are allowed in the schema.</remarks>
        [XmlElement(ElementName = "BAUDRATE")]
        public int? BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
            }
        }
    }

    /// <summary>
    /// Exactly eight channels, CH01 to CH08, are bound. Any other CHnn element in the XML is
    /// ignored on read and a missing one leaves its field null.
    /// </summary>
    public class Utc
    {
        // Hard-code the individual elements under Utc.
        // This way, the deserializer will find them all,
        // rather than stopping at the first & only object instance.
        [XmlElement(ElementName = "CH01")]
        public Channel channel1;

        [XmlElement(ElementName = "CH02")]
        public Channel channel2;

        [XmlElement(ElementName = "CH03")]
        public Channel channel3;

        [XmlElement(ElementName = "CH04")]
        public Channel channel4;

        [XmlElement(ElementName = "CH05")]
        public Channel channel5;

        [XmlElement(ElementName = "CH06")]
        public Channel channel6;

        [XmlElement(ElementName = "CH07")]
        public Channel channel7;

        [XmlElement(ElementName = "CH08")]
        public Channel channel8;

        private int? _utcProtocol; // "UTC_PTL"

        [XmlElement(ElementName = "UTC_PTL")]
        public int? UtcProtocol
        {
            get
            {
                return _utcProtocol;
            }
            set
            {
                _utcProtocol = value;
            }
        }

        /// <summary>
        /// ENUTC stays a raw int here rather than a bool, so whatever integer the recorder sends is
        /// kept unchanged.
        /// </summary>
        public class Channel
        {
            private int? _utcEnable; // "ENUTC"

            [XmlElement(ElementName = "ENUTC")]
            public int? UtcEnable
            {
                get
                {
                    return _utcEnable;
                }
                set
                {
                    _utcEnable = value;
                }
            }
        }
    }

    public class Miscellaneous
    {
        private bool? _biDirectionalAudio; // "BI_AUDIO"
        private bool? _bidirectionalAudioRecord; // "REC_BI_AUDIO"
        private int? _remoteControlId; // "REMOTE_ID"
        private Tvr20Enums.Language? _language; // "LANGUAGE"
        private bool? _frontPanelLight; // "FPANEL_LIGHT"
        private bool? _frontPanelTone; // "FPANEL_TONE"
        private int? _replayInSeconds; // "REPLAY"
        private Tvr20Enums.Timestamp? _timestamp; // "TIMESTAMP"
        
        /// <remarks>Serialization is mapped to an additional, integer property.</remarks>
        [XmlIgnore]
        public bool? BiDirectionalAudio
        {
            get
            {
                return _biDirectionalAudio;
            }
            set
            {
                _biDirectionalAudio = value;
            }
        }

        [XmlElement(ElementName = "BI_AUDIO")]
        public int BiDirectionalAudioAsInteger
        {
            get
            {
                // Null and false both write 0.
                return (BiDirectionalAudio.HasValue && (BiDirectionalAudio == true)) ? 1 : 0;
            }
            set
            {
                // Only 0 or 1 are accepted; other values throw FormatException.
                _biDirectionalAudio = XmlConvert.ToBoolean(value.ToString());
            }
        }

        /// <remarks>Serialization is mapped to an additional, integer property.</remarks>
        [XmlIgnore]
        public bool? BidirectionalAudioRecord
        {
            get
            {
                return _bidirectionalAudioRecord;
            }
            set
            {
                _bidirectionalAudioRecord = value;
            }
        }

        [XmlElement(ElementName = "REC_BI_AUDIO")]
        public int BidirectionalAudioRecordAsInteger
        {
            get
            {
                // Null and false both write 0.
                return (BidirectionalAudioRecord.HasValue && (BidirectionalAudioRecord == true)) ? 1 : 0;
            }
            set
            {
                // Only 0 or 1 are accepted; other values throw FormatException.
                _bidirectionalAudioRecord = XmlConvert.ToBoolean(value.ToString());
            }
        }

        /// <remarks>000 through 999 are allowed by the schema.</remarks>
        [XmlElement(ElementName = "REMOTE_ID")]
        public int? RemoteControlId
        {
            get
            {
                return _remoteControlId;
            }
            set
            {
                _remoteControlId = value;
            }
        }

        [XmlElement(ElementName = "LANGUAGE")]
        public Tvr20Enums.Language? Language
        {
            get
            {
                return _language;
            }
            set
            {
                _language = value;
            }
        }

        /// <summary>
        /// Unlike the audio flags, this bool? has no integer mirror. XmlSerializer therefore writes
        /// it as "true"/"false" text rather than 0/1.
        /// </summary>
        [XmlElement(ElementName = "FPANEL_LIGHT")]
        public bool? FrontPanelLight
        {
            get
            {
                return _frontPanelLight;
            }
            set
            {
                _frontPanelLight = value;
            }
        }

        /// <summary>
        /// Like FrontPanelLight, this is serialized by XmlSerializer as "true"/"false" text, not as
        /// an integer.
        /// </summary>
        [XmlElement(ElementName = "FPANEL_TONE")]
        public bool? FrontPanelTone
        {
            get
            {
                return _frontPanelTone;
            }
            set
            {
                _frontPanelTone = value;
            }
        }

        [XmlElement(ElementName = "REPLAY")]
        public int? ReplayInSeconds
        {
            get
            {
                return _replayInSeconds;
            }
            set
            {
                _replayInSeconds = value;
            }
        }

        [XmlElement(ElementName = "TIMESTAMP")]
        public Tvr20Enums.Timestamp? Timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                _timestamp = value;
            }
        }
    }

    public class DiskSetting
    {
        private bool? _autoErase; // "AUTO_ERASE_ENABLE"
        private int? _audioEraseDurationInDays; // "AUTO_ERASE_DUR"
        private bool? _overwriteDiskWhenFull; // "OVERWRITE"

        /// <remarks>Serialization is mapped to an additional, integer property.</remarks>
        [XmlIgnore]
        public bool? AutoErase
        {
            get
            {
                return _autoErase;
            }
            set
            {
                _autoErase = value;
            }
        }

        [XmlElement(ElementName = "AUTO_ERASE_ENABLE")]
        public int AutoEraseAsInteger
        {
            get
            {
                // Null and false both write 0.
                return (AutoErase.HasValue && (AutoErase == true)) ? 1 : 0;
            }
            set
            {
                // Only 0 or 1 are accepted; other values throw FormatException. After a read
                // AutoErase is never null.
                _autoErase = XmlConvert.ToBoolean(value.ToString());
            }
        }

        /// <remarks>"AUTO_ERASE_DUR", 1 to 30 (integers) are allowed in the schema.</remarks>
        [XmlElement(ElementName = "AUTO_ERASE_DUR")]
        public int? AudioEraseDurationInDays
        {
            get
            {
                return _audioEraseDurationInDays;
            }
            set
            {
                _audioEraseDurationInDays = value;
            }
        }

        /// <remarks>Serialization is mapped to an additional, integer property.</remarks>
        [XmlIgnore]
        public bool? OverwriteDiskWhenFull
        {
            get
            {
                return _overwriteDiskWhenFull;
            }
            set
            {
                _overwriteDiskWhenFull = value;
            }
        }

        [XmlElement(ElementName = "OVERWRITE")]
        public int OverwriteDiskWhenFullAsInteger
        {
            get
            {
                // Null and false both write 0, so "unset" cannot be sent to the recorder.
                return (OverwriteDiskWhenFull.HasValue && (OverwriteDiskWhenFull == true)) ? 1 : 0;
            }
            set
            {
                // Only 0 or 1 are accepted; other values throw FormatException. After a read the
                // flag is never null.
                _overwriteDiskWhenFull = XmlConvert.ToBoolean(value.ToString());
            }
        }
    }    
}
