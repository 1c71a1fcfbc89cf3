using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a StoreSafe recorder, a CT-family recorder with its own recording and alarm pages.
    /// </summary>
    public class LegacyStoreSafeDriver : LegacyDvmreCtDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public new const DeviceType Type = DeviceType.StoreSafe;

        public LegacyStoreSafeDriver(Device device)
            : base(device)
        {
        }

        protected override void SetSupportedFeatures()
        {
            base.SetSupportedFeatures();
            _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "wvf", "StoreSafe.video" };
        }
    }
}
