using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Auto archive (auto backup) state: schedule, target disk or NAS, overwrite rule and the
    /// record types archived per channel.
    /// </summary>
    public class HikvisionStateArchive
    {
        public bool? IsEnableAutoBackup;
        public int? AutoBackupIntervalTime;
        public int? OverWriteBackup;
        public int? AutoBackupDiskType;
        public string DiskDescription;
        public DateTime StartDateTime;
        public DateTime EndDateTime;
        public List<HikvisionStateBackupType> ArchiveType = new List<HikvisionStateBackupType>();
        public bool? IsNasSupported;
        public string NasIPAddress;
        public string NasDirectory;

        /// <summary>
        /// Hashing stays reference-based while Equals compares the serialized content.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two states are equal when their serialized XML is the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionStateArchive other = obj as HikvisionStateArchive;
            if (other == null)
                return false;

            return ConfigUtilities.GetXML(typeof(HikvisionStateArchive), other).Equals(ConfigUtilities.GetXML(typeof(HikvisionStateArchive), this));
        }
    }
}
