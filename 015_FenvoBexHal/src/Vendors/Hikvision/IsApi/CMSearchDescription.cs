/*
 * Defines the XML body of a recording search: which tracks and time spans to search, which
 * metadata to match and how many results to return. Every value is a string, which XmlSerializer
 * writes as an element named after its property.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI ContentMgmt/search request.
    /// </summary>
    [System.SerializableAttribute()]
    public class CMSearchDescription
    {
        public string searchID { get; set; }

        /// <summary>
        /// XmlElement makes each track a repeated trackList element with no wrapper, unlike
        /// timeSpanList below.
        /// </summary>
        [XmlElement("trackList")]
        public CMSearchDescriptionTrackList[] trackList { get; set; }

        /// <summary>
        /// Serialized as one timeSpanList wrapper holding timeSpan items.
        /// </summary>
        [XmlArrayItem("timeSpan")]
        public CMSearchDescriptionTimeSpanListTimeSpan[] timeSpanList { get; set; }

        public string maxResults { get; set; }

        public string searchResultPostion { get; set; }

        [XmlElement("metadataList")]
        public CMSearchDescriptionMetadataList[] metadataList { get; set; }
    }

    [System.SerializableAttribute()]
    public class CMSearchDescriptionTrackList
    {
        public string trackID { get; set; }
    }

    [System.SerializableAttribute()]
    public class CMSearchDescriptionTimeSpanListTimeSpan
    {
        public string startTime { get; set; }

        public string endTime { get; set; }
    }

    [System.SerializableAttribute()]
    public class CMSearchDescriptionMetadataList
    {
        public string metadataDescriptor { get; set; }
    }
}
