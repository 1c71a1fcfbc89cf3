/*
 * Fills the video standard combo box from a dynamic video source description. It collects the
 * standards whether the Json.NET data holds an array or a single value, then selects either a
 * fixed default or the camera's saved standard. When no standards are listed, it disables the box.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Represents a device configuration video user interface.
    /// </summary>
    public partial class SvrDeviceConfigurationVideoUi : UserControl
    {
        // *********************************************************************
        //
        // Private Methods
        //
        // *********************************************************************
        #region Private Methods

        // *********************************************************************
        //
        // CheckVideoStandard()
        //
        // *********************************************************************
        private void CheckVideoStandard(dynamic videoSource, bool defaultSettings, SvrStateCamera cameraState)
        {
            List<string> videoStandards = new List<string>();

            if (videoSource.VideoStandards != null)
            {
                // The runtime type name decides the shape: only "JArray" takes the loop branch,
                // because VideoStandard may be a list of entries or one entry.
                var videoStandardsArrayCondition = videoSource.VideoStandards.VideoStandard.GetType().Name;

                if (videoStandardsArrayCondition == "JArray")
                {
                    foreach (var videoStandard in videoSource.VideoStandards.VideoStandard)
                        videoStandards.Add((string)videoStandard.Value);
                }
                else
                {
                    // Any other type is read as one entry, so a lone standard still yields a
                    // one-item list.
                    var videoStandardsValue = videoSource.VideoStandards.VideoStandard;
                    videoStandards.Add((string)videoStandardsValue.Value);
                }
            }

            if (videoStandards.Count > 0)
            {
                // Clear out any existing list
                comboBoxVideoStandard.DataSource = null;
                // Setting DataSource to null just before makes the box rebind to this new list
                // instead of keeping the previous items.
                comboBoxVideoStandard.DataSource = new BindingSource(videoStandards, null);
                comboBoxVideoStandard.Enabled = true;

                // With defaultSettings true the text becomes "NTSC" whether or not that value is
                // in the list; otherwise the camera's stored standard is shown.
                comboBoxVideoStandard.Text = defaultSettings ? "NTSC" : cameraState.VideoSource.VideoStandard;
            }
            else
            {
                // With no standards, including when VideoStandards is null, the box is emptied and
                // disabled so no old entry can be picked.
                comboBoxVideoStandard.DataSource = null;
                comboBoxVideoStandard.Enabled = false;
            }
        }

        #endregion
    }
}
