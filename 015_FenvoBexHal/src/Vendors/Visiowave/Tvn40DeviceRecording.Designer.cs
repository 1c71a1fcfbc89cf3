
namespace FenvoBex.Hal.Vendors.Visiowave
{
    partial class Tvn40DeviceRecording
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxAutoDelete = new System.Windows.Forms.GroupBox();
            this.labelDays = new System.Windows.Forms.Label();
            this.checkBoxAutoDeleteEnabled = new System.Windows.Forms.CheckBox();
            this.labelEnabled = new System.Windows.Forms.Label();
            this.labelPollingPeriod = new System.Windows.Forms.Label();
            this.numericUpDownRetentionTime = new System.Windows.Forms.NumericUpDown();
            this.labelRetentionPeriod = new System.Windows.Forms.Label();
            this.groupBoxEventRecording = new System.Windows.Forms.GroupBox();
            this.labelMinutes1 = new System.Windows.Forms.Label();
            this.labelMinutes = new System.Windows.Forms.Label();
            this.numericUpDownPostAlarm = new System.Windows.Forms.NumericUpDown();
            this.labelPostAlarmDuration = new System.Windows.Forms.Label();
            this.numericUpDownPreAlarm = new System.Windows.Forms.NumericUpDown();
            this.labelPreAlarmDuration = new System.Windows.Forms.Label();
            this.groupBoxCameraStreamDetail = new System.Windows.Forms.GroupBox();
            this.dataGridViewStreamDetail = new System.Windows.Forms.DataGridView();
            this.groupBoxStorageSummary = new System.Windows.Forms.GroupBox();
            this.labelTotalRecordingStreamsValue = new System.Windows.Forms.Label();
            this.labelStorageAllocationValue = new System.Windows.Forms.Label();
            this.labelStorageAllocation = new System.Windows.Forms.Label();
            this.labelTotalRecordingStreams = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewNumberUpDownColumn1 = new DataGridViewNumberUpDownColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.camTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.camRecording = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.camStream = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.camResolution = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.camFps = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.camBitrate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.camAllocation = new DataGridViewNumberUpDownColumn();
            this.camStorage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.camDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.camSchedule = new System.Windows.Forms.DataGridViewButtonColumn();
            this.groupBoxAutoDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetentionTime)).BeginInit();
            this.groupBoxEventRecording.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreAlarm)).BeginInit();
            this.groupBoxCameraStreamDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStreamDetail)).BeginInit();
            this.groupBoxStorageSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAutoDelete
            // 
            this.groupBoxAutoDelete.Controls.Add(this.labelDays);
            this.groupBoxAutoDelete.Controls.Add(this.checkBoxAutoDeleteEnabled);
            this.groupBoxAutoDelete.Controls.Add(this.labelEnabled);
            this.groupBoxAutoDelete.Controls.Add(this.labelPollingPeriod);
            this.groupBoxAutoDelete.Controls.Add(this.numericUpDownRetentionTime);
            this.groupBoxAutoDelete.Controls.Add(this.labelRetentionPeriod);
            this.groupBoxAutoDelete.Location = new System.Drawing.Point(22, 495);
            this.groupBoxAutoDelete.Name = "groupBoxAutoDelete";
            this.groupBoxAutoDelete.Size = new System.Drawing.Size(248, 75);
            this.groupBoxAutoDelete.TabIndex = 167;
            this.groupBoxAutoDelete.TabStop = false;
            this.groupBoxAutoDelete.Text = "Auto-Delete";
            // 
            // labelDays
            // 
            this.labelDays.AutoEllipsis = true;
            this.labelDays.Location = new System.Drawing.Point(195, 46);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new System.Drawing.Size(47, 13);
            this.labelDays.TabIndex = 66;
            this.labelDays.Text = "Days";
            // 
            // checkBoxAutoDeleteEnabled
            // 
            this.checkBoxAutoDeleteEnabled.AutoSize = true;
            this.checkBoxAutoDeleteEnabled.Location = new System.Drawing.Point(135, 19);
            this.checkBoxAutoDeleteEnabled.Name = "checkBoxAutoDeleteEnabled";
            this.checkBoxAutoDeleteEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAutoDeleteEnabled.TabIndex = 65;
            this.checkBoxAutoDeleteEnabled.UseVisualStyleBackColor = true;
            // 
            // labelEnabled
            // 
            this.labelEnabled.AutoEllipsis = true;
            this.labelEnabled.Location = new System.Drawing.Point(6, 22);
            this.labelEnabled.Name = "labelEnabled";
            this.labelEnabled.Size = new System.Drawing.Size(123, 13);
            this.labelEnabled.TabIndex = 64;
            this.labelEnabled.Text = "Auto-Delete Enabled:";
            // 
            // labelPollingPeriod
            // 
            this.labelPollingPeriod.AutoSize = true;
            this.labelPollingPeriod.Location = new System.Drawing.Point(21, 123);
            this.labelPollingPeriod.Name = "labelPollingPeriod";
            this.labelPollingPeriod.Size = new System.Drawing.Size(108, 13);
            this.labelPollingPeriod.TabIndex = 62;
            this.labelPollingPeriod.Text = "Polling Period (Hours)";
            this.labelPollingPeriod.Visible = false;
            // 
            // numericUpDownRetentionTime
            // 
            this.numericUpDownRetentionTime.Location = new System.Drawing.Point(135, 41);
            this.numericUpDownRetentionTime.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numericUpDownRetentionTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRetentionTime.Name = "numericUpDownRetentionTime";
            this.numericUpDownRetentionTime.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownRetentionTime.TabIndex = 60;
            this.numericUpDownRetentionTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownRetentionTime.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // labelRetentionPeriod
            // 
            this.labelRetentionPeriod.AutoEllipsis = true;
            this.labelRetentionPeriod.Location = new System.Drawing.Point(6, 43);
            this.labelRetentionPeriod.Name = "labelRetentionPeriod";
            this.labelRetentionPeriod.Size = new System.Drawing.Size(123, 13);
            this.labelRetentionPeriod.TabIndex = 59;
            this.labelRetentionPeriod.Text = "Retention Period:";
            // 
            // groupBoxEventRecording
            // 
            this.groupBoxEventRecording.Controls.Add(this.labelMinutes1);
            this.groupBoxEventRecording.Controls.Add(this.labelMinutes);
            this.groupBoxEventRecording.Controls.Add(this.numericUpDownPostAlarm);
            this.groupBoxEventRecording.Controls.Add(this.labelPostAlarmDuration);
            this.groupBoxEventRecording.Controls.Add(this.numericUpDownPreAlarm);
            this.groupBoxEventRecording.Controls.Add(this.labelPreAlarmDuration);
            this.groupBoxEventRecording.Location = new System.Drawing.Point(276, 495);
            this.groupBoxEventRecording.Name = "groupBoxEventRecording";
            this.groupBoxEventRecording.Size = new System.Drawing.Size(245, 75);
            this.groupBoxEventRecording.TabIndex = 166;
            this.groupBoxEventRecording.TabStop = false;
            this.groupBoxEventRecording.Text = "Pre/Post Event Recording";
            // 
            // labelMinutes1
            // 
            this.labelMinutes1.AutoEllipsis = true;
            this.labelMinutes1.Location = new System.Drawing.Point(179, 48);
            this.labelMinutes1.Name = "labelMinutes1";
            this.labelMinutes1.Size = new System.Drawing.Size(60, 13);
            this.labelMinutes1.TabIndex = 65;
            this.labelMinutes1.Text = "Minutes";
            // 
            // labelMinutes
            // 
            this.labelMinutes.AutoEllipsis = true;
            this.labelMinutes.Location = new System.Drawing.Point(179, 22);
            this.labelMinutes.Name = "labelMinutes";
            this.labelMinutes.Size = new System.Drawing.Size(60, 13);
            this.labelMinutes.TabIndex = 64;
            this.labelMinutes.Text = "Minutes";
            // 
            // numericUpDownPostAlarm
            // 
            this.numericUpDownPostAlarm.Location = new System.Drawing.Point(128, 46);
            this.numericUpDownPostAlarm.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownPostAlarm.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPostAlarm.Name = "numericUpDownPostAlarm";
            this.numericUpDownPostAlarm.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownPostAlarm.TabIndex = 63;
            this.numericUpDownPostAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownPostAlarm.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // labelPostAlarmDuration
            // 
            this.labelPostAlarmDuration.AutoEllipsis = true;
            this.labelPostAlarmDuration.Location = new System.Drawing.Point(6, 48);
            this.labelPostAlarmDuration.Name = "labelPostAlarmDuration";
            this.labelPostAlarmDuration.Size = new System.Drawing.Size(116, 13);
            this.labelPostAlarmDuration.TabIndex = 62;
            this.labelPostAlarmDuration.Text = "Post Alarm Duration:";
            // 
            // numericUpDownPreAlarm
            // 
            this.numericUpDownPreAlarm.Location = new System.Drawing.Point(128, 20);
            this.numericUpDownPreAlarm.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownPreAlarm.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPreAlarm.Name = "numericUpDownPreAlarm";
            this.numericUpDownPreAlarm.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownPreAlarm.TabIndex = 60;
            this.numericUpDownPreAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownPreAlarm.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelPreAlarmDuration
            // 
            this.labelPreAlarmDuration.AutoEllipsis = true;
            this.labelPreAlarmDuration.Location = new System.Drawing.Point(6, 22);
            this.labelPreAlarmDuration.Name = "labelPreAlarmDuration";
            this.labelPreAlarmDuration.Size = new System.Drawing.Size(116, 13);
            this.labelPreAlarmDuration.TabIndex = 59;
            this.labelPreAlarmDuration.Text = "Pre Alarm Duration:";
            // 
            // groupBoxCameraStreamDetail
            // 
            this.groupBoxCameraStreamDetail.Controls.Add(this.dataGridViewStreamDetail);
            this.groupBoxCameraStreamDetail.Location = new System.Drawing.Point(19, 3);
            this.groupBoxCameraStreamDetail.Name = "groupBoxCameraStreamDetail";
            this.groupBoxCameraStreamDetail.Size = new System.Drawing.Size(711, 486);
            this.groupBoxCameraStreamDetail.TabIndex = 162;
            this.groupBoxCameraStreamDetail.TabStop = false;
            this.groupBoxCameraStreamDetail.Text = "Camera Stream Details";
            // 
            // dataGridViewStreamDetail
            // 
            this.dataGridViewStreamDetail.AllowUserToAddRows = false;
            this.dataGridViewStreamDetail.AllowUserToDeleteRows = false;
            this.dataGridViewStreamDetail.AllowUserToOrderColumns = true;
            this.dataGridViewStreamDetail.AllowUserToResizeColumns = false;
            this.dataGridViewStreamDetail.AllowUserToResizeRows = false;
            this.dataGridViewStreamDetail.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewStreamDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewStreamDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStreamDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.camTitle,
            this.camRecording,
            this.camStream,
            this.camResolution,
            this.camFps,
            this.camBitrate,
            this.camAllocation,
            this.camStorage,
            this.camDays,
            this.camSchedule});
            this.dataGridViewStreamDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStreamDetail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewStreamDetail.GridColor = System.Drawing.Color.Gainsboro;
            this.dataGridViewStreamDetail.Location = new System.Drawing.Point(3, 16);
            this.dataGridViewStreamDetail.Name = "dataGridViewStreamDetail";
            this.dataGridViewStreamDetail.RowHeadersVisible = false;
            this.dataGridViewStreamDetail.ShowCellErrors = false;
            this.dataGridViewStreamDetail.ShowCellToolTips = false;
            this.dataGridViewStreamDetail.ShowEditingIcon = false;
            this.dataGridViewStreamDetail.ShowRowErrors = false;
            this.dataGridViewStreamDetail.Size = new System.Drawing.Size(705, 467);
            this.dataGridViewStreamDetail.TabIndex = 0;
            this.dataGridViewStreamDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewStreamDetail_CellContentClick);
            this.dataGridViewStreamDetail.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewStreamDetail_CurrentCellDirtyStateChanged);
            this.dataGridViewStreamDetail.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewStreamDetail_DataError);
            // 
            // groupBoxStorageSummary
            // 
            this.groupBoxStorageSummary.Controls.Add(this.labelTotalRecordingStreamsValue);
            this.groupBoxStorageSummary.Controls.Add(this.labelStorageAllocationValue);
            this.groupBoxStorageSummary.Controls.Add(this.labelStorageAllocation);
            this.groupBoxStorageSummary.Controls.Add(this.labelTotalRecordingStreams);
            this.groupBoxStorageSummary.Location = new System.Drawing.Point(527, 495);
            this.groupBoxStorageSummary.Name = "groupBoxStorageSummary";
            this.groupBoxStorageSummary.Size = new System.Drawing.Size(200, 75);
            this.groupBoxStorageSummary.TabIndex = 168;
            this.groupBoxStorageSummary.TabStop = false;
            this.groupBoxStorageSummary.Text = "Storage Summary";
            // 
            // labelTotalRecordingStreamsValue
            // 
            this.labelTotalRecordingStreamsValue.AutoEllipsis = true;
            this.labelTotalRecordingStreamsValue.Location = new System.Drawing.Point(139, 43);
            this.labelTotalRecordingStreamsValue.Name = "labelTotalRecordingStreamsValue";
            this.labelTotalRecordingStreamsValue.Size = new System.Drawing.Size(51, 13);
            this.labelTotalRecordingStreamsValue.TabIndex = 67;
            this.labelTotalRecordingStreamsValue.Text = "0";
            // 
            // labelStorageAllocationValue
            // 
            this.labelStorageAllocationValue.AutoEllipsis = true;
            this.labelStorageAllocationValue.Location = new System.Drawing.Point(139, 22);
            this.labelStorageAllocationValue.Name = "labelStorageAllocationValue";
            this.labelStorageAllocationValue.Size = new System.Drawing.Size(34, 13);
            this.labelStorageAllocationValue.TabIndex = 66;
            this.labelStorageAllocationValue.Text = "0%";
            // 
            // labelStorageAllocation
            // 
            this.labelStorageAllocation.AutoEllipsis = true;
            this.labelStorageAllocation.Location = new System.Drawing.Point(6, 22);
            this.labelStorageAllocation.Name = "labelStorageAllocation";
            this.labelStorageAllocation.Size = new System.Drawing.Size(132, 13);
            this.labelStorageAllocation.TabIndex = 64;
            this.labelStorageAllocation.Text = "Total Storage Allocation:";
            // 
            // labelTotalRecordingStreams
            // 
            this.labelTotalRecordingStreams.AutoEllipsis = true;
            this.labelTotalRecordingStreams.Location = new System.Drawing.Point(6, 43);
            this.labelTotalRecordingStreams.Name = "labelTotalRecordingStreams";
            this.labelTotalRecordingStreams.Size = new System.Drawing.Size(132, 13);
            this.labelTotalRecordingStreams.TabIndex = 59;
            this.labelTotalRecordingStreams.Text = "Recording Streams:";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Title";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Stream";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 80;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "Recording";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewNumberUpDownColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumberUpDownColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewNumberUpDownColumn1.HeaderText = "Storage Allocation (%)";
            this.dataGridViewNumberUpDownColumn1.Name = "dataGridViewNumberUpDownColumn1";
            this.dataGridViewNumberUpDownColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNumberUpDownColumn1.Width = 92;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn4.HeaderText = "Storage (GB)";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn5.HeaderText = "Days";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // camTitle
            // 
            this.camTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.camTitle.HeaderText = "Title";
            this.camTitle.Name = "camTitle";
            this.camTitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // camRecording
            // 
            this.camRecording.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.camRecording.HeaderText = "Recording";
            this.camRecording.Name = "camRecording";
            this.camRecording.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.camRecording.Width = 62;
            // 
            // camStream
            // 
            this.camStream.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.camStream.HeaderText = "Stream";
            this.camStream.Name = "camStream";
            this.camStream.ReadOnly = true;
            this.camStream.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.camStream.Width = 5;
            // 
            // camResolution
            // 
            this.camResolution.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.camResolution.HeaderText = "Resolution";
            this.camResolution.Name = "camResolution";
            this.camResolution.Width = 63;
            // 
            // camFps
            // 
            this.camFps.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.camFps.HeaderText = "FPS";
            this.camFps.Name = "camFps";
            this.camFps.Width = 33;
            // 
            // camBitrate
            // 
            this.camBitrate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.camBitrate.HeaderText = "Bitrate";
            this.camBitrate.Name = "camBitrate";
            this.camBitrate.Width = 43;
            // 
            // camAllocation
            // 
            this.camAllocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.camAllocation.HeaderText = "Storage Allocation (%)";
            this.camAllocation.MinimumWidth = 60;
            this.camAllocation.Name = "camAllocation";
            this.camAllocation.Width = 60;
            // 
            // camStorage
            // 
            this.camStorage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.camStorage.HeaderText = "Storage (GB)";
            this.camStorage.Name = "camStorage";
            this.camStorage.ReadOnly = true;
            this.camStorage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.camStorage.Width = 67;
            // 
            // camDays
            // 
            this.camDays.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.camDays.HeaderText = "Days";
            this.camDays.Name = "camDays";
            this.camDays.ReadOnly = true;
            this.camDays.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.camDays.Width = 37;
            // 
            // camSchedule
            // 
            this.camSchedule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.camSchedule.HeaderText = "Schedule Recording";
            this.camSchedule.Name = "camSchedule";
            this.camSchedule.ReadOnly = true;
            this.camSchedule.Width = 5;
            // 
            // Tvn40DeviceRecording
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxStorageSummary);
            this.Controls.Add(this.groupBoxAutoDelete);
            this.Controls.Add(this.groupBoxEventRecording);
            this.Controls.Add(this.groupBoxCameraStreamDetail);
            this.DoubleBuffered = true;
            this.Name = "Tvn40DeviceRecording";
            this.Size = new System.Drawing.Size(737, 578);
            this.groupBoxAutoDelete.ResumeLayout(false);
            this.groupBoxAutoDelete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRetentionTime)).EndInit();
            this.groupBoxEventRecording.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPostAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPreAlarm)).EndInit();
            this.groupBoxCameraStreamDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStreamDetail)).EndInit();
            this.groupBoxStorageSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxAutoDelete;
        private System.Windows.Forms.CheckBox checkBoxAutoDeleteEnabled;
        private System.Windows.Forms.Label labelEnabled;
        private System.Windows.Forms.Label labelPollingPeriod;
        private System.Windows.Forms.NumericUpDown numericUpDownRetentionTime;
        private System.Windows.Forms.Label labelRetentionPeriod;
        private System.Windows.Forms.GroupBox groupBoxEventRecording;
        private System.Windows.Forms.NumericUpDown numericUpDownPostAlarm;
        private System.Windows.Forms.Label labelPostAlarmDuration;
        private System.Windows.Forms.NumericUpDown numericUpDownPreAlarm;
        private System.Windows.Forms.Label labelPreAlarmDuration;
        private System.Windows.Forms.GroupBox groupBoxCameraStreamDetail;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.Label labelMinutes1;
        private System.Windows.Forms.Label labelMinutes;
        private System.Windows.Forms.GroupBox groupBoxStorageSummary;
        private System.Windows.Forms.Label labelTotalRecordingStreamsValue;
        private System.Windows.Forms.Label labelStorageAllocationValue;
        private System.Windows.Forms.Label labelStorageAllocation;
        private System.Windows.Forms.Label labelTotalRecordingStreams;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewNumberUpDownColumn dataGridViewNumberUpDownColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridView dataGridViewStreamDetail;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.DataGridViewTextBoxColumn camTitle;
        private System.Windows.Forms.DataGridViewComboBoxColumn camRecording;
        private System.Windows.Forms.DataGridViewTextBoxColumn camStream;
        private System.Windows.Forms.DataGridViewComboBoxColumn camResolution;
        private System.Windows.Forms.DataGridViewComboBoxColumn camFps;
        private System.Windows.Forms.DataGridViewComboBoxColumn camBitrate;
        private DataGridViewNumberUpDownColumn camAllocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn camStorage;
        private System.Windows.Forms.DataGridViewTextBoxColumn camDays;
        private System.Windows.Forms.DataGridViewButtonColumn camSchedule;
    }
}
