/*
 * Plain holder of public fields: a local file port, start and end times, two flags, and a channel
 * number and title.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDriverLocalFileData
    {
        public int LocalFilePort;
        public DateTime StartTime;
        public DateTime EndTime;
        public bool IsEncrypted;
        public bool DisplayOSDTime;
        public int ChannelNumber;
        public string ChannelTitle;
    }
}
