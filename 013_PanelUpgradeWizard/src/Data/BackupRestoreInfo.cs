/*
 * Pairs a backup folder path with a restore file path.
 */
namespace PanelUpgradeWizard.Data
{
	public class BackupRestoreInfo
	{
		public string BackupDirectory  { get; set; }
		public string RestoreFilePath { get; set; }
	}
}
