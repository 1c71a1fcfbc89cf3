/*
 * Maps a Disk_Info XML document onto public fields through XmlSerializer, then exposes typed views
 * through XmlIgnore properties that are recomputed on every read from the raw element values. The
 * recording span arrives as two integer second counts since 1970, and each disk arrives as a
 * Status code plus three strings. The getters turn these into DateTime, bool, int and float
 * values, falling back to false or zero instead of throwing when a value is missing or
 * unparseable.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FenvoBex.Hal.Vendors.EverFocus;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    [XmlRoot(ElementName = "Disk_Info", IsNullable = false)]
    public class DiskDeserializedFromXml
    {
        [XmlIgnore]
        public DateTime RecordingTimeStart
        {
            get
            {
                // The offset's kind does not change its tick count, and the sum is labelled Utc,
                // so 86400 yields midnight on the second day of 1970 UTC. The Int32 is widened to
                // long before multiplying, so the product cannot overflow.
                DateTime offset = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
                return new DateTime(RecordingTimeStartAsInteger * TimeSpan.TicksPerSecond + offset.Ticks, DateTimeKind.Utc);
            }
        }
        [XmlIgnore]
        public DateTime RecordingTimeEnd
        {
            get
            {
                DateTime offset = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
                return new DateTime(RecordingTimeEndAsInteger * TimeSpan.TicksPerSecond + offset.Ticks, DateTimeKind.Utc);
            }
        }
        [XmlElement(ElementName = "Total_Rec_Start")]
        public Int32 RecordingTimeStartAsInteger;
        [XmlElement(ElementName = "Total_Rec_End")]
        public Int32 RecordingTimeEndAsInteger;
        /// <summary>
        /// With no XmlArrayItem, each child element must be named Disk; the initializer leaves an
        /// empty list when the element is absent.
        /// </summary>
        [XmlArray(ElementName = "Disks")]
        public List<Disk> Disks = new List<Disk>();

        public class Disk
        {
            [XmlIgnore]
            public Boolean Installed
            {
                get
                {
                    if (InstalledAsIngeter != 1)
                        return false;
                    else
                        return true;
                }
            }
            [XmlIgnore]
            public int TemperatureInCelcius
            {
                get
                {
                    char[] trimChar = new char[] { '/' };
                    if (TemperatureAsString == null)
                        return 0;
                    int i;
                    // Keeps the text before the first '/', blanks any uppercase 'C' and trims, so
                    // "45C/113F" becomes 45; anything that still fails to parse gives 0.
                    return Int32.TryParse(TemperatureAsString.Split(trimChar, 2)[0].Replace('C', ' ').Trim(), out i) ? i : 0;
                }
            }
            [XmlIgnore]
            public float DiskSizeInGb
            {
                get
                {
                    float f;
                    // Parses with the current culture; a null or non-numeric string gives 0.
                    return Single.TryParse(DiskSizeInGbAsString, out f) ? f : 0f;
                }
            }
            [XmlIgnore]
            public float DiskUsageInGb
            {
                get
                {
                    float f;
                    return Single.TryParse(DiskUsageInGbAsString, out f) ? f : 0f;
                }
            }
            [XmlElement(ElementName = "Status")]
            public Int32 InstalledAsIngeter;
            [XmlElement(ElementName = "Temperature")]
            public String TemperatureAsString;
            [XmlElement(ElementName = "Total_Size")]
            public String DiskSizeInGbAsString;
            [XmlElement(ElementName = "Usage_Size")]
            public String DiskUsageInGbAsString;
        }
    }
}
