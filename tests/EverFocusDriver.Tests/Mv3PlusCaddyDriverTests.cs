/*
 * Tests the MV3004 caddy driver object directly against the SdkShell.dll test SDK. The SDK's disks
 * and recordings are process-wide, so the constructor clears them and adds disk 1 before each
 * test. Discovery tests wait on DevicesPresentDetected for the drives the SDK holds. Dispose stops
 * discovery and disconnects after every test.
 */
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
    /// MV3004 hard drive caddy driver against the SdkShell.dll stand-in holding one drive recorded by a vehicle.
    /// </summary>
    public partial class Mv3PlusCaddyDriverTests : IDisposable
    {
        /// <summary>
        /// These are test controls exported by SdkShell.dll: they fill the SDK with disks and
        /// recordings, mount a disk while discovery runs, and read the current play position.
        /// </summary>
        [DllImport("SdkShell.dll")] private static extern void StandInClear();
        [DllImport("SdkShell.dll")] private static extern void StandInAddDisk(uint number, uint sizeGb, uint start, uint end, uint videoMap, string vehicle);
        [DllImport("SdkShell.dll")] private static extern int StandInMountDisk(uint number);
        [DllImport("SdkShell.dll")] private static extern void StandInAddRecording(uint start, uint end, uint channelMap, uint eventType, byte priority, byte alarmIndex);
        [DllImport("SdkShell.dll")] private static extern int StandInGetPlayTime();

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        private static readonly DateTime RecordedFrom = new DateTime(2026, 2, 1, 8, 0, 0);
        private static readonly DateTime RecordedTo = new DateTime(2026, 2, 1, 18, 0, 0);

        private readonly HardDriveCaddy _caddy = new HardDriveCaddy { Type = DeviceType.MV3004Caddy, Title = "Caddy" };
        private readonly MV3004CaddyDriver _driver;
        private readonly List<Exception> _exceptions = new List<Exception>();

        /// <summary>
        /// The Exception handler is attached before Initialize, so errors raised while initializing
        /// also land in _exceptions.
        /// </summary>
        public Mv3PlusCaddyDriverTests()
        {
            StandInClear();
            StandInAddDisk(1, 2048, Seconds(RecordedFrom), Seconds(RecordedTo), 0xF, "BUS-7");
            _driver = new MV3004CaddyDriver(_caddy);
            _driver.Exception += (device, ex) => _exceptions.Add(ex);
            _driver.Initialize();
        }

        public void Dispose()
        {
            _driver.DiscoveryStop();
            _driver.DisconnectSync();
        }

        /// <summary>
        /// Returns whole seconds since Epoch, the unit of the SDK's times. One hour after Epoch
        /// gives 3600, and the cast drops fractions of a second.
        /// </summary>
        private static uint Seconds(DateTime time)
        {
            return (uint)(time - Epoch).TotalSeconds;
        }

        private void InsertDrive()
        {
            _caddy.HardDiskDrives.Add(new HardDiskDrive { Id = 1, Number = 1 });
        }

        [Fact]
        public void DiscoveryFindsTheDriveAndItsVehicle()
        {
            List<Device> found = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.DevicesPresentDetected += (device, present) => { found = present; done.Set(); };

            _driver.DiscoveryStart(string.Empty, 0);

            Assert.True(done.WaitOne(5000));
            HardDriveCaddy drive = (HardDriveCaddy)found.Single();
            Assert.Equal("BUS-7", drive.Title);
            Assert.Equal(DeviceType.MV3004Caddy, drive.Type);
            // The disk was added with 2048 GB, and 2048 / 1024 gives 2 TB.
            Assert.Equal(2f, drive.HardDiskDrives[0].CapacityTb);
        }

        [Fact]
        public void DiscoveryOfTwoDrivesLeavesNoSearchConnectionOpen()
        {
            StandInAddDisk(2, 1024, Seconds(RecordedFrom), Seconds(RecordedTo), 0xFF, "BUS-8");
            List<Device> found = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _driver.DevicesPresentDetected += (device, present) => { found = present; done.Set(); };

            _driver.DiscoveryStart(string.Empty, 0);

            Assert.True(done.WaitOne(5000));
            Assert.Equal(2, found.Count);
            // AllMv3PlusDrivers maps handles to drivers. After discovering both drives, no entry
            // for this driver may still hold a non-zero handle.
            Assert.DoesNotContain(Mv3PlusDriver.AllMv3PlusDrivers, entry => entry.Value == _driver && entry.Key != IntPtr.Zero);
        }

        [Fact]
        public void ADriveMountedDuringDiscoveryIsReported()
        {
            List<List<Device>> reports = new List<List<Device>>();
            // An AutoResetEvent resets after each wait, so the second WaitOne passes only on a
            // report that comes after the mount.
            AutoResetEvent reported = new AutoResetEvent(false);
            _driver.DevicesPresentDetected += (device, present) => { reports.Add(new List<Device>(present)); reported.Set(); };
            _driver.DiscoveryStart(string.Empty, 0);
            Assert.True(reported.WaitOne(5000));
            StandInAddDisk(2, 1024, Seconds(RecordedFrom), Seconds(RecordedTo), 0xFF, "BUS-8");

            // The SDK's mount call returns 0 when the disk is mounted.
            Assert.Equal(0, StandInMountDisk(2));

            Assert.True(reported.WaitOne(5000));
            HardDriveCaddy mounted = (HardDriveCaddy)reports.Last().Single();
            Assert.Equal("BUS-8", mounted.Title);
            // Disk 2 was added with map 0xFF, and it must be reported as an MV3008 caddy although
            // discovery ran on an MV3004 caddy.
            Assert.Equal(DeviceType.MV3008Caddy, mounted.Type);
        }
    }
}
