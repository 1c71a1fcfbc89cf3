 /*
  * Reads one discovery message from an accepted TCP connection and passes it to the base parser.
  * It first reads five bytes, checks the start marker and takes the big-endian total message
  * length from bytes 3 and 4. It then reads the remaining bytes into the same buffer, copies the
  * message into _data and calls base.ProcessMessage. The connection is closed when the method
  * ends, whether parsing succeeded or not.
  */
 using System;
using System.Text;
using System.Net.Sockets;


namespace FenvoBex.Hal
{
    /// <summary>
    /// Class that can be used to process auto-discovery messages
    /// on the listening ip address.
    /// </summary>
    class AutoDiscoveryMessageHandlerTcp : AutoDiscoveryMessageHandler
    {
        private TcpClient _tcpClient;

        // The maximum size of the streamed data for the message header.  This must be large enough to hold
        // the largest size expected to be accepted from the mobile device.
        private int MaxBufferSize = 1024;

        public AutoDiscoveryMessageHandlerTcp(TcpClient tcpClient)
        {
            _tcpClient = tcpClient;

            _data = new Byte[MaxBufferSize];
        }

        public override Device ProcessMessage()
        {
            try
            {
                int headerLength = 5;

                NetworkStream ns = _tcpClient.GetStream();
                // Each Read waits at most 1000 ms; on timeout Read throws an IOException, which
                // leaves through the catch, and the finally still closes the client.
                ns.ReadTimeout = 1000; // default 0 : infinite

                // read first 5 bytes to get header information
                byte[] headerBytes = new Byte[MaxBufferSize];
                // A single Read may return fewer than five bytes even when more are on the way,
                // and that case is rejected rather than retried.
                int count = ns.Read(headerBytes, 0, headerLength);
                if (count < headerLength)
                {
                    throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid header size.  Expected size={0}, Received Packet Data = {1}, Length = {2}", headerLength, headerBytes, count));
                }
                else
                {
                    if (!IsValidStartOfMessage(headerBytes))
                    {
                        throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid start of message.  Packet Data = {0}", UTF8Encoding.ASCII.GetString(headerBytes)));
                    }
                    else
                    {
                        byte[] messageLengthByteArray = new Byte[2];
                        Array.Copy(headerBytes, 3, messageLengthByteArray, 0, 2);
                        Array.Reverse(messageLengthByteArray);
                        // Bytes 3 and 4 are the header-length field that the base parser also
                        // reads; here it is taken as the whole message length, header included.
                        // For example, 0x00 0x40 gives 64, so 59 more bytes are read.
                        int messageLength = BitConverter.ToUInt16(messageLengthByteArray, 0);
                        if (messageLength > MaxBufferSize)
                        {
                            throw new Exception(
                                string.Format("ProcessMessageHandler failed.  Invalid message length.  Message length {0} exceeded buffersize {1}", messageLength, MaxBufferSize));
                        }

                        int bytesToRead = messageLength - headerLength;
                        count = ns.Read(headerBytes, headerLength, bytesToRead);
                        int read;
                        // Keeps reading past the bytes already received until bytesToRead bytes
                        // have arrived, or until Read returns 0 because the peer closed the
                        // stream.
                        while (count > 0 && count < bytesToRead && (read = ns.Read(headerBytes, headerLength + count, bytesToRead - count)) > 0)
                        {
                            count += read;
                        }
                        if (count < bytesToRead)
                        {
                            throw new Exception(string.Format("ProcessMessageHandler failed.  Invalid message size.  Expected size={0}, Received Packet Data = {1}, Length = {2}", messageLength, headerBytes, count));
                        }
                        else
                        {
                            // Now reading fields within a message
                            Array.Copy(headerBytes, 0, _data, 0, messageLength);
                            // The base parser works on _data, which now holds the message followed
                            // by zero bytes.
                            return base.ProcessMessage();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (_tcpClient != null)
                {
                    // Closing here ends the connection on every outcome, so a handler never reuses
                    // its client.
                    _tcpClient.Close();
                }
            }
        }
    }
}
