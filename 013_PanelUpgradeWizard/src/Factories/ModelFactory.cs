/*
 * Creates the wizard model on the first call and returns that same instance on every later call.
 */
using CommonUtilities.Resources;
using PanelUpgradeWizard.Model;
using PanelUpgradeWizard.Resources;

namespace PanelUpgradeWizard.Factories
{
	class ModelFactory
	{
		private static PanelUpgradeWizardModel _model;

		public static PanelUpgradeWizardModel GetModel()
		{
			if (_model == null)
			{
				_model = new PanelUpgradeWizardModel();
			}
			return _model;
		}
	}
}
