/*
 * Checks that HalFacade delivers a driver's LogWarning to the subscriber on the thread that
 * created the facade. The facade is built on an STA thread that carries a WinForms synchronization
 * context and runs a message loop. The test thread then calls a synchronous connection test
 * against a refused loopback port. The finally block posts ExitThread to that loop and joins the
 * thread so it does not outlive the test.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FenvoBex.Hal.Tests
{
    public class HalFacadeEventTests
    {
        private static int ClosedTcpPort()
        {
            // Port 0 gets a free port from the OS; stopping the listener right away leaves nothing
            // listening, so a connection to it is refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// The facade lives on a WinForms UI thread; a driver's warning (its connection test to a
        /// closed port on 127.0.0.1 is refused) must reach the subscriber on that thread.
        /// </summary>
        [Fact]
        public void DriverWarning_ReachesTheSubscriber_OnTheThreadThatCreatedTheFacade()
        {
            HalFacade hal = null;
            SynchronizationContext uiContext = null;
            var uiThreadId = 0;
            var ready = new ManualResetEvent(false);
            var uiThread = new Thread(() =>
            {
                // Installed before the facade is constructed, so the facade runs on a thread that
                // has this context.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                uiContext = SynchronizationContext.Current;
                uiThreadId = Thread.CurrentThread.ManagedThreadId;
                hal = new HalFacade();
                ready.Set();
                // Runs the message loop that the posted warning and, later, ExitThread are
                // processed on.
                Application.Run();
            });
            // WinForms requires an STA thread.
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            Assert.True(ready.WaitOne(TimeSpan.FromSeconds(10)));

            try
            {
                string warning = null;
                var handlerThreadId = 0;
                var device = new Device { Type = DeviceType.EncoderAxis, Title = "Test encoder", Address = "127.0.0.1", Port = ClosedTcpPort() };
                hal.LogWarning += text =>
                {
                    warning = text;
                    handlerThreadId = Thread.CurrentThread.ManagedThreadId;
                };

                // The warning is expected to have run on the UI thread before TestConnectionSync
                // returns, since the asserts below check it without waiting.
                Assert.False(hal.TestConnectionSync(device));

                Assert.NotNull(warning);
                // The warning text starts with the device title.
                Assert.StartsWith("Test encoder", warning);
                Assert.Equal(uiThreadId, handlerThreadId);
            }
            finally
            {
                // Posted through the UI context, because ExitThread ends the message loop of the
                // thread that calls it.
                uiContext.Post(state => Application.ExitThread(), null);
                uiThread.Join(TimeSpan.FromSeconds(10));
            }
        }
    }
}
