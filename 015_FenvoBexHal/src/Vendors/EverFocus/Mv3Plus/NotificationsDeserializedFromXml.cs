/*
 * Maps the device's system alarm settings XML to objects through XmlSerializer: the root holds one
 * NotificationSettings per SYS_EVENT_01 to SYS_EVENT_11 element. Each setting keeps its switches
 * as nullable booleans that the serializer skips, and reads and writes them through integer
 * properties that carry the 0/1 values found in the XML.
 */
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Each field starts as a fresh NotificationSettings, so an event element missing from the XML
    /// leaves an object with every value null instead of a null field.
    /// </summary>
    [XmlRoot(ElementName = "SYSTEM_ALARM_SETTING", IsNullable = false)]
    public class NotificationsDeserializedFromXml
    {
        [XmlElement(ElementName = "SYS_EVENT_01")]
        public NotificationSettings Videoloss = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_02")]
        public NotificationSettings Temparature = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_03")]
        public NotificationSettings Storage = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_04")]
        public NotificationSettings RecordOff = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_05")]
        public NotificationSettings Fan = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_06")]
        public NotificationSettings SystemEvent06 = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_07")]
        public NotificationSettings SystemEvent07 = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_08")]
        public NotificationSettings SystemEvent08 = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_09")]
        public NotificationSettings SystemEvent09 = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_10")]
        public NotificationSettings SystemEvent10 = new NotificationSettings();

        [XmlElement(ElementName = "SYS_EVENT_11")]
        public NotificationSettings SystemEvent11 = new NotificationSettings();
    }

    /// <summary>
    /// Holds the outputs, mode and timeout of one alarm event; the bool fields are the ones to use
    /// in code, and the *AsInteger properties exist only for serialization.
    /// </summary>
    public class NotificationSettings
    {
        [XmlIgnore]
        public bool? BuzzerEnabled;
        
        [XmlIgnore]
        public bool? FaultLedEnabled;
        
        [XmlIgnore]
        public bool? Relay1Enabled;

        [XmlIgnore]
        public bool? Relay2Enabled;

        [XmlIgnore]
        public bool? RecordToSsdEnabled;

        /// <summary>
        /// Mode and Timeout are written to the XML directly and need no boolean mapping.
        /// </summary>
        [XmlElement(ElementName = "MODE")]
        public Mv3PlusHttpEnums.SystemAlarmsMode? Mode;

        [XmlElement(ElementName = "TIMEOUT")]
        public int? Timeout;

        /// <summary>
        /// XmlSerializer reads and writes this property in place of BuzzerEnabled; the four
        /// properties below follow the same pattern.
        /// </summary>
        [XmlElement(ElementName = "BUZZER")]
        public int? BuzzerEnableAsInteger
        {
            get
            {
                // A null flag and a false flag both serialize as 0, so output always has an
                // explicit 0 or 1 for each switch.
                if (BuzzerEnabled.HasValue && BuzzerEnabled == true)
                    return 1;
                return 0;
            }
            // The integer is turned into text for XmlConvert.ToBoolean, which accepts "1" and "0";
            // any other number, such as 2, throws a FormatException and stops deserialization.
            set { BuzzerEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "FAULT_LED")]
        public int? FaultLedEnableAsInteger
        {
            get
            {
                if (FaultLedEnabled.HasValue && FaultLedEnabled == true)
                    return 1;
                return 0;
            }
            set { FaultLedEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "RELAY_1")]
        public int? Relay1EnableAsInteger
        {
            get
            {
                if (Relay1Enabled.HasValue && Relay1Enabled == true)
                    return 1;
                return 0;
            }
            set { Relay1Enabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "RELAY_2")]
        public int? Relay2EnableAsInteger
        {
            get
            {
                if (Relay2Enabled.HasValue && Relay2Enabled == true)
                    return 1;
                return 0;
            }
            set { Relay2Enabled = XmlConvert.ToBoolean(value.ToString()); }
        }

        [XmlElement(ElementName = "RECORD_SSD")]
        public int? RecordToSsdAsInteger
        {
            get
            {
                if (RecordToSsdEnabled.HasValue && RecordToSsdEnabled == true)
                    return 1;
                return 0;
            }
            set { RecordToSsdEnabled = XmlConvert.ToBoolean(value.ToString()); }
        }
    }
}
