/*
 * Checks that each of the three encoder drivers fills in the Device's Capabilities as soon as it
 * is constructed. For every driver that means encoder flag set, HTTP as the only streaming
 * protocol, default port 554, and the driver reporting itself connected, all without any connect
 * call.
 */
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.ArecontVision;
using FenvoBex.Hal.Vendors.Axis;
using FenvoBex.Hal.Vendors.Sony;
using Xunit;

namespace FenvoBexHalVendors.Tests
{
    public class EncoderTests
    {
        [Fact]
        public void EncoderDriversPublishEncoderCapabilitiesOnTheDevice()
        {
            // Each factory gets a new Device, so capabilities written by one driver cannot leak
            // into the next check.
            foreach (var create in new System.Func<Device, DeviceDriver>[] { d => new AxisEncoderDriver(d), d => new ArecontVisionEncoderDriver(d), d => new SonyEncoderDriver(d) })
            {
                Device device = new Device();

                DeviceDriver driver = create(device);

                Assert.True(device.Capabilities.IsEncoder);
                Assert.Equal(new[] { VideoStreamingProtocol.Http }, device.Capabilities.StreamingProtocols);
                Assert.Equal(554, device.Capabilities.DefaultPort);
                // IsConnected is true straight after construction; no ConnectSync is made in this
                // test.
                Assert.True(driver.IsConnected);
            }
        }
    }
}
