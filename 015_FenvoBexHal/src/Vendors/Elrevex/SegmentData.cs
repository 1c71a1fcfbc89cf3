/*
 * Native-layout record of a channel id, then a segment's end time and start time, in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
    public struct SegmentData
    {
        public int ChannelId;
        public DateTime EndTime;
        public DateTime StartTime;
    }
}
