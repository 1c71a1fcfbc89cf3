using System;
using FenvoBex.Hal;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// The MV3 caddy (the recorder's memory card read over the socket protocol) through HalFacade.
    /// </summary>
    [Collection("GeDvr")]
    public class Mv3CaddyDriverTests : GeTestBase
    {
        private readonly HalFacade _hal = new HalFacade();

        public Mv3CaddyDriverTests()
            : base(DeviceType.Mv3Caddy, 0x40, "MV3-4", d => new DeviceDriverFactory().CreateDeviceDriverFor(d))
        {
        }

        [Fact]
        public void HalDiagnosticsGiveTheRecordedSpanOfTheCard()
        {
            // Discovery makes a caddy a HardDriveCaddy holding its drive, which the driver's diagnostics fill.
            HardDriveCaddy caddy = new HardDriveCaddy { Type = DeviceType.Mv3Caddy, Address = "127.0.0.1", Port = DevicePort, Password = "1234" };
            caddy.HardDiskDrives.Add(new HardDiskDrive { Id = 1, Number = 1 });
            DeviceDiagnostics diagnostics = null;
            _hal.DiagnosticsRetrieved += (device, result) => diagnostics = result;
            _hal.ConnectSync(caddy);

            _hal.DiagnosticsRetrieve(caddy);

            Assert.True(WaitFor(() => diagnostics != null));
            // The start is the time of the card's first 2 MB block, its last second.
            Assert.InRange(diagnostics.RecordingStartTime.Value, _dvr.Recordings[0].Start, _dvr.Recordings[0].Start.AddSeconds(GeDvrStandIn.BlockSeconds));
            Assert.InRange(diagnostics.RecordingEndTime.Value, _dvr.Recordings[0].End.AddSeconds(-1), _dvr.Recordings[0].End.AddSeconds(1));
            _hal.DisconnectSync(caddy);
        }

        [Fact]
        public void HalClockRightAfterConnectIsTheLastRecordedTime()
        {
            HardDriveCaddy caddy = new HardDriveCaddy { Type = DeviceType.Mv3Caddy, Address = "127.0.0.1", Port = DevicePort, Password = "1234", HardDiskDrives = { new HardDiskDrive { Id = 1 } } };
            _hal.ConnectSync(caddy);

            Assert.InRange(_hal.GetDeviceDateTime(caddy), _dvr.Recordings[0].End.AddSeconds(-1), _dvr.Recordings[0].End.AddSeconds(1));
            _hal.DisconnectSync(caddy);
        }
    }
}
