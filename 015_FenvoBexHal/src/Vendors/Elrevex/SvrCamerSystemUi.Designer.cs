namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class SvrCamerSystemUi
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
            this.groupBoxOnCameraRecordingRates = new System.Windows.Forms.GroupBox();
            this.labelRetrievingData = new System.Windows.Forms.Label();
            this.labelTotalDuration = new System.Windows.Forms.Label();
            this.labelTotalDurationDaysValue = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesEstimatedValue = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesEstimated = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesOverallValue = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesLastDay = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesLastMinuteValue = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesLastHour = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesLastMinute = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesLastHourValue = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesLastDayValue = new System.Windows.Forms.Label();
            this.labelCameraRecordingRatesOverall = new System.Windows.Forms.Label();
            this.groupBoxSystemInfo = new System.Windows.Forms.GroupBox();
            this.labelTotalNumberOfEventsValue = new System.Windows.Forms.Label();
            this.labelTotalNumberOfEvents = new System.Windows.Forms.Label();
            this.buttonChangePassword = new System.Windows.Forms.Button();
            this.labelFirmwareVersion = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.groupBoxRtpSettings = new System.Windows.Forms.GroupBox();
            this.customNumericProtocol = new FenvoBex.Hal.Vendors.Elrevex.CustomNumericUpDown();
            this.checkBoxDefaultPort = new System.Windows.Forms.CheckBox();
            this.numericRtspPort = new System.Windows.Forms.NumericUpDown();
            this.labelRtspPort = new System.Windows.Forms.Label();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.groupBoxInCameraStorage = new System.Windows.Forms.GroupBox();
            this.numericUpDownFtpPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxActivate = new System.Windows.Forms.CheckBox();
            this.labelFtpPort = new System.Windows.Forms.Label();
            this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.timerLoadStatistics = new System.Windows.Forms.Timer(this.components);
            this.groupBoxOnCameraRecordingRates.SuspendLayout();
            this.groupBoxSystemInfo.SuspendLayout();
            this.groupBoxRtpSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRtspPort)).BeginInit();
            this.groupBoxInCameraStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxOnCameraRecordingRates
            // 
            this.groupBoxOnCameraRecordingRates.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelRetrievingData);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelTotalDuration);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelTotalDurationDaysValue);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesEstimatedValue);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesEstimated);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesOverallValue);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesLastDay);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesLastMinuteValue);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesLastHour);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesLastMinute);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesLastHourValue);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesLastDayValue);
            this.groupBoxOnCameraRecordingRates.Controls.Add(this.labelCameraRecordingRatesOverall);
            this.groupBoxOnCameraRecordingRates.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxOnCameraRecordingRates.Location = new System.Drawing.Point(15, 131);
            this.groupBoxOnCameraRecordingRates.Name = "groupBoxOnCameraRecordingRates";
            this.groupBoxOnCameraRecordingRates.Size = new System.Drawing.Size(303, 209);
            this.groupBoxOnCameraRecordingRates.TabIndex = 2;
            this.groupBoxOnCameraRecordingRates.TabStop = false;
            this.groupBoxOnCameraRecordingRates.Text = "On Camera Recording Rates";
            // 
            // labelRetrievingData
            // 
            this.labelRetrievingData.AutoEllipsis = true;
            this.labelRetrievingData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelRetrievingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelRetrievingData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRetrievingData.Location = new System.Drawing.Point(76, 181);
            this.labelRetrievingData.Name = "labelRetrievingData";
            this.labelRetrievingData.Size = new System.Drawing.Size(145, 20);
            this.labelRetrievingData.TabIndex = 12;
            this.labelRetrievingData.Text = "Retrieving data...";
            this.labelRetrievingData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRetrievingData.Visible = false;
            // 
            // labelTotalDuration
            // 
            this.labelTotalDuration.AutoEllipsis = true;
            this.labelTotalDuration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalDuration.Location = new System.Drawing.Point(20, 151);
            this.labelTotalDuration.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTotalDuration.Name = "labelTotalDuration";
            this.labelTotalDuration.Size = new System.Drawing.Size(144, 20);
            this.labelTotalDuration.TabIndex = 10;
            this.labelTotalDuration.Text = "Total Duration:";
            this.labelTotalDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalDurationDaysValue
            // 
            this.labelTotalDurationDaysValue.AutoEllipsis = true;
            this.labelTotalDurationDaysValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalDurationDaysValue.Location = new System.Drawing.Point(166, 151);
            this.labelTotalDurationDaysValue.Name = "labelTotalDurationDaysValue";
            this.labelTotalDurationDaysValue.Size = new System.Drawing.Size(119, 20);
            this.labelTotalDurationDaysValue.TabIndex = 11;
            this.labelTotalDurationDaysValue.Text = "0 Mbps";
            this.labelTotalDurationDaysValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCameraRecordingRatesEstimatedValue
            // 
            this.labelCameraRecordingRatesEstimatedValue.AutoEllipsis = true;
            this.labelCameraRecordingRatesEstimatedValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesEstimatedValue.Location = new System.Drawing.Point(166, 49);
            this.labelCameraRecordingRatesEstimatedValue.Name = "labelCameraRecordingRatesEstimatedValue";
            this.labelCameraRecordingRatesEstimatedValue.Size = new System.Drawing.Size(119, 20);
            this.labelCameraRecordingRatesEstimatedValue.TabIndex = 3;
            this.labelCameraRecordingRatesEstimatedValue.Text = "0 Mbps";
            this.labelCameraRecordingRatesEstimatedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCameraRecordingRatesEstimated
            // 
            this.labelCameraRecordingRatesEstimated.AutoEllipsis = true;
            this.labelCameraRecordingRatesEstimated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesEstimated.Location = new System.Drawing.Point(20, 49);
            this.labelCameraRecordingRatesEstimated.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCameraRecordingRatesEstimated.Name = "labelCameraRecordingRatesEstimated";
            this.labelCameraRecordingRatesEstimated.Size = new System.Drawing.Size(144, 20);
            this.labelCameraRecordingRatesEstimated.TabIndex = 2;
            this.labelCameraRecordingRatesEstimated.Text = "Estimated:";
            this.labelCameraRecordingRatesEstimated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCameraRecordingRatesOverallValue
            // 
            this.labelCameraRecordingRatesOverallValue.AutoEllipsis = true;
            this.labelCameraRecordingRatesOverallValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesOverallValue.Location = new System.Drawing.Point(166, 22);
            this.labelCameraRecordingRatesOverallValue.Name = "labelCameraRecordingRatesOverallValue";
            this.labelCameraRecordingRatesOverallValue.Size = new System.Drawing.Size(119, 20);
            this.labelCameraRecordingRatesOverallValue.TabIndex = 1;
            this.labelCameraRecordingRatesOverallValue.Text = "0 Mbps";
            this.labelCameraRecordingRatesOverallValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCameraRecordingRatesLastDay
            // 
            this.labelCameraRecordingRatesLastDay.AutoEllipsis = true;
            this.labelCameraRecordingRatesLastDay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesLastDay.Location = new System.Drawing.Point(20, 125);
            this.labelCameraRecordingRatesLastDay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCameraRecordingRatesLastDay.Name = "labelCameraRecordingRatesLastDay";
            this.labelCameraRecordingRatesLastDay.Size = new System.Drawing.Size(144, 20);
            this.labelCameraRecordingRatesLastDay.TabIndex = 8;
            this.labelCameraRecordingRatesLastDay.Text = "Last Day:";
            this.labelCameraRecordingRatesLastDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCameraRecordingRatesLastMinuteValue
            // 
            this.labelCameraRecordingRatesLastMinuteValue.AutoEllipsis = true;
            this.labelCameraRecordingRatesLastMinuteValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesLastMinuteValue.Location = new System.Drawing.Point(166, 75);
            this.labelCameraRecordingRatesLastMinuteValue.Name = "labelCameraRecordingRatesLastMinuteValue";
            this.labelCameraRecordingRatesLastMinuteValue.Size = new System.Drawing.Size(119, 20);
            this.labelCameraRecordingRatesLastMinuteValue.TabIndex = 5;
            this.labelCameraRecordingRatesLastMinuteValue.Text = "0 Mbps";
            this.labelCameraRecordingRatesLastMinuteValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCameraRecordingRatesLastHour
            // 
            this.labelCameraRecordingRatesLastHour.AutoEllipsis = true;
            this.labelCameraRecordingRatesLastHour.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesLastHour.Location = new System.Drawing.Point(20, 100);
            this.labelCameraRecordingRatesLastHour.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCameraRecordingRatesLastHour.Name = "labelCameraRecordingRatesLastHour";
            this.labelCameraRecordingRatesLastHour.Size = new System.Drawing.Size(144, 20);
            this.labelCameraRecordingRatesLastHour.TabIndex = 6;
            this.labelCameraRecordingRatesLastHour.Text = "Last Hour:";
            this.labelCameraRecordingRatesLastHour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCameraRecordingRatesLastMinute
            // 
            this.labelCameraRecordingRatesLastMinute.AutoEllipsis = true;
            this.labelCameraRecordingRatesLastMinute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesLastMinute.Location = new System.Drawing.Point(20, 75);
            this.labelCameraRecordingRatesLastMinute.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCameraRecordingRatesLastMinute.Name = "labelCameraRecordingRatesLastMinute";
            this.labelCameraRecordingRatesLastMinute.Size = new System.Drawing.Size(144, 20);
            this.labelCameraRecordingRatesLastMinute.TabIndex = 4;
            this.labelCameraRecordingRatesLastMinute.Text = "Last Minute:";
            this.labelCameraRecordingRatesLastMinute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCameraRecordingRatesLastHourValue
            // 
            this.labelCameraRecordingRatesLastHourValue.AutoEllipsis = true;
            this.labelCameraRecordingRatesLastHourValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesLastHourValue.Location = new System.Drawing.Point(166, 100);
            this.labelCameraRecordingRatesLastHourValue.Name = "labelCameraRecordingRatesLastHourValue";
            this.labelCameraRecordingRatesLastHourValue.Size = new System.Drawing.Size(119, 20);
            this.labelCameraRecordingRatesLastHourValue.TabIndex = 7;
            this.labelCameraRecordingRatesLastHourValue.Text = "0 Mbps";
            this.labelCameraRecordingRatesLastHourValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCameraRecordingRatesLastDayValue
            // 
            this.labelCameraRecordingRatesLastDayValue.AutoEllipsis = true;
            this.labelCameraRecordingRatesLastDayValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesLastDayValue.Location = new System.Drawing.Point(166, 125);
            this.labelCameraRecordingRatesLastDayValue.Name = "labelCameraRecordingRatesLastDayValue";
            this.labelCameraRecordingRatesLastDayValue.Size = new System.Drawing.Size(119, 20);
            this.labelCameraRecordingRatesLastDayValue.TabIndex = 9;
            this.labelCameraRecordingRatesLastDayValue.Text = "0 Mbps";
            this.labelCameraRecordingRatesLastDayValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCameraRecordingRatesOverall
            // 
            this.labelCameraRecordingRatesOverall.AutoEllipsis = true;
            this.labelCameraRecordingRatesOverall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCameraRecordingRatesOverall.Location = new System.Drawing.Point(20, 22);
            this.labelCameraRecordingRatesOverall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCameraRecordingRatesOverall.Name = "labelCameraRecordingRatesOverall";
            this.labelCameraRecordingRatesOverall.Size = new System.Drawing.Size(144, 20);
            this.labelCameraRecordingRatesOverall.TabIndex = 0;
            this.labelCameraRecordingRatesOverall.Text = "Overall:";
            this.labelCameraRecordingRatesOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxSystemInfo
            // 
            this.groupBoxSystemInfo.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSystemInfo.Controls.Add(this.labelTotalNumberOfEventsValue);
            this.groupBoxSystemInfo.Controls.Add(this.labelTotalNumberOfEvents);
            this.groupBoxSystemInfo.Controls.Add(this.buttonChangePassword);
            this.groupBoxSystemInfo.Controls.Add(this.labelFirmwareVersion);
            this.groupBoxSystemInfo.Controls.Add(this.labelFirmware);
            this.groupBoxSystemInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSystemInfo.Location = new System.Drawing.Point(14, 13);
            this.groupBoxSystemInfo.Name = "groupBoxSystemInfo";
            this.groupBoxSystemInfo.Size = new System.Drawing.Size(304, 111);
            this.groupBoxSystemInfo.TabIndex = 0;
            this.groupBoxSystemInfo.TabStop = false;
            this.groupBoxSystemInfo.Text = "System Info";
            // 
            // labelTotalNumberOfEventsValue
            // 
            this.labelTotalNumberOfEventsValue.AutoEllipsis = true;
            this.labelTotalNumberOfEventsValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalNumberOfEventsValue.Location = new System.Drawing.Point(166, 49);
            this.labelTotalNumberOfEventsValue.Name = "labelTotalNumberOfEventsValue";
            this.labelTotalNumberOfEventsValue.Size = new System.Drawing.Size(120, 21);
            this.labelTotalNumberOfEventsValue.TabIndex = 10;
            this.labelTotalNumberOfEventsValue.Text = "<value>";
            this.labelTotalNumberOfEventsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTotalNumberOfEvents
            // 
            this.labelTotalNumberOfEvents.Location = new System.Drawing.Point(23, 49);
            this.labelTotalNumberOfEvents.Name = "labelTotalNumberOfEvents";
            this.labelTotalNumberOfEvents.Size = new System.Drawing.Size(144, 21);
            this.labelTotalNumberOfEvents.TabIndex = 9;
            this.labelTotalNumberOfEvents.Text = "Total Number oF Events:";
            this.labelTotalNumberOfEvents.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonChangePassword
            // 
            this.buttonChangePassword.Location = new System.Drawing.Point(43, 77);
            this.buttonChangePassword.Name = "buttonChangePassword";
            this.buttonChangePassword.Size = new System.Drawing.Size(121, 23);
            this.buttonChangePassword.TabIndex = 8;
            this.buttonChangePassword.Text = "Change Password...";
            this.buttonChangePassword.UseVisualStyleBackColor = true;
            this.buttonChangePassword.Click += new System.EventHandler(this.buttonChangePassword_Click);
            // 
            // labelFirmwareVersion
            // 
            this.labelFirmwareVersion.AutoEllipsis = true;
            this.labelFirmwareVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmwareVersion.Location = new System.Drawing.Point(23, 24);
            this.labelFirmwareVersion.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFirmwareVersion.Name = "labelFirmwareVersion";
            this.labelFirmwareVersion.Size = new System.Drawing.Size(144, 21);
            this.labelFirmwareVersion.TabIndex = 0;
            this.labelFirmwareVersion.Text = "Firmware Version:";
            this.labelFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoEllipsis = true;
            this.labelFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmware.Location = new System.Drawing.Point(166, 24);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(120, 21);
            this.labelFirmware.TabIndex = 1;
            this.labelFirmware.Text = "<value>";
            this.labelFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxRtpSettings
            // 
            this.groupBoxRtpSettings.Controls.Add(this.customNumericProtocol);
            this.groupBoxRtpSettings.Controls.Add(this.checkBoxDefaultPort);
            this.groupBoxRtpSettings.Controls.Add(this.numericRtspPort);
            this.groupBoxRtpSettings.Controls.Add(this.labelRtspPort);
            this.groupBoxRtpSettings.Controls.Add(this.labelProtocol);
            this.groupBoxRtpSettings.Location = new System.Drawing.Point(332, 13);
            this.groupBoxRtpSettings.Name = "groupBoxRtpSettings";
            this.groupBoxRtpSettings.Size = new System.Drawing.Size(311, 111);
            this.groupBoxRtpSettings.TabIndex = 1;
            this.groupBoxRtpSettings.TabStop = false;
            this.groupBoxRtpSettings.Text = "RTP Settings";
            // 
            // customNumericProtocol
            // 
            this.customNumericProtocol.Location = new System.Drawing.Point(116, 37);
            this.customNumericProtocol.MaxValue = -1;
            this.customNumericProtocol.MinValue = -1;
            this.customNumericProtocol.Name = "customNumericProtocol";
            this.customNumericProtocol.NumericMode = true;
            this.customNumericProtocol.Size = new System.Drawing.Size(173, 30);
            this.customNumericProtocol.TabIndex = 1;
            this.customNumericProtocol.Value = null;
            // 
            // checkBoxDefaultPort
            // 
            this.checkBoxDefaultPort.AutoSize = true;
            this.checkBoxDefaultPort.Enabled = false;
            this.checkBoxDefaultPort.Location = new System.Drawing.Point(245, 74);
            this.checkBoxDefaultPort.Name = "checkBoxDefaultPort";
            this.checkBoxDefaultPort.Size = new System.Drawing.Size(60, 17);
            this.checkBoxDefaultPort.TabIndex = 4;
            this.checkBoxDefaultPort.Text = "Default";
            this.checkBoxDefaultPort.UseVisualStyleBackColor = true;
            this.checkBoxDefaultPort.CheckedChanged += new System.EventHandler(this.checkBoxDefaultPort_CheckedChanged);
            // 
            // numericRtspPort
            // 
            this.numericRtspPort.Enabled = false;
            this.numericRtspPort.Location = new System.Drawing.Point(119, 71);
            this.numericRtspPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericRtspPort.Name = "numericRtspPort";
            this.numericRtspPort.Size = new System.Drawing.Size(120, 20);
            this.numericRtspPort.TabIndex = 3;
            // 
            // labelRtspPort
            // 
            this.labelRtspPort.AutoEllipsis = true;
            this.labelRtspPort.BackColor = System.Drawing.Color.Transparent;
            this.labelRtspPort.Location = new System.Drawing.Point(10, 70);
            this.labelRtspPort.Name = "labelRtspPort";
            this.labelRtspPort.Size = new System.Drawing.Size(104, 21);
            this.labelRtspPort.TabIndex = 2;
            this.labelRtspPort.Text = "RTSP Port:";
            this.labelRtspPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoEllipsis = true;
            this.labelProtocol.BackColor = System.Drawing.Color.Transparent;
            this.labelProtocol.Location = new System.Drawing.Point(10, 39);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(104, 21);
            this.labelProtocol.TabIndex = 0;
            this.labelProtocol.Text = "RTSP Protocol:";
            this.labelProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxInCameraStorage
            // 
            this.groupBoxInCameraStorage.Controls.Add(this.numericUpDownFtpPort);
            this.groupBoxInCameraStorage.Controls.Add(this.checkBoxActivate);
            this.groupBoxInCameraStorage.Controls.Add(this.labelFtpPort);
            this.groupBoxInCameraStorage.Controls.Add(this.comboBoxSchedule);
            this.groupBoxInCameraStorage.Controls.Add(this.labelSchedule);
            this.groupBoxInCameraStorage.Location = new System.Drawing.Point(332, 131);
            this.groupBoxInCameraStorage.Name = "groupBoxInCameraStorage";
            this.groupBoxInCameraStorage.Size = new System.Drawing.Size(311, 127);
            this.groupBoxInCameraStorage.TabIndex = 3;
            this.groupBoxInCameraStorage.TabStop = false;
            this.groupBoxInCameraStorage.Text = "Camera Storage";
            // 
            // numericUpDownFtpPort
            // 
            this.numericUpDownFtpPort.Location = new System.Drawing.Point(148, 82);
            this.numericUpDownFtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownFtpPort.Name = "numericUpDownFtpPort";
            this.numericUpDownFtpPort.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownFtpPort.TabIndex = 4;
            // 
            // checkBoxActivate
            // 
            this.checkBoxActivate.AutoSize = true;
            this.checkBoxActivate.Location = new System.Drawing.Point(20, 21);
            this.checkBoxActivate.Name = "checkBoxActivate";
            this.checkBoxActivate.Size = new System.Drawing.Size(65, 17);
            this.checkBoxActivate.TabIndex = 0;
            this.checkBoxActivate.Text = "Activate";
            this.checkBoxActivate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxActivate.UseVisualStyleBackColor = true;
            this.checkBoxActivate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxActivate_MouseClick);
            // 
            // labelFtpPort
            // 
            this.labelFtpPort.AutoEllipsis = true;
            this.labelFtpPort.BackColor = System.Drawing.Color.Transparent;
            this.labelFtpPort.Location = new System.Drawing.Point(6, 82);
            this.labelFtpPort.Name = "labelFtpPort";
            this.labelFtpPort.Size = new System.Drawing.Size(136, 21);
            this.labelFtpPort.TabIndex = 3;
            this.labelFtpPort.Text = "FTP Port:";
            this.labelFtpPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSchedule
            // 
            this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSchedule.FormattingEnabled = true;
            this.comboBoxSchedule.Location = new System.Drawing.Point(147, 49);
            this.comboBoxSchedule.Name = "comboBoxSchedule";
            this.comboBoxSchedule.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSchedule.TabIndex = 2;
            // 
            // labelSchedule
            // 
            this.labelSchedule.AutoEllipsis = true;
            this.labelSchedule.BackColor = System.Drawing.Color.Transparent;
            this.labelSchedule.Location = new System.Drawing.Point(6, 49);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(136, 21);
            this.labelSchedule.TabIndex = 1;
            this.labelSchedule.Text = "Schedule:";
            this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timerLoadStatistics
            // 
            this.timerLoadStatistics.Interval = 10;
            this.timerLoadStatistics.Tick += new System.EventHandler(this.timerLoadStatistics_Tick);
            // 
            // SvrCamerSystemUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxInCameraStorage);
            this.Controls.Add(this.groupBoxRtpSettings);
            this.Controls.Add(this.groupBoxSystemInfo);
            this.Controls.Add(this.groupBoxOnCameraRecordingRates);
            this.Name = "SvrCamerSystemUi";
            this.Size = new System.Drawing.Size(669, 363);
            this.VisibleChanged += new System.EventHandler(this.SvrCamerSystemUi_VisibleChanged);
            this.groupBoxOnCameraRecordingRates.ResumeLayout(false);
            this.groupBoxSystemInfo.ResumeLayout(false);
            this.groupBoxRtpSettings.ResumeLayout(false);
            this.groupBoxRtpSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericRtspPort)).EndInit();
            this.groupBoxInCameraStorage.ResumeLayout(false);
            this.groupBoxInCameraStorage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFtpPort)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox groupBoxOnCameraRecordingRates;
        private System.Windows.Forms.Label labelCameraRecordingRatesOverallValue;
        private System.Windows.Forms.Label labelCameraRecordingRatesLastDay;
        protected System.Windows.Forms.Label labelCameraRecordingRatesLastMinuteValue;
        private System.Windows.Forms.Label labelCameraRecordingRatesLastHour;
        private System.Windows.Forms.Label labelCameraRecordingRatesLastMinute;
        private System.Windows.Forms.Label labelCameraRecordingRatesLastHourValue;
        private System.Windows.Forms.Label labelCameraRecordingRatesLastDayValue;
        private System.Windows.Forms.Label labelCameraRecordingRatesOverall;
        private System.Windows.Forms.GroupBox groupBoxSystemInfo;
        private System.Windows.Forms.Label labelFirmwareVersion;
        private System.Windows.Forms.Label labelFirmware;
        protected System.Windows.Forms.Label labelCameraRecordingRatesEstimatedValue;
        private System.Windows.Forms.Label labelCameraRecordingRatesEstimated;
        private System.Windows.Forms.Label labelTotalDuration;
        private System.Windows.Forms.Label labelTotalDurationDaysValue;
        private System.Windows.Forms.GroupBox groupBoxRtpSettings;
        private CustomNumericUpDown customNumericProtocol;
        private System.Windows.Forms.CheckBox checkBoxDefaultPort;
        private System.Windows.Forms.NumericUpDown numericRtspPort;
        protected System.Windows.Forms.Label labelRtspPort;
        protected System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.Button buttonChangePassword;
        private System.Windows.Forms.GroupBox groupBoxInCameraStorage;
        private System.Windows.Forms.NumericUpDown numericUpDownFtpPort;
        protected System.Windows.Forms.CheckBox checkBoxActivate;
        protected System.Windows.Forms.Label labelFtpPort;
        protected System.Windows.Forms.ComboBox comboBoxSchedule;
        protected System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label labelTotalNumberOfEventsValue;
        private System.Windows.Forms.Label labelTotalNumberOfEvents;
        private System.Windows.Forms.Timer timerLoadStatistics;
        private System.Windows.Forms.Label labelRetrievingData;
    }
}
