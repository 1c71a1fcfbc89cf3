/*
 * Fills CameraEvent.BlindRoi from a dynamic condition object read from JSON. Each call starts a
 * new RoiSettings and copies the scalar fields. When ProcessorConfig is present, it also copies
 * the instance id, the polygon point strings and the threshold.
 */
#pragma warning disable 1591

using Microsoft.Win32;
using System.Timers;
using UltraViewEVP.Configuration;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    /// <summary>
    /// Class <c>SvrStateCamera</c>
    /// </summary>
    public partial class SvrStateCamera
    {
        private void ParseBlindCameraRoiSettings(dynamic condition)
        {

            // Replaces any earlier settings, so fields not assigned below keep their defaults.
            CameraEvent.BlindRoi = new RoiSettings();

            CameraEvent.BlindRoi.ConditionId = condition.ID.Value;

            CameraEvent.BlindRoi.Alarm = condition.GenerateAlarm.text.Value;

            // The raw value may be text or a number, and Convert.ToBoolean turns "True" or 1 into
            // true.
            CameraEvent.BlindRoi.EventMode = System.Convert.ToBoolean(condition.EventMode.Value);

            CameraEvent.BlindRoi.ScheduleId = condition.TzId.Value;

            CameraEvent.BlindRoi.ServerId = condition.IVServerId.text.Value;

            CameraEvent.BlindRoi.Value = condition.Value.Value;

            CameraEvent.BlindRoi.ProcessorId = condition.ProcessorId.text.Value;

            if (condition.ProcessorConfig != null)
            {
                if (condition.ProcessorConfig.InstanceId != null)
                {
                    CameraEvent.BlindRoi.InstanceId = condition.ProcessorConfig.InstanceId.text.Value;
                }

                // Only the first two Param entries are read. Index 0 holds the svg shapes and
                // index 1 holds the threshold.
                dynamic param = condition.ProcessorConfig.ParamGroup.Param[0];

                if (param.svg != null)
                {
                    // polygon holds either an array of shapes or one shape object, and both cases
                    // end as a string array of point lists.
                    if (param.svg.polygon.GetType().Name == "JArray")
                    {
                        int count = param.svg != null ? param.svg.polygon.Count : 0;

                        CameraEvent.BlindRoi.Polygons = new string[count];

                        for (int i = 0; i < count; i++)
                        {
                            CameraEvent.BlindRoi.Polygons[i] = param.svg.polygon[i].points.Value;
                        }
                    }
                    else
                    {
                        CameraEvent.BlindRoi.Polygons = new string[1];

                        CameraEvent.BlindRoi.Polygons[0] = param.svg.polygon.points.Value;
                    }
                }

                // The threshold is read whether or not an svg was found.
                CameraEvent.BlindRoi.Threshold = condition.ProcessorConfig.ParamGroup.Param[1].value.Value;
            }

        }
    }

}
