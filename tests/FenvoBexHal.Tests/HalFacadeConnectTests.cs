using System;
using System.Linq;
using DynaColorClient;
using Xunit;

namespace FenvoBex.Hal.Tests
{
    /// <summary>
    /// HalFacade's connect and device-type lists, with a TVR30 recorder stand-in (in-process HTTP server on a free
    /// 127.0.0.1 port) and the Client.dll stand-in beside the tests.
    /// </summary>
    public class HalFacadeConnectTests
    {
        [Fact]
        public void RightPasswordAfterAWrongOneConnects_AndASecondDeviceObjectIsRefused()
        {
            using (Tvr30StandIn recorder = new Tvr30StandIn(0))
            {
                recorder.Start();
                HalFacade hal = new HalFacade();
                Device wrong = new Device { Type = DeviceType.Tvr30, Address = "127.0.0.1", Port = recorder.Port, UserName = "admin", Password = "wrong" };

                Assert.IsType<CouldntConnectRecorderException>(Record.Exception(() => hal.ConnectSync(wrong)));
                // The right password comes on a new Device, as 007 gives it.
                Device device = new Device { Type = DeviceType.Tvr30, Address = "127.0.0.1", Port = recorder.Port, UserName = "admin", Password = "1234" };
                hal.ConnectSync(device);
                Assert.True(device.IsConnected);

                Device other = new Device { Type = DeviceType.Tvr30, Address = "127.0.0.1", Port = recorder.Port, UserName = "admin", Password = "1234" };
                InvalidOperationException refused = Assert.Throws<InvalidOperationException>(() => hal.ConnectSync(other));
                Assert.Equal("Current device is already being used.", refused.Message);
                Assert.True(device.IsConnected);
                hal.DisconnectSync(device);
            }
        }

        /// <summary>
        /// A vendor library counts where the program starts (here the test host's folder, which holds none): the
        /// encoders that need none are listed, types whose library is absent or that have no driver are not.
        /// </summary>
        [Fact]
        public void SupportedTypeListsHoldTheTypesThatHaveADriver()
        {
            HalFacade hal = new HalFacade();

            DeviceType[] devices = hal.SupportedDeviceTypes;
            DeviceType[] encoders = hal.SupportedEncoderTypes;

            Assert.Equal(new[] { DeviceType.EncoderAxis, DeviceType.EncoderSony, DeviceType.EncoderArecontVision }.OrderBy(t => t), encoders.OrderBy(t => t));
            Assert.DoesNotContain(DeviceType.Tvr30, devices);
            Assert.DoesNotContain(DeviceType.MV4190, devices);
        }
    }
}
