using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording schedule dialog of the goVision 2 recorder; base of the goVision dialog.
    /// </summary>
    public class TvrR2DeviceRecordingSchedule : HikvisionDeviceRecordingSchedule
    {
        public TvrR2DeviceRecordingSchedule()
        {
        }

        public TvrR2DeviceRecordingSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
            : base(scheduleList)
        {
        }
    }
}
