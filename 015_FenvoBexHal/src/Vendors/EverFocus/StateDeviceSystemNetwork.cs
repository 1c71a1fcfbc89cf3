/*
 * Holds network identity strings, such as the device name, MAC and IP addresses, DDNS and e-mail
 * setup, and compares instances by value.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemNetwork
    {
        public string DvrName;
        public string NetworkId;
        public string MacAddress;
        public string IpAddress;
        public string Ddns;
        public string EmailSetup;
        public string Recipient1IpAddress;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemNetwork;

            if (other == null)
            {
                return false;
            }

            // All seven strings are compared with ordinal, case-sensitive string equality. A MAC
            // text that differs only in letter case or separators therefore does not match, and
            // null equals only null.
            return DvrName == other.DvrName
                && NetworkId == other.NetworkId
                && MacAddress == other.MacAddress
                && IpAddress == other.IpAddress
                && Ddns == other.Ddns
                && EmailSetup == other.EmailSetup
                && Recipient1IpAddress == other.Recipient1IpAddress;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
