/*
 * Alarm settings control that reuses the Tvn50 alarm control. Its constructors only pass their
 * arguments to the base, and it overrides one rule for enabling the audio controls.
 */
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	public class Tvn10DeviceAlarms : Tvn50DeviceAlarms
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public Tvn10DeviceAlarms()
		{
		}

		public Tvn10DeviceAlarms(HikvisionStateDevice deviceState)
		 : base(deviceState)
		{
		}
		public Tvn10DeviceAlarms(HikvisionStateDevice deviceState, ConfigMode mode)
			: base(deviceState, mode)
		{
		}

		/// <summary>
		/// The audio button, label and output list follow the enable flag, but the advanced
		/// settings group is enabled either way.
		/// </summary>
		protected override void EnableAlarmAudioControls(bool enable)
		{
			cmdAlarmAudio.Enabled = enable;
			labelAudioOutput.Enabled = enable;
			comboBoxAudioOutput.Enabled = enable;
			groupBoxAdvancedSettings.Enabled = true;
		}
	}
}
