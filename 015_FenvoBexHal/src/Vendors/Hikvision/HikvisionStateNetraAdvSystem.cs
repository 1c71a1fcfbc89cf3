namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced system state of a Netra recorder: date/time display formats, eSATA use, auto
    /// archive, hot spare work mode and output screen resolutions, each with its supported flag.
    /// </summary>
    public class HikvisionStateNetraAdvSystem
    {
        public bool IsSystemTimeDateSupported;
        public int? SystemDateFormat;
        public int? SystemTimeFormat;
        public bool? SystemDisplayWeek;
        public byte DateFormatAbility;
        public byte TimeFormatAbility;
        public int? System_eSataUsage;
        public bool IsRaidSupported;
        public bool IsAutoBackupSupported;
        public HikvisionStateArchive StateArchive;
        public bool IsHotSpareSupported;
        public int HotSpareWorkMode;
        public bool IsScreenOutputSupported;
        public uint CurrentHdmiScreenResol;
        public uint CurrentVgaScreenResol;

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
            HikvisionStateNetraAdvSystem other = obj as HikvisionStateNetraAdvSystem;
            if (other == null)
                return false;

            return ConfigUtilities.GetXML(typeof(HikvisionStateNetraAdvSystem), other).Equals(ConfigUtilities.GetXML(typeof(HikvisionStateNetraAdvSystem), this));
        }
    }
}
