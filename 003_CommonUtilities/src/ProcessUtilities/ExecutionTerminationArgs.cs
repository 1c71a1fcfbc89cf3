/*
 * Carries the process exit code that ConsoleExecutableDriver passes to its ExecutionTermination
 * handlers.
 */
using System;

namespace CommonUtilities.ProcessUtilities
{
    public class ExecutionTerminationArgs : EventArgs
    {
        public ExecutionTerminationArgs(long returnCode)
        {
            ReturnCode = returnCode;
        }

        public long ReturnCode { get; set; }
    }
}
