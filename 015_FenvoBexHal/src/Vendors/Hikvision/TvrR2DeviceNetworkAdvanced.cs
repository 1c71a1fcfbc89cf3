namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Advanced network dialog of the goVision 2 recorder; base of the goVision dialog.
    /// </summary>
    public class TvrR2DeviceNetworkAdvanced : HikvisionDeviceNetworkAdvanced
    {
        public TvrR2DeviceNetworkAdvanced()
        {
        }

        public TvrR2DeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }
    }
}
