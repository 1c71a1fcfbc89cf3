/*
 * Converts VideoStreamingProtocol values to display labels and parses text into the enum, ignoring
 * case. The parser's cases are mostly the uppercased enum member names, not the display labels. As
 * a result, the labels with a space or hyphen, such as Reverse TCP or TCP I-Frame, are not among
 * its cases and parse to VideoStreamingProtocol.None.
 */
using System;
using FenvoBex.Hal;

namespace FenvoBex.Hal
{
    public class VideoStreamingProtocolConverter
    {
        /// <summary>
        /// Returns a fixed literal for each listed member. A member without a case, None among
        /// them, shows as an empty string.
        /// </summary>
        public static string GetDisplayText(VideoStreamingProtocol type)
        {
            switch (type)
            {
                case VideoStreamingProtocol.Tcp:
                    return "TCP";
                case VideoStreamingProtocol.Udp:
                    return "UDP";
                case VideoStreamingProtocol.Multicast:
                    return "Multicast";
                case VideoStreamingProtocol.Rtp:
                    return "RTP";
                case VideoStreamingProtocol.Rtsp:
                    return "RTSP";
                case VideoStreamingProtocol.Http:
                    return "HTTP";
                case VideoStreamingProtocol.ReverseTcp:
                    return "Reverse TCP";
                case VideoStreamingProtocol.ReverseTcpIframe:
                    return "Reverse TCP I-Frame";
                case VideoStreamingProtocol.WaveletWaveJet:
                    return "Wavelet";
                case VideoStreamingProtocol.TcpIFrame:
                    return "TCP I-Frame";
                default:
                    return "";
            }
        }

        public static VideoStreamingProtocol GetVideoStreamingProtocol(string type)
        {
            // Matching uses invariant-culture uppercasing. The cases are the uppercased enum
            // member names plus a bare WAVELET, which is the uppercased display label of
            // WaveletWaveJet.
            switch (type.ToUpperInvariant())
            {
                case "TCP":
                    return VideoStreamingProtocol.Tcp;
                case "UDP":
                    return VideoStreamingProtocol.Udp;
                case "MULTICAST":
                    return VideoStreamingProtocol.Multicast;
                case "RTP":
                    return VideoStreamingProtocol.Rtp;
                case "RTSP":
                    return VideoStreamingProtocol.Rtsp;
                case "HTTP":
                    return VideoStreamingProtocol.Http;
                case "REVERSETCP":
                    return VideoStreamingProtocol.ReverseTcp;
                case "REVERSETCPIFRAME":
                    return VideoStreamingProtocol.ReverseTcpIframe;
                case "WAVELET":
                case "WAVELETWAVEJET":
                    return VideoStreamingProtocol.WaveletWaveJet;
                case "TCPIFRAME":
                    return VideoStreamingProtocol.TcpIFrame;
                // Unmatched text, the empty label included, gives None rather than an exception.
                default:
                    return VideoStreamingProtocol.None;
            }
        }
    }
}
