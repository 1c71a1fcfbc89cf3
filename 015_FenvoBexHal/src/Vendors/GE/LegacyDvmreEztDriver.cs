using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles communication with a DVMRe eZT recorder, the entry model of the CT family; its pages are CT pages with fewer settings.
    /// </summary>
    public class LegacyDvmreEztDriver : LegacyDvmreCtDriver
    {
        /// <summary>
        /// Gets the Device Type
        /// </summary>
        public new const DeviceType Type = DeviceType.DvmreEzt;

        public LegacyDvmreEztDriver(Device device)
            : base(device)
        {
        }

        protected override void SetSupportedFeatures()
        {
            base.SetSupportedFeatures();
            _deviceCapabilities.ExportedVideoFileExtensions = new String[] { "wvf", "DvmreEzt.video" };
        }
    }
}
