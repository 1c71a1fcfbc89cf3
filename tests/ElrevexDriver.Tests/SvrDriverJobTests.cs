using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// The jobs run on the driver itself while HalFacade is out of the 015 build; SvrHalFacadeJobTests runs the
    /// same jobs through HalFacade and replaces this file once HalFacade joins (see the csproj).
    /// </summary>
    [Collection("SVR recorder")]
    public class SvrDriverJobTests
    {
        private readonly SvrRecorderFixture _recorder;

        public SvrDriverJobTests(SvrRecorderFixture recorder)
        {
            _recorder = recorder;
        }

        [Fact]
        public void Connect_ReadsTheRecorderConfigurationAndItsCameras()
        {
            var driver = _recorder.Connect();

            Assert.True(driver.IsConnected);
            Assert.Equal("5.2.1", driver.Device.FirmwareVersion);
            var camera = Assert.Single(driver.Device.Cameras);
            Assert.Equal("Lobby", camera.Title);
            Assert.Equal("Axis", camera.Manufacturer);
            driver.DisconnectSync();
        }

        [Fact]
        public void LiveVideoShow_RendersTheRecorderStream()
        {
            var driver = _recorder.Connect();
            var video = new Video(driver.Device.Cameras[0]);

            driver.LiveVideoShow(video);

            var renderer = driver.GetCameraData(video).VideoRenderer;
            Assert.True(SvrRecorderFixture.WaitFor(() => renderer.VideoGetTime() > DateTime.UtcNow.AddSeconds(-10)));
            Assert.Equal(VideoState.Live, video.State);
            Assert.Contains("PLAY rtsp://127.0.0.1/media/live/1", _recorder.Server.Requests);
            driver.DisconnectSync();
        }

        [Fact]
        public void PtzPanLeft_WhileLive_MovesTheCamera()
        {
            var driver = _recorder.Connect();
            var video = new Video(driver.Device.Cameras[0]);
            driver.LiveVideoShow(video);
            int pan = 0, tilt, zoom, preset;

            driver.PtzPanLeft(video, 4);

            Assert.True(SvrRecorderFixture.WaitFor(() =>
                SvrRecorderFixture.SvrStandIn_GetLastMove(1, out pan, out tilt, out zoom, out preset) == 0 && pan == -4));
            driver.DisconnectSync();
        }

        [Fact]
        public void Search_Motion_FindsTheRecordedMotionEvent()
        {
            var driver = _recorder.Connect();
            List<SearchResult> results = null;
            driver.SearchResultsRetrieved += (device, found) => results = found;
            var request = new SearchRequest { FromDate = DateTime.Now.AddHours(-4), ToDate = DateTime.Now };
            request.CameraNumbers.Add(driver.Device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.Motion);

            driver.Search(request);

            Assert.True(SvrRecorderFixture.WaitFor(() => results != null));
            var result = Assert.Single(results);
            Assert.Equal(driver.Device.Cameras[0].Number, result.CameraNumber);
            driver.DisconnectSync();
        }

        [Fact]
        public void ConfigurationDeviceSet_ChangeMadeInTheSettingsScreen_IsReadBackFromTheRecorder()
        {
            var driver = _recorder.Connect();
            var changed = new ManualResetEvent(false);
            var retrieved = new ManualResetEvent(false);
            driver.ConfigurationDeviceChanged += device => changed.Set();
            driver.ConfigurationDeviceRetrieved += device => retrieved.Set();
            var form = driver.ConfigurationDeviceGetUi();
            var liveClients = (NumericUpDown)form.Controls.Find("numericDropDownLiveClients", true).Single();
            Assert.Equal(5, liveClients.Value);

            liveClients.Value = 3;
            driver.ConfigurationDeviceSet();
            Assert.True(changed.WaitOne(10000));
            driver.Configuration = null;
            driver.ConfigurationDeviceRetrieve();

            Assert.True(retrieved.WaitOne(10000));
            Assert.Equal("3", driver.Configuration.Recorder.Settings.LiveClientsLimit.Value);
            driver.DisconnectSync();
        }

        [Fact]
        public void Notification_RaisedByTheRecorder_ReachesTheDriverEvent()
        {
            var driver = _recorder.Connect();
            var started = new ManualResetEvent(false);
            Notification received = null;
            driver.CommandCompleted += (d, command) => { if (command == Command.NotificationsStart) started.Set(); };
            driver.NotificationReceived += notification => received = notification;
            driver.NotificationsStart();
            Assert.True(started.WaitOne(20000));

            SvrRecorderFixture.SvrStandIn_RaiseEvent(1, (int)SvrNotificationType.etMotionDetected);

            Assert.True(SvrRecorderFixture.WaitFor(() => received != null));
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Contains(driver.Device.Cameras[0].Number, received.CameraNumbers);
            driver.NotificationsStop();
            driver.DisconnectSync();
        }
}
}
