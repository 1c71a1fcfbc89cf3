/*
 * Holds one region's settings as plain public fields and makes independent copies of them on
 * demand.
 */
using System;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class RoiSettings
    {
        public string ConditionId;
        public string[] Polygons;
        public string Direction;
        public string Duration;
        public string Threshold;
        public string ScheduleId;
        public bool EventMode;
        public bool GenerateAlarm;
        public string Alarm;
        public string Value;
        public string ServerId;
        public string InstanceId;
        public string ProcessorId;
        public string Resolution;

        public RoiSettings Clone()
        {
            // MemberwiseClone makes a shallow copy: the clone shares every reference-type field
            // with the original. Strings are immutable, so sharing them is harmless, but the
            // polygon array needs its own copy below.
            RoiSettings roiSetting = this.MemberwiseClone() as RoiSettings;

            // A null Polygons stays null in the clone.
            if (this.Polygons != null)
            {
                roiSetting.Polygons = new string[this.Polygons.Length];
                Array.Copy(this.Polygons, roiSetting.Polygons, this.Polygons.Length);
            }

            return roiSetting;
        }
    }
}
