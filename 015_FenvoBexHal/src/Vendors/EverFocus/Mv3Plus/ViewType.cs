/*
 * View modes as sequential uint codes 0–6; SdkShellOpenSource takes one as dwViewMode.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum ViewType : uint
    {
        None = 0x00000000,
        LiveView = 0x00000001,
        PlaybackView = 0x00000002,
        Archive = 0x00000003,
        Search = 0x00000004,
        Imagelog = 0x00000005,
        DvrSnapshot = 0x00000006
    }
}
