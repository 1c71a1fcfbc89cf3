/*
 * Shows the upgrade outcome as two lists, one for firmware lines and one for partition lines. On
 * load the page sets the Next label to Finish and asks the presenter for results, which come back
 * through AddUpgradeResultLine; the other ICallBack methods do nothing here. Back returns to the
 * upgrade panel page and is enabled only after an inventory upgrade.
 */
namespace PanelUpgradeWizard.Views
{
    using Interfaces;
    using Data;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using Presenter;
    using Factories;


    /// <summary>
    /// Interaction logic for UpgradeResultsPage.xaml
    /// </summary>
    public partial class UpgradeResultsPage : Page, ICallBack
    {
        #region Private Members
        private PanelUpgradeWizardPresenter _presenter;
        private static UpgradeResultsPage _this;
        #endregion

        #region Constructors
        public UpgradeResultsPage()
        {
            InitializeComponent();
            Initialize();
        }
        #endregion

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
            MainFramePage.NextButtonText=PanelUpgradeWizard.Resources.StringResources.Finish;
            // The buttons are enabled right after the request is sent, not when its results
            // arrive.
            _presenter.GetUpgradeResults();
            MainFramePage.NextButtonIsEnabled = true;
            // Back is enabled only when BackupPage.IsUpgradeInventory is set.
            MainFramePage.BackButtonIsEnabled = BackupPage.IsUpgradeInventory;

        }

        void OnPageUnloaded(object sender, RoutedEventArgs e)
        {
        }

        public static void Next()
        {
        }

        public static void Back()
        {
            MainFramePage.NavigateToUpgradePanel();
        }
        #endregion

        #endregion

        #region ClassEvents
        #region ButtonEvents
        #endregion
        #endregion

        #region ICallBack Methods
        public void AddNewConsoleLine(NGPBinPartitionInfo _ngpBinPartitionInfoItem)
        {
        }

        public void ReportNGPPanelInfo(string ngpFirmwareVersion, string firmwareRevision, List<NGPPanelInfo> panelInfoList)
        {
        }

        public void ExecutionTermination(long returnCode)
        {
        }
        public void SetVersion(string sourceFileVersion, string firmwareRevision)
        {
        }

        /// <summary>
        /// Unlike SourceFilePage, it adds to the lists with no dispatcher check, so it must be
        /// called on the UI thread; IsFirmware chooses the list.
        /// </summary>
        public void AddUpgradeResultLine(UpgradeResultLine upgradeResultLine)
        {
            if (upgradeResultLine.IsFirmware)
                _firmwareUpgradeList.Items.Add(upgradeResultLine);
            else
                _partitionUpgradeList.Items.Add(upgradeResultLine);
        }
        #endregion
    }
}
