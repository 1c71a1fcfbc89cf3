/*
 * Holds a UTC protocol value and eight per-channel enable flags. Each channel stays null until it
 * is assigned.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemUtc
    {
        public int? UtcProtocol;
        public Channel channel1;
        public Channel channel2;
        public Channel channel3;
        public Channel channel4;
        public Channel channel5;
        public Channel channel6;
        public Channel channel7;
        public Channel channel8;

        /// <summary>
        /// Wraps a single nullable enable value. It has no Equals override, so instances compare by
        /// reference.
        /// </summary>
        public class Channel
        {
            public int? UtcEnable;
        }
    }
}
