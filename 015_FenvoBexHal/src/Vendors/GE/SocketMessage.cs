/*
 * A plain holder for a message's class and type bytes and its data, the values the socket header
 * carries in bytes 2 and 3 and after the 8-byte header. It does no validation or encoding of its
 * own.
 */
namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// Encapsulates a GE socket message header and the associated message data
    /// </summary>
    public class SocketMessage
    {
        #region Fields (3)

        private byte[] messageData;
        private byte messageClass;
        private byte messageType;

        #endregion Fields

        #region Properties (3)

        public byte[] MessageData
        {
            get { return messageData; }
            set { messageData = value; }
        }

        public byte MessageClass
        {
            get { return messageClass; }
            set { messageClass = value; }
        }

        public byte MessageType
        {
            get { return messageType; }
            set { messageType = value; }
        }
        #endregion Properties
    }
}
