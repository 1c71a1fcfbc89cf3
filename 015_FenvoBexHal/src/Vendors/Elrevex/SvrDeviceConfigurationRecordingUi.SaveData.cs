/*
 * Copies the recording settings shown in this control into the camera state held by _cameraData.
 * When _newCapabilities is set, each video setting is written only if the device reports that
 * capability, and most are set to null when it does not. Without capabilities, values come
 * straight from the controls, with bitrate and quality written only when their inputs are enabled.
 * On both paths, continuous recording, event recording and motion detection are saved by separate
 * helpers in the same order.
 */
using System;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        /// <summary>
        /// Saves UI elements to the current <see cref="SvrDeviceData"/>.
        /// </summary>
        public void SaveData()
        {
            // With no camera loaded there is nothing to write into, so the method returns without
            // reading any control.
            if (_cameraData == null)
                return;

            var cameraData = _cameraData.SvrStateCamera;
            var originalConfig = cameraData.JsonCameraConfig;

            if (_newCapabilities != null)
            {
                //live
                if (_newCapabilities.SourceCapabilities.VideoSource.FrameRates != null)
                {
                    // Stores 1000 divided by the selected number using integer division, so 30
                    // becomes "33" and 25 becomes "40"; non-numeric text or zero throws here.
                    cameraData.VideoSource.Framerate = Convert.ToString(1000/int.Parse(comboBoxLiveFrameRates.Text));
                }
                else
                {
                    cameraData.VideoSource.Framerate = null;
                }

                SaveContinousRecording();
                SaveEventRecording();

                //bitrate
                if (_newCapabilities.SourceCapabilities.VideoSource.Bitrate != null)
                {
                    cameraData.VideoSource.Bitrate = Convert.ToString(customNumericBitrate.Value);
                }
                else
                {
                    cameraData.VideoSource.Bitrate = null;
                }

                //quality
                if (_newCapabilities.SourceCapabilities.VideoSource.Quality != null)
                {
                    // The saved quality is the inverse of the control value, so a control value of
                    // 30 is saved as "70".
                    cameraData.VideoSource.Quality = Convert.ToString(100 - int.Parse(Convert.ToString(customNumericQuality.Value)));
                }
                else
                {
                    cameraData.VideoSource.Quality = null;
                }

                //resolution
                if (_newCapabilities.SourceCapabilities.VideoSource.Resolutions != null)
                {
                    // Resolution text is read as width x height, so "1920x1080" gives "1920" and
                    // "1080"; when the capability is absent, the resolution is left unchanged
                    // rather than set to null.
                    var text = comboBoxResolution.Text.Split('x');
                    cameraData.VideoSource.ResolutionWidth = text[0];
                    cameraData.VideoSource.ResolutionHeight = text[1];
                }

                //rotation
                if (_newCapabilities.SourceCapabilities.VideoSource.Rotation != null)
                {
                    cameraData.VideoSource.Rotation = comboBoxRotationValue.Text;
                }
                else
                {
                    cameraData.VideoSource.Rotation = null;
                }

                SaveMotionDetection(cameraData);
            }
            else
            {
                // Without capability info, the frame rate is always written, using the same 1000/n
                // conversion as above.
                cameraData.VideoSource.Framerate = Convert.ToString(1000/int.Parse(comboBoxLiveFrameRates.Text));

                SaveContinousRecording();
                SaveEventRecording();

                // A disabled bitrate or quality control leaves the previously stored value in
                // place.
                if (customNumericBitrate.Enabled)
                {
                    cameraData.VideoSource.Bitrate = Convert.ToString(customNumericBitrate.Value);
                }

                if (customNumericQuality.Enabled)
                {
                    cameraData.VideoSource.Quality = Convert.ToString(100 - int.Parse(Convert.ToString(customNumericQuality.Value)));
                }

                // Resolution and rotation are always overwritten on this path.
                var text = comboBoxResolution.Text.Split('x');
                cameraData.VideoSource.ResolutionWidth = text[0];
                cameraData.VideoSource.ResolutionHeight = text[1];

                cameraData.VideoSource.Rotation = comboBoxRotationValue.Text;

                SaveMotionDetection(cameraData);
            }
        }
    }
}
