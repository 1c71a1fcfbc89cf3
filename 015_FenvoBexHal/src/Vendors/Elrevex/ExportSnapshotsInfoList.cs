/*
 * Native-layout list header that pairs a snapshot count and an unmanaged pointer with a channel
 * id.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
    public struct ExportSnapshotsInfoList
    {
        public Int32 SnapshotsCount;
        public IntPtr SnapShot;
        public Int32 ChannelId;
    }
}
