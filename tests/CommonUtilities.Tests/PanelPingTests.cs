/*
 * Checks two helpers against real local endpoints. PanelPing's probe is tested against a
 * TcpListener the test opens and stops itself. LaunchConsoleProgram's answer is tested against
 * shell commands whose exit codes are known, with the test class passed in as its output handler.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CommonUtilities.General;
using CommonUtilities.ProcessUtilities;
using Xunit;

namespace CommonUtilities.Tests
{
    /// <summary>PanelPing connects to the panel's control port 3001 (on loopback addresses of their own, so no other test's port is hit).</summary>
    public class PanelPingTests
    {
        [Fact]
        public void AnswersTrueForAListeningPort()
        {
            // The listener is bound to 3001, while the address handed to the ping below names port
            // 8080. The test therefore passes only if the ping ignores that port and dials 3001 on
            // the host.
            TcpListener control = new TcpListener(IPAddress.Parse("127.0.0.3"), 3001);
            control.Start();
            // The finally block stops the listener even when the assertion fails, so the address
            // and port are free again for later runs.
            try
            {
                Assert.True(PanelPing.PerformPanelPortPing("127.0.0.3:8080", 2000));
            }
            finally
            {
                control.Stop();
            }
        }

        [Fact]
        public void AnswersFalseForAClosedPort()
        {
            // Nothing listens on this address, so the connection is refused and the ping must
            // answer false within its 500 ms limit.
            Assert.False(PanelPing.PerformPanelPortPing("127.0.0.4", 500));
        }
    }

    /// <summary>LaunchConsoleProgram answers true only for a program that ran and ended with exit code 0.</summary>
    public class LaunchConsoleProgramTests : IProcessOutputHandler
    {
        /// <summary>
        /// The handler members hand back no callbacks, so each launch is judged only by its boolean
        /// result.
        /// </summary>
        public ConsoleExecutableDriver.ExecutionTerminationHandler GetExecutionTermination() { return null; }

        public ConsoleExecutableDriver.NewConsoleLineHandler GetNewConsoleLine() { return null; }

        public void SetConsoleExecutableDriver(ConsoleExecutableDriver conExecDrv) { }

        /// <summary>
        /// The default of -1 is passed through unchanged; it is the value the WithoutTimeout test
        /// relies on.
        /// </summary>
        private bool Launch(string command, string args, int timeout = -1)
        {
            return CommonUtilities.ProcessUtilities.ProcessUtilities.LaunchConsoleProgram(command, args, this, timeout);
        }

        [Fact]
        public void WithoutTimeout_WaitsForTheExitCode()
        {
            Assert.True(Launch("/bin/sh", "-c \"sleep 1; exit 0\""));
            // The same one-second run fails only because of exit code 3, which shows that a
            // nonzero code alone turns the answer false.
            Assert.False(Launch("/bin/sh", "-c \"sleep 1; exit 3\""));
        }

        [Fact]
        public void MissingProgram_AnswersFalse()
        {
            // The launch runs on a pool thread so that a launch which never returns fails the test
            // after 30 s instead of stalling the whole run.
            Task<bool> launch = Task.Run(() => Launch("missing-program.exe", ""));
            Assert.True(launch.Wait(30000), "the launch did not return");
            Assert.False(launch.Result);
        }
    }
}
