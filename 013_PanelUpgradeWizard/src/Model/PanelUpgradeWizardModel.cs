/*
 * Drives a panel upgrade wizard against a controller's web service: it connects and logs in,
 * checks licence branding and permissions, backs up and restores the panel database, reads outputs
 * and the clock, switches the network adapter mode and launches or kills the external upgrade
 * console program. A login starts with LoginAsync on a worker thread: it pings the panel, opens
 * the web service with retries, checks the licence code against the brand, then calls
 * InternalLogin, which also caches the panel's network parameters. After that, every web service
 * call reuses the credentials stored on _currentPanel, so a login must come first. Backup, restore
 * and reconnection run on their own threads and report back only through the GUI delegates.
 * CanWindowClose is held false while these run, and ShutdownFlag is polled by the waiting loops so
 * a user abort can end them early.
 */
using System;
using System.Collections.Generic;
using CommonUtilities.AcsWebservices;
using CommonUtilities.Branding;
using CommonUtilities.Data;
using CommonUtilities.General;
using CommonUtilities.Interfaces;
using log4net;
using PanelUpgradeWizard.Data;
using PanelUpgradeWizard.Factories;
using System.Net;
using System.IO;
using PanelUpgradeWizard.Resources;
using System.Threading;
using System.Diagnostics;

namespace PanelUpgradeWizard.Model
{
    /// <summary>
    /// Implements IResources so that LoginAsync can hand this model to a panel as its string
    /// resource source.
    /// </summary>
    public class PanelUpgradeWizardModel : IResources
    {
        #region Constants
        /// <summary>
        /// Used only by LoginThread: the reachability check pings up to four times, each ping
        /// waiting at most 800 ms.
        /// </summary>
        private const int NUMLOGINPINGATTEMPTS = 3;
        private const int LOGINPINGTIMEOUT = 800;
        /// <summary>
        /// Also reused as a 10000 ms sleep in OpenServiceConnection and WaitForReconnection, so
        /// changing the upload chunk size also changes those pauses.
        /// </summary>
        private const int CHUNK_SIZE = 10000;
        /// <summary>
        /// Passed as the backup mode to both InitBackup and RestoreFromBackup, so the backup and
        /// the restore request use the same mode value.
        /// </summary>
        private const int EXTENDED_BACKUP = 0; 
        /// <summary>
        /// Ping budgets for WaitForReconnection: up to 40 successful pings while waiting for the
        /// panel to go down, then up to 200 attempts while waiting for it to come back.
        /// </summary>
        private const int MAX_PING_ATTEMPTS_BEFORE_RESUME = 200;
        private const int MAX_PING_ATTEMPTS_BEFORE_STOP = 40;
        private const int MAX_LOGIN_ATTEMPS = 3;
        private const int TRUPORTALMAJORVERSION = 1;
        private const int TRUPORTALMINORVERSION = 5;
        /// <summary>
        /// With the post-increment loop in OpenServiceConnection this allows up to 25 connection
        /// attempts, each failure followed by a 10 s pause, so roughly 250 s at worst.
        /// </summary>
        private const int WEBSERVICECONNECTIONATTEMPTS = 24;
        /// <summary>
        /// Resume budget used after a network mode change in SetPrimaryAdapterIPStatus, shorter
        /// than the 200 used after a restore.
        /// </summary>
        private const int MAX_PING_ATTEMPTS_BEFORE_WEB_SERVICE_RESTARTS = 40;
        private const int PINGTIMEOUT = 2000; //  msec interval (2 seconds)
        /// <summary>
        /// Both long timeouts are in milliseconds and are applied to the web service client only
        /// for the duration of a single InitBackup or RestoreFromBackup call.
        /// </summary>
        private const int INITBACKUPTIMEOUT = 900000; // 15 minutes
        private const int RESTOREFROMBACKUPTIMEOUT = 1200000; // 20 minutes
        /// <summary>
        /// Passed as the size arguments of the output and IO board queries in GetOutputs.
        /// </summary>
        private const int MAXOUTPUTS = 66;
        private const int MAXDEVICES = 427;
        #endregion
        #region Fields

        /// <summary>
        /// Single web service client obtained from the factory at construction; every panel call
        /// goes through it, passing the current panel's username and password.
        /// </summary>
        private IWebService _elrevexClient;
        /// <summary>
        /// Set by LoginAsync and OpenServiceConnection; most public methods dereference it, so they
        /// need a panel to have been chosen first.
        /// </summary>
        private Panel _currentPanel;
        private ILog _diag;
        /// <summary>
        /// Holds the user array from the last successful Login call; the first entry also gets the
        /// plain password written into it.
        /// </summary>
        private User[] _currentLoggedInUser;
        /// <summary>
        /// Cached by IsPrimaryAdapterIPDynamic and read later by ReconnectionResultAfterRestore to
        /// decide whether to switch the adapter back to DHCP.
        /// </summary>
        private bool _isPrimaryAdapterIPDynamic;
        private bool _isHTTPS;
        private bool _isTruPortal;
        private bool _isGoEntry;
        /// <summary>
        /// Static so the branding metadata is read once per process and shared by every model
        /// instance.
        /// </summary>
        private static BrandingConfiguration _brandingConfiguration = null;

        /// <summary>
        /// Static, so one flag covers every model instance: it suppresses repeat communication
        /// error redirects until InternalLogin succeeds and clears it.
        /// </summary>
        private static bool _communicationsError;

        #endregion
        #region Delegates
        /// <summary>
        /// These GUI callbacks are invoked from the worker threads started by this class, so the
        /// handlers run on those threads rather than on the caller's.
        /// </summary>
        public delegate void DisplayGeneralMessage(Results message);

        public delegate void DisplayLoginFailure(string error);

        public delegate void DisplayProgress(Progress progress);

        public delegate void ReDirectOnCommunicationsError();

        public delegate void ReconnectionResult(Results result);

        public delegate void Shutdown();

        /// <summary>
        /// Filled by GetPanelNetworkInfo after each successful login; IsHTTPS,
        /// IsPrimaryAdapterIPDynamic and SetPrimaryAdapterIPStatus read only element 0.
        /// </summary>
        private NetworkParams[] _networkParams;
        #endregion

        #region Gui Interaction Delegates
        private PanelUpgradeWizardModel.DisplayLoginFailure _displayLoginFailureDelegate;
        private PanelUpgradeWizardModel.DisplayGeneralMessage _displayGeneralMessageDelegate;
        private PanelUpgradeWizardModel.DisplayProgress _displayProgressDelegate;
        private PanelUpgradeWizardModel.ReDirectOnCommunicationsError _reDirectOnCommunicationsErrorDelegate;

        public DisplayGeneralMessage DisplayGeneralMessageDelegate
        {
            get { return _displayGeneralMessageDelegate; }
            set { _displayGeneralMessageDelegate = value; }
        }

