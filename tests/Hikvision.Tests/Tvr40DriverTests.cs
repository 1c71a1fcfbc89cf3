using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace Hikvision.Tests
{
    /// <summary>
    /// The HikvisionDriver family (here TVR40) against the native SDK stand-in: a 16-channel recorder on
    /// 127.0.0.1:8000 with one hour of recording on camera 1 from 10:00 yesterday.
    /// </summary>
    public class Tvr40DriverTests : IDisposable
    {
        private const int SdkPort = 8000;
        private readonly int _recorder;
        private readonly DateTime _recordingStart = DateTime.Now.Date.AddDays(-1).AddHours(10);
        private readonly Device _device;
        private readonly Tvr40Driver _driver;
        private readonly List<Exception> _exceptions = new List<Exception>();
        private readonly Form _form = new Form();
        private readonly Panel _panel = new Panel { Width = 320, Height = 240 };

        public Tvr40DriverTests()
        {
            SdkStandIn.Reset();
            _recorder = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVR4016STANDIN", 16, 16, 4);
            SdkStandIn.AddRecording(_recorder, 1, _recordingStart, _recordingStart.AddHours(1), "ch01_0001.mp4");
            _device = new Device { Type = DeviceType.Tvr40, Title = "TVR40", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            _driver = new Tvr40Driver(_device);
            _driver.Exception += (device, ex) => _exceptions.Add(ex);
            _driver.Initialize();
            _form.Controls.Add(_panel);
            _form.Show();
        }

        public void Dispose()
        {
            _driver.DisconnectSync();
            _driver.Shutdown();
            _form.Dispose();
        }

        private static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 100 && !until(); i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ConnectReadsTheRecorderAndCreatesItsCameras()
        {
            _driver.ConnectSync();

            Assert.Empty(_exceptions);
            Assert.True(_driver.IsConnected);
            Assert.Equal("TVR4016STANDIN", _device.SerialNumber);
            Assert.Equal(16, _device.Cameras.Count);

            _driver.UpdateDigitalAlarmIO();

            Assert.Equal(4, _device.DigitalOutputs.Count);
            Assert.Equal(16, _device.DigitalInputs.Count);
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            Assert.ThrowsAny<Exception>(() => _driver.ConnectSync());

            Assert.False(_driver.IsConnected);
            Assert.False(_driver.TestCredentialsSync());
        }

        [Fact]
        public void LiveShowPutsTheVideoLiveAndAPtzCommandReachesTheRecorder()
        {
            _driver.ConnectSync();
            Camera camera = _device.Cameras[0];
            camera.PtzEnabled = true;
            Video video = new Video(camera) { DrawingSurface = _panel };

            _driver.LiveVideoShow(video);
            _driver.PtzPanLeft(video, 4);

            Assert.Empty(_exceptions);
            Assert.Equal(VideoState.Live, video.State);
            int command, stop, speed, presetCommand, presetIndex;
            SdkStandIn.GetLastPtz(out command, out stop, out speed, out presetCommand, out presetIndex);
            Assert.Equal((int)PtzCommand.PanLeft, command);
            Assert.Equal(0, stop);

            _driver.VideoClose(video);
        }

        [Fact]
        public void SearchFindsTheRecordingAndPlaybackSeeksIntoIt()
        {
            _driver.ConnectSync();
            List<SearchResult> results = null;
            _driver.SearchResultsRetrieved += (device, found) => results = found;
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            request.CameraNumbers.Add(_device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.All);

            _driver.Search(request);
            Pump(() => results != null);

            Assert.NotNull(results);
            SearchResult result = Assert.Single(results);
            Assert.Equal(_recordingStart, result.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), result.EndTime);

            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            _driver.PlaybackSeek(video, _recordingStart.AddMinutes(30));
            _driver.PlaybackPlay(video);

            Assert.Empty(_exceptions);
            Assert.Equal(_recordingStart.AddMinutes(30), _driver.PlaybackGetTime(video));
            _driver.VideoClose(video);
        }

        [Fact]
        public void PictureSettingsAreWrittenToTheRecorderAndReadBack()
        {
            _driver.ConnectSync();
            INET_DVR_PICCFG picture = _driver.GetConfigurationForPicture_V30(2);
            Assert.False(picture.IsMotionDetectionEnabled());

            picture.ChannelName = "Lobby";
            picture.EnableMotionDetection(true);
            _driver.SetConfigurationForPicture(picture, 2, (uint)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30);
            INET_DVR_PICCFG back = _driver.GetConfigurationForPicture_V30(2);

            Assert.Equal("Lobby", back.ChannelName);
            Assert.True(back.IsMotionDetectionEnabled());
            Assert.Equal(string.Empty, _driver.GetConfigurationForPicture_V30(3).ChannelName);
        }

        [Fact]
        public void BulkConfigurationChangeIsWrittenAndReadBack()
        {
            _driver.ConnectSync();
            _driver.ConfigurationDeviceBulkRetrieve();
            HikvisionStateDevice state = (HikvisionStateDevice)_device.SettingsObject;
            Assert.NotEqual(true, state.Cameras[1].IsMotionDetectionEnabled);

            state.Cameras[1].IsMotionDetectionEnabled = true;
            _driver.ConfigurationDeviceBulkSet(ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state));
            _driver.ConfigurationDeviceBulkRetrieve();

            Assert.Empty(_exceptions);
            HikvisionStateDevice back = (HikvisionStateDevice)_device.SettingsObject;
            Assert.Equal(true, back.Cameras[1].IsMotionDetectionEnabled);
            Assert.NotEqual(true, back.Cameras[2].IsMotionDetectionEnabled);
        }

        [Fact]
        public void AlarmOutputTriggerReachesTheRecorder()
        {
            _driver.ConnectSync();
            _driver.UpdateDigitalAlarmIO();

            _driver.TriggerAlarmOutput(_device.DigitalOutputs[1]);

            Assert.Equal(1, SdkStandIn.GetAlarmOut(_recorder, _device.DigitalOutputs[1].Number));
            Assert.True(_device.DigitalOutputs[1].IsTriggered);
        }

        [Fact]
        public void MotionAlarmFromTheRecorderReachesTheNotificationEvent()
        {
            _driver.ConnectSync();
            Notification received = null;
            _driver.NotificationReceived += notification => received = notification;
            _driver.NotificationsStart();
            try {
                Assert.Equal(1, SdkStandIn.RaiseAlarm(_recorder, 3, 5));
                Pump(() => received != null);
            } finally {
                _driver.StopNotificationListener(null, null);
            }

            Assert.NotNull(received);
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal("127.0.0.1", received.DeviceAddress);
            // Channel 5 of an analog recorder: camera numbers of this driver are 0-based channel indexes (the camera's Slot).
            Assert.Equal(new List<int> { _device.Cameras[4].Slot }, received.CameraNumbers);
        }
    }
}
