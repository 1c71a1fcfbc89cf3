/*
 * Loads one camera's stored state into the video configuration control. LoadData keeps the
 * CameraData, looks up the driver's camera by channel id, shows its status and source type, and
 * derives capabilities. It then hands off to BindCameraData, the video sensor binder and the audio
 * binder, and finally sets the three ROI checkbox and grid button pairs. _deviceState must be set
 * before LoadData is called, or nothing past the status lookup runs. Any exception is passed to
 * the driver's FireException instead of being thrown to the caller.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        #region Methods (13) 


        // Public Methods (4) 

        public void LoadData(CameraData cameraData)
        {
            try
            {
                if (cameraData == null)
                    return;

                
                // The data is stored before the checks below, so _cameraData is replaced even when
                // a later early return leaves the controls unchanged.
                _cameraData = cameraData;

                if (_cameraData.SvrStateCamera == null) return;

                SvrStateCamera cameraState = _cameraData.SvrStateCamera;

                // Without a device state there is no driver to resolve the camera, so the control
                // is left as it was.
                if (_deviceState == null) return;
                
                // get camera object
                _camera = _deviceState.Driver.GetCameraByChannelId(cameraData.ChannelId);

                // set camera status 
                labelChannelStatus.Text = cameraState.Status;

                // The status label is already set at this point, so it shows the new status even
                // when the driver has no camera for this channel.
                if (_camera == null) return;

                if (cameraState.JsonCameraConfig == null) return;
                
                // get VideoSourceType from json
                _newSourceType = (string)cameraState.JsonCameraConfig.VideoSource.SourceType.Value;

                // When the device has no settings object, _newCapabilities is not reset and keeps
                // whatever value it held before.
                if (_camera.Device.SettingsObject != null)
                    // get capabilities by source type
                    _newCapabilities = ConfigurationUtil.GetCoreChannelCapabilitiesBySourceType(_newSourceType, ((SvrStateDevice)_camera.Device.SettingsObject).Capabilities);

                // check show in navigator
                checkBoxShowInNavigator.Checked = _camera.IsVisible;

                // False is passed as defaultSettings to both binders so they bind from the loaded
                // state.
                this.BindCameraData(cameraData, cameraData.SvrStateCamera.JsonCameraCaps, false);
                this.BindVideoSensorSettings(cameraState, cameraState.JsonCameraCaps, false);

                // Audio is bound only when the caps carry an AudioSource2 entry. Otherwise the
                // three audio controls are disabled, but their current values are left as they
                // are.
                if (cameraState.JsonCameraCaps.AudioSource2 != null)
                {
                    //bind audio controls
                    this.BindAudioSettings(cameraState, cameraState.JsonCameraCaps, false);

                }
                else
                {
                    checkBoxCapturing.Enabled = false;
                    customNumericAudioSource.Enabled = false;
                    customNumericAudioVol.Enabled = false;
                }

                // With no event data at all, every ROI pair is cleared and its grid button
                // disabled.
                if (cameraState.CameraEvent == null)
                {
                    // set all Roi checboxes to false - no data
                    CheckRoi(checkBoxMotionDetection, buttonMotionGrid,false);
                    CheckRoi(checkBoxCameraBrightness, buttonCameraBrightnessGrid,false);
                    CheckRoi(checkBoxCameraTampering, buttonCameraTamperingGrid, false);
                }
                else
                {
                    // A pair is checked only when both the ROI and its Polygons are non-null. For
                    // example, a MotionRoi whose Polygons is null leaves motion detection
                    // unchecked and its grid button disabled.
                    if (cameraState.CameraEvent.MotionRoi != null)
                    {
                        if (cameraState.CameraEvent.MotionRoi.Polygons != null)
                        {
                            // set moton detection checkbox to true - has data
                            CheckRoi(checkBoxMotionDetection, buttonMotionGrid,true);
                        }
                        else
                            CheckRoi(checkBoxMotionDetection, buttonMotionGrid,false);
                    }
                    else
                        CheckRoi(checkBoxMotionDetection, buttonMotionGrid, false);

                    

                    if (cameraState.CameraEvent.BrightnessRoi != null)
                    {
                        if (cameraState.CameraEvent.BrightnessRoi.Polygons != null)
                        {
                            // set camera brightness checkbox to true - has data
                            CheckRoi(checkBoxCameraBrightness, buttonCameraBrightnessGrid,true);
                        }
                        else
                            CheckRoi(checkBoxCameraBrightness, buttonCameraBrightnessGrid, false);
                    }
                    else
                        CheckRoi(checkBoxCameraBrightness, buttonCameraBrightnessGrid, false);

                    if (cameraState.CameraEvent.BlindRoi != null)
                    {
                        if (cameraState.CameraEvent.BlindRoi.Polygons != null)
                        {
                            // set camera tampering checkbox to true - has data
                            CheckRoi(checkBoxCameraTampering, buttonCameraTamperingGrid,true);
                        }
                        else
                            CheckRoi(checkBoxCameraTampering, buttonCameraTamperingGrid, false);
                    }
                    else
                        CheckRoi(checkBoxCameraTampering, buttonCameraTamperingGrid, false);
                }
            }
            catch (Exception exception)
            {
                _deviceState.Driver.FireException(exception);
            }
        }

        /// <summary>
        /// This method sets Roi
        /// </summary>
        /// <param name="checkBoxRoi"></param>
        /// <param name="buttonRoi"></param>
        /// <param name="flag"></param>
        private void CheckRoi(CheckBox checkBoxRoi, Button buttonRoi,bool flag)
        {
            // The checkbox and its grid button are kept in step, so a grid can only be opened when
            // its ROI is marked as having data.
            checkBoxRoi.Checked = flag;
            buttonRoi.Enabled = flag;
        }

        // Private Methods (9) 

        /// <summary>
        /// sets the camera's title, standard and video details. NO Json update.
        /// </summary>
        /// <param name="cameraData"></param>
        /// <param name="caps"></param>
        /// <param name="defaultSettings"></param>
        private void BindCameraData(CameraData cameraData, dynamic caps, bool defaultSettings)
        {
            // The camera is looked up again by channel id, overwriting _camera, so this method
            // does not rely on LoadData having set it.
            _camera = _deviceState.Driver.GetCameraByChannelId(cameraData.ChannelId);

            //activate ipCamera LinkLabel
            linkLabel_IpCameraConfiguration.Visible = true;
            linkLabel_IpCameraConfiguration.Enabled = true;

            // caps is dynamic, so VideoSource is resolved at run time and a missing member fails
            // only when the code runs.
            var sourceType = caps.VideoSource;
            
            SvrStateCamera cameraState = cameraData.SvrStateCamera;
            
            // The title comes from the stored state's VideoSource, not from the caps.
            textBoxCameraTitle.Text = cameraState.VideoSource.CameraTitle; //json title
            
            // populate or set stuff
            comboBoxCamera.SelectedValue = cameraData;
            
            // This call runs before the standard combo's selection is read below.
            CheckVideoStandard(sourceType, defaultSettings, cameraState);
            
            // With no selected standard, no change notification is fired.
            if (comboBoxVideoStandard.SelectedValue == null) return;
            
            // The comparison is exact and case-sensitive. Any other value, such as "PAL" or
            // "ntsc", gives false.
            bool isNtsc = comboBoxVideoStandard.SelectedValue.ToString() == "NTSC";
            
            FireVideoStandardChanged(isNtsc);
        }
        #endregion Methods 
    }
}
