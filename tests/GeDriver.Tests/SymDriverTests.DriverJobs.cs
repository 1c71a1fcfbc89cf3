using System;
using System.Threading;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The jobs on the driver itself while HalFacade is out of the 015 build; SymDriverTests.HalFacadeJobs.cs runs them through HalFacade once it joins (see the csproj).
    /// </summary>
    public partial class SymDriverTests
    {
        [Fact]
        public void ConnectAndLiveShowStreamTheCamera()
        {
            _driver.ConnectSync();
            Video video = NewVideo(1);

            _driver.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            Assert.True(WaitFor(() => _driver.VideoGetTime(video) > DateTime.Now.AddMinutes(-1)));
        }

        [Fact]
        public void ConnectWithAWrongPasswordFails()
        {
            _device.Password = "wrong";

            Assert.ThrowsAny<Exception>(() => _driver.ConnectSync());
            Assert.False(_device.IsConnected);
        }

        [Fact]
        public void PlaybackSeekStreamsTheRecording()
        {
            _driver.ConnectSync();
            Video video = NewVideo(0);
            DateTime seekTime = _dvr.Recordings[0].Start.AddMinutes(5);

            _driver.PlaybackSeek(video, seekTime);

            Assert.Equal(VideoState.PlaybackPlaying, video.State);
            Assert.True(WaitFor(() => _driver.VideoGetTime(video) > seekTime.AddSeconds(1)));
        }

        [Fact]
        public void PtzCommandReachesTheRecorder()
        {
            _driver.ConnectSync();
            Video video = NewVideo(1);

            _driver.PtzPanLeft(video, 3);

            Assert.True(WaitFor(() => { lock (_dvr.PtzCommands) return _dvr.PtzCommands.Contains("1:0:3"); }));
        }
    }
}
