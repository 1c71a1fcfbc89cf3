/*
 * Thirteen packed bytes describing a daylight-saving rule: an enable flag, start month, week,
 * weekday, hour and minute, a set hour and minute, then the matching end fields.
 */
using System.Runtime.InteropServices;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DaylightSavingInformation
    {
        public byte Enabled;
        public byte StartMonth;
        public byte StartWeek;
        public byte StartWeekday;
        public byte StartHour;
        public byte StartMinute;
        public byte SetHour;
        public byte SetMinute;
        public byte EndMonth;
        public byte EndWeek;
        public byte EndWeekday;
        public byte EndHour;
        public byte EndMinute;
    }
}
