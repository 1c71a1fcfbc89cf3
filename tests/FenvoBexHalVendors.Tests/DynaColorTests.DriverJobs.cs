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
    /// The jobs on the driver itself while HalFacade is out of the 015 build; DynaColorTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class DynaColorTests
    {
        [Fact]
        public void ConnectReadsCamerasFromTheRecorder()
        {
            _driver.ConnectSync();

            Assert.True(_device.IsConnected);
            Assert.Equal(8, _device.Cameras.Count);
            Assert.Equal("CAM2", _device.Cameras[1].Title);
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            Assert.False(_driver.TestCredentialsSync());
            Assert.ThrowsAny<Exception>(() => _driver.ConnectSync());
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void LiveShowPutsTheVideoLive()
        {
            Video video = ConnectAndShowLive(0);

            Assert.Equal(VideoState.Live, video.State);
            Assert.True(_driver.IsLive(video));
        }

        [Fact]
        public void SearchReturnsTheRecordingsOfTheCamera()
        {
            _driver.ConnectSync();
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.SearchResultsRetrieved += (device, found) => results = found;
            _driver.SearchProgress += (device, percent) => { if (percent == 100) done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = DateTime.MinValue, ToDate = DateTime.MaxValue };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _driver.Search(request);

            Assert.True(done.WaitOne(20000));
            Assert.Equal(3, results.Count);
            Assert.Equal(new[] { SearchResultType.VideoLoss, SearchResultType.Motion, SearchResultType.Motion }, results.Select(r => r.Type).ToArray());
        }

        [Fact]
        public void PlaybackSeekPlaysFromARecording()
        {
            Video video = ConnectAndShowLive(0);
            Tvr30StandIn.Recording recording = _recorder.Recordings[2];
            DateTime time = new DateTime(1970, 1, 1).AddSeconds(recording.Start + 60);
            string failed = null;
            _driver.CommandVideoFailed += (v, c, m) => failed = m;
            _driver.LiveGetDeviceTime(video);   // the player's clock reads the recorder time while live

            _driver.PlaybackSeek(video, time);

            Assert.Null(failed);
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.StartsWith("state=0&time=" + (recording.Start + 60) + "&speed=1&ch=0", _recorder.LastPlayback);
            Assert.InRange(_driver.VideoGetTime(video), time, time.AddSeconds(10));
        }

        [Fact]
        public void PtzPanLeftReachesTheDome()
        {
            Video video = ConnectAndShowLive(2);

            _driver.PtzPanLeft(video, 50);

            Assert.Equal("type=11&ch=2&speed=50&preset=0", _recorder.LastDomeCommand);
        }

        [Fact]
        public void CameraConfigurationChangeIsReadBack()
        {
            _driver.ConnectSync();
            Camera camera = _device.Cameras[0];
            _driver.ConfigurationCameraRetrieve(camera);
            Assert.Equal(128, _driver.ConfigurationDevice.Brightness[0]);
            using (_driver.ConfigurationCameraGetUi(camera))
            {
                _driver.ConfigurationDevice.Brightness[0] = 200;
                _driver.ConfigurationDevice.CameraTitle[0] = "Front door";

                _driver.ConfigurationCameraSet(camera);
            }

            _driver.ConfigurationCameraRetrieve(camera);
            Assert.Equal(200, _driver.ConfigurationDevice.Brightness[0]);
            Assert.Equal("Front door", _driver.ConfigurationDevice.CameraTitle[0]);
            Assert.Equal("128", _recorder.Config["Brightness"].Values[1]);
        }

        [Fact]
        public void AlarmFromTheRecorderIsNotified()
        {
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.NotificationReceived += n => { received = n; done.Set(); };
            _driver.NotificationsStart();
            Thread.Sleep(300);

            _recorder.PushAlarm(_device.NotificationPort, 2);

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Alarm, received.Type);
            Assert.Equal(new[] { 1 }, received.CameraNumbers);
        }
    }
}
