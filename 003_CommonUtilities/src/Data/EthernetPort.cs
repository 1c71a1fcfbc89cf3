/*
 * Tracks one network adapter: its MAC address, a filter flag, and the panel IP addresses reached
 * through it, each with a ping state and a webservice state. Five lists are kept in step by
 * AddIPAddress, so index i in every list describes the same address. Status texts come from
 * IResources and are compared as strings. Callers add addresses, report ping and webservice
 * results through the Update methods, then read CanConnectToWebService or PerferredIPAddress,
 * whose getter recomputes the choice from the stored statuses on every read.
 */
using System;
using System.Collections.Generic;
using System.Net;
using CommonUtilities.General;
using System.Threading;
using CommonUtilities.Interfaces;

namespace CommonUtilities.Data
{
    /// <summary>
    /// The EthernetPort Class encapsulates each ethernet adapters
    /// status and a collection of ip addresses assigned to each adapter.
    /// It also provides an interface to support polling and capturing
    /// the state of connectivity with specific panels that are connected
    /// to the adapter at a given ip address.
    /// </summary>
    public class EthernetPort
    {
        /// <summary>
        /// Last chosen address; stays null until an Update call reports an HTTP or HTTPS success,
        /// the setter is used, or the search finds a good entry.
        /// </summary>
        private String _perferredIPAddress;
        /// <summary>
        /// Panel addresses in the order added; their indexes are the key into _wsState, _pingState,
        /// _pingStatus and _wsStatus.
        /// </summary>
        private List<String> _ipAddresses;
        private List<WebserviceStatus> _wsState;
        public enum WebserviceStatus
        {
            WS_NA=0,
            WS_Http=1,
            WS_Https=2,
            Ping_Failed=3
        };
        public enum PingStatus
        {
            Pinging=0,
            PingFailed=1,
            PingGood=2
        };
        private List<PingStatus> _pingState;
        /// <summary>
        /// Localized display texts; the _wsStatus entries are what DeterminePerferredIPAddress and
        /// CanConnectToWebService test against the HTTPGood and HTTPSGood resources.
        /// </summary>
        private List<String> _pingStatus;
        private List<String> _wsStatus;
        private string _macAddress;
        private bool _filter;
        /// <summary>
        /// Lock taken by the webservice-status reads and writes and by the preferred-address
        /// search; created once in the constructor.
        /// </summary>
        private object _mutex;
        private IResources _resources;

