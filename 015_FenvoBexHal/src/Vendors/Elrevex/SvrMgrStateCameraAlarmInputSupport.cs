/*
 * Gives a camera alarm-input state value equality: two SvrStateCameraAlarmInput objects are equal
 * when their IVServerId arrays have the same length and, at each position, both entries are null
 * or all seven string fields match. GetHashCode folds the same fields in the same order, so equal
 * objects hash alike. SvrStateCameraAlarmOutput and IVServerId only hold fields.
 */
using System;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    public class SvrStateCameraAlarmInput
    {
        public IVServerId[] IVServerId;
        /// <summary>
        /// The runtime types must match exactly, so a subclass instance never equals a base
        /// instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            SvrStateCameraAlarmInput p = obj as SvrStateCameraAlarmInput;
            if (p == null)
            {
                return false;
            }

            // Two null arrays are equal and skip the loop, but a null array never equals an empty
            // one.
            if (p.IVServerId != null || this.IVServerId != null)
            {
                if (this.IVServerId == null || p.IVServerId == null) return false;
                if (p.IVServerId.Length != this.IVServerId.Length) return false;
                for (int i = 0; i < this.IVServerId.Length; i++)
                {
                    // Entries are compared by position, so the same entries in another order are
                    // unequal, and string.Equals treats null and "" as different.
                    if (this.IVServerId[i] == null && p.IVServerId[i] == null) continue;
                    if (this.IVServerId[i] != null && p.IVServerId[i] == null) return false;
                    if (this.IVServerId[i] == null && p.IVServerId[i] != null) return false;
                    if (!string.Equals(this.IVServerId[i].InputNumber, p.IVServerId[i].InputNumber)) return false;
                    if (!string.Equals(this.IVServerId[i].Supervision, p.IVServerId[i].Supervision)) return false;
                    if (!string.Equals(this.IVServerId[i].TzId, p.IVServerId[i].TzId)) return false;
                    if (!string.Equals(this.IVServerId[i].TriggerAlarm, p.IVServerId[i].TriggerAlarm)) return false;
                    if (!string.Equals(this.IVServerId[i].TriggerEvent, p.IVServerId[i].TriggerEvent)) return false;
                    if (!string.Equals(this.IVServerId[i].ProcessorId, p.IVServerId[i].ProcessorId)) return false;
                    if (!string.Equals(this.IVServerId[i].ConditionID, p.IVServerId[i].ConditionID)) return false;
                }
            }
            return true;

        }
        public override int GetHashCode()
        {
            // A null array hashes to 0, while an empty array keeps the seed 17.
            if (IVServerId == null) return 0;
            unchecked
            {
                int hash = 17;
                foreach (var e in IVServerId)
                {
                    // Multiplying before the null skip lets a null entry still shift the hash, so
                    // [null, x] and [x] usually hash differently.
                    hash *= 31;
                    if (e == null) continue;
                    // Null fields hash like empty strings, which only adds collisions because
                    // Equals still tells them apart.
                    hash += (e.InputNumber ?? "").GetHashCode();
                    hash = hash * 31 + (e.Supervision ?? "").GetHashCode();
                    hash = hash * 31 + (e.TzId ?? "").GetHashCode();
                    hash = hash * 31 + (e.TriggerAlarm ?? "").GetHashCode();
                    hash = hash * 31 + (e.TriggerEvent ?? "").GetHashCode();
                    hash = hash * 31 + (e.ProcessorId ?? "").GetHashCode();
                    hash = hash * 31 + (e.ConditionID ?? "").GetHashCode();
                }
                return hash;
            }
        }
    }

    public class SvrStateCameraAlarmOutput
    {
        public string CameraOutputTitle = null;
        public string ChannelID = null;
        public string OutputID = null;
        public int DurationMs;
    }

    /// <summary>
    /// A field added here is ignored by equality and hashing unless matching lines go into both
    /// Equals and GetHashCode.
    /// </summary>
    public class IVServerId
    {
        public string ProcessorId = null;
        public string ConditionID = null;
        public string InputNumber = null;
        public string TriggerEvent = null;
        public string TriggerAlarm = null;
        public string Supervision = null;
        public string TzId = null;
    }
}
