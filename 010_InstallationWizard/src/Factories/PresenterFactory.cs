using CommonUtilities.Interfaces;
using InstallationWizard.Model;
using InstallationWizard.Presenter;

namespace InstallationWizard.Factories
{
    /// <summary>
    /// Hands every page the one presenter of the wizard, pointed at that page.
    /// </summary>
    public class PresenterFactory
    {
        private static InstallationWizardPresenter _presenter;

        /// <summary>
        /// The presenter as it is, for pages that take no callbacks.
        /// </summary>
        public static InstallationWizardPresenter GetPresenter()
        {
            return _presenter;
        }

        public static InstallationWizardPresenter GetPresenter(IView view)
        {
            if (_presenter == null)
            {
                _presenter = new InstallationWizardPresenter(view,
                    new InstallationWizardModel(WebServiceFactory.GetWebService(), DiscoveryFactory.GetDiscoveryService()));
                _presenter.FilterByPanelType = App.FilterByPanelType;
                _presenter.UseDefaultProxy = App.UseDefaultProxy;
            }
            else
            {
                _presenter.View = view;
            }

            return _presenter;
        }
    }
}
