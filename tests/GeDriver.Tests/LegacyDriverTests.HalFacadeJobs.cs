/*
 * Runs the DVMRe CT through a HalFacade rather than the driver directly. The tests cover connect
 * and camera titles, a wrong password, live view, disk analysis followed by playback, the life of
 * the playback connection and alarm notifications. Each test connects _device through the facade
 * and disconnects it at the end. GeTestBase.Dispose separately stops and disconnects its own
 * _driver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FenvoBex.Hal;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The DVMRe CT jobs through HalFacade (its factory creates the LegacyDvmreCtDriver).
    /// </summary>
    public partial class LegacyDriverTests
    {
        private readonly HalFacade _hal = new HalFacade();

        [Fact]
        public void HalConnectReadsTheCameraTitles()
        {
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal(4, _device.Cameras.Count);
            // The zero-based index 1 carries the title "CAM2" that the recorder reports.
            Assert.Equal("CAM2", _device.Cameras[1].Title);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            // The credential check answers false without throwing, while ConnectSync throws and
            // carries the recorder's reason in the inner exception.
            Assert.False(_hal.TestCredentialsSync(_device));
            Exception ex = Assert.Throws<CouldntConnectRecorderException>(() => _hal.ConnectSync(_device));
            Assert.Contains("invalid password", ex.InnerException.Message);
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void HalLiveShowDrawsTheCameraImages()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(2);

            _hal.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            // A live time within the last minute shows that frames arrive with current timestamps.
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > DateTime.Now.AddMinutes(-1)));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalDiskAnalysisAndPlaybackSeekPlayTheRecording()
        {
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.DiskAnalysisRetrieved += (device, list) => { results = list; done.Set(); };

            _hal.DiskAnalysisRetrieve(_device);

            Assert.True(done.WaitOne(10000));
            // Single requires exactly one alarm result for camera 0, the clip added as
            // Recordings[0].
            SearchResult alarm = results.Single(r => r.CameraNumber == 0 && r.Type == SearchResultType.Alarms);
            Video video = NewVideo(0);
            // Ten minutes into a clip that lasts an hour, so playback after the seek still has
            // recorded data ahead.
            DateTime seekTime = alarm.StartTime.AddMinutes(10);

            _hal.PlaybackSeek(video, seekTime);
            _hal.PlaybackPlay(video);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > seekTime.AddSeconds(1)));
            // The time must move past the seek point but stay inside the clip.
            Assert.True(_hal.VideoGetTime(video) < _dvr.Recordings[0].End);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalPlaybackSocketClosesWithTheVideoAfterRepeatedSeeks()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(0);
            DateTime seekTime = _dvr.Recordings[0].Start.AddMinutes(10);
            _hal.PlaybackSeek(video, seekTime);
            _hal.PlaybackSeek(video, seekTime.AddMinutes(5));
            _hal.PlaybackSeek(video, seekTime.AddMinutes(10));
            _hal.VideoClose(video);
            // Connections that GeDvrStandIn logged with priority 2, counted before the reseek; the
            // test treats these as playback connections.
            int playbackConnections = _dvr.Connections.Count(priority => priority == 2);

            // The playback connection was closed with the video, so the next seek opens a new one.
            _hal.PlaybackSeek(video, seekTime);

            Assert.Equal(playbackConnections + 1, _dvr.Connections.Count(priority => priority == 2));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalAnAlarmOfTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            List<Notification> notifications = new List<Notification>();
            _hal.NotificationReceived += n => { lock (notifications) notifications.Add(n); };
            _hal.NotificationsStart(_device);
            // Gives the notification listener time to start before the alarm is sent.
            Thread.Sleep(200);

            // The alarm for camera 3 is sent to the port the driver listens on for notifications.
            _dvr.RaiseAlarm(3, _device.NotificationPort);

            Assert.True(WaitFor(() => { lock (notifications) return notifications.Any(n => n.Type == NotificationType.Alarm); }));
            Assert.Equal(new List<int> { 3 }, notifications.First(n => n.Type == NotificationType.Alarm).CameraNumbers);
            _hal.NotificationsStop(_device);
            _hal.DisconnectSync(_device);
        }
    }
}
