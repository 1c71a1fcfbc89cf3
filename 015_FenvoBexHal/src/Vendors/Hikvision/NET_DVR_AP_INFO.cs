/*
 * Native-layout description of one wireless access point: a 32-byte SSID buffer followed by five
 * integer fields.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_AP_INFO
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _ssid;

        public string SSIDName
        {
            get
            {
                if (_ssid == null) return null;
                // Without a NUL, all 32 bytes are decoded as the name.
                int length = Array.IndexOf<byte>(_ssid, 0x00);
                if (length < 0) length = _ssid.Length;
                return Encoding.ASCII.GetString(_ssid, 0, length);
            }
            set
            {
                // The buffer is created if unset and zeroed first, so a shorter name leaves no old
                // bytes behind. The value must be non-null and fit in 32 ASCII bytes, and a full
                // 32-byte name carries no terminator.
                if (_ssid == null)
                    _ssid = new byte[32];
                Array.Clear(_ssid, 0, _ssid.Length);
                ASCIIEncoding encoding = new ASCIIEncoding();
                encoding.GetBytes(value, 0, value.Length, _ssid, 0);
            }
        }

        public int Mode;
        public int Security;
        public int Channel;
        public int SignalStrength;
        public int Speed;
    };
}
