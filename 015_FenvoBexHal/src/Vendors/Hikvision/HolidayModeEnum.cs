/*
 * Enumerates three holiday modes with the explicit values 0, 1 and 2.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public enum HolidayModeEnum
  {
    ByMonth = 0,
    ByWeek = 1,
    ByDate = 2
  }
}
