/*
 * Request for opening a source: device type, model, connection parameters, disk ID and a
 * 512-character inline file name.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public struct OpenDeviceParam
    {
        public MobileDeviceType dwDeviceType;
        public MobileModelType dwModal;
        public ConnectionParam mDvrParam;
        public uint dwDiskID;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 512)]
        public string szFileName;
    }
}
