/*
 * Runs the MV3004 caddy jobs through HalFacade instead of the driver object. Each test adds
 * recordings to the SdkShell.dll test SDK, puts drive 1 on the caddy with InsertDrive and connects
 * with ConnectSync. Search, export, drive history and device log results arrive on the facade's
 * background events, so each test blocks on a ManualResetEvent for at most ten seconds before it
 * asserts. Most tests end with DisconnectSync.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using Xunit;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// The MV3004 caddy jobs through HalFacade (its factory creates the MV3004CaddyDriver); they replace
    /// Mv3PlusCaddyDriverTests.DriverJobs.cs once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class Mv3PlusCaddyDriverTests
    {
        /// <summary>
        /// Each test gets a new facade, because xunit builds a new class instance per test, so
        /// event handlers added in one test never reach another.
        /// </summary>
        private readonly HalFacade _hal = new HalFacade();

        [Fact]
        public void HalConnectReadsTheDrive()
        {
            InsertDrive();

            // Connecting needs InsertDrive first: its drive number 1 matches the disk the
            // constructor added to the SDK as number 1.
            _hal.ConnectSync(_caddy);

            Assert.True(_caddy.IsConnected);
            Assert.Equal(4, _caddy.Cameras.Count);
            _hal.DisconnectSync(_caddy);
        }

        [Fact]
        public void HalConnectWithoutADriveFails()
        {
            List<Exception> exceptions = new List<Exception>();
            // The failure is expected on the facade's Exception event rather than as a thrown
            // exception, so ConnectSync returns and the test counts the reported errors.
            _hal.Exception += ex => exceptions.Add(ex);

            _hal.ConnectSync(_caddy);

            Assert.Single(exceptions);
            Assert.Empty(_caddy.Cameras);
        }

        [Fact]
        public void HalSearchAndPlaybackSeekMoveToTheAlarm()
        {
            // The first recording covers the whole period on the four channels of mask 0xF. The
            // second is a five-minute recording on channel 0, three hours in, with other event
            // values, and the Alarms search must return only that one.
            StandInAddRecording(Seconds(RecordedFrom), Seconds(RecordedTo), 0xF, 0, 0, 0);
            StandInAddRecording(Seconds(RecordedFrom.AddHours(3)), Seconds(RecordedFrom.AddHours(3).AddMinutes(5)), 0x1, 1, 1, 0);
            InsertDrive();
            _hal.ConnectSync(_caddy);
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.SearchResultsRetrieved += (device, found) => { results = found; done.Set(); };
            SearchRequest request = new SearchRequest { FromDate = RecordedFrom, ToDate = RecordedTo };
            request.EventTypes.Add(SearchRequestType.Alarms);

            _hal.Search(_caddy, request);

            Assert.True(done.WaitOne(10000));
            SearchResult alarm = results.Single();
            Assert.Equal(RecordedFrom.AddHours(3), alarm.StartTime);
            Video video = new Video(_caddy.Cameras[0]);
            video.DrawingSurface = new Panel();
            List<string> failures = new List<string>();
            _hal.CommandVideoFailed += (v, command, message) => failures.Add(message);
            // Playback starts before the seek, which must then move the SDK's play position to the
            // alarm's start, read back in seconds since Epoch.
            _hal.PlaybackPlay(video);

            _hal.PlaybackSeek(video, alarm.StartTime);

            Assert.Empty(failures);
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.Equal((int)Seconds(alarm.StartTime), StandInGetPlayTime());
            _hal.DisconnectSync(_caddy);
        }

        [Fact]
        public void HalHistoryOfAVehicleWithoutRecordingsCompletes()
        {
            InsertDrive();
            _hal.ConnectSync(_caddy);
            ManualResetEvent done = new ManualResetEvent(false);
            List<Exception> exceptions = new List<Exception>();
            // Both an exception and the completion set the event, so a failure ends the wait at
            // once and is caught by the Empty assertion instead of timing out.
            _hal.Exception += ex => { exceptions.Add(ex); done.Set(); };
            _hal.CommandCompleted += (device, command) => { if (command == Command.GetHardDiskDriveInfo) done.Set(); };

            _hal.GetHardDiskDriveInfo(_caddy);

            Assert.True(done.WaitOne(10000));
            Assert.Empty(exceptions);
            // No recording was added, yet the drive still yields one vehicle entry with the disk's
            // title and four channels.
            DeviceRecording vehicle = _caddy.HardDiskDrives[0].DeviceRecordings.Single();
            Assert.Equal("BUS-7", vehicle.Title);
            Assert.Equal(4, vehicle.ChannelCount);
            _hal.DisconnectSync(_caddy);
        }

        [Fact]
        public void HalHistoryOfAVehicleKeepsTheDrivesChannelCountForItsRecordedMask()
        {
            // Mask 0xFF names eight channels, but the entry is expected to keep the drive's four.
            StandInAddRecording(Seconds(RecordedFrom), Seconds(RecordedTo), 0xFF, 0, 0, 0);
            InsertDrive();
            _hal.ConnectSync(_caddy);
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.CommandCompleted += (device, command) => { if (command == Command.GetHardDiskDriveInfo) done.Set(); };

            _hal.GetHardDiskDriveInfo(_caddy);

            Assert.True(done.WaitOne(10000));
            Assert.Equal(4, _caddy.HardDiskDrives[0].DeviceRecordings.Single().ChannelCount);
            _hal.DisconnectSync(_caddy);
        }

        [Fact]
        public void HalExportVideoWritesTheAskedCameraAndPeriodFromTheDrive()
        {
            StandInAddRecording(Seconds(RecordedFrom), Seconds(RecordedTo), 0xF, 0, 0, 0);
            InsertDrive();
            _hal.ConnectSync(_caddy);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".MV3004.video");
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.ExportProgress += (video, percent) => { if (percent == 100) done.Set(); };

            // Only camera 1 and the second hour of the period are exported, and the file tag read
            // back must name exactly that camera and those times.
            _hal.ExportVideo(new List<Video> { new Video(_caddy.Cameras[1]) }, file, RecordedFrom.AddHours(1), RecordedFrom.AddHours(2));

            Assert.True(done.WaitOne(10000));
            VideoFileTag tag = _hal.GetVideoFileTag(_caddy, file);
            Assert.Equal(new[] { 1 }, tag.CameraNumbers);
            Assert.Equal(RecordedFrom.AddHours(1), tag.VideoStartTime);
            Assert.Equal(RecordedFrom.AddHours(2), tag.VideoEndTime);
            File.Delete(file);
            _hal.DisconnectSync(_caddy);
        }

        [Fact]
        public void HalExportDeviceLogWritesTheDriveAndItsRecordings()
        {
            StandInAddRecording(Seconds(RecordedFrom.AddHours(3)), Seconds(RecordedFrom.AddHours(3).AddMinutes(5)), 0x1, 1, 1, 0);
            InsertDrive();
            _hal.ConnectSync(_caddy);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
            ManualResetEvent done = new ManualResetEvent(false);
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            _hal.CommandCompleted += (device, command) => { if (command == Command.ExportDeviceLog) done.Set(); };

            _hal.ExportDeviceLog(_caddy, file);

            Assert.True(done.WaitOne(10000));
            Assert.Empty(exceptions);
            string[] log = File.ReadAllLines(file);
            Assert.Contains("BUS-7", log[0]);
            // The alarm recording's line holds its day, start and end times, the word Alarm and
            // its channel mask in hex.
            Assert.Equal("2026/02/01 11:00:00 - 11:05:00 Alarm, channels 0x1", log.Single(line => line.Contains("Alarm")));
            File.Delete(file);
            _hal.DisconnectSync(_caddy);
        }
    }
}
