using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// System Configuration information for Device.
    /// </summary>
    public class HikvisionMvStateDeviceSystem
    {
        /// <summary>
        /// Device ID.
        /// </summary>
        public string DeviceId;
        /// <summary>
        /// Depot assigned.
        /// </summary>
        public string DepotAssigned;
        /// <summary>
        /// Power on delay.
        /// </summary>
        public Nullable<int> PowerOnDelay;
        /// <summary>
        /// Shutdown delay.
        /// </summary>
        public Nullable<int> ShutdownDelay;
        /// <summary>
        /// Buzzer enable/disable.
        /// </summary>
        public Nullable<bool> BuzzerSettingEnable;
        /// <summary>
        /// Display mode.
        /// </summary>
        public Nullable<int> DisplayMode;
        /// <summary>
        /// Resting camera.
        /// </summary>
        public Nullable<int> RestingCamera;
        /// <summary>
        /// Cycle mode.
        /// </summary>
        public Nullable<bool> CycleMode;
        /// <summary>
        /// Dwell time.
        /// </summary>
        public Nullable<int> DwellTime;
        /// <summary>
        /// 16-camera MUX layout for 1-up.
        /// </summary>
        public byte[] MuxDisplayMode1Up = new byte[32];
        /// <summary>
        /// 16-camera MUX layout for 4-up.
        /// </summary>
        public byte[] MuxDisplayMode4Up = new byte[32];
        /// <summary>
        /// 16-camera MUX layout for 6-up.
        /// </summary>
        public byte[] MuxDisplayMode6Up = new byte[32];
        /// <summary>
        /// 16-camera MUX layout for 8-up.
        /// </summary>
        public byte[] MuxDisplayMode8Up = new byte[32];
        /// <summary>
        /// 16-camera MUX layout for 9-up.
        /// </summary>
        public byte[] MuxDisplayMode9Up = new byte[32];
        /// <summary>
        /// 32-camera MUX layout for 12-up.
        /// </summary>
        public byte[] MuxDisplayMode12Up = new byte[32];
        /// <summary>
        /// 32-camera MUX layout for 16-up.
        /// </summary>
        public byte[] MuxDisplayMode16Up = new byte[32];
        /// <summary>
        /// Surveillance Retention days.
        /// </summary>
        public Nullable<int> SurveillanceRetentionDays;
        /// <summary>
        /// Protected retention days.
        /// </summary>
        public Nullable<int> ProtectedRetentionDays;
        /// <summary>
        /// Expiration days.
        /// </summary>
        public Nullable<int> ExpiredDays;
        /// <summary>
        /// Bandwidth limit (GB/vehicle/day).
        /// </summary>
        public Nullable<int> BandwidthLimit;
        /// <summary>
        /// Overwrite before expiration.
        /// </summary>
        public Nullable<bool> OverwriteBeforeExpiration;
        /// <summary>
        /// MV model.
        /// </summary>
        public string DeviceModel;
        /// <summary>
        /// MV firmware version.
        /// </summary>
        public string FirmwareVersion;
        /// <summary>
        /// MV encoding version.
        /// </summary>
        public string EncodingVersion;
        /// <summary>
        /// MV serial number.
        /// </summary>
        public string DeviceSerialNumber;
        /// <summary>
        /// MV language.
        /// </summary>
        public Nullable<int> Language;
        /// <summary>
        /// List of all disk state information.
        /// </summary>
        public List<HikvisionMvStateDiskInfo> DiskStateInfo = new List<HikvisionMvStateDiskInfo>();
        /// <summary>
        /// List of disk state information.
        /// </summary>
        public List<HikvisionMvStateSystemMediaState> MediaDiskStates;
        /// <summary>
        /// List of SD state information.
        /// </summary>
        public List<HikvisionMvStateSystemMediaState> MediaSDStates;
        /// <summary>
        /// Media Use Mirror Mode.
        /// </summary>
        public Nullable<int> MediaUseMirrorMode;
        /// <summary>
        /// Media Set Caddy To SSD Mode.
        /// </summary>
        public Nullable<int> MediaSetCaddyToSSDMode;
        /// <summary>
        /// Media Set Store Error.
        /// </summary>
        public Nullable<int> MediaSetStoreError;

        /// <summary>
        /// Video transmission mode.
        /// </summary>
        public Nullable<int> VideoMode;
        /// <summary>
        /// Display camera name overlay.
        /// </summary>
        public Nullable<bool> DisplayCameraNameOverlay;
        /// <summary>
        /// Display video status overlay.
        /// </summary>
        public Nullable<bool> DisplayVideoStatusOverlay;
        /// <summary>
        /// Display geo-location overlay.
        /// </summary>
        public Nullable<bool> DisplayGeolocationOverlay;
        /// <summary>
        /// OSD date format.
        /// </summary>
        public Nullable<int> OsdDateFormat;
        /// <summary>
        /// OSD time format.
        /// </summary>
        public Nullable<int> OsdTimeFormat;
        /// <summary>
        /// GPS Geo-location.
        /// </summary>
        public Nullable<bool> GpsEnable;
        /// <summary>
        /// GPS mode.
        /// </summary>
        public Nullable<int> GpsAccessMode;
        /// <summary>
        /// GPS speed unit.
        /// </summary>
        public Nullable<int> GpsSpeedUnit;
        /// <summary>
        /// GPS Geo-location.
        /// </summary>
        public Nullable<bool> GpsEnableRetrieve;
        /// <summary>
        /// GPS time zone.
        /// </summary>
        public Nullable<int> GpsTimezone;
        /// <summary>
        /// GPS adjust time.
        /// </summary>
        public Nullable<bool> GpsEnableAdjustTime;
        /// <summary>
        /// GPS upload interval.
        /// </summary>
        public Nullable<int> GpsUploadInterval;
        /// <summary>
        /// GPS speed limit.
        /// </summary>
        public Nullable<int> GpsSpeedLimit;
        /// <summary>
        /// Channel mapping between GPS and cameras.
        /// </summary>
        public List<Nullable<bool>> GpsChannels = new List<Nullable<bool>>(64);
        /// <summary>
        /// Audio Input.
        /// </summary>
        public Nullable<bool> EnableAudioInput;
        /// <summary>
        /// Audio Output.
        /// </summary>
        public Nullable<bool> EnableAudioOutput;
        /// <summary>
        /// Audio Output Channel.
        /// </summary>
        public Nullable<int> AudioOutputChannel;
        /// <summary>
        /// List of Audio Input.
        /// </summary>
        public List<HikvisionMvStateSystemAudioInput> AudioInput = new List<HikvisionMvStateSystemAudioInput>();
        /// <summary>
        /// LCD screen mode.
        /// </summary>
        public Nullable<int> LcdScreenMode;
        /// <summary>
        /// LCD screen mode delay.
        /// </summary>
        public Nullable<int> LcdScreenModeDelay;
        /// <summary>
        /// Enable LCD menu change mode.
        /// </summary>
        public Nullable<bool> LcdMaintainMenuEnable;

        /// <summary>
        /// Is the video transmition mode changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns></returns>
        public bool IsVideModeChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // Lifted int comparison: two nulls count as equal, while null against any value,
            // including 0, counts as a change.
            if (VideoMode != sourceobj.VideoMode)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Is system global setting changed.
        /// </summary>
        /// <param name="sourceobj">Source to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsGlobalSettingChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // Returns at the first difference, so the order of checks only affects which field is
            // read, not the result.
            if (PowerOnDelay != sourceobj.PowerOnDelay)
            {
                return true;
            }
            if (ShutdownDelay != sourceobj.ShutdownDelay)
            {
                return true;
            }
            if (BuzzerSettingEnable != sourceobj.BuzzerSettingEnable)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Is the Os setting changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsGlobalOsdChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // Nullable comparison: a format left null on both sides is not reported as a change.
            if (OsdDateFormat != sourceobj.OsdDateFormat)
            {
                return true;
            }
            if (OsdTimeFormat != sourceobj.OsdTimeFormat)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Is data management changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsDataManagementChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // Covers the retention and expiry group; a null on one side and 0 on the other counts
            // as a difference.
            if (SurveillanceRetentionDays != sourceobj.SurveillanceRetentionDays)
            {
                return true;
            }
            if (ProtectedRetentionDays != sourceobj.ProtectedRetentionDays)
            {
                return true;
            }
            if (ExpiredDays != sourceobj.ExpiredDays)
            {
                return true;
            }
            if (BandwidthLimit != sourceobj.BandwidthLimit)
            {
                return true;
            }
            if (OverwriteBeforeExpiration != sourceobj.OverwriteBeforeExpiration)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Is system audio changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsSystemAudioChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // The three top-level audio flags are checked before the per-input list, so a flag
            // change returns without touching the list.
            if (EnableAudioInput != sourceobj.EnableAudioInput)
                return true;
            if (EnableAudioOutput != sourceobj.EnableAudioOutput)
                return true;
            if (AudioOutputChannel != sourceobj.AudioOutputChannel)
                return true;
            // Iterates over this object's count. The source must have at least as many inputs or
            // indexing throws ArgumentOutOfRangeException. Any extra source inputs are never
            // compared. Example: 4 here and 6 in the source compares indexes 0 to 3 only.
            for (int i = 0; i < AudioInput.Count; i++)
            {
                // String != compares by value and ordinally, so names that differ only in case
                // count as a change.
                if (AudioInput[i].AudioInputName != sourceobj.AudioInput[i].AudioInputName)
                {
                    return true;
                }
                if (AudioInput[i].AudioLevel != sourceobj.AudioInput[i].AudioLevel)
                {
                    return true;
                }
                if (AudioInput[i].EnableAudioRecord != sourceobj.AudioInput[i].EnableAudioRecord)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Is system LCD changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsSystemLcdChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // Same pattern as the other group checks: returns true on the first field that
            // differs.
            if (LcdScreenMode != sourceobj.LcdScreenMode)
                return true;
            if (LcdScreenModeDelay != sourceobj.LcdScreenModeDelay)
                return true;
            if (LcdMaintainMenuEnable != sourceobj.LcdMaintainMenuEnable)
                return true;
            return false;
        }
        /// <summary>
        /// Is system vehicle data changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsSystemVehicleChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            // Compares identifiers by string value; null and the empty string count as different.
            if (DeviceId != sourceobj.DeviceId)
                return true;
            if (DepotAssigned != sourceobj.DepotAssigned)
                return true;
            return false;
        }
        /// <summary>
        /// Is system mux changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsSystemMuxChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            if (DisplayMode != sourceobj.DisplayMode)
                return true;
            if (RestingCamera != sourceobj.RestingCamera)
                return true;
            if (CycleMode != sourceobj.CycleMode)
                return true;
            if (DwellTime != sourceobj.DwellTime)
                return true;
            // SequenceEqual is true only when both arrays have the same length and the same bytes
            // in the same order. A null array on either side throws ArgumentNullException.
            if (!MuxDisplayMode1Up.SequenceEqual(sourceobj.MuxDisplayMode1Up))
                return true;
            if (!MuxDisplayMode4Up.SequenceEqual(sourceobj.MuxDisplayMode4Up))
                return true;
            if (!MuxDisplayMode6Up.SequenceEqual(sourceobj.MuxDisplayMode6Up))
                return true;
            if (!MuxDisplayMode8Up.SequenceEqual(sourceobj.MuxDisplayMode8Up))
                return true;
            if (!MuxDisplayMode9Up.SequenceEqual(sourceobj.MuxDisplayMode9Up))
                return true;
            // The 12-up and 16-up layouts are compared the same way as the smaller layouts, byte
            // by byte over the whole array.
            if (!MuxDisplayMode12Up.SequenceEqual(sourceobj.MuxDisplayMode12Up))
                return true;
            if (!MuxDisplayMode16Up.SequenceEqual(sourceobj.MuxDisplayMode16Up))
                return true;
            return false;
        }
        /// <summary>
        /// Is system Overlay changed.
        /// </summary>
        /// <param name="sourceobj">Source object to compare to.</param>
        /// <returns>True if something changed. False if identical.</returns>
        public bool IsSystemOverlayChanged(HikvisionMvStateDeviceSystem sourceobj)
        {
            if (DisplayCameraNameOverlay != sourceobj.DisplayCameraNameOverlay)
                return true;
            if (DisplayVideoStatusOverlay != sourceobj.DisplayVideoStatusOverlay)
                return true;
            if (DisplayGeolocationOverlay != sourceobj.DisplayGeolocationOverlay)
                return true;
            return false;
        }

        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateDeviceSystem source)
        {
            // Scalars and strings are assigned directly. Arrays and lists are copied element by
            // element into this object's existing instances, so this object never takes the
            // source's references for them.
            DeviceId = source.DeviceId;
            DepotAssigned = source.DepotAssigned;
            PowerOnDelay = source.PowerOnDelay;
            ShutdownDelay = source.ShutdownDelay;
            BuzzerSettingEnable = source.BuzzerSettingEnable;
            DisplayMode = source.DisplayMode;
            RestingCamera = source.RestingCamera;
            CycleMode = source.CycleMode;
            DwellTime = source.DwellTime;
            // The copy length comes from the destination, which is 32 bytes by default. The source
            // array must hold at least that many bytes or Array.Copy throws ArgumentException.
            // Example: a 16-byte source into the 32-byte target throws, while a 40-byte source
            // copies only its first 32 bytes.
            Array.Copy(source.MuxDisplayMode1Up, MuxDisplayMode1Up, MuxDisplayMode1Up.Length);
            Array.Copy(source.MuxDisplayMode4Up, MuxDisplayMode4Up, MuxDisplayMode4Up.Length);
            Array.Copy(source.MuxDisplayMode6Up, MuxDisplayMode6Up, MuxDisplayMode6Up.Length);
            Array.Copy(source.MuxDisplayMode8Up, MuxDisplayMode8Up, MuxDisplayMode8Up.Length);
            Array.Copy(source.MuxDisplayMode9Up, MuxDisplayMode9Up, MuxDisplayMode9Up.Length);
            Array.Copy(source.MuxDisplayMode12Up, MuxDisplayMode12Up, MuxDisplayMode12Up.Length);
            Array.Copy(source.MuxDisplayMode16Up, MuxDisplayMode16Up, MuxDisplayMode16Up.Length);
            SurveillanceRetentionDays = source.SurveillanceRetentionDays;
            ProtectedRetentionDays = source.ProtectedRetentionDays;
            ExpiredDays = source.ExpiredDays;
            BandwidthLimit = source.BandwidthLimit;
            OverwriteBeforeExpiration = source.OverwriteBeforeExpiration;
            DeviceModel = source.DeviceModel;
            Language = source.Language;
            VideoMode = source.VideoMode;
            DisplayCameraNameOverlay = source.DisplayCameraNameOverlay;
            DisplayVideoStatusOverlay = source.DisplayVideoStatusOverlay;
            DisplayGeolocationOverlay = source.DisplayGeolocationOverlay;
            // Copies only as many disks as this list already holds, since the list is never
            // resized here. The source needs at least that many entries.
            for (int i = 0; i < DiskStateInfo.Count; i++)
                DiskStateInfo[i].Copy(source.DiskStateInfo[i]);
            OsdDateFormat = source.OsdDateFormat;
            OsdTimeFormat = source.OsdTimeFormat;
            GpsEnable = source.GpsEnable;
            GpsAccessMode = source.GpsAccessMode;
            GpsSpeedUnit = source.GpsSpeedUnit;
            GpsEnableRetrieve = source.GpsEnableRetrieve;
            GpsTimezone = source.GpsTimezone;
            GpsEnableAdjustTime = source.GpsEnableAdjustTime;
            GpsUploadInterval = source.GpsUploadInterval;
            GpsSpeedLimit = source.GpsSpeedLimit;
            // The list is created with capacity 64 but Count 0, so this loop copies nothing until
            // entries have been added. The source must have at least Count entries.
            for (int i = 0; i < GpsChannels.Count; i++)
            {
                GpsChannels[i] = source.GpsChannels[i];
            }
            EnableAudioInput = source.EnableAudioInput;
            EnableAudioOutput = source.EnableAudioOutput;
            AudioOutputChannel = source.AudioOutputChannel;
            // Each existing input copies its fields from the source input at the same index. The
            // list length stays as it is.
            for (int i = 0; i < AudioInput.Count; i++)
            {
                AudioInput[i].Copy(source.AudioInput[i]);
            }
            LcdScreenMode = source.LcdScreenMode;
            LcdScreenModeDelay = source.LcdScreenModeDelay;
            LcdMaintainMenuEnable = source.LcdMaintainMenuEnable;
        }
    }

    /// <summary>
    /// Disk information state structure.
    /// </summary>
    public class HikvisionMvStateDiskInfo
    {
        /// <summary>
        /// Health Status.
        /// </summary>
        public string HealthStatus;
        /// <summary>
        /// Disk temperature.
        /// </summary>
        public string DiskTemparature;
        /// <summary>
        /// Total disk size (TB).
        /// </summary>
        public string TotalDiskSizeInTB;
        /// <summary>
        /// Used disk size (TB).
        /// </summary>
        public string UsedDiskSizeInTB;
        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateDiskInfo source)
        {
            // Plain field copy; all four values are strings, so null values are copied as null.
            HealthStatus = source.HealthStatus;
            DiskTemparature = source.DiskTemparature;
            TotalDiskSizeInTB = source.TotalDiskSizeInTB;
            UsedDiskSizeInTB = source.UsedDiskSizeInTB;
        }
    }

    /// <summary>
    /// Mobile status.
    /// </summary>
    public class HikvisionMvStateMobileStatus
    {
        /// <summary>
        /// Current acceleration loading for axis X.
        /// </summary>
        public string CurAccX;
        /// <summary>
        /// Current acceleration loading for axis Y.
        /// </summary>
        public string CurAccY;
        /// <summary>
        /// Current acceleration loading for axis Z.
        /// </summary>
        public string CurAccZ;
        /// <summary>
        /// Reference acceleration loading for axis X.
        /// </summary>
        public string RefAccX;
        /// <summary>
        /// Reference acceleration loading for axis Y.
        /// </summary>
        public string RefAccY;
        /// <summary>
        /// Reference acceleration loading for axis Z.
        /// </summary>
        public string RefAccZ;
        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateMobileStatus source)
        {
            // Assigns all six axis readings; these are strings and are not parsed here.
            CurAccX = source.CurAccX;
            CurAccY = source.CurAccY;
            CurAccZ = source.CurAccZ;
            RefAccX = source.RefAccX;
            RefAccY = source.RefAccY;
            RefAccZ = source.RefAccZ;
        }
    }

    /// <summary>
    /// Audio Settings for system channels.
    /// </summary>
    public class HikvisionMvStateSystemAudioInput
    {
        /// <summary>
        /// RCA Audio input monitoring.
        /// </summary>
        public string AudioInputName;
        /// <summary>
        /// Audio input level.
        /// </summary>
        public Nullable<int> AudioLevel;
        /// <summary>
        /// Enable audio recording.
        /// </summary>
        public Nullable<bool> EnableAudioRecord;
        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateSystemAudioInput source)
        {
            // Copies name, level and record flag, the same three fields that IsSystemAudioChanged
            // compares.
            AudioInputName = source.AudioInputName;
            AudioLevel = source.AudioLevel;
            EnableAudioRecord = source.EnableAudioRecord;
        }
    }

    /// <summary>
    /// Media State Setting.
    /// </summary>
    public class HikvisionMvStateSystemMediaState
    {
        /// <summary>
        /// State Id: (Disk1/Disk2/SD1/SD2/AUX)
        /// </summary>
        public string Id;
        /// <summary>
        /// State capacity.
        /// </summary>
        public string Capacity;
        /// <summary>
        /// State free space.
        /// </summary>
        public string FreeSpace;
        /// <summary>
        /// State temperature.
        /// </summary>
        public string Temperature;
        /// <summary>
        /// State Status.
        /// </summary>
        public string Status;
        /// <summary>
        /// State type.
        /// </summary>
        public string Type;
        /// <summary>
        /// State property.
        /// </summary>
        public string Property;

        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateSystemMediaState source)
        {
            // Id is not assigned, so the target keeps its own Id while every other field comes
            // from the source.
            Capacity = source.Capacity;
            FreeSpace = source.FreeSpace;
            Temperature = source.Temperature;
            Status = source.Status;
            Type = source.Type;
            Property = source.Property;
        }
    }

    /// <summary>
    /// Wireless/Wi-fi settings for device.
    /// </summary>
    public class HikvisionMvStateDeviceWireless
    {
        /// <summary>
        /// Wifi Enable.
        /// </summary>
        public Nullable<bool> EnableWifi;
        /// <summary>
        /// Network mode: Managed(1), Ad-Hoc(2).
        /// </summary>
        public Nullable<int> BasicNetworkMode;
        /// <summary>
        /// Wi-Fi network name.
        /// </summary>
        public string BasicNetworkName;
        /// <summary>
        /// Wi-fi security.
        /// </summary>
        public HikvisionStateWifiSecurityWep SecurityWep = new HikvisionStateWifiSecurityWep();
        /// <summary>
        /// Wi-fi security.
        /// </summary>
        public HikvisionStateWifiSecurityWpa SecurityWpa = new HikvisionStateWifiSecurityWpa();
        /// <summary>
        /// Allow hidden SSID.
        /// </summary>
        public Nullable<bool> AllowHiddenSsid;
        /// <summary>
        /// Network security (0=none, 1=WEP, 2=WPA, 3=WPA2).
        /// </summary>
        public Nullable<int> SecurityMode;
        /// <summary>
        /// Security shared key.
        /// </summary>
        public string SecuritySharedKey;
        /// <summary>
        /// Network type (Dynamic IP).
        /// </summary>
        public Nullable<int> WirelessNetworkType;
        /// <summary>
        /// Network ip address.
        /// </summary>
        public string WirelessIpAddress;
        /// <summary>
        /// Network subnet mask.
        /// </summary>
        public string WirelessSubnetmask;
        /// <summary>
        /// Network gateway.
        /// </summary>
        public string WirelessGateway;
        /// <summary>
        /// DNS Server 1.
        /// </summary>
        public string WirelessDnsServer1;
        /// <summary>
        /// DNS Server 2.
        /// </summary>
        public string WirelessDnsServer2;
        /// <summary>
        /// List of surveyed wireless networks.
        /// </summary>
        public List<HikvisionStateWifiSurvey> WirelessSurveyList = new List<HikvisionStateWifiSurvey>();
        /// <summary>
        /// Object override.
        /// </summary>
        /// <param name="obj">Object to be compared to.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The direct cast throws InvalidCastException when obj is another type. A null obj
            // passes the cast and goes straight to serialization. Equality means both objects
            // produce identical XML text, so field order and every serialized field, including the
            // survey list, affect the result.
            HikvisionMvStateDeviceWireless inst = (HikvisionMvStateDeviceWireless)obj;
            string xmlWant = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceWireless), inst);
            string xmlGot = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceWireless), this);
            // String.Equals is ordinal, so any text difference in the serialized form makes the
            // objects unequal.
            return xmlWant.Equals(xmlGot);
        }
        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateDeviceWireless source)
        {
            // Scalar fields come first; the nested security objects and the survey list are then
            // filled in place, keeping this object's instances.
            EnableWifi = source.EnableWifi;
            BasicNetworkMode = source.BasicNetworkMode;
            BasicNetworkName = source.BasicNetworkName;
            AllowHiddenSsid = source.AllowHiddenSsid;
            SecurityMode = source.SecurityMode;
            SecuritySharedKey = source.SecuritySharedKey;
            WirelessNetworkType = source.WirelessNetworkType;
            WirelessIpAddress = source.WirelessIpAddress;
            WirelessSubnetmask = source.WirelessSubnetmask;
            WirelessGateway = source.WirelessGateway;
            WirelessDnsServer1 = source.WirelessDnsServer1;
            WirelessDnsServer2 = source.WirelessDnsServer2;
            // Both nested objects copy into the instances created at construction, so the source's
            // instances are never shared.
            SecurityWep.Copy(source.SecurityWep);
            SecurityWpa.Copy(source.SecurityWpa);
            // Only the surveys already in this list are overwritten; the source must have at least
            // as many. Example: 2 here and 5 in the source copies entries 0 and 1.
            for (int i = 0; i < WirelessSurveyList.Count; i++)
                WirelessSurveyList[i].Copy(source.WirelessSurveyList[i]);
        }
        /// <summary>
        /// Override get hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Returns the reference-based hash from the base class rather than one derived from
            // the XML used by Equals.
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Hikvision wifi AP settings.
    /// </summary>
    public class HikvisionMvStateWirelessAP
    {
        /// <summary>
        /// Wireless AP enable flag.
        /// </summary>
        public Nullable<bool> EnableWifiAp;
        /// <summary>
        /// WIreless AP network mode.
        /// </summary>
        public Nullable<int> APNetworkMode;
        /// <summary>
        /// Wireless AP SSID name.
        /// </summary>
        public string APNetworkSsid;
        /// <summary>
        /// wireless AP channel.
        /// </summary>
        public Nullable<int> APWirelessChannel;
        /// <summary>
        /// Ap channel width in MHZ.
        /// </summary>
        public Nullable<int> APChannelWidth;
        /// <summary>
        /// Wireless AP security mode.
        /// </summary>
        public Nullable<int> APSecurityMode;
        /// <summary>
        /// Wifi Security.
        /// </summary>
        public HikvisionStateWifiSecurityWep SecurityWep = new HikvisionStateWifiSecurityWep();
        /// <summary>
        /// Wfi WPA Security.
        /// </summary>
        public HikvisionStateWifiSecurityWpa SecurityWpa = new HikvisionStateWifiSecurityWpa();
        /// <summary>
        /// AP IP address.
        /// </summary>
        public string WirelessIpAddress;
        /// <summary>
        /// AP subnet mask.
        /// </summary>
        public string WirelessSubnetmask;
        /// <summary>
        /// AP gateway.
        /// </summary>
        public string WirelessGateway;
        /// <summary>
        /// AP DHCP enable flag.
        /// </summary>
        public Nullable<bool> DhcpEnable;
        /// <summary>
        /// AP start IP for DHCP.
        /// </summary>
        public string RangeIpStart;
        /// <summary>
        /// AP End IP for DHCP.
        /// </summary>
        public string RangeIpEnd;
        /// <summary>
        /// AP prefer DNS server.
        /// </summary>
        public string PreferDns;
        /// <summary>
        /// AP alternate DNS server.
        /// </summary>
        public string AlternateDns;
        /// <summary>
        /// AP maximum client supported.
        /// </summary>
        public Nullable<int> MaxClient;
        /// <summary>
        /// Enable AP mac filter.
        /// </summary>
        public Nullable<bool> MacFilterEnable;
        /// <summary>
        /// AP Lease time in hours.
        /// </summary>
        public Nullable<int> ApLeaseTime;
        /// <summary>
        /// Override get hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Returns the reference-based hash from the base class; Equals compares serialized XML
            // instead.
            return base.GetHashCode();
        }
        /// <summary>
        /// Object override.
        /// </summary>
        /// <param name="obj">Object to be compared to.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Same XML-based equality as the wireless settings: the cast throws for other types
            // and the result depends on the full serialized text.
            HikvisionMvStateWirelessAP inst = (HikvisionMvStateWirelessAP)obj;
            string xmlWant = ConfigUtilities.GetXML(typeof(HikvisionMvStateWirelessAP), inst);
            string xmlGot = ConfigUtilities.GetXML(typeof(HikvisionMvStateWirelessAP), this);
            return xmlWant.Equals(xmlGot);
        }
    }

    /// <summary>
    /// WiFi Security WEP Settings.
    /// </summary>
    public class HikvisionStateWifiSecurityWep
    {
        /// <summary>
        /// Key authentication method.
        /// </summary>
        public Nullable<int> Authentication;
        /// <summary>
        /// Wifi key length.
        /// </summary>
        public Nullable<int> KeyLength;
        /// <summary>
        /// Wifi key type.
        /// </summary>
        public Nullable<int> KeyType;
        /// <summary>
        /// Wifi key index.
        /// </summary>
        public Nullable<int> KeyIndex;
        /// <summary>
        /// Wifi shared keys.
        /// </summary>
        public List<string> Keys = new List<string>();

        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionStateWifiSecurityWep source)
        {
            // The four key settings are assigned directly; the key list is copied afterwards, slot
            // by slot.
            Authentication = source.Authentication;
            KeyLength = source.KeyLength;
            KeyType = source.KeyType;
            KeyIndex = source.KeyIndex;
            // Overwrites only the key slots this list already has. The source needs at least that
            // many keys or indexing throws.
            for (int i = 0; i < Keys.Count; i++)
                Keys[i] = source.Keys[i];
        }
    }

    /// <summary>
    /// WiFi Security WPA Settings
    /// </summary>
    public class HikvisionStateWifiSecurityWpa
    {
        /// <summary>
        /// Wifi encryption algorithm.
        /// </summary>
        public Nullable<int> Algorithm;
        /// <summary>
        /// WPA preshared key.
        /// </summary>
        public string Key;

        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionStateWifiSecurityWpa source)
        {
            // Both WPA fields are assigned directly; the key string is copied as is, including
            // null.
            Algorithm = source.Algorithm;
            Key = source.Key;
        }
    }

    /// <summary>
    /// WiFi survey filter.
    /// </summary>
    public class HikvisionStateWifiSurvey
    {
        /// <summary>
        /// Tell if we are already linked with access point.
        /// </summary>
        public Nullable<bool> Link;
        /// <summary>
        /// Network name.
        /// </summary>
        public string SSid;
        /// <summary>
        /// Network type: (0=unknown, 1=managed access point, 2=ad-hoc).
        /// </summary>
        public Nullable<int> Mode; //0=Unknown, 1=Managed, 2=Ad-Hoc
        /// <summary>
        ///Encryption scheme: 0=none, 1=WEP, 2=WPA, 3=WPA2.
        /// </summary>
        public Nullable<int> Security; //0=None, 1=WEP, 2=WPA, 3=WPA2
        /// <summary>
        /// Network chanel.
        /// </summary>
        public Nullable<int> Channel;
        /// <summary>
        /// Frequency in Mhz.
        /// </summary>
        public Nullable<int> Frequency;
        /// <summary>
        /// Indication of signal quality ranges from 0 to 99.
        /// </summary>
        public Nullable<int> Signal;
        /// <summary>
        /// Data transfer rate in bit/s, supported by the wireless interface.
        /// </summary>
        public Nullable<int> Speed; //Max bitrate in bit/s

        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionStateWifiSurvey source)
        {
            // Copies every survey field, so a target entry becomes a full copy of the source entry
            // at the same index.
            Link = source.Link;
            SSid = source.SSid;
            Mode = source.Mode;
            Security = source.Security;
            Channel = source.Channel;
            Frequency = source.Frequency;
            Signal = source.Signal;
            Speed = source.Speed;
        }
    }

    /// <summary>
    /// Network Transmission Limits State Setting.
    /// </summary>
    public class HikvisionMvStateNetworkTransmissionLimits
    {
        /// <summary>
        /// List of selected channels.
        /// </summary>
        public List<bool> SelectedChannels = new List<bool>();
        /// <summary>
        /// Select alarm stream.
        /// </summary>
        public bool AlarmStream;
        /// <summary>
        /// Select primary stream.
        /// </summary>
        public bool PrimaryStream;
        /// <summary>
        /// Select secondary stream.
        /// </summary>
        public bool AlternateStream;
        /// <summary>
        /// Maximum access number of network cameras.
        /// </summary>
        public Nullable<int> ConcurrentStreams;
        /// <summary>
        /// Max bit rate supported.
        /// </summary>
        public Nullable<int> MaxBitrate;
        /// <summary>
        /// Recommended bitrate based on settings.
        /// </summary>
        public Nullable<int> RecommendedBitrate;

        /// <summary>
        /// Object override.
        /// </summary>
        /// <param name="obj">Object to be compared to.</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Equality compares the serialized XML of both objects, so the SelectedChannels order
            // and length count as well as the stream flags. The cast throws for other types.
            HikvisionMvStateNetworkTransmissionLimits inst = (HikvisionMvStateNetworkTransmissionLimits)obj;
            string xmlWant = ConfigUtilities.GetXML(typeof(HikvisionMvStateNetworkTransmissionLimits), inst);
            string xmlGot = ConfigUtilities.GetXML(typeof(HikvisionMvStateNetworkTransmissionLimits), this);
            return xmlWant.Equals(xmlGot);
        }
        /// <summary>
        /// Copy function.
        /// </summary>
        /// <param name="source">Object to be copied.</param>
        public void Copy(HikvisionMvStateNetworkTransmissionLimits source)
        {
            // The three stream flags are plain bool, so they always take the source's value, with
            // no null state.
            AlarmStream = source.AlarmStream;
            PrimaryStream = source.PrimaryStream;
            AlternateStream = source.AlternateStream;
            ConcurrentStreams = source.ConcurrentStreams;
            MaxBitrate = source.MaxBitrate;
            RecommendedBitrate = source.RecommendedBitrate;
            // Copies only up to this list's Count, which is 0 by default, so the list must already
            // be sized. The source needs at least as many entries.
            for (int i = 0; i < SelectedChannels.Count; i++)
            {
                SelectedChannels[i] = source.SelectedChannels[i];
            }
        }
        /// <summary>
        /// Override get hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Returns the base reference hash and does not use the serialized form used by Equals.
            return base.GetHashCode();
        }
    }
}
