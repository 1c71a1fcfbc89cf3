namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Configuration window of the TVN 20 recorder: the Hikvision device configuration window,
    /// whose page factories pick the TVN 20 pages by the device type of the state.
    /// </summary>
    public class Tvn20DeviceConfigurationUi : HikvisionDeviceConfigurationUi
    {
        public Tvn20DeviceConfigurationUi(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public Tvn20DeviceConfigurationUi(HikvisionStateDevice deviceState, Camera camera)
            : base(deviceState, camera)
        {
        }
    }
}
