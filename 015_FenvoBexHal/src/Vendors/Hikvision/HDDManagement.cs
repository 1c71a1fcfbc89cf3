namespace FenvoBex.Hal.Vendors.Hikvision
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Covers the hard drive calls that seem to be applicable to Tvr and Nvr units
    /// This class manages configurations that are used to set recording / maximum recording quotas on a per camera basis.
    /// </summary>
    [Serializable]
    public class HDDManagement
    {
        #region public fields
        /// <summary>
        /// Container for the management of Hard drives on IP cameras
        /// </summary>
        public NET_DVR_HDGROUP_CFG                     DiskGroupCfg;
        /// <summary>
        /// Container for any disk quota config on dual streams
        /// </summary>
        public NET_DVR_DRAWFRAME_DISK_QUOTA_CFG        DualStreamDiskCfg;
        /// <summary>
        /// Container for the disk quota config required on each camera
        /// </summary>
        public NET_DVR_DISK_QUOTA_CFG[]              DiskQuotaCfg = new NET_DVR_DISK_QUOTA_CFG[64];
        #endregion
        #region public methods

        /// <summary>
        /// The camnum argument indexes the 64-entry quota array directly, so it must be in the
        /// range 0 to 63. Entries are empty until the array is filled.
        /// </summary>
        public string UsedRecordCapacity(int camnum)
        {
            return Converters.StorageUsedHDDToString(DiskQuotaCfg[camnum].struRecordQuota.LUsedSpace);
        }

        public string UsedPictureCapacity(int camnum)
        {
            return Converters.StorageUsedHDDToString(DiskQuotaCfg[camnum].struPicQuota.LUsedSpace);
        }

        /// <summary>
        /// The high and low capacity fields are added together, not combined as high and low words,
        /// and the sum is divided by 1024. For example H 0 and L 10240 give 10.
        /// </summary>
        public UInt32 GetMaxRecordCapacity(int camnum)
        {
            return ((DiskQuotaCfg[camnum].struRecordQuota.HCapacity + DiskQuotaCfg[camnum].struRecordQuota.LCapacity) / 1024);
        }

        /// <summary>
        /// Only the low field is written and the high field is left as it was, so the getter
        /// returns value plus H/1024. The multiplication by 1024 wraps once value exceeds 4194303.
        /// </summary>
        public void SetMaxRecordCapacity(UInt32 value, int camnum)
        {
            DiskQuotaCfg[camnum].struRecordQuota.LCapacity = value * 1024;
        }

        public UInt32 GetMaxPictureCapacity(int camnum)
        {
            return ((DiskQuotaCfg[camnum].struPicQuota.HCapacity + DiskQuotaCfg[camnum].struPicQuota.LCapacity) / 1024);
        }

        public void SetMaxPictureCapacity(UInt32 value, int camnum)
        {
            DiskQuotaCfg[camnum].struPicQuota.LCapacity = value * 1024;
        }

        public byte DualStreamRecCapacityRatio
        {
            get { return DualStreamDiskCfg.RecordQuota; }
            set { DualStreamDiskCfg.RecordQuota = value; }
        }

        public byte DualStreamThinCapacityRatio
        {
            get { return DualStreamDiskCfg.DrawFrameRecordQuota; }
            set { DualStreamDiskCfg.DrawFrameRecordQuota = value; }
        }

        public byte DualStreamPicCapacityRatio
        {
            get { return DualStreamDiskCfg.PicQuota; }
            set { DualStreamDiskCfg.PicQuota = value; }
        }
        #endregion

        public int HDDGroupCount
        {
            get { return Convert.ToInt32(DiskGroupCfg.HddGroupCount); }
        }

        /// <summary>
        /// Returns a copy of the first HddGroupCount entries. Changes to the returned list do not
        /// reach DiskGroupCfg until the list is assigned back.
        /// </summary>
        public List<NET_DVR_SINGLE_HDGROUP> HDDGroupCameras
        {
            get
            {
                List<NET_DVR_SINGLE_HDGROUP> returnList = new List<NET_DVR_SINGLE_HDGROUP>();
                for (int i = 0; i < DiskGroupCfg.HddGroupCount; i++)
                {
                    returnList.Add(DiskGroupCfg.struHDGroupAttr[i]);
                }
                return returnList;
            }
            set
            {
                // A list whose count differs from HddGroupCount is silently ignored. The entries
                // are written back in the same order they were read.
                if (DiskGroupCfg.HddGroupCount != value.Count) return;
                int increment = 0;
                foreach (NET_DVR_SINGLE_HDGROUP group in value)
                {
                    DiskGroupCfg.struHDGroupAttr[increment] = group;
                    increment++;
                }
            }
        }
    }
}
