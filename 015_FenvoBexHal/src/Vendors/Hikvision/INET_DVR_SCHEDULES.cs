/*
 * Reads and writes schedule periods per day, with a separate per-day segment maximum.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_SCHEDULES
  {

    int GetMaxTimeSegment();

    void GetSchedules(int day,out NET_DVR_SCHEDTIME[] periods);
    void SetSchedules(int day,NET_DVR_SCHEDTIME[] periods);

  }
}
