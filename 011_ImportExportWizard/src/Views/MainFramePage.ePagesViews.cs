using ImportExportWizard.Data;

namespace ImportExportWizard.Views
{
    public partial class MainFramePage
    {
        /// <summary>
        /// The wizard's pages in the order they are shown; the values are the view numbers of
        /// ImportExportConstants.
        /// </summary>
        public enum ePagesViews
        {
            Introduction = ImportExportConstants.INTRODUCTION_VIEW,
            Login = ImportExportConstants.LOGIN_VIEW,
            Operation = ImportExportConstants.OPERATION_VIEW,
            Import = ImportExportConstants.IMPORT_VIEW,
            Export = ImportExportConstants.EXPORT_VIEW,
            Progress = ImportExportConstants.PROGRESS_VIEW
        }
    }
}
