using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        private void LoadCameraRecordingSettings()
        {
            if (JsonCameraConfig == null) return;
            ParseCameraRecording();
        }
    }
}
