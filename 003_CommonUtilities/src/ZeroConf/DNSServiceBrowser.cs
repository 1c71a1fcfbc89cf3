using Bonjour;

using CommonUtilities.Data;
using CommonUtilities.Interfaces;

using log4net;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;


namespace CommonUtilities.ZeroConf
{
    /// <summary>
    /// Browser to discover DNSSD services
    /// </summary>
    public partial class DNSServiceBrowser : IDiscoveryService
    {
        /// <summary>
        /// These are called from the discovery callbacks, not on the interface thread.
        /// </summary>
        public delegate void ReportDevicesFound(Service netService);
        public delegate void ReportDevicesLost(Service netService);

        /// <summary>
        /// Created per instance, while the discovery objects and callbacks are static and shared.
        /// </summary>
        private ILog _diag;

        private static DNSSDEventManager _eventManager = null;
        private static DNSSDService _service = null;
        private static DNSSDService _browser = null;
        private static DNSSDService _resolver = null;
        private static bool _moreComing;

        private static ReportDevicesLost _reportDeviceLostToUser;
        private static ReportDevicesFound _reportDevicesToUser;
        private object _serviceListMutex;

        //TruPortal panels must be filtered by their keep panel id instead of serial number, hence why the specialized filter
        private string _panelFilter;

        /// <summary>
        /// Names already sent to Resolve; ResolveService adds to it.
        /// </summary>
        private List<string> _resolveByMAC;
        /// <summary>
        /// Names that already started an address lookup; ServiceResolved adds to it.
        /// </summary>
        private List<string> _resolvedByMAC;

        private static List<Service> _serviceList;
        private static DateTime _timeStampLastResolution;
        private static DateTime _timeStampLastServiceFound;

        public bool MoreComing
        {
            get
            {
                
                DateTime now = DateTime.Now;

                // Ticks is zero only while no timestamp has been set, so the timeout never ends
                // discovery before StartDiscovery has stamped the time.
                if (_timeStampLastResolution.Ticks > 0)
                {
                    //Added a new check for if it's been > 10 seconds since last address resolution. 10 is a weird number but any higher (20) was too slow and any lower has the risk of not reporting devices. This is a bandaid (band-stick?) fix.
                    TimeSpan ts = new TimeSpan(now.Ticks - _timeStampLastResolution.Ticks);
                    // Ten seconds without a resolution forces MoreComing to false even if the
                    // library never clears it. For example, a last resolution at 12:00:00 read at
                    // 12:00:11 gives 11 seconds, so the result is false.
                    if (ts.TotalSeconds > 10)
                        _moreComing = false;
                }
                return _moreComing;
            }
            set { _moreComing = value; }
        }

        public ReportDevicesLost ReportDeviceLost { get { return _reportDeviceLostToUser; } set { _reportDeviceLostToUser = value; } }

        public ReportDevicesFound ReportDevices { get { return _reportDevicesToUser; } set { _reportDevicesToUser = value; } }
  
        /// <summary>
        /// Holds the ServiceResolved arguments so GetAddrInfoThread can use them on another thread.
        /// </summary>
        private class DNSSDServiceInfo
        {
            public DNSSDServiceInfo(DNSSDService sref, DNSSDFlags flags, uint ifIndex, String fullName, String hostName, ushort port, TXTRecord txtRecord)
            {
                _sref = sref;
                _flags = flags;
                _ifIndex = ifIndex;
                _fullName = fullName;
                _hostName = hostName;
                _port = port;
                _txtRecord = txtRecord;
            }

            private DNSSDService _sref;
            private DNSSDFlags _flags;
            private UInt32 _ifIndex;
            private String _fullName;
            private String _hostName;
            private UInt16 _port;
            private TXTRecord _txtRecord;

            #region Properties

