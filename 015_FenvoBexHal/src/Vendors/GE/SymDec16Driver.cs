namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a Symphony DEC 16, a sixteen-channel unit whose settings pages are SymSafe pages.
    /// </summary>
    public class SymDec16Driver : SymSafeDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public new const DeviceType Type = DeviceType.SymDec16;

        public SymDec16Driver(Device device)
            : base(device)
        {
        }

        protected override void SetSupportedFeatures()
        {
            SetSymSupportedFeatures(16, true);
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "SymDec16.video" };
        }
    }
}
