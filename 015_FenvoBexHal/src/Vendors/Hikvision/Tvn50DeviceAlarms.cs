/*
 * Configures alarm inputs for one device model on top of a shared Hikvision alarm control. It
 * fills the output-duration choices and lists the device's digital inputs in both the input
 * selector and the copy-to list. When the selected input changes in single or bulk-from-device
 * mode, the edited input is saved back to the device state before the newly chosen one is loaded.
 * In other modes the controls are blanked and only the selection index moves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceAlarms : HikvisionNetraDeviceAlarms
    {
        private System.ComponentModel.IContainer components = null;

        public Tvn50DeviceAlarms()
            : base()
        {
            PopulateDropdownValues();
        }

        public Tvn50DeviceAlarms(HikvisionStateDevice deviceState) : 
            base(deviceState)
        {
            PopulateDropdownValues();
        }

        public Tvn50DeviceAlarms(HikvisionStateDevice deviceState, ConfigMode mode):
            base(deviceState, mode)
        {
            PopulateDropdownValues();
        }

        private void PopulateDropdownValues()
        {
            // Clearing first lets keys 0 to 7 be added again without a duplicate-key exception if
            // this runs more than once. Each key is the stored duration code and the text is what
            // the user sees, with 7 being the manual setting.
            _outputAlarmDurationValues.Clear();
            _outputAlarmDurationValues.Add(0, "5 seconds");
            _outputAlarmDurationValues.Add(1, "10 seconds");
            _outputAlarmDurationValues.Add(2, "30 seconds");
            _outputAlarmDurationValues.Add(3, "1 minute");
            _outputAlarmDurationValues.Add(4, "2 minutes");
            _outputAlarmDurationValues.Add(5, "5 minutes");
            _outputAlarmDurationValues.Add(6, "10 minutes");
            _outputAlarmDurationValues.Add(7, "Manual");
        }

		protected override void  PopulateComboBoxChannel()
		{
            // Without a device state there are no inputs to list, so both lists are left
            // untouched.
            if (_deviceState == null)
            {
                return;
            }

			comboBoxAlarmInNum.Items.Clear();
            checkedListBox_AlarmInCopyTo.Items.Clear();

            // Each list gets its own AlarmInputName per input, in device order, so a position in
            // the combo matches the same position in the copy-to list.
            List<DigitalInput> digitalInputs = _deviceState.DeviceDriver.Device.DigitalInputs;
            for (int index = 0; index < digitalInputs.Count; index++)
            {
                comboBoxAlarmInNum.Items.Add(new AlarmInputName(digitalInputs[index].Number, digitalInputs[index].AlarmType));
                checkedListBox_AlarmInCopyTo.Items.Add(new AlarmInputName(digitalInputs[index].Number, digitalInputs[index].AlarmType));
            }
		}

		protected override void comboBoxAlarmInputNumber_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
            if (_mode == ConfigMode.Single || _mode == ConfigMode.BulkFromDevice)
            {
                // Saving must come before the index is reassigned. _currentSelectedAlarmInput
                // still points at the input being left, so swapping these steps would write the
                // edits into the newly picked input.
                this.SaveStateInputAlarm(_deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput]);

                AlarmInputName inputName = (AlarmInputName)this.comboBoxAlarmInNum.SelectedItem;
                _currentSelectedAlarmInput = inputName.Index;

                this.LoadStateInputAlarm(_deviceState.Alarms.InputAlarms[_currentSelectedAlarmInput]);
            }
            else
            {
                CreateBlankControls();
                AlarmInputName inputName = (AlarmInputName)this.comboBoxAlarmInNum.SelectedItem;
                _currentSelectedAlarmInput = inputName.Index;
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
