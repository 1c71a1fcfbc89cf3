/*
 * Xunit tests for SvrDriver and RtspClient that run against the shared SvrRecorderFixture,
 * injected through the constructor. Most tests connect through the fixture, start one driver
 * operation, assert on the event data, video state or requests the fixture's server logged, and
 * then disconnect. The test for an unreachable recorder changes the process-wide ELREVEX_SVR_PORT
 * variable and restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another rather than in parallel, which matters
    /// because they share the fixture and the process-wide port variable.
    /// </summary>
    [Collection("SVR recorder")]
    public class SvrDriverTests
    {
        private readonly SvrRecorderFixture _recorder;

        public SvrDriverTests(SvrRecorderFixture recorder)
        {
            _recorder = recorder;
        }

        [Fact]
        public void Connect_RecorderNotReachable_Throws()
        {
            // Binding to port 0 makes the OS pick a free port; stopping the listener right away
            // leaves a port that nothing is listening on.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("ELREVEX_SVR_PORT", closedPort.ToString());
            try
            {
                var driver = new SvrDriver(_recorder.NewDevice());

                // xUnit's Assert.Throws<T> matches the exact type, so the driver must throw
                // System.Exception itself, not a subclass.
                Assert.Throws<Exception>(() => driver.ConnectSync());
                Assert.False(driver.IsConnected);
            }
            finally
            {
                // Sets the port back to the fixture server's port, even on failure, so later tests
                // in the collection reach the recorder again.
                Environment.SetEnvironmentVariable("ELREVEX_SVR_PORT", _recorder.Server.Port.ToString());
            }
        }

        [Fact]
        public void DiskAnalysis_ReportsTheRecordedSegments()
        {
            var driver = _recorder.Connect();
            List<SearchResult> results = null;
            driver.DiskAnalysisRetrieved += (device, found) => results = found;

            driver.DiskAnalysisRetrieve();

            // The segments come back through the DiskAnalysisRetrieved event, so the test polls
            // until the handler has stored them instead of reading results at once.
            Assert.True(SvrRecorderFixture.WaitFor(() => results != null));
            Assert.Equal(2, results.Count(r => r.Type == SearchResultType.NormalVideo));
            driver.DisconnectSync();
        }

        [Fact]
        public void PasswordChange_WrongOldPassword_IsRefused()
        {
            var driver = _recorder.Connect();
            var cameraData = driver.GetCameraData(driver.Device.Cameras[0]);

            Assert.False(driver.PasswordChange(cameraData, "root", "wrong", "new"));
            // A refused change must leave the password stored on the channel's video source
            // untouched.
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
        public void LiveVideoShow_AfterReconnect_PlaysTheStreamAgain()
        {
            var driver = _recorder.Connect();
            var video = new Video(driver.Device.Cameras[0]);
            driver.LiveVideoShow(video);
            // Waiting until the video time is within the last 5 seconds shows that live frames
            // arrived before the disconnect.
            Assert.True(SvrRecorderFixture.WaitFor(() => driver.VideoGetTime(video) > DateTime.UtcNow.AddSeconds(-5)));
            driver.DisconnectSync();
            driver.ConnectSync();
            // The capture workers report their end through this thread's messages, as on a UI thread.
            System.Windows.Forms.Application.DoEvents();
            // The timestamp is taken after the reconnect, so only frames from the second
            // LiveVideoShow can be later than it.
            var reconnected = DateTime.UtcNow;

            driver.LiveVideoShow(video);

            Assert.True(SvrRecorderFixture.WaitFor(() => driver.VideoGetTime(video) > reconnected));
            driver.DisconnectSync();
        }

        [Fact]
        public void DiagnosticsRetrieve_ReportsTheRecorderStatisticsAndLimits()
        {
            var driver = _recorder.Connect();
            DeviceDiagnostics diagnostics = null;
            driver.DiagnosticsRetrieved += (device, found) => diagnostics = found;

            driver.DiagnosticsRetrieve();

            // There is no wait here, so DiagnosticsRetrieved must fire before DiagnosticsRetrieve
            // returns; otherwise diagnostics is still null and this line throws.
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

            // In RTP/AVP, payload type 26 is a static type and 96 falls in the dynamic range
            // 96–127. Only the rtpmap for 96 should be kept, which gives a count of 1.
            var payloadTypes = client.GetDynamicPayloadTypes(
                "m=video 0 RTP/AVP 26 96\r\na=rtpmap:26 JPEG/90000\r\na=rtpmap:96 H264/90000\r\n");

            Assert.Equal(1, payloadTypes.PayloadTypeCount);
            Assert.Equal(96, payloadTypes.PayloadType[0]);
            Assert.Equal("H264", payloadTypes.EncodingName[0]);
        }
}
}
