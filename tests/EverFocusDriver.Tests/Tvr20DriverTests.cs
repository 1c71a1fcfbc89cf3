using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EverFocusSdk;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.EverFocus;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// TVR20 driver against the TVR20 recorder stand-in (in-process HTTP server on a free 127.0.0.1 port) and the
    /// viewer control stand-in.
    /// </summary>
    public class Tvr20DriverTests : IDisposable
    {
        private readonly Tvr20RecorderStandIn _recorder = new Tvr20RecorderStandIn(0);
        private readonly Device _device;
        private readonly Tvr20Driver _driver;
        private readonly List<Exception> _exceptions = new List<Exception>();

        public Tvr20DriverTests()
        {
            _recorder.Start();
            _device = new Device { Type = DeviceType.Tvr20, Title = "TVR20", Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234", NotificationPort = FreePort() };
            _driver = new Tvr20Driver(_device);
            _driver.Exception += (device, ex) => _exceptions.Add(ex);
            _driver.Initialize();
        }

        public void Dispose()
        {
            _driver.NotificationsStop();
            _driver.DisconnectSync();
            _recorder.Dispose();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ConnectReadsTheRecorderAndCreatesItsCameras()
        {
            _driver.ConnectSync();

            Assert.Empty(_exceptions);
            Assert.True(_driver.IsConnected);
            Assert.Equal(Tvr20RecorderStandIn.Cameras, _device.Cameras.Count);
            Assert.Equal("CAM3", _device.Cameras[2].Title);
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            _driver.ConnectSync();

            Assert.False(_driver.IsConnected);
            Assert.Single(_exceptions);
            Assert.False(_driver.TestCredentialsSync());
        }

        [Fact]
        public void LiveShowRegistersAStreamAndStartsTheCameraOnIt()
        {
            _driver.ConnectSync();
            Video video = new Video(_device.Cameras[1]);
            video.DrawingSurface = new Panel();

            _driver.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            KeyValuePair<string, int> stream = _recorder.Streams.Single();
            Assert.Equal(1 << 1, stream.Value);
            Tvr20DriverVideoDisplayContainer container = video.DrawingSurface.Controls.OfType<Tvr20DriverVideoDisplayContainer>().Single();
            Assert.True(container.VideoDisplay.IsStreaming);
            Assert.Equal(stream.Key, container.VideoDisplay.StreamId);

            _driver.VideoClose(video);

            Assert.Equal(0, _recorder.Streams[stream.Key]);
            Assert.Empty(video.DrawingSurface.Controls);
        }

        [Fact]
        public void CameraTitleChangeIsWrittenToTheRecorderAndReadBack()
        {
            _driver.ConnectSync();
            Camera camera = _device.Cameras[0];
            _driver.ConfigurationCameraRetrieve(camera);
            Assert.Equal("CAM1", _driver.ConfigurationState.Cameras[0].Title);

            _driver.ConfigurationState.Cameras[0].Title = "Till";
            _driver.ConfigurationCameraSet(camera);
            _driver.ConfigurationCameraRetrieve(camera);

            Assert.Empty(_exceptions);
            Assert.Contains("POST /Camera.xml", _recorder.Requests);
            Assert.Equal("Till", camera.Title);
            Assert.Equal("Till", _driver.ConfigurationState.Cameras[0].Title);
            Assert.Equal("CAM2", _driver.ConfigurationState.Cameras[1].Title);
        }

        [Fact]
        public void AlarmFromTheRecorderReachesTheNotificationEvent()
        {
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.NotificationReceived += notification => { received = notification; done.Set(); };
            _driver.NotificationsStart();
            DateTime time = new DateTime(2026, 5, 4, 3, 2, 1);

            _recorder.PushNotification(_device.NotificationPort, 0, 2, time);

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Alarm, received.Type);
            Assert.Equal(new List<int> { 2 }, received.CameraNumbers);
            Assert.Equal(time, received.Timestamp);
        }

        [Fact]
        public void ParseResultValueReadsTheResultOfAReply()
        {
            Assert.Equal("0", _driver.ParseResultValue("<ack><result>0</result></ack>"));
            Assert.Equal("-1", _driver.ParseResultValue("<ack><error>3</error></ack>"));
            Assert.Equal("-1", _driver.ParseResultValue(string.Empty));
        }
    }
}
