using System.Net.Sockets;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Handles one MV3 notification connection. The MV3 sends its notifications in the GE
    /// notification protocol, so the GE handler does the work.
    /// </summary>
    public class LegacyMv3DriverNotificationHandler : GeDriverNotificationHandler
    {
        public LegacyMv3DriverNotificationHandler(TcpClient client)
            : base(client)
        {
        }
    }
}