        public DisplayLoginFailure DisplayLoginFailureDelegate
        {
            get { return _displayLoginFailureDelegate; }
            set { _displayLoginFailureDelegate = value; }
        }
        public DisplayProgress DisplayProgressDelegate
        {
            get { return _displayProgressDelegate; }
            set { _displayProgressDelegate = value; }
        }
        public ReDirectOnCommunicationsError ReDirectOnCommunicationsErrorDelegate
        {
            get { return _reDirectOnCommunicationsErrorDelegate; }
            set { _reDirectOnCommunicationsErrorDelegate = value; }
        }
        public ReconnectionResult ReconnectionResultDelegate { get; set; }
        /// <summary>
        /// False while a login, backup or restore thread is running; the restore path leaves it
        /// false until the reconnection callback completes.
        /// </summary>
        public bool CanWindowClose { get; set; }
        /// <summary>
        /// Polled by the ping and connection loops; once true, those loops stop retrying, and
        /// several paths then call ShutdownDelegate.
        /// </summary>
        public bool ShutdownFlag { get; set; }
        /// <summary>
        /// Called when a worker path finds ShutdownFlag set, after the current step has finished.
        /// </summary>
        public Shutdown ShutdownDelegate { get; set; }

        #endregion Gui Interaction Delegates

        /// <summary>
        /// Creates the web service client and the logger handle before the window flags get their
        /// defaults, so the model can close freely until an operation starts.
        /// </summary>
        public PanelUpgradeWizardModel()
        {
            Initialize();
            CanWindowClose = true;
            ShutdownFlag = false;

        }

        public bool IsTruePortal
        {
            get { return _isTruPortal; }
        }

        public bool IsGoEntry
        {
            get {
                return _isGoEntry;
            }
        }

        /// <summary>
        /// Lazily builds the static branding configuration on the first call: neutral defaults are
        /// set before the metadata file is read, so values missing from the file keep those
        /// defaults. Later calls skip straight to the static GetBranding.
        /// </summary>
        public static BrandingMetaData LoadMetadataConfiguration()
        {
            if (_brandingConfiguration == null)
            {
                _brandingConfiguration = new BrandingConfiguration();
                BrandingConfiguration.SetTruPortalNeutralDefaults();
                _brandingConfiguration.ReadMetaDataConfiguration();
            }

            return BrandingConfiguration.GetBranding;
        }

        /// <summary>
        /// Takes the application's logger and a web service client from the factory; called only
        /// from the constructor.
        /// </summary>
        private void Initialize()
        {
            _diag = App.GetApp.Diagnostic;
            _elrevexClient = WebServiceFactory.GetWebService();

        }



        /// <summary>
        /// IResources implementation that forwards the key to the application's string table.
        /// </summary>
        public string GetAppResource(string resourceKey)
        {
            return App.GetStringResource(resourceKey, true);
        }


        /// <summary>
        /// This method is to trap communication errors to the panel due to a user unplugging a cable.
        /// </summary>
        private void ReDirectOnElrevexClientCommunicationsError()
        {

            // PanelUpgradeWizardModel is shared among views.
            // Make sure one modal dialog box is displayed at a time!

            if (!_communicationsError)
            {
                // The flag is set before invoking the redirect, so a second error raised while the
                // redirect runs does not open another dialog.
                _communicationsError = true;

                _reDirectOnCommunicationsErrorDelegate.Invoke();
            }
        }

        /// <summary>
        /// Keeps whatever precedes the first colon, for example "host:443" gives "host"; a string
        /// without a colon comes back unchanged.
        /// </summary>
        public string StripPortFromIP(string ipAddress)
        {

            string[] ipallPorts = ipAddress.Split(':');
            return ipallPorts[0];
        }
        /// <summary>
        /// Synchronous login on the caller's thread; the user array is discarded and failures are
        /// reported through the login failure delegate.
        /// </summary>
        public bool Login(string userName, string password)
        {
            User[] loggedInUser;
            return InternalLogin(userName, password, out loggedInUser);
        }

        /// <summary>
        /// Worker body started by LoginAsync. It reports exactly one Progress in the finally block:
        /// true only when InternalLogin succeeded, false for an unreachable panel, a failed
        /// connection, a brand mismatch or an exception.
        /// </summary>
        private void LoginThread(object loginObject)
        {
            Progress progress = null;
            try
            {
                // Starts as a failed result; it is replaced only by a successful InternalLogin, so
                // every other path reports failure.
                progress = new Progress(false);
                Login login = loginObject as Login;

                object OSVersionMessageBox = login.Model;


                // Blocks window closing for the whole login, including the possibly long web
                // service retries; the finally block re-enables it.
                CanWindowClose = false;
                // A failed reachability check skips the web service entirely and shows the
                // connection timeout message instead.
                if (IsPanelReachable(login.Panel.SelectedIPAddress, NUMLOGINPINGATTEMPTS, LOGINPINGTIMEOUT))
                {

                    // OpenServiceConnection can retry for several minutes and stops early if
                    // ShutdownFlag is set, in which case ShutdownDelegate replaces the failure
                    // message.
                    if (!OpenServiceConnection(login.Panel))
                    {
                        _diag.Fatal(string.Format("Unable to connect to web service at {0} and username = {1}.",
                                                  login.Panel.SelectedIPAddress, login.Username));
                        if (ShutdownFlag == true)
                        {
                            ShutdownDelegate();
                        }
                        else if (_displayLoginFailureDelegate != null)
                            _displayLoginFailureDelegate(PanelUpgradeWizard.Resources.StringResources.UnableToConnectToWS);
                    }
                    else
                    {
                        User[] loggedInUsers = null;

                        // The licence code is matched case-insensitively by upper-casing both
                        // sides, for example "truportal" and "TruPortal" both match.
                        string licensedProduct = _elrevexClient.GetLicenseCode();

                        BrandingMetaData mDataConfig = LoadMetadataConfiguration();

                        _isTruPortal = licensedProduct.ToUpper().Contains("TruPortal".ToUpper());
                        _isGoEntry = licensedProduct.ToUpper().Contains("goEntry".ToUpper());

                        // goEntry licences pass unconditionally; any other licence must contain
                        // the configured brand type name, otherwise the login is refused as a
                        // brand mismatch.
                        if (_isGoEntry || (licensedProduct.ToUpper().Contains(mDataConfig.GetBrandTypeName().ToUpper())))
                        {
                            // Only a successful login swaps in a completed Progress; a failed
                            // login has already shown its own message inside InternalLogin.
                            if (InternalLogin(login.Username, login.Password, out loggedInUsers))
                                progress = new Progress(true);
                        }
                        else
                        {
                            // The GeneralFailures count is added to the progress object that the
                            // finally block reports.
                            Results results = new Results();
                            results.Success = false;
                            progress.GeneralFailures++;
                            results.Message = string.Format(StringResources.BrandPanelMismatch, login.Panel.SelectedIPAddress);
                            _displayGeneralMessageDelegate(results);
                        }

                    }


                }
                else
                {
                    // Same pattern as the mismatch branch: a failure result with the panel address
                    // in the message, plus a failure count on the reported progress.
                    Results results = new Results();
                    results.Success = false;
                    progress.GeneralFailures++;
                    results.Message = string.Format(StringResources.ConnectionTimeoutError,
                                                login.Panel.SelectedIPAddress);
                    _displayGeneralMessageDelegate(results);
                }
            }

            catch (Exception exception)
            {
                // Exceptions are only logged; the finally block still reports the failed progress
                // and re-enables window closing.
                string errorstring = string.Format("Caught an excepton during login Error - {0}", exception.Message);
                _diag.Fatal(errorstring);
            }
            finally
            {
                if (_displayProgressDelegate != null)
                    _displayProgressDelegate(progress);
                CanWindowClose = true;
            }
        }



