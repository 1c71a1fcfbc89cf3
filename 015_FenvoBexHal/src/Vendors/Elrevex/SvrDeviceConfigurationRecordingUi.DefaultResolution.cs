/*
 * Fills the resolution combo box with "width x height" strings taken from the new capabilities,
 * keeping only the resolutions that suit the current video standard.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class SvrDeviceConfigurationRecordingUi : UserControl
    {
        private void BindDefaultResolutionData()
        {
            // Nothing is bound when the capabilities or their resolution list are missing, so the
            // combo box keeps its old items.
            if (_newCapabilities == null)
            {
                return;
            }
            if (_newCapabilities.SourceCapabilities.VideoSource.Resolutions == null)
            {
                return;
            }
            List<string> data = new List<string>();
            string item = string.Empty;
            dynamic resolutions = _newCapabilities.SourceCapabilities.VideoSource.Resolutions.Resolution;
            // The dynamic Resolution value may be a JSON array or a single object, and the
            // single-object case yields exactly one item.
            if (resolutions.GetType().Name == "JArray")
            {
                for (int i = 0; i < resolutions.Count; i++)
                {
                    item = string.Format(
                        "{0} x {1}", resolutions[i].width, resolutions[i].height);
                    // Entries without a standard are always listed, and so are standards other
                    // than NTSC or PAL; NTSC or PAL entries must match _videoStandard, with NTSC
                    // used when it is empty, so "PAL" drops the NTSC rows.
                    if (resolutions[i].VideoStandard != null)
                    {
                        if (resolutions[i].VideoStandard.Value != "NTSC" &&
                            resolutions[i].VideoStandard.Value != "PAL")
                        {
                            data.Add(item);
                        }
                        else if (resolutions[i].VideoStandard.Value == _videoStandard)
                        {
                            data.Add(item);
                        }
                        else if (string.IsNullOrEmpty(_videoStandard) &&
                                 resolutions[i].VideoStandard.Value == "NTSC")
                        {
                            data.Add(item);
                        }
                        continue;
                    }
                    data.Add(item);
                }
            }
            else
            {
                item = string.Format(
                    "{0} x {1}", resolutions.width, resolutions.height);
                data.Add(item);
            }
            BindingSource source = new BindingSource();
            source.DataSource = data;
            // Clearing the data source first detaches the old binding before the new list is
            // assigned.
            comboBoxResolution.DataSource = null;
            comboBoxResolution.DataSource = source;
            comboBoxResolution.EndUpdate();
        }
    }
}
