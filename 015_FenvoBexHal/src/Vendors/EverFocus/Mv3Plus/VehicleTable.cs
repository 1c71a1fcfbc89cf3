/*
 * Packed vehicle table row: start and end times as uint, a 16-bit vehicle index, a 16-character
 * name array and six reserved bytes.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct VehicleTable
    {
        public uint StartTime;
        public uint EndTime;
        public System.UInt16 VehicleIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] VehicleName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public System.Byte[] Reserv;
    }
}
