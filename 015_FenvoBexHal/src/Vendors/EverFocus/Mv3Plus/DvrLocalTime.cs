using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Pack = 1 puts DVRMilliSeconds right after the two single-byte fields, with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DvrLocalTime
    {
        /// <summary>
        /// TimeZone is signed, so offsets west of UTC are negative.
        /// </summary>
        public uint DVRTime;
        public sbyte TimeZone;
        public byte DayLightSaving;
        public uint DVRMilliSeconds;
    }
}
