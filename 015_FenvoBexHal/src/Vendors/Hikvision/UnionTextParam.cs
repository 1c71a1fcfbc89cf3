/*
 * Holds a private 228-byte buffer, marshaled inline as a fixed-length array of that size.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class UnionTextParam
    {
        public void SetAtmTextParam(WelbevelTextSearchParam param)
        {
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 228)]
        private byte[] _textCond = new byte[228];
    }

}
