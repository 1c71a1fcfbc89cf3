namespace PanelUpgradeWizard
{
    /// <summary>
    /// Defines the constants for the TouchPanelUpgradeWizard application.
    /// </summary>
    public class PanelUpgradeWizardConstants
    {
        /// <summary>
        /// Defines the page index for the page that we welcome the user with on startup and gives them
        /// instructions on how to proceed.
        /// </summary>
        public const int INTRODUCTION_VIEW = 0;

        /// <summary>
        /// Defines the page index for the page that allows the user to authenticate using credentials
        /// to gain access to the main functionality of the UpgradeWizard.
        /// </summary>
        public const int LOGIN_VIEW = 1;

        /// <summary>
        /// Defines the page index for the page that allows the user to select the '.pus' file to use.
        /// </summary>
        public const int SOURCEFILE_VIEW = 2;

        /// <summary>
        /// defines the page index for the page that allows the user to select the backup directory to
        /// use for backing up assets before upgrading the touchpanels.
        /// </summary>
        public const int BACKUP_VIEW = 3;

        /// <summary>
        /// Defines the page index for the page that gives the user the abilty to select what panels will be
        /// upgraded and control panel details when the upgrade process is initiated.
        /// </summary>
        public const int UPGRADEPANEL_VIEW = 4;

        /// <summary>
        /// Defines the page index for the page that gives information to the user on the upgrade process 
        /// for a touchpanel.
        /// </summary>
        public const int FINISH_VIEW = 5;

        /// <summary>
        /// Defines the page index for the page that gives the user the ability to select which panels to be restored
        /// during an upgrade rollback.
        /// </summary>
        public const int RESTORE_VIEW = 6;

        /// <summary>
        /// Defines the page index for the page that shows the results of the upgrade procedure.
        /// </summary>
        public const int UPGRADERESULTS_VIEW = 7;

        #region URI

        /// <summary>
        /// Defines the URI for the first page
        /// </summary>
        public const string INTRODUCTION_VIEW_URI = @"Views\IntroductionPage.xaml";

        /// <summary>
        /// Defines the URI for the second page.
        /// </summary>
        public const string LOGIN_VIEW_URI = @"Views\LoginPage.xaml";

        /// <summary>
        /// Defines the URI for the third page.
        /// </summary>
        public const string SOURCEFILE_VIEW_URI = @"Views\SourceFilePage.xaml";

        /// <summary>
        /// Defines the URI for the fourth page.
        /// </summary>
        public const string BACKUP_VIEW_URI = @"Views\BackupPage.xaml";

        /// <summary>
        /// Defines the URI for the fifth page.
        /// </summary>
        public const string UPGRADEPANEL_VIEW_URI = @"Views\UpgradePanelPage.xaml";

        /// <summary>
        /// Defines the URI for the restore page.
        /// </summary>
        public const string RESTORE_VIEW_URI = @"Views\RestorePage.xaml";

        /// <summary>
        /// Defines the URI for the upgrade results page.
        /// </summary>
        public const string UPGRADERESULTS_VIEW_URI = @"Views\UpgradeResultsPage.xaml";

        /// <summary>
        /// Defines the URI for the actual wizard mainframe.
        /// </summary>
        public const string MAINFRAME_VIEW_URI = @"Views\MainFramePage.xaml";

        #endregion // URI

        #region Misc Constants

        /// <summary>
        /// Defines the name of the default backup directory.
        /// </summary>
        public const string BACKUPSDIRECTORY = "Backups";

        /// <summary>
        /// Defines the default name of the application logs directory.
        /// </summary>
        public const string LOGSDIRECTORY = "Logs";

        /// <summary>
        /// Defines the name of the master license file located in the TouchPanel device.
        /// </summary>
        public const string TRUPORTALLICENSE = "TruPortal_def_license.asc";

        #endregion // Misc Constants
    }
}
