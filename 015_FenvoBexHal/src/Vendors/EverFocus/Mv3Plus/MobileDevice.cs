/*
 * Explicit layout puts deviceParam at byte offset 0; ConnectionParam carries this struct.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    [StructLayout(LayoutKind.Explicit)]
    public struct MobileDevice
    {
        [FieldOffset(0)]public DeviceParam deviceParam;
    }
}
