/*
 * Advanced per-input alarm actions for TVR10 recorders. Both constructors first rebuild the
 * record-camera and PTZ channel lists from _numberOfCameras and hide or disable unsupported
 * controls, then call LoadState. LoadStateInputAlarms copies an alarm input's state into the check
 * boxes, and SaveStateInputAlarms copies it back. Both walk the record-camera list by position, so
 * RecordCameras needs an entry for every list position. On save only alarm output 1 is taken from
 * the form; outputs 2 to 4 are always cleared.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr10DeviceAlarmsAdvanced : HikvisionDeviceAlarmsAdvanced
    {
        private IContainer components;

        public Tvr10DeviceAlarmsAdvanced( HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras )
            : base ( currentSelectedAlarmInput, cameras, false)
        {
            // HideControls runs before LoadState so the camera lists are already filled.
            HideControls();
            LoadState();
        }

        public Tvr10DeviceAlarmsAdvanced( HikvisionStateDeviceAlarmInput currentSelectedAlarmInput, List<HikvisionStateCamera> cameras, ConfigMode mode)
            : base ( currentSelectedAlarmInput, cameras, mode )
        {
            HideControls();
            LoadState();
        }

        private void HideControls()
        {
            checkedListBoxRecordCameras.Items.Clear();
            // Adds one unchecked entry per camera, labelled from 1: three cameras give "Camera 1"
            // to "Camera 3".
            for ( int i = 0; i < _numberOfCameras; i++ )
                checkedListBoxRecordCameras.Items.Add( string.Format( "Camera {0}", i + 1 ), false );

            // The list of alarm outputs to trigger is hidden; output 1 is driven by
            // checkBoxTriggerAlarmOutOnAlarm instead.
            chkListBoxTriggerAlmOut.Visible = false;

            comboBoxPtzChannel.Items.Clear();
            for ( int i = 0; i < _numberOfCameras; i++ )
                comboBoxPtzChannel.Items.Add( string.Format( "{0}", i + 1 ) );

            // Throws ArgumentOutOfRangeException when _numberOfCameras is 0, since the list is
            // then empty.
            comboBoxPtzChannel.SelectedIndex = 0;

            // Email on alarm is not offered; LoadStateInputAlarms also forces it unchecked.
            checkBoxSendEmailOnAlarm.Enabled = false;
        }

        protected override void LoadStateInputAlarms( HikvisionStateDeviceAlarmInput InputAlarmState )
        {
            ConfigUtilities.SetValue( checkBoxFullScreenOnAlarm, InputAlarmState.ExceptionTypeFullScreenOnAlarm );
            ConfigUtilities.SetValue( checkBoxBuzzerOnAlarm, InputAlarmState.ExceptionTypeBuzzerOnAlarm );
            ConfigUtilities.SetValue( checkBoxUploadToClientOnAlarm, InputAlarmState.ExceptionTypeUploadToClientOnAlarm );
            ConfigUtilities.SetValue( checkBoxSendEmailOnAlarm, false );

            // If either flag is null, the trigger box shows as indeterminate. Otherwise it is
            // checked only when both are true; for example, trigger-out true with output 1 false
            // leaves it unchecked.
            if ( InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm != null &&
                InputAlarmState.TriggerOutputAlarm1 != null )
            {
                if ( (bool) InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm == true &&
                    (bool) InputAlarmState.TriggerOutputAlarm1 == true )
                {
                    checkBoxTriggerAlarmOutOnAlarm.Checked = true;
                }
                else
                {
                    checkBoxTriggerAlarmOutOnAlarm.Checked = false;
                }
            }
            else
                checkBoxTriggerAlarmOutOnAlarm.CheckState = CheckState.Indeterminate;

            // Indexes both RecordCameras and the camera list, so RecordCameras needs at least
            // as many entries as the list has items. The cast fails on a null entry.
            for ( int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++ )
            {
                if ( (bool) InputAlarmState.RecordCameras[ i ] == true )
                    checkedListBoxRecordCameras.SetItemChecked( i, true );
                else
                    checkedListBoxRecordCameras.SetItemChecked( i, false );
            }
        }

        protected override void SaveStateInputAlarms( HikvisionStateDeviceAlarmInput InputAlarmState )
        {
            // Each check box value is written back as read by ConfigUtilities.GetValue, including
            // the disabled email box.
            InputAlarmState.ExceptionTypeFullScreenOnAlarm = ConfigUtilities.GetValue( checkBoxFullScreenOnAlarm ); 
            InputAlarmState.ExceptionTypeBuzzerOnAlarm = ConfigUtilities.GetValue( checkBoxBuzzerOnAlarm ); 
            InputAlarmState.ExceptionTypeUploadToClientOnAlarm = ConfigUtilities.GetValue( checkBoxUploadToClientOnAlarm ); 
            InputAlarmState.ExceptionTypeTriggerAlarmOutOnAlarm = ConfigUtilities.GetValue( checkBoxTriggerAlarmOutOnAlarm ); 
            InputAlarmState.ExceptionTypeSendEmailOnAlarm = ConfigUtilities.GetValue( checkBoxSendEmailOnAlarm);

            bool anyExceptionTypesChecked = checkExceptionTypes();
            bool anyReccordingCamerasChecked = checkRecordCameras();
            // The input acts on an alarm unless all three are idle: no action type checked, no
            // camera set to record and PTZ set to none. One recording camera alone sets
            // IfActOnAlarm to true.
            if (anyExceptionTypesChecked == false 
                && anyReccordingCamerasChecked == false
                && radioButtonPtzNone.Checked
                )
                InputAlarmState.IfActOnAlarm = false;
            else
                InputAlarmState.IfActOnAlarm = true;

            // Output 1 follows the same check box as the trigger action; this form exposes only
            // one output, so outputs 2 to 4 are cleared.
            InputAlarmState.TriggerOutputAlarm1 = ConfigUtilities.GetValue( checkBoxTriggerAlarmOutOnAlarm );
            InputAlarmState.TriggerOutputAlarm2 = false;
            InputAlarmState.TriggerOutputAlarm3 = false;
            InputAlarmState.TriggerOutputAlarm4 = false;

            // Writes one entry per list position, so RecordCameras must have at least as many
            // entries as the list.
            for ( int i = 0; i < checkedListBoxRecordCameras.Items.Count; i++ )
            {
                if ( checkedListBoxRecordCameras.GetItemChecked( i ) )
                    InputAlarmState.RecordCameras[ i ] = true;
                else
                    InputAlarmState.RecordCameras[ i ] = false;
            }
        }

        #region form override methods
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
