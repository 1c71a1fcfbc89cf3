/*
 * Copies the camera's recording, camera-memory, two-way-audio and event settings from the dynamic
 * JSON channel configuration into a fresh Recording object. The load entry point skips parsing
 * when no configuration is loaded. Parsing then fills groups in order and stops early when the
 * event section or its conditions are missing, so later fields are left unassigned. Of the event
 * conditions, only the first one whose processor id matches the motion-detection constant is
 * copied.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        private void LoadCameraRecordingSettings()
        {
            // With no configuration, Recording is not replaced and keeps whatever it held before.
            if (JsonCameraConfig == null) return;
            ParseCameraRecording();
        }

        /// <summary>
        /// "1" for a true flag ("true" or "1"), else "0".
        /// </summary>
        private static string JsonFlag(dynamic token)
        {
            string text = JsonText(token);
            // "1" must match exactly, while "true" matches in any case, so "TRUE" gives "1" and
            // "yes" gives "0".
            return text == "1" || string.Equals(text, "true", System.StringComparison.OrdinalIgnoreCase) ? "1" : "0";
        }

        /// <summary>
        /// The recording, event and camera-memory settings of the channel configuration, with the
        /// motion condition (processor 32) that triggers event recording.
        /// </summary>
        private void ParseCameraRecording()
        {
            // A new object on each parse means values from an earlier configuration cannot carry
            // over into groups this parse skips.
            Recording = new SvrStateDeviceCameraRecording();
            Recording.Live = JsonText(JsonCameraConfig.Live);
            Recording.Paused = JsonText(JsonCameraConfig.Paused);
            Recording.FirmwareVersion = JsonText(JsonCameraConfig.FirmwareVersion);

            dynamic recording = JsonCameraConfig.Recording;
            if (recording != null)
            {
                Recording.RecordingState = JsonText(recording.State);
                Recording.RecordingFramerate = JsonText(recording.FrameRate);
                Recording.RecordingScheduleId = JsonText(recording.TzId);
                Recording.RecordingAudio = JsonText(recording.AudioRecordingOn);
            }

            dynamic memory = JsonCameraConfig.CameraMemory;
            if (memory != null)
            {
                Recording.CameraMemoryActive = JsonText(memory.IsActive);
                Recording.Port = JsonText(memory.Port);
                Recording.RetrievalTzId = JsonText(memory.RetrievalTzId);
            }

            if (JsonCameraConfig.AudioSource2 != null)
            {
                Recording.AudioSourceTwowayOn = JsonText(JsonCameraConfig.AudioSource2.AudioTwoWayOn);
            }

            dynamic eventSettings = JsonCameraConfig.Event;
            if (eventSettings == null)
            {
                // Without an event section, the event fields and condition fields are never
                // assigned.
                return;
            }
            Recording.EventRecording = JsonText(eventSettings.FrameRate);
            Recording.EventRecordingFramerate = JsonText(eventSettings.FrameRate);
            Recording.Preroll = JsonText(eventSettings.PrerollMS);
            Recording.Postroll = JsonText(eventSettings.PostrollMS);

            if (eventSettings.Conditions == null || eventSettings.Conditions.Condition == null)
            {
                return;
            }
            // A single condition arrives as one object rather than an array.
            dynamic conditions = eventSettings.Conditions.Condition;
            // Wrapping a lone object in a one-element JArray lets the loop below treat both shapes
            // the same way.
            if (conditions.GetType().Name != "JArray")
            {
                conditions = new JArray(conditions);
            }
            foreach (dynamic condition in conditions)
            {
                // Conditions for other processors are ignored.
                if (JsonText(condition.ProcessorId) != StringConstants.ProcessorIdForMotionDetection)
                {
                    continue;
                }
                Recording.conditionId = JsonText(condition.ID);
                Recording.ProcessorId = JsonText(condition.ProcessorId);
                Recording.IVServerId = JsonText(condition.IVServerId);
                Recording.Timezoneid = JsonText(condition.TzId);
                Recording.Value = JsonText(condition.Value);
                Recording.TriggerEvent = JsonFlag(condition.EventMode);
                Recording.TriggerAlarm = JsonFlag(condition.GenerateAlarm);
                // Stopping here means that, if several conditions match, the first one in the list
                // wins.
                break;
            }
        }
    }
}
