/*
 * Declares a three-way wave callback strategy choice and single-bit wave header flags that can be
 * combined.
 */
using System;

namespace FenvoBex.Hal.Vendors.GE
{

    public enum WaveCallbackStrategy
    {

        FunctionCallback,
        NewWindow,
        ExistingWindow

    }

    [Flags]
    public enum WaveHeaderFlags
    {

        BeginLoop = 0x00000004,
        Done = 0x00000001,
        EndLoop = 0x00000008,
        InQueue = 0x00000010,
        Prepared = 0x00000002

    }

}
