using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    public class SvrDriverTests : IClassFixture<SvrRecorderFixture>
    {
        private readonly SvrRecorderFixture _recorder;

        public SvrDriverTests(SvrRecorderFixture recorder)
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
        public void Connect_RecorderNotReachable_Throws()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("ELREVEX_SVR_PORT", closedPort.ToString());
            try
            {
                var driver = new SvrDriver(_recorder.NewDevice());

                Assert.Throws<Exception>(() => driver.ConnectSync());
                Assert.False(driver.IsConnected);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ELREVEX_SVR_PORT", _recorder.Server.Port.ToString());
            }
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
        public void DiskAnalysis_ReportsTheRecordedSegments()
        {
            var driver = _recorder.Connect();
            List<SearchResult> results = null;
            driver.DiskAnalysisRetrieved += (device, found) => results = found;

            driver.DiskAnalysisRetrieve();

            Assert.True(SvrRecorderFixture.WaitFor(() => results != null));
            Assert.Equal(2, results.Count(r => r.Type == SearchResultType.NormalVideo));
            driver.DisconnectSync();
        }

        [Fact]
        public void ConfigurationDeviceSet_ChangeIsReadBackFromTheRecorder()
        {
            var driver = _recorder.Connect();
            var changed = new ManualResetEvent(false);
            var retrieved = new ManualResetEvent(false);
            driver.ConfigurationDeviceChanged += device => changed.Set();
            driver.ConfigurationDeviceRetrieved += device => retrieved.Set();
            driver.Configuration.Recorder.Settings.LiveClientsLimit.Value = "3";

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

        [Fact]
        public void PasswordChange_WrongOldPassword_IsRefused()
        {
            var driver = _recorder.Connect();
            var cameraData = driver.GetCameraData(driver.Device.Cameras[0]);

            Assert.False(driver.PasswordChange(cameraData, "root", "wrong", "new"));
            Assert.Equal("pass", cameraData.Channel.VideoSource.Password);
            driver.DisconnectSync();
        }
            [Fact]
        public void LiveVideoPause_PausesTheRecorderStream()
        {
            var driver = _recorder.Connect();
            var video = new Video(driver.Device.Cameras[0]);
            driver.LiveVideoShow(video);

            driver.LiveVideoPause(video);

            Assert.Equal(VideoState.LivePaused, video.State);
            Assert.Contains("PAUSE rtsp://127.0.0.1/media/live/1", _recorder.Server.Requests);
            driver.DisconnectSync();
        }

        [Fact]
        public void DiagnosticsRetrieve_ReportsTheRecorderStatisticsAndLimits()
        {
            var driver = _recorder.Connect();
            DeviceDiagnostics diagnostics = null;
            driver.DiagnosticsRetrieved += (device, found) => diagnostics = found;

            driver.DiagnosticsRetrieve();

            Assert.Equal(ConnectionStatus.Online, diagnostics.ConnectedStatus);
            Assert.Equal(4.5f, diagnostics.RecordingRateMBps);
            Assert.Equal(4, diagnostics.NumberOfConnectionsPlaybackLimit);
            Assert.Equal(TimeSpan.FromDays(30), diagnostics.RecordingDurationLimit);
            driver.DisconnectSync();
        }

        [Fact]
        public void GetDynamicPayloadTypes_KeepsOnlyTheDynamicRtpMaps()
        {
            var client = new RtspClient(_recorder.NewDevice(), false);

            var payloadTypes = client.GetDynamicPayloadTypes(
                "m=video 0 RTP/AVP 26 96\r\na=rtpmap:26 JPEG/90000\r\na=rtpmap:96 H264/90000\r\n");

            Assert.Equal(1, payloadTypes.PayloadTypeCount);
            Assert.Equal(96, payloadTypes.PayloadType[0]);
            Assert.Equal("H264", payloadTypes.EncodingName[0]);
        }
    }
}
