/*
 * Runs and monitors a firmware upgrade of a panel by launching an external updater through the
 * model with command-line options, reading its console output line by line, and reporting progress
 * to a view and a callback. GetPanelInfo (-r) and GetSourceFileInfo (-d) parse the panel's and the
 * binary's partition versions into two static dictionaries, and UpgradePanel compares them to
 * choose which partition groups to flash. Flashing runs on a worker thread as one or two updater
 * launches. Termination handlers chain through the model's WaitForReconnection callbacks into the
 * next phase, allow one retry after a "code 5" commit error, and finally restore the panel clock.
 * Flags such as _bFlashingError, _isCode5Error and _retryOneMoreTime are set by the console
 * handler and read by those termination handlers, so panel info and source file info must be
 * gathered before UpgradePanel or GetUpgradeResults index the dictionaries.
 */
using System;
using System.Collections.Generic;
using PanelUpgradeWizard.Interfaces;
using CommonUtilities.Interfaces;
using PanelUpgradeWizard.Data;
using CommonUtilities.Data;
using System.Threading;
using PanelUpgradeWizard.Model;
using PanelUpgradeWizard.Factories;
using System.IO;
using System.Reflection;
using CommonUtilities.Branding;
using PanelUpgradeWizard.Resources;
using log4net;
using libsp14bin;
using System.Text.RegularExpressions;
using System.Linq;
using System.ComponentModel;

namespace PanelUpgradeWizard.Presenter
{
    /// <summary>
    /// Each instance is built around one collaborator (view, callback, active-off dialog or
    /// shutdown), while the partition version tables are static and so are seen by every instance.
    /// </summary>
    public class PanelUpgradeWizardPresenter
    {
        #region Strings
        /// <summary>
        /// Limit for GetLicenseInfo; because the loop tests the post-incremented counter after each
        /// try, up to four launches are made (counter values 1 to 4).
        /// </summary>
        private const int MAXGETLICENSEINFOATTEMPS = 3;
        /// <summary>
        /// Substrings looked for in updater console output; GOENTRYFWVERSION contains FWVERSION, so
        /// the source-file parser tests FWVERSION first and then narrows to the goEntry case.
        /// </summary>
        public const string FWVERSION = "FW VERSION";
        public const string GOENTRYFWVERSION = "goEntry FW VERSION";
        public const string BOOTLOADER = "bootloader";
        public const string LINUXKERNEL = "linuxkernel";
        public const string ROOTFILESYSTEM = "rootfilesystem";
        public const string APPLICATION = "application";
        public const string GOENTRY = "goentry";
        public const string IOBOARD = "ioboard";
        public const string EMERGENCYFILESYSTEM = "emergency filesystem";
        public const string BOOTSTRAP = "bootstrap";
        public const string GOENTRYAUX = "goentry aux";
        public const string LICENSEPRESENT = "License present";
        /// <summary>
        /// Both substrings must appear in the same console line for it to count as a code 5 error;
        /// they are lower case because the line is lowercased before the test.
        /// </summary>
        private const string ERROR1_CODE_5 = "could not commit fw update to";
        private const string ERROR2_CODE_5 = "the return value = 5";

        /// <summary>
        /// The order here is relied on by index: GetPanelInfoExecutionTermination uses entries 1 to
        /// 4 as the left column and 5 to 8 as the right column, and because each console line takes
        /// the first tag it contains, "goentry" is tried before "goentry aux".
        /// </summary>
        private List<string> _tagList = new List<string> { FWVERSION, BOOTLOADER, LINUXKERNEL, ROOTFILESYSTEM,
                                                            APPLICATION, GOENTRY, IOBOARD, EMERGENCYFILESYSTEM, GOENTRYAUX, LICENSEPRESENT };
        /// <summary>
        /// Holds the last value parsed for each tag; it is never cleared, so a tag missing from a
        /// later run keeps its earlier value.
        /// </summary>
        private Dictionary<string, string> _panelInfoDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Multi-word partition names are joined with underscores before the line is split on
        /// spaces, so each name stays a single word and the field positions below line up;
        /// "emergency rootf" also covers "emergency rootfs".
        /// </summary>
        private List<string> _tagSpaceRemovalList = new List<string> { "io board", "emergency rootf", "goentry aux" };
        /// <summary>
        /// Matched case-insensitively anywhere in a line by MustLineBeDiscarded; such lines are
        /// neither shown nor parsed.
        /// </summary>
        private List<string> _tagsToDiscard = new List<string> { "cygwin", "cygwin.com", "ms-dos", "posix" };
        /// <summary>
        /// Matched case-insensitively by IsLineInError; a hit marks a flash as failed, or a binary
        /// as corrupted when parsing source file info.
        /// </summary>
        private List<string> _errorTags = new List<string> { "error", "failure", "fatal", "file is not valid" };

        /// <summary>
        /// Word positions in the field part of a partition line, after it is split on single
        /// spaces.
        /// </summary>
        private const int PARTITIONNAME = 1;
        private const int PARTITIONSIZE = 3;
        private const int PARTITIONVERSION = 5;
        private const int PARTITIONCRC = 7;
        private const int PARTITIONOFFSET = 9;
        /// <summary>
        /// The status text starts LASTNAMEDPARAMETERFIELDLEN characters after the start of "Offset
        /// "; everything before that point holds the fields.
        /// </summary>
        private const string LASTNAMEDPARAMETER = "Offset ";
        private const int LASTNAMEDPARAMETERFIELDLEN = 17;
        /// <summary>
        /// Maps partition names printed for the binary to the tag names used for the panel, so both
        /// version dictionaries share keys; a name not listed throws KeyNotFoundException, which
        /// the partition-line catch only logs.
        /// </summary>
        private Dictionary<string, string> _partitionNameTranslationDictionary = new Dictionary<string, string>
        {
            {BOOTLOADER, BOOTLOADER},
            {"kernel", LINUXKERNEL },
            { "rootfs", ROOTFILESYSTEM },
            { APPLICATION, APPLICATION },
            { GOENTRY, GOENTRY },
            { "io_board", IOBOARD },
            { "emergency_rootfs", EMERGENCYFILESYSTEM },
            { BOOTSTRAP, BOOTSTRAP },
            { "goentry_aux", GOENTRYAUX }
        };

        #endregion Strings

        #region Return Codes

        /// <summary>
        /// Values of _error, passed to CallBack.ExecutionTermination after the binary has been
        /// parsed; each problem overwrites the earlier one, so the last one found is reported.
        /// </summary>
        public const long NGPOK = 0;
        public const long NGPBINARYCORRUPTED = -9999;
        public const long NGPBINARYMISSINGPARTITIONS = -9998;
        public const long NGPBINARYINVALIDVERSION = -9997;

        #endregion Return Codes                

        public IView View { get; set; }

        public ICallBack CallBack { get; set; }

        public IShutdown Shutdown { get; set; }

        public IActiveOffDialog ActiveOffDialog { get; set; }

        /// <summary>
        /// Its items are uploaded as signed files just before the flash launch in UpgradePanel.
        /// </summary>
        public libsp14bin.Container FirmwareContainer { get; set; }

