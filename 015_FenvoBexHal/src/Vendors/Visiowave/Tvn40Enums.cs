using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    /// <summary>
    /// Values the TVN40 driver and its configuration screens choose from. The combo boxes are
    /// filled from these enums in declaration order and read back by index.
    /// </summary>
    public static class Tvn40Enums
    {
        /// <summary>
        /// One day of a recording schedule: 48 half-hour slots, all recording.
        /// </summary>
        public const string DefaultScheduleValue = "111111111111111111111111111111111111111111111111";

        public enum EthernetType
        {
            Static,
            Gateway
        }

        public enum LowBandwithMode
        {
            Off,
            Live,
            [XmlEnum(Name = "Live and Record")] LiveAndRecord
        }

        public enum RecordingType
        {
            None,
            [XmlEnum(Name = "Continuous")] Continous,
            Event
        }

        public enum StreamType
        {
            Primary,
            [XmlEnum(Name = "Primary (low)")] Primary_Low,
            Alternate,
            [XmlEnum(Name = "Alternate (low)")] Alternate_Low
        }

        public enum CodecType
        {
            [XmlEnum(Name = "MPEG4-ASP")] MPEG4_ASP
        }

        public enum PtzMode
        {
            Stop,
            Up,
            Down,
            Left,
            Right,
            UpLeft,
            UpRight,
            DownLeft,
            DownRight
        }
    }
}
