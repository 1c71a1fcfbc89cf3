
/*
 * Holds EverFocus dynamic DNS settings as nullable fields and compares two instances field by
 * field. Each field's trailing comment gives its device element name, and a null field means the
 * value is unset.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    /// <summary>EverFocus-specific Dynamic DNS state.</summary>
    public class StateDeviceNetworkDdns
    {
        public Tvr20Enums.DdnsService? DdnsService; // "DSERVER"
        public string DvrName; // "DNAME"
        public string HostName; // "DHOST"
        public string Username; // "DID"
        public string Password; // "DPW"
        public bool? UsePassword; // "DPWENABLE"

        public override bool Equals(object obj)
        {
            // Check for the special cases.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            StateDeviceNetworkDdns right = obj as StateDeviceNetworkDdns;
            if (right == null)
            {
                return false;
            }

            // Two instances are equal only when every field matches. The lifted == treats two
            // nulls as equal, so a null UsePassword does not match false.
            return (this.DdnsService == right.DdnsService)
                && (this.DvrName == right.DvrName)
                && (this.HostName == right.HostName)
                && (this.Username == right.Username)
                && (this.Password == right.Password)
                && (this.UsePassword == right.UsePassword);
        }

        // Note: Overriding Equal() requires overriding GetHashCode().
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
