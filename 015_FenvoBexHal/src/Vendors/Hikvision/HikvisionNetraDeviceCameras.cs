namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Cameras page of the Netra recorders' configuration window; the same per-camera settings as
    /// the page of the other Hikvision recorders.
    /// </summary>
    public class HikvisionNetraDeviceCameras : HikvisionDeviceCameras
    {
        public HikvisionNetraDeviceCameras()
        {
        }

        public HikvisionNetraDeviceCameras(HikvisionStateDevice deviceState)
            : base(deviceState)
        {
        }

        public HikvisionNetraDeviceCameras(HikvisionStateDevice deviceState, ConfigMode mode)
            : base(deviceState, mode)
        {
        }

        public static new HikvisionNetraDeviceCameras GetUI(HikvisionStateDevice deviceState)
        {
            return new HikvisionNetraDeviceCameras(deviceState);
        }

        public static new HikvisionNetraDeviceCameras GetBulkConfigurationUI(HikvisionStateDevice deviceState, ConfigMode mode)
        {
            return new HikvisionNetraDeviceCameras(deviceState, mode);
        }

        /// <summary>
        /// Saves the page and takes over the connection values (address, make, model) edited for
        /// the camera on the camera connection tab.
        /// </summary>
        public bool Save(Camera camera)
        {
            if (!Save())
                return false;

            if (_isStateLoaded && camera != null)
            {
                HikvisionStateCamera cameraState = _deviceState.Cameras[_currentChannel];
                cameraState.IPAddress = camera.Address;
                cameraState.CameraMake = camera.Manufacturer;
                cameraState.CameraModel = camera.Model;
            }
            return true;
        }
    }
}
