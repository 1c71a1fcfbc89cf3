/*
 * Single-bit view commands from 0x1 to 0x400, with LivePause as 0; the enum is uint and not marked
 * [Flags], so combined values print as numbers.
 */
namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public enum ViewInfoType : uint
    {
        LivePause   = 0x00,
        PlaybackForward   = 0x01,
        PlaybackReverse   = 0x02,
        PlaybackNextFrame = 0x04,
        PlaybackPreviousFrame  = 0x08,
        PlaybackStop   = 0x10,
        PlaybackPause   = 0x20,
        PlaybackStart   = 0x40,
        StreamSwitch  = 0x80,
        PlaybackPlay = 0x100,
        RemoteSnapshot = 0x200,
        OpenSpecifyTime = 0x400
    }
}
