/*
 * Seek modes SeekNormal 0 and SeekPlay 1, stored as uint.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum PlayTimeMode : uint
    {
        SeekNormal = 0x00,
        SeekPlay = 0x01,
    }
}
