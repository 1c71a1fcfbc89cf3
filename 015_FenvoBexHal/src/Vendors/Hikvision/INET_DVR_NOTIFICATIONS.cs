/*
 * Gives indexed access to notification settings, and NotificationSize supplies the count to
 * iterate.
 */
namespace FenvoBex.Hal.Vendors.Hikvision
{
  public interface INET_DVR_NOTIFICATIONS
  {

    INET_DVR_EXCEPTION_INFO Notifications(int idx);
    void SeNotifications(int idx, INET_DVR_EXCEPTION_INFO param);
    int NotificationSize();

  }
}
