namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceSystem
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
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.labelFirmwareVersionValue = new System.Windows.Forms.Label();
            this.labelEncoderVersion = new System.Windows.Forms.Label();
            this.labelEncoderVersionValue = new System.Windows.Forms.Label();
            this.labelSerialNumber = new System.Windows.Forms.Label();
            this.labelSerialNumberValue = new System.Windows.Forms.Label();
            this.labelDeviceTime = new System.Windows.Forms.Label();
            this.dateTimePickerDeviceTime = new System.Windows.Forms.DateTimePicker();
            this.labelInputAlarmsCount = new System.Windows.Forms.Label();
            this.labelInputAlarmsCountValue = new System.Windows.Forms.Label();
            this.labelOutputAlarmsCount = new System.Windows.Forms.Label();
            this.labelOutputAlarmsCountValue = new System.Windows.Forms.Label();
            this.labelHardDrivesCount = new System.Windows.Forms.Label();
            this.labelHardDrivesCountValue = new System.Windows.Forms.Label();
            this.labelDvrId = new System.Windows.Forms.Label();
            this.numericUpDownDeviceId = new System.Windows.Forms.NumericUpDown();
            this.checkBoxCircularRecording = new System.Windows.Forms.CheckBox();
            this.checkBoxDstEnable = new System.Windows.Forms.CheckBox();
            this.labelDstStartOn = new System.Windows.Forms.Label();
            this.comboBoxDstStartOnMonth = new System.Windows.Forms.ComboBox();
            this.labelDstStartOnWeek = new System.Windows.Forms.Label();
            this.comboBoxDstStartOnWeek = new System.Windows.Forms.ComboBox();
            this.labelDstStartOnDay = new System.Windows.Forms.Label();
            this.comboBoxDstStartOnDay = new System.Windows.Forms.ComboBox();
            this.labelDstStartOnHour = new System.Windows.Forms.Label();
            this.numericUpDownDstStartOnHour = new System.Windows.Forms.NumericUpDown();
            this.labelDstStartOnMinute = new System.Windows.Forms.Label();
            this.numericUpDownDstStartOnMinute = new System.Windows.Forms.NumericUpDown();
            this.labelDstEndOn = new System.Windows.Forms.Label();
            this.comboBoxDstEndOnMonth = new System.Windows.Forms.ComboBox();
            this.labelDstEndOnWeek = new System.Windows.Forms.Label();
            this.comboBoxDstEndOnWeek = new System.Windows.Forms.ComboBox();
            this.labelDstEndOnDay = new System.Windows.Forms.Label();
            this.comboBoxDstEndOnDay = new System.Windows.Forms.ComboBox();
            this.labelDstEndOnHour = new System.Windows.Forms.Label();
            this.numericUpDownDstEndOnHour = new System.Windows.Forms.NumericUpDown();
            this.labelDstEndOnMinute = new System.Windows.Forms.Label();
            this.numericUpDownDstEndOnMinute = new System.Windows.Forms.NumericUpDown();
            this.labelDstBias = new System.Windows.Forms.Label();
            this.comboBoxDstBiasMinute = new System.Windows.Forms.ComboBox();
            this.labelDstBiasMinutes = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelRs232BaudRate = new System.Windows.Forms.Label();
            this.comboBoxRs232BaudRate = new System.Windows.Forms.ComboBox();
            this.labelRs232DataBits = new System.Windows.Forms.Label();
            this.comboBoxRs232DataBits = new System.Windows.Forms.ComboBox();
            this.labelRs232StopBits = new System.Windows.Forms.Label();
            this.comboBoxRs232StopBits = new System.Windows.Forms.ComboBox();
            this.labelRs232Parity = new System.Windows.Forms.Label();
            this.comboBoxRs232Parity = new System.Windows.Forms.ComboBox();
            this.labelRs232FlowControl = new System.Windows.Forms.Label();
            this.comboBoxRs232FlowControl = new System.Windows.Forms.ComboBox();
            this.labelRs232WorkMode = new System.Windows.Forms.Label();
            this.comboBoxRs232WorkMode = new System.Windows.Forms.ComboBox();
            this.checkBoxRs232PosTextOverlayEnable = new System.Windows.Forms.CheckBox();
            this.labelRebootRequiredAsterisk2 = new System.Windows.Forms.Label();
            this.labelRs232PosProtocol = new System.Windows.Forms.Label();
            this.comboBoxRs232PosProtocol = new System.Windows.Forms.ComboBox();
            this.labelRs485Channel = new System.Windows.Forms.Label();
            this.comboBoxRs485Channel = new System.Windows.Forms.ComboBox();
            this.labelRs485BaudRate = new System.Windows.Forms.Label();
            this.comboBoxRs485BaudRate = new System.Windows.Forms.ComboBox();
            this.labelRs485DataBits = new System.Windows.Forms.Label();
            this.comboBoxRs485DataBits = new System.Windows.Forms.ComboBox();
            this.labelRs485StopBits = new System.Windows.Forms.Label();
            this.comboBoxRs485StopBits = new System.Windows.Forms.ComboBox();
            this.labelRs485Parity = new System.Windows.Forms.Label();
            this.comboBoxRs485Parity = new System.Windows.Forms.ComboBox();
            this.labelRs485FlowControl = new System.Windows.Forms.Label();
            this.comboBoxRs485FlowControl = new System.Windows.Forms.ComboBox();
            this.labelRs485Address = new System.Windows.Forms.Label();
            this.numericUpDownRs485Address = new System.Windows.Forms.NumericUpDown();
            this.groupBoxSystemInformation = new System.Windows.Forms.GroupBox();
            this.groupBoxDst = new System.Windows.Forms.GroupBox();
            this.groupBoxRs232 = new System.Windows.Forms.GroupBox();
            this.groupBoxRs485 = new System.Windows.Forms.GroupBox();
            this.groupBoxSystemInformation.SuspendLayout();
            this.groupBoxDst.SuspendLayout();
            this.groupBoxRs232.SuspendLayout();
            this.groupBoxRs485.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRs485Address)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSystemInformation
            // 
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareVersion);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareVersionValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelEncoderVersion);
            this.groupBoxSystemInformation.Controls.Add(this.labelEncoderVersionValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelSerialNumber);
            this.groupBoxSystemInformation.Controls.Add(this.labelSerialNumberValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelInputAlarmsCount);
            this.groupBoxSystemInformation.Controls.Add(this.labelInputAlarmsCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelOutputAlarmsCount);
            this.groupBoxSystemInformation.Controls.Add(this.labelOutputAlarmsCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDrivesCount);
            this.groupBoxSystemInformation.Controls.Add(this.labelHardDrivesCountValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDvrId);
            this.groupBoxSystemInformation.Controls.Add(this.numericUpDownDeviceId);
            this.groupBoxSystemInformation.Controls.Add(this.checkBoxCircularRecording);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceTime);
            this.groupBoxSystemInformation.Controls.Add(this.dateTimePickerDeviceTime);
            this.groupBoxSystemInformation.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            this.groupBoxSystemInformation.Size = new System.Drawing.Size(460, 232);
            this.groupBoxSystemInformation.TabIndex = 15;
            this.groupBoxSystemInformation.TabStop = false;
            this.groupBoxSystemInformation.Text = "System information";
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.AutoSize = true;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(12, 25);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(120, 13);
            this.labelFirmwareVersion.TabIndex = 0;
            this.labelFirmwareVersion.Text = "Firmware version";
            // 
            // labelFirmwareVersionValue
            // 
            this.labelFirmwareVersionValue.AutoSize = true;
            this.labelFirmwareVersionValue.Location = new System.Drawing.Point(148, 25);
            this.labelFirmwareVersionValue.Name = "labelFirmwareVersionValue";
            this.labelFirmwareVersionValue.Size = new System.Drawing.Size(120, 13);
            this.labelFirmwareVersionValue.TabIndex = 1;
            this.labelFirmwareVersionValue.Text = "-";
            // 
            // labelEncoderVersion
            // 
            this.labelEncoderVersion.AutoSize = true;
            this.labelEncoderVersion.Location = new System.Drawing.Point(12, 49);
            this.labelEncoderVersion.Name = "labelEncoderVersion";
            this.labelEncoderVersion.Size = new System.Drawing.Size(120, 13);
            this.labelEncoderVersion.TabIndex = 2;
            this.labelEncoderVersion.Text = "Encoder version";
            // 
            // labelEncoderVersionValue
            // 
            this.labelEncoderVersionValue.AutoSize = true;
            this.labelEncoderVersionValue.Location = new System.Drawing.Point(148, 49);
            this.labelEncoderVersionValue.Name = "labelEncoderVersionValue";
            this.labelEncoderVersionValue.Size = new System.Drawing.Size(120, 13);
            this.labelEncoderVersionValue.TabIndex = 3;
            this.labelEncoderVersionValue.Text = "-";
            // 
            // labelSerialNumber
            // 
            this.labelSerialNumber.AutoSize = true;
            this.labelSerialNumber.Location = new System.Drawing.Point(12, 73);
            this.labelSerialNumber.Name = "labelSerialNumber";
            this.labelSerialNumber.Size = new System.Drawing.Size(120, 13);
            this.labelSerialNumber.TabIndex = 4;
            this.labelSerialNumber.Text = "Serial number";
            // 
            // labelSerialNumberValue
            // 
            this.labelSerialNumberValue.AutoSize = true;
            this.labelSerialNumberValue.Location = new System.Drawing.Point(148, 73);
            this.labelSerialNumberValue.Name = "labelSerialNumberValue";
            this.labelSerialNumberValue.Size = new System.Drawing.Size(120, 13);
            this.labelSerialNumberValue.TabIndex = 5;
            this.labelSerialNumberValue.Text = "-";
            // 
            // labelDeviceTime
            // 
            this.labelDeviceTime.AutoSize = true;
            this.labelDeviceTime.Location = new System.Drawing.Point(280, 25);
            this.labelDeviceTime.Name = "labelDeviceTime";
            this.labelDeviceTime.Size = new System.Drawing.Size(120, 13);
            this.labelDeviceTime.Text = "Device time";
            // 
            // dateTimePickerDeviceTime
            // 
            this.dateTimePickerDeviceTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePickerDeviceTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerDeviceTime.Location = new System.Drawing.Point(280, 45);
            this.dateTimePickerDeviceTime.Name = "dateTimePickerDeviceTime";
            this.dateTimePickerDeviceTime.Size = new System.Drawing.Size(165, 21);
            this.dateTimePickerDeviceTime.TabIndex = 20;
            // 
            // labelInputAlarmsCount
            // 
            this.labelInputAlarmsCount.AutoSize = true;
            this.labelInputAlarmsCount.Location = new System.Drawing.Point(12, 97);
            this.labelInputAlarmsCount.Name = "labelInputAlarmsCount";
            this.labelInputAlarmsCount.Size = new System.Drawing.Size(120, 13);
            this.labelInputAlarmsCount.TabIndex = 6;
            this.labelInputAlarmsCount.Text = "Alarm inputs";
            // 
            // labelInputAlarmsCountValue
            // 
            this.labelInputAlarmsCountValue.AutoSize = true;
            this.labelInputAlarmsCountValue.Location = new System.Drawing.Point(148, 97);
            this.labelInputAlarmsCountValue.Name = "labelInputAlarmsCountValue";
            this.labelInputAlarmsCountValue.Size = new System.Drawing.Size(120, 13);
            this.labelInputAlarmsCountValue.TabIndex = 7;
            this.labelInputAlarmsCountValue.Text = "-";
            // 
            // labelOutputAlarmsCount
            // 
            this.labelOutputAlarmsCount.AutoSize = true;
            this.labelOutputAlarmsCount.Location = new System.Drawing.Point(12, 121);
            this.labelOutputAlarmsCount.Name = "labelOutputAlarmsCount";
            this.labelOutputAlarmsCount.Size = new System.Drawing.Size(120, 13);
            this.labelOutputAlarmsCount.TabIndex = 8;
            this.labelOutputAlarmsCount.Text = "Alarm outputs";
            // 
            // labelOutputAlarmsCountValue
            // 
            this.labelOutputAlarmsCountValue.AutoSize = true;
            this.labelOutputAlarmsCountValue.Location = new System.Drawing.Point(148, 121);
            this.labelOutputAlarmsCountValue.Name = "labelOutputAlarmsCountValue";
            this.labelOutputAlarmsCountValue.Size = new System.Drawing.Size(120, 13);
            this.labelOutputAlarmsCountValue.TabIndex = 9;
            this.labelOutputAlarmsCountValue.Text = "-";
            // 
            // labelHardDrivesCount
            // 
            this.labelHardDrivesCount.AutoSize = true;
            this.labelHardDrivesCount.Location = new System.Drawing.Point(12, 145);
            this.labelHardDrivesCount.Name = "labelHardDrivesCount";
            this.labelHardDrivesCount.Size = new System.Drawing.Size(120, 13);
            this.labelHardDrivesCount.TabIndex = 10;
            this.labelHardDrivesCount.Text = "Hard drives";
            // 
            // labelHardDrivesCountValue
            // 
            this.labelHardDrivesCountValue.AutoSize = true;
            this.labelHardDrivesCountValue.Location = new System.Drawing.Point(148, 145);
            this.labelHardDrivesCountValue.Name = "labelHardDrivesCountValue";
            this.labelHardDrivesCountValue.Size = new System.Drawing.Size(120, 13);
            this.labelHardDrivesCountValue.TabIndex = 11;
            this.labelHardDrivesCountValue.Text = "-";
            // 
            // labelDvrId
            // 
            this.labelDvrId.AutoSize = true;
            this.labelDvrId.Location = new System.Drawing.Point(12, 169);
            this.labelDvrId.Name = "labelDvrId";
            this.labelDvrId.Size = new System.Drawing.Size(120, 13);
            this.labelDvrId.TabIndex = 12;
            this.labelDvrId.Text = "Device id";
            // 
            // numericUpDownDeviceId
            // 
            this.numericUpDownDeviceId.Location = new System.Drawing.Point(148, 166);
            this.numericUpDownDeviceId.Name = "numericUpDownDeviceId";
            this.numericUpDownDeviceId.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownDeviceId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownDeviceId.TabIndex = 13;
            // 
            // checkBoxCircularRecording
            // 
            this.checkBoxCircularRecording.AutoSize = true;
            this.checkBoxCircularRecording.Location = new System.Drawing.Point(12, 196);
            this.checkBoxCircularRecording.Name = "checkBoxCircularRecording";
            this.checkBoxCircularRecording.Size = new System.Drawing.Size(200, 21);
            this.checkBoxCircularRecording.TabIndex = 14;
            this.checkBoxCircularRecording.Text = "Circular recording";
            this.checkBoxCircularRecording.UseVisualStyleBackColor = true;
            // 
            // groupBoxDst
            // 
            this.groupBoxDst.Controls.Add(this.checkBoxDstEnable);
            this.groupBoxDst.Controls.Add(this.labelDstStartOn);
            this.groupBoxDst.Controls.Add(this.comboBoxDstStartOnMonth);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnWeek);
            this.groupBoxDst.Controls.Add(this.comboBoxDstStartOnWeek);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnDay);
            this.groupBoxDst.Controls.Add(this.comboBoxDstStartOnDay);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnHour);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstStartOnHour);
            this.groupBoxDst.Controls.Add(this.labelDstStartOnMinute);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstStartOnMinute);
            this.groupBoxDst.Controls.Add(this.labelDstEndOn);
            this.groupBoxDst.Controls.Add(this.comboBoxDstEndOnMonth);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnWeek);
            this.groupBoxDst.Controls.Add(this.comboBoxDstEndOnWeek);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnDay);
            this.groupBoxDst.Controls.Add(this.comboBoxDstEndOnDay);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnHour);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstEndOnHour);
            this.groupBoxDst.Controls.Add(this.labelDstEndOnMinute);
            this.groupBoxDst.Controls.Add(this.numericUpDownDstEndOnMinute);
            this.groupBoxDst.Controls.Add(this.labelDstBias);
            this.groupBoxDst.Controls.Add(this.comboBoxDstBiasMinute);
            this.groupBoxDst.Controls.Add(this.labelDstBiasMinutes);
            this.groupBoxDst.Controls.Add(this.label1);
            this.groupBoxDst.Location = new System.Drawing.Point(12, 252);
            this.groupBoxDst.Name = "groupBoxDst";
            this.groupBoxDst.Size = new System.Drawing.Size(460, 388);
            this.groupBoxDst.TabIndex = 40;
            this.groupBoxDst.TabStop = false;
            this.groupBoxDst.Text = "Daylight saving time";
            // 
            // checkBoxDstEnable
            // 
            this.checkBoxDstEnable.AutoSize = true;
            this.checkBoxDstEnable.Location = new System.Drawing.Point(12, 22);
            this.checkBoxDstEnable.Name = "checkBoxDstEnable";
            this.checkBoxDstEnable.Size = new System.Drawing.Size(200, 21);
            this.checkBoxDstEnable.TabIndex = 16;
            this.checkBoxDstEnable.Text = "Daylight savings";
            this.checkBoxDstEnable.UseVisualStyleBackColor = true;
            this.checkBoxDstEnable.CheckedChanged += new System.EventHandler(this.checkBoxDstEnable_CheckedChanged);
            // 
            // labelDstStartOn
            // 
            this.labelDstStartOn.AutoSize = true;
            this.labelDstStartOn.Location = new System.Drawing.Point(12, 53);
            this.labelDstStartOn.Name = "labelDstStartOn";
            this.labelDstStartOn.Size = new System.Drawing.Size(120, 13);
            this.labelDstStartOn.TabIndex = 17;
            this.labelDstStartOn.Text = "Start on";
            // 
            // comboBoxDstStartOnMonth
            // 
            this.comboBoxDstStartOnMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartOnMonth.Location = new System.Drawing.Point(148, 50);
            this.comboBoxDstStartOnMonth.Name = "comboBoxDstStartOnMonth";
            this.comboBoxDstStartOnMonth.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstStartOnMonth.TabIndex = 18;
            // 
            // labelDstStartOnWeek
            // 
            this.labelDstStartOnWeek.AutoSize = true;
            this.labelDstStartOnWeek.Location = new System.Drawing.Point(12, 83);
            this.labelDstStartOnWeek.Name = "labelDstStartOnWeek";
            this.labelDstStartOnWeek.Size = new System.Drawing.Size(120, 13);
            this.labelDstStartOnWeek.TabIndex = 19;
            this.labelDstStartOnWeek.Text = "Week";
            // 
            // comboBoxDstStartOnWeek
            // 
            this.comboBoxDstStartOnWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartOnWeek.Location = new System.Drawing.Point(148, 80);
            this.comboBoxDstStartOnWeek.Name = "comboBoxDstStartOnWeek";
            this.comboBoxDstStartOnWeek.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstStartOnWeek.TabIndex = 20;
            // 
            // labelDstStartOnDay
            // 
            this.labelDstStartOnDay.AutoSize = true;
            this.labelDstStartOnDay.Location = new System.Drawing.Point(12, 113);
            this.labelDstStartOnDay.Name = "labelDstStartOnDay";
            this.labelDstStartOnDay.Size = new System.Drawing.Size(120, 13);
            this.labelDstStartOnDay.TabIndex = 21;
            this.labelDstStartOnDay.Text = "Day";
            // 
            // comboBoxDstStartOnDay
            // 
            this.comboBoxDstStartOnDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstStartOnDay.Location = new System.Drawing.Point(148, 110);
            this.comboBoxDstStartOnDay.Name = "comboBoxDstStartOnDay";
            this.comboBoxDstStartOnDay.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstStartOnDay.TabIndex = 22;
            // 
            // labelDstStartOnHour
            // 
            this.labelDstStartOnHour.AutoSize = true;
            this.labelDstStartOnHour.Location = new System.Drawing.Point(12, 143);
            this.labelDstStartOnHour.Name = "labelDstStartOnHour";
            this.labelDstStartOnHour.Size = new System.Drawing.Size(120, 13);
            this.labelDstStartOnHour.TabIndex = 23;
            this.labelDstStartOnHour.Text = "Hour";
            // 
            // numericUpDownDstStartOnHour
            // 
            this.numericUpDownDstStartOnHour.Location = new System.Drawing.Point(148, 140);
            this.numericUpDownDstStartOnHour.Name = "numericUpDownDstStartOnHour";
            this.numericUpDownDstStartOnHour.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownDstStartOnHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownDstStartOnHour.TabIndex = 24;
            // 
            // labelDstStartOnMinute
            // 
            this.labelDstStartOnMinute.AutoSize = true;
            this.labelDstStartOnMinute.Location = new System.Drawing.Point(12, 173);
            this.labelDstStartOnMinute.Name = "labelDstStartOnMinute";
            this.labelDstStartOnMinute.Size = new System.Drawing.Size(120, 13);
            this.labelDstStartOnMinute.TabIndex = 25;
            this.labelDstStartOnMinute.Text = "Minute";
            // 
            // numericUpDownDstStartOnMinute
            // 
            this.numericUpDownDstStartOnMinute.Location = new System.Drawing.Point(148, 170);
            this.numericUpDownDstStartOnMinute.Name = "numericUpDownDstStartOnMinute";
            this.numericUpDownDstStartOnMinute.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownDstStartOnMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownDstStartOnMinute.TabIndex = 26;
            // 
            // labelDstEndOn
            // 
            this.labelDstEndOn.AutoSize = true;
            this.labelDstEndOn.Location = new System.Drawing.Point(12, 203);
            this.labelDstEndOn.Name = "labelDstEndOn";
            this.labelDstEndOn.Size = new System.Drawing.Size(120, 13);
            this.labelDstEndOn.TabIndex = 27;
            this.labelDstEndOn.Text = "End on";
            // 
            // comboBoxDstEndOnMonth
            // 
            this.comboBoxDstEndOnMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndOnMonth.Location = new System.Drawing.Point(148, 200);
            this.comboBoxDstEndOnMonth.Name = "comboBoxDstEndOnMonth";
            this.comboBoxDstEndOnMonth.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstEndOnMonth.TabIndex = 28;
            // 
            // labelDstEndOnWeek
            // 
            this.labelDstEndOnWeek.AutoSize = true;
            this.labelDstEndOnWeek.Location = new System.Drawing.Point(12, 233);
            this.labelDstEndOnWeek.Name = "labelDstEndOnWeek";
            this.labelDstEndOnWeek.Size = new System.Drawing.Size(120, 13);
            this.labelDstEndOnWeek.TabIndex = 29;
            this.labelDstEndOnWeek.Text = "Week";
            // 
            // comboBoxDstEndOnWeek
            // 
            this.comboBoxDstEndOnWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndOnWeek.Location = new System.Drawing.Point(148, 230);
            this.comboBoxDstEndOnWeek.Name = "comboBoxDstEndOnWeek";
            this.comboBoxDstEndOnWeek.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstEndOnWeek.TabIndex = 30;
            // 
            // labelDstEndOnDay
            // 
            this.labelDstEndOnDay.AutoSize = true;
            this.labelDstEndOnDay.Location = new System.Drawing.Point(12, 263);
            this.labelDstEndOnDay.Name = "labelDstEndOnDay";
            this.labelDstEndOnDay.Size = new System.Drawing.Size(120, 13);
            this.labelDstEndOnDay.TabIndex = 31;
            this.labelDstEndOnDay.Text = "Day";
            // 
            // comboBoxDstEndOnDay
            // 
            this.comboBoxDstEndOnDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstEndOnDay.Location = new System.Drawing.Point(148, 260);
            this.comboBoxDstEndOnDay.Name = "comboBoxDstEndOnDay";
            this.comboBoxDstEndOnDay.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstEndOnDay.TabIndex = 32;
            // 
            // labelDstEndOnHour
            // 
            this.labelDstEndOnHour.AutoSize = true;
            this.labelDstEndOnHour.Location = new System.Drawing.Point(12, 293);
            this.labelDstEndOnHour.Name = "labelDstEndOnHour";
            this.labelDstEndOnHour.Size = new System.Drawing.Size(120, 13);
            this.labelDstEndOnHour.TabIndex = 33;
            this.labelDstEndOnHour.Text = "Hour";
            // 
            // numericUpDownDstEndOnHour
            // 
            this.numericUpDownDstEndOnHour.Location = new System.Drawing.Point(148, 290);
            this.numericUpDownDstEndOnHour.Name = "numericUpDownDstEndOnHour";
            this.numericUpDownDstEndOnHour.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownDstEndOnHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numericUpDownDstEndOnHour.TabIndex = 34;
            // 
            // labelDstEndOnMinute
            // 
            this.labelDstEndOnMinute.AutoSize = true;
            this.labelDstEndOnMinute.Location = new System.Drawing.Point(12, 323);
            this.labelDstEndOnMinute.Name = "labelDstEndOnMinute";
            this.labelDstEndOnMinute.Size = new System.Drawing.Size(120, 13);
            this.labelDstEndOnMinute.TabIndex = 35;
            this.labelDstEndOnMinute.Text = "Minute";
            // 
            // numericUpDownDstEndOnMinute
            // 
            this.numericUpDownDstEndOnMinute.Location = new System.Drawing.Point(148, 320);
            this.numericUpDownDstEndOnMinute.Name = "numericUpDownDstEndOnMinute";
            this.numericUpDownDstEndOnMinute.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownDstEndOnMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numericUpDownDstEndOnMinute.TabIndex = 36;
            // 
            // labelDstBias
            // 
            this.labelDstBias.AutoSize = true;
            this.labelDstBias.Location = new System.Drawing.Point(12, 353);
            this.labelDstBias.Name = "labelDstBias";
            this.labelDstBias.Size = new System.Drawing.Size(120, 13);
            this.labelDstBias.TabIndex = 37;
            this.labelDstBias.Text = "Bias";
            // 
            // comboBoxDstBiasMinute
            // 
            this.comboBoxDstBiasMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDstBiasMinute.Location = new System.Drawing.Point(148, 350);
            this.comboBoxDstBiasMinute.Name = "comboBoxDstBiasMinute";
            this.comboBoxDstBiasMinute.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDstBiasMinute.TabIndex = 38;
            // 
            // labelDstBiasMinutes
            // 
            this.labelDstBiasMinutes.AutoSize = true;
            this.labelDstBiasMinutes.Location = new System.Drawing.Point(12, 383);
            this.labelDstBiasMinutes.Name = "labelDstBiasMinutes";
            this.labelDstBiasMinutes.Size = new System.Drawing.Size(120, 13);
            this.labelDstBiasMinutes.TabIndex = 39;
            this.labelDstBiasMinutes.Text = "minutes";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 40;
            // 
            // groupBoxRs232
            // 
            this.groupBoxRs232.Controls.Add(this.labelRs232BaudRate);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232BaudRate);
            this.groupBoxRs232.Controls.Add(this.labelRs232DataBits);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232DataBits);
            this.groupBoxRs232.Controls.Add(this.labelRs232StopBits);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232StopBits);
            this.groupBoxRs232.Controls.Add(this.labelRs232Parity);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232Parity);
            this.groupBoxRs232.Controls.Add(this.labelRs232FlowControl);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232FlowControl);
            this.groupBoxRs232.Controls.Add(this.labelRs232WorkMode);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232WorkMode);
            this.groupBoxRs232.Controls.Add(this.checkBoxRs232PosTextOverlayEnable);
            this.groupBoxRs232.Controls.Add(this.labelRebootRequiredAsterisk2);
            this.groupBoxRs232.Controls.Add(this.labelRs232PosProtocol);
            this.groupBoxRs232.Controls.Add(this.comboBoxRs232PosProtocol);
            this.groupBoxRs232.Location = new System.Drawing.Point(12, 648);
            this.groupBoxRs232.Name = "groupBoxRs232";
            this.groupBoxRs232.Size = new System.Drawing.Size(460, 268);
            this.groupBoxRs232.TabIndex = 57;
            this.groupBoxRs232.TabStop = false;
            this.groupBoxRs232.Text = "RS-232";
            // 
            // labelRs232BaudRate
            // 
            this.labelRs232BaudRate.AutoSize = true;
            this.labelRs232BaudRate.Location = new System.Drawing.Point(12, 25);
            this.labelRs232BaudRate.Name = "labelRs232BaudRate";
            this.labelRs232BaudRate.Size = new System.Drawing.Size(120, 13);
            this.labelRs232BaudRate.TabIndex = 41;
            this.labelRs232BaudRate.Text = "Baud rate";
            // 
            // comboBoxRs232BaudRate
            // 
            this.comboBoxRs232BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232BaudRate.Location = new System.Drawing.Point(148, 22);
            this.comboBoxRs232BaudRate.Name = "comboBoxRs232BaudRate";
            this.comboBoxRs232BaudRate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232BaudRate.TabIndex = 42;
            // 
            // labelRs232DataBits
            // 
            this.labelRs232DataBits.AutoSize = true;
            this.labelRs232DataBits.Location = new System.Drawing.Point(12, 55);
            this.labelRs232DataBits.Name = "labelRs232DataBits";
            this.labelRs232DataBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs232DataBits.TabIndex = 43;
            this.labelRs232DataBits.Text = "Data bits";
            // 
            // comboBoxRs232DataBits
            // 
            this.comboBoxRs232DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232DataBits.Location = new System.Drawing.Point(148, 52);
            this.comboBoxRs232DataBits.Name = "comboBoxRs232DataBits";
            this.comboBoxRs232DataBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232DataBits.TabIndex = 44;
            // 
            // labelRs232StopBits
            // 
            this.labelRs232StopBits.AutoSize = true;
            this.labelRs232StopBits.Location = new System.Drawing.Point(12, 85);
            this.labelRs232StopBits.Name = "labelRs232StopBits";
            this.labelRs232StopBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs232StopBits.TabIndex = 45;
            this.labelRs232StopBits.Text = "Stop bits";
            // 
            // comboBoxRs232StopBits
            // 
            this.comboBoxRs232StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232StopBits.Location = new System.Drawing.Point(148, 82);
            this.comboBoxRs232StopBits.Name = "comboBoxRs232StopBits";
            this.comboBoxRs232StopBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232StopBits.TabIndex = 46;
            // 
            // labelRs232Parity
            // 
            this.labelRs232Parity.AutoSize = true;
            this.labelRs232Parity.Location = new System.Drawing.Point(12, 115);
            this.labelRs232Parity.Name = "labelRs232Parity";
            this.labelRs232Parity.Size = new System.Drawing.Size(120, 13);
            this.labelRs232Parity.TabIndex = 47;
            this.labelRs232Parity.Text = "Parity";
            // 
            // comboBoxRs232Parity
            // 
            this.comboBoxRs232Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232Parity.Location = new System.Drawing.Point(148, 112);
            this.comboBoxRs232Parity.Name = "comboBoxRs232Parity";
            this.comboBoxRs232Parity.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232Parity.TabIndex = 48;
            // 
            // labelRs232FlowControl
            // 
            this.labelRs232FlowControl.AutoSize = true;
            this.labelRs232FlowControl.Location = new System.Drawing.Point(12, 145);
            this.labelRs232FlowControl.Name = "labelRs232FlowControl";
            this.labelRs232FlowControl.Size = new System.Drawing.Size(120, 13);
            this.labelRs232FlowControl.TabIndex = 49;
            this.labelRs232FlowControl.Text = "Flow control";
            // 
            // comboBoxRs232FlowControl
            // 
            this.comboBoxRs232FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232FlowControl.Location = new System.Drawing.Point(148, 142);
            this.comboBoxRs232FlowControl.Name = "comboBoxRs232FlowControl";
            this.comboBoxRs232FlowControl.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232FlowControl.TabIndex = 50;
            // 
            // labelRs232WorkMode
            // 
            this.labelRs232WorkMode.AutoSize = true;
            this.labelRs232WorkMode.Location = new System.Drawing.Point(12, 175);
            this.labelRs232WorkMode.Name = "labelRs232WorkMode";
            this.labelRs232WorkMode.Size = new System.Drawing.Size(120, 13);
            this.labelRs232WorkMode.TabIndex = 51;
            this.labelRs232WorkMode.Text = "Mode";
            // 
            // comboBoxRs232WorkMode
            // 
            this.comboBoxRs232WorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232WorkMode.Location = new System.Drawing.Point(148, 172);
            this.comboBoxRs232WorkMode.Name = "comboBoxRs232WorkMode";
            this.comboBoxRs232WorkMode.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232WorkMode.TabIndex = 52;
            // 
            // checkBoxRs232PosTextOverlayEnable
            // 
            this.checkBoxRs232PosTextOverlayEnable.AutoSize = true;
            this.checkBoxRs232PosTextOverlayEnable.Location = new System.Drawing.Point(12, 202);
            this.checkBoxRs232PosTextOverlayEnable.Name = "checkBoxRs232PosTextOverlayEnable";
            this.checkBoxRs232PosTextOverlayEnable.Visible = false;
            this.checkBoxRs232PosTextOverlayEnable.Size = new System.Drawing.Size(200, 21);
            this.checkBoxRs232PosTextOverlayEnable.TabIndex = 53;
            this.checkBoxRs232PosTextOverlayEnable.Text = "POS text overlay";
            this.checkBoxRs232PosTextOverlayEnable.UseVisualStyleBackColor = true;
            // 
            // labelRebootRequiredAsterisk2
            // 
            this.labelRebootRequiredAsterisk2.AutoSize = true;
            this.labelRebootRequiredAsterisk2.Location = new System.Drawing.Point(220, 233);
            this.labelRebootRequiredAsterisk2.Name = "labelRebootRequiredAsterisk2";
            this.labelRebootRequiredAsterisk2.Visible = false;
            this.labelRebootRequiredAsterisk2.Size = new System.Drawing.Size(120, 13);
            this.labelRebootRequiredAsterisk2.TabIndex = 54;
            this.labelRebootRequiredAsterisk2.Text = "*";
            // 
            // labelRs232PosProtocol
            // 
            this.labelRs232PosProtocol.AutoSize = true;
            this.labelRs232PosProtocol.Location = new System.Drawing.Point(12, 233);
            this.labelRs232PosProtocol.Name = "labelRs232PosProtocol";
            this.labelRs232PosProtocol.Visible = false;
            this.labelRs232PosProtocol.Size = new System.Drawing.Size(120, 13);
            this.labelRs232PosProtocol.TabIndex = 55;
            this.labelRs232PosProtocol.Text = "POS protocol";
            // 
            // comboBoxRs232PosProtocol
            // 
            this.comboBoxRs232PosProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs232PosProtocol.Location = new System.Drawing.Point(148, 230);
            this.comboBoxRs232PosProtocol.Name = "comboBoxRs232PosProtocol";
            this.comboBoxRs232PosProtocol.Visible = false;
            this.comboBoxRs232PosProtocol.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs232PosProtocol.TabIndex = 56;
            // 
            // groupBoxRs485
            // 
            this.groupBoxRs485.Controls.Add(this.labelRs485Channel);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485Channel);
            this.groupBoxRs485.Controls.Add(this.labelRs485BaudRate);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485BaudRate);
            this.groupBoxRs485.Controls.Add(this.labelRs485DataBits);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485DataBits);
            this.groupBoxRs485.Controls.Add(this.labelRs485StopBits);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485StopBits);
            this.groupBoxRs485.Controls.Add(this.labelRs485Parity);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485Parity);
            this.groupBoxRs485.Controls.Add(this.labelRs485FlowControl);
            this.groupBoxRs485.Controls.Add(this.comboBoxRs485FlowControl);
            this.groupBoxRs485.Controls.Add(this.labelRs485Address);
            this.groupBoxRs485.Controls.Add(this.numericUpDownRs485Address);
            this.groupBoxRs485.Location = new System.Drawing.Point(12, 924);
            this.groupBoxRs485.Name = "groupBoxRs485";
            this.groupBoxRs485.Size = new System.Drawing.Size(460, 240);
            this.groupBoxRs485.TabIndex = 72;
            this.groupBoxRs485.TabStop = false;
            this.groupBoxRs485.Text = "RS-485";
            // 
            // labelRs485Channel
            // 
            this.labelRs485Channel.AutoSize = true;
            this.labelRs485Channel.Location = new System.Drawing.Point(12, 25);
            this.labelRs485Channel.Name = "labelRs485Channel";
            this.labelRs485Channel.Size = new System.Drawing.Size(120, 13);
            this.labelRs485Channel.TabIndex = 58;
            this.labelRs485Channel.Text = "Camera";
            // 
            // comboBoxRs485Channel
            // 
            this.comboBoxRs485Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485Channel.Location = new System.Drawing.Point(148, 22);
            this.comboBoxRs485Channel.Name = "comboBoxRs485Channel";
            this.comboBoxRs485Channel.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485Channel.TabIndex = 59;
            this.comboBoxRs485Channel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxRs485Camera_SelectionChangeCommitted);
            // 
            // labelRs485BaudRate
            // 
            this.labelRs485BaudRate.AutoSize = true;
            this.labelRs485BaudRate.Location = new System.Drawing.Point(12, 55);
            this.labelRs485BaudRate.Name = "labelRs485BaudRate";
            this.labelRs485BaudRate.Size = new System.Drawing.Size(120, 13);
            this.labelRs485BaudRate.TabIndex = 60;
            this.labelRs485BaudRate.Text = "Baud rate";
            // 
            // comboBoxRs485BaudRate
            // 
            this.comboBoxRs485BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485BaudRate.Location = new System.Drawing.Point(148, 52);
            this.comboBoxRs485BaudRate.Name = "comboBoxRs485BaudRate";
            this.comboBoxRs485BaudRate.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485BaudRate.TabIndex = 61;
            // 
            // labelRs485DataBits
            // 
            this.labelRs485DataBits.AutoSize = true;
            this.labelRs485DataBits.Location = new System.Drawing.Point(12, 85);
            this.labelRs485DataBits.Name = "labelRs485DataBits";
            this.labelRs485DataBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs485DataBits.TabIndex = 62;
            this.labelRs485DataBits.Text = "Data bits";
            // 
            // comboBoxRs485DataBits
            // 
            this.comboBoxRs485DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485DataBits.Location = new System.Drawing.Point(148, 82);
            this.comboBoxRs485DataBits.Name = "comboBoxRs485DataBits";
            this.comboBoxRs485DataBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485DataBits.TabIndex = 63;
            // 
            // labelRs485StopBits
            // 
            this.labelRs485StopBits.AutoSize = true;
            this.labelRs485StopBits.Location = new System.Drawing.Point(12, 115);
            this.labelRs485StopBits.Name = "labelRs485StopBits";
            this.labelRs485StopBits.Size = new System.Drawing.Size(120, 13);
            this.labelRs485StopBits.TabIndex = 64;
            this.labelRs485StopBits.Text = "Stop bits";
            // 
            // comboBoxRs485StopBits
            // 
            this.comboBoxRs485StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485StopBits.Location = new System.Drawing.Point(148, 112);
            this.comboBoxRs485StopBits.Name = "comboBoxRs485StopBits";
            this.comboBoxRs485StopBits.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485StopBits.TabIndex = 65;
            // 
            // labelRs485Parity
            // 
            this.labelRs485Parity.AutoSize = true;
            this.labelRs485Parity.Location = new System.Drawing.Point(12, 145);
            this.labelRs485Parity.Name = "labelRs485Parity";
            this.labelRs485Parity.Size = new System.Drawing.Size(120, 13);
            this.labelRs485Parity.TabIndex = 66;
            this.labelRs485Parity.Text = "Parity";
            // 
            // comboBoxRs485Parity
            // 
            this.comboBoxRs485Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485Parity.Location = new System.Drawing.Point(148, 142);
            this.comboBoxRs485Parity.Name = "comboBoxRs485Parity";
            this.comboBoxRs485Parity.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485Parity.TabIndex = 67;
            // 
            // labelRs485FlowControl
            // 
            this.labelRs485FlowControl.AutoSize = true;
            this.labelRs485FlowControl.Location = new System.Drawing.Point(12, 175);
            this.labelRs485FlowControl.Name = "labelRs485FlowControl";
            this.labelRs485FlowControl.Size = new System.Drawing.Size(120, 13);
            this.labelRs485FlowControl.TabIndex = 68;
            this.labelRs485FlowControl.Text = "Flow control";
            // 
            // comboBoxRs485FlowControl
            // 
            this.comboBoxRs485FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRs485FlowControl.Location = new System.Drawing.Point(148, 172);
            this.comboBoxRs485FlowControl.Name = "comboBoxRs485FlowControl";
            this.comboBoxRs485FlowControl.Size = new System.Drawing.Size(180, 21);
            this.comboBoxRs485FlowControl.TabIndex = 69;
            // 
            // labelRs485Address
            // 
            this.labelRs485Address.AutoSize = true;
            this.labelRs485Address.Location = new System.Drawing.Point(12, 205);
            this.labelRs485Address.Name = "labelRs485Address";
            this.labelRs485Address.Size = new System.Drawing.Size(120, 13);
            this.labelRs485Address.TabIndex = 70;
            this.labelRs485Address.Text = "Address";
            // 
            // numericUpDownRs485Address
            // 
            this.numericUpDownRs485Address.Location = new System.Drawing.Point(148, 202);
            this.numericUpDownRs485Address.Name = "numericUpDownRs485Address";
            this.numericUpDownRs485Address.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownRs485Address.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownRs485Address.TabIndex = 71;
            // 
            // HikvisionDeviceSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSystemInformation);
            this.Controls.Add(this.groupBoxDst);
            this.Controls.Add(this.groupBoxRs232);
            this.Controls.Add(this.groupBoxRs485);
            this.AutoScroll = true;
            this.Name = "HikvisionDeviceSystem";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionDeviceSystem_Load);
            this.groupBoxSystemInformation.ResumeLayout(false);
            this.groupBoxSystemInformation.PerformLayout();
            this.groupBoxDst.ResumeLayout(false);
            this.groupBoxDst.PerformLayout();
            this.groupBoxRs232.ResumeLayout(false);
            this.groupBoxRs232.PerformLayout();
            this.groupBoxRs485.ResumeLayout(false);
            this.groupBoxRs485.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRs485Address)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelFirmwareVersion;
        protected System.Windows.Forms.Label labelFirmwareVersionValue;
        protected System.Windows.Forms.Label labelEncoderVersion;
        protected System.Windows.Forms.Label labelEncoderVersionValue;
        protected System.Windows.Forms.Label labelSerialNumber;
        protected System.Windows.Forms.Label labelSerialNumberValue;
        protected System.Windows.Forms.Label labelDeviceTime;
        protected System.Windows.Forms.DateTimePicker dateTimePickerDeviceTime;
        protected System.Windows.Forms.Label labelInputAlarmsCount;
        protected System.Windows.Forms.Label labelInputAlarmsCountValue;
        protected System.Windows.Forms.Label labelOutputAlarmsCount;
        protected System.Windows.Forms.Label labelOutputAlarmsCountValue;
        protected System.Windows.Forms.Label labelHardDrivesCount;
        protected System.Windows.Forms.Label labelHardDrivesCountValue;
        protected System.Windows.Forms.Label labelDvrId;
        protected System.Windows.Forms.NumericUpDown numericUpDownDeviceId;
        protected System.Windows.Forms.CheckBox checkBoxCircularRecording;
        protected System.Windows.Forms.CheckBox checkBoxDstEnable;
        protected System.Windows.Forms.Label labelDstStartOn;
        protected System.Windows.Forms.ComboBox comboBoxDstStartOnMonth;
        protected System.Windows.Forms.Label labelDstStartOnWeek;
        protected System.Windows.Forms.ComboBox comboBoxDstStartOnWeek;
        protected System.Windows.Forms.Label labelDstStartOnDay;
        protected System.Windows.Forms.ComboBox comboBoxDstStartOnDay;
        protected System.Windows.Forms.Label labelDstStartOnHour;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstStartOnHour;
        protected System.Windows.Forms.Label labelDstStartOnMinute;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstStartOnMinute;
        protected System.Windows.Forms.Label labelDstEndOn;
        protected System.Windows.Forms.ComboBox comboBoxDstEndOnMonth;
        protected System.Windows.Forms.Label labelDstEndOnWeek;
        protected System.Windows.Forms.ComboBox comboBoxDstEndOnWeek;
        protected System.Windows.Forms.Label labelDstEndOnDay;
        protected System.Windows.Forms.ComboBox comboBoxDstEndOnDay;
        protected System.Windows.Forms.Label labelDstEndOnHour;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstEndOnHour;
        protected System.Windows.Forms.Label labelDstEndOnMinute;
        protected System.Windows.Forms.NumericUpDown numericUpDownDstEndOnMinute;
        protected System.Windows.Forms.Label labelDstBias;
        protected System.Windows.Forms.ComboBox comboBoxDstBiasMinute;
        protected System.Windows.Forms.Label labelDstBiasMinutes;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label labelRs232BaudRate;
        protected System.Windows.Forms.ComboBox comboBoxRs232BaudRate;
        protected System.Windows.Forms.Label labelRs232DataBits;
        protected System.Windows.Forms.ComboBox comboBoxRs232DataBits;
        protected System.Windows.Forms.Label labelRs232StopBits;
        protected System.Windows.Forms.ComboBox comboBoxRs232StopBits;
        protected System.Windows.Forms.Label labelRs232Parity;
        protected System.Windows.Forms.ComboBox comboBoxRs232Parity;
        protected System.Windows.Forms.Label labelRs232FlowControl;
        protected System.Windows.Forms.ComboBox comboBoxRs232FlowControl;
        protected System.Windows.Forms.Label labelRs232WorkMode;
        protected System.Windows.Forms.ComboBox comboBoxRs232WorkMode;
        protected System.Windows.Forms.CheckBox checkBoxRs232PosTextOverlayEnable;
        protected System.Windows.Forms.Label labelRebootRequiredAsterisk2;
        protected System.Windows.Forms.Label labelRs232PosProtocol;
        protected System.Windows.Forms.ComboBox comboBoxRs232PosProtocol;
        protected System.Windows.Forms.Label labelRs485Channel;
        protected System.Windows.Forms.ComboBox comboBoxRs485Channel;
        protected System.Windows.Forms.Label labelRs485BaudRate;
        protected System.Windows.Forms.ComboBox comboBoxRs485BaudRate;
        protected System.Windows.Forms.Label labelRs485DataBits;
        protected System.Windows.Forms.ComboBox comboBoxRs485DataBits;
        protected System.Windows.Forms.Label labelRs485StopBits;
        protected System.Windows.Forms.ComboBox comboBoxRs485StopBits;
        protected System.Windows.Forms.Label labelRs485Parity;
        protected System.Windows.Forms.ComboBox comboBoxRs485Parity;
        protected System.Windows.Forms.Label labelRs485FlowControl;
        protected System.Windows.Forms.ComboBox comboBoxRs485FlowControl;
        protected System.Windows.Forms.Label labelRs485Address;
        protected System.Windows.Forms.NumericUpDown numericUpDownRs485Address;
        protected System.Windows.Forms.GroupBox groupBoxSystemInformation;
        protected System.Windows.Forms.GroupBox groupBoxDst;
        protected System.Windows.Forms.GroupBox groupBoxRs232;
        protected System.Windows.Forms.GroupBox groupBoxRs485;
    }
}
