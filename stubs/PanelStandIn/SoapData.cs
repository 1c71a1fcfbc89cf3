// Stand-in of the access-control panel: the panel state only its SOAP service shows (firmware, licence text, logins
// and their roles, device types, network and clock), kept in the "soap" section of panel.json (PanelData.extra).
using System.Collections.Generic;

namespace PanelStandIn
{
    public class SoapData
    {
        public string firmwareVersion;
        public string linuxVersion;
        /// <summary>The licence text GetLicenseCode answers; it names no licensed product.</summary>
        public string licenseCode;
        public List<SoapLogin> logins = new List<SoapLogin>();
        public List<SoapRole> roles = new List<SoapRole>();
        /// <summary>Device type (HardwareNode.DEVICE_TYPE) by device id, for devices that are no door, reader, input or output.</summary>
        public Dictionary<string, int> deviceTypes = new Dictionary<string, int>();
        public List<SoapIOBoard> ioBoards = new List<SoapIOBoard>();
        public SoapNetwork network = new SoapNetwork();
        public int timezone;
        /// <summary>Seconds the panel clock is ahead of this machine's (set by ModifyTimeDate).</summary>
        public double clockOffset;
    }

    /// <summary>A login of PanelData.users: the person it belongs to and its role.</summary>
    public class SoapLogin { public string loginName; public int personId; public int roleId; }

    /// <summary>A role; permissions holds the permission bits (read 1, modify 2, add 4, delete 8, execute 16) by permission object number.</summary>
    public class SoapRole { public int id; public string name; public Dictionary<string, int> permissions = new Dictionary<string, int>(); }

    public class SoapIOBoard { public int deviceId; public int serialNumber; }

    public class SoapNetwork
    {
        public int usingDHCP; public int sslEnabled; public string hostname; public string ipActual;
        public string netmask; public string gateway; public string dns; public string macAddress;
    }
}
