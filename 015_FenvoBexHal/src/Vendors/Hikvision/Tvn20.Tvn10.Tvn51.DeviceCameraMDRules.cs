/*
 * A WinForms control that specializes the motion-detection rules editor, moving one channel's
 * alarm-action settings between its controls and the channel's event rules. Event index 0 selects
 * the motion rule, 1 the video-loss rule and 2 the tampering rule; any other index falls back to
 * the motion rule. LoadStateEventRules decides which action controls are enabled, then
 * SetEventRulesControls copies the selected rule's flags into them, and SaveStateEventRules writes
 * the same controls back into the rule picked by the same index. Load and save share the layout of
 * chkListBoxTriggerAlmOut: item 0 maps to IsTriggerAlarm1On, and each later item maps to an
 * IsTriggerIPAlmOut entry found through alarmState.IPAlmOutName.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class Tvn10DeviceCameraMDRules : Tvn50DeviceCameraMotionDetectionRules
    {
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose; stays null when the base-calling
        /// constructors are used, because they do not call InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default Constructor: Supports UI designer in visual studio 
        /// </summary>
        public Tvn10DeviceCameraMDRules()
        {
            // Only this parameterless constructor runs InitializeComponent.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor that calls lowest class and default initialization to be filled in later
        /// </summary>
        /// <param name="curChannel"></param>
        /// <param name="cameras"></param>
        /// <param name="AlmInput"></param>
        /// <param name="updateControls"></param>
        public Tvn10DeviceCameraMDRules(int curChannel, List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, bool updateControls)
            : base(curChannel, cameras, AlmInput, updateControls)
        {
        }

        /// <summary>
        /// Constructor with mode(normal or advanced)
        /// </summary>
        /// <param name="curChannel">the current channel pass in</param>
        /// <param name="cameras">the camera list from Initial Device configuration</param>
        /// <param name="AlmInput">the alarm-input from Initial Device configuration</param>
        /// <param name="mode">Is normal mode or advanced mode</param>
        public Tvn10DeviceCameraMDRules(int curChannel
            , List<HikvisionStateCamera> cameras
            , HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
            : base(curChannel, cameras, AlmInput, mode)
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose and only if it was created;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Tvn10DeviceCameraMDRules";
        }

        #endregion

        /// <summary>
        /// The FTP upload checkbox is made visible whatever enable is, while the audio controls
        /// follow enable; SetEventRulesControls later sets the FTP checkbox visibility again from
        /// the event index.
        /// </summary>
        protected override void EnableAudioEventTypes(bool enable) 
        {
            checkBoxUploadToFTP.Visible = true;
            checkBoxPlayAudio.Visible = enable;
            comboBoxAlarmAudioFile.Visible = enable;
        }

        /// <summary>
        /// One device alarm output, so item 0 of chkListBoxTriggerAlmOut is that output and IP
        /// alarm outputs start at item 1.
        /// </summary>
        protected override int DefDeviceAlarmOut
        {
            get { return 1; }
        }

        protected override void LoadStateEventRules(int eventTypeIndex)
        {
            // Channels with manufacturer type 30 skip the switch below and use their own enable
            // rule.
            if (this._currentSelectedChannel.ManufacturerType == 30)
            {
                Tvn10LoadStateEventRulesLegendIP(eventTypeIndex);
                return;
            }
            // Indices other than 0 and 2, such as 1 for video loss, leave every action control
            // enabled.
            bool isEnable = true;
            switch (eventTypeIndex)
            {
                case 0:
                    isEnable = this._currentSelectedChannel.IPCameraAbilities.IsMDAllowed;
                    break;
                // Tampering actions are enabled only for manufacturer type 1 with at least one
                // hide area; for example, HideAreaNum 0 disables them.
                case 2:
                    isEnable = this._currentSelectedChannel.ManufacturerType == 1 && this._currentSelectedChannel.IPCameraAbilities.HideAreaNum > 0;
                    break;
            }
            this.checkBoxFullScreenOnAlarm.Enabled = isEnable;
            this.comboBoxAlarmAudioFile.Enabled = isEnable;
            this.checkBoxBuzzerOnAlarm.Enabled = isEnable;
            this.checkBoxUploadToClientOnAlarm.Enabled = isEnable;
            this.checkBoxSendEmailOnAlarm.Enabled = isEnable;
            this.checkBoxTriggerAlarmOutOnAlarm.Enabled = isEnable;
            this.chkListBoxTriggerAlmOut.Enabled = isEnable;
            this.checkBoxPlayAudio.Enabled = isEnable;
            this.checkBoxUploadToFTP.Enabled = isEnable;    
            
            //Load Common States
            this.SetEventRulesControls(eventTypeIndex);
        }

        /// <summary>
        /// Only video loss (index 1) gets enabled controls on this path.
        /// </summary>
        void Tvn10LoadStateEventRulesLegendIP(int eventTypeIndex)
        {
            bool isEnable = eventTypeIndex == 1;

            this.checkBoxFullScreenOnAlarm.Enabled = isEnable;
            this.checkBoxBuzzerOnAlarm.Enabled = isEnable;
            this.checkBoxUploadToClientOnAlarm.Enabled = isEnable;
            this.checkBoxSendEmailOnAlarm.Enabled = isEnable;
            this.checkBoxTriggerAlarmOutOnAlarm.Enabled = isEnable;
            this.chkListBoxTriggerAlmOut.Enabled = isEnable;
            this.checkBoxPlayAudio.Enabled = isEnable;
            this.checkBoxUploadToFTP.Enabled = isEnable;
            this.comboBoxAlarmAudioFile.Enabled = isEnable;

            //Load Common States
            this.SetEventRulesControls(eventTypeIndex);
            // Runs after SetEventRulesControls so that recording triggers end up disabled here,
            // whatever the switch in that method chose.
            this.EnableTriggerRecording(false);
        }

        private void SetEventRulesControls(int eventTypeIndex)
        {
            // The FTP checkbox is shown only for motion events and only when _advanceSupport is
            // set.
            this.checkBoxUploadToFTP.Visible = eventTypeIndex == 0 && _advanceSupport;

            HikvisionStateCamera.EventRule eventRule;
            switch (eventTypeIndex)
            {
                case 0:
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    // Record triggering on motion is enabled only for manufacturer type 1 cameras
                    // that allow motion detection.
                    bool isEnable = this._currentSelectedChannel.ManufacturerType == 1 && this._currentSelectedChannel.IPCameraAbilities.IsMDAllowed;
                    this.EnableTriggerRecording(isEnable);

                    // Position i in lnkrecCam matches item i of checkedListBoxRecordCameras, and
                    // camId.Index picks the camera's slot in MotionTriggerCamera.
                    for (int i = 0; i < lnkrecCam.Count; i++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId camId = lnkrecCam[i];
                        this.checkedListBoxRecordCameras.SetItemChecked(i, this._currentSelectedChannel.MotionTriggerCamera[camId.Index]);
                    }
                    break;
                case 1:
                    eventRule = this._currentSelectedChannel.VideoLossEventRule;
                    this.EnableTriggerRecording(false);
                    break;
                case 2:
                    eventRule = this._currentSelectedChannel.CameraTamperingEventRule;
                    this.EnableTriggerRecording(false);
                    break;
                // An unknown index reads the motion rule and enables recording, but leaves the
                // record-camera checks unchanged.
                default:
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    this.EnableTriggerRecording(true);
                    break;
            }

            ConfigUtilities.SetValue(this.checkBoxFullScreenOnAlarm, eventRule.IsFullScreenOn);
            ConfigUtilities.SetValue(this.checkBoxBuzzerOnAlarm, eventRule.IsBuzzerOn);
            ConfigUtilities.SetValue(this.checkBoxUploadToClientOnAlarm, eventRule.IsNotifyMeOn);
            ConfigUtilities.SetValue(this.checkBoxSendEmailOnAlarm, eventRule.IsEmailOn);
            ConfigUtilities.SetValue(this.checkBoxTriggerAlarmOutOnAlarm, eventRule.IsTriggerAlarm);
            ConfigUtilities.SetValue(this.checkBoxUploadToFTP, eventRule.IsUploadFTPOn);
            // The output list is filled only when IsTriggerAlarm is true; IsTriggerAlarm1On must
            // then have a value, since .Value is read.
            if (eventRule.IsTriggerAlarm.GetValueOrDefault() && eventRule.IsTriggerAlarm != null)
            {
                this.chkListBoxTriggerAlmOut.SetItemChecked(0, eventRule.IsTriggerAlarm1On.Value);
                int DefFirstOut = DefDeviceAlarmOut;
                for (int i = DefFirstOut; i < this.chkListBoxTriggerAlmOut.Items.Count; i++)
                {
                    // IPAlmOutName keys are offset by 32 to give the IsTriggerIPAlmOut index: with
                    // DefFirstOut 1, item 1 reads IPAlmOutName[0], and a key of 33 gives j = 1.
                    int j = alarmState.IPAlmOutName[i - DefFirstOut].Key - 32;
                    this.chkListBoxTriggerAlmOut.SetItemChecked(i, eventRule.IsTriggerIPAlmOut[j]);
                }
            }
            else
            {
                // When the alarm-out flag is false or null, the list is only disabled, and its
                // checks keep whatever state they already had.
                this.chkListBoxTriggerAlmOut.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors SetEventRulesControls: it picks the rule with the same index mapping and copies
        /// every control back into it.
        /// </summary>
        protected override void SaveStateEventRules(int eventIndex)
        {
            HikvisionStateCamera.EventRule eventRule;
            switch (eventIndex)
            {
                // For motion, record-camera checks are also written back, using the same lnkrecCam
                // position-to-slot mapping as on load.
                case 0:
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    for (int i = 0; i < lnkrecCam.Count; i++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId camId = lnkrecCam[i];
                        this._currentSelectedChannel.MotionTriggerCamera[camId.Index] = checkedListBoxRecordCameras.GetItemChecked(i);
                    }
                    break;
                case 1:
                    eventRule = this._currentSelectedChannel.VideoLossEventRule;
                    break;
                case 2:
                    eventRule = this._currentSelectedChannel.CameraTamperingEventRule;
                    break;
                default:
                    eventRule = this._currentSelectedChannel.MotionEventRule;
                    break;
            }
            eventRule.IsFullScreenOn = ConfigUtilities.GetValue(this.checkBoxFullScreenOnAlarm);
            eventRule.IsBuzzerOn = ConfigUtilities.GetValue(this.checkBoxBuzzerOnAlarm);
            eventRule.IsNotifyMeOn = ConfigUtilities.GetValue(this.checkBoxUploadToClientOnAlarm);
            eventRule.IsEmailOn = ConfigUtilities.GetValue(this.checkBoxSendEmailOnAlarm);
            eventRule.IsUploadFTPOn = ConfigUtilities.GetValue(this.checkBoxUploadToFTP);

            // The alarm-out flag and every output check are saved even when the list was disabled,
            // so checks left over from an earlier rule are written into this one.
            eventRule.IsTriggerAlarm = ConfigUtilities.GetValue(this.checkBoxTriggerAlarmOutOnAlarm);
            eventRule.IsTriggerAlarm1On = this.chkListBoxTriggerAlmOut.GetItemChecked(0);

            int DefFirstOut = DefDeviceAlarmOut;
            // Uses the same item-to-slot mapping as SetEventRulesControls, so the list must hold
            // the same items it had when loaded.
            for (int i = DefFirstOut; i < this.chkListBoxTriggerAlmOut.Items.Count; i++)
            {
                int j = alarmState.IPAlmOutName[i - DefFirstOut].Key - 32;
                eventRule.IsTriggerIPAlmOut[j] = this.chkListBoxTriggerAlmOut.GetItemChecked(i);
            }
        }
    }
}
