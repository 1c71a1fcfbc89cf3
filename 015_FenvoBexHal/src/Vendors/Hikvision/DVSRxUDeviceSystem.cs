/*
 * Adapts the shared Hikvision system page to the DVSRxU. Every constructor runs ShowControls after
 * the base constructor, revealing the RS-232 POS overlay controls and turning off the daylight
 * saving time settings. LoadState loads device info except in BulkBlank mode, then serial and PTZ
 * settings. The populate overrides bind the RS-232 and RS-485 baud rates and the RS-232 work modes
 * as code-to-text dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// Clone of HikvisionDeviceSystem but modified for the DVSRxU.
	/// </summary>
	public partial class DVSRxUDeviceSystem : HikvisionDeviceSystem
	{
		#region Constructor, Finalizer, & Data Members
		/// <summary>
		/// This function is really only used in subclasses.
		/// </summary>
		public DVSRxUDeviceSystem()
		{
			this.ShowControls();
		}
		public DVSRxUDeviceSystem(HikvisionStateDevice deviceState)
			: base(deviceState)
		{
			this.ShowControls();
		}
		public DVSRxUDeviceSystem(HikvisionStateDevice deviceState, ConfigMode mode)
			: base(deviceState, mode)
		{
			this.ShowControls();
		}

		/// <summary>
		/// Enables/disables the controls.
		/// </summary>
		protected void ShowControls()
		{
			this.checkBoxRs232PosTextOverlayEnable.Visible = true;
			this.labelRs232PosProtocol.Visible = true;
			this.comboBoxRs232PosProtocol.Visible = true;
			this.labelRebootRequiredAsterisk2.Visible = true;

			// Daylight saving controls are disabled here rather than hidden; the driver's
			// GetDaylightSavingsTimeConfiguration returns an empty structure for this device.
			this.checkBoxDstEnable.Enabled = false;
			this.EnableDaylightSavingsTimeControls(false);
		}
		#endregion

		#region Load & Save
		protected override void LoadState()
		{
			//system doesn't load deviceName for blank.
			if (_mode != ConfigMode.BulkBlank)
			{
				LoadStateDeviceInfo();
			}

			// Serial and PTZ state load in every mode, including BulkBlank.
			LoadStateSerial();
			LoadStatePtz();
		}
		#endregion

		#region Serial Port, Pos Config
		protected override void PopulateRs232BaudRates()
		{
			//8 - 4800
			//9 - 9600
			//10 - 19200
			//11 - N / A
			//12 - 57600
			//13 - N / A
			//14 - 115.2K

			Dictionary<int, string> rs232BaudRates = new Dictionary<int, string>();
			// Codes 11 and 13 are left out, so the list has five entries and its codes are not
			// contiguous.
			rs232BaudRates.Add(8, "4800");
			rs232BaudRates.Add(9, "9600");
			rs232BaudRates.Add(10, "19200");
			rs232BaudRates.Add(12, "57600");
			rs232BaudRates.Add(14, "115.2k");

			this.comboBoxRs232BaudRate.DataSource = new BindingSource(rs232BaudRates, null);
			this.comboBoxRs232BaudRate.DisplayMember = "value";
			this.comboBoxRs232BaudRate.ValueMember = "key";
		}
		protected override void PopulateRs232WorkModes()
		{
			//1 = console
			//2 = POS Text Overlay
			Dictionary<int, string> workModes = new Dictionary<int, string>();
			workModes.Add(1, "Console");
			workModes.Add(2, "POS Text Overlay");
			// SelectedValue gives 1 or 2 while the combo shows the mode names.
			this.comboBoxRs232WorkMode.DataSource = new BindingSource(workModes, null);
			this.comboBoxRs232WorkMode.DisplayMember = "value";
			this.comboBoxRs232WorkMode.ValueMember = "key";
		}
		protected override void PopulateRs485BaudRates()
		{
			//6   - 1200
			//7   – 2400
			//8   - 4800
			//9   - 9600
			//10 - 19200
			//11 - 38400
			//12 - 57600
			//13 - 76800
			//14 - 115.2K
			Dictionary<int, string> rs485BaudRates = new Dictionary<int, string>();
			// All nine codes from 6 to 14 are offered here, unlike the RS-232 list.
			rs485BaudRates.Add(6, "1200");
			rs485BaudRates.Add(7, "2400");
			rs485BaudRates.Add(8, "4800");
			rs485BaudRates.Add(9, "9600");
			rs485BaudRates.Add(10, "19200");
			rs485BaudRates.Add(11, "38400");
			rs485BaudRates.Add(12, "57600");
			rs485BaudRates.Add(13, "76800");
			rs485BaudRates.Add(14, "115.2k");

			this.comboBoxRs485BaudRate.DataSource = new BindingSource(rs485BaudRates, null);
			this.comboBoxRs485BaudRate.DisplayMember = "value";
			this.comboBoxRs485BaudRate.ValueMember = "key";
		}
		#endregion
	}
}
