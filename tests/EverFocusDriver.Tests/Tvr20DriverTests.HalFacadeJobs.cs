using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EverFocusSdk;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.EverFocus;
using Xunit;
using static Hikvision.Tests.WindowControls;
using Notification = FenvoBex.Hal.Notification;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// The TVR20 jobs through HalFacade (its factory creates the Tvr20Driver); they replace Tvr20DriverTests.DriverJobs.cs
    /// once HalFacade joins the 015 build (see the csproj).
    /// </summary>
    public partial class Tvr20DriverTests
    {
        private readonly HalFacade _hal = new HalFacade();

        internal static TextBox TextBoxShowing(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBox && control.Text == text)
                    return (TextBox)control;
                TextBox found = TextBoxShowing(control, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void HalConnectReadsTheRecorderAndCreatesItsCameras()
        {
            _hal.ConnectSync(_device);

            Assert.True(_device.IsConnected);
            Assert.Equal(Tvr20RecorderStandIn.Cameras, _device.Cameras.Count);
            Assert.Equal("CAM3", _device.Cameras[2].Title);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalConnectWithAWrongPasswordFailsAndTheRightOneOnANewDeviceConnects()
        {
            _device.Password = "wrong";

            Assert.False(_hal.TestCredentialsSync(_device));
            Assert.IsType<CouldntConnectRecorderException>(Record.Exception(() => _hal.ConnectSync(_device)));

            Assert.False(_device.IsConnected);
            Device device = new Device { Type = DeviceType.Tvr20, Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234" };
            _hal.ConnectSync(device);
            Assert.True(device.IsConnected);
            _hal.DisconnectSync(device);
        }

        [Fact]
        public void HalLiveShowRegistersAStreamAndStartsTheCameraOnIt()
        {
            _hal.ConnectSync(_device);
            Video video = new Video(_device.Cameras[1]);
            video.DrawingSurface = new Panel();

            _hal.LiveVideoShow(video);

            Assert.Equal(VideoState.Live, video.State);
            KeyValuePair<string, int> stream = _recorder.Streams.Single();
            Assert.Equal(1 << 1, stream.Value);
            _hal.VideoClose(video);
            Assert.Equal(0, _recorder.Streams[stream.Key]);
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalCameraWindowCancelsAndTheDeviceWindowSavesTheDnsServerWithOk()
        {
            // A control made on xunit's pool thread would install a WinForms context there (the run hangs under Mono).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _hal.ConnectSync(_device);
            Camera camera = _device.Cameras[0];
            _hal.ConfigurationCameraRetrieve(camera);
            using (Form form = _hal.ConfigurationCameraGetUi(camera))
            {
                form.Show();
                TextBoxShowing(form, "CAM1").Text = "Lobby";
                // Closing asks whether to drop the change: Yes.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                answer.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(f => f != form).SelectMany(Descendants).OfType<Button>().FirstOrDefault()?.PerformClick();
                answer.Start();
                ((Button)form.Controls.Find("buttonCancel", true).Single()).PerformClick();
                form.Close();
                answer.Dispose();
            }
            Assert.DoesNotContain(_recorder.Requests, request => request.StartsWith("POST"));

            _hal.ConfigurationDeviceRetrieve(_device);
            using (Form form = _hal.ConfigurationDeviceGetUi(_device))
            {
                form.Show();
                Control dns = form.Controls.Find("textBoxDnsServer1", true).Single();
                Button ok = (Button)form.Controls.Find("buttonSave", true).Single();
                Assert.Equal("Camera 1", Descendants(form).OfType<ComboBox>().First().Text);
                Assert.Equal("127.0.0.1", dns.Text);

                dns.Text = "127.0.0.300";
                ok.PerformClick();
                Assert.DoesNotContain("POST /Network.xml", _recorder.Requests);
                dns.Text = "127.0.0.5";
                ok.PerformClick();
            }

            Assert.Contains("<DNS1>127.0.0.5</DNS1>", _recorder.Page("Network.xml"));
            Assert.DoesNotContain("<cur_time>-", _recorder.Page("System.xml"));
            _hal.DisconnectSync(_device);
        }

        [Fact]
        public void HalAlarmFromTheRecorderReachesTheNotificationEvent()
        {
            Notification received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            _hal.NotificationReceived += notification => { received = notification; done.Set(); };
            _hal.NotificationsStart(_device);
            DateTime time = new DateTime(2026, 5, 4, 3, 2, 1);

            _recorder.PushNotification(_device.NotificationPort, 0, 2, time);

            Assert.True(done.WaitOne(5000));
            Assert.Equal(NotificationType.Alarm, received.Type);
            Assert.Equal(new List<int> { 2 }, received.CameraNumbers);
            _hal.NotificationsStop(_device);
        }
    }
}
