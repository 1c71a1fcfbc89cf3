/*
 * Packed struct holding one archive file path as a fixed 260-character array for unmanaged code.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ArchiveFilePath
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 260)]
        public char[] file_path;
    }
}
