using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// PoE power state of a Netra PoE switch recorder (NTS 20xx/60xx): automatic PoE mode and the
    /// ports.
    /// </summary>
    public class HikvisionStateNetraPoEPowerSwitch
    {
        /// <summary>
        /// How an IP camera on a PoE port is added: Internal is plug and play on the recorder's own
        /// switch network (device add mode 0), Normal is added by address (1).
        /// </summary>
        public enum IpcAddModesTypes
        {
            Internal = 0,
            Normal = 1
        }

        public bool IsPoEPowerSwitch;
        public int TotalPowerPorts;
        public bool AutoPoeModeEnable;
        public List<StateNetraPoEPowerPort> PowerPortList = new List<StateNetraPoEPowerPort>();

        /// <summary>
        /// Hashing stays reference-based while Equals compares the serialized content.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Two states are equal when their serialized XML is the same.
        /// </summary>
        public override bool Equals(object obj)
        {
            HikvisionStateNetraPoEPowerSwitch other = obj as HikvisionStateNetraPoEPowerSwitch;
            if (other == null)
                return false;

            return ConfigUtilities.GetXML(typeof(HikvisionStateNetraPoEPowerSwitch), other).Equals(ConfigUtilities.GetXML(typeof(HikvisionStateNetraPoEPowerSwitch), this));
        }
    }
}
