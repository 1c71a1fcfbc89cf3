using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

/*
 *  This class was ported from core utilities command line, modified to:
 *  
 *      1. Callback when console output is received, instead of reading the
 *         output lines after the process object has been terminated.  This allows
 *         us to more easily interact with long running processes.
 *         
 *      2. Includes a flag to allow execution in either the foreground (blocking) or
 *         the background (non-blocking).
 */

namespace CommonUtilities.ProcessUtilities
{
    public class ConsoleExecutableDriver
    {
        private readonly object conOutLinesSyncObject = new object();

        #region Delegates and Events

        public delegate void NewConsoleLineHandler(object sender, NewConsoleLineArgs e);

        public event NewConsoleLineHandler NewConsoleLine;

        public delegate void ExecutionTerminationHandler(object sender, ExecutionTerminationArgs e);

        public event ExecutionTerminationHandler ExecutionTermination;

        #endregion

        public string ExecutableName { get; set; }

        public string Arguments { get; set; }

        public List<string> ConsoleOutputLines { get; set; }

        public string WorkingDirectory { get; set; }

        public AutoResetEvent TerminationEvent { get; set; }

        public int ExitCode { get; set; }

        public ConsoleExecutableDriver(string executableName, string arguments)
        {
            ExecutableName = executableName;
            Arguments = arguments;
            // By default, use the currently-executing directory
            WorkingDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Runs the program on its own thread; with isBackground false that thread keeps the host
        /// process alive until the program exits.
        /// </summary>
        public void Launch( bool isBackground=false )
        {
            Thread executionThread = new Thread(() =>
            {

                Process process = new Process();
                
                // Gets output lines
                ConsoleOutputLines = new List<string>();

                // Begin executable within command line
                process.StartInfo.WorkingDirectory = WorkingDirectory;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                process.EnableRaisingEvents = true;

                process.StartInfo.FileName = ExecutableName;
                process.StartInfo.Arguments = Arguments;

                // Stdout and stderr share one handler, so their lines interleave in arrival order
                // with no marker of which stream they came from.
                process.ErrorDataReceived += NewConsoleLineReceived;
                process.OutputDataReceived += NewConsoleLineReceived;
                
                try
                {
                    process.Start();
                }
                catch (System.Exception)
                {
                    // Not started: a non-zero code, so a waiter does not take it for success.
                    ExitCode = -1;
                    process.Close();
                    if (TerminationEvent != null)
                    {
                        TerminationEvent.Set();
                    }
                    return;
                }
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();   

                // We need to wait for the process to complete
                process.WaitForExit();

                // Flush output
                process.CancelOutputRead();
                process.CancelErrorRead();

                process.ErrorDataReceived -= NewConsoleLineReceived;
                process.OutputDataReceived -= NewConsoleLineReceived;

                // ExitCode is set before the termination event is raised and before
                // TerminationEvent is signalled, so waiters always read the final code.
                ExitCode = process.ExitCode;

                if (ExecutionTermination != null)
                {
                    ExecutionTerminationArgs terminationArgs =
                        new ExecutionTerminationArgs(process.ExitCode);
                    ExecutionTermination(this, terminationArgs);
                }

                // Close releases the process handle; process.ExitCode must not be read after this.
                process.Close();

                if (TerminationEvent != null)
                {
                    TerminationEvent.Set();
                }

            });
            executionThread.IsBackground = isBackground;
            executionThread.Start();
        }

        private void NewConsoleLineReceived(object sender, DataReceivedEventArgs e)
        {
            string outputLine = e.Data;

            // Null Data marks end of stream and is still passed on or stored as a null entry.
            if (outputLine != null)
            {
                outputLine = outputLine.Trim();

                // Remove the tabs and returns output from a Console and instead use the carriage returns
                outputLine = outputLine.Replace("\t", "");
                outputLine = outputLine.Replace("\n", "");
            }


            // Lines are kept in ConsoleOutputLines only when no NewConsoleLine subscriber exists;
            // with a subscriber, the list stays empty.
            if (NewConsoleLine == null)
            {
                lock (conOutLinesSyncObject)
                {
                    // Append NEW output line to the end-of-list
                    ConsoleOutputLines.Add(outputLine);
                }
            }
            else
            {
                NewConsoleLineArgs newConLineArgs = new NewConsoleLineArgs(outputLine);
                NewConsoleLine(this, newConLineArgs);
            }
        }

        public void ClearConsoleEvents(ExecutionTerminationHandler executionTerminationHandler,
                                       NewConsoleLineHandler newConsoleLineHandler)
        {
            if (executionTerminationHandler != null)
            {
                ExecutionTermination -= executionTerminationHandler;
            }

            if (newConsoleLineHandler != null)
            {
                NewConsoleLine -= newConsoleLineHandler;
            }
        }
    }
}
