using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Newtonsoft.Json;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    ///   Configuration user interface for Elrevex Video Server device
    /// </summary>
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        #region Methods
        /// <summary>
        ///     Get video configuration data
        /// </summary>
        /// <param name="property">
        ///     Determines if 'auto' option is set
        /// </param>
        /// <param name="videoData">
        ///     Video configuration parameter obtained from device configuration user
        ///     interface. See Elrevex device documentation for valid parameter values.
        /// </param>
        /// <param name="customControl">
        ///     Custom control object that provides video data
        /// </param>
        private void UpdateCameraVideoData(dynamic property, ref string videoData, CustomNumericUpDown customControl)
        {
            // If the property can be read...
            if (property != null)
            {
                string value;

                // Auto?
                // If the property has an 'auto' setting and the AutoData
                // checkbox is checked... 
                if (property.Auto != null && customControl.AutoData.Checked)
                {
                    value = "Auto";               // Set value = "Auto"
                }
                else
                {
                    // Convert.ToString uses the current culture, so a fractional value may be
                    // written with a comma on some systems, e.g. 1.5 becomes "1,5".
                    value = Convert.ToString(customControl.Value);
                }

                videoData = value;                // Update data
            }
            else
            {
                // A null property means the device does not expose this setting, so the data is
                // cleared to null rather than left holding an old value.
                videoData = null;                 // Clear data
            }
        }

        /// <summary>
        ///     Invoke web configuration page
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Link label click event information
        /// </param>
        private void linkLabel_CameraConfiguration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog is modal, so the panel stays blocked until the web page window closes.
            FormConfigurationWebpage formWebpage = new FormConfigurationWebpage();
            formWebpage.Address = _camera.Address;
            formWebpage.ShowDialog();
        }

        /// <summary>
        ///     Fire event that video standard changed.
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Event arguments
        /// </param>
        private void comboBoxVideoStandard_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive; any value other than "NTSC" is reported
            // as not NTSC.
            bool isNtsc = (comboBoxVideoStandard.SelectedValue.ToString() == "NTSC");
            // Only SelectionChangeCommitted raises this, so listeners hear of user choices but not
            // of selections set from code.
            FireVideoStandardChanged(isNtsc);
        }

        /// <summary>
        ///     Enable/Disable Motion Grid Configuration Button
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Checkbox state changed event
        /// </param>
        private void checkBoxMotionDetection_CheckedChanged(object sender, EventArgs e)
        {
            buttonMotionGrid.Enabled = checkBoxMotionDetection.Checked;
        }

        /// <summary>
        ///     Invoke dialog that configures motion grid
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Click event
        /// </param>
        private void buttonMotionGrid_Click(object sender, EventArgs e)
        {
            // The grid dialog gets _cameraData, and any changes it makes go through that object,
            // since the dialog's result is not checked.
            FormSvrCameraMotionGrid dlg = new FormSvrCameraMotionGrid(_cameraData);
            dlg.ShowDialog();
        }

        /// <summary>
        ///     Enable/Disable Brightness Change Grid Configuration Button
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Checkbox state changed event
        /// </param>
        private void checkBoxCameraBrightness_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCameraBrightness.Checked)
            {
                buttonCameraBrightnessGrid.Enabled = true;
            }
            else
            {
                buttonCameraBrightnessGrid.Enabled = false;
            }
        }

        /// <summary>
        ///     Invoke dialog that configures brightness change grid
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Click event
        /// </param>
        private void buttonCameraBrightnessGrid_Click(object sender, EventArgs e)
        {
            FormSvrCameraBrightnessChangeGrid dlg = new FormSvrCameraBrightnessChangeGrid(_cameraData);
            dlg.ShowDialog();
        }

        /// <summary>
        ///     Enable/Disable Camera Tampering Grid Configuration Button
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Checkbox state changed event
        /// </param>
        private void checkBoxCameraTampering_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCameraTampering.Checked)
            {
                buttonCameraTamperingGrid.Enabled = true;
            }
            else
            {
                buttonCameraTamperingGrid.Enabled = false;
            }
        }

        /// <summary>
        ///     Invoke dialog that configures tampering grid
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Click event
        /// </param>
        private void buttonCameraTamperingGrid_Click(object sender, EventArgs e)
        {
            FormSvrCameraBlindGrid dlg = new FormSvrCameraBlindGrid(_cameraData);
            dlg.ShowDialog();
        }

        /// <summary>
        ///     Updates the Audio Source Enable and Volume Enable based 
        ///     on the state of Capturing checkbox
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Checkbox state changed event
        /// </param>
        private void checkBoxCapturing_CheckStateChanged(object sender, EventArgs e)
        {
            bool isChecked = checkBoxCapturing.Checked;
            // SelectedItem is cast without a null check, so this handler assumes a camera is
            // already selected; the cast throws if the combo box holds no item or an item of
            // another type.
            KeyValuePair<CameraData, string> c = (KeyValuePair<CameraData, string>)comboBoxCamera.SelectedItem;

            #region Enable/Disable editing the audio input
            // Enable only of camera supports audio
            if (c.Key.SvrStateCamera.JsonCameraCaps.AudioSource2.AudioInSource != null)
            {
                customNumericAudioSource.Enabled = isChecked;
            }
            #endregion

            #region Enable/Disable editing the audio output
            // Enable only of camera supports audio
            if (c.Key.SvrStateCamera.JsonCameraCaps.AudioSource2.AudioInVolume != null)
            {
                customNumericAudioVol.Enabled = isChecked;
            }
            #endregion
        }

        /// <summary>
        ///     Change camera data
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Click event
        /// </param>
        private void comboBoxCamera_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Saves the panel's values before the new selection is loaded, so edits made to the
            // previously selected camera are kept rather than overwritten by LoadData.
            SaveData();

            if (comboBoxCamera.SelectedItem == null)
            {
                return;
            }
            KeyValuePair<CameraData, string> c = (KeyValuePair<CameraData, string>)comboBoxCamera.SelectedItem;
            // A null VideoSource is taken to mean the camera's state has not been read yet, so it
            // is loaded once on first selection and reused on later selections.
            if (c.Key.SvrStateCamera.VideoSource == null)
            {
                c.Key.SvrStateCamera.LoadStateCamera();
            }
            LoadData(c.Key);
            // Listeners are told of the new camera only after LoadData has filled the panel, so
            // they see controls that already match the selected camera.
            _deviceState.Driver.FireCameraTypeChanged(c.Key);
        }

        /// <summary>
        ///     Get camera channel status
        /// </summary>
        /// <param name="sender">
        ///     Object sender
        /// </param>
        /// <param name="e">
        ///     Click event
        /// </param>
        private void buttonGetCameraStatus_Click(object sender, EventArgs e)
        {
            // The channel is looked up from _camera, the camera the panel was built with, not from
            // the current combo box selection.
            int channelId = _deviceState.Driver.GetCameraData(_camera).ChannelId;
            // The result arrives through the CameraStatusChanged handler rather than as a return
            // value.
            _deviceState.Driver.GetCameraStatus(channelId);
        }

        private void Driver_CameraStatusChanged(CameraData cameraData)
        {
            // This shows the status of whichever camera raised the event, not necessarily the one
            // selected in the panel.
            labelChannelStatus.Text = cameraData.SvrStateCamera.Status;
        }
        #endregion

        #region PublicMethods
        /// <summary>
        /// Public method in check the audio
        /// </summary>
        public void CheckAudioCapture()
        {
            // Setting Checked from code raises CheckStateChanged, which updates the audio
            // controls, but not Click, so neither audio capture event fires.
            this.checkBoxCapturing.Checked = true;
        }

        /// <summary>
        /// Check the Capture option event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxCapturing_Click(object sender, EventArgs e)
        {
            // Click fires after the checkbox has toggled, so Checked already holds the new state.
            if(checkBoxCapturing.Checked)
            {
                this.FireAudioCaptureChanged();
            }
            else if (!checkBoxCapturing.Checked)
            {
                this.FireAudioCaptureUnChecked();
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Firing audio capturing
        /// </summary>
        public event AudioCapture AudioCaptureChanged;

        /// <summary>
        /// Fire the new checkbox state
        /// </summary>
        private void FireAudioCaptureChanged()
        {
            // Copying the delegate first keeps a handler that unsubscribes between the null check
            // and the call from causing a NullReferenceException.
            AudioCapture copy = AudioCaptureChanged;
            if (copy == null)
            {
                return;
            }
            copy();
        }

        /// <summary>
        /// Audio Capture Event
        /// </summary>
        public event AudioCapture AudioCaptureUnChecked;

        /// <summary>
        /// Fire the new checkbox state
        /// </summary>
        private void FireAudioCaptureUnChecked()
        {
            // Copied for the same reason as in FireAudioCaptureChanged.
            AudioCapture copy = AudioCaptureUnChecked;
            if (copy == null)
            {
                return;
            }
            copy();
        }

        /// <summary>
        /// Video Standard Type
        /// </summary>
        public event VideoStandardType VideoStandardTypeChanged;

        /// <summary>
        /// Fire the event of the video standard type, that it changed
        /// </summary>
        /// <param name="isNtsc"></param>
        private void FireVideoStandardChanged(bool isNtsc)
        {
            // Copied for the same reason as in FireAudioCaptureChanged.
            VideoStandardType copy = VideoStandardTypeChanged;
            if (copy == null)
            {
                return;
            }
            copy(isNtsc);
        }
        #endregion
    }
}
