/*
 * Internal status codes grouped by range: 0x10 search, 0x20 disk-map search, 0x30 GPS search, 0x40
 * archive, 0x50 snapshot export, 0x60 and 0x70 disk scan, 0x80 decode, 0x90 vehicle playback,
 * 0x100 video time, 0x200 playback, 0x300 live connection, 0x400 sync and 0x500 hard-drive mount.
 * The low digit picks the event within a group, e.g. 0x0043 is ArchiveError. Because the enum is
 * int-based, a raw int code casts straight to it, and codes outside the list stay valid values
 * that print as numbers.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    enum StatusCallbackType
    {
        SearchProgress = 0x0010,
        SearchCancel = 0x0011,
        SearchError = 0x0012,

        DiskMapSearchProgress = 0x0020,
        DiskMapSearchCancel = 0x0021,
        DiskMapSearchError = 0x0022,

        GpsSearchProgress = 0x0030,
        GpsSearchCancel = 0x0031,
        GpsSearchError = 0x0032,

        ArchiveProgress = 0x0040,
        ArchiveCancel = 0x0041,
        ArchiveCancelFail = 0x0042,
        ArchiveError = 0x0043,
        ArchiveSuccess = 0x0044,
        ArchiveNoData = 0x0045,
        ArchiveProgressEnd = 0x0046,
        ArchiveLastBlockId = 0x0047,
        ArchiveLastFilename = 0x0048,

        ExportSnapshotsProgress = 0x0050,
        ExportSnapshotsCancel = 0x0051,
        ExportSnapshotsError = 0x0052,
        ExportSnapshotsEnd = 0x0053,

        DiskScanResult = 0x0060,
        DiskScanError = 0x0061,
        DiskScanFinish = 0x0062,
        DiskScanOpenProgress = 0x0063,
        DiskScanReadSectorError = 0x0070,

        DecodeBusy = 0x0080,
        DecodeNormal = 0x0081,
        DecodeWatermarkError = 0x0082,

        PlayVehicleStart = 0x0090,
        PlayVehicleEnd = 0x0091,

        VideoTimeNormal = 0x0100,
        VideoTimeJump = 0x0101,

        PlaybackProgress = 0x0200,
        PlaybackStart = 0x0201,
        PlaybackFinish = 0x0202,
        PlaybackWrieFileError = 0x0203,
        PlaybackNormalError = 0x0204,
        PlaybackPause = 0x0205,
        PlaybackRestart = 0x0206,
        PlaybackBufferProgress = 0x0207,

        LiveDisconnect = 0x0300,
        ConnectionFailed = 0x0301,
        ConnectionError = 0x0302,
        ConnectionMaxExceeded = 0x0303,

        SyncUpdate = 0x0400,

        HardDriveMounted = 0x0500,
        HardDriveUnMounted = 0x0501
    }
}
