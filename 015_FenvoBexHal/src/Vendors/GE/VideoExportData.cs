using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// State of one video export from a legacy recorder: what is exported, to which file, and the
    /// worker that runs it.
    /// </summary>
    public class VideoExportData
    {
        public Video VideoInfo;
        public DeviceType DeviceType;
        public string CameraTitle;
        public int CameraNumber;
        public BackgroundWorker StatusChecker;
        public VideoFile VideoFile = new VideoFile();
    }
}