        // We have to determine the preferred IP address because we don't want to return a
        // LinkLocal IP address like 169.254.0.100 etc...
        public void DeterminePerferredIPAddress()
        {
            // Leaves the preferred address untouched when no entry is good. Otherwise it prefers a
            // good address whose first octet is not 169 and matches the first octet of one of this
            // machine's non-169 addresses, and falls back to the first good entry in list order.
            lock (this._mutex)
            {
            int connectionAttempts = 0;
           
            foreach (string str in this._wsStatus)
            {
                if (str == _resources.GetAppResource("HTTPSGood") || str == _resources.GetAppResource("HTTPGood"))
                {
                    connectionAttempts++;
                }
            }

            
           if (connectionAttempts > 0)
           {
               // First try to find an adapter that is not assigned a 169.254.*.* address.
               // If we find one look for a connection that was established while
               // using that adapter.  
               // We've common IP addresses to assure that we're not getting
               // confused when linklocal addresses may intermitantly exist
               // on the working network adapters
               IPAddress[] thisMachineIpAddresses = CommonUtilities.General.DiagnoseDiscovery.GetThisMachinesIPAddresses();

               bool foundSuitableIPAddress = false;
               string[] bits;
               foreach (IPAddress ipAdr in thisMachineIpAddresses)
               {
                   // An address string without dots, such as an IPv6 form, splits into one part
                   // that is the whole string, so it counts as not starting with 169.
                   bits = ipAdr.ToString().Split('.');
                   if (bits[0].CompareTo("169") != 0)
                   {
                       foundSuitableIPAddress = true;
                       break;
                   }
               }

               int i = 0;
               bool wsFound = false;
               if (foundSuitableIPAddress)
               {
                   foreach (String ws in this._wsStatus)
                   {
                       if (ws == _resources.GetAppResource("HTTPSGood") || ws == _resources.GetAppResource("HTTPGood"))
                       {
                           bits = this._ipAddresses[i].Split('.');
                           if (bits[0].CompareTo("169") != 0)
                           {
                               // Now if we have another adapter which matches the first
                               // octet of this connected address then use it as the preferred
                               // IP address
                               foreach (IPAddress ipAdr in thisMachineIpAddresses)
                               {
                                   string[] bitsSuffix = ipAdr.ToString().Split('.');
                                   if (bitsSuffix[0].CompareTo("169") != 0)
                                   {
                                       if (bitsSuffix[0].CompareTo(bits[0]) == 0)
                                       {
                                           this._perferredIPAddress = this._ipAddresses[i];
                                           wsFound = true;
                                           break;
                                       }

                                   }
                               }
                           }

                       }
                       
                       if (wsFound)
                       {
                           break;
                       }
                       
                       i++;
                   }
               }
               
                // Now if we have no connections or can't find a connected panel based on the
                // subnet of the host then we'll just assign the preferred address
                // to the first one that we connected using
               if(!wsFound)
               {
                   i = 0;
                   foreach (String ws in this._wsStatus)
                   {
                       if (ws == _resources.GetAppResource("HTTPSGood") || ws == _resources.GetAppResource("HTTPGood"))
                       {
                           this._perferredIPAddress = this._ipAddresses[i];
                           break;
                       }
                       i++;
                   }
               }
           }
            }
        }
        public String PerferredIPAddress
        {
            get
            {
                // Each read runs the full search under the lock, so a value stored by the setter
                // can be replaced on the next read when any entry is good.
                DeterminePerferredIPAddress();
                return _perferredIPAddress;
            }
            set { _perferredIPAddress = value; }
        }

