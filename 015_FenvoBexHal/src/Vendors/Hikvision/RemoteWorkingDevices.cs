namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// One row of the hot spare dialog's list of monitored (working) devices: number, address,
    /// connection state text, work state text and the delete check box.
    /// </summary>
    public class RemoteWorkingDevices
    {
        public string RemoteWorkingDeviceNumber;
        public string RemoteWorkingDeviceIPAddr;
        public string RemoteWorkingDeviceConnectState;
        public string RemoteWorkingDeviceWorkState;
        public bool RemoteWorkingDeviceDeleteMode;

        public RemoteWorkingDevices(string number, string ipAddress, string connectState, string workState, bool deleteMode)
        {
            RemoteWorkingDeviceNumber = number;
            RemoteWorkingDeviceIPAddr = ipAddress;
            RemoteWorkingDeviceConnectState = connectState;
            RemoteWorkingDeviceWorkState = workState;
            RemoteWorkingDeviceDeleteMode = deleteMode;
        }
    }
}
