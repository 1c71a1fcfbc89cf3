using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CommonUtilities.ProcessUtilities
{
    public static class ProcessUtilities
    {
        /*
         *      LaunchConsoleProgram
         *      
         *      Summary: Executes the command and arguments passed and captures all console output to the
         *      stdout and sederr streams sent by the command.  
         *      
         *      Notes: command: needs to include the path of the program and the extension
         *               i.e gets "C:\\?????\\XXXXXX.EXE" and not "XXXXXX"
         *             args: are the arguments to use for the command and must be passed as a single string
         *              i.e gets "-debug -log "C:\\??????\\xxxx.log" and not a string array like
         *              {-debug, -log, "C:\\??????\\xxxx.log"}
         *              These will be quoted based on using ProcessStartInfo arguments
         *              
         *      Returns: true if the program finished (within the timeout, if one is given) with exit code 0.
         */
        public static bool LaunchConsoleProgram(string command, string args, IProcessOutputHandler processOutputHandler,
            int timeout = -1, bool isBackground=false)
        {
            // Stays true when no timeout is given, so the result then depends only on ExitCode.
            bool launchSucceeded = true;

            try
            {
                ConsoleExecutableDriver consoleDriver = new ConsoleExecutableDriver(command, args);

                // Set the driver so that the EventHandler can be async
                processOutputHandler.SetConsoleExecutableDriver(consoleDriver);

                // Setup console event handling
                ConsoleExecutableDriver.ExecutionTerminationHandler executionTerminationHandler = processOutputHandler.GetExecutionTermination();
                ConsoleExecutableDriver.NewConsoleLineHandler newConsoleLineHandler = processOutputHandler.GetNewConsoleLine();

                // The event is always created so that ExitCode is read only after the program finishes.
                consoleDriver.TerminationEvent = new AutoResetEvent(false);

                if (executionTerminationHandler != null)
                {
                    consoleDriver.ExecutionTermination += executionTerminationHandler;
                }

                if (newConsoleLineHandler != null)
                {
                    consoleDriver.NewConsoleLine += newConsoleLineHandler;
                }

                // Initiate process
                consoleDriver.Launch(isBackground);

                if (timeout >= 0)
                {
                    // A timeout of 0 tests once without waiting; on timeout the program keeps
                    // running and false is returned.
                    launchSucceeded = consoleDriver.TerminationEvent.WaitOne(timeout);
                }
                else
                {
                    consoleDriver.TerminationEvent.WaitOne();
                }

                // if process launched and executed, check passed error etc.
                if (launchSucceeded)
                {
                    launchSucceeded = consoleDriver.ExitCode == 0;
                }
            }
            catch
            {
                launchSucceeded = false;
            }

            return launchSucceeded;
        }

        /// <summary>
        /// Kills every process with that name, not only ones started here; Kill throws if a process
        /// has already exited or cannot be accessed.
        /// </summary>
        public static void KillConsoleProgram(string processName)
        {
            // trim off any extension in the name
            Process[] consoleList = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processName));

            foreach (Process proc in consoleList)
            {
                proc.Kill();
            }
        }

    }
}
