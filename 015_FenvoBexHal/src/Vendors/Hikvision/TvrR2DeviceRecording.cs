namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording page of the goVision 2 recorder; base of the goVision page.
    /// </summary>
    public class TvrR2DeviceRecording : HikvisionDeviceRecording
    {
        public TvrR2DeviceRecording()
        {
        }

        public TvrR2DeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public TvrR2DeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
    }
}
