/*
 * Chroma layout of frames: Yuv420 is 0 and Yuv422 is 1.
 */
namespace FenvoBex.Hal
{
    public enum VideoColorSpace { Yuv420 = 0, Yuv422 = 1 }
}
