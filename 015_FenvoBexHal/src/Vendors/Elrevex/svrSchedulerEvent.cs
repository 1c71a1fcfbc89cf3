/*
 * Models recording and event schedule settings as an XmlSerializer tree. Many classes use
 * ShouldSerializeX methods, which the serializer calls before writing a member; when one returns
 * false, the member is omitted. As a result, null or empty strings and a null FrameRate leave no
 * empty element behind. Conditions leads down through ProcessorConfig and ParamGroup to the
 * polygon ROI parameters.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class Recording
    {
        /// <summary>
        /// Clearing State to null or "" drops its element; the default "1" is written otherwise.
        /// </summary>
        public bool ShouldSerializeState()
        {
            return !string.IsNullOrEmpty(State);
        }

        public bool ShouldSerializeFrameRate()
        {
            return !(FrameRate == null);
        }

        public bool ShouldSerializeAudioRecordingOn()
        {
            return !string.IsNullOrEmpty(AudioRecordingOn);
        }

        public bool ShouldSerializeTzId()
        {
            return !string.IsNullOrEmpty(TzId);
        }

        /// <summary>
        /// With nothing changed, the output is State 1, a FrameRate, AudioRecordingOn 0 and TzId 2.
        /// </summary>
        public string State = "1";
        public FrameRate FrameRate = new FrameRate();
        public string AudioRecordingOn = "0";
        public string TzId = "2";

    }

    public class Event
    {
        public bool ShouldSerializeFrameRate()
        {
            return !(FrameRate == null);
        }

        public bool ShouldSerializePrerollMS()
        {
            return !string.IsNullOrEmpty(PrerollMS);
        }

        public bool ShouldSerializePostrollMS()
        {
            return !string.IsNullOrEmpty(PostrollMS);

        }

        /// <summary>
        /// FrameRate and Conditions start non-null, while PrerollMS and PostrollMS start null and
        /// stay omitted until assigned.
        /// </summary>
        public FrameRate FrameRate = new FrameRate();
        public Conditions Conditions = new Conditions();
        public string PrerollMS;
        public string PostrollMS;
    }

    public class Conditions
    {
        /// <summary>
        /// Written as an attribute on the Conditions element, 1 unless changed.
        /// </summary>
        [XmlAttribute("NoMerge")]
        public int NoMerge = 1;

        /// <summary>
        /// Each alarm input becomes its own Condition element, and motion entries use Condition1
        /// instead. A null array writes nothing.
        /// </summary>
        [XmlElement(ElementName = "Condition")]
        public AlarmInputs[] inputs;
        [XmlElement(ElementName = "Condition1")]
        public MotionConfiguration[] MotionConfiguration = new MotionConfiguration[3];
        /// <summary>
        /// XmlText writes UnitsValue as bare text inside Conditions, next to the child elements.
        /// </summary>
        [XmlText]
        public string UnitsValue;
    }

    public class AudioSource2
    {
        public bool ShouldSerializeAudioCapturingOn()
        {
            return !string.IsNullOrEmpty(AudioCapturingOn);
        }

        public bool ShouldSerializeAudioTwoWayOn()
        {
            return !string.IsNullOrEmpty(AudioTwoWayOn);
        }

        public bool ShouldSerializeAudioInVolume()
        {
            return !string.IsNullOrEmpty(AudioInVolume);
        }

        public bool ShouldSerializeAudioInSource()
        {
            return !string.IsNullOrEmpty(AudioInSource);
        }
        /// <summary>
        /// Capture and two-way default to "0" and are written; volume and source start null and are
        /// omitted.
        /// </summary>
        public string AudioCapturingOn = "0";
        public string AudioTwoWayOn = "0";
        public string AudioInVolume;
        public string AudioInSource;
    }

    public class TimeMaster
    {
        public bool ShouldSerializeTimeMasterOn()
        {
            return !string.IsNullOrEmpty(TimeMasterOn);
        }

        /// <summary>
        /// Written as "0" by default; clearing it to empty removes the element.
        /// </summary>
        public string TimeMasterOn = "0";
    }

    public class CameraMemory
    {
        public bool ShouldSerializeIsActive()
        {
            return !string.IsNullOrEmpty(IsActive);
        }

        public bool ShouldSerializeRetrievalTzId()
        {
            return !string.IsNullOrEmpty(RetrievalTzId);
        }

        public bool ShouldSerializePort()
        {
            return !string.IsNullOrEmpty(Port);
        }
        /// <summary>
        /// RetrievalTzId and Port are omitted until they are given a non-empty value.
        /// </summary>
        public string IsActive = "0";
        public string RetrievalTzId;
        public string Port;
    }

    public class RTP
    {

        public bool ShouldSerializeProtocol()
        {
            return !string.IsNullOrEmpty(Protocol);
        }

        public bool ShouldSerializeRTSPPort()
        {
            return !string.IsNullOrEmpty(RTSPPort);
        }
        /// <summary>
        /// Both start null, so an untouched RTP writes no child elements.
        /// </summary>
        public string Protocol;
        public string RTSPPort;
    }

    public class MotionConfiguration
    {
        /// <summary>
        /// An array attribute is written as one space-separated list, so {"1","2"} becomes ID="1
        /// 2".
        /// </summary>
        [XmlAttribute("ID")]
        public string[] conditionId;

        [XmlElement(ElementName = "ProcessorId")]
        public string[] ProcessorId;

        /// <summary>
        /// Written under the element name TzId, and omitted when null rather than written as nil.
        /// </summary>
        [XmlElement(ElementName = "TzId", IsNullable = false)]
        public string ScheduleId;
        public string EventMode;
        public string Value;
        public string GenerateAlarm;

        [XmlElement(ElementName = "IVServerId", IsNullable = false)]
        public string ServerId;
        public ProcessorConfig ProcessorConfig = new ProcessorConfig();
    }

    public class AlarmInputs
    {
        /// <summary>
        /// Single-valued counterpart of MotionConfiguration: one ID attribute and one ProcessorId,
        /// TzId and IVServerId each.
        /// </summary>
        [XmlAttribute("ID")]
        public string conditionId;

        [XmlElement(ElementName = "ProcessorId")]
        public string ProcessorId;
        [XmlElement(ElementName = "TzId", IsNullable = false)]
        public string ScheduleId;

        [XmlElement(ElementName = "IVServerId", IsNullable = false)]
        public string ServerId;
        public string EventMode;
        public string Value;
        public string GenerateAlarm;
    }

    public class ProcessorConfig
    {
        /// <summary>
        /// By default this writes NoMerge="1" as an attribute, InstanceId 0 as an element, and an
        /// empty ParamGroup.
        /// </summary>
        [XmlAttribute("NoMerge")]
        public string NoMerge = "1";
        public string InstanceId = "0";

        [XmlElement(ElementName = "ParamGroup", IsNullable = false)]
        public ParamGroup ParamGroup = new ParamGroup();

    }

    public class ParamGroup
    {
        [XmlAttribute("processorId")]
        public string[] processorId;
         /// <summary>
         /// Emitted as an ordinary attribute named tempns, not as an XML namespace declaration.
         /// </summary>
         [XmlAttribute]
         public string tempns = "http://www.elrevex.com/LNR/2002/LNRAPI";

        /// <summary>
        /// Four slots, each null until assigned; assigned items are written as Param elements.
        /// </summary>
        [XmlElement(ElementName = "Param", IsNullable = false)]
        public ParametersRoi[] ParamRoi = new ParametersRoi[4];
    }

    public class ParametersRoi
    {
       [XmlAttribute("value")]
        public string value;
       /// <summary>
       /// Written in the XML Schema instance namespace, with default MultiPolygonParamType; name
       /// defaults to ROI.
       /// </summary>
       [XmlAttribute("type", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string type = "MultiPolygonParamType";
        [XmlAttribute("name")]
        public string name = "ROI";
        [XmlElement(ElementName = "svg")]
        public Svg svg = new Svg();

    }

    public class Svg
    {
        [XmlElement(ElementName = "polygon")]
        public Polygon[] polygon;

    }

    public class Polygon
    {
        /// <summary>
        /// The points text is written as-is as one attribute; cursor defaults to "0".
        /// </summary>
        [XmlAttribute("points")]
        public string points;
        [XmlAttribute("cursor")]
        public string cursor = "0";
    }
}
