/*
 * Checks two paths of the recorder driver against SdkStandIn and HikvisionHttpStandIn: alarms
 * raised on a recorder arrive as notifications of the right type, address and numbering, and an
 * EzDDNS nickname resolves to an address, command port and serial. Each test builds its driver
 * through Create, which collects the driver's exceptions and registers it so Dispose disconnects
 * and shuts it down. Pump drives the WinForms message loop until a condition holds or about two
 * seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using HikvisionHttp;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace Hikvision.Tests
{
    /// <summary>
    /// The driver's own parsing: the alarm types the HikvisionDriver family turns into notifications (native SDK
    /// stand-in), and the EzDDNS look-up against the HTTP stand-in.
    /// </summary>
    public class OtherRecorderTests : IDisposable
    {
        private readonly List<HikvisionDriver> _drivers = new List<HikvisionDriver>();
        private readonly List<Exception> _exceptions = new List<Exception>();

        public OtherRecorderTests()
        {
            // xunit builds a new instance for every test, so Reset runs before each test body.
            SdkStandIn.Reset();
        }

        public void Dispose()
        {
            // Every driver made by Create is disconnected and then shut down, in that order, even
            // when its test failed.
            foreach (HikvisionDriver driver in _drivers) {
                driver.DisconnectSync();
                driver.Shutdown();
            }
        }

        private T Create<T>(Func<Device, T> create, DeviceType type, string address) where T : HikvisionDriver
        {
            // The port 8000 and credentials here match what the alarm test registers with
            // AddDevice, so ConnectSync can log in.
            Device device = new Device { Type = type, Title = type.ToString(), Address = address, Port = 8000, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };
            T driver = create(device);
            // Exceptions come through the event instead of being thrown, and are collected here;
            // the driver is initialized but not connected, so each test connects it itself.
            driver.Exception += (d, ex) => _exceptions.Add(ex);
            driver.Initialize();
            _drivers.Add(driver);
            return driver;
        }

        private static void Pump(Func<bool> until)
        {
            // At most 100 rounds of 20 ms, about two seconds; a timeout ends the loop silently and
            // leaves the failure to the caller's assertions.
            for (int i = 0; i < 100 && !until(); i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Theory]
        [InlineData(0, 3, NotificationType.Alarm)]
        [InlineData(2, 7, NotificationType.VideoLoss)]
        public void AlarmTypesOfTheRecorderBecomeNotifications(int alarmType, int channel, NotificationType expected)
        {
            // The returned handle names this recorder in RaiseAlarm.
            int recorder = SdkStandIn.AddDevice("127.0.0.4", 8000, "admin", "1234", "TVR4008STANDIN", 8, 8, 2);
            Tvr40Driver driver = Create(d => new Tvr40Driver(d), DeviceType.Tvr40, "127.0.0.4");
            driver.ConnectSync();
            Notification received = null;
            // Subscribed before NotificationsStart, so an alarm that arrives at once is not
            // missed.
            driver.NotificationReceived += notification => received = notification;
            driver.NotificationsStart();
            try {
                SdkStandIn.RaiseAlarm(recorder, alarmType, channel);
                Pump(() => received != null);
            } finally {
                // Stopped in finally so the listener is released even when raising or pumping
                // throws.
                driver.StopNotificationListener(null, null);
            }

            Assert.NotNull(received);
            Assert.Equal(expected, received.Type);
            Assert.Equal("127.0.0.4", received.DeviceAddress);
            if (expected == NotificationType.Alarm) {
                // Alarm inputs are reported 1-based.
                Assert.Equal(new List<int> { channel }, received.PortInputs);
            } else {
                // Video loss is reported 0-based: channel 7 gives camera number 6, while alarm
                // type 0 on channel 3 gives port input 3.
                Assert.Equal(new List<int> { channel - 1 }, received.CameraNumbers);
            }
        }

        [Fact]
        public void EzDdnsNameIsResolvedThroughTheLookUpService()
        {
            int port = SdkStandIn.FreePort();
            using (HikvisionHttpStandIn service = new HikvisionHttpStandIn(port)) {
                // The entry under "shop" is what the service returns for the nickname "shop"; its
                // HttpPort differs from CommandPort, so the assertions show which one is used.
                service.Ddns["shop"] = new DdnsEntry { Ip = "127.0.0.5", CommandPort = 8005, HttpPort = 8085, Serial = "TVR4004DDNS" };
                service.Start();
                // EzDdnsServiceUrl is static and shared by all drivers, so it is saved and
                // restored in finally.
                string saved = HikvisionDriver.EzDdnsServiceUrl;
                HikvisionDriver.EzDdnsServiceUrl = string.Format("http://127.0.0.1:{0}/deviceService/queryDeviceInfoByNickName.do", port);
                try {
                    Tvr40Driver driver = Create(d => new Tvr40Driver(d), DeviceType.Tvr40, "shop.ddns-service.example");
                    string address;
                    int commandPort;

                    // The assertions show the resolve returns the entry's CommandPort, not its
                    // HttpPort, and also writes that port and the serial into driver.Device.
                    driver.ResolveDdnsConnection("shop.ddns-service.example", 8000, "admin", "1234", out address, out commandPort);

                    Assert.Equal("127.0.0.5", address);
                    Assert.Equal(8005, commandPort);
                    Assert.Equal(8005, driver.Device.Port);
                    Assert.Equal("TVR4004DDNS", driver.Device.SerialNumber);
                } finally {
                    HikvisionDriver.EzDdnsServiceUrl = saved;
                }
            }
        }
    }
}
