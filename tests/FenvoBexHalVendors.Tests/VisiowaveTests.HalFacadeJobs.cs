/*
 * Runs the TVN40 scenarios through HalFacade rather than calling the driver directly. The work
 * covers connecting, adding and deleting IP cameras, live view, digital zoom, search and playback,
 * device and camera configuration windows, notifications, disk analysis and diagnostics. Each test
 * drives the shared _hal facade against the _device and _recorder built by the class constructor,
 * and many tests reshape the recorder's configuration before connecting. ConnectSync must come
 * before any other call, and ConfigurationDeviceRetrieve or ConfigurationCameraRetrieve must come
 * before the matching GetUi and Set calls. Asynchronous results come back through events and are
 * awaited with ManualResetEvent or SpinWait under timeouts. Configuration() reads back what the
 * recorder stored so that saves can be checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Visiowave;
using Xunit;
using static Hikvision.Tests.WindowControls;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// The TVN40 jobs through HalFacade (its factory creates the Tvn40Driver); they replace VisiowaveTests.DriverJobs.cs
    /// once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class VisiowaveTests
    {
        /// <summary>
        /// A new facade is created per test instance, and only the ConnectSync call of the second
        /// test below uses another one.
        /// </summary>
        private readonly HalFacade _hal = new HalFacade();

        /// <summary>
        /// Connects, then shows live video of the given zero-based camera on a 320 by 240 panel,
        /// which gives the display control a surface to attach to.
        /// </summary>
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
            // Connecting fills the device's camera list from the two video inputs of the recorder
            // configuration.
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal(2, _device.Cameras.Count);
            // Index 1 is the second input, so the address must match the one given to Input(2,
            // ...).
            Assert.Equal("127.0.0.12", _device.Cameras[1].Address);
        }

        [Fact]
        public void HalCatalogIpCameraIsAddedAndListedThroughANewConnection()
        {
            _hal.ConnectSync(_device);
            // As the add window gives it: a camera of the TVN40 catalog (AXIS 211).
            Camera camera = new Camera { Manufacturer = "Axis", Model = "211", Codec = VideoCodec.Mpeg4, Title = "Door", Address = "127.0.0.13", UserName = "root", Password = "pass" };

            // CameraIpAdd writes the camera into the recorder's configuration.
            _hal.CameraIpAdd(_device, new List<Camera> { camera });

            Device again = new Device { Type = DeviceType.Tvn40, Address = "127.0.0.1", Port = 80, UserName = "admin", Password = "1234" };
            // A fresh facade and a fresh device are used, so the three cameras can only come from
            // what the recorder stored, not from the first facade's state.
            new HalFacade().ConnectSync(again);
            // The added camera must come last, after the two configured inputs.
            Assert.Equal(new[] { "127.0.0.11", "127.0.0.12", "127.0.0.13" }, again.Cameras.Select(c => c.Address));
            Assert.Equal("211", again.Cameras[2].Model);
        }

        [Fact]
        public void HalCameraDeleteGivesTheStorageOfSevenCamerasRecordingAOneFpsStreamToThem()
        {
            // Each 1 fps stream's share rounds to 0 % and is raised to 1 %, so the total must then be brought down.
            VisioWaveConfiguration config = RecorderConfiguration();
            // Input i gets the base address string with i appended, so the eight cameras differ
            // only in the last characters of their address.
            config.VideoInputList = Enumerable.Range(1, 8).Select(i => Input(i, "127.0.0.1" + i)).ToArray();
            foreach (VisioWaveConfigurationVideoInput input in config.VideoInputList)
            {
                // Every input gets one decimated stream at 1 fps, which is the stream whose share
                // rounds down.
                input.PrimaryStream.DecimatedStreamList = new[] { new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream { Index = "0", FrameRate = 1 } };
                // Each input records continuously on both its decimated stream and its primary
                // stream, so each contributes two percentages.
                input.Recording = new VisioWaveConfigurationVideoInputRecording { ContinuousRecording = new[] {
                    new VisioWaveConfigurationVideoInputRecordingContinuousRecording { Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.PrimaryDecimated_0 },
                    new VisioWaveConfigurationVideoInputRecordingContinuousRecording { Stream = VisioWaveConfigurationVideoInputRecordingContinuousRecordingStream.Primary } } };
            }
            _recorder.Configuration = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
            _hal.ConnectSync(_device);

            // The delete runs on a pool thread with a 20 second limit, so a hang fails the test
            // instead of blocking it. Index 7 is the eighth and last camera.
            Assert.True(System.Threading.Tasks.Task.Run(() => _hal.CameraIpDelete(_device.Cameras[7])).Wait(20000));

            // Summed over the seven remaining inputs and both recordings of each, the stored
            // percentages must come to exactly 100.
            Assert.Equal(100, Configuration().VideoInputList.Sum(i => i.Recording.ContinuousRecording.Sum(r => r.Percentage)));
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            // The credentials check must report failure before the connect is tried.
            Assert.False(_hal.TestCredentialsSync(_device));
            // The connect must throw rather than return with a half-made connection, and the
            // device must stay disconnected.
            Assert.Throws<CouldntConnectRecorderException>(() => _hal.ConnectSync(_device));
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void HalLiveShowConnectsTheDisplayToTheCameraStream()
        {
            Video video = HalShowLive(1);

            Assert.Equal(VideoState.Live, video.State);
            // Status 2 for display connection 1 is the value this display reports once it is
            // playing the camera's stream.
            Assert.Equal(2, Display(video).GetConnectionStatus(1));
        }

        [Fact]
        public void HalHighBandwidthOnAPausedLiveVideoConnectsTheDisplayAgain()
        {
            VisioWaveConfiguration config = RecorderConfiguration();
            // The second input gets a decimated stream, so that switching to high bandwidth has
            // another stream to change to.
            config.VideoInputList[1].PrimaryStream.DecimatedStreamList = new[] { new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream { Index = "0", FrameRate = 15 } };
            _recorder.Configuration = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
            Video video = HalShowLive(1);
            // Pausing first means the switch to high bandwidth has to reconnect a display that is
            // not playing.
            _hal.LiveVideoPause(video);

            _hal.BandwidthSetHigh(video);

            Assert.Equal(VideoState.Live, video.State);
            Assert.Equal(2, Display(video).GetConnectionStatus(1));
        }

        [Fact]
        public void HalLiveTimeWithoutAStreamTimeIsTheRecorderTime()
        {
            // Setting the recorder's clock three hours behind the host shows that the time comes
            // from the recorder rather than from the local clock.
            _recorder.ClockOffset = TimeSpan.FromHours(-3);
            Video video = HalShowLive(1);

            // The window allows up to ten seconds between the recorder's answer and the assertion.
            Assert.InRange(_hal.VideoGetTime(video), DateTime.Now.AddHours(-3).AddSeconds(-10), DateTime.Now.AddHours(-3));
        }

        [Fact]
        public void HalSearchAndPlaybackSeekPlayTheRecording()
        {
            // The search runs first: a control created on this thread (the live display) would take the
            // search worker's completion onto a message loop that this waiting test thread does not run.
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // Results arrive through one event and completion through another, so the test only
            // reads results after progress reaches 100.
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            _hal.SearchProgress += (device, percent) => { if (percent == 100) done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-2), ToDate = DateTime.Now };
            // Camera number 0 is the first input, IPCAM_001, which owns both clips and both alarm
            // log entries.
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(20000));
            // The order is that of the two alarm log entries built in the constructor: the motion
            // alarm at minute 2 and the opto input at minute 22.
            Assert.Equal(new[] { SearchResultType.Motion, SearchResultType.Alarms }, results.Select(r => r.Type).ToArray());
            Video video = HalShowLive(0);
            // Clips[1] is the second clip, stored in UTC, and one minute into it falls inside a
            // recording.
            DateTime time = _recorder.Clips[1].Start.AddMinutes(1).ToLocalTime();

            _hal.PlaybackSeek(video, time);
            _hal.PlaybackPlay(video);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            // The range allows two seconds before the seek time and ten after it, covering
            // whole-second reads and playback that has started advancing.
            Assert.InRange(_hal.VideoGetTime(video), time.AddSeconds(-2), time.AddSeconds(10));
        }

        [Fact]
        public void HalPtzZoomInOnACameraWithoutPtzZoomsTheDisplay()
        {
            Video video = HalShowLive(1);

            // Camera 1 has no PTZ, so zooming in moves the display's zoom window and lifts its
            // left edge above 0.
            _hal.PtzZoomIn(video, 50);

            Assert.True(Display(video).ZoomLeft > 0);
        }

        [Fact]
        public void HalPtzWithANegativeZoomOnACameraWithoutPtzZoomsTheDisplayOut()
        {
            Video video = HalShowLive(1);
            // Zooming in first gives a window whose left edge can move back toward 0.
            _hal.PtzZoomIn(video, 50);
            float zoomedInLeft = Display(video).ZoomLeft;

            // A negative zoom value in Ptz acts as a zoom out on the display.
            _hal.Ptz(video, 0, 0, -50);

            Assert.True(Display(video).ZoomLeft < zoomedInLeft);
        }

        [Fact]
        public void HalPtzZoomInOnAWindowInTheTopRightCornerKeepsItThere()
        {
            // Zooming in and then tilting up puts the window against the top and right edges of
            // the picture.
            Video video = HalShowLive(1);
            _hal.PtzZoomIn(video, 50);
            _hal.PtzTiltUp(video, 50);
            // The arrays are top, left, bottom, right in percent, so the window is 92 by 96 and
            // touches the top and right edges.
            Assert.Equal(new float[] { 0, 4, 96, 100 }, new[] { Display(video).ZoomTop, Display(video).ZoomLeft, Display(video).ZoomBottom, Display(video).ZoomRight });

            _hal.PtzZoomIn(video, 50);

            // The second zoom-in adds 4 to left and takes 4 from bottom, shrinking the window
            // toward the corner while it stays on the top and right edges.
            Assert.Equal(new float[] { 0, 8, 92, 100 }, new[] { Display(video).ZoomTop, Display(video).ZoomLeft, Display(video).ZoomBottom, Display(video).ZoomRight });
        }

        [Fact]
        public void HalPtzZoomInOnAWindowAtTheTopEdgeOnlyShrinksItFromBothSides()
        {
            Video video = HalShowLive(1);
            _hal.PtzZoomIn(video, 50);
            _hal.PtzPanLeft(video, 50);
            _hal.PtzZoomIn(video, 50);
            _hal.PtzTiltUp(video, 50);
            _hal.PtzTiltUp(video, 50);
            _hal.PtzPanRight(video, 50);
            // After these moves the window touches only the top edge, with 4 left and 4 right
            // margins and a height of 92.
            Assert.Equal(new float[] { 0, 4, 92, 96 }, new[] { Display(video).ZoomTop, Display(video).ZoomLeft, Display(video).ZoomBottom, Display(video).ZoomRight });

            _hal.PtzZoomIn(video, 50);

            // Left and right each move in by 4 and bottom moves up by 8, so the window narrows
            // from both sides and loses all its height at the bottom while it stays at the top.
            Assert.Equal(new float[] { 0, 8, 84, 92 }, new[] { Display(video).ZoomTop, Display(video).ZoomLeft, Display(video).ZoomBottom, Display(video).ZoomRight });
        }

        [Fact]
        public void HalDeviceNameChangeIsReadBack()
        {
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);
            // The device window is built from the configuration retrieved just above and is
            // disposed when the block ends.
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            {
                // Before any edit, the text box shows the name from the recorder configuration.
                Assert.Equal("TVN40", Find(form, "textBoxDeviceId").Text);
                Find(form, "textBoxDeviceId").Text = "NVR2";

                // The save happens while the window still exists, because the new name is read
                // from its controls.
                _hal.ConfigurationDeviceSet(_device);
            }

            // Retrieving again refreshes _device.Settings from the recorder, which proves that the
            // name was stored and not just kept locally.
            _hal.ConfigurationDeviceRetrieve(_device);
            // The device settings hold the configuration as XML, and here they are turned back
            // into the configuration type.
            VisioWaveConfiguration config = (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), _device.Settings);
            Assert.Equal("NVR2", config.Device.General.Name);
        }

        [Fact]
        public void HalDeviceWindowListsTheRecordingsBesideACameraOutsideTheCatalogs()
        {
            VisioWaveConfiguration config = RecorderConfiguration();
            // The first camera is of a make that none of the TVN40 camera catalogs lists; the second records on events.
            config.VideoInputList[0].General.IpCamera.Manufacturer = VisioWaveConfigurationVideoInputGeneralIpCameraManufacturer.ACTI;
            // The second input records its primary stream on an event named after a camera source.
            var recording = new VisioWaveConfigurationVideoInputRecordingEventRecording { RecordOnEvent = "TVN40-IPCAM_002", Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.Primary,
                Percentage = 100, TimeLength = "10080", PreAlarmDuration = "1", PostAlarmDuration = "2" };
            config.VideoInputList[1].Recording = new VisioWaveConfigurationVideoInputRecording { EventRecording = new[] { recording } };
            _recorder.Configuration = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);

            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
                Assert.Equal(1, ((DataGridView)Find(form, "dataGridViewStreamDetail")).Rows.Count);
        }

        [Fact]
        public void HalDeviceSaveKeepsTheAlarmInputOfALowStreamEventRecording()
        {
            // The second camera's low stream records on alarm input 1.
            VisioWaveConfiguration config = RecorderConfiguration();
            // The device gets one digital input whose event name matches the one the recording
            // below waits for.
            config.Device.DigitalInputList = new[] { new VisioWaveConfigurationDeviceDigitalInput { Index = "0", EventName = "TRUVISION NVR40-OPTO-1" } };
            // The second input gets a decimated low stream with its own resolution, which the
            // event recording below uses.
            config.VideoInputList[1].PrimaryStream.DecimatedStreamList = new[] { new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStream { Index = "0", FrameRate = 15,
                Resolution = new VisioWaveConfigurationVideoInputPrimaryStreamDecimatedStreamResolution { Width = "640", Height = "480" } } };
            var recording = new VisioWaveConfigurationVideoInputRecordingEventRecording { RecordOnEvent = "TRUVISION NVR40-OPTO-1", Stream = VisioWaveConfigurationVideoInputRecordingEventRecordingStream.PrimaryDecimated_0,
                Percentage = 100, TimeLength = "10080", PreAlarmDuration = "1", PostAlarmDuration = "2" };
            config.VideoInputList[1].Recording = new VisioWaveConfigurationVideoInputRecording { EventRecording = new[] { recording } };
            _recorder.Configuration = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);
            // The save happens while the window built from the retrieved configuration still
            // exists.
            using (_hal.ConfigurationDeviceGetUi(_device))
                _hal.ConfigurationDeviceSet(_device);

            // After the save, the recorder must still record the low stream on the alarm input
            // event.
            Assert.Equal("TRUVISION NVR40-OPTO-1", Configuration().VideoInputList[1].Recording.EventRecording[0].RecordOnEvent);
        }

        [Fact]
        public void HalMotionEventFromTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler stores the notification before it signals, so the assertions see it once
            // the wait succeeds.
            _hal.NotificationReceived += n => { received = n; done.Set(); };
            _hal.NotificationsStart(_device);

            // The source IPCAM_002 is the second input, which the driver reports as zero-based
            // camera number 1.
            _recorder.Signal("VIDEO_EQUIPMENT_AD_ALARM_ON", "VideoSourceId=\"IPCAM_002\",VideoSourceHostName=\"127.0.0.1\"");

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal(new[] { 1 }, received.CameraNumbers);
            // Notifications are stopped only if the assertions pass.
            _hal.NotificationsStop(_device);
        }

        [Fact]
        public void HalDiskAnalysisFindsTheClipsOfEachCamera()
        {
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler sets the event only after storing the results.
            _hal.DiskAnalysisRetrieved += (device, found) => { results = found; done.Set(); };

            _hal.DiskAnalysisRetrieve(_device);

            Assert.True(done.WaitOne(20000));
            // Both sides are formatted in sortable whole-second form in local time, and the
            // results are sorted to match the recorder's clips, which are added in ascending
            // order.
            Assert.Equal(_recorder.Clips.Select(c => c.Start.ToLocalTime().ToString("s")), results.Where(r => r.Type == SearchResultType.NormalVideo).Select(r => r.StartTime.ToString("s")).OrderBy(t => t));
        }

        [Fact]
        public void HalDiagnosticsAndDeviceTimeReadTheRecorderInformationAndClock()
        {
            // The recorder's clock runs three hours behind the host's.
            _recorder.ClockOffset = TimeSpan.FromHours(-3);
            // The lower bound is taken before connecting, one second early, so a diagnostics time
            // read afterwards cannot fall below it.
            DateTime before = DateTime.Now.AddHours(-3).AddSeconds(-1);
            _hal.ConnectSync(_device);
            DeviceDiagnostics diagnostics = null;
            _hal.DiagnosticsRetrieved += (device, found) => diagnostics = found;

            _hal.DiagnosticsRetrieve(_device);

            // SpinUntil polls up to ten seconds until the handler has stored the diagnostics.
            Assert.True(SpinWait.SpinUntil(() => diagnostics != null, 10000));
            Assert.Equal(new[] { "TVN40-0001", "127.0.0.1", "00:11:22:33:44:55" }, new[] { diagnostics.SerialNumber, diagnostics.IpAddress, diagnostics.MacAddress });
            Assert.Equal(40, diagnostics.SystemTemperatureC);
            // Assert.Single also checks that the recorder reports exactly one disk.
            Assert.Equal(DiskStatus.Normal, Assert.Single(diagnostics.Disks).Health);
            Assert.InRange(diagnostics.DeviceDateTime, before, DateTime.Now.AddHours(-3));
            // A device time read after the diagnostics must not be earlier than the time they
            // reported.
            Assert.InRange(_hal.GetDeviceDateTime(_device), diagnostics.DeviceDateTime, DateTime.Now.AddHours(-3));
        }

        [Fact]
        public void HalDeviceTimeSetOnTheSystemPageIsTheRecorderTime()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);
            // The picker is set to two days before now, so a later read can tell whether the
            // recorder's clock took the new value.
            DateTime time = DateTime.Now.AddDays(-2);
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            {
                // The form is shown so that its controls are created and the Save click is handled
                // as it is on screen.
                form.Show();
                ((DateTimePicker)Find(form, "dateTimePickerDeviceTime")).Value = time;
                ((Button)Find(form, "buttonSave")).PerformClick();
            }

            // The clock must read between one second before the set time and one second past now
            // minus two days.
            Assert.InRange(_hal.GetDeviceDateTime(_device), time.AddSeconds(-1), DateTime.Now.AddDays(-2).AddSeconds(1));
        }

        [Fact]
        public void HalDeviceWithAHostNameSavesANameChangeWithOk()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Saved in host name mode, the recorder's network has no mask; it answers on its host name too.
            VisioWaveConfiguration config = RecorderConfiguration();
            // The recorder's network is given as a host name with no mask.
            config.Device.Network.IpAddressOrHostname = "localhost";
            config.Device.Network.Netmask = null;
            _recorder.Configuration = ConfigUtilities.GetXmlFromSerializedObject(typeof(VisioWaveConfiguration), config);
            // The second recorder lives only while connecting and saving.
            using (new VisiowaveControls.Tvn40Recorder("localhost"))
            {
                _hal.ConnectSync(_device);
                _hal.ConfigurationDeviceRetrieve(_device);
                using (Form form = _hal.ConfigurationDeviceGetUi(_device))
                {
                    form.Show();
                    Find(form, "textBoxDeviceId").Text = "NVR2";
                    ((Button)Find(form, "buttonSave")).PerformClick();
                }
            }

            // The name is read from _recorder's stored configuration after the extra recorder is
            // gone.
            Assert.Equal("NVR2", Configuration().Device.General.Name);
        }

        [Fact]
        public void HalFrameNextAndPreviousStepAPausedPlayback()
        {
            Video video = HalShowLive(0);
            // Playback seeks to one minute into the second clip, so frames exist both before and
            // after the pause point.
            _hal.PlaybackSeek(video, _recorder.Clips[1].Start.AddMinutes(1).ToLocalTime());
            _hal.PlaybackPlay(video);
            _hal.PlaybackPause(video);
            // The time reads in whole seconds; 31 frames of 1/30 s cross a second.
            DateTime paused = _hal.VideoGetTime(video);

            // Thirty-one steps back and then sixty-two forward leave the video thirty-one frames
            // past the pause point, which crosses a second in both directions.
            for (int i = 0; i < 31; i++)
                _hal.PlaybackFramePrevious(video);
            DateTime back = _hal.VideoGetTime(video);
            for (int i = 0; i < 62; i++)
                _hal.PlaybackFrameNext(video);

            Assert.True(back < paused);
            Assert.True(_hal.VideoGetTime(video) > paused);
            // Frame stepping must leave the playback paused.
            Assert.Equal(VideoState.PlaybackPaused, video.State);
        }

        [Fact]
        public void HalFramePreviousReportsFramePreviousCompleted()
        {
            Video video = HalShowLive(0);
            _hal.PlaybackSeek(video, _recorder.Clips[1].Start.AddMinutes(1).ToLocalTime());
            _hal.PlaybackPlay(video);
            _hal.PlaybackPause(video);
            var completed = new List<Command>();
            // The handler is added after play and pause, so only commands from the step below are
            // collected.
            _hal.CommandVideoCompleted += (v, command) => completed.Add(command);

            _hal.PlaybackFramePrevious(video);

            // Exactly one completion is expected, and it must be the previous-frame command.
            Assert.Equal(Command.PlaybackFramePrevious, Assert.Single(completed));
        }

        [Fact]
        public void HalCameraWindowShowsAndSavesTheFrameRateWithOk()
        {
            // A control made on xunit's pool thread would install a WinForms context there (the run hangs under Mono).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _hal.ConnectSync(_device);
            Camera camera = _device.Cameras[0];
            _hal.ConfigurationCameraRetrieve(camera);
            // Answers Yes when OK asks whether the recorder may restart.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            using (Form form = _hal.ConfigurationCameraGetUi(camera))
            {
                // On each tick, the first button of any open form other than the camera window is
                // clicked, which answers the question that appears.
                answer.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).SelectMany(Descendants).OfType<Button>().FirstOrDefault()?.PerformClick();
                form.Show();
                // One pass of the message loop lets the shown form finish loading its fields
                // before they are read.
                Application.DoEvents();
                ComboBox frameRate = (ComboBox)Find(form, "comboBoxFrameRatePrimary");
                // The address box is found by its text, the first input's camera address.
                Control address = Descendants(form).OfType<TextBox>().First(t => t.Text == "127.0.0.11");
                Button ok = (Button)Find(form, "buttonSave");
                // Before any change, the primary frame rate shows the recorder's configured 30.
                Assert.Equal("30", frameRate.Text);

                frameRate.SelectedItem = "15";
                // An octet above 255 makes the address invalid, so this first OK must not save.
                address.Text = "127.0.0.300";
                ok.PerformClick();
                // The stored frame rate is still 30, which shows that the rejected save wrote
                // nothing.
                Assert.Equal(30, Configuration().VideoInputList[0].PrimaryStream.FrameRate);
                address.Text = "127.0.0.11";
                // The timer starts only now, so that only the second OK gets its question
                // answered.
                answer.Start();
                ok.PerformClick();
                // Pumping keeps the message loop running long enough for the timer to answer and
                // the save to finish.
                Pump(500);
            }
            answer.Dispose();

            Assert.Equal(15, Configuration().VideoInputList[0].PrimaryStream.FrameRate);
        }

        [Fact]
        public void HalCameraWindowSavesWithOkAfterADeviceSave()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);
            // A device save first shows that the camera save still works on a configuration the
            // device window has just written.
            using (_hal.ConfigurationDeviceGetUi(_device))
                _hal.ConfigurationDeviceSet(_device);
            Camera camera = _device.Cameras[0];
            _hal.ConfigurationCameraRetrieve(camera);
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            using (Form form = _hal.ConfigurationCameraGetUi(camera))
            {
                // The same answering timer as in the previous test clicks the question's button.
                answer.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).SelectMany(Descendants).OfType<Button>().FirstOrDefault()?.PerformClick();
                form.Show();
                ((ComboBox)Find(form, "comboBoxFrameRatePrimary")).SelectedItem = "15";
                answer.Start();
                ((Button)Find(form, "buttonSave")).PerformClick();
                Pump(500);
            }
            answer.Dispose();

            Assert.Equal(15, Configuration().VideoInputList[0].PrimaryStream.FrameRate);
        }

        private VisioWaveConfiguration Configuration()
        {
            // Each call deserializes the recorder's current XML, so it sees every save made up to
            // that point.
            return (VisioWaveConfiguration)ConfigUtilities.GetDeserializedObjectFromXml(typeof(VisioWaveConfiguration), _recorder.Configuration);
        }

        /// <summary>
        /// Runs the message loop in 20 ms slices, so 500 gives 25 passes and any value under 20
        /// gives none.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            for (int i = 0; i < milliseconds / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
