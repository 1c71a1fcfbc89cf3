/*
 * Model codes 0x0400, 0x0410 and 0x0420 that several SdkShell calls take as dwModal.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum MobileModelType : uint
    {
        Hdd = 0x0400,
        Dvr = 0x0410,
        Image = 0x0420
    }
}
