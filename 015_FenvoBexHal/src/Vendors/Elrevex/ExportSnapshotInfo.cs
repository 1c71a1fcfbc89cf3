/*
 * Native-layout snapshot record: image size, unmanaged buffer pointer, export progress, camera
 * number, and a frame time string marshaled as ANSI.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
    public struct ExportSnapshotInfo
    {
        public uint ImageSize;
        public IntPtr ImageBuffer;
        public int ExportProgress;
        public short CameraNumber;
        public string FrameTime;
    }
}
