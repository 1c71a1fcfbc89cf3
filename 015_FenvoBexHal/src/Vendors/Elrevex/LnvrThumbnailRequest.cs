/*
 * Sequential, 8-byte-packed interop record pairing a channel number with a frame time for a native
 * thumbnail call.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    // Structures
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 8)]
    public struct LnvrThumbnailRequest
    {
        public Int32 ChannelId;
        /// <summary>
        /// Marshalled as a pointer to a null-terminated ANSI string rather than inline characters.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public String FrameTime;

        public LnvrThumbnailRequest(int chnlId, String frameTime)
        {
            ChannelId = chnlId;
            FrameTime = frameTime;
        }
    }
}
