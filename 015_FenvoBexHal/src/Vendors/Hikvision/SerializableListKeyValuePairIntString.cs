using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// List of (value, description) pairs of a camera ability that survives the XML copy of the
    /// device state (KeyValuePair itself serializes empty). Written as Item elements with Key and
    /// Value attributes.
    /// </summary>
    public class SerializableListKeyValuePairIntString : List<KeyValuePair<int, string>>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;

            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                Add(new KeyValuePair<int, string>(XmlConvert.ToInt32(reader.GetAttribute("Key")), reader.GetAttribute("Value")));
                reader.Skip();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var pair in this)
            {
                writer.WriteStartElement("Item");
                writer.WriteAttributeString("Key", XmlConvert.ToString(pair.Key));
                writer.WriteAttributeString("Value", pair.Value);
                writer.WriteEndElement();
            }
        }
    }
}
