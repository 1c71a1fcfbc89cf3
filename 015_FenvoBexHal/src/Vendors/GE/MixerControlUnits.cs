using System;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Units occupy bits 16 to 23, so a control's unit is read by masking with Mask and comparing,
    /// not by testing single bits.
    /// </summary>
    [Flags]
    internal enum MixerControlUnits
    {
        Custom = 0,
        Boolean = unchecked((int) 0x10000),
        Signed = unchecked((int) 0x20000),
        Unsigned = unchecked((int) 0x30000),
        Decibels = unchecked((int) 0x40000),
        Percent = unchecked((int) 0x50000),
        Mask = unchecked((int) 0xFF0000)
    }
}
