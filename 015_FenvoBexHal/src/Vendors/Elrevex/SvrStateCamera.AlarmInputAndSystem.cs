/*
 * Copies one alarm-input condition, read through dynamic member access, into a slot of the
 * camera's alarm-input settings. System settings are loaded only by parsing camera statistics, and
 * only when statistics JSON is present.
 */
using System.Windows.Forms;
using Newtonsoft.Json;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        void ParseAlarmInputSettings(dynamic condition, int index)
        {
            // A fresh IVServerId replaces any entry at index, so the array must already be long
            // enough to hold that index.
            this.CameraAlarmInputSettings.IVServerId[index] = new IVServerId();
            this.CameraAlarmInputSettings.IVServerId[index].ProcessorId = condition.ProcessorId.text.Value;
            this.CameraAlarmInputSettings.IVServerId[index].ConditionID = condition.ID.Value;
            this.CameraAlarmInputSettings.IVServerId[index].InputNumber = condition.IVServerId.text.Value;
            // Supervision is taken from the Value member of the condition's own Value field.
            this.CameraAlarmInputSettings.IVServerId[index].Supervision = condition.Value.Value;
            this.CameraAlarmInputSettings.IVServerId[index].TzId = condition.TzId.Value;
            this.CameraAlarmInputSettings.IVServerId[index].TriggerEvent = condition.EventMode.Value;
            this.CameraAlarmInputSettings.IVServerId[index].TriggerAlarm = condition.GenerateAlarm.text.Value;
        }

        void LoadCameraSystemSettings()
        {
            // Without statistics JSON, ParseCameraStatistics is not called at all.
            if (this.JsonCameraStatistics == null) { return; };
            this.ParseCameraStatistics();
        }
    }
}
