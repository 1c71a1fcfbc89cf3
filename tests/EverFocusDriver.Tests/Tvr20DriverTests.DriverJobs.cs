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
    /// The jobs on the driver itself while HalFacade is out of the 015 build; Tvr20DriverTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class Tvr20DriverTests
    {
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
    }
}
