using ImportExportWizard.Interfaces;
using ImportExportWizard.Reports;

namespace ImportExportWizard.Factories
{
    /// <summary>
    /// Returns a report object.
    /// </summary>
    public class ReportFactory
    {
        /// <summary>
        /// A reports object.
        /// </summary>
        private static IReports mReports;

        /// <summary>
        /// Gets the GenerateReports object.
        /// </summary>
        /// <returns>An instance to the GenerateReports object.</returns>
        public static IReports GetReportsInstance()
        {
            if (mReports == null)
            {
                mReports = new GenerateReport();
            }

            return mReports;
        }
    }
}
