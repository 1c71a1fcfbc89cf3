/*
 * Fills the audio-recording checkbox and the bitrate and quality controls of the recording
 * settings, either with defaults for a new configuration or from the camera's stored state. Each
 * Bind method takes an isDefault flag: true reads `_newCapabilities` or fixed defaults, false
 * reads `_cameraData.SvrStateCamera`. For bitrate and quality, the capability ranges are applied
 * to the controls before the stored values are written.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        /// <summary>
        /// The checkbox is enabled only when the relevant capabilities report an AudioSource2.
        /// </summary>
        private void BindAudioRecording(bool isDefault)
        {
            if (!isDefault)
            {
                SvrStateCamera svrStateCamera = _cameraData.SvrStateCamera;
                if (svrStateCamera.JsonCameraCaps.AudioSource2 != null)
                {
                    checkBoxAudioRecording.Enabled = true;

                    // Only the exact string "1" checks the box; any other stored value leaves it
                    // unchecked.
                    checkBoxAudioRecording.Checked = svrStateCamera.Recording.RecordingAudio == "1";
                    return;
                }
                checkBoxAudioRecording.Enabled = false;
                return;
            }
            // For a new configuration the box always starts unchecked, and is enabled only if
            // `_newCapabilities` has AudioSource2.
            if (_newCapabilities.AudioSource2 != null)
            {
                checkBoxAudioRecording.Enabled = true;
                checkBoxAudioRecording.Checked = false;
                return;
            }
            checkBoxAudioRecording.Checked = false;
            checkBoxAudioRecording.Enabled = false;
        }


        /// <summary>
        /// Quality and bitrate, resolution and rotation are bound in that order, each with the same
        /// isDefault flag.
        /// </summary>
        private void BindVideoSettings(bool isDefault)
        {
            BindQualityandBitrateData(isDefault);
            BindResolutionData(isDefault);
            BindRotationData(isDefault);
        }

        private void BindQualityandBitrateData(bool isDefault)
        {
            if (isDefault)
            {
                BindDefaultQualityandBitrateData();
                return;
            }
            BindQualityandBitrateDataFromConfig();
        }

        private void BindQualityandBitrateDataFromConfig()
        {
            SvrStateCamera svrStateCamera = _cameraData.SvrStateCamera;
            // Without a stored camera state the controls keep whatever they already held.
            if (svrStateCamera == null)
            {
                return; 
            }
            // Capability data goes to both controls first, since the code below reads their
            // CapMin, CapMax and IsNumeric.
            ConfigurationUtil.SetDynamicControl("Bitrate", svrStateCamera.JsonCameraCaps.VideoSource.Bitrate, customNumericBitrate);
            ConfigurationUtil.SetDynamicControl("Quality", svrStateCamera.JsonCameraCaps.VideoSource.Quality, customNumericQuality);
            // A null stored value leaves the control as SetDynamicControl left it.
            if (svrStateCamera.VideoSource.Bitrate != null)
            {
                // The comparison is case-sensitive, so only the exact text "Auto" ticks the auto
                // box.
                if (string.Compare(svrStateCamera.VideoSource.Bitrate, "Auto", false) != 0)
                {
                    customNumericBitrate.AutoData.Checked = false;
                    if (!customNumericBitrate.IsNumeric)
                    {
                        ((ComboBox)customNumericBitrate.DataControl).SelectedValue = Convert.ToString(svrStateCamera.VideoSource.Bitrate);
                    }
                    else
                    {
                        // Default receives the denormalized value, while Value receives the raw
                        // parsed number.
                        customNumericBitrate.Default = ConfigurationUtil.Denormalize(customNumericBitrate.CapMin.Value, customNumericBitrate.CapMax.Value, int.Parse(svrStateCamera.VideoSource.Bitrate));
                        customNumericBitrate.Value = int.Parse(svrStateCamera.VideoSource.Bitrate);
                    }
                }
                else
                {
                    customNumericBitrate.AutoData.Checked = true;
                }
            }
            if (svrStateCamera.VideoSource.Quality != null)
            {
                if (string.Compare(svrStateCamera.VideoSource.Quality, "Auto", false) != 0)
                {
                    customNumericQuality.AutoData.Checked = false;
                    // The stored quality is inverted against 100 before use, so a stored "30"
                    // starts as 70.
                    int num = 100 - int.Parse(svrStateCamera.VideoSource.Quality);
                    // When the caps are reversed (CapMin above CapMax), the bounds are passed in
                    // swapped order and Default is offset from CapMax instead of CapMin.
                    if (customNumericQuality.CapMin <= customNumericQuality.CapMax.Value)
                    {
                        num = ConfigurationUtil.Denormalize(customNumericQuality.CapMin.Value, customNumericQuality.CapMax.Value, num);
                        customNumericQuality.Default = num - customNumericQuality.CapMin.Value;
                        num = ConfigurationUtil.Normalize(customNumericQuality.CapMin.Value, customNumericQuality.CapMax.Value, num);
                    }
                    else
                    {
                        num = ConfigurationUtil.Denormalize(customNumericQuality.CapMax.Value, customNumericQuality.CapMin.Value, num);
                        customNumericQuality.Default = num - customNumericQuality.CapMax.Value;
                        num = ConfigurationUtil.Normalize(customNumericQuality.CapMax.Value, customNumericQuality.CapMin.Value, num);
                    }
                    // A non-numeric control is a ComboBox, selected by the string form of the
                    // final value.
                    if (!customNumericQuality.IsNumeric)
                    {
                        ((ComboBox)customNumericQuality.DataControl).SelectedValue = Convert.ToString(num);
                    }
                    else
                    {
                        customNumericQuality.Value = num;
                    }
                }
                else
                {
                    customNumericQuality.AutoData.Checked = true;
                }
            }
        }
    }
}
