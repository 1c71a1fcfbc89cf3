using System;
using System.Collections.Generic;
using System.Reflection;
using FenvoBex.Hal;
using Xunit;

namespace Hikvision.Tests
{
    /// <summary>
    /// One device type of each SDK driver family against the native SDK stand-in: the TVN/Netra family
    /// (TvRecorderDriver, Tvn50Driver), the TVR-R2 (goVision2), the camera driver and the MV7000 mobile recorder.
    /// These drivers are internal to FenvoBexHal: the tests create them by name, as DeviceDriverFactory does by type.
    /// </summary>
    public class DriverFamilyTests : IDisposable
    {
        private readonly List<DeviceDriver> _drivers = new List<DeviceDriver>();

        public DriverFamilyTests()
        {
            SdkStandIn.Reset();
        }

        public void Dispose()
        {
            foreach (DeviceDriver driver in _drivers) {
                driver.DisconnectSync();
                driver.Shutdown();
            }
        }

        private DeviceDriver Create(string driverName, DeviceType type, string address, string password = "1234")
        {
            Device device = new Device { Type = type, Title = type.ToString(), Address = address, Port = 8000, UserName = "admin", Password = password, NotificationPort = SdkStandIn.FreePort() };
            Type driverType = typeof(DeviceDriver).Assembly.GetType("FenvoBex.Hal.Vendors.Hikvision." + driverName, true);
            DeviceDriver driver = (DeviceDriver)Activator.CreateInstance(driverType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { device }, null);
            driver.Initialize();
            _drivers.Add(driver);
            return driver;
        }

        [Theory]
        [InlineData("TvRecorderDriver", DeviceType.TvRecorder, "127.0.1.1", "TVN2208STANDIN", 8)]
        [InlineData("Tvn50Driver", DeviceType.Tvn50, "127.0.1.2", "TVN5016STANDIN", 0)]
        [InlineData("TvrR2Driver", DeviceType.goVision2, "127.0.1.3", "2NVEF04STANDIN", 4)]
        [InlineData("HikvisionCameraDriver", DeviceType.TvCamera, "127.0.1.4", "TVC5101STANDIN", 1)]
        [InlineData("MV7000Driver", DeviceType.MV7000, "127.0.1.5", "MVN7008STANDIN", 0)]
        public void ConnectsWithTheRightPasswordOnly(string driverName, DeviceType type, string address, string serial, int channels)
        {
            // The drivers refuse a device whose serial number does not start as their device type's does.
            // NVRs (TVN50, MV7000) have only IP channels, and the stand-in's IP channel table is empty: no cameras.
            SdkStandIn.AddDevice(address, 8000, "admin", "1234", serial, channels, 4, 2);
            List<Exception> exceptions = new List<Exception>();

            DeviceDriver driver = Create(driverName, type, address);
            driver.Exception += (device, ex) => exceptions.Add(ex);
            driver.ConnectSync();

            Assert.Empty(exceptions);
            Assert.True(driver.IsConnected);
            Assert.Equal(serial, driver.Device.SerialNumber);
            Assert.Equal(channels, driver.Device.Cameras.Count);

            DeviceDriver refused = Create(driverName, type, address, "wrong");
            Assert.ThrowsAny<Exception>(() => refused.ConnectSync());
            Assert.False(refused.IsConnected);
        }
    }
}
