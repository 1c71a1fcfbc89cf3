namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a Symphony DEC 4 (four-channel decompressor); its settings are SymDec4StateDevice.
    /// </summary>
    public class SymDec4Driver : SymDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public const DeviceType Type = DeviceType.SymDec4;

        public SymDec4Driver(Device device)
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
            SetSymSupportedFeatures(4, true);
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "SymDec4.video" };
        }
    }
}
