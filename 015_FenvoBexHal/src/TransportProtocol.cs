/*
 * None is -1, so an unset field defaults to Tcp (0).
 */
namespace FenvoBex.Hal
{
    public enum TransportProtocol { None = -1, Tcp = 0, Udp = 1 }
}
