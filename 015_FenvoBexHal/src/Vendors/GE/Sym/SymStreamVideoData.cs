/*
 * Describes one video frame as an unmanaged buffer pointer plus its length, with timing, codec,
 * picture size, frame rate, event flags and source camera.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.GE.Sym
{
    public struct SymStreamVideoData
    {
        public IntPtr Buffer;
        public UInt32 BufferLength;
        public Int64 TimeStamp;
        public float TimeZoneOffset;
        public UInt32 CodecType;
        public UInt32 PictureType;
        public UInt32 Width;
        public UInt32 Height;
        public double Fps;

        public VideoIndicator EventFlags;

        /// <summary>
        /// Marshaled inline as a fixed block of 50 characters rather than as a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] IpAddress;
        public UInt32 CameraNumber;

        /// <summary>
        /// Used to store frame's tag.
        /// </summary>
        public IntPtr Tag;
    }
}
