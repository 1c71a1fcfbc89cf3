/*
 * Exercises the SVR driver end to end through HalFacade: connecting, live video and RTSP control,
 * PTZ, searches, configuration windows, camera add, notifications, capabilities and video export.
 * Each test connects a fresh device from the shared fixture, acts through the facade, and checks
 * the outcome in three ways: through facade events waited on with handles or WaitFor, through the
 * server's request log or its exported query functions, or by reconnecting and reading back what
 * the recorder stored. Tests that change the recorder's stored settings persist them on the server
 * the collection shares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Hikvision.Tests.WindowControls;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// The SVR jobs through HalFacade (its factory creates the SvrDriver) against the recorder stand-ins.
    /// </summary>
    [Collection("SVR recorder")]
    public class SvrHalFacadeJobTests
    {
        private readonly SvrRecorderFixture _recorder;

        public SvrHalFacadeJobTests(SvrRecorderFixture recorder)
        {
            _recorder = recorder;
        }

        /// <summary>
        /// Each call makes a new device from the fixture and connects it synchronously, so a
        /// reconnect reads the recorder's current state rather than reusing cached objects.
        /// </summary>
        private Device Connect(HalFacade hal)
        {
            var device = _recorder.NewDevice();
            hal.ConnectSync(device);
            return device;
        }

        [Fact]
        public void Connect_ReadsTheRecorderConfigurationAndItsCameras()
        {
            var hal = new HalFacade();
            var device = Connect(hal);

            Assert.True(device.IsConnected);
            Assert.Equal("5.2.1", device.FirmwareVersion);
            // Assert.Single also fails when the recorder reports more than one camera.
            Assert.Equal("Lobby", Assert.Single(device.Cameras).Title);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void LiveVideoShow_PlaysTheRecorderStream()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var video = new Video(device.Cameras[0]);

            hal.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            // Showing live video must send a PLAY request for the channel 1 live URL.
            Assert.Contains("PLAY rtsp://127.0.0.1/media/live/1", _recorder.Server.Requests);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void VideoGetTimeAndVideoClose_OfLiveVideo_ReadTheStreamTimeAndStopTheStream()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var video = new Video(device.Cameras[0]);
            hal.LiveVideoShow(video);

            // The stream time is compared with the current UTC time. It must come within 5 s of
            // now, so it has to be reported in UTC and must advance with the live stream.
            Assert.True(SvrRecorderFixture.WaitFor(() => hal.VideoGetTime(video) > DateTime.UtcNow.AddSeconds(-5)));
            hal.VideoClose(video);

            Assert.Equal(VideoState.Closed, video.State);
            Assert.Contains("TEARDOWN rtsp://127.0.0.1/media/live/1", _recorder.Server.Requests);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void PtzPanLeft_WhileLive_MovesTheCamera()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var video = new Video(device.Cameras[0]);
            hal.LiveVideoShow(video);
            // The loop variable pan starts at 0, so the wait condition cannot match a leftover
            // value before the first query succeeds.
            int pan = 0, tilt, zoom, preset;

            // Panning left at speed 6 is expected to reach the recorder as a pan of -6 on channel
            // 1. The query function returns 0 once it has a move to report.
            hal.PtzPanLeft(video, 6);

            Assert.True(SvrRecorderFixture.WaitFor(() =>
                SvrRecorderFixture.SvrStandIn_GetLastMove(1, out pan, out tilt, out zoom, out preset) == 0 && pan == -6));
            hal.DisconnectSync(device);
        }

        [Fact]
        public void Search_Motion_FindsTheRecordedMotionEvent()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            List<SearchResult> results = null;
            hal.SearchResultsRetrieved += (d, found) => results = found;
            // The window covers the last four hours in local time, and the request names one
            // camera and the Motion type only. Assert.Single then requires exactly one result.
            var request = new SearchRequest { FromDate = DateTime.Now.AddHours(-4), ToDate = DateTime.Now };
            request.CameraNumbers.Add(device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.Motion);

            hal.Search(device, request);

            Assert.True(SvrRecorderFixture.WaitFor(() => results != null));
            Assert.Equal(SearchResultType.Motion, Assert.Single(results).Type);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void DeviceWindow_ChangeSavedWithOk_IsReadBackFromTheRecorder()
        {
            // AutoInstall is turned off so that creating the form does not install a Windows Forms
            // synchronization context on the test thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var hal = new HalFacade();
            var device = Connect(hal);
            var changed = new ManualResetEvent(false);
            hal.ConfigurationDeviceChanged += d => changed.Set();
            using (var form = hal.ConfigurationDeviceGetUi(device))
            {
                form.Show();
                // DoEvents runs the messages queued by Show before the controls are looked up.
                Application.DoEvents();
                var liveClients = (NumericUpDown)form.Controls.Find("numericDropDownLiveClients", true).Single();
                Assert.Equal(5, liveClients.Value);

                liveClients.Value = 3;
                ((Button)form.Controls.Find("buttonSave", true).Single()).PerformClick();
                // The changed event is a ManualResetEvent, so a signal raised before WaitOne
                // starts is not lost.
                Assert.True(changed.WaitOne(10000));
            }

            hal.DisconnectSync(device);
            // Reconnecting makes the device re-read its settings from the recorder, which proves
            // the 3 was stored there and is not only held in the form.
            device = Connect(hal);
            Assert.Contains("<LiveClientsLimit>3</LiveClientsLimit>", device.Settings);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void CameraWindow_OpensWithTheChannelAndSavesItsVideoStandardWithOk_RefusingABadAddress()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var hal = new HalFacade();
            var camera = Connect(hal).Cameras[0];
            // An AutoResetEvent clears itself after each successful wait, so the same handle can
            // be waited on again after the second retrieve below.
            var retrieved = new AutoResetEvent(false);
            var changed = new ManualResetEvent(false);
            hal.ConfigurationCameraRetrieved += c => retrieved.Set();
            hal.ConfigurationCameraChanged += c => changed.Set();
            // The camera's configuration is retrieved before the window is opened, so the form
            // starts with the channel's current address and standard.
            hal.ConfigurationCameraRetrieve(camera);
            Assert.True(retrieved.WaitOne(10000));
            using (var form = hal.ConfigurationCameraGetUi(camera))
            {
                form.Show();
                Application.DoEvents();
                var address = form.Controls.Find("textBoxIpAddress", true).Single();
                var pal = Descendants(form).OfType<RadioButton>().Single(r => r.Text == SvrDriver.VideoStandardPal);
                var ok = (Button)form.Controls.Find("buttonSave", true).Single();
                Assert.Equal("127.0.0.1", address.Text);
                Assert.False(pal.Checked);

                pal.Checked = true;
                // The octet 300 is outside 0–255, so this address must be refused. Save must not
                // raise ConfigurationCameraChanged within one second.
                address.Text = "127.0.0.300";
                ok.PerformClick();
                Assert.False(changed.WaitOne(1000));
                address.Text = "127.0.0.1";
                // The changed event is still unset after the refused attempt, so this wait sees
                // only the save made with the valid address.
                ok.PerformClick();
                Assert.True(changed.WaitOne(10000));
            }

            // The settings are fetched again so that camera.Settings reflects what the recorder
            // stored after the save.
            hal.ConfigurationCameraRetrieve(camera);
            Assert.True(retrieved.WaitOne(10000));
            Assert.Contains("<VideoStandard>PAL</VideoStandard>", camera.Settings);
            hal.DisconnectSync(camera.Device);
        }

        [Fact]
        public void CameraWindow_PortSavedWithOk_IsReadBackThroughANewConnection()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var hal = new HalFacade();
            var device = Connect(hal);
            var changed = new ManualResetEvent(false);
            hal.ConfigurationCameraChanged += c => changed.Set();
            using (var form = hal.ConfigurationCameraGetUi(device.Cameras[0]))
            {
                form.Show();
                Application.DoEvents();
                ((NumericUpDown)form.Controls.Find("numericUpDownPort", true).Single()).Value = 8080;
                ((Button)form.Controls.Find("buttonSave", true).Single()).PerformClick();
                Assert.True(changed.WaitOne(10000));
            }

            hal.DisconnectSync(device);
            // The port is read back through a new connection, so 8080 must have been stored on the
            // recorder.
            device = Connect(hal);
            Assert.Equal(8080, device.Cameras[0].Port);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void CameraAddWindow_AnAxis211SavedWithOk_IsListedThroughANewConnection_RefusingAnEmptyAddress()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var hal = new HalFacade();
            var device = Connect(hal);
            using (var form = hal.CameraIpAddGetUiForm(device))
            {
                form.Show();
                Application.DoEvents();
                var save = (Button)form.Controls.Find("buttonSaveConfiguration", true).Single();
                form.Controls.Find("textBoxTitle", true).Single().Text = "Door";
                form.Controls.Find("textBoxUsername", true).Single().Text = "root";
                form.Controls.Find("textBoxPassword", true).Single().Text = "pass";

                // With the address still empty, Save must leave DialogResult other than OK. Only
                // the second click, made with an address filled in, may close the form as
                // accepted.
                save.PerformClick();
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                form.Controls.Find("textBoxIpAddress", true).Single().Text = "127.0.0.1";
                save.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The form only collects the camera; the facade's CameraIpAdd is what sends
                // form.Cameras to the recorder.
                hal.CameraIpAdd(device, form.Cameras);
            }

            hal.DisconnectSync(device);
            device = Connect(hal);
            var door = device.Cameras.Single(c => c.Title == "Door");
            // The added camera is identified by its title and must come back as an Axis 211 at the
            // address that was entered.
            Assert.Equal(new[] { "Axis", "211", "127.0.0.1" }, new[] { door.Manufacturer, door.Model, door.Address });
            hal.CameraIpDelete(door); // the recorder as the other tests find it
            hal.DisconnectSync(device);
        }

        [Fact]
        public void Notification_RaisedByTheRecorder_ReachesTheHalFacadeEvent()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            Notification received = null;
            hal.NotificationReceived += notification => received = notification;
            // Notifications have to be started before the recorder raises the event, otherwise the
            // handler has nothing to receive.
            hal.NotificationsStart(device);

            // The raise is retried until the recorder reports 0 for channel 1, for up to 20 s.
            Assert.True(SvrRecorderFixture.WaitFor(() =>
                SvrRecorderFixture.SvrStandIn_RaiseEvent(1, (int)SvrNotificationType.etAlarmSignalLost) == 0, 20000));

            Assert.True(SvrRecorderFixture.WaitFor(() => received != null));
            Assert.Contains(device.Cameras[0].Number, received.CameraNumbers);
            hal.NotificationsStop(device);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void Connect_WrongPassword_IsRefused()
        {
            var hal = new HalFacade();
            var device = _recorder.NewDevice();
            device.Password = "wrong";

            // ThrowsAny accepts any exception type, whereas Throws in the direct driver test
            // requires exactly Exception.
            Assert.ThrowsAny<Exception>(() => hal.ConnectSync(device));
            Assert.False(device.IsConnected);
        }

        [Fact]
        public void Capabilities_SayWhatTheDriverDoes()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var capabilities = device.Capabilities;

            Assert.True(capabilities.Live && capabilities.LivePause && capabilities.LiveLocalRecording);
            Assert.True(capabilities.PtzPan && capabilities.PtzTilt && capabilities.PtzZoom);
            Assert.True(capabilities.Search && capabilities.SearchForAlarms && capabilities.SearchForMotion && capabilities.DiskAnalysis);
            Assert.True(capabilities.ConfigurationGet && capabilities.ConfigurationSet && capabilities.Diagnostics);
            Assert.True(capabilities.ExportVideo);
            // Export is expected to be supported while playback play and seek are reported as
            // unsupported.
            Assert.False(capabilities.PlaybackPlay || capabilities.PlaybackSeek);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void Search_AllTypesOverFourHours_FindsTheRecordedMotionAndAlarm()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            List<SearchResult> results = null;
            hal.SearchResultsRetrieved += (d, found) => results = found;
            var request = new SearchRequest { FromDate = DateTime.Now.AddHours(-4), ToDate = DateTime.Now };
            request.CameraNumbers.Add(device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.All);

            hal.Search(device, request);

            Assert.True(SvrRecorderFixture.WaitFor(() => results != null));
            // With SearchRequestType.All, one search over the same four hours must return both
            // motion and alarm results.
            Assert.Contains(results, r => r.Type == SearchResultType.Motion);
            Assert.Contains(results, r => r.Type == SearchResultType.Alarms);
            hal.DisconnectSync(device);
        }

        [Fact]
        public void ExportVideo_FileHoldsTheAskedChannelAndRange()
        {
            var hal = new HalFacade();
            var device = Connect(hal);
            var finished = new ManualResetEvent(false);
            string failure = null;
            hal.CommandVideoCompleted += (v, command) => { if (command == Command.ExportVideo) finished.Set(); };
            // A failure also sets the handle, so the wait ends at once and the captured message
            // makes Assert.Null report the failure.
            hal.CommandVideoFailed += (v, command, message) => { failure = message; finished.Set(); };
            var path = Path.Combine(Path.GetTempPath(), "svr-export-" + Guid.NewGuid().ToString("N") + ".Svr.video");
            // 3 s inside the recorder's recording of the last hour (1 h to 30 min ago)
            var start = DateTime.Now.AddMinutes(-45);
            var end = start.AddSeconds(3);

            hal.ExportVideo(new List<Video> { new Video(device.Cameras[0]) }, path, start, end);

            Assert.True(finished.WaitOne(30000));
            Assert.Null(failure);
            var tag = new VideoFileTag();
            tag.LoadFromFile(path);
            Assert.Equal(new[] { device.Cameras[0].Number }, tag.CameraNumbers);
            // The frames before the footer (its size is 9 bytes from the end): frame time and channel, big-endian.
            var bytes = File.ReadAllBytes(path);
            // The footer's length is read from the 4 bytes that start 9 bytes before the end.
            // Everything before the footer is 8-byte frames. For example, a 240-byte file with a
            // 40-byte footer holds (240 − 40) / 8 = 25 frames.
            int frames = (bytes.Length - ReadBigEndian(bytes, bytes.Length - 9)) / 8;
            Assert.True(frames >= 20);
            // The export start is converted to whole UTC seconds since 1970. Casting to uint drops
            // the fractional part.
            uint from = (uint)(start.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
            for (int frame = 0; frame < frames; frame++)
            {
                // Each frame's first word is its time and must fall within the 3 s range, so it
                // lies between from and from + 3. The uint cast keeps values with the top bit set
                // as large positive numbers.
                Assert.InRange((uint)ReadBigEndian(bytes, frame * 8), from, from + 3);
                Assert.Equal(1, ReadBigEndian(bytes, frame * 8 + 4));
            }
            File.Delete(path);
            hal.DisconnectSync(device);
        }

        private static int ReadBigEndian(byte[] bytes, int offset)
        {
            // The four bytes are combined most significant first. For example, 00 00 01 02 gives
            // 258.
            return (bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3];
        }
    }
}
