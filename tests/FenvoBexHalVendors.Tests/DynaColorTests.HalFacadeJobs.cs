using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DynaColorClient;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.DynaColor;
using Xunit;

namespace FenvoBexHalVendors.Tests
{
    /// <summary>
    /// The TVR30 jobs through HalFacade (its factory creates the Tvr30Driver); they replace DynaColorTests.DriverJobs.cs
    /// once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class DynaColorTests
    {
        private readonly HalFacade _hal = new HalFacade();

        /// <summary>
        /// Connecting fills _device.Cameras, so the camera index is only valid after ConnectSync.
        /// The index is zero-based: 0 is the recorder's first camera.
        /// </summary>
        private Video HalConnectAndShowLive(int camera)
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[camera]);
            _hal.LiveVideoShow(video);
            return video;
        }

        [Fact]
        public void HalConnectReadsCamerasFromTheRecorder()
        {
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal(8, _device.Cameras.Count);
            Assert.Equal("CAM2", _device.Cameras[1].Title);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFails()
        {
            // The password changes on the shared device before anything is sent.
            // TestCredentialsSync must answer false without throwing, while ConnectSync must throw
            // and leave the device disconnected.
            _device.Password = "wrong";

            Assert.False(_hal.TestCredentialsSync(_device));
            Assert.ThrowsAny<Exception>(() => _hal.ConnectSync(_device));
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void HalLiveShowPutsTheVideoLive()
        {
            Video video = HalConnectAndShowLive(0);

            Assert.Equal(VideoState.Live, video.State);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalSearchAndPlaybackSeekPlayFromARecording()
        {
            Video video = HalConnectAndShowLive(0);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            // Completion is signalled by progress reaching 100. The test therefore relies on the
            // results being reported no later than that.
            _hal.SearchProgress += (device, percent) => { if (percent == 100) done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = DateTime.MinValue, ToDate = DateTime.MaxValue };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(20000));
            Assert.Equal(3, results.Count);
            Tvr30StandIn.Recording recording = _recorder.Recordings[2];
            // Recording starts are Unix seconds. For example, a start of 1000 gives a seek time of
            // epoch plus 1060 s, and the playback query must begin
            // "state=0&time=1060&speed=1&ch=0".
            DateTime time = new DateTime(1970, 1, 1).AddSeconds(recording.Start + 60);
            string failed = null;
            // The failure handler is subscribed before the seek, so a failed seek shows up as a
            // non-null message.
            _hal.CommandVideoFailed += (v, c, m) => failed = m;

            _hal.PlaybackSeek(video, time);

            Assert.Null(failed);
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.StartsWith("state=0&time=" + (recording.Start + 60) + "&speed=1&ch=0", _recorder.LastPlayback);
            _hal.DisconnectSync(_device);
        }

        /// <summary>A text search whose login the recorder refuses (its password changed) ends reported as failed.</summary>
        [Fact]
        public void HalSearchWhoseLoginIsRefusedFails()
        {
            _hal.ConnectSync(_device);
            // The recorder's password changes after the connect succeeded. The login that the text
            // search makes for itself is therefore refused, while progress still reaches 100.
            _recorder.Password = "changed";
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.Exception += ex => failure = ex;
            _hal.SearchProgress += (device, percent) => { if (percent == 100) done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = DateTime.MinValue, ToDate = DateTime.MaxValue, TextToFind = "COFFEE" };
            request.CameraNumbers.Add(0);
            request.EventTypes.Add(SearchRequestType.All);

            _hal.Search(_device, request);

            Assert.True(done.WaitOne(20000));
            Assert.StartsWith("Search failed.", failure.Message);
        }

        [Fact]
        public void HalPtzPanLeftReachesTheDome()
        {
            Video video = HalConnectAndShowLive(2);

            _hal.PtzPanLeft(video, 50);

            // The zero-based camera index 2 reaches the recorder as ch=2, and the speed passes
            // through unchanged.
            Assert.Equal("type=11&ch=2&speed=50&preset=0", _recorder.LastDomeCommand);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalCameraWindowShowsAndSavesTheTitleOfItsCamera()
        {
            // A control made on xunit's pool thread would install a WinForms context there (the run hangs under Mono).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Reading the camera configuration comes before asking for its form. The form's
            // controls are found by name, searching child controls too.
            _hal.ConnectSync(_device);
            Camera camera = _device.Cameras[1];
            _hal.ConfigurationCameraRetrieve(camera);
            using (Form form = _hal.ConfigurationCameraGetUi(camera))
            {
                form.Show();
                Application.DoEvents();
                Control title = form.Controls.Find("textBoxTitle", true)[0];
                Button ok = (Button)form.Controls.Find("buttonSave", true)[0];
                Assert.Equal("CAM2", title.Text);

                // An empty title is saved first, and the recorder must keep CAM2. Only the
                // non-empty title "Gate" is expected to reach it.
                title.Text = "";
                ok.PerformClick();
                Assert.Equal("CAM2", _recorder.Config["Camera Title"].Values[1]);
                title.Text = "Gate";
                ok.PerformClick();
            }

            // After the form is disposed, only the second camera's title has changed: the
            // recorder's titles are indexed by zero-based camera.
            Assert.Equal(new[] { "CAM1", "Gate", "CAM3" }, _recorder.Config["Camera Title"].Values.Take(3));
        }

        [Fact]
        public void HalAlarmFromTheRecorderReachesTheNotificationEvent()
        {
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.NotificationReceived += n => { received = n; done.Set(); };
            _hal.NotificationsStart(_device);
            Thread.Sleep(300);

            _recorder.PushAlarm(_device.NotificationPort, 2);

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Alarm, received.Type);
            // The alarm is pushed for camera 2 and is expected as camera number 1, one less than
            // the number pushed.
            Assert.Equal(new[] { 1 }, received.CameraNumbers);
            _hal.NotificationsStop(_device);
        }

        /// <summary>Exports a range of a video into a new folder; returns the file once the export completed.</summary>
        private string HalExport(Video video, long start, long end, List<int> progress)
        {
            // Each export goes to a fresh folder, so the caller can delete the folder together
            // with whatever the export left in it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "clip.dvr");
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.ExportProgress += (v, percent) => progress.Add(percent);
            // Only the ExportVideo completion sets the event, so completions of other commands do
            // not end the wait early.
            _hal.CommandVideoCompleted += (v, command) => { if (command == Command.ExportVideo) done.Set(); };

            _hal.ExportVideo(new List<Video> { video }, file, new DateTime(1970, 1, 1).AddSeconds(start), new DateTime(1970, 1, 1).AddSeconds(end));

            Assert.True(done.WaitOne(30000));
            return file;
        }

        [Fact]
        public void HalExportWritesTheClipOfTheChannelAndRange()
        {
            Video video = HalConnectAndShowLive(0);
            long start = _recorder.Recordings[2].Start + 60, end = start + 300;
            List<int> progress = new List<int>();

            string file = HalExport(video, start, end, progress);

            Assert.Equal(100, progress.Last());
            string[] lines = File.ReadAllLines(file);
            // The export's first line names the channel, the Unix-second range and the camera
            // title.
            Assert.Equal("DynaColor clip channel=0 start=" + start + " end=" + end + " title=CAM1", lines[0]);
            // One line per second follows: for a start of 1060 the lines are "1060 0 M" through
            // "1359 0 M". TakeWhile stops at the first line that does not begin with a digit.
            Assert.Equal(Enumerable.Range(0, 300).Select(i => (start + i) + " 0 M"), lines.Skip(1).TakeWhile(line => line.Length > 0 && char.IsDigit(line[0])));
            _hal.DisconnectSync(_device);
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        /// <summary>
        /// A one-second export is done before the first poll, so the driver starts it again; a new start the recorder
        /// refuses (its password changed) ends the export as failed with the reason, not as completed.
        /// </summary>
        [Fact]
        public void HalExportWhoseRetryCannotLogInFails()
        {
            Video video = HalConnectAndShowLive(0);
            long start = _recorder.Recordings[2].Start + 60;
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string failure = null;
            bool completed = false;
            ManualResetEvent done = new ManualResetEvent(false);
            // The first progress report changes the recorder's password, so any later login by the
            // driver is refused.
            _hal.ExportProgress += (v, percent) => _recorder.Password = "changed";
            _hal.CommandVideoFailed += (v, command, message) => { if (command == Command.ExportVideo) { failure = message; done.Set(); } };
            // Either handler ends the wait, so the test can tell whether failure or completion was
            // reported.
            _hal.CommandVideoCompleted += (v, command) => { if (command == Command.ExportVideo) { completed = true; done.Set(); } };

            _hal.ExportVideo(new List<Video> { video }, Path.Combine(folder, "clip.dvr"), Time(start), Time(start + 1));

            Assert.True(done.WaitOne(30000));
            Assert.False(completed);
            Assert.Contains("Authentication", failure);
            Directory.Delete(folder, true);
        }

        /// <summary>Exports camera 2 from 100 s before its second recording for 400 s and opens the clip.</summary>
        private Video HalOpenClip(out long start)
        {
            // The range starts 100 s before the second recording and lasts 400 s. The clip
            // therefore holds 100 s without video of that recording, followed by its recording.
            start = _recorder.Recordings[1].Start - 100;
            string file = HalExport(HalConnectAndShowLive(1), start, start + 400, new List<int>());
            // The driver disconnects before the file is opened, so playback can only come from the
            // local file.
            _hal.DisconnectSync(_device);
            return _hal.PlaybackLocalFileOpen(file)[0];
        }

        private static DateTime Time(long unixSeconds)
        {
            // The DateTime built here has an unspecified Kind, the same as the one the driver's
            // times are compared with in these tests.
            return new DateTime(1970, 1, 1).AddSeconds(unixSeconds);
        }

        /// <summary>A second of the clip with video gives its picture, one without gives no picture of it.</summary>
        [Fact]
        public void HalExportedClipPlaysFromTheFile()
        {
            // The title changes on the recorder before the export, so the clip carries "Rear door"
            // and the video opened from the file must report it.
            _recorder.Config["Camera Title"].Values[1] = "Rear door";
            long start;
            Video video = HalOpenClip(out start);
            // A time of start plus 150 falls 50 s into the recording, where a 352x240 picture is
            // expected. A time of start itself falls before the recording, where the snapshot must
            // differ.
            _hal.PlaybackSeek(video, Time(start + 150));

            Assert.Equal("Rear door", video.Camera.Title);
            Assert.Equal(Time(start + 150), _hal.VideoGetTime(video));
            using (Bitmap snapshot = _hal.ExportSnapshot(video))
                Assert.Equal(new Size(352, 240), snapshot.Size);
            _hal.PlaybackSeek(video, Time(start));
            using (Bitmap snapshot = _hal.ExportSnapshot(video))
                Assert.NotEqual(new Size(352, 240), snapshot.Size);
            _hal.VideoClose(video);
            Directory.Delete(Path.GetDirectoryName(video.LocalFilePlayback.Filepath), true);
        }

        [Fact]
        public void HalClipPlayPauseAndResumeMoveItsClockAsAsked()
        {
            long start;
            Video video = HalOpenClip(out start);
            // A time of start plus 100 is the recording's first second. After about 1.1 s of play
            // the clock must read 1 or 2 s later.
            _hal.PlaybackSeek(video, Time(start + 100));

            _hal.PlaybackPlay(video);
            Thread.Sleep(1100);
            Assert.InRange(_hal.VideoGetTime(video), Time(start + 101), Time(start + 102));
            _hal.PlaybackPause(video);
            DateTime paused = _hal.VideoGetTime(video);
            Thread.Sleep(1100);
            // While paused, the clock must not move at all, even after more than a second.
            Assert.Equal(paused, _hal.VideoGetTime(video));
            _hal.PlaybackResume(video);
            Thread.Sleep(1100);
            Assert.InRange(_hal.VideoGetTime(video), paused.AddSeconds(1), paused.AddSeconds(2));
            _hal.VideoClose(video);
            Directory.Delete(Path.GetDirectoryName(video.LocalFilePlayback.Filepath), true);
        }

        [Fact]
        public void HalTvr31SnapshotIsThePictureOfTheChannel()
        {
            _recorder.ModelId = Tvr30StandIn.Tvr31ModelId;
            _device.Type = DeviceType.Tvr31;
            Video video = HalConnectAndShowLive(1);

            using (Bitmap snapshot = _hal.ExportSnapshot(video))
            {
                Assert.Equal(new Size(352, 240), snapshot.Size);
                Assert.Equal(Color.FromArgb(254, 0, 60), snapshot.GetPixel(351, 239));
            }
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConfigurationFileUploadSetsTheRecorder()
        {
            _hal.ConnectSync(_device);
            string file = Path.GetTempFileName();
            // The downloaded file holds the recorder's settings as they were. Uploading it after
            // the change must restore the unit name.
            _hal.ConfigurationDeviceFileDownload(_device, file);
            _recorder.Config["Unit Name"].Values[0] = "Changed";

            _hal.ConfigurationDeviceFileUpload(_device, file);

            Assert.Equal("TVR30", _recorder.Config["Unit Name"].Values[0]);
            _hal.DisconnectSync(_device);
            File.Delete(file);
        }

        [Fact]
        public void HalFirmwareUploadReachesTheRecorderAndReportsItsProgress()
        {
            _hal.ConnectSync(_device);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tar");
            File.WriteAllBytes(file, new byte[5000]);
            List<int> progress = new List<int>();
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.FirmwareUploading += (device, percent) => progress.Add(percent);
            _hal.FirmwareUploaded += (device, message) => done.Set();
            string empty = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tar");
            File.WriteAllBytes(empty, new byte[0]);
            List<string> warnings = new List<string>();
            _hal.LogWarning += warnings.Add;
            // An empty file is tried first. The recorder refuses it, and the facade must report
            // this through LogWarning with the quoted command name.
            _hal.FirmwareUpload(_device, empty);
            // The recorder refuses an empty file: the host is warned.
            Assert.Contains(warnings, warning => warning.Contains("\"FirmwareUpload\""));

            _hal.FirmwareUpload(_device, file);

            Assert.True(done.WaitOne(30000));
            Assert.Equal(Path.GetFileName(file), _recorder.FirmwareFile);
            Assert.Equal(5000, _recorder.FirmwareSize);
            Assert.Equal(100, progress.Last());
            File.Delete(file);
            File.Delete(empty);
        }

        /// <summary>The recorder takes the firmware but refuses the login that follows its progress: the upload fails.</summary>
        [Fact]
        public void HalFirmwareUploadWhoseProgressCannotLogInFails()
        {
            _hal.ConnectSync(_device);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tar");
            File.WriteAllBytes(file, new byte[5000]);
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The first progress report changes the password, so the login that follows the
            // progress is refused and the failure arrives through the Exception event.
            _hal.FirmwareUploading += (device, percent) => _recorder.Password = "changed";
            _hal.Exception += ex => { failure = ex; done.Set(); };

            _hal.FirmwareUpload(_device, file);

            Assert.True(done.WaitOne(10000));
            Assert.Contains("Authentication", failure.Message);
            File.Delete(file);
        }

        /// <summary>Records a live video for the seconds given; the frame lines of the file and the time it took.</summary>
        private string[] HalRecord(Video video, int seconds, out TimeSpan took)
        {
            // GetTempFileName creates an empty file, and the recording writes into it.
            string file = Path.GetTempFileName();
            DateTime started = DateTime.UtcNow;
            _hal.LocalRecordingStart(video, file);
            Thread.Sleep(seconds * 1000);
            _hal.LocalRecordingStop(video);
            // The measured duration includes the start and stop calls, and it bounds how many
            // frames the file may hold.
            took = DateTime.UtcNow - started;
            // The header line is skipped, and only lines that begin with a digit count as frames.
            string[] frames = File.ReadAllLines(file).Skip(1).TakeWhile(line => line.Length > 0 && char.IsDigit(line[0])).ToArray();
            File.Delete(file);
            return frames;
        }

        /// <summary>One frame of the channel a second of the recorder's clock, from the start to the stop.</summary>
        [Fact]
        public void HalLocalRecordingHoldsTheSecondsRecorded()
        {
            Video video = HalConnectAndShowLive(1);
            TimeSpan took;

            foreach (int seconds in new[] { 1, 3 })
            {
                string[] frames = HalRecord(video, seconds, out took);
                // For 3 seconds that took about 3.05 s, the frame count must be between 4 and 5:
                // seconds + 1 at least, and (int)took + 2 at most.
                Assert.InRange(frames.Length, seconds + 1, (int)took.TotalSeconds + 2);
                long first = long.Parse(frames[0].Split(' ')[0]);
                // The frames must be consecutive seconds of the recorder's clock, each for channel
                // 1.
                Assert.Equal(Enumerable.Range(0, frames.Length).Select(i => (first + i) + " 1 N"), frames);
            }
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalAlternateStreamIsKeptByTheRecorderForTheChannel()
        {
            Video video = HalConnectAndShowLive(1);

            _hal.StreamSetAlternate(video);

            Assert.True(_recorder.Channels[1].AlternateStream);
            // Only the video's own channel is switched to its alternate stream.
            Assert.False(_recorder.Channels[0].AlternateStream);
            _hal.DisconnectSync(_device);
        }

        /// <summary>Audio turned off on a live video stays off when the video goes to playback and back to live.</summary>
        [Fact]
        public void HalAudioInputTurnedOffStaysOffBackToLive()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (Form form = new Form())
            {
                form.Show();
                _hal.ConnectSync(_device);
                // A shown form serves as the drawing surface. AutoInstall is turned off first, so
                // the form does not install a WinForms context on the pool thread.
                Video video = new Video(_device.Cameras[1]) { DrawingSurface = form };
                _hal.LiveVideoShow(video);
                _hal.AudioInputEnable(video, true);
                // Enabling audio takes effect later, so the test polls for up to 10 s before
                // checking the recorder.
                for (DateTime end = DateTime.UtcNow.AddSeconds(10); !video.IsAudioInputEnabled && DateTime.UtcNow < end; Thread.Sleep(50)) ;
                Assert.True(_recorder.Channels[1].Audio);

                _hal.AudioInputEnable(video, false);
                // The video goes to playback and then back to live, and audio must stay off both
                // on the video and on the recorder.
                _hal.PlaybackSeek(video, Time(_recorder.Recordings[1].Start + 60));
                _hal.LiveVideoShow(video);

                Assert.False(video.IsAudioInputEnabled);
                Assert.False(_recorder.Channels[1].Audio);
                _hal.VideoClose(video);
                _hal.DisconnectSync(_device);
            }
        }

        /// <summary>Each POS line the recorder takes for the camera comes back once, as the POS text of its live video.</summary>
        [Fact]
        public void HalPosLineComesBackAsPosText()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            List<string> texts = new List<string>();
            // Every POS text change is collected, so any duplicate would show in the final
            // comparison.
            _hal.PosTextChanged += (v, text) => texts.Add(text);
            using (Form form = new Form())
            {
                form.Show();
                _hal.ConnectSync(_device);
                Video video = new Video(_device.Cameras[1]) { DrawingSurface = form };
                _hal.LiveVideoShow(video);
                _hal.PosModeSet(video, PosMode.OutOfBand);

                foreach (string line in new[] { "1 COFFEE 2.50", "TOTAL 2.50" })
                {
                    _recorder.AddPosLine(2, line);
                    int count = texts.Count;
                    // The test waits up to 20 s for one new text while pumping the message queue,
                    // and then moves on to the next line.
                    for (DateTime end = DateTime.UtcNow.AddSeconds(20); texts.Count == count && DateTime.UtcNow < end; Thread.Sleep(50))
                        Application.DoEvents();
                }

                Assert.Equal(new[] { "1 COFFEE 2.50", "TOTAL 2.50" }, texts);
                _hal.DisconnectSync(_device);
            }
        }
    }
}
