namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One row of the hot spare dialog's list of devices that are not monitored: number and address.
    /// </summary>
    public class RemoteDeviceList
    {
        public string RemoteDeviceNumber;
        public string RemoteDeviceIPAddr;

        public RemoteDeviceList(string number, string ipAddress)
        {
            RemoteDeviceNumber = number;
            RemoteDeviceIPAddr = ipAddress;
        }
    }
}
