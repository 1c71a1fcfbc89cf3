/*
 * Defines data classes that XmlSerializer turns into a Channel XML element and reads back from
 * one, with settings nested as child elements. Each public ShouldSerialize{Member} method is the
 * XmlSerializer convention for deciding whether that member is written. Here they drop string
 * members that are null or empty and object members that are null. Most nested objects start as
 * new instances, so their elements are written unless a caller sets them to null.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// As a root element the class is written as Channel in the given XML namespace; IsNullable
    /// false means a null root is never written as an xsi:nil element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Channel", IsNullable = false,
        Namespace = "http://www.elrevex.com/LNR/2002/LNRAPI")]
    public class ChannelIpInformation
    {
        /// <summary>
        /// Written as the ID attribute of Channel rather than as a child element, and left out
        /// entirely when it is 0, so a channel numbered 0 produces no ID attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ID")]
        public int ChannelId;

        public string Name;
        /// <summary>
        /// Starting these nested objects as new instances means their elements, possibly with no
        /// children, are written by default; assign null to leave one out.
        /// </summary>
        public VideoSource VideoSource = new VideoSource();
        public string MulticastPort;
        public Recording Recording =new Recording();

        public Event Event=new Event();
        /// <summary>
        /// Defaults to "0", so a Paused element is written unless a caller sets it to null or an
        /// empty string.
        /// </summary>
        public string Paused = "0";

        public AudioSource2 AudioSource2=new AudioSource2();

        /// <summary>
        /// Defaults to 1; setting it to null makes ShouldSerializeLive return false, so the element
        /// is left out instead of being written as a nil element.
        /// </summary>
        public int? Live = 1;

        public TimeMaster TimeMaster=new TimeMaster();
        public CameraMemory CameraMemory=new CameraMemory();
        public string FirmwareVersion;

        /// <summary>
        /// ChannelId is an int, so 0 is the only value that suppresses the attribute.
        /// </summary>
        public bool ShouldSerializeChannelId()
        {
            return (ChannelId != 0);
        }

        /// <summary>
        /// IsNullOrEmpty means an empty string is left out just like null, so an empty
        /// MulticastPort element can never be sent. Name and Address have no such check, so an
        /// empty Name or Address is still written as an empty element.
        /// </summary>
        public bool ShouldSerializeMulticastPort()
        {
            return (!string.IsNullOrEmpty(MulticastPort));
        }

        public bool ShouldSerializeRecording()
        {
            return Recording != null;
        }

        public bool ShouldSerializeEvent()
        {
            return Event != null;
        }

        public bool ShouldSerializePaused()
        {
            return (!string.IsNullOrEmpty(Paused));
        }

        public bool ShouldSerializeAudioSource2()
        {
            return this.AudioSource2 != null;
        }

        public bool ShouldSerializeLive()
        {
            return Live != null;
        }

        public bool ShouldSerializeTimeMaster()
        {
            return TimeMaster != null;
        }

        public bool ShouldSerializeCameraMemory()
        {
            return CameraMemory != null;
        }

        public bool ShouldSerializeFirmwareVersion()
        {
            return (!string.IsNullOrEmpty(FirmwareVersion));
        }
    }

    //VideoSource element
    public class VideoSource
    {
        /// <summary>
        /// Resolution, FrameRate and RTP start as instances, so they appear by default. Contrast
        /// starts null and every string setting with a ShouldSerialize check is written only once
        /// it holds text.
        /// </summary>
        public Resolution Resolution = new Resolution();
        public FrameRate FrameRate=new FrameRate();
        public string Contrast = null;
        public string Saturation;
        public string Address;
        public string Port;
        public string Quality;
        public string Bitrate;
        public string Brightness;
        public string UserName;
        public string Password;
        public string Rotation;
        public string Hue;
        public string Sharpness;
        public string Gamma;
        public string WhiteBalance;
        public string BacklightComp;
        public string Exposure;
        public string Iris;
        public string Monochrome;
        public string VideoStandard;
        public string InputNum;
        public string SourceType;
        public RTP RTP=new RTP();


        /// <summary>
        /// Each string setting follows the same rule: null or "" omits the element, and any other
        /// text, even whitespace, is written as given.
        /// </summary>
        public bool ShouldSerializeContrast()
        {
            return (!string.IsNullOrEmpty(Contrast));
        }

        public bool ShouldSerializeSaturation()
        {
            return (!string.IsNullOrEmpty(Saturation));
        }

        public bool ShouldSerializePort()
        {
            return (!string.IsNullOrEmpty(Port));
        }

        public bool ShouldSerializeQuality()
        {
            return (!string.IsNullOrEmpty(Quality));
        }

        public bool ShouldSerializeBitrate()
        {
            return (!string.IsNullOrEmpty(Bitrate));
        }

        public bool ShouldSerializeBrightness()
        {
            return (!string.IsNullOrEmpty(Brightness));
        }

        public bool ShouldSerializeResolution()
        {
            return Resolution!=null;
        }

        public bool ShouldSerializeUserName()
        {
            return (!string.IsNullOrEmpty(UserName));
        }

        public bool ShouldSerializePassword()
        {
            return (!string.IsNullOrEmpty(Password));
        }

        public bool ShouldSerializeRotation()
        {
            return (!string.IsNullOrEmpty(Rotation));
        }

        public bool ShouldSerializeHue()
        {
            return (!string.IsNullOrEmpty(Hue));
        }

        public bool ShouldSerializeSharpness()
        {
            return (!string.IsNullOrEmpty(Sharpness));
        }

        public bool ShouldSerializeGamma()
        {
            return (!string.IsNullOrEmpty(Gamma));
        }

        public bool ShouldSerializeWhiteBalance()
        {
            return (!string.IsNullOrEmpty(WhiteBalance));
        }

        public bool ShouldSerializeBacklightComp()
        {
            return (!string.IsNullOrEmpty(BacklightComp));
        }

        public bool ShouldSerializeExposure()
        {
            return (!string.IsNullOrEmpty(Exposure));
        }

        public bool ShouldSerializeIris()
        {
            return (!string.IsNullOrEmpty(Iris));
        }

        public bool ShouldSerializeMonochrome()
        {
            return (!string.IsNullOrEmpty(Monochrome));
        }

        public bool ShouldSerializeVideoStandard()
        {
            return (!string.IsNullOrEmpty(VideoStandard));
        }

        public bool ShouldSerializeInputNum()
        {
            return (!string.IsNullOrEmpty(InputNum));
        }

        public bool ShouldSerializeSourceType()
        {
            return (!string.IsNullOrEmpty(SourceType));
        }

        public bool ShouldSerializeFrameRate()
        {
            return FrameRate != null;
        }

        public bool ShouldSerializeRTP()
        {
            return RTP != null;
        }
    }

    //Resolution element
    public class Resolution
    {
        /// <summary>
        /// With no ShouldSerialize methods here, a null Width or Height is left out but an empty
        /// string is written as an empty element.
        /// </summary>
        public string Width;
        public string Height;
    }

    //FrameRate element
    public class FrameRate
    {
        /// <summary>
        /// XmlText makes Value the element's text content. For example, Value "40" with the default
        /// units is written as &lt;FrameRate units="milliseconds"&gt;40&lt;/FrameRate&gt;, named
        /// after the VideoSource member.
        /// </summary>
        [System.Xml.Serialization.XmlText]
        public string Value;

        [System.Xml.Serialization.XmlAttribute("units")]
        public string units = "milliseconds";
    }
}
