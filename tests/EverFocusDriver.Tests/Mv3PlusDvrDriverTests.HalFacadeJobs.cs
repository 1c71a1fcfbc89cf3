/*
 * Runs the MV3004 recorder jobs through HalFacade against the _recorder server and the SDK test
 * controls: connection and credentials, live video, search and playback, video and snapshot
 * export, the configuration window and its system dialogs, GPS metadata, disk analysis,
 * diagnostics and the clock. Recordings are added with StandInAddRecording before connecting.
 * Asynchronous results are awaited on the facade's events with time limits before asserting.
 * Configuration changes are checked through the pages and requests the _recorder server holds, and
 * most tests end with DisconnectSync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;
using Xunit;
using static Hikvision.Tests.WindowControls;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// The MV3004 jobs through HalFacade (its factory creates the MV3004DvrDriver); they replace
    /// Mv3PlusDvrDriverTests.DriverJobs.cs once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class Mv3PlusDvrDriverTests
    {
        /// <summary>
        /// Each test instance gets its own facade, so event handlers added in one test never reach
        /// another.
        /// </summary>
        private readonly HalFacade _hal = new HalFacade();

        /// <summary>
        /// Connects, then shows the given camera live on a new panel; the caller disconnects.
        /// </summary>
        private Video HalShowLive(int camera)
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[camera]);
            video.DrawingSurface = new Panel();
            _hal.LiveVideoShow(video);
            return video;
        }

        [Fact]
        public void HalConnectReadsTheRecorderAndCreatesItsCameras()
        {
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal(4, _device.Cameras.Count);
            Assert.Equal("CAM2", _device.Cameras[1].Title);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFailsAndTheRightOneOnANewDeviceConnects()
        {
            _device.Password = "wrong";

            // With the wrong password the credential test returns false and ConnectSync throws
            // instead of reporting through an event, which leaves the device disconnected.
            Assert.False(_hal.TestCredentialsSync(_device));
            Assert.IsType<CouldntConnectRecorderException>(Record.Exception(() => _hal.ConnectSync(_device)));

            Assert.False(_device.IsConnected);
            // A fresh Device with the right password must still connect to the same recorder after
            // the failed attempt.
            Device device = new Device { Type = DeviceType.MV3004, Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234" };
            _hal.ConnectSync(device);
            Assert.True(device.IsConnected);
            _hal.DisconnectSync(device);
        }

        [Fact]
        public void HalLiveShowAsksTheRecorderForThatCamera()
        {
            Video video = HalShowLive(2);

            Assert.Equal(VideoState.Live, video.State);
            // The SDK's live video map holds one bit per camera shown, so camera 2 gives 1 << 2 =
            // 4.
            Assert.Equal(1u << 2, StandInGetVideoMap(LiveView));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalLivePauseStopsThatCameraAndShowBringsItBack()
        {
            Video paused = HalShowLive(2);
            _hal.LiveVideoShow(new Video(_device.Cameras[1]) { DrawingSurface = new Panel() });

            // Pausing camera 2 leaves only camera 1's bit (2), and showing it again restores both
            // bits, 2 | 4 = 6.
            _hal.LiveVideoPause(paused);
            Assert.Equal(1u << 1, StandInGetVideoMap(LiveView));

            _hal.LiveVideoShow(paused);
            Assert.Equal(1u << 1 | 1u << 2, StandInGetVideoMap(LiveView));
            _hal.DisconnectSync(_device);
        }

        /// <summary>
        /// Returns a time two hours before now, cut to whole seconds. Seconds() drops fractions, so
        /// 10:00:00.75 becomes 10:00:00 and times read back from the recorder compare equal.
        /// </summary>
        private static DateTime RecordedStart()
        {
            DateTime start = DateTime.Now.AddHours(-2);
            return start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
        }

        [Fact]
        public void HalSearchAndPlaybackSeekPlayFromARecordedTime()
        {
            DateTime start = RecordedStart();
            // One thirty-minute recording on channel 0 (mask 0x1), which the search is expected to
            // return as an alarm.
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0x1, 1, 2, 0);
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.SearchResultsRetrieved += (device, found) => { results = found; done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = start.AddHours(-1), ToDate = start.AddHours(1) };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(10000));
            SearchResult alarm = Assert.Single(results);
            Assert.Equal(SearchResultType.Alarms, alarm.Type);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = new Panel() };
            // The video is live when the seek is issued, and the seek must switch it to playback.
            _hal.LiveVideoShow(video);
            List<string> failures = new List<string>();
            _hal.CommandVideoFailed += (v, command, message) => failures.Add(message);

            _hal.PlaybackSeek(video, alarm.StartTime.AddMinutes(5));

            Assert.Empty(failures);
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            // The recorder reports the play position on its own clock after the seek.
            DateTime played = DateTime.MinValue;
            // Polls up to 50 times at 100 ms, about five seconds, until the play time is no longer
            // MinValue. The range then allows five seconds of play past the seek target.
            for (int i = 0; i < 50 && played == DateTime.MinValue; i++)
            {
                Thread.Sleep(100);
                played = _hal.VideoGetTime(video);
            }
            Assert.InRange(played, start.AddMinutes(5), start.AddMinutes(5).AddSeconds(5));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalSearchResultsCarryTheAskedCamera()
        {
            DateTime start = RecordedStart();
            // One continuous recording on all four channels and one two-minute recording with
            // other event values. Asking for camera 2 must return both, each tagged with camera 2
            // and one of them as video loss.
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0xF, 0, 0, 0);
            StandInAddRecording(Seconds(start.AddMinutes(10)), Seconds(start.AddMinutes(12)), 0xF, 2, 2, 0);
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.SearchResultsRetrieved += (device, found) => { results = found; done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = start.AddHours(-1), ToDate = start.AddHours(1) };
            request.CameraNumbers.Add(2);
            request.EventTypes.Add(SearchRequestType.All);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(10000));
            Assert.Equal(2, results.Count);
            Assert.Contains(results, r => r.Type == SearchResultType.VideoLoss);
            Assert.All(results, r => Assert.Equal(2, r.CameraNumber));
            _hal.DisconnectSync(_device);
        }

        /// <summary>The second export comes after the first file's tag was read: it still reads the recorder.</summary>
        [Fact]
        public void HalExportVideoWritesTheAskedCameraAndPeriod_AlsoAfterAFileTagRead()
        {
            DateTime start = RecordedStart();
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0xF, 0, 0, 0);
            _hal.ConnectSync(_device);
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.ExportProgress += (video, percent) => { if (percent == 100) done.Set(); };

            // Camera 2 exports minutes 10 to 15 and camera 1 exports minutes 5 to 10, so the
            // second pass checks a different camera and period from the first.
            foreach (int camera in new[] { 2, 1 })
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".MV3004.video");
                // The ManualResetEvent stays set after the first export reaches 100 percent, so it
                // is reset before the next wait.
                done.Reset();
                _hal.ExportVideo(new List<Video> { new Video(_device.Cameras[camera]) }, file, start.AddMinutes(5 * camera), start.AddMinutes(5 * camera + 5));

                Assert.True(done.WaitOne(10000));
                VideoFileTag tag = _hal.GetVideoFileTag(_device, file);
                Assert.Equal(new[] { camera }, tag.CameraNumbers);
                Assert.Equal(start.AddMinutes(5 * camera), tag.VideoStartTime);
                Assert.Equal(start.AddMinutes(5 * camera + 5), tag.VideoEndTime);
                File.Delete(file);
                // The driver reports 100 just before it closes the export's connection and takes the next export.
                Thread.Sleep(1000);
            }
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalExportSnapshotsFromAnExportedFileGiveItsPicturesAndComplete()
        {
            DateTime start = RecordedStart();
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0xF, 0, 0, 0);
            _hal.ConnectSync(_device);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".MV3004.video");
            ManualResetEvent exported = new ManualResetEvent(false);
            _hal.ExportProgress += (video, percent) => { if (percent == 100) exported.Set(); };
            _hal.ExportVideo(new List<Video> { new Video(_device.Cameras[2]) }, file, start.AddMinutes(5), start.AddMinutes(10));
            Assert.True(exported.WaitOne(10000));
            List<Tuple<DateTime, int, Image>> pictures = new List<Tuple<DateTime, int, Image>>();
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.ExportSnapshotImageFromFileCompleted += (title, image, time, camera) => pictures.Add(Tuple.Create(time, camera, image));
            _hal.CommandCompleted += (device, command) => { if (command == Command.ExportSnapshots) done.Set(); };

            // Takes pictures every 20 seconds from minute 6 to minute 7 of a file covering minutes
            // 5 to 10. Both ends are included, giving four pictures at 0, 20, 40 and 60 seconds,
            // all for camera 2.
            _hal.ExportSnapshots(file, null, start.AddMinutes(6), start.AddMinutes(7), TimeSpan.FromSeconds(20));

            Assert.True(done.WaitOne(10000));
            Assert.Equal(new[] { 0, 20, 40, 60 }.Select(s => start.AddMinutes(6).AddSeconds(s)), pictures.Select(p => p.Item1));
            Assert.All(pictures, p => Assert.Equal(2, p.Item2));
            Assert.All(pictures, p => Assert.True(p.Item3.Width > 0));
            File.Delete(file);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalExportSnapshotLiveIsAnImage()
        {
            _hal.ConnectSync(_device);
            DateTime taken = DateTime.MinValue;

            // The snapshot time comes back through the ref argument and must fall within the last
            // minute of the local clock.
            Image image = _hal.ExportSnapshotLive(_device.Cameras[1], ref taken);

            Assert.NotNull(image);
            Assert.True(image.Width > 0 && image.Height > 0);
            Assert.InRange(taken, DateTime.Now.AddMinutes(-1), DateTime.Now);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalDeviceWindowSavesTheCameraTitleAndBrightnessWithOkAndRefusesABadTitle()
        {
            // A control made on xunit's pool thread would install a WinForms context there (the run hangs under Mono).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceRetrieve(_device);
            // The window is shown and pumped once with DoEvents, so its fields hold the retrieved
            // values before they are looked up by control name.
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            {
                form.Show();
                Application.DoEvents();
                Control title = form.Controls.Find("textBoxCameraTitle", true).Single();
                NumericUpDown brightness = (NumericUpDown)form.Controls.Find("numericUpDownBrightness", true).Single();
                Button ok = (Button)form.Controls.Find("buttonSave", true).Single();
                Assert.Equal("CAM1", title.Text);
                Assert.Equal(0, brightness.Value);

                // A title containing # must be refused, so this click sends no POST for
                // Camera_info.xml.
                title.Text = "Rear#door";
                ok.PerformClick();
                Assert.DoesNotContain("POST /Camera_info.xml", _recorder.Requests);
                title.Text = "Rear door";
                brightness.Value = 3;
                ok.PerformClick();
            }

            // The saved page holds the new title, and the brightness set to 3 in the window is
            // expected as 65 in the page.
            Assert.Contains("<TITLE>Rear door</TITLE>", _recorder.Page("Camera_info.xml"));
            Assert.Contains("<BRIGHTNESS>65</BRIGHTNESS>", _recorder.Page("Camera_info.xml"));
            _hal.DisconnectSync(_device);
        }

        /// <summary>
        /// What the user does on each dialog the window opens (once it has shown for two ticks): reads what it shows, makes a
        /// change, OK; a prompt is answered No (the window stays open).
        /// </summary>
        private static System.Windows.Forms.Timer SystemDialogsUser(Form window, List<string> seen)
        {
            // A WinForms timer ticks on the UI thread's message loop, so it also fires while a
            // modal dialog runs its own loop.
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 150 };
            List<Form> shown = new List<Form>();
            user.Tick += (o, e) =>
            {
                // Collects every visible form other than the device window. A dialog is handled
                // only if it was also open at the previous tick, so it has been showing for at
                // least two ticks.
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f != window && f.Visible).ToList();
                foreach (Form dialog in open.Where(shown.Contains))
                {
                    // Indexes the dialog's named controls by name; GroupBy keeps the first control
                    // of each name, so a repeated name cannot make ToDictionary throw.
                    Dictionary<string, Control> field = Descendants(dialog).Where(c => c.Name != "").GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First());
                    if (dialog is Mv3PlusDeviceConfigurationSystemInformation)
                        seen.Add(string.Join(" ", new[] { "labelDvrModelValue", "labelDeviceIdValue", "labelLanguageValue", "labelHealthStatusValue", "labelDiskTemparatureValue" }.Select(n => field[n].Text)));
                    else if (dialog is Mv3PlusDeviceConfigurationSystemAudioOut)
                    {
                        seen.Add("audio 1 " + ((RadioButton)field["radioButtonOutputChannel01"]).Checked);
                        ((RadioButton)field["radioButtonCamera02"]).Checked = true;
                    }
                    else if (dialog is Mv3PlusDeviceConfigurationSystemDataManagement)
                    {
                        seen.Add("retention " + ((NumericUpDown)field["numericUpDownSurveillanceRetentionDays"]).Value);
                        ((NumericUpDown)field["numericUpDownSurveillanceRetentionDays"]).Value = 45;
                    }
                    else
                        seen.Add("asked");
                    // The three known dialogs close with buttonOk, and any other form is answered
                    // with its No button.
                    Descendants(dialog).OfType<Button>().First(b => b.Name == "buttonOk" || b.Text.Contains("No")).PerformClick();
                }
                // The list is replaced, not extended, so a closed dialog drops out and a reopened
                // one waits another tick.
                shown = open;
            };
            return user;
        }

        [Fact]
        public void HalDeviceWindowSystemTabOpensItsDialogsAndOkWritesTheRetentionAndAudioOutput()
        {
            // As in the camera-title test, controls made on this thread must not install a
            // synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _hal.ConnectSync(_device);
            List<string> seen = new List<string>();
            _hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            using (System.Windows.Forms.Timer user = SystemDialogsUser(form, seen))
            {
                user.Start();
                form.Show();
                Application.DoEvents();
                form.Close();
            }
            // Opening and closing the window without any dialog or save must record nothing and
            // send no POST to the recorder.
            Assert.Empty(seen);
            Assert.DoesNotContain(_recorder.Requests, request => request.StartsWith("POST"));

            _hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            using (System.Windows.Forms.Timer user = SystemDialogsUser(form, seen))
            {
                user.Start();
                form.Show();
                // Selects the tab page that holds buttonSystemInformation, so the system buttons
                // are on the shown page before they are clicked.
                Control information = form.Controls.Find("buttonSystemInformation", true).Single();
                ((TabControl)information.Parent.Parent).SelectedTab = (TabPage)information.Parent;
                Application.DoEvents();
                // Each click opens its dialog, and the timer reads it, changes it and presses OK;
                // the expected list has the three entries in click order.
                foreach (string button in new[] { "buttonSystemInformation", "buttonAudioOut", "buttonDataManagement" })
                    ((Button)form.Controls.Find(button, true).Single()).PerformClick();
                // Close brings up the form the timer records as "asked" and answers with No. The
                // window stays open, so the Save click below still writes the changes.
                form.Close();
                ((Button)form.Controls.Find("buttonSave", true).Single()).PerformClick();
            }

            // The list holds the readings the dialogs showed before their changes, then the
            // prompt. The pages must carry the retention of 45 days and the output channel chosen
            // in the audio dialog.
            Assert.Equal(new[] { "MV3004 SN0001 English Normal 40", "audio 1 True", "retention 30", "asked" }, seen);
            Assert.Contains("<REC_DAY>45</REC_DAY>", _recorder.Page("Data_manage.xml"));
            Assert.Contains("<LOCAL_OUT_CHANNEL>1</LOCAL_OUT_CHANNEL>", _recorder.Page("System_audio_info.xml"));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalGpsDataFromTheRecorderReachesTheGpsEvent()
        {
            // A live session must be open for the metadata block to reach the device's GPS data.
            HalShowLive(0);
            ManualResetEvent received = new ManualResetEvent(false);
            _hal.GpsDataReceived += device => received.Set();

            // Live sessions that other tests left open in the stand-in get the block too.
            Assert.True(StandInRaiseMetadata(0x1, "BUS-1", 0, 0, 3000) >= 1);

            Assert.True(received.WaitOne(5000));
            Assert.Equal("BUS-1", _device.GpsData.VehicleId);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalDiskAnalysisListsTheRecordings()
        {
            DateTime start = RecordedStart();
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0x1, 0, 0, 0);
            StandInAddRecording(Seconds(start.AddMinutes(40)), Seconds(start.AddMinutes(50)), 0x2, 1, 2, 0);
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.DiskAnalysisRetrieved += (device, found) => { results = found; done.Set(); };

            _hal.DiskAnalysisRetrieve(_device);

            Assert.True(done.WaitOne(10000));
            // The two recordings start at 0 and 40 minutes. The start times are sorted, so the
            // assertion does not depend on the order of the results.
            Assert.Equal(new[] { start, start.AddMinutes(40) }, results.Select(r => r.StartTime).OrderBy(t => t));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalDiagnosticsGiveTheRecorderDiskAndRecordedPeriod()
        {
            DateTime start = RecordedStart();
            StandInAddRecording(Seconds(start), Seconds(start.AddMinutes(30)), 0xF, 0, 0, 0);
            DeviceDiagnostics diagnostics = null;
            _hal.DiagnosticsRetrieved += (device, found) => diagnostics = found;
            _hal.ConnectSync(_device);

            _hal.DiagnosticsRetrieve(_device);

            // Waits for the diagnostics event by polling the captured value for up to ten seconds.
            Assert.True(SpinWait.SpinUntil(() => diagnostics != null, 10000));
            // The recorded period is the single thirty-minute recording added above.
            Assert.Equal(new DateTime?[] { start, start.AddMinutes(30) }, new[] { diagnostics.RecordingStartTime, diagnostics.RecordingEndTime });
            Assert.Equal(new object[] { DiskStatus.Normal, 40, "MV3004", "V1.0.0" }, new object[] { diagnostics.Disks.Single().Health, diagnostics.Disks[0].TemperatureC, diagnostics.ModelName, diagnostics.FirmwareVersion });
            // Disk.xml: 500 GB, 120 GB of it used.
            Assert.Equal(new float?[] { 500f / 1024, 380f / 1024 }, new[] { diagnostics.Disks[0].CapacityTb, diagnostics.RecordingCapacityLeftTb });
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void RecorderClockSetThroughTheDriverIsReadBack()
        {
            // Three days back, cut to whole seconds so the value read back can be compared within
            // a five-second window.
            DateTime set = DateTime.Now.AddDays(-3);
            set = set.AddTicks(-(set.Ticks % TimeSpan.TicksPerSecond));
            // The clock is set through the driver object and its configuration state, then read
            // through the facade from _device.
            _driver.ConnectSync();
            _driver.ConfigurationDeviceRetrieve();

            _driver.ConfigurationState.SystemDateTime.CurrentTime = set;
            _driver.ConfigurationDeviceSet();

            Assert.Empty(_exceptions);
            // The recorder's clock keeps running after the set, so a reading up to five seconds
            // later is accepted.
            Assert.InRange(_hal.GetDeviceDateTime(_device), set, set.AddSeconds(5));
        }
    }
}