        private PanelUpgradeWizardModel _model;

        private ILog _diag;

        private string _executablePath;
        private string _secondStepOptions;
        private string _currentStepArgs;

        /// <summary>
        /// Set by UpgradePanel with any port removed; reused by GetLicenseInfo and by the phase 2
        /// arguments.
        /// </summary>
        private string _ipUpgradePanelAddress;
        private string _sNGPBinPath;
        /// <summary>
        /// While true, any failed general message from the model also sets _bFlashingError.
        /// </summary>
        private bool _bIsUpgrading;
        private bool _bFlashingError;
        /// <summary>
        /// True while the run is split into a system-only phase 1 and a phase 2 for the remaining
        /// partitions.
        /// </summary>
        private bool _bIsATwoStepsUpdate;
        private bool _hasLicense;
        /// <summary>
        /// Set by the console handler when a code 5 line is seen; with _retryOneMoreTime it lets
        /// the final phase relaunch once with _currentStepArgs.
        /// </summary>
        private bool _isCode5Error;
        private bool _retryOneMoreTime;

        /// <summary>
        /// Static and public, so the presenter that read the panel or the binary need not be the
        /// one that upgrades; both are null until the matching parse runs.
        /// </summary>
        public static Dictionary<string, long> _panelPartitionVersions;
        public static Dictionary<string, long> _binaryFilePartitionVersions;

        /// <summary>
        /// Panel time, zone and machine time captured when the upgrade starts, so the final phase
        /// can set the panel clock forward by the elapsed machine time.
        /// </summary>
        private int _panelTimeZone;
        private DateTime _machineDateTimeAtUpgradeStart;
        private DateTime _panelDateTimeAtUpgradeStart;
        private string _panelFirmwareVersion;
        private string _panelFirmwareRevision;
        private string _binaryFileVersion;
        private string _binaryFileRevision;
        /// <summary>
        /// Filled by ExtractVersion from the binary's goEntry version; _minorVer then decides how
        /// application and goentry aux partition lines are judged.
        /// </summary>
        private int _majorVer;
        private int _minorVer;
        private int _buildVer;
        private long _error;

        /// <summary>
        /// Only the view is set here; methods that use CallBack, Shutdown or ActiveOffDialog depend
        /// on those properties being assigned separately.
        /// </summary>
        public PanelUpgradeWizardPresenter(IView view)
        {
            View = view;
            Initialize();
        }

        public PanelUpgradeWizardPresenter(ICallBack callBack)
        {
            CallBack = callBack;
            Initialize();
        }

        public PanelUpgradeWizardPresenter(IActiveOffDialog activeOffDialog)
        {
            ActiveOffDialog = activeOffDialog;
            Initialize();
        } 

        public PanelUpgradeWizardPresenter(IShutdown shutdown)
        {
            Shutdown = shutdown;
            Initialize();
        }

