using System.Windows.Forms;
using FenvoBex.Hal.ConfigApp;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// IP camera settings of a TVN 20 camera on a Discovery 105 encoder: the Hikvision IP camera
    /// settings whose video tab is the TVN 20 one, which offers the resolutions and codecs of the
    /// camera's model.
    /// </summary>
    public class Tvn20CameraIpConfigurationUi : HikvisionCameraIpConfigurationUi
    {
        public Tvn20CameraIpConfigurationUi(Camera camera, VisioWaveConfiguration vosConfig)
            : base(camera, vosConfig)
        {
        }

        /// <summary>
        /// Replaces the video tab with the TVN 20 one once the model is known.
        /// </summary>
        protected override void LoadState()
        {
            base.LoadState();

            CameraModelInfo cameraModelInfo = CurrentCamerModel;
            if (DesignMode || _vosConfig == null || cameraModelInfo == null)
                return;

            tabPage_Video.Controls.Remove(_videoTabControl);
            _videoTabControl.Dispose();
            _videoTabControl = new Tvn20CameraIpConfigurationDiscovery105(_camera, _vosConfig, cameraModelInfo);
            tabPage_Video.Controls.Add(_videoTabControl);
            _videoTabControl.Dock = DockStyle.Fill;
            _videoTabControl.BringToFront();
        }
    }
}
