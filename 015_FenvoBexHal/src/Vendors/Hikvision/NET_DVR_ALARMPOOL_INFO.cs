/*
 * Sequential layout puts four ints (16 bytes) first, then two inline byte arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    // NET_DVR_ALARMPOOL_INFO
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMPOOL_INFO
    {
        public int AlarmType;
        public int AlarmInputNo;
        public int ChannelNo;
        public int DiskNo;
        /// <summary>
        /// Embeds 96 bytes inline rather than a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] AlarmOutputNumber;
        /// <summary>
        /// Adds 64 more inline bytes, for 176 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] AlarmRelateChannel;
    }
}
