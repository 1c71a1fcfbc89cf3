/*
 * GPS record with UtcDate, UtcTime, Latitude, Longitude, Speed, Course and Mag as raw unsigned
 * integers, byte fields for MagEastWest, Valid, the N/S and E/W sides, Mode and Con, and a
 * 4-character inline Reserve string.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public struct GPSInfo
    {
        public uint UtcDate;
        public uint UtcTime;
        public uint Latitude;
        public uint Longitude;
        public ushort Speed;
        public ushort Course;
        public ushort Mag;
        public byte MagEastWest;
        public byte Valid;
        public byte LatitudeSouthNorth;    // N/S
        public byte LongitudeEastWest;     // E/W
        public byte Mode;
        public byte Con;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string Reserve;
    }
}
