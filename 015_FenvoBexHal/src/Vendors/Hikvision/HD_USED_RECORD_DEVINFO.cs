/*
 * Native-layout record for a recording device. It holds a 32-byte name buffer, a 48-byte serial
 * buffer, a channel count, sixteen 32-byte camera names, start and end times, and 412 reserved
 * bytes. The getters decode the buffers as ASCII and trim NUL padding.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct HD_USED_RECORD_DEVINFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] devName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        private byte[] devSerial;

        /// <summary>
        /// Trim removes NULs only at either end of the text, and any byte above 0x7F decodes as
        /// '?'.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return Encoding.ASCII.GetString(devName).Trim('\0');
            }
        }
        public string SerialNumber
        {
            get
            {
                return Encoding.ASCII.GetString(devSerial).Trim('\0');
            }
        }

        public uint ChanCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public StringSize32[] CameraNames;

        public DvrTime StartHdTime;
        public DvrTime EndHdTime;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 412)]
        private byte[] res;
    }
}
