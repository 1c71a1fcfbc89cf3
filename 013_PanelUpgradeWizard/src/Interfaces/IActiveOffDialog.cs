using System.Collections.Generic;
using PanelUpgradeWizard.Data;

namespace PanelUpgradeWizard.Interfaces
{
	/// <summary>
	/// Receives the panel's active-off outputs, grouped by board, from the presenter.
	/// </summary>
	public interface IActiveOffDialog
	{
		void ActiveOffOutputs(List<OutputInfo> outputInfoList);
	}
}
