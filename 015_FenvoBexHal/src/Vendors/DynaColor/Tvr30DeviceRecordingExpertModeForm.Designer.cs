namespace FenvoBex.Hal.Vendors.DynaColor
{
    partial class Tvr30DeviceRecordingExpertModeForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.comboBoxGroup = new System.Windows.Forms.ComboBox();
            this.labelCameraGroup = new System.Windows.Forms.Label();
            this.radioButtonWeekend = new System.Windows.Forms.RadioButton();
            this.radioButtonNight = new System.Windows.Forms.RadioButton();
            this.radioButtonDay = new System.Windows.Forms.RadioButton();
            this.labelTotalFps = new System.Windows.Forms.Label();
            this.labelMaximumFps = new System.Windows.Forms.Label();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGridViewExpertModes = new System.Windows.Forms.DataGridView();
            this.ColNormalFPS = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColNormalQuality = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColEventFps = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColEventQuality = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColEventRecording = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.labelMaxFpsValue = new System.Windows.Forms.Label();
            this.labelTotalFpsValue = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelCopyWarning = new System.Windows.Forms.Label();
            this.label_Asterisk = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpertModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxGroup
            // 
            this.comboBoxGroup.DropDownHeight = 300;
            this.comboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroup.FormattingEnabled = true;
            this.comboBoxGroup.IntegralHeight = false;
            this.comboBoxGroup.Location = new System.Drawing.Point(112, 33);
            this.comboBoxGroup.Name = "comboBoxGroup";
            this.comboBoxGroup.Size = new System.Drawing.Size(44, 21);
            this.comboBoxGroup.TabIndex = 1;
            this.comboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.ComboBoxGroup_SelectedIndexChanged);
            // 
            // labelCameraGroup
            // 
            this.labelCameraGroup.AutoEllipsis = true;
            this.labelCameraGroup.Location = new System.Drawing.Point(12, 36);
            this.labelCameraGroup.Name = "labelCameraGroup";
            this.labelCameraGroup.Size = new System.Drawing.Size(96, 13);
            this.labelCameraGroup.TabIndex = 2;
            this.labelCameraGroup.Text = "Camera Group:";
            // 
            // radioButtonWeekend
            // 
            this.radioButtonWeekend.AutoSize = true;
            this.radioButtonWeekend.Location = new System.Drawing.Point(264, 70);
            this.radioButtonWeekend.Name = "radioButtonWeekend";
            this.radioButtonWeekend.Size = new System.Drawing.Size(72, 17);
            this.radioButtonWeekend.TabIndex = 3;
            this.radioButtonWeekend.TabStop = true;
            this.radioButtonWeekend.Tag = "2";
            this.radioButtonWeekend.Text = "Weekend";
            this.radioButtonWeekend.UseVisualStyleBackColor = true;
            this.radioButtonWeekend.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            this.radioButtonWeekend.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // radioButtonNight
            // 
            this.radioButtonNight.AutoSize = true;
            this.radioButtonNight.Location = new System.Drawing.Point(184, 70);
            this.radioButtonNight.Name = "radioButtonNight";
            this.radioButtonNight.Size = new System.Drawing.Size(50, 17);
            this.radioButtonNight.TabIndex = 2;
            this.radioButtonNight.TabStop = true;
            this.radioButtonNight.Tag = "1";
            this.radioButtonNight.Text = "Night";
            this.radioButtonNight.UseVisualStyleBackColor = true;
            this.radioButtonNight.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            this.radioButtonNight.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // radioButtonDay
            // 
            this.radioButtonDay.AutoSize = true;
            this.radioButtonDay.Checked = true;
            this.radioButtonDay.Location = new System.Drawing.Point(112, 70);
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.Size = new System.Drawing.Size(44, 17);
            this.radioButtonDay.TabIndex = 1;
            this.radioButtonDay.TabStop = true;
            this.radioButtonDay.Tag = "0";
            this.radioButtonDay.Text = "Day";
            this.radioButtonDay.UseVisualStyleBackColor = true;
            this.radioButtonDay.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            this.radioButtonDay.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // labelTotalFps
            // 
            this.labelTotalFps.AutoEllipsis = true;
            this.labelTotalFps.Location = new System.Drawing.Point(109, 227);
            this.labelTotalFps.Name = "labelTotalFps";
            this.labelTotalFps.Size = new System.Drawing.Size(104, 13);
            this.labelTotalFps.TabIndex = 41;
            this.labelTotalFps.Text = "Total FPS:";
            // 
            // labelMaximumFps
            // 
            this.labelMaximumFps.AutoEllipsis = true;
            this.labelMaximumFps.Location = new System.Drawing.Point(109, 252);
            this.labelMaximumFps.Name = "labelMaximumFps";
            this.labelMaximumFps.Size = new System.Drawing.Size(102, 13);
            this.labelMaximumFps.TabIndex = 42;
            this.labelMaximumFps.Text = "Maximum FPS:";
            // 
            // labelSchedule
            // 
            this.labelSchedule.AutoEllipsis = true;
            this.labelSchedule.Location = new System.Drawing.Point(12, 72);
            this.labelSchedule.Name = "labelSchedule";
            this.labelSchedule.Size = new System.Drawing.Size(66, 13);
            this.labelSchedule.TabIndex = 59;
            this.labelSchedule.Text = "Schedule:";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(540, 301);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(83, 23);
            this.buttonSave.TabIndex = 61;
            this.buttonSave.Text = "Apply";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(629, 301);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(83, 23);
            this.buttonCancel.TabIndex = 62;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dataGridViewExpertModes
            // 
            this.dataGridViewExpertModes.AllowUserToAddRows = false;
            this.dataGridViewExpertModes.AllowUserToDeleteRows = false;
            this.dataGridViewExpertModes.AllowUserToResizeColumns = false;
            this.dataGridViewExpertModes.AllowUserToResizeRows = false;
            this.dataGridViewExpertModes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewExpertModes.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewExpertModes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewExpertModes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExpertModes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColNormalFPS,
            this.ColNormalQuality,
            this.ColEventFps,
            this.ColEventQuality,
            this.ColEventRecording});
            this.dataGridViewExpertModes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewExpertModes.Location = new System.Drawing.Point(112, 101);
            this.dataGridViewExpertModes.MultiSelect = false;
            this.dataGridViewExpertModes.Name = "dataGridViewExpertModes";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewExpertModes.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewExpertModes.RowHeadersWidth = 100;
            this.dataGridViewExpertModes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewExpertModes.Size = new System.Drawing.Size(601, 111);
            this.dataGridViewExpertModes.TabIndex = 60;
            this.dataGridViewExpertModes.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewExpertModes_EditingControlShowing);
            // 
            // ColNormalFPS
            // 
            this.ColNormalFPS.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColNormalFPS.HeaderText = "Normal FPS";
            this.ColNormalFPS.Items.AddRange(new object[] {
            "0",
            "1",
            "3.75",
            "7.5",
            "11",
            "15",
            "30"});
            this.ColNormalFPS.Name = "ColNormalFPS";
            // 
            // ColNormalQuality
            // 
            this.ColNormalQuality.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColNormalQuality.HeaderText = "Normal Quality";
            this.ColNormalQuality.Items.AddRange(new object[] {
            "Low",
            "Fair",
            "Standard",
            "High",
            "Best"});
            this.ColNormalQuality.Name = "ColNormalQuality";
            // 
            // ColEventFps
            // 
            this.ColEventFps.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColEventFps.HeaderText = "Event FPS";
            this.ColEventFps.Items.AddRange(new object[] {
            "0",
            "1",
            "3.75",
            "7.5",
            "11",
            "15",
            "30"});
            this.ColEventFps.Name = "ColEventFps";
            // 
            // ColEventQuality
            // 
            this.ColEventQuality.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColEventQuality.HeaderText = "Event Quality";
            this.ColEventQuality.Items.AddRange(new object[] {
            "Low",
            "Fair",
            "Standard",
            "High",
            "Best"});
            this.ColEventQuality.Name = "ColEventQuality";
            // 
            // ColEventRecording
            // 
            this.ColEventRecording.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.ColEventRecording.HeaderText = "Event Recording";
            this.ColEventRecording.Items.AddRange(new object[] {
            "None",
            "Alarm",
            "Motion",
            "Both"});
            this.ColEventRecording.Name = "ColEventRecording";
            // 
            // labelMaxFpsValue
            // 
            this.labelMaxFpsValue.AutoSize = true;
            this.labelMaxFpsValue.Location = new System.Drawing.Point(215, 252);
            this.labelMaxFpsValue.Name = "labelMaxFpsValue";
            this.labelMaxFpsValue.Size = new System.Drawing.Size(63, 13);
            this.labelMaxFpsValue.TabIndex = 63;
            this.labelMaxFpsValue.Text = "<Total Fps>";
            // 
            // labelTotalFpsValue
            // 
            this.labelTotalFpsValue.AutoSize = true;
            this.labelTotalFpsValue.Location = new System.Drawing.Point(215, 227);
            this.labelTotalFpsValue.Name = "labelTotalFpsValue";
            this.labelTotalFpsValue.Size = new System.Drawing.Size(63, 13);
            this.labelTotalFpsValue.TabIndex = 64;
            this.labelTotalFpsValue.Text = "<Total Fps>";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // labelCopyWarning
            // 
            this.labelCopyWarning.AutoEllipsis = true;
            this.labelCopyWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopyWarning.ForeColor = System.Drawing.Color.Teal;
            this.labelCopyWarning.Location = new System.Drawing.Point(117, 282);
            this.labelCopyWarning.Name = "labelCopyWarning";
            this.labelCopyWarning.Size = new System.Drawing.Size(417, 56);
            this.labelCopyWarning.TabIndex = 91;
            this.labelCopyWarning.Text = "Event FPS will be distributed evenly during multiple events.";
            // 
            // label_Asterisk
            // 
            this.label_Asterisk.AutoSize = true;
            this.label_Asterisk.BackColor = System.Drawing.Color.Transparent;
            this.label_Asterisk.ForeColor = System.Drawing.Color.Teal;
            this.label_Asterisk.Location = new System.Drawing.Point(109, 279);
            this.label_Asterisk.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Asterisk.Name = "label_Asterisk";
            this.label_Asterisk.Size = new System.Drawing.Size(11, 13);
            this.label_Asterisk.TabIndex = 92;
            this.label_Asterisk.Text = "*";
            // 
            // Tvr30DeviceRecordingExpertModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 342);
            this.Controls.Add(this.labelTotalFpsValue);
            this.Controls.Add(this.labelMaxFpsValue);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.dataGridViewExpertModes);
            this.Controls.Add(this.labelSchedule);
            this.Controls.Add(this.labelMaximumFps);
            this.Controls.Add(this.labelTotalFps);
            this.Controls.Add(this.labelCameraGroup);
            this.Controls.Add(this.comboBoxGroup);
            this.Controls.Add(this.radioButtonDay);
            this.Controls.Add(this.radioButtonNight);
            this.Controls.Add(this.radioButtonWeekend);
            this.Controls.Add(this.labelCopyWarning);
            this.Controls.Add(this.label_Asterisk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Tvr30DeviceRecordingExpertModeForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Expert Mode";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExpertModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxGroup;
        private System.Windows.Forms.Label labelCameraGroup;
        private System.Windows.Forms.RadioButton radioButtonWeekend;
        private System.Windows.Forms.RadioButton radioButtonNight;
        private System.Windows.Forms.RadioButton radioButtonDay;
        private System.Windows.Forms.Label labelTotalFps;
        private System.Windows.Forms.Label labelMaximumFps;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewExpertModes;
        private System.Windows.Forms.Label labelMaxFpsValue;
        private System.Windows.Forms.Label labelTotalFpsValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColNormalFPS;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColNormalQuality;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColEventFps;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColEventQuality;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColEventRecording;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label labelCopyWarning;
        private System.Windows.Forms.Label label_Asterisk;
    }
}
