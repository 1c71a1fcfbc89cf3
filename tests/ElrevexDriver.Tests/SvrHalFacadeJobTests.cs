using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// The SVR jobs through HalFacade (its factory creates the SvrDriver) against the recorder stand-ins.
    /// </summary>
    [Collection("SVR recorder")]
    public class SvrHalFacadeJobTests
    {
        private readonly SvrRecorderFixture _recorder;

        public SvrHalFacadeJobTests(SvrRecorderFixture recorder)
        {
            _recorder = recorder;
        }

        private Device Connect(HalFacade hal)
        {
            var device = _recorder.NewDevice();
            hal.ConnectSync(device);
            return device;
        }

        [Fact]
        public void Connect_ReadsTheRecorderConfigurationAndItsCameras()
        {
            var hal = new HalFacade();
            var device = Connect(hal);

            Assert.True(device.IsConnected);
            Assert.Equal("5.2.1", device.FirmwareVersion);
            Assert.Equal("Lobby", Assert.Single(device.Cameras).Title);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void LiveVideoShow_PlaysTheRecorderStream()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var video = new Video(device.Cameras[0]);

            hal.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            Assert.Contains("PLAY rtsp://127.0.0.1/media/live/1", _recorder.Server.Requests);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void PtzPanLeft_WhileLive_MovesTheCamera()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var video = new Video(device.Cameras[0]);
            hal.LiveVideoShow(video);
            int pan = 0, tilt, zoom, preset;

            hal.PtzPanLeft(video, 6);

            Assert.True(SvrRecorderFixture.WaitFor(() =>
                SvrRecorderFixture.SvrStandIn_GetLastMove(1, out pan, out tilt, out zoom, out preset) == 0 && pan == -6));
            hal.DisconnectSync(device);
        }

        [Fact]
        public void Search_Motion_FindsTheRecordedMotionEvent()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            List<SearchResult> results = null;
            hal.SearchResultsRetrieved += (d, found) => results = found;
            var request = new SearchRequest { FromDate = DateTime.Now.AddHours(-4), ToDate = DateTime.Now };
            request.CameraNumbers.Add(device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.Motion);

            hal.Search(device, request);

            Assert.True(SvrRecorderFixture.WaitFor(() => results != null));
            Assert.Equal(SearchResultType.Motion, Assert.Single(results).Type);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void ConfigurationDeviceSet_ChangeMadeInTheSettingsScreen_IsReadBackFromTheRecorder()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var changed = new ManualResetEvent(false);
            var retrieved = new ManualResetEvent(false);
            hal.ConfigurationDeviceChanged += d => changed.Set();
            hal.ConfigurationDeviceRetrieved += d => retrieved.Set();
            var form = hal.ConfigurationDeviceGetUi(device);
            var liveClients = (NumericUpDown)form.Controls.Find("numericDropDownLiveClients", true).Single();
            Assert.Equal(5, liveClients.Value);

            liveClients.Value = 3;
            hal.ConfigurationDeviceSet(device);
            Assert.True(changed.WaitOne(10000));
            device.Settings = null;
            hal.ConfigurationDeviceRetrieve(device);

            Assert.True(retrieved.WaitOne(10000));
            Assert.Contains("<LiveClientsLimit>3</LiveClientsLimit>", device.Settings);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void Notification_RaisedByTheRecorder_ReachesTheHalFacadeEvent()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            Notification received = null;
            hal.NotificationReceived += notification => received = notification;
            hal.NotificationsStart(device);

            Assert.True(SvrRecorderFixture.WaitFor(() =>
                SvrRecorderFixture.SvrStandIn_RaiseEvent(1, (int)SvrNotificationType.etAlarmSignalLost) == 0, 20000));

            Assert.True(SvrRecorderFixture.WaitFor(() => received != null));
            Assert.Contains(device.Cameras[0].Number, received.CameraNumbers);
            hal.NotificationsStop(device);
            hal.DisconnectSync(device);
        }
    }
}
