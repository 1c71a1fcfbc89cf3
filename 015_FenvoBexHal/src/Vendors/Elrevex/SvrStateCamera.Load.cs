/*
 * Loads the camera state by calling five loaders in a fixed order; the alarm loader parses alarms
 * only when camera config JSON is present.
 */
using System.Timers;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Timer = System.Timers.Timer;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        public string Status { get; set; }


        public void LoadStateCamera()
        {
            // Recording, video, system, alarm, then event settings load in this order.
            LoadCameraRecordingSettings();
            LoadCameraVideoSettings();
            LoadCameraSystemSettings();
            LoadCameraAlarmSettings();
            LoadCameraEventSettings();
        }
        private void LoadCameraAlarmSettings()
        {
            // With no config JSON, alarm parsing is skipped silently.
            if (JsonCameraConfig == null) return;
            ParseCameraAlarm();
        }
    }
}
