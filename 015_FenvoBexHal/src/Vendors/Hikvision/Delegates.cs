/*
 * Defines one callback signature that takes an Int32 handle, an IntPtr and a UInt32 value, and
 * returns nothing.
 */
using System;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public delegate void DrawFunctionDelegate(Int32 handle, IntPtr hdc, UInt32 user);
}
