/*
 * Carries one RTP packet's bytes together with its channel number and packet type.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class RtpPacket
    {
        public byte[] Data;
        public int ChannelNumber;
        public RtpPacketType Type;
    }
}