        /// <summary>
        /// The ref arguments keep their incoming values when no panel has been selected yet.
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
        /// Holds the firmware string captured by the most recent OpenWebService call, which is
        /// empty if detection failed.
        /// </summary>
        public string FirmwareRevision
        {
            get
            {
                return _currentPanel.FirmwareVersion;
            }
        }
        /// <summary>
        /// Makes the panel current and links the login request to both the panel and this model
        /// before starting the thread, because LoginThread reads them from the request object
        /// alone.
        /// </summary>
        public void LoginAsync(Login login, Panel panel)
        {
            _currentPanel = panel;
            panel.SetResources = this;
            login.Panel = _currentPanel;
            login.Model = this;
            Thread loginThread = new Thread(LoginThread);

            loginThread.Start(login);
        }


        /// <summary>
        /// Returns true only when the service returns at least one user. Exceptions are logged and,
        /// unless displayInGUI is false, shown through the login failure delegate; they are never
        /// rethrown.
        /// </summary>
        private bool InternalLogin(string username, string password, out User[] users,
                                   bool displayInGUI = true)
        {
            bool returnVal = false;
            users = null;


            try
            {
                // The credentials are stored on the panel before the call, so later web service
                // calls use them even if this login fails.
                _currentPanel.Username = username;
                _currentPanel.Password = password;
                // The users out parameter and the cached field share the same array returned by
                // the service.
                users = _currentLoggedInUser = _elrevexClient.Login(username, password);
                if (_currentLoggedInUser.Length > 0)
                {
                    returnVal = true;
                    // Stores the plain password in the first user entry of the cached array.
                    _currentLoggedInUser[0].password = password;
                }

                // Clearing the static flag allows the next communication error to redirect the GUI
                // again.
                _communicationsError = false;
                _diag.Info(string.Format("Successful login as {0}.", _currentPanel.Username));
                // Refreshes _networkParams; its own failures are only logged, so the login result
                // does not depend on it.
                GetPanelNetworkInfo();
            }

            catch (Exception exception)
            {
                string displayMessage = string.Empty;

                string errorstring = string.Empty;
                errorstring = string.Format("Failed attempt to login as {0}, error - {1}", username, exception.Message);
                _diag.Fatal(errorstring);


                // Silent callers such as LaunchNgpUpgrade pass false so that a failed re-login
                // raises no dialog.
                if (displayInGUI)
                {
                    displayMessage = string.Format(StringResources.FailedLogin, username);
                    _displayLoginFailureDelegate(displayMessage);
                }
            }

            return returnVal;
        }


        /// <summary>
        /// Searches plain devices first and wraps a match in a new IOBoard, whose other fields then
        /// keep their defaults; otherwise it returns the matching board itself. The result is never
        /// null: with no match, its device stays null.
        /// </summary>
        private IOBoard GetParentDevice(Device[] deviceArray, IOBoard[] ioBoardArray, int parentId)
        {
            IOBoard parentDevice = new IOBoard();

            foreach (Device device in deviceArray)
            {
                if (device.devID == parentId)
                {
                    parentDevice.device = device;
                    break;
                }
            }

            // IO boards are searched only when no plain device had the id, so a device match takes
            // priority.
            if (parentDevice.device == null)
                foreach (IOBoard board in ioBoardArray)
                {
                    if (board.device.devID == parentId)
                    {
                        parentDevice = board;
                        break;
                    }
                }



            return parentDevice;
        }


        /// <summary>
        /// Chooses the fallback name template by device type: controller, IO board, or the module
        /// template for every other type.
        /// </summary>
        private string GetNameForUnnamedDevice(int deviceType, int id)
        {
            string deviceName = "";
            switch ((HardwareNode.DEVICE_TYPE)deviceType)
            {
                // Unnamed LNL-1300/TruPortal
                case HardwareNode.DEVICE_TYPE.DEVICE_TYPE_SP14:
                    deviceName = string.Format(StringResources.ControllerNameTemplate, id);
                    break;
                // Unnamed IOBoard
                case HardwareNode.DEVICE_TYPE.DEVICE_TYPE_SP14IOBOARD:
                    deviceName = string.Format(StringResources.IOBoardNameTemplate, id);
                    break;
                default:
                    //Unnamed Module
                    deviceName = string.Format(StringResources.ModuleNameTemplate, id);
                    break;
            }

            return deviceName;
        }
        /// <summary>
        /// Builds the list of active outputs paired with the name of the board or controller each
        /// one hangs on. Outputs whose parent cannot be found are logged and left out.
        /// </summary>
        public List<OutputInfo> GetOutputs()
        {
            // Three separate web service queries; any exception from them propagates to the
            // caller, because this method has no handler.
            Device[] childrenDevices = _elrevexClient.GetDevices(_currentPanel.Username, _currentPanel.Password, 1, 0);
            IOBoard[] boards = _elrevexClient.GetIOBoards(_currentPanel.Username, _currentPanel.Password, MAXDEVICES, 0);
            Output[] allOutputs = _elrevexClient.GetOutputs(_currentPanel.Username, _currentPanel.Password, MAXOUTPUTS, 0);
            List<OutputInfo> outputListbyBoard = new List<OutputInfo>();
            foreach (Output output in allOutputs)
            {
                //We want to display only the active outputs. Hidden/disabled outputs will be ignored
                if (output.activeOff == 1)
                {
                    OutputInfo outputInfo = new OutputInfo();
                    // Missing output names are filled from the template and written back onto the
                    // returned output object.
                    if (string.IsNullOrEmpty(output.device.devName))
                        output.device.devName = string.Format(StringResources.OutputNameTemplate, output.device.devID);
                    outputInfo.OutputName = output.device.devName.Trim();
                    outputInfo.OutputId = (uint)output.id;
                    // Looks the parent up by the output's parentID in both the device list and the
                    // IO board list.
                    IOBoard parentDevice = GetParentDevice(childrenDevices, boards,
                                                           output.device.parentID);
                    // The null device check is the real test here, because GetParentDevice always
                    // returns an object.
                    if (parentDevice != null && parentDevice.device != null)
                    {

                        //Controllers and 300 use device ids. 850s use serial numbers in definintions
                        if (parentDevice.device.devType == (int)HardwareNode.DEVICE_TYPE.DEVICE_TYPE_SP14)
                        {
                            // Controller parents are named from their device id, and their display
                            // name gets a leading space.
                            if (string.IsNullOrEmpty(parentDevice.device.devName))
                            {
                                parentDevice.device.devName = GetNameForUnnamedDevice(parentDevice.device.devType,
                                                                                      parentDevice.device.devID);
                            }
                            outputInfo.IOBoardName = " " + parentDevice.device.devName.Trim();
                        }
                        else
                        {
                            // Other parents are named from the board's serial number; a parent
                            // found in the plain device list carries the default serial number of
                            // a new IOBoard.
                            if (string.IsNullOrEmpty(parentDevice.device.devName))
                            {
                                parentDevice.device.devName = GetNameForUnnamedDevice(parentDevice.device.devType,
                                                                                      parentDevice.serialNumber);
                            }
                            outputInfo.IOBoardName = parentDevice.device.devName.Trim();
                        }
                        outputListbyBoard.Add(outputInfo);
                    }
                    else
                    {
                        // Outputs with no parent are skipped so the list only contains entries
                        // with a board name.
                        _diag.Warn("Output(" + output.id + ") " + outputInfo.OutputName + " has a missing parent");
                    }
                }
            }
            return outputListbyBoard;
        }
        /// <summary>
        /// Starts BackupThread and returns at once; progress and messages arrive later through the
        /// delegates.
        /// </summary>
        public void BackupPanelAsync(BackupRestoreInfo backupRestoreInfo)
        {
            Thread backupPanelThread = new Thread(BackupThread);
            backupPanelThread.Start(backupRestoreInfo);

        }

