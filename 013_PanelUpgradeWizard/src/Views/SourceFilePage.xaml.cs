/*
 * Lets the user pick a local firmware binary whose name ends in ngp.bin, checks it, and shows the
 * connected panel's details beside the file's partitions before the wizard moves on to backup. On
 * load the page restores the last used path and asks the presenter for panel info for
 * LoginPage.IPAddress. ReportNGPPanelInfo shows that info and, if a path is set, reloads the file
 * so the presenter can report back through AddNewConsoleLine, SetVersion and ExecutionTermination.
 * The static Next works through _this, the most recently constructed page, and repeats the path,
 * load and tag checks before navigating. The chosen path is kept in the static NGPBinaryPath for
 * later pages and in App.AppPermanentData between runs.
 */
namespace PanelUpgradeWizard.Views
{
    using Interfaces;
    using Data;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Shapes;
    using Presenter;
    using Factories;
    using libsp14bin;

    /// <summary>
    /// Interaction logic for SourceFilePage.xaml
    /// </summary>
    public partial class SourceFilePage : Page, ICallBack
    {
        #region Private Members
        /// <summary>
        /// Obtained from PresenterFactory with this page as its callback target; the loaded
        /// firmware Container is stored on it as FirmwareContainer.
        /// </summary>
        private PanelUpgradeWizardPresenter _presenter;
        /// <summary>
        /// Set by Initialize so the static Next can reach the controls of the last page built; it
        /// stays null until a page is constructed.
        /// </summary>
        private static SourceFilePage _this;
        /// <summary>
        /// Required ending of the file name; IsNGPBinPath compares it against a lowercased path, so
        /// it must stay lowercase.
        /// </summary>
        private const string NGP_BIN = "ngp.bin";
        /// <summary>
        /// Their values 0, 1 and 2 are the only field keys ValidateItemsTags accepts in a container
        /// item.
        /// </summary>
        public enum SignatureTag { SIG_TYPE, SIG_DATA, SIG_PATH };
        public enum TagType { SIG_TYPE_TGZ };
        #endregion

        #region Constructors
        public SourceFilePage()
        {
            InitializeComponent();
            Initialize();
        }
        #endregion
        /// <summary>
        /// Written by Next and by a successful browse, and read by UpgradePanelPage when the
        /// upgrade starts.
        /// </summary>
        public static string NGPBinaryPath { get; set; }

        
        #region PrivateMethods
        private void Initialize()
        {
            _presenter = PresenterFactory.GetPresenter(this);
            _this = this;
        }

        
        #region ButtonFunctions
        #endregion

        #region PageFunctions
        void OnPageLoaded(object sender, RoutedEventArgs e)
        {
            MainFramePage.FinishButtonIsVisible = true;
            // An empty stored path leaves the text box as it is; a non-empty one is shown without
            // checking, since validation happens only on reload or Next.
            if (App.AppPermanentData.LastNGPBinPath != "")
            {
                _binaryPathText.Text = App.AppPermanentData.LastNGPBinPath;
            }
            // ReportNGPPanelInfo is the callback that shows panel details and then reloads the
            // restored file.
            _presenter.GetPanelInfo(LoginPage.IPAddress);
        }

