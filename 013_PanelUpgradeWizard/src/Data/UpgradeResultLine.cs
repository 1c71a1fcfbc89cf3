/*
 * One row of upgrade results, holding the item name, previous and current version, highlight color
 * and a firmware flag.
 */
namespace PanelUpgradeWizard.Data
{
	public class UpgradeResultLine
	{
		public bool IsFirmware;
		public string ItemName        { get; set; }
		public string PreviousVersion { get; set; }
		public string CurrentVersion  { get; set; }
        public string HighlightColor { get; set; }
	}
}
