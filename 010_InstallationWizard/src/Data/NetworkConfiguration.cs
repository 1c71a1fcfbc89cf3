/*
 * Holds one panel's network settings as bindable properties that raise PropertyChanged only when a
 * value actually changes. Some setters update related values: setting PrimaryIPAddress also sets
 * StaticIP. Toggling EnableHTTPS moves the port between 80 and 443, but only when the port still
 * holds one of those defaults and the settings did not come from a device. The copy constructor
 * duplicates the backing fields without raising events. IsEqual compares a fixed subset of
 * settings, so a copy can later be checked against an edited instance.
 */
using System;
using System.ComponentModel;

namespace InstallationWizard.Data
{
    /// <summary>
    /// Encapsulate network configuration for an ACS panel
    /// </summary>
    public class NetworkConfiguration : INotifyPropertyChanged
    {
        /// <summary>
        /// Bounds of the valid TCP/UDP port range, 1 through 65535.
        /// </summary>
        public const int MIN_PORT = 1;
        public const int MAX_PORT = 65535;
        /// <summary>
        /// Standard HTTP and HTTPS ports, which EnableHTTPS swaps between.
        /// </summary>
        public const int DEFAULT_HTTP_PORT = 80;
        public const int DEFAULT_HTTPS_PORT = 443;

        public event PropertyChangedEventHandler PropertyChanged;

         /// <summary>
         /// Checks for subscribers first, because invoking an event with no handlers (null) would
         /// throw.
         /// </summary>
         private void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

         /// <summary>
         /// EnableHTTPS writes this field directly, which bypasses the change check in the
         /// PortAddress setter.
         /// </summary>
         private int _portAddress;
         private string _macAddress;
         private string _ipAlias;
         private string _staticIP;
         private string _broadcast;
         private string _dns;
         private string _hostname;
         private string _primaryIPAddress;
         private string _primaryNetworkMask;
         private string _primaryGatewayAddress;
         private bool _primaryDHCPConfigured;
         private bool _enableHTTPS;

        /// <summary>
        /// ctor
        /// </summary>
        public NetworkConfiguration()
        {
        }

        /// <summary>
        /// Copies all twelve backing fields straight across, so no PropertyChanged is raised.
        /// IsFromService is not copied, so it starts false on the copy. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public NetworkConfiguration(NetworkConfiguration networkConfiguration)
        {
            _broadcast = networkConfiguration.Broadcast;
            _dns = networkConfiguration.Dns;
            _hostname = networkConfiguration.Hostname;
            _ipAlias = networkConfiguration.IpAlias;
            _macAddress = networkConfiguration.MacAddress;
            _primaryGatewayAddress = networkConfiguration._primaryGatewayAddress;
            _primaryDHCPConfigured = networkConfiguration.PrimaryDHCPConfigured;
            _primaryIPAddress = networkConfiguration.PrimaryIPAddress;
            _primaryNetworkMask = networkConfiguration.PrimaryNetworkMask;
            _staticIP = networkConfiguration.StaticIP;
            _enableHTTPS = networkConfiguration._enableHTTPS;
            _portAddress = networkConfiguration._portAddress;
        }

        /// <summary>
        /// Flag which indicates whether the network configuration was set from a device 
        /// </summary>
        public bool IsFromService { get; set; }

        /// <summary>
        /// The port address
        /// </summary>
        public int PortAddress
        {
            get { return _portAddress; }
            set
            {
                // Assigning the current value again raises no event. This keeps bound views from
                // being refreshed needlessly.
                if (value != _portAddress)
                {
                    _portAddress = value;
                    NotifyPropertyChanged("PortAddress");
                }
            }
        }
        public string MacAddress
        {
            get { return _macAddress; }
            set
            {
                // For strings, != compares values ordinally, so an equal string held in a
                // different instance raises nothing.
                if (value != _macAddress)
                {
                    _macAddress = value;
                    NotifyPropertyChanged("MacAddress");
                }
            }
        }
        public string IpAlias
        {
            get { return _ipAlias; }
            set
            {
                if (value != _ipAlias)
                {
                    _ipAlias = value;
                    NotifyPropertyChanged("IpAlias");
                }
            }
        }
        /// <summary>
        /// Statis IP address..Use this for when an IP has to be assigned to the panel 
        /// </summary>
        public string StaticIP
        {
            get { return _staticIP; }
            set
            {
                if (value != _staticIP)
                {
                    _staticIP = value;
                    NotifyPropertyChanged("StaticIP");
                }
            }
        }
        public string Broadcast
        {
            get { return _broadcast; }
            set
            {
                if (value != _broadcast)
                {
                    _broadcast = value;
                    NotifyPropertyChanged("Broadcast");
                }
            }
        }
        /// <summary>
        /// DNS Servers
        /// Use white space to separate the multiple DNS servers
        /// Max of 2 can be specified
        /// </summary>
        public string Dns
        {
            get { return _dns; }
            set
            {
                // The value is stored exactly as given; this setter does not split the servers or
                // count them.
                if (value != _dns)
                {
                    _dns = value;
                    NotifyPropertyChanged("Dns");
                }
            }
        }

