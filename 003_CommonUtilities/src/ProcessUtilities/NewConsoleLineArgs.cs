/*
 * Carries one output line from ConsoleExecutableDriver to NewConsoleLine handlers, trimmed with
 * tabs and newlines removed; it may be null.
 */
using System;

namespace CommonUtilities.ProcessUtilities
{
    public class NewConsoleLineArgs : EventArgs
    {
        public NewConsoleLineArgs( string newConsoleLine )
        {
            NewConsoleLine = newConsoleLine;
        }

        public string NewConsoleLine { get; set; }
    }
}
