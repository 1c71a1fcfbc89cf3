using System;

namespace FenvoBex.Hal
{
    /// <summary>
    /// An alarm input of a device.
    /// </summary>
    public class DigitalInput
    {
        public int Number { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Short text naming the input's source, e.g. "A&lt;-1" (analog input 1).
        /// </summary>
        public string AlarmType { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsTriggered { get; set; }
    }

    /// <summary>
    /// A relay output of a device.
    /// </summary>
    public class DigitalOutput
    {
        public int Number { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Short text naming the output's target, e.g. "A-&gt;1" (analog output 1).
        /// </summary>
        public string AlarmType { get; set; }
        /// <summary>
        /// Slot of the camera the output belongs to; -1 when it belongs to the device.
        /// </summary>
        public int CameraSlot { get; set; }
        public int ResetIntervalInSec { get; set; }
        public bool IsTriggered { get; set; }
    }

    /// <summary>
    /// An analog input of a device.
    /// </summary>
    public class AnaloglInput
    {
        public int Number { get; set; }
        public string Title { get; set; }
        /// <summary>The level the input reads now (mobile recorders report it in their metadata).</summary>
        public int currentlevel { get; set; }
    }

    /// <summary>
    /// One event source of a device (the entries of Device.EventsList).
    /// </summary>
    public class EventsList
    {
        public int Number { get; set; }
        public string Title { get; set; }
        public bool IsEnabled { get; set; }
    }
}
