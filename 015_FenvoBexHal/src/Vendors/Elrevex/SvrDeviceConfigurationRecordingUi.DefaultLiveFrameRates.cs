
/*
 * Fills the live frame-rate drop-down from the device's new capabilities. Rates come either from
 * an explicit list, filtered by video standard, or from an inclusive integer range. The list is
 * bound to the combo box through a BindingSource. The box is enabled only when it offers more than
 * one rate, and "15" is preselected when present, otherwise the last entry.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using FenvoBex.Hal.Vendors.Elrevex;

    /// <summary>
    /// User control for configuring Svr device Recording attributes.
    /// </summary>
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        /// <summary>
        /// Binds default capabilities
        /// </summary>
        void BindDefaultLiveFrameRates()
        {
            // Without capabilities the combo box keeps whatever data source it already had.
            if (_newCapabilities == null)
            {
                return;
            }

            var frameRates = new List<string>();

            var videoSource = _newCapabilities.SourceCapabilities.VideoSource;
            if (videoSource.FrameRates == null)
            {
                return;
            }

            if (videoSource.FrameRates.FrameRate != null)
            {
                var frameRateList = videoSource.FrameRates.FrameRate;
                for (var i = 0; i < frameRateList.Count; i++)
                {
                    if (frameRateList[i].VideoStandard != null)
                    {
                        // With a standard already chosen, only rates tagged with it are kept.
                        // Otherwise both NTSC and PAL rates are taken, so the same value can
                        // appear twice.
                        if (!string.IsNullOrEmpty(_videoStandard))
                        {
                            if (frameRateList[i].VideoStandard.Value == _videoStandard)
                            {
                                frameRates.Add(frameRateList[i].rate.Value);
                            }
                        }
                        else if (frameRateList[i].VideoStandard.Value == "NTSC")
                        {
                            frameRates.Add(frameRateList[i].rate.Value);
                        }
                        else if (frameRateList[i].VideoStandard.Value == "PAL")
                        {
                            frameRates.Add(frameRateList[i].rate.Value);
                        }
                    }
                    else
                    {
                        // Rates with no standard tag are kept whatever _videoStandard holds.
                        frameRates.Add(frameRateList[i].rate.Value);
                    }
                }
            }
            else if (videoSource.FrameRates.FrameRateRange != null)
            {
                // Parse min and max frame rates.
                int frameRatesMin = int.Parse(videoSource.FrameRates.FrameRateRange.min.Value);
                // int.Parse throws on text that is not an integer.
                int frameRatesMax = int.Parse(videoSource.FrameRates.FrameRateRange.max.Value);

                // Create a list of all supported frame rates.
                for (var i = frameRatesMin; i < frameRatesMax + 1; i++)
                    frameRates.Add(Convert.ToString(i));
            }

            var frameRateSource = new BindingSource { DataSource = frameRates };
            comboBoxLiveFrameRates.DataSource = frameRateSource;
            // A single-entry list leaves nothing to choose, so the box is disabled.
            comboBoxLiveFrameRates.Enabled = frameRates.Count > 1;
            if (frameRates.Contains("15"))
            {
                comboBoxLiveFrameRates.SelectedItem = "15";
            }
            else
            {
                // An empty list gives index -1, which clears the selection.
                comboBoxLiveFrameRates.SelectedIndex = frameRates.Count - 1;
            }
        }
    }
}
