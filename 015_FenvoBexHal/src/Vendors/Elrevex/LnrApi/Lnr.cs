/*
 * Describes the recorder's LNR-API XML documents as plain data classes for XmlSerializer. These
 * are the configuration tree rooted at LNR, per-channel statistics, the camera capability list
 * rooted at Sources, and analytics parameter groups. Each property maps to a child element of the
 * same name unless an attribute makes it an XML attribute, the element's text, or a repeated
 * element without a wrapper. Reference properties left null are not written, so a partial document
 * can be built by filling only some branches. Nearly every type uses one shared namespace: a root
 * element in another namespace fails to deserialize, and child elements in another namespace are
 * left unread.
 */
namespace FenvoBex.Hal.Vendors.Elrevex.LnrApi
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // LNR-API configuration document (the XML the recorder returns from GetConfig and takes in SetConfigInfo),
    // with the members the driver and its settings screens use.

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    [XmlRoot(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI", IsNullable = false)]
    public class LNR
    {
        /// <summary>
        /// Null when the document has no Recorder element, and then nothing is written for it on
        /// serialization.
        /// </summary>
        public Recorder Recorder { get; set; }

        /// <summary>
        /// Read from a Channels wrapper element whose children are named Channel. A null array
        /// writes no wrapper, an empty array writes an empty one, and with IsNullable false null
        /// entries are left out.
        /// </summary>
        [XmlArrayItem("Channel", IsNullable = false)]
        public Channel[] Channels { get; set; }
    }

    /// <summary>
    /// AnonymousType means the schema type has no name of its own; the element name comes from the
    /// property holding it, here Recorder.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class Recorder
    {
        public string FirmwareVersion { get; set; }
        public RecorderSettings Settings { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettings
    {
        /// <summary>
        /// The storage values, the client limits and the channel values below each sit in a small
        /// class of their own, so an absent element (null) differs from a present one.
        /// </summary>
        public RecorderSettingsStorage Storage { get; set; }
        public RecorderSettingsLiveClientsLimit LiveClientsLimit { get; set; }
        public RecorderSettingsRecordedClientsLimitPerDevice RecordedClientsLimitPerDevice { get; set; }
        public AlarmGroup AlarmGroup { get; set; }
        public ExtraDaysType ExtraDays { get; set; }
        /// <summary>
        /// The tz ids elsewhere, in AlarmGroupAlarm, ChannelRecording, ConditionType and
        /// ChannelCameraMemory, are plain strings; nothing in these classes checks that they match
        /// a TZ ID here.
        /// </summary>
        public TimeZonesType TimeZones { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsStorage
    {
        /// <summary>
        /// Storage values are strings, so the serializer takes any text for them and whoever needs
        /// a number must parse it.
        /// </summary>
        public string Folder { get; set; }
        public string Volumes { get; set; }
        public string FileSizeMB { get; set; }
        public RecorderSettingsStorageLeaveFreeSpaceMB LeaveFreeSpaceMB { get; set; }
        public RecorderSettingsStorageDesiredDuration DesiredDuration { get; set; }
        public RecorderSettingsStorageAutoDeleteDuration AutoDeleteDuration { get; set; }
        public RecorderSettingsStorageLocationGroup LocationGroup { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsStorageLeaveFreeSpaceMB
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsStorageDesiredDuration
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsStorageAutoDeleteDuration
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsStorageLocationGroup
    {
        /// <summary>
        /// XmlElement on an array means no wrapper: each Loc child of LocationGroup becomes one
        /// string in document order, and with no Loc child the array stays null.
        /// </summary>
        [XmlElement("Loc")]
        public string[] Loc { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsLiveClientsLimit
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class RecorderSettingsRecordedClientsLimitPerDevice
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// No AnonymousType here: this type and the other named ones below keep a schema type name,
    /// which the serializer uses for xsi:type, not for element names.
    /// </summary>
    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class AlarmGroup
    {
        /// <summary>
        /// Alarm elements sit directly under AlarmGroup, each one an entry of this array.
        /// </summary>
        [XmlElement("Alarm")]
        public AlarmGroupAlarm[] Alarm { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class AlarmGroupAlarm
    {
        public string Name { get; set; }
        public string Threshold { get; set; }
        public string TzId { get; set; }
    }

    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ExtraDaysType
    {
        [XmlElement("ExtraDay")]
        public ExtraDaysTypeExtraDay[] ExtraDay { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ExtraDaysTypeExtraDay
    {
        /// <summary>
        /// ID is an attribute of ExtraDay, while StartDate and EndDate are child elements in
        /// xs:dateTime form.
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }
        /// <summary>
        /// A missing StartDate or EndDate reads as DateTime.MinValue, since a DateTime cannot be
        /// null; both are always written.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class TimeZonesType
    {
        [XmlElement("TZ")]
        public TimeZonesTypeTZ[] TZ { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class TimeZonesTypeTZ
    {
        [XmlAttribute]
        public string ID { get; set; }
        public string TzLongName { get; set; }

        /// <summary>
        /// Intervals is a wrapper element with Interval children; each becomes one
        /// TimeZonesTypeTZInterval, the object CustomRowControlForIntervalData edits.
        /// </summary>
        [XmlArrayItem("Interval", IsNullable = false)]
        public TimeZonesTypeTZInterval[] Intervals { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class TimeZonesTypeTZInterval
    {
        /// <summary>
        /// DataType time makes the serializer read and write only the time part, as in 08:30:00;
        /// the date it fills in on reading carries no meaning, so compare TimeOfDay only.
        /// </summary>
        [XmlElement(DataType = "time")]
        public DateTime StartTime { get; set; }

        [XmlElement(DataType = "time")]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Day digits 1 to 7 with 1 for Sunday, in the form the row control writes, for example
        /// "246" for Monday, Wednesday and Friday.
        /// </summary>
        public string WeekDays { get; set; }

        /// <summary>
        /// A wrapper with ExtraDay children, each holding only an ID attribute.
        /// </summary>
        [XmlArrayItem("ExtraDay", IsNullable = false)]
        public TimeZonesTypeTZIntervalExtraDay[] ExtraDays { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class TimeZonesTypeTZIntervalExtraDay
    {
        [XmlAttribute]
        public string ID { get; set; }
    }

    /// <summary>
    /// XmlRoot lets one Channel be serialized on its own as a document root, besides appearing
    /// inside LNR.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    [XmlRoot(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI", IsNullable = false)]
    public class Channel
    {
        /// <summary>
        /// XmlSerializer writes ID only while IDSpecified is true and sets IDSpecified to true when
        /// the attribute is read. A new Channel therefore has no ID attribute until IDSpecified is
        /// set, even when ID is non-zero.
        /// </summary>
        [XmlAttribute]
        public int ID { get; set; }

        [XmlIgnore]
        public bool IDSpecified { get; set; }

        public ChannelName Name { get; set; }
        public ChannelVideoSource VideoSource { get; set; }
        public ChannelRecording Recording { get; set; }
        public ChannelEvent Event { get; set; }
        public ChannelPaused Paused { get; set; }
        public ChannelAudioSource2 AudioSource2 { get; set; }
        public ChannelLive Live { get; set; }
        public ChannelCameraMemory CameraMemory { get; set; }
        public string FirmwareVersion { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelName
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelPaused
    {
        /// <summary>
        /// The text must be an XML boolean (true, false, 1 or 0); other text makes the whole read
        /// fail.
        /// </summary>
        [XmlText]
        public bool Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelLive
    {
        /// <summary>
        /// Integer text; anything else makes the whole read fail.
        /// </summary>
        [XmlText]
        public int Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelVideoSource
    {
        public string SourceType { get; set; }
        public string Address { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string InputNum { get; set; }
        public ChannelVideoSourceResolution Resolution { get; set; }
        public ChannelVideoSourceFrameRate FrameRate { get; set; }
        public ChannelVideoSourceBitrate Bitrate { get; set; }
        public string Quality { get; set; }
        public string Brightness { get; set; }
        public string Contrast { get; set; }
        public string Saturation { get; set; }
        public string Hue { get; set; }
        public string Sharpness { get; set; }
        public string Gamma { get; set; }
        public string WhiteBalance { get; set; }
        public string BacklightComp { get; set; }
        public string Exposure { get; set; }
        /// <summary>
        /// Monochrome has no Specified partner, so it is always written, as false when never set.
        /// </summary>
        public bool Monochrome { get; set; }
        public string Rotation { get; set; }
        /// <summary>
        /// Written only while VideoStandardSpecified is true; the names of the VideoStandard
        /// enumeration decide which text is accepted.
        /// </summary>
        public VideoStandard VideoStandard { get; set; }

        [XmlIgnore]
        public bool VideoStandardSpecified { get; set; }

        public RTP RTP { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelVideoSourceResolution
    {
        public ChannelVideoSourceResolutionWidth Width { get; set; }
        public ChannelVideoSourceResolutionHeight Height { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelVideoSourceResolutionWidth
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelVideoSourceResolutionHeight
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelVideoSourceFrameRate
    {
        /// <summary>
        /// The rate is the element's text and units an optional attribute of the same FrameRate
        /// element, written only while unitsSpecified is true; the recording and event frame rates
        /// below follow the same pattern.
        /// </summary>
        [XmlAttribute]
        public FrameRateUnitsType units { get; set; }

        [XmlIgnore]
        public bool unitsSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelVideoSourceBitrate
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelRecording
    {
        /// <summary>
        /// Written only while StateSpecified is true, the same Specified pattern as Channel.ID.
        /// </summary>
        public bool State { get; set; }

        [XmlIgnore]
        public bool StateSpecified { get; set; }

        public ChannelRecordingFrameRate FrameRate { get; set; }
        public ChannelRecordingTzId TzId { get; set; }
        public ChannelRecordingAudioRecordingOn AudioRecordingOn { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelRecordingFrameRate
    {
        [XmlAttribute]
        public FrameRateUnitsType units { get; set; }

        [XmlIgnore]
        public bool unitsSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelRecordingTzId
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelRecordingAudioRecordingOn
    {
        [XmlText]
        public bool Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelEvent
    {
        public ChannelEventFrameRate FrameRate { get; set; }
        public ChannelEventPrerollMS PrerollMS { get; set; }
        public ChannelEventPostrollMS PostrollMS { get; set; }
        public ChannelEventConditions Conditions { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelEventFrameRate
    {
        [XmlAttribute]
        public FrameRateUnitsType units { get; set; }

        [XmlIgnore]
        public bool unitsSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelEventPrerollMS
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelEventPostrollMS
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelEventConditions
    {
        /// <summary>
        /// Condition elements sit directly under Conditions, one array entry each.
        /// </summary>
        [XmlElement("Condition")]
        public ConditionType[] Condition { get; set; }
    }

    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ConditionType
    {
        [XmlAttribute]
        public string ID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public ConditionTypeIVServerId IVServerId { get; set; }
        public ConditionTypeProcessorId ProcessorId { get; set; }
        public ConditionTypeProcessorConfig ProcessorConfig { get; set; }
        public string TzId { get; set; }
        /// <summary>
        /// No Specified partner, so EventMode is always written, false when never set.
        /// </summary>
        public bool EventMode { get; set; }
        public ConditionTypeGenerateAlarm GenerateAlarm { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ConditionTypeIVServerId
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ConditionTypeProcessorId
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ConditionTypeProcessorConfig
    {
        public ConditionTypeProcessorConfigInstanceId InstanceId { get; set; }

        /// <summary>
        /// XmlText on a string array collects every text node of ProcessorConfig in order, while
        /// the InstanceId child goes to its own property; the parts joined give the XML that
        /// ParamGroup reads.
        /// </summary>
        [XmlText]
        public string[] Text { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ConditionTypeProcessorConfigInstanceId
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ConditionTypeGenerateAlarm
    {
        [XmlText]
        public bool Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelAudioSource2
    {
        /// <summary>
        /// Written only while AudioCapturingOnSpecified is true.
        /// </summary>
        public bool AudioCapturingOn { get; set; }

        [XmlIgnore]
        public bool AudioCapturingOnSpecified { get; set; }

        public ChannelAudioSource2AudioTwoWayOn AudioTwoWayOn { get; set; }
        public string AudioInVolume { get; set; }
        public string AudioInSource { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelAudioSource2AudioTwoWayOn
    {
        [XmlText]
        public bool Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelCameraMemory
    {
        /// <summary>
        /// Written only while IsActiveSpecified is true.
        /// </summary>
        public bool IsActive { get; set; }

        [XmlIgnore]
        public bool IsActiveSpecified { get; set; }

        public string Port { get; set; }
        public string RetrievalTzId { get; set; }
    }

    /// <summary>
    /// Per-channel statistics (the XML the recorder returns from GetStatistics for one channel).
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ChannelStatistics
    {
        /// <summary>
        /// The root element has no namespace, unlike the other roots here, so a statistics document
        /// in the LNR-API namespace would fail to read. Counts and rates all stay strings.
        /// </summary>
        public string Channel { get; set; }
        public string TotalNumberOfEvents { get; set; }
        public string TotalDurationDays { get; set; }
        public string OverallRecRateMbps { get; set; }
        public string EstimatedRecRateMbps { get; set; }
        public string LastMinuteRecRateMbps { get; set; }
        public string LastHourRecRateMbps { get; set; }
        public string LastDayRecRateMbps { get; set; }
    }

    /// <summary>
    /// Camera models the recorder supports (resource SVR_CameraCapabilities).
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    [XmlRoot(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI", IsNullable = false)]
    public class Sources
    {
        /// <summary>
        /// Source elements sit directly under Sources; each carries its model name as an attribute.
        /// </summary>
        [XmlElement("Source")]
        public SourcesSource[] Source { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourcesSource
    {
        [XmlAttribute]
        public string Name { get; set; }
        public SourceCapabilities SourceCapabilities { get; set; }
    }

    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    [XmlRoot(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI", IsNullable = false)]
    public class SourceCapabilities
    {
        public SourceCapabilitiesVideoSource VideoSource { get; set; }
        public SourceCapabilitiesAudioSource2 AudioSource2 { get; set; }
        public SourceCapabilitiesCameraMemory CameraMemory { get; set; }
        public SourceCapabilitiesIO IO { get; set; }
        /// <summary>
        /// A null capability means its element was absent.
        /// </summary>
        public NormalSettingCapability CameraMotionDetection2 { get; set; }
        public NormalSettingCapability ChangePasswordCapability { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesVideoSource
    {
        public NormalSettingCapability InputNum { get; set; }
        public NormalSettingCapability Port { get; set; }
        public NormalSettingCapability UserName { get; set; }
        public NormalSettingCapability Password { get; set; }

        [XmlArrayItem("Resolution", IsNullable = false)]
        public SourceCapabilitiesVideoSourceResolution[] Resolutions { get; set; }

        /// <summary>
        /// A choice list: inside the FrameRates wrapper, each FrameRate child becomes a
        /// SourceCapabilitiesVideoSourceFrameRate and each FrameRateRange child a
        /// SourceCapabilitiesVideoSourceFrameRateRange, mixed in document order. Readers must test
        /// each entry's type, and an entry of any other type makes serialization fail.
        /// </summary>
        [XmlArrayItem("FrameRate", typeof(SourceCapabilitiesVideoSourceFrameRate), IsNullable = false)]
        [XmlArrayItem("FrameRateRange", typeof(SourceCapabilitiesVideoSourceFrameRateRange), IsNullable = false)]
        public object[] FrameRates { get; set; }

        public NormalSettingCapability Bitrate { get; set; }
        public NormalSettingCapability Quality { get; set; }
        public NormalSettingCapability Brightness { get; set; }
        public NormalSettingCapability Contrast { get; set; }
        public NormalSettingCapability Saturation { get; set; }
        public NormalSettingCapability Hue { get; set; }
        public NormalSettingCapability Sharpness { get; set; }
        public NormalSettingCapability Gamma { get; set; }
        public NormalSettingCapability WhiteBalance { get; set; }
        public NormalSettingCapability BacklightComp { get; set; }
        public NormalSettingCapability Exposure { get; set; }
        /// <summary>
        /// Here Monochrome is text, while the channel's own Monochrome setting is a bool.
        /// </summary>
        public string Monochrome { get; set; }
        public SourceCapabilitiesVideoSourceRotation Rotation { get; set; }
        [XmlArrayItem("VideoStandard", IsNullable = false)]
        public VideoStandard[] VideoStandards { get; set; }
        public SourceCapabilitiesVideoSourceRTP RTP { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesVideoSourceResolution
    {
        /// <summary>
        /// width and height are lowercase attributes kept as strings; the VideoStandard attribute
        /// is written only while VideoStandardSpecified is true.
        /// </summary>
        [XmlAttribute]
        public string width { get; set; }

        [XmlAttribute]
        public string height { get; set; }

        [XmlAttribute]
        public VideoStandard VideoStandard { get; set; }

        [XmlIgnore]
        public bool VideoStandardSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesVideoSourceFrameRate
    {
        /// <summary>
        /// The single rate is an attribute string; a range instead uses min and max below.
        /// </summary>
        [XmlAttribute]
        public string rate { get; set; }

        [XmlAttribute]
        public VideoStandard VideoStandard { get; set; }

        [XmlIgnore]
        public bool VideoStandardSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesVideoSourceFrameRateRange
    {
        [XmlAttribute]
        public string min { get; set; }

        [XmlAttribute]
        public string max { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesVideoSourceRotation
    {
        /// <summary>
        /// Rotation bounds and step are attribute strings, so no numeric check happens on reading.
        /// </summary>
        [XmlAttribute]
        public string min { get; set; }

        [XmlAttribute]
        public string max { get; set; }

        [XmlAttribute]
        public string step { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesVideoSourceRTP
    {
        public NormalSettingCapability Protocol { get; set; }
        public NormalSettingCapability RTSPPort { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesAudioSource2
    {
        public NormalSettingCapability AudioInVolume { get; set; }
        public NormalSettingCapability AudioInSource { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesCameraMemory
    {
        public NormalSettingCapability CameraMemoryPort { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SourceCapabilitiesIO
    {
        public NormalSettingCapability IO_Input { get; set; }
        public NormalSettingCapability IO_Output { get; set; }
    }

    /// <summary>
    /// A capability with a default and an optional Auto choice and Manual range.
    /// </summary>
    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    [XmlRoot(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI", IsNullable = false)]
    public class NormalSettingCapability
    {
        /// <summary>
        /// The default attribute, read as int: an absent attribute leaves 0 and non-integer text
        /// fails the whole read. The @ only lets the keyword serve as a name. It is a separate
        /// member from Default below, which is a child element kept as text.
        /// </summary>
        [XmlAttribute("default")]
        public int @default { get; set; }

        public string Default { get; set; }
        public NormalSettingCapabilityAuto Auto { get; set; }
        public NormalSettingCapabilityManual Manual { get; set; }

        /// <summary>
        /// These min and max are string attributes of the capability itself, unlike the int min and
        /// max of Manual.
        /// </summary>
        [XmlAttribute]
        public string min { get; set; }

        [XmlAttribute]
        public string max { get; set; }
    }

    /// <summary>
    /// Has no members, so only presence matters: a non-null Auto means the Auto element was there.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class NormalSettingCapabilityAuto
    {
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class NormalSettingCapabilityManual
    {
        /// <summary>
        /// int attributes: a missing one reads as 0, so a Manual element with only max="50" gives
        /// the range 0 to 50.
        /// </summary>
        [XmlAttribute]
        public int min { get; set; }

        [XmlAttribute]
        public int max { get; set; }

        [XmlAttribute]
        public string step { get; set; }
    }

    /// <summary>
    /// Parameters of an analytics processor (the XML text of a condition's ProcessorConfig).
    /// </summary>
    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    [XmlRoot(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI", IsNullable = false)]
    public class ParamGroup
    {
        /// <summary>
        /// Param elements sit directly under ParamGroup; each one's xsi:type attribute picks which
        /// of the included parameter types is built.
        /// </summary>
        [XmlElement("Param")]
        public SaParameterType[] Param { get; set; }
    }

    /// <summary>
    /// Base of the smart-analytics parameter types.
    /// </summary>
    [XmlInclude(typeof(ObjShapeHintParamType))]
    [XmlInclude(typeof(ObjShapeParamType))]
    [XmlInclude(typeof(ObjSizeHintParamType))]
    [XmlInclude(typeof(MultiPolygonParamType))]
    [XmlInclude(typeof(PolygonParamType))]
    [XmlInclude(typeof(RectangleParamType))]
    [XmlInclude(typeof(MultiLineParamType))]
    [XmlInclude(typeof(LineParamType))]
    [XmlInclude(typeof(PolylineParamType))]
    [XmlInclude(typeof(PointParamType))]
    [XmlInclude(typeof(DoubleParamType))]
    [XmlInclude(typeof(FloatParamType))]
    [XmlInclude(typeof(BooleanParamType))]
    [XmlInclude(typeof(StringParamType))]
    [XmlInclude(typeof(IntegerParamType))]
    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SaParameterType
    {
        /// <summary>
        /// Every Param carries its name as an attribute; the XmlInclude list lets the serializer
        /// read and write the derived types in place of this base.
        /// </summary>
        [XmlAttribute]
        public string name { get; set; }
    }

    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class SvgLine
    {
    }

    /// <summary>
    /// No members: serializing writes an empty element, and when reading, any content of the
    /// element is not kept.
    /// </summary>
    [XmlType(Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class Point
    {
    }
}
