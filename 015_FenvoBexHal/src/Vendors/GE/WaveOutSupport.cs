/*
 * Single-bit wave-output capability flags, so a capability word can be tested bit by bit.
 */
using System;

namespace FenvoBex.Hal.Vendors.GE
{
    [Flags]
    internal enum WaveOutSupport
    {
        Pitch = 0x00000001,
        PlaybackRate = 0x00000002,
        Volume = 0x00000004,
        LRVolume = 0x00000008,
        Sync = 0x00000010,
        SampleAccurate =0x00000020
    }
}
