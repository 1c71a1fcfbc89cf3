namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class SvrDeviceConfiguraitonSystemUi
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLiveClients = new System.Windows.Forms.Label();
            this.labelLocationData = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelFreeSpaceData = new System.Windows.Forms.Label();
            this.labelLeaveFreeSpace = new System.Windows.Forms.Label();
            this.labelFileSizeData = new System.Windows.Forms.Label();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.labelStorageFolderData = new System.Windows.Forms.Label();
            this.labelStorageFolder = new System.Windows.Forms.Label();
            this.labelVolumesData = new System.Windows.Forms.Label();
            this.labelVolumes = new System.Windows.Forms.Label();
            this.labelFirmwareData = new System.Windows.Forms.Label();
            this.labelFirmware = new System.Windows.Forms.Label();
            this.labelRecorderClient = new System.Windows.Forms.Label();
            this.groupBoxCapacityInformation = new System.Windows.Forms.GroupBox();
            this.labelProcessorTime = new System.Windows.Forms.Label();
            this.labelProcessorTimeData = new System.Windows.Forms.Label();
            this.labelDiskBusyTime = new System.Windows.Forms.Label();
            this.labelDiskBusyData = new System.Windows.Forms.Label();
            this.labelDiskWriteTime = new System.Windows.Forms.Label();
            this.labelDiskWriteData = new System.Windows.Forms.Label();
            this.labelDiskRead = new System.Windows.Forms.Label();
            this.labelDiskReadData = new System.Windows.Forms.Label();
            this.labelEmpty = new System.Windows.Forms.Label();
            this.labelEmptyData = new System.Windows.Forms.Label();
            this.labelStorageCapacityProtected = new System.Windows.Forms.Label();
            this.labelProtectedData = new System.Windows.Forms.Label();
            this.labelTotalStorageCapacity = new System.Windows.Forms.Label();
            this.labelTotalStorageData = new System.Windows.Forms.Label();
            this.groupBoxStorageStatistics = new System.Windows.Forms.GroupBox();
            this.labelEstimatedCapValue = new System.Windows.Forms.Label();
            this.labelEstimated = new System.Windows.Forms.Label();
            this.labelEstimatedRateValue = new System.Windows.Forms.Label();
            this.labelLastDayCapValue = new System.Windows.Forms.Label();
            this.labelLastHourCapValue = new System.Windows.Forms.Label();
            this.labelLastMinuteCapValue = new System.Windows.Forms.Label();
            this.labelOverallCapValue = new System.Windows.Forms.Label();
            this.labelCapacity = new System.Windows.Forms.Label();
            this.labelRecordingRate = new System.Windows.Forms.Label();
            this.labelOverallRateValue = new System.Windows.Forms.Label();
            this.labelStorageStatisticsLastDay = new System.Windows.Forms.Label();
            this.labelLastMinuteRateValue = new System.Windows.Forms.Label();
            this.labelStorageStatisticsLastHour = new System.Windows.Forms.Label();
            this.labelStorageStatisticsLastMinute = new System.Windows.Forms.Label();
            this.labelLastHourRateValue = new System.Windows.Forms.Label();
            this.labelLastDayRateValue = new System.Windows.Forms.Label();
            this.labelStorageStatisticsOverall = new System.Windows.Forms.Label();
            this.groupBoxSystemInformation = new System.Windows.Forms.GroupBox();
            this.numericDropDownRecorderClients = new System.Windows.Forms.NumericUpDown();
            this.numericDropDownLiveClients = new System.Windows.Forms.NumericUpDown();
            this.groupBoxCapacityInformation.SuspendLayout();
            this.groupBoxStorageStatistics.SuspendLayout();
            this.groupBoxSystemInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDropDownRecorderClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDropDownLiveClients)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLiveClients
            // 
            this.labelLiveClients.AutoEllipsis = true;
            this.labelLiveClients.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLiveClients.Location = new System.Drawing.Point(8, 172);
            this.labelLiveClients.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLiveClients.Name = "labelLiveClients";
            this.labelLiveClients.Size = new System.Drawing.Size(142, 21);
            this.labelLiveClients.TabIndex = 97;
            this.labelLiveClients.Text = "Live Client Limit:";
            this.labelLiveClients.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelLocationData
            // 
            this.labelLocationData.AutoEllipsis = true;
            this.labelLocationData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLocationData.Location = new System.Drawing.Point(150, 147);
            this.labelLocationData.Name = "labelLocationData";
            this.labelLocationData.Size = new System.Drawing.Size(124, 16);
            this.labelLocationData.TabIndex = 96;
            this.labelLocationData.Text = "<value>";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoEllipsis = true;
            this.labelLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLocation.Location = new System.Drawing.Point(8, 148);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(142, 21);
            this.labelLocation.TabIndex = 95;
            this.labelLocation.Text = "Location Group:";
            this.labelLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFreeSpaceData
            // 
            this.labelFreeSpaceData.AutoEllipsis = true;
            this.labelFreeSpaceData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFreeSpaceData.Location = new System.Drawing.Point(150, 124);
            this.labelFreeSpaceData.Name = "labelFreeSpaceData";
            this.labelFreeSpaceData.Size = new System.Drawing.Size(124, 16);
            this.labelFreeSpaceData.TabIndex = 94;
            this.labelFreeSpaceData.Text = "<value>";
            // 
            // labelLeaveFreeSpace
            // 
            this.labelLeaveFreeSpace.AutoEllipsis = true;
            this.labelLeaveFreeSpace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLeaveFreeSpace.Location = new System.Drawing.Point(8, 124);
            this.labelLeaveFreeSpace.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLeaveFreeSpace.Name = "labelLeaveFreeSpace";
            this.labelLeaveFreeSpace.Size = new System.Drawing.Size(142, 21);
            this.labelLeaveFreeSpace.TabIndex = 93;
            this.labelLeaveFreeSpace.Text = "Leave Free Space:";
            this.labelLeaveFreeSpace.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFileSizeData
            // 
            this.labelFileSizeData.AutoEllipsis = true;
            this.labelFileSizeData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFileSizeData.Location = new System.Drawing.Point(150, 100);
            this.labelFileSizeData.Name = "labelFileSizeData";
            this.labelFileSizeData.Size = new System.Drawing.Size(124, 16);
            this.labelFileSizeData.TabIndex = 92;
            this.labelFileSizeData.Text = "<value>";
            // 
            // labelFileSize
            // 
            this.labelFileSize.AutoEllipsis = true;
            this.labelFileSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFileSize.Location = new System.Drawing.Point(8, 100);
            this.labelFileSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFileSize.Name = "labelFileSize";
            this.labelFileSize.Size = new System.Drawing.Size(142, 21);
            this.labelFileSize.TabIndex = 91;
            this.labelFileSize.Text = "File Size:";
            this.labelFileSize.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStorageFolderData
            // 
            this.labelStorageFolderData.AutoEllipsis = true;
            this.labelStorageFolderData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageFolderData.Location = new System.Drawing.Point(150, 76);
            this.labelStorageFolderData.Name = "labelStorageFolderData";
            this.labelStorageFolderData.Size = new System.Drawing.Size(124, 16);
            this.labelStorageFolderData.TabIndex = 90;
            this.labelStorageFolderData.Text = "<value>";
            // 
            // labelStorageFolder
            // 
            this.labelStorageFolder.AutoEllipsis = true;
            this.labelStorageFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageFolder.Location = new System.Drawing.Point(9, 76);
            this.labelStorageFolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageFolder.Name = "labelStorageFolder";
            this.labelStorageFolder.Size = new System.Drawing.Size(142, 21);
            this.labelStorageFolder.TabIndex = 89;
            this.labelStorageFolder.Text = "Storage Folder:";
            this.labelStorageFolder.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVolumesData
            // 
            this.labelVolumesData.AutoEllipsis = true;
            this.labelVolumesData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVolumesData.Location = new System.Drawing.Point(150, 52);
            this.labelVolumesData.Name = "labelVolumesData";
            this.labelVolumesData.Size = new System.Drawing.Size(124, 16);
            this.labelVolumesData.TabIndex = 88;
            this.labelVolumesData.Text = "<value>";
            // 
            // labelVolumes
            // 
            this.labelVolumes.AutoEllipsis = true;
            this.labelVolumes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVolumes.Location = new System.Drawing.Point(8, 52);
            this.labelVolumes.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelVolumes.Name = "labelVolumes";
            this.labelVolumes.Size = new System.Drawing.Size(142, 21);
            this.labelVolumes.TabIndex = 87;
            this.labelVolumes.Text = "Volumes:";
            this.labelVolumes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFirmwareData
            // 
            this.labelFirmwareData.AutoEllipsis = true;
            this.labelFirmwareData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmwareData.Location = new System.Drawing.Point(150, 28);
            this.labelFirmwareData.Name = "labelFirmwareData";
            this.labelFirmwareData.Size = new System.Drawing.Size(124, 16);
            this.labelFirmwareData.TabIndex = 82;
            this.labelFirmwareData.Text = "<value>";
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoEllipsis = true;
            this.labelFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFirmware.Location = new System.Drawing.Point(9, 28);
            this.labelFirmware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(142, 21);
            this.labelFirmware.TabIndex = 81;
            this.labelFirmware.Text = "Firmware:";
            this.labelFirmware.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRecorderClient
            // 
            this.labelRecorderClient.AutoEllipsis = true;
            this.labelRecorderClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRecorderClient.Location = new System.Drawing.Point(8, 196);
            this.labelRecorderClient.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRecorderClient.Name = "labelRecorderClient";
            this.labelRecorderClient.Size = new System.Drawing.Size(142, 21);
            this.labelRecorderClient.TabIndex = 99;
            this.labelRecorderClient.Text = "Recorder Client Limit:";
            this.labelRecorderClient.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxCapacityInformation
            // 
            this.groupBoxCapacityInformation.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCapacityInformation.Controls.Add(this.labelProcessorTime);
            this.groupBoxCapacityInformation.Controls.Add(this.labelProcessorTimeData);
            this.groupBoxCapacityInformation.Controls.Add(this.labelDiskBusyTime);
            this.groupBoxCapacityInformation.Controls.Add(this.labelDiskBusyData);
            this.groupBoxCapacityInformation.Controls.Add(this.labelDiskWriteTime);
            this.groupBoxCapacityInformation.Controls.Add(this.labelDiskWriteData);
            this.groupBoxCapacityInformation.Controls.Add(this.labelDiskRead);
            this.groupBoxCapacityInformation.Controls.Add(this.labelDiskReadData);
            this.groupBoxCapacityInformation.Controls.Add(this.labelEmpty);
            this.groupBoxCapacityInformation.Controls.Add(this.labelEmptyData);
            this.groupBoxCapacityInformation.Controls.Add(this.labelStorageCapacityProtected);
            this.groupBoxCapacityInformation.Controls.Add(this.labelProtectedData);
            this.groupBoxCapacityInformation.Controls.Add(this.labelTotalStorageCapacity);
            this.groupBoxCapacityInformation.Controls.Add(this.labelTotalStorageData);
            this.groupBoxCapacityInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxCapacityInformation.Location = new System.Drawing.Point(371, 16);
            this.groupBoxCapacityInformation.Name = "groupBoxCapacityInformation";
            this.groupBoxCapacityInformation.Size = new System.Drawing.Size(346, 223);
            this.groupBoxCapacityInformation.TabIndex = 214;
            this.groupBoxCapacityInformation.TabStop = false;
            this.groupBoxCapacityInformation.Text = "Capacity Information";
            // 
            // labelProcessorTime
            // 
            this.labelProcessorTime.AutoEllipsis = true;
            this.labelProcessorTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelProcessorTime.Location = new System.Drawing.Point(17, 172);
            this.labelProcessorTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelProcessorTime.Name = "labelProcessorTime";
            this.labelProcessorTime.Size = new System.Drawing.Size(179, 21);
            this.labelProcessorTime.TabIndex = 81;
            this.labelProcessorTime.Text = "Processor Time:";
            this.labelProcessorTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProcessorTimeData
            // 
            this.labelProcessorTimeData.AutoEllipsis = true;
            this.labelProcessorTimeData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelProcessorTimeData.Location = new System.Drawing.Point(196, 172);
            this.labelProcessorTimeData.Name = "labelProcessorTimeData";
            this.labelProcessorTimeData.Size = new System.Drawing.Size(75, 21);
            this.labelProcessorTimeData.TabIndex = 82;
            this.labelProcessorTimeData.Text = "<25%>";
            this.labelProcessorTimeData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskBusyTime
            // 
            this.labelDiskBusyTime.AutoEllipsis = true;
            this.labelDiskBusyTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDiskBusyTime.Location = new System.Drawing.Point(17, 148);
            this.labelDiskBusyTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiskBusyTime.Name = "labelDiskBusyTime";
            this.labelDiskBusyTime.Size = new System.Drawing.Size(179, 21);
            this.labelDiskBusyTime.TabIndex = 79;
            this.labelDiskBusyTime.Text = "Disk Busy Time:";
            this.labelDiskBusyTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiskBusyData
            // 
            this.labelDiskBusyData.AutoEllipsis = true;
            this.labelDiskBusyData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDiskBusyData.Location = new System.Drawing.Point(196, 148);
            this.labelDiskBusyData.Name = "labelDiskBusyData";
            this.labelDiskBusyData.Size = new System.Drawing.Size(75, 21);
            this.labelDiskBusyData.TabIndex = 80;
            this.labelDiskBusyData.Text = "<25%>";
            this.labelDiskBusyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskWriteTime
            // 
            this.labelDiskWriteTime.AutoEllipsis = true;
            this.labelDiskWriteTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDiskWriteTime.Location = new System.Drawing.Point(17, 124);
            this.labelDiskWriteTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiskWriteTime.Name = "labelDiskWriteTime";
            this.labelDiskWriteTime.Size = new System.Drawing.Size(179, 21);
            this.labelDiskWriteTime.TabIndex = 77;
            this.labelDiskWriteTime.Text = "Disk Write Time:";
            this.labelDiskWriteTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiskWriteData
            // 
            this.labelDiskWriteData.AutoEllipsis = true;
            this.labelDiskWriteData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDiskWriteData.Location = new System.Drawing.Point(196, 124);
            this.labelDiskWriteData.Name = "labelDiskWriteData";
            this.labelDiskWriteData.Size = new System.Drawing.Size(75, 21);
            this.labelDiskWriteData.TabIndex = 78;
            this.labelDiskWriteData.Text = "<25%>";
            this.labelDiskWriteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskRead
            // 
            this.labelDiskRead.AutoEllipsis = true;
            this.labelDiskRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDiskRead.Location = new System.Drawing.Point(17, 100);
            this.labelDiskRead.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDiskRead.Name = "labelDiskRead";
            this.labelDiskRead.Size = new System.Drawing.Size(179, 21);
            this.labelDiskRead.TabIndex = 75;
            this.labelDiskRead.Text = "Disk Read Time:";
            this.labelDiskRead.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDiskReadData
            // 
            this.labelDiskReadData.AutoEllipsis = true;
            this.labelDiskReadData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelDiskReadData.Location = new System.Drawing.Point(196, 100);
            this.labelDiskReadData.Name = "labelDiskReadData";
            this.labelDiskReadData.Size = new System.Drawing.Size(75, 21);
            this.labelDiskReadData.TabIndex = 76;
            this.labelDiskReadData.Text = "<25%>";
            this.labelDiskReadData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEmpty
            // 
            this.labelEmpty.AutoEllipsis = true;
            this.labelEmpty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEmpty.Location = new System.Drawing.Point(17, 76);
            this.labelEmpty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEmpty.Name = "labelEmpty";
            this.labelEmpty.Size = new System.Drawing.Size(179, 21);
            this.labelEmpty.TabIndex = 73;
            this.labelEmpty.Text = "Storage Capacity Empty:";
            this.labelEmpty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEmptyData
            // 
            this.labelEmptyData.AutoEllipsis = true;
            this.labelEmptyData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEmptyData.Location = new System.Drawing.Point(196, 76);
            this.labelEmptyData.Name = "labelEmptyData";
            this.labelEmptyData.Size = new System.Drawing.Size(75, 21);
            this.labelEmptyData.TabIndex = 74;
            this.labelEmptyData.Text = "<25%>";
            this.labelEmptyData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageCapacityProtected
            // 
            this.labelStorageCapacityProtected.AutoEllipsis = true;
            this.labelStorageCapacityProtected.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageCapacityProtected.Location = new System.Drawing.Point(17, 52);
            this.labelStorageCapacityProtected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageCapacityProtected.Name = "labelStorageCapacityProtected";
            this.labelStorageCapacityProtected.Size = new System.Drawing.Size(179, 21);
            this.labelStorageCapacityProtected.TabIndex = 71;
            this.labelStorageCapacityProtected.Text = "Storage Capacity Protected:";
            this.labelStorageCapacityProtected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProtectedData
            // 
            this.labelProtectedData.AutoEllipsis = true;
            this.labelProtectedData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelProtectedData.Location = new System.Drawing.Point(196, 52);
            this.labelProtectedData.Name = "labelProtectedData";
            this.labelProtectedData.Size = new System.Drawing.Size(75, 21);
            this.labelProtectedData.TabIndex = 72;
            this.labelProtectedData.Text = "<25%>";
            this.labelProtectedData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTotalStorageCapacity
            // 
            this.labelTotalStorageCapacity.AutoEllipsis = true;
            this.labelTotalStorageCapacity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalStorageCapacity.Location = new System.Drawing.Point(17, 28);
            this.labelTotalStorageCapacity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTotalStorageCapacity.Name = "labelTotalStorageCapacity";
            this.labelTotalStorageCapacity.Size = new System.Drawing.Size(179, 21);
            this.labelTotalStorageCapacity.TabIndex = 5;
            this.labelTotalStorageCapacity.Text = "Total Storage Capacity:";
            this.labelTotalStorageCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalStorageData
            // 
            this.labelTotalStorageData.AutoEllipsis = true;
            this.labelTotalStorageData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelTotalStorageData.Location = new System.Drawing.Point(196, 28);
            this.labelTotalStorageData.Name = "labelTotalStorageData";
            this.labelTotalStorageData.Size = new System.Drawing.Size(75, 21);
            this.labelTotalStorageData.TabIndex = 10;
            this.labelTotalStorageData.Text = "<7651 GB>";
            this.labelTotalStorageData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxStorageStatistics
            // 
            this.groupBoxStorageStatistics.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxStorageStatistics.Controls.Add(this.labelEstimatedCapValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelEstimated);
            this.groupBoxStorageStatistics.Controls.Add(this.labelEstimatedRateValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelLastDayCapValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelLastHourCapValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelLastMinuteCapValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelOverallCapValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelCapacity);
            this.groupBoxStorageStatistics.Controls.Add(this.labelRecordingRate);
            this.groupBoxStorageStatistics.Controls.Add(this.labelOverallRateValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelStorageStatisticsLastDay);
            this.groupBoxStorageStatistics.Controls.Add(this.labelLastMinuteRateValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelStorageStatisticsLastHour);
            this.groupBoxStorageStatistics.Controls.Add(this.labelStorageStatisticsLastMinute);
            this.groupBoxStorageStatistics.Controls.Add(this.labelLastHourRateValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelLastDayRateValue);
            this.groupBoxStorageStatistics.Controls.Add(this.labelStorageStatisticsOverall);
            this.groupBoxStorageStatistics.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxStorageStatistics.Location = new System.Drawing.Point(17, 251);
            this.groupBoxStorageStatistics.Name = "groupBoxStorageStatistics";
            this.groupBoxStorageStatistics.Size = new System.Drawing.Size(332, 173);
            this.groupBoxStorageStatistics.TabIndex = 215;
            this.groupBoxStorageStatistics.TabStop = false;
            this.groupBoxStorageStatistics.Text = "Storage Statistics";
            // 
            // labelEstimatedCapValue
            // 
            this.labelEstimatedCapValue.Location = new System.Drawing.Point(261, 134);
            this.labelEstimatedCapValue.Name = "labelEstimatedCapValue";
            this.labelEstimatedCapValue.Size = new System.Drawing.Size(59, 21);
            this.labelEstimatedCapValue.TabIndex = 79;
            this.labelEstimatedCapValue.Text = "<65>";
            this.labelEstimatedCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEstimated
            // 
            this.labelEstimated.AutoEllipsis = true;
            this.labelEstimated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEstimated.Location = new System.Drawing.Point(31, 134);
            this.labelEstimated.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEstimated.Name = "labelEstimated";
            this.labelEstimated.Size = new System.Drawing.Size(120, 21);
            this.labelEstimated.TabIndex = 77;
            this.labelEstimated.Text = "Estimated: ";
            this.labelEstimated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelEstimatedRateValue
            // 
            this.labelEstimatedRateValue.AutoEllipsis = true;
            this.labelEstimatedRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEstimatedRateValue.Location = new System.Drawing.Point(155, 134);
            this.labelEstimatedRateValue.Name = "labelEstimatedRateValue";
            this.labelEstimatedRateValue.Size = new System.Drawing.Size(81, 21);
            this.labelEstimatedRateValue.TabIndex = 78;
            this.labelEstimatedRateValue.Text = "<3.105 Mbps>";
            this.labelEstimatedRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastDayCapValue
            // 
            this.labelLastDayCapValue.Location = new System.Drawing.Point(261, 111);
            this.labelLastDayCapValue.Name = "labelLastDayCapValue";
            this.labelLastDayCapValue.Size = new System.Drawing.Size(59, 21);
            this.labelLastDayCapValue.TabIndex = 76;
            this.labelLastDayCapValue.Text = "<65>";
            this.labelLastDayCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastHourCapValue
            // 
            this.labelLastHourCapValue.Location = new System.Drawing.Point(261, 88);
            this.labelLastHourCapValue.Name = "labelLastHourCapValue";
            this.labelLastHourCapValue.Size = new System.Drawing.Size(59, 21);
            this.labelLastHourCapValue.TabIndex = 75;
            this.labelLastHourCapValue.Text = "<66>";
            this.labelLastHourCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastMinuteCapValue
            // 
            this.labelLastMinuteCapValue.Location = new System.Drawing.Point(261, 65);
            this.labelLastMinuteCapValue.Name = "labelLastMinuteCapValue";
            this.labelLastMinuteCapValue.Size = new System.Drawing.Size(59, 21);
            this.labelLastMinuteCapValue.TabIndex = 74;
            this.labelLastMinuteCapValue.Text = "<66>";
            this.labelLastMinuteCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOverallCapValue
            // 
            this.labelOverallCapValue.Location = new System.Drawing.Point(261, 42);
            this.labelOverallCapValue.Name = "labelOverallCapValue";
            this.labelOverallCapValue.Size = new System.Drawing.Size(59, 21);
            this.labelOverallCapValue.TabIndex = 73;
            this.labelOverallCapValue.Text = "<120>";
            this.labelOverallCapValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCapacity
            // 
            this.labelCapacity.Location = new System.Drawing.Point(261, 16);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(71, 21);
            this.labelCapacity.TabIndex = 72;
            this.labelCapacity.Text = "Capacity";
            this.labelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRecordingRate
            // 
            this.labelRecordingRate.Location = new System.Drawing.Point(155, 16);
            this.labelRecordingRate.Name = "labelRecordingRate";
            this.labelRecordingRate.Size = new System.Drawing.Size(100, 21);
            this.labelRecordingRate.TabIndex = 71;
            this.labelRecordingRate.Text = "Recording Rate";
            this.labelRecordingRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOverallRateValue
            // 
            this.labelOverallRateValue.AutoEllipsis = true;
            this.labelOverallRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOverallRateValue.Location = new System.Drawing.Point(155, 42);
            this.labelOverallRateValue.Name = "labelOverallRateValue";
            this.labelOverallRateValue.Size = new System.Drawing.Size(81, 21);
            this.labelOverallRateValue.TabIndex = 70;
            this.labelOverallRateValue.Text = "<3.105 Mbps>";
            this.labelOverallRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageStatisticsLastDay
            // 
            this.labelStorageStatisticsLastDay.AutoEllipsis = true;
            this.labelStorageStatisticsLastDay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageStatisticsLastDay.Location = new System.Drawing.Point(30, 111);
            this.labelStorageStatisticsLastDay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageStatisticsLastDay.Name = "labelStorageStatisticsLastDay";
            this.labelStorageStatisticsLastDay.Size = new System.Drawing.Size(120, 21);
            this.labelStorageStatisticsLastDay.TabIndex = 22;
            this.labelStorageStatisticsLastDay.Text = "Last Day:";
            this.labelStorageStatisticsLastDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLastMinuteRateValue
            // 
            this.labelLastMinuteRateValue.AutoEllipsis = true;
            this.labelLastMinuteRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLastMinuteRateValue.Location = new System.Drawing.Point(155, 65);
            this.labelLastMinuteRateValue.Name = "labelLastMinuteRateValue";
            this.labelLastMinuteRateValue.Size = new System.Drawing.Size(81, 21);
            this.labelLastMinuteRateValue.TabIndex = 9;
            this.labelLastMinuteRateValue.Text = "<3.105 Mbps>";
            this.labelLastMinuteRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageStatisticsLastHour
            // 
            this.labelStorageStatisticsLastHour.AutoEllipsis = true;
            this.labelStorageStatisticsLastHour.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageStatisticsLastHour.Location = new System.Drawing.Point(31, 88);
            this.labelStorageStatisticsLastHour.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageStatisticsLastHour.Name = "labelStorageStatisticsLastHour";
            this.labelStorageStatisticsLastHour.Size = new System.Drawing.Size(120, 21);
            this.labelStorageStatisticsLastHour.TabIndex = 5;
            this.labelStorageStatisticsLastHour.Text = "Last Hour:";
            this.labelStorageStatisticsLastHour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStorageStatisticsLastMinute
            // 
            this.labelStorageStatisticsLastMinute.AutoEllipsis = true;
            this.labelStorageStatisticsLastMinute.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageStatisticsLastMinute.Location = new System.Drawing.Point(31, 65);
            this.labelStorageStatisticsLastMinute.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageStatisticsLastMinute.Name = "labelStorageStatisticsLastMinute";
            this.labelStorageStatisticsLastMinute.Size = new System.Drawing.Size(120, 21);
            this.labelStorageStatisticsLastMinute.TabIndex = 4;
            this.labelStorageStatisticsLastMinute.Text = "Last Minute:";
            this.labelStorageStatisticsLastMinute.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLastHourRateValue
            // 
            this.labelLastHourRateValue.AutoEllipsis = true;
            this.labelLastHourRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLastHourRateValue.Location = new System.Drawing.Point(155, 88);
            this.labelLastHourRateValue.Name = "labelLastHourRateValue";
            this.labelLastHourRateValue.Size = new System.Drawing.Size(81, 21);
            this.labelLastHourRateValue.TabIndex = 10;
            this.labelLastHourRateValue.Text = "<3.105 Mbps>";
            this.labelLastHourRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLastDayRateValue
            // 
            this.labelLastDayRateValue.AutoEllipsis = true;
            this.labelLastDayRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelLastDayRateValue.Location = new System.Drawing.Point(155, 111);
            this.labelLastDayRateValue.Name = "labelLastDayRateValue";
            this.labelLastDayRateValue.Size = new System.Drawing.Size(81, 21);
            this.labelLastDayRateValue.TabIndex = 63;
            this.labelLastDayRateValue.Text = "<3.105 Mbps>";
            this.labelLastDayRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStorageStatisticsOverall
            // 
            this.labelStorageStatisticsOverall.AutoEllipsis = true;
            this.labelStorageStatisticsOverall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelStorageStatisticsOverall.Location = new System.Drawing.Point(30, 42);
            this.labelStorageStatisticsOverall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageStatisticsOverall.Name = "labelStorageStatisticsOverall";
            this.labelStorageStatisticsOverall.Size = new System.Drawing.Size(120, 21);
            this.labelStorageStatisticsOverall.TabIndex = 11;
            this.labelStorageStatisticsOverall.Text = "Overall:";
            this.labelStorageStatisticsOverall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxSystemInformation
            // 
            this.groupBoxSystemInformation.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSystemInformation.Controls.Add(this.numericDropDownRecorderClients);
            this.groupBoxSystemInformation.Controls.Add(this.numericDropDownLiveClients);
            this.groupBoxSystemInformation.Controls.Add(this.labelRecorderClient);
            this.groupBoxSystemInformation.Controls.Add(this.labelLiveClients);
            this.groupBoxSystemInformation.Controls.Add(this.labelLocationData);
            this.groupBoxSystemInformation.Controls.Add(this.labelLocation);
            this.groupBoxSystemInformation.Controls.Add(this.labelFreeSpaceData);
            this.groupBoxSystemInformation.Controls.Add(this.labelLeaveFreeSpace);
            this.groupBoxSystemInformation.Controls.Add(this.labelFileSizeData);
            this.groupBoxSystemInformation.Controls.Add(this.labelFileSize);
            this.groupBoxSystemInformation.Controls.Add(this.labelStorageFolderData);
            this.groupBoxSystemInformation.Controls.Add(this.labelStorageFolder);
            this.groupBoxSystemInformation.Controls.Add(this.labelVolumesData);
            this.groupBoxSystemInformation.Controls.Add(this.labelVolumes);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmwareData);
            this.groupBoxSystemInformation.Controls.Add(this.labelFirmware);
            this.groupBoxSystemInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxSystemInformation.Location = new System.Drawing.Point(17, 14);
            this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            this.groupBoxSystemInformation.Size = new System.Drawing.Size(332, 225);
            this.groupBoxSystemInformation.TabIndex = 213;
            this.groupBoxSystemInformation.TabStop = false;
            this.groupBoxSystemInformation.Text = "System Information";
            // 
            // numericDropDownRecorderClients
            // 
            this.numericDropDownRecorderClients.Location = new System.Drawing.Point(154, 196);
            this.numericDropDownRecorderClients.Name = "numericDropDownRecorderClients";
            this.numericDropDownRecorderClients.Size = new System.Drawing.Size(75, 20);
            this.numericDropDownRecorderClients.TabIndex = 217;
            // 
            // numericDropDownLiveClients
            // 
            this.numericDropDownLiveClients.Location = new System.Drawing.Point(154, 170);
            this.numericDropDownLiveClients.Name = "numericDropDownLiveClients";
            this.numericDropDownLiveClients.Size = new System.Drawing.Size(75, 20);
            this.numericDropDownLiveClients.TabIndex = 216;
            // 
            // SvrDeviceConfiguraitonSystemUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCapacityInformation);
            this.Controls.Add(this.groupBoxStorageStatistics);
            this.Controls.Add(this.groupBoxSystemInformation);
            this.Name = "SvrDeviceConfiguraitonSystemUi";
            this.Size = new System.Drawing.Size(727, 434);
            this.groupBoxCapacityInformation.ResumeLayout(false);
            this.groupBoxStorageStatistics.ResumeLayout(false);
            this.groupBoxSystemInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericDropDownRecorderClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDropDownLiveClients)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelLiveClients;
        private System.Windows.Forms.Label labelLocationData;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.Label labelFreeSpaceData;
        private System.Windows.Forms.Label labelLeaveFreeSpace;
        private System.Windows.Forms.Label labelFileSizeData;
        private System.Windows.Forms.Label labelFileSize;
        private System.Windows.Forms.Label labelStorageFolderData;
        private System.Windows.Forms.Label labelStorageFolder;
        private System.Windows.Forms.Label labelVolumesData;
        private System.Windows.Forms.Label labelVolumes;
        private System.Windows.Forms.Label labelFirmwareData;
        private System.Windows.Forms.Label labelFirmware;
        private System.Windows.Forms.Label labelRecorderClient;
        private System.Windows.Forms.GroupBox groupBoxCapacityInformation;
        private System.Windows.Forms.Label labelStorageCapacityProtected;
        private System.Windows.Forms.Label labelProtectedData;
        private System.Windows.Forms.Label labelTotalStorageCapacity;
        private System.Windows.Forms.Label labelTotalStorageData;
        private System.Windows.Forms.GroupBox groupBoxStorageStatistics;
        private System.Windows.Forms.Label labelOverallRateValue;
        private System.Windows.Forms.Label labelStorageStatisticsLastDay;
        protected System.Windows.Forms.Label labelLastMinuteRateValue;
        private System.Windows.Forms.Label labelStorageStatisticsLastHour;
        private System.Windows.Forms.Label labelStorageStatisticsLastMinute;
        private System.Windows.Forms.Label labelLastHourRateValue;
        private System.Windows.Forms.Label labelLastDayRateValue;
        private System.Windows.Forms.Label labelStorageStatisticsOverall;
        private System.Windows.Forms.Label labelEmpty;
        private System.Windows.Forms.Label labelEmptyData;
        private System.Windows.Forms.Label labelLastDayCapValue;
        private System.Windows.Forms.Label labelLastHourCapValue;
        private System.Windows.Forms.Label labelLastMinuteCapValue;
        private System.Windows.Forms.Label labelOverallCapValue;
        private System.Windows.Forms.Label labelCapacity;
        private System.Windows.Forms.Label labelRecordingRate;
        private System.Windows.Forms.GroupBox groupBoxSystemInformation;
        private System.Windows.Forms.Label labelProcessorTime;
        private System.Windows.Forms.Label labelProcessorTimeData;
        private System.Windows.Forms.Label labelDiskBusyTime;
        private System.Windows.Forms.Label labelDiskBusyData;
        private System.Windows.Forms.Label labelDiskWriteTime;
        private System.Windows.Forms.Label labelDiskWriteData;
        private System.Windows.Forms.Label labelDiskRead;
        private System.Windows.Forms.Label labelDiskReadData;
        private System.Windows.Forms.Label labelEstimatedCapValue;
        private System.Windows.Forms.Label labelEstimated;
        private System.Windows.Forms.Label labelEstimatedRateValue;
        private System.Windows.Forms.NumericUpDown numericDropDownLiveClients;
        private System.Windows.Forms.NumericUpDown numericDropDownRecorderClients;
    }
}
