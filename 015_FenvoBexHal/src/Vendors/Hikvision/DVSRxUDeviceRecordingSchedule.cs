/*
 * Adapts the shared Hikvision recording schedule dialog to the DVSRxU, which has no all-day
 * option. Both constructors hide the all-day controls after the base constructor has run.
 * LoadState fills one SchedulePeriod control per schedule period by matching index, copying times,
 * recording type and parameter only for enabled periods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
	/// <summary>
	/// Clone of HikvisionDeviceRecordingSchedule but modified for DVSRxU 
	/// </summary>
	public partial class DVSRxUDeviceRecordingSchedule : HikvisionDeviceRecordingSchedule
	{
		#region Constructor, Destructor & Data Members
		public DVSRxUDeviceRecordingSchedule()
			: base()
		{
			this.HideControls();
		}
		public DVSRxUDeviceRecordingSchedule(List<HikvisionStateCamera.HikvisionStateCameraSchedule> scheduleList)
			: base(scheduleList)
		{
			this.HideControls();
		}
		private void HideControls()
		{
			this.checkBoxAllDay.Visible = false;
			this.labelRecordTypeAllDay.Visible = false;
			this.comboboxRecordTypeAllDay.Visible = false;
			ToggleAllDayUi(false);
		}
		#endregion


		#region Overrided Methods
		protected override void LoadState()
		{
			// The all-day controls are hidden again on every load, not only at construction.
			this.checkBoxAllDay.Visible = false;
			this.labelRecordTypeAllDay.Visible = false;
			this.comboboxRecordTypeAllDay.Visible = false;

			for (int i = 0; i < _schedulePeriodControls.Count; i++)
			{
				SchedulePeriod schedulePeriod = _schedulePeriodControls[i];

				// Control i reads period i, so SchedulePeriods must hold at least as many entries
				// as there are controls.
				bool isEnabled = _currentRecordingSchedule.SchedulePeriods[i].IsEnabled;

				schedulePeriod.Checked = isEnabled;
				// Each control stays enabled even when its period is off, so the user can switch
				// it on.
				schedulePeriod.Enabled = true;

				//upload the rest of the settings
				if (isEnabled)
				{
					schedulePeriod.StartHour = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StartHour);
					schedulePeriod.StartMin = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StartMin);
					schedulePeriod.StopHour = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StopHour);
					schedulePeriod.StopMin = Convert.ToInt32(_currentRecordingSchedule.SchedulePeriods[i].StopMin);
					schedulePeriod.RecordingType = (RecordingTypeEnum)Convert.ToInt16(_currentRecordingSchedule.SchedulePeriods[i].RecordingType);
					schedulePeriod.Param = (ParameterTypeEnum)Convert.ToInt16(_currentRecordingSchedule.SchedulePeriods[i].Param);
					// Cleared only for enabled periods, after all fields are set, so the freshly
					// loaded values do not count as edits.
					schedulePeriod.IsDirty = false;
				}
			}
		}
		#endregion
	}
}
