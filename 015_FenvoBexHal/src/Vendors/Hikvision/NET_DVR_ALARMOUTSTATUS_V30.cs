using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    // Alarm status of 96 output channels for NVR/DVR. 
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMOUTSTATUS_V30
    {
        /// <summary>
        /// The byte array is marshalled inline with a fixed length of 96, one byte per output
        /// channel. A managed array of any other length will not marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] Output;

    }
}
