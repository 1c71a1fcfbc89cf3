using System.Collections.Generic;
using PanelUpgradeWizard.Data;

namespace PanelUpgradeWizard.Interfaces
{
	/// <summary>
	/// Replies of the presenter's upgrade console runs (panel info, firmware file info, upgrade
	/// results) to the page that asked for them.
	/// </summary>
	public interface ICallBack
	{
		void AddNewConsoleLine(NGPBinPartitionInfo ngpBinPartitionInfo);

		void ReportNGPPanelInfo(string ngpFirmwareVersion, string firmwareRevision, List<NGPPanelInfo> panelInfoList);

		void ExecutionTermination(long returnCode);

		void SetVersion(string sourceFileVersion, string firmwareRevision);

		void AddUpgradeResultLine(UpgradeResultLine upgradeResultLine);
	}
}
