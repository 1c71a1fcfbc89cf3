/*
 * Holds a fixed 32-byte ASCII text, used for each camera name in HD_USED_RECORD_DEVINFO, and
 * returns it with NULs trimmed from both ends.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public struct StringSize32
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _text;
        public string StrName
        {
            get
            {
                return Encoding.ASCII.GetString(_text).Trim('\0');
            }
        }
    }
}
