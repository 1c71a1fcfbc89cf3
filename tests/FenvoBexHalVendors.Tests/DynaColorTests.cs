using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DynaColorClient;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.DynaColor;
using Xunit;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// TVR30 driver against the recorder stand-in (in-process HTTP server on a free 127.0.0.1 port) and the
    /// Client.dll stand-in.
    /// </summary>
    public partial class DynaColorTests : IDisposable
    {
        private readonly Tvr30StandIn _recorder = new Tvr30StandIn(0);
        private readonly Device _device;
        private readonly Tvr30Driver _driver;

        public DynaColorTests()
        {
            _recorder.Start();
            // The notification port is picked separately from the recorder's HTTP port, so
            // notifications have their own listener.
            _device = new Device { Type = DeviceType.Tvr30, Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234", NotificationPort = FreePort() };
            _driver = new Tvr30Driver(_device);
            _driver.Initialize();
        }

        public void Dispose()
        {
            _driver.NotificationsStop();
            _driver.Shutdown();
            // The recorder is disposed last, after the driver has stopped using it.
            _recorder.Dispose();
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped once
            // the chosen number has been read.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private Video ConnectAndShowLive(int camera)
        {
            _driver.ConnectSync();
            Video video = new Video(_device.Cameras[camera]);
            _driver.LiveVideoShow(video);
            return video;
        }

        [Fact]
        public void DiagnosticsListTheCamerasInAlarm()
        {
            _driver.ConnectSync();
            // A mask of 1 << 2 is 4, and it must be listed as camera "2". No camera is in video
            // loss, so that list is empty.
            _recorder.AlarmMask = 1 << 2;
            DeviceDiagnostics diagnostics = null;
            _driver.DiagnosticsRetrieved += (device, found) => diagnostics = found;

            _driver.DiagnosticsRetrieve();

            Assert.Equal("2", diagnostics.CamerasInAlarm);
            Assert.Equal(string.Empty, diagnostics.CamerasInVideoLoss);
        }

        /// <summary>The recorder stops answering while its time is asked: the asking ends once the connection drops.</summary>
        [Fact]
        public void DeviceTimeOfAnOfflineRecorderIsNoLongerAskedOnceTheConnectionDrops()
        {
            _driver.ConnectSync();
            _recorder.Dispose();
            DateTime time = DateTime.MinValue;
            // The question runs on a background thread, so a call that never returns cannot keep
            // the test process alive.
            Thread asking = new Thread(() => time = _driver.GetDeviceDateTime()) { IsBackground = true };
            asking.Start();
            Thread.Sleep(500);

            _driver.DisconnectSync();

            Assert.True(asking.Join(5000));
            // Once the connection drops, the call returns a time within the last minute of the
            // local clock.
            Assert.InRange(time, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void MotionGridIsReadFromMasksOfFewerThanSixteenBinaryDigits()
        {
            _driver.ConnectSync();
            // Five is binary 101, a mask of three digits that must be read as the first and third
            // cells set.
            _recorder.MotionGrid[12] = 5;       // camera 2: cells 1 and 3

            byte[] grid = _driver.GetMotionDetectData(1);

            Assert.Equal(new byte[] { 1, 0, 1, 0 }, grid.Take(4));
            Assert.Equal(2, grid.Count(cell => cell == 1));
        }

        [Fact]
        public void Tvr31DriverConnectsOnlyToATvr31()
        {
            Device device = new Device { Type = DeviceType.Tvr31, Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234" };
            Tvr31Driver driver = new Tvr31Driver(device);

            Assert.ThrowsAny<Exception>(() => driver.ConnectSync());

            _recorder.ModelId = Tvr30StandIn.Tvr31ModelId;
            driver.ConnectSync();
            Assert.True(device.IsConnected);
            Assert.Equal("TruVision DVR 31", device.Model);
            driver.DisconnectSync();
        }

        [Fact]
        public void NotificationParserTakesAlarmBeforeMotionAndTheLowestCamera()
        {
            byte[] message = new byte[172];
            message[101] = 0x80;        // alarm on camera 16
            message[104] = 0x06;        // motion on cameras 2 and 3
            // The 86400 seconds written here must be read as one day after the Unix epoch.
            BitConverter.GetBytes(86400).CopyTo(message, 96);
            Tvr30DriverNotificationParser parser = new Tvr30DriverNotificationParser();

            parser.Parse(message);
            Assert.Equal(NotificationType.Alarm, parser.NotificationType);
            Assert.Equal(16, parser.CameraNumber);
            Assert.Equal(new DateTime(1970, 1, 2), parser.Timestamp);

            // The same parser instance is reused. With the alarm byte cleared, motion wins, and
            // the lower of cameras 2 and 3 is reported.
            message[101] = 0;
            parser.Parse(message);
            Assert.Equal(NotificationType.Motion, parser.NotificationType);
            Assert.Equal(2, parser.CameraNumber);
        }
    }
}
