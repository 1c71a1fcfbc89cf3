using System;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// MV3 (legacy family, socket protocol plus web pages on port 80 of the recorder) against the stand-in.
    /// </summary>
    [Collection("GeDvr")]
    public class Mv3DriverTests : GeTestBase
    {
        private readonly Mv3HttpPages _pages;

        public Mv3DriverTests()
            : base(DeviceType.Mv3, 0x40, "MV3-4", d => new LegacyMv3Driver(d))
        {
            _pages = new Mv3HttpPages(_dvr, 80);
            _pages.Start();
        }

        public override void Dispose()
        {
            _pages.Dispose();
            base.Dispose();
        }

        [Fact]
        public void ConnectReadsTheCamerasAndRebootGoesThroughTheWebPage()
        {
            _driver.ConnectSync();
            Assert.True(_device.IsConnected);
            Assert.Equal(4, _device.Cameras.Count);

            _driver.RebootDevice();

            Assert.Equal(1, _pages.Reboots);
        }
    }
}
