/*
 * Defines time zone and daylight saving settings: zone index, enable flag and bias. The start and
 * end of daylight saving are each given both as an NET_DVR_TIMEPOINT and as separate month, week,
 * day, hour and minute values, plus an automatic adjustment byte.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_ZONEANDDST
  {
    uint ZoneIndex { get; set; }

    uint EnableDst { get; set; }

    byte DstBias { get; set; }

    NET_DVR_TIMEPOINT DstStartDateTime { get; set; }
    uint DstStartMonth { get; set; }
    uint DstStartWeek { get; set; }
    uint DstStartDay { get; set; }
    uint DstStartHour { get; set; }
    uint DstStartMinute { get; set; }

    NET_DVR_TIMEPOINT DstEndDateTime { get; set; }
    uint DstEndMonth { get; set; }
    uint DstEndWeek { get; set; }
    uint DstEndDay { get; set; }
    uint DstEndHour { get; set; }
    uint DstEndMinute { get; set; }
    byte AutoDstAdjust { get; set; }
  }
}
