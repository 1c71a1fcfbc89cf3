/*
 * Deserializes camera statistics JSON into CameraStatisticsSettings, and hands off to
 * event-settings parsing only when the camera config and its Event section both exist.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        private void ParseCameraStatistics()
        {
            // Null JSON leaves the current statistics settings untouched.
            if (JsonCameraStatistics != null)
                CameraStatisticsSettings = ConfigurationUtil.DeserializeFromJson<CameraStatistics>(JsonCameraStatistics);
        }

        private void LoadCameraEventSettings()
        {
            if (JsonCameraConfig == null)
                return;

            if (JsonCameraConfig.Event == null)
                return;

            ParseEventSettings();
        }
    }
}
