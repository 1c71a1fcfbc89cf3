/*
 * Flag bits for video states that combine, e.g. Alarms | VideoLoss is 5.
 */
using System;

namespace FenvoBex.Hal
{
    [Flags]
    public enum VideoIndicator
    {
        None = 0,
        Alarms = 1,
        Motion = 2,
        VideoLoss = 4,
        Event = 8
    }
}
