/*
 * Tests auto discovery, where a device announces itself with a binary packet that the UDP listener
 * or the TCP message handler turns into a Device. Packet builds that message byte by byte,
 * including its checksum. The TCP test then changes the length field and recomputes the checksum,
 * and the bad-checksum test corrupts it on purpose. The UDP test waits on an event set by
 * DevicePresent, because the listener reports on its own thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace FenvoBex.Hal.Tests
{
    public class DiscoveryListenerTests
    {
        /// <summary>
        /// A discovery packet as a device sends it: "SM", version, header length, message type,
        /// IPv4 address, port, MAC, checksum, then five length-prefixed strings.
        /// </summary>
        private static byte[] Packet(string address, ushort port, string serial, string firmware, string type, string title, string stream)
        {
            // Six header bytes, so the address starts at index 6, the port at 10, the MAC at 12
            // and the checksum at 18 and 19; the strings begin at index 20.
            var data = new List<byte> { 0x53, 0x4D, 1, 0, 20, 1 };
            foreach (var part in address.Split('.')) data.Add(byte.Parse(part));
            // Port is written high byte first: 8000 = 0x1F40 gives 0x1F then 0x40.
            data.Add((byte)(port >> 8));
            data.Add((byte)port);
            data.AddRange(new byte[] { 0, 1, 2, 3, 4, 5 });
            // Checksum placeholder at indices 18 and 19, filled in after all bytes are known.
            data.AddRange(new byte[] { 0, 0 });
            foreach (var s in new[] { serial, firmware, type, title, stream })
            {
                // Each string is preceded by a single length byte, so a string may hold at most
                // 255 ASCII characters.
                data.Add((byte)s.Length);
                data.AddRange(Encoding.ASCII.GetBytes(s));
            }
            int sum = 0;
            // Sums every byte except the checksum pair itself; only the low 16 bits are stored,
            // high byte first.
            for (int i = 0; i < data.Count; i++) if (i != 18 && i != 19) sum += data[i];
            data[18] = (byte)((sum >> 8) & 0xFF);
            data[19] = (byte)(sum & 0xFF);
            return data.ToArray();
        }

        private static int FreeUdpPort()
        {
            // The probe is disposed when the method returns, which frees the port so the listener
            // can bind it.
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void UdpListener_RaisesDevicePresent_ForAPacketOnLoopback()
        {
            var port = FreeUdpPort();
            var listener = new AutoDiscoveryListenerUDP();
            Device found = null;
            var received = new ManualResetEvent(false);
            // DevicePresent is raised on the listener's thread; the event hands the Device back to
            // the test thread.
            listener.DevicePresent += d => { found = d; received.Set(); };
            listener.ListenerStart("127.0.0.1", port);
            try
            {
                using (var sender = new UdpClient())
                {
                    // The firmware field "2.1.4 build7" is expected back as "2.1.4", only the part
                    // before the space.
                    var packet = Packet("127.0.0.1", 8000, "SN123", "2.1.4 build7", "Tvn21", "Lobby", "Tcp");
                    sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, port));
                }

                // Bounded wait so a lost datagram fails the test instead of hanging it.
                Assert.True(received.WaitOne(TimeSpan.FromSeconds(5)));
                Assert.Equal(DeviceType.Tvn21, found.Type);
                Assert.Equal("127.0.0.1", found.Address);
                Assert.Equal(8000, found.Port);
                Assert.Equal("2.1.4", found.FirmwareVersion);
                Assert.Equal("Lobby", found.Title);
            }
            finally
            {
                listener.ListenerStop();
            }
        }

        [Fact]
        public void TcpMessageHandler_ReadsAMessageThatArrivesInSeveralSegments()
        {
            // Over TCP, bytes 3 and 4 hold the whole message length.
            var packet = Packet("127.0.0.1", 8000, "SN123", "2.1.4 build7", "Tvn21", "Lobby", "Tcp");
            // Overwriting bytes 3 and 4 changes the sum, so the checksum is recomputed over the
            // new bytes below.
            packet[3] = (byte)(packet.Length >> 8);
            packet[4] = (byte)packet.Length;
            int sum = 0;
            for (int i = 0; i < packet.Length; i++) if (i != 18 && i != 19) sum += packet[i];
            packet[18] = (byte)((sum >> 8) & 0xFF);
            packet[19] = (byte)(sum & 0xFF);

            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, ((IPEndPoint)server.LocalEndpoint).Port);
                    // Disables Nagle batching so the first 15 bytes leave as their own segment.
                    client.NoDelay = true;
                    var stream = client.GetStream();
                    var writer = new Thread(() =>
                    {
                        // Sends 15 bytes, pauses 300 ms, then sends the rest, so the handler must
                        // keep reading until the length from bytes 3 and 4 has arrived.
                        stream.Write(packet, 0, 15);
                        Thread.Sleep(300);
                        stream.Write(packet, 15, packet.Length - 15);
                    });
                    writer.Start();

                    // ProcessMessage runs on the test thread and blocks while the writer thread is
                    // still sleeping between the two writes.
                    Device found = new AutoDiscoveryMessageHandlerTcp(server.AcceptTcpClient()).ProcessMessage();
                    writer.Join();

                    Assert.Equal(DeviceType.Tvn21, found.Type);
                    Assert.Equal("Lobby", found.Title);
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void MessageHandler_RejectsABadChecksum()
        {
            var packet = Packet("127.0.0.1", 8000, "SN123", "1.0", "Tvn21", "Lobby", "Tcp");
            // Flipping every bit of the low checksum byte makes the stored sum differ from the
            // computed one.
            packet[19] ^= 0xFF;

            Assert.Throws<Exception>(() => new AutoDiscoveryMessageHandler(packet).ProcessMessage());
        }
    }
}
