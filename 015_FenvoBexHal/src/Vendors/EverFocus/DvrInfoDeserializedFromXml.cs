/*
 * Maps a DVR_Info XML document onto nullable properties through XmlSerializer, covering product,
 * model, codec, TV system, clock, formats, frame-rate limits, channel counts and language. Each
 * property stays null until its element appears, so callers can tell an absent element from a zero
 * or default value. Enum-typed elements are parsed into Tvr20Enums values during deserialization.
 * The cur_time second count is exposed as a DateTime through CurrentTime, which relies on the
 * private converter at the end of the class.
 */
using System;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    [XmlRoot(ElementName = "DVR_Info", IsNullable = false)]
    public class DvrInfoDeserializedFromXml
    {
        /// <summary>
        /// Element text must match a serialized name of the enum, otherwise XmlSerializer fails the
        /// whole Deserialize call rather than leaving this null.
        /// </summary>
        [XmlElement(ElementName = "product")]
        public Tvr20Enums.DvrType? DvrType
        {
            get { return _dvrType; }
            set { _dvrType = value; }
        }
        private Tvr20Enums.DvrType? _dvrType;

        [XmlElement(ElementName = "model")]
        public Tvr20Enums.Model? Model
        {
            get { return _model; }
            set { _model = value; }
        }
        private Tvr20Enums.Model? _model;

        [XmlElement(ElementName = "codec")]
        public Tvr20Enums.Codec? Codec
        {
            get { return _codec; }
            set { _codec = value; }
        }
        private Tvr20Enums.Codec? _codec;

        [XmlElement(ElementName = "tv_system")]
        public Tvr20Enums.TelevisionEncoding? TelevisionEncoding
        {
            get { return _televisionEncoding; }
            set { _televisionEncoding = value; }
        }
        private Tvr20Enums.TelevisionEncoding? _televisionEncoding;

        /// <summary>
        /// Seconds since the start of 1970; read it as a DateTime through CurrentTime.
        /// </summary>
        [XmlElement(ElementName = "cur_time")]
        public Int32? CurrentTimeAsInteger
        {
            get { return _currentTimeAsInteger; }
            set { _currentTimeAsInteger = value; }
        }
        private Int32? _currentTimeAsInteger;

        /// <summary>
        /// Converts the integer dateTimeAsInteger as recorded in XmlDoc to a DateTime object.
        /// </summary>
        ///<returns>Converted DateTime object.</returns>
        [XmlIgnore]
        public DateTime CurrentTime
        {
            get
            {
                // An absent cur_time yields DateTime.MinValue rather than the epoch, so callers
                // can tell a missing clock from a zero reading.
                if (CurrentTimeAsInteger == null)
                    return DateTime.MinValue;
                else
                    return ConvertSecondsSince1970ToDateTime(CurrentTimeAsInteger.Value);
            }
        }

        [XmlElement(ElementName = "time_fmt")]
        public Tvr20Enums.TimeFormat? TimeFormat
        {
            get { return _timeFormat; }
            set { _timeFormat = value; }
        }
        private Tvr20Enums.TimeFormat? _timeFormat;

        [XmlElement(ElementName = "date_fmt")]
        public Tvr20Enums.DateFormat? DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }
        private Tvr20Enums.DateFormat? _dateFormat;

        [XmlElement(ElementName = "fps_max")]
        public Int32? FramerateMaximumInCif
        {
            get { return _framerateMaximumInCif; }
            set { _framerateMaximumInCif = value; }
        }
        private Int32? _framerateMaximumInCif;

        [XmlElement(ElementName = "fps_sec_max")]
        public Int32? FrameRateMaximumInQcif
        {
            get { return _frameRateMaximumInQcif; }
            set { _frameRateMaximumInQcif = value; }
        }
        private Int32? _frameRateMaximumInQcif;

        [XmlElement(ElementName = "ch_num")]
        public Int32? NumberOfVideoChannels
        {
            get { return _numberOfVideoChannels; }
            set { _numberOfVideoChannels = value; }
        }
        private Int32? _numberOfVideoChannels;

        [XmlElement(ElementName = "audio_num")]
        public Int32? NumberOfAudioChannels
        {
            get { return _numberOfAudioChannels; }
            set { _numberOfAudioChannels = value; }
        }
        private Int32? _numberOfAudioChannels;

        /// <summary>
        /// XML names are case-sensitive, so this element and ALARM_OUT must arrive in upper case
        /// while the other elements are lower case.
        /// </summary>
        [XmlElement(ElementName = "LANGUAGE")]
        public Tvr20Enums.Language? Language
        {
            get { return _language; }
            set { _language = value; }
        }
        private Tvr20Enums.Language? _language;

        [XmlElement(ElementName = "ALARM_OUT")]
        public Int32? NumberOfAudioOutputChannels { get; set; }


        /// <summary>
        /// Has no access modifier, so it is private to this class.
        /// </summary>
        DateTime ConvertSecondsSince1970ToDateTime(int secondsSince1970)
        {
            // Adds the seconds as ticks to the 1970 start and labels the result Utc, so 3600
            // yields 01:00 on the first day of 1970; a negative count gives a time before 1970.
            DateTime offset = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return new DateTime(secondsSince1970 * TimeSpan.TicksPerSecond + offset.Ticks, DateTimeKind.Utc);
        }
    }
}