            public DNSSDService Sref
            {
                get { return _sref; }
                set { _sref = value; }
            }
            public DNSSDFlags Flags
            {
                get { return _flags; }
                set { _flags = value; }
            }
            public UInt32 IfIndex
            {
                get { return _ifIndex; }
                set { _ifIndex = value; }
            }
            public String FullName
            {
                get { return _fullName; }
                set { _fullName = value; }
            }
            public String HostName
            {
                get { return _hostName; }
                set { _hostName = value; }
            }
            public UInt16 Port
            {
                get { return _port; }
                set { _port = value; }
            }
            public TXTRecord TxtRecord
            {
                get { return _txtRecord; }
                set { _txtRecord = value; }
            }
            #endregion
        }

        public DNSServiceBrowser()
        {
            // The resolver and service list are static. Creating a new browser replaces the list
            // that every instance shares.
            _resolver = null;
            _serviceListMutex = new object();
            _serviceList = new List<Service>();
            _moreComing = true;
            _diag = Diagnostics.Logger.Create(this);
        }

        /// <summary>
        /// StopDiscovery()
        /// Resets the service. 
        /// </summary>
        public void StopDiscovery()
        {
            if (_browser != null)
            {
                _browser.Stop();
                if (_resolver != null)
                {
                    _resolver.Stop();
                }
            }

            // Dispose runs even when no browser was started, so StopDiscovery is also used to
            // reset state before a new search.
            Dispose(true);

            lock (_serviceListMutex)
            {
                // The list is cleared under the lock because resolve threads and callbacks may
                // still be adding to it or reading it.
                _serviceList.Clear();
            }
        }

        /// <summary>
        /// StartDiscovery()
        /// Starts searching for services.
        /// </summary>
        public Results StartDiscovery(Constants.FILTER_BY_PANEL_TYPE filterByType)
        {
            Results result = new Results();
            result.Success = false;
            try
            {
               // The start is attempted only when the Windows service named "Bonjour Service" is
               // found and running.
               result = IsBonjourInstalledAndRunning();
               if (result.Success)
               {
                    // Stopping first clears the list and the old browser, so a repeated start
                    // never keeps services from an earlier search.
                    StopDiscovery();
                    Initialize(filterByType);

                    _timeStampLastServiceFound = _timeStampLastResolution = DateTime.Now;
                    // Timestamps are set before Browse starts, so callbacks that fire at once
                    // compare against the current time rather than an older session.
                    _browser = _service.Browse(0, 0, "_http._tcp", null, _eventManager);

                    result.Success = true;
               }
            }
            catch (Exception ex)
            {
                //We can't get the bonjour service if bonjour is not installed, so we don't want to prompt them as if they can correct it.
                UInt32 code = (UInt32)Marshal.GetHRForException(ex);
                // This COM result means the Bonjour component could not be created. It gets the
                // not-installed message code; any other exception keeps only the message text with
                // Success false.
                if (code == 0x80040154) //BONJOUR NOT INSTALLED CODE
                {
                    result.MessageCode = Constants.ERROR_MESSAGE_CODE.BONJOUR_NOT_INSTALLED;
                    result.Success = false;
                } 

                result.Message = ex.Message;
                _diag.Error("Caught an exception in Start() - " + ex.Message);
            }

            return result;
        }

        private Results IsBonjourInstalledAndRunning()
        {
            Results result = new Results();
            result.Success = false;

            ServiceController sc = null;
            
            try
            {
                sc = new ServiceController("Bonjour Service");
                if (sc.Status.Equals(ServiceControllerStatus.Running))
                {
                    result.Success = true;
                }
                else
                {
                    result.MessageCode = Constants.ERROR_MESSAGE_CODE.BONJOUR_NOT_RUNNING;
                }
                sc.Refresh();
            }
            catch (InvalidOperationException)
            {
                // ServiceController throws InvalidOperationException when no service of that name
                // exists, which is read here as not installed.
                result.MessageCode = Constants.ERROR_MESSAGE_CODE.BONJOUR_NOT_INSTALLED;
            }
            catch (Exception ex)
            {
                result.Message = string.Format("Caught an exception in IsBonjourInstalledAndRunning - {0}", ex.Message);
            }

            // On a not-running or not-installed result, Message is still unset, so the logged text
            // comes only from the general exception case.
            if (!result.Success)
            {
                _diag.Error(result.Message);
            }

            return result;
        }

