/*
 * Adapts the shared Hikvision network page to the DVSRxU. Each constructor runs HideControls after
 * the base constructor has finished, which disables the NTP port, caps the control port at 32640
 * and hides DHCP. The overrides narrow the NIC type names to three codes, keep the NTP port off
 * whenever NTP is toggled, and offer two DDNS providers.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// This is a clone of the common network class, specific for the DVSRxU
	/// </summary>
	public partial class DVSRxUDeviceNetwork : HikvisionDeviceNetwork
	{
		#region Constructor, Finalizer, & Data Members
		/// <summary>
		/// This function is really only used in subclasses.
		/// </summary>
		public DVSRxUDeviceNetwork()
		{
			this.HideControls();
		}
		public DVSRxUDeviceNetwork(HikvisionStateDevice deviceState)
			: base(deviceState)
		{
			this.HideControls();
		}
		public DVSRxUDeviceNetwork(HikvisionStateDevice deviceState, ConfigMode mode)
			: base(deviceState, mode)
		{
			this.HideControls();
		}

		protected override void EnableNtp(bool enable)
		{
			numericUpDownTimeSyncInterval.Enabled = enable;
			textBoxNtpHost.Enabled = enable;
			numericUpDownNtpHour.Enabled = enable;
			numericUpDownNtpMinute.Enabled = enable;

			labelTimeSyncInterval.Enabled = enable;
			labelNtpHost.Enabled = enable;
			labelNtpTimeZoneValue.Enabled = enable;
			labelNtpHour.Enabled = enable;
			labelNtpMinute.Enabled = enable;

			// Unlike the other NTP controls, the port and its label stay disabled whatever enable
			// is, which matches HideControls.
			labelNtpPort.Enabled = false;
			numericUpDownNtpPort.Enabled = false;
		}

		protected void HideControls()
		{
			//this device does not support NTP port
			this.labelNtpPort.Enabled = false;
			this.numericUpDownNtpPort.Enabled = false;

			this.numericUpDownControlPort.Maximum = 32640;

			//not supported
			this.chkDHCP.Visible = false;
		}
		#endregion

		#region Helper Methods
		protected override string GetNicTypeAsString(uint nicType)
		{
			switch (nicType)
			{
				case 2:
					return "10M Base full duplex";
				case 4:
					return "100M Base full duplex";
				case 5:
					return "10M/100M auto";
				default:
					// Codes other than 2, 4 and 5, such as 3, show as an empty string.
					return string.Empty;
			}
		}

		protected override void PopulateDdnsProviderComboBox()
		{
			Dictionary<int, string> dataSourceList = new Dictionary<int, string>();
			dataSourceList.Clear();

			dataSourceList.Add(0, "IPServerIP");
			dataSourceList.Add(1, "www.dyndns.com");
			// Binding the dictionary through a BindingSource makes SelectedValue return the int
			// key, 0 or 1, while the provider text is shown.
			this.comboBoxDdnsProvider.DataSource = new BindingSource(dataSourceList, null);
			this.comboBoxDdnsProvider.DisplayMember = "value";
			this.comboBoxDdnsProvider.ValueMember = "key";
		}

		#endregion
	}
}
