/*
 * Maps an "ack" search reply onto a progress value, a total and a list of entry elements, keeping
 * each entry's times, camera, type and block as raw strings. Computed properties decode those
 * strings from hexadecimal on every read, so a malformed value throws only when that property is
 * accessed, not during deserialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    [XmlRoot(ElementName = "ack", IsNullable = false)]
    public class SearchResultDeserializedFromXml
    {
        [XmlElement(ElementName = "result")]
        public int ProgressAsPercent;

        [XmlElement(ElementName = "total")]
        public int ResultsTotal;

        /// <summary>
        /// Each repeated entry element becomes one list item; with no entries the list stays empty
        /// rather than null.
        /// </summary>
        [XmlElement(ElementName = "entry")]
        public List<SearchResult> SearchResults = new List<SearchResult>();

        public class SearchResult
        {
            [XmlIgnore]
            public DateTime StartTime { get { return ConvertTime(StartTimeAsSecondsSince1970Jan1InHex); }}

            [XmlElement(ElementName = "st")]
            public string StartTimeAsSecondsSince1970Jan1InHex;

            [XmlIgnore]
            public DateTime EndTime { get { return ConvertTime(EndTimeAsSecondsSince1970Jan1InHex); }}

            [XmlElement(ElementName = "et")]
            public string EndTimeAsSecondsSince1970Jan1InHex;

            /// <summary>
            /// The hex text is zero-based, so "0A" gives 10 and the property returns 11.
            /// </summary>
            [XmlIgnore]
            public int CameraNumber { get { return Convert.ToInt32(CameraNumberZeroBasedInHex, 16) +1 ; }}

            [XmlElement(ElementName = "cam")]
            public string CameraNumberZeroBasedInHex;

            public Tvr20Enums.SearchResultEventType SearchType 
            {
                get
                {
                    var number = Convert.ToInt32(SearchTypeInHex, 16);
                    // Enum.Parse on a decimal string accepts numbers the enum does not define,
                    // returning that number cast to the enum type rather than throwing.
                    return (Tvr20Enums.SearchResultEventType) Enum.Parse(typeof (Tvr20Enums.SearchResultEventType), number.ToString());
                }
            }

            [XmlElement(ElementName = "type")]
            public string SearchTypeInHex;

            [XmlElement(ElementName = "blk")]
            public string BlockId;

            private DateTime ConvertTime(string timeAsSecondsSince1970Jan1InHex)
            {
                // The hex seconds become ticks added to midnight 1970-01-01: "5A" is 90 seconds,
                // giving 00:01:30 that day. The base date's Local kind does not change its Ticks,
                // and the result is marked Utc.
                var secondsSince01Jan1970 = Convert.ToInt64(timeAsSecondsSince1970Jan1InHex, 16);
                var time0 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
                return new DateTime(secondsSince01Jan1970 * 10000000 + time0.Ticks, DateTimeKind.Utc);
            }
        }
    }
}