        public string Hostname
        {
            get { return _hostname; }
            set
            {
                if (value != _hostname)
                {
                    _hostname = value;
                    NotifyPropertyChanged("Hostname");
                }
            }
        }
        /// <summary>
        /// Primary IP address
        /// </summary>
        public string PrimaryIPAddress
        {
            get { return _primaryIPAddress; }
            set
            {
                if (value != _primaryIPAddress)
                {
                    _primaryIPAddress = value;
                    // The value goes through the StaticIP setter, so StaticIP's notification fires
                    // before PrimaryIPAddress's. Setting StaticIP on its own never changes
                    // PrimaryIPAddress.
                    StaticIP = value;
                    NotifyPropertyChanged("PrimaryIPAddress");
                }
            }
        }
        /// <summary>
        /// Primary subnet mask address
        /// </summary>
        public string PrimaryNetworkMask
        {
            get { return _primaryNetworkMask; }
            set
            {
                if (value != _primaryNetworkMask)
                {
                    _primaryNetworkMask = value;
                    NotifyPropertyChanged("PrimaryNetworkMask");
                }
            }
        }
        /// <summary>
        /// Gateway address
        /// </summary>
        public string PrimaryGatewayAddress
        {
            get { return _primaryGatewayAddress; }
            set
            {
                if (value != _primaryGatewayAddress)
                {
                    _primaryGatewayAddress = value;
                    NotifyPropertyChanged("PrimaryGatewayAddress");
                }
            }
        }

        /// <summary>
        /// Flag to indicate whether DHCP was configured for this panel
        /// </summary>
        public bool PrimaryDHCPConfigured
        {
            get { return _primaryDHCPConfigured; }
            set
            {
                if (value != _primaryDHCPConfigured)
                {
                    _primaryDHCPConfigured = value;
                    NotifyPropertyChanged("PrimaryDHCPConfigured");
                }
            }
        }

        public bool EnableHTTPS
        {
            get { return _enableHTTPS; }
            set
            {
                if (value != _enableHTTPS)
                {
                    _enableHTTPS = value;
                    NotifyPropertyChanged("EnableHTTPS");

                    // When the values were reported by a device, the port it reported is kept as
                    // it is.
                    if (!IsFromService)
                    {
                        // A custom port is never changed. Example: with port 80, setting
                        // EnableHTTPS to true gives 443, and turning it off again gives 80. Port
                        // 8443 stays 8443 either way.
                        if ((_portAddress == DEFAULT_HTTPS_PORT) || (_portAddress == DEFAULT_HTTP_PORT))
                        {
                            // The field is assigned directly, so PortAddress is announced
                            // explicitly on the next line for bound views.
                            _portAddress = value ? DEFAULT_HTTPS_PORT : DEFAULT_HTTP_PORT;
                            NotifyPropertyChanged("PortAddress");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Perform a deep comparison with another network configuration
        /// </summary>
        /// <param name="networkConfiguration"></param>
        /// <returns></returns>
        public bool IsEqual (NetworkConfiguration networkConfiguration)
        {
            bool retVal = false;

            // Compares DHCP, gateway, IP, mask, DNS, the HTTPS flag and the port. MAC, alias,
            // static IP, broadcast, hostname and IsFromService are ignored. string.Compare treats
            // two nulls as equal and null as unequal to any string, even an empty one. A null
            // argument throws NullReferenceException.
            if ((_primaryDHCPConfigured == networkConfiguration._primaryDHCPConfigured) &&
                (string.Compare(_primaryGatewayAddress, networkConfiguration._primaryGatewayAddress) == 0) &&
                (string.Compare(_primaryIPAddress, networkConfiguration._primaryIPAddress) == 0) &&
                (string.Compare(_primaryNetworkMask, networkConfiguration._primaryNetworkMask) == 0) &&
                (string.Compare(_dns, networkConfiguration._dns) == 0) &&
                (_enableHTTPS == networkConfiguration._enableHTTPS) &&
                (_portAddress == networkConfiguration._portAddress))
            {
                retVal = true;
            }
                
            return retVal;
        }

    }
}
