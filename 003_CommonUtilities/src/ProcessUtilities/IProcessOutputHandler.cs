namespace CommonUtilities.ProcessUtilities
{
    /// <summary>
    /// Interface for use by classes that run a console process to pass information
    /// back to the main thread.
    /// </summary>
    public interface IProcessOutputHandler
    {
        /// <summary>
        /// Returns the delegate to process exit code strings in this callback object.
        /// </summary>
        ConsoleExecutableDriver.ExecutionTerminationHandler GetExecutionTermination();

        /// <summary>
        /// Returns the delegate to process there output lines as they appear in this callback object.
        /// </summary>
        ConsoleExecutableDriver.NewConsoleLineHandler GetNewConsoleLine();

        /// <summary>
        /// Since the process driver is custom created and executed passing the corresponding driver allows
        /// the callback to change it over there if needed.
        /// </summary>
        void SetConsoleExecutableDriver(ConsoleExecutableDriver conExecDrv);
    }
}
