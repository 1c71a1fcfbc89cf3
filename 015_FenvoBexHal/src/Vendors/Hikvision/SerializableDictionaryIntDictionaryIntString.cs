/*
 * Turns a two-level map of whole numbers to text into XML and back, so it can be copied through
 * XML serialization. WriteXml emits one Resolution element per outer key, each holding one Item
 * element per inner pair. ReadXml walks the same shape and rebuilds the map.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Frame rate abilities per resolution (resolution to (value to description)) that survive the
    /// XML copy of the device state. Written as Resolution elements holding Item elements.
    /// </summary>
    public class SerializableDictionaryIntDictionaryIntString : Dictionary<int, Dictionary<int, string>>, IXmlSerializable
    {
        public XmlSchema GetSchema()
        {
            // Returning null leaves the element shape to ReadXml and WriteXml alone.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The empty flag has to be read before ReadStartElement moves past the element, or an
            // empty wrapper would make the final ReadEndElement fail.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;

            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                var values = new Dictionary<int, string>();
                // The inner map is stored before its items are read, so a Resolution with no Items
                // still keeps its key with an empty map.
                this[XmlConvert.ToInt32(reader.GetAttribute("Key"))] = values;
                bool isEmptyResolution = reader.IsEmptyElement;
                reader.ReadStartElement();
                if (isEmptyResolution)
                    continue;

                while (reader.MoveToContent() == XmlNodeType.Element)
                {
                    // Each Item is read only from its attributes, and Skip then moves past the
                    // whole element, including any content it holds.
                    values[XmlConvert.ToInt32(reader.GetAttribute("Key"))] = reader.GetAttribute("Value");
                    reader.Skip();
                }
                // This closes the current Resolution. The outer ReadEndElement below closes the
                // wrapper that ReadStartElement opened.
                reader.ReadEndElement();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // No wrapper element is written here, because the serializer writes it around this
            // content; that matches the wrapper ReadXml consumes.
            foreach (var resolution in this)
            {
                writer.WriteStartElement("Resolution");
                writer.WriteAttributeString("Key", XmlConvert.ToString(resolution.Key));
                foreach (var pair in resolution.Value)
                {
                    writer.WriteStartElement("Item");
                    writer.WriteAttributeString("Key", XmlConvert.ToString(pair.Key));
                    writer.WriteAttributeString("Value", pair.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
