using System;

namespace PanelUpgradeWizard.Data
{
	/// <summary>
	/// Partition groups an upgrade flashes: System (-s), GoEntry (-g) and IOBoard (-i).
	/// </summary>
	[Flags]
	public enum PartitionsToFlash
	{
		None    = 0,
		System  = 1,
		GoEntry = 2,
		IOBoard = 4
	}
}
