using FenvoBex.Hal.Vendors.Axis;

namespace FenvoBex.Hal.Vendors.Sony
{
    /// <summary>
    /// Capability table for Sony encoders: the same table as the Axis encoders'. The driver keeps no
    /// live connection state of its own.
    /// </summary>
    public class SonyEncoderDriver : AxisEncoderDriver
    {
        public SonyEncoderDriver(Device encoder)
            : base(encoder)
        {
        }
    }
}
