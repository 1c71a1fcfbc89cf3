namespace PanelUpgradeWizard.Model
{
	/// <summary>
	/// Raised for each line the console program writes (the line is null when a stream closes).
	/// </summary>
	public delegate void NewConsoleLineHandler(object sender, NewConsoleLineArgs e);

	/// <summary>
	/// Raised once the console program has exited, with its exit code.
	/// </summary>
	public delegate void ExecutionTerminationHandler(object sender, ExecutionTerminationArgs e);
}
