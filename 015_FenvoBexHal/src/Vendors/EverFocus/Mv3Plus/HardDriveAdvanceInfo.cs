using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Drive summary filled by native code, so field order and fixed buffer sizes must match the
    /// native layout.
    /// </summary>
    public struct HardDriveAdvanceInfo
    {
        public uint Product;                                /* product identification number */
        public uint ModelName;
        public uint ChannelCount;                              /* indicates the maximum number of channels supported */
        public uint FirmwareVersion;                           /* product firmware information */
        public uint AvFormat;                                  /* indicates the captured video format */

        public uint StartTime;
        public uint EndTime;
        /// <summary>
        /// Bit masks with one bit per channel, so channel 0 is bit 1 and channel 2 is bit 4.
        /// </summary>
        public uint VideoMap;                                  /* channels with video enabled */
        public uint AudioMap;                                  /* channels with audio enabled */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string VehicleId;                               /* vehicle ID entered in the setup mode */
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string SerialNumber;                               /* serial number assigned at the factory */
        /// <summary>
        /// Byte arrays are kept raw because these buffers may not be null-terminated text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] InputDescription;                              /* input signal description */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] HddSerialNumber;
        /// <summary>
        /// Time zone offsets are signed to allow negative values.
        /// </summary>
        public int TimezoneStartOffset;
        public int TimezoneEndOffset;
        public uint StartDaylightSavings;
        public uint EndDaylightSavings;
    }
}
