namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// TVR31: the TVR30 family recorder with its own model id; Tvr30Driver.ValidateDevice checks
    /// the model id by Device.Type.
    /// </summary>
    public class Tvr31Driver : Tvr30Driver
    {
        public new const DeviceType Type = DeviceType.Tvr31;

        public Tvr31Driver(Device device)
            : base(device)
        {
            device.Model = "TruVision DVR 31";
        }
    }
}
