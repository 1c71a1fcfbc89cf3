/*
 * Device fields for native calls: szUrl, szUID, szPWD and szReserve marshal as inline buffers of
 * 72, 20, 20 and 6 characters, which truncate longer strings, with usWebPort after szUrl.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public struct DeviceParam
    {

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 72)]
            public string szUrl;
            public ushort usWebPort;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] 
            public string szUID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)] 
            public string szPWD;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)] 
            public string szReserve;
    }
}
