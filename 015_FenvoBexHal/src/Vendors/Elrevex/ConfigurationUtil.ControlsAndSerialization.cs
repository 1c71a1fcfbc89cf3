/*
 * Helpers that fill Windows Forms controls from device capability data, and that convert
 * configuration objects between XML, JSON and dynamic objects. GetJsonObjectFromXml turns
 * serialized XML into a dynamic JSON tree, and PopulateQuality reads "tag" and "text" members from
 * such a tree. PopulateDataOnCombobox then binds the resulting key/value pairs to a combo box.
 * SetDefaultsToNumericControl and SetAutoControlStatus prepare the CustomNumericUpDown wrappers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class ConfigurationUtil
    {

        private static void SetAutoControlStatus(CustomNumericUpDown customControl, bool isNumericUpdown)
        {
            // A checked auto box disables the data control, so the user can't set a value while it
            // is automatic.
            bool autoControlStatus = customControl.AutoData.Checked;
            // The caller must pass the flag that matches the control's real type, or the cast
            // throws InvalidCastException.
            if (isNumericUpdown)
            {
                ((System.Windows.Forms.NumericUpDown)customControl.DataControl).Enabled = autoControlStatus ? false : true;
            }
            else
            {
                ((System.Windows.Forms.ComboBox)customControl.DataControl).Enabled = autoControlStatus ? false : true;
            }
        }

        /// <summary>
        /// Entries are keyed by val as a string, so a repeated val makes Dictionary.Add throw.
        /// </summary>
        private static void PopulateQuality(dynamic descreteValues, Dictionary<string, string> values, int i, int val)
        {
            if ((string)(descreteValues[i].tag).Value == "low")
            {
                values.Add(Convert.ToString(val), "Fine");
            }
            else if ((string)(descreteValues[i].tag).Value == "fine")
            {
                values.Add(Convert.ToString(val), "Low");
            }
            else
            {
                // Any tag other than the two handled above keeps the entry's own text as its
                // label.
                values.Add(Convert.ToString(val), (string)(descreteValues[i]).text.Value);
            }
        }

        private static void PopulateDataOnCombobox(CustomNumericUpDown customControl, int def, Dictionary<string, string> values)
        {
            // Clearing DataSource first drops any earlier binding before the new one is attached.
            // DisplayMember and ValueMember name KeyValuePair properties, so the label is shown
            // and the key is stored. SelectedValue is def as a string, which matches the string
            // keys.
            System.Windows.Forms.BindingSource binding = new System.Windows.Forms.BindingSource();
            binding.DataSource = values;
            ((System.Windows.Forms.ComboBox)customControl.DataControl).DataSource = null;
            ((System.Windows.Forms.ComboBox)customControl.DataControl).DataSource = binding;
            ((System.Windows.Forms.ComboBox)customControl.DataControl).DisplayMember = "Value";
            ((System.Windows.Forms.ComboBox)customControl.DataControl).ValueMember = "Key";
            ((System.Windows.Forms.ComboBox)customControl.DataControl).SelectedValue = Convert.ToString(def);
        }


        private static void SetDefaultsToNumericControl(CustomNumericUpDown customControl, int min, int max, int step, int def)
        {
            // CapMin and CapMax keep the device range. The inner control itself is fixed to the
            // range 0 to 65535.
            customControl.CapMax = max;
            customControl.CapMin = min;
            customControl.Current = def;
            ((System.Windows.Forms.NumericUpDown)customControl.DataControl).Value = def;
            ((System.Windows.Forms.NumericUpDown)customControl.DataControl).Minimum = 0;
            ((System.Windows.Forms.NumericUpDown)customControl.DataControl).Maximum = 65535;
            ((System.Windows.Forms.NumericUpDown)customControl.DataControl).Increment = step;
        }

        public static string[] GetSupportedSensitivity()
        {
            // Ten levels, from 0 to 90 in steps of 10.
            return new string[] { "0", "10", "20", "30", "40", "50", "60", "70", "80", "90" };
        }




        public static dynamic DeserializeXmlData(string configurationDataInXml, Type typeOfConfigurationObject)
        {
            string xmlString = configurationDataInXml;
            System.Xml.Serialization.XmlSerializer xmlserializer = new System.Xml.Serialization.XmlSerializer(typeOfConfigurationObject);

            // The XML string is encoded as UTF-8 so the serializer can read it from a stream.
            MemoryStream memoryStream = new MemoryStream(StringToUtf8ByteArray(xmlString));

            XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);



            return xmlserializer.Deserialize(memoryStream);
        }

        private static byte[] StringToUtf8ByteArray(string xmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(xmlString);
        }

        public static XmlDocument SerializeObjectIntoXml(object serializeObject, Type typeOfSerializeObject)
        {
            XmlDocument doc = new XmlDocument();
            XmlWriterSettings settings = new XmlWriterSettings();
            // Omitting the declaration lets the output be assigned straight to InnerXml.
            settings.OmitXmlDeclaration = true;
            System.IO.StringWriter writer = new System.IO.StringWriter();

            XmlWriter nsWriter = XmlWriter.Create(writer, settings);
            XmlSerializer s = new XmlSerializer(typeOfSerializeObject);
            // serialize
            s.Serialize(nsWriter, serializeObject);
            doc.InnerXml = writer.ToString();
            XmlElement root = doc.DocumentElement;
            // XmlSerializer adds the xsi and xsd namespace declarations by default, and these
            // lines remove them from the root.
            root.RemoveAttribute("xmlns:xsi");
            root.RemoveAttribute("xmlns:xsd");

            return doc;
        }


        public static dynamic GetJsonObjectFromXml(System.Xml.XmlDocument xmlDocument)
        {
            string json = JsonConvert.SerializeXmlNode(xmlDocument, Newtonsoft.Json.Formatting.Indented);
            // Json.NET marks attributes with "@" and text nodes with "#text". Stripping these
            // marks gives plain names such as "tag" and "text", which PopulateQuality reads.
            json = json.Replace("@", "").Replace("#", "");
            return JsonConvert.DeserializeObject(json);
        }

        public static T DeserializeFromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static dynamic GetJsonObjectFromString(string jsonString)
        {
            // Null or empty input returns null instead of calling the parser.
            if (String.IsNullOrEmpty(jsonString))
            {
                return null;
            }

            return JsonConvert.DeserializeObject(jsonString);
        }
    }
}
