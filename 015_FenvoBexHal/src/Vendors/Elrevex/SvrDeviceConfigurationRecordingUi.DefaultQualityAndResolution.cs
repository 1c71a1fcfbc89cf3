/*
 * Fills the bitrate and quality numeric controls from newly loaded capabilities, and picks whether
 * resolution is bound from configuration or from defaults.
 */
using System.Windows.Forms;



namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        private void BindDefaultQualityandBitrateData()
        {
            // Without capabilities, the controls keep their current values; with them, the dynamic
            // member chain resolves only at runtime, so a missing member throws there.
            if (_newCapabilities != null)
            {
                // Get data from capailities
                ConfigurationUtil.SetDynamicControl("Bitrate",
                    ((dynamic)_newCapabilities).SourceCapabilities.VideoSource.Bitrate,
                    customNumericBitrate);

                ConfigurationUtil.SetDynamicControl("Quality",
                     ((dynamic)_newCapabilities).SourceCapabilities.VideoSource.Quality,
                     customNumericQuality);
            }
        }

        private void BindResolutionData(bool isDefault)
        {
            // False binds from the existing configuration; true binds defaults.
            if(isDefault == false)
            {
                BindResolutionDataFromConfig();
            }
            else
            {
                BindDefaultResolutionData();
            }
        }
    }
}