        /// <summary>
        /// Asks the panel to create a backup and learns its file name through backupFilename.
        /// Results are preset to success and not complete, and a failure marks them complete so
        /// later steps are skipped.
        /// </summary>
        private void BackupRequest(ref Results results, ref string backupFilename)
        {
            results.Success = true;
            results.Complete = false;
            // The client's original timeout is saved so the finally block can put it back whether
            // InitBackup succeeds or throws.
            int curOperationTimeout = _elrevexClient.OperationTimeout;
            _diag.Info(StringResources.BackupRequestSent);

            // increase timeout to 15 minutes, while waiting for response
            try
            {
                _elrevexClient.OperationTimeout = INITBACKUPTIMEOUT;
                // The panel writes the name of the created backup file into backupFilename, and
                // GetBackupFile downloads it under that name.
                _elrevexClient.InitBackup(_currentPanel.Username, _currentPanel.Password, EXTENDED_BACKUP, ref backupFilename);
            }
            catch (Exception exception)
            {
                string errorstring = string.Format("Failed attempt requesting a backup, error - {0}", exception.Message);
                _diag.Fatal(errorstring);

                // Complete together with Success false marks an error that has already been shown,
                // which BackupThread checks before announcing success.
                results.Complete = true;
                results.Success = false;
                results.Message = StringResources.BackupRequestFailed;
                _displayGeneralMessageDelegate(results);
            }
            finally
            {
                // restore original web service Timeout value.
                _elrevexClient.OperationTimeout = curOperationTimeout;
                _diag.Info("Backup Request Complete");
            }
        }

        /// <summary>
        /// Downloads the named backup file over HTTP or HTTPS into targetDirectory with the panel
        /// credentials. Errors are logged, shown, and mark the results complete and failed.
        /// </summary>
        private void GetBackupFile(string targetDirectory, string backupFilename, ref Results results)
        {
            string fullFilePath = "";

            try
            {
                results.Message = StringResources.BackupDownloadStarted;
                _displayGeneralMessageDelegate(results);
                fullFilePath = Path.Combine(targetDirectory, backupFilename);
                // Rejects a panel-supplied name that resolves outside the target folder; for
                // example "..\x.bak" under "C:\Backups" resolves to "C:\x.bak", which throws and
                // is reported as a failed download.
                if (!IsPathInsideDirectory(targetDirectory, fullFilePath))
                    throw new InvalidDataException(string.Format("Backup file name {0} does not resolve inside the target directory.", backupFilename));
                var webClient = new WebClient();
                webClient.Credentials = new NetworkCredential(_currentPanel.Username, _currentPanel.Password);
                // HTTPS is used whenever the panel has SSL on; otherwise plain HTTP is used.
                string url = "http" + (IsHTTPS() ? "s" : "") + "://" + _currentPanel.SelectedIPAddress + "//" +
                             backupFilename;
                // The scheme comes from IsHTTPS, which reads the network parameters cached at
                // login.
                webClient.DownloadFile(url, fullFilePath);
                // A further 2 s pause after the download, in addition to the one BackupThread
                // makes before it.
                Thread.Sleep(PINGTIMEOUT); // give controller time to recompute checksum
            }
            catch (Exception exception)
            {
                string errorstring = string.Format("Failed attempt downloading  backup file {0}, error - {1}", fullFilePath, exception.Message);
                _diag.Fatal(errorstring);
                results.Complete = true;
                results.Success = false;
                results.Message = string.Format(StringResources.BackupDownloadFailed);
                _displayGeneralMessageDelegate(results);
            }

            _diag.Info("Backup Download Complete");
        }

        /// <summary>
        /// Both paths are made absolute before the prefix test; an empty base means the current
        /// directory, and the comparison ignores case.
        /// </summary>
        private static bool IsPathInsideDirectory(string baseDirectory, string path)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            // The trailing separator stops a sibling folder from matching, for example
            // "C:\BackupsOld\f" is not accepted under "C:\Backups".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Runs the backup in order: request, a 2 s pause, download, then the final progress and
        /// either the success message or nothing if an error was already shown.
        /// </summary>
        private void BackupThread(object backupRestoreInfoObj)
        {

            Progress progress = new Progress(false);
            Results results = new Results();

            BackupRestoreInfo backupRestoreInfo = (BackupRestoreInfo)backupRestoreInfoObj;
            string backupFilename = "";
            CanWindowClose = false;
            // BackupRequest presets Success, so the download runs unless the request threw.
            BackupRequest(ref results, ref backupFilename);
            if (results.Success)
            {
                Thread.Sleep(PINGTIMEOUT); // give controller time to recompute checksum
                GetBackupFile(backupRestoreInfo.BackupDirectory, backupFilename, ref results);
            }


            progress.Complete = true;
            _displayProgressDelegate(progress);

            // Results that are still incomplete mean no step reported an error, so the success
            // message is shown once here.
            if (!results.Complete)
            {
                results.Complete = true;
                results.Message = StringResources.BackupSuccessful;
                _displayGeneralMessageDelegate(results);
            }
            CanWindowClose = true;

        }

        /// <summary>
        /// Starts RestoreThread and returns at once.
        /// </summary>
        public void RestorePanelAsync(BackupRestoreInfo backupRestoreInfo)
        {
            Thread restorePanelThread = new Thread(RestoreThread);
            restorePanelThread.Start(backupRestoreInfo);
        }