        /// <summary>
        /// Delegate for ServiceFound
        /// </summary>
        /// <param name="sref">The DNSSDService reference.</param>
        /// <param name="flags">The DNSSDFlags.</param>
        /// <param name="ifIndex">The interface index.</param>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="regType">The service type.</param>
        /// <param name="domain">The domain name.</param>
        public void ServiceFound(DNSSDService sref, DNSSDFlags flags, uint ifIndex, string serviceName, string regType, string domain)
        {
            String msg = String.Empty;
            try
            {
                Service temp = new Service(serviceName, regType, domain, ifIndex);
                _timeStampLastServiceFound = DateTime.Now;
      


                // Only names starting with NGP, goEntry or TruPortal are kept. A second filter on
                // _panelFilter is applied later in ResolveService.
                if (serviceName.StartsWith("NGP", StringComparison.CurrentCultureIgnoreCase)
                    || serviceName.StartsWith("goEntry", StringComparison.CurrentCultureIgnoreCase)
                    || serviceName.StartsWith("TruPortal", StringComparison.CurrentCultureIgnoreCase))
                { 
                    msg = string.Format("Discovered NGP panel - {0}", serviceName);
                    _diag.Info(msg);

                    lock (_serviceListMutex)
                    {
                        // The service is added before resolution starts, so ServiceResolved and
                        // AddressFound can find it by name and host name.
                        _serviceList.Add(temp);
                    }

                    //Resolve is a synchronous operation, so it is done on another thread so the while loop isn't stopped.
                    Thread resolveThread = new Thread(ResolveService);
                    // Each matching service gets its own thread, so the browse callback returns
                    // without waiting for Resolve.
                    resolveThread.Start(temp);
                }
            }
            catch (Exception ex)
            {
                msg = string.Format("Caught and exception in ServiceFound() - {0}", ex.Message);
                _diag.Error(msg);
            }
        }

        /// <summary>
        /// Resolves a discovered service that matches the panel filter.
        /// </summary>
        private void ResolveService(Object serviceObject)
        {
            String msg = String.Empty; 
            Service service = null; 
            try
            {
                // The thread argument is always the Service created in ServiceFound.
                service = serviceObject as Service;

                //Bounjour was reporting network drives as NGP panels. The reason for this is the network drives had null
                //properties on the reported service for name, type, and other things. So, afterwards, I saw it was resolving
                //for anything that referenced a name that contained NGP.
                //However, the new TruPortal series panels do have keypad IDs contained in their name, they don't have the 
                //serial number in the name. That is why the service filter string is available to be set outside default NGP.
                if (service.Name.StartsWith(_panelFilter, StringComparison.CurrentCultureIgnoreCase))
                {
                    msg = string.Format("Resolving service - {0}", service.Name);
                    _diag.Info(msg);

                    //Calls to browser.Resolve that were made under the condition that the service had already been resolved threw an exception, and kept the MMVU window in
                    //a discovery state. So, now we will check if the service name has been resolved before. This will allow for a new search by setting timestamplastserivce
                    //found back to 0.
                    if (!_resolveByMAC.Contains(service.Name))
                    {
                        _resolveByMAC.Add(service.Name);
                        // _resolver holds only the latest resolve, so StopDiscovery stops that one
                        // alone.
                        _resolver = _service.Resolve(0, service.IfIndex, service.Name, service.Type, service.Domain, _eventManager);
                        //The resolution would sometimes happen for multiple panels. I tried looking at threading the window or having each thread add another
                        //resolution, etc, but ultimately just going with a sleep timer because Bonjour will work.
                        Thread.Sleep(300);
                    }
                    else
                    {
                        _diag.Warn(string.Format("Already attempted to resolve {0}, will not attempt again without another search.", service.Name));
                    }
                   
                }
                else
                {
                    msg = string.Format("Service did not report as {0}, reported as - {1}", _panelFilter, service.Name);
                    _diag.Warn(msg);
                }
            }
            catch (Exception ex)
            {
                msg = string.Format("Caught an exception in ResolveThread() - {0}", ex.Message);
                _diag.Error(msg);
            }

        }

