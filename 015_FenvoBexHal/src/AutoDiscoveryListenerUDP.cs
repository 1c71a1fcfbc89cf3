using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Object that listens for auto-discovery messages sent to the broadcast IP address: 255.255.255.255  
    /// This object must be started by calling the ListenerStart function.
    /// Listens for incoming messages.  Upon receiving a message process information about it creating a Device object.
    /// Each time a device is created an event is fired. 
    /// </summary>
    public class AutoDiscoveryListenerUDP : AutoDiscoveryListenerBase
    {
        private UdpClient _udpClient;
        private IPAddress _ipAddress;
        private IPEndPoint _endPoint;

        /// <summary>
        /// Binds to the port on all local addresses; the address given is only parsed into the
        /// endpoint that Receive fills in with each sender.
        /// </summary>
        public void ListenerStart(string address, int port)
        {
            _address = address;
            _port = port;

            try
            {
                _udpClient = new UdpClient(_port);
                _ipAddress = IPAddress.Parse(_address);
                _endPoint = new IPEndPoint(_ipAddress, _port);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Auto-Discovery broadcast failed on IP Address : {0}, Port : {1}. The port may already be in used.", _address, _port), e);
            }

            _listenerEnabled = true;

            _listeningThread = new Thread(ProcessIncomingMessage);
            _listeningThread.Name = "ListenerUDP Thread";
            _listeningThread.IsBackground = true;
            _listeningThread.Start();
        }

        /// <summary>
        /// The outer try catches failures outside the per-message handling, such as an error while
        /// closing, so the thread never ends with an unhandled exception.
        /// </summary>
        private void ProcessIncomingMessage()
        {
            try
            {
                while (_listenerEnabled)
                {
                    try
                    {
                        // Non-blocking check so the loop can see _listenerEnabled change instead
                        // of waiting in Receive for a packet.
                        if (_udpClient.Available == 0)
                        {
                            Thread.Sleep(10);
                            continue;
                        }

                        byte[] data = _udpClient.Receive(ref _endPoint);

                        AutoDiscoveryMessageHandler handlerMessage = new AutoDiscoveryMessageHandler(data);
                        Device device = handlerMessage.ProcessMessage();

                        if (device != null)
                        {
                            FireDevicePresent(device);
                        }
                    }
                    catch (Exception e)
                    {
                        FireException(e);
                    }
                }

                _udpClient.Close();
            }
            catch (Exception ex)
            {
                FireException(ex);
            }
        }
    }
}
