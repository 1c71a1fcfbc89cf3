/*
 * Fixed alarm header followed by a pointer to further alarm data.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    // NET_DVR_ALARMINFO_V40  cs
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMINFO_V40
    {
        public NET_DVR_ALARMINFO_FIXED_HEADER AlarmFixedHeader;
        /// <summary>
        /// Only the address is marshalled; the data behind it must be read separately.
        /// </summary>
        public IntPtr AlarmData;
    }
}
