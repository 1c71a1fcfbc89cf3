using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    /// <summary>
    /// A removable hard-drive caddy, shown to hosts as a device of its own whose recordings are
    /// on the drives it holds.
    /// </summary>
    public class HardDriveCaddy : Device
    {
        public List<HardDiskDrive> HardDiskDrives { get; set; }

        public HardDriveCaddy()
        {
            HardDiskDrives = new List<HardDiskDrive>();
        }
    }

    /// <summary>
    /// One hard disk of a caddy or recorder and the time span its recordings cover.
    /// </summary>
    public class HardDiskDrive
    {
        public int Id { get; set; }
        public int Number { get; set; }
        public float CapacityTb { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>
        /// The recorders whose recordings are on this drive.
        /// </summary>
        public List<DeviceRecording> DeviceRecordings { get; set; }

        public HardDiskDrive()
        {
            DeviceRecordings = new List<DeviceRecording>();
        }
    }
}
