/*
 * Packed struct carrying one event title as a fixed 16-character array.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EventTitle
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Title;
    }
}
