/*
 * Sets up GeTestBase for the DVMRe CT, with unit id 0x70 and LegacyDvmreCtDriver, and tests that
 * driver without a facade. A DSR driver must refuse this recorder, and diagnostics must report
 * model, firmware, recording state and disk size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.GE;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// DVMRe CT (legacy family) against the recorder stand-in.
    /// </summary>
    [Collection("GeDvr")]
    public partial class LegacyDriverTests : GeTestBase
    {
        public LegacyDriverTests()
            : base(DeviceType.DvmreCt, 0x70, "DVMRe-4CT", d => new LegacyDvmreCtDriver(d))
        {
        }

        [Fact]
        public void ConnectToAnotherRecorderModelFails()
        {
            // Same address and port as the DVMRe CT, so the DSR driver reaches a recorder of
            // another model and its connect has to throw.
            Device dsr = new Device { Type = DeviceType.Dsr, Address = "127.0.0.1", Port = DevicePort, Password = "1234" };

            Assert.ThrowsAny<Exception>(() => new LegacyDsrDriver(dsr).ConnectSync());
        }

        [Fact]
        public void DiagnosticsReadTheRecorderStatus()
        {
            _driver.ConnectSync();
            DeviceDiagnostics diagnostics = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.DiagnosticsRetrieved += (device, d) => { diagnostics = d; done.Set(); };

            _driver.DiagnosticsRetrieve();

            // The event may come on another thread, so the test blocks for up to 10 s instead of
            // reading diagnostics at once.
            Assert.True(done.WaitOne(10000));
            Assert.Equal("DVMRe-4CT", diagnostics.ModelName);
            Assert.Equal("3.05", diagnostics.FirmwareVersion);
            Assert.Equal(RecordingStatus.Recording, diagnostics.RecordingStatus);
            Assert.Equal(2.0f, diagnostics.Disks[0].CapacityTb);
        }
    }
}
