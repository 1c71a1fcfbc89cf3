/*
 * Configures per-event alarm actions for a Hikvision device camera in a Windows Forms rules
 * editor, specialising the inherited Netra rules control. Loading copies one event rule of the
 * selected channel (motion, video loss or tampering) into the shared check boxes. Saving writes
 * the same check boxes back into that rule, so load and save must use the same event index. Only
 * motion also maps the record-camera list through lnkrecCam onto the channel's MotionTriggerCamera
 * flags and carries the FTP upload flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvr11DeviceCameraMotionDetectionRules : HikvisionNetraDeviceCameraMotionDetectionRules
    {
        /// <summary>
        /// Created only by the parameterless constructor, so it stays null with the other two
        /// constructors, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Tvr11DeviceCameraMotionDetectionRules()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This overload and the next one skip InitializeComponent and leave setup to the base
        /// constructor.
        /// </summary>
        public Tvr11DeviceCameraMotionDetectionRules( int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, bool updateControls )
            : base(curChannel, cameras, AlmInput, updateControls)
        {
        }

        public Tvr11DeviceCameraMotionDetectionRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
            : base(curChannel, cameras, AlmInput, mode)
        {
        }
        
        protected override int DefDeviceAlarmOut
        {
            // Returns the constant 1 instead of the base value.
            get { return 1; }
        }

        protected override void EnableAudioEventTypes(bool enable)
        {
            // The FTP box is shown whatever enable is, but LoadStateEventRules hides it again
            // unless the event is motion and advanced support is on.
            this.checkBoxUploadToFTP.Visible = true;
            this.checkBoxPlayAudio.Visible = enable;
            this.comboBoxAlarmAudioFile.Visible = enable;
        }

        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            // Example: motion with _advanceSupport true shows the box, while video loss or
            // tampering hides it.
            this.checkBoxUploadToFTP.Visible  = eventTypeIndex == (int)MDTypeEnum.UDMotion && _advanceSupport;
            
            HikvisionStateCamera.EventRule eventRule;
            switch (eventTypeIndex)
            {
                case (int)MDTypeEnum.UDMotion:
                {
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    EnableTriggerRecording( true );
                    // Item i of checkedListBoxRecordCameras pairs with lnkrecCam[i], whose Index
                    // picks the flag in MotionTriggerCamera. The list must hold at least
                    // lnkrecCam.Count items in the same order.
                    for (int i = 0; i < lnkrecCam.Count; i++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId cameraEnableId = lnkrecCam[i];
                        this.checkedListBoxRecordCameras.SetItemChecked(i, _currentSelectedChannel.MotionTriggerCamera[cameraEnableId.Index]);
                    }
                    ConfigUtilities.SetValue(checkBoxUploadToFTP, eventRule.IsUploadFTPOn);

                    break;
                }

                case (int)MDTypeEnum.UDVideoLoss:
                {
                    eventRule = this._currentSelectedChannel.VideoLossEventRule;
                    EnableTriggerRecording(false);
                    break;
                }

                case (int)MDTypeEnum.UDTamper:
                {
                    eventRule = this._currentSelectedChannel.CameraTamperingEventRule;
                    EnableTriggerRecording(false);
                    break;
                }

                // Unknown indexes fall back to the motion rule but leave the camera list and FTP
                // box untouched, unlike the motion case.
                default:
                {
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    EnableTriggerRecording(true);
                    break;
                }
            }

            ConfigUtilities.SetValue(checkBoxFullScreenOnAlarm, eventRule.IsFullScreenOn);
            ConfigUtilities.SetValue(checkBoxBuzzerOnAlarm, eventRule.IsBuzzerOn);
            ConfigUtilities.SetValue(checkBoxUploadToClientOnAlarm, eventRule.IsNotifyMeOn);
            ConfigUtilities.SetValue(checkBoxSendEmailOnAlarm, eventRule.IsEmailOn);
            ConfigUtilities.SetValue(checkBoxTriggerAlarmOutOnAlarm, eventRule.IsTriggerAlarm);

            // Only the first alarm-out item is loaded. When IsTriggerAlarm is true,
            // IsTriggerAlarm1On must hold a value, or Value throws InvalidOperationException.
            if (eventRule.IsTriggerAlarm == true)
            {
                this.chkListBoxTriggerAlmOut.SetItemChecked(0, eventRule.IsTriggerAlarm1On.Value);
            }
            else
            {
                // Disable the control
                this.chkListBoxTriggerAlmOut.Enabled = false;
            }
        }

        protected override void SaveStateEventRules(int eventIndex)
        {
            HikvisionStateCamera.EventRule eventRule;
            switch (eventIndex)
            {
                case (int)MDTypeEnum.UDMotion:
                {
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    for (int i = 0; i < lnkrecCam.Count; i++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId cameraEnableId = lnkrecCam[i];
                        // Indeterminate items are skipped, so that camera's stored flag keeps its
                        // previous value.
                        if (this.checkedListBoxRecordCameras.GetItemCheckState(i) != CheckState.Indeterminate)
                            this._currentSelectedChannel.MotionTriggerCamera[cameraEnableId.Index] =
                                this.checkedListBoxRecordCameras.GetItemChecked(i);
                    }
                    eventRule.IsUploadFTPOn = ConfigUtilities.GetValue(checkBoxUploadToFTP);
                    break;
                }

                case (int)MDTypeEnum.UDVideoLoss:
                {
                    eventRule = this._currentSelectedChannel.VideoLossEventRule;
                    break;
                }

                case (int)MDTypeEnum.UDTamper:
                {
                    eventRule = this._currentSelectedChannel.CameraTamperingEventRule;
                    break;
                }

                // Same fallback as loading: the motion rule's common flags are overwritten, but
                // camera flags and FTP upload are not.
                default:
                {
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    break;
                }
            }

            eventRule.IsFullScreenOn = ConfigUtilities.GetValue(checkBoxFullScreenOnAlarm);
            eventRule.IsBuzzerOn = ConfigUtilities.GetValue(checkBoxBuzzerOnAlarm);
            eventRule.IsNotifyMeOn = ConfigUtilities.GetValue(checkBoxUploadToClientOnAlarm);
            eventRule.IsEmailOn = ConfigUtilities.GetValue(checkBoxSendEmailOnAlarm);
            eventRule.IsTriggerAlarm = ConfigUtilities.GetValue(checkBoxTriggerAlarmOutOnAlarm);

            // This is written for every event type, even when the trigger box is unchecked.
            eventRule.IsTriggerAlarm1On = GetTriggerAlarmItemValue(0);
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates the container that Dispose releases and scales the control by font.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvr11DeviceCameraMDRules";
        }
    }
}
