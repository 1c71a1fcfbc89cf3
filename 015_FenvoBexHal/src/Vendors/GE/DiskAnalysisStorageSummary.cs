using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Storage of a legacy recorder as its volume-information reply describes it.
    /// </summary>
    public class DiskAnalysisStorageSummary
    {
        public int TotalVolumes;
        public long TotalVideoBlocks;
        public SymEnums.VideoType VideoFormat;
        public VolumeSummary[] VolumesSummary;
    }

    /// <summary>
    /// One recording volume: its block count and the time range it holds.
    /// </summary>
    public class VolumeSummary
    {
        public int VolumeNumber;
        public long VideoBlocks;
        public bool IsTimeRangeAvailable;
        public DateTime OldestDateTimeStamp;
        public DateTime MostRecentDateTimeStamp;
    }
}
