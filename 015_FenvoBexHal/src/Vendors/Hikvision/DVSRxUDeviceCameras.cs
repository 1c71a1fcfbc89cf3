namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Cameras page of the DVS-RxU encoders; base of the Tvr40 page.
    /// </summary>
    public class DVSRxUDeviceCameras : HikvisionDeviceCameras
    {
        public DVSRxUDeviceCameras()
        {
        }

        public DVSRxUDeviceCameras(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public DVSRxUDeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
    }
}
