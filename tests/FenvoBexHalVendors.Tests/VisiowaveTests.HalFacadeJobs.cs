using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Visiowave;
using Xunit;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// The TVN40 jobs through HalFacade (its factory creates the Tvn40Driver); they replace VisiowaveTests.DriverJobs.cs
    /// once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class VisiowaveTests
    {
        private readonly HalFacade _hal = new HalFacade();

        private Video HalShowLive(int camera)
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[camera]) { DrawingSurface = new Panel { Size = new System.Drawing.Size(320, 240) } };
            _hal.LiveVideoShow(video);
            return video;
        }

        [Fact]
        public void HalConnectReadsCamerasFromTheRecorderConfiguration()
        {
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal(2, _device.Cameras.Count);
            Assert.Equal("127.0.0.12", _device.Cameras[1].Address);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            Assert.False(_hal.TestCredentialsSync(_device));
            Assert.Throws<CouldntConnectRecorderException>(() => _hal.ConnectSync(_device));
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void HalLiveShowConnectsTheDisplayToTheCameraStream()
        {
            Video video = HalShowLive(1);

            Assert.Equal(VideoState.Live, video.State);
            Assert.Equal(2, Display(video).GetConnectionStatus(1));
        }

        [Fact]
        public void HalSearchAndPlaybackSeekPlayTheRecording()
        {
            // The search runs first: a control created on this thread (the live display) would take the
            // search worker's completion onto a message loop that this waiting test thread does not run.
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            _hal.SearchProgress += (device, percent) => { if (percent == 100) done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-2), ToDate = DateTime.Now };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(20000));
            Assert.Equal(new[] { SearchResultType.Motion, SearchResultType.Alarms }, results.Select(r => r.Type).ToArray());
            Video video = HalShowLive(0);
            DateTime time = _recorder.Clips[1].Start.AddMinutes(1).ToLocalTime();

            _hal.PlaybackSeek(video, time);
            _hal.PlaybackPlay(video);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.InRange(_hal.VideoGetTime(video), time.AddSeconds(-2), time.AddSeconds(10));
        }

        [Fact]
        public void HalPtzZoomInOnACameraWithoutPtzZoomsTheDisplay()
        {
            Video video = HalShowLive(1);

            _hal.PtzZoomIn(video, 50);

            Assert.True(Display(video).ZoomLeft > 0);
        }

        [Fact]
        public void HalDeviceNameChangeIsReadBack()
        {
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            {
                Assert.Equal("TVN40", Find(form, "textBoxDeviceId").Text);
                Find(form, "textBoxDeviceId").Text = "NVR2";

                _hal.ConfigurationDeviceSet(_device);
            }

            _hal.ConfigurationDeviceRetrieve(_device);
            VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), _device.Settings);
            Assert.Equal("NVR2", config.Device.General.Name);
        }

        [Fact]
        public void HalMotionEventFromTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.NotificationReceived += n => { received = n; done.Set(); };
            _hal.NotificationsStart(_device);

            _recorder.Signal("VIDEO_EQUIPMENT_AD_ALARM_ON", "VideoSourceId=\"IPCAM_002\",VideoSourceHostName=\"127.0.0.1\"");

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal(new[] { 1 }, received.CameraNumbers);
            _hal.NotificationsStop(_device);
        }
    }
}
