/*
 * Sets the enabled state and values of the audio capture checkbox and the audio source and volume
 * numeric controls. It does this in two passes. The device capabilities decide which controls are
 * enabled first. The camera state, when present, then overrides that and supplies the values.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex {
    public partial class SvrDeviceConfigurationVideoUi : UserControl {
        #region Private member methods.

        /// <summary>
        /// caps is dynamic, so AudioSource2 and its members are looked up at runtime.
        /// defaultSettings is not read in this method.
        /// </summary>
        void BindAudioSettings(SvrStateCamera cameraState, dynamic caps, bool defaultSettings) {
            if (caps.AudioSource2 != null) {
                checkBoxCapturing.Enabled = true;

                if (caps.AudioSource2.AudioInSource != null) {
                    customNumericAudioSource.Enabled = true;
                    ConfigurationUtil.SetDynamicControl("AudioInSource", caps.AudioSource2.AudioInSource, customNumericAudioSource);
                } else {
                    customNumericAudioSource.Enabled = false;
                }
                if (caps.AudioSource2.AudioInVolume != null) {
                    customNumericAudioVol.Enabled = true;
                    ConfigurationUtil.SetDynamicControl("AudioInVolume", caps.AudioSource2.AudioInVolume, customNumericAudioVol);
                } else {
                    customNumericAudioVol.Enabled = false;
                }
            } else {
                checkBoxCapturing.Enabled = false;
                customNumericAudioSource.Enabled = false;
                customNumericAudioVol.Enabled = false;
            }

            // Returning early here or below keeps the enabled states set from the capabilities and
            // leaves the checkbox's Checked value as it was.
            if (cameraState == null) {
                return;
            }

            // audio setting
            if (cameraState.VideoSource == null) {
                return;
            }

            if (cameraState.VideoSource.AudioCapturingOn != null) {
                checkBoxCapturing.Enabled = true;

                // Only the exact string "1" checks the box; "0" or any other value unchecks it.
                // The checkbox is enabled here even when the capabilities had no AudioSource2.
                checkBoxCapturing.Checked = cameraState.VideoSource.AudioCapturingOn == "1" ? true : false;
            } else {
                checkBoxCapturing.Enabled = false;
                customNumericAudioSource.Enabled = false;
                customNumericAudioVol.Enabled = false;
            }

            // The state's source and volume values reach their controls through checkAudio only
            // when capturing is checked. If it is unchecked, both controls are disabled whatever
            // the capabilities allowed.
            if (checkBoxCapturing.Checked && caps.AudioSource2 != null) {
                // Without AudioSource2 in the capabilities, the source and volume controls
                // stay disabled.
                if (caps.AudioSource2.AudioInSource != null) {
                    checkAudio(customNumericAudioSource, cameraState.VideoSource.AudioSource);
                }
                if (caps.AudioSource2.AudioInVolume != null) {
                    checkAudio(customNumericAudioVol, cameraState.VideoSource.AudioVolume);
                }
            } else {
                customNumericAudioSource.Enabled = false;
                customNumericAudioVol.Enabled = false;
            }
        }
        #endregion Private member methods.
    }
}
