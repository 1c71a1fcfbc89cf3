namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a SymSafe recorder; its settings are SymSafeStateDevice.
    /// </summary>
    public class SymSafeDriver : SymDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public const DeviceType Type = DeviceType.SymSafe;

        public SymSafeDriver(Device device)
            : base(device)
        {
            SetSupportedFeatures();
            foreach (Camera camera in device.Cameras)
            {
                if (!_cameraData.ContainsKey(camera))
                    _cameraData.Add(camera, new CameraData());
            }
        }

        protected virtual void SetSupportedFeatures()
        {
            SetSymSupportedFeatures(8, true);
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "SymSafe.video" };
        }
    }
}
