namespace PanelUpgradeWizard.Interfaces
{
	/// <summary>
	/// Closes the wizard once a shutdown the user asked for may go ahead.
	/// </summary>
	public interface IShutdown
	{
		void Shutdown();
	}
}
