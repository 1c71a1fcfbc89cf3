/*
 * Plain data holders for one recorder's configuration state. They cover system display, time and
 * serial-bus settings, notification targets, network settings, per-camera alarm inputs, alarm
 * groups, and per-camera capture and recording settings. Almost every field is nullable, so an
 * unassigned value stays null rather than reading as false or zero. The classes share no state and
 * impose no call order. The notification, alarm and camera constructors pre-build their nested
 * arrays or sub-objects so callers can index into them straight away.
 */
using System;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.GE
{
	#region Public Class Support

	public class SymSafeStateSystem
	{
		/// <summary>
		/// XmlIgnore keeps this flag out of XmlSerializer output and input, so it lives only in
		/// memory and is false on any freshly deserialized instance.
		/// </summary>
		[XmlIgnore]
		public bool DateTimeHasChanged;

		/// <summary>
		/// As with most fields below, null means "not assigned", which is a separate state from
		/// false or zero; callers must check HasValue before reading .Value.
		/// </summary>
		public bool? DisplayCurrentTimeDate;
		public bool? DisplayRecordingPlaybackSpeed;
		public bool? DisplayPlabackTimeDate;
		public bool? DisplayCameraTitles;
		public bool? DisplayPointOfSaleText;
		public int? DisplayTextTimeout;
		public bool? DisplayImageStabilzation;

		public SymEnums.SystemTimeFormat? TimeFormat;
		/// <summary>
		/// The time and date are held as separate hour, minute, second, month, day and year
		/// components, and nothing in this class checks their ranges or combines them.
		/// </summary>
		public int? TimeCurrentHour;
		public int? TimeCurrentMinute;
		public int? TimeCurrentSecond;

		public SymEnums.SystemDateFormat? DateFormat;
		public int? DateCurrentMonth;
		public int? DateCurrentDay;
		public int? DateCurrentYear;

		public SymEnums.SystemDaylightSavings? TimeDaylightSavings;
		public SymEnums.SystemTimeZone? TimeZone;

		/// <summary>
		/// The custom daylight-saving start is described by month, week and weekday plus a from and
		/// a to hour:minute pair; the End group at the next block uses the same layout.
		/// </summary>
		public SymEnums.SystemDateMonth? TimeDaylightCustomStartMonth;
		public SymEnums.SystemDateWeek? TimeDaylightCustomStartWeek;
		public SymEnums.SystemDateDay? TimeDaylightCustomStartDay;
		public int? TimeDaylightCustomStartFromHour;
		public int? TimeDaylightCustomStartFromMinute;
		public int? TimeDaylightCustomStartToHour;
		public int? TimeDaylightCustomStartToMinute;

		public SymEnums.SystemDateMonth? TimeDaylightCustomEndMonth;
		public SymEnums.SystemDateWeek? TimeDaylightCustomEndWeek;
		public SymEnums.SystemDateDay? TimeDaylightCustomEndDay;
		public int? TimeDaylightCustomEndFromHour;
		public int? TimeDaylightCustomEndFromMinute;
		public int? TimeDaylightCustomEndToHour;
		public int? TimeDaylightCustomEndToMinute;

		public int? FrontPanelDwellMonitorTimeA;
		public int? FrontPanelDwellMonitorTimeB;
		public int? FrontPanelInstandReplay;
		public bool? FrontPanelKeyToneEnabled;
		public bool? FrontPanelAllLightsOff;
		public SymEnums.SystemFrontPanelRemoteControlId? FrontPanelRemoteControlId;

		public SymEnums.SystemAudioOutput? AudioOutput;

		public SymEnums.SystemUserAccessMode? SecurityFrontPanelAccessMode;
		public SymEnums.SystemUserAccessMode? SecurityMacrosAccessMode;
		public SymEnums.SystemUserAccessMode? SecurityMenuAccessMode;
		public SymEnums.SystemUserAccessMode? SecuritySearchAccessMode;
		public SymEnums.SystemUserAccessMode? SecurityArchiveAccessMode;
		public SymEnums.SystemUserAccessMode? SecurityCovertAccessMode;

		public SymEnums.SystemOnScreenDisplayLanguage? OnScreenDisplayLanguage;

		/// <summary>
		/// The two serial buses use the same four-field layout; the RS-232 block after them has its
		/// own enum types for rate, data bits, parity, stop bits and flow control.
		/// </summary>
		public SymEnums.SystemSerialBusType? SerialBus1Type;
		public SymEnums.SystemSerialBusProtocol? SerialBus1Protocol;
		public SymEnums.SystemSerialBusBaudRate? SerialBus1BaudRate;
		public int? SerialBus1Address;

		public SymEnums.SystemSerialBusType? SerialBus2Type;
		public SymEnums.SystemSerialBusProtocol? SerialBus2Protocol;
		public SymEnums.SystemSerialBusBaudRate? SerialBus2BaudRate;
		public int? SerialBus2Address;

		public SymEnums.SystemSerialBusRs232Protocol? SerialBusRs232Protocol;
		public SymEnums.SystemSerialBusRs232BaudRate? SerialBusRs232BaudRate;
		public SymEnums.SystemSerialBusRs232DataBits? SerialBusRs232DataBits;
		public SymEnums.SystemSerialBusRs232Parity? SerialBusRs232Parity;
		public SymEnums.SystemSerialBusRs232StopBits? SerialBusRs232StopBits;
		public SymEnums.SystemSerialBusRs232FlowControl? SerialBusRs232FlowControl;

		public SymEnums.RecordingDiskOverwriteMode? RecordingDiskOverwriteMode;
		public int? RecordingDaysTillAutoDelete;

		/// <summary>
		/// Unlike every other field in this class, this one starts at 0 rather than null, so a new
		/// instance already reports a value and XmlSerializer writes it out.
		/// </summary>
		public int? OnScreenDisplayCurrency = 0;
	}

	/// <summary>
	/// Holds notification targets: one config per NotificationSystemType and one per
	/// NotificationNetworkType, plus shared e-mail/SMTP and alarm-server settings.
	/// </summary>
	public class SymSafeStateNotification
	{
		public class NotificationSystemConfig
		{
			public SymEnums.NotificationSystemType? NotificationSystemType;
			public bool? BuzzerNotificationEnabled;
			public bool? EmailNotificationEnabled;
			public bool? TcpNotificationEnabled;
			public bool? AlarmOut1NotificationEnabled;
			public bool? AlarmOut2NotificationEnabled;
			public bool? AlarmOut3NotificationEnabled;
			public bool? AlarmOut4NotificationEnabled;
		}

		public class NotificationNetworkConfig
		{
			public SymEnums.NotificationNetworkType? NotificationNetworkType;
			public bool? EmailNotificationEnabled;
			public bool? TcpNotificationEnabled;
		}

		/// <summary>
		/// Both arrays are indexed by casting the enum value to int, so
		/// NotificationSystemConfigs[(int)type] is the entry for that type.
		/// </summary>
		public NotificationSystemConfig[] NotificationSystemConfigs;
		public NotificationNetworkConfig[] NotificationNetworkConfigs;

		public string NetworkEmailAddress1;
		public string NetworkEmailAddress2;
		public string NetworkEmailAddress3;
		public string NetworkEmailSmtpServer;
		public int? NetworkEmailSmtpPort;
		public string NetworkEmailSmtpUserName;
		public string NetworkEmailSmtpPassword;
		public bool? NetworkEmailSmtpAuthenticationEnabled;
		public bool? NetworkEmailSmtpSslEnabled;

		public string NetworkAlarmPrimaryServerIpAddress;
		public string NetworkAlarmSecondaryServerIpAddress;
		public int? NetworkAlarmPort;
		public int? NetworkAlarmMinutesDelay;

		public SymSafeStateNotification()
		{
			// The array length is the number of enum members, and each value is used directly as
			// an index. This only works when the enum values run 0..n-1 without gaps. For example,
			// three members 0, 1 and 2 give slots 0 to 2. A member with value 5 among three
			// members would make the assignment throw IndexOutOfRangeException.
			NotificationSystemConfigs = new NotificationSystemConfig[Enum.GetValues(typeof(SymEnums.NotificationSystemType)).Length];
			foreach (SymEnums.NotificationSystemType x in Enum.GetValues(typeof(SymEnums.NotificationSystemType)))
			{
				NotificationSystemConfigs[(int)x] = new NotificationSystemConfig();
				// Each entry carries its own type, so a serialized element still identifies which
				// enum value it belongs to even though arrays are written positionally.
				NotificationSystemConfigs[(int)x].NotificationSystemType = x;
			}

			// Same construction as above, applied to the network notification types, and with the
			// same requirement that enum values be contiguous from 0.
			NotificationNetworkConfigs = new NotificationNetworkConfig[Enum.GetValues(typeof(SymEnums.NotificationNetworkType)).Length];
			foreach (SymEnums.NotificationNetworkType x in Enum.GetValues(typeof(SymEnums.NotificationNetworkType)))
			{
				NotificationNetworkConfigs[(int)x] = new NotificationNetworkConfig();
				NotificationNetworkConfigs[(int)x].NotificationNetworkType = x;
			}
		}
	}

	public class SymSafeStateNetwork
	{
		public SymEnums.NetworkEthernetType? IpSettingEthernetType;
		public bool? IpSettingDhcpEnable;
		public string IpSettingAddress;
		public string IpSettingSubnetMask;
		public string IpSettingGateway;
		public string IpSettingDnsServerPrimary;
		public string IpSettingDnsServerSecondary;
		public string IpSettingPassword;
		public string IpSettingPppoeUserName;
		public string IpSettingPppoePassword;

		public SymEnums.NetworkTcpMtuSize? IpAdvancedSettingTcpMtuSize;
		public int? IpAdvancedSettingBandwidthLimit;
		public int? IpAdvancedSettingListenPort;
		public int? IpAdvancedSettingVideoPort;
		public SymEnums.NetworkStreamingProtocol? IpAdvancedSettingStreamingProtocol;
		public string IpAdvancedSettingMulticastIpAddress;
		public int? IpAdvancedSettingStreamingPort;
		public bool? IpAdvancedSettingSenderControlEnabled;
		public int? IpAdvancedSettingSenderControlPort;
		public bool? IpAdvancedSettingReceiverEnabled;
		public int? IpAdvancedSettingReceiverControlPort;

		public int? ServiceHttpPort;

		public string ServiceNtpPrimaryServerIpAddress;
		public string ServiceNtpBackupServerIpAddress;
		public SymEnums.NetworkNtpUpdateInterval? ServiceNtpUpdateInterval;

		public SymEnums.NetworkNameServiceType? ServiceNameType;
		public string ServiceDisabledDomainName;
		public string ServiceDnsUserName;
		public string ServiceDnsPassword;
		public string ServiceDnsServerName;
		public string ServiceDnsDomainName;
		public string ServiceGnuDipUserName;
		public string ServiceGnuDipPassword;
		public string ServiceGnuDipServerAddress;
		public string ServiceGnuDipDomainName;
		public string ServiceTzoDomainName;
		public string ServiceTzoEmail;
		public string ServiceTzoKey;

		public int? ServiceStatusNumberOfCameras;
		public int? ServiceStatusStreamFormat;

		public bool? StreamingUnitToUnitEnabled;
		public int? StreamingCamera;
		public string StreamingIpAddress;

		public SymEnums.NetworkPassthroughMode? PassthroughMode;
		public string PassthroughRemoteIpAddress;
		public int? PassthroughPort;
		public SymEnums.NetworkPassthroughSerialPort? PassthroughSerialPort;
		public bool? PassthroughAutoConnectEnable;
	}

	public class SymSafeStateAlarm
	{
		public class AlarmInputOnCamera
		{
			/// <summary>
			/// Sixteen slots, the same count as the AlarmInput1 to AlarmInput16 fields in
			/// SymSafeStateAlarmGroup. All slots start as null.
			/// </summary>
			public bool?[] LinkToAlarmInputs = new bool?[16];
		}

		public class AlarmInput
		{
			public int? AlarmTimeout;
			public int? AlarmLinkToMacro;
			public SymEnums.AlarmInputMode? AlarmInputMode;
			public SymEnums.AlarmInputType? AlarmInputType;

			public bool? AlarmActionBuzzer;
			public bool? AlarmActionEmail;
			public bool? AlarmActionAlarmOut1;
			public bool? AlarmActionAlarmOut2;
			public bool? AlarmActionAlarmOut3;
			public bool? AlarmActionAlarmOut4;
			public bool? AlarmActionProtect;

			public bool? AlarmPtzAction1Enabled;
			public SymEnums.AlarmPtzPresetBus? AlarmPtzAction1Bus;
			public int? AlarmPtzAction1Address;
			public int? AlarmPtzAction1Preset;
			public bool? AlarmPtzAction2Enabled;
			public SymEnums.AlarmPtzPresetBus? AlarmPtzAction2Bus;
			public int? AlarmPtzAction2Address;
			public int? AlarmPtzAction2Preset;
			public bool? AlarmPtzAction3Enabled;
			public SymEnums.AlarmPtzPresetBus? AlarmPtzAction3Bus;
			public int? AlarmPtzAction3Address;
			public int? AlarmPtzAction3Preset;
			public bool? AlarmPtzAction4Enabled;
			public SymEnums.AlarmPtzPresetBus? AlarmPtzAction4Bus;
			public int? AlarmPtzAction4Address;
			public int? AlarmPtzAction4Preset;
		}

		public bool? SilentCameraAlarms;
		public bool? SilentSystemAlarms;

		/// <summary>
		/// Both arrays are parallel and indexed by camera position. Element i of each array belongs
		/// to the same camera.
		/// </summary>
		public AlarmInput[] AlarmInputs;
		public AlarmInputOnCamera[] AlarmInputOnCameras;

		/// <summary>
		/// XmlSerializer requires this parameterless constructor. Through this path both arrays
		/// stay null until they are assigned or deserialized.
		/// </summary>
		public SymSafeStateAlarm()
		{ }

		/// <summary>
		/// Creates one AlarmInput and one AlarmInputOnCamera per camera. For example, 4 gives two
		/// arrays of length 4 with every element a fresh object, and 0 gives empty arrays. A
		/// negative count makes the array creation throw OverflowException.
		/// </summary>
		public SymSafeStateAlarm(int numberOfCameras)
		{
			AlarmInputs = new AlarmInput[numberOfCameras];
			AlarmInputOnCameras = new AlarmInputOnCamera[numberOfCameras];
			for (int i = 0; i < numberOfCameras; i++)
			{
				AlarmInputs[i] = new AlarmInput();
				AlarmInputOnCameras[i] = new AlarmInputOnCamera();
			}
		}
	}

	/// <summary>
	/// Flat record for one alarm group: sixteen per-input membership flags, then the mode, type,
	/// timeout, macro link, output actions and a single PTZ action.
	/// </summary>
	public class SymSafeStateAlarmGroup
	{
		public bool? AlarmInput1;
		public bool? AlarmInput2;
		public bool? AlarmInput3;
		public bool? AlarmInput4;
		public bool? AlarmInput5;
		public bool? AlarmInput6;
		public bool? AlarmInput7;
		public bool? AlarmInput8;
		public bool? AlarmInput9;
		public bool? AlarmInput10;
		public bool? AlarmInput11;
		public bool? AlarmInput12;
		public bool? AlarmInput13;
		public bool? AlarmInput14;
		public bool? AlarmInput15;
		public bool? AlarmInput16;
		public bool? AlarmGroupEnabled;
		public SymEnums.AlarmInputMode? InputMode;
		public SymEnums.AlarmInputType? InputType;
		public int? Timeout;
		public int? LinkToMacro;
		public bool? ActionBuzzer;
		public bool? ActionEmail;
		public bool? ActionAlarmOut1;
		public bool? ActionAlarmOut2;
		public bool? ActionAlarmOut3;
		public bool? ActionAlarmOut4;
		public bool? ActionProtect;
		public bool? ActionTcp;
		public bool? PtzAction1Enabled;
		/// <summary>
		/// The bus is a plain int? here, while AlarmInput types the same setting as
		/// SymEnums.AlarmPtzPresetBus, so copying between the two needs a cast.
		/// </summary>
		public int? PtzAction1Bus;
		public int? PtzAction1Address;
		public int? PtzAction1Preset;
	}

	/// <summary>
	/// Per-camera state split into image and motion settings (CameraSettings) and recording
	/// settings (RecordingSettings).
	/// </summary>
	public class SymSafeStateCamera
	{
		public class CameraSetting
		{
			public bool? ShowCameraInNavigator;
			public bool? PtzEnabled;
			public bool? CameraEnabled;
			public string Title;
			public bool? CovertEnabled;
			public bool? AdjustVideoAutoGainControlEnabled;
			public int? AdjustVideoBrightness;
			public int? AdjustVideoContrast;
			public int? AdjustVideoSaturation;
			public bool? DisplayAlarmVideoLossRelay;
			public bool? DisplayAlarmFullScreen;
			public bool? DisplayAlarmIndicator;
			public bool? DisplayMotionIndicator;
			public SymEnums.MotionTrigger? MotionTrigger;
			public int? MotionSensitivity;
			public SymEnums.MotionRejectionRatio? MotionRejectionRatio;
			public int? MotionTargetSize;
			/// <summary>
			/// Null until assigned. XmlSerializer writes a byte[] as base64 text.
			/// </summary>
			public byte[] MotionGrid;
		}

		public class RecordingSetting
		{
			public SymEnums.RecordingInput? Input;
			public bool? AudioRecordingEnabled;

			public int? Quality;
			public bool? LowLatencyEnabled;

			public SymEnums.RecordingMode? Mode;
			public SymEnums.RecordingResolution? Resolution;

			/// <summary>
			/// All three rates use the NTSC frame-rate enum. Normal, event and alarm recording each
			/// keep their own rate.
			/// </summary>
			public SymEnums.FrameRateNtsc? RateNormal;
			public SymEnums.FrameRateNtsc? RateEvent;
			public SymEnums.FrameRateNtsc? RateAlarm;

			/// <summary>
			/// The pre/post durations are separate for event and alarm recording, and no unit or
			/// range is enforced in this class.
			/// </summary>
			public int? DurationPreEvent;
			public int? DurationPostEvent;
			public int? DurationPreAlarm;
			public int? DurationPostAlarm;
		}

		public CameraSetting CameraSettings;
		public RecordingSetting RecordingSettings;

		/// <summary>
		/// Both sub-objects are created up front, so CameraSettings and RecordingSettings are
		/// non-null after construction. XmlSerializer also runs this constructor before filling in
		/// the fields.
		/// </summary>
		public SymSafeStateCamera()
		{
			CameraSettings = new CameraSetting();
			RecordingSettings = new RecordingSetting();
		}
	}

	#endregion
}
