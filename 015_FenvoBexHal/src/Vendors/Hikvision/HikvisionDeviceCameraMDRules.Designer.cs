namespace FenvoBex.Hal.Vendors.Hikvision
{
    public class HikvisionDeviceCameraMDRules : System.Windows.Forms.Form
    {
        #region > Constructor <

        public System.Collections.Generic.List<HikvisionStateCamera> Cameras;

        public HikvisionDeviceCameraMDRules()
        {
            this.InitializeComponent();
        }

        public HikvisionDeviceCameraMDRules(int curChannel, System.Collections.Generic.List<HikvisionStateCamera> cameras,
            HikvisionStateDeviceAlarmInput AlmInput, System.Boolean updateControls)
        {
            this.InitializeComponent();

            this._currentSelectedChannel = cameras[curChannel];
            Cameras = cameras;
            this._numberOfCameras = cameras.Count;
            this._numberOfAlarmOutputs = 4 + AlmInput.IPAlmOutName.Count; //each dvr has 4 physical alarm output, so plus it with number of IP alarm output

            alarmState = AlmInput;

            this.LocalizeControls();
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, this.InputControls_OnChange);


            if ((this._currentSelectedChannel != null) && (updateControls == true))
            {
                this.LoadState();
            }
        }

        public HikvisionDeviceCameraMDRules(int curChannel, System.Collections.Generic.List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode mode)
        {
            this.InitializeComponent();

            this._currentSelectedChannel = cameras[curChannel];
            Cameras = cameras;
            this._numberOfCameras = cameras.Count;
            this._numberOfAlarmOutputs = 4 + AlmInput.IPAlmOutName.Count;

            alarmState = AlmInput;

            this.LocalizeControls();
            ConfigUtilities.AddOnChangeHandlerAndToolTipToInputControls(this, this.InputControls_OnChange);


            this._mode = mode;
            if ((mode == ConfigMode.Single) || (mode == ConfigMode.BulkFromDevice))
            {
                this.LoadState();
            }
            else
            {
                this.CreateBlankControls();
            }
        }


        private void InputControls_OnChange(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control c1 = (System.Windows.Forms.Control) sender;
            //first do not handle MD-Rules driven checkboxes
            if (!(c1 is System.Windows.Forms.CheckBox))
            {
                c1.BackColor = System.Drawing.SystemColors.Window;
            }
            if (c1 is System.Windows.Forms.RadioButton)
            {
                c1.Tag = 1;
            }
        }



        protected virtual void LocalizeControls()
        {
            this.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasGroupBoxRules);

            this.labelEventType.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelEventType);
            this.labelRecordCamerasOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelTriggerRecording);
            this.labelAlarmEvents.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCamerasLabelAlarmTriggerMode);
            this.checkBoxSendEmailOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceNotificationsCheckBoxSendEmailNotification);
            this.checkBoxFullScreenOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxFullScreenOnAlarm);
            this.checkBoxBuzzerOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxBuzzerOnAlarm);
            this.checkBoxUploadToClientOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxUploadToClientOnAlarm);
            this.checkBoxTriggerAlarmOutOnAlarm.Text = CoordinatorText.GetText(TextId.HikvisionDeviceCommonCheckBoxTriggerAlarmOut);

            this.PopulateCheckedListBox();
            this.PopulateCheckedListBoxTriggerAlarm();
            this.PopulateEventRules();

            this.buttonRecordCamerasAll.Text = CoordinatorText.GetText(TextId.CommonButtonAll);
            this.buttonRecordCamerasNone.Text = CoordinatorText.GetText(TextId.CommonButtonNone);
            this.buttonOk.Text = CoordinatorText.GetText(TextId.CommonButtonOk);
            this.buttonCancel.Text = CoordinatorText.GetText(TextId.CommonButtonCancel);
        }

        private void CreateBlankControls()
        {
            this.checkBoxFullScreenOnAlarm.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxBuzzerOnAlarm.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxUploadToClientOnAlarm.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxSendEmailOnAlarm.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.checkBoxTriggerAlarmOutOnAlarm.CheckState = System.Windows.Forms.CheckState.Indeterminate;

            for (int index = 0; index < this.checkedListBoxRecordCameras.Items.Count; index++)
            {
                this.checkedListBoxRecordCameras.SetItemCheckState(index, System.Windows.Forms.CheckState.Indeterminate);
            }
            for (int index = 0; index < this._numberOfAlarmOutputs; index++)
            {
                this.chkListBoxTriggerAlmOut.SetItemCheckState(index, System.Windows.Forms.CheckState.Indeterminate);
            }
        }

        protected int _numberOfCameras;
        protected int _numberOfAlarmOutputs;


        protected virtual void PopulateCheckedListBox()
        {
            this.checkedListBoxRecordCameras.Items.Clear();
            System.String nameTmp;
            for (int index = 0; index < this._numberOfCameras; index++)
            {
                if (Cameras[index].Enabled)
                {
                    if (Cameras[index].CameraIndex < 32)
                    {
                        nameTmp = "Camera " + (Cameras[index].CameraIndex + 1).ToString();
                    }
                    else
                    {
                        nameTmp = "IP Camera " + (Cameras[index].CameraIndex - 32 + 1).ToString();
                    }
                    this.checkedListBoxRecordCameras.Items.Add(nameTmp);
                    this.lnkrecCam.Add(new HikvisionDeviceAlarmsAdvanced.CameraEnableId(Cameras[index].CameraIndex, nameTmp));
                }
            }
        }

        protected virtual void PopulateCheckedListBoxTriggerAlarm()
        {
            this.chkListBoxTriggerAlmOut.Items.Clear();
            System.String nameTmp;
            for (int index = 0; index < this._numberOfAlarmOutputs; index++)
            {
                if (index < 4)
                {
                    nameTmp = "A->" + (index + 1);
                }
                else
                {
                    nameTmp = alarmState.IPAlmOutName[index - 4].Value;
                }

                this.chkListBoxTriggerAlmOut.Items.Add(nameTmp);
            }
        }

        protected virtual void PopulateEventRules()
        {
            this.comboBoxEventType.Items.Clear();
            this.comboBoxEventType.Items.Add("Motion Detection");
            this.comboBoxEventType.Items.Add("Video Loss");
            this.comboBoxEventType.Items.Add("Camera Tampering");
        }

        
        #endregion
        #region > Methods <

        private void LoadState()
        {
            this.LoadStateEventRules(this._currentEventTypeIndex);
            this.comboBoxEventType.SelectedIndex = this._currentEventTypeIndex;
        }

        protected virtual void LoadStateEventRules(int eventTypeIndex)
        {
            HikvisionStateCamera.EventRule rule;
            switch (eventTypeIndex)
            {
                case 0:
                    rule = this._currentSelectedChannel.MotionEventRule;
                    EnableTriggerRecording(true);

                    for (int index = 0; index < lnkrecCam.Count; index++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId val = lnkrecCam[index];
                        checkedListBoxRecordCameras.SetItemChecked(index,
                            this._currentSelectedChannel.MotionTriggerCamera[val.Index]);
                    }
                    break;

                case 1:
                    rule = this._currentSelectedChannel.VideoLossEventRule;
                    EnableTriggerRecording(false);
                    break;

                case 2:
                    rule = this._currentSelectedChannel.CameraTamperingEventRule;
                    EnableTriggerRecording(false);
                    break;

                default:
                    rule = this._currentSelectedChannel.MotionEventRule;
                    EnableTriggerRecording(true);
                    break;
            }

            ConfigUtilities.SetValue(this.checkBoxFullScreenOnAlarm, rule.IsFullScreenOn);
            ConfigUtilities.SetValue(this.checkBoxBuzzerOnAlarm, rule.IsBuzzerOn);
            ConfigUtilities.SetValue(this.checkBoxUploadToClientOnAlarm, rule.IsNotifyMeOn);
            ConfigUtilities.SetValue(this.checkBoxSendEmailOnAlarm, rule.IsEmailOn);
            ConfigUtilities.SetValue(this.checkBoxTriggerAlarmOutOnAlarm, rule.IsTriggerAlarm);

            if (rule.IsTriggerAlarm==true)
            {
                this.chkListBoxTriggerAlmOut.SetItemChecked(0, rule.IsTriggerAlarm1On.Value);
                this.chkListBoxTriggerAlmOut.SetItemChecked(1, rule.IsTriggerAlarm2On.Value);
                this.chkListBoxTriggerAlmOut.SetItemChecked(2, rule.IsTriggerAlarm3On.Value);
                this.chkListBoxTriggerAlmOut.SetItemChecked(3, rule.IsTriggerAlarm4On.Value);

                for (int index = 4; index < this.chkListBoxTriggerAlmOut.Items.Count; index++)
                {
                    var arr = this.alarmState.IPAlmOutName[index - 4].Key - 32;

                    this.chkListBoxTriggerAlmOut.SetItemChecked(index, rule.IsTriggerIPAlmOut[arr]);
                }
            }
            else
            {
                this.chkListBoxTriggerAlmOut.Enabled = false;
            }
        }

        protected void EnableTriggerRecording(bool enable)
        {
            this.checkedListBoxRecordCameras.Enabled = enable;
            if (!enable)
            {
                for (int index = 0; index < this.checkedListBoxRecordCameras.Items.Count; index++)
                {
                    this.checkedListBoxRecordCameras.SetItemChecked(index, false);
                }
            }
            this.buttonRecordCamerasAll.Enabled = (enable && (this._numberOfCameras > 1));
            this.buttonRecordCamerasNone.Enabled = enable;
        }

        private void button_Cancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void buttonOk_Click(System.Object sender, System.EventArgs e)
        {
            this.SaveState();
            this.Close();
        }

        private void buttonRecordCamerasAll_Click(System.Object sender, System.EventArgs e)
        {
            for (int index = 0; index < this.checkedListBoxRecordCameras.Items.Count; index++)
            {
                this.checkedListBoxRecordCameras.SetItemChecked(index, true);
            }
        }

        private void buttonRecordCamerasNone_Click(System.Object sender, System.EventArgs e)
        {
            for (int index = 0; index < this.checkedListBoxRecordCameras.Items.Count; index++)
            {
                this.checkedListBoxRecordCameras.SetItemChecked(index, false);
            }
        }

        private void checkBoxTriggerAlarmOutOnAlarm_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            for (int index = 0; index < this._numberOfAlarmOutputs; index++)
            {
                this.chkListBoxTriggerAlmOut.SetItemCheckState(index, System.Windows.Forms.CheckState.Unchecked);
            }
            if (!this.checkBoxTriggerAlarmOutOnAlarm.Checked)
            {
                this.chkListBoxTriggerAlmOut.Enabled = false;
                return;
            }
            this.chkListBoxTriggerAlmOut.Enabled = true;
        }

        private void comboBoxEventType_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
        {
            this.SaveStateEventRules(this._currentEventTypeIndex);
            this._currentEventTypeIndex = this.comboBoxEventType.SelectedIndex;
            this.LoadStateEventRules(this._currentEventTypeIndex);
        }

        private void SaveState()
        {
            this.SaveStateEventRules(this._currentEventTypeIndex);
        }

        protected virtual void SaveStateEventRules(int eventIndex)
        {
            HikvisionStateCamera.EventRule rule;
            switch (eventIndex)
            {
                case 0:
                    rule = this._currentSelectedChannel.MotionEventRule;

                    for (int index = 0; index < lnkrecCam.Count; index++)
                    {
                        HikvisionDeviceAlarmsAdvanced.CameraEnableId val = lnkrecCam[index];
                        if (checkedListBoxRecordCameras.GetItemCheckState(index) != System.Windows.Forms.CheckState.Indeterminate)
                        {
                            this._currentSelectedChannel.MotionTriggerCamera[val.Index] =
                                checkedListBoxRecordCameras.GetItemChecked(index);
                        }
                    }
                    break;
                case 1:
                    rule = this._currentSelectedChannel.VideoLossEventRule;
                    break;
                case 2:
                    rule = this._currentSelectedChannel.CameraTamperingEventRule;
                    break;
                default:
                    rule = this._currentSelectedChannel.MotionEventRule;
                    break;
            }

            rule.IsFullScreenOn = ConfigUtilities.GetValue(this.checkBoxFullScreenOnAlarm);
            rule.IsBuzzerOn = ConfigUtilities.GetValue(this.checkBoxBuzzerOnAlarm);
            rule.IsNotifyMeOn = ConfigUtilities.GetValue(this.checkBoxUploadToClientOnAlarm);
            rule.IsEmailOn = ConfigUtilities.GetValue(this.checkBoxSendEmailOnAlarm);
            rule.IsTriggerAlarm = ConfigUtilities.GetValue(this.checkBoxTriggerAlarmOutOnAlarm);
            rule.IsTriggerAlarm1On = this.GetTriggerAlarmItemValue(0);
            rule.IsTriggerAlarm2On = this.GetTriggerAlarmItemValue(1);
            rule.IsTriggerAlarm3On = this.GetTriggerAlarmItemValue(2);
            rule.IsTriggerAlarm4On = this.GetTriggerAlarmItemValue(3);
            for (int index = 4; index < this.chkListBoxTriggerAlmOut.Items.Count; index++)
            {
                var arr = this.alarmState.IPAlmOutName[index - 4].Key - 32;
                if (this.chkListBoxTriggerAlmOut.GetItemCheckState(index) != System.Windows.Forms.CheckState.Indeterminate)
                {
                    rule.IsTriggerIPAlmOut[arr] = this.chkListBoxTriggerAlmOut.GetItemChecked(
                        index);
                }
            }
        }

        protected System.Boolean? GetTriggerAlarmItemValue(int index)
        {
            if (this.chkListBoxTriggerAlmOut.GetItemCheckState(index) == System.Windows.Forms.CheckState.Indeterminate)
            {
                return null;
            }
            return this.chkListBoxTriggerAlmOut.GetItemChecked(index);
        }

        private ConfigMode _mode;

        public static HikvisionDeviceCameraMDRules GetUI(DeviceType deviceType, int curChannel, System.Collections.Generic.List<HikvisionStateCamera> cameras, HikvisionStateDeviceAlarmInput AlmInput, ConfigMode _mode)
        {
            if (deviceType == DeviceType.Tvr60)
                return new Tvr60DeviceCameraMDRules(curChannel, cameras, AlmInput, _mode);
            if (deviceType == DeviceType.Tvn20)
                return new Tvn20DeviceCameraMDRules(curChannel, cameras, AlmInput, _mode);
            if (deviceType == DeviceType.Tvn50)
                return new Tvn50DeviceCameraMotionDetectionRules(curChannel, cameras, AlmInput, _mode);
            if (deviceType == DeviceType.Tvr11)
                return new Tvr11DeviceCameraMotionDetectionRules(curChannel, cameras, AlmInput, _mode);
            return new HikvisionDeviceCameraMDRules(curChannel, cameras, AlmInput, _mode);
        }
        protected HikvisionStateCamera _currentSelectedChannel;
        #endregion
        protected int _currentEventTypeIndex;
        protected HikvisionStateDeviceAlarmInput alarmState;
        protected System.Collections.Generic.List<HikvisionDeviceAlarmsAdvanced.CameraEnableId> lnkrecCam = new System.Collections.Generic.List<HikvisionDeviceAlarmsAdvanced.CameraEnableId>();

        #region Dispose Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        ///  not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkListBoxTriggerAlmOut = new System.Windows.Forms.CheckedListBox();
            this.labelAlarmEvents = new System.Windows.Forms.Label();
            this.labelHorinzontalLine1 = new System.Windows.Forms.Label();
            this.labelRecordCamerasOnAlarm = new System.Windows.Forms.Label();
            this.checkedListBoxRecordCameras = new System.Windows.Forms.CheckedListBox();
            this.buttonRecordCamerasNone = new System.Windows.Forms.Button();
            this.buttonRecordCamerasAll = new System.Windows.Forms.Button();
            this.checkBoxUploadToClientOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerAlarmOutOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxBuzzerOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxSendEmailOnAlarm = new System.Windows.Forms.CheckBox();
            this.labelHorizontal2 = new System.Windows.Forms.Label();
            this.labelEventType = new System.Windows.Forms.Label();
            this.comboBoxEventType = new System.Windows.Forms.ComboBox();
            this.checkBoxFullScreenOnAlarm = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkListBoxTriggerAlmOut
            // 
            this.chkListBoxTriggerAlmOut.BackColor = System.Drawing.SystemColors.Window;
            this.chkListBoxTriggerAlmOut.CheckOnClick = true;
            this.chkListBoxTriggerAlmOut.FormattingEnabled = true;
            this.chkListBoxTriggerAlmOut.Items.AddRange(new object[] {
            "Output 1",
            "Output 2",
            "Output 3",
            "Output 4"});
            this.chkListBoxTriggerAlmOut.Location = new System.Drawing.Point(59, 174);
            this.chkListBoxTriggerAlmOut.Name = "chkListBoxTriggerAlmOut";
            this.chkListBoxTriggerAlmOut.Size = new System.Drawing.Size(250, 64);
            this.chkListBoxTriggerAlmOut.TabIndex = 92;
            // 
            // labelAlarmEvents
            // 
            this.labelAlarmEvents.AutoEllipsis = true;
            this.labelAlarmEvents.Location = new System.Drawing.Point(12, 49);
            this.labelAlarmEvents.Name = "labelAlarmEvents";
            this.labelAlarmEvents.Size = new System.Drawing.Size(119, 13);
            this.labelAlarmEvents.TabIndex = 90;
            this.labelAlarmEvents.Text = "Alarm Trigger Mode";
            // 
            // labelHorinzontalLine1
            // 
            this.labelHorinzontalLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHorinzontalLine1.Location = new System.Drawing.Point(130, 262);
            this.labelHorinzontalLine1.Name = "labelHorinzontalLine1";
            this.labelHorinzontalLine1.Size = new System.Drawing.Size(190, 1);
            this.labelHorinzontalLine1.TabIndex = 89;
            // 
            // labelRecordCamerasOnAlarm
            // 
            this.labelRecordCamerasOnAlarm.AutoEllipsis = true;
            this.labelRecordCamerasOnAlarm.Location = new System.Drawing.Point(12, 256);
            this.labelRecordCamerasOnAlarm.Name = "labelRecordCamerasOnAlarm";
            this.labelRecordCamerasOnAlarm.Size = new System.Drawing.Size(108, 13);
            this.labelRecordCamerasOnAlarm.TabIndex = 88;
            this.labelRecordCamerasOnAlarm.Text = "Trigger Recording";
            // 
            // checkedListBoxRecordCameras
            // 
            this.checkedListBoxRecordCameras.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBoxRecordCameras.CheckOnClick = true;
            this.checkedListBoxRecordCameras.FormattingEnabled = true;
            this.checkedListBoxRecordCameras.Items.AddRange(new object[] {
            "Camera 1",
            "Camera 2",
            "Camera 3",
            "Camera 4",
            "Camera 5",
            "Camera 6",
            "Camera 7",
            "Camera 8",
            "Camera 9",
            "Camera 10",
            "Camera 11",
            "Camera 12",
            "Camera 13",
            "Camera 14",
            "Camera 15",
            "Camera 16"});
            this.checkedListBoxRecordCameras.Location = new System.Drawing.Point(59, 288);
            this.checkedListBoxRecordCameras.Name = "checkedListBoxRecordCameras";
            this.checkedListBoxRecordCameras.Size = new System.Drawing.Size(250, 64);
            this.checkedListBoxRecordCameras.TabIndex = 83;
            // 
            // buttonRecordCamerasNone
            // 
            this.buttonRecordCamerasNone.AutoEllipsis = true;
            this.buttonRecordCamerasNone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRecordCamerasNone.Location = new System.Drawing.Point(221, 367);
            this.buttonRecordCamerasNone.Name = "buttonRecordCamerasNone";
            this.buttonRecordCamerasNone.Size = new System.Drawing.Size(73, 23);
            this.buttonRecordCamerasNone.TabIndex = 85;
            this.buttonRecordCamerasNone.Text = "None";
            this.buttonRecordCamerasNone.UseVisualStyleBackColor = true;
            this.buttonRecordCamerasNone.Click += new System.EventHandler(this.buttonRecordCamerasNone_Click);
            // 
            // buttonRecordCamerasAll
            // 
            this.buttonRecordCamerasAll.AutoEllipsis = true;
            this.buttonRecordCamerasAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonRecordCamerasAll.Location = new System.Drawing.Point(134, 367);
            this.buttonRecordCamerasAll.Name = "buttonRecordCamerasAll";
            this.buttonRecordCamerasAll.Size = new System.Drawing.Size(73, 23);
            this.buttonRecordCamerasAll.TabIndex = 84;
            this.buttonRecordCamerasAll.Text = "All";
            this.buttonRecordCamerasAll.UseVisualStyleBackColor = true;
            this.buttonRecordCamerasAll.Click += new System.EventHandler(this.buttonRecordCamerasAll_Click);
            // 
            // checkBoxUploadToClientOnAlarm
            // 
            this.checkBoxUploadToClientOnAlarm.AutoEllipsis = true;
            this.checkBoxUploadToClientOnAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUploadToClientOnAlarm.Location = new System.Drawing.Point(37, 109);
            this.checkBoxUploadToClientOnAlarm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxUploadToClientOnAlarm.Name = "checkBoxUploadToClientOnAlarm";
            this.checkBoxUploadToClientOnAlarm.Size = new System.Drawing.Size(323, 17);
            this.checkBoxUploadToClientOnAlarm.TabIndex = 80;
            this.checkBoxUploadToClientOnAlarm.Text = "Upload To Client";
            this.checkBoxUploadToClientOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxTriggerAlarmOutOnAlarm
            // 
            this.checkBoxTriggerAlarmOutOnAlarm.AutoEllipsis = true;
            this.checkBoxTriggerAlarmOutOnAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxTriggerAlarmOutOnAlarm.Location = new System.Drawing.Point(37, 149);
            this.checkBoxTriggerAlarmOutOnAlarm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxTriggerAlarmOutOnAlarm.Name = "checkBoxTriggerAlarmOutOnAlarm";
            this.checkBoxTriggerAlarmOutOnAlarm.Size = new System.Drawing.Size(323, 17);
            this.checkBoxTriggerAlarmOutOnAlarm.TabIndex = 82;
            this.checkBoxTriggerAlarmOutOnAlarm.Text = "Trigger Alarm Out";
            this.checkBoxTriggerAlarmOutOnAlarm.UseVisualStyleBackColor = true;
            this.checkBoxTriggerAlarmOutOnAlarm.CheckedChanged += new System.EventHandler(this.checkBoxTriggerAlarmOutOnAlarm_CheckedChanged);
            // 
            // checkBoxBuzzerOnAlarm
            // 
            this.checkBoxBuzzerOnAlarm.AutoEllipsis = true;
            this.checkBoxBuzzerOnAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxBuzzerOnAlarm.Location = new System.Drawing.Point(37, 89);
            this.checkBoxBuzzerOnAlarm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxBuzzerOnAlarm.Name = "checkBoxBuzzerOnAlarm";
            this.checkBoxBuzzerOnAlarm.Size = new System.Drawing.Size(323, 17);
            this.checkBoxBuzzerOnAlarm.TabIndex = 79;
            this.checkBoxBuzzerOnAlarm.Text = "Buzzer";
            this.checkBoxBuzzerOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendEmailOnAlarm
            // 
            this.checkBoxSendEmailOnAlarm.AutoEllipsis = true;
            this.checkBoxSendEmailOnAlarm.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxSendEmailOnAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxSendEmailOnAlarm.Location = new System.Drawing.Point(37, 129);
            this.checkBoxSendEmailOnAlarm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxSendEmailOnAlarm.Name = "checkBoxSendEmailOnAlarm";
            this.checkBoxSendEmailOnAlarm.Size = new System.Drawing.Size(323, 17);
            this.checkBoxSendEmailOnAlarm.TabIndex = 81;
            this.checkBoxSendEmailOnAlarm.Text = "Send Email";
            this.checkBoxSendEmailOnAlarm.UseVisualStyleBackColor = false;
            // 
            // labelHorizontal2
            // 
            this.labelHorizontal2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelHorizontal2.Location = new System.Drawing.Point(130, 54);
            this.labelHorizontal2.Name = "labelHorizontal2";
            this.labelHorizontal2.Size = new System.Drawing.Size(190, 1);
            this.labelHorizontal2.TabIndex = 93;
            // 
            // labelEventType
            // 
            this.labelEventType.AutoSize = true;
            this.labelEventType.Location = new System.Drawing.Point(12, 18);
            this.labelEventType.Name = "labelEventType";
            this.labelEventType.Size = new System.Drawing.Size(62, 13);
            this.labelEventType.TabIndex = 94;
            this.labelEventType.Text = "Event Type";
            // 
            // comboBoxEventType
            // 
            this.comboBoxEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventType.FormattingEnabled = true;
            this.comboBoxEventType.Location = new System.Drawing.Point(172, 15);
            this.comboBoxEventType.Name = "comboBoxEventType";
            this.comboBoxEventType.Size = new System.Drawing.Size(122, 21);
            this.comboBoxEventType.TabIndex = 95;
            this.comboBoxEventType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEventType_SelectionChangeCommitted);
            // 
            // checkBoxFullScreenOnAlarm
            // 
            this.checkBoxFullScreenOnAlarm.AutoEllipsis = true;
            this.checkBoxFullScreenOnAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxFullScreenOnAlarm.Location = new System.Drawing.Point(37, 68);
            this.checkBoxFullScreenOnAlarm.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxFullScreenOnAlarm.Name = "checkBoxFullScreenOnAlarm";
            this.checkBoxFullScreenOnAlarm.Size = new System.Drawing.Size(323, 17);
            this.checkBoxFullScreenOnAlarm.TabIndex = 96;
            this.checkBoxFullScreenOnAlarm.Text = "Full Screen";
            this.checkBoxFullScreenOnAlarm.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoEllipsis = true;
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(265, 438);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 98;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.AutoEllipsis = true;
            this.buttonOk.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ForeColor = System.Drawing.Color.Black;
            this.buttonOk.Location = new System.Drawing.Point(176, 438);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 97;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // HikvisionDeviceCameraMDRules
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(368, 470);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkBoxFullScreenOnAlarm);
            this.Controls.Add(this.comboBoxEventType);
            this.Controls.Add(this.labelEventType);
            this.Controls.Add(this.labelHorizontal2);
            this.Controls.Add(this.chkListBoxTriggerAlmOut);
            this.Controls.Add(this.labelAlarmEvents);
            this.Controls.Add(this.labelHorinzontalLine1);
            this.Controls.Add(this.labelRecordCamerasOnAlarm);
            this.Controls.Add(this.checkedListBoxRecordCameras);
            this.Controls.Add(this.buttonRecordCamerasNone);
            this.Controls.Add(this.buttonRecordCamerasAll);
            this.Controls.Add(this.checkBoxUploadToClientOnAlarm);
            this.Controls.Add(this.checkBoxTriggerAlarmOutOnAlarm);
            this.Controls.Add(this.checkBoxBuzzerOnAlarm);
            this.Controls.Add(this.checkBoxSendEmailOnAlarm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HikvisionDeviceCameraMDRules";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rules";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected System.Windows.Forms.CheckedListBox chkListBoxTriggerAlmOut;
        private System.Windows.Forms.Label labelAlarmEvents;
        private System.Windows.Forms.Label labelHorinzontalLine1;
        private System.Windows.Forms.Label labelRecordCamerasOnAlarm;
        protected System.Windows.Forms.CheckedListBox checkedListBoxRecordCameras;
        private System.Windows.Forms.Button buttonRecordCamerasNone;
        private System.Windows.Forms.Button buttonRecordCamerasAll;
        protected System.Windows.Forms.CheckBox checkBoxUploadToClientOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxTriggerAlarmOutOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxBuzzerOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxSendEmailOnAlarm;
        private System.Windows.Forms.Label labelHorizontal2;
        private System.Windows.Forms.Label labelEventType;
        protected System.Windows.Forms.ComboBox comboBoxEventType;
        protected System.Windows.Forms.CheckBox checkBoxFullScreenOnAlarm;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.ComponentModel.IContainer components;
    }
}
