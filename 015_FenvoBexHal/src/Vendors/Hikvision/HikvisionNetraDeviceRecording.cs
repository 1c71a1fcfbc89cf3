namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Recording page of the Netra recorders' configuration window; the same per-camera recording
    /// and main stream settings as the page of the other Hikvision recorders.
    /// </summary>
    public class HikvisionNetraDeviceRecording : HikvisionDeviceRecording
    {
        public HikvisionNetraDeviceRecording()
        {
        }

        public HikvisionNetraDeviceRecording(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public HikvisionNetraDeviceRecording(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }

        public static HikvisionNetraDeviceRecording GetUi(HikvisionStateDevice deviceState)
        {
            return new HikvisionNetraDeviceRecording(deviceState);
        }

        public static HikvisionNetraDeviceRecording GetBulkConfigurationUi(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            return new HikvisionNetraDeviceRecording(deviceState, mode);
        }
    }
}
