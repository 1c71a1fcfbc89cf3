/*
 * Plain integer fields for month, week, weekday, hour, minute, bias and a pad.
 */
namespace FenvoBex.Hal.Vendors.DynaColor
{
    public struct DstTimeInfo
    {
        public int Month;
        public int Week;
        public int WeekDay;
        public int Hour;
        public int Minute;
        public int BiasMin;
        public int Pad;
    }

}
