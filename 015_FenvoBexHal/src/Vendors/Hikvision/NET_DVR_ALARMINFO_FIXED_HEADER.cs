/*
 * Sequential ANSI layout mirrors a native alarm header, so marshalling reads type, time, then
 * payload in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    //NET_DVR_ALARMINFO_FIXED_HEADER  cs
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_DVR_ALARMINFO_FIXED_HEADER
    {
        public Int32 AlarmType;
        public NET_DVR_TIME_EX AlarmTime;
        public UStructAlarm UAlarmInfo;
    }
}
