/*
 * Managed struct pairing a rendered byte buffer with its channel number.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public struct RenderObject
    {
        public byte[] RenderBuffer;
        public int Channel;
    }
}
