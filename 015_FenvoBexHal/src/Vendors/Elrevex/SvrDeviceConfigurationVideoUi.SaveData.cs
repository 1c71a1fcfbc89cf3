/*
 * Copies the values entered in the camera configuration controls back into the camera state object
 * the control was filled from, and into the `_camera` entry. It writes in stages. Title and
 * visibility come first, then the video standard based on the stored JSON config. Source type,
 * picture adjustments and audio are written only when `_newCapabilities` is set. Last, event
 * regions whose checkboxes are unticked are cleared. Everything is read from instance fields and
 * written in place, so nothing is returned.
 */
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using AxXVWDISPLAYLib;
using VWVIDEOEQUIPMENTMANAGERCONTROLLERLib;
using XVWTIMELINELib;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        /////////////////////////////////////////////////////////////////////////////////////
        // Methods
        /////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Returns the data entered in the UI in VendorSvrCameraData form.
        /// </summary>
        public void SaveData()
        {
            // Without camera data nothing is written, so calling this on a control that was never
            // populated leaves every object unchanged.
            if (_cameraData == null)
                return;

            // Get a reference to the camera data with which the UI was originally populated.
            SvrStateCamera svrCameraData = _cameraData.SvrStateCamera;
            // The JSON config is read through dynamic, so `VideoSource.VideoStandard` below is
            // bound at run time; its presence decides whether the combo box text is kept.
            dynamic JsonCamera = svrCameraData.JsonCameraConfig;

            // Save valid control values to structure
            _camera.IsVisible = this.checkBoxShowInNavigator.Checked;

            // The title goes to both the state object and `_camera`, so both show the same text
            // after saving.
            svrCameraData.VideoSource.CameraTitle = textBoxCameraTitle.Text;
            _camera.Title = textBoxCameraTitle.Text;

            // Video standard - Stored
            if (JsonCamera.VideoSource.VideoStandard != null)
            {
                svrCameraData.VideoSource.VideoStandard = this.comboBoxVideoStandard.Text;
            }
            else
                svrCameraData.VideoSource.VideoStandard = null;

            // Audio - Stored
            if (_newCapabilities == null)
                return;

            // This is reached only when new capabilities exist; otherwise the method has already
            // returned, leaving adjustments, audio and event regions untouched.
            svrCameraData.VideoSource.SourceType = _newSourceType;

            // This overrides the standard set just above, now keyed on whether the new
            // capabilities list any video standards.
            if (_newCapabilities.SourceCapabilities.VideoSource.VideoStandards != null)
                svrCameraData.VideoSource.VideoStandard = this.comboBoxVideoStandard.Text;
            else
                svrCameraData.VideoSource.VideoStandard = null;

            // Each call passes a capability, the state field by ref so the helper can assign it,
            // and the numeric control holding the entered value.
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Brightness, ref svrCameraData.VideoSource.Brightness, this.customNumericBrightness);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Contrast, ref svrCameraData.VideoSource.Contrast, this.customNumericContrast);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Saturation, ref svrCameraData.VideoSource.Saturation, this.customNumericSaturation);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Hue, ref svrCameraData.VideoSource.Hue, this.customNumericHue);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Sharpness, ref svrCameraData.VideoSource.Sharpness, this.customNumericSharpness);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Exposure, ref svrCameraData.VideoSource.Exposure, this.customNumericExposure);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.WhiteBalance, ref svrCameraData.VideoSource.WhiteBalance, this.customNumericWhiteBalance);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Gamma, ref svrCameraData.VideoSource.Gamma, this.customNumericGamma);
            // The capability named `BacklightComp` feeds the state field `BacklightCompensation`.
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.BacklightComp, ref svrCameraData.VideoSource.BacklightCompensation,
                this.customNumericBLCompensation);
            UpdateCameraVideoData(_newCapabilities.SourceCapabilities.VideoSource.Iris, ref svrCameraData.VideoSource.Iris, this.customNumericIris);

            if( _newCapabilities.SourceCapabilities.AudioSource2 != null)
            {
                 // Capturing is stored as the string "1" or "0", not as a bool.
                 svrCameraData.VideoSource.AudioCapturingOn = this.checkBoxCapturing.Checked == true? "1":"0";
                 UpdateCameraVideoData(_newCapabilities.SourceCapabilities.AudioSource2.AudioInSource, ref svrCameraData.VideoSource.AudioSource, this.customNumericAudioSource);
                 UpdateCameraVideoData(_newCapabilities.SourceCapabilities.AudioSource2.AudioInVolume, ref svrCameraData.VideoSource.AudioVolume, this.customNumericAudioVol);
            }
            else
            {
                // With no second audio source capability, all three audio fields are set to null
                // together.
                svrCameraData.VideoSource.AudioSource = null;
                svrCameraData.VideoSource.AudioVolume = null;
                svrCameraData.VideoSource.AudioCapturingOn = null;
            }

            // Regions are only ever cleared here: an unticked checkbox nulls its region, while a
            // ticked one keeps whatever region is already stored.
            if (svrCameraData.CameraEvent != null)
            {
                // Motion Detection - Stored
                if (!checkBoxMotionDetection.Checked)
                    svrCameraData.CameraEvent.MotionRoi = null;

                // Brightness - Stored
                if (!checkBoxCameraBrightness.Checked)
                    svrCameraData.CameraEvent.BrightnessRoi = null;

                // Tampering - Stored
                if (!checkBoxCameraTampering.Checked)
                    svrCameraData.CameraEvent.BlindRoi = null;
            }
        }
    }
}
