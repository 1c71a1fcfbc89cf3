/*
 * Playback multipliers whose values equal the factor, so Speed8x is 8.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum Speed
    {
        Speed0x = 0,
        Speed1x = 1,
        Speed2x = 2,
        Speed4x = 4,
        Speed8x = 8,
        Speed16x = 16,
        Speed32x = 32
    }
}
