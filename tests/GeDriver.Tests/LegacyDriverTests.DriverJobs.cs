using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The jobs on the driver itself while HalFacade is out of the 015 build; LegacyDriverTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class LegacyDriverTests
    {
        [Fact]
        public void ConnectReadsTheCameraTitles()
        {
            _driver.ConnectSync();

            Assert.True(_device.IsConnected);
            Assert.Equal(4, _device.Cameras.Count);
            Assert.Equal("CAM2", _device.Cameras[1].Title);
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            Assert.False(_driver.TestCredentialsSync());
            Exception ex = Assert.ThrowsAny<Exception>(() => _driver.ConnectSync());
            Assert.Contains("invalid password", ex.Message);
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void LiveShowDrawsTheCameraImages()
        {
            _driver.ConnectSync();
            Video video = NewVideo(2);

            _driver.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            Assert.True(WaitFor(() => _driver.VideoGetTime(video) > DateTime.Now.AddMinutes(-1)));
        }

        [Fact]
        public void DiskAnalysisListsTheRecordings()
        {
            _driver.ConnectSync();
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.DiskAnalysisRetrieved += (device, list) => { results = list; done.Set(); };

            _driver.DiskAnalysisRetrieve();

            Assert.True(done.WaitOne(10000));
            SearchResult alarm = results.Single(r => r.CameraNumber == 0 && r.Type == SearchResultType.Alarms);
            Assert.Equal(_dvr.Recordings[0].Start.ToString("g"), alarm.StartTime.ToString("g"));
            Assert.Contains(results, r => r.CameraNumber == 1 && r.Type == SearchResultType.Motion);
        }

        [Fact]
        public void PlaybackSeekPlaysTheRecording()
        {
            _driver.ConnectSync();
            Video video = NewVideo(0);
            DateTime seekTime = _dvr.Recordings[0].Start.AddMinutes(10);

            _driver.PlaybackSeek(video, seekTime);
            _driver.PlaybackPlay(video);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.True(WaitFor(() => _driver.VideoGetTime(video) > seekTime.AddSeconds(1)));
            Assert.True(_driver.VideoGetTime(video) < _dvr.Recordings[0].End);
        }

        [Fact]
        public void AnAlarmOfTheRecorderReachesTheNotificationEvent()
        {
            _driver.ConnectSync();
            List<Notification> notifications = new List<Notification>();
            _driver.NotificationReceived += n => { lock (notifications) notifications.Add(n); };
            _driver.NotificationsStart();
            Thread.Sleep(200);

            _dvr.RaiseAlarm(3, _device.NotificationPort);

            Assert.True(WaitFor(() => { lock (notifications) return notifications.Any(n => n.Type == NotificationType.Alarm); }));
            Notification alarm = notifications.First(n => n.Type == NotificationType.Alarm);
            Assert.Equal(new List<int> { 3 }, alarm.CameraNumbers);
            Assert.Contains("CAM4", alarm.Message);
        }
    }
}
