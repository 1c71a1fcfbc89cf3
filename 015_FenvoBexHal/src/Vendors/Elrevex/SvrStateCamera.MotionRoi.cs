/*
 * Fills the camera event's motion region-of-interest settings from a dynamic Json.NET condition
 * object, reading each token's underlying value. When ProcessorConfig is present, it also supplies
 * the instance id, the polygons from the first parameter and the threshold from the second.
 */
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        /// <summary>
        /// Parse Motion ROI settings.
        /// </summary>
        private void ParseMotionRoiSettings(dynamic condition)
        {
            // A new object replaces earlier settings, so polygons or a threshold from a previous
            // parse do not carry over.
            CameraEvent.MotionRoi = new RoiSettings();
            CameraEvent.MotionRoi.ConditionId = condition.ID.Value;
            CameraEvent.MotionRoi.Alarm = condition.GenerateAlarm.text.Value;
            CameraEvent.MotionRoi.EventMode = System.Convert.ToBoolean(condition.EventMode.Value);
            CameraEvent.MotionRoi.ScheduleId = condition.TzId.Value;
            CameraEvent.MotionRoi.ServerId = condition.IVServerId.text.Value;
            CameraEvent.MotionRoi.Value = condition.Value.Value;
            CameraEvent.MotionRoi.ProcessorId = condition.ProcessorId.text.Value;

            if (condition.ProcessorConfig != null)
            {
                if (condition.ProcessorConfig.InstanceId != null)
                {
                    CameraEvent.MotionRoi.InstanceId = condition.ProcessorConfig.InstanceId.text.Value;
                }

                dynamic param = condition.ProcessorConfig.ParamGroup.Param[0];

                if (param.svg != null)
                {
                    // A single polygon arrives as an object rather than a JArray; both shapes
                    // become a string array, so three polygons give length 3 and one gives length
                    // 1.
                    if (param.svg.polygon.GetType().Name == "JArray")
                    {
                        int len = param.svg != null ? param.svg.polygon.Count : 0;
                        CameraEvent.MotionRoi.Polygons = new string[len];

                        for (int i = 0; i < len; i++)
                        {
                            CameraEvent.MotionRoi.Polygons[i] = param.svg.polygon[i].points.Value;
                        }
                    }
                    else
                    {
                        CameraEvent.MotionRoi.Polygons = new string[1];
                        CameraEvent.MotionRoi.Polygons[0] = param.svg.polygon.points.Value;
                    }
                }

                // This is read outside the svg check, so it is set even when no polygons are
                // present.
                CameraEvent.MotionRoi.Threshold = condition.ProcessorConfig.ParamGroup.Param[1].value.Value;
            }
        }
    }
}
