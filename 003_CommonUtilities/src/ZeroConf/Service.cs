using System;

namespace CommonUtilities.ZeroConf
{
    /// <summary>
    /// A DNS-SD service found while browsing; host name, port and address are filled in as it is resolved.
    /// </summary>
    public class Service
    {
        public Service(String name, String type, String domain, uint ifIndex)
        {
            Name = name;
            Type = type;
            Domain = domain;
            IfIndex = ifIndex;
        }

        public String Name { get; set; }

        public String Type { get; set; }

        public String Domain { get; set; }

        public uint IfIndex { get; set; }

        public String HostName { get; set; }

        public ushort Port { get; set; }

        public String Address { get; set; }
    }
}
