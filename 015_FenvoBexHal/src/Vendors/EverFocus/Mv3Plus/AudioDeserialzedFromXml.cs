using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	/// <summary>
	/// Audio recording properties.
	/// </summary>
	[XmlRoot(ElementName = "IO_AUDIO_SETTING", IsNullable = false)]
	public class AudioDeserialzedFromXml
	{
		/// <summary>
		/// Audio recording is enabled.
		/// </summary>
		[XmlIgnore]
		public bool? AudioEnabled;

		/// <summary>
		/// Live mode is enabled.
		/// </summary>
		[XmlIgnore]
		public bool? LiveModeEnabled;

		/// <summary>
		/// <see cref="AudioEnabled"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "AUDIO_INPUT_ENABLE")]
		public int AudioEnableAsInteger
		{
			// AUDIO_INPUT_ENABLE is a plain int, so it is always written, as 0 when AudioEnabled
			// is null.
			get
			{
				if(AudioEnabled == true)
					return 1;
				else
					return 0;
			}
			set
			{
				// XmlConvert.ToBoolean throws a FormatException for any value other than 0 or 1.
				AudioEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}

		/// <summary>
		/// <see cref="LiveModeEnabled"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "LOCAL_OUT_ENABLE")]
		public int? LiveModeEnableAsInteger
		{
			get
			{
				if(LiveModeEnabled == true)
					return 1;
				else
					return 0;
			}
			// value.ToString() gives "" for a null value, and XmlConvert.ToBoolean throws on "".
			// The same holds for any number other than 0 or 1.
			set
			{
				LiveModeEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}

		/// <summary>
		/// The channel to be used for live audio.
		/// </summary>
		/// <remarks>
		/// Only one channel can be live monitored at any given time.
		/// </remarks>
		[XmlElement(ElementName = "LOCAL_OUT_CHANNEL")]
		public int? LiveChannelAsInteger
		{
			// The first flag set to true wins, checked in the order camera 1 to 10 and then local
			// 1 to 2. Index 0-9 is camera 1-10, and 10-11 is local 1-2, so local channel 2 gives
			// 11.
			get
			{
				if(LiveCameraChannel01Enabled == true)
					return 0;
				else if(LiveCameraChannel02Enabled == true)
					return 1;
				else if(LiveCameraChannel03Enabled == true)
					return 2;
				else if(LiveCameraChannel04Enabled == true)
					return 3;
				else if(LiveCameraChannel05Enabled == true)
					return 4;
				else if(LiveCameraChannel06Enabled == true)
					return 5;
				else if(LiveCameraChannel07Enabled == true)
					return 6;
				else if(LiveCameraChannel08Enabled == true)
					return 7;
				else if(LiveCameraChannel09Enabled == true)
					return 8;
				else if(LiveCameraChannel10Enabled == true)
					return 9;
				else if(LiveChannel01Enabled == true)
					return 10;
				else if(LiveChannel02Enabled == true)
					return 11;
				else
					return null;
			}
			// Setting an index only raises that one flag and never clears the others. Assigning
			// twice can leave two flags true, and the getter then returns the lower index.
			set
			{
				// A null or out-of-range value leaves every flag unchanged.
				if(value == null)
					return;

				if(value == 0)
					LiveCameraChannel01Enabled = true;
				if(value == 1)
					LiveCameraChannel02Enabled = true;
				if(value == 2)
					LiveCameraChannel03Enabled = true;
				if(value == 3)
					LiveCameraChannel04Enabled = true;
				if(value == 4)
					LiveCameraChannel05Enabled = true;
				if(value == 5)
					LiveCameraChannel06Enabled = true;
				if(value == 6)
					LiveCameraChannel07Enabled = true;
				if(value == 7)
					LiveCameraChannel08Enabled = true;
				if(value == 8)
					LiveCameraChannel09Enabled = true;
				if(value == 9)
					LiveCameraChannel10Enabled = true;
				if(value == 10)
					LiveChannel01Enabled = true;
				if(value == 11)
					LiveChannel02Enabled = true;
			}
		}

		/// <summary>
		/// Local audio input 1.
		/// </summary>
		[XmlElement(ElementName = "INPUT01")]
		public AudioInput Input01 = new AudioInput();

		/// <summary>
		/// Local audio input 2.
		/// </summary>
		[XmlElement(ElementName = "INPUT02")]
		public AudioInput Input02 = new AudioInput();

		/// <summary>
		/// The 10 possible coded audio sources from a camera that can be monitored and recorded.
		/// </summary>
		[XmlElement(ElementName = "CAMINPUT01")]
		public AudioInput InputCamera01 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT02")]
		public AudioInput InputCamera02 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT03")]
		public AudioInput InputCamera03 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT04")]
		public AudioInput InputCamera04 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT05")]
		public AudioInput InputCamera05 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT06")]
		public AudioInput InputCamera06 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT07")]
		public AudioInput InputCamera07 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT08")]
		public AudioInput InputCamera08 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT09")]
		public AudioInput InputCamera09 = new AudioInput();
		[XmlElement(ElementName = "CAMINPUT10")]
		public AudioInput InputCamera10 = new AudioInput();

		/// <summary>
		/// Use local channel 1 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveChannel01Enabled = false;

		/// <summary>
		/// Use local channel 2 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveChannel02Enabled = false;

		/// <summary>
		/// Use camera audio channel 1 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel01Enabled = false;

		/// <summary>
		/// Use camera audio channel 2 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel02Enabled = false;

		/// <summary>
		/// Use camera audio channel 3 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel03Enabled = false;

		/// <summary>
		/// Use camera audio channel 4 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel04Enabled = false;

		/// <summary>
		/// Use camera audio channel 5 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel05Enabled = false;

		/// <summary>
		/// Use camera audio channel 6 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel06Enabled = false;

		/// <summary>
		/// Use camera audio channel 7 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel07Enabled = false;

		/// <summary>
		/// Use camera audio channel 8 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel08Enabled = false;

		/// <summary>
		/// Use camera audio channel 9 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel09Enabled = false;

		/// <summary>
		/// Use camera audio channel 10 for local live audio.
		/// </summary>
		[XmlIgnore]
		public bool? LiveCameraChannel10Enabled = false;
	}

	/// <summary>
	/// Properties of an audio input.
	/// </summary>
	public class AudioInput
	{
		/// <summary>
		/// Name of the input.
		/// </summary>
		[XmlElement(ElementName = "INPUT_NAME")]
		public string InputName;

		/// <summary>
		/// Record to the channel.
		/// </summary>
		[XmlIgnore]
		public bool? RecordChannelEnabled;

		/// <summary>
		/// The level to adjust the audio input by.
		/// </summary>
		[XmlElement(ElementName = "AUDIO_LEVEL")]
		public int? AudioLevel;

		/// <summary>
		/// <see cref="RecordChannelEnabled"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "RECORD_CHANNEL")]
		public int? RecordChannelAsInteger
		{
			get
			{
				if(RecordChannelEnabled == true)
					return 1;
				else
					return 0;
			}
			// A null RECORD_CHANNEL gives "" from ToString, and XmlConvert.ToBoolean throws on
			// that, as it does on any value other than 0 or 1.
			set
			{
				RecordChannelEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}
	}
}
