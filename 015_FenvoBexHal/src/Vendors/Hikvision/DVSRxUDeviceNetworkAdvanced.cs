using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// This is a clone of the common advanced network class, specific for the DVSRxU
	/// </summary>
	public partial class DVSRxUDeviceNetworkAdvanced : HikvisionDeviceNetworkAdvanced
	{
		#region Constructor, Finalizer, & Data Members
		/// <summary>
		/// This function is really only used in subclasses.
		/// </summary>
		public DVSRxUDeviceNetworkAdvanced()
		{
			this.HideControls();
		}
		public DVSRxUDeviceNetworkAdvanced(HikvisionStateDevice deviceState, ConfigMode mode)
			: base(deviceState, mode)
		{
			this.HideControls();
		}
		/// <summary>
		/// Replaces whatever receiver numbers the base put in with just 1 and 2. It selects the
		/// first, so the combo never starts with no selection.
		/// </summary>
		private void HideControls()
		{
			this.comboBoxReceiverNumber.Items.Clear();
			this.comboBoxReceiverNumber.Items.AddRange(new object[] { "1", "2" });
		
			this.comboBoxReceiverNumber.SelectedIndex = 0;
		}
		#endregion
	}
}
