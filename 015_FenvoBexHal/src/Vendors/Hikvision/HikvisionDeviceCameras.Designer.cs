namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceCameras
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelCamera = new System.Windows.Forms.Label();
            this.comboBoxCamera = new System.Windows.Forms.ComboBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.checkBoxDisplayTitle = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDateTime = new System.Windows.Forms.CheckBox();
            this.checkBoxShowInNavigator = new System.Windows.Forms.CheckBox();
            this.checkBoxMotionDetection = new System.Windows.Forms.CheckBox();
            this.labelSensitivity = new System.Windows.Forms.Label();
            this.numericUpDownSensitivity = new System.Windows.Forms.NumericUpDown();
            this.buttonMotionArea = new System.Windows.Forms.Button();
            this.checkBoxVideoLoss = new System.Windows.Forms.CheckBox();
            this.checkBoxCameraTampering = new System.Windows.Forms.CheckBox();
            this.buttonTamperingArea = new System.Windows.Forms.Button();
            this.labelBrightness = new System.Windows.Forms.Label();
            this.brightnessNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelContrast = new System.Windows.Forms.Label();
            this.contrastNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelSaturation = new System.Windows.Forms.Label();
            this.saturationNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelHue = new System.Windows.Forms.Label();
            this.hueNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.labelEventType = new System.Windows.Forms.Label();
            this.comboBoxEventType = new System.Windows.Forms.ComboBox();
            this.checkBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.checkBoxBuzzer = new System.Windows.Forms.CheckBox();
            this.checkBoxUploadToClient = new System.Windows.Forms.CheckBox();
            this.checkBoxEmail = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerAlarmOut = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmOut1 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmOut2 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmOut3 = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmOut4 = new System.Windows.Forms.CheckBox();
            this.labelAudioOutputs = new System.Windows.Forms.Label();
            this.checkBoxAudioOutput1 = new System.Windows.Forms.CheckBox();
            this.checkBoxAudioOutput2 = new System.Windows.Forms.CheckBox();
            this.checkBoxPtzEnabled = new System.Windows.Forms.CheckBox();
            this.labelPtzProtocol = new System.Windows.Forms.Label();
            this.comboBoxPtzProtocol = new System.Windows.Forms.ComboBox();
            this.labelPtzAddress = new System.Windows.Forms.Label();
            this.numericUpDown_PTZAddress = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCameraSettings = new System.Windows.Forms.GroupBox();
            this.groupBox_AdjustVideo = new System.Windows.Forms.GroupBox();
            this.groupBoxEvents = new System.Windows.Forms.GroupBox();
            this.groupBoxPtz = new System.Windows.Forms.GroupBox();
            this.groupBoxCameraSettings.SuspendLayout();
            this.groupBox_AdjustVideo.SuspendLayout();
            this.groupBoxEvents.SuspendLayout();
            this.groupBoxPtz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).BeginInit();
            this.buttonEventSchedule = new System.Windows.Forms.Button();
            this.checkBoxEnableCamera = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.errorProvider.ContainerControl = this;
            this.groupBoxMisc = new System.Windows.Forms.GroupBox();
            this.buttonMotionSchedule = new System.Windows.Forms.Button();
            this.buttonCameraTamperingSchedule = new System.Windows.Forms.Button();
            this.checkBoxPrivacyMasking = new System.Windows.Forms.CheckBox();
            this.buttonPrivacyGrid = new System.Windows.Forms.Button();
            this.labelDateTimeFormat = new System.Windows.Forms.Label();
            this.comboBoxDateTimeFormat = new System.Windows.Forms.ComboBox();
            this.buttonTextOverlay = new System.Windows.Forms.Button();
            this.cmdLinkRules = new System.Windows.Forms.Button();
            this.labelCameraHasBeenDisabled = new System.Windows.Forms.Label();
            this.labelCameraCopyToDescription = new System.Windows.Forms.Label();
            this.labelCopyTo = new System.Windows.Forms.Label();
            this.groupBoxCopyTo = new System.Windows.Forms.GroupBox();
            this.buttonCopyTo = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.groupBoxMisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCamera
            // 
            this.labelCamera.AutoSize = true;
            this.labelCamera.Location = new System.Drawing.Point(12, 15);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(120, 13);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "Select camera";
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCamera.Location = new System.Drawing.Point(160, 12);
            this.comboBoxCamera.Name = "comboBoxCamera";
            this.comboBoxCamera.Size = new System.Drawing.Size(180, 21);
            this.comboBoxCamera.TabIndex = 1;
            this.comboBoxCamera.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCamera_SelectionChangeCommitted);
            // 
            // groupBoxCameraSettings
            // 
            this.groupBoxCameraSettings.Controls.Add(this.labelTitle);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxTitle);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxDisplayTitle);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxDisplayDateTime);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxShowInNavigator);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxMotionDetection);
            this.groupBoxCameraSettings.Controls.Add(this.labelSensitivity);
            this.groupBoxCameraSettings.Controls.Add(this.numericUpDownSensitivity);
            this.groupBoxCameraSettings.Controls.Add(this.buttonMotionArea);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxVideoLoss);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxCameraTampering);
            this.groupBoxCameraSettings.Controls.Add(this.buttonTamperingArea);
            this.groupBoxCameraSettings.Location = new System.Drawing.Point(12, 42);
            this.groupBoxCameraSettings.Name = "groupBoxCameraSettings";
            this.groupBoxCameraSettings.Size = new System.Drawing.Size(460, 314);
            this.groupBoxCameraSettings.TabIndex = 14;
            this.groupBoxCameraSettings.TabStop = false;
            this.groupBoxCameraSettings.Text = "Camera settings";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(12, 25);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(120, 13);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "Camera title";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(148, 22);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(180, 21);
            this.textBoxTitle.MaxLength = 32;
            this.textBoxTitle.TabIndex = 3;
            // 
            // checkBoxDisplayTitle
            // 
            this.checkBoxDisplayTitle.AutoSize = true;
            this.checkBoxDisplayTitle.Location = new System.Drawing.Point(12, 52);
            this.checkBoxDisplayTitle.Name = "checkBoxDisplayTitle";
            this.checkBoxDisplayTitle.Size = new System.Drawing.Size(200, 21);
            this.checkBoxDisplayTitle.TabIndex = 4;
            this.checkBoxDisplayTitle.Text = "Display camera title";
            this.checkBoxDisplayTitle.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayDateTime
            // 
            this.checkBoxDisplayDateTime.AutoSize = true;
            this.checkBoxDisplayDateTime.Location = new System.Drawing.Point(12, 80);
            this.checkBoxDisplayDateTime.Name = "checkBoxDisplayDateTime";
            this.checkBoxDisplayDateTime.Size = new System.Drawing.Size(200, 21);
            this.checkBoxDisplayDateTime.TabIndex = 5;
            this.checkBoxDisplayDateTime.Text = "Display date and time";
            this.checkBoxDisplayDateTime.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowInNavigator
            // 
            this.checkBoxShowInNavigator.AutoSize = true;
            this.checkBoxShowInNavigator.Location = new System.Drawing.Point(12, 108);
            this.checkBoxShowInNavigator.Name = "checkBoxShowInNavigator";
            this.checkBoxShowInNavigator.Size = new System.Drawing.Size(200, 21);
            this.checkBoxShowInNavigator.TabIndex = 6;
            this.checkBoxShowInNavigator.Text = "Camera not in use";
            this.checkBoxShowInNavigator.UseVisualStyleBackColor = true;
            // 
            // checkBoxMotionDetection
            // 
            this.checkBoxMotionDetection.AutoSize = true;
            this.checkBoxMotionDetection.Location = new System.Drawing.Point(12, 136);
            this.checkBoxMotionDetection.Name = "checkBoxMotionDetection";
            this.checkBoxMotionDetection.Size = new System.Drawing.Size(200, 21);
            this.checkBoxMotionDetection.TabIndex = 7;
            this.checkBoxMotionDetection.Text = "Motion detection";
            this.checkBoxMotionDetection.CheckedChanged += new System.EventHandler(this.checkBoxMotionDetection_CheckedChanged);
            this.checkBoxMotionDetection.UseVisualStyleBackColor = true;
            // 
            // labelSensitivity
            // 
            this.labelSensitivity.AutoSize = true;
            this.labelSensitivity.Location = new System.Drawing.Point(12, 167);
            this.labelSensitivity.Name = "labelSensitivity";
            this.labelSensitivity.Size = new System.Drawing.Size(120, 13);
            this.labelSensitivity.TabIndex = 8;
            this.labelSensitivity.Text = "Motion sensitivity";
            // 
            // numericUpDownSensitivity
            // 
            this.numericUpDownSensitivity.Location = new System.Drawing.Point(148, 164);
            this.numericUpDownSensitivity.Name = "numericUpDownSensitivity";
            this.numericUpDownSensitivity.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownSensitivity.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownSensitivity.TabIndex = 9;
            // 
            // buttonMotionArea
            // 
            this.buttonMotionArea.Location = new System.Drawing.Point(12, 194);
            this.buttonMotionArea.Name = "buttonMotionArea";
            this.buttonMotionArea.Size = new System.Drawing.Size(120, 23);
            this.buttonMotionArea.TabIndex = 10;
            this.buttonMotionArea.Text = "Motion area...";
            this.buttonMotionArea.Click += new System.EventHandler(this.buttonMotionArea_Click);
            // 
            // checkBoxVideoLoss
            // 
            this.checkBoxVideoLoss.AutoSize = true;
            this.checkBoxVideoLoss.Location = new System.Drawing.Point(12, 222);
            this.checkBoxVideoLoss.Name = "checkBoxVideoLoss";
            this.checkBoxVideoLoss.Size = new System.Drawing.Size(200, 21);
            this.checkBoxVideoLoss.TabIndex = 11;
            this.checkBoxVideoLoss.Text = "Video loss";
            this.checkBoxVideoLoss.UseVisualStyleBackColor = true;
            // 
            // checkBoxCameraTampering
            // 
            this.checkBoxCameraTampering.AutoSize = true;
            this.checkBoxCameraTampering.Location = new System.Drawing.Point(12, 250);
            this.checkBoxCameraTampering.Name = "checkBoxCameraTampering";
            this.checkBoxCameraTampering.Size = new System.Drawing.Size(200, 21);
            this.checkBoxCameraTampering.TabIndex = 12;
            this.checkBoxCameraTampering.Text = "Camera tampering";
            this.checkBoxCameraTampering.CheckedChanged += new System.EventHandler(this.checkBoxCameraTampering_CheckedChanged);
            this.checkBoxCameraTampering.UseVisualStyleBackColor = true;
            // 
            // buttonTamperingArea
            // 
            this.buttonTamperingArea.Location = new System.Drawing.Point(12, 278);
            this.buttonTamperingArea.Name = "buttonTamperingArea";
            this.buttonTamperingArea.Size = new System.Drawing.Size(120, 23);
            this.buttonTamperingArea.TabIndex = 13;
            this.buttonTamperingArea.Text = "Tampering area...";
            this.buttonTamperingArea.Click += new System.EventHandler(this.buttonTamperingArea_Click);
            // 
            // groupBox_AdjustVideo
            // 
            this.groupBox_AdjustVideo.Controls.Add(this.labelBrightness);
            this.groupBox_AdjustVideo.Controls.Add(this.brightnessNumericUpDown);
            this.groupBox_AdjustVideo.Controls.Add(this.labelContrast);
            this.groupBox_AdjustVideo.Controls.Add(this.contrastNumericUpDown);
            this.groupBox_AdjustVideo.Controls.Add(this.labelSaturation);
            this.groupBox_AdjustVideo.Controls.Add(this.saturationNumericUpDown);
            this.groupBox_AdjustVideo.Controls.Add(this.labelHue);
            this.groupBox_AdjustVideo.Controls.Add(this.hueNumericUpDown);
            this.groupBox_AdjustVideo.Location = new System.Drawing.Point(12, 364);
            this.groupBox_AdjustVideo.Name = "groupBox_AdjustVideo";
            this.groupBox_AdjustVideo.Size = new System.Drawing.Size(460, 150);
            this.groupBox_AdjustVideo.TabIndex = 23;
            this.groupBox_AdjustVideo.TabStop = false;
            this.groupBox_AdjustVideo.Text = "Adjust video";
            // 
            // labelBrightness
            // 
            this.labelBrightness.AutoSize = true;
            this.labelBrightness.Location = new System.Drawing.Point(12, 25);
            this.labelBrightness.Name = "labelBrightness";
            this.labelBrightness.Size = new System.Drawing.Size(120, 13);
            this.labelBrightness.TabIndex = 15;
            this.labelBrightness.Text = "Brightness";
            // 
            // brightnessNumericUpDown
            // 
            this.brightnessNumericUpDown.Location = new System.Drawing.Point(148, 22);
            this.brightnessNumericUpDown.Name = "brightnessNumericUpDown";
            this.brightnessNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.brightnessNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.brightnessNumericUpDown.TabIndex = 16;
            // 
            // labelContrast
            // 
            this.labelContrast.AutoSize = true;
            this.labelContrast.Location = new System.Drawing.Point(12, 55);
            this.labelContrast.Name = "labelContrast";
            this.labelContrast.Size = new System.Drawing.Size(120, 13);
            this.labelContrast.TabIndex = 17;
            this.labelContrast.Text = "Contrast";
            // 
            // contrastNumericUpDown
            // 
            this.contrastNumericUpDown.Location = new System.Drawing.Point(148, 52);
            this.contrastNumericUpDown.Name = "contrastNumericUpDown";
            this.contrastNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.contrastNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.contrastNumericUpDown.TabIndex = 18;
            // 
            // labelSaturation
            // 
            this.labelSaturation.AutoSize = true;
            this.labelSaturation.Location = new System.Drawing.Point(12, 85);
            this.labelSaturation.Name = "labelSaturation";
            this.labelSaturation.Size = new System.Drawing.Size(120, 13);
            this.labelSaturation.TabIndex = 19;
            this.labelSaturation.Text = "Saturation";
            // 
            // saturationNumericUpDown
            // 
            this.saturationNumericUpDown.Location = new System.Drawing.Point(148, 82);
            this.saturationNumericUpDown.Name = "saturationNumericUpDown";
            this.saturationNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.saturationNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.saturationNumericUpDown.TabIndex = 20;
            // 
            // labelHue
            // 
            this.labelHue.AutoSize = true;
            this.labelHue.Location = new System.Drawing.Point(12, 115);
            this.labelHue.Name = "labelHue";
            this.labelHue.Size = new System.Drawing.Size(120, 13);
            this.labelHue.TabIndex = 21;
            this.labelHue.Text = "Hue";
            // 
            // hueNumericUpDown
            // 
            this.hueNumericUpDown.Location = new System.Drawing.Point(148, 112);
            this.hueNumericUpDown.Name = "hueNumericUpDown";
            this.hueNumericUpDown.Size = new System.Drawing.Size(80, 21);
            this.hueNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.hueNumericUpDown.TabIndex = 22;
            // 
            // groupBoxEvents
            // 
            this.groupBoxEvents.Controls.Add(this.labelEventType);
            this.groupBoxEvents.Controls.Add(this.comboBoxEventType);
            this.groupBoxEvents.Controls.Add(this.buttonEventSchedule);
            this.groupBoxEvents.Controls.Add(this.checkBoxFullScreen);
            this.groupBoxEvents.Controls.Add(this.checkBoxBuzzer);
            this.groupBoxEvents.Controls.Add(this.checkBoxUploadToClient);
            this.groupBoxEvents.Controls.Add(this.checkBoxEmail);
            this.groupBoxEvents.Controls.Add(this.checkBoxTriggerAlarmOut);
            this.groupBoxEvents.Controls.Add(this.checkBoxAlarmOut1);
            this.groupBoxEvents.Controls.Add(this.checkBoxAlarmOut2);
            this.groupBoxEvents.Controls.Add(this.checkBoxAlarmOut3);
            this.groupBoxEvents.Controls.Add(this.checkBoxAlarmOut4);
            this.groupBoxEvents.Controls.Add(this.labelAudioOutputs);
            this.groupBoxEvents.Controls.Add(this.checkBoxAudioOutput1);
            this.groupBoxEvents.Controls.Add(this.checkBoxAudioOutput2);
            this.groupBoxEvents.Location = new System.Drawing.Point(12, 522);
            this.groupBoxEvents.Name = "groupBoxEvents";
            this.groupBoxEvents.Size = new System.Drawing.Size(460, 368);
            this.groupBoxEvents.TabIndex = 38;
            this.groupBoxEvents.TabStop = false;
            this.groupBoxEvents.Text = "Events";
            // 
            // labelEventType
            // 
            this.labelEventType.AutoSize = true;
            this.labelEventType.Location = new System.Drawing.Point(12, 25);
            this.labelEventType.Name = "labelEventType";
            this.labelEventType.Size = new System.Drawing.Size(120, 13);
            this.labelEventType.TabIndex = 24;
            this.labelEventType.Text = "Event type";
            // 
            // comboBoxEventType
            // 
            this.comboBoxEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEventType.Location = new System.Drawing.Point(148, 22);
            this.comboBoxEventType.Name = "comboBoxEventType";
            this.comboBoxEventType.Size = new System.Drawing.Size(180, 21);
            this.comboBoxEventType.TabIndex = 25;
            this.comboBoxEventType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEventType_SelectionChangeCommitted);
            // 
            // checkBoxFullScreen
            // 
            this.checkBoxFullScreen.AutoSize = true;
            this.checkBoxFullScreen.Location = new System.Drawing.Point(12, 52);
            this.checkBoxFullScreen.Name = "checkBoxFullScreen";
            this.checkBoxFullScreen.Size = new System.Drawing.Size(200, 21);
            this.checkBoxFullScreen.TabIndex = 26;
            this.checkBoxFullScreen.Text = "Full screen";
            this.checkBoxFullScreen.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuzzer
            // 
            this.checkBoxBuzzer.AutoSize = true;
            this.checkBoxBuzzer.Location = new System.Drawing.Point(12, 80);
            this.checkBoxBuzzer.Name = "checkBoxBuzzer";
            this.checkBoxBuzzer.Size = new System.Drawing.Size(200, 21);
            this.checkBoxBuzzer.TabIndex = 27;
            this.checkBoxBuzzer.Text = "Buzzer";
            this.checkBoxBuzzer.UseVisualStyleBackColor = true;
            // 
            // checkBoxUploadToClient
            // 
            this.checkBoxUploadToClient.AutoSize = true;
            this.checkBoxUploadToClient.Location = new System.Drawing.Point(12, 108);
            this.checkBoxUploadToClient.Name = "checkBoxUploadToClient";
            this.checkBoxUploadToClient.Size = new System.Drawing.Size(200, 21);
            this.checkBoxUploadToClient.TabIndex = 28;
            this.checkBoxUploadToClient.Text = "Upload to client";
            this.checkBoxUploadToClient.UseVisualStyleBackColor = true;
            // 
            // checkBoxEmail
            // 
            this.checkBoxEmail.AutoSize = true;
            this.checkBoxEmail.Location = new System.Drawing.Point(12, 136);
            this.checkBoxEmail.Name = "checkBoxEmail";
            this.checkBoxEmail.Size = new System.Drawing.Size(200, 21);
            this.checkBoxEmail.TabIndex = 29;
            this.checkBoxEmail.Text = "Send e-mail";
            this.checkBoxEmail.UseVisualStyleBackColor = true;
            // 
            // checkBoxTriggerAlarmOut
            // 
            this.checkBoxTriggerAlarmOut.AutoSize = true;
            this.checkBoxTriggerAlarmOut.Location = new System.Drawing.Point(12, 164);
            this.checkBoxTriggerAlarmOut.Name = "checkBoxTriggerAlarmOut";
            this.checkBoxTriggerAlarmOut.Size = new System.Drawing.Size(200, 21);
            this.checkBoxTriggerAlarmOut.TabIndex = 30;
            this.checkBoxTriggerAlarmOut.Text = "Trigger alarm output";
            this.checkBoxTriggerAlarmOut.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmOut1
            // 
            this.checkBoxAlarmOut1.AutoSize = true;
            this.checkBoxAlarmOut1.Location = new System.Drawing.Point(12, 192);
            this.checkBoxAlarmOut1.Name = "checkBoxAlarmOut1";
            this.checkBoxAlarmOut1.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAlarmOut1.TabIndex = 31;
            this.checkBoxAlarmOut1.Text = "Alarm output 1";
            this.checkBoxAlarmOut1.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmOut2
            // 
            this.checkBoxAlarmOut2.AutoSize = true;
            this.checkBoxAlarmOut2.Location = new System.Drawing.Point(12, 220);
            this.checkBoxAlarmOut2.Name = "checkBoxAlarmOut2";
            this.checkBoxAlarmOut2.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAlarmOut2.TabIndex = 32;
            this.checkBoxAlarmOut2.Text = "Alarm output 2";
            this.checkBoxAlarmOut2.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmOut3
            // 
            this.checkBoxAlarmOut3.AutoSize = true;
            this.checkBoxAlarmOut3.Location = new System.Drawing.Point(12, 248);
            this.checkBoxAlarmOut3.Name = "checkBoxAlarmOut3";
            this.checkBoxAlarmOut3.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAlarmOut3.TabIndex = 33;
            this.checkBoxAlarmOut3.Text = "Alarm output 3";
            this.checkBoxAlarmOut3.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmOut4
            // 
            this.checkBoxAlarmOut4.AutoSize = true;
            this.checkBoxAlarmOut4.Location = new System.Drawing.Point(12, 276);
            this.checkBoxAlarmOut4.Name = "checkBoxAlarmOut4";
            this.checkBoxAlarmOut4.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAlarmOut4.TabIndex = 34;
            this.checkBoxAlarmOut4.Text = "Alarm output 4";
            this.checkBoxAlarmOut4.UseVisualStyleBackColor = true;
            // 
            // labelAudioOutputs
            // 
            this.labelAudioOutputs.AutoSize = true;
            this.labelAudioOutputs.Location = new System.Drawing.Point(12, 307);
            this.labelAudioOutputs.Name = "labelAudioOutputs";
            this.labelAudioOutputs.Size = new System.Drawing.Size(120, 13);
            this.labelAudioOutputs.TabIndex = 35;
            this.labelAudioOutputs.Text = "Audio outputs";
            // 
            // checkBoxAudioOutput1
            // 
            this.checkBoxAudioOutput1.AutoSize = true;
            this.checkBoxAudioOutput1.Location = new System.Drawing.Point(12, 304);
            this.checkBoxAudioOutput1.Name = "checkBoxAudioOutput1";
            this.checkBoxAudioOutput1.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAudioOutput1.TabIndex = 36;
            this.checkBoxAudioOutput1.Text = "Audio output 1";
            this.checkBoxAudioOutput1.UseVisualStyleBackColor = true;
            // 
            // checkBoxAudioOutput2
            // 
            this.checkBoxAudioOutput2.AutoSize = true;
            this.checkBoxAudioOutput2.Location = new System.Drawing.Point(12, 332);
            this.checkBoxAudioOutput2.Name = "checkBoxAudioOutput2";
            this.checkBoxAudioOutput2.Size = new System.Drawing.Size(200, 21);
            this.checkBoxAudioOutput2.TabIndex = 37;
            this.checkBoxAudioOutput2.Text = "Audio output 2";
            this.checkBoxAudioOutput2.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableCamera
            // 
            this.checkBoxEnableCamera.AutoSize = true;
            this.checkBoxEnableCamera.Location = new System.Drawing.Point(360, 14);
            this.checkBoxEnableCamera.Name = "checkBoxEnableCamera";
            this.checkBoxEnableCamera.Size = new System.Drawing.Size(100, 17);
            this.checkBoxEnableCamera.Text = "Enabled";
            this.checkBoxEnableCamera.UseVisualStyleBackColor = true;
            // 
            // buttonEventSchedule
            // 
            this.buttonEventSchedule.Location = new System.Drawing.Point(336, 21);
            this.buttonEventSchedule.Name = "buttonEventSchedule";
            this.buttonEventSchedule.Size = new System.Drawing.Size(110, 23);
            this.buttonEventSchedule.Text = "Schedule...";
            this.buttonEventSchedule.UseVisualStyleBackColor = true;
            this.buttonEventSchedule.Click += new System.EventHandler(this.buttonEventSchedule_Click);
            // 
            // groupBoxPtz
            // 
            this.groupBoxPtz.Controls.Add(this.checkBoxPtzEnabled);
            this.groupBoxPtz.Controls.Add(this.labelPtzProtocol);
            this.groupBoxPtz.Controls.Add(this.comboBoxPtzProtocol);
            this.groupBoxPtz.Controls.Add(this.labelPtzAddress);
            this.groupBoxPtz.Controls.Add(this.numericUpDown_PTZAddress);
            this.groupBoxPtz.Location = new System.Drawing.Point(12, 898);
            this.groupBoxPtz.Name = "groupBoxPtz";
            this.groupBoxPtz.Size = new System.Drawing.Size(460, 118);
            this.groupBoxPtz.TabIndex = 44;
            this.groupBoxPtz.TabStop = false;
            this.groupBoxPtz.Text = "PTZ";
            // 
            // checkBoxPtzEnabled
            // 
            this.checkBoxPtzEnabled.AutoSize = true;
            this.checkBoxPtzEnabled.Location = new System.Drawing.Point(12, 22);
            this.checkBoxPtzEnabled.Name = "checkBoxPtzEnabled";
            this.checkBoxPtzEnabled.Size = new System.Drawing.Size(200, 21);
            this.checkBoxPtzEnabled.TabIndex = 39;
            this.checkBoxPtzEnabled.Text = "PTZ enabled";
            this.checkBoxPtzEnabled.CheckedChanged += new System.EventHandler(this.checkBoxPtzEnabled_CheckedChanged);
            this.checkBoxPtzEnabled.UseVisualStyleBackColor = true;
            // 
            // labelPtzProtocol
            // 
            this.labelPtzProtocol.AutoSize = true;
            this.labelPtzProtocol.Location = new System.Drawing.Point(12, 53);
            this.labelPtzProtocol.Name = "labelPtzProtocol";
            this.labelPtzProtocol.Size = new System.Drawing.Size(120, 13);
            this.labelPtzProtocol.TabIndex = 40;
            this.labelPtzProtocol.Text = "Protocol";
            // 
            // comboBoxPtzProtocol
            // 
            this.comboBoxPtzProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPtzProtocol.Location = new System.Drawing.Point(148, 50);
            this.comboBoxPtzProtocol.Name = "comboBoxPtzProtocol";
            this.comboBoxPtzProtocol.Size = new System.Drawing.Size(180, 21);
            this.comboBoxPtzProtocol.TabIndex = 41;
            // 
            // labelPtzAddress
            // 
            this.labelPtzAddress.AutoSize = true;
            this.labelPtzAddress.Location = new System.Drawing.Point(12, 83);
            this.labelPtzAddress.Name = "labelPtzAddress";
            this.labelPtzAddress.Size = new System.Drawing.Size(120, 13);
            this.labelPtzAddress.TabIndex = 42;
            this.labelPtzAddress.Text = "Address";
            // 
            // numericUpDown_PTZAddress
            // 
            this.numericUpDown_PTZAddress.Location = new System.Drawing.Point(148, 80);
            this.numericUpDown_PTZAddress.Name = "numericUpDown_PTZAddress";
            this.numericUpDown_PTZAddress.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_PTZAddress.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_PTZAddress.TabIndex = 43;
            // 
            // groupBoxMisc
            // 
            this.groupBoxMisc.Controls.Add(this.buttonMotionSchedule);
            this.groupBoxMisc.Controls.Add(this.buttonCameraTamperingSchedule);
            this.groupBoxMisc.Controls.Add(this.checkBoxPrivacyMasking);
            this.groupBoxMisc.Controls.Add(this.buttonPrivacyGrid);
            this.groupBoxMisc.Controls.Add(this.labelDateTimeFormat);
            this.groupBoxMisc.Controls.Add(this.comboBoxDateTimeFormat);
            this.groupBoxMisc.Controls.Add(this.buttonTextOverlay);
            this.groupBoxMisc.Controls.Add(this.cmdLinkRules);
            this.groupBoxMisc.Location = new System.Drawing.Point(480, 42);
            this.groupBoxMisc.Name = "groupBoxMisc";
            this.groupBoxMisc.Size = new System.Drawing.Size(210, 206);
            // 
            // buttonMotionSchedule
            // 
            this.buttonMotionSchedule.Location = new System.Drawing.Point(10, 20);
            this.buttonMotionSchedule.Name = "buttonMotionSchedule";
            this.buttonMotionSchedule.Size = new System.Drawing.Size(190, 23);
            this.buttonMotionSchedule.Text = "Motion schedule";
            this.buttonMotionSchedule.UseVisualStyleBackColor = true;
            this.buttonMotionSchedule.Click += new System.EventHandler(this.buttonMotionSchedule_Click);
            // 
            // buttonCameraTamperingSchedule
            // 
            this.buttonCameraTamperingSchedule.Location = new System.Drawing.Point(10, 48);
            this.buttonCameraTamperingSchedule.Name = "buttonCameraTamperingSchedule";
            this.buttonCameraTamperingSchedule.Size = new System.Drawing.Size(190, 23);
            this.buttonCameraTamperingSchedule.Text = "Camera tampering schedule";
            this.buttonCameraTamperingSchedule.UseVisualStyleBackColor = true;
            this.buttonCameraTamperingSchedule.Click += new System.EventHandler(this.buttonCameraTamperingSchedule_Click);
            // 
            // checkBoxPrivacyMasking
            // 
            this.checkBoxPrivacyMasking.AutoSize = true;
            this.checkBoxPrivacyMasking.Location = new System.Drawing.Point(10, 82);
            this.checkBoxPrivacyMasking.Name = "checkBoxPrivacyMasking";
            this.checkBoxPrivacyMasking.Size = new System.Drawing.Size(110, 17);
            this.checkBoxPrivacyMasking.Text = "Privacy masking";
            this.checkBoxPrivacyMasking.UseVisualStyleBackColor = true;
            this.checkBoxPrivacyMasking.CheckedChanged += new System.EventHandler(this.checkBoxPrivacyMasking_CheckedChanged);
            // 
            // buttonPrivacyGrid
            // 
            this.buttonPrivacyGrid.Location = new System.Drawing.Point(130, 78);
            this.buttonPrivacyGrid.Name = "buttonPrivacyGrid";
            this.buttonPrivacyGrid.Size = new System.Drawing.Size(70, 23);
            this.buttonPrivacyGrid.Text = "Area...";
            this.buttonPrivacyGrid.UseVisualStyleBackColor = true;
            this.buttonPrivacyGrid.Click += new System.EventHandler(this.buttonPrivacyGrid_Click);
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoSize = true;
            this.labelDateTimeFormat.Location = new System.Drawing.Point(10, 113);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(80, 13);
            // 
            // comboBoxDateTimeFormat
            // 
            this.comboBoxDateTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateTimeFormat.Location = new System.Drawing.Point(95, 110);
            this.comboBoxDateTimeFormat.Name = "comboBoxDateTimeFormat";
            this.comboBoxDateTimeFormat.Size = new System.Drawing.Size(105, 21);
            // 
            // buttonTextOverlay
            // 
            this.buttonTextOverlay.Location = new System.Drawing.Point(10, 142);
            this.buttonTextOverlay.Name = "buttonTextOverlay";
            this.buttonTextOverlay.Size = new System.Drawing.Size(190, 23);
            this.buttonTextOverlay.UseVisualStyleBackColor = true;
            this.buttonTextOverlay.Click += new System.EventHandler(this.buttonTextOverlay_Click);
            // 
            // cmdLinkRules
            // 
            this.cmdLinkRules.Location = new System.Drawing.Point(10, 172);
            this.cmdLinkRules.Name = "cmdLinkRules";
            this.cmdLinkRules.Size = new System.Drawing.Size(190, 23);
            this.cmdLinkRules.UseVisualStyleBackColor = true;
            this.cmdLinkRules.Visible = false;
            this.cmdLinkRules.Click += new System.EventHandler(this.cmdLinkRules_Click);
            // 
            // labelCameraHasBeenDisabled
            // 
            this.labelCameraHasBeenDisabled.AutoSize = true;
            this.labelCameraHasBeenDisabled.ForeColor = System.Drawing.Color.Red;
            this.labelCameraHasBeenDisabled.Location = new System.Drawing.Point(480, 256);
            this.labelCameraHasBeenDisabled.Name = "labelCameraHasBeenDisabled";
            this.labelCameraHasBeenDisabled.Size = new System.Drawing.Size(200, 13);
            this.labelCameraHasBeenDisabled.Visible = false;
            // 
            // labelCameraCopyToDescription
            // 
            this.labelCameraCopyToDescription.Location = new System.Drawing.Point(480, 280);
            this.labelCameraCopyToDescription.Name = "labelCameraCopyToDescription";
            this.labelCameraCopyToDescription.Size = new System.Drawing.Size(210, 26);
            // 
            // labelCopyTo
            // 
            this.labelCopyTo.AutoSize = true;
            this.labelCopyTo.Location = new System.Drawing.Point(480, 310);
            this.labelCopyTo.Name = "labelCopyTo";
            this.labelCopyTo.Size = new System.Drawing.Size(50, 13);
            // 
            // groupBoxCopyTo
            // 
            this.groupBoxCopyTo.Location = new System.Drawing.Point(480, 326);
            this.groupBoxCopyTo.Name = "groupBoxCopyTo";
            this.groupBoxCopyTo.Size = new System.Drawing.Size(210, 140);
            for (int i = 0; i < MaxCopyToChannels; i++)
            {
                System.Windows.Forms.CheckBox checkBoxCopyTo = new System.Windows.Forms.CheckBox();
                checkBoxCopyTo.AutoSize = true;
                checkBoxCopyTo.Location = new System.Drawing.Point(6 + (i % 5) * 40, 14 + (i / 5) * 18);
                checkBoxCopyTo.Name = "checkBoxCopyTo" + (i + 1);
                checkBoxCopyTo.Tag = i;
                checkBoxCopyTo.Text = (i + 1).ToString();
                checkBoxCopyTo.Visible = false;
                this.groupBoxCopyTo.Controls.Add(checkBoxCopyTo);
            }
            // 
            // buttonCopyTo
            // 
            this.buttonCopyTo.Location = new System.Drawing.Point(480, 472);
            this.buttonCopyTo.Name = "buttonCopyTo";
            this.buttonCopyTo.Size = new System.Drawing.Size(66, 23);
            this.buttonCopyTo.UseVisualStyleBackColor = true;
            this.buttonCopyTo.Click += new System.EventHandler(this.buttonCopyTo_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(552, 472);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(66, 23);
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(624, 472);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(66, 23);
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // HikvisionDeviceCameras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCamera);
            this.Controls.Add(this.comboBoxCamera);
            this.Controls.Add(this.checkBoxEnableCamera);
            this.Controls.Add(this.groupBoxCameraSettings);
            this.Controls.Add(this.groupBox_AdjustVideo);
            this.Controls.Add(this.groupBoxEvents);
            this.Controls.Add(this.groupBoxPtz);
            this.Controls.Add(this.groupBoxMisc);
            this.Controls.Add(this.labelCameraHasBeenDisabled);
            this.Controls.Add(this.labelCameraCopyToDescription);
            this.Controls.Add(this.labelCopyTo);
            this.Controls.Add(this.groupBoxCopyTo);
            this.Controls.Add(this.buttonCopyTo);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.buttonClear);
            this.AutoScroll = true;
            this.Name = "HikvisionDeviceCameras";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionDeviceCameras_Load);
            this.groupBoxCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.PerformLayout();
            this.groupBox_AdjustVideo.ResumeLayout(false);
            this.groupBox_AdjustVideo.PerformLayout();
            this.groupBoxEvents.ResumeLayout(false);
            this.groupBoxEvents.PerformLayout();
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            this.groupBoxMisc.ResumeLayout(false);
            this.groupBoxMisc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contrastNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saturationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PTZAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelCamera;
        protected System.Windows.Forms.GroupBox groupBoxMisc;
        protected System.Windows.Forms.Button buttonMotionSchedule;
        protected System.Windows.Forms.Button buttonCameraTamperingSchedule;
        protected System.Windows.Forms.CheckBox checkBoxPrivacyMasking;
        protected System.Windows.Forms.Button buttonPrivacyGrid;
        protected System.Windows.Forms.Label labelDateTimeFormat;
        protected System.Windows.Forms.ComboBox comboBoxDateTimeFormat;
        protected System.Windows.Forms.Button buttonTextOverlay;
        protected System.Windows.Forms.Button cmdLinkRules;
        protected System.Windows.Forms.Label labelCameraHasBeenDisabled;
        protected System.Windows.Forms.Label labelCameraCopyToDescription;
        protected System.Windows.Forms.Label labelCopyTo;
        protected System.Windows.Forms.GroupBox groupBoxCopyTo;
        protected System.Windows.Forms.Button buttonCopyTo;
        protected System.Windows.Forms.Button buttonSelectAll;
        protected System.Windows.Forms.Button buttonClear;
        protected System.Windows.Forms.ComboBox comboBoxCamera;
        protected System.Windows.Forms.Label labelTitle;
        protected System.Windows.Forms.TextBox textBoxTitle;
        protected System.Windows.Forms.CheckBox checkBoxDisplayTitle;
        protected System.Windows.Forms.CheckBox checkBoxDisplayDateTime;
        protected System.Windows.Forms.CheckBox checkBoxShowInNavigator;
        protected System.Windows.Forms.CheckBox checkBoxMotionDetection;
        protected System.Windows.Forms.Label labelSensitivity;
        protected System.Windows.Forms.NumericUpDown numericUpDownSensitivity;
        protected System.Windows.Forms.Button buttonMotionArea;
        protected System.Windows.Forms.CheckBox checkBoxVideoLoss;
        protected System.Windows.Forms.CheckBox checkBoxCameraTampering;
        protected System.Windows.Forms.Button buttonTamperingArea;
        protected System.Windows.Forms.Label labelBrightness;
        protected System.Windows.Forms.NumericUpDown brightnessNumericUpDown;
        protected System.Windows.Forms.Label labelContrast;
        protected System.Windows.Forms.NumericUpDown contrastNumericUpDown;
        protected System.Windows.Forms.Label labelSaturation;
        protected System.Windows.Forms.NumericUpDown saturationNumericUpDown;
        protected System.Windows.Forms.Label labelHue;
        protected System.Windows.Forms.NumericUpDown hueNumericUpDown;
        protected System.Windows.Forms.Label labelEventType;
        protected System.Windows.Forms.ComboBox comboBoxEventType;
        protected System.Windows.Forms.CheckBox checkBoxFullScreen;
        protected System.Windows.Forms.CheckBox checkBoxBuzzer;
        protected System.Windows.Forms.CheckBox checkBoxUploadToClient;
        protected System.Windows.Forms.CheckBox checkBoxEmail;
        protected System.Windows.Forms.CheckBox checkBoxTriggerAlarmOut;
        protected System.Windows.Forms.CheckBox checkBoxAlarmOut1;
        protected System.Windows.Forms.CheckBox checkBoxAlarmOut2;
        protected System.Windows.Forms.CheckBox checkBoxAlarmOut3;
        protected System.Windows.Forms.CheckBox checkBoxAlarmOut4;
        protected System.Windows.Forms.Label labelAudioOutputs;
        protected System.Windows.Forms.CheckBox checkBoxAudioOutput1;
        protected System.Windows.Forms.CheckBox checkBoxAudioOutput2;
        protected System.Windows.Forms.CheckBox checkBoxPtzEnabled;
        protected System.Windows.Forms.Label labelPtzProtocol;
        protected System.Windows.Forms.ComboBox comboBoxPtzProtocol;
        protected System.Windows.Forms.Label labelPtzAddress;
        protected System.Windows.Forms.NumericUpDown numericUpDown_PTZAddress;
        protected System.Windows.Forms.GroupBox groupBoxCameraSettings;
        protected System.Windows.Forms.GroupBox groupBox_AdjustVideo;
        protected System.Windows.Forms.GroupBox groupBoxEvents;
        protected System.Windows.Forms.GroupBox groupBoxPtz;
        protected System.Windows.Forms.Button buttonEventSchedule;
        protected System.Windows.Forms.CheckBox checkBoxEnableCamera;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