        /// <summary>
        /// Appends one entry to all five lists together, which keeps their indexes aligned; the
        /// texts start as the Pinging and NotAvailable resources, so a non-null resources object is
        /// needed.
        /// </summary>
        public void AddIPAddress(String ipAddress)
        {
            _ipAddresses.Add(ipAddress);
            _pingStatus.Add(_resources.GetAppResource("Pinging"));
            _pingState.Add(PingStatus.Pinging);
            _wsState.Add(WebserviceStatus.WS_NA);
            _wsStatus.Add(_resources.GetAppResource("NotAvailable"));
        }
        /// <summary>
        /// Returns the list instance itself, so a caller adding or removing items breaks its
        /// alignment with the status lists; the same holds for the status getters below.
        /// </summary>
        public List<String> IPAddresses
        {
            get { return _ipAddresses; }
        }
        public List<WebserviceStatus> GetWSStatus()
        {
            return _wsState;
        }
        public List<PingStatus> GetPingStatus()
        {
            return _pingState;
        }
        public List<String> WSStatus
        {
            get { return _wsStatus; }
        }
        public bool CanConnectToWebService()
        {
                // lockTaken reports whether Monitor.Enter acquired the lock, so the finally
                // releases only a lock that is held, including on the early return true.
                System.Boolean lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(this._mutex, ref lockTaken);

                    foreach (String state in this._wsStatus)
                    {
                        // True as soon as any entry shows either good text; an empty list gives
                        // false.
                        if (state == _resources.GetAppResource("HTTPGood") || state == _resources.GetAppResource("HTTPSGood"))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                finally
                {
                    if (lockTaken) System.Threading.Monitor.Exit(this._mutex);
                }

        }

        /// <summary>
        /// Every entry equal to ipAddress is updated, not just the first; Http and Https also make
        /// that address preferred, while WS_NA and Ping_Failed only change the state. A null
        /// ipAddress throws when CompareTo is called on it.
        /// </summary>
        public void UpdateWSState(WebserviceStatus wsConnectionType, String ipAddress)
        {
            int i = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this._mutex, ref lockTaken);

                foreach (String str in this._ipAddresses)
                {
                    if (ipAddress.CompareTo(str) == 0)
                    {
                        this._wsState[i] = wsConnectionType;
                        if (wsConnectionType == WebserviceStatus.WS_Https)
                        {
                            this._perferredIPAddress = ipAddress;
                            this._wsState[i] = WebserviceStatus.WS_Https;
                        }
                        if (wsConnectionType == WebserviceStatus.WS_Http)
                        {
                            this._perferredIPAddress = ipAddress;
                            this._wsState[i] = WebserviceStatus.WS_Http;
                        }
                        if (wsConnectionType == WebserviceStatus.Ping_Failed)
                        {
                            this._wsState[i] = WebserviceStatus.Ping_Failed;
                        }
                    }
                    i++;

                }
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this._mutex);
            }
        }

        /// <summary>
        /// Stores the display text at each matching index and derives the enum from it: the
        /// HTTPSGood or HTTPGood resource sets the state and the preferred address, the literal
        /// text Ping_Failed sets Ping_Failed, and any other text leaves the state as it was.
        /// </summary>
        public void UpdateWSStatus(String wsStatus, String ipAddress)
        {
            int i = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this._mutex, ref lockTaken);

                foreach (String str in this._ipAddresses)
                {
                    if (ipAddress.CompareTo(str) == 0)
                    {
                        this._wsStatus[i] = wsStatus;
                        if (wsStatus == _resources.GetAppResource("HTTPSGood"))
                        {
                            this._perferredIPAddress = ipAddress;
                            this._wsState[i] = WebserviceStatus.WS_Https;
                        }
                        if (wsStatus == _resources.GetAppResource("HTTPGood"))
                        {
                            this._perferredIPAddress = ipAddress;
                            this._wsState[i] = WebserviceStatus.WS_Http;
                        }
                        if (wsStatus == "Ping_Failed")
                        {
                            this._wsState[i] = WebserviceStatus.Ping_Failed;
                        }
                    }
                    i++;

                }
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this._mutex);
            }
        }

        /// <summary>
        /// Updates only the first matching address; status true records PingGood, false PingFailed,
        /// and pingStatus is stored as the display text. An address not in the list changes
        /// nothing.
        /// </summary>
        public void UpdatePingStatus(bool status,String pingStatus, String ipAddress)
        {
            int i = 0;

            foreach (String str in this._ipAddresses)
            {
                if (ipAddress.CompareTo(str) == 0)
                {
                    if (status)
                    {
                        this._pingState[i] = PingStatus.PingGood;
                    }
                    else 
                    {
                        this._pingState[i] = PingStatus.PingFailed;
                    }
                    this._pingStatus[i] = pingStatus;
                    break;
                }
                i++;
            }
        }

        public String GetIPAddressesForDisplay()
        {
            string ipAdrList = string.Empty;
            foreach (string str in this._ipAddresses)
            {
                if (ipAdrList.Length > 0)
                {
                    ipAdrList += '\n';
                }

               ipAdrList += str;
            }
            return ipAdrList;
        }
        public String MacAddress
        {
            get
            {
                return this._macAddress;
            }
            set
            {
                this._macAddress = value;
            }

        }

        public bool Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                _filter = value;
            }
        }

        public EthernetPort(IResources resource)
        {
            this._resources = resource;
            this._mutex = new object();
            this._pingState = new List<PingStatus>();
            this._wsState = new List<WebserviceStatus>();
            this._wsStatus = new List<string>();
            this._pingStatus = new List<string>();
            this._ipAddresses = new List<String>();
        }

        ~EthernetPort()
        {

        }
    }
}
