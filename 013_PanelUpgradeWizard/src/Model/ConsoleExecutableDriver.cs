using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace PanelUpgradeWizard.Model {

    /// <summary>
    /// EventArgs class for NewConsoleLine events.
    /// </summary>
    public class NewConsoleLineArgs : EventArgs {

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="newConsoleLine">The new console line to store.</param>
        public NewConsoleLineArgs(string newConsoleLine) {
            // The line may be null. This happens for the final callback when a stream closes.
            NewConsoleLine = newConsoleLine;
        }

        /// <summary>
        /// Most recently caught console line.
        /// </summary>
        public string NewConsoleLine { get; set; }
    }

    /// <summary>
    /// EventArgs class for ExecutionTermination events. Stores the process return code.
    /// </summary>
    public class ExecutionTerminationArgs : EventArgs {

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="returnCode">Process return code.</param>
        public ExecutionTerminationArgs(long returnCode) {
            ReturnCode = returnCode;
        }

        /// <summary>
        /// Process return code.
        /// </summary>
        public long ReturnCode { get; set; }
    }

    /// <summary>
    /// Runs a console program.
    /// </summary>
    internal class ConsoleExecutableDriver {

        /// <summary>
        /// Name of process executable, including extension.
        /// </summary>
        public string ExecutableName { get; set; }

        /// <summary>
        /// Process' arguments (appended to <see cref="ExecutableName"/>).
        /// </summary>
        public string Arguments { get; set; }

        /// <summary>
        /// Contains the executable's output lines.
        /// </summary>
        public List<string> ConsoleOutputLines { get; set; }

        /// <summary>
        /// Working directory for the subprocess to use.
        /// </summary>
        public string WorkingDirectory { get; set; }

        /// <summary>
        /// Return code from executable.
        /// </summary>
        public int ExitCode { get; set; }

        /// <summary>
        /// EventHandler for when it catches a new console line.
        /// </summary>
        public event NewConsoleLineHandler NewConsoleLine;

        /// <summary>
        /// EventHandler for process termination.
        /// </summary>
        public event ExecutionTerminationHandler ExecutionTermination;

        /// <summary>
        /// For use in a synchronous context. If you use Launch, this must be set so it can know when the execution completes.
        /// </summary>
        public AutoResetEvent TerminationEvent { get; set; }

        /// <summary>
        /// Launch the process asynchronously. It it recommended that you subscribe to the events.
        /// </summary>
        public void Launch() {
            // Each call starts a new thread and replaces ConsoleOutputLines. Overlapping launches
            // therefore share one list, one ExitCode and one set of events.
            Thread runner = new Thread(() => {
                // Instanziate process
                Process executableProcess = new Process();

                // Define output lines list
                ConsoleOutputLines = new List<string>();

                // Configure to work with us
                executableProcess.StartInfo.WorkingDirectory = WorkingDirectory;
                // Redirecting output and error requires UseShellExecute to be false.
                // CreateNoWindow keeps a console window from showing during the upgrade.
                executableProcess.StartInfo.UseShellExecute = false;
                executableProcess.StartInfo.RedirectStandardOutput = true;
                executableProcess.StartInfo.RedirectStandardError = true;
                executableProcess.StartInfo.CreateNoWindow = true;
                executableProcess.EnableRaisingEvents = true;

                // Full path to executable (a bare name is taken from the working directory, the
                // program's folder, where Windows also finds it; Mono looks up no bare names)
                executableProcess.StartInfo.FileName = Path.Combine(WorkingDirectory ?? "", ExecutableName);

                // Arguments to command line
                executableProcess.StartInfo.Arguments = Arguments;

                executableProcess.ErrorDataReceived += NewConsoleLineReceived;
                executableProcess.OutputDataReceived += NewConsoleLineReceived;

                // Start
                try {
                    executableProcess.Start();
                } catch (Exception) {
                    // Not started: a non-zero code, so a waiter does not take it for success.
                    ExitCode = -1;
                    executableProcess.Close();
                    if (TerminationEvent != null) {
                        TerminationEvent.Set();
                    }
                    return;
                }

                // Receive bursts of data from the process' STDOUT.
                // NewConsoleLineReceived should catch it
                executableProcess.BeginOutputReadLine();
                // Both streams are read asynchronously, so neither pipe fills up and stalls the
                // tool while the other one is being read.
                executableProcess.BeginErrorReadLine();

                // Wait for it to exit
                executableProcess.WaitForExit();

                // Manually close async bursts of data (after we receive the exit code)
                // Avoids exceptions in StreamRead.ReadBuffer
                executableProcess.CancelOutputRead();
                // Both reads are cancelled only after WaitForExit() returns, so line callbacks may
                // still arrive up to this point. Unhooking the handlers next keeps any later
                // callback from reaching this object.
                executableProcess.CancelErrorRead();

                // Unregister output event handler since the process died
                executableProcess.ErrorDataReceived -= NewConsoleLineReceived;
                executableProcess.OutputDataReceived -= NewConsoleLineReceived;

                // Get exit code
                ExitCode = executableProcess.ExitCode;

                // ExecutionTermination is raised on the runner thread, before Close() and before
                // TerminationEvent is set. Windows Forms subscribers therefore have to marshal
                // onto the UI thread.
                if (ExecutionTermination != null) {

                    // If we have an event subscriber, raise the event
                    ExecutionTerminationArgs eventArgs = new ExecutionTerminationArgs(executableProcess.ExitCode);
                    ExecutionTermination(this, eventArgs);
                }

                // Close process, it's no longer viable
                executableProcess.Close();

                // If this executable was run synchronously, we can now continue execution
                if (TerminationEvent != null) {
                    // A caller waiting on TerminationEvent resumes only after ExitCode has been
                    // stored and ExecutionTermination has finished. If Start() throws, it is set
                    // with ExitCode -1.
                    TerminationEvent.Set();
                }
            });

            // Launch() returns at once. ExitCode and ConsoleOutputLines are only meaningful after
            // termination has been signalled.
            runner.Start();
        }

        /// <summary>
        /// For internal use only. This catches the process output lines and appends it to a list and fires the NewConsoleLine event, if someone
        /// subscribed.
        /// </summary>
        private void NewConsoleLineReceived(Object sender, DataReceivedEventArgs e) {

            // Trim new text
            string line = e.Data;
            // e.Data is null when a redirected stream closes. That null is passed on untrimmed, so
            // list readers and subscribers must allow for a null entry.
            if (line != null) {
                line = line.Trim();
                // Tabs are removed anywhere in the line, not only at its ends. For example, "a\tb
                // " becomes "ab".
                line = line.Replace("\t", "");
                line = line.Replace("\n", "");
            }

            // With no NewConsoleLine subscriber, lines go only to ConsoleOutputLines; with a
            // subscriber, they go only to the event and the list stays empty. Output and error
            // lines share this handler, so both end up in one stream.
            if (NewConsoleLine == null) {
                // Append to string[] result if we have no event subscriber
                lock (ConsoleOutputLines) {
                    ConsoleOutputLines.Add(line);
                }
            } else {
                // Else, raise it
                NewConsoleLineArgs eventArgs = new NewConsoleLineArgs(line);
                NewConsoleLine(this, eventArgs);
            }
        }
    }
}
