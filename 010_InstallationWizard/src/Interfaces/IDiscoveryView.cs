using CommonUtilities.Data;
using CommonUtilities.Interfaces;

namespace InstallationWizard.Interfaces
{
    /// <summary>
    /// The discovery view: the presenter reports panels found and lost, and the results of the
    /// ping and web-service checks it runs for them. Calls come from worker threads.
    /// </summary>
    public interface IDiscoveryView : IView
    {
        void ReportPanelDiscovered(Panel panel);

        void ReportPanelLost(Panel panel);

        void ReportPingStatus(Panel panel);

        void ReportWebserviceConnectionStatus(Panel panel);
    }
}
