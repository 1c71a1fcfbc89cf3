/*
 * Holds network settings in three groups: the main interface with its static and DHCP addressing,
 * a service port with its own static addressing, and an alarm server connection, plus a network
 * type priority. Equals compares every field with its counterpart, and two instances are equal
 * only when all of them match, with null as a distinct value.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// Structure containing network information.
    /// </summary>
    public class StateDeviceNetwork
    {
        /// <summary>
        /// Only the main interface keeps DHCP addresses alongside its static ones. The service port
        /// group further down stores static addresses only.
        /// </summary>
        public Mv3PlusHttpEnums.NetworkType? NetworkType;
        public string StaticIpAddress;
        public string StaticSubnetMask;
        public string StaticGateway;
        public string StaticDnsServer1;
        public string StaticDnsServer2;
        public string DhcpIpAddress;
        public string DhcpSubnetMask;
        public string DhcpGateway;
        public string DhcpDnsServer1;
        public string DhcpDnsServer2;
        public string Username;
        /// <summary>
        /// Records only whether a password is used. This class holds no password text.
        /// </summary>
        public bool? UsePassword;
        public int? HttpPort;
        public Mv3PlusHttpEnums.BandwidthLimit? BandwidthLimit;
        
        //service port
        public Mv3PlusHttpEnums.NetworkType? ServicePortNetworkType;
        /// <summary>
        /// Each service port field is compared in Equals only with the same service port field on
        /// the other instance, never with the main interface fields.
        /// </summary>
        public string ServicePortStaticIpAddress;
        public string ServicePortStaticSubnetMask;
        public string ServicePortStaticGateway;
        public string ServicePortStaticDnsServe1;
        public string ServicePortStaticDnsServer2;
        public string ServicePortUsername;
        public bool? ServicePortUsePassword;
        public int? ServicePortHttpPort;
        public Mv3PlusHttpEnums.BandwidthLimit? ServicePortBandwidthLimit;

        //surveillance port
        public string AlarmServerIpAddress;
        /// <summary>
        /// Stored as given. This class applies no range limit to the port or polling values.
        /// </summary>
        public int? AlarmServerPort;
        public Mv3PlusHttpEnums.AlarmServerType? AlarmServerType;
        public int? PollingTime;

        /// <summary>
        /// Included in Equals like every other field, so a difference in priority alone makes two
        /// instances unequal.
        /// </summary>
        public int? NetworkTypePriority;

        /// <summary>
        /// Equals override
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //
            // See the full list of guidelines at
            //   http://go.microsoft.com/fwlink/?LinkID=85237
            // and also the guidance for operator== at
            //   http://go.microsoft.com/fwlink/?LinkId=85238
            //

            if (obj == null || GetType() != obj.GetType())
            {
                // A null argument, or a different runtime type including a subclass, is never
                // equal.
                return false;
            }

            var item = obj as StateDeviceNetwork;
            if (item == null)
            {
                return false;
            }

            if ((NetworkType == item.NetworkType)
                && (StaticIpAddress == item.StaticIpAddress)
                && (StaticSubnetMask == item.StaticSubnetMask)
                && (StaticGateway == item.StaticGateway)
                && (StaticDnsServer1 == item.StaticDnsServer1)
                && (StaticDnsServer2 == item.StaticDnsServer2)
                && (DhcpIpAddress == item.DhcpIpAddress)
                && (DhcpSubnetMask == item.DhcpSubnetMask)
                && (DhcpGateway == item.DhcpGateway)
                && (DhcpDnsServer1 == item.DhcpDnsServer1)
                && (DhcpDnsServer2 == item.DhcpDnsServer2)
                && (Username == item.Username)
                && (UsePassword == item.UsePassword)
                && (HttpPort == item.HttpPort)
                && (BandwidthLimit == item.BandwidthLimit)
                && (ServicePortNetworkType == item.ServicePortNetworkType)
                && (ServicePortStaticIpAddress == item.ServicePortStaticIpAddress)
                && (ServicePortStaticSubnetMask == item.ServicePortStaticSubnetMask)
                && (ServicePortStaticGateway == item.ServicePortStaticGateway)
                && (ServicePortStaticDnsServe1 == item.ServicePortStaticDnsServe1)
                && (ServicePortStaticDnsServer2 == item.ServicePortStaticDnsServer2)
                && (ServicePortUsername == item.ServicePortUsername)
                && (ServicePortUsePassword == item.ServicePortUsePassword)
                && (ServicePortHttpPort == item.ServicePortHttpPort)
                && (ServicePortBandwidthLimit == item.ServicePortBandwidthLimit)
                && (AlarmServerType == item.AlarmServerType)
                && (AlarmServerPort == item.AlarmServerPort)
                && (PollingTime == item.PollingTime)
                && (AlarmServerIpAddress == item.AlarmServerIpAddress)
                && (NetworkTypePriority == item.NetworkTypePriority))
                return true;
            // Reached as soon as any one of the thirty compared fields differs.
            return false;
        }

        /// <summary>
        /// Hash Override.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Defers to the inherited hash and reads none of the fields above.
            return base.GetHashCode();
        }
    }
}
