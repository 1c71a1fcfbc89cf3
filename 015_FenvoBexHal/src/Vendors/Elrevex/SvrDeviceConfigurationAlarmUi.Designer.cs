namespace FenvoBex.Hal.Vendors.Elrevex
{
	partial class SvrDeviceConfigurationAlarmUi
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
			this.groupBoxOn_CameraOutputs = new System.Windows.Forms.GroupBox();
			this.buttonAddOutput = new System.Windows.Forms.Button();
			this.numericOutputDuration = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxOutputNumber = new System.Windows.Forms.ComboBox();
			this.labelDuration = new System.Windows.Forms.Label();
			this.labelOutputNumber = new System.Windows.Forms.Label();
			this.textBoxOnCameraOutputTitle = new System.Windows.Forms.TextBox();
			this.labelOnCameraOutputTitle = new System.Windows.Forms.Label();
			this.groupBoxOn_CameraInputs = new System.Windows.Forms.GroupBox();
			this.buttonAddInput = new System.Windows.Forms.Button();
			this.comboBoxSchedule = new System.Windows.Forms.ComboBox();
			this.comboBoxInputNumber = new System.Windows.Forms.ComboBox();
			this.checkBoxTriggerAlarm = new System.Windows.Forms.CheckBox();
			this.checkBoxTriggerEventRecording = new System.Windows.Forms.CheckBox();
			this.labelSchedule = new System.Windows.Forms.Label();
			this.labelSensorType = new System.Windows.Forms.Label();
			this.comboBoxSensorType = new System.Windows.Forms.ComboBox();
			this.labelInputNumber = new System.Windows.Forms.Label();
			this.textBoxOnCameraInputTitle = new System.Windows.Forms.TextBox();
			this.labelOnCameraInputTitle = new System.Windows.Forms.Label();
			this.treeViewAlarmOutputs = new System.Windows.Forms.TreeView();
			this.contextMenuStripAlarmOutputs = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemActivate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPulse = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemDeactivate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAlarmOutputDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBoxOutputs = new System.Windows.Forms.GroupBox();
			this.groupBoxInputs = new System.Windows.Forms.GroupBox();
			this.treeViewAlarmInputs = new System.Windows.Forms.TreeView();
			this.contextMenuStripAlarmInputs = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemAlarmInputDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBoxOn_CameraOutputs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericOutputDuration)).BeginInit();
			this.groupBoxOn_CameraInputs.SuspendLayout();
			this.contextMenuStripAlarmOutputs.SuspendLayout();
			this.groupBoxOutputs.SuspendLayout();
			this.groupBoxInputs.SuspendLayout();
			this.contextMenuStripAlarmInputs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxOn_CameraOutputs
			// 
			this.groupBoxOn_CameraOutputs.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxOn_CameraOutputs.Controls.Add(this.buttonAddOutput);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.numericOutputDuration);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.label1);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.comboBoxOutputNumber);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.labelDuration);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.labelOutputNumber);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.textBoxOnCameraOutputTitle);
			this.groupBoxOn_CameraOutputs.Controls.Add(this.labelOnCameraOutputTitle);
			this.groupBoxOn_CameraOutputs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOn_CameraOutputs.Location = new System.Drawing.Point(323, 21);
			this.groupBoxOn_CameraOutputs.Name = "groupBoxOn_CameraOutputs";
			this.groupBoxOn_CameraOutputs.Size = new System.Drawing.Size(295, 251);
			this.groupBoxOn_CameraOutputs.TabIndex = 214;
			this.groupBoxOn_CameraOutputs.TabStop = false;
			this.groupBoxOn_CameraOutputs.Text = "On-Camera Outputs";
			// 
			// buttonAddOutput
			// 
			this.buttonAddOutput.Location = new System.Drawing.Point(157, 127);
			this.buttonAddOutput.Name = "buttonAddOutput";
			this.buttonAddOutput.Size = new System.Drawing.Size(75, 23);
			this.buttonAddOutput.TabIndex = 217;
			this.buttonAddOutput.Text = "Add Output";
			this.buttonAddOutput.UseVisualStyleBackColor = true;
			this.buttonAddOutput.Click += new System.EventHandler(this.buttonAddOutput_Click);
			// 
			// numericOutputDuration
			// 
			this.numericOutputDuration.Location = new System.Drawing.Point(157, 93);
			this.numericOutputDuration.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
			this.numericOutputDuration.Name = "numericOutputDuration";
			this.numericOutputDuration.Size = new System.Drawing.Size(67, 20);
			this.numericOutputDuration.TabIndex = 216;
			// 
			// label1
			// 
			this.label1.AutoEllipsis = true;
			this.label1.Location = new System.Drawing.Point(230, 97);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 13);
			this.label1.TabIndex = 215;
			this.label1.Text = "Secs";
			// 
			// comboBoxOutputNumber
			// 
			this.comboBoxOutputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutputNumber.FormattingEnabled = true;
			this.comboBoxOutputNumber.Location = new System.Drawing.Point(157, 28);
			this.comboBoxOutputNumber.Margin = new System.Windows.Forms.Padding(2);
			this.comboBoxOutputNumber.Name = "comboBoxOutputNumber";
			this.comboBoxOutputNumber.Size = new System.Drawing.Size(121, 21);
			this.comboBoxOutputNumber.TabIndex = 214;
			this.comboBoxOutputNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxOutputNumber_SelectionChangeCommitted);
			// 
			// labelDuration
			// 
			this.labelDuration.AutoEllipsis = true;
			this.labelDuration.Location = new System.Drawing.Point(32, 93);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new System.Drawing.Size(120, 21);
			this.labelDuration.TabIndex = 202;
			this.labelDuration.Text = "Duration:";
			this.labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelOutputNumber
			// 
			this.labelOutputNumber.AutoEllipsis = true;
			this.labelOutputNumber.Location = new System.Drawing.Point(32, 28);
			this.labelOutputNumber.Name = "labelOutputNumber";
			this.labelOutputNumber.Size = new System.Drawing.Size(120, 21);
			this.labelOutputNumber.TabIndex = 200;
			this.labelOutputNumber.Text = "Output Number:";
			this.labelOutputNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxOnCameraOutputTitle
			// 
			this.textBoxOnCameraOutputTitle.Location = new System.Drawing.Point(157, 60);
			this.textBoxOnCameraOutputTitle.Name = "textBoxOnCameraOutputTitle";
			this.textBoxOnCameraOutputTitle.Size = new System.Drawing.Size(121, 20);
			this.textBoxOnCameraOutputTitle.TabIndex = 198;
			// 
			// labelOnCameraOutputTitle
			// 
			this.labelOnCameraOutputTitle.AutoEllipsis = true;
			this.labelOnCameraOutputTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOnCameraOutputTitle.Location = new System.Drawing.Point(32, 60);
			this.labelOnCameraOutputTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelOnCameraOutputTitle.Name = "labelOnCameraOutputTitle";
			this.labelOnCameraOutputTitle.Size = new System.Drawing.Size(120, 21);
			this.labelOnCameraOutputTitle.TabIndex = 197;
			this.labelOnCameraOutputTitle.Text = "Title:";
			this.labelOnCameraOutputTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBoxOn_CameraInputs
			// 
			this.groupBoxOn_CameraInputs.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxOn_CameraInputs.Controls.Add(this.buttonAddInput);
			this.groupBoxOn_CameraInputs.Controls.Add(this.comboBoxSchedule);
			this.groupBoxOn_CameraInputs.Controls.Add(this.comboBoxInputNumber);
			this.groupBoxOn_CameraInputs.Controls.Add(this.checkBoxTriggerAlarm);
			this.groupBoxOn_CameraInputs.Controls.Add(this.checkBoxTriggerEventRecording);
			this.groupBoxOn_CameraInputs.Controls.Add(this.labelSchedule);
			this.groupBoxOn_CameraInputs.Controls.Add(this.labelSensorType);
			this.groupBoxOn_CameraInputs.Controls.Add(this.comboBoxSensorType);
			this.groupBoxOn_CameraInputs.Controls.Add(this.labelInputNumber);
			this.groupBoxOn_CameraInputs.Controls.Add(this.textBoxOnCameraInputTitle);
			this.groupBoxOn_CameraInputs.Controls.Add(this.labelOnCameraInputTitle);
			this.groupBoxOn_CameraInputs.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBoxOn_CameraInputs.Location = new System.Drawing.Point(11, 21);
			this.groupBoxOn_CameraInputs.Name = "groupBoxOn_CameraInputs";
			this.groupBoxOn_CameraInputs.Size = new System.Drawing.Size(295, 253);
			this.groupBoxOn_CameraInputs.TabIndex = 213;
			this.groupBoxOn_CameraInputs.TabStop = false;
			this.groupBoxOn_CameraInputs.Text = "On-Camera Inputs";
			// 
			// buttonAddInput
			// 
			this.buttonAddInput.Location = new System.Drawing.Point(149, 220);
			this.buttonAddInput.Name = "buttonAddInput";
			this.buttonAddInput.Size = new System.Drawing.Size(75, 23);
			this.buttonAddInput.TabIndex = 215;
			this.buttonAddInput.Text = "Add Input";
			this.buttonAddInput.UseVisualStyleBackColor = true;
			this.buttonAddInput.Click += new System.EventHandler(this.buttonAddInput_Click);
			// 
			// comboBoxSchedule
			// 
			this.comboBoxSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSchedule.FormattingEnabled = true;
			this.comboBoxSchedule.Location = new System.Drawing.Point(148, 129);
			this.comboBoxSchedule.Name = "comboBoxSchedule";
			this.comboBoxSchedule.Size = new System.Drawing.Size(121, 21);
			this.comboBoxSchedule.TabIndex = 214;
			// 
			// comboBoxInputNumber
			// 
			this.comboBoxInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInputNumber.FormattingEnabled = true;
			this.comboBoxInputNumber.Location = new System.Drawing.Point(149, 28);
			this.comboBoxInputNumber.Margin = new System.Windows.Forms.Padding(2);
			this.comboBoxInputNumber.Name = "comboBoxInputNumber";
			this.comboBoxInputNumber.Size = new System.Drawing.Size(121, 21);
			this.comboBoxInputNumber.TabIndex = 213;
			this.comboBoxInputNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxInputNumber_SelectionChangeCommitted);
			// 
			// checkBoxTriggerAlarm
			// 
			this.checkBoxTriggerAlarm.AutoSize = true;
			this.checkBoxTriggerAlarm.Location = new System.Drawing.Point(149, 160);
			this.checkBoxTriggerAlarm.Name = "checkBoxTriggerAlarm";
			this.checkBoxTriggerAlarm.Size = new System.Drawing.Size(88, 17);
			this.checkBoxTriggerAlarm.TabIndex = 205;
			this.checkBoxTriggerAlarm.Text = "Trigger Alarm";
			this.checkBoxTriggerAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBoxTriggerAlarm.UseVisualStyleBackColor = true;
			// 
			// checkBoxTriggerEventRecording
			// 
			this.checkBoxTriggerEventRecording.AutoSize = true;
			this.checkBoxTriggerEventRecording.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxTriggerEventRecording.Location = new System.Drawing.Point(149, 191);
			this.checkBoxTriggerEventRecording.Name = "checkBoxTriggerEventRecording";
			this.checkBoxTriggerEventRecording.Size = new System.Drawing.Size(142, 17);
			this.checkBoxTriggerEventRecording.TabIndex = 206;
			this.checkBoxTriggerEventRecording.Text = "Trigger Event Recording";
			this.checkBoxTriggerEventRecording.UseVisualStyleBackColor = false;
			// 
			// labelSchedule
			// 
			this.labelSchedule.AutoEllipsis = true;
			this.labelSchedule.Location = new System.Drawing.Point(22, 129);
			this.labelSchedule.Name = "labelSchedule";
			this.labelSchedule.Size = new System.Drawing.Size(120, 21);
			this.labelSchedule.TabIndex = 204;
			this.labelSchedule.Text = "Timezone";
			this.labelSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSensorType
			// 
			this.labelSensorType.AutoEllipsis = true;
			this.labelSensorType.Location = new System.Drawing.Point(22, 93);
			this.labelSensorType.Name = "labelSensorType";
			this.labelSensorType.Size = new System.Drawing.Size(120, 21);
			this.labelSensorType.TabIndex = 202;
			this.labelSensorType.Text = "Supervision:";
			this.labelSensorType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxSensorType
			// 
			this.comboBoxSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSensorType.FormattingEnabled = true;
			this.comboBoxSensorType.Location = new System.Drawing.Point(149, 93);
			this.comboBoxSensorType.Name = "comboBoxSensorType";
			this.comboBoxSensorType.Size = new System.Drawing.Size(121, 21);
			this.comboBoxSensorType.TabIndex = 201;
			// 
			// labelInputNumber
			// 
			this.labelInputNumber.AutoEllipsis = true;
			this.labelInputNumber.Location = new System.Drawing.Point(22, 28);
			this.labelInputNumber.Name = "labelInputNumber";
			this.labelInputNumber.Size = new System.Drawing.Size(120, 21);
			this.labelInputNumber.TabIndex = 200;
			this.labelInputNumber.Text = "Input Number:";
			this.labelInputNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxOnCameraInputTitle
			// 
			this.textBoxOnCameraInputTitle.Location = new System.Drawing.Point(149, 60);
			this.textBoxOnCameraInputTitle.Name = "textBoxOnCameraInputTitle";
			this.textBoxOnCameraInputTitle.Size = new System.Drawing.Size(121, 20);
			this.textBoxOnCameraInputTitle.TabIndex = 198;
			// 
			// labelOnCameraInputTitle
			// 
			this.labelOnCameraInputTitle.AutoEllipsis = true;
			this.labelOnCameraInputTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOnCameraInputTitle.Location = new System.Drawing.Point(22, 60);
			this.labelOnCameraInputTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelOnCameraInputTitle.Name = "labelOnCameraInputTitle";
			this.labelOnCameraInputTitle.Size = new System.Drawing.Size(120, 21);
			this.labelOnCameraInputTitle.TabIndex = 197;
			this.labelOnCameraInputTitle.Text = "Title:";
			this.labelOnCameraInputTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// treeViewAlarmOutputs
			// 
			this.treeViewAlarmOutputs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewAlarmOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewAlarmOutputs.Location = new System.Drawing.Point(3, 16);
			this.treeViewAlarmOutputs.Name = "treeViewAlarmOutputs";
			this.treeViewAlarmOutputs.Size = new System.Drawing.Size(289, 129);
			this.treeViewAlarmOutputs.TabIndex = 216;
			this.treeViewAlarmOutputs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAlarmOutputs_AfterSelect);
			this.treeViewAlarmOutputs.Click += new System.EventHandler(this.treeViewAlarmOutputs_Click);
			// 
			// contextMenuStripAlarmOutputs
			// 
			this.contextMenuStripAlarmOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemActivate,
            this.toolStripMenuItemPulse,
            this.toolStripMenuItemDeactivate,
            this.toolStripMenuItemAlarmOutputDelete});
			this.contextMenuStripAlarmOutputs.Name = "contextMenuStripAlarmOutputs";
			this.contextMenuStripAlarmOutputs.Size = new System.Drawing.Size(153, 114);
			// 
			// toolStripMenuItemActivate
			// 
			this.toolStripMenuItemActivate.Name = "toolStripMenuItemActivate";
			this.toolStripMenuItemActivate.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemActivate.Text = "Activate";
			this.toolStripMenuItemActivate.Click += new System.EventHandler(this.toolStripMenuItemActivate_Click);
			// 
			// toolStripMenuItemPulse
			// 
			this.toolStripMenuItemPulse.Name = "toolStripMenuItemPulse";
			this.toolStripMenuItemPulse.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemPulse.Text = "Pulse";
			this.toolStripMenuItemPulse.Click += new System.EventHandler(this.toolStripMenuItemPulse_Click);
			// 
			// toolStripMenuItemDeactivate
			// 
			this.toolStripMenuItemDeactivate.Name = "toolStripMenuItemDeactivate";
			this.toolStripMenuItemDeactivate.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemDeactivate.Text = "Deactivate";
			this.toolStripMenuItemDeactivate.Click += new System.EventHandler(this.toolStripMenuItemDeactivate_Click);
			// 
			// toolStripMenuItemAlarmOutputDelete
			// 
			this.toolStripMenuItemAlarmOutputDelete.Name = "toolStripMenuItemAlarmOutputDelete";
			this.toolStripMenuItemAlarmOutputDelete.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemAlarmOutputDelete.Text = "Delete";
			this.toolStripMenuItemAlarmOutputDelete.Click += new System.EventHandler(this.toolStripMenuItemAlarmOutputDelete_Click);
			// 
			// groupBoxOutputs
			// 
			this.groupBoxOutputs.Controls.Add(this.treeViewAlarmOutputs);
			this.groupBoxOutputs.Location = new System.Drawing.Point(323, 278);
			this.groupBoxOutputs.Name = "groupBoxOutputs";
			this.groupBoxOutputs.Size = new System.Drawing.Size(295, 148);
			this.groupBoxOutputs.TabIndex = 217;
			this.groupBoxOutputs.TabStop = false;
			this.groupBoxOutputs.Text = "Outputs";
			// 
			// groupBoxInputs
			// 
			this.groupBoxInputs.Controls.Add(this.treeViewAlarmInputs);
			this.groupBoxInputs.Location = new System.Drawing.Point(11, 278);
			this.groupBoxInputs.Name = "groupBoxInputs";
			this.groupBoxInputs.Size = new System.Drawing.Size(295, 148);
			this.groupBoxInputs.TabIndex = 218;
			this.groupBoxInputs.TabStop = false;
			this.groupBoxInputs.Text = "Inputs";
			// 
			// treeViewAlarmInputs
			// 
			this.treeViewAlarmInputs.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeViewAlarmInputs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewAlarmInputs.Location = new System.Drawing.Point(3, 16);
			this.treeViewAlarmInputs.Name = "treeViewAlarmInputs";
			this.treeViewAlarmInputs.Size = new System.Drawing.Size(289, 129);
			this.treeViewAlarmInputs.TabIndex = 219;
			this.treeViewAlarmInputs.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAlarmInputs_AfterSelect);
			this.treeViewAlarmInputs.Click += new System.EventHandler(this.treeViewAlarmInputs_Click);
			// 
			// contextMenuStripAlarmInputs
			// 
			this.contextMenuStripAlarmInputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAlarmInputDelete});
			this.contextMenuStripAlarmInputs.Name = "contextMenuStripAlarmInputs";
			this.contextMenuStripAlarmInputs.Size = new System.Drawing.Size(108, 26);
			// 
			// toolStripMenuItemAlarmInputDelete
			// 
			this.toolStripMenuItemAlarmInputDelete.Name = "toolStripMenuItemAlarmInputDelete";
			this.toolStripMenuItemAlarmInputDelete.Size = new System.Drawing.Size(107, 22);
			this.toolStripMenuItemAlarmInputDelete.Text = "Delete";
			this.toolStripMenuItemAlarmInputDelete.Click += new System.EventHandler(this.toolStripMenuItemAlarmInputDelete_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// SvrDeviceConfigurationAlarmUi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxInputs);
			this.Controls.Add(this.groupBoxOutputs);
			this.Controls.Add(this.groupBoxOn_CameraOutputs);
			this.Controls.Add(this.groupBoxOn_CameraInputs);
			this.Name = "SvrDeviceConfigurationAlarmUi";
			this.Size = new System.Drawing.Size(628, 442);
			this.groupBoxOn_CameraOutputs.ResumeLayout(false);
			this.groupBoxOn_CameraOutputs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericOutputDuration)).EndInit();
			this.groupBoxOn_CameraInputs.ResumeLayout(false);
			this.groupBoxOn_CameraInputs.PerformLayout();
			this.contextMenuStripAlarmOutputs.ResumeLayout(false);
			this.groupBoxOutputs.ResumeLayout(false);
			this.groupBoxInputs.ResumeLayout(false);
			this.contextMenuStripAlarmInputs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxOn_CameraOutputs;
		protected System.Windows.Forms.ComboBox comboBoxOutputNumber;
		protected System.Windows.Forms.Label labelDuration;
		protected System.Windows.Forms.Label labelOutputNumber;
		private System.Windows.Forms.TextBox textBoxOnCameraOutputTitle;
		protected System.Windows.Forms.Label labelOnCameraOutputTitle;
		private System.Windows.Forms.GroupBox groupBoxOn_CameraInputs;
		protected System.Windows.Forms.ComboBox comboBoxInputNumber;
		protected System.Windows.Forms.CheckBox checkBoxTriggerAlarm;
		protected System.Windows.Forms.CheckBox checkBoxTriggerEventRecording;
		protected System.Windows.Forms.Label labelSchedule;
		protected System.Windows.Forms.Label labelSensorType;
		protected System.Windows.Forms.ComboBox comboBoxSensorType;
		protected System.Windows.Forms.Label labelInputNumber;
		private System.Windows.Forms.TextBox textBoxOnCameraInputTitle;
		protected System.Windows.Forms.Label labelOnCameraInputTitle;
		private System.Windows.Forms.NumericUpDown numericOutputDuration;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.ComboBox comboBoxSchedule;
		private System.Windows.Forms.TreeView treeViewAlarmOutputs;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAlarmOutputs;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemActivate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeactivate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPulse;
		private System.Windows.Forms.Button buttonAddOutput;
		private System.Windows.Forms.Button buttonAddInput;
		private System.Windows.Forms.GroupBox groupBoxOutputs;
		private System.Windows.Forms.GroupBox groupBoxInputs;
		private System.Windows.Forms.TreeView treeViewAlarmInputs;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripAlarmInputs;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAlarmInputDelete;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAlarmOutputDelete;

	}
}
