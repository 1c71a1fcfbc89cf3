/*
 * Maps one schedule XML element to and from plain fields through XmlSerializer. Each public field
 * is bound to one child element by name. Five yes/no settings are held as bool fields that the
 * serializer skips. Their XML values travel through int properties instead, which read and write 1
 * or 0.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// The root element must be named SCHEDULE_EXP. IsNullable = false means a null instance is not
    /// written as an xsi:nil element.
    /// </summary>
    [XmlRoot(ElementName = "SCHEDULE_EXP", IsNullable = false)]
    public class ScheduleDeserializedFromXml
    {
        #region Fields

        /// <summary>
        /// XmlSerializer matches element names exactly and case-sensitively. Renaming a field is
        /// harmless, but changing an ElementName changes which XML element is read and written.
        /// </summary>
        [XmlElement(ElementName = "WE_START_DAY")]
        public Tvr20Enums.ScheduleWeekendStart WeekendStart;

        [XmlElement(ElementName = "WE_START_HOUR")]
        public int WeekendStartHour;

        [XmlElement(ElementName = "WE_START_MIN")]
        public int WeekendStartMinute;

        [XmlElement(ElementName = "WE_END_DAY")]
        public Tvr20Enums.ScheduleWeekendEnd WeekendEnd;

        [XmlElement(ElementName = "WE_END_HOUR")]
        public int WeekendEndHour;

        [XmlElement(ElementName = "WE_END_MIN")]
        public int WeekendEndMinute;

        [XmlElement(ElementName = "WE_DAYTIME_START_HOUR")]
        public int DaytimeStartHour;

        [XmlElement(ElementName = "WE_DAYTIME_START_MIN")]
        public int DaytimeStartMinute;

        [XmlElement(ElementName = "WE_DAYTIME_END_HOUR")]
        public int DaytimeEndHour;

        [XmlElement(ElementName = "WE_DAYTIME_END_MIN")]
        public int DaytimeEndMinute;

        [XmlElement(ElementName = "REC_TYPE_WEEKEND")]
        public Tvr20Enums.RecordMode WeekendRecordMode;

        [XmlElement(ElementName = "REC_TYPE_WDAY")]
        public Tvr20Enums.RecordMode WeekdayDayRecordMode;

        [XmlElement(ElementName = "REC_TYPE_WNINGHT")]
        public Tvr20Enums.RecordMode WeekdayNightRecordMode;

        [XmlElement(ElementName = "REC_TYPE_HOLIDAY")]
        public Tvr20Enums.RecordMode HolidayRecordMode;

        [XmlElement(ElementName = "RES_WEEKEND")]
        public Tvr20Enums.Resolution WeekendResolution;

        [XmlElement(ElementName = "RES_WDAY")]
        public Tvr20Enums.Resolution WeekdayDayResolution;

        [XmlElement(ElementName = "RES_WNIGHT")]
        public Tvr20Enums.Resolution WeekdayNightResolution;

        [XmlElement(ElementName = "RES_HOLIDAY")]
        public Tvr20Enums.Resolution HolidayResolution;

        [XmlElement(ElementName = "EFPS_WEEKEND")]
        public int WeekendFramerateOnEvent;

        [XmlElement(ElementName = "EFPS_WDAY")]
        public int WeekdayDayFramerateOnEvent;

        [XmlElement(ElementName = "EFPS_WNIGHT")]
        public int WeekdayNightFramerateOnEvent;

        [XmlElement(ElementName = "EFPS_HOLIDAY")]
        public int HolidayFramerateOnEvent;

        [XmlElement(ElementName = "AFPS_WEEKEND")]
        public int WeekendFramerateOnAlarm;

        [XmlElement(ElementName = "AFPS_WDAY")]
        public int WeekdayDayFramerateOnAlarm;

        [XmlElement(ElementName = "AFPS_WNIGHT")]
        public int WeekdayNightFramerateOnAlarm;

        [XmlElement(ElementName = "AFPS_HOLIDAY")]
        public int HolidayFramerateOnAlarm;

        /// <summary>
        /// XmlIgnore keeps these bools out of the XML. The matching *AsInteger properties below
        /// carry their values instead, so each flag is serialized once, as a number.
        /// </summary>
        [XmlIgnore]
        public bool RecordBySchedule;

        [XmlIgnore]
        public bool WeekendRecordAudio;

        [XmlIgnore]
        public bool WeekdayDayRecordAudio;

        [XmlIgnore]
        public bool WeekdayNightRecordAudio;

        [XmlIgnore]
        public bool HolidayRecordAudio;

        #endregion Fields

        #region Properties

        /// <summary>
        /// This property is the serialized form of RecordBySchedule. The serializer reads it when
        /// writing and calls its setter when reading. Because of that, the bool field and this
        /// property must stay in step.
        /// </summary>
        [XmlElement(ElementName = "SCH_ENABLE")]
        public int RecordByScheduleAsInteger
        {
            get
            {
                // A true flag is written as 1 and a false flag as 0, never as the words true or
                // false.
                return RecordBySchedule
                           ? 1
                           : 0;
            }
            // XmlConvert.ToBoolean accepts "1" and "0", so 1 gives true and 0 gives false. Any
            // other integer, such as 2, gives "2", which it rejects with a FormatException, so
            // deserialization fails.
            set { RecordBySchedule = System.Xml.XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "AUDIO_WEEKEND")]
        public int WeekendRecordAudioAsInteger
        {
            get
            {
                return WeekendRecordAudio
                           ? 1
                           : 0;
            }
            // Same 0/1 conversion as RecordByScheduleAsInteger. Values other than 0 or 1 throw.
            set { WeekendRecordAudio = System.Xml.XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "AUDIO_WDAY")]
        public int WeekdayDayRecordAudioAsInteger
        {
            get
            {
                return WeekdayDayRecordAudio
                           ? 1
                           : 0;
            }
            set { WeekdayDayRecordAudio = System.Xml.XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "AUDIO_WNIGHT")]
        public int WeekdayNightRecordAudioAsInteger
        {
            get
            {
                return WeekdayNightRecordAudio
                           ? 1
                           : 0;
            }
            set { WeekdayNightRecordAudio = System.Xml.XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "AUDIO_HOLIDAY")]
        public int HolidayRecordAudioAsInteger
        {
            get
            {
                return HolidayRecordAudio
                           ? 1
                           : 0;
            }
            set { HolidayRecordAudio = System.Xml.XmlConvert.ToBoolean(value.ToString()); }
        }

        #endregion Properties
    }
}
