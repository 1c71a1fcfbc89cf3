using System;
using System.Collections.Generic;

namespace FenvoBex.Hal
{
    /// <summary>
    /// The recordings one recorder (e.g. one vehicle's mobile recorder) left on a hard drive of a
    /// caddy: one VideoRecording per recording session.
    /// </summary>
    public class DeviceRecording
    {
        public string Title;
        public int ChannelCount;
        public HardDriveCaddy HardDriveCaddy;
        public List<VideoRecording> VideoRecordings = new List<VideoRecording>();
    }

    /// <summary>
    /// One recording session of a DeviceRecording. StartTime and EndTime are the recorder's local
    /// times; TimeZoneOffset (minutes) and DSTEnabled say how they relate to UTC.
    /// </summary>
    public class VideoRecording
    {
        public string VideoRecordingId;
        public DeviceRecording DeviceRecording;
        public DateTime StartTime;
        public DateTime EndTime;
        public int TimeZoneOffset;
        public bool DSTEnabled;
    }

    /// <summary>
    /// Orders cameras by Number (for sorting a device's Cameras list).
    /// </summary>
    public class CameraComparer : IComparer<Camera>
    {
        public int Compare(Camera x, Camera y)
        {
            return x.Number.CompareTo(y.Number);
        }
    }
}
