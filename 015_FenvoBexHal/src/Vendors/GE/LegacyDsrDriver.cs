using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with DSR recorder: the CT-family protocol without audio.
    /// </summary>
    public class LegacyDsrDriver : LegacyDvmreCtDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public new const DeviceType Type = DeviceType.Dsr;

        public LegacyDsrDriver(Device device)
            : base(device)
        {
        }

        protected override void SetSupportedFeatures()
        {
            base.SetSupportedFeatures();
            _deviceCapabilities.AudioInputs = 0;
            _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "wvf", "Dsr.video" };
        }
    }
}
