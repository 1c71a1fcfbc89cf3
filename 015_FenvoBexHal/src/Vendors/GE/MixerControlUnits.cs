/*
 * Mixer unit codes sit in bits 16–23; Mask 0xFF0000 isolates that field from a combined value.
 */
using System;

namespace FenvoBex.Hal.Vendors.GE
{
    [Flags]
    internal enum MixerControlUnits
    {
        Custom = 0,
        Boolean = 0x10000,
        Signed = 0x20000,
        Unsigned = 0x30000,
        Decibels = 0x40000,
        Percent = 0x50000,
        Mask = 0xFF0000
    }
}
