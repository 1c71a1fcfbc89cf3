/*
 * Holds serial port settings (protocol, baud rate, data bits, stop bits, parity and flow control)
 * and compares instances by value.
 */
namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemIORs232
    {
        public Tvr20Enums.SerialCommunicationProtocol? SerialCommunicationProtocol;
        public int? BaudRate;
        public int? DataBit;
        public int? StopBit;
        public Tvr20Enums.Parity? Parity;
        public Tvr20Enums.FlowControl? FlowControl;

        /// <summary>
        /// Requires the exact runtime type, so an instance of a derived class never equals a base
        /// instance. After that, all six fields must match. For example, BaudRate 9600 against
        /// 19200 returns false even if everything else agrees.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemIORs232;

            if (other == null)
            {
                return false;
            }

            return SerialCommunicationProtocol == other.SerialCommunicationProtocol
                   && BaudRate == other.BaudRate
                   && DataBit == other.DataBit
                   && StopBit == other.StopBit
                   && Parity == other.Parity
                   && FlowControl == other.FlowControl;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
