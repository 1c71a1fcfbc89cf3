using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Extra search conditions passed by value to SdkShellSearchEventList: alarm and vehicle
    /// filters, and the GPS rectangle with its hemisphere flags.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MetaSearchParam
    {
        public int AlarmIndex;
        public int VehicleIndex;
        public byte mode;
        public byte range;
        public byte gps_inout;
        public byte gps_lat1_sn;
        public uint gps_lat1;
        public byte gps_lon1_ew;
        public uint gps_lon1;
        public byte gps_lat2_sn;
        public uint gps_lat2;
        public byte gps_lon2_ew;
        public uint gps_lon2;
    }

    /// <summary>
    /// One search result item written by SdkShellGetSearchEventItem. Times are seconds since 1970
    /// in device time; offset counts quarter hours and dst minutes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SearchResultInfo
    {
        public uint StartTime;
        public uint EndTime;
        public uint chnmap;
        public byte v_index;
        public byte a_index;
        public sbyte offset;
        public byte dst;
        public byte priority;
        public uint uiEventType;
        public byte ucPre;
        public byte ucPost;
    }

    /// <summary>
    /// Drive found by SdkShellScanHDD, reported through the status callback.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HardDriveBasicInfo
    {
        public uint DiskNumber;
        public uint DiskSizeInGb;
    }

    /// <summary>
    /// Metadata block of the metadata callback: alarm input map, vehicle id, GPS and G-sensor
    /// readings. A class, because it is filled with Marshal.PtrToStructure(ptr, object).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class DeviceMetaData
    {
        public uint AlarmMap;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] VehicleId;
        public GPSInfo Gps;
        public GSensorInfo GSensor;
    }

    /// <summary>
    /// State of a snapshot export (image log) in progress.
    /// </summary>
    public class ExportSnapshotsData
    {
        public IntPtr ImageLogPointer;
        public ExportSnapshotsStatus Status;
        public DateTime StartTime;
        public DateTime EndTime;
        public string FileName;
        public uint Interval;
        public int CameraMask;
    }

    /// <summary>
    /// Event kinds asked of SdkShellSearchEventList (dwEventType bits) by the recorder search.
    /// </summary>
    public enum SearchBitMasks
    {
        SDK_SEARCH_NORMAL = 0x01,
        SDK_SEARCH_ALARM_VIDEO = 0x02,
        SDK_SEARCH_SENSOR = 0x04,
        SDK_SEARCH_VEHICLE = 0x08,
        SDK_SEACH_GSENSOR = 0x10,
        SDK_SEARCH_VIDEO_LOSS = 0x20,
        SDK_SEARCH_OTHER_EVENT = 0x40,
        SDK_SEARCH_GPS = 0x80,
        SDK_ET_SEARCH_META = 0x100,
        SDK_ET_SEARCH_ALARM_BOUNDARY = 0x200
    }

    /// <summary>
    /// Event kinds asked of SdkShellSearchEventList (dwEventType bits) by the hard drive search.
    /// </summary>
    public enum SearchTypeFlags
    {
        Archive = 0x01,
        Alarm = 0x02,
        Motion = 0x04,
        Videoloss = 0x08,
        Digital = 0x10,
        Gforce = 0x20,
        GPS = 0x40,
        GPSEvent = 0x80,
        PreAlarm = 0x100,
        Diskanalysis = 0x200
    }

    /// <summary>
    /// uiEventType of a search result item.
    /// </summary>
    public enum SearchTypes
    {
        ET_SEARCH_NORMAL = 0,
        ET_SEARCH_ALARM_BOUNDARY = 1,
        ET_SEARCH_VIDEO_LOSS = 2,
        ET_SEARCH_SPEED = 3,
        ET_SEARCH_IMPACT_SENSOR = 4,
        ET_SEARCH_GSENSOR = 5,
        ET_SEARCH_POWER_ON = 6,
        ET_SEARCH_HDD_ERROR = 7,
        ET_SEARCH_SYSTEM_ERROR = 8,
        ET_SEARCH_META = 9,
        ET_SEARCH_NOT_V = 10,
        ET_SEARCH_GPS = 11
    }

    /// <summary>
    /// Audio channels of an archive (dwAudioTag of SdkShellArchive).
    /// </summary>
    public enum MobileSoundChannel : uint
    {
        First = 0x01,
        Second = 0x02
    }
}