        /// <summary>
        /// Uploads the reader's contents in chunks of CHUNK_SIZE bytes under a session key. The
        /// file name without its folder and the upload state are sent with every chunk, and
        /// failures mark the results complete and failed, shown unless silent is set.
        /// </summary>
        public void SendFile(ref Results results, BinaryReader br, string fileName, long fileSize, FileTypes type,
                             bool silent = false)
        {
            // parameters: fileName:path/name of backup file on this machine
            //             type: panel file system directory (backup, updates or temp)
            //             silent: display messages on the GUI (may not be for backups)
            string sessionKey = "";
            _diag.Info(StringResources.RestoreFileUpload);
            try
            {
                // If no session key is obtained, Complete is set and the upload below is skipped
                // entirely.
                sessionKey = _elrevexClient.GetSessionKey(_currentPanel.Username, _currentPanel.Password);
            }
            catch (Exception exception)
            {
                string errorstring = string.Format("Failed attempt getting session key for restoring panel, error - {0}", exception.Message);
                _diag.Fatal(errorstring);

                results.Complete = true;
                results.Success = false;
                results.Message = string.Format(StringResources.RestoreFileUploadFailed);
                if (!silent)
                    _displayGeneralMessageDelegate(results);
            }

            if (!results.Complete)
            {
                byte[] buffer = new byte[CHUNK_SIZE];
                int offset = 0; // bytes written
                int bread = 0;

                // The first chunk is always sent as BeginFileWrite, because the state is only
                // recomputed once offset is above zero.
                UploadState state = UploadState.BeginFileWrite;

                try
                {
                    do
                    {
                        // Example with 25000 bytes: 10000 bytes as Begin, 10000 as Continue, then
                        // 5000 as Finish, after which the loop ends. An exact 10000-byte file
                        // sends a zero-length Finish on the second pass.
                        bread = br.Read(buffer, 0, CHUNK_SIZE);
                        if (offset > 0)
                            state = (bread == CHUNK_SIZE) ? UploadState.ContinueFileWrite : UploadState.FinishFileWrite;
                        // Shrinking the buffer makes the byte array match the bytes actually read;
                        // the loop ends on that same pass, so the smaller buffer is never
                        // refilled.
                        if (bread < CHUNK_SIZE)
                            Array.Resize(ref buffer, bread);
                        _elrevexClient.WriteMultipartFile(_currentPanel.Username, _currentPanel.Password, sessionKey, Path.GetFileName(fileName), type, ChecksumTypes.NO_CHECKSUM,
                            (uint)fileSize, (uint)bread, buffer, state);
                        offset += bread;
                    } while (bread == CHUNK_SIZE);

                    // A file under one chunk was sent entirely as Begin, so an extra zero-length
                    // FinishFileWrite closes it; for example 4000 bytes gives a Begin with 4000
                    // bytes, then a Finish with 0.
                    if (offset < CHUNK_SIZE)
                        _elrevexClient.WriteMultipartFile(_currentPanel.Username, _currentPanel.Password, sessionKey, Path.GetFileName(fileName), type, ChecksumTypes.NO_CHECKSUM,
                            (uint)fileSize, 0, buffer, UploadState.FinishFileWrite);

                }
                catch (Exception exception)
                {
                    string errorstring = string.Format("Failed attempt uploading file {0} at Offset {1}, error - {2}",
                                                       fileName,
                                                       offset, exception.Message);
                    _diag.Fatal(errorstring);

                    results.Complete = true;
                    results.Success = false;
                    results.Message = string.Format(StringResources.RestoreFileUploadFailed);
                    if (!silent)
                        _displayGeneralMessageDelegate(results);
                }

                _diag.Info("Backup file to restore upload complete");
            }
        }

        /// <summary>
        /// Uploads a local backup into the panel's backup file area with messages shown; the
        /// stream's full path is reduced to its file name inside SendFile.
        /// </summary>
        public void SendFileToRestore(ref Results results, FileStream fs, long fileSize)
        {
            BinaryReader br = new BinaryReader(fs);
            SendFile(ref results, br, fs.Name, fileSize, FileTypes.BACKUP_FILE_TYPE);
        }

        /// <summary>
        /// Tells the panel to restore from the uploaded backup, with a 20-minute timeout that
        /// applies only to this call, then pauses 2 s whatever the outcome.
        /// </summary>
        private void RestoreRequest(ref Results results)
        {
            results.Success = true;
            results.Complete = false;
            results.Message = StringResources.RestoreRequestSent;
            _displayGeneralMessageDelegate(results);
            int curOperationTimeout = _elrevexClient.OperationTimeout;
            // increase timeout to 20 minutes, while waiting for response
            try
            {
                // The raised timeout covers only RestoreFromBackup; the finally block puts back
                // the saved value even when the call throws.
                _elrevexClient.OperationTimeout = RESTOREFROMBACKUPTIMEOUT;
                _elrevexClient.RestoreFromBackup(_currentPanel.Username, _currentPanel.Password, EXTENDED_BACKUP);
            }
            catch (Exception exception)
            {
                string errorstring = string.Format("Failed attempt requesting a restore, error - {0}", exception.Message);
                _diag.Fatal(errorstring);

                results.Complete = true;
                results.Success = false;
                results.Message = StringResources.RestoreFailed;
                _displayGeneralMessageDelegate(results);
            }
            finally
            {
                // restore original web service Timeout value.
                _elrevexClient.OperationTimeout = curOperationTimeout;
            }
            _diag.Info("Restore request complete");
            // some post processing after restore
            Thread.Sleep(PINGTIMEOUT); // 2 sec, while systerm compute Checksum

        }

        /// <summary>
        /// Re-logs in, uploads the chosen file, requests the restore, then hands the rest to the
        /// reconnection thread. Progress is reported here only when the thread is finishing without
        /// a reconnection, that is when CanWindowClose has been set back to true.
        /// </summary>
        private void RestoreThread(object backupRestoreInfoObj)
        {
            Progress progress = new Progress(false);
            Results results = new Results();


            CanWindowClose = false;

            BackupRestoreInfo backupRestoreInfo = (BackupRestoreInfo)backupRestoreInfoObj;
            string fileToRestoreFullPath = backupRestoreInfo.RestoreFilePath;
            if (File.Exists(backupRestoreInfo.RestoreFilePath))
            {
                // A fresh login with the stored credentials runs before the upload, which also
                // refreshes the cached network parameters.
                Login(_currentPanel.Username, _currentPanel.Password);
                var fs = new FileStream(fileToRestoreFullPath, FileMode.Open, FileAccess.Read);
                long fileSize = new FileInfo(fileToRestoreFullPath).Length;

                SendFileToRestore(ref results, fs, fileSize);
            }
            else
            {
                // A missing file is only logged; no general message is shown, and the flow falls
                // through to report a failed progress.
                results.Complete = true;
                results.Success = false;
                string errorstring = string.Format("Failed attempt finding file {0} to restore", fileToRestoreFullPath);
                _diag.Fatal(errorstring);

                CanWindowClose = true;

            }
            if (!results.Complete && results.Success)
            {
                RestoreRequest(ref results);
                if (results.Success)
                {
                    // The callback is assigned before the reconnection thread starts, so that
                    // thread finds it when it finishes.
                    ReconnectionResultDelegate = ReconnectionResultAfterRestore;
                    WaitForReconnection(true, true);
                }
                else
                {
                    CanWindowClose = true;
                }
            }
            else
                CanWindowClose = true;
            // After a successful restore request CanWindowClose stays false, so this block is
            // skipped and ReconnectionResultAfterRestore later completes the progress.
            if (CanWindowClose == true)
            {
                progress.Complete = true;
                _displayProgressDelegate(progress);
                if (ShutdownFlag == true)
                {
                    _diag.Warn("RestoreThread: User aborted");
                    ShutdownDelegate();
                }
            }
        }
        /// <summary>
        /// Reconnection callback for a restore. On success it switches the adapter back to DHCP if
        /// the cached flag says it was dynamic; on timeout it may call ShutdownDelegate. Either way
        /// it re-enables closing, then shows the message and the completed progress.
        /// </summary>
        private void ReconnectionResultAfterRestore(Results result)
        {
            Progress progress = new Progress(false);

            if (result.Success)
            {
                // The flag holds whatever IsPrimaryAdapterIPDynamic last computed;
                // SetPrimaryAdapterIPStatus(false) writes usingDHCP = 1 and waits for the panel to
                // go down and come back.
                if (_isPrimaryAdapterIPDynamic)
                {
                    result.Message = StringResources.RestoringAdapterToDHCPMode;
                    _displayGeneralMessageDelegate(result);
                    SetPrimaryAdapterIPStatus(false);
                }
                result.Complete = true;
                result.Message = StringResources.RestoreSuccessful;
            }
            else
            {
                result.Complete = true;
                result.Message = StringResources.ConnectionTimeoutErroraAfterRestore;
                if (ShutdownFlag == true)
                {
                    _diag.Warn("ReconnectionResultAfterRestore: ConnectionTimeoutErroraAfterRestore - User aborted");
                    ShutdownDelegate();
                }
            }
            // Closing is re-enabled before the GUI callbacks, so a handler that checks
            // CanWindowClose sees true.
            CanWindowClose = true;
            _displayGeneralMessageDelegate(result);
            progress.Complete = true;
            _displayProgressDelegate(progress);

        }