        /// <summary>
        /// Routes the model's login, message, progress, communication-loss and shutdown
        /// notifications back into this presenter; constructors call it after setting their
        /// collaborator.
        /// </summary>
        public void Initialize()
        {
            //get diagnostic object from singleton
            _diag = App.GetApp.Diagnostic;

            _model = ModelFactory.GetModel();
            _model.DisplayLoginFailureDelegate = DisplayLoginFailure;
            _model.DisplayGeneralMessageDelegate = DisplayGeneralMessage;
            _model.DisplayProgressDelegate = DisplayProgress;
            _model.ReDirectOnCommunicationsErrorDelegate = ReDirectOnCommunicationsError;
            _model.ShutdownDelegate = ShutdownApp;

            // Folder of the running assembly; the default license file is looked up here when
            // building flash arguments.
            _executablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public bool CanWindowClose()
        {
            return _model.CanWindowClose;
        }

        /// <summary>
        /// Only raises the model's ShutdownFlag; nothing in this class stops the upgrade thread.
        /// </summary>
        public void ShutDown()
        {
            _model.ShutdownFlag = true;
        }

        public bool IsPanelReachable(string ipAddress, int pingAttempts, int timeout)
        {
            return _model.IsPanelReachable(ipAddress, pingAttempts, timeout);
        }

        #region Display Methods

        private void DisplayProgress(Progress progress)
        {
            View.DisplayProgress(progress);
        }

        /// <summary>
        /// A failed message arriving while _bIsUpgrading is true marks the flash as failed, and the
        /// termination handlers then report failure instead of continuing.
        /// </summary>
        private void DisplayGeneralMessage(Results message)
        {
            if (message.Success)
                _diag.Info(message.Message);
            else
            {
                _diag.Warn(message.Message);
                if (_bIsUpgrading)
                    _bFlashingError = true;
            }
            View.DisplayGeneralMessage(message);
        }

        /// <summary>
        /// Login errors reach the user only when the view also implements ILoginView; otherwise
        /// they are just logged.
        /// </summary>
        private void DisplayLoginFailure(string error)
        {
            if (View is ILoginView)
                (View as ILoginView).DisplayLoginError(error);
            else
                _diag.Warn("Unable to query IView as ILoginView. Login error information will not be displayed to the user.");
        }

        private void ReDirectOnCommunicationsError()
        {
            if (View != null)
                View.ReDirectOnCommunicationsError();
            else
                _diag.Warn("An instance of _view is null. Reporting communications lost error and re-direction to the discovery page will not occur.");
        }

        #endregion

        #region Panel Abstraction Methods

        public void LoginAsync(Login login, Panel panel)
        {
            _model.LoginAsync(login, panel);
        }

        public bool Login(string userName, string password)
        {
            return _model.Login(userName, password);
        }

        public void GetAddressUsernameAndPassword(ref string username, ref string password, ref string ipAddress)
        {
            _model.GetAddressUsernameAndPassword(ref username, ref password, ref ipAddress);
        }

        /// <summary>
        /// Returns true unconditionally, so UpgradePanel starts in two-step mode and drops it only
        /// when the system partitions need no flashing.
        /// </summary>
        public static bool IsATwoStepsUpdate()
        {
            return true;
        }

        public bool IsPrimaryAdapterIPDynamic()
        {
            return _model.IsPrimaryAdapterIPDynamic();
        }

        /// <summary>
        /// Launches the updater with -r and a 30 second limit;
        /// GetPanelLicenseInfoExecutionTermination sets _hasLicense from its output. The return
        /// value only says whether a launch succeeded, not whether the panel is licensed, and the
        /// updater is killed after each failed launch before the next attempt.
        /// </summary>
        private bool GetLicenseInfo(bool checkForWebService = true)
        {
            bool bRetValue = false;
            int iAttempt = 1;
            do
            {
                _diag.Info("Attempt #" + iAttempt + " to determine if panel is licensed: LaunchNgpUpgrade -p " + _ipUpgradePanelAddress + " -r ");
                bRetValue = _model.LaunchNgpUpgrade(" -p " + _ipUpgradePanelAddress + " -r ", GetPanelLicenseInfoExecutionTermination, null, 30 * 1000, checkForWebService);
                if (!bRetValue)
                    _model.KillNgpUpdate();
                if (bRetValue) break;
            } while (iAttempt++ <= MAXGETLICENSEINFOATTEMPS);
            if (!bRetValue)
                _diag.Info("Cannot determine if panel is licensed.");
            return bRetValue;
        }

        /// <summary>
        /// Sends each container item's bytes to the panel as a signed file through a BinaryReader
        /// over a MemoryStream; a failed upload is only logged and does not stop the upgrade.
        /// </summary>
        private void UploadNGPItems()
        {
            List<Item> itemList = FirmwareContainer.Items;
            itemList.ForEach(item =>
            {
                BinaryReader reader = new BinaryReader(new MemoryStream(item.Data));
                Results result = new Results();
                _model.SendFile(ref result, reader, "signed.content", item.Data.Length, CommonUtilities.Interfaces.FileTypes.SIGNED_FILE_TYPE, true);
                if (!result.Success)
                    _diag.Warn("Upload signed file failed. Code: " + item.Fields.ToString());
            });
        }

        /// <summary>
        /// Resets the run flags and returns at once; the work runs on a new thread that picks the
        /// partitions, prepares the panel and launches the first updater step.
        /// </summary>
        public void UpgradePanel(string ipAddress, string sNGPBinPath)
        {
            _ipUpgradePanelAddress = _model.StripPortFromIP(ipAddress);
            _sNGPBinPath = sNGPBinPath;
            _bFlashingError = false;
            _bIsUpgrading = true;
            _isCode5Error = false;
            // Allows exactly one relaunch after a code 5 error;
            // ReconnectionResultAfterUpgradeFinalPhase clears it when it retries.
            _retryOneMoreTime = true;
            _hasLicense = false;
            _bIsATwoStepsUpdate = IsATwoStepsUpdate();

            Thread UpGradeThread = new Thread(() =>
            {
                // Built from the static version tables; if either is null the mask is None, so no
                // -s, -g or -i option is passed.
                PartitionsToFlash partitionsToFlash = GetPartitionsToFlashMask();
                _model.KillNgpUpdate();
                _model.CanWindowClose = false;
                if (_bIsATwoStepsUpdate && !partitionsToFlash.HasFlag(PartitionsToFlash.System))
                    _bIsATwoStepsUpdate = false;
                string strOptions = "";
                ExecutionTerminationHandler executionTerminationHandler = null;
                // With System, GoEntry and IOBoard all set, the options become " -s  -g  -i ".
                if (partitionsToFlash.HasFlag(PartitionsToFlash.System))
                    strOptions = " -s ";
                if (partitionsToFlash.HasFlag(PartitionsToFlash.GoEntry))
                    strOptions += " -g ";
                if (partitionsToFlash.HasFlag(PartitionsToFlash.IOBoard))
                    strOptions += " -i ";
                Results uiStatusResults = new Results();
                uiStatusResults.Success = true;
                uiStatusResults.Message = "Firmware Upgrade Operation Started";
                _diag.Info(uiStatusResults.Message);
                View.DisplayGeneralMessage(uiStatusResults);

                // MinValue marks that no panel time was captured; the final phase checks the
                // machine time for this before restoring the clock.
                _panelDateTimeAtUpgradeStart = DateTime.MinValue;
                _machineDateTimeAtUpgradeStart = DateTime.MinValue;
                if (!_model.GetDateTimeInfo(ref _panelDateTimeAtUpgradeStart, ref _panelTimeZone))
                {
                    _diag.Warn("Cannot get panel time info");
                }
                else
                {
                    _diag.Info("Got panel Timezone. Code: " + _panelTimeZone.ToString() + " . Current DateTime: " + _panelDateTimeAtUpgradeStart.ToString());
                    // Taken right after the panel time is read, so the panel time plus later
                    // elapsed machine time estimates the panel's current time.
                    _machineDateTimeAtUpgradeStart = DateTime.Now;
                }

                if (_model.IsPrimaryAdapterIPDynamic())
                {
                    uiStatusResults.Message = "Changing Primary Adapter Settings";
                    _diag.Info(uiStatusResults.Message);
                    View.DisplayGeneralMessage(uiStatusResults);
                    _model.SetPrimaryAdapterIPStatus(true);
                }
                // Phase 1 flashes only the system with " -s -m 3 ", and phase 2 gets the remaining
                // options with "-s" removed (" -s  -g  -i " becomes "   -g  -i "); the license
                // query waits until the panel has reconnected.
                if (_bIsATwoStepsUpdate)
                {
                    _secondStepOptions = strOptions.Replace("-s", "");
                    strOptions = " -s -m 3 ";
                    executionTerminationHandler = UpgradePanelExecutionTerminationPhase1;
                }
                else if (!GetLicenseInfo())
                {
                    _model.KillNgpUpdate();
                    uiStatusResults.Success = false;
                    uiStatusResults.Complete = true;
                    uiStatusResults.Message = "Error while trying to determine license info. Please make sure System Controller is operational and check Network Connections.";
                    _diag.Warn(uiStatusResults.Message);
                    View.DisplayGeneralMessage(uiStatusResults);
                    _bIsUpgrading = false;
                    _model.CanWindowClose = true;
                }
                else
                {
                    executionTerminationHandler = UpgradePanelExecutionTerminationFinalPhase;
                }

                // Success is false only when the license query above failed.
                if (uiStatusResults.Success)
                {
                    // Built from the panel address, the chosen options and the binary path in
                    // quotes, followed by " -j 250".
                    string strArguments = " -p " + _ipUpgradePanelAddress + strOptions + " -f \"" + _sNGPBinPath + "\" -j 250";
                    // The default license is added only in single-step mode; in two-step mode
                    // phase 2 adds it after its own license query.
                    if (!_bIsATwoStepsUpdate && HasPanelToBelicensed())
                        strArguments += " -l  \"" + Path.Combine(_executablePath, "TruPortal_def_license.asc") + "\"";
                    // Stored so that a code 5 retry can relaunch this exact step.
                    _currentStepArgs = strArguments;
                    UploadNGPItems();
                    // No timeout (-1); the termination handler chosen above decides what follows
                    // the run.
                    _model.LaunchNgpUpgrade(strArguments, executionTerminationHandler, UpgradePanelConsoleEventHandler, -1, true);
                    uiStatusResults.Message = "LaunchNgpUpgrade " + strArguments;
                    _diag.Info(uiStatusResults.Message);
                    View.DisplayGeneralMessage(uiStatusResults);
                }
            });
            UpGradeThread.Start();
        }

        /// <summary>
        /// Detaches this run's handlers first so the next launch can register its own; without a
        /// flashing error it waits for the panel and continues in
        /// ReconnectionResultAfterUpgradePhase1, otherwise it ends the run and lets the window
        /// close.
        /// </summary>
        private void UpgradePanelExecutionTerminationPhase1(object obj, ExecutionTerminationArgs e)
        {
            _model.ClearConsoleEvents(UpgradePanelExecutionTerminationPhase1, UpgradePanelConsoleEventHandler);
            if (!_bFlashingError)
            {
                _model.ReconnectionResultDelegate = ReconnectionResultAfterUpgradePhase1;
                _model.WaitForReconnection(false, false);
            }
            else
            {
                Results msg = new Results();
                msg.Success = false;
                msg.Complete = true;
                msg.Message = msg.Message = "Error while Flashing the System Controller. Please make sure it is operational and check Network Connections.";
                _diag.Warn(msg.Message);
                View.DisplayGeneralMessage(msg);
                _bIsUpgrading = false;
                _model.CanWindowClose = true;
            }
        }

        /// <summary>
        /// Goes on to reconnection when no error was seen, or when the error was code 5 and the
        /// retry is still allowed; the first WaitForReconnection argument is true on the normal
        /// path and false on the retry path.
        /// </summary>
        private void UpgradePanelExecutionTerminationFinalPhase(object obj, ExecutionTerminationArgs e)
        {
            _model.ClearConsoleEvents(UpgradePanelExecutionTerminationFinalPhase, UpgradePanelConsoleEventHandler);
            if (!_bFlashingError || (_isCode5Error && _retryOneMoreTime))
            {
                if (_isCode5Error)
                {
                    Results msg = new Results();
                    msg.Complete = false;
                    msg.Success = false;
                    msg.Message = "Firmware Flashing generated an error. Trying one more time.";
                    _diag.Info(msg.Message);
                    View.DisplayGeneralMessage(msg);
                }
                _model.ReconnectionResultDelegate = ReconnectionResultAfterUpgradeFinalPhase;
                _model.WaitForReconnection(!_isCode5Error, false);
            }
            else
            {
                Results msg = new Results();
                msg.Success = false;
                msg.Complete = true;
                msg.Message = msg.Message = "Error while Flashing the System Controller. Please make sure it is operational and check Network Connections.";
                _diag.Warn(msg.Message);
                View.DisplayGeneralMessage(msg);
                _bIsUpgrading = false;
                _model.CanWindowClose = true;
            }
        }

        /// <summary>
        /// Handles each updater line during flashing: discarded lines are ignored, and the error
        /// test runs on a lowercased copy written back into the event args. The text shown is the
        /// original line with whitespace collapsed (for example "a   b\t c" becomes "a b c"), and a
        /// matching error line sets _bFlashingError, clears _bIsUpgrading and may mark a code 5
        /// error.
        /// </summary>
        private void UpgradePanelConsoleEventHandler(object obj, NewConsoleLineArgs e)
        {
            string line = e.NewConsoleLine;
            if (line != null)
            {
                bool mustLineBeDiscarded = MustLineBeDiscarded(line);
                if (!mustLineBeDiscarded)
                {
                    Results msg = new Results();
                    msg.Success = true;
                    e.NewConsoleLine = e.NewConsoleLine.ToLower();
                    if (IsLineInError(e.NewConsoleLine))
                    {
                        _bFlashingError = true;
                        msg.Success = false;
                        _bIsUpgrading = false;
                        if (e.NewConsoleLine.Contains(ERROR1_CODE_5) && e.NewConsoleLine.Contains(ERROR2_CODE_5))
                        {
                            _isCode5Error = true;
                            _bFlashingError = true;
                        }
                    }
                    Regex r = new Regex("\\s+");
                    msg.Message = r.Replace(line, " ");
                    View.DisplayGeneralMessage(msg);
                    // Every kept line is shown, but only non-empty text is logged.
                    if (msg.Message != "")
                        _diag.Info(msg.Message);
                }
            }
        }

        /// <summary>
        /// Returns true when the panel is an unlicensed TruPortal, a goEntry, or a licensed
        /// TruPortal, so false only when neither model flag is set; each true case also shows and
        /// logs its message, so every call produces user-visible output.
        /// </summary>
        private bool HasPanelToBelicensed()
        {
            bool flashLicense = false;
            Results msg = new Results();
            if (!_hasLicense && _model.IsTruePortal)
            {
                msg.Message = "System Controller is not licensed. Will apply the default license";
                View.DisplayGeneralMessage(msg);
                _diag.Info(msg.Message);
                flashLicense = true;
            }
            else if (_model.IsGoEntry)
            {
                msg.Message = "Panel is goEntry. Flashing it to TruPortal";
                View.DisplayGeneralMessage(msg);
                _diag.Info(msg.Message);
                flashLicense = true;
            }
            else if (_hasLicense && _model.IsTruePortal)
            {
                msg.Message = "System Controller already licensed. Will reapply the default license.";
                View.DisplayGeneralMessage(msg);
                _diag.Info(msg.Message);
                flashLicense = true;
            }
            return flashLicense;
        }

        /// <summary>
        /// After phase 1 the panel is asked for license info again with the web-service check off;
        /// on success the code 5 flag is cleared and phase 2 is launched with the saved options,
        /// the license file when needed, and the final-phase handler.
        /// </summary>
        private void ReconnectionResultAfterUpgradePhase1(Results result)
        {
            if (result.Success)
            {
                if (GetLicenseInfo(false))
                {
                    _isCode5Error = false;
                    string strPhase2Options = " -p " + _ipUpgradePanelAddress + _secondStepOptions + " -f \"" + _sNGPBinPath + "\" -j 250";
                    if (HasPanelToBelicensed())
                        strPhase2Options += " -l  \"" + Path.Combine(_executablePath, "TruPortal_def_license.asc") + "\"";
                    _currentStepArgs = strPhase2Options;
                    _model.LaunchNgpUpgrade(strPhase2Options, UpgradePanelExecutionTerminationFinalPhase, UpgradePanelConsoleEventHandler, -1, false);
                    result.Message = "LaunchNgpUpgrade " + strPhase2Options;
                    _diag.Info(result.Message);
                    View.DisplayGeneralMessage(result);
                }
                else
                {
                    result.Success = false;
                    result.Complete = true;
                    result.Message = "Error while trying to determine license info. Please make sure System Controller is operational and check Network Connections.";
                    _diag.Warn(result.Message);
                    View.DisplayGeneralMessage(result);
                    _bIsUpgrading = false;
                    _model.CanWindowClose = true;
                }
            }
            else
            {
                result.Success = false;
                result.Complete = true;
                result.Message = "Error while Flashing the System Controller. Please make sure it is operational and check Network Connections.";
                _diag.Warn(result.Message);
                View.DisplayGeneralMessage(result);
                _bIsUpgrading = false;
                _model.CanWindowClose = true;
            }
        }

        /// <summary>
        /// On the code 5 retry path the error flags are cleared, further retries are disabled, the
        /// stored step is relaunched, and the method returns before the window is allowed to close;
        /// any other outcome is final.
        /// </summary>
        private void ReconnectionResultAfterUpgradeFinalPhase(Results result)
        {
            if (_isCode5Error && _retryOneMoreTime)
            {
                _bFlashingError = false;
                _isCode5Error = false;
                _retryOneMoreTime = false;
                _model.LaunchNgpUpgrade(_currentStepArgs, UpgradePanelExecutionTerminationFinalPhase, UpgradePanelConsoleEventHandler, -1, true);
                result.Message = "LaunchNgpUpgrade " + _currentStepArgs;
                result.Success = true;
                View.DisplayGeneralMessage(result);
                _diag.Info(result.Message);
                return;
            }
            _model.CanWindowClose = true;
            if (result.Success)
            {
                result.Complete = true;
                result.Message = "System Controller successfully flashed.";
                _diag.Info(result.Message);
                View.DisplayGeneralMessage(result);
                // Restore date/time/timezone when going out of the flash area
                if (_machineDateTimeAtUpgradeStart != DateTime.MinValue)
                {
                    DateTime panelDateTimeAfterUpgrade = DateTime.MinValue;
                    int panelTimezone = 0;
                    // The time read here is only logged; the value applied below is computed from
                    // the start-of-upgrade readings.
                    if (!_model.GetDateTimeInfo(ref panelDateTimeAfterUpgrade, ref panelTimezone))
                    {
                        _diag.Warn("Cannot get Panel time info when applying Time Zone");
                    }
                    _diag.Info("Current Panel DateTime from WebService: " + panelDateTimeAfterUpgrade.ToString());
                    // Example: the panel read 10:00 at the start and 25 minutes have passed on
                    // this machine, so 10:25 is applied together with the time zone captured at
                    // the start.
                    DateTime phase2PanelDateTimeUpgradeStart = _panelDateTimeAtUpgradeStart + (DateTime.Now - _machineDateTimeAtUpgradeStart);
                    _diag.Info("Applying Panel Time Zone Info. Code: " + _panelTimeZone.ToString() + " . Calculated DateTime to be applied: " + phase2PanelDateTimeUpgradeStart.ToString());
                    _model.SetDateTime(phase2PanelDateTimeUpgradeStart, _panelTimeZone);
                }
                else
                    _diag.Warn("Cannot restore Panel Time zone/Date Time. Please do it manually");
            }
            else
            {
                result.Success = false;
                result.Complete = true;
                result.Message = result.Message = "Error while Flashing the System Controller. Please make sure it is operational and check Network Connections.";
                _diag.Warn(result.Message);
                View.DisplayGeneralMessage(result);
                _bIsUpgrading = false;
            }
        }

        /// <summary>
        /// Sorts outputs by IO board name and then by OutputId, then builds a list in which each
        /// board gets a header row (trimmed name, OutputId 0, empty OutputName) followed by its
        /// outputs with their board names blanked. Example: A/2, B/1, A/1 gives header A, A/1, A/2,
        /// header B, B/1. Outputs whose board name is empty get no header, because the holder
        /// starts empty, and the model's objects are changed in place.
        /// </summary>
        public void GetOutputs()
        {
            List<OutputInfo> outputInfo = _model.GetOutputs();
            outputInfo.Sort((first, second) =>
            {
                int result;
                result = String.Compare(first.IOBoardName, second.IOBoardName);
                if (result == 0)
                {
                    // The difference is taken as long and reduced to -1, 0 or 1 so a large gap
                    // cannot overflow the int result.
                    result = Math.Sign((long)first.OutputId - (long)second.OutputId);
                }
                return result;
            });
            List<OutputInfo> outputInfo2 = new List<OutputInfo>();
            string ioBoardNameHolder = "";
            foreach(OutputInfo oinfo in outputInfo)
            {
                if (ioBoardNameHolder != oinfo.IOBoardName)
                {
                    ioBoardNameHolder = oinfo.IOBoardName;
                    outputInfo2.Add(new OutputInfo { IOBoardName = oinfo.IOBoardName.Trim(), OutputId = 0, OutputName = "" });
                }
                oinfo.IOBoardName = "";
                outputInfo2.Add(oinfo);
            }
            ActiveOffDialog.ActiveOffOutputs(outputInfo2);
        }

        public void BackupPanel(BackupRestoreInfo backupRestoreInfo)
        {
            _model.BackupPanelAsync(backupRestoreInfo);
        }

        public void RestorePanel(BackupRestoreInfo backupRestoreInfo)
        {
            _model.RestorePanelAsync(backupRestoreInfo);
        }

        public static BrandingMetaData LoadMetadataConfiguration()
        {
            return PanelUpgradeWizardModel.LoadMetadataConfiguration();
        }

        public bool HasPanelUpgradePermissions()
        {
            return _model.HasPanelUpgradePermissions();
        }

        /// <summary>
        /// Sets System when any of bootloader, kernel, root filesystem or application is older on
        /// the panel than in the binary, always adds GoEntry once both tables exist, and adds
        /// IOBoard only when the IO board version is older. Emergency filesystem and goentry aux
        /// are not compared, and a missing key throws KeyNotFoundException.
        /// </summary>
        public static PartitionsToFlash GetPartitionsToFlashMask()
        {
            PartitionsToFlash partitionsToFlash = PartitionsToFlash.None;
            if (_binaryFilePartitionVersions != null && _panelPartitionVersions != null)
            {
                if (_panelPartitionVersions[BOOTLOADER] < _binaryFilePartitionVersions[BOOTLOADER] ||
                    _panelPartitionVersions[LINUXKERNEL] < _binaryFilePartitionVersions[LINUXKERNEL] ||
                    _panelPartitionVersions[ROOTFILESYSTEM] < _binaryFilePartitionVersions[ROOTFILESYSTEM] ||
                    _panelPartitionVersions[APPLICATION] < _binaryFilePartitionVersions[APPLICATION])
                {
                    partitionsToFlash = PartitionsToFlash.System;
                }
                partitionsToFlash |= PartitionsToFlash.GoEntry;
                if (_panelPartitionVersions[IOBOARD] < _binaryFilePartitionVersions[IOBOARD])
                {
                    partitionsToFlash |= PartitionsToFlash.IOBoard;
                }
            }
            return partitionsToFlash;
        }

        #endregion

        #region Panel Upgrade Methods

        /// <summary>
        /// Stops any running updater, then launches -r with no console handler; the output is
        /// parsed all at once by GetPanelInfoExecutionTermination from the collected console
        /// events.
        /// </summary>
        public void GetPanelInfo(string ipAddress)
        {
            _model.KillNgpUpdate();
            _model.LaunchNgpUpgrade(" -p " + _model.StripPortFromIP(ipAddress) + " -r ", GetPanelInfoExecutionTermination, null, -1, true);
        }

        /// <summary>
        /// Keeps only the first run of digits in each dot-separated part, parsed as an int so
        /// leading zeros are dropped, and uses 0 for a part with no digits. Examples: "03.1a.x"
        /// becomes "3.1.0", and "" becomes "0".
        /// </summary>
        private string FormatVersion(string version)
        {
            string[] versionNumbers = version.Split('.');
            string versionNumbersToDisplay = "";
            string dot = "";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\d+");
            for (int i = 0; i < versionNumbers.Length; i++)
            {
                System.Text.RegularExpressions.Match regexMatch = regex.Match(versionNumbers[i]);
                if (regexMatch.Success)
                    versionNumbersToDisplay += dot + Convert.ToString(Convert.ToInt32(regexMatch.Value));
                else
                    versionNumbersToDisplay += dot + "0";
                dot = ".";
            }
            return versionNumbersToDisplay;

        }

        /// <summary>
        /// Takes the word after the "License present" tag from the collected output; if several
        /// lines match, the last one wins. Example: "License present = true" becomes
        /// "License_present true", so words[1] is "true". Only a case-insensitive "true" counts as
        /// licensed, while "n/a" or no match leaves _hasLicense false with a warning.
        /// </summary>
        private void GetPanelLicenseInfoExecutionTermination(object obj, ExecutionTerminationArgs e)
        {
            List<string> events = _model.GetConsoleEvents();            
            string strlicensePresentInfo = "";

            try
            {
                foreach (string line in events)
                {
                    if (line != null && line.IndexOf(LICENSEPRESENT) >= 0)
                    {
                        string newLine = line.Replace("=", "");
                        newLine = newLine.Replace("version", "");
                        Regex r = new Regex("\\s+");
                        newLine = r.Replace(newLine, " ");
                        string displayedTag = LICENSEPRESENT.Replace(" ", "_");
                        newLine = newLine.Replace(LICENSEPRESENT, displayedTag);
                        string[] words = newLine.Split(' ');
                        strlicensePresentInfo = words[1].Trim();
                    }
                }

                _hasLicense = (String.Compare(strlicensePresentInfo, "true", true) == 0);

                if (String.Compare(strlicensePresentInfo, "n/a", true) == 0 || string.IsNullOrEmpty(strlicensePresentInfo))
                {
                    _diag.Warn("Cannot detect if the panel was licensed. Assuming it is not");
                }
                _model.ClearConsoleEvents(GetPanelLicenseInfoExecutionTermination, null);
            }
            catch
            {
                _diag.Warn("Cannot parse Panel License info: " + events.ToString());
            }
        }

        /// <summary>
        /// Scans each collected line against the tags in list order and records the value for the
        /// first tag found. Once a "goentry" value is stored, later lines skip that tag, so a
        /// "goentry aux" line reaches GOENTRYAUX. Then it builds four display rows pairing tags 1
        /// to 4 with tags 5 to 8 and reports them through the callback.
        /// </summary>
        private void GetPanelInfoExecutionTermination(object obj, ExecutionTerminationArgs e)
        {
            List<string> events = _model.GetConsoleEvents();
            int tagConut = 0;
            bool bGotGoEntryRevision = false;
            
            try
            {
                for (int lineIndex = 0; lineIndex < events.Count; lineIndex++)
                {
                    string line = events[lineIndex];
                    if (line != null)
                        foreach (string tag in _tagList)
                            if (line.IndexOf(tag) >= 0)
                            {
                                if (!bGotGoEntryRevision || tag != GOENTRY)
                                {
                                    // Example: "bootloader version = 5" loses "=" and "version"
                                    // and has its whitespace collapsed to "bootloader 5", so word
                                    // 1 is "5".
                                    string newLine = line.Replace("=", "");
                                    newLine = newLine.Replace("version", "");
                                    Regex r = new Regex("\\s+");
                                    newLine = r.Replace(newLine, " ");
                                    string displayedTag = tag.Replace(" ", "_");
                                    newLine = newLine.Replace(tag, displayedTag);
                                    string[] words = newLine.Split(' ');
                                    // FW VERSION lines carry their value at word 3; every other
                                    // tag's value is at word 1.
                                    _panelInfoDictionary[tag] = words[tag == FWVERSION ? 3 : 1].Trim();
                                    tagConut++;

                                    if (tag == GOENTRY)
                                    {
                                        bGotGoEntryRevision = true;
                                        break;
                                    }
                                    break;
                                }
                            }
                }

                // A missing tag throws KeyNotFoundException and a non-numeric version throws
                // FormatException, both caught below; the static table is replaced only after all
                // eight versions parse, so a failed run keeps the previous table.
                _panelFirmwareVersion = FormatVersion(_panelInfoDictionary[FWVERSION].Trim());
                List<NGPPanelInfo> ngpPanelInfoList = new List<NGPPanelInfo>();
                Dictionary<string, long> panelPartitionVersions = new Dictionary<string, long>();
                NGPPanelInfo ngpPanelInfo;
                for (int i = 0; i < 4; i++)
                {
                    ngpPanelInfo = new NGPPanelInfo();
                    ngpPanelInfo.PartitionNameLeft = _tagList[i + 1];
                    ngpPanelInfo.VersionLeft = _panelInfoDictionary[_tagList[i + 1]];
                    panelPartitionVersions.Add(ngpPanelInfo.PartitionNameLeft, Convert.ToInt32(ngpPanelInfo.VersionLeft));
                    ngpPanelInfo.PartitionNameRight = _tagList[i + 5];
                    ngpPanelInfo.VersionRight = _panelInfoDictionary[_tagList[i + 5]];
                    panelPartitionVersions.Add(ngpPanelInfo.PartitionNameRight, Convert.ToInt32(ngpPanelInfo.VersionRight));
                    ngpPanelInfoList.Add(ngpPanelInfo);
                }
                _panelPartitionVersions = panelPartitionVersions;

                _hasLicense = (String.Compare(_panelInfoDictionary[LICENSEPRESENT], "true", true) == 0);
                if (String.Compare(_panelInfoDictionary[LICENSEPRESENT], "n/a", true) == 0)
                {
                    _diag.Warn("Cannot detect if the panel was licensed. Assuming it is not");
                }

                _panelFirmwareRevision = _model.FirmwareRevision;

                // Reports the rows, then the updater's return code, then detaches the handlers;
                // the catch path still reports the return code, so the callback hears back either
                // way.
                CallBack.ReportNGPPanelInfo(_panelFirmwareVersion, FormatVersion(_panelFirmwareRevision), ngpPanelInfoList);
                CallBack.ExecutionTermination(e.ReturnCode);             
                _model.ClearConsoleEvents(GetPanelInfoExecutionTermination, null);
            }
            catch
            {
                _diag.Warn("Cannot parse Panel info: " + events.ToString());
                _model.ClearConsoleEvents(GetPanelInfoExecutionTermination, null);
                CallBack.ExecutionTermination(e.ReturnCode);
            }
        }

        /// <summary>
        /// Resets _error and the static binary table before the -d launch; lines are parsed as they
        /// arrive and the result is reported when the process ends.
        /// </summary>
        public void GetSourceFileInfo(string sourceFilePath)
        {
            _error = NGPOK;
            _binaryFilePartitionVersions = new Dictionary<string, long>();
            _model.LaunchNgpUpgrade(" -d \"" + sourceFilePath + "\"", GetSourceFileInfoExecutionTermination, NewSourceFileInfoConsoleLine, -1, true);
        }

        /// <summary>
        /// Case-insensitive substring test, so for example "Cygwin warning" is discarded.
        /// </summary>
        private bool MustLineBeDiscarded(string line)
        {
            bool Discard = false;

            line = line.ToLower();
            foreach (string discardTag in _tagsToDiscard)
                if (line.IndexOf(discardTag) >= 0)
                    Discard = true;

            return Discard;
            
        }

        /// <summary>
        /// Case-insensitive substring test; a single matching tag is enough.
        /// </summary>
        private bool IsLineInError(string line)
        {
            bool inError = false;

            line = line.ToLower();
            foreach (string errorTag in _errorTags)
                if (line.IndexOf(errorTag) >= 0)
                    inError = true;

            return inError;

        }

        /// <summary>
        /// Needs at least three dot-separated integer parts and ignores any extra parts; fields are
        /// assigned in order, so with "1.5.x" major and minor become 1 and 5 before the third part
        /// throws and false is returned.
        /// </summary>
        private bool ExtractVersion(string version)
        {
            try
            {
                string[] arrStr = version.Split('.');
                _majorVer = Convert.ToInt32(arrStr[0]);
                _minorVer = Convert.ToInt32(arrStr[1]);
                _buildVer = Convert.ToInt32(arrStr[2]);
                return true;
            }
            catch
            {
                _diag.Warn("Unable to resolve the version numbers.");
                return false;
            }           
        }

        /// <summary>
        /// Versions with major 0, or major 1 with minor below 1, are rejected: "0.9" and "1.0.35"
        /// are invalid, while "1.1.0" and "2.0" pass. Non-numeric parts or a single part throw,
        /// which the caller's outer catch logs.
        /// </summary>
        private bool IsInvalidVersion(string version)
        {
            string[] arrStr = version.Split('.');
            int tag0 = Convert.ToInt32(arrStr[0]), tag1 = Convert.ToInt32(arrStr[1]);
            return (tag0 == 0) || (tag0 == 1 && tag1 < 1);
        }

        /// <summary>
        /// Example: "3.0.124" becomes "1.0.124", "2.5.1" is unchanged, and text without a dot gives
        /// "0.0.0"; everything from the first dot on is kept as it is.
        /// </summary>
        private string CalculateTruPortalRevision(string firmareRevision)
        {
            // Major versions above 2 are reduced by 2 to get the TruPortal version.
            string truPortalVersion = "0.0.0";
            int index = firmareRevision.IndexOf(".");
            int major = 0;
            if (index >= 0)
            {
                major = Convert.ToInt32(firmareRevision.Substring(0, index));
                if (major > 2)
                    major -= 2;
                truPortalVersion = Convert.ToString(major) + firmareRevision.Substring(index);
            }
            return truPortalVersion;
        }

        /// <summary>
        /// Parses one line of -d output for the binary after removing "=", ":" and "," and
        /// collapsing whitespace. goEntry version lines and FW version lines are checked against
        /// the supported ranges; other lines are partition rows, unless they hold an error tag, in
        /// which case the binary is marked corrupted. Every problem found sets _error, and parse
        /// failures are only logged.
        /// </summary>
        private void NewSourceFileInfoConsoleLine(object obj, NewConsoleLineArgs e)
        {
            string line = e.NewConsoleLine;
            if (line != null)
            {
                try
                {
                    bool mustLineBeDiscarded = MustLineBeDiscarded(line);
                    if (!mustLineBeDiscarded && line.Length > 0)
                    {
                        line = line.Replace("=", null);
                        line = line.Replace(":", null);
                        line = line.Replace(",", null);

                        Regex rgx = new Regex("\\s+");
                        line = rgx.Replace(line, " ");
                        if (line.Contains(FWVERSION))
                        {
                            if (line.Contains(GOENTRYFWVERSION))
                            {
                                string goEntryFwVersion = "";
                                // Sample: goEntry FW VERSION = 3.0-a124.15.SP
                                if (line.Contains("-"))
                                {
                                    line = rgx.Replace(line.Replace("-", " - "), " ");
                                    string[] newArr = line.Split(' ');
                                    // With the dash set apart as its own word, word 3 is the part before it and word
                                    // 5 is the build, giving a three-part version for
                                    // CalculateTruPortalRevision.
                                    goEntryFwVersion = newArr[3] + "." + newArr[5];
                                }
                                else
                                {
                                    // Sample goEntry FW VERSION = 3.0.22 
                                    string[] newArr = line.Split(' ');
                                    goEntryFwVersion = newArr[3];
                                }

                                // Calculate the goEntry Version for TruPortal
                                goEntryFwVersion = CalculateTruPortalRevision(goEntryFwVersion);

                                // The revision goes in the second argument with the first left
                                // empty, while the FW VERSION branch does the reverse.
                                CallBack.SetVersion("", goEntryFwVersion);

                                // Major and minor keep whatever ExtractVersion managed to assign,
                                // even when it returns false, and the range check below uses those
                                // values.
                                ExtractVersion(goEntryFwVersion);
                                // Only major 1 with minor below 80 is accepted; for example
                                // "3.0.22" becomes "1.0.22" and passes, but "4.5.1" becomes
                                // "2.5.1" and is rejected.
                                if (_majorVer != 1 || _minorVer >= 80)
                                {
                                    _error = NGPBINARYINVALIDVERSION;
                                    _diag.Warn("Version " + goEntryFwVersion + " is not supported by this wizard.");
                                }
                                _binaryFileRevision = goEntryFwVersion;
                            }
                            else
                            {
                                // Sample FW VERSION = 1.0.35
                                string[] newArr = line.Split(' ');
                                _binaryFileVersion = newArr[3];
                                CallBack.SetVersion(_binaryFileVersion, "");
                                // IsInvalidVersion can throw on non-numeric parts, which leaves
                                // _binaryFileVersion set but skips this check.
                                if (IsInvalidVersion(_binaryFileVersion))
                                {
                                    _error = NGPBINARYINVALIDVERSION;
                                    _diag.Warn("NGP.bin has invalid version: " + _binaryFileVersion);
                                }
                            }
                        }
                        else
                            if (!IsLineInError(line))
                            try
                            {
                                // Only the first matching multi-word name is joined, which is
                                // enough because a row names one partition.
                                foreach (string tag in _tagSpaceRemovalList)
                                {
                                    if (line.IndexOf(tag) >= 0)
                                    {
                                        line = line.Replace(tag, tag.Replace(' ', '_'));
                                        break;
                                    }
                                }
                                // Example: if "Offset " starts at index 60, the status is the text
                                // from index 77, and the fields are the 76 characters starting at
                                // index 1.
                                int offset = line.IndexOf(LASTNAMEDPARAMETER) + LASTNAMEDPARAMETERFIELDLEN;
                                string statusLine = line.Substring(offset).Trim();
                                line = line.Substring(1, offset - 1);
                                string[] words = line.Split(' ');
                                NGPBinPartitionInfo ngpBinPartitionInfo = new NGPBinPartitionInfo();
                                ngpBinPartitionInfo.PartitionName = _partitionNameTranslationDictionary[words[PARTITIONNAME]];
                                ngpBinPartitionInfo.Size = words[PARTITIONSIZE];
                                ngpBinPartitionInfo.Version = words[PARTITIONVERSION];
                                ngpBinPartitionInfo.CRC = words[PARTITIONCRC];
                                ngpBinPartitionInfo.Offset = words[PARTITIONOFFSET];
                                ngpBinPartitionInfo.Status = statusLine;
                                // Add throws on a repeated partition name; the catch only logs it,
                                // and that row never reaches the callback.
                                _binaryFilePartitionVersions.Add(ngpBinPartitionInfo.PartitionName, Convert.ToInt32(ngpBinPartitionInfo.Version));
                                // When the goEntry minor version read earlier is 70 or more, the
                                // application and goentry aux partitions are expected to be
                                // skipped, so any other status marks the binary corrupted. For the
                                // remaining cases the status must contain "ok", otherwise the
                                // partition counts as missing. This depends on the goEntry version
                                // line coming before the partition lines.
                                if (_minorVer >= 70 &&
                                    (ngpBinPartitionInfo.PartitionName == APPLICATION || ngpBinPartitionInfo.PartitionName == GOENTRYAUX))
                                {
                                    if (statusLine.ToLower().LastIndexOf("skip") < 0)
                                    {
                                        CallBack.AddNewConsoleLine(ngpBinPartitionInfo);
                                        _error = NGPBINARYCORRUPTED;
                                        _diag.Warn("NGP.bin has the following unexpected partition: " + ngpBinPartitionInfo.PartitionName);
                                    }
                                }
                                else if (statusLine.ToLower().LastIndexOf("ok") < 0)
                                {
                                    CallBack.AddNewConsoleLine(ngpBinPartitionInfo);
                                    _error = NGPBINARYMISSINGPARTITIONS;
                                    _diag.Warn("NGP.bin has the following partition missing: " + ngpBinPartitionInfo.PartitionName);
                                }
                                else
                                {
                                    CallBack.AddNewConsoleLine(ngpBinPartitionInfo);
                                }
                            }
                            catch
                            {
                                _diag.Warn("Cannot parse ngpupdate line: " + e.NewConsoleLine);
                            }
                        else
                        {
                            _error = NGPBINARYCORRUPTED;
                            _diag.Warn("NGP.bin has partition(s) with invalid CRC");
                        }
                    }
                }
                catch
                {
                    _diag.Warn("Cannot parse NGPUPGRADE line:" + line);
                }
            }
        }

        /// <summary>
        /// Reports the updater's return code first, then detaches the handlers, and then reports
        /// the accumulated _error as a second result.
        /// </summary>
        private void GetSourceFileInfoExecutionTermination(object obj, ExecutionTerminationArgs e)
        {
            
            CallBack.ExecutionTermination(e.ReturnCode);
            _model.ClearConsoleEvents(GetSourceFileInfoExecutionTermination, NewSourceFileInfoConsoleLine);
            CallBack.ExecutionTermination(_error);
        }


        /// <summary>
        /// Adds two firmware rows, compared as formatted strings, and six partition rows, compared
        /// numerically, with green marking a change or an upgrade. It needs both static tables
        /// filled with these keys and the version strings set by the panel and source-file parses.
        /// </summary>
        public void GetUpgradeResults()
        {
            UpgradeResultLine resultLine;
            resultLine = new UpgradeResultLine();
            resultLine.IsFirmware = true;
            resultLine.ItemName = StringResources.PlatformRevision;
            resultLine.PreviousVersion = FormatVersion(_panelFirmwareVersion);
            resultLine.CurrentVersion = FormatVersion(_binaryFileVersion);
            // Comparing formatted text means "1.02" and "1.2" count as unchanged.
            resultLine.HighlightColor = (resultLine.PreviousVersion != resultLine.CurrentVersion) ? "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.IsFirmware = true;
            resultLine.ItemName = StringResources.FirmwareRevision;
            resultLine.PreviousVersion = FormatVersion(_panelFirmwareRevision);
            resultLine.CurrentVersion = FormatVersion(_binaryFileRevision);
            resultLine.HighlightColor = (resultLine.PreviousVersion != resultLine.CurrentVersion) ? "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.IsFirmware = false;
            resultLine.ItemName = BOOTLOADER;
            resultLine.PreviousVersion = _panelPartitionVersions[BOOTLOADER].ToString();
            resultLine.CurrentVersion = _binaryFilePartitionVersions[BOOTLOADER].ToString();
            // Green only when the binary's partition is newer than the panel's; an equal or older
            // version stays gray.
            resultLine.HighlightColor = (_panelPartitionVersions[BOOTLOADER] < _binaryFilePartitionVersions[BOOTLOADER]) ?
                "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.ItemName = LINUXKERNEL;
            resultLine.PreviousVersion = _panelPartitionVersions[LINUXKERNEL].ToString();
            resultLine.CurrentVersion = _binaryFilePartitionVersions[LINUXKERNEL].ToString();
            resultLine.HighlightColor = (_panelPartitionVersions[LINUXKERNEL] < _binaryFilePartitionVersions[LINUXKERNEL]) ?
                "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.ItemName = ROOTFILESYSTEM;
            resultLine.PreviousVersion = _panelPartitionVersions[ROOTFILESYSTEM].ToString();
            resultLine.CurrentVersion = _binaryFilePartitionVersions[ROOTFILESYSTEM].ToString();
            resultLine.HighlightColor = (_panelPartitionVersions[ROOTFILESYSTEM] < _binaryFilePartitionVersions[ROOTFILESYSTEM]) ?
                "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.ItemName = APPLICATION;
            resultLine.PreviousVersion = _panelPartitionVersions[APPLICATION].ToString();
            resultLine.CurrentVersion = _binaryFilePartitionVersions[APPLICATION].ToString();
            resultLine.HighlightColor = (_panelPartitionVersions[APPLICATION] < _binaryFilePartitionVersions[APPLICATION]) ?
                "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.ItemName = IOBOARD;
            resultLine.PreviousVersion = _panelPartitionVersions[IOBOARD].ToString();
            resultLine.CurrentVersion = _binaryFilePartitionVersions[IOBOARD].ToString();
            resultLine.HighlightColor = (_panelPartitionVersions[IOBOARD] < _binaryFilePartitionVersions[IOBOARD]) ?
                "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
            resultLine = new UpgradeResultLine();
            resultLine.ItemName = EMERGENCYFILESYSTEM;
            resultLine.PreviousVersion = _panelPartitionVersions[EMERGENCYFILESYSTEM].ToString();
            resultLine.CurrentVersion = _binaryFilePartitionVersions[EMERGENCYFILESYSTEM].ToString();
            resultLine.HighlightColor = (_panelPartitionVersions[EMERGENCYFILESYSTEM] < _binaryFilePartitionVersions[EMERGENCYFILESYSTEM]) ?
                "Green" : "LightGray";
            CallBack.AddUpgradeResultLine(resultLine);
        }

        /// <summary>
        /// Bound as the model's ShutdownDelegate, so the model can close the application through
        /// the Shutdown collaborator.
        /// </summary>
        private void ShutdownApp()
        {
            Shutdown.Shutdown();
        }


        #endregion
    }
}
