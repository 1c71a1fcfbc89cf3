using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal
{
    /// <summary>
    /// A bookmark in a video file, stored as a fixed-size record in the file's tag (VideoFileTag
    /// marshals it with Marshal.SizeOf/PtrToStructure, so the layout is sequential and blittable
    /// but for the fixed-size title).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct BookmarkInfo
    {
        /// <summary>
        /// Time of the bookmark (DateTime.Ticks, UTC).
        /// </summary>
        public long TimeTicks;
        public int CameraNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Title;
    }

    /// <summary>
    /// Which metadata of a camera is shown, stored as a fixed-size record in the video file's
    /// tag next to the bookmarks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MetadataSettings
    {
        public MetadataType Type;
        public int CameraNumber;
        [MarshalAs(UnmanagedType.U1)]
        public bool IsEnabled;
    }
}
