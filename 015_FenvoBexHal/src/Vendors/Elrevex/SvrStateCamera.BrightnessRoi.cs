/*
 * Fills CameraEvent.BrightnessRoi from a dynamic condition node, apparently parsed JSON, since it
 * checks for the type name JArray. Plain fields are copied first. When ProcessorConfig exists, the
 * instance id, polygons and brightness parameters are then read from its ParamGroup.Param, which
 * may be a single object or an array.
 */
namespace FenvoBex.Hal.Vendors.Elrevex
{
    public partial class SvrStateCamera
    {
        private void ParseBrightnessChangeRoiSettings(dynamic condition)
        {
            // A new RoiSettings replaces any earlier one, so fields skipped below keep the
            // RoiSettings defaults.
            CameraEvent.BrightnessRoi = new RoiSettings();
            CameraEvent.BrightnessRoi.ConditionId = condition.ID.Value;
            CameraEvent.BrightnessRoi.Alarm = condition.GenerateAlarm.text.Value;
            CameraEvent.BrightnessRoi.EventMode = System.Convert.ToBoolean(condition.EventMode.Value);
            CameraEvent.BrightnessRoi.ScheduleId = condition.TzId.Value;
            CameraEvent.BrightnessRoi.ServerId = condition.IVServerId.text.Value;
            CameraEvent.BrightnessRoi.Value = condition.Value.Value;
            CameraEvent.BrightnessRoi.ProcessorId = condition.ProcessorId.text.Value;
            if (condition.ProcessorConfig != null)
            {
                if (condition.ProcessorConfig.InstanceId != null)
                {
                    CameraEvent.BrightnessRoi.InstanceId = condition.ProcessorConfig.InstanceId.text.Value;
                }

                dynamic param = null;

                // Param is checked by type name: a lone object is used as is, while for an array
                // only the first entry supplies the polygons.
                if (condition.ProcessorConfig.ParamGroup.Param.GetType().Name != "JArray")
                {
                    param = condition.ProcessorConfig.ParamGroup.Param;
                }
                else
                {
                    param = condition.ProcessorConfig.ParamGroup.Param[0];
                }

                if (param.svg != null)
                {
                    if (param.svg.polygon.GetType().Name == "JArray")
                    {
                        // The polygon count sizes the array, so three polygon nodes give three
                        // strings in their source order.
                        int count = (param.svg != null ? param.svg.polygon.Count : 0);

                        CameraEvent.BrightnessRoi.Polygons = new string[count];

                        for (int i = 0; i < count; i++)
                        {
                            CameraEvent.BrightnessRoi.Polygons[i] = param.svg.polygon[i].points.Value;
                        }
                    }
                    else
                    {
                        // A single polygon node, rather than an array, still becomes a one-element
                        // array.
                        CameraEvent.BrightnessRoi.Polygons = new string[1];
                        CameraEvent.BrightnessRoi.Polygons[0] = param.svg.polygon.points.Value;
                    }
                }

                // If Count gives null, parsing ends here with the polygons and instance id set,
                // but Threshold, Direction and Duration unset.
                if (condition.ProcessorConfig.ParamGroup.Param.Count == null)
                {
                    return;
                }

                // Entry 0 of Param is the one read for polygons, which is why the positional
                // values below start at entry 1.
                int paramCount = condition.ProcessorConfig.ParamGroup.Param.Count;
                // More than three entries means entries 1, 2 and 3 hold direction, threshold and
                // duration in that order.
                if (paramCount > 3)
                {
                    CameraEvent.BrightnessRoi.Direction = condition.ProcessorConfig.ParamGroup.Param[1].value.Value;

                    CameraEvent.BrightnessRoi.Threshold = condition.ProcessorConfig.ParamGroup.Param[2].value.Value;

                    CameraEvent.BrightnessRoi.Duration = condition.ProcessorConfig.ParamGroup.Param[3].value.Value;
                    return;
                }

                // With three entries or fewer, entry 1 is read as the threshold and Direction and
                // Duration are left unset.
                CameraEvent.BrightnessRoi.Threshold = condition.ProcessorConfig.ParamGroup.Param[1].value.Value;
            }
        }
    }
}
