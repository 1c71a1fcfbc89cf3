using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.Hikvision;
using Xunit;

namespace Hikvision.Tests
{
    /// <summary>
    /// The device configuration window a host shows through HalFacade, against the native SDK stand-in: it shows the
    /// recorder's camera 1 title, and a title typed on its Cameras page reaches the recorder when OK is pressed.
    /// </summary>
    public class ConfigurationScreenTests
    {
        private const int SdkPort = 8000;

        // A control made on xunit's pool thread would install a WinForms context there, and xunit's own continuations
        // posted to it would never run (the run hangs); the tests pump their windows with DoEvents instead.
        static ConfigurationScreenTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        private static void Pump(int milliseconds)
        {
            for (int i = 0; i < milliseconds / 20; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void Tvr40WindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr40, "TVR4016STANDIN", d => new Tvr40Driver(d));
        }

        [Fact]
        public void Tvr60WindowShowsAndSavesTheCameraTitle()
        {
            ShowChangeAndSaveCameraTitle(DeviceType.Tvr60, "TVR6016STANDIN", d => new Tvr60Driver(d));
        }

        private static void ShowChangeAndSaveCameraTitle(DeviceType type, string serial, Func<Device, HikvisionDriver> createDriver)
        {
            SdkStandIn.Reset();
            SdkStandIn.AddDevice("127.0.0.1", SdkPort, "admin", "1234", serial, 16, 16, 4);
            Func<Device> newDevice = () => new Device { Type = type, Title = "TVR", Address = "127.0.0.1", Port = SdkPort, UserName = "admin", Password = "1234", NotificationPort = SdkStandIn.FreePort() };

            // The recorder's own settings, written through the driver's SDK setters: the network page rejects the
            // stand-in's empty network configuration, and camera 1 gets a title for the window to show.
            HikvisionDriver recorder = createDriver(newDevice());
            recorder.Initialize();
            recorder.ConnectSync();
            INET_DVR_NETCFG network = recorder.GetConfigurationForNetwork_V30();
            network.Ethernet1.IpAddress = "127.0.0.1";
            network.Ethernet1.IpAddressMask = "255.255.255.0";
            network.Ethernet1.Port = SdkPort;
            network.DnsServer1 = "127.0.0.1";
            network.DnsServer2 = "127.0.0.1";
            recorder.SetConfigurationForNetwork_V30(network);
            INET_DVR_PICCFG picture = recorder.GetConfigurationForPicture_V30(1);
            picture.ChannelName = "Entrance";
            recorder.SetConfigurationForPicture(picture, 1, (uint)DeviceConfigCommand.NET_DVR_SET_PICCFG_V30);

            // What the host does: connect, read the configuration, show the window, OK.
            Device device = newDevice();
            HalFacade hal = new HalFacade();
            // Answers Yes when OK asks whether the recorder may restart (TVR60).
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (o, e) => {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    box.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().First().PerformClick();
            };
            try {
                hal.ConnectSync(device);
                hal.ConfigurationDeviceRetrieve(device);
                using (Form form = hal.ConfigurationDeviceGetUi(device)) {
                    form.Show();
                    Pump(500);
                    TextBox title = (TextBox)form.Controls.Find("textBoxTitle", true)[0];
                    Assert.Equal("Entrance", title.Text);

                    title.Text = "Lobby";
                    answer.Start();
                    ((Button)form.Controls.Find("buttonSave", true)[0]).PerformClick();
                    Pump(500);
                }
            } finally {
                answer.Dispose();
                hal.Dispose();
            }

            Assert.Equal("Lobby", recorder.GetConfigurationForPicture_V30(1).ChannelName);
            recorder.DisconnectSync();
        }
    }
}
