/*
 * Gathers a camera's diagnostic readings (identity, network addresses, firmware, connection
 * counts, recording figures, health) into one mutable object of public fields with no methods.
 * Callers fill whichever fields they have, and any field left unassigned keeps its default: null
 * strings, zero numbers, DateTime.MinValue, TimeSpan.Zero, an empty Size.
 */
using System;
using System.Drawing;

namespace FenvoBex.Hal.Common
{
    public class CameraDiagnostics
    {
        public DateTime DeviceDateTime;
        public string DhcpExpirationDate;
        public string DdnsUpdateStatus;
        public DateTime DdnsUpdateDate;
        public DateTime FirmwareDateTime;
        public string FirmwareVersion;
        public float Fps;
        public string GatewayV4;
        public string GatewayV6;
        public int Id;
        public string IpAddressV4;
        public string IpAddressV6;
        public string MacAddressV4;
        public string MacAddressV6;
        public string Manufacturer;
        public string ModelName;
        /// <summary>
        /// The four connection counts start at -1 rather than 0, so a count that was never set
        /// stays distinguishable from a reported zero.
        /// </summary>
        public int NumberOfConnectionsLiveLimit = -1;
        public int NumberOfConnectionsLiveCurrent = -1;
        public int NumberOfConnectionsPlaybackLimit = -1;
        public int NumberOfConnectionsPlaybackCurrent = -1;
        public TimeSpan PowerOnDuration;
        public float Quality;
        public float RecordingCapacityTb;
        public float RecordingCapacityLeftTb;
        public TimeSpan RecordingDuration;
        public TimeSpan RecordingDurationLeft;
        public TimeSpan RecordingDurationLimit;
        public DateTime RecordingEndTime;
        public float RecordingRateMBps;
        public TimeSpan RecordingRetention;
        public DateTime RecordingStartTime;
        public string RecordingStatus;
        public TimeSpan RecordingRetentionPeriod;
        public TimeSpan RecordingTimeLeft;
        public Size Resolution;
        /// <summary>
        /// This is the only string field initialised to empty rather than null.
        /// </summary>
        public string SerialNumber = string.Empty;
        public string SubnetMaskV4;
        public string SubnetMaskV6;
        public string SystemHealthOverall;
        /// <summary>
        /// Nullable, so a missing temperature stays null instead of reading as 0 °C.
        /// </summary>
        public int? SystemTemperatureC;
        public int UnacknowledgedEvents;
        public VideoStandard VideoFormat;
    }
}
