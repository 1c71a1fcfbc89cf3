using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CommonUtilities.General
{
    /// <summary>
    /// Looks at this machine's network set-up for panel discovery.
    /// </summary>
    public class DiagnoseDiscovery
    {
        /// <summary>
        /// The IPv4 addresses of this machine's network interfaces that are up.
        /// </summary>
        public static IPAddress[] GetThisMachinesIPAddresses()
        {
            List<IPAddress> addresses = new List<IPAddress>();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        addresses.Add(address.Address);
                    }
                }
            }
            return addresses.ToArray();
        }
    }
}
