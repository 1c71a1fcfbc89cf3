/*
 * Exercises two MV7000 drivers through HalFacade. Mv7000DriverTests builds a recorder in
 * SdkStandIn for each test, with two IP channels and an hour of recording, plus a shown Form whose
 * Panel serves as drawing surface. Its tests cover connect, live view, PTZ, search, playback,
 * rewind, export, snapshots, dewarp painting, alarms, configuration and notifications.
 * Mv7000CaddyDriverTests fills a temporary drive folder through the HDSTUB_ entry points of
 * HDFileSDK.dll with recordings, an alarm event, drive information and a log line, and reads them
 * back through the caddy driver. Both classes wait for asynchronous HAL events with a Pump helper
 * that runs the WinForms message loop, and both collect the HAL's exceptions in a list most tests
 * require to be empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace Hikvision.Tests
{
    /// <summary>
    /// The MV7000 mobile recorder (HikvisionMvDriver, created by HalFacade's factory as MV7000Driver) against the native
    /// SDK stand-in: a recorder on 127.0.0.1:8000 with two IP cameras on its first IP channels and one hour of recording
    /// on channel 1 from 10:00 yesterday.
    /// </summary>
    public class Mv7000DriverTests : IDisposable
    {
        /// <summary>
        /// Used both when registering the recorder and as the Device's port, so the login reaches
        /// the recorder added in the constructor.
        /// </summary>
        private const int SdkPort = 8000;

        /// <summary>
        /// Stops Control creation from installing a WindowsFormsSynchronizationContext on xunit's
        /// thread; the Form and Panel fields are created there.
        /// </summary>
        static Mv7000DriverTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
        private readonly HalFacade _hal = new HalFacade();
        private readonly int _recorder;
        /// <summary>
        /// 10:00 yesterday, computed once per instance; the recording, the search windows and all
        /// seek and export times are offsets from it.
        /// </summary>
        private readonly DateTime _recordingStart = DateTime.Now.Date.AddDays(-1).AddHours(10);
        private readonly Device _device;
        private readonly List<Exception> _exceptions = new List<Exception>();
        /// <summary>
        /// The 320 x 240 Panel sits on a Form that the constructor shows, which creates real window
        /// handles for the video to draw into.
        /// </summary>
        private readonly Form _form = new Form();
        private readonly Panel _panel = new Panel { Width = 320, Height = 240 };

        public Mv7000DriverTests()
        {
            SdkStandIn.Reset();
            // An MV7000 with no analog channels, so its cameras come only from the two IP channels
            // added next.
            _recorder = SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", "MVN7008STANDIN", 0, 12, 4);
            SdkStandIn.AddIpChannel(_recorder, "127.0.2.1", 8000, "admin", "1234");
            SdkStandIn.AddIpChannel(_recorder, "127.0.2.2", 8000, "admin", "1234");
            // One hour on channel 1, the only recording the search and playback tests can find.
            SdkStandIn.AddRecording(_recorder, 1, _recordingStart, _recordingStart.AddHours(1), "ch01_0001.mp4");
            _device = new Device { Type = DeviceType.MV7000, Title = "MV7000", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            // Every test's HAL exceptions land in this one list, which tests check after their
            // calls.
            _hal.Exception += ex => _exceptions.Add(ex);
            _form.Controls.Add(_panel);
            _form.Show();
        }

        public void Dispose()
        {
            // The HAL is disposed first, then the form with the panels the videos used.
            _hal.Dispose();
            _form.Dispose();
        }

        /// <summary>
        /// Calls Application.DoEvents and sleeps 20 ms, up to 500 times (about 10 s), until the
        /// condition holds. It returns silently on timeout, so the caller's asserts catch that. The
        /// condition is evaluated before every round, so assignments inside it, such as storing the
        /// time, run each round.
        /// </summary>
        private static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 500 && !until(); i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ConnectMakesACameraOfEachIpChannel()
        {
            _hal.ConnectSync(_device);

            Assert.Empty(_exceptions);
            // The two IP channels give two cameras in channel order; the second carries the second
            // channel's address, 127.0.2.2.
            Assert.Equal(2, _device.Cameras.Count);
            Assert.Equal("127.0.2.2", _device.Cameras[1].Address);
        }

        [Fact]
        public void LiveShowPutsTheVideoLiveAndAPtzCommandReachesTheRecorder()
        {
            _hal.ConnectSync(_device);
            Camera camera = _device.Cameras[0];
            // PTZ is enabled before the live view opens. PtzPanLeft at speed 4 then reaches
            // SdkStandIn, which keeps the last PTZ call for GetLastPtz.
            camera.PtzEnabled = true;
            Video video = new Video(camera) { DrawingSurface = _panel };

            _hal.LiveVideoShow(video);
            _hal.PtzPanLeft(video, 4);

            Assert.Empty(_exceptions);
            Assert.Equal(VideoState.Live, video.State);
            int command, stop, speed, presetCommand, presetIndex;
            SdkStandIn.GetLastPtz(out command, out stop, out speed, out presetCommand, out presetIndex);
            Assert.Equal((int)PtzCommand.PanLeft, command);
            // Only the command and the stop value are checked; speed and the preset values are
            // read but not asserted.
            Assert.Equal(0, stop);

            _hal.VideoClose(video);
        }

        [Fact]
        public void SearchFindsTheRecordingAndPlaybackSeeksIntoIt()
        {
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            // The window runs 08:00 to 13:00 yesterday, wider than the 10:00–11:00 recording, so
            // the result must report the recording's own limits, not the window's.
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            request.CameraNumbers.Add(_device.Cameras[0].Number);
            request.IncludeEvent(SearchRequestType.All);

            _hal.Search(_device, request);
            Pump(() => results != null);

            Assert.NotNull(results);
            SearchResult result = Assert.Single(results);
            // Recording channel 1 is the first IP camera's.
            Assert.Equal(_device.Cameras[0].Number, result.CameraNumber);
            Assert.Equal(_recordingStart, result.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), result.EndTime);

            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            // Seeking before Play places playback at 10:30. The time is read right after Play with
            // no pumping, so it must fall within 5 s after the seek.
            _hal.PlaybackSeek(video, _recordingStart.AddMinutes(30));
            _hal.PlaybackPlay(video);

            // The driver reads the time from the SDK's own player of the playback, which runs on from the seek time.
            DateTime time = _hal.VideoGetTime(video);
            // The video is closed before the asserts, so a failing assert does not leave the
            // playback open.
            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.InRange(time, _recordingStart.AddMinutes(30), _recordingStart.AddMinutes(30).AddSeconds(5));
        }

        [Fact]
        public void RewindFromATimePlaysTheRecordingBackwardsFromIt()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            DateTime from = _recordingStart.AddMinutes(30);
            // The seek to 10:10 starts playback elsewhere; the rewind gets its own start time,
            // 10:30, which the result must follow.
            _hal.PlaybackSeek(video, _recordingStart.AddMinutes(10));

            _hal.PlaybackRewind(video, from, 1, 0);
            DateTime time = DateTime.MinValue;
            // Any known time before 10:30 ends the pump, including one still near the 10:10 seek.
            // Only the range assert, 10:29:55 to 10:29:59, shows that the rewind began at from and
            // went backwards.
            Pump(() => (time = _hal.VideoGetTime(video)) != DateTime.MinValue && time < from);

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.InRange(time, from.AddSeconds(-5), from.AddSeconds(-1));
        }

        [Fact]
        public void ExportOfAnUnrecordedRangeSaysNoVideo()
        {
            _hal.ConnectSync(_device);
            Command? failed = null;
            _hal.CommandVideoFailed += (video, command, message) => failed = command;
            string file = Path.Combine(Path.GetTempPath(), "mv7000-none-" + Guid.NewGuid().ToString("N") + ".mp4");
            // 12:00, an hour after the recording ends at 11:00.
            DateTime from = _recordingStart.AddHours(2);

            // Nothing is pumped after this call, so the ExportStart failure and the single NoVideo
            // HalException must be reported before ExportVideo returns, and no output file may
            // exist.
            _hal.ExportVideo(new List<Video> { new Video(_device.Cameras[0]) }, file, from, from.AddMinutes(2));

            Assert.Equal(Command.ExportStart, failed);
            Assert.Equal(ErrorCode.NoVideo, Assert.IsType<HalException>(Assert.Single(_exceptions)).ErrorCode);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void LiveSnapshotOfALiveCameraIsAnImage()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[0]) { DrawingSurface = _panel };
            _hal.LiveVideoShow(video);
            DateTime time = DateTime.MinValue;

            // time is passed by ref from DateTime.MinValue; only the returned image is checked.
            Image snapshot = _hal.ExportSnapshotLive(_device.Cameras[0], ref time);

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            // The picture of the SDK's player of the live view (the placeholder is 16 x 16).
            Assert.Equal(new Size(352, 288), snapshot.Size);
        }

        [Fact]
        public void PausingLiveVideoWithADewarpViewPaintsItsSnapshotOnTheUiThread()
        {
            _hal.ConnectSync(_device);
            var fisheye = new VideoView(_device.Cameras[0]) { DrawingSurface = _panel };
            var dewarpPanel = new Panel { Width = 160, Height = 120 };
            _form.Controls.Add(dewarpPanel);
            // The dewarp view takes the fisheye view as Parent and a smaller panel of its own,
            // added to the shown form so that panel has a window handle too.
            var dewarp = new VideoView(_device.Cameras[0]) { DrawingSurface = dewarpPanel, Parent = fisheye, IsDewarpStream = true, DisplayType = DewarpDisplayType.Panoramic360 };
            _hal.LiveVideoShow(fisheye);
            _hal.LiveVideoShow(dewarp);
            int paintedOn = 0;
            // Records the thread on which the dewarp panel's background image is set.
            dewarpPanel.BackgroundImageChanged += (s, e) => paintedOn = Thread.CurrentThread.ManagedThreadId;

            // Pausing the fisheye parent leads to the dewarp panel being painted with a snapshot.
            // The pump runs the message loop on this thread so work marshalled to it can run.
            _hal.LiveVideoPause(fisheye);
            Pump(() => paintedOn != 0);

            _hal.VideoClose(dewarp);
            _hal.VideoClose(fisheye);
            Assert.Empty(_exceptions);
            // The painting thread must be the test's thread, the one that created the panels.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, paintedOn);
        }

        [Fact]
        public void AlarmSearchAndDeviceLogHoldTheAlarmTheRecorderRaised()
        {
            // No listener: the recorder keeps the alarm of its input 3 all the same.
            SdkStandIn.RaiseAlarm(_recorder, 0, 3);
            _hal.ConnectSync(_device);
            List<SearchResult> results = null;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-1), ToDate = DateTime.Now.AddHours(1) };
            request.IncludeEvent(SearchRequestType.Alarms);

            _hal.Search(_device, request);
            Pump(() => results != null);
            string log = Path.Combine(Path.GetTempPath(), "mv7000-log-" + Guid.NewGuid().ToString("N") + ".csv");
            bool logged = false;
            _hal.CommandCompleted += (device, command) => logged |= command == Command.ExportDeviceLog;
            // The log export starts only after the search results arrived, and logged is set by
            // CommandCompleted with Command.ExportDeviceLog.
            _hal.ExportDeviceLog(_device, log);
            Pump(() => logged);

            try {
                Assert.Empty(_exceptions);
                Assert.NotNull(results);
                SearchResult alarm = Assert.Single(results);
                Assert.Equal(SearchResultType.Alarms, alarm.Type);
                // The alarm time is when RaiseAlarm ran, so it lies within the last minute.
                Assert.InRange(alarm.StartTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
                Assert.True(logged);
                // The CSV names the alarm input and its number 3, separated by a comma.
                Assert.Contains("Alarm input,3", File.ReadAllText(log));
            } finally {
                File.Delete(log);
            }
        }

        [Fact]
        public void BulkConfigurationChangeIsWrittenAndReadBack()
        {
            _hal.ConnectSync(_device);
            _hal.ConfigurationDeviceBulkRetrieve(_device);
            HikvisionStateDevice state = (HikvisionStateDevice)_device.SettingsObject;
            // Checking that MTU is not already 1400 makes the read-back of 1400 show a change.
            Assert.NotEqual(1400, state.Network.MTU);

            state.Network.MTU = 1400;
            // The edited state goes to the recorder as the XML ConfigurationDeviceBulkSet takes,
            // and the following retrieve reads it back.
            _hal.ConfigurationDeviceBulkSet(_device, ConfigUtilities.GetXmlFromSerializedObject(typeof(HikvisionStateDevice), state));
            _hal.ConfigurationDeviceBulkRetrieve(_device);

            Assert.Empty(_exceptions);
            HikvisionStateDevice back = (HikvisionStateDevice)_device.SettingsObject;
            Assert.Equal(1400, back.Network.MTU);
        }

        [Fact]
        public void MotionAlarmFromTheRecorderReachesTheNotificationEvent()
        {
            _hal.ConnectSync(_device);
            Notification received = null;
            bool stopped = false;
            _hal.NotificationReceived += notification => received = notification;
            _hal.CommandCompleted += (device, command) => stopped |= command == Command.NotificationsStop;
            // The listener starts before the alarm is raised. NotificationsStop runs in finally,
            // so it is sent even when the pump times out or the assert fails.
            _hal.NotificationsStart(_device);
            try {
                // Channel 33: the recorder's first IP channel.
                Assert.Equal(1, SdkStandIn.RaiseAlarm(_recorder, 3, 33));
                Pump(() => received != null);
            } finally {
                _hal.NotificationsStop(_device);
                // Waits for CommandCompleted with Command.NotificationsStop before the asserts and
                // Dispose.
                Pump(() => stopped);
            }

            Assert.True(stopped);
            Assert.NotNull(received);
            Assert.Equal(NotificationType.Motion, received.Type);
            Assert.Equal("127.0.0.1", received.DeviceAddress);
            // Channel 33 maps to the first camera's Number, the only entry in CameraNumbers.
            Assert.Equal(new List<int> { _device.Cameras[0].Number }, received.CameraNumbers);
        }
    }

    /// <summary>
    /// The MV7000 drive caddy (Mv7000CaddyDriver, created by HalFacade's factory) against the HDFileSDK stand-in
    /// (stubs/HikvisionSdk/hdfilesdk_caddy.c): a drive folder with one hour of recording on camera 1 from 10:00
    /// yesterday, an alarm on input 1 in it, the recorder that recorded it and its log.
    /// </summary>
    public class Mv7000CaddyDriverTests : IDisposable
    {
        /// <summary>
        /// The native library the HDSTUB_ entry points below are imported from; with DllImport's
        /// defaults the string arguments go as ANSI.
        /// </summary>
        private const string HdFileSdk = "HDFileSDK.dll";

        [DllImport(HdFileSdk)]
        private static extern void HDSTUB_Reset();

        [DllImport(HdFileSdk)]
        private static extern void HDSTUB_ResetCaddy();

        /// <summary>
        /// name is the drive file the recording lies in, and several channels may share one name.
        /// The times are values from Seconds.
        /// </summary>
        [DllImport(HdFileSdk)]
        private static extern int HDSTUB_AddRecording(string dir, int channel, long startEpoch, long stopEpoch, string name, uint size);

        [DllImport(HdFileSdk)]
        private static extern int HDSTUB_AddEvent(string dir, int alarmIn, long startEpoch, long stopEpoch, uint preMin, uint postMin, string name);

        [DllImport(HdFileSdk)]
        private static extern int HDSTUB_AddLog(string dir, long whenEpoch, int major, int minor, string text);

        [DllImport(HdFileSdk)]
        private static extern int HDSTUB_SetDriveInfo(string dir, string devName, string devSerial, string hdSerial, string hdModel);

        static Mv7000CaddyDriverTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
        private readonly HalFacade _hal = new HalFacade();
        /// <summary>
        /// A unique temp folder is the drive; Dispose deletes it recursively, with everything the
        /// tests export into it.
        /// </summary>
        private readonly string _drive = Path.Combine(Path.GetTempPath(), "mv7000-caddy-" + Guid.NewGuid().ToString("N"));
        private readonly DateTime _recordingStart = DateTime.Now.Date.AddDays(-1).AddHours(10);
        private readonly HardDriveCaddy _caddy;
        private readonly List<Exception> _exceptions = new List<Exception>();

        public Mv7000CaddyDriverTests()
        {
            // Both calls clear the native library's state from earlier tests before this folder is
            // filled.
            HDSTUB_Reset();
            HDSTUB_ResetCaddy();
            Directory.CreateDirectory(_drive);
            // Camera 1 recorded 10:00 to 11:00 yesterday into hiv00001.mp4.
            HDSTUB_AddRecording(_drive, 1, Seconds(_recordingStart), Seconds(_recordingStart.AddHours(1)), "hiv00001.mp4", 3600000);
            // An alarm event on alarm input 0 from 10:10 to 10:11 with 0 pre- and post-record
            // minutes; search and disk analysis report it at 10:10.
            HDSTUB_AddEvent(_drive, 0, Seconds(_recordingStart.AddMinutes(10)), Seconds(_recordingStart.AddMinutes(11)), 0, 0, "Door");
            // GetHardDiskDriveInfo reads these back: the hard disk serial becomes the caddy's
            // SerialNumber, and the device name becomes the recording title.
            HDSTUB_SetDriveInfo(_drive, "Bus 12", "MVN7008STANDIN", "HD0001", "ST1000");
            HDSTUB_AddLog(_drive, Seconds(_recordingStart), 1, 2, "Recording started");
            // HalFacade tells caddies apart by their drive's Id.
            _caddy = new HardDriveCaddy { Type = DeviceType.MV7000Caddy, Title = "Caddy", Address = _drive };
            _caddy.HardDiskDrives.Add(new HardDiskDrive { Id = 1, Number = 1 });
            _hal.Exception += ex => _exceptions.Add(ex);
        }

        public void Dispose()
        {
            _hal.Dispose();
            // Deletes the drive folder with its contents after the HAL is disposed.
            Directory.Delete(_drive, true);
        }

        /// <summary>A time of the drive's recorders (the PC's local time) as the stand-in keeps it.</summary>
        private static long Seconds(DateTime time)
        {
            // Counts seconds from 1970-01-01 with no UTC conversion, so a local 10:00 stays 10:00
            // in the value; 1970-01-02 00:00 gives 86400.
            return (long)(time - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        private static void Pump(Func<bool> until)
        {
            // The same wait as in Mv7000DriverTests: up to 500 rounds of DoEvents and a 20 ms
            // sleep, returning silently on timeout.
            for (int i = 0; i < 500 && !until(); i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ConnectOpensTheDriveFolderOnly()
        {
            _hal.ConnectSync(_caddy);

            Assert.Empty(_exceptions);
            Assert.True(_caddy.IsConnected);
            // Connecting yields 16 cameras, though only camera 1 has recordings.
            Assert.Equal(16, _caddy.Cameras.Count);

            // Id 2 keeps this caddy apart from _caddy. Its folder does not exist, so ConnectSync
            // must throw and leave it disconnected.
            HardDriveCaddy missing = new HardDriveCaddy { Type = DeviceType.MV7000Caddy, Title = "Missing", Address = _drive + "-missing" };
            missing.HardDiskDrives.Add(new HardDiskDrive { Id = 2, Number = 1 });
            Assert.ThrowsAny<Exception>(() => _hal.ConnectSync(missing));
            Assert.False(missing.IsConnected);
        }

        [Fact]
        public void SearchFindsTheRecordingAndTheAlarmAndPlaybackSeeksIntoIt()
        {
            _hal.ConnectSync(_caddy);
            List<SearchResult> results = null;
            _hal.SearchResultsRetrieved += (device, found) => results = found;
            SearchRequest request = new SearchRequest { FromDate = _recordingStart.AddHours(-2), ToDate = _recordingStart.AddHours(3) };
            // No CameraNumbers are added. The All search must return exactly the recording and the
            // alarm event, 2 results.
            request.IncludeEvent(SearchRequestType.All);

            _hal.Search(_caddy, request);
            Pump(() => results != null);

            Assert.NotNull(results);
            Assert.Equal(2, results.Count);
            SearchResult recording = results.Find(r => r.Type == SearchResultType.NormalVideo);
            Assert.Equal(_recordingStart, recording.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), recording.EndTime);
            SearchResult alarm = results.Find(r => r.Type == SearchResultType.Alarms);
            Assert.Equal(_recordingStart.AddMinutes(10), alarm.StartTime);

            Video video = new Video(_caddy.Cameras[0]) { DrawingSurface = new Panel() };
            // Playback starts at the alarm time, 10:10. The pump waits for the first known time,
            // which must fall within 5 s after it.
            _hal.PlaybackSeek(video, alarm.StartTime);
            _hal.PlaybackPlay(video);
            DateTime time = DateTime.MinValue;
            Pump(() => (time = _hal.VideoGetTime(video)) != DateTime.MinValue);

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.InRange(time, alarm.StartTime, alarm.StartTime.AddSeconds(5));
        }

        [Fact]
        public void EachCameraPlaysItsOwnChannel()
        {
            // Camera 2 has recordings of its own from noon: a seek there plays them (camera 1 has none then).
            DateTime noon = _recordingStart.AddHours(2);
            HDSTUB_AddRecording(_drive, 2, Seconds(noon), Seconds(noon.AddHours(1)), "hiv00002.mp4", 3600000);
            _hal.ConnectSync(_caddy);
            Video video = new Video(_caddy.Cameras[1]) { DrawingSurface = new Panel() };

            _hal.PlaybackSeek(video, noon.AddMinutes(5));
            DateTime time = DateTime.MinValue;
            Pump(() => (time = _hal.VideoGetTime(video)) != DateTime.MinValue);

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            // The time must fall within 5 s after 12:05, inside camera 2's own recording.
            Assert.InRange(time, noon.AddMinutes(5), noon.AddMinutes(5).AddSeconds(5));
        }

        [Fact]
        public void ExportCutsEveryDriveFileOfTheRange()
        {
            // Camera 1's recording goes on from 11:00 in the drive's next file.
            HDSTUB_AddRecording(_drive, 1, Seconds(_recordingStart.AddHours(1)), Seconds(_recordingStart.AddHours(2)), "hiv00002.mp4", 3600000);
            _hal.ConnectSync(_caddy);
            bool completed = false;
            _hal.CommandVideoCompleted += (video, command) => completed |= command == Command.ExportVideo;
            string file = Path.Combine(_drive, "export.MV7001Caddy.video");
            // The range 10:59 to 11:01 spans both drive files.
            DateTime from = _recordingStart.AddMinutes(59);

            _hal.ExportVideo(new List<Video> { new Video(_caddy.Cameras[0]) }, file, from, from.AddMinutes(2));
            Pump(() => completed);

            // 121 seconds with both ends included: 60 from the first file (10:59:00–10:59:59) and
            // 61 from the second (11:00:00–11:01:00). ReadClip skips the 40-byte stream header and
            // the EXTRA_METADATA_PACKET block.
            Assert.Equal(121, SdkStandIn.ReadClip(file, 40 + Marshal.SizeOf(typeof(EXTRA_METADATA_PACKET))).Count);
        }

        [Fact]
        public void ExportOfADriveFileWithoutMetadataBlockCompletes()
        {
            // The drive file has no metadata block after its stream header (no start flag there).
            using (FileStream recording = File.OpenWrite(Path.Combine(_drive, "hiv00001.mp4"))) {
                // Overwrites the byte at offset 40, just past the 40-byte stream header, with 0.
                recording.Position = 40;
                recording.WriteByte(0);
            }
            _hal.ConnectSync(_caddy);
            bool completed = false;
            _hal.CommandVideoCompleted += (video, command) => completed |= command == Command.ExportVideo;
            string file = Path.Combine(_drive, "export.video");
            DateTime from = _recordingStart.AddMinutes(5);

            _hal.ExportVideo(new List<Video> { new Video(_caddy.Cameras[0]) }, file, from, from.AddMinutes(1));
            Pump(() => completed);

            Assert.True(completed);
            // 10:05 to 10:06 with both ends gives 61 seconds. The clip is still read past a full
            // metadata block, so the export writes one even when the drive file has none.
            Assert.Equal(61, SdkStandIn.ReadClip(file, 40 + Marshal.SizeOf(typeof(EXTRA_METADATA_PACKET))).Count);
        }

        [Fact]
        public void ExportCutsTheAskedCamerasAndRangeFromTheDriveAndPlaybackSnapshotIsAPicture()
        {
            // The recorder wrote cameras 2 (until 10:30) and 3 into the same file as camera 1.
            HDSTUB_AddRecording(_drive, 2, Seconds(_recordingStart), Seconds(_recordingStart.AddMinutes(30)), "hiv00001.mp4", 1800000);
            HDSTUB_AddRecording(_drive, 3, Seconds(_recordingStart), Seconds(_recordingStart.AddHours(1)), "hiv00001.mp4", 3600000);
            _hal.ConnectSync(_caddy);
            bool completed = false;
            string failed = null;
            _hal.CommandVideoCompleted += (video, command) => completed |= command == Command.ExportVideo;
            _hal.CommandVideoFailed += (video, command, message) => failed = message;
            string file = Path.Combine(_drive, "export.MV7001Caddy.video");
            // From 10:29 to 10:31, camera 1 gives 121 seconds. Camera 2, which stops at 10:30,
            // gives 60 (10:29:00–10:29:59). Camera 3, in the same file, is not asked for.
            DateTime from = _recordingStart.AddMinutes(29);

            _hal.ExportVideo(new List<Video> { new Video(_caddy.Cameras[0]), new Video(_caddy.Cameras[1]) }, file, from, from.AddMinutes(2));
            Pump(() => completed);
            // Nothing recorded at 20:00: no video.
            _hal.ExportVideo(new List<Video> { new Video(_caddy.Cameras[0]) }, file + "2", _recordingStart.AddHours(10), _recordingStart.AddHours(11));

            Assert.True(completed);
            // failed holds the message from the 20:00 export, checked without pumping.
            Assert.NotNull(failed);
            // After the stream header and the metadata block: the asked seconds (the range's end included) of cameras 1 and 2.
            List<KeyValuePair<int, DateTime>> clip = SdkStandIn.ReadClip(file, 40 + Marshal.SizeOf(typeof(EXTRA_METADATA_PACKET)));
            Assert.Equal(121, clip.FindAll(second => second.Key == 1).Count);
            Assert.Equal(60, clip.FindAll(second => second.Key == 2).Count);
            // Every exported second lies in 10:29 to 10:31, whichever camera it belongs to.
            Assert.All(clip, second => Assert.InRange(second.Value, from, from.AddMinutes(2)));

            Video playing = new Video(_caddy.Cameras[0]) { DrawingSurface = new Panel() };
            _hal.PlaybackSeek(playing, from);
            // Waits until the playback reports a time before taking the snapshot.
            Pump(() => _hal.VideoGetTime(playing) != DateTime.MinValue);
            Bitmap snapshot = _hal.ExportSnapshot(playing);
            _hal.VideoClose(playing);
            // The caddy's player port's picture (the placeholder is 16 x 16).
            Assert.Equal(new Size(352, 288), snapshot.Size);
        }

        [Fact]
        public void RewindPlaysTheRecordingBackwards()
        {
            _hal.ConnectSync(_caddy);
            Video video = new Video(_caddy.Cameras[0]) { DrawingSurface = new Panel() };
            DateTime seek = _recordingStart.AddMinutes(30);
            _hal.PlaybackSeek(video, seek);
            DateTime time = DateTime.MinValue;
            // Plays forward from 10:30 until the time has passed the seek point, then remembers
            // that time as the rewind's start.
            Pump(() => (time = _hal.VideoGetTime(video)) > seek);

            _hal.PlaybackRewind(video, 1);
            DateTime rewindFrom = time;
            // Waits for a time more than 200 ms below rewindFrom, which a playback that runs
            // forward or stands still never reaches.
            Pump(() => (time = _hal.VideoGetTime(video)) != DateTime.MinValue && time < rewindFrom.AddMilliseconds(-200));

            _hal.VideoClose(video);
            Assert.Empty(_exceptions);
            Assert.Equal(VideoState.Closed, video.State);
            Assert.InRange(time, rewindFrom.AddSeconds(-5), rewindFrom.AddMilliseconds(-200));
        }

        [Fact]
        public void ExportMetadataIndexesEachCutSecondOfItsCamera()
        {
            _hal.ConnectSync(_caddy);
            bool completed = false;
            _hal.CommandVideoCompleted += (video, command) => completed |= command == Command.ExportVideo;
            string file = Path.Combine(_drive, "export.video");
            DateTime from = _recordingStart.AddMinutes(5);

            _hal.ExportVideo(new List<Video> { new Video(_caddy.Cameras[0]) }, file, from, from.AddMinutes(1));
            Pump(() => completed);

            // The metadata block after the 40-byte stream header lists camera 1's index: a node (frame number, time, offset) a cut second.
            byte[] bytes = File.ReadAllBytes(file);
            // Pins the array so the EXTRA_METADATA_PACKET at offset 40 can be marshalled from its
            // address; the handle is freed right after.
            GCHandle pinned = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            AN_PLAYER_INDEX_INFO list = ((EXTRA_METADATA_PACKET)Marshal.PtrToStructure(pinned.AddrOfPinnedObject() + 40, typeof(EXTRA_METADATA_PACKET))).struPlayerIdxList[0];
            pinned.Free();
            // byIsValid 1 marks the first index list, camera 1's, as filled.
            Assert.Equal(1, list.byIsValid);
            // 61 nodes of 12 bytes each, one per cut second from 10:05 to 10:06: 732 bytes.
            Assert.Equal(61 * 12, (int)list.dwSize);
            for (int node = 0; node < 61; node++) {
                // Each node's offset field sits 8 bytes into the node. At that offset the file
                // must hold the value 0x50494c43 followed by 1.
                int offset = BitConverter.ToInt32(bytes, (int)list.dwStarOffset + node * 12 + 8);
                Assert.Equal(new[] { 0x50494c43, 1 }, new[] { BitConverter.ToInt32(bytes, offset), BitConverter.ToInt32(bytes, offset + 4) });
            }
        }

        [Fact]
        public void DiskAnalysisListsEverythingOnTheDrive()
        {
            _hal.ConnectSync(_caddy);
            List<SearchResult> results = null;
            _hal.DiskAnalysisRetrieved += (device, found) => results = found;

            // Disk analysis needs no request; it must list exactly the recording at 10:00 and the
            // alarm at 10:10.
            _hal.DiskAnalysisRetrieve(_caddy);
            Pump(() => results != null);

            Assert.NotNull(results);
            Assert.Equal(2, results.Count);
            Assert.Contains(results, r => r.Type == SearchResultType.NormalVideo && r.StartTime == _recordingStart);
            Assert.Contains(results, r => r.Type == SearchResultType.Alarms && r.StartTime == _recordingStart.AddMinutes(10));
        }

        [Fact]
        public void HardDiskDriveInfoNamesTheRecorderAndItsRecordingSpan()
        {
            _hal.ConnectSync(_caddy);

            _hal.GetHardDiskDriveInfo(_caddy);

            // SerialNumber is the hard disk's serial from HDSTUB_SetDriveInfo, not the recorder's.
            Assert.Equal("HD0001", _caddy.SerialNumber);
            HardDiskDrive drive = Assert.Single(_caddy.HardDiskDrives);
            Assert.Equal("Bus 12", Assert.Single(drive.DeviceRecordings).Title);
            // The drive's span is that of its only recording, 10:00 to 11:00 yesterday.
            Assert.Equal(_recordingStart, drive.StartTime);
            Assert.Equal(_recordingStart.AddHours(1), drive.EndTime);
        }

        [Fact]
        public void DriveLogIsSavedAsCsv()
        {
            // The CSV goes into the drive folder, which Dispose deletes.
            string csv = Path.Combine(_drive, "log.csv");
            bool completed = false;
            _hal.CommandCompleted += (device, command) => completed |= command == Command.ExportDeviceLog;
            _hal.ConnectSync(_caddy);

            _hal.ExportDeviceLog(_caddy, csv);
            Pump(() => completed);

            Assert.True(completed);
            // The text of the log entry added in the constructor must appear in the CSV.
            Assert.Contains("Recording started", File.ReadAllText(csv));
        }
    }
}
