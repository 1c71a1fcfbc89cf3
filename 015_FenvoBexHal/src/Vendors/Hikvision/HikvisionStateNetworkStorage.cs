using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Network disk state of a recorder: the eight network disk slots.
    /// </summary>
    public class HikvisionStateNetworkStorage
    {
        /// <summary>
        /// Number of network disk slots the device keeps.
        /// </summary>
        public const int NetHDDCount = 8;

        public bool IsNetHDDSupported;
        public List<HikvisionStateNetHDD> NetHDDState = new List<HikvisionStateNetHDD>();

        /// <summary>
        /// Resets the state to eight empty slots.
        /// </summary>
        public void InitStateNetHDD()
        {
            NetHDDState = new List<HikvisionStateNetHDD>();
            for (int i = 0; i < NetHDDCount; i++)
            {
                NetHDDState.Add(new HikvisionStateNetHDD());
            }
        }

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
            HikvisionStateNetworkStorage other = obj as HikvisionStateNetworkStorage;
            if (other == null)
                return false;

            return ConfigUtilities.GetXML(typeof(HikvisionStateNetworkStorage), other).Equals(ConfigUtilities.GetXML(typeof(HikvisionStateNetworkStorage), this));
        }
    }
}
