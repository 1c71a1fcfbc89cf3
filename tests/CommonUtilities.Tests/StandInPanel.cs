/*
 * Starts the PanelStandIn executable under mono as a separate process on a chosen loopback port.
 * It keeps the process's output pipes drained and waits until the port accepts connections before
 * the constructor returns. Tests read Address and Port, and disposing kills the process. FreePort
 * supplies a port the operating system reports as unused at that moment.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CommonUtilities.Tests
{
    /// <summary>
    /// Runs the stand-in panel (stubs/PanelStandIn, from its build output) on 127.0.0.1 and stops it when disposed.
    /// </summary>
    public sealed class StandInPanel : IDisposable
    {
        public const string User = "admin";
        public const string Password = "demo";

        private readonly Process _panel;

        public int Port { get; private set; }

        /// <summary>The panel address as the wizards pass it to ElrevexClientWrapper.</summary>
        public string Address
        {
            get { return "127.0.0.1:" + Port; }
        }

        public StandInPanel() : this(FreePort())
        {
        }

        internal StandInPanel(int port)
        {
            Port = port;
            // The trimmed build directory's parent names the configuration. For example,
            // ".../bin/Debug/net48/" trims to ".../bin/Debug/net48"; its directory is
            // ".../bin/Debug", and the file name of that is "Debug".
            string binDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string configuration = Path.GetFileName(Path.GetDirectoryName(binDir));
            string root = binDir;
            // The loop climbs one directory per step until it reaches the folder holding
            // FrontEnd.sln, from which the panel's build output path is built.
            while (!File.Exists(Path.Combine(root, "FrontEnd.sln")))
                root = Path.GetDirectoryName(root);
            string exe = Path.Combine(root, "stubs", "PanelStandIn", "bin", configuration, "net48", "PanelStandIn.exe");

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            _panel = Process.Start(start);
            // Both redirected streams are read asynchronously and discarded, so the child never
            // blocks on a full output pipe.
            _panel.OutputDataReceived += (s, e) => { };
            _panel.ErrorDataReceived += (s, e) => { };
            _panel.BeginOutputReadLine();
            _panel.BeginErrorReadLine();
            // The loop polls every 100 ms for at most 300 tries, about 30 s. When the limit is
            // reached it returns without error, and a panel that never came up shows only as
            // failing connections in the test.
            for (int i = 0; i < 300 && !CanConnect(Port); i++)
                Thread.Sleep(100);
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the OS assign a free port, which is read back from the local
            // endpoint before the listener is released.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static bool CanConnect(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // The process is killed only when still running. The wait is capped at 5 s, so
            // disposing never hangs on a process that will not exit.
            if (!_panel.HasExited)
                _panel.Kill();
            _panel.WaitForExit(5000);
            _panel.Dispose();
        }
    }
}
