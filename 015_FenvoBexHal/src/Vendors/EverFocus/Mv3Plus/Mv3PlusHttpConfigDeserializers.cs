/*
 * Maps XML documents from the device's HTTP interface onto classes for XmlSerializer, with each
 * root type naming its element and each field binding to a child element by its XmlElement name.
 * Values the device sends in compact forms are kept in [XmlIgnore] fields and reached through
 * string or integer wrapper properties. Their setters parse while deserializing, and their getters
 * rebuild the wire form when serializing. In this way 0/1 flags become bool?, "H:M" text becomes
 * hour and minute ints, digit-per-channel strings become bitmaps, and second counts become
 * DateTime values from a local 1970 origin. DeviceInfoDeserializedFromXml reuses
 * DeviceHealthDeserializedFromXml's bitmap helpers, so changing that encoding changes both.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using System.Xml;
	using System.Xml.Serialization;

	/// <summary>
	/// Every field is nullable, so an element the device leaves out stays null rather than becoming
	/// 0, and callers can tell a missing value from zero. VehicleState stays as raw text.
	/// </summary>
	[XmlRoot(ElementName = "DVR_Info", IsNullable = false)]
	public class Mv3PlusDvrInfoDeserializedFromXml
	{
		[XmlElement(ElementName = "product")]
		public int? Product;

		[XmlElement(ElementName = "model")]
		public int? Model;

		[XmlElement(ElementName = "codec")]
		public int? Codec;

		[XmlElement(ElementName = "hdmi")]
		public int? Hdmi;

		[XmlElement(ElementName = "tv_system")]
		public int? TelevisionEncoding;

		[XmlElement(ElementName = "cur_time")]
		public int? CurrentTime;

		[XmlElement(ElementName = "time_fmt")]
		public int? TimeFormat;

		[XmlElement(ElementName = "date_fmt")]
		public int? DateFormat;

		[XmlElement(ElementName = "fps_max")]
		public int? FramerateMaximum;

		[XmlElement(ElementName = "ch_num")]
		public int? NumberOfVideoChannels;

		[XmlElement(ElementName = "audio_num")]
		public int? NumberOfAudioChannels;

		[XmlElement(ElementName = "wireless_dev")]
		public int? WirelessDevice;

		[XmlElement(ElementName = "ddns_state")]
		public int? DdnsState;

		[XmlElement(ElementName = "vehicle_st")]
		public string VehicleState;
	}

	/// <summary>
	/// Holds the three values as raw integers. Unlike DateTimeSettings, this class has no DateTime
	/// conversion, so callers must convert them themselves.
	/// </summary>
	[XmlRoot(ElementName = "DVR_time", IsNullable = false)]
	public class DvrTimeDeserializedFromXml
	{
		[XmlElement(ElementName = "cur_time")]
		public int? CurrentTimeAsInteger;

		[XmlElement(ElementName = "Total_Rec_Start")]
		public int? TotalRecStartTimeAsInteger;

		[XmlElement(ElementName = "Total_Rec_End")]
		public int? TotalRecEndTimeAsInteger;
	}

	[XmlRoot(ElementName = "DATA_MANAGE_SETTING", IsNullable = false)]
	public class DataManagementDeserializedFromXml
	{
		/// <summary>
		/// Both flags are [XmlIgnore]. The serializer reaches them only through the integer wrapper
		/// properties below, so the wrappers decide their XML form.
		/// </summary>
		[XmlIgnore]
		public bool? RecordOverWriteEnabled;

		[XmlElement(ElementName = "REC_DAY")]
		public int? SurveillanceVideoRetentionDays;

		[XmlElement(ElementName = "PROTECT_DAY")]
		public int? ProtectedVideoRetentionDays;

		[XmlIgnore]
		public bool? SetOverwriteBeforeExpirationAsFaultEnabled;

		[XmlElement(ElementName = "BANDWIDTH")]
		public Mv3PlusHttpEnums.BandwidthLimit? BandwidthLimit;

		/// <summary>
		/// The setter passes the decimal text to XmlConvert.ToBoolean, which accepts only 0 or 1
		/// from an int, so 1 gives true. Any other number throws FormatException and fails the
		/// deserialization. The getter writes 1 only for true, so null and false both serialize as
		/// 0.
		/// </summary>
		[XmlElement(ElementName = "OVERWRITE")]
		public int RecordOverWriteAsInteger
		{
			get
			{
				return (this.RecordOverWriteEnabled.HasValue && this.RecordOverWriteEnabled == true) ? 1 : 0;
			}

			set
			{
				this.RecordOverWriteEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}

		/// <summary>
		/// Uses the same 0/1 mapping for PT_OW_LED. Although the property is declared int?, its
		/// getter never returns null, so the element is always written out.
		/// </summary>
		[XmlElement(ElementName = "PT_OW_LED")]
		public int? SetOverwriteBeforeExpirationAsFaultAsInteger
		{
			get
			{
				return (this.SetOverwriteBeforeExpirationAsFaultEnabled.HasValue && this.SetOverwriteBeforeExpirationAsFaultEnabled == true) ? 1 : 0;
			}

			set
			{
				this.SetOverwriteBeforeExpirationAsFaultEnabled = XmlConvert.ToBoolean(value.ToString());
			}
		}
	}

	[XmlRoot(ElementName = "DATE_TIME", IsNullable = false)]
	public class DateTimeDeserializedFromXml
	{
        [XmlElement(ElementName = "TIME")]
        public DateTimeSettings DateTimeSettings;

        [XmlElement(ElementName = "DLS_SETTING")]
        public DaylightSavingSettings DaylightSavingSettings;

        /// <summary>
        /// Creating both parts here means a document that lacks TIME or DLS_SETTING still gives
        /// non-null child objects. Their fields are then null or zero, and callers can dereference
        /// them without checking.
        /// </summary>
        public DateTimeDeserializedFromXml()
        {
            this.DateTimeSettings = new DateTimeSettings();
            this.DaylightSavingSettings = new DaylightSavingSettings();
        }
	}

	public class DateTimeSettings
	{
		[XmlElement(ElementName = "cur_time")]
		public int? CurrentTimeAsInteger;

		[XmlElement(ElementName = "DATEFORMAT")]
		public Mv3PlusHttpEnums.SystemDateFormat? DateFormat;

		[XmlElement(ElementName = "TIMEFORMAT")]
		public Mv3PlusHttpEnums.SystemTimeFormat? TimeFormat;

		[XmlElement(ElementName = "TIMEZONE")]
		public Mv3PlusHttpEnums.SystemTimeZone? TimeZone;

		[XmlElement(ElementName = "NTPENABLE")]
		public Mv3PlusHttpEnums.SystemTimeSync? TimeSync;

		[XmlElement(ElementName = "SYNCINTERVAL")]
		public Mv3PlusHttpEnums.NtpUpdateInterval? NtpUpdateInterval;

		[XmlElement(ElementName = "NTPSERVER")]
		public string NtpServer;

		/// <summary>
		/// Reading returns DateTime.MinValue when cur_time was absent. Writing stores whole seconds
		/// through ConvertDateTimeToSecondsFrom1970, so a round trip loses any sub-second part.
		/// </summary>
		[XmlIgnore]
		public DateTime CurrentTime
		{
			get
			{
				if (this.CurrentTimeAsInteger.HasValue == false)
				{
					return DateTime.MinValue;
				}

				return this.ConvertSecondsSince1970ToDateTime(this.CurrentTimeAsInteger.Value);
			}

			set
			{
				this.CurrentTimeAsInteger = this.ConvertDateTimeToSecondsFrom1970(value);
			}
		}

		private DateTime ConvertSecondsSince1970ToDateTime(long seconds)
		{
			// The epoch is taken as local midnight on 1 Jan 1970, not UTC, so the device's
			// seconds are read as local wall-clock time. For example, 86400 gives 2 Jan 1970 00:00
			// local time.
			DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
			return origin.AddSeconds(seconds);
		}

		protected int ConvertDateTimeToSecondsFrom1970(DateTime time)
		{
			var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
			// This subtracts raw ticks and ignores DateTimeKind, so a UTC DateTime is
			// converted as if it were local. Fractional seconds are truncated toward zero.
			var ticksSince1970 = time.Ticks - origin.Ticks;
			return (int)(ticksSince1970 / TimeSpan.TicksPerSecond);
		}
	}

	public class DaylightSavingSettings
	{
        /// <summary>
        /// Set only through the ENABLED wrapper below, using the same 0/1 rule as the other flags.
        /// </summary>
        [XmlIgnore]
        public bool? DaylightSavingEnabled;

        [XmlElement(ElementName = "STARTMONTH")]
        public Mv3PlusHttpEnums.SystemMonth? StartMonth;

        [XmlElement(ElementName = "STARTWEEK")]
        public Mv3PlusHttpEnums.WeekNumber? StartWeekNumber;

        [XmlElement(ElementName = "STARTWEEKDAY")]
        public Mv3PlusHttpEnums.WeekDay? StartWeekday;

        /// <summary>
        /// The hour and minute fields are filled only through the string wrappers and default to 0.
        /// An absent STARTTIME therefore serializes as "0:0".
        /// </summary>
        [XmlIgnore]
        public int StartTimeHrs;

        [XmlIgnore]
        public int StartTimeMins;

        [XmlIgnore]
        public int SetTimeHrs;

        [XmlIgnore]
        public int SetTimeMins;

        [XmlElement(ElementName = "ENDMONTH")]
        public Mv3PlusHttpEnums.SystemMonth? EndMonth;

        [XmlElement(ElementName = "ENDWEEK")]
        public Mv3PlusHttpEnums.WeekNumber? EndWeekNumber;

        [XmlElement(ElementName = "ENDWEEKDAY")]
        public Mv3PlusHttpEnums.WeekDay? EndWeekday;

        [XmlIgnore]
        public int EndTimeHrs;

        [XmlIgnore]
        public int EndTimeMins;

        /// <summary>
        /// A value of 1 gives true and 0 gives false, and any other number throws FormatException.
        /// The getter emits 0 for both null and false.
        /// </summary>
        [XmlElement(ElementName = "ENABLED")]
        public int? DaylightSavingEnabledAsInteger
        {
            get
            {
                return (DaylightSavingEnabled.HasValue && DaylightSavingEnabled == true) ? 1 : 0;
            }

            set
            {
                this.DaylightSavingEnabled = XmlConvert.ToBoolean(value.ToString());
            }
        }

        /// <summary>
        /// The setter splits on ':' and acts only when there are exactly two parts, so "2:30" gives
        /// 2 and 30. Input such as "2:30:00" or "230" is ignored and keeps the earlier values, and
        /// a non-numeric part makes Convert.ToInt32 throw FormatException. The getter does no zero
        /// padding, so 2 and 5 are written as "2:5".
        /// </summary>
        [XmlElement(ElementName = "STARTTIME")]
        public string StartTimeAsString
        {
            get
            {
                return string.Format("{0}:{1}", this.StartTimeHrs, this.StartTimeMins);
            }

            set
            {
                var time = value.Split(new char[] { ':' });
                if (time.Length == 2)
                {
                    this.StartTimeHrs = Convert.ToInt32(time[0]);
                    this.StartTimeMins = Convert.ToInt32(time[1]);
                }
            }
        }

        /// <summary>
        /// Follows the same two-part parsing and unpadded formatting as StartTimeAsString, applied
        /// to SET_TIME.
        /// </summary>
        [XmlElement(ElementName = "SET_TIME")]
        public string SetTimeAsString
        {
            get
            {
                return string.Format("{0}:{1}", this.SetTimeHrs, this.SetTimeMins);
            }

            set
            {
                var time = value.Split(new char[] { ':' });
                if (time.Length == 2)
                {
                    this.SetTimeHrs = Convert.ToInt32(time[0]);
                    this.SetTimeMins = Convert.ToInt32(time[1]);
                }
            }
        }

        /// <summary>
        /// Follows the same two-part parsing and unpadded formatting as StartTimeAsString, applied
        /// to ENDTIME.
        /// </summary>
        [XmlElement(ElementName = "ENDTIME")]
        public string EndTimeAsString
        {
            get
            {
                return string.Format("{0}:{1}", this.EndTimeHrs, this.EndTimeMins);
            }

            set
            {
                var time = value.Split(new char[] { ':' });
                if (time.Length == 2)
                {
                    this.EndTimeHrs = Convert.ToInt32(time[0]);
                    this.EndTimeMins = Convert.ToInt32(time[1]);
                }
            }
        }
	}

	[XmlRoot(ElementName = "dvr_health", IsNullable = false)]
	public class DeviceHealthDeserializedFromXml
	{
		// vloss=11111111111
		[XmlIgnore]
		public int? VideolossBitmap;

		/// <summary>
		/// The device's digit text is turned into VideolossBitmap on read and rebuilt from that
		/// bitmap on write. Any characters other than '0' and '1' are therefore not preserved.
		/// </summary>
		[XmlElement(ElementName = "vloss")]
		public string VideolossAsString
		{
			get { return ToDigitPerChannel(this.VideolossBitmap); }
			set { this.VideolossBitmap = FromDigitPerChannel(value); }
		}

		// alarm=00000000000
		[XmlIgnore]
		public int? AlarmBitmap;

		[XmlElement(ElementName = "alarm")]
		public string AlarmAsString
		{
			get { return ToDigitPerChannel(this.AlarmBitmap); }
			set { this.AlarmBitmap = FromDigitPerChannel(value); }
		}

		/// <summary>
		/// One digit per channel, first channel first, so digit n is bit n.
		/// </summary>
		internal static string ToDigitPerChannel(int? bitmap)
		{
			if (bitmap.HasValue == false)
			{
				return null;
			}

			var digits = new System.Text.StringBuilder();
			// The loop emits the lowest bit first and stops once no set bits remain, so zeros past
			// the highest set bit are dropped. For example, 5 (binary 101) gives "101", 6 gives
			// "011", and 0 gives "0" through the final check. Because the unsigned shift feeds in
			// zeros, a negative value still ends after 32 digits.
			for (int bits = bitmap.Value; bits != 0; bits = (int)((uint)bits >> 1))
			{
				digits.Append((bits & 1) == 1 ? '1' : '0');
			}

			return digits.Length == 0 ? "0" : digits.ToString();
		}

		internal static int? FromDigitPerChannel(string digits)
		{
			if (digits == null)
			{
				return null;
			}

			// Character i sets bit i only when it is '1', and every other character counts as 0.
			// So "0110" gives 6, and converting back yields "011": the bits match, but the text
			// can come back shorter.
			int bitmap = 0;
			for (int i = 0; i < digits.Length; i++)
			{
				if (digits[i] == '1')
				{
					bitmap |= 1 << i;
				}
			}

			return bitmap;
		}

		// fan=2
		[XmlElement(ElementName = "fan")]
		public int FanStatus;
		
		// hdd_fail=0
		[XmlElement(ElementName = "hdd_fail")]
		public int HddStatus;

		// hdd_temp=47
		[XmlElement(ElementName = "hdd_temp")]
		public int HddTemparature;
		
		// hdd_usage=36.05
		[XmlIgnore]
		public int HddUsage;

		/// <summary>
		/// The usage value arrives with decimals. The setter parses it with the invariant culture
		/// and casts to int, which truncates toward zero, so "36.05" becomes 36 and is serialized
		/// back as "36".
		/// </summary>
		[XmlElement(ElementName = "hdd_usage")]
		public string HddUsageAsString
		{
			get
			{
				return this.HddUsage.ToString(CultureInfo.InvariantCulture);
			}

			set
			{
				this.HddUsage = (int)decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
			}
		}

		// audio_map=0
		[XmlElement(ElementName = "audio_map")]
		public int AudioMap;
		
		// cpu_usage1=0
		[XmlElement(ElementName = "cpu_usage1")]
		public int CpuUsage1;

		// cpu_usage2=41
		[XmlElement(ElementName = "cpu_usage2")]
		public int CpuUsage2;
		
		// mem_usage=17
		[XmlElement(ElementName = "mem_usage")]
		public int MemoryUsage;
		
		// accelerometer=x:0,y:0,z:0
		[XmlElement(ElementName = "accelerometer")]
		public string Accelerometer;

		/// <summary>
		/// Expands the bitmap into exactly twelve 0/1 entries, with channel one first. When the
		/// bitmap is null, the lifted &amp; yields null, every comparison is false, and all entries
		/// are 0. Bits above 0x800 are never reported.
		/// </summary>
		[XmlIgnore]
		public List<int> CamerasInVideoloss
		{
			get
			{
				var retVal = new List<int>();
				retVal.Add((this.VideolossBitmap & 0x01) == 0x01 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x02) == 0x02 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x04) == 0x04 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x08) == 0x08 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x10) == 0x10 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x20) == 0x20 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x40) == 0x40 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x80) == 0x80 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x100) == 0x100 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x200) == 0x200 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x400) == 0x400 ? 1 : 0);
                retVal.Add((this.VideolossBitmap & 0x800) == 0x800 ? 1 : 0);

				return retVal;
			}
		}

		/// <summary>
		/// Builds twelve entries from AlarmBitmap using the same rules, so a null bitmap gives
		/// twelve zeros.
		/// </summary>
		[XmlIgnore]
		public List<int> ActiveAlarms
		{
			get
			{
				var retVal = new List<int>();
                retVal.Add((this.AlarmBitmap & 0x01) == 0x01 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x02) == 0x02 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x04) == 0x04 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x08) == 0x08 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x10) == 0x10 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x20) == 0x20 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x40) == 0x40 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x80) == 0x80 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x100) == 0x100 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x200) == 0x200 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x400) == 0x400 ? 1 : 0);
                retVal.Add((this.AlarmBitmap & 0x800) == 0x800 ? 1 : 0);

				return retVal;
			}
		}
	}

	[XmlRoot(ElementName = "dev_info", IsNullable = false)]
	public class DeviceInfoDeserializedFromXml
	{
		// vloss=11111111111
		[XmlIgnore]
		public int? VideolossBitmap;

		/// <summary>
		/// Uses the same helpers as the health class, so "11111111111" maps to bits 0 to 10 here as
		/// well.
		/// </summary>
		[XmlElement(ElementName = "vloss")]
		public string VideolossAsString
		{
			get { return DeviceHealthDeserializedFromXml.ToDigitPerChannel(this.VideolossBitmap); }
			set { this.VideolossBitmap = DeviceHealthDeserializedFromXml.FromDigitPerChannel(value); }
		}

		// short model name
		[XmlElement(ElementName = "model_name")]
		public string Modelname;

		// service_port=80
		[XmlElement(ElementName = "service_port")]
		public string ServicePort;

		// ipaddr=192.168.1.99
		[XmlElement(ElementName = "ipaddr")]
		public string DeviceIPAddress;

		// wireless_ip=x.x.x.x
		[XmlElement(ElementName = "wireless_ip")]
		public string WirelessAddress;
		
		// client_ip=127.0.0.1
		[XmlElement(ElementName = "client_ip")]
		public string ClientIpAddress;
		
		// channel_count=16
		[XmlElement(ElementName = "channel_count")]
		public int? ChannelCount;

		[XmlElement(ElementName = "mac_addr")]
		public string MacAddress;
				
		[XmlElement(ElementName = "serial_num")]
		public string SerialNumber;
		
		// hdd_serial_num=0
		[XmlElement(ElementName = "hdd_serial_num")]
		public string HddSerialNumber;
		
		// fw_version=V2.0.0
		[XmlElement(ElementName = "fw_version")]
		public string FirmwareVersion;
		
		// cur_time=1491565822
		[XmlElement(ElementName = "cur_time")]
		public int? CurrentTimeAsInteger;
		
		// timezone=48
		[XmlElement(ElementName = "timezone")]
		public int? Timezone;

		// time_dls=0
		[XmlElement(ElementName = "time_dls")]
		public int? TimeDaylightSavings;
		
		// hdd_size_1=686.92GB
		[XmlElement(ElementName = "hdd_size_1")]
		public string Hdd1SizeinGbAsString;

		// hdd_size_2=0
		[XmlElement(ElementName = "hdd_size_2")]
		public string Hdd2SizeinGbAsString;

		// hdd_count=0
		[XmlElement(ElementName = "hdd_count")]
		public int? HddCount;
				
		// hdd_time_left=90
		[XmlElement(ElementName = "hdd_time_left")]
		public long? HddTimeLeft;
				
		// hdd_rec_start=1482350842
		[XmlElement(ElementName = "hdd_rec_start")]
		public int? HddRecStart;
		
		// hdd_rec_end=1491565778
		[XmlElement(ElementName = "hdd_rec_end")]
		public int? HddRecEnd;
		
		// hdd_stored_min=18302165
		[XmlElement(ElementName = "hdd_stored_min")]
		public int? HddStoredMinimum;
		
		[XmlElement(ElementName = "vehicle_id")]
		public string VechicleId;

		// power_on_time=64830
		[XmlElement(ElementName = "power_on_time")]
		public int? PowerOnTime;
				
		// tv_system=1
		[XmlElement(ElementName = "tv_system")]
		public Mv3PlusHttpEnums.VideoStandard? VideoStandard;

		/// <summary>
		/// This property has no setter and reads cur_time as local wall-clock seconds from local
		/// midnight in 1970. An absent value gives DateTime.MinValue.
		/// </summary>
		[XmlIgnore]
		public DateTime CurrentTime
		{
			get
			{
				if (this.CurrentTimeAsInteger.HasValue == false)
				{
					return DateTime.MinValue;
				}

				return this.ConvertSecondsSince1970ToDateTime(this.CurrentTimeAsInteger.Value);
			}
		}

		[XmlIgnore]
		public float HddSizeinGb
		{
			get
			{
				float gb;
				// Takes the first decimal number from hdd_size_1 so that unit suffixes are
				// ignored, so "686.92GB" gives 686.92 and "0" gives 0. Null, or text with no
				// digits, leaves an empty match that fails to parse, and the property returns 0.
				// hdd_size_2 is not counted.
				if (float.TryParse(Regex.Match(this.Hdd1SizeinGbAsString ?? string.Empty, "(\\d+\\.?\\d*|\\.\\d+)").Value, NumberStyles.Float, CultureInfo.InvariantCulture, out gb))
				{
					return gb;
				}

				return 0;
			}
		}

		/// <summary>
		/// Uses the same local-origin rule as DateTimeSettings, so 86400 gives midnight at the
		/// start of the second day.
		/// </summary>
		private DateTime ConvertSecondsSince1970ToDateTime(long seconds)
		{
			DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
			return origin.AddSeconds(seconds);
		}
	}
}
