using System;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    public class Mv3PlusDvrDriver : Mv3PlusDriver
    {
        public Mv3PlusDvrDriver(Device device)
            : base(device)
        {
        }
    }
}
