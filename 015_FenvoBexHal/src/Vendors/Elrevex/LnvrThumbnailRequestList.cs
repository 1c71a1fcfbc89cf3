/*
 * Native-layout thumbnail request list: an unmanaged pointer to the requests, then their count, in
 * that field order.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
    public struct LnvrThumbnailRequestList
    {
        // LnvrThumbnailRequest array
        public IntPtr thumbnailRequest;

        // Request count
        public int requestCount;
    }
}
