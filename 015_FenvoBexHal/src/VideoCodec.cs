/*
 * Video codec kinds; Unknown (0) is the type's default value.
 */
namespace FenvoBex.Hal
{
    public enum VideoCodec { Unknown = 0, H264 = 1, Mpeg4 = 2, Mjpeg = 3 }
}
