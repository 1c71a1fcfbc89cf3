namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Record types archived for one channel; the device keeps them as bits of one byte
    /// (bit 0 schedule, 1 motion, 2 alarm, 3 manual, 4 text-in, 5 picture).
    /// </summary>
    public class HikvisionStateBackupType
    {
        public bool? IsBackupScheduleRecord;
        public bool? IsBackupMotionRecord;
        public bool? IsBackupAlarmRecord;
        public bool? IsBackupManualRecord;
        public bool? IsBackupTextInRecord;
        public bool? IsBackupPicture;

        /// <summary>
        /// Reads the record type bits of the device byte.
        /// </summary>
        public void GetAllBackupConfigType(byte archiveType)
        {
            IsBackupScheduleRecord = (archiveType & 0x01) != 0;
            IsBackupMotionRecord = (archiveType & 0x02) != 0;
            IsBackupAlarmRecord = (archiveType & 0x04) != 0;
            IsBackupManualRecord = (archiveType & 0x08) != 0;
            IsBackupTextInRecord = (archiveType & 0x10) != 0;
            IsBackupPicture = (archiveType & 0x20) != 0;
        }

        /// <summary>
        /// Builds the device byte from the record type flags.
        /// </summary>
        public byte SeBackupConfigType()
        {
            int archiveType = 0;
            if (IsBackupScheduleRecord == true)
                archiveType |= 0x01;
            if (IsBackupMotionRecord == true)
                archiveType |= 0x02;
            if (IsBackupAlarmRecord == true)
                archiveType |= 0x04;
            if (IsBackupManualRecord == true)
                archiveType |= 0x08;
            if (IsBackupTextInRecord == true)
                archiveType |= 0x10;
            if (IsBackupPicture == true)
                archiveType |= 0x20;
            return (byte)archiveType;
        }
    }
}
