/*
 * Maps an XML reply whose root element is "ack" onto fields through XmlSerializer: an integer
 * result, an integer CHANGE, and thirty-six fixed elements ZONE00 through ZONE35. Each ZONEnn
 * element is read into its own numbered DiskMapZone field. Each zone holds ST, DS, FLAG and BLOCK
 * values, and FLAG arrives as one comma-separated string that the FlagForAllChannels property
 * turns into integers when read. Nothing is parsed or checked beyond what XmlSerializer does, so
 * callers read the public fields directly after deserializing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Deserializing a document whose root element is not named "ack" makes XmlSerializer throw
    /// InvalidOperationException.
    /// </summary>
    [XmlRoot(ElementName = "ack", IsNullable = false)]
    public class DiskMapDeserializedFromXml
    {
        /// <summary>
        /// Integer fields keep 0 when their element is missing, and element text that is not a
        /// whole number makes deserialization throw instead of defaulting.
        /// </summary>
        [XmlElement(ElementName = "result")]
        public int SuccessfullyObtainedResult;

        [XmlElement(ElementName = "CHANGE")]
        public int ChangedDuringZoom;

        /// <summary>
        /// Every zone field starts as an empty DiskMapZone, so a reply that omits a ZONEnn element
        /// leaves a zone with ST, DS and BLOCK at 0 and FLAG null rather than a null reference; an
        /// element that is present replaces this instance.
        /// </summary>
        [XmlElement(ElementName = "ZONE00")]
        public DiskMapZone DiskMapZone0 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE01")]
        public DiskMapZone DiskMapZone1 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE02")]
        public DiskMapZone DiskMapZone2 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE03")]
        public DiskMapZone DiskMapZone3 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE04")]
        public DiskMapZone DiskMapZone4 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE05")]
        public DiskMapZone DiskMapZone5 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE06")]
        public DiskMapZone DiskMapZone6 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE07")]
        public DiskMapZone DiskMapZone7 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE08")]
        public DiskMapZone DiskMapZone8 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE09")]
        public DiskMapZone DiskMapZone9 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE10")]
        public DiskMapZone DiskMapZone10 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE11")]
        public DiskMapZone DiskMapZone11 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE12")]
        public DiskMapZone DiskMapZone12 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE13")]
        public DiskMapZone DiskMapZone13 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE14")]
        public DiskMapZone DiskMapZone14 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE15")]
        public DiskMapZone DiskMapZone15 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE16")]
        public DiskMapZone DiskMapZone16 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE17")]
        public DiskMapZone DiskMapZone17 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE18")]
        public DiskMapZone DiskMapZone18 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE19")]
        public DiskMapZone DiskMapZone19 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE20")]
        public DiskMapZone DiskMapZone20 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE21")]
        public DiskMapZone DiskMapZone21 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE22")]
        public DiskMapZone DiskMapZone22 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE23")]
        public DiskMapZone DiskMapZone23 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE24")]
        public DiskMapZone DiskMapZone24 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE25")]
        public DiskMapZone DiskMapZone25 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE26")]
        public DiskMapZone DiskMapZone26 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE27")]
        public DiskMapZone DiskMapZone27 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE28")]
        public DiskMapZone DiskMapZone28 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE29")]
        public DiskMapZone DiskMapZone29 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE30")]
        public DiskMapZone DiskMapZone30 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE31")]
        public DiskMapZone DiskMapZone31 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE32")]
        public DiskMapZone DiskMapZone32 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE33")]
        public DiskMapZone DiskMapZone33 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE34")]
        public DiskMapZone DiskMapZone34 = new DiskMapZone();

        [XmlElement(ElementName = "ZONE35")]
        public DiskMapZone DiskMapZone35 = new DiskMapZone();

        /// <summary>
        /// Carries no XmlElement attribute, so XmlSerializer maps it to an element named
        /// DiskMapZones holding DiskMapZone children; this class never adds the numbered ZONEnn
        /// zones to it.
        /// </summary>
        public List<DiskMapZone> DiskMapZones = new List<DiskMapZone>();

        /// <summary>
        /// One zone entry; its fields are filled independently from the child elements, and any
        /// that are absent keep their defaults.
        /// </summary>
        public class DiskMapZone
        {
            [XmlElement(ElementName = "ST")]
            public int StartTime;

            [XmlElement(ElementName = "DS")]
            public int ds;

            [XmlElement(ElementName = "FLAG")]
            public string FlagsForAllChannelsAsString;

            /// <summary>
            /// Recomputed on every read, returning a new list each time, so changes to the returned
            /// list do not reach FlagsForAllChannelsAsString.
            /// </summary>
            [XmlIgnore]
            public List<int> FlagForAllChannels
            {
                get
                {
                    var flowFlagAsNumber = 0;
                    // FlagsForAllChannelsAsString is null when the FLAG element was absent; that
                    // gives an empty list.
                    var flagsAsStringForAllChannels = FlagsForAllChannelsAsString == null ? new string[0] : FlagsForAllChannelsAsString.Split(new[]{','});
                    var flagsForAllChannels = new List<int>();
                    // Splitting keeps empty pieces and does no trimming, and each piece becomes
                    // one entry whether or not it parses, so positions follow the commas: "1,,x,
                    // 3" gives [1, 0, 0, 3] because int.TryParse accepts surrounding spaces, and
                    // an empty FLAG string gives [0].
                    foreach (var flagAsStringForAChannel in flagsAsStringForAllChannels)
                    {
                        if (int.TryParse(flagAsStringForAChannel, out flowFlagAsNumber))
                            flagsForAllChannels.Add(flowFlagAsNumber);
                        else
                            flagsForAllChannels.Add(0);
                    }
                    return flagsForAllChannels;
                }
            }

            /// <summary>
            /// A missing BLOCK element leaves this at 0, like ST and DS.
            /// </summary>
            [XmlElement(ElementName = "BLOCK")]
            public int BlockId;
        }
    }
}
