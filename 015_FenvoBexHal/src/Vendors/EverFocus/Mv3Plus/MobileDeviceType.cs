/*
 * Source kinds SdkShellInitialSource takes: DVR, HDD, file, multi-file or buffer.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum MobileDeviceType : uint
    {
        Dvr = 1,
        Hdd = 2,
        File = 3,
        MultiFile = 4,
        Buffer = 5
    }
}
