namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Cameras page of the goVision 2 recorder; base of the goVision page.
    /// </summary>
    public class TvrR2DeviceCameras : HikvisionDeviceCameras
    {
        public TvrR2DeviceCameras()
        {
        }

        public TvrR2DeviceCameras(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public TvrR2DeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
    }
}