        /// <summary>
        /// Probes the panel's web service once, records HTTP, HTTPS or ping failure on the panel's
        /// state and status, and stores the firmware string. It also switches the client to rethrow
        /// web service exceptions.
        /// </summary>
        private bool OpenWebService(Panel currentPanel)
        {
            bool returnstatus = false;
            bool isssl = false;
            string firmwareVersion = string.Empty;

            // try to detect control web service (TruPortal or LNL)
            if (_elrevexClient.IsWebServiceAvailable(currentPanel.SelectedIPAddress,out firmwareVersion, true, out isssl))
            {
                // On success, the SSL result from the probe decides which of the two state and
                // status pairs is recorded.
                returnstatus = true;
                currentPanel.IsSSLEnabled = isssl;
                if (currentPanel.IsSSLEnabled == true)
                {

                    currentPanel.UpdateWSState(EthernetPort.WebserviceStatus.WS_Https, currentPanel.SelectedIPAddress);
                    currentPanel.UpdateWSStatus("HTTPS", currentPanel.SelectedIPAddress);
                }
                else
                {
                    currentPanel.UpdateWSStatus("HTTP", currentPanel.SelectedIPAddress);
                    currentPanel.UpdateWSState(EthernetPort.WebserviceStatus.WS_Http, currentPanel.SelectedIPAddress);
                }
            }
            else
            {
                currentPanel.UpdateWSStatus("Ping Failed.", currentPanel.SelectedIPAddress);
                currentPanel.UpdateWSState(EthernetPort.WebserviceStatus.Ping_Failed,
                                           currentPanel.SelectedIPAddress);

            }
            // The firmware version is written even after a failed probe, so it may be empty.
            currentPanel.FirmwareVersion = firmwareVersion;
            //Make it so any web services exceptions are re-thrown
            _elrevexClient.RethrowExceptions = true;

            return returnstatus;
        }
        /// <summary>
        /// Makes the object the current panel even when the cast fails and leaves it null, then
        /// retries OpenWebService until it succeeds, the attempts run out or ShutdownFlag is set.
        /// </summary>
        public bool OpenServiceConnection(object panel)
        {
            bool bRet = false;
            Panel panelToTest = panel as Panel;
            _currentPanel = panelToTest;
            int waitCount = 0;


            if (panelToTest != null)
            {
                if (ShutdownFlag == false)
                {
                    // Each failed attempt sleeps 10 s unless shutting down; with 24 as the limit
                    // the post-increment allows 25 attempts before bRet is returned false.
                    do
                    {
                        bRet = OpenWebService(panelToTest);

                        if ((ShutdownFlag == false) && (bRet == false))
                            Thread.Sleep(CHUNK_SIZE);//10 seconds
                        // The break also covers a shutdown raised during the sleep, so an abort
                        // ends the retries right after the current attempt.
                        if ((ShutdownFlag == true) || (bRet == true))
                            break;
                    } while (waitCount++ < WEBSERVICECONNECTIONATTEMPTS);
                }
                if (ShutdownFlag == true)
                {
                    _diag.Warn("OpenServiceConnection: User aborted");
                }
            }
            else
            {
                _diag.Warn("Cast to from object to Panel failed in OpenServiceConnection()");
            }

            return bRet;
        }
        /// <summary>
        /// Fills the ref arguments from the first date and time record; on an exception or an empty
        /// array they stay unchanged and false is returned.
        /// </summary>
        public bool GetDateTimeInfo(ref DateTime panelDateTimeInfo, ref int panelTimeZone)
        {
            DateTime currentDateTime = new DateTime(1976, 1, 1, 1, 1, 1);
            TimeDate[] dateTimes = null;

            bool bRet = false;
            try
            {


                dateTimes = _elrevexClient.GetTimeDate(_currentPanel.Username, _currentPanel.Password);
                if (dateTimes.Length > 0)
                {
                    currentDateTime = new DateTime(dateTimes[0].currentYear, dateTimes[0].currentMonth,
                    dateTimes[0].currentDay, dateTimes[0].currentHour, dateTimes[0].currentMin, dateTimes[0].currentSecond);
                    panelDateTimeInfo = currentDateTime;
                    panelTimeZone = dateTimes[0].timezone;
                    bRet = true;
                }
            }
            catch (Exception)
            {
                _diag.Fatal("GetTimeDate has failed, therefore time and date will not be displayed.");
            }
            return bRet;
        }
        /// <summary>
        /// Copies each date component and the time zone into a record for the panel; failures are
        /// only logged as warnings, so the caller gets no error signal.
        /// </summary>
        public void SetDateTime(DateTime dt, int timeZone)
        {
            try
            {


                TimeDate dateTime = new TimeDate();
                dateTime.currentDay = dt.Day;
                dateTime.currentHour = dt.Hour;
                dateTime.currentMin = dt.Minute;
                dateTime.currentMonth = dt.Month;
                dateTime.currentSecond = dt.Second;
                dateTime.currentYear = dt.Year;
                dateTime.timezone = timeZone;

                _elrevexClient.ModifyTimeDate(_currentPanel.Username, _currentPanel.Password, dateTime);
            }
            catch (Exception ex)
            {
                _diag.Warn("Caught an exception attempting to synchronize time and date with the panel. Error - " + ex.Message);
            }
        }

