/*
 * Gives each GE driver test a fresh GeDvrStandIn on loopback port 1024 with two recordings, a
 * Device pointing at it and a driver from the derived class's factory. xunit builds the class anew
 * for every test, so no state carries over. Dispose stops notifications and disconnects, and its
 * finally still disposes the recorder when either call throws. The helpers pick a port, make a
 * drawable Video, run a whole export and poll with a deadline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using FenvoBex.Hal;
using GeDvr;
using Xunit;

namespace GeDriver.Tests
{
    /// <summary>
    /// A GE driver against the recorder stand-in on 127.0.0.1:1024 (the port the GE notification
    /// handler connects back to).
    /// </summary>
    public abstract class GeTestBase : IDisposable
    {
        /// <summary>
        /// Fixed rather than free, so the classes that bind it share the "GeDvr" xunit collection,
        /// which keeps their tests from running at the same time.
        /// </summary>
        protected const int DevicePort = 1024;
        protected readonly GeDvrStandIn _dvr;
        protected readonly Device _device;
        protected readonly DeviceDriver _driver;

        protected GeTestBase(DeviceType type, byte unitId, string model, Func<Device, DeviceDriver> createDriver)
        {
            _dvr = new GeDvrStandIn(DevicePort, unitId, model, 4);
            // Both clips are relative to DateTime.Now, so they always lie in the past;
            // Recordings[0], the camera 0 alarm clip, is the one the tests seek into and export
            // from.
            _dvr.Recordings.Add(new Recording { Camera = 0, Start = DateTime.Now.AddHours(-2), End = DateTime.Now.AddHours(-1), Alarm = true });
            _dvr.Recordings.Add(new Recording { Camera = 1, Start = DateTime.Now.AddHours(-2), End = DateTime.Now.AddMinutes(-90), Motion = true });
            _dvr.Start();
            _device = new Device { Type = type, Address = "127.0.0.1", Port = DevicePort, Password = "1234", NotificationPort = FreePort() };
            _driver = createDriver(_device);
        }

        public virtual void Dispose()
        {
            try
            {
                _driver.NotificationsStop();
                _driver.DisconnectSync();
            }
            finally
            {
                _dvr.Dispose();
            }
        }

        /// <summary>
        /// Binding port 0 lets the OS choose an unused loopback port; the listener is stopped
        /// before returning so the caller can bind that port itself.
        /// </summary>
        protected static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        protected Video NewVideo(int camera)
        {
            return new Video(_device.Cameras[camera]) { DrawingSurface = new Panel { Size = new System.Drawing.Size(320, 240) } };
        }

        /// <summary>
        /// Exports every camera from 35 s to 65 s into the recordings through the facade, pausing it at once
        /// and going on from the paused state when asked; the range's start once the export completed.
        /// </summary>
        protected DateTime ExportBlocks(HalFacade hal, Device device, string path, bool pause)
        {
            List<Command> completed = new List<Command>();
            string state = null;
            hal.CommandVideoCompleted += (v, command) => { lock (completed) completed.Add(command); };
            hal.ExportVideoPaused += (v, paused, file) => state = paused;
            List<Video> videos = new List<Video>(device.Cameras.Select(c => new Video(c)));
            // Rounds the recording start down to whole seconds since the 1960 epoch before adding
            // 35 s, e.g. a start at 08:15:42.730 gives 08:16:17, so the range edges fall on whole
            // seconds.
            DateTime start = new DateTime(1960, 1, 1).AddSeconds((uint)(_dvr.Recordings[0].Start - new DateTime(1960, 1, 1)).TotalSeconds + 35);

            hal.ExportVideo(videos, path, start, start.AddSeconds(30));
            if (pause)
            {
                hal.ExportVideoPause(videos);
                // DoEvents runs on each poll so handlers posted to this thread's message loop can
                // set state.
                Assert.True(WaitFor(() => { Application.DoEvents(); return state != null; }, 30000));
                hal.ExportVideo(videos, path, start, start.AddSeconds(30), state);
            }

            Assert.True(WaitFor(() => { Application.DoEvents(); lock (completed) return completed.Contains(Command.ExportVideo); }, 30000));
            return start;
        }

        protected static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (condition())
                    return true;
                Thread.Sleep(50);
            }
            // One last check after the deadline, so a condition met during the final 50 ms sleep
            // still counts.
            return condition();
        }
    }
}
