/*
 * Holds in-memory Hikvision device state for alarms, network settings and notifications, plus a
 * serializable container of raw device configuration structures. The state classes start with
 * empty or null lists, and an Initialize call fills those lists with a fixed number of blank
 * entries that other code then reads and writes by index. For most of these classes, equality is
 * decided by comparing the XML text that ConfigUtilities.GetXML produces for each object. The
 * ShouldRebootDevice methods narrow that comparison to the fields this code treats as needing a
 * reboot. Network state can be copied field by field into an already initialized instance, and the
 * device container is duplicated through binary serialization.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	#region HikvisionStateDeviceAlarm

	/// <summary>
	/// Hik alarm general configuration.
	/// </summary>
	public class HikvisionStateDeviceAlarm
	{
		/// <summary>
		/// Capacity 64 is only a growth hint; after Initialize the list holds 16 entries, and code
		/// that indexes it relies on that count, not on the capacity.
		/// </summary>
		public List<HikvisionStateDeviceAlarmInput> InputAlarms;
		public List<HikvisionStateDeviceAlarmOutput> OutputAlarms;
		public HikvisionStateDeviceAlarmAudio AlarmAudio;

		/// <summary>
		/// Allocates empty containers only; both lists have Count zero until Initialize runs, so
		/// indexing them before that throws ArgumentOutOfRangeException.
		/// </summary>
		public HikvisionStateDeviceAlarm()
		{
			InputAlarms = new List<HikvisionStateDeviceAlarmInput>(64);
			OutputAlarms = new List<HikvisionStateDeviceAlarmOutput>(4);
			AlarmAudio = new HikvisionStateDeviceAlarmAudio();
		}

		/// <summary>
		/// Appends blank entries instead of replacing the lists, so calling it twice on one
		/// instance leaves 32 inputs and 8 outputs. isNetraHW only decides whether AlarmAudio gets
		/// 16 blank audio file slots or an empty list.
		/// </summary>
		public void Initialize(bool isNetraHW)
		{
			for (int i = 0; i < 16; i++)
			{
				InputAlarms.Add(new HikvisionStateDeviceAlarmInput());
			}
			for (int i = 0; i < 4; i++)
			{
				OutputAlarms.Add(new HikvisionStateDeviceAlarmOutput());
			}
			if (isNetraHW)
			{
				// Replaces the list built by the HikvisionStateDeviceAlarmAudio field initializer,
				// so the number of file slots comes only from this branch.
				AlarmAudio.AlarmAudioFiles = new List<StateSingleAlarmAudioFile>(16);
				for (int i = 0; i < 16; i++)
				{
					AlarmAudio.AlarmAudioFiles.Add(new StateSingleAlarmAudioFile());
				}
			}
			else
			{
				AlarmAudio.AlarmAudioFiles = new List<StateSingleAlarmAudioFile>();
			}
			
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Two instances are equal when their GetXML outputs match as strings, so every field that
		/// appears in that XML, including nested lists, takes part in the comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			HikvisionStateDeviceAlarm source = (HikvisionStateDeviceAlarm)obj;
			string s1 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarm), source);
			string s2 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarm), this);
			return s1.Equals(s2);
		}

		/// <summary>
		/// Walks this instance's lists by index and asks the matching entry of AlarmState to
		/// compare itself with the entry here; the first entry that reports a change returns true.
		/// Null entries in AlarmState are skipped, and AlarmState needs at least as many entries as
		/// this instance. Example: if inputs differ only in AlarmTitle and outputs are identical,
		/// every per-entry check is false, so the result is false.
		/// </summary>
		internal bool ShouldRebootDevice(HikvisionStateDeviceAlarm AlarmState)
		{
			for (int i = 0; i < InputAlarms.Count; ++i)
				if (AlarmState.InputAlarms[i] != null && AlarmState.InputAlarms[i].ShouldRebootDevice(InputAlarms[i]))
					return true;
			for (int i = 0; i < OutputAlarms.Count; ++i)
				if (AlarmState.OutputAlarms[i] != null && AlarmState.OutputAlarms[i].ShouldRebootDevice(OutputAlarms[i]))
					return true;
			return false;
		}
	}

	/// <summary>
	/// Hikvision Alarm configuration.
	/// </summary>
	public class HikvisionStateDeviceAlarmInput
	{
		public int CameraNumber;
		public string AlarmTitle;
		public int? SensorType;
		public bool? IfActOnAlarm;
		public bool? ExceptionTypeFullScreenOnAlarm;
		public bool? ExceptionTypeBuzzerOnAlarm;
		public bool? ExceptionTypeUploadToClientOnAlarm;
		public bool? ExceptionTypeSendEmailOnAlarm;
		public bool? ExceptionTypeTriggerAlarmOutOnAlarm;
		public List<HikvisionStateCamera.HikvisionStateCameraSchedule> Schedules = new List<HikvisionStateCamera.HikvisionStateCameraSchedule>();
		/// <summary>
		/// These per-camera lists start empty with capacity 64, and nothing in this class fills
		/// them, so any index access depends on entries added elsewhere.
		/// </summary>
		public List<bool?> RecordCameras = new List<bool?>(64);
		public List<bool?> PtzIfPreset = new List<bool?>(64);
		public List<int?> PtzPresetNumber = new List<int?>(64);
		public List<bool?> PtzIfPresetTour = new List<bool?>(64);
		public List<int?> PtzPresetTourNumber = new List<int?>(64);
		public List<bool?> PtzIfShadowTour = new List<bool?>(64);
		public List<int?> PtzShadowTourNumber = new List<int?>(64);
		public List<bool?> PtzIfNone = new List<bool?>(64);
		public bool? TriggerOutputAlarm1;
		public bool? TriggerOutputAlarm2;
		public bool? TriggerOutputAlarm3;
		public bool? TriggerOutputAlarm4;
		public List<bool?> TriggerIPAlarmOutput = new List<bool?>(64);
		public List<KeyValuePair<int, string>> IPAlmOutName = new List<KeyValuePair<int, string>>(64);
		public bool? ExceptionTypeUploadFTPOn;
		public bool? ExceptionTypePlayAudioOn;
		public byte TriggerAlarmAudioFile;

		/// <summary>
		/// Only SensorType and the schedule list decide a reboot; titles, linkage flags and PTZ
		/// lists can differ without one. Nullable comparison treats null and null as equal but null
		/// and 0 as different, so a sensor type that goes from unset to 0 returns true.
		/// </summary>
		internal bool ShouldRebootDevice(HikvisionStateDeviceAlarmInput hikvisionStateDeviceAlarmInput)
		{
			if (hikvisionStateDeviceAlarmInput.SensorType != SensorType)
				return true;
			// Schedules are compared through their GetXML text rather than element by element, so
			// any difference that shows in that text returns true.
			String schedules1 = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraSchedule>), hikvisionStateDeviceAlarmInput.Schedules);
			String schedules2 = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraSchedule>), Schedules);
			if (!schedules1.Equals(schedules2))
				return true;
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			HikvisionStateDeviceAlarmInput source = (HikvisionStateDeviceAlarmInput)obj;
			string s1 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarmInput), source);
			string s2 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarmInput), this);
			return s1.Equals(s2);
		}
	}

	/// <summary>
	/// General alarm output configuration.
	/// </summary>
	public class HikvisionStateDeviceAlarmOutput
	{
		public int? AlarmDuration;
		public List<HikvisionStateCamera.HikvisionStateCameraSchedule> Schedules = new List<HikvisionStateCamera.HikvisionStateCameraSchedule>();
		public string AlarmOutputName;

		/// <summary>
		/// Only the schedule list matters here; a change to AlarmDuration or AlarmOutputName alone
		/// never produces true.
		/// </summary>
		internal bool ShouldRebootDevice(HikvisionStateDeviceAlarmOutput hikvisionStateDeviceAlarmOutput)
		{
			String schedules1 = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraSchedule>), hikvisionStateDeviceAlarmOutput.Schedules);
			String schedules2 = ConfigUtilities.GetXML(typeof(List<HikvisionStateCamera.HikvisionStateCameraSchedule>), Schedules);
			if (!schedules1.Equals(schedules2))
				return true;
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			HikvisionStateDeviceAlarmOutput source = (HikvisionStateDeviceAlarmOutput)obj;
			string s1 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarmOutput), source);
			string s2 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarmOutput), this);
			return s1.Equals(s2);
		}
	}

	/// <summary>
	/// Configuration for hik alarm audio.
	/// </summary>
	public class HikvisionStateDeviceAlarmAudio
	{
		/// <summary>
		/// Stored separately from AlarmAudioFiles.Count, and nothing in this class keeps the two in
		/// step.
		/// </summary>
		public int NumberOfAlarmAudioFile;
		public int? AudioPort;
		public int? SystemBuzzTime;
		public int? CameraBuzzTime;
		/// <summary>
		/// HikvisionStateDeviceAlarm.Initialize replaces this list with either 16 blank files or a
		/// new empty list.
		/// </summary>
		public List<StateSingleAlarmAudioFile> AlarmAudioFiles = new List<StateSingleAlarmAudioFile>(16);
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			HikvisionStateDeviceAlarmAudio source = (HikvisionStateDeviceAlarmAudio)obj;
			string s1 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarmAudio), source);
			string s2 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceAlarmAudio), this);
			return s1.Equals(s2);
		}
	}

	/// <summary>
	/// Hold a single audio file.
	/// </summary>
	public class StateSingleAlarmAudioFile
	{
		public string FileName = string.Empty;
		/// <summary>
		/// new int() and new bool() give 0 and false, the same values the fields would get by
		/// default.
		/// </summary>
		public int FileSize = new int();
		public bool IsEditable = new bool();
		public bool? Delete;
	}
	#endregion

	#region HikvisionStateDeviceNetwork

	/// <summary>
	/// Holds hikvision device network configuration.
	/// </summary>
	public class HikvisionStateDeviceNetwork
	{
		public int? AdapterType;
		public string IpAddress;
		public string SubnetMask;
		public string Gateway;
		public string MacAddress;
		public string MulticastAddress;
		public int? ControlPort;
		public int? HttpPort;
		public bool? EnableDHCP;
		public bool? EnableNAT;
		public int? NATServerPort;
		public int? NATHttpPort;
		public int? EnableNtp;
		public int? NtpTimeSyncInterval;
		public string NtpServer;
		public int? NtpPort;
		public int? NtpOffsetHours;
	    public int? NtpOffsetMinutes;
		public bool AllowTimeUpdateFromExternal;
		public bool AllowMultiUpdatePerDay;
		public int? EnableDdns;
		public int? DdnsServiceProvider;
		public string DdnsDomainName;
		public string DdnsUsername;
		public string DdnsPassword;
		public string DdnsVerifyPassword;
		public string DdnsServerAddress;
		public int? DdnsPort;
		/// <summary>
		/// Null until Initialize runs; Copy iterates this list, so Initialize must be called on the
		/// target before Copy.
		/// </summary>
		public List<HikvisionStateDDNSPara> DynamicDnsTypeState;
		public string DnsServer1;
		public string DnsServer2;
		public string EmailSenderName;
		public string EmailSenderAddress;
		public int? EmailEnableAuthentication;
		public string EmailSenderUsername;
		public string EmailSenderPassword;
		public string EmailSenderAccountVerifyPassword;
		public string EmailReceiverName1;
		public string EmailReceiverAddress1;
		public string EmailReceiverName2;
		public string EmailReceiverAddress2;
		public string EmailReceiverName3;
		public string EmailReceiverAddress3;
		public string StmpServer;
		public bool? EmailEnableAttachSnapshots;
		public int? EmailAttachSnapshotsNumber;
		public bool? EmailEnableSSL;
		public int? EmailSmtpPort;
		public string PppoeIpServerIpAddress;
		public int? EnablePppoe;
		public string PppoeIpAddress;
		public string PppoeUsername;
		public string PppoePassword;
		public string PppoeVerifyPassword;
		public bool? SnmpEnabled;
		public int? Version;
		public int? SnmpPort;
		public string SnmpReadCommunity;
		public string SnmpWriteCommunity;
		public string TrapAddress;
		public int? TrapPort;
		public int? EnableFtp;
		public string FtpServerIpAddress;
		public int? FtpPort;
		public string FtpUsername;
		public string FtpPassword;
		public int? FtpDirectory;
		public int? FtpParentDirectory;
		public int? FtpChildDirectory;
		/// <summary>
		/// Starts empty, and nothing in this class adds entries, so Copy transfers NfsDisks only if
		/// entries were added elsewhere.
		/// </summary>
		public List<NfsDisk> NfsDisks = new List<NfsDisk>(1);
		public int? WorkMode;
		public int? MainNIC;
		public int? DefaultRoute;
		public int? MTU;
		/// <summary>
		/// Null until Initialize; it then holds either 4 blank entries or none, depending on
		/// isMultiNetwork.
		/// </summary>
		public List<HikvisionStateNICMulti> NICCardState;
		public bool? EnableUPnP;
		public int? UPnPMappedType;
		public int? ExternalServerPort;
		public int? ExternalHttpPort;
		public int? ExternalRtspPort;
		/// <summary>
		/// Null until Initialize; it then holds either 3 blank entries or none, depending on
		/// isNetraHW.
		/// </summary>
		public List<HikvisionStateUPnPPortPara> UPnPNATState;
	    

		public HikvisionStateDeviceNetwork()
		{
		}

		/// <summary>
		/// isNetraHW chooses between 10 blank DDNS entries plus 3 blank UPnP port entries, or two
		/// empty lists; isMultiNetwork independently chooses 4 blank NIC entries or an empty list.
		/// Each call assigns new lists, so repeating it discards earlier entries.
		/// </summary>
		public void Initialize(bool isNetraHW, bool isMultiNetwork)
		{
			if (isNetraHW)
			{
				DynamicDnsTypeState = new List<HikvisionStateDDNSPara>(10);
				for (int i = 0; i < 10; i++)
				{
					DynamicDnsTypeState.Add(new HikvisionStateDDNSPara());
				}

				UPnPNATState = new List<HikvisionStateUPnPPortPara>(3);
				for (int i = 0; i < 3; i++)
				{
					UPnPNATState.Add(new HikvisionStateUPnPPortPara());
				}

			}
			else
			{
				DynamicDnsTypeState = new List<HikvisionStateDDNSPara>();
				UPnPNATState = new List<HikvisionStateUPnPPortPara>();
			}

			if (isMultiNetwork)
			{
				NICCardState = new List<HikvisionStateNICMulti>(4);
				for (int i = 0; i < 4; i++)
				{
					NICCardState.Add(new HikvisionStateNICMulti());
				}
			}
			else
			{
				NICCardState = new List<HikvisionStateNICMulti>();
			}
			
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Unlike the alarm and notification versions, the whole object is compared, so any field
		/// difference that Equals detects means a reboot.
		/// </summary>
		public bool ShouldRebootDevice(HikvisionStateDeviceNetwork stateNetwork)
		{
			if (stateNetwork.Equals(this) == false)
			{
				return true;
			}
			return false;
		}

		public override bool Equals(object obj)
		{
			HikvisionStateDeviceNetwork source = (HikvisionStateDeviceNetwork)obj;
			string s1 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceNetwork), source);
			string s2 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceNetwork), this);
			return s1.Equals(s2);
		}

		/// <summary>
		/// Scalar fields are overwritten from source, while list fields keep this instance's list
		/// objects and only their entries are filled by each entry's Copy method. The loops use
		/// this instance's counts and stop at the first null entry, so source needs at least as
		/// many entries, and extra source entries are ignored. Example: a target initialized with
		/// isMultiNetwork false has zero NIC entries, so none of the source's four NIC entries are
		/// copied.
		/// </summary>
		public void Copy(HikvisionStateDeviceNetwork source)
		{
			AdapterType = source.AdapterType;
			IpAddress = source.IpAddress;
			SubnetMask = source.SubnetMask;
			Gateway = source.Gateway;
			MacAddress = source.MacAddress;
			MulticastAddress = source.MulticastAddress;
			ControlPort = source.ControlPort;
			HttpPort = source.HttpPort;
			EnableDHCP = source.EnableDHCP;
			EnableNAT = source.EnableNAT;
			NATServerPort = source.NATServerPort;
			NATHttpPort = source.NATHttpPort;
			EnableNtp = source.EnableNtp;
			NtpTimeSyncInterval = source.NtpTimeSyncInterval;
			NtpServer = source.NtpServer;
			NtpPort = source.NtpPort;
			NtpOffsetHours = source.NtpOffsetHours;
            NtpOffsetMinutes = source.NtpOffsetMinutes;
			AllowTimeUpdateFromExternal = source.AllowTimeUpdateFromExternal;
			AllowMultiUpdatePerDay = source.AllowMultiUpdatePerDay;
			EnableDdns = source.EnableDdns;
			DdnsServiceProvider = source.DdnsServiceProvider;
			DdnsDomainName = source.DdnsDomainName;
			DdnsUsername = source.DdnsUsername;
			DdnsPassword = source.DdnsPassword;
			DdnsVerifyPassword = source.DdnsVerifyPassword;
			DdnsServerAddress = source.DdnsServerAddress;
			DdnsPort = source.DdnsPort;
			for (int i = 0; i < DynamicDnsTypeState.Count; ++i)
			{
				if (DynamicDnsTypeState[i] == null)
					break;
				DynamicDnsTypeState[i].Copy(source.DynamicDnsTypeState[i]);
			}
			DnsServer1 = source.DnsServer1;
			DnsServer2 = source.DnsServer2;
			EmailSenderName = source.EmailSenderName;
			EmailSenderAddress = source.EmailSenderAddress;
			EmailEnableAuthentication = source.EmailEnableAuthentication;
			EmailSenderUsername = source.EmailSenderUsername;
			EmailSenderPassword = source.EmailSenderPassword;
			EmailSenderAccountVerifyPassword = source.EmailSenderAccountVerifyPassword;
			EmailReceiverName1 = source.EmailReceiverName1;
			EmailReceiverAddress1 = source.EmailReceiverAddress1;
			EmailReceiverName2 = source.EmailReceiverName2;
			EmailReceiverAddress2 = source.EmailReceiverAddress2;
			EmailReceiverName3 = source.EmailReceiverName3;
			EmailReceiverAddress3 = source.EmailReceiverAddress3;
			StmpServer = source.StmpServer;
			EmailEnableAttachSnapshots = source.EmailEnableAttachSnapshots;
			EmailAttachSnapshotsNumber = source.EmailAttachSnapshotsNumber;
			EmailEnableSSL = source.EmailEnableSSL;
			EmailSmtpPort = source.EmailSmtpPort;
			PppoeIpServerIpAddress = source.PppoeIpServerIpAddress;
			EnablePppoe = source.EnablePppoe;
			PppoeIpAddress = source.PppoeIpAddress;
			PppoeUsername = source.PppoeUsername;
			PppoePassword = source.PppoePassword;
			PppoeVerifyPassword = source.PppoeVerifyPassword;
			for (int i = 0; i < NfsDisks.Count; ++i)
			{
				if (NfsDisks[i] == null)
					break;
				NfsDisks[i].Copy(source.NfsDisks[i]);
			}
			SnmpEnabled = source.SnmpEnabled;
			Version = source.Version;
			SnmpPort = source.SnmpPort;
			SnmpReadCommunity = source.SnmpReadCommunity;
			SnmpWriteCommunity = source.SnmpWriteCommunity;
			TrapAddress = source.TrapAddress;
			TrapPort = source.TrapPort;
			EnableFtp = source.EnableFtp;
			FtpServerIpAddress = source.FtpServerIpAddress;
			FtpPort = source.FtpPort;
			FtpUsername = source.FtpUsername;
			FtpPassword = source.FtpPassword;
			FtpDirectory = source.FtpDirectory;
			FtpParentDirectory = source.FtpParentDirectory;
			FtpChildDirectory = source.FtpChildDirectory;
			WorkMode = source.WorkMode;
			MainNIC = source.MainNIC;
			DefaultRoute = source.DefaultRoute;
			MTU = source.MTU;
			for (int i = 0; i < NICCardState.Count; ++i)
			{
				if (NICCardState[i] == null)
					break;
				NICCardState[i].Copy(source.NICCardState[i]);
			}
			EnableUPnP = source.EnableUPnP;
			UPnPMappedType = source.UPnPMappedType;
			ExternalServerPort = source.ExternalServerPort;
			ExternalHttpPort = source.ExternalHttpPort;
			ExternalRtspPort = source.ExternalRtspPort;
			for (int i = 0; i < UPnPNATState.Count; ++i)
			{
				if (UPnPNATState[i] == null)
					break;
				UPnPNATState[i].Copy(source.UPnPNATState[i]);
			}
		}
	}

	/// <summary>
	/// Nfs disk configuration.
	/// </summary>
	public class NfsDisk
	{
		public string NfsDirectory;
		public string NfsHostIpAddress;
		public void Copy(NfsDisk source)
		{
			NfsDirectory = source.NfsDirectory;
			NfsHostIpAddress = source.NfsHostIpAddress;
		}
	}

	/// <summary>
	/// Dynamic Dns parameters.
	/// </summary>
	public class HikvisionStateDDNSPara
	{
		public string DdnsDomainName;
		public string DdnsUsername;
		public string DdnsPassword;
		public string DdnsVerifyPassword;
		public string DdnsServerAddress;
		public int? DdnsPort;
		public void Copy(HikvisionStateDDNSPara source)
		{
			DdnsDomainName = source.DdnsDomainName;
			DdnsUsername = source.DdnsUsername;
			DdnsPassword = source.DdnsPassword;
			DdnsVerifyPassword = source.DdnsVerifyPassword;
			DdnsServerAddress = source.DdnsServerAddress;
			DdnsPort = source.DdnsPort;
		}
	}

	/// <summary>
	/// Multi-NIC parameters.
	/// </summary>
	public class HikvisionStateNICMulti
	{
		public int? NicInterface;
		public string IpAddress;
		public string SubnetMask;
		public string Gateway;
		public string DnsServer1;
		public string DnsServer2;
		public string MacAddress;
		public bool? EnableDHCP;
		public int? MTU;

		public void Copy(HikvisionStateNICMulti source)
		{
			NicInterface = source.NicInterface;
			IpAddress = source.IpAddress;
			SubnetMask = source.SubnetMask;
			Gateway = source.Gateway;
			DnsServer1 = source.DnsServer1;
			DnsServer2 = source.DnsServer2;
			MacAddress = source.MacAddress;
			EnableDHCP = source.EnableDHCP;
			MTU = source.MTU;
		}
	}

	/// <summary>
	/// UPnP parameters.
	/// </summary>
	public class HikvisionStateUPnPPortPara
	{
		public bool? Enable;
		public int? InternalPort;
		public int? ExternalPort;
		public int? Status;
		public string MappedExternalIP;
		public string InternalNATIP;

		public void Copy(HikvisionStateUPnPPortPara source)
		{
			Enable = source.Enable;
			InternalPort = source.InternalPort;
			ExternalPort = source.ExternalPort;
			Status = source.Status;
			MappedExternalIP = source.MappedExternalIP;
			InternalNATIP = source.InternalNATIP;
		}
	}
	#endregion

	#region HikvisionStateDeviceNotifications

	/// <summary>
	/// Holds hikvision device notifications configuration (alarms in the Smart Client).
	/// </summary>
	public class HikvisionStateDeviceNotifications
	{
		/// <summary>
		/// Capacity 32 is only a hint; the list stays empty until Initialize appends the entries.
		/// </summary>
		public List<HikvisionStateNotification> Notifications = new List<HikvisionStateNotification>(32);
		public string NotificationsClientIpAddress;
		public int? NotificationsPort;

		public HikvisionStateDeviceNotifications()
		{
	
		}

		/// <summary>
		/// Appends 32 notifications, and each one's own Initialize gives it 96 null output slots;
		/// like the alarm Initialize, a second call appends another 32.
		/// </summary>
		public void Initialize()
		{
			for (int i = 0; i < 32; i++)
			{
				HikvisionStateNotification notification = new HikvisionStateNotification();
				notification.Initialize();
				Notifications.Add(notification);
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			HikvisionStateDeviceNotifications source = (HikvisionStateDeviceNotifications)obj;
			string s1 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceNotifications), source);
			string s2 = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceNotifications), this);
			return s1.Equals(s2);

		}

		/// <summary>
		/// Only the client address and port decide a reboot; per-notification settings never do.
		/// String != compares values ordinally, so a difference in letter case alone returns true,
		/// while null compared with null counts as equal.
		/// </summary>
		internal bool ShouldRebootDevice(HikvisionStateDeviceNotifications notifications)
		{
			if (notifications.NotificationsClientIpAddress != NotificationsClientIpAddress)
				return true;
			int? p1 = notifications.NotificationsPort;
			int? p2 = NotificationsPort;
			if (p1 != p2)
				return true;
			return false;
		}
	}

	/// <summary>
	/// Hikvision device notifications configuration (alarms in the Smart Client).
	/// </summary>
	public class HikvisionStateNotification
	{
        /// <summary>
        /// Initialize fills this list with 96 nulls so that entries can be assigned by index; until
        /// then, indexing throws.
        /// </summary>
        public List<bool?> OutputAlarms = new List<bool?>(96);
        public int? NotificationType;
        public bool? NotificationTypeFullScreenOnAlarm;
        public bool? NotificationTypeBuzzerOnAlarm;
        public bool? NotificationTypeUploadToClientOnAlarm;
        public bool? NotificationTypeTriggerAlarmOutOnAlarm;
        public bool? NotificationTypeSendEmailOnAlarm;

        public HikvisionStateNotification() { }

		public void Initialize()
		{
			for (int i = 0; i < 96; i++)
			{
				OutputAlarms.Add(null);
			}
		}
	}
	#endregion

    #region ConfigurationDeviceInterop

    /// <summary>
    /// Clone depends on this attribute because it round-trips the object through BinaryFormatter;
    /// every field's type must also be serializable, or Clone throws SerializationException.
    /// </summary>
    [Serializable]
    public class ConfigurationDeviceInterop : System.ICloneable
    {
        public List<INET_DVR_ALARMINCFG> InputAlarms;
        public List<INET_DVR_ALARMOUTCFG> OutputAlarms;
        public List<ConfigurationCameraInterop> CameraConfiguration;
        public List<INET_DVR_IPPARACFG> IpParamCfgs = new List<INET_DVR_IPPARACFG>();
        private DeviceConfig _deviceConfig;
        public NetworkConfiguration NetworkConfig;
        public INET_DVR_NOTIFICATIONS NotificationConfig;
        public NET_DVR_RS232CFG SerialConfiguration;
        public NET_DVR_FRAMEFORMAT_V30 PosConfiguration;
        public System.DateTime DeviceDateTime;
        public INET_DVR_ZONEANDDST DstConfiguration;
        public NET_MV_HEALTH_STATUS DeviceRecTime;
        public INET_DVR_IPALARMINCFG DigitalInputConfiguration;
        public NET_DVR_IPPARACFG_V31 IPPARACFG;
        public INET_DVR_IPALARMOUTCFG DigitalOutputConfiguration;
        public INET_DVR_WORKSTATE WorkState;
        public uint ifZoom;
        public NET_DVR_HOLIDAY_PARAM_CFG HolidaysConfig;
        public NET_DVR_ZEROCHANCFG VStreamConfig;
        public NET_DVR_TI_CFG_T TextInsertionCfg;
        public HDDManagement HDDManagementCfg;
        public NET_DVR_ALARM_AUDIO_CFG AlarmAudioCfg;
        public AdvancedNetworkConfiguration AdvNetConfig;
        public NetraAdvancedSystemConfig AdvSysConfig;
        public MobileViewConfig MobileViewConfig;
        public NET_MV_VEHICLE_CFG SystemVehicleConfig;
        public NET_DVR_VIDEOOUT_V30 SystemVideoOut;
        public List<DeviceDiagnostics.Disk> HardDriveDisks;

        /// <summary>
        /// The setter casts the incoming interface to DeviceConfig, so any other implementation
        /// throws InvalidCastException, and null throws when ChannelCount is read. The setter also
        /// overwrites NumberOfChannels, so whichever of the two is set last wins. Example: setting
        /// NumberOfChannels to 4 and then assigning a DeviceConfig with ChannelCount 8 leaves 8.
        /// </summary>
        public virtual INET_DVR_DEVICECFG DeviceConfig
        {
            get
            {
                return _deviceConfig;
            }
            set
            {
                _deviceConfig = (DeviceConfig)value;
                _numberOfChannels = _deviceConfig.ChannelCount;
            }
        }

        #region system variables

        protected string _ipAddress;
        protected int _port;
        protected string _userName;
        protected string _password;
        protected DeviceType _deviceType;
        protected int _numberOfChannels;
        #endregion

        #region constructor

        /// <summary>
        /// Connection details are copied from driver.Device once; the driver itself is not kept, so
        /// later changes to the device are not seen here. Only CameraConfiguration is allocated
        /// here; InputAlarms, OutputAlarms and HardDriveDisks stay null until something assigns
        /// them.
        /// </summary>
        public ConfigurationDeviceInterop(DeviceType deviceType, HikvisionDriver driver)
        {
            _deviceType = deviceType;
            _ipAddress = driver.Device.Address;
            _port = driver.Device.Port;
            _userName = driver.Device.UserName;
            this.Password = driver.Device.Password;
            CameraConfiguration = new List<ConfigurationCameraInterop>();
        }
        #endregion

        #region public methods

        public string Address
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }

        public DeviceType DeviceType
        {
            get
            {
                return _deviceType;
            }
        }

        /// <summary>
        /// Constant true; it does not depend on the device type.
        /// </summary>
        public bool IsRs232Supported
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Also written by the DeviceConfig setter, so the later of the two writes decides the
        /// value.
        /// </summary>
        public int NumberOfChannels
        {
            get
            {
                return _numberOfChannels;
            }
            set
            {
                _numberOfChannels = value;
            }
        }

        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// Produces a deep copy by serializing the whole object graph into a memory stream and
        /// deserializing it back. Position is reset to 0 so that Deserialize reads from the start.
        /// The result is typed object, and the caller must cast it.
        /// </summary>
        public object Clone()
        {
            System.IO.MemoryStream m = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            b.Serialize(m, this);
            m.Position = 0;
            object c = b.Deserialize(m);
            m.Close();
            return c;
        }

        /// <summary>
        /// Compares camera entries pairwise by index using ConfigurationCameraInterop.Equals and
        /// returns true at the first difference; an empty list returns false. The count comes from
        /// this instance, so source must have at least as many entries, and extra source cameras
        /// are not checked.
        /// </summary>
        public bool HasCamerasChanged(ConfigurationDeviceInterop source)
        {
            for (int i = 0; i < CameraConfiguration.Count; i++)
            {
                var cameraConfig = CameraConfiguration[i];
                var sourceCameraConfig = source.CameraConfiguration[i];
                if (!cameraConfig.Equals(sourceCameraConfig))
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasRecordingChanged(ConfigurationDeviceInterop source)
        {
            return true;
        }

        public bool HasAlarmChanged(ConfigurationDeviceInterop source)
        {
            return true;
        }

        public bool HasNotificationChanged(ConfigurationDeviceInterop source)
        {
            return true;
        }

        public bool HasNetworkChanged(ConfigurationDeviceInterop source)
        {
            return true;
        }

        public bool HasSystemChanged(ConfigurationDeviceInterop source)
        {
            return true;
        }
        #endregion
    }

    #endregion
}
