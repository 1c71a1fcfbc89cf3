using System;

namespace FenvoBex.Hal.Vendors.DynaColor
{
    /// <summary>
    /// One line of the device log read by Tvr30Driver.GetDeviceLog ("auth/log.get").
    /// </summary>
    public class Tvr30DriverLogItem
    {
        public string Id { get; set; }
        public DateTime Date { get; set; }
        public string Code { get; set; }
        public string Value { get; set; }
    }
}
