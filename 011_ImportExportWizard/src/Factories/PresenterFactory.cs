using CommonUtilities.Interfaces;
using ImportExportWizard.Presenter;

namespace ImportExportWizard.Factories
{
    /// <summary>
    /// Will handle all presenter objects for login, about box, and import export edit view.
    /// </summary>
    public class PresenterFactory
    {
        /// <summary>
        /// Presenter used by import export views.
        /// </summary>
        private static ImportExportWizardPresenter mPresenter;

        /// <summary>
        /// Will return the current presenter.
        /// </summary>
        /// <returns>An instanceof ImportExportWizardPresenter</returns>
        public static ImportExportWizardPresenter GetPresenter()
        {
            return mPresenter;
        }

        /// <summary>
        /// Returns a reference of a current presenter, or a new one if it was never created before and will update the view for the presenter.
        /// </summary>
        /// <param name="view">The view that will be associated with the presenter create or used.</param>
        /// <returns>Returns a presenter for ImportExportWizard views.</returns>
        public static ImportExportWizardPresenter GetPresenter(IView view)
        {
            // There is a single presenter for the app; later calls only point it at the new view.
            if (mPresenter == null)
            {
                mPresenter = new ImportExportWizardPresenter(view);
            }
            else
            {
                mPresenter.View = view;
            }

            return mPresenter;
        }
    }
}
