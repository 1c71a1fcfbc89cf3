/*
 * Streaming transport choices; None is -1, so the default value 0 is Tcp, not None.
 */
namespace FenvoBex.Hal
{
    public enum VideoStreamingProtocol
    {
        None = -1,
        Tcp = 0,
        Udp = 1,
        Multicast = 2,
        Rtp = 3,
        Rtsp = 4,
        Http = 5,
        ReverseTcp = 6,
        ReverseTcpIframe = 7,
        WaveletWaveJet = 8,
        TcpIFrame = 9
    }
}
