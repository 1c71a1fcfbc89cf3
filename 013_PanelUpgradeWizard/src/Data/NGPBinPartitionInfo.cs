/*
 * One partition entry whose name, size, version, CRC, offset and status are all kept as strings.
 */
namespace PanelUpgradeWizard.Data
{
	public class NGPBinPartitionInfo
	{
		public string PartitionName { get; set; }
		public string Size          { get; set; }
		public string Version       { get; set; }
		public string CRC           { get; set; }
		public string Offset        { get; set; }
		public string Status        { get; set; }
	}
}
