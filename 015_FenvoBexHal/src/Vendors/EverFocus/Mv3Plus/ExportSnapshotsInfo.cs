/*
 * One exported snapshot, packed for native code: image size and buffer pointer, progress, a
 * DvrLocalTime stamp, camera number and a 512-character file name.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ExportSnapshotsInfo
    {
        public uint ImageSize;
        public System.IntPtr ImageBuffer;
        public int ExportProgress;
        public DvrLocalTime ImageTime;
        public short CameraNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string FileName;
    }
}
