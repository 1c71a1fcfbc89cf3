using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class SvrDeviceSystemUi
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
            components = new System.ComponentModel.Container();
            groupBoxCapacityInformation = new GroupBox();
            labelProcessorTime = new Label();
            labelProcessorTimeData = new Label();
            labelDiskBusyTime = new Label();
            labelDiskBusyData = new Label();
            labelDiskWriteTime = new Label();
            labelDiskWriteData = new Label();
            labelDiskRead = new Label();
            labelDiskReadData = new Label();
            labelEmpty = new Label();
            labelEmptyData = new Label();
            labelStorageCapacityProtected = new Label();
            labelProtectedData = new Label();
            labelTotalStorageCapacity = new Label();
            labelTotalStorageData = new Label();
            groupBoxStorageStatistics = new GroupBox();
            labelEstimatedCapValue = new Label();
            labelEstimated = new Label();
            labelEstimatedRateValue = new Label();
            labelLastDayCapValue = new Label();
            labelLastHourCapValue = new Label();
            labelLastMinuteCapValue = new Label();
            labelOverallCapValue = new Label();
            labelCapacity = new Label();
            labelRecordingRate = new Label();
            labelOverallRateValue = new Label();
            labelStorageStatisticsLastDay = new Label();
            labelLastMinuteRateValue = new Label();
            labelStorageStatisticsLastHour = new Label();
            labelStorageStatisticsLastMinute = new Label();
            labelLastHourRateValue = new Label();
            labelLastDayRateValue = new Label();
            labelStorageStatisticsOverall = new Label();
            groupBoxSystemInformation = new GroupBox();
            numericDropDownRecorderClients = new NumericUpDown();
            numericDropDownLiveClients = new NumericUpDown();
            labelRecorderClient = new Label();
            labelLiveClients = new Label();
            labelLocationData = new Label();
            labelLocation = new Label();
            labelFreeSpaceData = new Label();
            labelLeaveFreeSpace = new Label();
            labelFileSizeData = new Label();
            labelFileSize = new Label();
            labelStorageFolderData = new Label();
            labelStorageFolder = new Label();
            labelVolumesData = new Label();
            labelVolumes = new Label();
            labelFirmwareData = new Label();
            labelFirmware = new Label();
            timerLoadStatistics = new Timer(components);
            labelRetrievingData = new Label();
            groupBoxFeaturesAvailableOnlyInDebugMode = new GroupBox();
            labelStatus = new Label();
            buttonRetrieveOpenCaptureXml = new Button();
            saveFileDialogOpenCaptureXml = new SaveFileDialog();
            groupBoxCapacityInformation.SuspendLayout();
            groupBoxStorageStatistics.SuspendLayout();
            groupBoxSystemInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericDropDownRecorderClients).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericDropDownLiveClients).BeginInit();
            groupBoxFeaturesAvailableOnlyInDebugMode.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxCapacityInformation
            // 
            groupBoxCapacityInformation.BackColor = System.Drawing.Color.Transparent;
            groupBoxCapacityInformation.Controls.Add(labelProcessorTime);
            groupBoxCapacityInformation.Controls.Add(labelProcessorTimeData);
            groupBoxCapacityInformation.Controls.Add(labelDiskBusyTime);
            groupBoxCapacityInformation.Controls.Add(labelDiskBusyData);
            groupBoxCapacityInformation.Controls.Add(labelDiskWriteTime);
            groupBoxCapacityInformation.Controls.Add(labelDiskWriteData);
            groupBoxCapacityInformation.Controls.Add(labelDiskRead);
            groupBoxCapacityInformation.Controls.Add(labelDiskReadData);
            groupBoxCapacityInformation.Controls.Add(labelEmpty);
            groupBoxCapacityInformation.Controls.Add(labelEmptyData);
            groupBoxCapacityInformation.Controls.Add(labelStorageCapacityProtected);
            groupBoxCapacityInformation.Controls.Add(labelProtectedData);
            groupBoxCapacityInformation.Controls.Add(labelTotalStorageCapacity);
            groupBoxCapacityInformation.Controls.Add(labelTotalStorageData);
            groupBoxCapacityInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            groupBoxCapacityInformation.Location = new System.Drawing.Point(371, 16);
            groupBoxCapacityInformation.Name = "groupBoxCapacityInformation";
            groupBoxCapacityInformation.Size = new System.Drawing.Size(346, 223);
            groupBoxCapacityInformation.TabIndex = 1;
            groupBoxCapacityInformation.TabStop = false;
            groupBoxCapacityInformation.Text = "Capacity Information";
            // 
            // labelProcessorTime
            // 
            labelProcessorTime.AutoEllipsis = true;
            labelProcessorTime.ForeColor = System.Drawing.SystemColors.ControlText;
            labelProcessorTime.Location = new System.Drawing.Point(17, 172);
            labelProcessorTime.Margin = new Padding(2, 0, 2, 0);
            labelProcessorTime.Name = "labelProcessorTime";
            labelProcessorTime.Size = new System.Drawing.Size(179, 21);
            labelProcessorTime.TabIndex = 12;
            labelProcessorTime.Text = "Processor Time:";
            labelProcessorTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProcessorTimeData
            // 
            labelProcessorTimeData.AutoEllipsis = true;
            labelProcessorTimeData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelProcessorTimeData.Location = new System.Drawing.Point(196, 172);
            labelProcessorTimeData.Name = "labelProcessorTimeData";
            labelProcessorTimeData.Size = new System.Drawing.Size(144, 21);
            labelProcessorTimeData.TabIndex = 13;
            labelProcessorTimeData.Text = "<25%>";
            labelProcessorTimeData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskBusyTime
            // 
            labelDiskBusyTime.AutoEllipsis = true;
            labelDiskBusyTime.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDiskBusyTime.Location = new System.Drawing.Point(17, 148);
            labelDiskBusyTime.Margin = new Padding(2, 0, 2, 0);
            labelDiskBusyTime.Name = "labelDiskBusyTime";
            labelDiskBusyTime.Size = new System.Drawing.Size(179, 21);
            labelDiskBusyTime.TabIndex = 10;
            labelDiskBusyTime.Text = "Disk Busy Time:";
            labelDiskBusyTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiskBusyData
            // 
            labelDiskBusyData.AutoEllipsis = true;
            labelDiskBusyData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDiskBusyData.Location = new System.Drawing.Point(196, 148);
            labelDiskBusyData.Name = "labelDiskBusyData";
            labelDiskBusyData.Size = new System.Drawing.Size(144, 21);
            labelDiskBusyData.TabIndex = 11;
            labelDiskBusyData.Text = "<25%>";
            labelDiskBusyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskWriteTime
            // 
            labelDiskWriteTime.AutoEllipsis = true;
            labelDiskWriteTime.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDiskWriteTime.Location = new System.Drawing.Point(17, 124);
            labelDiskWriteTime.Margin = new Padding(2, 0, 2, 0);
            labelDiskWriteTime.Name = "labelDiskWriteTime";
            labelDiskWriteTime.Size = new System.Drawing.Size(179, 21);
            labelDiskWriteTime.TabIndex = 8;
            labelDiskWriteTime.Text = "Disk Write Time:";
            labelDiskWriteTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiskWriteData
            // 
            labelDiskWriteData.AutoEllipsis = true;
            labelDiskWriteData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDiskWriteData.Location = new System.Drawing.Point(196, 124);
            labelDiskWriteData.Name = "labelDiskWriteData";
            labelDiskWriteData.Size = new System.Drawing.Size(144, 21);
            labelDiskWriteData.TabIndex = 9;
            labelDiskWriteData.Text = "<25%>";
            labelDiskWriteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskRead
            // 
            labelDiskRead.AutoEllipsis = true;
            labelDiskRead.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDiskRead.Location = new System.Drawing.Point(17, 100);
            labelDiskRead.Margin = new Padding(2, 0, 2, 0);
            labelDiskRead.Name = "labelDiskRead";
            labelDiskRead.Size = new System.Drawing.Size(179, 21);
            labelDiskRead.TabIndex = 6;
            labelDiskRead.Text = "Disk Read Time:";
            labelDiskRead.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiskReadData
            // 
            labelDiskReadData.AutoEllipsis = true;
            labelDiskReadData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelDiskReadData.Location = new System.Drawing.Point(196, 100);
            labelDiskReadData.Name = "labelDiskReadData";
            labelDiskReadData.Size = new System.Drawing.Size(144, 21);
            labelDiskReadData.TabIndex = 7;
            labelDiskReadData.Text = "<25%>";
            labelDiskReadData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmpty
            // 
            labelEmpty.AutoEllipsis = true;
            labelEmpty.ForeColor = System.Drawing.SystemColors.ControlText;
            labelEmpty.Location = new System.Drawing.Point(17, 76);
            labelEmpty.Margin = new Padding(2, 0, 2, 0);
            labelEmpty.Name = "labelEmpty";
            labelEmpty.Size = new System.Drawing.Size(179, 21);
            labelEmpty.TabIndex = 4;
            labelEmpty.Text = "Storage Capacity Empty:";
            labelEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEmptyData
            // 
            labelEmptyData.AutoEllipsis = true;
            labelEmptyData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelEmptyData.Location = new System.Drawing.Point(196, 76);
            labelEmptyData.Name = "labelEmptyData";
            labelEmptyData.Size = new System.Drawing.Size(144, 21);
            labelEmptyData.TabIndex = 5;
            labelEmptyData.Text = "<25%>";
            labelEmptyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageCapacityProtected
            // 
            labelStorageCapacityProtected.AutoEllipsis = true;
            labelStorageCapacityProtected.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageCapacityProtected.Location = new System.Drawing.Point(17, 52);
            labelStorageCapacityProtected.Margin = new Padding(2, 0, 2, 0);
            labelStorageCapacityProtected.Name = "labelStorageCapacityProtected";
            labelStorageCapacityProtected.Size = new System.Drawing.Size(179, 21);
            labelStorageCapacityProtected.TabIndex = 2;
            labelStorageCapacityProtected.Text = "Storage Capacity Protected:";
            labelStorageCapacityProtected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProtectedData
            // 
            labelProtectedData.AutoEllipsis = true;
            labelProtectedData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelProtectedData.Location = new System.Drawing.Point(196, 52);
            labelProtectedData.Name = "labelProtectedData";
            labelProtectedData.Size = new System.Drawing.Size(144, 21);
            labelProtectedData.TabIndex = 3;
            labelProtectedData.Text = "<25%>";
            labelProtectedData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTotalStorageCapacity
            // 
            labelTotalStorageCapacity.AutoEllipsis = true;
            labelTotalStorageCapacity.ForeColor = System.Drawing.SystemColors.ControlText;
            labelTotalStorageCapacity.Location = new System.Drawing.Point(17, 28);
            labelTotalStorageCapacity.Margin = new Padding(2, 0, 2, 0);
            labelTotalStorageCapacity.Name = "labelTotalStorageCapacity";
            labelTotalStorageCapacity.Size = new System.Drawing.Size(179, 21);
            labelTotalStorageCapacity.TabIndex = 0;
            labelTotalStorageCapacity.Text = "Total Storage Capacity:";
            labelTotalStorageCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalStorageData
            // 
            labelTotalStorageData.AutoEllipsis = true;
            labelTotalStorageData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelTotalStorageData.Location = new System.Drawing.Point(196, 28);
            labelTotalStorageData.Name = "labelTotalStorageData";
            labelTotalStorageData.Size = new System.Drawing.Size(144, 21);
            labelTotalStorageData.TabIndex = 1;
            labelTotalStorageData.Text = "<7651 GB>";
            labelTotalStorageData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxStorageStatistics
            // 
            groupBoxStorageStatistics.BackColor = System.Drawing.Color.Transparent;
            groupBoxStorageStatistics.Controls.Add(labelEstimatedCapValue);
            groupBoxStorageStatistics.Controls.Add(labelEstimated);
            groupBoxStorageStatistics.Controls.Add(labelEstimatedRateValue);
            groupBoxStorageStatistics.Controls.Add(labelLastDayCapValue);
            groupBoxStorageStatistics.Controls.Add(labelLastHourCapValue);
            groupBoxStorageStatistics.Controls.Add(labelLastMinuteCapValue);
            groupBoxStorageStatistics.Controls.Add(labelOverallCapValue);
            groupBoxStorageStatistics.Controls.Add(labelCapacity);
            groupBoxStorageStatistics.Controls.Add(labelRecordingRate);
            groupBoxStorageStatistics.Controls.Add(labelOverallRateValue);
            groupBoxStorageStatistics.Controls.Add(labelStorageStatisticsLastDay);
            groupBoxStorageStatistics.Controls.Add(labelLastMinuteRateValue);
            groupBoxStorageStatistics.Controls.Add(labelStorageStatisticsLastHour);
            groupBoxStorageStatistics.Controls.Add(labelStorageStatisticsLastMinute);
            groupBoxStorageStatistics.Controls.Add(labelLastHourRateValue);
            groupBoxStorageStatistics.Controls.Add(labelLastDayRateValue);
            groupBoxStorageStatistics.Controls.Add(labelStorageStatisticsOverall);
            groupBoxStorageStatistics.ForeColor = System.Drawing.SystemColors.ControlText;
            groupBoxStorageStatistics.Location = new System.Drawing.Point(17, 251);
            groupBoxStorageStatistics.Name = "groupBoxStorageStatistics";
            groupBoxStorageStatistics.Size = new System.Drawing.Size(332, 173);
            groupBoxStorageStatistics.TabIndex = 2;
            groupBoxStorageStatistics.TabStop = false;
            groupBoxStorageStatistics.Text = "Storage Statistics";
            // 
            // labelEstimatedCapValue
            // 
            labelEstimatedCapValue.Location = new System.Drawing.Point(233, 134);
            labelEstimatedCapValue.Name = "labelEstimatedCapValue";
            labelEstimatedCapValue.Size = new System.Drawing.Size(93, 21);
            labelEstimatedCapValue.TabIndex = 16;
            labelEstimatedCapValue.Text = "36.2 days";
            labelEstimatedCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEstimated
            // 
            labelEstimated.AutoEllipsis = true;
            labelEstimated.ForeColor = System.Drawing.SystemColors.ControlText;
            labelEstimated.Location = new System.Drawing.Point(8, 134);
            labelEstimated.Margin = new Padding(2, 0, 2, 0);
            labelEstimated.Name = "labelEstimated";
            labelEstimated.Size = new System.Drawing.Size(120, 21);
            labelEstimated.TabIndex = 14;
            labelEstimated.Text = "Estimated: ";
            labelEstimated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEstimatedRateValue
            // 
            labelEstimatedRateValue.AutoEllipsis = true;
            labelEstimatedRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            labelEstimatedRateValue.Location = new System.Drawing.Point(132, 134);
            labelEstimatedRateValue.Name = "labelEstimatedRateValue";
            labelEstimatedRateValue.Size = new System.Drawing.Size(81, 21);
            labelEstimatedRateValue.TabIndex = 15;
            labelEstimatedRateValue.Text = "3.105 Mbps";
            labelEstimatedRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastDayCapValue
            // 
            labelLastDayCapValue.Location = new System.Drawing.Point(233, 111);
            labelLastDayCapValue.Name = "labelLastDayCapValue";
            labelLastDayCapValue.Size = new System.Drawing.Size(93, 21);
            labelLastDayCapValue.TabIndex = 13;
            labelLastDayCapValue.Text = "36.2 days";
            labelLastDayCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastHourCapValue
            // 
            labelLastHourCapValue.Location = new System.Drawing.Point(233, 88);
            labelLastHourCapValue.Name = "labelLastHourCapValue";
            labelLastHourCapValue.Size = new System.Drawing.Size(93, 21);
            labelLastHourCapValue.TabIndex = 10;
            labelLastHourCapValue.Text = "36.2 days";
            labelLastHourCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastMinuteCapValue
            // 
            labelLastMinuteCapValue.Location = new System.Drawing.Point(233, 65);
            labelLastMinuteCapValue.Name = "labelLastMinuteCapValue";
            labelLastMinuteCapValue.Size = new System.Drawing.Size(93, 21);
            labelLastMinuteCapValue.TabIndex = 7;
            labelLastMinuteCapValue.Text = "36.2 days";
            labelLastMinuteCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOverallCapValue
            // 
            labelOverallCapValue.Location = new System.Drawing.Point(233, 42);
            labelOverallCapValue.Name = "labelOverallCapValue";
            labelOverallCapValue.Size = new System.Drawing.Size(93, 21);
            labelOverallCapValue.TabIndex = 4;
            labelOverallCapValue.Text = "36.2 days";
            labelOverallCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCapacity
            // 
            labelCapacity.Location = new System.Drawing.Point(233, 16);
            labelCapacity.Name = "labelCapacity";
            labelCapacity.Size = new System.Drawing.Size(71, 21);
            labelCapacity.TabIndex = 1;
            labelCapacity.Text = "Capacity";
            labelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRecordingRate
            // 
            labelRecordingRate.Location = new System.Drawing.Point(131, 16);
            labelRecordingRate.Name = "labelRecordingRate";
            labelRecordingRate.Size = new System.Drawing.Size(100, 21);
            labelRecordingRate.TabIndex = 0;
            labelRecordingRate.Text = "Recording Rate";
            labelRecordingRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOverallRateValue
            // 
            labelOverallRateValue.AutoEllipsis = true;
            labelOverallRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            labelOverallRateValue.Location = new System.Drawing.Point(132, 42);
            labelOverallRateValue.Name = "labelOverallRateValue";
            labelOverallRateValue.Size = new System.Drawing.Size(81, 21);
            labelOverallRateValue.TabIndex = 3;
            labelOverallRateValue.Text = "3.105 Mbps";
            labelOverallRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageStatisticsLastDay
            // 
            labelStorageStatisticsLastDay.AutoEllipsis = true;
            labelStorageStatisticsLastDay.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageStatisticsLastDay.Location = new System.Drawing.Point(7, 111);
            labelStorageStatisticsLastDay.Margin = new Padding(2, 0, 2, 0);
            labelStorageStatisticsLastDay.Name = "labelStorageStatisticsLastDay";
            labelStorageStatisticsLastDay.Size = new System.Drawing.Size(120, 21);
            labelStorageStatisticsLastDay.TabIndex = 11;
            labelStorageStatisticsLastDay.Text = "Last Day:";
            labelStorageStatisticsLastDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLastMinuteRateValue
            // 
            labelLastMinuteRateValue.AutoEllipsis = true;
            labelLastMinuteRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLastMinuteRateValue.Location = new System.Drawing.Point(132, 65);
            labelLastMinuteRateValue.Name = "labelLastMinuteRateValue";
            labelLastMinuteRateValue.Size = new System.Drawing.Size(81, 21);
            labelLastMinuteRateValue.TabIndex = 6;
            labelLastMinuteRateValue.Text = "3.105 Mbps";
            labelLastMinuteRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageStatisticsLastHour
            // 
            labelStorageStatisticsLastHour.AutoEllipsis = true;
            labelStorageStatisticsLastHour.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageStatisticsLastHour.Location = new System.Drawing.Point(8, 88);
            labelStorageStatisticsLastHour.Margin = new Padding(2, 0, 2, 0);
            labelStorageStatisticsLastHour.Name = "labelStorageStatisticsLastHour";
            labelStorageStatisticsLastHour.Size = new System.Drawing.Size(120, 21);
            labelStorageStatisticsLastHour.TabIndex = 8;
            labelStorageStatisticsLastHour.Text = "Last Hour:";
            labelStorageStatisticsLastHour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStorageStatisticsLastMinute
            // 
            labelStorageStatisticsLastMinute.AutoEllipsis = true;
            labelStorageStatisticsLastMinute.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageStatisticsLastMinute.Location = new System.Drawing.Point(8, 65);
            labelStorageStatisticsLastMinute.Margin = new Padding(2, 0, 2, 0);
            labelStorageStatisticsLastMinute.Name = "labelStorageStatisticsLastMinute";
            labelStorageStatisticsLastMinute.Size = new System.Drawing.Size(120, 21);
            labelStorageStatisticsLastMinute.TabIndex = 5;
            labelStorageStatisticsLastMinute.Text = "Last Minute:";
            labelStorageStatisticsLastMinute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLastHourRateValue
            // 
            labelLastHourRateValue.AutoEllipsis = true;
            labelLastHourRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLastHourRateValue.Location = new System.Drawing.Point(132, 88);
            labelLastHourRateValue.Name = "labelLastHourRateValue";
            labelLastHourRateValue.Size = new System.Drawing.Size(81, 21);
            labelLastHourRateValue.TabIndex = 9;
            labelLastHourRateValue.Text = "3.105 Mbps";
            labelLastHourRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastDayRateValue
            // 
            labelLastDayRateValue.AutoEllipsis = true;
            labelLastDayRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLastDayRateValue.Location = new System.Drawing.Point(132, 111);
            labelLastDayRateValue.Name = "labelLastDayRateValue";
            labelLastDayRateValue.Size = new System.Drawing.Size(81, 21);
            labelLastDayRateValue.TabIndex = 12;
            labelLastDayRateValue.Text = "3.105 Mbps";
            labelLastDayRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageStatisticsOverall
            // 
            labelStorageStatisticsOverall.AutoEllipsis = true;
            labelStorageStatisticsOverall.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageStatisticsOverall.Location = new System.Drawing.Point(7, 42);
            labelStorageStatisticsOverall.Margin = new Padding(2, 0, 2, 0);
            labelStorageStatisticsOverall.Name = "labelStorageStatisticsOverall";
            labelStorageStatisticsOverall.Size = new System.Drawing.Size(120, 21);
            labelStorageStatisticsOverall.TabIndex = 2;
            labelStorageStatisticsOverall.Text = "Overall:";
            labelStorageStatisticsOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxSystemInformation
            // 
            groupBoxSystemInformation.BackColor = System.Drawing.Color.Transparent;
            groupBoxSystemInformation.Controls.Add(numericDropDownRecorderClients);
            groupBoxSystemInformation.Controls.Add(numericDropDownLiveClients);
            groupBoxSystemInformation.Controls.Add(labelRecorderClient);
            groupBoxSystemInformation.Controls.Add(labelLiveClients);
            groupBoxSystemInformation.Controls.Add(labelLocationData);
            groupBoxSystemInformation.Controls.Add(labelLocation);
            groupBoxSystemInformation.Controls.Add(labelFreeSpaceData);
            groupBoxSystemInformation.Controls.Add(labelLeaveFreeSpace);
            groupBoxSystemInformation.Controls.Add(labelFileSizeData);
            groupBoxSystemInformation.Controls.Add(labelFileSize);
            groupBoxSystemInformation.Controls.Add(labelStorageFolderData);
            groupBoxSystemInformation.Controls.Add(labelStorageFolder);
            groupBoxSystemInformation.Controls.Add(labelVolumesData);
            groupBoxSystemInformation.Controls.Add(labelVolumes);
            groupBoxSystemInformation.Controls.Add(labelFirmwareData);
            groupBoxSystemInformation.Controls.Add(labelFirmware);
            groupBoxSystemInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            groupBoxSystemInformation.Location = new System.Drawing.Point(17, 14);
            groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            groupBoxSystemInformation.Size = new System.Drawing.Size(332, 225);
            groupBoxSystemInformation.TabIndex = 0;
            groupBoxSystemInformation.TabStop = false;
            groupBoxSystemInformation.Text = "System Information";
            // 
            // numericDropDownRecorderClients
            // 
            numericDropDownRecorderClients.Location = new System.Drawing.Point(176, 196);
            numericDropDownRecorderClients.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            numericDropDownRecorderClients.Name = "numericDropDownRecorderClients";
            numericDropDownRecorderClients.Size = new System.Drawing.Size(75, 20);
            numericDropDownRecorderClients.TabIndex = 15;
            // 
            // numericDropDownLiveClients
            // 
            numericDropDownLiveClients.Location = new System.Drawing.Point(176, 170);
            numericDropDownLiveClients.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            numericDropDownLiveClients.Name = "numericDropDownLiveClients";
            numericDropDownLiveClients.Size = new System.Drawing.Size(75, 20);
            numericDropDownLiveClients.TabIndex = 13;
            // 
            // labelRecorderClient
            // 
            labelRecorderClient.AutoEllipsis = true;
            labelRecorderClient.ForeColor = System.Drawing.SystemColors.ControlText;
            labelRecorderClient.Location = new System.Drawing.Point(0, 196);
            labelRecorderClient.Margin = new Padding(2, 0, 2, 0);
            labelRecorderClient.Name = "labelRecorderClient";
            labelRecorderClient.Size = new System.Drawing.Size(171, 21);
            labelRecorderClient.TabIndex = 14;
            labelRecorderClient.Text = "Playback Video Streaming Limit:";
            labelRecorderClient.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLiveClients
            // 
            labelLiveClients.AutoEllipsis = true;
            labelLiveClients.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLiveClients.Location = new System.Drawing.Point(0, 172);
            labelLiveClients.Margin = new Padding(2, 0, 2, 0);
            labelLiveClients.Name = "labelLiveClients";
            labelLiveClients.Size = new System.Drawing.Size(171, 21);
            labelLiveClients.TabIndex = 12;
            labelLiveClients.Text = "Live Video Streaming Limit:";
            labelLiveClients.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLocationData
            // 
            labelLocationData.AutoEllipsis = true;
            labelLocationData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLocationData.Location = new System.Drawing.Point(176, 147);
            labelLocationData.Name = "labelLocationData";
            labelLocationData.Size = new System.Drawing.Size(124, 16);
            labelLocationData.TabIndex = 11;
            labelLocationData.Text = "<value>";
            // 
            // labelLocation
            // 
            labelLocation.AutoEllipsis = true;
            labelLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLocation.Location = new System.Drawing.Point(0, 148);
            labelLocation.Margin = new Padding(2, 0, 2, 0);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new System.Drawing.Size(171, 21);
            labelLocation.TabIndex = 10;
            labelLocation.Text = "Location Group:";
            labelLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFreeSpaceData
            // 
            labelFreeSpaceData.AutoEllipsis = true;
            labelFreeSpaceData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFreeSpaceData.Location = new System.Drawing.Point(176, 124);
            labelFreeSpaceData.Name = "labelFreeSpaceData";
            labelFreeSpaceData.Size = new System.Drawing.Size(124, 16);
            labelFreeSpaceData.TabIndex = 9;
            labelFreeSpaceData.Text = "<value>";
            // 
            // labelLeaveFreeSpace
            // 
            labelLeaveFreeSpace.AutoEllipsis = true;
            labelLeaveFreeSpace.ForeColor = System.Drawing.SystemColors.ControlText;
            labelLeaveFreeSpace.Location = new System.Drawing.Point(0, 124);
            labelLeaveFreeSpace.Margin = new Padding(2, 0, 2, 0);
            labelLeaveFreeSpace.Name = "labelLeaveFreeSpace";
            labelLeaveFreeSpace.Size = new System.Drawing.Size(171, 21);
            labelLeaveFreeSpace.TabIndex = 8;
            labelLeaveFreeSpace.Text = "Leave Free Space:";
            labelLeaveFreeSpace.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFileSizeData
            // 
            labelFileSizeData.AutoEllipsis = true;
            labelFileSizeData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFileSizeData.Location = new System.Drawing.Point(176, 100);
            labelFileSizeData.Name = "labelFileSizeData";
            labelFileSizeData.Size = new System.Drawing.Size(124, 16);
            labelFileSizeData.TabIndex = 7;
            labelFileSizeData.Text = "<value>";
            // 
            // labelFileSize
            // 
            labelFileSize.AutoEllipsis = true;
            labelFileSize.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFileSize.Location = new System.Drawing.Point(0, 100);
            labelFileSize.Margin = new Padding(2, 0, 2, 0);
            labelFileSize.Name = "labelFileSize";
            labelFileSize.Size = new System.Drawing.Size(171, 21);
            labelFileSize.TabIndex = 6;
            labelFileSize.Text = "File Size:";
            labelFileSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStorageFolderData
            // 
            labelStorageFolderData.AutoEllipsis = true;
            labelStorageFolderData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageFolderData.Location = new System.Drawing.Point(176, 76);
            labelStorageFolderData.Name = "labelStorageFolderData";
            labelStorageFolderData.Size = new System.Drawing.Size(124, 16);
            labelStorageFolderData.TabIndex = 5;
            labelStorageFolderData.Text = "<value>";
            // 
            // labelStorageFolder
            // 
            labelStorageFolder.AutoEllipsis = true;
            labelStorageFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            labelStorageFolder.Location = new System.Drawing.Point(0, 76);
            labelStorageFolder.Margin = new Padding(2, 0, 2, 0);
            labelStorageFolder.Name = "labelStorageFolder";
            labelStorageFolder.Size = new System.Drawing.Size(171, 21);
            labelStorageFolder.TabIndex = 4;
            labelStorageFolder.Text = "Storage Folder:";
            labelStorageFolder.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVolumesData
            // 
            labelVolumesData.AutoEllipsis = true;
            labelVolumesData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelVolumesData.Location = new System.Drawing.Point(176, 52);
            labelVolumesData.Name = "labelVolumesData";
            labelVolumesData.Size = new System.Drawing.Size(124, 16);
            labelVolumesData.TabIndex = 3;
            labelVolumesData.Text = "<value>";
            // 
            // labelVolumes
            // 
            labelVolumes.AutoEllipsis = true;
            labelVolumes.ForeColor = System.Drawing.SystemColors.ControlText;
            labelVolumes.Location = new System.Drawing.Point(0, 52);
            labelVolumes.Margin = new Padding(2, 0, 2, 0);
            labelVolumes.Name = "labelVolumes";
            labelVolumes.Size = new System.Drawing.Size(171, 21);
            labelVolumes.TabIndex = 2;
            labelVolumes.Text = "Volumes:";
            labelVolumes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFirmwareData
            // 
            labelFirmwareData.AutoEllipsis = true;
            labelFirmwareData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFirmwareData.Location = new System.Drawing.Point(176, 28);
            labelFirmwareData.Name = "labelFirmwareData";
            labelFirmwareData.Size = new System.Drawing.Size(124, 16);
            labelFirmwareData.TabIndex = 1;
            labelFirmwareData.Text = "<value>";
            // 
            // labelFirmware
            // 
            labelFirmware.AutoEllipsis = true;
            labelFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFirmware.Location = new System.Drawing.Point(0, 28);
            labelFirmware.Margin = new Padding(2, 0, 2, 0);
            labelFirmware.Name = "labelFirmware";
            labelFirmware.Size = new System.Drawing.Size(171, 21);
            labelFirmware.TabIndex = 0;
            labelFirmware.Text = "Firmware:";
            labelFirmware.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timerLoadStatistics
            // 
            timerLoadStatistics.Interval = 10;
            timerLoadStatistics.Tick += new System.EventHandler(timerLoadStatistics_Tick);
            // 
            // labelRetrievingData
            // 
            labelRetrievingData.AutoEllipsis = true;
            labelRetrievingData.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            labelRetrievingData.BorderStyle = BorderStyle.FixedSingle;
            labelRetrievingData.ForeColor = System.Drawing.SystemColors.ControlText;
            labelRetrievingData.Location = new System.Drawing.Point(371, 267);
            labelRetrievingData.Name = "labelRetrievingData";
            labelRetrievingData.Size = new System.Drawing.Size(145, 20);
            labelRetrievingData.TabIndex = 13;
            labelRetrievingData.Text = "Retrieving data...";
            labelRetrievingData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelRetrievingData.Visible = false;
            // 
            // groupBoxFeaturesAvailableOnlyInDebugMode
            // 
            groupBoxFeaturesAvailableOnlyInDebugMode.Controls.Add(labelStatus);
            groupBoxFeaturesAvailableOnlyInDebugMode.Controls.Add(buttonRetrieveOpenCaptureXml);
            groupBoxFeaturesAvailableOnlyInDebugMode.Location = new System.Drawing.Point(371, 339);
            groupBoxFeaturesAvailableOnlyInDebugMode.Name = "groupBoxFeaturesAvailableOnlyInDebugMode";
            groupBoxFeaturesAvailableOnlyInDebugMode.Size = new System.Drawing.Size(340, 85);
            groupBoxFeaturesAvailableOnlyInDebugMode.TabIndex = 14;
            groupBoxFeaturesAvailableOnlyInDebugMode.TabStop = false;
            groupBoxFeaturesAvailableOnlyInDebugMode.Text = "Features Available Only in Debug Mode";
            groupBoxFeaturesAvailableOnlyInDebugMode.Visible = false;
            // 
            // labelStatus
            // 
            labelStatus.ForeColor = System.Drawing.Color.Teal;
            labelStatus.Location = new System.Drawing.Point(177, 28);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(157, 39);
            labelStatus.TabIndex = 16;
            labelStatus.Text = "Note: It takes about 15 seconds to get the xml";
            // 
            // buttonRetrieveOpenCaptureXml
            // 
            buttonRetrieveOpenCaptureXml.Location = new System.Drawing.Point(6, 23);
            buttonRetrieveOpenCaptureXml.Name = "buttonRetrieveOpenCaptureXml";
            buttonRetrieveOpenCaptureXml.Size = new System.Drawing.Size(165, 23);
            buttonRetrieveOpenCaptureXml.TabIndex = 15;
            buttonRetrieveOpenCaptureXml.Text = "Retrieve OpenCapture xml...";
            buttonRetrieveOpenCaptureXml.UseVisualStyleBackColor = true;
            buttonRetrieveOpenCaptureXml.Click += new System.EventHandler(buttonRetrieveOpenCaptureXml_Click);
            // 
            // saveFileDialogOpenCaptureXml
            // 
            saveFileDialogOpenCaptureXml.FileName = "OpenCapture.xml";
            saveFileDialogOpenCaptureXml.Filter = "XML files|*.xml";
            saveFileDialogOpenCaptureXml.Title = "Save OpenCapture XML in File";
            // 
            // SvrDeviceSystemUi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxFeaturesAvailableOnlyInDebugMode);
            Controls.Add(labelRetrievingData);
            Controls.Add(groupBoxCapacityInformation);
            Controls.Add(groupBoxStorageStatistics);
            Controls.Add(groupBoxSystemInformation);
            Name = "SvrDeviceSystemUi";
            Size = new System.Drawing.Size(727, 434);
            VisibleChanged += new System.EventHandler(SvrDeviceConfigurationSystemUi_VisibleChanged);
            groupBoxCapacityInformation.ResumeLayout(false);
            groupBoxStorageStatistics.ResumeLayout(false);
            groupBoxSystemInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numericDropDownRecorderClients).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericDropDownLiveClients).EndInit();
            groupBoxFeaturesAvailableOnlyInDebugMode.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private GroupBox groupBoxCapacityInformation;
        private Label labelStorageCapacityProtected;
        private Label labelProtectedData;
        private Label labelTotalStorageCapacity;
        private Label labelTotalStorageData;
        private GroupBox groupBoxStorageStatistics;
        private Label labelOverallRateValue;
        private Label labelStorageStatisticsLastDay;
        protected Label labelLastMinuteRateValue;
        private Label labelStorageStatisticsLastHour;
        private Label labelStorageStatisticsLastMinute;
        private Label labelLastHourRateValue;
        private Label labelLastDayRateValue;
        private Label labelStorageStatisticsOverall;
        private Label labelLastDayCapValue;
        private Label labelLastHourCapValue;
        private Label labelLastMinuteCapValue;
        private Label labelOverallCapValue;
        private Label labelCapacity;
        private Label labelRecordingRate;
        private GroupBox groupBoxSystemInformation;
        private Label labelProcessorTime;
        private Label labelProcessorTimeData;
        private Label labelDiskBusyTime;
        private Label labelDiskBusyData;
        private Label labelDiskWriteTime;
        private Label labelDiskWriteData;
        private Label labelDiskRead;
        private Label labelDiskReadData;
        private Label labelEmpty;
        private Label labelEmptyData;
        private Label labelEstimatedCapValue;
        private Label labelEstimated;
        private Label labelEstimatedRateValue;
        private NumericUpDown numericDropDownLiveClients;
        private Label labelRecorderClient;
        private Label labelLiveClients;
        private Label labelLocationData;
        private Label labelLocation;
        private Label labelFreeSpaceData;
        private Label labelLeaveFreeSpace;
        private Label labelFileSizeData;
        private Label labelFileSize;
        private Label labelStorageFolderData;
        private Label labelStorageFolder;
        private Label labelVolumesData;
        private Label labelVolumes;
        private Label labelFirmwareData;
        private Label labelFirmware;
        private NumericUpDown numericDropDownRecorderClients;
        private Timer timerLoadStatistics;
        private Label labelRetrievingData;
        private GroupBox groupBoxFeaturesAvailableOnlyInDebugMode;
        private Button buttonRetrieveOpenCaptureXml;
        private SaveFileDialog saveFileDialogOpenCaptureXml;
        private Label labelStatus;
    }
}
