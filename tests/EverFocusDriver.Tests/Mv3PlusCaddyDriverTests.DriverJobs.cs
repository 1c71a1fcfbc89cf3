using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.EverFocus.Mv3Plus;
using Xunit;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// The jobs on the driver itself while HalFacade is out of the 015 build; Mv3PlusCaddyDriverTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class Mv3PlusCaddyDriverTests
    {
        [Fact]
        public void ConnectReadsTheDrive()
        {
            InsertDrive();
            bool connected = false;
            _driver.DeviceConnected += (device, type) => connected = true;

            _driver.ConnectSync();

            Assert.Empty(_exceptions);
            Assert.True(connected);
            Assert.Equal(4, _caddy.Cameras.Count);
        }

        [Fact]
        public void ConnectWithoutADriveFails()
        {
            _driver.ConnectSync();

            Assert.Single(_exceptions);
            Assert.Empty(_caddy.Cameras);
        }

        [Fact]
        public void SearchReturnsTheAlarmsOnTheDrive()
        {
            StandInAddRecording(Seconds(RecordedFrom.AddHours(1)), Seconds(RecordedFrom.AddHours(2)), 0x3, 0, 0, 0);
            StandInAddRecording(Seconds(RecordedFrom.AddHours(3)), Seconds(RecordedFrom.AddHours(3).AddMinutes(5)), 0x1, 1, 1, 0);
            InsertDrive();
            _driver.ConnectSync();
            List<SearchResult> results = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.SearchResultsRetrieved += (device, found) => { results = found; done.Set(); };

            SearchRequest request = new SearchRequest { FromDate = RecordedFrom, ToDate = RecordedTo };
            request.EventTypes.Add(SearchRequestType.Alarms);
            _driver.Search(request);

            Assert.True(done.WaitOne(10000));
            Assert.Empty(_exceptions);
            SearchResult alarm = results.Single();
            Assert.Equal(SearchResultType.Alarms, alarm.Type);
            Assert.Equal(RecordedFrom.AddHours(3), alarm.StartTime);
            Assert.Equal(SearchResultPriority.Medium, alarm.Priority);
        }

        [Fact]
        public void PlaybackSeekMovesToTheRecordedTime()
        {
            StandInAddRecording(Seconds(RecordedFrom), Seconds(RecordedTo), 0xF, 0, 0, 0);
            InsertDrive();
            _driver.ConnectSync();
            Video video = new Video(_caddy.Cameras[0]);
            video.DrawingSurface = new Panel();
            List<string> failures = new List<string>();
            _driver.CommandVideoFailed += (v, command, message) => failures.Add(message);
            _driver.PlaybackPlay(video);

            _driver.PlaybackSeek(video, RecordedFrom.AddHours(4));

            Assert.Empty(failures);
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.Equal((int)Seconds(RecordedFrom.AddHours(4)), StandInGetPlayTime());
        }
    }
}
