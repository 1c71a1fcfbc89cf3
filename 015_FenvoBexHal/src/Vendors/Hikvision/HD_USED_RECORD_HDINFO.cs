/*
 * Native-layout record holding a 20-byte controller serial number and a 40-byte model name, each
 * read back as ASCII text with NUL padding trimmed from both ends.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct HD_USED_RECORD_HDINFO
    {
        /// <summary>
        /// Field order fixes the native layout, so the serial buffer must stay ahead of the model
        /// name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        private byte[] _serialNo;
        public string ControllerSerialNumber
        {
            get
            {
                return Encoding.ASCII.GetString(_serialNo).Trim('\0');
            }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        private byte[] _modelName;
        public string ModelName
        {
            get
            {
                return Encoding.ASCII.GetString(_modelName).Trim('\0');
            }
        }

    };
}
