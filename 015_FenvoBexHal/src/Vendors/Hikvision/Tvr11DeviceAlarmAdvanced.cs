/*
 * Adapts the advanced alarm-input page to TVR11 recorders, which have a single alarm output.
 * LoadStateInputAlarms copies one input's flags, its output trigger and its per-camera record
 * flags into the controls. SaveStateInputAlarms reads them back and also decides whether the input
 * acts on alarm at all. Both camera loops map list rows to RecordCameras through each row's
 * CameraEnableId.Index, not through the row position.
 */
using System.Collections.Generic;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr11DeviceAlarmAdvanced : HikvisionNetraDeviceAlarmsAdvanced
    {
        #region Initialize Components

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr11DeviceAlarmAdvanced";
        }
        #endregion

        #region Constructors
        public Tvr11DeviceAlarmAdvanced()
        {
            InitializeComponent();
        }

        public Tvr11DeviceAlarmAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, bool updateControls)
            : base(currentSelectedAlarmInput, cameras, updateControls)
        {
            // PopulateCheckedListBoxTriggerAlarm uses this count, and with 1 it adds the single
            // entry "A->1".
            _numberOfAlarmOutputs = 1;
        }

        public Tvr11DeviceAlarmAdvanced(HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, ConfigMode mode)
            : base(currentSelectedAlarmInput, cameras, mode)
        {
            _numberOfAlarmOutputs = 1;
        }
        #endregion

        protected override void EnableAudioEventTypes(bool enable)
        {
            //By default audio alarms on TVR11 are uploaded to FTP server as below.
            //To turn off, yo would need to turn off audio on main screen (not implemented in 7.1)
            checkBoxUploadToFTP.Visible = true;

            // The FTP upload box is shown whatever enable is; only the play-audio box and the
            // audio-file list follow it.
            checkBoxPlayAudio.Visible = enable;
            comboBoxAlarmAudioFile.Visible = enable;
        }

        protected override void PopulateCheckedListBoxTriggerAlarm()
        {
            chkListBoxTriggerAlmOut.Items.Clear();
            // Labels are one-based, so output index 0 is shown as "A->1".
            for (int i = 0; i < _numberOfAlarmOutputs; i++)
            {
                chkListBoxTriggerAlmOut.Items.Add("A->" + (i + 1));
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

            //Only act on alarm when a relevant exception or alarm type has been configured
            bool anyNotificationsEnabled = checkExceptionTypes();
            bool anyCamerasEnabled = checkRecordCameras();

            // The input acts on alarm unless all three are unset: no exception type, no record
            // camera, and PTZ set to none. For example, one record camera checked with nothing
            // else gives true.
            if (anyNotificationsEnabled == false && anyCamerasEnabled == false && radioButtonPtzNone.Checked == true)
                InputAlarmState.IfActOnAlarm = false;
            else
                InputAlarmState.IfActOnAlarm = true;

            // This reads row 0 directly, so the trigger list must already hold at least one item.
            InputAlarmState.TriggerOutputAlarm1 = chkListBoxTriggerAlmOut.GetItemChecked(0);

            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                // Selecting each row in turn makes SelectedItem return that row's CameraEnableId,
                // whose Index picks the RecordCameras slot; the list's selection changes as a side
                // effect.
                checkedListBoxRecordCameras.SetSelected(i, true);
                HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId selectedItem = (HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId)checkedListBoxRecordCameras.SelectedItem;
                InputAlarmState.RecordCameras[selectedItem.Index] = checkedListBoxRecordCameras.GetItemChecked(i);
            }
        }

        protected override void LoadStateInputAlarms(HikvisionStateDeviceAlarmInput InputAlarmState)
        {
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, InputAlarmState.ExceptionTypeFullScreenOnAlarm);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, InputAlarmState.ExceptionTypeBuzzerOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, InputAlarmState.ExceptionTypeUploadToClientOnAlarm);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, InputAlarmState.ExceptionTypeSendEmailOnAlarm);
            ConfigUtilities.SetValue(checkBoxUploadToFTP, InputAlarmState.ExceptionTypeUploadFTPOn);//By default audio alarms are uploaded to FTP server.

            // The output row is set only when alarm-out triggering is checked, and then
            // TriggerOutputAlarm1 must be non-null for the cast. Otherwise the list is disabled
            // and the row keeps its previous check state.
            if (checkBoxTriggerAlarmOutOnAlarm.Checked)
                chkListBoxTriggerAlmOut.SetItemChecked(0, (bool)InputAlarmState.TriggerOutputAlarm1);
            else
                chkListBoxTriggerAlmOut.Enabled = false;

            // Each row is read from RecordCameras at its CameraEnableId's Index, and each value
            // must be non-null.
            for (int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++)
            {
                // This reads Items directly, so unlike the save loop it does not change the
                // selection.
                HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId rowItem = (HikvisionNetraDeviceAlarmsAdvanced.CameraEnableId)checkedListBoxRecordCameras.Items[i];
                checkedListBoxRecordCameras.SetItemChecked(i, (bool)InputAlarmState.RecordCameras[rowItem.Index]);
            }
        }
    }
}
