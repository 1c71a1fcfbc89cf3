/*
 * Defines the types that XmlSerializer maps the recorder's setting documents onto: one root each
 * for camera, alarm and holiday settings, plus seven event classes that each carry the same seven
 * on/off switches. Each slot field starts as a fresh instance, so after a read every CH, ALARM or
 * HOLIDAY slot is non-null whether or not its element was present. Each switch is a bool? used by
 * code, while a paired int property carries the XML element, so the switch is written as 0 or 1.
 * Nullable value fields stay null when their element is absent, so callers can tell settings that
 * were never read from real zeros. The list fields are neither read nor written by the serializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>
    /// Camera.xml: recording and picture settings of each channel, CH01 to CH16. Cameras lists the
    /// channels the recorder has (Tvr20Http.PopulateCamerasList).
    /// </summary>
    [XmlRoot(ElementName = "CAMERA_SETTING", IsNullable = false)]
    public class CameraDeserializedFromXml
    {
        /// <summary>
        /// The initializer means XmlSerializer never leaves this slot null. A document without CH01
        /// keeps the empty Camera, whose fields are all null, and writing the object back always
        /// emits a CH01 element. The same holds for CH02 to CH16.
        /// </summary>
        [XmlElement(ElementName = "CH01")]
        public Camera Camera1 = new Camera();

        /// <summary>
        /// Only the ElementName in this attribute decides which element fills the slot. Renaming
        /// the field leaves the XML unchanged, while changing ElementName changes which channel
        /// lands here.
        /// </summary>
        [XmlElement(ElementName = "CH02")]
        public Camera Camera2 = new Camera();

        [XmlElement(ElementName = "CH03")]
        public Camera Camera3 = new Camera();

        [XmlElement(ElementName = "CH04")]
        public Camera Camera4 = new Camera();

        [XmlElement(ElementName = "CH05")]
        public Camera Camera5 = new Camera();

        [XmlElement(ElementName = "CH06")]
        public Camera Camera6 = new Camera();

        [XmlElement(ElementName = "CH07")]
        public Camera Camera7 = new Camera();

        [XmlElement(ElementName = "CH08")]
        public Camera Camera8 = new Camera();

        [XmlElement(ElementName = "CH09")]
        public Camera Camera9 = new Camera();

        [XmlElement(ElementName = "CH10")]
        public Camera Camera10 = new Camera();

        [XmlElement(ElementName = "CH11")]
        public Camera Camera11 = new Camera();

        [XmlElement(ElementName = "CH12")]
        public Camera Camera12 = new Camera();

        [XmlElement(ElementName = "CH13")]
        public Camera Camera13 = new Camera();

        [XmlElement(ElementName = "CH14")]
        public Camera Camera14 = new Camera();

        [XmlElement(ElementName = "CH15")]
        public Camera Camera15 = new Camera();

        [XmlElement(ElementName = "CH16")]
        public Camera Camera16 = new Camera();

        /// <summary>
        /// XmlIgnore keeps Cameras out of both reading and writing. It is empty right after
        /// deserialization, and entries added to it are not written back.
        /// </summary>
        [XmlIgnore]
        public List<Camera> Cameras = new List<Camera>();

        /// <summary>
        /// XmlSerializer builds each Camera through the implicit parameterless constructor. If a
        /// constructor with parameters is added, a parameterless one must be kept beside it or
        /// loading fails.
        /// </summary>
        public class Camera
        {
            /// <summary>
            /// An absent TITLE element leaves null, while an empty TITLE element gives an empty
            /// string, so the two cases stay distinct.
            /// </summary>
            [XmlElement(ElementName = "TITLE")]
            public string Title;

            /// <summary>
            /// REC_MODE text is matched against the members of Tvr20Enums.RecordMode. Text that
            /// matches none makes XmlSerializer throw InvalidOperationException, and the whole
            /// document fails to load.
            /// </summary>
            [XmlElement(ElementName = "REC_MODE")]
            public Tvr20Enums.RecordMode? RecordMode;

            /// <summary>
            /// Covert is the value code should use. It is null only when COVERT was absent from the
            /// document that was read, or when the object was built in code without setting it.
            /// </summary>
            [XmlIgnore]
            public bool? Covert;

            /// <summary>
            /// Reading goes through the setter: any nonzero number sets true, so 2 or -1 become
            /// true and are written back as 1. Writing goes through the getter: both null and false
            /// give 0, so a null flag that is saved and read again comes back as false, not null.
            /// </summary>
            [XmlElement(ElementName = "COVERT")]
            public int CovertAsInteger
            {
                get { return Covert == true ? 1 : 0; }
                set { Covert = value != 0; }
            }

            /// <summary>
            /// RES is kept as a raw int with no range check. Non-numeric text makes the
            /// deserializer throw instead of leaving null.
            /// </summary>
            [XmlElement(ElementName = "RES")]
            public int? Resolution;

            /// <summary>
            /// QLT and QLT_2ND share the Tvr20Enums.ImageQuality type, so any text accepted for one
            /// stream parses for the other.
            /// </summary>
            [XmlElement(ElementName = "QLT")]
            public Tvr20Enums.ImageQuality? ImageQuality;

            /// <summary>
            /// FPS, ALARM_FPS and EVENT_FPS are three separate int? values. An absent element stays
            /// null rather than reading as a rate of zero.
            /// </summary>
            [XmlElement(ElementName = "FPS")]
            public int? Framerate;

            [XmlElement(ElementName = "ALARM_FPS")]
            public int? FramerateForAlarm;

            [XmlElement(ElementName = "EVENT_FPS")]
            public int? FramerateForEvent;

            /// <summary>
            /// Same rule as Covert: a camera whose AUDIO element was missing is written back as 0,
            /// with audio recording off.
            /// </summary>
            [XmlIgnore]
            public bool? RecordAudio;

            [XmlElement(ElementName = "AUDIO")]
            public int RecordAudioAsInteger
            {
                get { return RecordAudio == true ? 1 : 0; }
                set { RecordAudio = value != 0; }
            }

            /// <summary>
            /// PTZ_ID, PTZ_PROTOCOL and PTZ_SPEED are read and written for every channel slot. Null
            /// only means the element was absent.
            /// </summary>
            [XmlElement(ElementName = "PTZ_ID")]
            public int? PtzId;

            [XmlElement(ElementName = "PTZ_PROTOCOL")]
            public Tvr20Enums.PtzProtocol? PtzProtocol;

            [XmlElement(ElementName = "PTZ_SPEED")]
            public int? PtzSpeed;

            /// <summary>
            /// When DualStream is false, the second-stream fields below are still read and written
            /// unchanged. Nothing here clears or skips them.
            /// </summary>
            [XmlIgnore]
            public bool? DualStream;

            [XmlElement(ElementName = "DUAL_STREAM")]
            public int DualStreamAsInteger
            {
                get { return DualStream == true ? 1 : 0; }
                set { DualStream = value != 0; }
            }

            /// <summary>
            /// RES_2ND through EVENT_FPS_2ND mirror RES, QLT and the three FPS fields, and follow
            /// the same null and parse rules.
            /// </summary>
            [XmlElement(ElementName = "RES_2ND")]
            public int? ResolutionOnSecondaryStream;

            [XmlElement(ElementName = "QLT_2ND")]
            public Tvr20Enums.ImageQuality? ImageQualityOnSecondaryStream;

            [XmlElement(ElementName = "FPS_2ND")]
            public int? FramerateOnSecondaryStream;

            [XmlElement(ElementName = "ALARM_FPS_2ND")]
            public int? FramerateForAlarmOnSecondaryStream;

            [XmlElement(ElementName = "EVENT_FPS_2ND")]
            public int? FramerateForEventOnSecondaryStream;

            /// <summary>
            /// Brightness, contrast and sharpness are stored exactly as read. No limits are applied
            /// here.
            /// </summary>
            [XmlElement(ElementName = "BRIGHTNESS")]
            public int? Brightness;

            [XmlElement(ElementName = "CONTRAST")]
            public int? Contrast;

            [XmlElement(ElementName = "SHARPNESS")]
            public int? Sharpness;
        }
    }

    /// <summary>
    /// Alarm.xml: settings of each alarm input, ALARM01 to ALARM16. Alarms lists the inputs the
    /// recorder has (Tvr20Http.PopulateAlarmsList).
    /// </summary>
    [XmlRoot(ElementName = "ALARM_SETTING", IsNullable = false)]
    public class AlarmDeserializedFromXml
    {
        /// <summary>
        /// As with the camera slots, each ALARM field starts non-null. A document listing fewer
        /// than sixteen inputs still yields sixteen Alarm objects and writes all sixteen back.
        /// </summary>
        [XmlElement(ElementName = "ALARM01")]
        public Alarm Alarm1 = new Alarm();

        [XmlElement(ElementName = "ALARM02")]
        public Alarm Alarm2 = new Alarm();

        [XmlElement(ElementName = "ALARM03")]
        public Alarm Alarm3 = new Alarm();

        [XmlElement(ElementName = "ALARM04")]
        public Alarm Alarm4 = new Alarm();

        [XmlElement(ElementName = "ALARM05")]
        public Alarm Alarm5 = new Alarm();

        [XmlElement(ElementName = "ALARM06")]
        public Alarm Alarm6 = new Alarm();

        [XmlElement(ElementName = "ALARM07")]
        public Alarm Alarm7 = new Alarm();

        [XmlElement(ElementName = "ALARM08")]
        public Alarm Alarm8 = new Alarm();

        [XmlElement(ElementName = "ALARM09")]
        public Alarm Alarm9 = new Alarm();

        [XmlElement(ElementName = "ALARM10")]
        public Alarm Alarm10 = new Alarm();

        [XmlElement(ElementName = "ALARM11")]
        public Alarm Alarm11 = new Alarm();

        [XmlElement(ElementName = "ALARM12")]
        public Alarm Alarm12 = new Alarm();

        [XmlElement(ElementName = "ALARM13")]
        public Alarm Alarm13 = new Alarm();

        [XmlElement(ElementName = "ALARM14")]
        public Alarm Alarm14 = new Alarm();

        [XmlElement(ElementName = "ALARM15")]
        public Alarm Alarm15 = new Alarm();

        [XmlElement(ElementName = "ALARM16")]
        public Alarm Alarm16 = new Alarm();

        /// <summary>
        /// XmlSerializer never touches Alarms: it is empty after a read and ignored on write.
        /// </summary>
        [XmlIgnore]
        public List<Alarm> Alarms = new List<Alarm>();

        /// <summary>
        /// Nullable enums and ints keep absent settings as null. Each on/off setting is a bool?
        /// paired with an int property that carries the element, as in Camera.
        /// </summary>
        public class Alarm
        {
            /// <summary>
            /// MODE and INPUT_TYPE must name members of their Tvr20Enums types. Text that matches
            /// no member stops the load with an exception.
            /// </summary>
            [XmlElement(ElementName = "MODE")]
            public Tvr20Enums.AlarmMode? AlarmMode;

            /// <summary>
            /// TIMEOUT is kept as a bare int. No unit or range is applied by this class.
            /// </summary>
            [XmlElement(ElementName = "TIMEOUT")]
            public int? Timeout;

            [XmlElement(ElementName = "INPUT_TYPE")]
            public Tvr20Enums.AlarmInputType? InputType;

            [XmlIgnore]
            public bool? AlarmBuzzer;

            /// <summary>
            /// Example: ALARM_BUZZER with text 0 sets AlarmBuzzer to false. Leaving the element out
            /// keeps it null until the object is written, and then it is written as 0.
            /// </summary>
            [XmlElement(ElementName = "ALARM_BUZZER")]
            public int AlarmBuzzerAsInteger
            {
                get { return AlarmBuzzer == true ? 1 : 0; }
                set { AlarmBuzzer = value != 0; }
            }

            [XmlIgnore]
            public bool? VideoLossBuzzer;

            [XmlElement(ElementName = "VLOSS_BUZZER")]
            public int VideoLossBuzzerAsInteger
            {
                get { return VideoLossBuzzer == true ? 1 : 0; }
                set { VideoLossBuzzer = value != 0; }
            }

            /// <summary>
            /// PTZ_PRESET and PTZ_CAMERA are plain numbers. Nothing here checks that PtzCamera
            /// refers to one of the sixteen channel slots.
            /// </summary>
            [XmlElement(ElementName = "PTZ_PRESET")]
            public int? PtzPreset;

            [XmlElement(ElementName = "PTZ_CAMERA")]
            public int? PtzCamera;

            /// <summary>
            /// A PROTECT value such as 5 is read as true and saved as 1.
            /// </summary>
            [XmlIgnore]
            public bool? ProtectVideoOnAlarm;

            [XmlElement(ElementName = "PROTECT")]
            public int ProtectVideoOnAlarmAsInteger
            {
                get { return ProtectVideoOnAlarm == true ? 1 : 0; }
                set { ProtectVideoOnAlarm = value != 0; }
            }

            /// <summary>
            /// These alarm frame rates are separate from the per-camera ALARM_FPS fields in
            /// CameraDeserializedFromXml.Camera. They come from different documents, and nothing
            /// here keeps them in step.
            /// </summary>
            [XmlElement(ElementName = "ALARM_FPS")]
            public int? AlarmFramerate;

            [XmlElement(ElementName = "ALARM_FPS_2ND")]
            public int? AlarmFramerateForSecondaryStream;

            /// <summary>
            /// PRE_ALARM and POST_ALARM are kept as raw ints, with no unit or range applied here.
            /// </summary>
            [XmlElement(ElementName = "PRE_ALARM")]
            public int? PreAlarmRecording;

            [XmlElement(ElementName = "POST_ALARM")]
            public int? PostAlarmRecording;

            /// <summary>
            /// The four ALARM_OUT pairs are independent switches. Any combination, including none,
            /// is kept as read.
            /// </summary>
            [XmlIgnore]
            public bool? AlarmOutput1;

            [XmlElement(ElementName = "ALARM_OUT1")]
            public int AlarmOutput1AsInteger
            {
                get { return AlarmOutput1 == true ? 1 : 0; }
                set { AlarmOutput1 = value != 0; }
            }

            [XmlIgnore]
            public bool? AlarmOutput2;

            [XmlElement(ElementName = "ALARM_OUT2")]
            public int AlarmOutput2AsInteger
            {
                get { return AlarmOutput2 == true ? 1 : 0; }
                set { AlarmOutput2 = value != 0; }
            }

            [XmlIgnore]
            public bool? AlarmOutput3;

            [XmlElement(ElementName = "ALARM_OUT3")]
            public int AlarmOutput3AsInteger
            {
                get { return AlarmOutput3 == true ? 1 : 0; }
                set { AlarmOutput3 = value != 0; }
            }

            [XmlIgnore]
            public bool? AlarmOutput4;

            [XmlElement(ElementName = "ALARM_OUT4")]
            public int AlarmOutput4AsInteger
            {
                get { return AlarmOutput4 == true ? 1 : 0; }
                set { AlarmOutput4 = value != 0; }
            }
        }
    }

    /// <summary>
    /// Holidays.xml: the thirty holiday slots, HOLIDAY01 to HOLIDAY30.
    /// </summary>
    [XmlRoot(ElementName = "HOLIDAY_SETTING", IsNullable = false)]
    public class HolidayDeserializedFromXml
    {
        /// <summary>
        /// Thirty fixed slots, each non-null from its initializer. Unlike the camera and alarm
        /// roots, there is no list field, so callers reach holidays through these fields only.
        /// </summary>
        [XmlElement(ElementName = "HOLIDAY01")]
        public Holiday Holiday1 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY02")]
        public Holiday Holiday2 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY03")]
        public Holiday Holiday3 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY04")]
        public Holiday Holiday4 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY05")]
        public Holiday Holiday5 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY06")]
        public Holiday Holiday6 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY07")]
        public Holiday Holiday7 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY08")]
        public Holiday Holiday8 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY09")]
        public Holiday Holiday9 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY10")]
        public Holiday Holiday10 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY11")]
        public Holiday Holiday11 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY12")]
        public Holiday Holiday12 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY13")]
        public Holiday Holiday13 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY14")]
        public Holiday Holiday14 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY15")]
        public Holiday Holiday15 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY16")]
        public Holiday Holiday16 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY17")]
        public Holiday Holiday17 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY18")]
        public Holiday Holiday18 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY19")]
        public Holiday Holiday19 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY20")]
        public Holiday Holiday20 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY21")]
        public Holiday Holiday21 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY22")]
        public Holiday Holiday22 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY23")]
        public Holiday Holiday23 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY24")]
        public Holiday Holiday24 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY25")]
        public Holiday Holiday25 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY26")]
        public Holiday Holiday26 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY27")]
        public Holiday Holiday27 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY28")]
        public Holiday Holiday28 = new Holiday();

        [XmlElement(ElementName = "HOLIDAY29")]
        public Holiday Holiday29 = new Holiday();

        /// <summary>
        /// HOLIDAY30 is the last slot. An extra HOLIDAY31 element would match no member, and
        /// XmlSerializer skips unknown elements by default instead of failing.
        /// </summary>
        [XmlElement(ElementName = "HOLIDAY30")]
        public Holiday Holiday30 = new Holiday();
    }

    /// <summary>
    /// One holiday: how it recurs and its date in the form that recurrence uses.
    /// </summary>
    public class Holiday
    {
        /// <summary>
        /// Null means OCCURRENCE was absent. Unmatched enum text throws during the load, as with
        /// the other enum fields.
        /// </summary>
        [XmlElement(ElementName = "OCCURRENCE")]
        public Tvr20Enums.HolidayOccurrence? Occurrence;

        /// <summary>
        /// The three date fields are raw strings with no parsing or format check. A malformed date
        /// loads without error and is written back unchanged.
        /// </summary>
        [XmlElement(ElementName = "ONCE_DATE")]
        public string OnceDate;

        /// <summary>
        /// All three date elements are read and written whatever Occurrence holds. Nothing here
        /// blanks the ones that do not apply.
        /// </summary>
        [XmlElement(ElementName = "ANNUALLY_DATE")]
        public string AnuallyDate;

        [XmlElement(ElementName = "ON_DAY_DATE")]
        public string OnDayDate;
    }

    /// <summary>
    /// Event.xml: what the recorder does on a network loss.
    /// </summary>
    public class NetworkLossEvent
    {
        /// <summary>
        /// Each of the seven switches below is a bool? that code reads and sets, and the int
        /// property after it carries the XML element.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        /// <summary>
        /// A null or false Buzzer writes BUZZER as 0. Reading BUZZER with text 1 gives true.
        /// </summary>
        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        /// <summary>
        /// ALARM_OUT1 to ALARM_OUT4 use the same element names as in Alarm, and the same zero
        /// versus nonzero rule.
        /// </summary>
        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }

    /// <summary>
    /// Event.xml: what the recorder does on a hard drive failure.
    /// </summary>
    public class HardDriveFailureEvent
    {
        /// <summary>
        /// The member set matches NetworkLossEvent exactly, but the classes share no base type. A
        /// new flag has to be added to each event class separately.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }

    /// <summary>
    /// Event.xml: what the recorder does on a abnormal temperature.
    /// </summary>
    public class TemperatureEvent
    {
        /// <summary>
        /// If an event element is missing from the document, all seven switches stay null, and
        /// writing the object then yields seven elements with 0.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }

    /// <summary>
    /// Event.xml: what the recorder does on a fan failure.
    /// </summary>
    public class FanFailureEvent
    {
        /// <summary>
        /// A flag element with text that is not an integer cannot be parsed as an int.
        /// XmlSerializer then throws, and the enclosing document fails to load.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }

    /// <summary>
    /// Event.xml: what the recorder does on a power up.
    /// </summary>
    public class PowerUpEvent
    {
        /// <summary>
        /// Reading and then writing normalizes every switch: any nonzero number becomes 1, so only
        /// 0 and 1 are written.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }

    /// <summary>
    /// Event.xml: what the recorder does on a user lockout.
    /// </summary>
    public class UserLockoutEvent
    {
        /// <summary>
        /// Setting Buzzer to null in code does not omit BUZZER. The int property is still written,
        /// as 0.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }

    /// <summary>
    /// Event.xml: what the recorder does on a record failure.
    /// </summary>
    public class RecordFailureEvent
    {
        /// <summary>
        /// The getter tests Buzzer == true, which is false for null, so an unset switch is written
        /// as 0.
        /// </summary>
        [XmlIgnore]
        public bool? Buzzer;

        [XmlElement(ElementName = "BUZZER")]
        public int BuzzerAsInteger
        {
            get { return Buzzer == true ? 1 : 0; }
            set { Buzzer = value != 0; }
        }

        [XmlIgnore]
        public bool? Email;

        [XmlElement(ElementName = "EMAIL")]
        public int EmailAsInteger
        {
            get { return Email == true ? 1 : 0; }
            set { Email = value != 0; }
        }

        [XmlIgnore]
        public bool? Remote;

        [XmlElement(ElementName = "REMOTE")]
        public int RemoteAsInteger
        {
            get { return Remote == true ? 1 : 0; }
            set { Remote = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput1;

        [XmlElement(ElementName = "ALARM_OUT1")]
        public int AlarmOutput1AsInteger
        {
            get { return AlarmOutput1 == true ? 1 : 0; }
            set { AlarmOutput1 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput2;

        [XmlElement(ElementName = "ALARM_OUT2")]
        public int AlarmOutput2AsInteger
        {
            get { return AlarmOutput2 == true ? 1 : 0; }
            set { AlarmOutput2 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput3;

        [XmlElement(ElementName = "ALARM_OUT3")]
        public int AlarmOutput3AsInteger
        {
            get { return AlarmOutput3 == true ? 1 : 0; }
            set { AlarmOutput3 = value != 0; }
        }

        [XmlIgnore]
        public bool? AlarmOutput4;

        /// <summary>
        /// As in every other event class, an AlarmOutput4 left unset in code is written as 0.
        /// </summary>
        [XmlElement(ElementName = "ALARM_OUT4")]
        public int AlarmOutput4AsInteger
        {
            get { return AlarmOutput4 == true ? 1 : 0; }
            set { AlarmOutput4 = value != 0; }
        }
    }
}
