using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	/// <summary>
	/// Settings for all cameras.
	/// </summary>
	/// <remarks>
	/// Cameras without explicit settings will inherit these by default.
	/// </remarks>
	[XmlRoot(ElementName = "CAMERA_SETTING", IsNullable = false)]
	public class CameraDeserializedFromXml
	{
		/// <summary>
		/// This repeats the field initializers, so each section is built twice. Either one alone
		/// keeps the three sections non-null on a new object.
		/// </summary>
		public CameraDeserializedFromXml()
		{
			CameraInfo = new CameraInformationSettingsForAllChannels();
			RecordingSetting = new CameraRecordingSettingsForAllChannels();
			VideoAdjust = new CameraVideoSettingsForAllChannels();
		}
		
		/// <summary>
		/// Camera information settings for all connected cameras.
		/// </summary>
		/// <remarks>
		/// The camera channels (CH01-CH12) that are defined contain the camera characteristics.
		/// </remarks>
		[XmlElement(ElementName = "CAMERA_INFO")]
		public CameraInformationSettingsForAllChannels CameraInfo = new CameraInformationSettingsForAllChannels();

		/// <summary>
		/// Camera pixel resolution and recording FPS settings for all connected cameras.
		/// </summary>
		[XmlElement(ElementName = "RECORDING_SETTING")]
		public CameraRecordingSettingsForAllChannels RecordingSetting = new CameraRecordingSettingsForAllChannels();

		/// <summary>
		/// Camera video quality settings for all connected cameras.
		/// </summary>
		[XmlElement(ElementName = "VIDEO_ADJUST")]
		public CameraVideoSettingsForAllChannels VideoAdjust = new CameraVideoSettingsForAllChannels();

		/// <summary>
		/// A <see cref="List{CameraInformationSetting}"/> that contains all valid camera information settings.
		/// </summary>
		[XmlIgnore]
		public List<CameraInformationSetting> Cameras = new List<CameraInformationSetting>();

		/// <summary>
		/// A <see cref="List{CameraRecordingSetting}"/> that contains all valid primary pixel resolution and recording FPS settings.
		/// </summary>
		[XmlIgnore]
		public List<CameraRecordingSetting> RecordingSettingsPrimary = new List<CameraRecordingSetting>();

		/// <summary>
		/// A <see cref="List{CameraRecordingSetting}"/> that contains all valid alternate pixel resolution and recording FPS settings.
		/// </summary>
		[XmlIgnore]
		public List<CameraRecordingSetting> RecordingSettingsAlternate = new List<CameraRecordingSetting>();

		/// <summary>
		/// A <see cref="List{CameraVideoSetting}"/> that contains all valid video quality settings.
		/// </summary>
		[XmlIgnore]
		public List<CameraVideoSetting> VideoSettings = new List<CameraVideoSetting>();
	}

	/// <summary>
	/// Camera information settings for all channels.
	/// </summary>
	public class CameraInformationSettingsForAllChannels
	{
		/// <summary>
		/// Camera 1.
		/// </summary>
		[XmlElement(ElementName = "CH01")]
		public CameraInformationSetting Channel1;

		/// <summary>
		/// Camera 2.
		/// </summary>
		[XmlElement(ElementName = "CH02")]
		public CameraInformationSetting Channel2;

		/// <summary>
		/// Camera 3.
		/// </summary>
		[XmlElement(ElementName = "CH03")]
		public CameraInformationSetting Channel3;

		/// <summary>
		/// Camera 4.
		/// </summary>
		[XmlElement(ElementName = "CH04")]
		public CameraInformationSetting Channel4;

		/// <summary>
		/// Camera 5.
		/// </summary>
		[XmlElement(ElementName = "CH05")]
		public CameraInformationSetting Channel5;

		/// <summary>
		/// Camera 6.
		/// </summary>
		[XmlElement(ElementName = "CH06")]
		public CameraInformationSetting Channel6;

		/// <summary>
		/// Camera 7.
		/// </summary>
		[XmlElement(ElementName = "CH07")]
		public CameraInformationSetting Channel7;

		/// <summary>
		/// Camera 8.
		/// </summary>
		[XmlElement(ElementName = "CH08")]
		public CameraInformationSetting Channel8;

		/// <summary>
		/// Camera 9.
		/// </summary>
		[XmlElement(ElementName = "CH09")]
		public CameraInformationSetting Channel9;

		/// <summary>
		/// Camera 10.
		/// </summary>
		[XmlElement(ElementName = "CH10")]
		public CameraInformationSetting Channel10;

		/// <summary>
		/// Camera 11.
		/// </summary>
		[XmlElement(ElementName = "CH11")]
		public CameraInformationSetting Channel11;

		/// <summary>
		/// Camera 12.
		/// </summary>
		[XmlElement(ElementName = "CH12")]
		public CameraInformationSetting Channel12;
	}

	/// <summary>
	/// Camera channel information setting.
	/// </summary>
	public class CameraInformationSetting
	{
		/// <summary>
		/// A camera is connected to the channel.
		/// </summary>
		[XmlIgnore]
		public bool? CameraEnabled;

		/// <summary>
		/// Name or label to apply to the channel.
		/// </summary>
		[XmlElement(ElementName = "TITLE")]
		public string Title;

		/// <summary>
		/// Record and monitor audio from the channel.
		/// </summary>
		[XmlIgnore]
		public bool? AudioEnabled;

		/// <summary>
		/// <see cref="CameraEnabled"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "ENABLE")]
		public int CameraEnabledAsInteger
		{
			get
			{
				if(CameraEnabled == true)
					return 1;
				else
					return 0;
			}
			// ENABLE is a non-nullable int, so it is always written, as 0 when CameraEnabled is
			// null. On read, any value other than 0 or 1 throws a FormatException.
			set
			{
				CameraEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}

		/// <summary>
		/// <see cref="AudioEnabled"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "AUDIO")]
		public int AudioEnabledAsInteger
		{
			get
			{
				if(AudioEnabled == true)
					return 1;
				else
					return 0;
			}
			// Same 0/1-only rule as ENABLE, and an unset AudioEnabled is written as 0.
			set
			{
				AudioEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}
	}

	/// <summary>
	/// Camera recording settings for all channels.
	/// </summary>
	public class CameraRecordingSettingsForAllChannels
	{
		/// <summary>
		/// Primary pixel resolution and FPS recording settings.
		/// </summary>
		[XmlElement(ElementName = "PRIMARY")]
		public CameraRecordingSettingsForAllChannelsPrimaryStreams Primary;

		/// <summary>
		/// Alternate pixel resolution and FPS recording settings.
		/// </summary>
		[XmlElement(ElementName = "ALTERNATE")]
		public CameraRecordingSettingsForAllChannelsAlternateStream Alternate;
	}

	/// <summary>
	/// Primary pixel resolution and FPS recording settings for all channels.
	/// </summary>
	public class CameraRecordingSettingsForAllChannelsPrimaryStreams
	{
		/// <summary>
		/// Camera 1 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH01")]
		public CameraRecordingSetting Channel1;

		/// <summary>
		/// Camera 2 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH02")]
		public CameraRecordingSetting Channel2;

		/// <summary>
		/// Camera 3 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH03")]
		public CameraRecordingSetting Channel3;

		/// <summary>
		/// Camera 4 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH04")]
		public CameraRecordingSetting Channel4;

		/// <summary>
		/// Camera 5 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH05")]
		public CameraRecordingSetting Channel5;

		/// <summary>
		/// Camera 6 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH06")]
		public CameraRecordingSetting Channel6;

		/// <summary>
		/// Camera 7 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH07")]
		public CameraRecordingSetting Channel7;

		/// <summary>
		/// Camera 8 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH08")]
		public CameraRecordingSetting Channel8;

		/// <summary>
		/// Camera 9 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH09")]
		public CameraRecordingSetting Channel9;

		/// <summary>
		/// Camera 10 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH10")]
		public CameraRecordingSetting Channel10;

		/// <summary>
		/// Camera 11 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH11")]
		public CameraRecordingSetting Channel11;

		/// <summary>
		/// Camera 12 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH12")]
		public CameraRecordingSetting Channel12;
	}

	/// <summary>
	/// Alternate pixel resolution and FPS recording settings for all channels.
	/// </summary>
	public class CameraRecordingSettingsForAllChannelsAlternateStream
	{
		/// <summary>
		/// Camera 1 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH01")]
		public CameraRecordingSetting Channel1;

		/// <summary>
		/// Camera 2 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH02")]
		public CameraRecordingSetting Channel2;

		/// <summary>
		/// Camera 3 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH03")]
		public CameraRecordingSetting Channel3;

		/// <summary>
		/// Camera 4 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH04")]
		public CameraRecordingSetting Channel4;

		/// <summary>
		/// Camera 5 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH05")]
		public CameraRecordingSetting Channel5;

		/// <summary>
		/// Camera 6 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH06")]
		public CameraRecordingSetting Channel6;

		/// <summary>
		/// Camera 7 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH07")]
		public CameraRecordingSetting Channel7;

		/// <summary>
		/// Camera 8 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH08")]
		public CameraRecordingSetting Channel8;

		/// <summary>
		/// Camera 9 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH09")]
		public CameraRecordingSetting Channel9;

		/// <summary>
		/// Camera 10 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH10")]
		public CameraRecordingSetting Channel10;

		/// <summary>
		/// Camera 11 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH11")]
		public CameraRecordingSetting Channel11;

		/// <summary>
		/// Camera 12 recording settings.
		/// </summary>
		[XmlElement(ElementName = "CH12")]
		public CameraRecordingSetting Channel12;
	}

	/// <summary>
	/// Camera channel recording setting.
	/// </summary>
	public class CameraRecordingSetting
	{
		/// <summary>
		/// Recording is enabled for a channel.
		/// </summary>
		[XmlIgnore]
		public bool? RecordingEnabled;

		/// <summary>
		/// The resolution to record at for non-event recordings.
		/// </summary>
		[XmlElement(ElementName = "RES")]
		public Mv3PlusHttpEnums.Resolution? Resolution;

		/// <summary>
		/// Non-event frame rate setting.
		/// </summary>
		[XmlElement(ElementName = "FPS")]
		public int? FrameRate;

		/// <summary>
		/// Non-event quality setting.
		/// </summary>
		[XmlElement(ElementName = "QLT")]
		public int? Quality;

		/// <summary>
		/// The resolution to record at for event recordings.
		/// </summary>
		[XmlElement(ElementName = "ERES")]
		public int? ResolutionForEvent;

		/// <summary>
		/// Event-recording frame rate setting.
		/// </summary>
		[XmlElement(ElementName = "EVENT_FPS")]
		public int? FrameRateForEvent;

		/// <summary>
		/// Event-recording quality setting.
		/// </summary>
		[XmlElement(ElementName = "EQLT")]
		public int? QualityForEvent;

		/// <summary>
		/// <see cref="RecordingEnabled"/> represented as <see cref="int"/>.
		/// </summary>
		[XmlElement(ElementName = "ENABLE")]
		public int EnableAsInteger
		{
			// ENABLE is always written, so an unset RecordingEnabled goes out as 0 (disabled).
			get
			{
				if(RecordingEnabled == true)
					return 1;
				else
					return 0;
			}
			set
			{
				// Throws a FormatException for any value other than 0 or 1.
				RecordingEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}
	}

	/// <summary>
	/// Camera variable channel settings for all channels.
	/// </summary>
	public class CameraVideoSettingsForAllChannels
	{
		/// <summary>
		/// Camera 1 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH01")]
		public CameraVideoSetting Channel1;

		/// <summary>
		/// Camera 2 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH02")]
		public CameraVideoSetting Channel2;

		/// <summary>
		/// Camera 3 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH03")]
		public CameraVideoSetting Channel3;

		/// <summary>
		/// Camera 4 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH04")]
		public CameraVideoSetting Channel4;

		/// <summary>
		/// Camera 5 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH05")]
		public CameraVideoSetting Channel5;

		/// <summary>
		/// Camera 6 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH06")]
		public CameraVideoSetting Channel6;

		/// <summary>
		/// Camera 7 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH07")]
		public CameraVideoSetting Channel7;

		/// <summary>
		/// Camera 8 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH08")]
		public CameraVideoSetting Channel8;

		/// <summary>
		/// Camera 9 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH09")]
		public CameraVideoSetting Channel9;

		/// <summary>
		/// Camera 10 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH10")]
		public CameraVideoSetting Channel10;

		/// <summary>
		/// Camera 11 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH11")]
		public CameraVideoSetting Channel11;

		/// <summary>
		/// Camera 12 variable settings.
		/// </summary>
		[XmlElement(ElementName = "CH12")]
		public CameraVideoSetting Channel12;
	}

	/// <summary>
	/// Camera channel variable setting.
	/// </summary>
	public class CameraVideoSetting
	{
		/// <summary>
		/// Brightness setting.
		/// </summary>
		[XmlElement(ElementName = "BRIGHTNESS")]
		public int? Brightness;

		/// <summary>
		/// Contrast setting.
		/// </summary>
		[XmlElement(ElementName = "CONTRAST")]
		public int? Contrast;

		/// <summary>
		/// Color setting.
		/// </summary>
		[XmlElement(ElementName = "COLOR")]
		public int? Color;
	}
}
