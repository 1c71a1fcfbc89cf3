/*
 * Runs the MV3 through a HalFacade. The tests cover live and playback times, a snapshot, a
 * playback connection shared by two videos, disk analysis and typed search, and an export paused
 * and resumed then read back. A file tag is parsed from a hand-built block, and a configuration is
 * changed through its form. All use _dvr and _device from GeTestBase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenvoBex.Hal;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The MV3 jobs through HalFacade (its factory creates the LegacyMv3Driver).
    /// </summary>
    public partial class Mv3DriverTests
    {
        private readonly HalFacade _hal = new HalFacade();

        [Fact]
        public void HalLiveTimeFollowsTheRecorderAndTheSnapshotIsAnImage()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(0);

            _hal.LiveVideoShow(video);

            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > DateTime.Now.AddMinutes(-1)));
            System.Drawing.Bitmap snapshot = _hal.ExportSnapshot(video);
            // A bitmap with positive width and height is accepted as a decoded image.
            Assert.True(snapshot.Width > 0 && snapshot.Height > 0);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalPlaybackTimeFollowsTheSeek()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(0);
            DateTime seekTime = _dvr.Recordings[0].Start.AddMinutes(10);

            _hal.PlaybackSeek(video, seekTime);
            _hal.PlaybackPlay(video);

            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > seekTime.AddSeconds(1)));
            // The upper bound shows that playback starts at the seek point, not at the clip start
            // two hours back.
            Assert.True(_hal.VideoGetTime(video) < seekTime.AddMinutes(1));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalPlaybackSocketClosesWhenTheLastOfTwoPlaybackVideosCloses()
        {
            _hal.ConnectSync(_device);
            Video first = NewVideo(0), second = NewVideo(1);
            DateTime seekTime = _dvr.Recordings[0].Start.AddMinutes(10);
            // Both videos seek on the same recorder; the count below is taken only after both have
            // closed.
            _hal.PlaybackSeek(first, seekTime);
            _hal.PlaybackSeek(second, seekTime);
            _hal.VideoClose(first);
            _hal.VideoClose(second);
            int playbackConnections = _dvr.Connections.Count(priority => priority == 2);

            // The playback connection was closed with the last video, so the next seek opens a new one.
            _hal.PlaybackSeek(first, seekTime);

            // Exactly one new priority-2 connection means the shared one was gone once the second
            // video closed.
            Assert.Equal(playbackConnections + 1, _dvr.Connections.Count(priority => priority == 2));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalDiskAnalysisGivesTheClipTypesAndSearchTheRequestedOnes()
        {
            // A third clip, an event on camera 2 from three to two and a half hours ago, so every
            // clip kind is present.
            _dvr.Recordings.Add(new Recording { Camera = 2, Start = DateTime.Now.AddHours(-3), End = DateTime.Now.AddMinutes(-150), Event = true });
            _hal.ConnectSync(_device);
            List<SearchResult> analysis = null, found = null;
            _hal.DiskAnalysisRetrieved += (device, list) => analysis = list;
            _hal.SearchResultsRetrieved += (device, list) => found = list;

            _hal.DiskAnalysisRetrieve(_device);

            Assert.True(WaitFor(() => analysis != null));
            // Analysis gives at most one non-normal result per camera: the alarm on camera 0, the
            // event on camera 2 and none for camera 1, whose motion clip appears only as normal
            // video.
            Assert.Equal(SearchResultType.Alarms, analysis.Single(r => r.CameraNumber == 0 && r.Type != SearchResultType.NormalVideo).Type);
            Assert.Equal(SearchResultType.Event, analysis.Single(r => r.CameraNumber == 2 && r.Type != SearchResultType.NormalVideo).Type);
            Assert.DoesNotContain(analysis, r => r.CameraNumber == 1 && r.Type != SearchResultType.NormalVideo);

            SearchRequest request = new SearchRequest { FromDate = DateTime.Now.AddHours(-4), ToDate = DateTime.Now };
            request.CameraNumbers.AddRange(new[] { 1, 2, 3 });
            request.IncludeEvent(SearchRequestType.Alarms);
            request.IncludeEvent(SearchRequestType.Event);
            // Camera 0 is not asked, so its alarm is left out; camera 1 has only motion and camera
            // 3 nothing, so the single result is camera 2's event.
            _hal.Search(_device, request);

            Assert.True(WaitFor(() => found != null));
            SearchResult result = found.Single();
            Assert.Equal(2, result.CameraNumber);
            Assert.Equal(SearchResultType.Event, result.Type);

            // All takes every kind: the alarm, event and normal clips of the asked cameras.
            found = null;
            request = new SearchRequest { FromDate = DateTime.Now.AddHours(-4), ToDate = DateTime.Now };
            request.CameraNumbers.AddRange(new[] { 0, 1, 2 });
            request.IncludeEvent(SearchRequestType.All);
            _hal.Search(_device, request);

            Assert.True(WaitFor(() => found != null));
            Assert.Contains(found, r => r.CameraNumber == 0 && r.Type == SearchResultType.Alarms);
            Assert.Contains(found, r => r.CameraNumber == 1 && r.Type == SearchResultType.NormalVideo);
            Assert.Contains(found, r => r.CameraNumber == 2 && r.Type == SearchResultType.Event);
            // Camera 3 was not asked and has no clip, so nothing is returned for it.
            Assert.DoesNotContain(found, r => r.CameraNumber == 3);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalExportVideoPausedAndResumedWritesTheBlocksOfTheRangeThatPlayBackFromTheirStart()
        {
            _device.Title = "MV3";
            _hal.ConnectSync(_device);
            // A unique temp path, so repeated runs never read an old export.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".Mv3.video");

            DateTime start = ExportBlocks(_hal, _device, path, true);

            // Blocks of 10 s: the range from 35 s to 65 s is in blocks 3 to 6 of the recording.
            Assert.Equal(4, new FileInfo(path).Length / (2 * 1024 * 1024));
            // Block 3 starts 30 s into the recording, so the tag's start is 5 s before the asked
            // start of 35 s.
            Assert.Equal(start.AddSeconds(-5), _hal.GetVideoFileTag(_device, path).VideoStartTime);
            Video video = _hal.PlaybackLocalFileOpen(path)[0];
            // The local playback range still reports the asked 35 s to 65 s, not the block edges.
            Assert.Equal(start, video.LocalFilePlayback.StartTime);
            Assert.Equal(start.AddSeconds(30), video.LocalFilePlayback.EndTime);
            video.DrawingSurface = new Panel { Size = new System.Drawing.Size(320, 240) };
            _hal.PlaybackPlay(video);
            // Playing from the first written block reaches that block's start, 30 s into the
            // recording.
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) >= start.AddSeconds(-5)));
            _hal.VideoClose(video);
            File.Delete(path);
        }

        [Fact]
        public void HalFileTagOfAnExportOfOneBlockGivesItsTimes()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".Mv3.video");
            // One 2 MiB block: its trailing 1024-byte record holds the first and last second at 4
            // and 8 (seconds since 1960, big-endian).
            byte[] block = new byte[2 * 1024 * 1024];
            int record = block.Length - 1024;
            DateTime first = new DateTime(2024, 3, 5, 10, 0, 0);
            // The cast truncates, but first has no fraction, so the stored second is exact.
            uint seconds = (uint)(first - new DateTime(1960, 1, 1)).TotalSeconds;
            for (int i = 0; i < 4; i++)
            {
                // Writes the most significant byte first: i = 0 takes bits 31 to 24 and i = 3
                // takes bits 7 to 0; the last second is 9 later, so the block spans 10 s.
                block[record + 4 + i] = (byte)(seconds >> (24 - 8 * i));
                block[record + 8 + i] = (byte)((seconds + 9) >> (24 - 8 * i));
            }
            File.WriteAllBytes(path, block);
            _hal.ConnectSync(_device);

            VideoFileTag tag = _hal.GetVideoFileTag(_device, path);

            Assert.Equal(first, tag.VideoStartTime);
            // The end time comes from the second stored value, first plus 9 s.
            Assert.Equal(first.AddSeconds(9), tag.VideoEndTime);
            _hal.DisconnectSync(_device);
            File.Delete(path);
        }

        [Fact]
        public void HalConfigurationIsReadChangedAndReadBack()
        {
            // Uses a HalFacade of its own, not the class's _hal.
            HalFacade hal = new HalFacade();
            hal.ConnectSync(_device);
            hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = hal.ConfigurationDeviceGetUi(_device))
            {
                form.Show();
                // Find searches all child controls, and Single requires exactly one combo box with
                // that name.
                ComboBox audioLevel = (ComboBox)form.Controls.Find("comboBoxAudioLevel", true).Single();
                // "Q" is the audio level that the recorder reports before the change.
                Assert.Equal("Q", audioLevel.SelectedValue);

                audioLevel.SelectedValue = "T";
                // Sent while the form is still open, so the value chosen in the combo box is what
                // gets written.
                hal.ConfigurationDeviceSet(_device);
            }

            // _pages holds the recorder's side of the settings, so this proves the write reached
            // the recorder.
            Assert.Equal("T", _pages.SystemParameters["AUDIOLEVEL"]);
            // A new retrieve and a new form show "T", so the value is read back from the recorder,
            // not from the old form.
            hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = hal.ConfigurationDeviceGetUi(_device))
            {
                form.Show();
                Assert.Equal("T", ((ComboBox)form.Controls.Find("comboBoxAudioLevel", true).Single()).SelectedValue);
            }
            hal.DisconnectSync(_device);
        }
    }
}
