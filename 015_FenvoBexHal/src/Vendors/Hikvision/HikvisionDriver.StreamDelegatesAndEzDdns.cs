/*
 * Declares callback delegate types for camera stream packets, audio, video and metadata, a helper
 * turning a packet's calendar fields into milliseconds since 1970, a reverse-play flag, and
 * XML-serializable shapes for an EzDdns request element and its device reply.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml;
using FenvoBex.Hal.Vendors.Hikvision;
using System.Xml.Serialization;


namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDriver : DeviceDriver
    {


        #region class

        public partial class CameraData
        {
            public delegate void StreamPacketDataHandler(Video video, StreamPacketData data);

            public delegate void StreamAudioDataHandler(Video video, StreamAudioData data);

            public delegate void StreamVideoDataHandler(Video video, StreamVideoData data);

            public delegate void CompressedDataHandler(Video video, StreamMetadata data);

            public delegate void VideoHandler(Video video);

            private long SystemTimeToMsSince1970(FenvoBex.Hal.Vendors.Hikvision.PACKET_INFO_EX packetInfo)
            {
                // Fields go into a DateTime of unspecified kind, so no time-zone conversion
                // happens; out-of-range fields such as month 0 make the constructor throw.
                DateTime time = new DateTime(packetInfo.Year, packetInfo.Month, packetInfo.Day, packetInfo.Hour, packetInfo.Minute, packetInfo.Second);
                // 0x7b2 is 1970, so 1970-01-01 00:00:01 yields 1000.
                DateTime time2 = new DateTime(0x7b2, 1, 1);
                return (long)((time - time2).TotalMilliseconds);
            }

            public bool IsReversePlay
            {
                get
                {
                    return this._isReversedPlay;
                }
                set
                {
                    this._isReversedPlay = value;
                }
            }
        }
        #endregion


    }

    [Serializable, XmlRoot("request")]
    public class HikVisionEzDdnsRequest
    {
        [XmlAttribute("version")]
        public string version = "1.0";

        [XmlAttribute("nickname")]
        public string nickname = string.Empty;

        public HikVisionEzDdnsRequest() { }
    }

    [Serializable, XmlRoot("device")]
    public class HikVisionEzDdnsResponse
    {
        /// <summary>
        /// Unattributed public fields map to child elements named after them; commport and httpport
        /// stay 8000 and 80 when the reply omits them.
        /// </summary>
        public string ret = string.Empty;

        public string ip = string.Empty;

        public int commport = 8000;

        public int httpport = 80;

        public string nickname = string.Empty;

        public string serial = string.Empty;

        public HikVisionEzDdnsResponse() { }
    }

}
