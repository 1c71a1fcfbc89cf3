/*
 * Maps the list of recorder input channels. Each channel has an id, a name and one or more source
 * descriptors with the camera address and port, all kept as strings.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision.IsApi
{
    /// <summary>
    /// ISAPI ContentMgmt/InputProxy/channels answer: the IP cameras of the recorder.
    /// </summary>
    [System.SerializableAttribute()]
    public class InputProxyChannelList
    {
        /// <summary>
        /// Channels appear as repeated InputProxyChannel elements directly under the root, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("InputProxyChannel")]
        public InputProxyChannelListInputProxyChannel[] InputProxyChannel { get; set; }
    }

    [System.SerializableAttribute()]
    public class InputProxyChannelListInputProxyChannel
    {
        public string id { get; set; }

        public string name { get; set; }

        [XmlElement("sourceInputPortDescriptor")]
        public InputProxyChannelListInputProxyChannelSourceInputPortDescriptor[] sourceInputPortDescriptor { get; set; }
    }

    [System.SerializableAttribute()]
    public class InputProxyChannelListInputProxyChannelSourceInputPortDescriptor
    {
        public string ipAddress { get; set; }

        public string managePortNo { get; set; }
    }
}
