/*
 * Checks the driver that HalFacade builds for DeviceType.TvIsApi against an HTTP recorder served
 * in-process by HikvisionHttpStandIn. The constructor sets the recorder's model, serial and clock,
 * adds one IP camera and one motion recording, starts it, and builds a Device that reaches it only
 * through HttpPort. Each test connects through the shared HalFacade, then checks what the driver
 * read into the Device or what the recorder saw in its last control request. xUnit creates a new
 * instance for each test, so every test gets its own recorder on its own port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using HikvisionHttp;
using Xunit;

namespace Hikvision.Tests
{
    /// <summary>
    /// The ISAPI driver (DeviceType.TvIsApi) through HalFacade, whose factory creates it, against the HTTP stand-in hosted in-process on a free 127.0.0.1 port:
    /// four analog inputs, one IP camera, one hour of recording on channel 1 from 10:00 yesterday.
    /// </summary>
    public class IsApiDriverTests : IDisposable
    {
        /// <summary>
        /// The recorder's Recordings list can still grow after Start; the paging test adds thirty
        /// more entries after the recorder is already running.
        /// </summary>
        private readonly HikvisionHttpStandIn _recorder;
        private readonly Device _device;
        private readonly HalFacade _hal = new HalFacade();
        /// <summary>
        /// DateTime.Now.Date drops today's time of day, AddDays(-1) gives yesterday's midnight, and
        /// AddHours(10) gives 10:00. The recording then runs from 10:00 to 11:00 yesterday,
        /// whatever hour the test runs.
        /// </summary>
        private readonly DateTime _recordingStart = DateTime.Now.Date.AddDays(-1).AddHours(10);

        public IsApiDriverTests()
        {
            int port = SdkStandIn.FreePort();
            // The Clock value is what the live snapshot test expects back through ref as the
            // device's time.
            _recorder = new HikvisionHttpStandIn(port) { Model = "TVN-1104", SerialNumber = "TVN1104ISAPI", Clock = new DateTime(2024, 5, 6, 7, 8, 9) };
            // After connect this camera becomes number 33, following the four analog inputs
            // numbered 1 to 4.
            _recorder.IpCameras.Add(new KeyValuePair<string, string>("Gate", "192.168.1.64"));
            _recorder.Recordings.Add(new Recording { TrackId = "101", Start = _recordingStart, End = _recordingStart.AddHours(1), Type = "motion" });
            _recorder.Start();
            // Only HttpPort matches the port the recorder listens on, while Port stays at 8000. A
            // successful connect therefore shows the driver used HttpPort for its requests.
            _device = new Device { Type = DeviceType.TvIsApi, Title = "ISAPI", Address = "127.0.0.1", Port = 8000, HttpPort = (ushort)port, UserName = "admin", Password = "1234" };
        }

        public void Dispose()
        {
            // The facade is disposed before the recorder is stopped.
            _hal.Dispose();
            _recorder.Dispose();
        }

        [Fact]
        public void ConnectReadsTheDeviceAndItsChannels()
        {
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal("TVN1104ISAPI", _device.SerialNumber);
            Assert.Equal("TVN-1104", _device.Model);
            // The count of 5 is four analog inputs plus one IP camera, even though the camera
            // numbers jump from 4 to 33.
            Assert.Equal(5, _device.Cameras.Count);
            Assert.Equal("Camera 02", _device.Cameras.Find(c => c.Number == 2).Title);
            Camera ipCamera = _device.Cameras.Find(c => c.Number == 33);
            Assert.Equal("Gate", ipCamera.Title);
            Assert.Equal("192.168.1.64", ipCamera.Address);
            Assert.True(ipCamera.IsIpCamera);
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            // The user name still matches the recorder, so the password is the only thing that can
            // cause the refusal.
            _device.Password = "wrong";

            Assert.False(_hal.TestCredentialsSync(_device));
            // Any exception type is accepted; the test checks only that connecting fails and
            // leaves the Device disconnected.
            Assert.ThrowsAny<Exception>(() => _hal.ConnectSync(_device));
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void LiveShowGivesTheCameraSnapshotAtTheDeviceTime()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras.Find(c => c.Number == 1));
            // MinValue is overwritten through ref by ExportSnapshotLive, so the assert shows the
            // time came from the recorder's clock and not from the PC.
            DateTime time = DateTime.MinValue;

            _hal.LiveVideoShow(video);
            Image snapshot = _hal.ExportSnapshotLive(video.Camera, ref time);

            Assert.Equal(VideoState.Live, video.State);
            Assert.NotNull(snapshot);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), time);
        }

        [Fact]
        public void PanLeftIsSentAsAContinuousMoveOfTheCamera()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras.Find(c => c.Number == 1));

            _hal.PtzPanLeft(video, 4);

            // The path is compared without a leading slash. A left pan at speed 4 must appear in
            // the body as a negative pan value.
            Assert.Equal("PTZCtrl/channels/1/continuous", _recorder.LastControlPath);
            Assert.Contains("<pan>-", _recorder.LastControlBody);
        }

        [Fact]
        public void SearchFindsTheRecordingOfTheCamera()
        {
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            // Search answers through the SearchResultsRetrieved event, so the handler sets done
            // and the test waits at most 10 seconds for it.
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.SearchResultsRetrieved += (device, found) => { results = found; done.Set(); };
            // The window runs from 08:00 to 13:00 yesterday, which covers the whole 10:00–11:00
            // recording.
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            request.CameraNumbers.Add(1);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(10000));
            SearchResult result = Assert.Single(results);
            Assert.Equal(1, result.CameraNumber);
            // The recording's "motion" type must map to SearchResultType.Motion.
            Assert.Equal(SearchResultType.Motion, result.Type);
            Assert.Equal(_recordingStart, result.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), result.EndTime);
        }

        [Fact]
        public void ADeviceNamedByHostNameIsReached()
        {
            _device.Address = "localhost";

            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal("TVN1104ISAPI", _device.SerialNumber);
        }

        [Fact]
        public void ASearchOfMoreThanOnePageFindsEachRecordingOnce()
        {
            // 31 recordings: the driver asks 30 a page, so the device answers a second page from position 30.
            for (int i = 0; i < 30; i++)
                _recorder.Recordings.Add(new Recording { TrackId = "101", Start = _recordingStart.AddHours(2).AddMinutes(i), End = _recordingStart.AddHours(2).AddMinutes(i).AddSeconds(30) });
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            // Each call of the handler replaces results with a copy under lock(this). The polling
            // loop and the asserts therefore always read a complete list, even if the event fires
            // more than once.
            _hal.SearchResultsRetrieved += (device, found) => { lock (this) results = new List<SearchResult>(found); };
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            request.CameraNumbers.Add(1);

            _hal.Search(_device, request);

            // The loop polls for up to 10 seconds until 31 results arrive. The extra second
            // afterwards lets any later event that repeats a page replace results before the count
            // is checked.
            DateTime until = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < until && (results == null || results.Count < 31))
                Thread.Sleep(50);
            Thread.Sleep(1000);
            lock (this)
            {
                Assert.Equal(31, results.Count);
                // The added recordings start at 12:00, 12:01, and so on up to 12:29, and the first
                // one at 10:00. That gives 31 distinct start times, so any duplicate shrinks the
                // set below 31.
                Assert.Equal(31, new HashSet<DateTime>(results.ConvertAll(r => r.StartTime)).Count);
            }
        }
    }
}
