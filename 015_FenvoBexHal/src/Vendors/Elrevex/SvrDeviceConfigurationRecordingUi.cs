/*
 * Fills the live frame-rate combo box from the camera's capability JSON, then selects the rate
 * derived from the configured video source setting.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        private void BindLiveFrameRatesFromConfig()
        {
            if (_cameraData == null) return;

            var data = _cameraData.SvrStateCamera;

            var supportedRates = new List<string>();

            // Without a FrameRates block nothing is bound and the combo box keeps its previous
            // contents.
            if (data.JsonCameraCaps.VideoSource.FrameRates == null) return;

            if (data.JsonCameraCaps.VideoSource.FrameRates.FrameRate != null)
            {
                var rates = data.JsonCameraCaps.VideoSource.FrameRates.FrameRate;
                for (int index = 0; index < rates.Count; index++)
                {
                    // A rate with no video standard is kept for any standard; otherwise it must
                    // equal _videoStandard.
                    if (rates[index].VideoStandard == null)
                        supportedRates.Add(rates[index].rate.Value);
                    else if (rates[index].VideoStandard.Value == _videoStandard)
                        supportedRates.Add(rates[index].rate.Value);
                }
            }
            else if (data.JsonCameraCaps.VideoSource.FrameRates.FrameRateRange != null)
            {
                int frameRatesMin = int.Parse(data.JsonCameraCaps.VideoSource.FrameRates.FrameRateRange.min.Value);
                int frameRatesMax = int.Parse(data.JsonCameraCaps.VideoSource.FrameRates.FrameRateRange.max.Value);
                // The range is inclusive: min 5 and max 7 give "5", "6" and "7".
                for (int i = frameRatesMin; i < frameRatesMax + 1; i++)
                {
                    supportedRates.Add(Convert.ToString(i));
                }
            }

            var bs = new BindingSource();
            bs.DataSource = supportedRates;

            comboBoxLiveFrameRates.DataSource = bs;
            // With one rate or none there is nothing to choose, so the box is disabled.
            comboBoxLiveFrameRates.Enabled = supportedRates.Count > 1;

            // The stored value is divided into 1000 with integer division: 40 gives 25, and 30
            // gives 33.
            var framerate = 1000 / Convert.ToInt32(data.VideoSource.Framerate);
            comboBoxLiveFrameRates.Text = Convert.ToString(framerate);
        }

    }
}
