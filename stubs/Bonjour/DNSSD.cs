// Stand-in for Apple's Bonjour (DNS-SD) COM interop library (namespace Bonjour): the members the
// DNS-SD browser of CommonUtilities calls. It sends nothing on the network: Browse, Resolve and
// GetAddrInfo answer, on a worker thread as the real library does, from the services listed in
// BonjourServices.txt beside this assembly (or the file named by the BONJOUR_SERVICES variable).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Bonjour
{
    [Flags]
    public enum DNSSDFlags
    {
        kDNSSDFlagsMoreComing = 0x1
    }

    public enum DNSSDAddressFamily
    {
        kDNSSDAddressFamily_IPv4 = 1
    }

    public enum DNSSDError
    {
        kDNSSDError_NoSuchName = -65538
    }

    public delegate void _IDNSSDEvents_ServiceFoundEventHandler(DNSSDService browser, DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain);
    public delegate void _IDNSSDEvents_ServiceLostEventHandler(DNSSDService browser, DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain);
    public delegate void _IDNSSDEvents_ServiceResolvedEventHandler(DNSSDService service, DNSSDFlags flags, uint ifIndex, string fullname, string hostname, ushort port, TXTRecord record);
    public delegate void _IDNSSDEvents_AddressFoundEventHandler(DNSSDService service, DNSSDFlags flags, uint ifIndex, string hostname, DNSSDAddressFamily addressFamily, string address, uint ttl);
    public delegate void _IDNSSDEvents_OperationFailedEventHandler(DNSSDService service, DNSSDError error);

    /// <summary>
    /// The TXT record of a resolved service; the listed services carry none.
    /// </summary>
    public class TXTRecord
    {
    }

    /// <summary>
    /// Receives the answers of the DNS-SD operations.
    /// </summary>
    public class DNSSDEventManager
    {
        public event _IDNSSDEvents_ServiceFoundEventHandler ServiceFound;
        /// <summary>
        /// This stub never raises ServiceLost, so a browsed service is never reported as gone;
        /// Bonjour reports services that leave the network.
        /// </summary>
        public event _IDNSSDEvents_ServiceLostEventHandler ServiceLost;
        public event _IDNSSDEvents_ServiceResolvedEventHandler ServiceResolved;
        public event _IDNSSDEvents_AddressFoundEventHandler AddressFound;
        public event _IDNSSDEvents_OperationFailedEventHandler OperationFailed;

        internal void RaiseServiceFound(DNSSDService browser, DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain)
        {
            ServiceFound?.Invoke(browser, flags, ifIndex, serviceName, regtype, domain);
        }

        internal void RaiseServiceResolved(DNSSDService service, DNSSDFlags flags, uint ifIndex, string fullname, string hostname, ushort port, TXTRecord record)
        {
            ServiceResolved?.Invoke(service, flags, ifIndex, fullname, hostname, port, record);
        }

        internal void RaiseAddressFound(DNSSDService service, DNSSDFlags flags, uint ifIndex, string hostname, DNSSDAddressFamily addressFamily, string address, uint ttl)
        {
            AddressFound?.Invoke(service, flags, ifIndex, hostname, addressFamily, address, ttl);
        }

        internal void RaiseOperationFailed(DNSSDService service, DNSSDError error)
        {
            OperationFailed?.Invoke(service, error);
        }
    }

    /// <summary>
    /// A DNS-SD connection; each operation returns a new one that Stop ends.
    /// </summary>
    public class DNSSDService
    {
        private const string DOMAIN = "local.";
        /// <summary>
        /// Every address answer carries this fixed time to live, where the real library passes the
        /// record's own TTL.
        /// </summary>
        private const uint TTL = 120;

        private volatile bool _stopped;

        private class Entry
        {
            public string Name;
            public string Type;
            public string HostName;
            public ushort Port;
            public string Address;
        }

        public DNSSDService Browse(DNSSDFlags flags, uint ifIndex, string regtype, string domain, DNSSDEventManager eventManager)
        {
            DNSSDService operation = new DNSSDService();
            operation.Answer(() =>
            {
                List<Entry> found = ReadServices().FindAll(e => e.Type == regtype);
                for (int i = 0; i < found.Count; i++)
                {
                    DNSSDFlags more = i < found.Count - 1 ? DNSSDFlags.kDNSSDFlagsMoreComing : 0;
                    eventManager.RaiseServiceFound(operation, flags | more, ifIndex, found[i].Name, regtype, domain ?? DOMAIN);
                }
            });
            return operation;
        }

        public DNSSDService Resolve(DNSSDFlags flags, uint ifIndex, string serviceName, string regtype, string domain, DNSSDEventManager eventManager)
        {
            DNSSDService operation = new DNSSDService();
            operation.Answer(() =>
            {
                Entry entry = ReadServices().Find(e => e.Name == serviceName && e.Type == regtype);
                if (entry == null)
                {
                    eventManager.RaiseOperationFailed(operation, DNSSDError.kDNSSDError_NoSuchName);
                    return;
                }
                string fullName = string.Format("{0}.{1}.{2}", entry.Name, entry.Type, domain ?? DOMAIN);
                eventManager.RaiseServiceResolved(operation, flags, ifIndex, fullName, entry.HostName, entry.Port, new TXTRecord());
            });
            return operation;
        }

        public DNSSDService GetAddrInfo(DNSSDFlags flags, uint ifIndex, DNSSDAddressFamily addressFamily, string hostName, DNSSDEventManager eventManager)
        {
            DNSSDService operation = new DNSSDService();
            operation.Answer(() =>
            {
                Entry entry = ReadServices().Find(e => e.HostName == hostName);
                // Only IPv4 is answered here, and any other family fails with NoSuchName; the real
                // library also looks up IPv6 addresses.
                if (entry == null || addressFamily != DNSSDAddressFamily.kDNSSDAddressFamily_IPv4)
                {
                    eventManager.RaiseOperationFailed(operation, DNSSDError.kDNSSDError_NoSuchName);
                    return;
                }
                eventManager.RaiseAddressFound(operation, flags, ifIndex, entry.HostName, addressFamily, entry.Address, TTL);
            });
            return operation;
        }

        public void Stop()
        {
            // This only keeps an answer that has not yet begun from running, and an answer already
            // under way still raises its events; the real Stop ends the operation and its
            // callbacks.
            _stopped = true;
        }

        private void Answer(Action answer)
        {
            Thread thread = new Thread(() =>
            {
                if (!_stopped)
                {
                    answer();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private static List<Entry> ReadServices()
        {
            string path = Environment.GetEnvironmentVariable("BONJOUR_SERVICES");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Path.GetDirectoryName(typeof(DNSSDService).Assembly.Location), "BonjourServices.txt");
            }

            List<Entry> entries = new List<Entry>();
            if (!File.Exists(path))
            {
                return entries;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] fields = line.Split('|');
                if (line.StartsWith("#") || fields.Length != 5)
                {
                    continue;
                }
                entries.Add(new Entry { Name = fields[0].Trim(), Type = fields[1].Trim(), HostName = fields[2].Trim(), Port = ushort.Parse(fields[3].Trim()), Address = fields[4].Trim() });
            }
            return entries;
        }
    }
}
