/*
 * Builds the camera's alarm-input settings from the JSON capabilities and configuration: the
 * capabilities size one slot per input, then each event condition whose processor id marks an
 * alarm input fills the slot its server id names. IsAlarmInputIndexInRange guards each slot before
 * ParseAlarmInputSettings fills it.
 */
using System;
using Newtonsoft.Json;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace FenvoBex.Hal.Vendors.Elrevex {
      public partial class SvrStateCamera {

        private void ParseCameraAlarm() {
            if (JsonCameraCaps == null)
                return;

            // Settings are replaced on each call, dropping earlier parsed inputs; the array stays
            // null when no IO input capability exists.
            CameraAlarmInputSettings = new SvrStateCameraAlarmInput();
            if (JsonCameraCaps.IO != null) {
                if (JsonCameraCaps.IO.IO_Input != null)
                {
                    int inputCount = int.Parse(JsonCameraCaps.IO.IO_Input.Manual.max.Value);
                    // A negative max gives an empty array rather than throwing.
                    CameraAlarmInputSettings.IVServerId = new IVServerId[Math.Max(0, inputCount)];
                }
            }

            if (JsonCameraConfig.Event == null || JsonCameraConfig.Event.Conditions.Condition == null)
                return;

            // A single condition arrives as one object rather than a JArray, so it is handled
            // alone.
            if (JsonCameraConfig.Event.Conditions.Condition.GetType().Name != "JArray") {
                dynamic condition = JsonCameraConfig.Event.Conditions.Condition;
                if (condition.ProcessorId.text.Value == StringConstants.ProcessorIdForAlarmInputs) {
                    // Server ids are 1-based: with max 4, text "4" gives slot 3, while "5" gives
                    // 4, which the range check rejects.
                    int index = Convert.ToInt32(condition.IVServerId.text.Value) - 1;
                    if (IsAlarmInputIndexInRange(index))
                        ParseAlarmInputSettings(condition, index);
                    return;
                }
            } else {
                foreach (dynamic condition in JsonCameraConfig.Event.Conditions.Condition) {
                    if (condition.ProcessorId.text.Value == StringConstants.ProcessorIdForAlarmInputs) {
                        int index = Convert.ToInt32(condition.IVServerId.text.Value) - 1;
                        if (IsAlarmInputIndexInRange(index))
                            ParseAlarmInputSettings(condition, index);
                    }
                }
            }
        }

        private bool IsAlarmInputIndexInRange(int index) {
            var ids = CameraAlarmInputSettings.IVServerId;
            // A null array passes no index, so conditions are skipped when the capabilities
            // reported no inputs; otherwise the index must fall inside the sized array.
            return ids != null && index >= 0 && index < ids.Length;
        }
      }
}
