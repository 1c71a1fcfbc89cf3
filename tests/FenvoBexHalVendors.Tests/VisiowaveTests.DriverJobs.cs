using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxXVWDISPLAYLib;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Visiowave;
using VisiowaveControls;
using Xunit;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// The jobs on the driver itself while HalFacade is out of the 015 build; VisiowaveTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class VisiowaveTests
    {
        [Fact]
        public void ConnectReadsCamerasFromTheRecorderConfiguration()
        {
            _driver.ConnectSync();

            Assert.True(_driver.IsConnected);
            Assert.Equal(2, _device.Cameras.Count);
            Assert.Equal("127.0.0.12", _device.Cameras[1].Address);
        }

        [Fact]
        public void LiveShowConnectsTheDisplayToTheCameraStream()
        {
            Video video = ShowLive(1);

            Assert.Equal(VideoState.Live, video.State);
            Assert.Equal(2, Display(video).GetConnectionStatus(1));
            Assert.Contains("127.0.0.1", Display(video).GetURL(1));
        }

        [Fact]
        public void SearchFindsMotionAndAlarmClipsOfTheCamera()
        {
            _driver.ConnectSync();
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.SearchResultsRetrieved += (device, found) => results = found;
            _driver.SearchProgress += (device, percent) => { if (percent == 100) done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-2), ToDate = DateTime.Now };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _driver.Search(request);

            Assert.True(done.WaitOne(20000));
            Assert.Equal(new[] { SearchResultType.Motion, SearchResultType.Alarms }, results.Select(r => r.Type).ToArray());
        }

        [Fact]
        public void PlaybackSeekPlaysTheRecording()
        {
            Video video = ShowLive(0);
            DateTime time = _recorder.Clips[1].Start.AddMinutes(1).ToLocalTime();

            _driver.PlaybackSeek(video, time);
            _driver.PlaybackPlay(video);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.InRange(_driver.VideoGetTime(video), time.AddSeconds(-2), time.AddSeconds(10));
        }

        [Fact]
        public void PtzZoomInOnACameraWithoutPtzZoomsTheDisplay()
        {
            Video video = ShowLive(1);

            _driver.PtzZoomIn(video, 50);

            Assert.True(Display(video).ZoomLeft > 0);
        }

        [Fact]
        public void MotionEventFromTheRecorderIsNotified()
        {
            _driver.ConnectSync();
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.NotificationReceived += n => { received = n; done.Set(); };
            _driver.NotificationsStart();

            _recorder.Signal("VIDEO_EQUIPMENT_AD_ALARM_ON", "VideoSourceId=\"IPCAM_002\",VideoSourceHostName=\"127.0.0.1\"");

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal(new[] { 1 }, received.CameraNumbers);
        }

        [Fact]
        public void DeviceNameChangeIsReadBack()
        {
            _driver.ConnectSync();
            _driver.ConfigurationDeviceRetrieve();
            using (Form form = _driver.ConfigurationDeviceGetUi())
            {
                Assert.Equal("TVN40", Find(form, "textBoxDeviceId").Text);
                Find(form, "textBoxDeviceId").Text = "NVR2";

                _driver.ConfigurationDeviceSet();
            }

            _driver.ConfigurationDeviceRetrieve();
            VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), _device.Settings);
            Assert.Equal("NVR2", config.Device.General.Name);
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            Assert.False(_driver.TestCredentialsSync());
            Assert.ThrowsAny<Exception>(() => _driver.ConnectSync());
        }
    }
}
