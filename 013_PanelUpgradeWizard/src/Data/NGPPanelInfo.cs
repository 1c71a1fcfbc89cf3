/*
 * Two partition names, each with its version, as left and right values.
 */
namespace PanelUpgradeWizard.Data
{
	public class NGPPanelInfo
	{
		public string PartitionNameLeft  { get; set; }
		public string VersionLeft        { get; set; }
		public string PartitionNameRight { get; set; }
		public string VersionRight       { get; set; }
	}
}
