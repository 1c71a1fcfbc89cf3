/*
 * Callback that returns a frame's bytes through its out parameter.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public delegate void FrameRequestHandler(out byte[] bytes);
}
