using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
    
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {

        public SvrStateCameraPasswordChange cameraPasswordChange;
        public SvrStateDeviceCameraVideo VideoSource;
        public SvrStateDeviceCameraRecording Recording;

        /// <summary>
        /// Raw data as the camera reports it; each stays null until received.
        /// </summary>
        public dynamic JsonCameraCaps = null;
        public dynamic JsonCameraConfig = null;
        public dynamic JsonCameraStatistics = null;
        public SvrStateCameraAlarmInput CameraAlarmInputSettings = null;
        public SvrStateCameraAlarmOutput CameraAlarmOutputSettings = null;
        public CameraStatistics CameraStatisticsSettings = null;
        public SvrStateCameraEvent CameraEvent = null;

        private void LoadCameraVideoSettings()
        {
            // Video settings come only from the camera's configuration data, so until it is
            // present this does nothing and leaves VideoSource untouched.
            if (JsonCameraConfig == null)
            {
                return;
            }
            ParseCameraVideo();
        }
    }
}
