/*
 * Defines an alarm output's name, its delay and its time schedule, which can be read and written
 * per day.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_ALARMOUTCFG
  {
    string Name { get; set; }
    uint Delay { get; set; }
    NET_DVR_SCHEDTIME[] AlarmTime { get; set; }

    void GetSchedules(int day, out NET_DVR_SCHEDTIME[] periods);
    void SetSchedules(int day, NET_DVR_SCHEDTIME[] periods);

  }
}