        public void ServiceLost(DNSSDService sref, DNSSDFlags flags, uint ifIndex, string serviceName, string regType, string domain)
        {
            String msg = string.Format("The following service has gone offline {0}", serviceName);
            _diag.Info(msg);

           
            // Lost names are filtered by _panelFilter, not by the three prefixes used in
            // ServiceFound.
            if (serviceName.StartsWith(_panelFilter, StringComparison.CurrentCultureIgnoreCase))
            {
                //Reported name looks like this: NGP534B-1AA01F(002048534B341AA01F)
                //Stripping it down to the last part of the string with MAC in parens.
                String[] nameSplit = serviceName.Split('(');
                // The text between '(' and ')' is the part matched against stored names, such as
                // 002048534B341AA01F in NGP534B-1AA01F(002048534B341AA01F).
                String[] macSplit = nameSplit[1].Split(')');

                lock (_serviceListMutex)
                {
                    // Only the first stored service whose name holds that text is reported lost.
                    // It stays in the list.
                    foreach (Service service in _serviceList)
                    {
                        if (service.Name.Contains(macSplit[0]))
                        {
                            if (ReportDeviceLost != null)
                            {
                                ReportDeviceLost(service);
                            }
                            else
                            {
                                _diag.Info("The delegate was not set up to report to the GUI for service lost.");
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegate for ServiceResolved
        /// </summary>
        /// <param name="sref">The DNSSDService reference.</param>
        /// <param name="flags">The DNSSDFlags.</param>
        /// <param name="ifIndex">The interface index.</param>
        /// <param name="fullName">The full domain name of the service, with service name and service registration domain, separated by dots and with any dots in the service name escaped with backslashes, e.g.: “Test\.Service.\_ipp.\_tcp.apple.com.”.</param>
        /// <param name="hostName">The hostname of the machine where the service is located, e.g.: “My-Computer.apple.com.”.</param>
        /// <param name="port">The port on which connections are accepted for the specified service.</param>
        /// <param name="txtRecord">The TXT record containing service-specific metadata.</param>
        public void ServiceResolved(DNSSDService sref, DNSSDFlags flags, uint ifIndex, string fullName, string hostName, ushort port, Bonjour.TXTRecord txtRecord)
        {
            try 
            {                
                //Comparing the full name reported to what we are filtering on.
                //On newer panels, we need to filter by their DNSSD name, which reports as "TruPortal(KEYPAD ID)".
                if (fullName.StartsWith(_panelFilter, StringComparison.CurrentCultureIgnoreCase))
                {
                    //Reported name looks like this: NGP534B-1AA01F(002048534B341AA01F)
                    //Stripping it down to the last part of the string with MAC in parens.
                    String[] nameSplit1 = fullName.Split('(');
                    // With a name that has no '(', index 1 is out of range; the exception is
                    // caught and logged below.
                    String[] macSplit1 = nameSplit1[1].Split(')');

                    _diag.Info(string.Format("Service resolved for full name - {0} host name - {1}", fullName, hostName));

                    //Compare the full name reported by the service resolution with the services we have added from browsing.
                    
                    string serviceMAC = string.Empty;
                    lock (_serviceListMutex)
                    {
                        foreach (Service service in _serviceList)
                        {
                            //If the services in the list match the calling service info then add the host name and port to the list.
                            if (service.Name.Contains(macSplit1[0]))
                            {
                                serviceMAC = service.Name;
                                service.HostName = hostName;
                                service.Port = port;
                                break;
                            }
                        }
                    }

                    //This is a concern: originally there was no check on _resolvedByMAC if the address was found on the service.
                    //Potential for an infinitely recurring GetAddrInfo going on here.
                    
                    //If we receive multiple instances of serviceResolved, we don't want to duplicate the calls to getAddrInfo too. The fast/slow browse is something that is scheduled
                    //to restart the initial search but was not doing anything.
                    if (!_resolvedByMAC.Contains(serviceMAC))
                    {
                        _resolvedByMAC.Add(serviceMAC);

                        // The callback arguments are copied into one object because a thread start
                        // accepts a single parameter.
                        DNSSDServiceInfo serviceInfo = new DNSSDServiceInfo(sref, flags, ifIndex, fullName, hostName, port, txtRecord);
                        Thread addrInfoThread = new Thread(GetAddrInfoThread);
                        addrInfoThread.Start(serviceInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                _diag.Error(string.Format("Caught an exception in ServiceResolved - {0}", ex.Message));
            }
        }

        public void GetAddrInfoThread(Object serviceRef)
        {
            try
            {
                DNSSDServiceInfo serviceInfo = serviceRef as DNSSDServiceInfo;
                // The lookup asks only for IPv4, so AddressFound receives IPv4 addresses for this
                // host.
                serviceInfo.Sref.GetAddrInfo(serviceInfo.Flags, serviceInfo.IfIndex, DNSSDAddressFamily.kDNSSDAddressFamily_IPv4, serviceInfo.HostName, _eventManager);
            }
            catch (Exception ex)
            {
                _diag.Error(string.Format("Caught an exception in GetAddrInfoThread - {0}", ex.Message));
            }
        }

        /// <summary>
        /// Delegate for OperationFailed
        /// </summary>
        /// <param name="sref">The DNSSDService reference.</param>
        /// <param name="error">The error number.</param>
        public void OperationFailed(DNSSDService sref, DNSSDError error)
        {
            String msg = string.Format("Operation failed - {0}", error);
            _diag.Warn(msg);
        }

        /// <summary>
        /// Delegate for AddressFound
        /// </summary>
        /// <param name="sref">The DNSSDService reference.</param>
        /// <param name="dnssdFlags">The DNSSDFlags.</param>
        /// <param name="ifIndex">The interface index reported with the address.</param>
        /// <param name="hostName">The hostname of the machine where the service is located, e.g.: “My-Computer.apple.com.”.</param>
        /// <param name="dnsAddressFamily">The address family of the hostname.</param>
        /// <param name="ipAddress">IPv4 address (e.g., “10.1.126.80”) or IPv6 address (e.g., “fe80::36a9:e0ff:feab:c1eb%9”).</param>
        /// <param name="ttl">The time to live, in seconds, for which this name-to-address mapping should be cached.</param>
        public void AddressFound(DNSSDService sref, DNSSDFlags dnssdFlags, uint ifIndex, string hostName, DNSSDAddressFamily dnsAddressFamily, string ipAddress, uint ttl)
        {
            String msg = String.Empty;
            try
            {
                msg = String.Format("IP address resolved for {0} - {1}", hostName, ipAddress);
                _diag.Info(msg);

                //We need to search for the service based off of the host name.
                lock (_serviceListMutex)
                {
                    foreach (Service service in _serviceList)
                    {
                        Console.WriteLine("Services in _serviceList; count = " + _serviceList.Count.ToString());
                        // Services are matched on the host name stored by ServiceResolved.
                        // Services not yet resolved have a null host name and are skipped.
                        if (service.HostName != null && service.HostName.CompareTo(hostName) == 0)
                        {
                            service.Address = ipAddress;

                            if (ReportDevices != null)
                            {
                                // The callback runs while the list lock is held, so a handler that
                                // calls back into this browser and takes the lock from another
                                // thread would wait for it.
                                ReportDevices(service);
                            }
                            else
                            {
                                _diag.Info("The delegate was not set up to report to the GUI for address found.");
                            }
                            // Only the first service with a matching host name gets the address.
                            break;
                        }
                    }
                }

                //Timestamp when the last service was resolved and address was found.
                _timeStampLastResolution = DateTime.Now;

                //Check the times stamps on the service found and address resolution.
                TimeSpan ts = new TimeSpan(_timeStampLastResolution.Ticks - _timeStampLastServiceFound.Ticks);

                //Whenever we stop, all the addresses found return the same time stamp.
                if (ts.TotalSeconds > 10)
                    _browser.Stop();
            }
            catch (Exception ex)
            {
                msg = string.Format("Caught an exception in AddressFound - {0}", ex.Message);
                _diag.Error(msg);
            }
        }
    }
}
