using System;
using CommonUtilities.Interfaces;

namespace CommonUtilities.Data
{
    /// <summary>
    /// A panel as the wizards show it: its names, the address picked for it and its login,
    /// with the ping and web service state of its addresses kept by an EthernetPort.
    /// </summary>
    public class Panel
    {
        private EthernetPort _ethernetPort;
        private IResources _resources;
        private String _selectedIPAddress;

        public Panel(IResources resources)
        {
            SetResources = resources;
        }

        /// <summary>
        /// The status texts come from these resources; the selected address is added to the port once they are set.
        /// </summary>
        public IResources SetResources
        {
            set
            {
                String macAddress = _ethernetPort != null ? _ethernetPort.MacAddress : null;
                _resources = value;
                _ethernetPort = new EthernetPort(value);
                _ethernetPort.MacAddress = macAddress;
                if (_resources != null && _selectedIPAddress != null)
                {
                    _ethernetPort.AddIPAddress(_selectedIPAddress);
                }
            }
        }

        public String Name { get; set; }

        public String Description { get; set; }

        public String FirmwareVersion { get; set; }

        public bool IsSSLEnabled { get; set; }

        public bool PingResults { get; set; }

        public String Username { get; set; }

        public String Password { get; set; }

        public String MacAddress
        {
            get { return _ethernetPort.MacAddress; }
            set { _ethernetPort.MacAddress = value; }
        }

        public String SelectedIPAddress
        {
            get { return _selectedIPAddress; }
            set
            {
                _selectedIPAddress = value;
                if (_resources != null && value != null && !IPAddressExists(value))
                {
                    _ethernetPort.AddIPAddress(value);
                }
            }
        }

        public bool IPAddressExists(String ipAddress)
        {
            return _ethernetPort.IPAddresses.Contains(ipAddress);
        }

        public bool CanConnectToWebService()
        {
            return _ethernetPort.CanConnectToWebService();
        }

        public void UpdatePingStatus(bool status, String pingStatus, String ipAddress)
        {
            _ethernetPort.UpdatePingStatus(status, pingStatus, ipAddress);
        }

        public void UpdateWSState(EthernetPort.WebserviceStatus wsConnectionType, String ipAddress)
        {
            _ethernetPort.UpdateWSState(wsConnectionType, ipAddress);
        }

        public void UpdateWSStatus(String wsStatus, String ipAddress)
        {
            _ethernetPort.UpdateWSStatus(wsStatus, ipAddress);
        }
    }
}
