using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Video loss schedule of a camera: the motion schedule dialog with the video loss title.
    /// </summary>
    public class HikvisionDeviceCamerasVideoLossSchedule : HikvisionDeviceCamerasMotionSchedule
    {
        public HikvisionDeviceCamerasVideoLossSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : base(scheduleList)
        {
            Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasVideoLossScheduleHeader);
        }
    }
}
