/*
 * Maps VideoCodec values to display labels and parses codec text back into the enum, ignoring
 * case.
 */
using System;

namespace FenvoBex.Hal
{
    public class VideoCodecConverter
    {
        public static string GetDisplayText(VideoCodec type)
        {
            switch (type)
            {
                case VideoCodec.H264:
                    return "H.264";
                case VideoCodec.Mpeg4:
                    return "MPEG4";
                case VideoCodec.Mjpeg:
                    return "MJPEG";
                default:
                    // Unlisted members, VideoCodec.Unknown included, show as a bracketed
                    // placeholder, which GetVideoCodec turns back into VideoCodec.Unknown.
                    return "<unknown codec>";
            }
        }

        public static VideoCodec GetVideoCodec(string type)
        {
            switch (type.ToUpperInvariant())
            {
                // H.264 and H264 both give H264, and MPEG4 and MPEG4-ASP both give Mpeg4.
                // GetDisplayText then shows only the first spelling of each.
                case "H.264":
                    return VideoCodec.H264;
                case "H264":
                    return VideoCodec.H264;
                case "MPEG4":
                    return VideoCodec.Mpeg4;
                case "MPEG4-ASP":
                    return VideoCodec.Mpeg4;
                case "MJPEG":
                    return VideoCodec.Mjpeg;
                default:
                    return VideoCodec.Unknown;
            }
        }
    }
}
