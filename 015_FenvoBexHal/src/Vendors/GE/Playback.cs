/*
 * Declares a delegate that takes a byte buffer by reference, so handlers can replace it.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    public delegate void PlaybackRequestHandler(ref byte[] bytes);
}
