namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a Symphony DEC 1, the one-channel model of the DEC 4 family (same settings pages).
    /// </summary>
    public class SymDec1Driver : SymDec4Driver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public new const DeviceType Type = DeviceType.SymDec1;

        public SymDec1Driver(Device device)
            : base(device)
        {
        }

        protected override void SetSupportedFeatures()
        {
            SetSymSupportedFeatures(1, true);
            _deviceCapabilities.ExportedVideoFileExtensions = new string[] { "SymDec1.video" };
        }
    }
}
