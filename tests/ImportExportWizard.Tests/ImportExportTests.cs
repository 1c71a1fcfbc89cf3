/*
 * Drives the import/export presenter end to end against a StandInPanel. A class fixture logs the
 * presenter in once, and each test swaps in a fresh RecordingView, runs one DataSetTemplate
 * through ImportExportData and takes the completed Progress. Templates are built from header,
 * field and unique triples and point at a per-test temp folder that Dispose removes. Results are
 * checked three ways: the CSV written or read, the counts in Progress and in the installed
 * RecordingReports, and the persons and cards the web service returns afterwards. All tests share
 * the fixture's panel, so data one test adds, changes or deletes is visible to the others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Data;
using CommonUtilities.Tests;
using ImportExportWizard.Data;
using ImportExportWizard.Factories;
using ImportExportWizard.Presenter;
using ImportExportWizard.Resources;
using Xunit;

namespace ImportExportWizard.Tests
{
    /// <summary>
    /// The wizard's jobs through the presenter and model against the stand-in panel: export of
    /// persons with credentials to CSV, import of such a CSV (add and update), the error report of
    /// a bad record, and delete of persons.
    /// </summary>
    public class ImportExportTests : IClassFixture<ImportExportTests.LoggedIn>, IDisposable
    {
        /// <summary>
        /// The fixture's login and every FindUser, FindCard and AddUser call use this account, and
        /// the test constructor asserts that the login completed.
        /// </summary>
        private const string User = "admin";
        private const string Password = "demo";

        /// <summary>One stand-in panel the presenter has logged in to.</summary>
        public sealed class LoggedIn : IDisposable
        {
            /// <summary>
            /// This is a field initializer, so it runs before the constructor body and the panel
            /// exists before the login points at its Address. It is disposed with the fixture after
            /// the class's last test.
            /// </summary>
            public readonly StandInPanel StandIn = new StandInPanel();
            public readonly ImportExportWizardPresenter Presenter;
            public readonly Progress LoginProgress;

            public LoggedIn()
            {
                // This view only serves to take the login's first DisplayProgress, because each
                // test later replaces Presenter.View with its own.
                RecordingView view = new RecordingView();
                Presenter = new ImportExportWizardPresenter(view);
                // Only SelectedIPAddress is filled in on the bare panel, pointing the login at the
                // StandInPanel.
                Panel panel = new Panel(null);
                panel.SelectedIPAddress = StandIn.Address;
                // The new-password pair is left empty. Next takes the first DisplayProgress
                // report, which the test constructor asserts is complete.
                Presenter.LoginAsync(new Login(User, Password, "", ""), panel);
                LoginProgress = view.Next<Progress>("DisplayProgress");
            }

            public void Dispose()
            {
                StandIn.Dispose();
            }
        }

        private readonly ImportExportWizardPresenter _presenter;
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test works with a freshly
        /// installed recorder.
        /// </summary>
        private readonly RecordingReports _reports = RecordingReports.Install();
        /// <summary>
        /// The GUID in the name keeps runs from sharing files, and Dispose deletes the folder
        /// recursively.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "ImportExportWizard.Tests." + Guid.NewGuid().ToString("N"));

        public ImportExportTests(LoggedIn loggedIn)
        {
            // Every test relies on the shared login, so a failure here points at the fixture
            // rather than at the test's own job.
            Assert.True(loggedIn.LoginProgress.Complete);
            _presenter = loggedIn.Presenter;
            Directory.CreateDirectory(_directory);
        }

        public void Dispose()
        {
            Directory.Delete(_directory, true);
        }

        /// <summary>A template mapping the given columns (header, field, unique) in this order.</summary>
        private DataSetTemplate Template(ImportExportConstants.DATASET dataSet, string file, params object[] columns)
        {
            DataSetTemplate template = new DataSetTemplate(dataSet);
            // Only the export data set is marked as not an import, so every insert/update or
            // delete template counts as one.
            template.Import = dataSet != ImportExportConstants.DATASET.Export_PersonAndCard;
            // Dates in the CSV, whether read or written, use this format.
            // RecordWithBadDateGoesToErrorReport relies on a value that cannot parse with it.
            template.DateFormat = "yyyy-MM-dd";
            template.IncludeHeader = true;
            template.ExportImportDataFile = Path.Combine(_directory, file);
            // The photo test writes its image into the same folder and names it in the CSV by file
            // name alone.
            template.PhotoFilePath = _directory;
            // columns is read as flat triples. Six entries give two ColumnMaps, while a short tail
            // throws IndexOutOfRangeException and a wrongly typed entry throws
            // InvalidCastException.
            for (int i = 0; i < columns.Length; i += 3)
            {
                ColumnMap column = new ColumnMap();
                column.HeaderColumnName = (string)columns[i];
                column.SelectedMetaDataColumn = (string)columns[i + 1];
                column.Unique = (bool)columns[i + 2];
                // Maps are added in argument order, which the export test expects as the header
                // order.
                template.AddColumnMap(column);
            }
            return template;
        }

        private DataSetTemplate PersonAndCardTemplate(ImportExportConstants.DATASET dataSet, string file)
        {
            // First and Last are the unique columns. The import test updates the row for F2/L2
            // through them and inserts the unmatched new name.
            return Template(dataSet, file,
                "First", ImportExportConstants.FIRSTNAME, true,
                "Middle", ImportExportConstants.MIDDLENAME, false,
                "Last", ImportExportConstants.LASTNAME, true,
                "Card", ImportExportConstants.CREDENTIALID, false,
                "From", ImportExportConstants.ACTIVE_FROM, false,
                "Level", ImportExportConstants.ACCESS_LEVELS, false);
        }

        private Progress Run(DataSetTemplate template)
        {
            // The presenter is shared, so each run sets its own view before ImportExportData, and
            // Completed sees only this run's reports.
            RecordingView view = new RecordingView();
            _presenter.View = view;
            _presenter.ImportExportData(template);
            return view.Completed();
        }

        private static User FindUser(string firstname, string lastname)
        {
            // Only the first 1000 users from offset 0 are searched. FirstOrDefault gives null when
            // no name matches, which the bad-record and delete tests assert.
            return WebServiceFactory.GetWebService().GetUsers(User, Password, 1000, 0)
                                    .FirstOrDefault(u => u.person.firstname == firstname && u.person.lastname == lastname);
        }

        private static Card FindCard(string cardNumber)
        {
            return WebServiceFactory.GetWebService().GetCards(User, Password, 1000, 0).FirstOrDefault(c => c.cardNumber == cardNumber);
        }

        [Fact]
        public void ExportsPersonsWithCredentialsToCsv()
        {
            DataSetTemplate template = PersonAndCardTemplate(ImportExportConstants.DATASET.Export_PersonAndCard, "export.csv");
            Progress progress = Run(template);

            string[] lines = File.ReadAllLines(template.ExportImportDataFile);
            // Every field is written quoted, empty ones included, and the header follows the
            // template's column order.
            Assert.Equal("\"First\",\"Middle\",\"Last\",\"Card\",\"From\",\"Level\"", lines[0]);
            Assert.Contains("\"Administrator\",\"\",\"\",\"2\",\"2014-01-01\",\"Access Level 2\"", lines);
            Assert.Contains("\"F1\",\"M1\",\"L1\",\"\",\"\",\"\"", lines);
            // Each data line is one success, so the header is subtracted: a file of 5 lines means
            // 4 successes.
            Assert.Equal(lines.Length - 1, progress.TotalSuccesses);
            Assert.Equal(0, progress.TotalFailures);
            // Report counts are checked by position. Here the first and third equal the record
            // count and the second and fourth are zero.
            Assert.Equal(new[] { lines.Length - 1, 0, lines.Length - 1, 0 }, _reports.Counts);
            Assert.Equal(template.GetHTMLFilePath(), _reports.HtmlFile);
        }

        [Fact]
        public void ImportAddsNewAndUpdatesExistingPersons()
        {
            DataSetTemplate export = PersonAndCardTemplate(ImportExportConstants.DATASET.Export_PersonAndCard, "persons.csv");
            Run(export);
            string[] lines = File.ReadAllLines(export.ExportImportDataFile);
            for (int i = 0; i < lines.Length; ++i)
            {
                // Only F2's middle name changes, so the update shows through FindUser while the
                // other rows go back unchanged.
                lines[i] = lines[i].Replace("\"F2\",\"M2\",\"L2\"", "\"F2\",\"Changed\",\"L2\"");
            }
            // One new row is appended with a name no exported person has, which accounts for the
            // single insert.
            File.WriteAllLines(export.ExportImportDataFile, lines.Concat(new[] { "\"Ada\",\"\",\"Import\",\"7001\",\"2020-02-03\",\"Access Level 3\"" }));

            DataSetTemplate import = PersonAndCardTemplate(ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard, "persons.csv");
            Progress progress = Run(import);

            Assert.Equal(0, progress.TotalFailures);
            Assert.Equal(1, progress.TotalInserts);
            // lines holds the header plus the old rows, so its length equals the old rows plus the
            // appended one. For example, a header and 4 rows make 5, which matches 4 updates and 1
            // insert, all succeeding.
            Assert.Equal(lines.Length, progress.TotalSuccesses);
            Assert.Equal("Changed", FindUser("F2", "L2").person.middlename);
            User added = FindUser("Ada", "Import");
            Card card = FindCard("7001");
            // The new row's card must carry the id of the person the same row inserted.
            Assert.Equal(added.person.id, card.credential.personId);
            Assert.Equal(new DateTime(2020, 2, 3), card.credential.activeFrom);
            // A Level column of Access Level 3 is expected to land as 3 in accessGroup1.
            Assert.Equal(3, card.credential.accessGroup1);
        }

        [Fact]
        public void ImportOfRecordsWithPhotosReportsThemAsSucceeded()
        {
            DataSetTemplate import = Template(ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard, "photos.csv",
                "First", ImportExportConstants.FIRSTNAME, true,
                "Last", ImportExportConstants.LASTNAME, true,
                "Photo", ImportExportConstants.PERSON_PHOTO, false);
            // Both rows name this one file, so a single photo serves several persons.
            File.WriteAllBytes(Path.Combine(_directory, "face.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            // The header and fields are unquoted here, unlike the exported files, so the import
            // has to read both forms.
            File.WriteAllLines(import.ExportImportDataFile, new[] { "First,Last,Photo", "Pho,One,face.jpg", "Pho,Two,face.jpg" });

            Progress progress = Run(import);

            Assert.Equal(2, progress.TotalSuccesses);
            Assert.Equal(0, progress.RecordFailures);
            Assert.Empty(_reports.ErrorRecords);
            // The second person is the one checked: a set picture shows the file was read again
            // for a later record.
            Assert.NotNull(FindUser("Pho", "Two").person.picture);
        }

        [Fact]
        public void RecordWithBadDateGoesToErrorReport()
        {
            DataSetTemplate import = PersonAndCardTemplate(ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard, "bad.csv");
            // Month 13 and day 45 cannot parse with the template's date format, so the whole
            // record fails and no person is added.
            string badRecord = "\"Bad\",\"\",\"Date\",\"7002\",\"2020-13-45\",\"\"";
            File.WriteAllLines(import.ExportImportDataFile, new[] { "\"First\",\"Middle\",\"Last\",\"Card\",\"From\",\"Level\"", badRecord });

            Progress progress = Run(import);

            Assert.Equal(1, progress.RecordFailures);
            Assert.Equal(0, progress.TotalSuccesses);
            Assert.Null(FindUser("Bad", "Date"));
            // The error report keeps the message together with the raw line exactly as it stands
            // in the file.
            Assert.Equal(new KeyValuePair<string, string>(StringResources.InvaidDateFormat, badRecord), Assert.Single(_reports.ErrorRecords));
            Assert.Equal(new[] { 1, 1, 0, 0 }, _reports.Counts);
        }

        [Fact]
        public void DeletesPersonsAndReportsUnknownOnes()
        {
            // The person is added directly through the web service so the delete has one known
            // match, while No,Body matches nobody and counts as a record failure.
            Assert.True(WebServiceFactory.GetWebService().AddUser(User, Password,
                new User { person = new Person { firstname = "Del", lastname = "Me" } }).id > 0);
            DataSetTemplate delete = Template(ImportExportConstants.DATASET.Delete_Personnel, "delete.csv",
                "First", ImportExportConstants.FIRSTNAME, true,
                "Last", ImportExportConstants.LASTNAME, true);
            File.WriteAllLines(delete.ExportImportDataFile, new[] { "First,Last", "Del,Me", "No,Body" });

            Progress progress = Run(delete);

            Assert.Equal(1, progress.TotalSuccesses);
            Assert.Equal(1, progress.RecordFailures);
            Assert.Null(FindUser("Del", "Me"));
        }
    }
}
