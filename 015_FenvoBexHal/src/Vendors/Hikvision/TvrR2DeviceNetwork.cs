namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Network page of the goVision 2 recorder (DeviceType.goVision2); base of the goVision page.
    /// </summary>
    public class TvrR2DeviceNetwork : HikvisionDeviceNetwork
    {
        public TvrR2DeviceNetwork(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public TvrR2DeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
    }
}
