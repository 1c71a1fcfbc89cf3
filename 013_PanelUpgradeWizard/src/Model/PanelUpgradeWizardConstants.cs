/*
 * Gathers the wizard's page indices, relative page paths, folder names and fixed file names.
 */
namespace PanelUpgradeWizard.Model
{
	public class PanelUpgradeWizardConstants
	{
		/// <summary>
		/// Indices run from 0 to 7. Every index except FINISH_VIEW has a matching path below, and
		/// MAINFRAME_VIEW_URI has no index.
		/// </summary>
		public const int    INTRODUCTION_VIEW     = 0;
		public const int    LOGIN_VIEW            = 1;
		public const int    SOURCEFILE_VIEW       = 2;
		public const int    BACKUP_VIEW           = 3;
		public const int    UPGRADEPANEL_VIEW     = 4;
		public const int    FINISH_VIEW           = 5;
		public const int    RESTORE_VIEW          = 6;
		public const int    UPGRADERESULTS_VIEW   = 7;
		/// <summary>
		/// Page paths are relative and use backslash separators.
		/// </summary>
		public const string INTRODUCTION_VIEW_URI = "Views\\IntroductionPage.xaml";
		public const string LOGIN_VIEW_URI        = "Views\\LoginPage.xaml";
		public const string SOURCEFILE_VIEW_URI   = "Views\\SourceFilePage.xaml";
		public const string BACKUP_VIEW_URI       = "Views\\BackupPage.xaml";
		public const string UPGRADEPANEL_VIEW_URI = "Views\\UpgradePanelPage.xaml";
		public const string RESTORE_VIEW_URI      = "Views\\RestorePage.xaml";
		public const string UPGRADERESULTS_VIEW_URI = "Views\\UpgradeResultsPage.xaml";
		public const string MAINFRAME_VIEW_URI      = "Views\\MainFramePage.xaml";
		public const string BACKUPSDIRECTORY      = "Backups";
		public const string LOGSDIRECTORY         = "Logs";

		public const string TRUPORTALLICENSE = "TruPortal_def_license.asc";

		public const string NGPUPGRADEEXE = "ngpupgrade.exe";
	}
}
