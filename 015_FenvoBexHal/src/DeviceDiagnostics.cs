/*
 * Holds one diagnostic snapshot of a device as public fields and a few properties, filled in by
 * other code and read back by callers. The timestamp is fixed when the object is built. Most other
 * values start at their defaults and are assigned afterwards. Nullable fields let a value stay
 * unset rather than read as zero, and disks and fans are kept as lists of the nested Disk and Fan
 * records.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FenvoBex.Hal
{
    public class DeviceDiagnostics
    {
        /// <summary>
        /// Per-disk record; TemperatureC is nullable, so a disk with no reading keeps null rather
        /// than 0.
        /// </summary>
        [Serializable]
        public class Disk
        {
            public string Name;
            public string Type;
            public float CapacityTb;
            public DiskStatus Health;
            public int? TemperatureC;
        };

        [Serializable]
        public class Fan
        {
            public string Status;
        };

        public string ActiveAlarms;
        public string CamerasInVideoLoss;
        public string CamerasInAlarm;
        public string ActiveAccelerometerEvents;
        public string AccelerometerStatus;
        public ConnectionStatus ConnectedStatus;
        public int? CpuCount;
        public DateTime DeviceDateTime;
        public string DhcpExpirationDate;
        public DateTime DdnsUpdateDate;
        public string DdnsUpdateStatus;
        public string EquipmentBuildDateTime;
        public string EquipmentHardwareRevision;
        public string EquipmentMemorySize;
        public string EquipmentName;
        public DateTime? FirmwareDateTime;
        public string FirmwareVersion;
        public string FpgaVersion;
        public string Gateway;
        public string GatewayV6;
        public string HistoryAlarmMap;
        public string HistoryVideoLossMap;
        public string HostName;
        public int Id;
        public string IpAddress;
        public string IpAddressV6;
        public int? LogicalDiskCount;
        public string LogicalDiskDeviceNames;
        public string LogicalDiskFreeSpaces;
        public string LogicalDiskNumbers;
        public string LogicalDiskSerialNumbers;
        public string LogicalDiskSizes;
        public string LogicalDiskVolumeNames;
        public string MacAddress;
        public string MacAddressV6;
        public string ModelName;
        public string NicName;
        public string NicType;
        public int? NumberOfConnections;
        public string PhysicalDiskPartitions;
        public bool PlayStatus;
        public TimeSpan? PowerOnDuration;
        public int? PowerSupplyCount;
        public float? RecordingCapacityTb;
        public float? RecordingCapacityLeftTb;
        public float? RecordingCapacityProtectedTb;
        public float? RecordingCapacityReservedTb;
        public TimeSpan? RecordingDuration;
        public TimeSpan? RecordingDurationLeft;
        public TimeSpan? RecordingDurationLimit;
        public DateTime? RecordingEndTime;
        /// <summary>
        /// Unlike Disks and Fans, this list has no initializer and stays null until assigned.
        /// </summary>
        public List<DirectoryInfo> RecordingFilePaths;
        public float? RecordingRateMBps;
        public TimeSpan? RecordingRetentionPeriod;
        public DateTime? RecordingStartTime;
        public RecordingStatus RecordingStatus;
        public TimeSpan? RecordingTimeLeft;
        public string ResponseVersion;
        public string SubnetMask;
        public string SubnetMaskV6;
        public string SystemHealthOverall;
        public int? SystemTemperatureC;
        public VideoStandard VideoFormat;
        public string Voltages;
        public object Tag;

        /// <summary>
        /// The four connection counters start at -1 instead of the default 0, a value no real count
        /// can take.
        /// </summary>
        public int NumberOfConnectionsLiveLimit = -1;
        public int NumberOfConnectionsLiveCurrent = -1;
        public int NumberOfConnectionsPlaybackLimit = -1;
        public int NumberOfConnectionsPlaybackCurrent = -1;
        public string SDStatus;
        
        /// <summary>
        /// Starts as an empty string, while the other string fields start as null.
        /// </summary>
        public string SerialNumber = string.Empty;

        public DeviceDiagnostics(DateTime timestamp) 
        {
            // The field initializer's DateTime.Now runs before this body, so the passed timestamp
            // always replaces it.
            _timestamp = timestamp;
        }

        // Timestamp is a read-only property; the value is set in the ctor.
        DateTime _timestamp = DateTime.Now;
        public DateTime Timestamp { get { return _timestamp; } }
        /// <summary>
        /// Disks and Fans start as empty lists, so callers can add to them without a null check.
        /// </summary>
        public List<Disk> Disks = new List<Disk>();
        public List<Fan> Fans = new List<Fan>();

        /// <summary>
        /// Null until the Device setter is called; the property only stores and returns it.
        /// </summary>
        Device _device = null;
        public Device Device
        {
            get { return _device; }
            set { _device = value; }
        }
    };
}
