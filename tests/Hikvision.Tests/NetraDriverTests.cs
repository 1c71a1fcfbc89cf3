using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace Hikvision.Tests
{
    /// <summary>
    /// The Netra driver family (here TVN50: HalFacade's factory creates the Tvn50Driver, which runs through
    /// HikvisionNetraTvnDriver and HikvisionNetraDriver) against the native SDK stand-in: a network recorder on
    /// 127.0.0.1:8000 with one IP camera on its first IP channel (device channel 33) and one hour of recording on
    /// it from 10:00 yesterday.
    /// </summary>
    public class NetraDriverTests : IDisposable
    {
        private const int SdkPort = 8000;

        // No WinForms context on xunit's pool thread (see Tvr40DriverTests).
        static NetraDriverTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
        private readonly HalFacade _hal = new HalFacade();
        private readonly int _recorder;
        private readonly DateTime _recordingStart = DateTime.Now.Date.AddDays(-1).AddHours(10);
        private readonly Device _device;
        private readonly List<Exception> _exceptions = new List<Exception>();
        private readonly Form _form = new Form();
        private readonly Panel _panel = new Panel { Width = 320, Height = 240 };

        public NetraDriverTests()
        {
            SdkStandIn.Reset();
            _recorder = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "TVN5016STANDIN", 0, 8, 4);
            SdkStandIn.AddIpChannel(_recorder, "127.0.0.2", 80, "admin", "1234");
            SdkStandIn.AddRecording(_recorder, 33, _recordingStart, _recordingStart.AddHours(1), "ch01_0001.mp4");
            _device = new Device { Type = DeviceType.Tvn50, Title = "TVN50", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            _hal.Exception += ex => _exceptions.Add(ex);
            _form.Controls.Add(_panel);
            _form.Show();
        }

        public void Dispose()
        {
            _hal.Dispose();
            _form.Dispose();
        }

        private static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 500 && !until(); i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void LiveShowPutsTheVideoLiveAndAPtzCommandReachesTheRecorder()
        {
            _hal.ConnectSync(_device);
            // The camera comes from the recorder's IP channel table.
            Camera camera = Assert.Single(_device.Cameras);
            Assert.Equal("127.0.0.2", camera.Address);
            Assert.Equal(80, camera.Port);
            camera.PtzEnabled = true;
            Video video = new Video(camera) { DrawingSurface = _panel };

            _hal.LiveVideoShow(video);
            _hal.PtzPanLeft(video, 4);

            Assert.Empty(_exceptions);
            Assert.Equal(VideoState.Live, video.State);
            int command, stop, speed, presetCommand, presetIndex;
            SdkStandIn.GetLastPtz(out command, out stop, out speed, out presetCommand, out presetIndex);
            Assert.Equal((int)PtzCommand.PanLeft, command);
            Assert.Equal(0, stop);

            _hal.VideoClose(video);
        }

        [Fact]
        public void SearchFindsTheRecordingAndPlaybackSeeksIntoIt()
        {
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            // The IP camera's slot (32): the driver searches device channel 33 for it.
            request.CameraNumbers.Add(_device.Cameras[0].Slot);
            request.IncludeEvent(SearchRequestType.All);

            _hal.Search(_device, request);
            Pump(() => results != null);

            Assert.NotNull(results);
            SearchResult result = Assert.Single(results);
            Assert.Equal(_recordingStart, result.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), result.EndTime);

            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            _hal.PlaybackSeek(video, _recordingStart.AddMinutes(30));
            _hal.PlaybackPlay(video);

            // Playing: the stand-in's clock runs on from the seek time.
            DateTime time = _hal.VideoGetTime(video);
            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.InRange(time, _recordingStart.AddMinutes(30), _recordingStart.AddMinutes(30).AddSeconds(5));
        }

        [Fact]
        public void MotionSearchKeepsTheMotionRecordingAfterALockedOne()
        {
            // Two motion recordings after the fixture's schedule one; the first is locked.
            SdkStandIn.SetRecordingType(SdkStandIn.AddRecording(_recorder, 33, _recordingStart.AddHours(1), _recordingStart.AddHours(2), "ch01_0002.mp4", true), 1);
            SdkStandIn.SetRecordingType(SdkStandIn.AddRecording(_recorder, 33, _recordingStart.AddHours(2), _recordingStart.AddHours(3), "ch01_0003.mp4"), 1);
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            bool done = false;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            _hal.SearchProgress += (device, percent) => done = percent == 100;
            SearchRequest request = new SearchRequest { FromDate = _recordingStart, ToDate = _recordingStart.AddHours(4) };
            request.CameraNumbers.Add(_device.Cameras[0].Slot);
            request.IncludeEvent(SearchRequestType.Motion);

            _hal.Search(_device, request);
            Pump(() => done);

            Assert.Empty(_exceptions);
            Assert.Equal(new[] { SearchResultType.Motion | SearchResultType.Protected, SearchResultType.Motion }, results.Select(r => r.Type).ToArray());
        }

        /// <summary>
        /// The search region window shows the live snapshot under its 22x18 grid; OK gives the cell clicked (Deselect All
        /// then OK none), and a smart search of cameras 1 and 2 in that region finds camera 1's motion.
        /// </summary>
        [Fact]
        public void SearchRegionOfInterestFindsCamera1sMotion()
        {
            // A second IP camera (device channel 34); motion raised on the first (device channel 33).
            SdkStandIn.AddIpChannel(_recorder, "127.0.0.3", 80, "admin", "1234");
            SdkStandIn.RaiseAlarm(_recorder, 3, 33);
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            _hal.LiveVideoShow(video);
            byte[] region = null;
            // On its own thread, so a form that never stops repainting fails the wait instead of hanging the run.
            Task shown = Task.Run(() =>
            {
                using (FormRegionOfInterest form = _hal.SearchRegionOfInterestGetUi(video.Camera, video, null))
                {
                    form.Show();
                    Application.DoEvents();
                    PictureBox grid = (PictureBox)form.Controls.Find("motionGrid", true)[0];
                    Assert.Equal(new Size(352, 288), grid.Image.Size);
                    // A left click in the cell of row 9, column 13.
                    foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, grid.Width * 27 / 44, grid.Height * 19 / 36, 0) });
                    Button ok = (Button)form.AcceptButton;
                    ok.PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    region = form.RegionOfInterest;
                    WindowControls.Descendants(form).OfType<Button>().Single(b => b.Text == "Deselect All").PerformClick();
                    ok.PerformClick();
                    Assert.Equal(new byte[22 * 18], form.RegionOfInterest);
                }
            });
            Assert.True(shown.Wait(20000));
            Assert.Equal(Enumerable.Range(0, 22 * 18).Select(i => (byte)(i == 9 * 22 + 13 ? 1 : 0)), region);

            List<SearchResult> results = null;
            bool done = false;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            _hal.SearchProgress += (device, percent) => done = percent == 100;
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-1), ToDate = DateTime.Now.AddHours(1), RegionOfInterest = region };
            request.CameraNumbers.Add(_device.Cameras[0].Slot);
            request.CameraNumbers.Add(_device.Cameras[1].Slot);
            request.IncludeEvent(SearchRequestType.SmartSearch);
            _hal.Search(_device, request);
            Pump(() => done);

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            SearchResult motion = Assert.Single(results);
            Assert.Equal(SearchResultType.SmartSearch, motion.Type);
            Assert.Equal(_device.Cameras[0].Slot, motion.CameraNumber);
        }

        [Fact]
        public void RewindPlaysTheRecordingBackwards()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            DateTime seek = _recordingStart.AddMinutes(30), time = DateTime.MinValue;
            _hal.PlaybackSeek(video, seek);
            _hal.PlaybackPlay(video);
            Pump(() => (time = _hal.VideoGetTime(video)) > seek);

            _hal.PlaybackRewind(video, 1);
            DateTime rewindFrom = time;
            Pump(() => (time = _hal.VideoGetTime(video)) != DateTime.MinValue && time < rewindFrom);

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.InRange(time, rewindFrom.AddSeconds(-5), rewindFrom.AddSeconds(-1));
        }

        [Fact]
        public void FramePreviousStepsThePausedPlaybackBack()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            _hal.PlaybackSeek(video, _recordingStart.AddMinutes(30));
            _hal.PlaybackPlay(video);
            _hal.PlaybackPause(video);
            DateTime paused = _hal.VideoGetTime(video);

            _hal.PlaybackFramePrevious(video);

            DateTime time = _hal.VideoGetTime(video);
            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.Equal(paused.AddSeconds(-1), time);
        }

        [Fact]
        public void BulkConfigurationChangeIsWrittenAndReadBack()
        {
            // What the host does: the bulk control of the state read, a DNS server typed on its Network page (its MTU box left
            // empty: the stand-in's bond MTU 0 is below its range), the state saved and applied; a new connection reads it back.
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceBulkRetrieve(_device);
            UserControl control = _hal.ConfigurationDeviceBulkGetUi(_device, _device.SettingsObject);
            _form.Controls.Add(control);
            TextBox dns = (TextBox)control.Controls.Find("textBoxDnsServer", true)[0];
            TabPage page = (TabPage)control.Controls.Find("tabPageNetwork", true)[0];
            ((TabControl)page.Parent).SelectedTab = page;
            Pump(() => dns.Visible);
            Assert.NotEqual("127.0.0.53", dns.Text);
            dns.Text = "127.0.0.53";
            // The stand-in holds no mask and the page refuses an empty one (a bulk push keeps each recorder's own).
            control.Controls.Find("textBoxSubnetMask", true)[0].Text = "255.255.255.0";
            Assert.True(_hal.ConfigurationDeviceBulkSaveState(_device, control));
            _hal.ConfigurationDeviceBulkSet(_device, _device.Settings);

            Device device = new Device { Type = DeviceType.Tvn50, Title = "TVN50", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            HalFacade hal = new HalFacade();
            try {
                hal.ConnectSync(device);
                hal.ConfigurationDeviceBulkRetrieve(device);
            } finally {
                hal.Dispose();
            }
            Assert.Empty(_exceptions);
            HikvisionStateDevice back = (HikvisionStateDevice)device.SettingsObject;
            Assert.Equal("127.0.0.53", back.Network.DnsServer1);
        }

        /// <summary>
        /// Factory defaults (NET_DVR_RestoreConfig_V30 of the network parameters) put back the DNS server set on the
        /// recorder: a new connection reads the default again.
        /// </summary>
        [Fact]
        public void FactoryDefaultsPutTheDnsServerBack()
        {
            Func<HikvisionDriver> connect = () => {
                HikvisionDriver driver = (HikvisionDriver)new DeviceDriverFactory().CreateDeviceDriverFor(new Device { Type = DeviceType.Tvn50, Title = "TVN50", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() });
                driver.Initialize();
                driver.ConnectSync();
                return driver;
            };
            HikvisionDriver recorder = connect();
            INET_DVR_NETCFG network = recorder.GetConfigurationForNetwork_V30();
            string factory = network.DnsServer1;
            network.DnsServer1 = "127.0.0.77";
            recorder.SetConfigurationForNetwork_V30(network);
            recorder.DisconnectSync();

            _hal.ConnectSync(_device);
            _hal.RestoreDeviceToFactoryDefaults(_device);

            recorder = connect();
            string dns = recorder.GetConfigurationForNetwork_V30().DnsServer1;
            recorder.DisconnectSync();
            Assert.Empty(_exceptions);
            Assert.Equal(factory, dns);
        }

        [Fact]
        public void MotionAlarmFromTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            Notification received = null;
            bool stopped = false;
            _hal.NotificationReceived += notification => received = notification;
            _hal.CommandCompleted += (device, command) => stopped |= command == Command.NotificationsStop;
            _hal.NotificationsStart(_device);
            try {
                Assert.Equal(1, SdkStandIn.RaiseAlarm(_recorder, 3, 33));
                Pump(() => received != null);
            } finally {
                _hal.NotificationsStop(_device);
                Pump(() => stopped);
            }

            Assert.True(stopped);
            Assert.NotNull(received);
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal("127.0.0.1", received.DeviceAddress);
            // Device channel 33, the first IP channel: the camera in slot 32 (camera numbers of this driver are slots).
            Assert.Equal(new List<int> { Assert.Single(_device.Cameras).Slot }, received.CameraNumbers);
        }
    }
}
