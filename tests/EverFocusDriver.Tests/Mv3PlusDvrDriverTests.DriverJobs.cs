using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EverFocusSdk;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;
using Xunit;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// The jobs on the driver itself while HalFacade is out of the 015 build; Mv3PlusDvrDriverTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class Mv3PlusDvrDriverTests
    {
        [Fact]
        public void ConnectReadsTheRecorderAndCreatesItsCameras()
        {
            _driver.ConnectSync();

            Assert.Empty(_exceptions);
            Assert.True(_driver.IsConnected);
            Assert.Equal(4, _device.Cameras.Count);
            Assert.Equal("CAM2", _device.Cameras[1].Title);
            Assert.Contains("GET /dvr_dev_info.cgi", _recorder.Requests);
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
        public void LiveShowAsksTheRecorderForThatCamera()
        {
            Video video = ShowLive(2);

            Assert.Equal(VideoState.Live, video.State);
            Assert.Equal(1u << 2, StandInGetVideoMap(LiveView));
        }

        [Fact]
        public void SearchReturnsTheRecordingsOfTheRecorder()
        {
            DateTime start = new DateTime(2026, 3, 2, 10, 0, 0);
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(10)), 0x1, 0, 0, 0);
            StandInAddRecording(Seconds(start.AddMinutes(20)), Seconds(start.AddMinutes(25)), 0x1, 1, 2, 0);
            _driver.ConnectSync();
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.SearchResultsRetrieved += (device, found) => { results = found; done.Set(); };

            SearchRequest request = new SearchRequest { FromDate = start.AddHours(-1), ToDate = start.AddHours(1) };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);
            _driver.Search(request);

            Assert.True(done.WaitOne(10000));
            Assert.Empty(_exceptions);
            Assert.Equal(2, results.Count);
            SearchResult normal = results.Single(r => r.Type == SearchResultType.NormalVideo);
            Assert.Equal(start, normal.StartTime);
            Assert.Equal(0, normal.CameraNumber);
            SearchResult alarm = results.Single(r => r.Type == SearchResultType.Alarms);
            Assert.Equal(SearchResultPriority.High, alarm.Priority);
        }

        [Fact]
        public void PlaybackSeekPlaysFromARecordedTime()
        {
            DateTime start = DateTime.Now.AddHours(-2);
            start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0x1, 0, 0, 0);
            Video video = ShowLive(0);
            List<string> failures = new List<string>();
            _driver.CommandVideoFailed += (v, command, message) => failures.Add(message);

            _driver.PlaybackSeek(video, start.AddMinutes(5));

            Assert.Empty(failures);
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.Equal((int)Seconds(start.AddMinutes(5)), StandInGetPlayTime());
        }

        [Fact]
        public void CameraTitleChangeIsWrittenToTheRecorderAndReadBack()
        {
            _driver.ConnectSync();
            Camera camera = _device.Cameras[1];
            _driver.ConfigurationCameraRetrieve(camera);
            Assert.Equal("CAM2", _driver.ConfigurationState.Cameras[1].Title);

            _driver.ConfigurationState.Cameras[1].Title = "Rear door";
            _driver.ConfigurationCameraSet(camera);
            _driver.ConfigurationCameraRetrieve(camera);

            Assert.Empty(_exceptions);
            Assert.Contains("POST /Camera_info.xml", _recorder.Requests);
            Assert.Equal("Rear door", camera.Title);
            Assert.Equal("Rear door", _driver.ConfigurationState.Cameras[1].Title);
            Assert.Equal("CAM1", _driver.ConfigurationState.Cameras[0].Title);
        }

        [Fact]
        public void GpsDataFromTheRecorderReachesTheGpsEvent()
        {
            ShowLive(0);
            ManualResetEvent received = new ManualResetEvent(false);
            _driver.GpsDataReceived += device => received.Set();

            Assert.Equal(1, StandInRaiseMetadata(0x1, "BUS-1", 0, 0, 3000));

            Assert.True(received.WaitOne(5000));
            Assert.Equal("BUS-1", _device.GpsData.VehicleId);
        }
    }
}
