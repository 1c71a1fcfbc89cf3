/*
 * Sets up GeTestBase for the Symphony DEC 4 with SymDec4Driver and tests that driver directly. A
 * seek where nothing is recorded must fail, and diagnostics must report model and firmware.
 */
using System;
using System.Threading;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// Symphony DEC 4 (Sym family) against the recorder stand-in.
    /// </summary>
    [Collection("GeDvr")]
    public partial class SymDriverTests : GeTestBase
    {
        public SymDriverTests()
            : base(DeviceType.SymDec4, GeDvrStandIn.SymDec4, "SymDEC-4", d => new SymDec4Driver(d))
        {
        }

        [Fact]
        public void PlaybackSeekWhereNothingIsRecordedFails()
        {
            _driver.ConnectSync();
            Video video = NewVideo(2);
            string error = null;
            _driver.CommandVideoFailed += (v, command, message) => error = message;

            // Camera 2 has no recording; an hour back, only camera 0 and camera 1 have clips.
            _driver.PlaybackSeek(video, DateTime.Now.AddHours(-1));

            // Asserted right after the call, so CommandVideoFailed is raised before PlaybackSeek
            // returns.
            Assert.Equal("NoRecordedData", error);
            // A failed seek leaves the video Closed rather than in a playback state.
            Assert.Equal(VideoState.Closed, video.State);
        }

        [Fact]
        public void DiagnosticsReadTheSymphonyStatus()
        {
            _driver.ConnectSync();
            DeviceDiagnostics diagnostics = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.DiagnosticsRetrieved += (device, d) => { diagnostics = d; done.Set(); };

            _driver.DiagnosticsRetrieve();

            Assert.True(done.WaitOne(10000));
            Assert.Equal("SymDEC-4", diagnostics.ModelName);
            Assert.Equal("4.2.C", diagnostics.FirmwareVersion);
        }
    }
}
