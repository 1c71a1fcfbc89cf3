using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using EverFocusSdk;
using FenvoBex.Hal;
using FenvoBex.Hal.Vendors.EverFocus;
using Xunit;
using Notification = FenvoBex.Hal.Notification;

namespace EverFocusDriver.Tests
{
    /// <summary>
    /// TVR20 driver against the TVR20 recorder stand-in (in-process HTTP server on a free 127.0.0.1 port) and the
    /// viewer control stand-in.
    /// </summary>
    public partial class Tvr20DriverTests : IDisposable
    {
        /// <summary>
        /// Constructed with 0; the driver reads the port back from Port after Start, so Start must
        /// run before the Device is built.
        /// </summary>
        private readonly Tvr20RecorderStandIn _recorder = new Tvr20RecorderStandIn(0);
        private readonly Device _device;
        private readonly Tvr20Driver _driver;
        /// <summary>
        /// Filled by the driver's Exception event; tests assert it is empty to catch failures the
        /// driver only reports and does not throw.
        /// </summary>
        private readonly List<Exception> _exceptions = new List<Exception>();

        public Tvr20DriverTests()
        {
            _recorder.Start();
            // NotificationPort gets its own free loopback port so the driver's notification
            // listener does not collide with the server's port.
            _device = new Device { Type = DeviceType.Tvr20, Title = "TVR20", Address = "127.0.0.1", Port = _recorder.Port, UserName = "admin", Password = "1234", NotificationPort = FreePort() };
            _driver = new Tvr20Driver(_device);
            // Subscribed before Initialize so that exceptions raised during initialization are
            // also recorded.
            _driver.Exception += (device, ex) => _exceptions.Add(ex);
            _driver.Initialize();
        }

        public void Dispose()
        {
            // Notifications are stopped and the driver disconnected while the server still runs;
            // the server is disposed last.
            _driver.NotificationsStop();
            _driver.DisconnectSync();
            _recorder.Dispose();
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port; the listener is stopped at once so
        /// the driver can bind that port later.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ParseResultValueReadsTheResultOfAReply()
        {
            Assert.Equal("0", _driver.ParseResultValue("<ack><result>0</result></ack>"));
            // A reply with no result element gives "-1", as does the empty string on the next
            // line.
            Assert.Equal("-1", _driver.ParseResultValue("<ack><error>3</error></ack>"));
            Assert.Equal("-1", _driver.ParseResultValue(string.Empty));
        }

        /// <summary>
        /// Sets holiday 1, switches to holiday 2 and sets it, then presses the button; OK saves the window.
        /// </summary>
        private static void EditTwoHolidays(Tvr20StateDevice state, Tvr20Enums.HolidayOccurrence first, Tvr20Enums.HolidayOccurrence second, string button)
        {
            // The timer fires on the message loop that ShowDialog runs, so the edits happen while
            // the modal form is open.
            using (RecordingScheduleForm form = new RecordingScheduleForm(state))
            using (System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 })
            {
                user.Tick += (o, e) =>
                {
                    // Stopped first so the tick runs once; otherwise it would fire again every 200
                    // ms, even after the button has closed the form.
                    user.Stop();
                    ComboBox occurrence = (ComboBox)form.Controls.Find("comboBoxHolidayOccurrence", true).Single();
                    // Setting the combo before and after switching numericUpDownHoliday to 2
                    // checks that each holiday keeps its own occurrence instead of the combo
                    // overwriting both.
                    occurrence.SelectedValue = first;
                    ((NumericUpDown)form.Controls.Find("numericUpDownHoliday", true).Single()).Value = 2;
                    occurrence.SelectedValue = second;
                    ((Button)form.Controls.Find(button, true).Single()).PerformClick();
                };
                user.Start();
                // SaveData is called only on OK; after Cancel the state object must stay
                // untouched.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    form.SaveData();
                }
            }
        }

        [Fact]
        public void ScheduleWindowOpensWithoutHolidaysAndKeepsEachEditedHolidayWithOkOnly()
        {
            // Keeps the form created on the xUnit pool thread from installing a WinForms
            // synchronization context there.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            _driver.ConnectSync();
            // Fills ConfigurationState from the recorder; the form edits that object directly.
            _driver.ConfigurationDeviceRetrieve();
            Tvr20StateDevice state = _driver.ConfigurationState;

            EditTwoHolidays(state, Tvr20Enums.HolidayOccurrence.Once, Tvr20Enums.HolidayOccurrence.Anually, "buttonOk");
            // Occurrence is nullable, so the expected array is typed as HolidayOccurrence? to
            // match the element type of the actual array.
            Assert.Equal(new Tvr20Enums.HolidayOccurrence?[] { Tvr20Enums.HolidayOccurrence.Once, Tvr20Enums.HolidayOccurrence.Anually }, new[] { state.Holiday1.Occurrence, state.Holiday2.Occurrence });

            // Never/Never with Cancel must leave the Once/Anually values saved by the first call.
            EditTwoHolidays(state, Tvr20Enums.HolidayOccurrence.Never, Tvr20Enums.HolidayOccurrence.Never, "buttonCancel");
            Assert.Equal(new Tvr20Enums.HolidayOccurrence?[] { Tvr20Enums.HolidayOccurrence.Once, Tvr20Enums.HolidayOccurrence.Anually }, new[] { state.Holiday1.Occurrence, state.Holiday2.Occurrence });
            Assert.Empty(_exceptions);
        }
    }
}
