using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Contains the DEVICE SYSTEM/MANAGEMENT STATE
    /// (General, Date and Time, Debug, Restore/Default, Import/Export, Upgrade, RS-232 settings, DST)
    /// </summary>
    public class HikvisionStateDeviceSystem
    {
        /// <summary>
        ///   Device identification.
        /// </summary>
        public int? DeviceId;

        /// <summary>
        ///   Device version information.
        /// </summary>
        public string FirmwareVersion;

        /// <summary>
        ///   Encoder version information.
        /// </summary>
        public string EncoderVersion;

        /// <summary>
        ///   Number of alarm inputs.
        /// </summary>
        public int? InputAlarmsCount;

        /// <summary>
        ///   Number of alarm outputs.
        /// </summary>
        public int? OutputAlarmsCount;

        /// <summary>
        ///   Number of hard disks.
        /// </summary>
        public int? HardDrivesCount;

        /// <summary>
        ///   Disk storage capacity (in MB).
        /// </summary>
        public string HardDrivesCapacity;

        /// <summary>
        ///   Serial Number.
        /// </summary>
        public string SerialNumber;

        /// <summary>
        ///   Device current date and time.
        /// </summary>
        [XmlIgnore]
        public DateTime? DeviceDateTime;

        /// <summary>
        ///   Need to update the device date and time.
        /// </summary>
        public bool DeviceDateTimeChanged;

        public bool? DstEnable;

        public int? DstStartOnMonth;

        public int? DstStartOnWeek;

        public int? DstStartOnDay;

        public int? DstStartOnHour;

        public int? DstStartOnMinute;

        public int? DstEndOnMonth;

        public int? DstEndOnWeek;

        public int? DstEndOnDay;

        public int? DstEndOnHour;

        public int? DstEndOnMinute;

        public int? DstBiasMinute;

        public bool? DstAutoAdjust;

        /// <summary>
        /// The Holidays information.
        /// </summary>
        public List<HikvisionStateDeviceHoliday> Holidaystate = new List<HikvisionStateDeviceHoliday>(32);

        #region RS232 states

        public int? BaudRate;

        public int? Parity;

        public int? FlowControl;

        public int? DataBits;

        public int? StopBits;

        /// <summary>
        /// Work mode: 0-  Pos, 1- Transparent channel
        /// </summary>
        public int? WorkMode;
        #endregion

        #region POS
        /// <summary>
        /// Enable POS: 0- Not enable, 1- Enable
        /// </summary>
        public int? EnablePos;

        public int? PosProtocol;

        /// <summary>
        /// Type of cash register (For Turkey only)
        /// </summary>
        public byte? TiType;

        #endregion

        /// <summary>
        /// Circular Recording
        /// </summary>
        public bool? CircularRecording;


        public HikvisionDeviceStateHDDManagement HDDState;


        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // Hashing stays reference-based while Equals compares content, so two equal instances
            // can still land in different hash buckets.
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            // The cast throws InvalidCastException for any other type, and a null argument reaches
            // GetXML as null; equality is decided by comparing the serialized XML, so fields
            // marked XmlIgnore, such as DeviceDateTime, never affect the result.
            HikvisionStateDeviceSystem other = (HikvisionStateDeviceSystem)obj;

            string otherXML = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceSystem), other);
            string thisXML = ConfigUtilities.GetXML(typeof(HikvisionStateDeviceSystem), this);

            // Two states count as equal only when every serialized field, including each of the
            // holiday entries and the HDD state, produces the same text.
            return otherXML.Equals(thisXML);
        }
        #region Methods
        /// <summary>
        /// Initializes the specified state system.
        /// </summary>
        public void Initialize()
        {
            // Adds 32 holiday entries on top of whatever the list already holds, so a second call
            // leaves 64; Copy relies on the source list being at least as long as this one.
            for (int i = 0; i < 32; i++)
            {
                Holidaystate.Add(new HikvisionStateDeviceHoliday());
            }
        }


        /// <summary>
        /// Determines whether the device must be rebooted because of changed settings.
        /// </summary>
        /// <param name="SystemState">The system state.</param>
        /// <returns>if need reboot returns true else false</returns>
        internal bool ShouldRebootDevice(HikvisionStateDeviceSystem SystemState)
        {
            // Only a changed point-of-sale protocol, work mode, storage mode or DST rule triggers
            // a reboot; baud rate, parity and the other serial settings alone return false here.
            if (SystemState.PosProtocol != this.PosProtocol)
            {
                return true;
            }

            if (SystemState.WorkMode != this.WorkMode)
            {
                return true;
            }

            // DstAutoAdjust is not checked, so toggling only that flag never forces a reboot,
            // although IsDstChanged reports it.
            if (SystemState.DstEnable != this.DstEnable)
            {
                return true;
            }

            if (SystemState.DstBiasMinute != this.DstBiasMinute)
            {
                return true;
            }

            if (SystemState.DstEndOnDay != this.DstEndOnDay)
            {
                return true;
            }

            if (SystemState.DstEndOnHour != this.DstEndOnHour)
            {
                return true;
            }

            if (SystemState.DstEndOnMinute != this.DstEndOnMinute)
            {
                return true;
            }

            if (SystemState.DstEndOnMonth != this.DstEndOnMonth)
            {
                return true;
            }

            if (SystemState.DstEndOnWeek != this.DstEndOnWeek)
            {
                return true;
            }

            if (SystemState.DstStartOnDay != this.DstStartOnDay)
            {
                return true;
            }

            if (SystemState.DstStartOnHour != this.DstStartOnHour)
            {
                return true;
            }

            if (SystemState.DstStartOnMinute != this.DstStartOnMinute)
            {
                return true;
            }

            if (SystemState.DstStartOnMonth != this.DstStartOnMonth)
            {
                return true;
            }

            if (SystemState.DstStartOnWeek != this.DstStartOnWeek)
            {
                return true;
            }

            // When either side has no HDD state the storage mode is skipped, so a missing HDD
            // state alone never causes a reboot.
            if (SystemState.HDDState != null && this.HDDState != null)
            {
                if (SystemState.HDDState.HDDStorageMode != this.HDDState.HDDStorageMode)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="source">The source to copy from.</param>
        public void Copy(HikvisionStateDeviceSystem source)
        {
            // Copies field by field rather than replacing the object, so references held to this
            // instance, its holiday entries and its HDD state remain valid.
            this.DeviceId = source.DeviceId;
            this.FirmwareVersion = source.FirmwareVersion;
            this.EncoderVersion = source.EncoderVersion;
            this.InputAlarmsCount = source.InputAlarmsCount;
            this.OutputAlarmsCount = source.OutputAlarmsCount;
            this.HardDrivesCount = source.HardDrivesCount;
            this.HardDrivesCapacity = source.HardDrivesCapacity;
            this.SerialNumber = source.SerialNumber;
            this.DeviceDateTime = source.DeviceDateTime;
            this.DeviceDateTimeChanged = source.DeviceDateTimeChanged;
            this.DstEnable = source.DstEnable;
            this.DstStartOnMonth = source.DstStartOnMonth;
            this.DstStartOnWeek = source.DstStartOnWeek;
            this.DstStartOnDay = source.DstStartOnDay;
            this.DstStartOnHour = source.DstStartOnHour;
            this.DstStartOnMinute = source.DstStartOnMinute;
            this.DstEndOnMonth = source.DstEndOnMonth;
            this.DstEndOnWeek = source.DstEndOnWeek;
            this.DstEndOnDay = source.DstEndOnDay;
            this.DstEndOnHour = source.DstEndOnHour;
            this.DstEndOnMinute = source.DstEndOnMinute;
            this.DstBiasMinute = source.DstBiasMinute;
            this.DstAutoAdjust = source.DstAutoAdjust;
            this.BaudRate = source.BaudRate;
            this.Parity = source.Parity;
            this.FlowControl = source.FlowControl;
            this.DataBits = source.DataBits;
            this.StopBits = source.StopBits;
            this.WorkMode = source.WorkMode;
            this.EnablePos = source.EnablePos;
            this.PosProtocol = source.PosProtocol;
            this.TiType = source.TiType;
            this.CircularRecording = source.CircularRecording;

            // Runs over this list's length, so the source needs at least as many holiday entries
            // or indexing throws ArgumentOutOfRangeException; extra source entries are ignored.
            for (int i = 0; i < this.Holidaystate.Count; i++)
            {
                this.Holidaystate[i].Copy(source.Holidaystate[i]);
            }
            // When this instance has no HDD state, the source's is not taken over; a null source
            // HDD state throws inside HDDManagement.Copy.
            if (this.HDDState != null)
            {
                this.HDDState.Copy(source.HDDState);
            }
        }

        /// <summary>
        /// Determines whether [is serial RS232 changed].
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>
        ///   <c>true</c> if [is serial RS232 changed] [the specified source]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSerialRs232Changed(HikvisionStateDeviceSystem source)
        {
            // Reports the serial settings as changed when any one differs; null and a value also
            // count as different, and null against null as equal.
            if (this.BaudRate != source.BaudRate)
            {
                return true;
            }
            if (this.Parity != source.Parity)
            {
                return true;
            }
            if (this.FlowControl != source.FlowControl)
            {
                return true;
            }
            if (this.DataBits != source.DataBits)
            {
                return true;
            }
            if (this.StopBits != source.StopBits)
            {
                return true;
            }
            if (this.WorkMode != source.WorkMode)
            {
                return true;
            }

            return false;


        }

        /// <summary>
        /// Determines whether DST configuration changed
        /// </summary>
        /// <param name="source">The device configuration</param>
        /// <returns>
        /// <c>true</c> if [is DST changed] [the specified device configuration state]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsDstChanged(HikvisionStateDeviceSystem source)
        {
            // Unlike ShouldRebootDevice, this also compares DstAutoAdjust.
            if (this.DstEnable != source.DstEnable)
            {
                return true;
            }
            if (this.DstStartOnMonth != source.DstStartOnMonth)
            {
                return true;
            }
            if (this.DstStartOnWeek != source.DstStartOnWeek)
            {
                return true;
            }

            if (this.DstStartOnDay != source.DstStartOnDay)
            {
                return true;
            }

            if (this.DstStartOnHour != source.DstStartOnHour)
            {
                return true;
            }

            if (this.DstStartOnMinute != source.DstStartOnMinute)
            {
                return true;
            }

            if (this.DstEndOnMonth != source.DstEndOnMonth)
            {
                return true;
            }

            if (this.DstEndOnWeek != source.DstEndOnWeek)
            {
                return true;
            }

            if (this.DstEndOnDay != source.DstEndOnDay)
            {
                return true;
            }

            if (this.DstEndOnHour != source.DstEndOnHour)
            {
                return true;
            }

            if (this.DstEndOnMinute != source.DstEndOnMinute)
            {
                return true;
            }

            if (this.DstBiasMinute != source.DstBiasMinute)
            {
                return true;
            }

            if (this.DstAutoAdjust != source.DstAutoAdjust)
            {
                return true;
            }
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Contains the Device Holiday information
    /// </summary>
    public class HikvisionStateDeviceHoliday
    {
        /// <summary>
        /// Enable Holiday or not
        /// </summary>
        public bool? EnableHoliday;

        /// <summary>
        /// Holiday name
        /// </summary>
        public string HolidayName;

        /// <summary>
        /// The type of holiday, by date or by week. 0- By date, 1- By week.
        /// </summary>
        public int? HolidayMode;

        /// <summary>
        /// The month of holiday start time.
        /// </summary>
        public int? HolidayStartMonth;

        /// <summary>
        /// What week in a month. 1- the first week, 2-the second week, 3-the third week, 4-the fourth week, 5-the fifth week.
        /// </summary>
        public int? HolidayStartWeek;
        
        /// <summary>
        /// The day of holiday start time.
        /// </summary>
        public int? HolidayStartDay;

        /// <summary>
        /// The year of holiday start time
        /// </summary>
        public int? HolidayStartYear;

        /// <summary>
        /// What day in a week. 0-SUN, 1-MON, 2-TUE, 3-WEN, 4-THU, 5-FRI,  6-SAT.
        /// </summary>
        public int? HolidayStartWeekDay;

        /// <summary>
        /// The month of holiday end time.
        /// </summary>
        public int? HolidayEndMonth;

        /// <summary>
        /// What week in a month. 1- the first week, 2-the second week, 3-the third week, 4-the fourth week, 5-the fifth week.
        /// </summary>
        public int? HolidayEndWeek;

        /// <summary>
        /// The day of holiday end time.
        /// </summary>
        public int? HolidayEndDay;

        /// <summary>
        /// The year of holidaty end time.
        /// </summary>
        public int? HolidayEndYear;

        /// <summary>
        /// What day in a week. 0-SUN, 1-MON, 2-TUE, 3-WEN, 4-THU, 5-FRI,  6-SAT.
        /// </summary>
        public int? HolidayEndWeekDay;

        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="source">The source to copy from.</param>
        public void Copy(HikvisionStateDeviceHoliday source)
        {
            this.EnableHoliday = source.EnableHoliday;
            this.HolidayName = source.HolidayName;
            this.HolidayMode = source.HolidayMode;
            this.HolidayStartMonth = source.HolidayStartMonth;
            this.HolidayStartWeek = source.HolidayStartWeek;
            this.HolidayStartDay = source.HolidayStartDay;
            this.HolidayStartYear = source.HolidayStartYear;                              
            this.HolidayStartWeekDay = source.HolidayStartWeekDay;
            this.HolidayEndMonth = source.HolidayEndMonth;
            this.HolidayEndWeek = source.HolidayEndWeek;
            this.HolidayEndDay = source.HolidayEndDay;
            this.HolidayEndYear = source.HolidayEndYear;
            this.HolidayEndWeekDay = source.HolidayEndWeekDay;
        }
    }


    /// <summary>
    /// Contains the HDD management state of device
    /// </summary>
    public class HikvisionDeviceStateHDDManagement
    {
        /// <summary>
        /// The hdd groups.
        /// </summary>
        public List<NET_DVR_SINGLE_HDGROUP> GrpCameras = new List<NET_DVR_SINGLE_HDGROUP>();

        /// <summary>
        /// Gets or sets the mode of HDD storage.
        /// 0- Average, 1- Quota, 2- Group, 3- dual Stream
        /// </summary>
        public int? HDDStorageMode;

        /// <summary>
        /// Gets or sets the number of HDD groups.
        /// </summary>
        public int? NumberOfHddGroup;

        /// <summary>
        /// Normal record storage ratio of dual stream HDD(valid for non-group mode)
        /// </summary>
        public int? DualStreamNormRecRatio;

        /// <summary>
        /// Thin record storage ratio of dual stream HDD(valid for non-group mode)
        /// </summary>
        public int? DualStreamThinRecRatio;

        /// <summary>
        /// Picture storage ratio of dual stream HDD(valid for non-group mode)
        /// </summary>
        public int? DualStreamPictureRatio;

        /// <summary>
        /// HDD capacity.
        /// </summary>
        public UInt32 HDDCapacityGB;

        /// <summary>
        /// Supported or not for Group HDD.
        /// </summary>
        public bool IsSupportedGroupHdd;

        /// <summary>
        /// Supported or not for dual stream HDD.
        /// </summary>
        public bool IsSupportedDualStreamHdd;

        /// <summary>
        /// Gets or sets for each camera a disk quota setting.
        /// </summary>
        /// <value>The quotas.</value>
        public HikvisionDeviceStateHDDDiskQuota[] DiskQuotaPerCamera = new HikvisionDeviceStateHDDDiskQuota[64];


        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            // Same XML-based comparison as the system state: the cast throws for other types, and
            // a null argument reaches GetXML as null.
            HikvisionDeviceStateHDDManagement other = (HikvisionDeviceStateHDDManagement)obj;

            string otherXML = ConfigUtilities.GetXML(typeof(HikvisionDeviceStateHDDManagement), other);
            string thisXML = ConfigUtilities.GetXML(typeof(HikvisionDeviceStateHDDManagement), this);

            return otherXML.Equals(thisXML);
        }

        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="source">The source to copy from.</param>
        public void Copy(HikvisionDeviceStateHDDManagement source)
        {
            this.HDDStorageMode = source.HDDStorageMode;
            this.NumberOfHddGroup = source.NumberOfHddGroup;
            this.DualStreamNormRecRatio = source.DualStreamNormRecRatio;
            this.DualStreamThinRecRatio = source.DualStreamThinRecRatio;
            this.DualStreamPictureRatio = source.DualStreamPictureRatio;
            // GrpCameras and the IsSupported flags are not copied, so they keep their previous
            // values.
            this.HDDCapacityGB = source.HDDCapacityGB;
            
            // The 64-slot array starts with every slot null, so each slot must be filled in both
            // instances before copying or a NullReferenceException follows.
            for (int i = 0; i < this.DiskQuotaPerCamera.Length; i++)
            {
                this.DiskQuotaPerCamera[i].Copy(source.DiskQuotaPerCamera[i]);
            }
        }
    }


    /// <summary>
    /// Contains the Disk quota device state
    /// </summary>
    public class HikvisionDeviceStateHDDDiskQuota
    {
        /// <summary>
        /// The number of recordings Per Camera.
        /// </summary>
        public string HDDUsedRecCapacity;

        /// <summary>
        /// The number of pictures Per Camera.
        /// </summary>
        public string HDDUsedPicCapacity;

        /// <summary>
        /// The max record capacity (MB).
        /// </summary>
        public int? MaxRecordCapacity;

        /// <summary>
        /// The max picture capacity (MB).
        /// </summary>
        public int? MaxPictureCapacity;
        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="source">The source to copy from.</param>
        public void Copy(HikvisionDeviceStateHDDDiskQuota source)
        {
            this.HDDUsedRecCapacity = source.HDDUsedRecCapacity;
            this.HDDUsedPicCapacity = source.HDDUsedPicCapacity;
            this.MaxRecordCapacity  = source.MaxRecordCapacity;
            this.MaxPictureCapacity = source.MaxPictureCapacity;
        }
    }


    /// <summary>
    /// Provides all Network Settings
    /// </summary>
    [global::System.Serializable]
    public class NetworkConfiguration
    {
        /// <summary>
        /// The network settings
        /// </summary>
        public INET_DVR_NETCFG NetworkSettings;

        /// <summary>
        /// The net application config
        /// </summary>
        public NET_DVR_NETAPPCFG NetAppConfig;

        /// <summary>
        /// The email settings
        /// </summary>
        public INET_DVR_EMAILCFG EmailSettings;

        /// <summary>
        /// The DDNS settings
        /// </summary>
        public INET_DVR_DDNSPARA DdnsSettings;

        /// <summary>
        /// The NTP settings
        /// </summary>
        public NET_DVR_NTPPARA NtpSettings;
        
        /// <summary>
        /// The NFS settings
        /// </summary>
        public NET_DVR_NFSCFG NfsSettings;

        /// <summary>
        /// The SNMP configuration.
        /// </summary>
        public NET_DVR_SNMPCFG SNMPConfig;

        /// <summary>
        /// The FTP configuration.
        /// </summary>
        public NET_DVR_FTPCFG FTPConfig;

        /// <summary>
        /// The UPnP configuration.
        /// </summary>
        public NET_DVR_UPNP_CFG UPnPConfig;

        /// <summary>
        /// The UPnP NAT state.
        /// </summary>
        public NET_DVR_UPNP_NAT_STATE UPnPNATState;

    }    
}
