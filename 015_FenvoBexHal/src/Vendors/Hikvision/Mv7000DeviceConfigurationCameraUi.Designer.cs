namespace FenvoBex.Hal.Vendors.Hikvision
{
	partial class Mv7000DeviceConfigurationCameraUi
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.groupBoxCameraSettings = new System.Windows.Forms.GroupBox();
            this.comboBoxIpcMode = new System.Windows.Forms.ComboBox();
            this.labelIpcMode = new System.Windows.Forms.Label();
            this.textBoxFirmware = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.labelModel = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.labelMake = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.labelChannelTitle = new System.Windows.Forms.Label();
            this.checkBoxCameraEnable = new System.Windows.Forms.CheckBox();
            this.comboBoxCamera = new System.Windows.Forms.ComboBox();
            this.labelCamera = new System.Windows.Forms.Label();
            this.labelIpAddress = new System.Windows.Forms.Label();
            this.groupBoxRecordingSettings = new System.Windows.Forms.GroupBox();
            this.labelCustomBitRate = new System.Windows.Forms.Label();
            this.checkBoxRecordSecondary = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordPrimary = new System.Windows.Forms.CheckBox();
            this.labelRecord = new System.Windows.Forms.Label();
            this.numericUpDownSubCustomMaxBitrate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAlmCustomeMaxBitrate = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownCustomMaxBitrate = new System.Windows.Forms.NumericUpDown();
            this.comboBoxSecondaryStreamMaxBitRate = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmstreamMaxBitrate = new System.Windows.Forms.ComboBox();
            this.comboBoxPrimarystreamMaxBitrate = new System.Windows.Forms.ComboBox();
            this.labelMaxBitRate = new System.Windows.Forms.Label();
            this.comboBoxSecondarystreamBitRateType = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmstreamBitRateType = new System.Windows.Forms.ComboBox();
            this.comboBoxPrimarystreamBitRateType = new System.Windows.Forms.ComboBox();
            this.labelBitRateType = new System.Windows.Forms.Label();
            this.comboBoxSecondarystreamFramerate = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmstreamFramerate = new System.Windows.Forms.ComboBox();
            this.comboBoxPrimarystreamFramerate = new System.Windows.Forms.ComboBox();
            this.labelFramerate = new System.Windows.Forms.Label();
            this.comboBoxSecondarystreamResolution = new System.Windows.Forms.ComboBox();
            this.comboBoxAlarmstreamResolution = new System.Windows.Forms.ComboBox();
            this.comboBoxPrimarystreamResolution = new System.Windows.Forms.ComboBox();
            this.labelResolution = new System.Windows.Forms.Label();
            this.checkBoxSecondarystreamRecordAudio = new System.Windows.Forms.CheckBox();
            this.checkBoxAlarmstreamRecordAudio = new System.Windows.Forms.CheckBox();
            this.checkBoxPrimarystreamRecordAudio = new System.Windows.Forms.CheckBox();
            this.labelAudio = new System.Windows.Forms.Label();
            this.labelSecondaryStream = new System.Windows.Forms.Label();
            this.labelAlarmStream = new System.Windows.Forms.Label();
            this.labelPrimaryStream = new System.Windows.Forms.Label();
            this.groupBoxVideoSettings = new System.Windows.Forms.GroupBox();
            this.labelImageAdjust = new System.Windows.Forms.Label();
            this.comboBoxImageAdjustModes = new System.Windows.Forms.ComboBox();
            this.checkBoxDayNight = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoDefog = new System.Windows.Forms.CheckBox();
            this.checkBoxIrMode = new System.Windows.Forms.CheckBox();
            this.labelDayNight = new System.Windows.Forms.Label();
            this.labelIrMode = new System.Windows.Forms.Label();
            this.labelAutoDefog = new System.Windows.Forms.Label();
            this.groupBoxDisplay = new System.Windows.Forms.GroupBox();
            this.checkBoxDisplayDayOfWeekAnalog = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDateTimeAnalog = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayCameraNameAnalog = new System.Windows.Forms.CheckBox();
            this.labelAnalog = new System.Windows.Forms.Label();
            this.labelIp = new System.Windows.Forms.Label();
            this.labelDisplayDayOfWeek = new System.Windows.Forms.Label();
            this.labelDisplayDateTime = new System.Windows.Forms.Label();
            this.labelDisplayCameraName = new System.Windows.Forms.Label();
            this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
            this.labelTimeFormat = new System.Windows.Forms.Label();
            this.checkBoxDisplayDayOfWeekIp = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayDateTimeIp = new System.Windows.Forms.CheckBox();
            this.labelDateTimeFormat = new System.Windows.Forms.Label();
            this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
            this.checkBoxDisplayCameraNameIp = new System.Windows.Forms.CheckBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonCopyTo = new System.Windows.Forms.Button();
            this.labelCameraCopyToDescription = new System.Windows.Forms.Label();
            this.labelCopyTo = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxCopyTo = new System.Windows.Forms.GroupBox();
            this.checkBoxIP16Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP15Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP14Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP13Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP12Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP11Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP10Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP09Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP08Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP07Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP06Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP05Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP04Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP03Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP02Video = new System.Windows.Forms.CheckBox();
            this.checkBoxIP01Video = new System.Windows.Forms.CheckBox();
            this.buttonResetCamera = new System.Windows.Forms.Button();
            this.groupBoxCameraSettings.SuspendLayout();
            this.groupBoxRecordingSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubCustomMaxBitrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlmCustomeMaxBitrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).BeginInit();
            this.groupBoxVideoSettings.SuspendLayout();
            this.groupBoxDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxCopyTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxCameraSettings
            // 
            this.groupBoxCameraSettings.Controls.Add(this.comboBoxIpcMode);
            this.groupBoxCameraSettings.Controls.Add(this.labelIpcMode);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxFirmware);
            this.groupBoxCameraSettings.Controls.Add(this.label2);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxModel);
            this.groupBoxCameraSettings.Controls.Add(this.labelModel);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxManufacturer);
            this.groupBoxCameraSettings.Controls.Add(this.labelMake);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxTitle);
            this.groupBoxCameraSettings.Controls.Add(this.textBoxIpAddress);
            this.groupBoxCameraSettings.Controls.Add(this.labelChannelTitle);
            this.groupBoxCameraSettings.Controls.Add(this.checkBoxCameraEnable);
            this.groupBoxCameraSettings.Controls.Add(this.comboBoxCamera);
            this.groupBoxCameraSettings.Controls.Add(this.labelCamera);
            this.groupBoxCameraSettings.Controls.Add(this.labelIpAddress);
            this.groupBoxCameraSettings.Location = new System.Drawing.Point(36, 5);
            this.groupBoxCameraSettings.Name = "groupBoxCameraSettings";
            this.groupBoxCameraSettings.Size = new System.Drawing.Size(700, 130);
            this.groupBoxCameraSettings.TabIndex = 0;
            this.groupBoxCameraSettings.TabStop = false;
            this.groupBoxCameraSettings.Text = "Camera Settings";
            // 
            // comboBoxIpcMode
            // 
            this.comboBoxIpcMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIpcMode.FormattingEnabled = true;
            this.comboBoxIpcMode.Location = new System.Drawing.Point(113, 95);
            this.comboBoxIpcMode.Name = "comboBoxIpcMode";
            this.comboBoxIpcMode.Size = new System.Drawing.Size(125, 21);
            this.comboBoxIpcMode.TabIndex = 69;
            this.comboBoxIpcMode.SelectionChangeCommitted += new System.EventHandler(this.comboBoxIpcMode_SelectionChangeCommitted);
            // 
            // labelIpcMode
            // 
            this.labelIpcMode.AutoEllipsis = true;
            this.labelIpcMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIpcMode.Location = new System.Drawing.Point(20, 98);
            this.labelIpcMode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIpcMode.Name = "labelIpcMode";
            this.labelIpcMode.Size = new System.Drawing.Size(75, 13);
            this.labelIpcMode.TabIndex = 68;
            this.labelIpcMode.Text = "Set Model:";
            // 
            // textBoxFirmware
            // 
            this.textBoxFirmware.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxFirmware.Enabled = false;
            this.textBoxFirmware.Location = new System.Drawing.Point(557, 67);
            this.textBoxFirmware.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxFirmware.MaxLength = 32;
            this.textBoxFirmware.Name = "textBoxFirmware";
            this.textBoxFirmware.Size = new System.Drawing.Size(125, 20);
            this.textBoxFirmware.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(455, 70);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 66;
            this.label2.Text = "Firmware:";
            // 
            // textBoxModel
            // 
            this.textBoxModel.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxModel.Enabled = false;
            this.textBoxModel.Location = new System.Drawing.Point(557, 40);
            this.textBoxModel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxModel.MaxLength = 32;
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.Size = new System.Drawing.Size(125, 20);
            this.textBoxModel.TabIndex = 6;
            // 
            // labelModel
            // 
            this.labelModel.AutoEllipsis = true;
            this.labelModel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelModel.Location = new System.Drawing.Point(455, 44);
            this.labelModel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(90, 13);
            this.labelModel.TabIndex = 64;
            this.labelModel.Text = "Model:";
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxManufacturer.Enabled = false;
            this.textBoxManufacturer.Location = new System.Drawing.Point(557, 13);
            this.textBoxManufacturer.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxManufacturer.MaxLength = 32;
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.Size = new System.Drawing.Size(125, 20);
            this.textBoxManufacturer.TabIndex = 5;
            // 
            // labelMake
            // 
            this.labelMake.AutoEllipsis = true;
            this.labelMake.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelMake.Location = new System.Drawing.Point(455, 16);
            this.labelMake.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMake.Name = "labelMake";
            this.labelMake.Size = new System.Drawing.Size(90, 13);
            this.labelMake.TabIndex = 62;
            this.labelMake.Text = "Make:";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxTitle.Location = new System.Drawing.Point(113, 63);
            this.textBoxTitle.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxTitle.MaxLength = 16;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(125, 20);
            this.textBoxTitle.TabIndex = 3;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxIpAddress.Enabled = false;
            this.textBoxIpAddress.Location = new System.Drawing.Point(340, 63);
            this.textBoxIpAddress.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBoxIpAddress.MaxLength = 32;
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(98, 20);
            this.textBoxIpAddress.TabIndex = 4;
            // 
            // labelChannelTitle
            // 
            this.labelChannelTitle.AutoEllipsis = true;
            this.labelChannelTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelChannelTitle.Location = new System.Drawing.Point(20, 66);
            this.labelChannelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelChannelTitle.Name = "labelChannelTitle";
            this.labelChannelTitle.Size = new System.Drawing.Size(75, 13);
            this.labelChannelTitle.TabIndex = 57;
            this.labelChannelTitle.Text = "Title:";
            // 
            // checkBoxCameraEnable
            // 
            this.checkBoxCameraEnable.AutoEllipsis = true;
            this.checkBoxCameraEnable.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.checkBoxCameraEnable.Location = new System.Drawing.Point(254, 29);
            this.checkBoxCameraEnable.Name = "checkBoxCameraEnable";
            this.checkBoxCameraEnable.Size = new System.Drawing.Size(103, 17);
            this.checkBoxCameraEnable.TabIndex = 2;
            this.checkBoxCameraEnable.Text = "Enabled";
            this.checkBoxCameraEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxCameraEnable.UseVisualStyleBackColor = true;
            this.checkBoxCameraEnable.CheckStateChanged += new System.EventHandler(this.checkBoxCameraEnable_CheckStateChanged);
            // 
            // comboBoxCamera
            // 
            this.comboBoxCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCamera.FormattingEnabled = true;
            this.comboBoxCamera.Location = new System.Drawing.Point(113, 25);
            this.comboBoxCamera.Name = "comboBoxCamera";
            this.comboBoxCamera.Size = new System.Drawing.Size(125, 21);
            this.comboBoxCamera.TabIndex = 1;
            this.comboBoxCamera.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCamera_SelectionChangeCommitted);
            // 
            // labelCamera
            // 
            this.labelCamera.AutoEllipsis = true;
            this.labelCamera.Location = new System.Drawing.Point(20, 28);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.Size = new System.Drawing.Size(75, 13);
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "Camera";
            // 
            // labelIpAddress
            // 
            this.labelIpAddress.AutoEllipsis = true;
            this.labelIpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIpAddress.Location = new System.Drawing.Point(251, 66);
            this.labelIpAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIpAddress.Name = "labelIpAddress";
            this.labelIpAddress.Size = new System.Drawing.Size(85, 13);
            this.labelIpAddress.TabIndex = 59;
            this.labelIpAddress.Text = "IP Address:";
            // 
            // groupBoxRecordingSettings
            // 
            this.groupBoxRecordingSettings.Controls.Add(this.labelCustomBitRate);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxRecordSecondary);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxRecordPrimary);
            this.groupBoxRecordingSettings.Controls.Add(this.labelRecord);
            this.groupBoxRecordingSettings.Controls.Add(this.numericUpDownSubCustomMaxBitrate);
            this.groupBoxRecordingSettings.Controls.Add(this.numericUpDownAlmCustomeMaxBitrate);
            this.groupBoxRecordingSettings.Controls.Add(this.numericUpDownCustomMaxBitrate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxSecondaryStreamMaxBitRate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxAlarmstreamMaxBitrate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxPrimarystreamMaxBitrate);
            this.groupBoxRecordingSettings.Controls.Add(this.labelMaxBitRate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxSecondarystreamBitRateType);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxAlarmstreamBitRateType);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxPrimarystreamBitRateType);
            this.groupBoxRecordingSettings.Controls.Add(this.labelBitRateType);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxSecondarystreamFramerate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxAlarmstreamFramerate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxPrimarystreamFramerate);
            this.groupBoxRecordingSettings.Controls.Add(this.labelFramerate);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxSecondarystreamResolution);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxAlarmstreamResolution);
            this.groupBoxRecordingSettings.Controls.Add(this.comboBoxPrimarystreamResolution);
            this.groupBoxRecordingSettings.Controls.Add(this.labelResolution);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxSecondarystreamRecordAudio);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxAlarmstreamRecordAudio);
            this.groupBoxRecordingSettings.Controls.Add(this.checkBoxPrimarystreamRecordAudio);
            this.groupBoxRecordingSettings.Controls.Add(this.labelAudio);
            this.groupBoxRecordingSettings.Controls.Add(this.labelSecondaryStream);
            this.groupBoxRecordingSettings.Controls.Add(this.labelAlarmStream);
            this.groupBoxRecordingSettings.Controls.Add(this.labelPrimaryStream);
            this.groupBoxRecordingSettings.Location = new System.Drawing.Point(340, 141);
            this.groupBoxRecordingSettings.Name = "groupBoxRecordingSettings";
            this.groupBoxRecordingSettings.Size = new System.Drawing.Size(396, 316);
            this.groupBoxRecordingSettings.TabIndex = 3;
            this.groupBoxRecordingSettings.TabStop = false;
            this.groupBoxRecordingSettings.Text = "Stream Settings";
            // 
            // labelCustomBitRate
            // 
            this.labelCustomBitRate.AutoEllipsis = true;
            this.labelCustomBitRate.Location = new System.Drawing.Point(11, 266);
            this.labelCustomBitRate.Name = "labelCustomBitRate";
            this.labelCustomBitRate.Size = new System.Drawing.Size(100, 13);
            this.labelCustomBitRate.TabIndex = 114;
            this.labelCustomBitRate.Text = "Custom Bit Rate";
            // 
            // checkBoxRecordSecondary
            // 
            this.checkBoxRecordSecondary.AutoSize = true;
            this.checkBoxRecordSecondary.Enabled = false;
            this.checkBoxRecordSecondary.Location = new System.Drawing.Point(299, 46);
            this.checkBoxRecordSecondary.Name = "checkBoxRecordSecondary";
            this.checkBoxRecordSecondary.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRecordSecondary.TabIndex = 113;
            this.checkBoxRecordSecondary.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecordPrimary
            // 
            this.checkBoxRecordPrimary.AutoSize = true;
            this.checkBoxRecordPrimary.Location = new System.Drawing.Point(117, 46);
            this.checkBoxRecordPrimary.Name = "checkBoxRecordPrimary";
            this.checkBoxRecordPrimary.Size = new System.Drawing.Size(15, 14);
            this.checkBoxRecordPrimary.TabIndex = 0;
            this.checkBoxRecordPrimary.UseVisualStyleBackColor = true;
            this.checkBoxRecordPrimary.CheckedChanged += new System.EventHandler(this.checkBoxRecordPrimary_CheckedChanged);
            // 
            // labelRecord
            // 
            this.labelRecord.AutoEllipsis = true;
            this.labelRecord.Location = new System.Drawing.Point(11, 47);
            this.labelRecord.Name = "labelRecord";
            this.labelRecord.Size = new System.Drawing.Size(80, 13);
            this.labelRecord.TabIndex = 112;
            this.labelRecord.Text = "Record";
            // 
            // numericUpDownSubCustomMaxBitrate
            // 
            this.numericUpDownSubCustomMaxBitrate.Location = new System.Drawing.Point(305, 264);
            this.numericUpDownSubCustomMaxBitrate.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDownSubCustomMaxBitrate.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownSubCustomMaxBitrate.Name = "numericUpDownSubCustomMaxBitrate";
            this.numericUpDownSubCustomMaxBitrate.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownSubCustomMaxBitrate.TabIndex = 18;
            this.numericUpDownSubCustomMaxBitrate.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownSubCustomMaxBitrate.Visible = false;
            // 
            // numericUpDownAlmCustomeMaxBitrate
            // 
            this.numericUpDownAlmCustomeMaxBitrate.Location = new System.Drawing.Point(211, 264);
            this.numericUpDownAlmCustomeMaxBitrate.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numericUpDownAlmCustomeMaxBitrate.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownAlmCustomeMaxBitrate.Name = "numericUpDownAlmCustomeMaxBitrate";
            this.numericUpDownAlmCustomeMaxBitrate.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownAlmCustomeMaxBitrate.TabIndex = 17;
            this.numericUpDownAlmCustomeMaxBitrate.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownAlmCustomeMaxBitrate.Visible = false;
            // 
            // numericUpDownCustomMaxBitrate
            // 
            this.numericUpDownCustomMaxBitrate.Location = new System.Drawing.Point(117, 264);
            this.numericUpDownCustomMaxBitrate.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numericUpDownCustomMaxBitrate.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownCustomMaxBitrate.Name = "numericUpDownCustomMaxBitrate";
            this.numericUpDownCustomMaxBitrate.Size = new System.Drawing.Size(53, 20);
            this.numericUpDownCustomMaxBitrate.TabIndex = 16;
            this.numericUpDownCustomMaxBitrate.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDownCustomMaxBitrate.Visible = false;
            // 
            // comboBoxSecondaryStreamMaxBitRate
            // 
            this.comboBoxSecondaryStreamMaxBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondaryStreamMaxBitRate.FormattingEnabled = true;
            this.comboBoxSecondaryStreamMaxBitRate.Location = new System.Drawing.Point(299, 228);
            this.comboBoxSecondaryStreamMaxBitRate.Name = "comboBoxSecondaryStreamMaxBitRate";
            this.comboBoxSecondaryStreamMaxBitRate.Size = new System.Drawing.Size(75, 21);
            this.comboBoxSecondaryStreamMaxBitRate.TabIndex = 15;
            this.comboBoxSecondaryStreamMaxBitRate.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSecondaryStreamMaxBitRate_SelectionChangeCommitted);
            // 
            // comboBoxAlarmstreamMaxBitrate
            // 
            this.comboBoxAlarmstreamMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmstreamMaxBitrate.FormattingEnabled = true;
            this.comboBoxAlarmstreamMaxBitrate.Location = new System.Drawing.Point(209, 228);
            this.comboBoxAlarmstreamMaxBitrate.Name = "comboBoxAlarmstreamMaxBitrate";
            this.comboBoxAlarmstreamMaxBitrate.Size = new System.Drawing.Size(75, 21);
            this.comboBoxAlarmstreamMaxBitrate.TabIndex = 14;
            this.comboBoxAlarmstreamMaxBitrate.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmstreamMaxBitrate_SelectionChangeCommitted);
            // 
            // comboBoxPrimarystreamMaxBitrate
            // 
            this.comboBoxPrimarystreamMaxBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimarystreamMaxBitrate.FormattingEnabled = true;
            this.comboBoxPrimarystreamMaxBitrate.Location = new System.Drawing.Point(117, 228);
            this.comboBoxPrimarystreamMaxBitrate.Name = "comboBoxPrimarystreamMaxBitrate";
            this.comboBoxPrimarystreamMaxBitrate.Size = new System.Drawing.Size(75, 21);
            this.comboBoxPrimarystreamMaxBitrate.TabIndex = 13;
            this.comboBoxPrimarystreamMaxBitrate.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPrimarystreamMaxBitrate_SelectionChangeCommitted);
            // 
            // labelMaxBitRate
            // 
            this.labelMaxBitRate.AutoEllipsis = true;
            this.labelMaxBitRate.Location = new System.Drawing.Point(11, 232);
            this.labelMaxBitRate.Name = "labelMaxBitRate";
            this.labelMaxBitRate.Size = new System.Drawing.Size(80, 13);
            this.labelMaxBitRate.TabIndex = 23;
            this.labelMaxBitRate.Text = "Max Bit Rate";
            // 
            // comboBoxSecondarystreamBitRateType
            // 
            this.comboBoxSecondarystreamBitRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondarystreamBitRateType.FormattingEnabled = true;
            this.comboBoxSecondarystreamBitRateType.Location = new System.Drawing.Point(299, 187);
            this.comboBoxSecondarystreamBitRateType.Name = "comboBoxSecondarystreamBitRateType";
            this.comboBoxSecondarystreamBitRateType.Size = new System.Drawing.Size(75, 21);
            this.comboBoxSecondarystreamBitRateType.TabIndex = 12;
            // 
            // comboBoxAlarmstreamBitRateType
            // 
            this.comboBoxAlarmstreamBitRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmstreamBitRateType.FormattingEnabled = true;
            this.comboBoxAlarmstreamBitRateType.Location = new System.Drawing.Point(209, 187);
            this.comboBoxAlarmstreamBitRateType.Name = "comboBoxAlarmstreamBitRateType";
            this.comboBoxAlarmstreamBitRateType.Size = new System.Drawing.Size(75, 21);
            this.comboBoxAlarmstreamBitRateType.TabIndex = 11;
            // 
            // comboBoxPrimarystreamBitRateType
            // 
            this.comboBoxPrimarystreamBitRateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimarystreamBitRateType.FormattingEnabled = true;
            this.comboBoxPrimarystreamBitRateType.Location = new System.Drawing.Point(117, 187);
            this.comboBoxPrimarystreamBitRateType.Name = "comboBoxPrimarystreamBitRateType";
            this.comboBoxPrimarystreamBitRateType.Size = new System.Drawing.Size(75, 21);
            this.comboBoxPrimarystreamBitRateType.TabIndex = 10;
            // 
            // labelBitRateType
            // 
            this.labelBitRateType.AutoEllipsis = true;
            this.labelBitRateType.Location = new System.Drawing.Point(11, 191);
            this.labelBitRateType.Name = "labelBitRateType";
            this.labelBitRateType.Size = new System.Drawing.Size(80, 13);
            this.labelBitRateType.TabIndex = 19;
            this.labelBitRateType.Text = "Bit Rate Type";
            // 
            // comboBoxSecondarystreamFramerate
            // 
            this.comboBoxSecondarystreamFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondarystreamFramerate.FormattingEnabled = true;
            this.comboBoxSecondarystreamFramerate.Location = new System.Drawing.Point(299, 143);
            this.comboBoxSecondarystreamFramerate.Name = "comboBoxSecondarystreamFramerate";
            this.comboBoxSecondarystreamFramerate.Size = new System.Drawing.Size(75, 21);
            this.comboBoxSecondarystreamFramerate.TabIndex = 9;
            // 
            // comboBoxAlarmstreamFramerate
            // 
            this.comboBoxAlarmstreamFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmstreamFramerate.FormattingEnabled = true;
            this.comboBoxAlarmstreamFramerate.Location = new System.Drawing.Point(209, 143);
            this.comboBoxAlarmstreamFramerate.Name = "comboBoxAlarmstreamFramerate";
            this.comboBoxAlarmstreamFramerate.Size = new System.Drawing.Size(75, 21);
            this.comboBoxAlarmstreamFramerate.TabIndex = 8;
            // 
            // comboBoxPrimarystreamFramerate
            // 
            this.comboBoxPrimarystreamFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimarystreamFramerate.FormattingEnabled = true;
            this.comboBoxPrimarystreamFramerate.Location = new System.Drawing.Point(117, 143);
            this.comboBoxPrimarystreamFramerate.Name = "comboBoxPrimarystreamFramerate";
            this.comboBoxPrimarystreamFramerate.Size = new System.Drawing.Size(75, 21);
            this.comboBoxPrimarystreamFramerate.TabIndex = 7;
            // 
            // labelFramerate
            // 
            this.labelFramerate.AutoEllipsis = true;
            this.labelFramerate.Location = new System.Drawing.Point(11, 147);
            this.labelFramerate.Name = "labelFramerate";
            this.labelFramerate.Size = new System.Drawing.Size(80, 13);
            this.labelFramerate.TabIndex = 15;
            this.labelFramerate.Text = "Framerate";
            // 
            // comboBoxSecondarystreamResolution
            // 
            this.comboBoxSecondarystreamResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondarystreamResolution.FormattingEnabled = true;
            this.comboBoxSecondarystreamResolution.Location = new System.Drawing.Point(299, 102);
            this.comboBoxSecondarystreamResolution.Name = "comboBoxSecondarystreamResolution";
            this.comboBoxSecondarystreamResolution.Size = new System.Drawing.Size(75, 21);
            this.comboBoxSecondarystreamResolution.TabIndex = 6;
            this.comboBoxSecondarystreamResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSecondarystreamResolution_SelectionChangeCommitted);
            // 
            // comboBoxAlarmstreamResolution
            // 
            this.comboBoxAlarmstreamResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmstreamResolution.FormattingEnabled = true;
            this.comboBoxAlarmstreamResolution.Location = new System.Drawing.Point(209, 102);
            this.comboBoxAlarmstreamResolution.Name = "comboBoxAlarmstreamResolution";
            this.comboBoxAlarmstreamResolution.Size = new System.Drawing.Size(75, 21);
            this.comboBoxAlarmstreamResolution.TabIndex = 5;
            this.comboBoxAlarmstreamResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmstreamResolution_SelectionChangeCommitted);
            // 
            // comboBoxPrimarystreamResolution
            // 
            this.comboBoxPrimarystreamResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrimarystreamResolution.FormattingEnabled = true;
            this.comboBoxPrimarystreamResolution.Location = new System.Drawing.Point(117, 102);
            this.comboBoxPrimarystreamResolution.Name = "comboBoxPrimarystreamResolution";
            this.comboBoxPrimarystreamResolution.Size = new System.Drawing.Size(75, 21);
            this.comboBoxPrimarystreamResolution.TabIndex = 4;
            this.comboBoxPrimarystreamResolution.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPrimarystreamResolution_SelectionChangeCommitted);
            // 
            // labelResolution
            // 
            this.labelResolution.AutoEllipsis = true;
            this.labelResolution.Location = new System.Drawing.Point(11, 106);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(80, 13);
            this.labelResolution.TabIndex = 11;
            this.labelResolution.Text = "Resolution";
            // 
            // checkBoxSecondarystreamRecordAudio
            // 
            this.checkBoxSecondarystreamRecordAudio.AutoSize = true;
            this.checkBoxSecondarystreamRecordAudio.Location = new System.Drawing.Point(299, 75);
            this.checkBoxSecondarystreamRecordAudio.Name = "checkBoxSecondarystreamRecordAudio";
            this.checkBoxSecondarystreamRecordAudio.Size = new System.Drawing.Size(15, 14);
            this.checkBoxSecondarystreamRecordAudio.TabIndex = 3;
            this.checkBoxSecondarystreamRecordAudio.UseVisualStyleBackColor = true;
            // 
            // checkBoxAlarmstreamRecordAudio
            // 
            this.checkBoxAlarmstreamRecordAudio.AutoSize = true;
            this.checkBoxAlarmstreamRecordAudio.Location = new System.Drawing.Point(209, 75);
            this.checkBoxAlarmstreamRecordAudio.Name = "checkBoxAlarmstreamRecordAudio";
            this.checkBoxAlarmstreamRecordAudio.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAlarmstreamRecordAudio.TabIndex = 2;
            this.checkBoxAlarmstreamRecordAudio.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrimarystreamRecordAudio
            // 
            this.checkBoxPrimarystreamRecordAudio.AutoSize = true;
            this.checkBoxPrimarystreamRecordAudio.Location = new System.Drawing.Point(117, 75);
            this.checkBoxPrimarystreamRecordAudio.Name = "checkBoxPrimarystreamRecordAudio";
            this.checkBoxPrimarystreamRecordAudio.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPrimarystreamRecordAudio.TabIndex = 1;
            this.checkBoxPrimarystreamRecordAudio.UseVisualStyleBackColor = true;
            // 
            // labelAudio
            // 
            this.labelAudio.AutoEllipsis = true;
            this.labelAudio.Location = new System.Drawing.Point(11, 75);
            this.labelAudio.Name = "labelAudio";
            this.labelAudio.Size = new System.Drawing.Size(80, 13);
            this.labelAudio.TabIndex = 7;
            this.labelAudio.Text = "Audio";
            // 
            // labelSecondaryStream
            // 
            this.labelSecondaryStream.AutoEllipsis = true;
            this.labelSecondaryStream.Location = new System.Drawing.Point(296, 23);
            this.labelSecondaryStream.Name = "labelSecondaryStream";
            this.labelSecondaryStream.Size = new System.Drawing.Size(94, 13);
            this.labelSecondaryStream.TabIndex = 6;
            this.labelSecondaryStream.Text = "Secondary Stream";
            // 
            // labelAlarmStream
            // 
            this.labelAlarmStream.AutoEllipsis = true;
            this.labelAlarmStream.Location = new System.Drawing.Point(206, 23);
            this.labelAlarmStream.Name = "labelAlarmStream";
            this.labelAlarmStream.Size = new System.Drawing.Size(69, 13);
            this.labelAlarmStream.TabIndex = 5;
            this.labelAlarmStream.Text = "Alarm Stream";
            // 
            // labelPrimaryStream
            // 
            this.labelPrimaryStream.AutoEllipsis = true;
            this.labelPrimaryStream.Location = new System.Drawing.Point(114, 23);
            this.labelPrimaryStream.Name = "labelPrimaryStream";
            this.labelPrimaryStream.Size = new System.Drawing.Size(77, 13);
            this.labelPrimaryStream.TabIndex = 4;
            this.labelPrimaryStream.Text = "Primary Stream";
            // 
            // groupBoxVideoSettings
            // 
            this.groupBoxVideoSettings.Controls.Add(this.labelImageAdjust);
            this.groupBoxVideoSettings.Controls.Add(this.comboBoxImageAdjustModes);
            this.groupBoxVideoSettings.Controls.Add(this.checkBoxDayNight);
            this.groupBoxVideoSettings.Controls.Add(this.checkBoxAutoDefog);
            this.groupBoxVideoSettings.Controls.Add(this.checkBoxIrMode);
            this.groupBoxVideoSettings.Controls.Add(this.labelDayNight);
            this.groupBoxVideoSettings.Controls.Add(this.labelIrMode);
            this.groupBoxVideoSettings.Controls.Add(this.labelAutoDefog);
            this.groupBoxVideoSettings.Location = new System.Drawing.Point(37, 328);
            this.groupBoxVideoSettings.Name = "groupBoxVideoSettings";
            this.groupBoxVideoSettings.Size = new System.Drawing.Size(292, 129);
            this.groupBoxVideoSettings.TabIndex = 2;
            this.groupBoxVideoSettings.TabStop = false;
            this.groupBoxVideoSettings.Text = "Video Adjustment";
            // 
            // labelImageAdjust
            // 
            this.labelImageAdjust.AutoEllipsis = true;
            this.labelImageAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelImageAdjust.Location = new System.Drawing.Point(19, 103);
            this.labelImageAdjust.Name = "labelImageAdjust";
            this.labelImageAdjust.Size = new System.Drawing.Size(104, 13);
            this.labelImageAdjust.TabIndex = 25;
            this.labelImageAdjust.Text = "Image Adjust:";
            // 
            // comboBoxImageAdjustModes
            // 
            this.comboBoxImageAdjustModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImageAdjustModes.FormattingEnabled = true;
            this.comboBoxImageAdjustModes.Location = new System.Drawing.Point(158, 101);
            this.comboBoxImageAdjustModes.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxImageAdjustModes.Name = "comboBoxImageAdjustModes";
            this.comboBoxImageAdjustModes.Size = new System.Drawing.Size(125, 21);
            this.comboBoxImageAdjustModes.TabIndex = 24;
            // 
            // checkBoxDayNight
            // 
            this.checkBoxDayNight.AutoSize = true;
            this.checkBoxDayNight.Location = new System.Drawing.Point(158, 74);
            this.checkBoxDayNight.Name = "checkBoxDayNight";
            this.checkBoxDayNight.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDayNight.TabIndex = 2;
            this.checkBoxDayNight.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoDefog
            // 
            this.checkBoxAutoDefog.AutoSize = true;
            this.checkBoxAutoDefog.Location = new System.Drawing.Point(158, 48);
            this.checkBoxAutoDefog.Name = "checkBoxAutoDefog";
            this.checkBoxAutoDefog.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoDefog.TabIndex = 1;
            this.checkBoxAutoDefog.UseVisualStyleBackColor = true;
            // 
            // checkBoxIrMode
            // 
            this.checkBoxIrMode.AutoSize = true;
            this.checkBoxIrMode.Location = new System.Drawing.Point(158, 24);
            this.checkBoxIrMode.Name = "checkBoxIrMode";
            this.checkBoxIrMode.Size = new System.Drawing.Size(15, 14);
            this.checkBoxIrMode.TabIndex = 0;
            this.checkBoxIrMode.UseVisualStyleBackColor = true;
            // 
            // labelDayNight
            // 
            this.labelDayNight.AutoEllipsis = true;
            this.labelDayNight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDayNight.Location = new System.Drawing.Point(19, 73);
            this.labelDayNight.Name = "labelDayNight";
            this.labelDayNight.Size = new System.Drawing.Size(104, 13);
            this.labelDayNight.TabIndex = 23;
            this.labelDayNight.Text = "Day/Night:";
            // 
            // labelIrMode
            // 
            this.labelIrMode.AutoEllipsis = true;
            this.labelIrMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIrMode.Location = new System.Drawing.Point(19, 24);
            this.labelIrMode.Name = "labelIrMode";
            this.labelIrMode.Size = new System.Drawing.Size(104, 13);
            this.labelIrMode.TabIndex = 19;
            this.labelIrMode.Text = "IR Mode:";
            // 
            // labelAutoDefog
            // 
            this.labelAutoDefog.AutoEllipsis = true;
            this.labelAutoDefog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAutoDefog.Location = new System.Drawing.Point(19, 47);
            this.labelAutoDefog.Name = "labelAutoDefog";
            this.labelAutoDefog.Size = new System.Drawing.Size(104, 13);
            this.labelAutoDefog.TabIndex = 20;
            this.labelAutoDefog.Text = "Auto-Defog:";
            // 
            // groupBoxDisplay
            // 
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayDayOfWeekAnalog);
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayDateTimeAnalog);
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayCameraNameAnalog);
            this.groupBoxDisplay.Controls.Add(this.labelAnalog);
            this.groupBoxDisplay.Controls.Add(this.labelIp);
            this.groupBoxDisplay.Controls.Add(this.labelDisplayDayOfWeek);
            this.groupBoxDisplay.Controls.Add(this.labelDisplayDateTime);
            this.groupBoxDisplay.Controls.Add(this.labelDisplayCameraName);
            this.groupBoxDisplay.Controls.Add(this.comboBoxTimeFormat);
            this.groupBoxDisplay.Controls.Add(this.labelTimeFormat);
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayDayOfWeekIp);
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayDateTimeIp);
            this.groupBoxDisplay.Controls.Add(this.labelDateTimeFormat);
            this.groupBoxDisplay.Controls.Add(this.comboBoxDateFormat);
            this.groupBoxDisplay.Controls.Add(this.checkBoxDisplayCameraNameIp);
            this.groupBoxDisplay.Location = new System.Drawing.Point(37, 141);
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.Size = new System.Drawing.Size(292, 181);
            this.groupBoxDisplay.TabIndex = 1;
            this.groupBoxDisplay.TabStop = false;
            this.groupBoxDisplay.Text = "IP Overlay Settings";
            // 
            // checkBoxDisplayDayOfWeekAnalog
            // 
            this.checkBoxDisplayDayOfWeekAnalog.AutoEllipsis = true;
            this.checkBoxDisplayDayOfWeekAnalog.Location = new System.Drawing.Point(207, 87);
            this.checkBoxDisplayDayOfWeekAnalog.Name = "checkBoxDisplayDayOfWeekAnalog";
            this.checkBoxDisplayDayOfWeekAnalog.Size = new System.Drawing.Size(20, 17);
            this.checkBoxDisplayDayOfWeekAnalog.TabIndex = 104;
            this.checkBoxDisplayDayOfWeekAnalog.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayDateTimeAnalog
            // 
            this.checkBoxDisplayDateTimeAnalog.AutoEllipsis = true;
            this.checkBoxDisplayDateTimeAnalog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayDateTimeAnalog.Location = new System.Drawing.Point(207, 64);
            this.checkBoxDisplayDateTimeAnalog.Name = "checkBoxDisplayDateTimeAnalog";
            this.checkBoxDisplayDateTimeAnalog.Size = new System.Drawing.Size(20, 17);
            this.checkBoxDisplayDateTimeAnalog.TabIndex = 103;
            this.checkBoxDisplayDateTimeAnalog.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayCameraNameAnalog
            // 
            this.checkBoxDisplayCameraNameAnalog.AutoEllipsis = true;
            this.checkBoxDisplayCameraNameAnalog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayCameraNameAnalog.Location = new System.Drawing.Point(207, 41);
            this.checkBoxDisplayCameraNameAnalog.Name = "checkBoxDisplayCameraNameAnalog";
            this.checkBoxDisplayCameraNameAnalog.Size = new System.Drawing.Size(20, 17);
            this.checkBoxDisplayCameraNameAnalog.TabIndex = 102;
            this.checkBoxDisplayCameraNameAnalog.UseVisualStyleBackColor = true;
            // 
            // labelAnalog
            // 
            this.labelAnalog.AutoEllipsis = true;
            this.labelAnalog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAnalog.Location = new System.Drawing.Point(204, 16);
            this.labelAnalog.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAnalog.Name = "labelAnalog";
            this.labelAnalog.Size = new System.Drawing.Size(68, 13);
            this.labelAnalog.TabIndex = 101;
            this.labelAnalog.Text = "Analog";
            // 
            // labelIp
            // 
            this.labelIp.AutoEllipsis = true;
            this.labelIp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIp.Location = new System.Drawing.Point(155, 16);
            this.labelIp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelIp.Name = "labelIp";
            this.labelIp.Size = new System.Drawing.Size(37, 13);
            this.labelIp.TabIndex = 100;
            this.labelIp.Text = "IP";
            // 
            // labelDisplayDayOfWeek
            // 
            this.labelDisplayDayOfWeek.AutoEllipsis = true;
            this.labelDisplayDayOfWeek.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDisplayDayOfWeek.Location = new System.Drawing.Point(19, 88);
            this.labelDisplayDayOfWeek.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDisplayDayOfWeek.Name = "labelDisplayDayOfWeek";
            this.labelDisplayDayOfWeek.Size = new System.Drawing.Size(116, 13);
            this.labelDisplayDayOfWeek.TabIndex = 99;
            this.labelDisplayDayOfWeek.Text = "Display Day of Week:";
            // 
            // labelDisplayDateTime
            // 
            this.labelDisplayDateTime.AutoEllipsis = true;
            this.labelDisplayDateTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDisplayDateTime.Location = new System.Drawing.Point(19, 65);
            this.labelDisplayDateTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDisplayDateTime.Name = "labelDisplayDateTime";
            this.labelDisplayDateTime.Size = new System.Drawing.Size(129, 13);
            this.labelDisplayDateTime.TabIndex = 98;
            this.labelDisplayDateTime.Text = "Display Date and Time:";
            // 
            // labelDisplayCameraName
            // 
            this.labelDisplayCameraName.AutoEllipsis = true;
            this.labelDisplayCameraName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDisplayCameraName.Location = new System.Drawing.Point(19, 42);
            this.labelDisplayCameraName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDisplayCameraName.Name = "labelDisplayCameraName";
            this.labelDisplayCameraName.Size = new System.Drawing.Size(116, 13);
            this.labelDisplayCameraName.TabIndex = 97;
            this.labelDisplayCameraName.Text = "Display Camera Name:";
            // 
            // comboBoxTimeFormat
            // 
            this.comboBoxTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeFormat.FormattingEnabled = true;
            this.comboBoxTimeFormat.Location = new System.Drawing.Point(158, 147);
            this.comboBoxTimeFormat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
            this.comboBoxTimeFormat.Size = new System.Drawing.Size(125, 21);
            this.comboBoxTimeFormat.TabIndex = 4;
            // 
            // labelTimeFormat
            // 
            this.labelTimeFormat.AutoEllipsis = true;
            this.labelTimeFormat.Location = new System.Drawing.Point(19, 150);
            this.labelTimeFormat.Name = "labelTimeFormat";
            this.labelTimeFormat.Size = new System.Drawing.Size(100, 13);
            this.labelTimeFormat.TabIndex = 96;
            this.labelTimeFormat.Text = "Time Format";
            // 
            // checkBoxDisplayDayOfWeekIp
            // 
            this.checkBoxDisplayDayOfWeekIp.AutoEllipsis = true;
            this.checkBoxDisplayDayOfWeekIp.Location = new System.Drawing.Point(158, 87);
            this.checkBoxDisplayDayOfWeekIp.Name = "checkBoxDisplayDayOfWeekIp";
            this.checkBoxDisplayDayOfWeekIp.Size = new System.Drawing.Size(20, 17);
            this.checkBoxDisplayDayOfWeekIp.TabIndex = 2;
            this.checkBoxDisplayDayOfWeekIp.UseVisualStyleBackColor = true;
            // 
            // checkBoxDisplayDateTimeIp
            // 
            this.checkBoxDisplayDateTimeIp.AutoEllipsis = true;
            this.checkBoxDisplayDateTimeIp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayDateTimeIp.Location = new System.Drawing.Point(158, 64);
            this.checkBoxDisplayDateTimeIp.Name = "checkBoxDisplayDateTimeIp";
            this.checkBoxDisplayDateTimeIp.Size = new System.Drawing.Size(20, 17);
            this.checkBoxDisplayDateTimeIp.TabIndex = 1;
            this.checkBoxDisplayDateTimeIp.UseVisualStyleBackColor = true;
            // 
            // labelDateTimeFormat
            // 
            this.labelDateTimeFormat.AutoEllipsis = true;
            this.labelDateTimeFormat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDateTimeFormat.Location = new System.Drawing.Point(19, 118);
            this.labelDateTimeFormat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDateTimeFormat.Name = "labelDateTimeFormat";
            this.labelDateTimeFormat.Size = new System.Drawing.Size(100, 13);
            this.labelDateTimeFormat.TabIndex = 67;
            this.labelDateTimeFormat.Text = "Date Format:";
            // 
            // comboBoxDateFormat
            // 
            this.comboBoxDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDateFormat.FormattingEnabled = true;
            this.comboBoxDateFormat.Location = new System.Drawing.Point(158, 115);
            this.comboBoxDateFormat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxDateFormat.Name = "comboBoxDateFormat";
            this.comboBoxDateFormat.Size = new System.Drawing.Size(125, 21);
            this.comboBoxDateFormat.TabIndex = 3;
            // 
            // checkBoxDisplayCameraNameIp
            // 
            this.checkBoxDisplayCameraNameIp.AutoEllipsis = true;
            this.checkBoxDisplayCameraNameIp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxDisplayCameraNameIp.Location = new System.Drawing.Point(158, 41);
            this.checkBoxDisplayCameraNameIp.Name = "checkBoxDisplayCameraNameIp";
            this.checkBoxDisplayCameraNameIp.Size = new System.Drawing.Size(20, 17);
            this.checkBoxDisplayCameraNameIp.TabIndex = 0;
            this.checkBoxDisplayCameraNameIp.UseVisualStyleBackColor = true;
            // 
            // buttonClear
            // 
            this.buttonClear.AutoEllipsis = true;
            this.buttonClear.BackColor = System.Drawing.SystemColors.Control;
            this.buttonClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonClear.Location = new System.Drawing.Point(613, 543);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(73, 23);
            this.buttonClear.TabIndex = 7;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.AutoEllipsis = true;
            this.buttonSelectAll.BackColor = System.Drawing.SystemColors.Control;
            this.buttonSelectAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSelectAll.Location = new System.Drawing.Point(613, 514);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(73, 23);
            this.buttonSelectAll.TabIndex = 6;
            this.buttonSelectAll.Text = "Select All";
            this.buttonSelectAll.UseVisualStyleBackColor = true;
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonCopyTo
            // 
            this.buttonCopyTo.AutoEllipsis = true;
            this.buttonCopyTo.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCopyTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCopyTo.Location = new System.Drawing.Point(613, 485);
            this.buttonCopyTo.Name = "buttonCopyTo";
            this.buttonCopyTo.Size = new System.Drawing.Size(73, 23);
            this.buttonCopyTo.TabIndex = 5;
            this.buttonCopyTo.Text = "Copy";
            this.buttonCopyTo.UseVisualStyleBackColor = true;
            this.buttonCopyTo.Click += new System.EventHandler(this.buttonCopyTo_Click);
            // 
            // labelCameraCopyToDescription
            // 
            this.labelCameraCopyToDescription.AutoEllipsis = true;
            this.labelCameraCopyToDescription.Location = new System.Drawing.Point(34, 469);
            this.labelCameraCopyToDescription.Name = "labelCameraCopyToDescription";
            this.labelCameraCopyToDescription.Size = new System.Drawing.Size(569, 13);
            this.labelCameraCopyToDescription.TabIndex = 91;
            this.labelCameraCopyToDescription.Text = "Copy these camera settings to other cameras.";
            // 
            // labelCopyTo
            // 
            this.labelCopyTo.AutoEllipsis = true;
            this.labelCopyTo.BackColor = System.Drawing.Color.Transparent;
            this.labelCopyTo.Location = new System.Drawing.Point(73, 495);
            this.labelCopyTo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCopyTo.Name = "labelCopyTo";
            this.labelCopyTo.Size = new System.Drawing.Size(74, 13);
            this.labelCopyTo.TabIndex = 90;
            this.labelCopyTo.Text = "Copy to:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBoxCopyTo
            // 
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP16Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP15Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP14Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP13Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP12Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP11Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP10Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP09Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP08Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP07Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP06Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP05Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP04Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP03Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP02Video);
            this.groupBoxCopyTo.Controls.Add(this.checkBoxIP01Video);
            this.groupBoxCopyTo.Location = new System.Drawing.Point(155, 485);
            this.groupBoxCopyTo.Name = "groupBoxCopyTo";
            this.groupBoxCopyTo.Size = new System.Drawing.Size(448, 73);
            this.groupBoxCopyTo.TabIndex = 4;
            this.groupBoxCopyTo.TabStop = false;
            // 
            // checkBoxIP16Video
            // 
            this.checkBoxIP16Video.AutoEllipsis = true;
            this.checkBoxIP16Video.Location = new System.Drawing.Point(384, 42);
            this.checkBoxIP16Video.Name = "checkBoxIP16Video";
            this.checkBoxIP16Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP16Video.TabIndex = 15;
            this.checkBoxIP16Video.Tag = "15";
            this.checkBoxIP16Video.Text = "IP16";
            this.checkBoxIP16Video.UseVisualStyleBackColor = true;
            this.checkBoxIP16Video.Visible = false;
            // 
            // checkBoxIP15Video
            // 
            this.checkBoxIP15Video.AutoEllipsis = true;
            this.checkBoxIP15Video.Location = new System.Drawing.Point(333, 42);
            this.checkBoxIP15Video.Name = "checkBoxIP15Video";
            this.checkBoxIP15Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP15Video.TabIndex = 14;
            this.checkBoxIP15Video.Tag = "14";
            this.checkBoxIP15Video.Text = "IP15";
            this.checkBoxIP15Video.UseVisualStyleBackColor = true;
            this.checkBoxIP15Video.Visible = false;
            // 
            // checkBoxIP14Video
            // 
            this.checkBoxIP14Video.AutoEllipsis = true;
            this.checkBoxIP14Video.Location = new System.Drawing.Point(279, 42);
            this.checkBoxIP14Video.Name = "checkBoxIP14Video";
            this.checkBoxIP14Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP14Video.TabIndex = 13;
            this.checkBoxIP14Video.Tag = "13";
            this.checkBoxIP14Video.Text = "IP14";
            this.checkBoxIP14Video.UseVisualStyleBackColor = true;
            this.checkBoxIP14Video.Visible = false;
            // 
            // checkBoxIP13Video
            // 
            this.checkBoxIP13Video.AutoEllipsis = true;
            this.checkBoxIP13Video.Location = new System.Drawing.Point(225, 42);
            this.checkBoxIP13Video.Name = "checkBoxIP13Video";
            this.checkBoxIP13Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP13Video.TabIndex = 12;
            this.checkBoxIP13Video.Tag = "12";
            this.checkBoxIP13Video.Text = "IP13";
            this.checkBoxIP13Video.UseVisualStyleBackColor = true;
            this.checkBoxIP13Video.Visible = false;
            // 
            // checkBoxIP12Video
            // 
            this.checkBoxIP12Video.AutoEllipsis = true;
            this.checkBoxIP12Video.Location = new System.Drawing.Point(174, 42);
            this.checkBoxIP12Video.Name = "checkBoxIP12Video";
            this.checkBoxIP12Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP12Video.TabIndex = 11;
            this.checkBoxIP12Video.Tag = "11";
            this.checkBoxIP12Video.Text = "IP12";
            this.checkBoxIP12Video.UseVisualStyleBackColor = true;
            this.checkBoxIP12Video.Visible = false;
            // 
            // checkBoxIP11Video
            // 
            this.checkBoxIP11Video.AutoEllipsis = true;
            this.checkBoxIP11Video.Location = new System.Drawing.Point(121, 42);
            this.checkBoxIP11Video.Name = "checkBoxIP11Video";
            this.checkBoxIP11Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP11Video.TabIndex = 10;
            this.checkBoxIP11Video.Tag = "10";
            this.checkBoxIP11Video.Text = "IP11";
            this.checkBoxIP11Video.UseVisualStyleBackColor = true;
            this.checkBoxIP11Video.Visible = false;
            // 
            // checkBoxIP10Video
            // 
            this.checkBoxIP10Video.AutoEllipsis = true;
            this.checkBoxIP10Video.Location = new System.Drawing.Point(67, 42);
            this.checkBoxIP10Video.Name = "checkBoxIP10Video";
            this.checkBoxIP10Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP10Video.TabIndex = 9;
            this.checkBoxIP10Video.Tag = "9";
            this.checkBoxIP10Video.Text = "IP10";
            this.checkBoxIP10Video.UseVisualStyleBackColor = true;
            this.checkBoxIP10Video.Visible = false;
            // 
            // checkBoxIP09Video
            // 
            this.checkBoxIP09Video.AutoEllipsis = true;
            this.checkBoxIP09Video.Location = new System.Drawing.Point(13, 42);
            this.checkBoxIP09Video.Name = "checkBoxIP09Video";
            this.checkBoxIP09Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP09Video.TabIndex = 8;
            this.checkBoxIP09Video.Tag = "8";
            this.checkBoxIP09Video.Text = "IP09";
            this.checkBoxIP09Video.UseVisualStyleBackColor = true;
            this.checkBoxIP09Video.Visible = false;
            // 
            // checkBoxIP08Video
            // 
            this.checkBoxIP08Video.AutoEllipsis = true;
            this.checkBoxIP08Video.Location = new System.Drawing.Point(384, 19);
            this.checkBoxIP08Video.Name = "checkBoxIP08Video";
            this.checkBoxIP08Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP08Video.TabIndex = 7;
            this.checkBoxIP08Video.Tag = "7";
            this.checkBoxIP08Video.Text = "IP08";
            this.checkBoxIP08Video.UseVisualStyleBackColor = true;
            this.checkBoxIP08Video.Visible = false;
            // 
            // checkBoxIP07Video
            // 
            this.checkBoxIP07Video.AutoEllipsis = true;
            this.checkBoxIP07Video.Location = new System.Drawing.Point(333, 19);
            this.checkBoxIP07Video.Name = "checkBoxIP07Video";
            this.checkBoxIP07Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP07Video.TabIndex = 6;
            this.checkBoxIP07Video.Tag = "6";
            this.checkBoxIP07Video.Text = "IP07";
            this.checkBoxIP07Video.UseVisualStyleBackColor = true;
            this.checkBoxIP07Video.Visible = false;
            // 
            // checkBoxIP06Video
            // 
            this.checkBoxIP06Video.AutoEllipsis = true;
            this.checkBoxIP06Video.Location = new System.Drawing.Point(279, 19);
            this.checkBoxIP06Video.Name = "checkBoxIP06Video";
            this.checkBoxIP06Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP06Video.TabIndex = 5;
            this.checkBoxIP06Video.Tag = "5";
            this.checkBoxIP06Video.Text = "IP06";
            this.checkBoxIP06Video.UseVisualStyleBackColor = true;
            this.checkBoxIP06Video.Visible = false;
            // 
            // checkBoxIP05Video
            // 
            this.checkBoxIP05Video.AutoEllipsis = true;
            this.checkBoxIP05Video.Location = new System.Drawing.Point(225, 19);
            this.checkBoxIP05Video.Name = "checkBoxIP05Video";
            this.checkBoxIP05Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP05Video.TabIndex = 4;
            this.checkBoxIP05Video.Tag = "4";
            this.checkBoxIP05Video.Text = "IP05";
            this.checkBoxIP05Video.UseVisualStyleBackColor = true;
            this.checkBoxIP05Video.Visible = false;
            // 
            // checkBoxIP04Video
            // 
            this.checkBoxIP04Video.AutoEllipsis = true;
            this.checkBoxIP04Video.Location = new System.Drawing.Point(174, 19);
            this.checkBoxIP04Video.Name = "checkBoxIP04Video";
            this.checkBoxIP04Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP04Video.TabIndex = 3;
            this.checkBoxIP04Video.Tag = "3";
            this.checkBoxIP04Video.Text = "IP04";
            this.checkBoxIP04Video.UseVisualStyleBackColor = true;
            this.checkBoxIP04Video.Visible = false;
            // 
            // checkBoxIP03Video
            // 
            this.checkBoxIP03Video.AutoEllipsis = true;
            this.checkBoxIP03Video.Location = new System.Drawing.Point(121, 19);
            this.checkBoxIP03Video.Name = "checkBoxIP03Video";
            this.checkBoxIP03Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP03Video.TabIndex = 2;
            this.checkBoxIP03Video.Tag = "2";
            this.checkBoxIP03Video.Text = "IP03";
            this.checkBoxIP03Video.UseVisualStyleBackColor = true;
            this.checkBoxIP03Video.Visible = false;
            // 
            // checkBoxIP02Video
            // 
            this.checkBoxIP02Video.AutoEllipsis = true;
            this.checkBoxIP02Video.Location = new System.Drawing.Point(67, 19);
            this.checkBoxIP02Video.Name = "checkBoxIP02Video";
            this.checkBoxIP02Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP02Video.TabIndex = 1;
            this.checkBoxIP02Video.Tag = "1";
            this.checkBoxIP02Video.Text = "IP02";
            this.checkBoxIP02Video.UseVisualStyleBackColor = true;
            this.checkBoxIP02Video.Visible = false;
            // 
            // checkBoxIP01Video
            // 
            this.checkBoxIP01Video.AutoEllipsis = true;
            this.checkBoxIP01Video.Location = new System.Drawing.Point(13, 19);
            this.checkBoxIP01Video.Name = "checkBoxIP01Video";
            this.checkBoxIP01Video.Size = new System.Drawing.Size(48, 17);
            this.checkBoxIP01Video.TabIndex = 0;
            this.checkBoxIP01Video.Tag = "0";
            this.checkBoxIP01Video.Text = "IP01";
            this.checkBoxIP01Video.UseVisualStyleBackColor = true;
            this.checkBoxIP01Video.Visible = false;
            // 
            // buttonResetCamera
            // 
            this.buttonResetCamera.Location = new System.Drawing.Point(36, 579);
            this.buttonResetCamera.Name = "buttonResetCamera";
            this.buttonResetCamera.Size = new System.Drawing.Size(82, 23);
            this.buttonResetCamera.TabIndex = 92;
            this.buttonResetCamera.Text = "Reset";
            this.buttonResetCamera.UseVisualStyleBackColor = true;
            this.buttonResetCamera.Click += new System.EventHandler(this.buttonResetCamera_Click);
            // 
            // Mv7000DeviceConfigurationCameraUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonResetCamera);
            this.Controls.Add(this.groupBoxCopyTo);
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.groupBoxDisplay);
            this.Controls.Add(this.buttonSelectAll);
            this.Controls.Add(this.groupBoxVideoSettings);
            this.Controls.Add(this.groupBoxRecordingSettings);
            this.Controls.Add(this.buttonCopyTo);
            this.Controls.Add(this.labelCameraCopyToDescription);
            this.Controls.Add(this.groupBoxCameraSettings);
            this.Controls.Add(this.labelCopyTo);
            this.Name = "Mv7000DeviceConfigurationCameraUi";
            this.Size = new System.Drawing.Size(755, 623);
            this.Load += new System.EventHandler(this.Mv7000DeviceConfigurationCameraUi_Load);
            this.groupBoxCameraSettings.ResumeLayout(false);
            this.groupBoxCameraSettings.PerformLayout();
            this.groupBoxRecordingSettings.ResumeLayout(false);
            this.groupBoxRecordingSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSubCustomMaxBitrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlmCustomeMaxBitrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomMaxBitrate)).EndInit();
            this.groupBoxVideoSettings.ResumeLayout(false);
            this.groupBoxVideoSettings.PerformLayout();
            this.groupBoxDisplay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxCopyTo.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxCameraSettings;
		private System.Windows.Forms.GroupBox groupBoxRecordingSettings;
		private System.Windows.Forms.Label labelCamera;
		private System.Windows.Forms.ComboBox comboBoxCamera;

		private System.Windows.Forms.CheckBox checkBoxCameraEnable;
		private System.Windows.Forms.Label labelPrimaryStream;
		private System.Windows.Forms.Label labelSecondaryStream;
		private System.Windows.Forms.Label labelAlarmStream;
		private System.Windows.Forms.CheckBox checkBoxSecondarystreamRecordAudio;
		private System.Windows.Forms.CheckBox checkBoxAlarmstreamRecordAudio;
		private System.Windows.Forms.CheckBox checkBoxPrimarystreamRecordAudio;
		private System.Windows.Forms.Label labelAudio;
		private System.Windows.Forms.ComboBox comboBoxAlarmstreamFramerate;
		private System.Windows.Forms.ComboBox comboBoxPrimarystreamFramerate;
		private System.Windows.Forms.Label labelFramerate;
		private System.Windows.Forms.ComboBox comboBoxSecondarystreamResolution;
		private System.Windows.Forms.ComboBox comboBoxAlarmstreamResolution;
		private System.Windows.Forms.ComboBox comboBoxPrimarystreamResolution;
		private System.Windows.Forms.Label labelResolution;
		private System.Windows.Forms.ComboBox comboBoxSecondarystreamFramerate;
		private System.Windows.Forms.ComboBox comboBoxSecondarystreamBitRateType;
		private System.Windows.Forms.ComboBox comboBoxAlarmstreamBitRateType;
		private System.Windows.Forms.ComboBox comboBoxPrimarystreamBitRateType;
		private System.Windows.Forms.Label labelBitRateType;
		private System.Windows.Forms.ComboBox comboBoxSecondaryStreamMaxBitRate;
		private System.Windows.Forms.ComboBox comboBoxAlarmstreamMaxBitrate;
		private System.Windows.Forms.ComboBox comboBoxPrimarystreamMaxBitrate;
		private System.Windows.Forms.Label labelMaxBitRate;
		protected System.Windows.Forms.GroupBox groupBoxVideoSettings;
		protected System.Windows.Forms.Label labelIrMode;
		protected System.Windows.Forms.Label labelAutoDefog;
		protected System.Windows.Forms.GroupBox groupBoxDisplay;
		protected System.Windows.Forms.Label labelTimeFormat;
		protected System.Windows.Forms.CheckBox checkBoxDisplayDayOfWeekIp;
		protected System.Windows.Forms.CheckBox checkBoxDisplayDateTimeIp;
		protected System.Windows.Forms.Label labelDateTimeFormat;
		protected System.Windows.Forms.ComboBox comboBoxDateFormat;
		protected System.Windows.Forms.CheckBox checkBoxDisplayCameraNameIp;
		protected System.Windows.Forms.Button buttonClear;
		protected System.Windows.Forms.Button buttonSelectAll;
		protected System.Windows.Forms.Button buttonCopyTo;
		protected System.Windows.Forms.Label labelCameraCopyToDescription;
		protected System.Windows.Forms.Label labelCopyTo;
		protected System.Windows.Forms.Label labelChannelTitle;
		protected System.Windows.Forms.Label labelIpAddress;
		protected System.Windows.Forms.TextBox textBoxIpAddress;
		protected System.Windows.Forms.TextBox textBoxTitle;
		protected System.Windows.Forms.ComboBox comboBoxTimeFormat;
		private System.Windows.Forms.ErrorProvider errorProvider;
		protected System.Windows.Forms.GroupBox groupBoxCopyTo;
		private System.Windows.Forms.CheckBox checkBoxIP16Video;
		private System.Windows.Forms.CheckBox checkBoxIP15Video;
		private System.Windows.Forms.CheckBox checkBoxIP14Video;
		private System.Windows.Forms.CheckBox checkBoxIP13Video;
		private System.Windows.Forms.CheckBox checkBoxIP12Video;
		private System.Windows.Forms.CheckBox checkBoxIP11Video;
		private System.Windows.Forms.CheckBox checkBoxIP10Video;
		private System.Windows.Forms.CheckBox checkBoxIP09Video;
		private System.Windows.Forms.CheckBox checkBoxIP08Video;
		private System.Windows.Forms.CheckBox checkBoxIP07Video;
		private System.Windows.Forms.CheckBox checkBoxIP06Video;
		private System.Windows.Forms.CheckBox checkBoxIP05Video;
		private System.Windows.Forms.CheckBox checkBoxIP04Video;
		private System.Windows.Forms.CheckBox checkBoxIP03Video;
		private System.Windows.Forms.CheckBox checkBoxIP02Video;
		private System.Windows.Forms.CheckBox checkBoxIP01Video;
		protected System.Windows.Forms.NumericUpDown numericUpDownSubCustomMaxBitrate;
		protected System.Windows.Forms.NumericUpDown numericUpDownAlmCustomeMaxBitrate;
		protected System.Windows.Forms.NumericUpDown numericUpDownCustomMaxBitrate;
        private System.Windows.Forms.CheckBox checkBoxRecordPrimary;
        private System.Windows.Forms.Label labelRecord;
        private System.Windows.Forms.CheckBox checkBoxDayNight;
        private System.Windows.Forms.CheckBox checkBoxAutoDefog;
        private System.Windows.Forms.CheckBox checkBoxIrMode;
        protected System.Windows.Forms.Label labelDayNight;
        protected System.Windows.Forms.TextBox textBoxFirmware;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TextBox textBoxModel;
        protected System.Windows.Forms.Label labelModel;
        protected System.Windows.Forms.TextBox textBoxManufacturer;
        protected System.Windows.Forms.Label labelMake;
        private System.Windows.Forms.CheckBox checkBoxRecordSecondary;
        protected System.Windows.Forms.ComboBox comboBoxImageAdjustModes;
        protected System.Windows.Forms.Label labelImageAdjust;
        private System.Windows.Forms.ComboBox comboBoxIpcMode;
        protected System.Windows.Forms.Label labelIpcMode;
        private System.Windows.Forms.Label labelCustomBitRate;
        private System.Windows.Forms.Button buttonResetCamera;
        protected System.Windows.Forms.CheckBox checkBoxDisplayDayOfWeekAnalog;
        protected System.Windows.Forms.CheckBox checkBoxDisplayDateTimeAnalog;
        protected System.Windows.Forms.CheckBox checkBoxDisplayCameraNameAnalog;
        protected System.Windows.Forms.Label labelAnalog;
        protected System.Windows.Forms.Label labelIp;
        protected System.Windows.Forms.Label labelDisplayDayOfWeek;
        protected System.Windows.Forms.Label labelDisplayDateTime;
        protected System.Windows.Forms.Label labelDisplayCameraName;
    }
}
