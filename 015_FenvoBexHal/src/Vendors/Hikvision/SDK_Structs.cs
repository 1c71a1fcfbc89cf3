/*
 * Declares an audio mode enum and three sequential-layout structs for native interop: cut
 * settings, a per-frame cut callback record with a raw frame pointer and date fields, and a player
 * index entry. Field order and the fixed array sizes set each struct's native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public enum AudioMode
    {
        SingleChannel = 1,
        MultiChannelShared = 2
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CUT_INFO
    {
        public UInt32 ChannelCount;
        /// <summary>
        /// Marshaled as 16 inline bytes, so the array must hold exactly 16 elements when passed to
        /// native code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] CutChannel;
        public UInt32 NeedAudio;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public UInt32[] Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CUT_INFO_CALLBACK
    {
        public UInt32 nChangeFileFlag;
        public Int32 nChannelNo;
        public UInt32 nFrameNum;
        public UInt32 nTimeStamp;

        public UInt32 nPacketType;
        public UInt32 nIFramePos;
        public UInt32 nFrameLen;
        public IntPtr pFrameData;

        public Int32 hHandle;

        public UInt32 nYear;
        public UInt32 nMonth;
        public UInt32 nDay;
        public UInt32 nHour;
        public UInt32 nMinute;
        public UInt32 nSecond;
        public UInt32 nMillisecond;

        /// <summary>
        /// Four inline bytes close the record, keeping the managed layout the same size as the
        /// native one.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Reserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct AN_PLAYER_INDEX_INFO
    {
        public UInt32 dwStarOffset;
        public UInt32 dwSize;
        public byte byChanNo;
        public byte byIsValid;
        /// <summary>
        /// Private padding marshaled as 2 inline bytes, keeping the struct's native size fixed.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] byRes;
    }
}
