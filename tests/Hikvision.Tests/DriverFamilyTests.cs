using System;
using System.Collections.Generic;
using FenvoBex.Hal;
using Xunit;

namespace Hikvision.Tests
{
    /// <summary>
    /// Connect through HalFacade (its factory creates the driver of the device type) for one device type of each SDK
    /// driver family against the native SDK stand-in: TVR10 (V1 SDK commands), TVR60 (hybrid), the TVN/Netra family
    /// (TvRecorderDriver, Tvn50Driver), the TVR-R2 (goVision2), the camera driver and the MV7000 mobile recorder.
    /// </summary>
    public class DriverFamilyTests : IDisposable
    {
        private readonly HalFacade _hal = new HalFacade();

        public DriverFamilyTests()
        {
            SdkStandIn.Reset();
        }

        public void Dispose()
        {
            _hal.Dispose();
        }

        private static Device NewDevice(DeviceType type, string address, string password = "1234")
        {
            return new Device { Type = type, Title = type.ToString(), Address = address, Port = 8000, UserName = "admin", Password = password, NotificationPort = SdkStandIn.FreePort() };
        }

        [Theory]
        [InlineData(DeviceType.Tvr10, "127.0.1.6", "TVR1004STANDIN", 4)]
        [InlineData(DeviceType.Tvr60, "127.0.1.7", "TVR6016STANDIN", 16)]
        [InlineData(DeviceType.TvRecorder, "127.0.1.1", "TVN2208STANDIN", 8)]
        [InlineData(DeviceType.Tvn50, "127.0.1.2", "TVN5016STANDIN", 0)]
        [InlineData(DeviceType.goVision2, "127.0.1.3", "2NVEF04STANDIN", 4)]
        [InlineData(DeviceType.TvCamera, "127.0.1.4", "TVC5101STANDIN", 1)]
        [InlineData(DeviceType.MV7000, "127.0.1.5", "MVN7008STANDIN", 0)]
        public void ConnectsWithTheRightPasswordOnly(DeviceType type, string address, string serial, int channels)
        {
            // The drivers refuse a device whose serial number does not start as their device type's does.
            // NVRs (TVN50, MV7000) have only IP channels, and the stand-in's IP channel table is empty: no cameras.
            SdkStandIn.AddDevice(address, 8000, "admin", "1234", serial, channels, 4, 2);
            List<Exception> exceptions = new List<Exception>();
            _hal.Exception += ex => exceptions.Add(ex);
            Device device = NewDevice(type, address);

            _hal.ConnectSync(device);

            Assert.Empty(exceptions);
            Assert.True(device.IsConnected);
            Assert.Equal(serial, device.SerialNumber);
            Assert.Equal(channels, device.Cameras.Count);

            Device refused = NewDevice(type, address, "wrong");
            Assert.ThrowsAny<Exception>(() => _hal.ConnectSync(refused));
            Assert.False(refused.IsConnected);
        }

        [Fact]
        public void Tvr10ConfigurationIsReadFromTheRecorder()
        {
            SdkStandIn.AddDevice("127.0.0.2", 8000, "admin", "1234", "TVR1004STANDIN", 4, 4, 1);
            Device device = NewDevice(DeviceType.Tvr10, "127.0.0.2");
            Device retrieved = null;
            _hal.ConfigurationDeviceRetrieved += d => retrieved = d;
            _hal.ConnectSync(device);

            _hal.ConfigurationDeviceRetrieve(device);

            Assert.Same(device, retrieved);
        }
    }
}