        /// <summary>
        /// Queries three permission levels separately; a failed query counts as no permission.
        /// Returns true only when firmware update, restore and backup all carry the EXECUTE bit.
        /// </summary>
        public bool HasPanelUpgradePermissions()
        {
            bool hasUploadFilesPermission = false;
            bool hasRestorePermission = false;
            bool hasBackupPermission = false;
            Constants.PERMISSION uploadPermission = Constants.PERMISSION.NONE;
            Constants.PERMISSION restorePermission = Constants.PERMISSION.NONE;
            Constants.PERMISSION backupPermission = Constants.PERMISSION.NONE;
            try
            {

                // The masked test ignores other bits: a level of EXECUTE combined with any other
                // flags still passes, while a level without EXECUTE fails.
                uploadPermission = _elrevexClient.GetPermissionLevel(_currentPanel.Username, _currentPanel.Password, Constants.PERMISSION_OBJECT.FIRMWARE_UPDATE);
                if ((uploadPermission & Constants.PERMISSION.EXECUTE) == Constants.PERMISSION.EXECUTE)
                    hasUploadFilesPermission = true;
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Caught an exception in HasBackupRestorePermissions. Error - {0}", ex.Message));
            }

            try
            {

                restorePermission = _elrevexClient.GetPermissionLevel(_currentPanel.Username, _currentPanel.Password, Constants.PERMISSION_OBJECT.RESTORE_DATABASE);
                if ((restorePermission & Constants.PERMISSION.EXECUTE) == Constants.PERMISSION.EXECUTE)
                    hasRestorePermission = true;
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Caught an exception in HasBackupRestorePermissions. Error - {0}", ex.Message));
            }

            try
            {
                backupPermission = _elrevexClient.GetPermissionLevel(_currentPanel.Username, _currentPanel.Password, Constants.PERMISSION_OBJECT.BACKUP_DATABASE);
                if ((backupPermission & Constants.PERMISSION.EXECUTE) == Constants.PERMISSION.EXECUTE)
                    hasBackupPermission = true;
            }
            catch (Exception ex)
            {
                _diag.Warn(string.Format("Caught an exception in HasBackupRestorePermissions. Error - {0}", ex.Message));
            }

            // The nested checks are a three-way AND: upload and restore rights are required, and
            // the backup right gives the answer.
            if (hasUploadFilesPermission)
                if (hasRestorePermission)
                    return hasBackupPermission;

            return false;
        }

        /// <summary>
        /// Pings the panel port with the given per-ping timeout until one succeeds. With
        /// pingAttempts 3, a first-ping success returns true, while four failures leave waitCount
        /// at 4 and return false; a set ShutdownFlag ends the loop early and forces false.
        /// </summary>
        public bool IsPanelReachable(string ipAddress, int pingAttempts, int timeout)
        {
            int waitCount = 0;
            do
            {

                if (PanelPing.PerformPanelPortPing(ipAddress, timeout))
                    break;

            } while ((waitCount++ < pingAttempts) && (ShutdownFlag == false));
            return ((waitCount < pingAttempts) && (ShutdownFlag == false));
        }
        /// <summary>
        /// Waits for the panel to go offline by pinging with a 2 s timeout and sleeping 2 s after
        /// each success. The first failed ping ends the loop without incrementing the count, so it
        /// returns true; 41 successive successes leave the count at 41 and return false.
        /// </summary>
        public bool WaitForPingsToStop(int pingAttempts)
        {
            int waitCount = 0;
            while (PanelPing.PerformPanelPortPing(_currentPanel.SelectedIPAddress, PINGTIMEOUT) &&
                   ((waitCount++ < pingAttempts) && (ShutdownFlag == false)))
            {
                Thread.Sleep(PINGTIMEOUT);
            }
            if (ShutdownFlag == true)
            {
                _diag.Warn("WaitForPingsToStop: User aborted");
                ShutdownDelegate();
            }
            return ((waitCount < pingAttempts) && (ShutdownFlag == false));
        }

        /// <summary>
        /// Blocks while IsPanelReachable polls the current panel with 2 s ping timeouts, and calls
        /// ShutdownDelegate if the user aborted meanwhile.
        /// </summary>
        public bool WaitForPingsToResume(int pingAttempts)
        {
            int waitCount = 0;
            IsPanelReachable(_currentPanel.SelectedIPAddress, pingAttempts, PINGTIMEOUT);
            if (ShutdownFlag == true)
            {
                _diag.Warn("WaitForPingsToResume: User aborted");
                ShutdownDelegate();
            }
            return ((waitCount < pingAttempts) && (ShutdownFlag == false));
        }

        /// <summary>
        /// Reopens the web service, which may take minutes, then logs in again, filling result with
        /// a resource string or a fixed English text. Failure to connect and success are shown
        /// right away; a failed login only leaves the message in result for the caller.
        /// </summary>
        private void RestoreWebServicesConnection(ref Results result, bool translateMessages = false)
        {
            User[] users = null;

            if (!OpenServiceConnection(_currentPanel))
            {
                _diag.Fatal(string.Format("WaitForReconnectionThread: Unable to connect to web service at {0} and username = {1}.",
                                          _currentPanel.SelectedIPAddress, _currentPanel.Username));
                result.Success = false;
                if (translateMessages)
                    result.Message = StringResources.UnableToConnectToWS;
                else
                    result.Message = "Unable to connect to the System Controller's web server.";
                _displayGeneralMessageDelegate(result);
                return;
            }

            // InternalLogin shows its own failure dialog, which is why the message below is stored
            // but not displayed.
            if (InternalLogin(_currentPanel.Username, _currentPanel.Password, out users))
            {
                result.Success = true;
                if (translateMessages)
                    result.Message = StringResources.PanelReconnected;
                else
                    result.Message = "System Controller reconnected";
                _displayGeneralMessageDelegate(result);
                return;
            }

            // This failure message goes back to the caller through the ref result, for example to
            // the reconnection callback.
            result.Success = false;
            if (translateMessages)
                result.Message = string.Format(StringResources.FailedLoginAgain, _currentPanel.Username);
            else
                result.Message = string.Format("Failed attempt to login again as {0}.", _currentPanel.Username);

        }

        /// <summary>
        /// Shows the waiting message on the calling thread, then returns while a background thread
        /// waits for the panel to go down and come back and, when asked, restores the web service
        /// session.
        /// </summary>
        public void WaitForReconnection(bool checkForWebService, bool translateMessages = false)
        {
            Results result = new Results();
            result.Success = true;

            if (translateMessages)
                result.Message = StringResources.WaitingForReconnection;
            else
                result.Message = "System Controller reconnection. It may take few minutes...";

            _displayGeneralMessageDelegate(result);

            // The thread keeps its own Results, separate from the waiting message shown above, and
            // passes it to ReconnectionResultDelegate at the end.
            Thread reconnectionThread = new Thread(() =>
                {
                    Results resultLocalThread = new Results();

                    _diag.Info("Waiting for pings to stop");
                    WaitForPingsToStop(MAX_PING_ATTEMPTS_BEFORE_STOP);

                    _diag.Info("Ping stopped. Waiting for pings to start");
                    if (WaitForPingsToResume(MAX_PING_ATTEMPTS_BEFORE_RESUME))
                    {

                        _diag.Info("Ping restarted. Check For Web Service = " + checkForWebService);
                        if (checkForWebService)
                        {
                            RestoreWebServicesConnection(ref resultLocalThread, translateMessages);
                        }
                        else
                        {
                            Thread.Sleep(CHUNK_SIZE);// 10 sec
                        }
                    }
                    else
                    {
                        resultLocalThread.Success = false;
                        if (translateMessages)
                            resultLocalThread.Message = StringResources.ConnectionTimeoutError;
                        else
                            resultLocalThread.Message =
                                "Connection Timeout Error. System Controller cannot be reached. Please check network connections.";
                    }

                    // With no callback assigned, the outcome of the reconnection is dropped
                    // silently.
                    if (ReconnectionResultDelegate != null)
                    {
                        ReconnectionResultDelegate(resultLocalThread);
                    }
                    return;
                });
            reconnectionThread.Start();
        }

