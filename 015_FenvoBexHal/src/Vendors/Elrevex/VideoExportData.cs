/*
 * Holds the state of one video export: the video and file being written, progress, abort flag,
 * status worker and time positions. The constructor gives it its own VideoRenderer for the
 * channel. While this object is attached, CameraData reads frame times from that renderer instead
 * of the live one.
 */
using System;

using FenvoBex.Hal.Vendors.Elrevex;
using System.Timers;
using System.ComponentModel;
using FenvoBex.Hal.Vendors.Elrevex.LnrApi;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class VideoExportData
    {
        public Video VideoInfo;

        public DeviceType DeviceType;
        public string CameraTitle;
        public int CameraNumber;

        public BackgroundWorker StatusChecker = null;
        public bool UserAborted = false;

        public VideoFile VideoFile = new VideoFile();

        public VideoRenderer VideoRenderer = null;
        public int ExportProgessPercent = 0;
        public string ExportVideoUri = null;
        public bool IsInVideoLoss = false;

        public DateTime CurrentVideoDateTime;
        public DateTime LastVideoDateTime;
        public bool IsExportStarted = false;
        public bool IsAudioAvailable = false;




        public VideoExportData(int channelNumber)
        {
            VideoRenderer = new VideoRenderer(channelNumber);
        }
    }
}
