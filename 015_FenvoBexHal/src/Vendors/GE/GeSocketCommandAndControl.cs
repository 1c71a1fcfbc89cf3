/*
 * Wraps one TCP connection to a device that speaks a framed binary protocol. Every message starts
 * with an 8-byte header: bytes 0 and 1 are 0xFF, bytes 2 and 3 give the class and type, and bytes
 * 4 to 7 give the data length. Connect must run first. SendSync then sends and reads the reply on
 * the caller's thread, while Send starts a new receiver thread and hands the reply to
 * MessageReceived. GetResponse reads the header, skips heartbeats, checks the header and reads the
 * data through ReadBytes, which polls the stream and enforces ResponseTimeOut. Disconnect raises
 * the shared stop flag, which every read loop checks, and briefly waits on socketShutDown for a
 * pending read.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Text;

namespace FenvoBex.Hal.Vendors.GE
{
    /// <summary>
    /// GE implementation of socket communication.
    /// Encapsulates TCP/IP communication in a simple interface.
    /// </summary>
    public class GeSocketCommandAndControl
    {
        #region Fields (4)        

        /// <summary>
        /// The one connection that every send and read uses. It is null before Connect and after
        /// Disconnect, and most methods return without effect while it is null.
        /// </summary>
        protected TcpClient _tcpClient;

        /// <summary>
        /// Stores the IP Address of the local endpoint, must be set from connect info.
        /// </summary>
        protected string _localAddress;

        /// <summary>
        /// Stores the IP Address of the remote endpoint.
        /// </summary>
        protected string _remoteAddress;

        /// <summary>
        /// Stores the communication port of the local endpoint, must be set from connect info.  Generally, 0 on non-masquerading devices.
        /// </summary>
        protected int _localPort;

        /// <summary>
        /// Stores the communication port of the remote endpoint, must be set from connect info.  Generally, 2006 on all devices.
        /// </summary>
        protected int _remotePort;
        public delegate void ExceptionHandler(Exception ex);


        public delegate void MessageHandler(IPEndPoint remoteEndPoint, byte[] bytes);

        public delegate void StringHandler(string s);

        /// <summary>
        /// Handler without arguments, used when the connection is lost.
        /// </summary>
        public delegate void UniversalHandler();
        /// <summary>
        /// Disconnect sets it and Connect clears it. GetResponse and ReadBytes check it on each
        /// pass, so a pending read ends with no result instead of running on.
        /// </summary>
        protected bool _stopRequested;
        /// <summary>
        /// Serves both as the socket ReceiveTimeout and as the idle limit in ReadBytes. The idle
        /// clock restarts after each chunk, so a slow reply that keeps sending data never times
        /// out.
        /// </summary>
        protected TimeSpan _responseTimeOut = TimeSpan.FromSeconds(30);//30 second timeout on responses from device
        /// <summary>
        /// True only while DoGetResponse is inside GetResponse. Disconnect reads it to decide
        /// whether to wait on socketShutDown.
        /// </summary>
        protected bool _waitingForResponse;

        ///<summary>
        ///The Winsock Error Code for hard errors
        ///</summary>
        enum SocketError
        {
            /// <summary>
            /// These are compared with SocketException.ErrorCode, which carries the raw Winsock
            /// number.
            /// </summary>
            SystemShuttingDown = 10004,
            ConnectionAborted = 10053,
            ServerDisconnected = 10054,
            ConnectionTimedOut = 10060,
            ConnectionRefused = 10061,
            SocketShutDown = 10058,
        }

        /// <summary>
        /// Static, so receiver threads from every instance share one counter for their names.
        /// </summary>
        private static int _threadNumber = 0;
        /// <summary>
        /// Starts unsignalled. Disconnect resets it before it waits, and DoGetResponse sets it
        /// whenever a read ends, which releases a waiting Disconnect.
        /// </summary>
        private readonly ManualResetEvent socketShutDown = new ManualResetEvent(false);

        #endregion Fields

        #region Properties (3)

        public bool StopRequested
        {
            // Write-only. Setting it true makes the read loops give up on their next pass.
            set { _stopRequested = value; }
        }

        public TimeSpan ResponseTimeOut
        {
            get { return _responseTimeOut; }
            set { _responseTimeOut = value; }
        }

        public IPEndPoint LocalEndPoint
        {
            get
            {
                if (_tcpClient == null) return null;
                // The as cast gives null if the socket's endpoint is not an IPEndPoint.
                return _tcpClient.Client.LocalEndPoint as IPEndPoint;
            }
        }

        public IPEndPoint RemoteEndPoint
        {
            get
            {
                if (_tcpClient == null) return null;
                return _tcpClient.Client.RemoteEndPoint as IPEndPoint;
            }
        }

        #endregion Properties

        #region Methods (37)

        // Public Methods (14)

        /// <summary>
        /// Constructor that does not open the communication channel
        /// </summary>
        public GeSocketCommandAndControl()
        {

        }

        /// <summary>
        /// Opens the TCP connection to the device.
        /// This must be called before any meaningful communication can take place.
        /// </summary>
        public void Connect(string address, int port)
        {
            // Cleared first so that reads work again after an earlier Disconnect set the flag.
            _stopRequested = false;

            _remoteAddress = address;
            _remotePort = port;

            try
            {
                Log(string.Format("Connecting to {0}:{1}", _remoteAddress, _remotePort));
                // The constructor resolves the address and connects synchronously; it throws
                // SocketException on failure.
                _tcpClient = new TcpClient(_remoteAddress, _remotePort);
                // Records the local address and port that the system actually chose for this
                // connection.
                _localAddress = LocalEndPoint.Address.ToString();
                _localPort = LocalEndPoint.Port;
                Log(string.Format("Connected to {0}:{1}", _remoteAddress, _remotePort));
            }
            catch (SocketException se)
            {
                // An exception thrown inside a catch block is not caught by the sibling catch
                // below. So a timeout leaves as the original SocketException, while every other
                // failure leaves as a plain Exception; ReconnectAndResend relies on this split.
                if (se.ErrorCode == (int)SocketError.ConnectionRefused)
                {
                    throw new Exception(String.Format("Check the device type and IP address. Also, ensure the device is online.", _remoteAddress, _remotePort, se.Message), se);
                }
                else if (se.ErrorCode == (int)SocketError.ConnectionTimedOut)
                {
                    throw se;
                }
                else
                {
                    throw new Exception(String.Format("Socket exception: {0}.", se));
                }
            }
            catch (Exception e)
            {
                // Reached for non-socket failures such as bad arguments. Only the message is kept,
                // not the inner exception.
                throw new Exception(String.Format("Unexpected error: {0}.", e.Message));
            }
        }

        /// <summary>
        /// Releases the socket connection.  This will invalidate events until the Connect method is called again.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Reset before waiting, so a Set left over from an earlier read can't release the
                // wait at once.
                socketShutDown.Reset();
                // Raised before the wait so a read in progress stops at its next check, which lets
                // DoGetResponse signal socketShutDown.
                _stopRequested = true;

                if (_tcpClient == null)
                {
                    return;
                }

                if (_waitingForResponse)
                {
                    // Waits at most one second and carries on whether or not the read finished.
                    socketShutDown.WaitOne(1000); // Wait for the last command (if pending) to be sent/received - to prevent SocketError 10004
                }

                // A client that is no longer connected is not shut down, but it is still dropped
                // below, so later sends return without effect until Connect runs.
                if (_tcpClient.Connected)
                {
                    Log(string.Format("Disconnecting from {0}:{1}", _remoteAddress, _remotePort));
                    _tcpClient.Client.Shutdown(SocketShutdown.Both);
                    _tcpClient.Close();
                    Log(string.Format("Disconnected from {0}:{1}", _remoteAddress, _remotePort));
                }
                _tcpClient = null;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("An error occurred while disconnecting from {0}:{1}. {2}", _remoteAddress, _remotePort, e.Message));
            }
        }

        /// <summary>
        /// Sends a byte payload to the remote endpoint, without waiting for a response
        /// </summary>
        /// <param name="bytes"></param>
        public void SendAndDontWaitForResponse(byte[] bytes)
        {
            try
            {
                // With no client this returns without sending or raising anything.
                if (_tcpClient == null)
                {
                    return;
                }
                Log(string.Format("Sending message from {0} to {1}:{2} ({3})", _localPort, _remoteAddress, _remotePort, MessageType(bytes)));

                // Here MessageSent is raised before the bytes go out, so a handler still runs even
                // if the send then fails.
                FireMessageSent(RemoteEndPoint, bytes);
                _tcpClient.Client.Send(bytes);                

                Log(string.Format("Sent message from {0} to {1}:{2} ({3})", _localPort, _remoteAddress, _remotePort, MessageType(bytes)));

            }
            catch (SocketException se)
            {
                // On an abort (10053) or a reset (10054) it reconnects and sends the same bytes
                // once more. Anything ReconnectAndResend throws passes out of this catch
                // unchanged, not through the catch below.
                if (IsServerDisconnect(se))
                {
                    // GE DVR was restarted or the device dropped our connection for some other reason
                    Log(string.Format("Couldn't send message to {0}:{1}. The device dropped the connection unexpectedly", _remoteAddress, _remotePort));
                    ReconnectAndResend(bytes);
                }
                else
                {
                    throw new Exception(string.Format("Couldn't send message to {0}:{1}. Socket.ErrorCode={2}", _remoteAddress, _remotePort, se.ErrorCode));
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Couldn't send message to {0}:{1}. {2}", _remoteAddress, _remotePort, e.Message));
            }
        }

        /// <summary>
        /// Sends the specified bytes and waits synchronously for and returns the response. (When Sending a File Block...)
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        /// <returns>The device's response to the command sent</returns>
        public byte[] SendSync(byte[] bytes)
        {
            // we lock on ourselves for single threaded access to the socket
            lock (this)
            {
                if (_tcpClient == null)
                {
                    return null;
                }

                // Send failures are not caught here; the raw SocketException reaches the caller.
                _tcpClient.Client.Send(bytes);

                Log(string.Format("Sent message from {0} to {1}:{2} ({3})", _localPort, _remoteAddress, _remotePort, MessageType(bytes)));

                FireMessageSent(RemoteEndPoint, bytes);

                // Null means no reply: a stop request, a closed connection or an invalid header. A
                // silent device throws instead, with "The device failed to respond.".
                byte[] blockBytes = DoGetResponse();

                // block can be null (see GetResponse())
                Log(string.Format("Received message from {0}:{1} ({2})", _remoteAddress, _remotePort, MessageType(blockBytes)));                
                return blockBytes;
            }
        }

        /// <summary>
        /// Sends the specified bytes; the response is awaited in the background and raised through MessageReceived.
        /// </summary>
        /// <param name="bytes">The bytes.</param>
        public void Send(byte[] bytes)
        {
            try
            {
                // The receiver thread starts before the send, so it is already reading when the
                // reply arrives. It starts even with no client; GetResponse then returns null and
                // the thread ends quietly.
                WaitForResponseInBackground();

                if (_tcpClient == null)
                {
                    return;
                }

                _tcpClient.Client.Send(bytes);
                FireMessageSent(RemoteEndPoint, bytes);

                Log(string.Format("Sent message from {0} to {1}:{2} ({3})", _localPort, _remoteAddress, _remotePort, MessageType(bytes)));
            }
            catch (SocketException se)
            {
                if (IsServerDisconnect(se))
                {
                    // GE DVR was restarted or the device dropped our connection for some other reason
                    Log(string.Format("Couldn't send message to {0}:{1}. The device dropped the connection unexpectedly", _remoteAddress, _remotePort));
                    ReconnectAndResend(bytes);
                }
                else
                {
                    throw new Exception(string.Format("Couldn't send message to {0}:{1}. Socket.ErrorCode={2}", _remoteAddress, _remotePort, se.ErrorCode));
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Couldn't send message to {0}:{1}. {2}", _remoteAddress, _remotePort, e.Message));
            }
        }

        private string MessageType(byte[] bytes)
        {
            // A full 8-byte header is needed before class and type are read. For example, class
            // 0x66 and type 0x01 give "102.1".
            if (bytes == null || bytes.Length < 8)
            {
                return "<missing message type>";
            }
            return string.Format("{0}.{1}", bytes[2], bytes[3]);
        }


        /// <summary>
        /// Attempts to reconnect to the remote endpoint after the device has been reset.
        /// </summary>
        /// <param name="bytes">Message to resend after reconnecting.</param>
        public void ReconnectAndResend(byte[] bytes)
        {
            try
            {
                Log(string.Format("Attempting to reconnect to {0}:{1}", _remoteAddress, _remotePort));
                // Connect clears the stop flag and replaces the client only if it succeeds.
                Connect(_remoteAddress, _remotePort);
            }
            catch (SocketException se)
            {
                // Only a timed-out connect reaches here, because Connect wraps every other failure
                // as a plain Exception. Subscribers get Disconnected, and control still goes on to
                // the resend below.
                Log(string.Format("Couldn't reconnect to {0}:{1}. Socket.ErrorCode={2}", _remoteAddress, _remotePort, se.ErrorCode));
                FireDisconnected();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Couldn't reconnect to {0}:{1}. {2}", _remoteAddress, _remotePort, e.Message));
            }
            try
            {
                // The resend raises no MessageSent and starts no receiver thread.
                _tcpClient.Client.Send(bytes);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Couldn't send message to {0}:{1}. {2}", _remoteAddress, _remotePort, e.Message));
            }
        }

        /// <summary>
        /// Waits in a background thread for a response and fires an event when it arrives.
        /// </summary>
        protected void WaitForResponseInBackground()
        {
            // Each call makes a new thread that reads one reply and ends. Marking it as a
            // background thread stops it from keeping the process alive.
            new Thread(WaitForResponse)
            {
                // The name uses the shared counter padded to three digits, for example "GE socket
                // receiver (thread 007)", so log lines show which receiver ran.
                IsBackground = true,
                Name = string.Format("GE socket receiver (thread {0:000})", _threadNumber++)
            }.Start();
        }

        // Private Methods (23)

        private void WaitForResponse()
        {
            try
            {
                DoWaitForResponse();
            }
            catch (Exception e)
            {
                // Any error ends this receiver. Subscribers get Disconnected first, then Exception
                // with the cause; a silent device gives "The device failed to respond.".
                string message = string.Format("{0}:{1} socket closed, due to error ({2})", _remoteAddress, _remotePort, e.Message);
                FireDisconnected();
                FireException(new Exception(message, e));
            }
        }

        private byte[] DoGetResponse()
        {
            // Holding the lock keeps a background read from overlapping a SendSync exchange on the
            // same stream.
            lock (this)
            {
                _waitingForResponse = true;
                try
                {
                    return GetResponse();
                }
                finally
                {
                    // The finally block runs even when GetResponse throws, so Disconnect is always
                    // released and the flag never stays set.
                    _waitingForResponse = false;
                    socketShutDown.Set();
                }
            }
        }

        private void DoWaitForResponse()
        {
            byte[] bytes = DoGetResponse();
            // Null covers a stop request, a closed connection and an invalid header; none of these
            // raises an event.
            if (bytes == null)
            {
                return;
            }

            Log(string.Format("Received message from {0}:{1} ({2})", _remoteAddress, _remotePort, MessageType(bytes)));

            try
            {
                // An exception from a handler goes to the Exception event. It is not mistaken for
                // a socket failure, which would also raise Disconnected.
                FireMessageReceived(RemoteEndPoint, bytes);
            }
            catch (Exception e)
            {
                FireException(new Exception(string.Format("Exception in socket MessageReceived event handler for device {0}:{1}. {2}", _remoteAddress, _remotePort, e.Message), e));
            }
        }

        private byte[] GetResponse()
        {
            // One header buffer is reused on each pass; the loop repeats only after a heartbeat.
            var receivedBytes = new byte[8];

            while (!_stopRequested)
            {
                try
                {
                    if (_tcpClient == null)
                    {
                        return null;
                    }

                    // Set in milliseconds on every pass: the default 30 seconds becomes 30000.
                    _tcpClient.ReceiveTimeout = (int)_responseTimeOut.TotalMilliseconds;
                    NetworkStream clientStream = _tcpClient.GetStream();

                    int bytesRead = ReadMessageHeader(clientStream, receivedBytes);
                    // ReadBytes returns 0 both for a stop request and for a stream the device
                    // closed; both end the read with null.
                    if (bytesRead == 0)
                    {
                        Log(String.Format("Device at {0} disconnected unexpectedly", _remoteAddress));
                        return null;
                    }
                    // A header of FF FF 66 01 is a heartbeat. It is dropped and the next header is
                    // read.
                    if (IsHeartbeatMessage(receivedBytes))
                    {
                        //No meaningful feedback other than debug logging.  Ditch the message
                        continue;
                    }

                    // An invalid header breaks out of the loop, so the method returns null without
                    // reading any data bytes.
                    if (!IsValidHeader(receivedBytes))
                    {
                        Log(string.Format("Invalid message received from {0}:{1}. Header:{2}", _remoteAddress, _remotePort, GetHeaderText(receivedBytes)));
                        break;
                    }

                    string messageClass = receivedBytes[2].ToString();
                    string messageType = receivedBytes[3].ToString();
                    var messageDataLength = GetMessageDataLength(receivedBytes);

                    Log(string.Format("Received message header (class={0}, type={1}, length={2})", messageClass, messageType, messageDataLength));

                    // Rejects a negative length, such as one whose first length byte is 0x80, and
                    // any length for which 8 + length would overflow an int.
                    if (messageDataLength < 0 || messageDataLength > int.MaxValue - 8)
                    {
                        Log(string.Format("Invalid message length received from {0}:{1}. Header:{2}", _remoteAddress, _remotePort, GetHeaderText(receivedBytes)));
                        break;
                    }

                    // The buffer holds the header plus the data: a length of 256 gives a 264-byte
                    // message.
                    var messageBytes = new byte[8 + messageDataLength];

                    Array.Copy(receivedBytes, 0, messageBytes, 0, 8);

                    // Needed because ReadBytes returns 0 when asked for 0 bytes, which would look
                    // like a disconnect. A header-only message is returned as its 8 bytes.
                    if (messageDataLength > 0)
                    {
                        Log(string.Format("Expecting message data ({0} bytes)", messageDataLength));
                        lock (this)
                        {
                            // Fills the buffer from index 8, just after the copied header.
                            bytesRead = ReadMessageData(clientStream, messageBytes, messageDataLength);
                        }

                        if (bytesRead == 0)
                        {
                            Log("Remote endpoint disconnected while waiting for message data");
                            return null;
                        }

                        Log("Received message data");
                    }

                    var rtnBytes = new byte[messageBytes.Length];
                    Array.Copy(messageBytes, rtnBytes, messageBytes.Length); //copy out the bytes prior to another read and overwriting of the array
                    return rtnBytes;
                }
                catch (Exception e)
                {
                    // ReadBytes' own timeout carries SocketException 10060 as its inner exception,
                    // so IsTimeout turns it into "The device failed to respond.". Only inner
                    // exceptions are checked for a shutdown (10004).
                    if (IsShuttingDown(e))
                    {
                        return null;
                    }
                    if (IsTimeout(e))
                    {
                        throw new Exception("The device failed to respond.");
                    }
                    else
                    {
                        // Any other error after the connection is already gone ends the read
                        // quietly; on a live connection it is rethrown.
                        if (_tcpClient == null || !_tcpClient.Connected)
                        {
                            return null;
                        }

                        throw new Exception("Socket error", e);
                    }
                }
            }
            // Reached after an invalid header, or when a stop was requested before the loop began.
            return null;
        }

        private string GetHeaderText(byte[] header)
        {
            if (header == null)
            {
                return "<no header>";
            }
            // Renders each byte as two uppercase hex digits with no separator; FF FF 66 01 begins
            // "FFFF6601".
            var text = new StringBuilder();
            foreach (byte b in header)
            {
                text.AppendFormat("{0:X2}", b);
            }

            return text.ToString();
        }
        private void Log(string message)
        {
            // Nothing is logged while there is no client, so the first "Connecting" line of an
            // initial Connect is dropped.
            if (_tcpClient == null) return;
            string port = string.Empty;
            if (_tcpClient.Client != null && _tcpClient.Client.Connected)
            {
                // The local port is left empty unless the socket is still connected.
                port = (_tcpClient.Client.LocalEndPoint as IPEndPoint).Port.ToString();
            }
            string remote = string.Format("{0}:{1}", _remoteAddress, _remotePort);
            // The line reads "time Thread:name Local port:port Remote EP:address:port message". An
            // unnamed thread, such as a caller of SendSync, gives an empty name.
            string label = string.Format("{0} Thread:{1} Local port:{2} Remote EP:{3} {4}", DateTime.Now.ToString("HH:mm:ss.fff"), Thread.CurrentThread.Name, port, remote, message);
            FireLogInfo(label);
        }

        /// <summary>
        /// All commands received from the device must have certain attributes for them to be processed.
        /// </summary>
        /// <param name="receivedBytes">the answer from the device</param>
        /// <returns>True if the incoming message is valid according to protocol</returns>
        private bool IsValidHeader(byte[] receivedBytes)
        {
            if (receivedBytes.Length != 8) //received more than we were supposed to, so is invalid.
            {
                return false;
            }
            if (receivedBytes[0] != 0xFF || receivedBytes[1] != 0xFF) //front end attribute not present..
            {
                return false;
            }
            // A class or type of 0xFF is rejected on its own. Zero is rejected only when class and
            // type are both zero, so class 0x00 with type 0x05 passes.
            if (receivedBytes[2] == 0xFF || receivedBytes[3] == 0xFF)
            {
                return false;
            }
            if (receivedBytes[2] == 0x00 && receivedBytes[3] == 0x00)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if the given packet is a heartbeat.
        /// </summary>
        /// <param name="receivedBytes">The received packet.</param>
        /// <returns>True if the packet is a hearbeat, otherwise false.</returns>
        private bool IsHeartbeatMessage(byte[] receivedBytes)
        {
            if (receivedBytes.Length != 8) //received more than we were supposed to, so is invalid.
            {
                return false;
            }
            if (receivedBytes[0] != 0xFF || receivedBytes[1] != 0xFF) //front end attribute not present..
            {
                return false;
            }
            // GetResponse checks for heartbeats before IsValidHeader, so a heartbeat is skipped
            // rather than treated as invalid.
            if (receivedBytes[2] != 0x66 || receivedBytes[3] != 0x01) //not the heartbeat class and type
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inspects the specified exception for Winsock error code 10004.
        /// </summary>
        /// <param name="ex">Exception to inspect</param>
        /// <returns>True if exception indicates shut down (from our side)</returns>
        protected bool IsShuttingDown(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            // Only the inner exception is checked, so a SocketException thrown directly returns
            // false here.
            if (ex.InnerException == null)
            {
                return false;
            }

            var se = ex.InnerException as SocketException;
            if (se == null)
            {
                return false;
            }

            return se.ErrorCode == (int)SocketError.SystemShuttingDown;
        }

        /// <summary>
        /// Inspects the specified exception for Winsock error code 10060.
        /// </summary>
        /// <param name="ex">Exception to inspect</param>
        /// <returns>True if exception indicates a timeout</returns>
        protected bool IsTimeout(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            if (ex.InnerException == null)
            {
                return false;
            }

            // Like IsShuttingDown, this matches only an inner SocketException, which is the form
            // ReadBytes throws.
            var se = ex.InnerException as SocketException;
            if (se == null)
            {
                return false;
            }

            return se.ErrorCode == (int)SocketError.ConnectionTimedOut;
        }

        /// <summary>
        /// Inspects the specified exception for Winsock error code 10053 or 10054.
        /// </summary>
        /// <param name="ex">Exception to inspect</param>
        /// <returns>True if exception indicates remote endpoint dropped connection unexpectedly</returns>
        protected bool IsServerDisconnect(Exception ex)
        {
            if (ex == null)
            {
                return false;
            }

            // Unlike the two checks above, this looks at the exception itself, which is the form
            // Socket.Send throws in the send methods.
            var se = ex as SocketException;
            if (se == null)
            {
                return false;
            }

            if (se.ErrorCode == (int)SocketError.ConnectionAborted)
            {
                return true;
            }
            if (se.ErrorCode == (int)SocketError.ServerDisconnected)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns only the message data length so that more bytes to a message can be read
        /// </summary>
        /// <param name="bytes">8 byte GE Message Header</param>
        public int GetMessageDataLength(byte[] bytes)
        {
            // BitConverter reads the four bytes in host order and HostToNetworkOrder swaps them,
            // so on a little-endian host bytes 4 to 7 are read big-endian: 00 00 01 00 gives 256.
            return IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytes, 4));
        }

        protected int ReadMessageHeader(NetworkStream clientStream, byte[] receiveBuffer)
        {
            return ReadBytes(clientStream, receiveBuffer, 0, 8);
        }

        protected int ReadMessageData(NetworkStream networkStream, byte[] receiveBuffer, int messageLength)
        {
            return ReadBytes(networkStream, receiveBuffer, 8, messageLength);
        }
        protected int ReadBytes(NetworkStream clientStream, byte[] buffer, int bufferStartingIndex, int bytesToRead)
        {
            // A missing stream reads as 0 bytes, which callers treat as a disconnect.
            if (clientStream == null)
            {
                return 0;
            }

            int bytesIn = 0;
            int totalBytesRead = 0;
            int position = bufferStartingIndex;
            // The idle clock: it restarts whenever data arrives, so ResponseTimeOut limits the
            // silence between chunks, not the whole read.
            DateTime startTime = DateTime.Now;
            while (totalBytesRead < bytesToRead)
            {
                // A stop request returns 0 even part-way through a message.
                if (_stopRequested)
                {
                    return 0;
                }
                if (clientStream.DataAvailable)
                {
                    // Asks only for the bytes still missing, so it never takes bytes that belong
                    // to the next message.
                    bytesIn = clientStream.Read(buffer, position, bytesToRead - totalBytesRead);
                    startTime = DateTime.Now;
                }
                else
                {
                    // Polls every 10 ms rather than blocking in Read, so stop requests and the
                    // idle timeout are noticed.
                    Thread.Sleep(10);
                    if (DateTime.Now > startTime.Add(ResponseTimeOut))
                    {
                        // The inner SocketException carries 10060, so IsTimeout recognises this
                        // timeout.
                        throw new Exception("No response", new SocketException((int)SocketError.ConnectionTimedOut));
                    }
                    continue;
                }
                // A Read of 0 bytes means the device closed the connection.
                if (bytesIn == 0)
                {
                    return 0;
                }
                totalBytesRead += bytesIn;
                position += bytesIn;
            }
            // This equals bytesToRead. A request for 0 bytes returns 0 at once.
            return totalBytesRead;
        }

        #endregion Methods
        #region Events        
        public event ExceptionHandler Exception;
        protected void FireException(Exception ex)
        {
            if (Exception == null)
            {
                return;
            }
            // With no subscriber the exception is dropped. Handlers run on the raising thread,
            // which for receiver errors is the background thread.
            Exception(ex);
        }

        public event StringHandler LogInfo;
        protected void FireLogInfo(string s)
        {
            if (LogInfo == null)
            {
                return;
            }
            LogInfo(s);
        }

        public event UniversalHandler Disconnected;
        protected void FireDisconnected()
        {
            if (Disconnected == null)
            {
                return;
            }
            // Raised both by a failed background receiver and by a timed-out reconnect.
            Disconnected();
        }

        public event MessageHandler MessageReceived;

        protected void FireMessageReceived(IPEndPoint remoteEndPoint, byte[] bytes)
        {
            if (MessageReceived == null)
            {
                return;
            }

            // For Send this runs on the receiver thread, not on the caller's thread.
            MessageReceived(remoteEndPoint, bytes);
        }

        public event MessageHandler MessageSent;

        protected void FireMessageSent(IPEndPoint remoteEndPoint, byte[] bytes)
        {
            if (MessageSent == null)
            {
                return;
            }

            // Runs on the sending thread. SendAndDontWaitForResponse raises it before sending; the
            // other send methods raise it after.
            MessageSent(remoteEndPoint, bytes);
        }
        #endregion
    }
}
