namespace FenvoBex.Hal.Vendors.Elrevex
{
    partial class SvrDeviceNotificationsUi
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelSentAlarm;
		private System.Windows.Forms.GroupBox groupBoxSystemNotifications;
        private System.Windows.Forms.NumericUpDown numericUpDownStorageSendAlarm;
        private System.Windows.Forms.NumericUpDown numericUpDownDeleteOldVideo;
        private System.Windows.Forms.CheckBox checkBoxDeleteOldVideo;
        private System.Windows.Forms.Label labelStorageDelete;
		private System.Windows.Forms.CheckBox checkBoxIfStorageFails;
        private System.Windows.Forms.ComboBox comboBoxCpuScheduleId;
        private System.Windows.Forms.Label lablelCpuLastMinuteData;
        private System.Windows.Forms.ComboBox comboBoxNetworkScheduleId;
        private System.Windows.Forms.ComboBox comboBoxDiskBusyScheduleId;
        private System.Windows.Forms.Label lablelDiskBusyLastMinuteData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNotifications;
        private System.Windows.Forms.Label labelNotificationType;
        private System.Windows.Forms.Label labelNetwork;
        private System.Windows.Forms.Label labelCpu;
        private System.Windows.Forms.Label labelDiskBusy;
        private System.Windows.Forms.Label labelLastMinuteAverage;
        private System.Windows.Forms.Label labelFaultLed;
        private System.Windows.Forms.Label labelRelayThreshold;
        private System.Windows.Forms.Label labelNetworkLastMinuteData;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDownDiskBusyThreshold;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownNetworkThreshold;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownCpuThreshold;
        private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label labelRetrievingData;
		private System.Windows.Forms.Timer timerLoadStatistics;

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
            this.labelSentAlarm = new System.Windows.Forms.Label();
            this.groupBoxSystemNotifications = new System.Windows.Forms.GroupBox();
            this.numericUpDownStorageSendAlarm = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownDeleteOldVideo = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDeleteOldVideo = new System.Windows.Forms.CheckBox();
            this.labelStorageDelete = new System.Windows.Forms.Label();
            this.checkBoxIfStorageFails = new System.Windows.Forms.CheckBox();
            this.comboBoxCpuScheduleId = new System.Windows.Forms.ComboBox();
            this.lablelCpuLastMinuteData = new System.Windows.Forms.Label();
            this.comboBoxNetworkScheduleId = new System.Windows.Forms.ComboBox();
            this.comboBoxDiskBusyScheduleId = new System.Windows.Forms.ComboBox();
            this.lablelDiskBusyLastMinuteData = new System.Windows.Forms.Label();
            this.tableLayoutPanelNotifications = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownDiskBusyThreshold = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownNetworkThreshold = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownCpuThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelNotificationType = new System.Windows.Forms.Label();
            this.labelNetwork = new System.Windows.Forms.Label();
            this.labelCpu = new System.Windows.Forms.Label();
            this.labelDiskBusy = new System.Windows.Forms.Label();
            this.labelLastMinuteAverage = new System.Windows.Forms.Label();
            this.labelFaultLed = new System.Windows.Forms.Label();
            this.labelRelayThreshold = new System.Windows.Forms.Label();
            this.labelNetworkLastMinuteData = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.labelRetrievingData = new System.Windows.Forms.Label();
			this.timerLoadStatistics = new System.Windows.Forms.Timer(this.components);
			this.groupBoxSystemNotifications.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStorageSendAlarm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeleteOldVideo)).BeginInit();
			this.tableLayoutPanelNotifications.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiskBusyThreshold)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworkThreshold)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCpuThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// labelSentAlarm
			// 
			this.labelSentAlarm.AutoEllipsis = true;
			this.labelSentAlarm.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelSentAlarm.Location = new System.Drawing.Point(324, 31);
			this.labelSentAlarm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelSentAlarm.Name = "labelSentAlarm";
			this.labelSentAlarm.Size = new System.Drawing.Size(68, 21);
			this.labelSentAlarm.TabIndex = 2;
			this.labelSentAlarm.Text = "Hours";
			this.labelSentAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBoxSystemNotifications
			// 
			this.groupBoxSystemNotifications.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxSystemNotifications.Controls.Add(this.numericUpDownStorageSendAlarm);
			this.groupBoxSystemNotifications.Controls.Add(this.numericUpDownDeleteOldVideo);
			this.groupBoxSystemNotifications.Controls.Add(this.checkBoxDeleteOldVideo);
			this.groupBoxSystemNotifications.Controls.Add(this.labelStorageDelete);
			this.groupBoxSystemNotifications.Controls.Add(this.checkBoxIfStorageFails);
			this.groupBoxSystemNotifications.Controls.Add(this.labelSentAlarm);
			this.groupBoxSystemNotifications.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxSystemNotifications.Location = new System.Drawing.Point(3, 14);
			this.groupBoxSystemNotifications.Name = "groupBoxSystemNotifications";
			this.groupBoxSystemNotifications.Size = new System.Drawing.Size(564, 105);
			this.groupBoxSystemNotifications.TabIndex = 0;
			this.groupBoxSystemNotifications.TabStop = false;
			this.groupBoxSystemNotifications.Text = "Storage Notifications";
			// 
			// numericUpDownStorageSendAlarm
			// 
			this.numericUpDownStorageSendAlarm.Location = new System.Drawing.Point(269, 31);
			this.numericUpDownStorageSendAlarm.Name = "numericUpDownStorageSendAlarm";
			this.numericUpDownStorageSendAlarm.Size = new System.Drawing.Size(53, 20);
			this.numericUpDownStorageSendAlarm.TabIndex = 1;
			this.numericUpDownStorageSendAlarm.ValueChanged += new System.EventHandler(this.numericUpDownStorageSendAlarm_ValueChanged);
			// 
			// numericUpDownDeleteOldVideo
			// 
			this.numericUpDownDeleteOldVideo.Location = new System.Drawing.Point(269, 65);
			this.numericUpDownDeleteOldVideo.Name = "numericUpDownDeleteOldVideo";
			this.numericUpDownDeleteOldVideo.Size = new System.Drawing.Size(53, 20);
			this.numericUpDownDeleteOldVideo.TabIndex = 4;
			this.numericUpDownDeleteOldVideo.ValueChanged += new System.EventHandler(this.numericUpDownDeleteOldVideo_ValueChanged);
			// 
			// checkBoxDeleteOldVideo
			// 
			this.checkBoxDeleteOldVideo.AutoEllipsis = true;
			this.checkBoxDeleteOldVideo.Location = new System.Drawing.Point(19, 67);
			this.checkBoxDeleteOldVideo.Name = "checkBoxDeleteOldVideo";
			this.checkBoxDeleteOldVideo.Size = new System.Drawing.Size(244, 17);
			this.checkBoxDeleteOldVideo.TabIndex = 3;
			this.checkBoxDeleteOldVideo.Text = "Automatically delete video older than";
			this.checkBoxDeleteOldVideo.UseVisualStyleBackColor = true;
			this.checkBoxDeleteOldVideo.CheckedChanged += new System.EventHandler(this.checkBoxDeleteOldVideo_CheckedChanged);
			// 
			// labelStorageDelete
			// 
			this.labelStorageDelete.AutoEllipsis = true;
			this.labelStorageDelete.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStorageDelete.Location = new System.Drawing.Point(324, 65);
			this.labelStorageDelete.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelStorageDelete.Name = "labelStorageDelete";
			this.labelStorageDelete.Size = new System.Drawing.Size(72, 21);
			this.labelStorageDelete.TabIndex = 5;
			this.labelStorageDelete.Text = "Days";
			this.labelStorageDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxIfStorageFails
			// 
			this.checkBoxIfStorageFails.AutoEllipsis = true;
			this.checkBoxIfStorageFails.Location = new System.Drawing.Point(19, 33);
			this.checkBoxIfStorageFails.Name = "checkBoxIfStorageFails";
			this.checkBoxIfStorageFails.Size = new System.Drawing.Size(244, 17);
			this.checkBoxIfStorageFails.TabIndex = 0;
			this.checkBoxIfStorageFails.Text = "If storage fails, send alarm every";
			this.checkBoxIfStorageFails.UseVisualStyleBackColor = true;
			this.checkBoxIfStorageFails.CheckedChanged += new System.EventHandler(this.checkBoxIfStorageFails_CheckedChanged);
			// 
			// comboBoxCpuScheduleId
			// 
			this.comboBoxCpuScheduleId.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.comboBoxCpuScheduleId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCpuScheduleId.FormattingEnabled = true;
			this.comboBoxCpuScheduleId.Location = new System.Drawing.Point(304, 80);
			this.comboBoxCpuScheduleId.Name = "comboBoxCpuScheduleId";
			this.comboBoxCpuScheduleId.Size = new System.Drawing.Size(121, 21);
			this.comboBoxCpuScheduleId.TabIndex = 10;
			this.comboBoxCpuScheduleId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCpuScheduleId_SelectionChangeCommitted);
			// 
			// lablelCpuLastMinuteData
			// 
			this.lablelCpuLastMinuteData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lablelCpuLastMinuteData.AutoEllipsis = true;
			this.lablelCpuLastMinuteData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lablelCpuLastMinuteData.Location = new System.Drawing.Point(146, 80);
			this.lablelCpuLastMinuteData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lablelCpuLastMinuteData.Name = "lablelCpuLastMinuteData";
			this.lablelCpuLastMinuteData.Size = new System.Drawing.Size(101, 21);
			this.lablelCpuLastMinuteData.TabIndex = 9;
			this.lablelCpuLastMinuteData.Text = "0 %";
			this.lablelCpuLastMinuteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxNetworkScheduleId
			// 
			this.comboBoxNetworkScheduleId.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.comboBoxNetworkScheduleId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxNetworkScheduleId.FormattingEnabled = true;
			this.comboBoxNetworkScheduleId.Items.AddRange(new object[] {
            "Never",
            "Always"});
			this.comboBoxNetworkScheduleId.Location = new System.Drawing.Point(304, 44);
			this.comboBoxNetworkScheduleId.Name = "comboBoxNetworkScheduleId";
			this.comboBoxNetworkScheduleId.Size = new System.Drawing.Size(121, 21);
			this.comboBoxNetworkScheduleId.TabIndex = 6;
			this.comboBoxNetworkScheduleId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxNetworkScheduleId_SelectionChangeCommitted);
			// 
			// comboBoxDiskBusyScheduleId
			// 
			this.comboBoxDiskBusyScheduleId.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.comboBoxDiskBusyScheduleId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDiskBusyScheduleId.FormattingEnabled = true;
			this.comboBoxDiskBusyScheduleId.Items.AddRange(new object[] {
            "Never",
            "Always"});
			this.comboBoxDiskBusyScheduleId.Location = new System.Drawing.Point(304, 118);
			this.comboBoxDiskBusyScheduleId.Name = "comboBoxDiskBusyScheduleId";
			this.comboBoxDiskBusyScheduleId.Size = new System.Drawing.Size(121, 21);
			this.comboBoxDiskBusyScheduleId.TabIndex = 14;
			this.comboBoxDiskBusyScheduleId.SelectionChangeCommitted += new System.EventHandler(this.comboBoxDiskBusyScheduleId_SelectionChangeCommitted);
			// 
			// lablelDiskBusyLastMinuteData
			// 
			this.lablelDiskBusyLastMinuteData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lablelDiskBusyLastMinuteData.AutoEllipsis = true;
			this.lablelDiskBusyLastMinuteData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lablelDiskBusyLastMinuteData.Location = new System.Drawing.Point(146, 118);
			this.lablelDiskBusyLastMinuteData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lablelDiskBusyLastMinuteData.Name = "lablelDiskBusyLastMinuteData";
			this.lablelDiskBusyLastMinuteData.Size = new System.Drawing.Size(101, 21);
			this.lablelDiskBusyLastMinuteData.TabIndex = 13;
			this.lablelDiskBusyLastMinuteData.Text = "0 %";
			this.lablelDiskBusyLastMinuteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanelNotifications
			// 
			this.tableLayoutPanelNotifications.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			this.tableLayoutPanelNotifications.ColumnCount = 4;
			this.tableLayoutPanelNotifications.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanelNotifications.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanelNotifications.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanelNotifications.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanelNotifications.Controls.Add(this.panel3, 3, 3);
			this.tableLayoutPanelNotifications.Controls.Add(this.panel2, 3, 1);
			this.tableLayoutPanelNotifications.Controls.Add(this.panel1, 3, 2);
			this.tableLayoutPanelNotifications.Controls.Add(this.comboBoxDiskBusyScheduleId, 2, 3);
			this.tableLayoutPanelNotifications.Controls.Add(this.comboBoxCpuScheduleId, 2, 2);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelNotificationType, 0, 0);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelNetwork, 0, 1);
			this.tableLayoutPanelNotifications.Controls.Add(this.lablelCpuLastMinuteData, 1, 2);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelCpu, 0, 2);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelDiskBusy, 0, 3);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelLastMinuteAverage, 1, 0);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelFaultLed, 2, 0);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelRelayThreshold, 3, 0);
			this.tableLayoutPanelNotifications.Controls.Add(this.labelNetworkLastMinuteData, 1, 1);
			this.tableLayoutPanelNotifications.Controls.Add(this.lablelDiskBusyLastMinuteData, 1, 3);
			this.tableLayoutPanelNotifications.Controls.Add(this.comboBoxNetworkScheduleId, 2, 1);
			this.tableLayoutPanelNotifications.Location = new System.Drawing.Point(3, 137);
			this.tableLayoutPanelNotifications.Name = "tableLayoutPanelNotifications";
			this.tableLayoutPanelNotifications.RowCount = 4;
			this.tableLayoutPanelNotifications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanelNotifications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanelNotifications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanelNotifications.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanelNotifications.Size = new System.Drawing.Size(564, 149);
			this.tableLayoutPanelNotifications.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.numericUpDownDiskBusyThreshold);
			this.panel3.Location = new System.Drawing.Point(453, 113);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(100, 28);
			this.panel3.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.AutoEllipsis = true;
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(80, 6);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(15, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "%";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownDiskBusyThreshold
			// 
			this.numericUpDownDiskBusyThreshold.Location = new System.Drawing.Point(29, 4);
			this.numericUpDownDiskBusyThreshold.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownDiskBusyThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownDiskBusyThreshold.Name = "numericUpDownDiskBusyThreshold";
			this.numericUpDownDiskBusyThreshold.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownDiskBusyThreshold.TabIndex = 0;
			this.numericUpDownDiskBusyThreshold.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.numericUpDownNetworkThreshold);
			this.panel2.Location = new System.Drawing.Point(453, 41);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(100, 28);
			this.panel2.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.AutoEllipsis = true;
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(80, 6);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(15, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "%";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownNetworkThreshold
			// 
			this.numericUpDownNetworkThreshold.Location = new System.Drawing.Point(29, 4);
			this.numericUpDownNetworkThreshold.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownNetworkThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownNetworkThreshold.Name = "numericUpDownNetworkThreshold";
			this.numericUpDownNetworkThreshold.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownNetworkThreshold.TabIndex = 0;
			this.numericUpDownNetworkThreshold.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.numericUpDownCpuThreshold);
			this.panel1.Location = new System.Drawing.Point(453, 77);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(100, 28);
			this.panel1.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(80, 6);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(15, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "%";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDownCpuThreshold
			// 
			this.numericUpDownCpuThreshold.Location = new System.Drawing.Point(29, 4);
			this.numericUpDownCpuThreshold.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numericUpDownCpuThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownCpuThreshold.Name = "numericUpDownCpuThreshold";
			this.numericUpDownCpuThreshold.Size = new System.Drawing.Size(46, 20);
			this.numericUpDownCpuThreshold.TabIndex = 0;
			this.numericUpDownCpuThreshold.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
			// 
			// labelNotificationType
			// 
			this.labelNotificationType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNotificationType.AutoSize = true;
			this.labelNotificationType.Location = new System.Drawing.Point(5, 12);
			this.labelNotificationType.Name = "labelNotificationType";
			this.labelNotificationType.Size = new System.Drawing.Size(87, 13);
			this.labelNotificationType.TabIndex = 0;
			this.labelNotificationType.Text = "Notification Type";
			// 
			// labelNetwork
			// 
			this.labelNetwork.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNetwork.Location = new System.Drawing.Point(5, 48);
			this.labelNetwork.Name = "labelNetwork";
			this.labelNetwork.Size = new System.Drawing.Size(96, 13);
			this.labelNetwork.TabIndex = 4;
			this.labelNetwork.Text = "Network";
			// 
			// labelCpu
			// 
			this.labelCpu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelCpu.Location = new System.Drawing.Point(5, 84);
			this.labelCpu.Name = "labelCpu";
			this.labelCpu.Size = new System.Drawing.Size(96, 13);
			this.labelCpu.TabIndex = 8;
			this.labelCpu.Text = "CPU";
			// 
			// labelDiskBusy
			// 
			this.labelDiskBusy.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDiskBusy.Location = new System.Drawing.Point(5, 122);
			this.labelDiskBusy.Name = "labelDiskBusy";
			this.labelDiskBusy.Size = new System.Drawing.Size(96, 13);
			this.labelDiskBusy.TabIndex = 12;
			this.labelDiskBusy.Text = "Disk Busy";
			// 
			// labelLastMinuteAverage
			// 
			this.labelLastMinuteAverage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelLastMinuteAverage.AutoSize = true;
			this.labelLastMinuteAverage.Location = new System.Drawing.Point(144, 12);
			this.labelLastMinuteAverage.Name = "labelLastMinuteAverage";
			this.labelLastMinuteAverage.Size = new System.Drawing.Size(105, 13);
			this.labelLastMinuteAverage.TabIndex = 1;
			this.labelLastMinuteAverage.Text = "Last Minute Average";
			// 
			// labelFaultLed
			// 
			this.labelFaultLed.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelFaultLed.AutoSize = true;
			this.labelFaultLed.Location = new System.Drawing.Point(339, 12);
			this.labelFaultLed.Name = "labelFaultLed";
			this.labelFaultLed.Size = new System.Drawing.Size(52, 13);
			this.labelFaultLed.TabIndex = 2;
			this.labelFaultLed.Text = "Schedule";
			// 
			// labelRelayThreshold
			// 
			this.labelRelayThreshold.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelRelayThreshold.AutoSize = true;
			this.labelRelayThreshold.Location = new System.Drawing.Point(479, 12);
			this.labelRelayThreshold.Name = "labelRelayThreshold";
			this.labelRelayThreshold.Size = new System.Drawing.Size(54, 13);
			this.labelRelayThreshold.TabIndex = 3;
			this.labelRelayThreshold.Text = "Threshold";
			// 
			// labelNetworkLastMinuteData
			// 
			this.labelNetworkLastMinuteData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelNetworkLastMinuteData.AutoEllipsis = true;
			this.labelNetworkLastMinuteData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelNetworkLastMinuteData.Location = new System.Drawing.Point(146, 44);
			this.labelNetworkLastMinuteData.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelNetworkLastMinuteData.Name = "labelNetworkLastMinuteData";
			this.labelNetworkLastMinuteData.Size = new System.Drawing.Size(101, 21);
			this.labelNetworkLastMinuteData.TabIndex = 5;
			this.labelNetworkLastMinuteData.Text = "0 %";
			this.labelNetworkLastMinuteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// labelRetrievingData
			// 
			this.labelRetrievingData.AutoEllipsis = true;
			this.labelRetrievingData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.labelRetrievingData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelRetrievingData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRetrievingData.Location = new System.Drawing.Point(213, 301);
			this.labelRetrievingData.Name = "labelRetrievingData";
			this.labelRetrievingData.Size = new System.Drawing.Size(145, 20);
			this.labelRetrievingData.TabIndex = 14;
			this.labelRetrievingData.Text = "Retrieving data...";
			this.labelRetrievingData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelRetrievingData.Visible = false;
			// 
			// timerLoadStatistics
			// 
			this.timerLoadStatistics.Interval = 10;
			this.timerLoadStatistics.Tick += new System.EventHandler(this.timerLoadStatistics_Tick);
			// 
			// SvrDeviceNotificationsUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelRetrievingData);
			this.Controls.Add(this.tableLayoutPanelNotifications);
			this.Controls.Add(this.groupBoxSystemNotifications);
			this.Name = "SvrDeviceNotificationsUi";
			this.Size = new System.Drawing.Size(596, 354);
			this.VisibleChanged += new System.EventHandler(this.SvrDeviceConfigurationNotificationsUi_VisibleChanged);
			this.groupBoxSystemNotifications.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownStorageSendAlarm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDeleteOldVideo)).EndInit();
			this.tableLayoutPanelNotifications.ResumeLayout(false);
			this.tableLayoutPanelNotifications.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiskBusyThreshold)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownNetworkThreshold)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCpuThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

        }
		#endregion
    }
}
