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
    /// TVR30 driver against the recorder stand-in (in-process HTTP server on a free 127.0.0.1 port) and the
    /// Client.dll stand-in.
    /// </summary>
    public class DynaColorTests : IDisposable
    {
        private readonly Tvr30StandIn _recorder = new Tvr30StandIn(0);
        private readonly Device _device;
        private readonly Tvr30Driver _driver;

        public DynaColorTests()
        {
            _recorder.Start();
            _device = new Device { Type = DeviceType.Tvr30, Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234", NotificationPort = FreePort() };
            _driver = new Tvr30Driver(_device);
            _driver.Initialize();
        }

        public void Dispose()
        {
            _driver.NotificationsStop();
            _driver.Shutdown();
            _recorder.Dispose();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private Video ConnectAndShowLive(int camera)
        {
            _driver.ConnectSync();
            Video video = new Video(_device.Cameras[camera]);
            _driver.LiveVideoShow(video);
            return video;
        }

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

        [Fact]
        public void DiagnosticsListTheCamerasInAlarm()
        {
            _driver.ConnectSync();
            _recorder.AlarmMask = 1 << 2;
            DeviceDiagnostics diagnostics = null;
            _driver.DiagnosticsRetrieved += (device, found) => diagnostics = found;

            _driver.DiagnosticsRetrieve();

            Assert.Equal("2", diagnostics.CamerasInAlarm);
            Assert.Equal(string.Empty, diagnostics.CamerasInVideoLoss);
        }

        [Fact]
        public void Tvr31DriverConnectsOnlyToATvr31()
        {
            Device device = new Device { Type = DeviceType.Tvr31, Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234" };
            Tvr31Driver driver = new Tvr31Driver(device);

            Assert.ThrowsAny<Exception>(() => driver.ConnectSync());

            _recorder.ModelId = Tvr30StandIn.Tvr31ModelId;
            driver.ConnectSync();
            Assert.True(device.IsConnected);
            Assert.Equal("TruVision DVR 31", device.Model);
            driver.DisconnectSync();
        }

        [Fact]
        public void NotificationParserTakesAlarmBeforeMotionAndTheLowestCamera()
        {
            byte[] message = new byte[172];
            message[101] = 0x80;        // alarm on camera 16
            message[104] = 0x06;        // motion on cameras 2 and 3
            BitConverter.GetBytes(86400).CopyTo(message, 96);
            Tvr30DriverNotificationParser parser = new Tvr30DriverNotificationParser();

            parser.Parse(message);
            Assert.Equal(NotificationType.Alarm, parser.NotificationType);
            Assert.Equal(16, parser.CameraNumber);
            Assert.Equal(new DateTime(1970, 1, 2), parser.Timestamp);

            message[101] = 0;
            parser.Parse(message);
            Assert.Equal(NotificationType.Motion, parser.NotificationType);
            Assert.Equal(2, parser.CameraNumber);
        }
    }
}