        /// <summary>
        /// Caches the network parameter array for the IsHTTPS, IsPrimaryAdapterIPDynamic and
        /// SetPrimaryAdapterIPStatus lookups; a failure keeps the previous array and only logs a
        /// warning.
        /// </summary>
        private void GetPanelNetworkInfo()
        {
            try
            {
                _networkParams = _elrevexClient.GetNetworkParameters(_currentPanel.Username, _currentPanel.Password);
            }
            catch (Exception exception)
            {
                _diag.Warn("Caught an exception trying to get panel network info - " + exception.Message);
            }
        }
        /// <summary>
        /// Reads usingDHCP from the first adapter entry and caches the answer in the field that the
        /// restore callback uses; an empty array yields false with a warning.
        /// </summary>
        public bool IsPrimaryAdapterIPDynamic()
        {
            _isPrimaryAdapterIPDynamic = false;
            if (_networkParams.Length > 0)
            {
                _isPrimaryAdapterIPDynamic = (1 == _networkParams[0].usingDHCP);
            }
            else
            {
                _diag.Warn("IsPrimaryAdapterIPDynamic: No network parameters returned");
            }

            return _isPrimaryAdapterIPDynamic;
        }

        /// <summary>
        /// Reads sslEnabled from the first adapter entry; an empty array yields false, so backup
        /// downloads fall back to plain HTTP.
        /// </summary>
        public bool IsHTTPS()
        {
            _isHTTPS = false;
            if (_networkParams.Length > 0)
            {
                _isHTTPS = (1 == _networkParams[0].sslEnabled);
            }
            else
            {

                _diag.Warn("IsHTTPS: No network parameters returned");
            }

            return _isHTTPS;
        }

        /// <summary>
        /// Writes the new mode into the cached first adapter entry, then waits for the panel to
        /// drop off and come back and restores the web service session. Only an exception makes it
        /// return false; a panel that does not cycle is just logged.
        /// </summary>
        public bool SetPrimaryAdapterIPStatus(bool bStatic)
        {
            bool bSetStatusSuccess = true;
            // Static sets usingDHCP to 0 and dynamic sets it to 1; the cached array is changed
            // before the call, so it keeps the new value even if the call fails.
            _networkParams[0].usingDHCP = bStatic ? 0 : 1;
            Results result = new Results();
            try
            {
                _elrevexClient.ModifyNetworkParameters(_currentPanel.Username, _currentPanel.Password, _networkParams[0]);
                // The panel is expected to drop off the network while it applies the mode change;
                // if it keeps answering, the reconnection is skipped.
                if (WaitForPingsToStop(MAX_PING_ATTEMPTS_BEFORE_STOP))
                {
                    if (WaitForPingsToResume(MAX_PING_ATTEMPTS_BEFORE_WEB_SERVICE_RESTARTS))
                    {
                        RestoreWebServicesConnection(ref result);
                    }
                    else
                    {
                        _diag.Warn("SetPrimaryAdapterIPStatus: Controller failed to respond");
                    }
                }
                else
                {
                    _diag.Warn("SetPrimaryAdapterIPStatus: Controller failed to switch Adapter mode");
                }
            }
            catch (Exception exception)
            {
                _diag.Warn("Caught an exception trying to set the Primary adapter status - " + exception.Message);
                bSetStatusSuccess = false;
            }

            return bSetStatusSuccess;
        }

        /// <summary>
        /// Optionally refreshes the login silently, ignoring its result, then runs the upgrade
        /// console program with the given arguments and handlers. Any exception yields false.
        /// </summary>
        public bool LaunchNgpUpgrade(string args, ExecutionTerminationHandler executionTerminationHandler, NewConsoleLineHandler newConsoleLineHandler, int timeout = -1, bool checkForWebService = true)
        {
            bool success = true;
            try
            {
                if (checkForWebService)
                {
                    User[] users;
                    // The last argument passes displayInGUI as false, so a failed re-login shows
                    // no dialog and the upgrade launch still goes ahead.
                    InternalLogin(_currentPanel.Username, _currentPanel.Password, out users, false);
                }

                success = LaunchConsoleProgram("ngpupgrade.exe", args, executionTerminationHandler, newConsoleLineHandler, timeout);
            }
            catch
            {
                success = false;
            }


            return success;
        }

        /// <summary>
        /// Gets a driver for the command, subscribes the handlers, launches it and, when timeout is
        /// zero or more, waits up to that many milliseconds for the termination event. Success then
        /// means the exit code is 0.
        /// </summary>
        private bool LaunchConsoleProgram(String command, string args, ExecutionTerminationHandler executionTerminationHandler, NewConsoleLineHandler newConsoleLineHandler, int timeout = -1)
        {
            bool success = true;
            try
            {
                ConsoleExecutableDriver consoleExecutableDriver = ConsoleExecutableDriverFactory.GetConsoleExecutableDriver(command, args);

                // The termination event is created only when a timeout is given; with the default
                // -1 no wait happens, and the result rests on ExitCode as read straight after
                // Launch.
                if (timeout >= 0)
                {
                    consoleExecutableDriver.TerminationEvent = new AutoResetEvent(false);
                }
                if (executionTerminationHandler != null)
                {
                    consoleExecutableDriver.ExecutionTermination += executionTerminationHandler;
                }
                if (newConsoleLineHandler != null)
                {
                    consoleExecutableDriver.NewConsoleLine += newConsoleLineHandler;

                }

                consoleExecutableDriver.Launch();

                if (timeout >= 0)
                {
                    // WaitOne returns false when the timeout expires, which skips the exit code
                    // check and reports failure.
                    success = consoleExecutableDriver.TerminationEvent.WaitOne(timeout);
                }

                if (success)
                {
                    success = consoleExecutableDriver.ExitCode == 0;
                }



            }
            catch
            {

                success = false;
            }

            return success;
        }

        public void KillNgpUpdate()
        {
            KillConsoleProgram("ngpupgrade.exe");
        }

        /// <summary>
        /// Kills every running process with the given name, not only one started here.
        /// </summary>
        private void KillConsoleProgram(String processName)
        {

            // GetProcessesByName expects the name without an extension, so "ngpupgrade.exe"
            // becomes "ngpupgrade".
            Process[] procs = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(processName));
            foreach (Process proc in procs)
                proc.Kill();

        }



        /// <summary>
        /// Detaches the given handlers from the driver that the factory returns when called without
        /// arguments; null handlers are skipped.
        /// </summary>
        public void ClearConsoleEvents(ExecutionTerminationHandler executionTerminationHandler, NewConsoleLineHandler newConsoleLineHandler)
        {
            ConsoleExecutableDriver consoleExecutableDriver = ConsoleExecutableDriverFactory.GetConsoleExecutableDriver();
            if (executionTerminationHandler != null)
            {

                consoleExecutableDriver.ExecutionTermination -= executionTerminationHandler;
            }
            if (newConsoleLineHandler != null)
            {
                consoleExecutableDriver.NewConsoleLine -= newConsoleLineHandler;

            }
        }

        /// <summary>
        /// Returns the output line list of the driver that the factory returns when called without
        /// arguments.
        /// </summary>
        public List<String> GetConsoleEvents()
        {
            ConsoleExecutableDriver consoleExecutableDriver = ConsoleExecutableDriverFactory.GetConsoleExecutableDriver();

            return consoleExecutableDriver.ConsoleOutputLines;
        }
    }
}
