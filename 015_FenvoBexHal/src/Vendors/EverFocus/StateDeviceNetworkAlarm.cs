
namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>Everfocus-specific state serialized tto/from state schema XML, without wrapper.</summary>
    public class StateDeviceNetworkAlarm
    {
        public string Recipient1IpAddress;  // "IP1"
        public string Recipient2IpAddress;  // "IP2"
        public string Recipient3IpAddress;  // "IP3"
        public Tvr20Enums.Protocol? Protocol; // "NETWORKPROTOCOL"
        public int? Port;                   // "PORTNUM"

        /// <remarks>This doesn't really belong in this struct; it should be a system-level state, and an independent field.</remarks>
        public string NetworkId;        // "SID"

        /// <summary>
        /// Equality requires the exact runtime type and equal values in every field, NetworkId
        /// included. Two nulls match, and null against a value does not.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Check for the special cases.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            var right = obj as StateDeviceNetworkAlarm;
            if (right == null)
            {
                return false;
            }

            // IP addresses are compared as raw strings, so differently formatted forms of the same
            // address count as different. New fields must be added here to be detected as changes.
            return (Recipient1IpAddress == right.Recipient1IpAddress)
                && (Recipient2IpAddress == right.Recipient2IpAddress)
                && (Recipient3IpAddress == right.Recipient3IpAddress)
                && (Protocol == right.Protocol)
                && (Port == right.Port)
                && (NetworkId == right.NetworkId);
        }

        // Note: Overriding Equal() requires overriding GetHashCode().
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
