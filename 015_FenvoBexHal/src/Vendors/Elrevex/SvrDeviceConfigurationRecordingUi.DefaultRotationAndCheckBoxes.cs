/*
 * Sets up the recording options of a WinForms device configuration control: it fills the rotation
 * list from the device's reported rotation range, and it keeps the event, timelapse and continuous
 * recording check boxes consistent with each other. The codec comes from the pending source type
 * when one is set, or else from the camera's current source type, and timelapse is enabled only
 * when that codec is "MJPEG". Timelapse and continuous recording are mutually exclusive, and each
 * one swaps its own frame-rate control into panelFrameRates. Both of those handlers end by calling
 * RecordingControlsValidation, passing true only while either box is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// SvrDeviceConfigurationRecordingUi.
    /// </summary>
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        #region private methods

        /// <summary>
        /// This method will set the rotation values
        /// </summary>
        private void BindDefaultRotationData()
        {
            // When no new capabilities are loaded, the rotation combo box is left exactly as it
            // was.
            if (_newCapabilities != null)
            {
                List<string> supportedRotationDegree = null;
                if (_newCapabilities.SourceCapabilities.VideoSource.Rotation != null)
                {
                    supportedRotationDegree = new List<string>();

                    // The range bounds and the step come from the device capability record.
                    int minimum = _newCapabilities.SourceCapabilities.VideoSource.Rotation.min, maximum = _newCapabilities.SourceCapabilities.VideoSource.Rotation.max, step = _newCapabilities.SourceCapabilities.VideoSource.Rotation.step;

                    // Walks from minimum to maximum in steps, so the step must be positive for the
                    // loop to end. For example, 0..270 with step 90 visits 0, 90, 180 and 270 and
                    // keeps "0" and "180". With minimum 10 and step 90 it visits 10, 100 and 190,
                    // so no value is kept.
                    for (int loopCounter = minimum; loopCounter <= maximum; loopCounter += step)
                    {
                        if (loopCounter == 0 || loopCounter == 180)
                        {
                            supportedRotationDegree.Add(Convert.ToString(loopCounter));
                        }
                    }
                    BindingSource binding = new BindingSource();
                    binding.DataSource = supportedRotationDegree;
                    // Clearing the data source before assigning the new binding drops the
                    // previously bound list.
                    comboBoxRotationValue.DataSource = null; ;
                    comboBoxRotationValue.DataSource = binding;
                    comboBoxRotationValue.EndUpdate();
                }
                else
                {
                    // A device that reports no rotation range leaves the combo box empty and
                    // disabled.
                    comboBoxRotationValue.DataSource = null; ;
                    comboBoxRotationValue.Enabled = false;
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// This event will be fired when the value of the event recording is changed,so that we have to enable or
        /// disable the event recording setting.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void checkBoxEventRecording_CheckedChanged(object sender, EventArgs e)
        {
            // A source type that is pending but not yet saved overrides the camera's stored source
            // type.
            string codecType = string.IsNullOrEmpty(_newSourceType) ? ConfigurationUtil.GetSeparatedCodecType(_cameraData.SvrStateCamera.VideoSource.SourceType) :
                ConfigurationUtil.GetSeparatedCodecType(_newSourceType);

            if (codecType != "MJPEG")
            {
                checkBoxTimelapseRecording.Enabled = false;
            }
            else
            {
                checkBoxTimelapseRecording.Enabled = true;
            }

            if (checkBoxEventRecording.Checked)
            {
                comboBoxEventFrameRates.Enabled = true;
                // Selects the first frame rate when none is chosen, so enabling event recording
                // starts with a rate whenever the list has items.
                if (comboBoxEventFrameRates.SelectedIndex < 0 && comboBoxEventFrameRates.Items.Count > 0)
                {
                    comboBoxEventFrameRates.SelectedIndex = 0;
                }

                numericUpDownpreEventValue.Enabled = true;
                numericUpDownPostEventValue.Enabled = true;
            }
            else
            {
                // Unchecking clears the selection as well as disabling the controls.
                comboBoxEventFrameRates.SelectedIndex = -1;
                comboBoxEventFrameRates.Enabled = false;
                numericUpDownpreEventValue.Enabled = false;
                numericUpDownPostEventValue.Enabled = false;
            }
        }

        /// <summary>
        /// This event will be fired when the value of the dropdown Timelapse
        /// recording is chanegd.The panelFrameRates having the
        /// combobox with the default values.
        /// if the timelapse is checked then we need to display the numeric updown
        /// in the panelFrameRates.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void checkBoxTimelapseRecording_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxTimelapseRecording.Checked)
            {
                checkBoxContinuousRecording.Enabled = true;
                // The panel holds one frame-rate control at a time. Clearing it before adding
                // prevents both controls from showing together.
                panelFrameRates.Controls.Clear();
                panelFrameRates.Controls.Add(comboBoxcontinousFrameRates);
            }
            else
            {
                // Checking timelapse forces continuous off and locks it.
                checkBoxContinuousRecording.Checked = false;
                checkBoxContinuousRecording.Enabled = false;
                panelFrameRates.Controls.Clear();
                panelFrameRates.Controls.Add(_numericDropDowntimeLapseFrameRates);
            }

            // The flag passed to validation is true while either timelapse or continuous recording
            // is checked.
            if (!checkBoxTimelapseRecording.Checked && !checkBoxContinuousRecording.Checked)
            {
                RecordingControlsValidation(false);
            }
            else
            {
                RecordingControlsValidation(true);
            }
        }

        /// <summary>
        /// This method will perform to enable or disable the frame rate in the coninuous recording checkbox.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void checkBoxContinousRecordingVideo_CheckedChanged(object sender, EventArgs e)
        {
            string codecType = string.IsNullOrEmpty(_newSourceType) ? ConfigurationUtil.GetSeparatedCodecType(_cameraData.SvrStateCamera.VideoSource.SourceType) :
                ConfigurationUtil.GetSeparatedCodecType(_newSourceType);

            // There is no else branch here: timelapse is re-enabled for MJPEG only below, once
            // continuous recording is unchecked.
            if (codecType != "MJPEG")
            {
                checkBoxTimelapseRecording.Enabled = false;
            }
            if (!checkBoxContinuousRecording.Checked)
            {
                if (codecType == "MJPEG")
                {
                    checkBoxTimelapseRecording.Enabled = true;
                }
                // If timelapse is still checked, its numeric control is restored. If it is not,
                // the panel keeps whatever control it already had.
                if (checkBoxTimelapseRecording.Checked)
                {
                    panelFrameRates.Controls.Clear();
                    panelFrameRates.Controls.Add(_numericDropDowntimeLapseFrameRates);
                }
            }
            else
            {
                // Turning continuous recording on locks timelapse and shows the continuous
                // frame-rate combo box.
                checkBoxTimelapseRecording.Enabled = false;
                panelFrameRates.Controls.Clear();
                panelFrameRates.Controls.Add(comboBoxcontinousFrameRates);
            }

            if (!checkBoxTimelapseRecording.Checked && !checkBoxContinuousRecording.Checked)
            {
                RecordingControlsValidation(false);
            }
            else
            {
                RecordingControlsValidation(true);
            }
        }
        #endregion
    }
}
