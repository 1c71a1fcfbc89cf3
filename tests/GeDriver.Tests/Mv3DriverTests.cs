using System;
using System.Linq;
using System.Windows.Forms;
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
    public partial class Mv3DriverTests : GeTestBase
    {
        private Mv3HttpPages _pages;

        public Mv3DriverTests()
            : base(DeviceType.Mv3, 0x40, "MV3-4", d => new LegacyMv3Driver(d))
        {
            // Port 80 may be held for a moment by another test assembly's stand-in web server.
            for (int attempt = 0; ; attempt++)
            {
                // Each attempt builds a new server because a failed one is disposed. Any exception
                // is retried while attempt is below 60, with a half-second wait between tries, so
                // up to 61 tries are made; the 61st failure propagates.
                _pages = new Mv3HttpPages(_dvr, 80);
                try
                {
                    _pages.Start();
                    break;
                }
                catch (Exception) when (attempt < 60)
                {
                    _pages.Dispose();
                    System.Threading.Thread.Sleep(500);
                }
            }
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

        [Fact]
        public void RebootOfARecorderWithAChangedPasswordGoesThroughTheWebPage()
        {
            _dvr.Password = _device.Password = "4321";
            _driver.ConnectSync();

            _driver.RebootDevice();

            Assert.Equal(1, _pages.Reboots);
        }
    }
}
