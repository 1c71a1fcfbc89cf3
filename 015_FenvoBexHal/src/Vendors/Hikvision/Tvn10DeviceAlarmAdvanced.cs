/*
 * Adapts the inherited alarm-input settings form to a device whose alarm outputs are one local
 * output followed by the IP alarm outputs named in the selected input's state. The constructor
 * sizes the output count from that name list, and PopulateCheckedListBoxTriggerAlarm builds one
 * checked row per output in that order. LoadStateInputAlarms and SaveStateInputAlarms copy the
 * action check boxes, the output triggers and the recording cameras between the controls and the
 * alarm input state. Both rely on row 0 being the local output and row i being IP output i-1.
 */
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

#endregion

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class Tvn10DeviceAlarmAdvanced : Tvn50DeviceAlarmsAdvanced
    {
        public Tvn10DeviceAlarmAdvanced()
        {
            InitializeComponent();
        }

        public Tvn10DeviceAlarmAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, ConfigMode mode)
            :base(currentSelectedAlarmInput, cameras, mode)
        {
            // One row for the local output plus one per IP output name, so three names give four
            // outputs. This runs after the base constructor has finished.
            _numberOfAlarmOutputs = currentSelectedAlarmInput.IPAlmOutName.Count + 1;
        }

        protected override void EnableAudioEventTypes(bool enable)
        {
            // The FTP upload box is shown whatever enable is; only the audio check box and the
            // audio file list follow it.
            checkBoxUploadToFTP.Visible = true;
            checkBoxPlayAudio.Visible = enable;
            comboBoxAlarmAudioFile.Visible = enable;
        }

        protected override void PopulateCheckedListBoxTriggerAlarm()
        {
            chkListBoxTriggerAlmOut.Items.Clear();
            for (int i = 0; i < _numberOfAlarmOutputs; i++)
            {
                string name;

                // Row 0 is labelled "A->1". Later rows take IPAlmOutName[i-1], so names [X, Y]
                // give the rows A->1, X, Y.
                if (i == 0)
                {
                    name = "A->" + (i + 1);
                }
                else
                {
                    name = _alarmInputState.IPAlmOutName[i - 1].Value;
                }
                chkListBoxTriggerAlmOut.Items.Add(name);
            }
        }

        protected override void SaveStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            InputAlarmState.ExceptionTypeFullScreenOnAlarm = ConfigUtilities.GetValue(checkBoxFullScreenOnAlarm);
            InputAlarmState.ExceptionTypeBuzzerOnAlarm = ConfigUtilities.GetValue(checkBoxBuzzerOnAlarm);
            InputAlarmState.ExceptionTypeUploadToClientOnAlarm = ConfigUtilities.GetValue(checkBoxUploadToClientOnAlarm);
            InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutOnAlarm);
            InputAlarmState.ExceptionTypeSendEmailOnAlarm = ConfigUtilities.GetValue(checkBoxSendEmailOnAlarm);
            InputAlarmState.ExceptionTypeUploadFTPOn = ConfigUtilities.GetValue(checkBoxUploadToFTP);

            bool action = false;
            action = checkExceptionTypes();
            bool recordingcameras = checkRecordCameras();

            // The input acts on alarm unless all three are off: no exception action is ticked, no
            // camera is set to record, and the PTZ choice is none.
            if (action == false && recordingcameras == false && radioButtonPtzNone.Checked)
            {
                InputAlarmState.IfActOnAlarm = false;
            }
            else
            {
                InputAlarmState.IfActOnAlarm = true;
            }

            // Row 0 must exist. Rows from 1 on are written to TriggerIPAlarmOutput[i-1], the same
            // layout PopulateCheckedListBoxTriggerAlarm builds.
            InputAlarmState.TriggerOutputAlarm1 = chkListBoxTriggerAlmOut.GetItemChecked(0);
            for (int i = 1; i < chkListBoxTriggerAlmOut.Items.Count; i++)
            {
                InputAlarmState.TriggerIPAlarmOutput[i - 1] = chkListBoxTriggerAlmOut.GetItemChecked(i);
            }

            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                // Each row is selected in turn so that SelectedItem yields that row's item. Its
                // Index, not the row position, picks the RecordCameras slot. This needs a
                // selection mode that permits selecting a row, and the last row is left selected.
                checkedListBoxRecordCameras.SetSelected(i, true);
                HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId item = (HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId)checkedListBoxRecordCameras.SelectedItem;
                InputAlarmState.RecordCameras[item.Index] = checkedListBoxRecordCameras.GetItemChecked(i);
            }
        }

        protected override void LoadStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, InputAlarmState.ExceptionTypeFullScreenOnAlarm);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, InputAlarmState.ExceptionTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, InputAlarmState.ExceptionTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, InputAlarmState.ExceptionTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToFTP, InputAlarmState.ExceptionTypeUploadFTPOn);

            // Output rows are loaded only when the trigger box is ticked. Otherwise the list is
            // disabled and its rows keep their current check state. The (bool) casts throw if a
            // stored value is null.
            if (checkBoxTriggerAlarmOutOnAlarm.Checked)
            {
                chkListBoxTriggerAlmOut.SetItemChecked(0, (bool)InputAlarmState.TriggerOutputAlarm1);
                for (int i = 1; i < chkListBoxTriggerAlmOut.Items.Count; i++)
                {
                    chkListBoxTriggerAlmOut.SetItemChecked(i, (bool)InputAlarmState.TriggerIPAlarmOutput[i - 1]);
                }
            }
            else
            {
                chkListBoxTriggerAlmOut.Enabled = false;
            }

            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                // The loader reads Items[i] directly with no selection change. The item's Index
                // maps the row to its RecordCameras slot, the same way the save path does.
                HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId item = (HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId)checkedListBoxRecordCameras.Items[i];
                checkedListBoxRecordCameras.SetItemChecked(i, (bool)InputAlarmState.RecordCameras[item.Index]);
            }
        }
    }
}
