/*
 * Sequential, 8-byte-packed struct carrying a notification type, channel id and event time for
 * native interop.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Ansi)]
    public struct EventData
    {
        public SvrNotificationType AlarmType;
        public int ChannelId;
        public DateTime EventTime;
    }
}
