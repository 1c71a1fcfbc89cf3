/*
 * Runs the Symphony DEC 4 through a HalFacade. The tests cover live view, a snapshot of the shown
 * camera, a wrong password, a playback seek and a PTZ command logged by GeDvrStandIn. Each test
 * connects _device and disconnects it at the end.
 */
using System;
using FenvoBex.Hal;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The Symphony DEC 4 jobs through HalFacade (its factory creates the SymDec4Driver).
    /// </summary>
    public partial class SymDriverTests
    {
        private readonly HalFacade _hal = new HalFacade();

        [Fact]
        public void HalConnectAndLiveShowStreamTheCamera()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(1);

            _hal.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > DateTime.Now.AddMinutes(-1)));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalExportSnapshotIsAnImageOfTheShownCamera()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(1);
            _hal.LiveVideoShow(video);
            // The snapshot is taken only after frames have arrived, so there is an image to
            // capture.
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > DateTime.Now.AddMinutes(-1)));

            System.Drawing.Bitmap snapshot = _hal.ExportSnapshot(video);

            Assert.True(snapshot.Width > 0 && snapshot.Height > 0);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            // Only the exception is checked here; no credential test or inner message as in the
            // legacy tests.
            Assert.Throws<CouldntConnectRecorderException>(() => _hal.ConnectSync(_device));
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void HalPlaybackSeekStreamsTheRecording()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(0);
            DateTime seekTime = _dvr.Recordings[0].Start.AddMinutes(5);

            _hal.PlaybackSeek(video, seekTime);

            // The seek alone leaves the video in PlaybackPlaying; the legacy and MV3 tests call
            // PlaybackPlay after seeking.
            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.True(WaitFor(() => _hal.VideoGetTime(video) > seekTime.AddSeconds(1)));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalPtzCommandReachesTheRecorder()
        {
            _hal.ConnectSync(_device);
            Video video = NewVideo(1);

            _hal.PtzPanLeft(video, 3);

            // The command is sent asynchronously, so the test polls under the list's lock for the
            // entry GeDvrStandIn logs for camera 1 at speed 3.
            Assert.True(WaitFor(() => { lock (_dvr.PtzCommands) return _dvr.PtzCommands.Contains("1:0:3"); }));
            _hal.DisconnectSync(_device);
        }
    }
}
