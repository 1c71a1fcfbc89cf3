/*
 * Receives auto-discovery datagrams sent to a multicast group and turns each one into a Device
 * event. ListenerStart binds a UdpClient to the port and joins the group on every interface that
 * is up, IPv4-capable and of an Ethernet or Wi-Fi type, then starts a background thread. That
 * thread polls the socket, hands each datagram to AutoDiscoveryMessageHandler and raises
 * FireDevicePresent with the result. It reports any failure through FireException and carries on.
 * Clearing _listenerEnabled ends the loop, after which the thread itself leaves the group and
 * closes the socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Object that listens for auto-discovery messages sent to the multicast IP address.  
    /// This object must be started by calling the ListenerStart function.
    /// Listens for incoming messages.  Upon receiving a message process information about it creating a Device object.
    /// Each time a device is created an event is fired. 
    /// </summary>
    public class AutoDiscoveryListenerMulticast : AutoDiscoveryListenerBase
    {
        // multicast objects
        private UdpClient _udpClient;
        /// <summary>
        /// Group address parsed from the string passed to ListenerStart; it is used both to join
        /// the group and to leave it.
        /// </summary>
        private IPAddress _ipAddress;
        /// <summary>
        /// Passed by ref to Receive, which overwrites it with each sender's endpoint, so after the
        /// first datagram it no longer holds the group address.
        /// </summary>
        private IPEndPoint _endPoint;

        public void ListenerStart(string address, int port)
        {
            _address = address;
            _port = port;

            try
            {
                // Binding the port comes first; a port already bound elsewhere makes this throw,
                // and the catch below rethrows it with the address and port.
                _udpClient = new UdpClient(_port);
                _ipAddress = IPAddress.Parse(_address);
                _endPoint = new IPEndPoint(_ipAddress, _port);

                // Join multicast group for EACH (valid) network interface
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Wireless80211 counts as Ethernet here, so Wi-Fi adapters also join; loopback
                    // and tunnel types are skipped.
                    if (IsEthernet(ni.NetworkInterfaceType) &&
                        ni.Supports(NetworkInterfaceComponent.IPv4) &&
                        ni.OperationalStatus.Equals(OperationalStatus.Up))
                    {
                        UnicastIPAddressInformationCollection addresses = ni.GetIPProperties().UnicastAddresses;
                        IPAddress localAddress = null;
                        foreach (UnicastIPAddressInformation addr in addresses)
                        {
                            if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // Only the first IPv4 unicast address of an interface is used to
                                // join, and an interface with only IPv6 addresses is skipped.
                                localAddress = addr.Address;
                                break;
                            }
                        }

                        if (localAddress != null)
                        {
                            _udpClient.JoinMulticastGroup(_ipAddress, localAddress);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any setup failure, including an unparsable address, is rethrown with the cause
                // attached, and no thread is started.
                throw new Exception(string.Format("Auto-Discovery multicast failed on IP Address : {0}, Port : {1}. The port may already be in used.", _address, _port), e);
            }

            // Set before the thread starts, since the loop tests it on entry and would exit at
            // once otherwise.
            _listenerEnabled = true;

            // start listening thread.
            _listeningThread = new Thread(ProcessIncomingMessage);
            _listeningThread.Name = "MulticastListener Thread ProcessIncomingMessage";
            // A background thread does not keep the process alive when the application exits.
            _listeningThread.IsBackground = true;
            _listeningThread.Start();
        }

        private bool IsEthernet(NetworkInterfaceType type)
        {
            switch(type)
            {
                case NetworkInterfaceType.FastEthernetT:
                case NetworkInterfaceType.Ethernet:
                case NetworkInterfaceType.FastEthernetFx:
                case NetworkInterfaceType.Wireless80211:
                case NetworkInterfaceType.GigabitEthernet:
                    return true;

                default:
                    return false;
            }

        }

        private void ProcessIncomingMessage()
        {
            while (_listenerEnabled)
            {
                try
                {
                    // Polling Available with a 10 ms sleep keeps Receive from blocking, so an idle
                    // loop rechecks _listenerEnabled about every 10 ms and can stop without
                    // another thread closing the socket.
                    if (_udpClient.Available == 0)
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    byte[] data = _udpClient.Receive(ref _endPoint);
 
                    AutoDiscoveryMessageHandler handlerMessage = new AutoDiscoveryMessageHandler(data);
                    Device device = handlerMessage.ProcessMessage();                   

                    FireDevicePresent(device);                 
                }
                catch (Exception e)
                {
                    // A bad datagram or a failing event handler is reported, and the loop goes on
                    // with the next datagram.
                    FireException(e);
                }
            }

            // Runs only once _listenerEnabled turns false; the client is then set to null, so
            // listening again needs a new ListenerStart call.
            _udpClient.DropMulticastGroup(_ipAddress);
            _udpClient.Client.Shutdown(SocketShutdown.Both);
            _udpClient.Client.Close();
            _udpClient = null;
        }
    }
}
