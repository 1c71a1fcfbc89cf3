/*
 * Fills the recording resolution combo box from the camera's capability JSON, read through dynamic
 * access, then selects the resolution held in the camera's configuration JSON. Capabilities may
 * hold an array of resolutions or a single one. Array entries tagged with a video standard are
 * filtered against the selected or current standard.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        private void BindResolutionDataFromConfig()
        {
            var svrCameraData = _cameraData.SvrStateCamera;
            // When the capabilities list no resolutions, nothing is bound or selected, and the
            // combo box keeps its earlier contents.
            if (((dynamic)svrCameraData.JsonCameraCaps).VideoSource.Resolutions != null)
            {
                var resolutionsList = new List<string>();
                var strResolution = string.Empty;

                var resolutions = ((dynamic)svrCameraData.JsonCameraCaps).VideoSource.Resolutions.Resolution;
                Type type = resolutions.GetType();

                // A JSON array means several resolutions; any other type is read as one object
                // with width and height.
                if (type.Name == "JArray")
                {
                    for (var i = 0; i < resolutions.Count; i++)
                    {
                        strResolution = string.Format("{0} x {1}", resolutions[i].width,
                            resolutions[i].height);
                        if (resolutions[i].VideoStandard != null)
                        {
                            // Entries tagged with a standard other than NTSC or PAL are always
                            // offered. NTSC or PAL entries are offered only if they match
                            // _videoStandard, or the camera's current VideoStandard while
                            // _videoStandard is empty. Untagged entries are always offered.
                            if (resolutions[i].VideoStandard.Value != "NTSC" && resolutions[i].VideoStandard.Value != "PAL")
                            {
                                resolutionsList.Add(strResolution);
                            }
                            else if (string.IsNullOrEmpty(_videoStandard) && resolutions[i].VideoStandard.Value == svrCameraData.VideoSource.VideoStandard)
                            {
                                resolutionsList.Add(strResolution);
                            }
                            else if (resolutions[i].VideoStandard.Value == _videoStandard)
                            {
                                resolutionsList.Add(strResolution);
                            }
                        }
                        else
                        {
                            resolutionsList.Add(strResolution);
                        }
                    }
                }
                else
                {
                    strResolution = string.Format("{0} x {1}", resolutions.width, resolutions.height);
                    resolutionsList.Add(strResolution);
                }

                var bindingList = new BindingSource();
                bindingList.DataSource = resolutionsList;
                //NOTE: TD1618: Manually resetting Resolution combobox to avoid duplicate copies of resolutions showing in the dropdown for new cameras.
                comboBoxResolution.DataSource = null;
                comboBoxResolution.DataSource = bindingList;
                comboBoxResolution.EndUpdate();

                // The selection comes from the configuration, not the capabilities.
                string cameraWidth = ((dynamic)svrCameraData.JsonCameraConfig).VideoSource.Resolution.Width;
                string cameraHeight = ((dynamic)svrCameraData.JsonCameraConfig).VideoSource.Resolution.Height;

                // This uses the same "W x H" format as the list items, so 1920 and 1080 give "1920
                // x 1080", and setting Text picks the matching entry.
                strResolution = string.Format("{0} x {1}", cameraWidth, cameraHeight);
                comboBoxResolution.Text = strResolution;
            }
        }
    }
}
