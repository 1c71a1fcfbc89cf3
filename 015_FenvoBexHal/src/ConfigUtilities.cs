/*
 * Moves values between WinForms input controls and nullable values. A PapayaWhip background, an
 * indeterminate check state, a cleared combo selection or a 1970 date stands for "no value", so
 * SetValue with null followed by GetValue reads back null. It also attaches one change handler to
 * every input control in a container tree, and fills combo boxes from enums whose display names
 * come from XmlEnum attributes. It converts objects to and from XML with XmlSerializer. The combo
 * helpers and GetValue(ComboBox) rely on each other: binding makes the int dictionary key the
 * value member, which is what the getter unboxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml;

namespace FenvoBex.Hal
{
    public class ConfigUtilities
    {
        /// <summary>
        /// SetValue(DateTimePicker) stores this date for null. GetValue(DateTimePicker) compares
        /// against an equal local date, so a real value of 1970-01-01 00:00:00 also reads back as
        /// null.
        /// </summary>
        public static DateTime DateTimeMinimum = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// Marks "no value": the setters paint this color for null, and the TextBox and
        /// NumericUpDown getters treat a control with this background as empty whatever its Text or
        /// Value.
        /// </summary>
        private static Color BackColor = Color.PapayaWhip;

        public static string GetValue(TextBox ctrl)
        {
            // Only SetValue changes the color here, so a control left empty by a null SetValue
            // still returns null after the user types into it, until SetValue is called with a
            // value.
            if (ctrl.BackColor != BackColor)
                return ctrl.Text;

            return null;
        }

        public static bool? GetValue(CheckBox ctrl)
        {
            // Indeterminate is the null marker written by SetValue(CheckBox).
            if (ctrl.CheckState != CheckState.Indeterminate)
                return ctrl.Checked;

            return null;
        }

        public static int? GetValue(NumericUpDown ctrl)
        {
            if (ctrl.BackColor != BackColor)
                return (int) ctrl.Value;

            return null;
        }

        public static int? GetValue(ComboBox ctrl)
        {
            // SelectedValue is unboxed straight to int, so the combo must be bound with int
            // values, as BindComboBoxWithValues does with dictionary keys; any other value type
            // throws InvalidCastException.
            if (ctrl.SelectedIndex != -1 && ctrl.SelectedValue != null)
                return (int) ctrl.SelectedValue;

            return null;
        }

        public static bool? GetValue(RadioButton ctrl)
        {
            // Only a missing control gives null; this getter does not read the marker color set by
            // SetValue(RadioButton, null).
            if (ctrl == null)
                return null;

            return ctrl.Checked;
        }

        public static DateTime? GetValue(DateTimePicker ctrl)
        {
            DateTime dtMin = new DateTime(1970, 1, 1, 0, 0, 0);
            if (ctrl.Value == dtMin)
                return null;

            return ctrl.Value;
        }

        public static void SetValue(Label ctrl, string value)
        {
            if (value != null)
            {
                ctrl.Text = value;
                ctrl.BackColor = SystemColors.Window;
            }
            else
            {
                ctrl.Text = string.Empty;
                ctrl.BackColor = BackColor;
            }
        }

        public static void SetValue(Label ctrl, int? value)
        {
            if (value != null)
            {
                ctrl.Text = value.ToString();
                ctrl.BackColor = SystemColors.Window;
            }
            else
            {
                ctrl.Text = string.Empty;
                ctrl.BackColor = BackColor;
            }
        }

        public static void SetValue(TextBox ctrl, string value)
        {
            if (value != null)
            {
                ctrl.Text = value;
                ctrl.BackColor = SystemColors.Window;
            }
            else
            {
                ctrl.Text = string.Empty;
                ctrl.BackColor = BackColor;
            }
        }

        public static void SetValue(CheckBox ctrl, bool? value)
        {
            if (value != null)
            {
                // Reset the checkbox
                ctrl.CheckState = CheckState.Unchecked;
                // Checked already reports true while the state is Indeterminate, so assigning true
                // from there would change nothing and leave the box indeterminate. The reset above
                // makes the assignment always take effect.
                ctrl.Checked = (bool)value;
            }
            else
            {
                ctrl.CheckState = CheckState.Indeterminate;
            }
        }

        public static void SetValue(NumericUpDown ctrl, int? value)
        {
            // Out-of-range values are handled like null. With Minimum 0 and Maximum 100, a value
            // of 150 leaves Value untouched and paints the marker color, so GetValue then returns
            // null. Checking the range first avoids the exception NumericUpDown raises for values
            // outside its bounds.
            if (value != null && value >= ctrl.Minimum && value <= ctrl.Maximum)
            {
                ctrl.Value = (Int32)value;
                ctrl.BackColor = SystemColors.Window;
            }
            else
            {
                ctrl.BackColor = BackColor;
            }
        }

        public static void SetValue(ComboBox ctrl, int? value)
        {
            if (value != null)
            {
                ctrl.SelectedValue = (Int32)value;
            }
            else
            {
                // Index -1 is what GetValue(ComboBox) reads as null.
                ctrl.SelectedIndex = -1;
            }
        }

        public static void SetValue(DateTimePicker ctrl, DateTime? value)
        {
            if (value != null)
            {
                ctrl.Value = (DateTime) value;
            }
            else
            {
                // Set it to the minimum
                DateTime minDate = ConfigUtilities.DateTimeMinimum;
                // MinDate is lowered first because the picker rejects a Value below its MinDate.
                ctrl.MinDate = minDate;
                ctrl.Value = minDate;
            }
        }

        public static void SetValue(RadioButton ctrl, bool? value)
        {
            if (value != null)
            {
                ctrl.Checked = (bool)value;
                // Restores the normal background so an earlier null marker goes away once a value
                // is set.
                ctrl.BackColor = SystemColors.Window;
            }
            else
            {
                ctrl.BackColor = BackColor;
            }
        }
        #region Adding change Handler
        /// <summary>
        /// Walks the container's children recursively and attaches the handler to each input
        /// control's change event. It only descends into controls that are not one of the listed
        /// input types. ComboBox uses SelectionChangeCommitted, which is raised for user selections
        /// but not for a SelectedValue set by code, unlike the other events hooked here. Calling
        /// this twice on the same tree subscribes the handler twice.
        /// </summary>
        public static void AddOnChangeHandlerAndToolTipToInputControls(Control ctrl, EventHandler eventHandler)
        {
            foreach (Control control in ctrl.Controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).TextChanged += eventHandler;
                }
                else if (control is CheckBox)
                {
                    ((CheckBox)control).CheckedChanged += eventHandler;
                }
                else if (control is RadioButton)
                {
                    ((RadioButton)control).CheckedChanged += eventHandler;
                }
                else if (control is ListBox)
                {
                    ((ListBox)control).SelectedIndexChanged += eventHandler;
                }
                else if (control is ComboBox)
                {
                    ((ComboBox)control).SelectionChangeCommitted += eventHandler;
                }
                else if (control is DateTimePicker)
                {
                    ((DateTimePicker)control).ValueChanged += eventHandler;
                }
                else if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).ValueChanged += eventHandler;

                    // Each NumericUpDown gets its own ToolTip instance, which shows its allowed
                    // range.
                    SetToolTip(new ToolTip(), (NumericUpDown)control);
                }
                else if (control.Controls.Count > 0)
                {
                    AddOnChangeHandlerAndToolTipToInputControls(control, eventHandler);
                }
            }
        }

        public static void SetToolTip(ToolTip toolTip, NumericUpDown ctrl)
        {
            // With Minimum 0 and Maximum 255 the hint is the localized text followed by " 0 and
            // 255.". The hint is set on each child of the spinner, not on the spinner itself.
            string inputHint = string.Format(CoordinatorText.GetText(TextId.CommonNumericUpDownToolTip) + " {0} and {1}.", ctrl.Minimum.ToString(), ctrl.Maximum.ToString());
            foreach (Control control in ctrl.Controls)
            {
                toolTip.SetToolTip(control, inputHint);
            }
        }
        #endregion
        /// <summary>
        /// Returns the XmlEnumAttribute name of the field that matches the value, or else the plain
        /// member name. A value that matches no single field, such as a flag combination or an
        /// undefined number, finds no field, and Enum.GetName then returns null.
        /// </summary>
        public static string GetNameAttributeFromEnum(Enum e)
        {
            string nameAttribute = String.Empty;
            Type type = e.GetType();
            FieldInfo fi = type.GetField(e.ToString("G"));
            if (fi != null && fi.IsDefined(typeof(XmlEnumAttribute), false))
            {
                nameAttribute = ((XmlEnumAttribute)fi.GetCustomAttributes(typeof(XmlEnumAttribute), false)[0]).Name;
            }
            else
            {
                nameAttribute = Enum.GetName(type, e);
            }

            return nameAttribute;
        }

        public static int GetEnumValueFromEnumAttribute(Type enumType, string attribute)
        {
            // Matching ignores case. The first member in Enum.GetValues order whose XML name or
            // member name equals the text wins, and no match throws.
            foreach (Enum e in Enum.GetValues(enumType))
            {
                if (GetNameAttributeFromEnum(e).Equals(attribute, StringComparison.OrdinalIgnoreCase))
                {
                    // The boxed underlying value is unboxed as int, which only succeeds when the
                    // enum's underlying type is int.
                    return (int)Convert.ChangeType(e, Enum.GetUnderlyingType(enumType));
                }
            }

            //The attribute was not defined in the xml or does not match any Enum Attribute
            throw new System.Exception(String.Format("Cannot find enum with the given attribute name '{0}'", attribute));
        }

        /// <summary>
        /// Maps each member's numeric value to its XML name. Two members that share one value make
        /// Add throw, because the key repeats.
        /// </summary>
        public static Dictionary<int, string> EnumToDictionary(Type enumType)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            foreach (Enum e in Enum.GetValues(enumType))
            {
                object value = Convert.ChangeType(e, Enum.GetUnderlyingType(enumType));
                dic.Add((int)value, ConfigUtilities.GetNameAttributeFromEnum(e));
            }
            return dic;
        }

        public static Dictionary<int, string> PopulateComboBoxWithEnum(ComboBox cb, Type type)
        {
            // The data source is cleared before Items.Clear because the item list cannot be
            // changed while a data source is attached.
            cb.DataSource = null;
            cb.Items.Clear();
            Dictionary<int, string> dic = EnumToDictionary(type);
            BindComboBoxWithValues(cb, dic);
            return dic;
        }

        public static void BindComboBoxWithValues(ComboBox cb, Dictionary<int, string> values)
        {
            // An empty dictionary leaves the combo unbound; PopulateComboBoxWithEnum has already
            // cleared it, so the combo ends up empty.
            if (values.Count == 0)
                return;
            BindingSource bindingSource = new BindingSource();
            bindingSource.DataSource = values;
            cb.DataSource = bindingSource;
            // Binding a dictionary yields KeyValuePair items, so the displayed text is the name
            // and SelectedValue is the int key read by GetValue(ComboBox).
            cb.DisplayMember = "Value";
            cb.ValueMember = "Key";
        }

        #region XML Methods
        //Serialization
        public static string GetXML(Type type, object obj)
        {
            // Writing to a StringWriter makes the XML declaration name UTF-16 and keeps the
            // default xsi and xsd namespace declarations.
            XmlSerializer x = new XmlSerializer(type);
            StringWriter sw = new StringWriter();
            x.Serialize(sw, obj);
            return sw.ToString();
        }

        public static string GetXmlFromSerializedObject(Type type, object obj)
        {
            XmlSerializer x = new XmlSerializer(type);
            MemoryStream memStream = new MemoryStream();
            XmlTextWriter xmlWriter = new XmlTextWriter(memStream, Encoding.UTF8);

            // Remove namespace
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding xsi
            // and xsd declarations on the root.
            ns.Add("", "");
            x.Serialize(xmlWriter, obj, ns);

            // Get the XML back out of the memory stream
            memStream = (MemoryStream)xmlWriter.BaseStream;
            // The UTF8 writer emits a byte order mark before the XML. Decoding keeps it as a
            // leading U+FEFF character, which the check below strips.
            string strXML = new System.Text.UTF8Encoding().GetString(memStream.ToArray());

            string UNICODE_BYTE_ORDER_MARKER = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());

            if (strXML.StartsWith(UNICODE_BYTE_ORDER_MARKER))
            {
                // Remove the byte order mark in front of the XML
                strXML = strXML.Remove(0, UNICODE_BYTE_ORDER_MARKER.Length);
            }
            return strXML;
        }

        //Deserialization
        public static object GetDeserializedObjectFromXml(Type type, string xmlObject, string rootElement)
        {
            // Null or empty input returns null before any serializer is created.
            if (string.IsNullOrEmpty(xmlObject))
                return null;

            XmlSerializer x = null;
            if (rootElement == null)
                x = new XmlSerializer(type);
            else
            {
                //Root Element Attribute.
                // Specifies the XML element name and namespace of an XML root element.
                // Remark :  necessary for when the xml is not returning the element type but an array instead
                XmlRootAttribute xmlRoot = new XmlRootAttribute(rootElement);
                // With this override the document's root must be named rootElement, not the name
                // the type would otherwise map to.
                x = new XmlSerializer(type, xmlRoot);
            }

            // Remove characters of the XML that are not part of the standard
            string cleanedXml = RemoveNonUtf8CompliantCharacters(xmlObject);

            MemoryStream mem = new MemoryStream(new UTF8Encoding().GetBytes(cleanedXml));

            try
            {
                StringReader stringReader = new StringReader(xmlObject);
                XmlReaderSettings setting = new XmlReaderSettings();
                // Turning off character checking lets the reader accept characters that XML
                // disallows instead of failing on them.
                setting.CheckCharacters = false; // This is where the monsters are!!
                XmlReader xmlReader = XmlReader.Create(stringReader, setting);

                return x.Deserialize(xmlReader);
            }catch (Exception ee)
            {
                // In the format, {0} is the newline, {1} the type, {2} the exception message and
                // {3} the cleaned text. The message goes to the console and the exception is then
                // rethrown to the caller.
                string errorMessage = string.Format("Error deserializing type [{1}]. {0}Details: {2} {0}XML:{0}{3}", Environment.NewLine, type, ee.Message, cleanedXml);
                
                Console.WriteLine("");
                Console.WriteLine("**************************************************************************************");
                Console.WriteLine(errorMessage);                
                Console.WriteLine("**************************************************************************************");
                throw ee;
            }
        }
        private static string RemoveNonUtf8CompliantCharacters(string in_string)
        {
            // Keeps tab, line feed, carriage return and the two ranges below. It drops other
            // control characters, U+FFFE and U+FFFF, and every UTF-16 surrogate code unit, so any
            // character outside the Basic Multilingual Plane is removed entirely.
            if (in_string == null) return null;
            StringBuilder sbOutput = new StringBuilder();
            foreach (char ch in in_string)
            {
                if ((ch >= 0x0020 && ch <= 0xD7FF) ||
                    (ch >= 0xE000 && ch <= 0xFFFD) ||
                    ch == 0x0009 ||
                    ch == 0x000A ||
                    ch == 0x000D)
                {
                    sbOutput.Append(ch);
                }
            }
            return sbOutput.ToString();
        }

        public static object GetDeserializedObjectFromXml(Type type, string xmlObject)
        {
            // Passes no root override, so the root element must be the one the type maps to.
            return GetDeserializedObjectFromXml(type, xmlObject, null);
        }
        #endregion
    }
}
