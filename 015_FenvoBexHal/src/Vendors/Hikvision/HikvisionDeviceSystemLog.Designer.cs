using System;
using System.Windows.Forms;
using System.Drawing;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDeviceSystemLog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.baseLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewLog = new System.Windows.Forms.DataGridView();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.checkBoxTime = new System.Windows.Forms.CheckBox();
            this.dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.labelEndtime = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.comboBoxLogType = new System.Windows.Forms.ComboBox();
            this.labelLogType = new System.Windows.Forms.Label();
            this.labelMaxSearchMessage = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonTranslateLogMinorTypes = new System.Windows.Forms.Button();
            this.groupBoxDebugTimeFeatures = new System.Windows.Forms.GroupBox();
            this.baseLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).BeginInit();
            this.panelSearch.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.groupBoxDebugTimeFeatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseLayout
            // 
            this.baseLayout.ColumnCount = 2;
            this.baseLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.baseLayout.Controls.Add(this.dataGridViewLog, 0, 0);
            this.baseLayout.Controls.Add(this.panelSearch, 1, 0);
            this.baseLayout.Controls.Add(this.labelMaxSearchMessage, 0, 1);
            this.baseLayout.Controls.Add(this.flowLayoutPanel, 1, 1);
            this.baseLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseLayout.Location = new System.Drawing.Point(0, 0);
            this.baseLayout.Name = "baseLayout";
            this.baseLayout.RowCount = 2;
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.baseLayout.Size = new System.Drawing.Size(903, 682);
            this.baseLayout.TabIndex = 0;
            // 
            // dataGridViewLog
            // 
            this.dataGridViewLog.AllowUserToAddRows = false;
            this.dataGridViewLog.AllowUserToDeleteRows = false;
            this.dataGridViewLog.AllowUserToOrderColumns = true;
            this.dataGridViewLog.AllowUserToResizeRows = false;
            this.dataGridViewLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLog.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewLog.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLog.MultiSelect = false;
            this.dataGridViewLog.Name = "dataGridViewLog";
            this.dataGridViewLog.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLog.RowHeadersVisible = false;
            this.dataGridViewLog.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLog.Size = new System.Drawing.Size(647, 638);
            this.dataGridViewLog.TabIndex = 0;
            this.dataGridViewLog.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLog_CellDoubleClick);
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.groupBoxDebugTimeFeatures);
            this.panelSearch.Controls.Add(this.buttonSearch);
            this.panelSearch.Controls.Add(this.checkBoxTime);
            this.panelSearch.Controls.Add(this.dateTimePickerEndTime);
            this.panelSearch.Controls.Add(this.labelEndtime);
            this.panelSearch.Controls.Add(this.labelStartTime);
            this.panelSearch.Controls.Add(this.dateTimePickerStartTime);
            this.panelSearch.Controls.Add(this.monthCalendar);
            this.panelSearch.Controls.Add(this.comboBoxLogType);
            this.panelSearch.Controls.Add(this.labelLogType);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSearch.Location = new System.Drawing.Point(656, 3);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(244, 638);
            this.panelSearch.TabIndex = 1;
            // 
            // buttonSearch
            // 
            this.buttonSearch.AutoEllipsis = true;
            this.buttonSearch.Location = new System.Drawing.Point(126, 349);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(109, 23);
            this.buttonSearch.TabIndex = 8;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // checkBoxTime
            // 
            this.checkBoxTime.AutoEllipsis = true;
            this.checkBoxTime.Location = new System.Drawing.Point(10, 64);
            this.checkBoxTime.Name = "checkBoxTime";
            this.checkBoxTime.Size = new System.Drawing.Size(224, 17);
            this.checkBoxTime.TabIndex = 7;
            this.checkBoxTime.Text = "Specify Date and Time";
            this.checkBoxTime.UseVisualStyleBackColor = true;
            this.checkBoxTime.CheckStateChanged += new System.EventHandler(this.checkBoxTime_CheckStateChanged);
            // 
            // dateTimePickerEndTime
            // 
            this.dateTimePickerEndTime.Enabled = false;
            this.dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerEndTime.Location = new System.Drawing.Point(7, 323);
            this.dateTimePickerEndTime.Name = "dateTimePickerEndTime";
            this.dateTimePickerEndTime.ShowUpDown = true;
            this.dateTimePickerEndTime.Size = new System.Drawing.Size(227, 20);
            this.dateTimePickerEndTime.TabIndex = 6;
            // 
            // labelEndtime
            // 
            this.labelEndtime.AutoEllipsis = true;
            this.labelEndtime.Enabled = false;
            this.labelEndtime.Location = new System.Drawing.Point(7, 307);
            this.labelEndtime.Name = "labelEndtime";
            this.labelEndtime.Size = new System.Drawing.Size(227, 13);
            this.labelEndtime.TabIndex = 5;
            this.labelEndtime.Text = "End Time:";
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoEllipsis = true;
            this.labelStartTime.Enabled = false;
            this.labelStartTime.Location = new System.Drawing.Point(4, 264);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(230, 13);
            this.labelStartTime.TabIndex = 4;
            this.labelStartTime.Text = "Start Time:";
            // 
            // dateTimePickerStartTime
            // 
            this.dateTimePickerStartTime.Enabled = false;
            this.dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerStartTime.Location = new System.Drawing.Point(7, 280);
            this.dateTimePickerStartTime.Name = "dateTimePickerStartTime";
            this.dateTimePickerStartTime.ShowUpDown = true;
            this.dateTimePickerStartTime.Size = new System.Drawing.Size(227, 20);
            this.dateTimePickerStartTime.TabIndex = 3;
            // 
            // monthCalendar
            // 
            this.monthCalendar.Enabled = false;
            this.monthCalendar.Location = new System.Drawing.Point(8, 93);
            this.monthCalendar.MaxSelectionCount = 31;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 2;
            // 
            // comboBoxLogType
            // 
            this.comboBoxLogType.FormattingEnabled = true;
            this.comboBoxLogType.Location = new System.Drawing.Point(7, 37);
            this.comboBoxLogType.Name = "comboBoxLogType";
            this.comboBoxLogType.Size = new System.Drawing.Size(228, 21);
            this.comboBoxLogType.TabIndex = 1;
            // 
            // labelLogType
            // 
            this.labelLogType.AutoEllipsis = true;
            this.labelLogType.Location = new System.Drawing.Point(4, 21);
            this.labelLogType.Name = "labelLogType";
            this.labelLogType.Size = new System.Drawing.Size(230, 13);
            this.labelLogType.TabIndex = 0;
            this.labelLogType.Text = "Log Type:";
            // 
            // labelMaxSearchMessage
            // 
            this.labelMaxSearchMessage.AutoEllipsis = true;
            this.labelMaxSearchMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMaxSearchMessage.ForeColor = System.Drawing.Color.Teal;
            this.labelMaxSearchMessage.Location = new System.Drawing.Point(3, 644);
            this.labelMaxSearchMessage.Name = "labelMaxSearchMessage";
            this.labelMaxSearchMessage.Size = new System.Drawing.Size(647, 38);
            this.labelMaxSearchMessage.TabIndex = 3;
            this.labelMaxSearchMessage.Text = "Device can only return a maximum of 2000 search items per query";
            this.labelMaxSearchMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.buttonClose);
            this.flowLayoutPanel.Controls.Add(this.buttonExport);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new System.Drawing.Point(656, 647);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(244, 32);
            this.flowLayoutPanel.TabIndex = 4;
            // 
            // buttonClose
            // 
            this.buttonClose.AutoEllipsis = true;
            this.buttonClose.Location = new System.Drawing.Point(166, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 24);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.AutoEllipsis = true;
            this.buttonExport.Location = new System.Drawing.Point(42, 3);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(118, 24);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonTranslateLogMinorTypes
            // 
            this.buttonTranslateLogMinorTypes.Location = new System.Drawing.Point(22, 42);
            this.buttonTranslateLogMinorTypes.Name = "buttonTranslateLogMinorTypes";
            this.buttonTranslateLogMinorTypes.Size = new System.Drawing.Size(160, 28);
            this.buttonTranslateLogMinorTypes.TabIndex = 29;
            this.buttonTranslateLogMinorTypes.Text = "Translate Log Minor Types";
            this.buttonTranslateLogMinorTypes.UseVisualStyleBackColor = true;
            this.buttonTranslateLogMinorTypes.Click += new System.EventHandler(this.buttonTranslateLogMinorTypes_Click);
            // 
            // groupBoxDebugTimeFeatures
            // 
            this.groupBoxDebugTimeFeatures.Controls.Add(this.buttonTranslateLogMinorTypes);
            this.groupBoxDebugTimeFeatures.Location = new System.Drawing.Point(20, 440);
            this.groupBoxDebugTimeFeatures.Name = "groupBoxDebugTimeFeatures";
            this.groupBoxDebugTimeFeatures.Size = new System.Drawing.Size(200, 100);
            this.groupBoxDebugTimeFeatures.TabIndex = 30;
            this.groupBoxDebugTimeFeatures.TabStop = false;
            this.groupBoxDebugTimeFeatures.Text = "Features available in Debug builds";
            this.groupBoxDebugTimeFeatures.Visible = false;
            // 
            // HikvisionDeviceSystemLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 682);
            this.Controls.Add(this.baseLayout);
            this.Name = "HikvisionDeviceSystemLog";
            this.ShowIcon = false;
            this.Text = "System Log";
            this.baseLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).EndInit();
            this.panelSearch.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.groupBoxDebugTimeFeatures.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public DateTimePicker dateTimePickerEndTime;

        public System.Windows.Forms.Label labelEndtime;

        public System.Windows.Forms.Label labelStartTime;

        public System.Windows.Forms.DateTimePicker dateTimePickerStartTime;

        public System.Windows.Forms.MonthCalendar monthCalendar;

        public System.Windows.Forms.ComboBox comboBoxLogType;

        public System.Windows.Forms.Label labelLogType;



        private Button buttonExport;


        private Label labelMaxSearchMessage;


        private DataGridView dataGridViewLog;


        public Button buttonSearch;


        public CheckBox checkBoxTime;


        public Panel panelSearch;
        public TableLayoutPanel baseLayout;
        private FlowLayoutPanel flowLayoutPanel;
        private Button buttonClose;
        private Button buttonTranslateLogMinorTypes;
        private GroupBox groupBoxDebugTimeFeatures;
    }
}
