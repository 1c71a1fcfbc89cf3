/*
 * Holds a single presenter that is shared by every caller. Each overload creates it on the first
 * call, passing only its own argument to the constructor. On any later call, the overload instead
 * replaces the matching view, callback, active-off dialog or shutdown handler on the existing
 * presenter. Each role therefore holds whichever object was passed most recently for that role.
 */
using PanelUpgradeWizard.Interfaces;
using PanelUpgradeWizard.Presenter;
using IActiveOffDialog = PanelUpgradeWizard.Interfaces.IActiveOffDialog;

namespace PanelUpgradeWizard.Factories
{
	public class PresenterFactory
	{
		private static PanelUpgradeWizardPresenter _presenter;

		public static PanelUpgradeWizardPresenter GetPresenter(CommonUtilities.Interfaces.IView view)
		{
			if (_presenter == null)
			{
				_presenter = new PanelUpgradeWizardPresenter(view);
			}
			else
			{
				// Replaces the view set by any earlier call; the other roles are left as they are.
				_presenter.View = view;
			}

			return _presenter;
		}

		public static PanelUpgradeWizardPresenter GetPresenter(ICallBack callBack)
		{
			if (_presenter == null)
			{
				_presenter = new PanelUpgradeWizardPresenter(callBack);
			}
			else
			{
				_presenter.CallBack = callBack;
			}
			return _presenter;
		}

		public static PanelUpgradeWizardPresenter GetPresenter(PanelUpgradeWizard.Interfaces.IActiveOffDialog activeOffDialog)
		{
			if (_presenter == null)
			{
				_presenter = new PanelUpgradeWizardPresenter(activeOffDialog);
			}
			else
			{
				_presenter.ActiveOffDialog = activeOffDialog;
			}
			return _presenter;
		}

		public static PanelUpgradeWizardPresenter GetPresenter(IShutdown shutdown)
		{
			if (_presenter == null)
			{
				_presenter = new PanelUpgradeWizardPresenter(shutdown);
			}
			else
			{
				_presenter.Shutdown = shutdown;
			}
			return _presenter;
		}
	}
}
