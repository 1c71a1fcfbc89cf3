using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using ElrevexSvr;
using Microsoft.Win32;
using Xunit;

namespace FenvoBex.Hal.Vendors.Elrevex.Tests
{
    /// <summary>
    /// One SVR recorder for the tests: the RTSP stand-in server on a free 127.0.0.1 port (also the service port
    /// the HalSvrDriver.dll stand-in logs in to, account admin/admin) and the SVR SDK marked installed in a test-local registry.
    /// </summary>
    public class SvrRecorderFixture : IDisposable
    {
        public const string SdkKey = @"SOFTWARE\Wow6432Node\Elrevex\LNV Suite Client Runtime Installer";

        public RtspStandInServer Server { get; }

        public SvrRecorderFixture()
        {
            var registry = Path.Combine(Path.GetTempPath(), "elrevex-tests-registry-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Registry.LocalMachine.CreateSubKey(SdkKey).Close();

            Server = new RtspStandInServer(0);
            Environment.SetEnvironmentVariable("ELREVEX_SVR_PORT", Server.Port.ToString());
        }

        public Device NewDevice()
        {
            return new Device { Type = DeviceType.Svr, Title = "SVR", Address = "127.0.0.1", Port = Server.Port,
                                UserName = "admin", Password = "admin" };
        }

        /// <summary>A connected driver with the recorder's configuration read.</summary>
        public SvrDriver Connect()
        {
            var driver = new SvrDriver(NewDevice());
            driver.ConnectSync();
            driver.Device.IsConnected = true;
            return driver;
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        // Controls of the HalSvrDriver.dll stand-in (the recorder raising an alarm, the PTZ it last received).
        [DllImport("HalSvrDriver.dll")]
        public static extern int SvrStandIn_RaiseEvent(int channelId, int alarmType);

        [DllImport("HalSvrDriver.dll")]
        public static extern int SvrStandIn_GetLastMove(int channelId, out int pan, out int tilt, out int zoom, out int preset);

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>The test classes share one recorder and run one after another (its state is process-wide).</summary>
    [CollectionDefinition("SVR recorder")]
    public class SvrRecorderCollection : ICollectionFixture<SvrRecorderFixture>
    {
    }
}
