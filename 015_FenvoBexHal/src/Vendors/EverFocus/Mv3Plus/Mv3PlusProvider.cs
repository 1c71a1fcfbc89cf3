/*
 * Maps the alarm, general and network settings documents onto classes that XmlSerializer reads and
 * writes, with one root class per document: ALARM_SETTING, GENERAL_SETTING and NETWORK_SETTING.
 * Many numeric elements are paired members. An XML-facing integer property has a getter that
 * derives the number from XmlIgnore'd bool? fields and a setter that decodes the number back into
 * them. The rest of the code can work with the booleans while the serializer only ever sees
 * integers. Getters turn null flags into 0, so a partially filled object still serializes to
 * numbers.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Each of the fifteen numbered EVENT_NUMnn elements binds to its own field. The fields start
    /// as new Event objects, so a document missing an element leaves a default Event in that slot.
    /// Serializing a fresh instance writes all fifteen elements.
    /// </summary>
    [XmlRoot(ElementName="ALARM_SETTING", IsNullable=false)]
    public class EventDeserializedFromXml
    {
        [XmlElement(ElementName="EVENT_NUM01")]
        public Event Event01 = new Event();
        [XmlElement(ElementName="EVENT_NUM02")]
        public Event Event02 = new Event();
        [XmlElement(ElementName="EVENT_NUM03")]
        public Event Event03 = new Event();
        [XmlElement(ElementName="EVENT_NUM04")]
        public Event Event04 = new Event();
        [XmlElement(ElementName="EVENT_NUM05")]
        public Event Event05 = new Event();
        [XmlElement(ElementName="EVENT_NUM06")]
        public Event Event06 = new Event();
        [XmlElement(ElementName="EVENT_NUM07")]
        public Event Event07 = new Event();
        [XmlElement(ElementName="EVENT_NUM08")]
        public Event Event08 = new Event();
        [XmlElement(ElementName="EVENT_NUM09")]
        public Event Event09 = new Event();
        [XmlElement(ElementName="EVENT_NUM10")]
        public Event Event10 = new Event();
        [XmlElement(ElementName="EVENT_NUM11")]
        public Event Event11 = new Event();
        [XmlElement(ElementName="EVENT_NUM12")]
        public Event Event12 = new Event();
        [XmlElement(ElementName="EVENT_NUM13")]
        public Event Event13 = new Event();
        [XmlElement(ElementName="EVENT_NUM14")]
        public Event Event14 = new Event();
        [XmlElement(ElementName="EVENT_NUM15")]
        public Event Event15 = new Event();
        /// <summary>
        /// This list is excluded from the XML. Only the fifteen numbered fields are read or
        /// written, so entries placed here never reach or come from the document.
        /// </summary>
        [XmlIgnore]
        public List<Event> Events = new List<Event>();
    }

    /// <summary>
    /// Each of the three sections is created up front, so code can set nested flags on a new Event
    /// without null checks.
    /// </summary>
    public class Event
    {
        [XmlElement(ElementName="ALARM_ID")]
        public EventIdentification EventIdentification = new EventIdentification();
        [XmlElement(ElementName="ALARM_TRIGGER")]
        public AlarmTrigger EventTrigger = new AlarmTrigger();
        [XmlElement(ElementName="ALARM_ACT")]
        public AlarmActions OutputActions = new AlarmActions();
    }

    public class EventIdentification
    {
        /// <summary>
        /// ENABLE packs the two flags into one number. Activated true with enabled false gives
        /// 0x80, both true gives 0x81, and activated false or null gives 0.
        /// </summary>
        [XmlElement(ElementName="ENABLE")]
        public int? EventState
        {
            get
            {
                // Enabled only counts once activated is true. A disabled event therefore
                // always writes 0, whatever EventEnabled holds.
                return (((this.EventActivated != true) ? 0 : ((this.EventEnabled != true) ? 0x80 : 0x81)));
            }

            // Only 0, 0x80 and 0x81 are decoded. Any other number, for example 1, leaves both
            // flags as they were, so on a fresh object they stay null and the getter writes 0
            // back.
            set
            {

                if (value == 0)
                {
                    this.EventActivated = false;
                    this.EventEnabled = false;
                }
                else if (value == 0x80)
                {
                    this.EventActivated = true;
                    this.EventEnabled = false;
                }
                else if (value == 0x81)
                {
                    this.EventActivated = true;
                    this.EventEnabled = true;
                }

            }
        }

        [XmlIgnore]
        public bool? EventActivated;
        [XmlIgnore]
        public bool? EventEnabled;
        [XmlElement(ElementName="NAME")]
        public string EventName;
        /// <summary>
        /// INACTIVE uses the boolean-as-integer pattern repeated throughout this file. The getter
        /// writes 1 only for true and 0 for false or null.
        /// </summary>
        [XmlElement(ElementName="INACTIVE")]
        public int StartupDisabledAsInteger
        {
            get
            {
                if (this.StartupDisabled == true)
                {
                    return 1;
                }

                return 0;
            }

            // XmlConvert.ToBoolean accepts the text "0" or "1" from the integer, so a value such
            // as 2 makes it throw FormatException instead of being treated as true.
            set
            {
                this.StartupDisabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? StartupDisabled;
        [XmlElement(ElementName="MASKTIME")]
        public int? TriggerMaskDuration;
        [XmlElement(ElementName="DELAY")]
        public int? TriggerDelayDuration;
        [XmlElement(ElementName="PRIORITY")]
        public Mv3PlusHttpEnums.EventPriority? EventPriority;

    }

    /// <summary>
    /// One of four XmlIgnore'd flags selects the trigger source, and TYPE carries it as a single
    /// code. The INPUT, SPEED, GVAL and ACC_* values are separate elements that sit alongside it.
    /// </summary>
    public class AlarmTrigger
    {
        [XmlElement(ElementName="TYPE")]
        public int? TriggerType
        {
            // The flags are checked in a fixed priority: input, speed, impact, acceleration. If
            // both InputEnabled and SpeedEnabled are true the result is 1, and with no flag true
            // it is 0.
            get
            {
                return (((this.InputEnabled == true) ? 1 : ((this.SpeedEnabled == true) ? 2 : ((this.ImpactEnabled == true) ? 4 : ((this.AccelrationEnabled == true) ? 8 : 0)))));
            }

            // The setter only ever sets a flag to true and never clears the others. A value
            // outside 1, 2, 4 and 8, such as 3, sets nothing, so the result depends on the false
            // defaults below.
            set
            {

                if (value == 1)
                {
                    this.InputEnabled = true;
                }

                if (value == 2)
                {
                    this.SpeedEnabled = true;
                }

                if (value == 4)
                {
                    this.ImpactEnabled = true;
                }

                if (value == 8)
                {
                    this.AccelrationEnabled = true;
                }

            }
        }

        [XmlElement(ElementName="INPUT")]
        public int? TriggerInput;
        /// <summary>
        /// Unlike most flags in this file, the four trigger flags start as false rather than null,
        /// so a new trigger reports TYPE 0.
        /// </summary>
        [XmlIgnore]
        public bool? InputEnabled = false;
        [XmlElement(ElementName="SPEED")]
        public int? SpeedValue;
        [XmlIgnore]
        public bool? SpeedEnabled = false;
        [XmlElement(ElementName="GVAL")]
        public int? AccelerationValue;
        [XmlIgnore]
        public bool? ImpactEnabled = false;
        /// <summary>
        /// The ACC_X, ACC_Y and ACC_Z flags are independent of TriggerType. They do not set or read
        /// AccelrationEnabled, which only the TYPE code 8 controls.
        /// </summary>
        [XmlElement(ElementName="ACC_X")]
        public int AccelerationXAsInteger
        {
            get
            {
                if (this.AccelerationXEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.AccelerationXEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? AccelerationXEnabled;
        [XmlElement(ElementName="ACC_Y")]
        public int AccelerationYAsInteger
        {
            get
            {
                if (this.AccelerationYEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.AccelerationYEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? AccelerationYEnabled;
        [XmlElement(ElementName="ACC_Z")]
        public int AccelerationZAsInteger
        {
            get
            {
                if (this.AccelerationZEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.AccelerationZEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? AccelerationZEnabled;
        /// <summary>
        /// Only TriggerType reads and writes this flag. It is the fourth and lowest-priority
        /// choice, producing TYPE 8 only when no other trigger flag is true.
        /// </summary>
        [XmlIgnore]
        public bool? AccelrationEnabled = false;
    }

    public class AlarmActions
    {
        /// <summary>
        /// PT_ENABLE is declared int? but decodes like the other flags. A null value becomes empty
        /// text, which XmlConvert.ToBoolean rejects with FormatException.
        /// </summary>
        [XmlElement(ElementName="PT_ENABLE")]
        public int? ProtectVideoEnableAsInteger
        {
            get
            {
                if (this.ProtectVideoEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.ProtectVideoEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? ProtectVideoEnabled;
        [XmlElement(ElementName="PT_PRE")]
        public int? PreAlarmDuration;
        [XmlElement(ElementName="PT_POST")]
        public int? PostAlarmDuration;
        [XmlElement(ElementName="PT_EV_REC")]
        public int EventRecordEnabledAsInteger
        {
            get
            {
                if (this.ActivateEventRecordEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.ActivateEventRecordEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? ActivateEventRecordEnabled;
        [XmlElement(ElementName="PT_CHMAP")]
        public int? ProtectCameraMask
        {
            // Each list entry becomes one bit, with index i shifted left by i. For example, [true,
            // false, true] gives 1 + 0 + 4 = 5, and an empty list gives 0.
            get
            {

                int retVal = 0;
                for (int i = 0; i < this.ProtectedCamerasEnabled.Count; i++)
                {
                    retVal += (Convert.ToInt32(this.ProtectedCamerasEnabled[i])) << i;
                }

                return retVal;
            }

            // Twelve entries are appended for bits 0 through 11, and null counts as 0. For
            // example, 5 appends true, false, true, then nine false. Bits above 0x800 are dropped.
            // The list is not cleared first, so the entries line up with bits 0 to 11 only when
            // the list was empty before the set.
            set
            {
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 1) == 1);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 2) == 2);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 4) == 4);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 8) == 8);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x10) == 16);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x20) == 32);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x40) == 64);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x80) == 128);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x100) == 256);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x200) == 512);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x400) == 1024);
                this.ProtectedCamerasEnabled.Add(((value ?? 0) & 0x800) == 2048);
            }
        }

        /// <summary>
        /// The position in this list is the bit position in PT_CHMAP. Only ProtectCameraMask writes
        /// it, and its initializer keeps the getter from seeing null.
        /// </summary>
        [XmlIgnore]
        public List<bool> ProtectedCamerasEnabled = new List<bool>();
        [XmlElement(ElementName="PT_FORCE_AUD_ON")]
        public int AudioEnabledAsInteger
        {
            get
            {
                if (this.AudioEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.AudioEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? AudioEnabled;
        [XmlElement(ElementName="MUX_ENABLE")]
        public int CameraCallupEnableAsInteger
        {
            get
            {
                if (this.CameraCallupEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.CameraCallupEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? CameraCallupEnabled;
        /// <summary>
        /// MUX_MODE, ALMOUT_MODE and BUZ_MODE share the same enum type, so they accept the same set
        /// of named values.
        /// </summary>
        [XmlElement(ElementName="MUX_MODE")]
        public Mv3PlusHttpEnums.OutputActionsMode? CameraCallupMode;
        [XmlElement(ElementName="MUX_TIME")]
        public int? CameraCallupDuration;
        /// <summary>
        /// MUX_TYPE is mapped onto a single flag, so only 0 and 1 round-trip. Any other number
        /// throws in the setter.
        /// </summary>
        [XmlElement(ElementName="MUX_TYPE")]
        public int? MuxDisplayTypeAsInteger
        {
            get
            {
                if (this.MuxDisplayEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.MuxDisplayEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? MuxDisplayEnabled;
        [XmlElement(ElementName="MUX_INDEX")]
        public Mv3PlusHttpEnums.CycleMultiplexDisplay? CycleMuxDisplayIndex;
        /// <summary>
        /// The six MUX_CHMAPn elements are kept as raw integers with no decoding. Whatever number
        /// is read is written back unchanged.
        /// </summary>
        [XmlElement(ElementName="MUX_CHMAP1")]
        public int? OneupMode;
        [XmlElement(ElementName="MUX_CHMAP2")]
        public int? FourupMode;
        [XmlElement(ElementName="MUX_CHMAP3")]
        public int? SixupMode;
        [XmlElement(ElementName="MUX_CHMAP4")]
        public int? EightupMode;
        [XmlElement(ElementName="MUX_CHMAP5")]
        public int? NineupMode;
        [XmlElement(ElementName="MUX_CHMAP6")]
        public int? TwelveupMode;
        /// <summary>
        /// ALMOUT does not use XmlConvert. Any positive value counts as enabled and zero or
        /// negative as disabled, so no input throws here, though reading back writes only 0 or 1.
        /// </summary>
        [XmlElement(ElementName="ALMOUT")]
        public int ActivateOutputEnableAsInteger
        {
            get
            {
                if (this.ActivateOutputEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.ActivateOutputEnabled = (value > 0);
            }

        }

        [XmlIgnore]
        public bool? ActivateOutputEnabled;
        [XmlElement(ElementName="ALMOUT_TYPE")]
        public int? ActivateOutputSelected
        {
            // Both flags must have a value or the result is 0. When both are set, true and true
            // gives 3, only the first gives 1, only the second gives 2, and neither gives 0.
            get
            {
                if (this.ActivateAlarmOut1.HasValue && this.ActivateAlarmOut2.HasValue)
                {
                    if (this.ActivateAlarmOut1 == true && this.ActivateAlarmOut2 == true)
                    {
                        return 3;
                    }

                    if (this.ActivateAlarmOut1 == true)
                    {
                        return 1;
                    }

                    if (this.ActivateAlarmOut2 == true)
                    {
                        return 2;
                    }
                }

                return 0;
            }

            // The low two bits are decoded and higher bits are ignored, with null treated as 0.
            // For example, 3 sets both outputs and 6 sets only the second. The flags always end up
            // non-null after a set.
            set
            {
                this.ActivateAlarmOut1 = ((value ?? 0) & 1) == 1;
                this.ActivateAlarmOut2 = ((value ?? 0) & 2) == 2;
            }

        }

        [XmlIgnore]
        public bool? ActivateAlarmOut1;
        [XmlIgnore]
        public bool? ActivateAlarmOut2;
        [XmlElement(ElementName="ALMOUT_MODE")]
        public Mv3PlusHttpEnums.OutputActionsMode? ActivateOutputMode;
        [XmlElement(ElementName="ALMOUT_TIME")]
        public int? ActivateOutputDuration;
        [XmlElement(ElementName="BUZ_ENABLE")]
        public int ActivateBuzzerEnabledAsInteger
        {
            get
            {
                if (this.ActivateBuzzerEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.ActivateBuzzerEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? ActivateBuzzerEnabled;
        [XmlElement(ElementName="BUZ_MODE")]
        public Mv3PlusHttpEnums.OutputActionsMode? ActivateBuzzerMode;
        [XmlElement(ElementName="BUZ_TIME")]
        public int? ActivateBuzzerDuration;
        /// <summary>
        /// EMAIL is kept as a raw integer rather than decoded into a flag.
        /// </summary>
        [XmlElement(ElementName="EMAIL")]
        public int? Email;
        /// <summary>
        /// SHUTDOWN follows the int?-typed flag pattern. Null or any value other than 0 or 1 makes
        /// the setter throw FormatException.
        /// </summary>
        [XmlElement(ElementName="SHUTDOWN")]
        public int? ShutdownDvrEnabledAsInteger
        {
            get
            {
                if (this.ShutdownDvrEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.ShutdownDvrEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? ShutdownDvrEnabled;
    }

    /// <summary>
    /// This root maps the general settings one element per member. Only BUZZER goes through a
    /// boolean backing field.
    /// </summary>
    [XmlRoot(ElementName="GENERAL_SETTING", IsNullable=false)]
    public class GeneralDeserializedFromXml
    {
        [XmlElement(ElementName="PWR_DELAY_ON")]
        public int? PowerDelayOn;
        [XmlElement(ElementName="PWR_DELAY_OFF")]
        public int? PowerDelayOff;
        [XmlElement(ElementName="LANGUAGE")]
        public Mv3PlusHttpEnums.Language? Language;
        [XmlElement(ElementName="VIDEO_SRC")]
        public Mv3PlusHttpEnums.VideoMode? VideoStandardType;
        [XmlElement(ElementName="DVRID")]
        public string DvrId;
        [XmlElement(ElementName="DVR_MODEL")]
        public string DvrModel;
        [XmlElement(ElementName="VEHICLE")]
        public string VehicleId;
        [XmlElement(ElementName="ASSIGN")]
        public string DepotName;
        /// <summary>
        /// BUZZER uses the same int? flag pattern as PT_ENABLE and SHUTDOWN. The getter writes 1
        /// only for true, and the setter throws for null or for numbers other than 0 and 1.
        /// </summary>
        [XmlElement(ElementName="BUZZER")]
        public int? BuzzerSettingAsInteger
        {
            get
            {
                if (this.BuzzerSettingEnabled == true)
                {
                    return 1;
                }

                return 0;
            }

            set
            {
                this.BuzzerSettingEnabled = XmlConvert.ToBoolean(value.ToString());
            }

        }

        [XmlIgnore]
        public bool? BuzzerSettingEnabled;

    }

    /// <summary>
    /// Unlike the alarm classes, the three sections here are not created up front. A document
    /// missing one leaves that field null, and writing an instance with a null section omits that
    /// element.
    /// </summary>
    [XmlRoot(ElementName="NETWORK_SETTING", IsNullable=false)]
    public class NetworkDeserializedFromXml
    {
        [XmlElement(ElementName="LAN")]
        public Lan Lan;
        [XmlElement(ElementName="SERVICE_PORT")]
        public ServicePort ServicePort;
        [XmlElement(ElementName="ALARMSERVER")]
        public AlarmServer AlarmServer;
    }

    /// <summary>
    /// The IPTYPE selector sits alongside both the STATIC_* and DYN_* address sets, and nothing in
    /// this class chooses between them or validates the address strings.
    /// </summary>
    public class Lan
    {
        [XmlElement(ElementName="IPTYPE")]
        public Mv3PlusHttpEnums.NetworkType? NetworkType;
        [XmlElement(ElementName="STATIC_IP")]
        public string StaticIpAddress;
        [XmlElement(ElementName="STATIC_MASK")]
        public string StaticSubnetMask;
        [XmlElement(ElementName="STATIC_GATEWAY")]
        public string StaticGateway;
        [XmlElement(ElementName="STATIC_DNS1")]
        public string StaticDnsServer1;
        [XmlElement(ElementName="STATIC_DNS2")]
        public string StaticDnsServer2;
        [XmlElement(ElementName="DYN_IP")]
        public string DhcpIpAddress;
        [XmlElement(ElementName="DYN_MASK")]
        public string DhcpSubnetMask;
        [XmlElement(ElementName="DYN_GATEWAY")]
        public string DhcpGateway;
        [XmlElement(ElementName="DYN_DNS1")]
        public string DhcpDnsServer1;
        [XmlElement(ElementName="DYN_DNS2")]
        public string DhcpDnsServer2;
        [XmlElement(ElementName="USER")]
        public string Username;
        /// <summary>
        /// USE_PWD is a raw nullable integer rather than a decoded flag, so any number read is
        /// written back unchanged.
        /// </summary>
        [XmlElement(ElementName="USE_PWD")]
        public int? UsePassword;
        [XmlElement(ElementName="HTTPPORT")]
        public int? HttpPort;
    }

    /// <summary>
    /// These elements carry the same names as those in Lan, minus the DYN_* set. Because the two
    /// are separate types nested under different parent elements, reading one never fills the
    /// other.
    /// </summary>
    public class ServicePort
    {
        [XmlElement(ElementName="IPTYPE")]
        public Mv3PlusHttpEnums.NetworkType? NetworkType;
        [XmlElement(ElementName="STATIC_IP")]
        public string StaticIpAddress;
        [XmlElement(ElementName="STATIC_MASK")]
        public string StaticSubnetMask;
        [XmlElement(ElementName="STATIC_GATEWAY")]
        public string StaticGateway;
        [XmlElement(ElementName="STATIC_DNS1")]
        public string StaticDnsServer1;
        [XmlElement(ElementName="STATIC_DNS2")]
        public string StaticDnsServer2;
        [XmlElement(ElementName="USER")]
        public string Username;
        [XmlElement(ElementName="USE_PWD")]
        public int? UsePassword;
        [XmlElement(ElementName="HTTPPORT")]
        public int? HttpPort;
    }
}
