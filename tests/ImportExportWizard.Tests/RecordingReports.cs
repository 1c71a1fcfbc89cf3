using System.Collections.Generic;
using System.Reflection;
using ImportExportWizard.Factories;
using ImportExportWizard.Interfaces;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// Takes the place of the HTML report (GenerateReport reads the culture from the WPF App, which
    /// Mono cannot load) and keeps what the model writes to it.
    /// </summary>
    public class RecordingReports : IReports
    {
        public readonly List<KeyValuePair<string, string>> ErrorRecords = new List<KeyValuePair<string, string>>();
        public readonly List<string> GeneralMessages = new List<string>();
        public int[] Counts;

        public string CsvFile { get; set; }
        public string HtmlFile { get; set; }
        public string ImagesDirectory { get; set; }

        public void SetBrandingData(string mainHeaderStart, string mainHeaderStop) { }
        public void WriteGeneralMessage(string message) { GeneralMessages.Add(message); }
        public void WriteErrorRecord(string error, string csvRecord) { ErrorRecords.Add(new KeyValuePair<string, string>(error, csvRecord)); }

        public void CreateReport(int recordsProcessed, int recordsFailed, int recordsSucceeded, int recordsInserted)
        {
            Counts = new[] { recordsProcessed, recordsFailed, recordsSucceeded, recordsInserted };
        }

        /// <summary>Makes ReportFactory hand out a new recording report.</summary>
        public static RecordingReports Install()
        {
            RecordingReports reports = new RecordingReports();
            typeof(ReportFactory).GetField("mReports", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, reports);
            return reports;
        }
    }
}
