/*
 * A Windows Forms panel that shows which alarm actions are set for one camera channel's event
 * rules: motion, video loss, image blockade and the default case. It extends a shared rules panel.
 * LoadStateEventRules first enables or disables the action controls from the channel's
 * manufacturer type and camera abilities. SetEventRulesControls then picks the matching rule and
 * copies its flags into the checkboxes and the alarm-output list. Channels with manufacturer type
 * 30 take a separate path that hands loading to the base class and turns trigger recording off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn50DeviceCameraMotionDetectionRules : HikvisionNetraDeviceCameraMotionDetectionRules
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only this constructor runs InitializeComponent. The others just forward to the base, so
        /// for them components stays null and Dispose skips it.
        /// </summary>
        public Tvn50DeviceCameraMotionDetectionRules()
        {
            this.InitializeComponent();
        }

        public Tvn50DeviceCameraMotionDetectionRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, bool updateControls)
            : base(curChannel, cameras, AlmInput, updateControls)
            
        {
        }
        public Tvn50DeviceCameraMotionDetectionRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
            : base(curChannel, cameras, AlmInput, mode)
        {
        }

        // Translate Device Event rules to UI Control
        protected  override void LoadStateEventRules(int eventTypeIndex)
        {
            // Type 30 channels skip the capability checks below entirely.
            if (this._currentSelectedChannel.ManufacturerType == 30)
            {
                LoadStateEventRulesLegendIP(eventTypeIndex);
                return;
            }

            // Stays true for any index other than 0 and 2, such as video loss (1).
            bool ctrlEnable = true;
            switch (eventTypeIndex)
            {
                //MD
                case 0:
                    ctrlEnable = this._currentSelectedChannel.IPCameraAbilities.IsMDAllowed;
                    break;
                //HideArea
                case 2:
                    // Needs manufacturer type 1 and at least one hide area, so a HideAreaNum of 0
                    // disables every action control.
                    ctrlEnable = (this._currentSelectedChannel.ManufacturerType == 1 && this._currentSelectedChannel.IPCameraAbilities.HideAreaNum > 0);
                    break;
            }
            
            checkBoxFullScreenOnAlarm.Enabled = ctrlEnable;
            checkBoxBuzzerOnAlarm.Enabled = ctrlEnable;
            checkBoxUploadToClientOnAlarm.Enabled = ctrlEnable;
            checkBoxSendEmailOnAlarm.Enabled = ctrlEnable;
            checkBoxTriggerAlarmOutOnAlarm.Enabled = ctrlEnable;
            chkListBoxTriggerAlmOut.Enabled = ctrlEnable;
            checkBoxPlayAudio.Enabled = ctrlEnable;
            checkBoxUploadToFTP.Enabled = ctrlEnable;
            // Enabling is settled first, then the rule values are loaded into the controls.
            SetEventRulesControls(eventTypeIndex);
        }

        private void LoadStateEventRulesLegendIP(int eventTypeIndex)
        {
            // Only video loss (index 1) enables actions. This path also toggles the audio file
            // combo, which the main path leaves alone.
            bool ctrlEnable = (eventTypeIndex == 1 ? true : false);
            checkBoxFullScreenOnAlarm.Enabled = ctrlEnable;
            checkBoxBuzzerOnAlarm.Enabled = ctrlEnable;
            checkBoxUploadToClientOnAlarm.Enabled = ctrlEnable;
            checkBoxSendEmailOnAlarm.Enabled = ctrlEnable;
            checkBoxTriggerAlarmOutOnAlarm.Enabled = ctrlEnable;
            chkListBoxTriggerAlmOut.Enabled = ctrlEnable;
            checkBoxPlayAudio.Enabled = ctrlEnable;
            checkBoxUploadToFTP.Enabled = ctrlEnable;
            comboBoxAlarmAudioFile.Enabled = ctrlEnable;
            // Recording is disabled after the base load, so it ends up off whatever the base set.
            base.LoadStateEventRules(eventTypeIndex);
            EnableTriggerRecording(false);
        }

        private void SetEventRulesControls(int eventTypeIndex)
        {
            // FTP upload is shown only for motion detection, and only when advanced support is
            // set.
            checkBoxUploadToFTP.Visible = (eventTypeIndex == 0 && _advanceSupport);
            HikvisionStateCamera.EventRule rule;
            switch (eventTypeIndex)
            {
                //MD
                case 0:
                    rule = this._currentSelectedChannel.MotionEventRule;
                    // Recording for motion is offered only on manufacturer type 1 with motion
                    // detection allowed.
                    bool isMDSupported = (this._currentSelectedChannel.ManufacturerType == 1 && this._currentSelectedChannel.IPCameraAbilities.IsMDAllowed);
                    EnableTriggerRecording(isMDSupported);
                    // Each row of the record-camera list matches the lnkrecCam entry at the same
                    // position. That entry's Index picks the flag in MotionTriggerCamera.
                    for (int i = 0; i < this.lnkrecCam.Count; i++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId camId = this.lnkrecCam[i];
                        checkedListBoxRecordCameras.SetItemChecked(i, this._currentSelectedChannel.MotionTriggerCamera[camId.Index]);
                    }
                    break;
                //LossVideo
                case 1:
                    rule = this._currentSelectedChannel.VideoLossEventRule;
                    EnableTriggerRecording(false);
                    break;
                //ImageBlockade
                case 2:
                    rule = this._currentSelectedChannel.CameraTamperingEventRule;
                    EnableTriggerRecording(false);
                    break;
                //I/O
                default:
                    rule = this._currentSelectedChannel.MotionEventRule;
                    EnableTriggerRecording(true);
                    break;
            }
            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, rule.IsFullScreenOn);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, rule.IsBuzzerOn);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, rule.IsNotifyMeOn);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, rule.IsEmailOn);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, rule.IsTriggerAlarm);
            ConfigUtilities.SetValue(checkBoxPlayAudio, rule.IsPlayAudioOn);
            // The audio file selector follows the play-audio flag.
            EnableAlarmAudioFiles((bool)rule.IsPlayAudioOn);
            ConfigUtilities.SetValue(checkBoxUploadToFTP, rule.IsUploadFTPOn);

            // When alarm triggering is off, the output list is disabled and its checks are left as
            // they were.
            if (rule.IsTriggerAlarm == true)
            {
                // The first four items are the device's own alarm outputs 1 to 4.
                chkListBoxTriggerAlmOut.SetItemChecked(0, (bool)rule.IsTriggerAlarm1On);
                chkListBoxTriggerAlmOut.SetItemChecked(1, (bool)rule.IsTriggerAlarm2On);
                chkListBoxTriggerAlmOut.SetItemChecked(2, (bool)rule.IsTriggerAlarm3On);
                chkListBoxTriggerAlmOut.SetItemChecked(3, (bool)rule.IsTriggerAlarm4On);
                // Items from position 4 onward are IP alarm outputs. The name entry's Key minus 32
                // gives the slot in IsTriggerIPAlmOut, so item 4 with key 33 reads slot 1.
                for (int i = 4; i < this.chkListBoxTriggerAlmOut.Items.Count; i++)
                {
                    int cardTriggerIndex = alarmState.IPAlmOutName[i - 4].Key - 32;
                    this.chkListBoxTriggerAlmOut.SetItemChecked(i, rule.IsTriggerIPAlmOut[cardTriggerIndex]);
                }
            }
            else
                this.chkListBoxTriggerAlmOut.Enabled = false;
        }


        /// <summary>
        /// Disposes the components container, if one was created, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based scaling and the form title. No controls are added here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn50DeviceCameraMDRules";
        }
    }
}
