/*
 * Defines the XML answer of a recording search, read back with XmlSerializer. Counts stay strings,
 * so callers parse numOfMatches themselves, and elements absent from the answer stay null.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI ContentMgmt/search answer: status (OK, MORE, NO MATCHES), count and the matching recordings.
    /// </summary>
    [System.SerializableAttribute()]
    public class CMSearchResult
    {
        public string searchID { get; set; }

        public string responseStatusStrg { get; set; }

        public string numOfMatches { get; set; }

        /// <summary>
        /// Read from a matchList wrapper whose children are searchMatchItem elements.
        /// </summary>
        [XmlArrayItem("searchMatchItem")]
        public CMSearchResultSearchMatchItem[] matchList { get; set; }
    }

    [System.SerializableAttribute()]
    public class CMSearchResultSearchMatchItem
    {
        public string trackID { get; set; }

        /// <summary>
        /// Reuses the request's time span type, so start and end times come back in the same string
        /// form.
        /// </summary>
        [XmlElement("timeSpan")]
        public CMSearchDescriptionTimeSpanListTimeSpan[] timeSpan { get; set; }

        [XmlElement("mediaSegmentDescriptor")]
        public CMSearchResultMediaSegmentDescriptor[] mediaSegmentDescriptor { get; set; }

        [XmlElement("metadataMatches")]
        public CMSearchDescriptionMetadataList[] metadataMatches { get; set; }
    }

    [System.SerializableAttribute()]
    public class CMSearchResultMediaSegmentDescriptor
    {
        public string playbackURI { get; set; }
    }
}
