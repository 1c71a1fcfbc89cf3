/*
 * Maps a disk-information XML document onto plain objects for XmlSerializer: the root holds two
 * optional recording-range timestamps and one nested disk record. The timestamps arrive as integer
 * seconds and are exposed as DateTime through ignored properties, while the disk record keeps most
 * values as raw strings, deriving only an integer temperature.
 */
using System;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus {
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Disk_Info", IsNullable=false)]
    public class DiskDeserializedFromXml {
        
        [XmlElement(ElementName = "Total_Rec_Start")]
        public int? TotalRecordingStartTimeAsInteger;

        [XmlIgnore()]
        public DateTime TotalRecordingStartTime
        {
            get
            {
                // A missing Total_Rec_Start element leaves the nullable empty, and it is reported
                // as DateTime.MinValue rather than null.
                if (!TotalRecordingStartTimeAsInteger.HasValue) return DateTime.MinValue;

                return ConvertSecondsSince1970ToDateTime(TotalRecordingStartTimeAsInteger.Value);
            }
        }

        [XmlElement(ElementName = "Total_Rec_End")]
        public int? TotalRecordingEndTimeAsInteger;

        [XmlIgnore()]
        public DateTime TotalRecordingEndTime
        {
            get
            {
                if (!TotalRecordingEndTimeAsInteger.HasValue) return DateTime.MinValue;

                return ConvertSecondsSince1970ToDateTime(TotalRecordingEndTimeAsInteger.Value);
            }
        }

        /// <summary>
        /// Counts seconds from midnight 1 January 1970, tagged as local time; for example, 86400
        /// gives 2 January 1970 00:00.
        /// </summary>
        private DateTime ConvertSecondsSince1970ToDateTime(long seconds)
        {
            var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
            return origin.AddSeconds(seconds);
        }

        /// <summary>
        /// The initializer means Disk1 stays a default instance rather than null when Disk01 is
        /// absent.
        /// </summary>
        [XmlElement(ElementName = "Disk01")]
        public DiskInformation Disk1 = new DiskInformation();
    }

    public class DiskInformation
    {
        [XmlElement(ElementName = "Status")]
        public Mv3PlusHttpEnums.DiskStatus? Status;

        [XmlIgnore()]
        public int TemperatureInCelcius
        {
            get
            {
                // Only the text before the first '/' is parsed; the limit of 2 keeps everything
                // after it in one piece.
                var split = TemperatureAsString.Split(new[] {'/'}, 2);
                var trimmed = split[0].Replace('C', ' ').Trim();
                trimmed = split[0].Remove(trimmed.Length - 1);

                int temperature;
                // Any text that doesn't parse as an integer yields 0.
                if (int.TryParse(trimmed, out temperature)) return temperature;

                return 0;
            }
        }

        [XmlElement(ElementName = "Temperature")]
        public string TemperatureAsString;

        /// <summary>
        /// Sizes and record times are kept as unparsed strings.
        /// </summary>
        [XmlElement(ElementName = "Total_Size")]
        public string TotalDiskSizeInGB;

        [XmlElement(ElementName = "Usage_Size")]
        public string UsedDiskSizeInGB;

        [XmlElement(ElementName = "Record_Start_Time")]
        public string RecordStartTime;

        [XmlElement(ElementName = "Record_End_Time")]
        public string RecordEndTime;

        [XmlElement(ElementName = "Internal")]
        public int? Internal;
    }
}
