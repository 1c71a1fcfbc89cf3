using InstallationWizard.Data;

namespace InstallationWizard
{
    /// <summary>
    /// The wizard's pages in the order they are shown. The values are the view numbers of
    /// InstallationWizardConstants, so a page can set MainFramePage.CurrentView to either.
    /// </summary>
    public enum NavigationViewPage
    {
        Introduction = InstallationWizardConstants.INTRODUCTION_VIEW,
        PanelDiscoveryView = InstallationWizardConstants.PANEL_DISCOVERY_VIEW,
        LoginView = InstallationWizardConstants.LOGIN_VIEW,
        DateTimeView = InstallationWizardConstants.DATE_TIME_VIEW,
        NetworkConfigurationView = InstallationWizardConstants.NETWORK_CONFIGURATION_VIEW,
        CompletePageView = InstallationWizardConstants.CONFIGURATION_GUIDE_VIEW,
        ConfigFinished = InstallationWizardConstants.FINISH_VIEW
    }
}
