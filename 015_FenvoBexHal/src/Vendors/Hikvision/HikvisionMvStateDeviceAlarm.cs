/*
 * Holds a device's alarm state in plain public fields: lists of digital inputs, outputs and analog
 * inputs, two bool lists, and one J1939 block with its own list of type assignments. Each class
 * compares itself to another by turning both objects into XML with ConfigUtilities.GetXML and
 * comparing the strings. Each class also has a Copy that overwrites its own fields from a source.
 * Copy on the outer class walks down into its child objects but only updates elements that already
 * exist in this instance. It never adds or removes list entries, so the lists must be sized before
 * copying.
 */
using System;
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Root of the alarm state. Its list fields start empty, and nothing here resizes them.
    /// </summary>
    public class HikvisionMvStateDeviceAlarm
    {
        /// <summary>
        /// Copy updates these lists element by element, so each entry is paired with the source
        /// entry at the same index.
        /// </summary>
        public List<HikvisionMvStateDeviceAlarmInputDigital> InputsDigital = new List<HikvisionMvStateDeviceAlarmInputDigital>();
        public List<HikvisionMvStateDeviceAlarmOutput> Outputs = new List<HikvisionMvStateDeviceAlarmOutput>();
        public List<HikvisionMvStateDeviceAlarmInputAnalog> InputsAnalog = new List<HikvisionMvStateDeviceAlarmInputAnalog>();
        public HikvisionMvStateDeviceAlarmJ1939 J1939 = new HikvisionMvStateDeviceAlarmJ1939();
        public List<bool> AccelerateAlarmTrigger = new List<bool>();
        public List<bool> AccelerateAlarmFaultedLed = new List<bool>();

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two instances are equal when ConfigUtilities.GetXML produces the same string for both,
        /// so the result depends on what that serializer writes and not on object identity. An
        /// argument of another type makes the cast throw InvalidCastException instead of returning
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceAlarm sourceAlarm = (HikvisionMvStateDeviceAlarm)obj;
            string source = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarm), sourceAlarm);
            string destination = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarm), this);
            return source.Equals(destination);
        }

        /// <summary>
        /// Copies into the existing children in place. Every loop runs over this instance's counts
        /// and indexes the source with the same index, so the source must have at least as many
        /// entries in each list, or indexing throws ArgumentOutOfRangeException. Extra source
        /// entries are ignored: with 2 digital inputs here and 4 in the source, only the first 2
        /// are updated.
        /// </summary>
        public void Copy(HikvisionMvStateDeviceAlarm source)
        {
            // The J1939 block is copied first, through its own Copy, which also copies its
            // assignment list element by element.
            this.J1939.Copy(source.J1939);
            for (int i = 0; i < InputsDigital.Count; i++)
            {
                // A null element ends the loop instead of being skipped, so the first null element
                // and every element after it are left unchanged.
                if (InputsDigital[i] == null) { break; }
                InputsDigital[i].Copy(source.InputsDigital[i]);

            }
            for (int i = 0; i < Outputs.Count; i++)
            {
                if (Outputs[i] == null) { break; }
                Outputs[i].Copy(source.Outputs[i]);
            }
            for (int i = 0; i < InputsAnalog.Count; i++)
            {
                if (InputsAnalog[i] == null) { break; }
                InputsAnalog[i].Copy(source.InputsAnalog[i]);
            }
            for (int i = 0; i < InputsAnalog.Count; i++)
            {
                AccelerateAlarmTrigger[i] = source.AccelerateAlarmTrigger[i];
            }
            for (int i = 0; i < InputsAnalog.Count; i++)
            {
                AccelerateAlarmFaultedLed[i] = source.AccelerateAlarmFaultedLed[i];
            }
        }
    }

    /// <summary>
    /// One digital alarm input. The nullable fields let a value be absent, and Copy carries a null
    /// across just like a value.
    /// </summary>
    public class HikvisionMvStateDeviceAlarmInputDigital
    {
        public string AlarmTitle;

        public int? SensorType;
        public bool? IsInActive;
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceAlarmInputDigital sourceAlarmInputDigital = (HikvisionMvStateDeviceAlarmInputDigital)obj;
            string source = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmInputDigital), sourceAlarmInputDigital);
            string destination = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmInputDigital), this);
            return source.Equals(destination);
        }
        public void Copy(HikvisionMvStateDeviceAlarmInputDigital source)
        {
            this.AlarmTitle = source.AlarmTitle;
            this.SensorType = source.SensorType;
            this.IsInActive = source.IsInActive;
        }

    }

    public class HikvisionMvStateDeviceAlarmOutput
    {

        public string AlarmTitle;
        public bool? IsInActive;
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceAlarmOutput sourceAlarmOutput = (HikvisionMvStateDeviceAlarmOutput)obj;
            string source = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmOutput), sourceAlarmOutput);
            string destination = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmOutput), this);
            return source.Equals(destination);
        }
        public void Copy(HikvisionMvStateDeviceAlarmOutput source)
        {
            this.AlarmTitle = source.AlarmTitle;
            this.IsInActive = source.IsInActive;
        }
    }
    public class HikvisionMvStateDeviceAlarmInputAnalog
    {
        public string AlarmTitle;
        public int? TriggerLevel;
        public int? TriggerType;
        public int? CurrentLevel;
        public bool? IsInActive;
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceAlarmInputAnalog sourceAlarmInputAnalog = (HikvisionMvStateDeviceAlarmInputAnalog)obj;
            string source = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmInputAnalog), sourceAlarmInputAnalog);
            string destination = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmInputAnalog), this);
            return source.Equals(destination);
        }
        public void Copy(HikvisionMvStateDeviceAlarmInputAnalog source)
        {
            this.AlarmTitle = source.AlarmTitle;
            this.TriggerLevel = source.TriggerLevel;
            this.TriggerType = source.TriggerType;
            this.CurrentLevel = source.CurrentLevel;
            this.IsInActive = source.IsInActive;
        }
    }
    /// <summary>
    /// J1939 block of the alarm state. Its flag and numeric fields are not nullable, so a copy
    /// always overwrites them with a value.
    /// </summary>
    public class HikvisionMvStateDeviceAlarmJ1939
    {
        public bool Enabled;
        public int ExtentionStatus;
        public int MemoryStatus;
        public string TypeName1;
        public string TypeName2;
        public string TypeName3;
        public string TypeName4;
        public string LibraryVersion;
        public string MvbVersion;
        public int WorkMode;

        public List<HikvisionMvStateDeviceAlarmJ1939Assign> TypeAssignments = new List<HikvisionMvStateDeviceAlarmJ1939Assign>();
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceAlarmJ1939 sourceAlarmJ1939 = (HikvisionMvStateDeviceAlarmJ1939)obj;
            string source = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmJ1939), sourceAlarmJ1939);
            string destination = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmJ1939), this);
            return source.Equals(destination);
        }
        public void Copy(HikvisionMvStateDeviceAlarmJ1939 source)
        {
            this.Enabled = source.Enabled;
            this.ExtentionStatus = source.ExtentionStatus;
            this.MemoryStatus = source.MemoryStatus;
            this.TypeName1 = source.TypeName1;
            this.TypeName2 = source.TypeName2;
            this.TypeName3 = source.TypeName3;
            this.TypeName4 = source.TypeName4;
            this.LibraryVersion = source.LibraryVersion;
            this.MvbVersion = source.MvbVersion;
            this.WorkMode = source.WorkMode;
            // Same in-place rule as the outer Copy: the loop is bounded by this list's count and
            // the source list must be at least as long. Unlike the alarm input loops, nothing
            // stops the loop at a null element.
            for (int i = 0; i < TypeAssignments.Count; i++)
            {
                TypeAssignments[i].Copy(source.TypeAssignments[i]);
            }
        }
    }
    /// <summary>
    /// One type assignment inside the J1939 block, held in TypeAssignments. Its TypeId may be null.
    /// </summary>
    public class HikvisionMvStateDeviceAlarmJ1939Assign
    {
        public bool Enabled;
        public string MessageName;
        public int? TypeId;
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            HikvisionMvStateDeviceAlarmJ1939Assign sourceAlarmJ1939Assign = (HikvisionMvStateDeviceAlarmJ1939Assign)obj;
            string source = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmJ1939Assign), sourceAlarmJ1939Assign);
            string destination = ConfigUtilities.GetXML(typeof(HikvisionMvStateDeviceAlarmJ1939Assign), this);
            return source.Equals(destination);
        }
        public void Copy(HikvisionMvStateDeviceAlarmJ1939Assign source)
        {
            this.Enabled = source.Enabled;
            this.MessageName = source.MessageName;
            this.TypeId = source.TypeId;
        }
    }
}
