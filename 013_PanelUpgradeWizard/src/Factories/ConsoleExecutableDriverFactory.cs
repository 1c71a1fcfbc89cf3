/*
 * Builds a driver for running a console executable and keeps the most recently built one for later
 * retrieval.
 */
using System.Reflection;
using PanelUpgradeWizard.Model;

namespace PanelUpgradeWizard.Factories
{

	class ConsoleExecutableDriverFactory
	{
		private static Model.ConsoleExecutableDriver _consoleExecutableDriver;

		public static ConsoleExecutableDriver GetConsoleExecutableDriver()
		{
			// Returns the driver from the last two-argument call, or null if none has been made.
			return _consoleExecutableDriver;
		}

		public static ConsoleExecutableDriver GetConsoleExecutableDriver(string ExecutableName, string Arguments)
		{
			_consoleExecutableDriver                   = new Model.ConsoleExecutableDriver();
			_consoleExecutableDriver.ExecutableName    = ExecutableName;
			_consoleExecutableDriver.Arguments         = Arguments;
			// The working directory is the folder containing the running assembly.
			_consoleExecutableDriver.WorkingDirectory  = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			return _consoleExecutableDriver;
		}
	}
}