        void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Static, so it reads the text box through _this; Finish is hidden before any check and
        /// stays hidden even when a message box stops navigation.
        /// </summary>
        public static void Next()
        {
            MainFramePage.FinishButtonIsVisible = false;
            NGPBinaryPath = _this._binaryPathText.Text;

            // The checks run in sequence: name, existence and drive type first, then a full
            // Container load into the presenter, then tag validation. A failure in either of the
            // last two shows the corrupted-file message, and a failure in the first shows the
            // invalid-path message.
            if (_this.IsNGPBinPath(NGPBinaryPath))
            {
                if (_this.LoadNGPBinItems(NGPBinaryPath))
                {
                    if (_this.ValidateItemsTags())
                    {
                        MainFramePage.NavigateToBackup();
                    }
                    else
                    {
                        MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareFileCorrupted, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareFileCorrupted, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            else
            {
                MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.InvalidFilePath, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        public static void Back()
        {
        }
        #endregion

        #region NGP .bin Path functions

        /// <summary>
        /// Resolves the path root, e.g. C:\ for C:\fw\ngp.bin, and accepts it only if it matches,
        /// ignoring case, a fixed, CD-ROM or removable drive. A mapped network drive has type
        /// Network and is rejected, and a UNC root matches no drive, so it also gives false.
        /// </summary>
        private bool IsLocalPath(string path)
        {
            // We don't accept network drives
            bool bRet=false;

            string driveName = System.IO.Path.GetPathRoot(path);
            System.IO.DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();

            foreach (System.IO.DriveInfo d in allDrives)
            {
                if (d.RootDirectory.Name.Equals(driveName, StringComparison.OrdinalIgnoreCase))
                {
                    if (d.DriveType == System.IO.DriveType.Fixed ||
                        d.DriveType == System.IO.DriveType.CDRom ||
                        d.DriveType == System.IO.DriveType.Removable)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            return bRet;
        }
        private bool IsNGPBinPath(string ngpPath)
        {            
            // Lowercasing with the invariant culture makes the suffix test case-insensitive, so
            // C:\Fw\NGP.BIN passes, and so does any name ending in ngp.bin, such as myngp.bin;
            // File.Exists runs first and short-circuits the rest.
            ngpPath = ngpPath.ToLower(System.Globalization.CultureInfo.InvariantCulture);
            return System.IO.File.Exists(ngpPath) && (ngpPath.Substring(ngpPath.Length - NGP_BIN.Length) == NGP_BIN) && IsLocalPath(ngpPath);
        }

        private bool LoadNGPBinItems(string ngpPath)
        {
            try
            {
                // Any exception while building the container is swallowed and reported as false;
                // since the assignment never happens, the presenter keeps the container it had
                // before.
                _presenter.FirmwareContainer = new Container(ngpPath);
            }
            catch
            {
                return false;
            }
            return true;
        }

        private bool ValidateItemsTags()
        {
            bool rv = true;
            // Every field key of every item must be a SignatureTag value. Break leaves only the
            // inner loop, but once rv is false it stays false, so one bad key anywhere fails the
            // file; an empty item list passes.
            _presenter.FirmwareContainer.Items.ForEach((item) =>
                {
                    foreach (UInt32 key in item.Fields.Keys)
                    {
                        if (key != (uint)SourceFilePage.SignatureTag.SIG_TYPE &&
                            key != (uint)SourceFilePage.SignatureTag.SIG_DATA &&
                            key != (uint)SourceFilePage.SignatureTag.SIG_PATH)
                        {
                            rv = false;
                            break;
                        }
                    }
                });
            return rv;
        }

        #endregion
        #endregion

        #region ClassEvents
        #region ButtonEvents
        /// <summary>
        /// Validation runs even when the dialog is cancelled, so cancelling with an empty or bad
        /// path still shows the invalid-path message.
        /// </summary>
        private void _binaryPathButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

            openFileDialog1.FileName = _binaryPathText.Text;
            System.Windows.Forms.DialogResult result = openFileDialog1.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                _binaryPathText.Text = openFileDialog1.FileName;
            }

            if (IsNGPBinPath(_binaryPathText.Text))
            {
                if (LoadNGPBinItems(_binaryPathText.Text))
                {
                    NGPBinaryPath = _binaryPathText.Text;

                    // Cleared before GetSourceFileInfo, so partition rows added by
                    // AddNewConsoleLine start from an empty list.
                    _ngpBinPartitionInfoListView.Items.Clear();

                    _presenter.GetSourceFileInfo(_binaryPathText.Text);

                    // Saved for the next run as soon as the file loads, before
                    // ExecutionTermination reports whether its contents are acceptable.
                    App.AppPermanentData.LastNGPBinPath = _binaryPathText.Text;
                }
                else
                {
                    MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareFileCorrupted, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            else
            {
                MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.InvalidFilePath, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        #endregion
        #endregion

        #region ICallBack Methods
        public void AddNewConsoleLine(NGPBinPartitionInfo _ngpBinPartitionInfoItem)
        {
            // Callbacks may arrive on a non-UI thread; Invoke reruns the call synchronously on the
            // list's dispatcher, and the early return keeps the calling thread off the control.
            if (!_ngpBinPartitionInfoListView.Dispatcher.CheckAccess())
            {
                _ngpBinPartitionInfoListView.Dispatcher.Invoke((Action)(() => AddNewConsoleLine(_ngpBinPartitionInfoItem)));
                return;
            }
            _ngpBinPartitionInfoListView.Items.Add(_ngpBinPartitionInfoItem);
            // Any partition row enables Next; ExecutionTermination disables it again for the three
            // rejected-binary codes.
            MainFramePage.NextButtonIsEnabled = true;
        }

        public void ReportNGPPanelInfo(string ngpFirmwareVersion,string firmwareRevision,List<NGPPanelInfo> panelInfoList)
        {
            if (!_ngpPanelInfoListView.Dispatcher.CheckAccess())
            {
                _ngpBinPartitionInfoListView.Dispatcher.Invoke((Action)(() => ReportNGPPanelInfo(ngpFirmwareVersion,firmwareRevision,panelInfoList)));
                return;
            }
            _ngpFirmwareValueLabel.Content = ngpFirmwareVersion;
            _firmwareRevisionValueLabel.Content = firmwareRevision;
            // Exactly the first four entries are shown, so panelInfoList must hold at least four:
            // extra entries are ignored and a shorter list throws.
            for (int i = 0; i < 4; i++)
                _ngpPanelInfoListView.Items.Add(panelInfoList[i]);
            // An empty box, e.g. on a first run with no saved path, skips loading; otherwise the
            // same checks as browsing run and the partition list is refreshed.
            if (_binaryPathText.Text != "")
            {
                if (IsNGPBinPath(_binaryPathText.Text))
                {
                    if (LoadNGPBinItems(_binaryPathText.Text))
                    {
                        _ngpBinPartitionInfoListView.Items.Clear();
                        _presenter.GetSourceFileInfo(_binaryPathText.Text);
                    }
                    else
                    {
                        MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareFileCorrupted, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.InvalidFilePath, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }

        public void ExecutionTermination(long returnCode)
        {
            if (!_binaryPathText.Dispatcher.CheckAccess())
            {
                _binaryPathText.Dispatcher.Invoke((Action)(() => ExecutionTermination(returnCode)));
                return;
            }
            // NGPOK saves the path for the next run; each of the three known error codes disables
            // Next and shows its own message, and any other code changes nothing.
            if (returnCode==PanelUpgradeWizardPresenter.NGPOK)
                App.AppPermanentData.LastNGPBinPath = _binaryPathText.Text;
            else
            {
                if (returnCode == PanelUpgradeWizardPresenter.NGPBINARYCORRUPTED)
                {
                    MainFramePage.NextButtonIsEnabled = false;
                    MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareFileCorrupted, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else if (returnCode == PanelUpgradeWizardPresenter.NGPBINARYMISSINGPARTITIONS)
                {
                    MainFramePage.NextButtonIsEnabled = false;
                    MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareFileMissingPartitions, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else if(returnCode == PanelUpgradeWizardPresenter.NGPBINARYINVALIDVERSION)
                {
                    MainFramePage.NextButtonIsEnabled = false;
                    MessageBox.Show(PanelUpgradeWizard.Resources.StringResources.NGPFirmwareInvalidVersion, MainFrameWindow.GetTitle(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }
        public void SetVersion(string sourceFileVersion, string firmwareRevision)
        {
            if (!_binaryVersionValueLabel.Dispatcher.CheckAccess())
            {
                _ngpBinPartitionInfoListView.Dispatcher.Invoke((Action)(() => SetVersion(sourceFileVersion,firmwareRevision)));
                return;
            }
            // A null or empty value leaves the previous label content in place.
            if (!String.IsNullOrEmpty(sourceFileVersion))
                _binaryVersionValueLabel.Content = sourceFileVersion;
            if (!String.IsNullOrEmpty(firmwareRevision))
                _binaryFirmwareRevisionValueLabel.Content = firmwareRevision;
        }

        /// <summary>
        /// Nothing is shown here; UpgradeResultsPage is the page that lists result lines.
        /// </summary>
        public void AddUpgradeResultLine(UpgradeResultLine upgradeResultLine)
        {
        }
        #endregion
    }
}
