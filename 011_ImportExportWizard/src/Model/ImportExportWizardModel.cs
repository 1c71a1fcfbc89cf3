/*
 * Drives an access control panel's data through a wizard. It logs in over the web service and
 * keeps the user's permission levels, builds and stores column-mapping templates, and runs one
 * import, export or delete at a time. LoginAsync and ImportExportData each start a background
 * thread and answer only through the delegate properties, which are called on that thread. Login
 * must succeed first, because _currentPanel then holds the user name and password that every later
 * web service call sends. An operation reads persons, cards and access groups up front, walks the
 * CSV records or panel records one by one, reports each to the HTML report and to progress, and
 * stops early when _cancel is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Branding;
using CommonUtilities.Data;
using CommonUtilities.Diagnostics;
using CommonUtilities.Interfaces;
using ImportExportWizard.Data;
using ImportExportWizard.Factories;
using ImportExportWizard.Interfaces;
using ImportExportWizard.Photo;
using ImportExportWizard.Reports;
using ImportExportWizard.Resources;
using log4net;

namespace ImportExportWizard.Model
{
    /// <summary>
    /// The import/export wizard's work with the panel: login and permissions, templates, and the
    /// import, export and delete of persons, credentials and events to and from CSV files through
    /// the web service, with photos and an HTML report.
    /// </summary>
    public class ImportExportWizardModel : IResources
    {
        /// <summary>
        /// Called with the localized reason when LoginAsync cannot connect or the login is refused.
        /// </summary>
        public delegate void DisplayLoginFailure(string error);

        public delegate void DisplayGeneralMessage(Results message);

        /// <summary>
        /// During an operation the same Progress instance is passed after every record and once
        /// more at the end, so a handler that keeps it sees the later counts.
        /// </summary>
        public delegate void DisplayProgress(Progress progress);

        public delegate void ReDirectOnCommunicationsError();

        /// <summary>
        /// Shared by all instances and filled once by LoadMetadataConfiguration; null means the
        /// configuration has not been read yet.
        /// </summary>
        private static BrandingConfiguration _brandingConfiguration = null;

        private ILog _diag;
        /// <summary>
        /// Chosen by WebServiceFactory in the constructor; every panel call in this class goes
        /// through it.
        /// </summary>
        private IWebService _webService;
        /// <summary>
        /// Holds the address, credentials, firmware version and SSL flag of the panel in use.
        /// SetAddressUsernameAndPassword or Login create it when it is missing, and LoginAsync
        /// replaces it.
        /// </summary>
        private Panel _currentPanel;
        /// <summary>
        /// Filled by Login and not null after a successful login; the template methods fall back to
        /// an empty array when login has not run.
        /// </summary>
        private UserDefinedField[] _userDefinedFields;
        /// <summary>
        /// Stays English unless the panel's system options name a non-empty language, and is passed
        /// to the event export request.
        /// </summary>
        private string _panelLanguageCode = Constants.LCID_ENGLISH;
        /// <summary>
        /// Remembered by GetDataSetTemplate and used by LoadTemplate as the starting data set of a
        /// loaded template.
        /// </summary>
        private ImportExportConstants.DATASET _selectedDataSet;
        private DataSetTemplate _currentDataSet;

        /// <summary>
        /// Permission levels of the logged in user, read at login.
        /// </summary>
        private Constants.PERMISSION _personPermission;
        /// <summary>
        /// Like _personPermission, these are read together by Login, so the Has... checks only
        /// reflect the user after a login.
        /// </summary>
        private Constants.PERMISSION _credentialPermission;
        private Constants.PERMISSION _eventPermission;
        private Constants.PERMISSION _userDefinedFieldPermission;

        /// <summary>
        /// Set by CancelImportExportOperation; the running operation stops before its next record.
        /// </summary>
        private volatile bool _cancel;

        /// <summary>
        /// Picks the web service right away; nothing talks to a panel until a login.
        /// </summary>
        public ImportExportWizardModel()
        {
            _diag = Logger.Create(this);
            _webService = WebServiceFactory.GetWebService();
        }

        public DisplayLoginFailure DisplayLoginFailureDelegate { get; set; }

        public DisplayGeneralMessage DisplayGeneralMessageDelegate { get; set; }

        public DisplayProgress DisplayProgressDelegate { get; set; }

        public ReDirectOnCommunicationsError ReDirectOnCommunicationsErrorDelegate { get; set; }

        /// <summary>
        /// Set by ImportExportData and cleared by ChangingImportExportOperations, so it names the
        /// template of the last operation started.
        /// </summary>
        public DataSetTemplate CurrentDataSet
        {
            get { return _currentDataSet; }
            set { _currentDataSet = value; }
        }

        /// <summary>
        /// The panel's language (e.g. en-US), read from its system options at login.
        /// </summary>
        public string PanelLanguageCode
        {
            get { return _panelLanguageCode; }
        }

        /// <summary>
        /// This model is handed to Panel as its IResources through the constructor and
        /// SetResources; lookups use the culture that StringResources is set to.
        /// </summary>
        public string GetAppResource(string resourceKey)
        {
            return StringResources.ResourceManager.GetString(resourceKey, StringResources.Culture);
        }

        /// <summary>
        /// The first call creates the configuration, applies the neutral defaults and then reads
        /// the metadata over them; later calls go straight to the static GetBranding result.
        /// </summary>
        public static BrandingMetaData LoadMetadataConfiguration()
        {
            // The branding configuration is read once per process.
            if (_brandingConfiguration == null)
            {
                _brandingConfiguration = new BrandingConfiguration();
                BrandingConfiguration.SetTruPortalNeutralDefaults();
                _brandingConfiguration.ReadMetaDataConfiguration();
            }

            return BrandingConfiguration.GetBranding;
        }

        /// <summary>
        /// Doubles every double quote, so the text can stand between double quotes in a CSV field.
        /// </summary>
        public static string EscapeDoubleQuoteInString(string text)
        {
            // Null counts as empty. Example: He said "hi" becomes He said ""hi"", which JoinRecord
            // then wraps in quotes.
            return (text ?? string.Empty).Replace("\"", "\"\"");
        }

        #region Login and permissions

        /// <summary>
        /// Only stores the values on the panel, creating it if needed; it neither connects nor
        /// checks them.
        /// </summary>
        public void SetAddressUsernameAndPassword(string username, string password, string ipAddress)
        {
            if (_currentPanel == null)
            {
                _currentPanel = new Panel(this);
            }
            _currentPanel.Username = username;
            _currentPanel.Password = password;
            _currentPanel.SelectedIPAddress = ipAddress;
        }

        /// <summary>
        /// The ref arguments keep the caller's values when no panel exists yet.
        /// </summary>
        public void GetAddressUsernameAndPassword(ref string username, ref string password, ref string ipAddress)
        {
            if (_currentPanel != null)
            {
                username = _currentPanel.Username;
                password = _currentPanel.Password;
                ipAddress = _currentPanel.SelectedIPAddress;
            }
        }

        /// <summary>
        /// Connects to the panel's web service and logs in on a worker thread. Success is reported
        /// as a complete progress, a failure through DisplayLoginFailure.
        /// </summary>
        public void LoginAsync(Login login, Panel panel)
        {
            // The panel is stored before the thread starts, so later calls use it even while the
            // login is still running.
            _currentPanel = panel;
            panel.SetResources = this;
            login.Panel = panel;
            // A background thread, so a login still waiting on the network does not keep the
            // process alive.
            Thread loginThread = new Thread(LoginThread);
            loginThread.IsBackground = true;
            loginThread.Start(login);
        }

        /// <summary>
        /// Three outcomes share one exit. An unreachable service, refused credentials, or any
        /// exception (including one thrown by the permission and option reads inside Login) each
        /// set a different localized error, and no error means success.
        /// </summary>
        private void LoginThread(object loginObject)
        {
            Login login = (Login)loginObject;
            string error = null;
            try
            {
                string firmwareVersion;
                bool isSsl;
                if (!_webService.IsWebServiceAvailable(login.Panel.SelectedIPAddress, out firmwareVersion, false, out isSsl))
                {
                    error = StringResources.UnableToConnectToWS;
                }
                else
                {
                    // Firmware and SSL are kept on the panel; CreatePhoto later picks http or
                    // https from IsSSLEnabled.
                    login.Panel.FirmwareVersion = firmwareVersion;
                    login.Panel.IsSSLEnabled = isSsl;
                    if (!Login(login.Username, login.Password))
                    {
                        error = StringResources.FailedLogin;
                    }
                }
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Caught an exception during login. Error - {0}", ex.Message));
                error = StringResources.CommunicationsError;
            }

            // Both delegates are called on this worker thread and must be set before LoginAsync is
            // called.
            if (error == null)
            {
                DisplayProgressDelegate(new Progress(true));
            }
            else
            {
                DisplayLoginFailureDelegate(error);
            }
        }

        /// <summary>
        /// Logs in to the panel the web service points at, then reads the user's permissions, the
        /// user defined fields and the panel's language.
        /// </summary>
        public bool Login(string userName, string password)
        {
            // An exception from the login call is logged and treated like an empty answer, so this
            // returns false rather than throwing.
            User[] users = null;
            try
            {
                users = _webService.Login(userName, password);
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Login as {0} failed. Error - {1}", userName, ex.Message));
            }

            if (users == null || users.Length == 0)
            {
                return false;
            }

            // The user name and password kept here are the ones every later call in this class
            // sends.
            if (_currentPanel == null)
            {
                _currentPanel = new Panel(this);
            }
            _currentPanel.Username = userName;
            _currentPanel.Password = password;

            // The permission reads are not guarded. An exception from any of them leaves the
            // fields read before it updated and propagates to the caller.
            _personPermission = _webService.GetPermissionLevel(userName, password, Constants.PERMISSION_OBJECT.PERSONS);
            _credentialPermission = _webService.GetPermissionLevel(userName, password, Constants.PERMISSION_OBJECT.CREDENTIALS);
            _eventPermission = _webService.GetPermissionLevel(userName, password, Constants.PERMISSION_OBJECT.EVENTS);
            _userDefinedFieldPermission = _webService.GetPermissionLevel(userName, password, Constants.PERMISSION_OBJECT.USER_DEFINED_FIELDS);
            // Null from the service becomes an empty array, so template building can always
            // enumerate it.
            _userDefinedFields = _webService.GetUserDefinedFields(userName, password) ?? new UserDefinedField[0];

            SystemOption[] options = _webService.GetSystemOptions(userName, password);
            // The language is looked up by key. Missing options, a missing key or an empty value
            // keep the previous code.
            SystemOption language = options == null ? null : options.FirstOrDefault(o => o.Key == Constants.SYSTEM_LANG_LOCALE_CODE);
            if (language != null && !string.IsNullOrEmpty(language.Value))
            {
                _panelLanguageCode = language.Value;
            }

            _diag.Info(string.Format("Successful login as {0}.", userName));
            return true;
        }

        /// <summary>
        /// True only when every bit of flag is set in permission; when flag combines several bits,
        /// all of them must be present.
        /// </summary>
        private static bool Has(Constants.PERMISSION permission, Constants.PERMISSION flag)
        {
            return (permission & flag) == flag;
        }

        /// <summary>
        /// Add or modify rights on persons alone are enough for the minimum level; credential
        /// rights are not looked at.
        /// </summary>
        public bool HasMinimumImportUpdatePermissions()
        {
            return Has(_personPermission, Constants.PERMISSION.ADD) || Has(_personPermission, Constants.PERMISSION.MODIFY);
        }

        /// <summary>
        /// The full level needs the CU flag on both persons and credentials.
        /// </summary>
        public bool HasFullImportUpdatePermissions()
        {
            return Has(_personPermission, Constants.PERMISSION.CU) && Has(_credentialPermission, Constants.PERMISSION.CU);
        }

        public bool HasMinimumPersonDeletePermissions()
        {
            return Has(_personPermission, Constants.PERMISSION.DELETE);
        }

        public bool HasMinimumCredentialDeletePermissions()
        {
            return Has(_credentialPermission, Constants.PERMISSION.DELETE);
        }

        public bool HasExportEventsPermissions()
        {
            return Has(_eventPermission, Constants.PERMISSION.READ);
        }

        public bool HasMinimumExportPersonAndCredentialPermissions()
        {
            return Has(_personPermission, Constants.PERMISSION.READ);
        }

        public bool HasFullExportPersonAndCredentialPermissions()
        {
            return Has(_personPermission, Constants.PERMISSION.READ) && Has(_credentialPermission, Constants.PERMISSION.READ);
        }

        public bool HasModifyUserDefinedFields()
        {
            return Has(_userDefinedFieldPermission, Constants.PERMISSION.MODIFY);
        }

        /// <summary>
        /// Any level other than NONE counts here.
        /// </summary>
        public bool HasViewOrBetterForUserDefinedFields()
        {
            return _userDefinedFieldPermission != Constants.PERMISSION.NONE;
        }

        #endregion

        #region Templates

        /// <summary>
        /// A new template for the data set, with one mapping row.
        /// </summary>
        public DataSetTemplate GetDataSetTemplate(ImportExportConstants.DATASET dataSetSelected)
        {
            // Remembered so that a template loaded later starts from this data set.
            _selectedDataSet = dataSetSelected;
            DataSetTemplate dataSetTemplate = new DataSetTemplate(dataSetSelected);
            // Every data set except the two export ones counts as an import, including the delete
            // data sets; this decides which general error text ImportExportThread uses.
            dataSetTemplate.Import = dataSetSelected != ImportExportConstants.DATASET.Export_PersonAndCard &&
                                     dataSetSelected != ImportExportConstants.DATASET.Export_Events;
            AddDataMappingRow(dataSetTemplate);
            return dataSetTemplate;
        }

        /// <summary>
        /// Appends a column mapping that offers the fields of the template's data set.
        /// </summary>
        public void AddDataMappingRow(DataSetTemplate dataSetTemplate)
        {
            // The new row is offered the fields of the data set plus the user defined fields, and
            // is given a number one past ColumnsConfigured.
            ColumnMap columnMap = new ColumnMap();
            dataSetTemplate.FillSelectableDataSet(columnMap, dataSetTemplate.DataSetSelection, _userDefinedFields ?? new UserDefinedField[0],
                                                  dataSetTemplate.ColumnsConfigured + 1);
            dataSetTemplate.AddColumnMap(columnMap);
        }

        public DataSetTemplate LoadTemplate(string filePath)
        {
            // The loaded file may name a different data set, so Import is worked out again from
            // the template's selection after loading rather than from _selectedDataSet.
            DataSetTemplate dataSetTemplate = new DataSetTemplate(_selectedDataSet);
            dataSetTemplate.LoadTemplate(filePath, _userDefinedFields ?? new UserDefinedField[0]);
            dataSetTemplate.Import = dataSetTemplate.DataSetSelection != ImportExportConstants.DATASET.Export_PersonAndCard &&
                                     dataSetTemplate.DataSetSelection != ImportExportConstants.DATASET.Export_Events;
            return dataSetTemplate;
        }

        public void SaveTemplate(string filePath, DataSetTemplate dataSetTemplate)
        {
            // A failed save is only logged; the caller gets no result.
            if (!dataSetTemplate.SaveTemplate(filePath))
            {
                _diag.Warn(string.Format("Template {0} was not saved.", filePath));
            }
        }

        /// <summary>
        /// Forgets the data set of the previous operation when another operation is chosen.
        /// </summary>
        public void ChangingImportExportOperations()
        {
            _currentDataSet = null;
        }

        #endregion

        #region Import, export and delete

        /// <summary>
        /// Export of events checks the flag only before each page, so a page already fetched is
        /// written out in full.
        /// </summary>
        public void CancelImportExportOperation()
        {
            _cancel = true;
        }

        /// <summary>
        /// Runs the template's operation on a worker thread. Progress is reported after every
        /// record and once more, complete, at the end, after the HTML report has been written.
        /// </summary>
        public void ImportExportData(DataSetTemplate dataSetTemplate)
        {
            // The flag is cleared before the thread starts, so a cancel from an earlier run cannot
            // stop this one.
            _cancel = false;
            _currentDataSet = dataSetTemplate;
            Thread thread = new Thread(() => ImportExportThread(dataSetTemplate));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Each stage has its own catch. A branding failure only loses the report colours, an
        /// operation failure is counted and written as a general message, and a report failure is
        /// logged, so the final complete progress is still delivered after any of them.
        /// </summary>
        private void ImportExportThread(DataSetTemplate dataSetTemplate)
        {
            Progress progress = new Progress(false);
            IReports report = ReportFactory.GetReportsInstance();
            report.CsvFile = dataSetTemplate.ExportImportDataFile;
            report.HtmlFile = dataSetTemplate.GetHTMLFilePath();
            // The report gets the template's photo directory only when a photo column is mapped;
            // otherwise its images directory is empty.
            report.ImagesDirectory = dataSetTemplate.IsPhotoMapped() ? dataSetTemplate.PhotoFilePath : string.Empty;

            try
            {
                SetReportBranding(report);
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Report branding not available. Error - {0}", ex.Message));
            }

            try
            {
                switch (dataSetTemplate.DataSetSelection)
                {
                    case ImportExportConstants.DATASET.Export_PersonAndCard:
                        SetReportType(report, GenerateReport.Action.Export);
                        ExportPersonsAndCards(dataSetTemplate, report, progress);
                        break;
                    // Events are exported without the report, so no event row ever appears as an
                    // error record.
                    case ImportExportConstants.DATASET.Export_Events:
                        SetReportType(report, GenerateReport.Action.Export);
                        ExportEvents(dataSetTemplate, progress);
                        break;
                    case ImportExportConstants.DATASET.InsertOrUpdate_PersonAndCard:
                        SetReportType(report, GenerateReport.Action.Import);
                        ImportPersonsAndCards(dataSetTemplate, report, progress);
                        break;
                    case ImportExportConstants.DATASET.Delete_Personnel:
                    case ImportExportConstants.DATASET.Delete_Cards:
                        SetReportType(report, GenerateReport.Action.Delete);
                        DeleteRecords(dataSetTemplate, report, progress);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the whole operation. Records already done stay counted, and
                // the failure adds one general failure.
                _diag.Error(string.Format("Caught an exception running {0}. Error - {1}", dataSetTemplate.DataSetSelection, ex.Message));
                progress.GeneralFailures++;
                // The delete data sets have Import set to true, so they get the inserting text.
                report.WriteGeneralMessage(string.Format(dataSetTemplate.Import ? StringResources.GeneralErrorInsertingDataWithMethod
                                                                                : StringResources.GeneralErrorExportingDataWithMethod,
                                                         ex.Message));
            }

            try
            {
                // The report is written even after a cancel or a failure, with the counts reached
                // so far.
                report.CreateReport(progress.TotalMetrics, progress.TotalFailures, progress.TotalSuccesses, progress.TotalInserts);
            }
            catch (Exception ex)
            {
                _diag.Error(string.Format("Caught an exception writing the report {0}. Error - {1}", report.HtmlFile, ex.Message));
            }

            progress.Complete = true;
            // Canceled tells the receiver whether a stop was asked for; Complete alone does not.
            progress.Canceled = _cancel;
            DisplayProgressDelegate(progress);
        }

        /// <summary>
        /// The HTML report titles itself by the kind of operation.
        /// </summary>
        private static void SetReportType(IReports report, GenerateReport.Action action)
        {
            // Only a GenerateReport has a report type; any other IReports is left as it is.
            GenerateReport generateReport = report as GenerateReport;
            if (generateReport != null)
            {
                generateReport.ReportType = action;
            }
        }

        private static void SetReportBranding(IReports report)
        {
            BrandingMetaData metaData = LoadMetadataConfiguration();
            report.SetBrandingData(metaData.MainHeaderColor1, metaData.MainHeaderColor2);
        }

        /// <summary>
        /// Every record counts once in TotalMetrics. A null or empty error is a success; anything
        /// else is a record failure, written with its CSV text to the report and the log. Progress
        /// is pushed after every record.
        /// </summary>
        private void RecordDone(Progress progress, IReports report, string error, string record)
        {
            progress.TotalMetrics++;
            if (string.IsNullOrEmpty(error))
            {
                progress.TotalSuccesses++;
            }
            else
            {
                progress.RecordFailures++;
                report.WriteErrorRecord(error, record);
                _diag.Warn(string.Format("{0} - {1}", error, record));
            }
            DisplayProgressDelegate(progress);
        }

        /// <summary>
        /// Pages through all users by offset. Example with a page size of 100 and 250 users:
        /// offsets 0, 100 and 200 return 100, 100 and 50 users, and the short page ends the loop.
        /// With exactly 200 users, a third request returns an empty page, which also ends it. A
        /// null page stops at once and keeps what was already read.
        /// </summary>
        private List<User> GetAllUsers()
        {
            List<User> users = new List<User>();
            for (int offset = 0; ; offset += ImportExportConstants.PAGESIZE)
            {
                User[] page = _webService.GetUsers(_currentPanel.Username, _currentPanel.Password, ImportExportConstants.PAGESIZE, offset);
                if (page == null)
                {
                    break;
                }
                users.AddRange(page);
                if (page.Length < ImportExportConstants.PAGESIZE)
                {
                    break;
                }
            }
            return users;
        }

        /// <summary>
        /// Uses the same paging as GetAllUsers, for cards.
        /// </summary>
        private List<Card> GetAllCards()
        {
            List<Card> cards = new List<Card>();
            for (int offset = 0; ; offset += ImportExportConstants.PAGESIZE)
            {
                Card[] page = _webService.GetCards(_currentPanel.Username, _currentPanel.Password, ImportExportConstants.PAGESIZE, offset);
                if (page == null)
                {
                    break;
                }
                cards.AddRange(page);
                if (page.Length < ImportExportConstants.PAGESIZE)
                {
                    break;
                }
            }
            return cards;
        }

        private List<AccessGroup> GetAllAccessGroups()
        {
            // A single request for at most 1000 access groups from offset 0, with no further
            // pages; a null answer gives an empty list.
            AccessGroup[] accessGroups = _webService.GetAccessGroups(_currentPanel.Username, _currentPanel.Password, 1000, 0);
            return accessGroups == null ? new List<AccessGroup>() : accessGroups.ToList();
        }

        /// <summary>
        /// A column is a credential column when its metadata starts with the card data set prefix
        /// or with the bracketed credential or access group names. Export uses this test to decide
        /// whether to fetch cards and access groups.
        /// </summary>
        private static bool IsCredentialColumn(string metaData)
        {
            return metaData.StartsWith(ImportExportConstants.CARD_DATASET) ||
                   metaData.StartsWith("[" + ImportExportConstants.CREDENTIAL + "]") ||
                   metaData.StartsWith("[" + ImportExportConstants.ACCESS_GROUP + "]");
        }

        /// <summary>
        /// The panel's numbers for the 1st to 8th access level of a credential.
        /// </summary>
        private static int[] GetAccessGroupIds(Credential credential)
        {
            return new int[] { credential.accessGroup1, credential.accessGroup2, credential.accessGroup3, credential.accessGroup4,
                               credential.accessGroup5, credential.accessGroup6, credential.accessGroup7, credential.accessGroup8 };
        }

        /// <summary>
        /// ids must hold at least eight entries; slot n goes to accessGroup n+1, the reverse of
        /// GetAccessGroupIds.
        /// </summary>
        private static void SetAccessGroupIds(Credential credential, int[] ids)
        {
            credential.accessGroup1 = ids[0];
            credential.accessGroup2 = ids[1];
            credential.accessGroup3 = ids[2];
            credential.accessGroup4 = ids[3];
            credential.accessGroup5 = ids[4];
            credential.accessGroup6 = ids[5];
            credential.accessGroup7 = ids[6];
            credential.accessGroup8 = ids[7];
        }

        /// <summary>
        /// Every value is quoted with its quotes doubled, then joined with the template's
        /// delimiter. Example with delimiter "," and the values Ann and 5: "Ann","5". A null value
        /// becomes "".
        /// </summary>
        private string JoinRecord(DataSetTemplate dataSetTemplate, IEnumerable<string> values)
        {
            return string.Join(dataSetTemplate.ColumnDelimeter, values.Select(v => string.Format("\"{0}\"", EscapeDoubleQuoteInString(v))));
        }

        private void ExportPersonsAndCards(DataSetTemplate dataSetTemplate, IReports report, Progress progress)
        {
            // Cards and access groups are fetched only when a credential column is mapped, which
            // saves two reads for an export of persons only.
            List<ColumnMap> columns = dataSetTemplate.GetColumnMap();
            bool credentialsMapped = columns.Any(c => IsCredentialColumn(c.SelectedMetaDataColumn));
            List<User> users = GetAllUsers();
            List<Card> cards = credentialsMapped ? GetAllCards() : new List<Card>();
            List<AccessGroup> accessGroups = credentialsMapped ? GetAllAccessGroups() : new List<AccessGroup>();
            ImportExportPhoto photo = dataSetTemplate.IsPhotoMapped() ? CreatePhoto(dataSetTemplate) : null;

            // The file is overwritten, written as UTF-8, and closed even when an exception ends
            // the export.
            using (StreamWriter writer = new StreamWriter(dataSetTemplate.ExportImportDataFile, false, Encoding.UTF8))
            {
                if (dataSetTemplate.IncludeHeader)
                {
                    writer.WriteLine(dataSetTemplate.ExportHeaderInfo());
                }

                foreach (User user in users)
                {
                    if (_cancel)
                    {
                        break;
                    }

                    Person person = user.person;
                    // Cards are matched to the person through their credential's personId, so a
                    // card without a credential is never exported.
                    List<Card> personCards = cards.Where(c => c.credential != null && c.credential.personId == person.id).ToList();
                    // A person with no card still gets one row, and the null card makes every
                    // credential column empty. A person with three cards gets three rows that
                    // repeat the person columns.
                    if (personCards.Count == 0)
                    {
                        personCards.Add(null);
                    }

                    foreach (Card card in personCards)
                    {
                        // The access level counter restarts for every row, so the first access
                        // level column of each row shows that credential's first access level.
                        int accessLevelColumn = 0;
                        List<string> values = new List<string>();
                        foreach (ColumnMap column in columns)
                        {
                            values.Add(GetExportValue(dataSetTemplate, column.SelectedMetaDataColumn, person, card, accessGroups, ref accessLevelColumn));
                        }

                        string record = JoinRecord(dataSetTemplate, values);
                        string error = null;
                        // A photo is downloaded for every row of a person who names one. A failed
                        // download is reported as a record error, but the row is still written.
                        if (photo != null && !string.IsNullOrEmpty(person.picture) && !photo.DownloadPhoto(person.picture, ref error))
                        {
                            error = string.Format("{0} {1}", StringResources.ErrorExportingPhoto, error);
                        }

                        writer.WriteLine(record);
                        RecordDone(progress, report, error, record);
                    }
                }
            }
        }

        private string GetExportValue(DataSetTemplate dataSetTemplate, string metaData, Person person, Card card,
                                      List<AccessGroup> accessGroups, ref int accessLevelColumn)
        {
            // credential stays null for a person without a card, and the card columns then return
            // empty strings.
            Credential credential = card == null ? null : card.credential;
            switch (metaData)
            {
                case ImportExportConstants.FIRSTNAME:
                    return person.firstname;
                case ImportExportConstants.MIDDLENAME:
                    return person.middlename;
                case ImportExportConstants.LASTNAME:
                    return person.lastname;
                case ImportExportConstants.PERSON_PHOTO:
                    return person.picture;
                case ImportExportConstants.CREDENTIALID:
                    return card == null ? string.Empty : card.cardNumber;
                case ImportExportConstants.ISSUECODE:
                    return card == null ? string.Empty : card.cardIssueLevel.ToString();
                case ImportExportConstants.PIN:
                    return card == null ? string.Empty : card.pin;
                case ImportExportConstants.USE_EXTENDED_TIMES:
                    return card == null ? string.Empty : card.extendAccess.ToString();
                case ImportExportConstants.ACTIVE_FROM:
                    return credential == null ? string.Empty : credential.activeFrom.ToString(dataSetTemplate.DateFormat, CultureInfo.InvariantCulture);
                case ImportExportConstants.ACTIVE_TO:
                    return credential == null ? string.Empty : credential.activeTo.ToString(dataSetTemplate.DateFormat, CultureInfo.InvariantCulture);
                case ImportExportConstants.APB_EXEMPT:
                    return credential == null ? string.Empty : credential.apbExempt.ToString();
                case ImportExportConstants.ACCESS_LEVELS:
                    // The n-th access level column holds the credential's n-th access level.
                    int index = accessLevelColumn++;
                    // Columns past the eighth have no slot and stay empty, as does an id that
                    // matches no access group.
                    if (credential == null || index >= 8)
                    {
                        return string.Empty;
                    }
                    int id = GetAccessGroupIds(credential)[index];
                    AccessGroup accessGroup = accessGroups.FirstOrDefault(a => a.id == id);
                    return accessGroup == null ? string.Empty : accessGroup.name;
            }

            // A user defined column carries its field id after the first '='; metadata ending in
            // =12 reads the person's custom field 12. A non-numeric id makes int.Parse throw,
            // which ends the whole operation in ImportExportThread.
            if (metaData.Contains(ImportExportConstants.USERDEFINED))
            {
                int fieldId = int.Parse(metaData.Substring(metaData.IndexOf('=') + 1));
                CustomField field = person.customFields == null ? null : person.customFields.FirstOrDefault(f => f.userDefinedFieldId == fieldId);
                return field == null ? string.Empty : field.value;
            }

            // Any other mapped column exports as an empty value.
            return string.Empty;
        }

        private void ExportEvents(DataSetTemplate dataSetTemplate, Progress progress)
        {
            List<ColumnMap> columns = dataSetTemplate.GetColumnMap();
            using (StreamWriter writer = new StreamWriter(dataSetTemplate.ExportImportDataFile, false, Encoding.UTF8))
            {
                if (dataSetTemplate.IncludeHeader)
                {
                    writer.WriteLine(dataSetTemplate.ExportHeaderInfo());
                }

                // Pages are requested from lastEventId, starting at 0. The loop stops on a cancel,
                // a null answer or an empty page.
                int lastEventId = 0;
                EventResolved[] events;
                while (!_cancel &&
                       (events = _webService.GetHistoricalEventsResolved(_currentPanel.Username, _currentPanel.Password, _panelLanguageCode, lastEventId)) != null &&
                       events.Length > 0)
                {
                    foreach (EventResolved e in events)
                    {
                        List<string> values = new List<string>();
                        foreach (ColumnMap column in columns)
                        {
                            switch (column.SelectedMetaDataColumn)
                            {
                                case ImportExportConstants.EVENT_DEVICE: values.Add(e.deviceName); break;
                                case ImportExportConstants.EVENT_PERSON: values.Add(e.personName); break;
                                case ImportExportConstants.EVENT_DATETIME: values.Add(e.timeStamp); break;
                                case ImportExportConstants.EVENT_ID: values.Add(e.id.ToString()); break;
                                case ImportExportConstants.EVENT_DESCRIPTION: values.Add(e.description); break;
                                case ImportExportConstants.EVENT_TYPE: values.Add(e.eventType.ToString()); break;
                                default: values.Add(string.Empty); break;
                            }
                        }

                        writer.WriteLine(JoinRecord(dataSetTemplate, values));
                        // Every event row counts as a success; no single event can fail here.
                        progress.TotalMetrics++;
                        progress.TotalSuccesses++;
                        DisplayProgressDelegate(progress);
                    }

                    // The next page starts after the newest event of this one.
                    int newest = events.Max(e => e.id);
                    // A page that brings no id above the last one would be returned again forever,
                    // so the loop ends. Example: pages ending at ids 500 and 800 set lastEventId
                    // to 500 and then 800, and a following page whose largest id is still 800
                    // stops.
                    if (newest <= lastEventId)
                    {
                        break;
                    }
                    lastEventId = newest;
                }
            }
        }

        private ImportExportPhoto CreatePhoto(DataSetTemplate dataSetTemplate)
        {
            ImportExportPhoto photo = new ImportExportPhoto();
            photo.PicturesDirectory = dataSetTemplate.PhotoFilePath;
            photo.HostImagesURL = string.Format(_currentPanel.IsSSLEnabled ? "https://{0}" : "http://{0}", _currentPanel.SelectedIPAddress);
            return photo;
        }

        /// <summary>
        /// Splits a CSV line at the delimeter; fields may stand between double quotes, inside which
        /// a doubled double quote is one double quote.
        /// </summary>
        public static List<string> SplitRecord(string line, string delimeter)
        {
            // Walks the line once, turning quoted mode on and off at each unpaired quote. Example
            // with delimiter ",": a,"b,""c""",d gives the three fields a and b,"c" and d. An empty
            // line gives one empty field, and a trailing delimiter adds an empty last field.
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; ++i)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        field.Append('"');
                        ++i;
                    }
                    else if (c == '"')
                    {
                        quoted = false;
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    // A quote outside quoted mode is dropped, even in the middle of a field: a"b"c
                    // gives abc.
                    quoted = true;
                }
                else if (string.CompareOrdinal(line, i, delimeter, 0, delimeter.Length) == 0)
                {
                    // The delimiter may be several characters. It is compared in place, and the
                    // skip below together with the loop's ++i moves past all of it. Example: with
                    // "||" found at i = 3, i becomes 4 here and then 5.
                    fields.Add(field.ToString());
                    field.Clear();
                    i += delimeter.Length - 1;
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field is added after the loop, so n delimiters outside quotes always give
            // n+1 fields.
            fields.Add(field.ToString());
            return fields;
        }

        /// <summary>
        /// The data lines of the import file, without the header line when the template has one.
        /// </summary>
        private static IEnumerable<string> ReadRecords(DataSetTemplate dataSetTemplate)
        {
            // The whole file is read at once. The header skip drops the first line even when it is
            // blank, and blank or whitespace-only lines are dropped after that.
            return File.ReadAllLines(dataSetTemplate.ExportImportDataFile)
                       .Skip(dataSetTemplate.IncludeHeader ? 1 : 0)
                       .Where(l => l.Trim().Length > 0);
        }

        /// <summary>
        /// The existing person the record names: by the unique person columns, else by first and
        /// last name together.
        /// </summary>
        private static User FindUser(List<User> users, List<ColumnMap> columns, List<string> fields)
        {
            // Columns flagged as unique person information are the keys. Only when none are mapped
            // do first and last name become the keys, and with neither mapped the record matches
            // nobody.
            List<int> keys = Enumerable.Range(0, columns.Count).Where(i => columns[i].HasUniquePersonInformation).ToList();
            if (keys.Count == 0)
            {
                keys = Enumerable.Range(0, columns.Count).Where(i => columns[i].SelectedMetaDataColumn == ImportExportConstants.FIRSTNAME ||
                                                                     columns[i].SelectedMetaDataColumn == ImportExportConstants.LASTNAME).ToList();
            }
            if (keys.Count == 0)
            {
                return null;
            }

            // The record's key values are set on a scratch Person, so both sides are read through
            // GetPersonValue the same way. The comparison ignores case, null counts as empty, and
            // the first user that matches every key wins.
            Person values = new Person();
            foreach (int i in keys)
            {
                SetPersonValue(values, columns[i].SelectedMetaDataColumn, fields[i]);
            }

            return users.FirstOrDefault(u => keys.All(i => string.Compare(GetPersonValue(u.person, columns[i].SelectedMetaDataColumn),
                                                                          GetPersonValue(values, columns[i].SelectedMetaDataColumn), true) == 0));
        }

        /// <summary>
        /// Null names and missing custom fields come back as empty strings, so they compare equal
        /// to an empty CSV field.
        /// </summary>
        private static string GetPersonValue(Person person, string metaData)
        {
            switch (metaData)
            {
                case ImportExportConstants.FIRSTNAME: return person.firstname ?? string.Empty;
                case ImportExportConstants.MIDDLENAME: return person.middlename ?? string.Empty;
                case ImportExportConstants.LASTNAME: return person.lastname ?? string.Empty;
            }

            if (metaData.Contains(ImportExportConstants.USERDEFINED))
            {
                int fieldId = int.Parse(metaData.Substring(metaData.IndexOf('=') + 1));
                CustomField field = person.customFields == null ? null : person.customFields.FirstOrDefault(f => f.userDefinedFieldId == fieldId);
                return field == null ? string.Empty : field.value ?? string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike GetPersonValue, this also sets the photo file name. A user defined value replaces
        /// the field with that id or appends a new one, and the array is rebuilt because an array
        /// cannot grow in place.
        /// </summary>
        private static void SetPersonValue(Person person, string metaData, string value)
        {
            switch (metaData)
            {
                case ImportExportConstants.FIRSTNAME: person.firstname = value; return;
                case ImportExportConstants.MIDDLENAME: person.middlename = value; return;
                case ImportExportConstants.LASTNAME: person.lastname = value; return;
                case ImportExportConstants.PERSON_PHOTO: person.picture = value; return;
            }

            if (metaData.Contains(ImportExportConstants.USERDEFINED))
            {
                int fieldId = int.Parse(metaData.Substring(metaData.IndexOf('=') + 1));
                List<CustomField> fields = person.customFields == null ? new List<CustomField>() : person.customFields.ToList();
                CustomField field = fields.FirstOrDefault(f => f.userDefinedFieldId == fieldId);
                if (field == null)
                {
                    field = new CustomField();
                    field.userDefinedFieldId = fieldId;
                    fields.Add(field);
                }
                field.value = value;
                person.customFields = fields.ToArray();
            }
        }

        /// <summary>
        /// Checks a person field; null when it is good, else the reason.
        /// </summary>
        private static string ValidatePersonValue(string metaData, string value)
        {
            // Every value up to the standard length passes. Longer names fail with their own
            // message, a longer user defined value fails only past the long length, and any other
            // longer column passes.
            if (value.Length <= ImportExportConstants.MAX_STANDARD_STRING_LENGTH)
            {
                return null;
            }

            switch (metaData)
            {
                case ImportExportConstants.FIRSTNAME: return StringResources.ExceedsMaxStringLengthPersonFirstName;
                case ImportExportConstants.MIDDLENAME: return StringResources.ExceedsMaxStringLengthPersonMiddleName;
                case ImportExportConstants.LASTNAME: return StringResources.ExceedsMaxStringLengthPersonLastName;
            }

            return metaData.Contains(ImportExportConstants.USERDEFINED) && value.Length > ImportExportConstants.MAX_LONG_STRING_LENGTH
                   ? StringResources.ExceedsMaxStringLengthUserDefined : null;
        }

        /// <summary>
        /// Fills the credential columns of the record into the card; null when they are good, else
        /// the reason.
        /// </summary>
        private static string SetCardValues(DataSetTemplate dataSetTemplate, Card card, List<ColumnMap> columns, List<string> fields,
                                            List<AccessGroup> accessGroups)
        {
            // The slots start from the credential's current access groups, so levels not mapped in
            // the template keep their values, and a mapped but blank column clears its slot to 0.
            // Example: columns holding Lobby and a blank set slot 1 to Lobby's id and slot 2 to 0,
            // and leave slots 3 to 8 as they were.
            int accessLevelColumn = 0;
            int[] accessGroupIds = GetAccessGroupIds(card.credential);
            int number;
            DateTime date;

            for (int i = 0; i < columns.Count; ++i)
            {
                // fields must have at least columns.Count entries, which the caller checks first.
                // The first invalid value returns its message at once, and the changes made before
                // it stay on the card.
                string value = fields[i].Trim();
                switch (columns[i].SelectedMetaDataColumn)
                {
                    case ImportExportConstants.ISSUECODE:
                        if (!int.TryParse(value, out number))
                        {
                            return StringResources.IssueCodeNonNumeric;
                        }
                        card.cardIssueLevel = number;
                        break;
                    case ImportExportConstants.PIN:
                        // A blank PIN is allowed and stored as empty; otherwise every character
                        // must be a digit.
                        if (value.Length > 0 && !value.All(char.IsDigit))
                        {
                            return StringResources.InvalidPINNonNumeric;
                        }
                        card.pin = value;
                        break;
                    case ImportExportConstants.USE_EXTENDED_TIMES:
                        if (!int.TryParse(value, out number))
                        {
                            return StringResources.InvalidExtendedStrikeTime;
                        }
                        card.extendAccess = number;
                        break;
                    case ImportExportConstants.APB_EXEMPT:
                        if (!int.TryParse(value, out number))
                        {
                            return StringResources.InvalidAPBExempt;
                        }
                        card.credential.apbExempt = number;
                        break;
                    case ImportExportConstants.ACTIVE_FROM:
                    case ImportExportConstants.ACTIVE_TO:
                        // Dates must match the template's DateFormat exactly and are read with the
                        // invariant culture; a blank date fails.
                        if (!DateTime.TryParseExact(value, dataSetTemplate.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        {
                            return StringResources.InvaidDateFormat;
                        }
                        if (columns[i].SelectedMetaDataColumn == ImportExportConstants.ACTIVE_FROM)
                        {
                            card.credential.activeFrom = date;
                        }
                        else
                        {
                            card.credential.activeTo = date;
                        }
                        break;
                    case ImportExportConstants.ACCESS_LEVELS:
                        int index = accessLevelColumn++;
                        if (index < 8)
                        {
                            // Access groups are found by name, ignoring case; columns past the
                            // eighth are skipped without any check.
                            AccessGroup accessGroup = accessGroups.FirstOrDefault(a => string.Compare(a.name, value, true) == 0);
                            if (value.Length > 0 && accessGroup == null)
                            {
                                return StringResources.AccessGroupNotFound;
                            }
                            accessGroupIds[index] = accessGroup == null ? 0 : accessGroup.id;
                        }
                        break;
                }
            }

            // The slots are written back only when every column has passed.
            SetAccessGroupIds(card.credential, accessGroupIds);
            return null;
        }

        /// <summary>
        /// Each record goes through validation and person matching, then the person add or modify,
        /// then the card add or modify, then the photo upload. The first error stops the later
        /// steps and is reported with the record.
        /// </summary>
        private void ImportPersonsAndCards(DataSetTemplate dataSetTemplate, IReports report, Progress progress)
        {
            string username = _currentPanel.Username;
            string password = _currentPanel.Password;
            List<ColumnMap> columns = dataSetTemplate.GetColumnMap();
            // Users, cards and access groups are read once. Newly added users and cards are
            // appended to these lists, so a later record in the same file finds them.
            List<User> users = GetAllUsers();
            List<Card> cards = GetAllCards();
            List<AccessGroup> accessGroups = GetAllAccessGroups();
            // -1 when no credential number column is mapped, and then no card is touched.
            int cardColumn = columns.FindIndex(c => c.SelectedMetaDataColumn == ImportExportConstants.CREDENTIALID);
            ImportExportPhoto photo = dataSetTemplate.IsPhotoMapped() ? CreatePhoto(dataSetTemplate) : null;

            foreach (string record in ReadRecords(dataSetTemplate))
            {
                if (_cancel)
                {
                    break;
                }

                List<string> fields = SplitRecord(record, dataSetTemplate.ColumnDelimeter);
                string error = null;
                bool inserted = false;
                // A record with fewer fields than mapped columns fails before any matching; extra
                // fields are ignored.
                if (fields.Count < columns.Count)
                {
                    error = StringResources.RecordHasLessColumnsThanConfigured;
                }

                // The person: the existing one the record names, else a new one.
                User user = error == null ? FindUser(users, columns, fields) : null;
                // For a matched user, the record's values overwrite the fetched Person itself,
                // which is what ModifyUser later sends.
                Person person = user == null ? new Person() : user.person;
                Card card = null;
                for (int i = 0; error == null && i < columns.Count; ++i)
                {
                    string metaData = columns[i].SelectedMetaDataColumn;
                    // Only person columns are validated and set here, trimmed; credential columns
                    // go through SetCardValues.
                    if (metaData.StartsWith(ImportExportConstants.PERSON_DATASET))
                    {
                        error = ValidatePersonValue(metaData, fields[i].Trim());
                        SetPersonValue(person, metaData, fields[i].Trim());
                    }
                }

                // After the update the person needs a first or a last name; either one is enough.
                if (error == null && string.IsNullOrEmpty(person.firstname) && string.IsNullOrEmpty(person.lastname))
                {
                    error = StringResources.FirstOrLastNameMissingOrBlank;
                }

                // The credential: the card with the record's number, or a new one.
                if (error == null && cardColumn >= 0 && fields[cardColumn].Trim().Length > 0)
                {
                    // A blank card number was skipped by the test above, so such a record only
                    // touches the person.
                    string cardNumber = fields[cardColumn].Trim();
                    // Example: 00123 passes and keeps its zeros, 000 is refused as zero, and 12a4
                    // as not numeric.
                    if (!cardNumber.All(char.IsDigit))
                    {
                        error = StringResources.CardNumberNotNumeric;
                    }
                    else if (cardNumber.TrimStart('0').Length == 0)
                    {
                        error = StringResources.CardNumberIsZero;
                    }
                    else
                    {
                        // Card numbers are matched as exact strings, so 0123 and 123 are different
                        // cards.
                        card = cards.FirstOrDefault(c => c.cardNumber == cardNumber);
                        // An existing card may be updated only for the matched person it already
                        // belongs to; for a new person, any existing card that has a credential is
                        // refused.
                        if (card != null && card.credential != null && (user == null || card.credential.personId != person.id))
                        {
                            error = StringResources.CardDoesNotBelongToPerson;
                        }
                        else if (card == null)
                        {
                            // A new card is active from today for ten years; mapped date columns
                            // override this in SetCardValues.
                            card = new Card();
                            card.cardNumber = cardNumber;
                            card.credential = new Credential();
                            card.credential.activeFrom = DateTime.Today;
                            card.credential.activeTo = DateTime.Today.AddYears(10);
                        }

                        if (error == null)
                        {
                            error = SetCardValues(dataSetTemplate, card, columns, fields, accessGroups);
                        }
                    }
                }

                // Send the person, then the credential and the photo.
                if (error == null && user == null)
                {
                    // A new person is added. No answer or an id of 0 means failure; otherwise the
                    // returned id becomes the person's id for the card and the photo.
                    user = new User();
                    user.person = person;
                    RevisionStatus status = _webService.AddUser(username, password, user);
                    if (status == null || status.id == 0)
                    {
                        error = StringResources.InsertPersonRecordFailed;
                        user = null;
                    }
                    else
                    {
                        person.id = status.id;
                        users.Add(user);
                        inserted = true;
                    }
                }
                else if (error == null)
                {
                    // An existing person is modified; a non-zero error code fails the record and
                    // is named in the message.
                    int soapErrorCode;
                    _webService.ModifyUser(username, password, user, out soapErrorCode);
                    if (soapErrorCode != 0)
                    {
                        error = string.Format(StringResources.GeneralErrorInsertingDataWithMethod, soapErrorCode.ToString());
                    }
                }

                if (error == null && card != null)
                {
                    // The card is tied to the person's id, which for a new person was just
                    // assigned. An id of 0 marks a card not yet on the panel.
                    card.credential.personId = person.id;
                    bool newCard = card.id == 0;
                    int? cardId = newCard ? _webService.AddCard(username, password, card) : _webService.ModifyCard(username, password, card);
                    if (!cardId.HasValue || cardId.Value == 0)
                    {
                        error = StringResources.CardUpdateError;
                    }
                    else if (newCard)
                    {
                        card.id = cardId.Value;
                        cards.Add(card);
                    }
                }

                // The upload runs only when a photo column is mapped and the person names a file;
                // its own error text is appended after the localized prefix.
                if (error == null && photo != null && !string.IsNullOrEmpty(person.picture) &&
                    !photo.UploadPhoto(username, password, person.picture, person.picture, person.id, 0, record, ref error))
                {
                    error = string.Format("{0} {1}", StringResources.ErrorImportingPhoto, error);
                }

                // TotalInserts counts new persons only, even when a later step of the same record
                // failed.
                if (inserted)
                {
                    progress.TotalInserts++;
                }
                RecordDone(progress, report, error, record);
            }
        }

        /// <summary>
        /// Deletes either cards by number or persons by the FindUser keys, and reads only the list
        /// its mode needs. Each success removes the item from that list, so a record repeated later
        /// in the file reports it as not found.
        /// </summary>
        private void DeleteRecords(DataSetTemplate dataSetTemplate, IReports report, Progress progress)
        {
            string username = _currentPanel.Username;
            string password = _currentPanel.Password;
            bool deleteCards = dataSetTemplate.DataSetSelection == ImportExportConstants.DATASET.Delete_Cards;
            List<ColumnMap> columns = dataSetTemplate.GetColumnMap();
            List<User> users = deleteCards ? null : GetAllUsers();
            List<Card> cards = deleteCards ? GetAllCards() : null;
            int cardColumn = columns.FindIndex(c => c.SelectedMetaDataColumn == ImportExportConstants.CREDENTIALID);

            foreach (string record in ReadRecords(dataSetTemplate))
            {
                if (_cancel)
                {
                    break;
                }

                List<string> fields = SplitRecord(record, dataSetTemplate.ColumnDelimeter);
                string error = null;
                if (fields.Count < columns.Count)
                {
                    error = StringResources.RecordHasLessColumnsThanConfigured;
                }
                else if (deleteCards)
                {
                    // Without a credential number column, every record fails as not found. The
                    // number is trimmed and compared exactly.
                    Card card = cardColumn < 0 ? null : cards.FirstOrDefault(c => c.cardNumber == fields[cardColumn].Trim());
                    if (card == null)
                    {
                        error = StringResources.DeleteFailedCardNotFound;
                    }
                    else if (_webService.DeleteCard(username, password, card.id) == 0)
                    {
                        // A result of 0 from the service counts as a failed delete.
                        error = StringResources.DeleteCardRecordFailed;
                    }
                    else
                    {
                        cards.Remove(card);
                    }
                }
                else
                {
                    // Persons are found as in import, and the matched person is deleted by its
                    // panel id.
                    User user = FindUser(users, columns, fields);
                    if (user == null)
                    {
                        error = StringResources.UnknownPerson;
                    }
                    else if (_webService.DeleteUser(username, password, user.person.id) == 0)
                    {
                        error = StringResources.DeletePersonRecordFailed;
                    }
                    else
                    {
                        users.Remove(user);
                    }
                }

                RecordDone(progress, report, error, record);
            }
        }

        #endregion
    }
}
