using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Object that listens for dynamic device messages sent over TCP on any local address.
    /// This object must be started by calling the ListenerStart function.
    /// Listens for incoming messages.  Upon receiving a message process information about it creating a Device object.
    /// Each time a device is created an event is fired. 
    /// </summary>
    public class AutoDiscoveryListenerTCP : AutoDiscoveryListenerBase
    {
        TcpListener _tcpListener;
        
        /// <summary>
        /// Accepts TCP connections on every local address; a bind failure is rethrown with the port
        /// before any thread starts.
        /// </summary>
        public void ListenerStart(int port)
        {
            _port = port;
            try
            {
                _tcpListener = new TcpListener(IPAddress.Any, _port);
                _tcpListener.Start();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Auto-Discovery unicast failed on Port : {0}. The port may already be in used.", _port), e);
            }

            _listenerEnabled = true;

            _listeningThread = new Thread(ProcessIncomingMessage);
            _listeningThread.Name = "ListenerTCP Thread";
            _listeningThread.IsBackground = true;
            _listeningThread.Start();
        }

        /// <summary>
        /// Polls Pending so that clearing _listenerEnabled stops the loop within about 10 ms
        /// without blocking in AcceptTcpClient.
        /// </summary>
        private void ProcessIncomingMessage()
        {
            if (_tcpListener == null)
            {
                return;
            }

            while (_listenerEnabled)
            {
                try
                {
                    if (!_tcpListener.Pending())
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    // A response will be sent back to the client; therefore we must process the response now
                    AutoDiscoveryMessageHandlerTcp handlerMessage = new AutoDiscoveryMessageHandlerTcp(_tcpListener.AcceptTcpClient());
                    // Each connection is read, answered and closed on this thread, so one slow
                    // sender holds up every later connection until its read timeout.
                    Device device = handlerMessage.ProcessMessage();

                    if (device != null)
                    {
                        FireDevicePresent(device);
                    }
                }
                catch (Exception e)
                {
                    // Errors from one connection are reported and the loop keeps accepting.
                    FireException(e);
                }
            }

            // Stops listening only once the loop has exited.
            _tcpListener.Stop();
        }
    }
}
