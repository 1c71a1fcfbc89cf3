using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using FenvoBex.Hal;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The DVMRe CT jobs through HalFacade (its factory creates the LegacyDvmreCtDriver); they replace
    /// LegacyDriverTests.DriverJobs.cs once HalFacade joins the 015 build (see the csproj).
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
            Assert.Equal("CAM2", _device.Cameras[1].Title);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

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
            SearchResult alarm = results.Single(r => r.CameraNumber == 0 && r.Type == SearchResultType.Alarms);
            Video video = NewVideo(0);
            DateTime seekTime = alarm.StartTime.AddMinutes(10);

            _hal.PlaybackSeek(video, seekTime);
            _hal.PlaybackPlay(video);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > seekTime.AddSeconds(1)));
            Assert.True(_hal.VideoGetTime(video) < _dvr.Recordings[0].End);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalExportVideoWritesTheImagesOfTheCameraInTheRange()
        {
            _device.Title = "DVMRe CT";
            _hal.ConnectSync(_device);
            string path = Path.Combine(Path.GetTempPath(), "ge-export-" + Guid.NewGuid().ToString("N"), "clip.DvmreCt.video");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            DateTime start = _dvr.Recordings[1].Start.AddMinutes(5);
            start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
            bool done = false;
            _hal.CommandVideoCompleted += (v, command) => done |= command == Command.ExportVideo;

            _hal.ExportVideo(new List<Video> { NewVideo(1) }, path, start, start.AddMinutes(2));

            // The export's completion comes through the message loop of the thread that made the video.
            Assert.True(WaitFor(() => { System.Windows.Forms.Application.DoEvents(); return done; }, 30000));
            // The stand-in's images are 50 bytes: seconds since 1960 at 4..7, camera at 32..33.
            byte[] file = File.ReadAllBytes(path);
            uint first = (uint)(start - new DateTime(1960, 1, 1)).TotalSeconds;
            for (int i = 0; i <= 120; i++)
            {
                Assert.Equal(first + (uint)i, (uint)(file[i * 50 + 4] << 24 | file[i * 50 + 5] << 16 | file[i * 50 + 6] << 8 | file[i * 50 + 7]));
                Assert.Equal(1, file[i * 50 + 32] << 8 | file[i * 50 + 33]);
            }
            Directory.Delete(Path.GetDirectoryName(path), true);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalAnAlarmOfTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            List<Notification> notifications = new List<Notification>();
            _hal.NotificationReceived += n => { lock (notifications) notifications.Add(n); };
            _hal.NotificationsStart(_device);
            Thread.Sleep(200);

            _dvr.RaiseAlarm(3, _device.NotificationPort);

            Assert.True(WaitFor(() => { lock (notifications) return notifications.Any(n => n.Type == NotificationType.Alarm); }));
            Assert.Equal(new List<int> { 3 }, notifications.First(n => n.Type == NotificationType.Alarm).CameraNumbers);
            _hal.NotificationsStop(_device);
            _hal.DisconnectSync(_device);
        }
    }
}
