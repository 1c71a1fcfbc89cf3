namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// System page of the goVision 2 recorder; base of the goVision page.
    /// </summary>
    public class TvrR2DeviceSystem : HikvisionDeviceSystem
    {
        public TvrR2DeviceSystem()
        {
        }

        public TvrR2DeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
    }
}
