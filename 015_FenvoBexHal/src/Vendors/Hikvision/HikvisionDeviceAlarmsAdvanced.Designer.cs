namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceAlarmsAdvanced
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
            this.checkBoxFullScreenOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxBuzzerOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxUploadToClientOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxSendEmailOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerAlarmOutOnAlarm = new System.Windows.Forms.CheckBox();
            this.labelTriggerAlmOut = new System.Windows.Forms.Label();
            this.chkListBoxTriggerAlmOut = new System.Windows.Forms.CheckedListBox();
            this.labelRecordCameras = new System.Windows.Forms.Label();
            this.checkedListBoxRecordCameras = new System.Windows.Forms.CheckedListBox();
            this.labelPtzChannel = new System.Windows.Forms.Label();
            this.comboBoxPtzChannel = new System.Windows.Forms.ComboBox();
            this.radioButtonPtzNone = new System.Windows.Forms.RadioButton();
            this.radioButtonPtzPreset = new System.Windows.Forms.RadioButton();
            this.labelPtzPreset = new System.Windows.Forms.Label();
            this.numericUpDownPtzPreset = new System.Windows.Forms.NumericUpDown();
            this.radioButtonPtzPresetTour = new System.Windows.Forms.RadioButton();
            this.labelPtzPresetTour = new System.Windows.Forms.Label();
            this.numericUpDownPtzPresetTour = new System.Windows.Forms.NumericUpDown();
            this.radioButtonPtzShadowTour = new System.Windows.Forms.RadioButton();
            this.labelPtzShadowTour = new System.Windows.Forms.Label();
            this.numericUpDownPtzShadowTour = new System.Windows.Forms.NumericUpDown();
            this.groupBoxAlarmEvents = new System.Windows.Forms.GroupBox();
            this.groupBoxRecordCameras = new System.Windows.Forms.GroupBox();
            this.groupBoxPtz = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmEvents.SuspendLayout();
            this.groupBoxRecordCameras.SuspendLayout();
            this.groupBoxPtz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPreset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPresetTour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzShadowTour)).BeginInit();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // groupBoxAlarmEvents
            // 
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxFullScreenOnAlarm);
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxBuzzerOnAlarm);
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxUploadToClientOnAlarm);
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxSendEmailOnAlarm);
            this.groupBoxAlarmEvents.Controls.Add(this.checkBoxTriggerAlarmOutOnAlarm);
            this.groupBoxAlarmEvents.Controls.Add(this.labelTriggerAlmOut);
            this.groupBoxAlarmEvents.Controls.Add(this.chkListBoxTriggerAlmOut);
            this.groupBoxAlarmEvents.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAlarmEvents.Name = "groupBoxAlarmEvents";
            this.groupBoxAlarmEvents.Size = new System.Drawing.Size(460, 270);
            this.groupBoxAlarmEvents.TabIndex = 7;
            this.groupBoxAlarmEvents.TabStop = false;
            this.groupBoxAlarmEvents.Text = "Alarm events";
            // 
            // checkBoxFullScreenOnAlarm
            // 
            this.checkBoxFullScreenOnAlarm.AutoSize = true;
            this.checkBoxFullScreenOnAlarm.Location = new System.Drawing.Point(12, 22);
            this.checkBoxFullScreenOnAlarm.Name = "checkBoxFullScreenOnAlarm";
            this.checkBoxFullScreenOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxFullScreenOnAlarm.TabIndex = 0;
            this.checkBoxFullScreenOnAlarm.Text = "Full screen";
            this.checkBoxFullScreenOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuzzerOnAlarm
            // 
            this.checkBoxBuzzerOnAlarm.AutoSize = true;
            this.checkBoxBuzzerOnAlarm.Location = new System.Drawing.Point(12, 50);
            this.checkBoxBuzzerOnAlarm.Name = "checkBoxBuzzerOnAlarm";
            this.checkBoxBuzzerOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxBuzzerOnAlarm.TabIndex = 1;
            this.checkBoxBuzzerOnAlarm.Text = "Buzzer";
            this.checkBoxBuzzerOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxUploadToClientOnAlarm
            // 
            this.checkBoxUploadToClientOnAlarm.AutoSize = true;
            this.checkBoxUploadToClientOnAlarm.Location = new System.Drawing.Point(12, 78);
            this.checkBoxUploadToClientOnAlarm.Name = "checkBoxUploadToClientOnAlarm";
            this.checkBoxUploadToClientOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxUploadToClientOnAlarm.TabIndex = 2;
            this.checkBoxUploadToClientOnAlarm.Text = "Upload to client";
            this.checkBoxUploadToClientOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendEmailOnAlarm
            // 
            this.checkBoxSendEmailOnAlarm.AutoSize = true;
            this.checkBoxSendEmailOnAlarm.Location = new System.Drawing.Point(12, 106);
            this.checkBoxSendEmailOnAlarm.Name = "checkBoxSendEmailOnAlarm";
            this.checkBoxSendEmailOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxSendEmailOnAlarm.TabIndex = 3;
            this.checkBoxSendEmailOnAlarm.Text = "Send e-mail";
            this.checkBoxSendEmailOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxTriggerAlarmOutOnAlarm
            // 
            this.checkBoxTriggerAlarmOutOnAlarm.AutoSize = true;
            this.checkBoxTriggerAlarmOutOnAlarm.Location = new System.Drawing.Point(12, 134);
            this.checkBoxTriggerAlarmOutOnAlarm.Name = "checkBoxTriggerAlarmOutOnAlarm";
            this.checkBoxTriggerAlarmOutOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxTriggerAlarmOutOnAlarm.TabIndex = 4;
            this.checkBoxTriggerAlarmOutOnAlarm.Text = "Trigger alarm output";
            this.checkBoxTriggerAlarmOutOnAlarm.UseVisualStyleBackColor = true;
            // 
            // labelTriggerAlmOut
            // 
            this.labelTriggerAlmOut.AutoSize = true;
            this.labelTriggerAlmOut.Location = new System.Drawing.Point(12, 165);
            this.labelTriggerAlmOut.Name = "labelTriggerAlmOut";
            this.labelTriggerAlmOut.Size = new System.Drawing.Size(120, 13);
            this.labelTriggerAlmOut.TabIndex = 5;
            this.labelTriggerAlmOut.Text = "Alarm outputs";
            // 
            // chkListBoxTriggerAlmOut
            // 
            this.chkListBoxTriggerAlmOut.Location = new System.Drawing.Point(148, 162);
            this.chkListBoxTriggerAlmOut.Name = "chkListBoxTriggerAlmOut";
            this.chkListBoxTriggerAlmOut.Size = new System.Drawing.Size(180, 94);
            this.chkListBoxTriggerAlmOut.CheckOnClick = true;
            this.chkListBoxTriggerAlmOut.TabIndex = 6;
            // 
            // groupBoxRecordCameras
            // 
            this.groupBoxRecordCameras.Controls.Add(this.labelRecordCameras);
            this.groupBoxRecordCameras.Controls.Add(this.checkedListBoxRecordCameras);
            this.groupBoxRecordCameras.Location = new System.Drawing.Point(12, 290);
            this.groupBoxRecordCameras.Name = "groupBoxRecordCameras";
            this.groupBoxRecordCameras.Size = new System.Drawing.Size(460, 130);
            this.groupBoxRecordCameras.TabIndex = 10;
            this.groupBoxRecordCameras.TabStop = false;
            this.groupBoxRecordCameras.Text = "Record cameras on alarm";
            // 
            // labelRecordCameras
            // 
            this.labelRecordCameras.AutoSize = true;
            this.labelRecordCameras.Location = new System.Drawing.Point(12, 25);
            this.labelRecordCameras.Name = "labelRecordCameras";
            this.labelRecordCameras.Size = new System.Drawing.Size(120, 13);
            this.labelRecordCameras.TabIndex = 8;
            this.labelRecordCameras.Text = "Cameras";
            // 
            // checkedListBoxRecordCameras
            // 
            this.checkedListBoxRecordCameras.Location = new System.Drawing.Point(148, 22);
            this.checkedListBoxRecordCameras.Name = "checkedListBoxRecordCameras";
            this.checkedListBoxRecordCameras.Size = new System.Drawing.Size(180, 94);
            this.checkedListBoxRecordCameras.CheckOnClick = true;
            this.checkedListBoxRecordCameras.TabIndex = 9;
            // 
            // groupBoxPtz
            // 
            this.groupBoxPtz.Controls.Add(this.labelPtzChannel);
            this.groupBoxPtz.Controls.Add(this.comboBoxPtzChannel);
            this.groupBoxPtz.Controls.Add(this.radioButtonPtzNone);
            this.groupBoxPtz.Controls.Add(this.radioButtonPtzPreset);
            this.groupBoxPtz.Controls.Add(this.labelPtzPreset);
            this.groupBoxPtz.Controls.Add(this.numericUpDownPtzPreset);
            this.groupBoxPtz.Controls.Add(this.radioButtonPtzPresetTour);
            this.groupBoxPtz.Controls.Add(this.labelPtzPresetTour);
            this.groupBoxPtz.Controls.Add(this.numericUpDownPtzPresetTour);
            this.groupBoxPtz.Controls.Add(this.radioButtonPtzShadowTour);
            this.groupBoxPtz.Controls.Add(this.labelPtzShadowTour);
            this.groupBoxPtz.Controls.Add(this.numericUpDownPtzShadowTour);
            this.groupBoxPtz.Location = new System.Drawing.Point(12, 428);
            this.groupBoxPtz.Name = "groupBoxPtz";
            this.groupBoxPtz.Size = new System.Drawing.Size(460, 262);
            this.groupBoxPtz.TabIndex = 23;
            this.groupBoxPtz.TabStop = false;
            this.groupBoxPtz.Text = "PTZ";
            // 
            // labelPtzChannel
            // 
            this.labelPtzChannel.AutoSize = true;
            this.labelPtzChannel.Location = new System.Drawing.Point(12, 25);
            this.labelPtzChannel.Name = "labelPtzChannel";
            this.labelPtzChannel.Size = new System.Drawing.Size(120, 13);
            this.labelPtzChannel.TabIndex = 11;
            this.labelPtzChannel.Text = "Camera";
            // 
            // comboBoxPtzChannel
            // 
            this.comboBoxPtzChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPtzChannel.Location = new System.Drawing.Point(148, 22);
            this.comboBoxPtzChannel.Name = "comboBoxPtzChannel";
            this.comboBoxPtzChannel.Size = new System.Drawing.Size(180, 21);
            this.comboBoxPtzChannel.TabIndex = 12;
            this.comboBoxPtzChannel.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPtzChannel_SelectionChangeCommitted);
            // 
            // radioButtonPtzNone
            // 
            this.radioButtonPtzNone.AutoSize = true;
            this.radioButtonPtzNone.Location = new System.Drawing.Point(12, 52);
            this.radioButtonPtzNone.Name = "radioButtonPtzNone";
            this.radioButtonPtzNone.Size = new System.Drawing.Size(200, 21);
            this.radioButtonPtzNone.TabIndex = 13;
            this.radioButtonPtzNone.Text = "None";
            this.radioButtonPtzNone.UseVisualStyleBackColor = true;
            // 
            // radioButtonPtzPreset
            // 
            this.radioButtonPtzPreset.AutoSize = true;
            this.radioButtonPtzPreset.Location = new System.Drawing.Point(12, 80);
            this.radioButtonPtzPreset.Name = "radioButtonPtzPreset";
            this.radioButtonPtzPreset.Size = new System.Drawing.Size(200, 21);
            this.radioButtonPtzPreset.TabIndex = 14;
            this.radioButtonPtzPreset.Text = "Preset";
            this.radioButtonPtzPreset.UseVisualStyleBackColor = true;
            // 
            // labelPtzPreset
            // 
            this.labelPtzPreset.AutoSize = true;
            this.labelPtzPreset.Location = new System.Drawing.Point(12, 111);
            this.labelPtzPreset.Name = "labelPtzPreset";
            this.labelPtzPreset.Size = new System.Drawing.Size(120, 13);
            this.labelPtzPreset.TabIndex = 15;
            this.labelPtzPreset.Text = "Preset";
            // 
            // numericUpDownPtzPreset
            // 
            this.numericUpDownPtzPreset.Location = new System.Drawing.Point(148, 108);
            this.numericUpDownPtzPreset.Name = "numericUpDownPtzPreset";
            this.numericUpDownPtzPreset.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownPtzPreset.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownPtzPreset.TabIndex = 16;
            // 
            // radioButtonPtzPresetTour
            // 
            this.radioButtonPtzPresetTour.AutoSize = true;
            this.radioButtonPtzPresetTour.Location = new System.Drawing.Point(12, 138);
            this.radioButtonPtzPresetTour.Name = "radioButtonPtzPresetTour";
            this.radioButtonPtzPresetTour.Size = new System.Drawing.Size(200, 21);
            this.radioButtonPtzPresetTour.TabIndex = 17;
            this.radioButtonPtzPresetTour.Text = "Preset tour";
            this.radioButtonPtzPresetTour.UseVisualStyleBackColor = true;
            // 
            // labelPtzPresetTour
            // 
            this.labelPtzPresetTour.AutoSize = true;
            this.labelPtzPresetTour.Location = new System.Drawing.Point(12, 169);
            this.labelPtzPresetTour.Name = "labelPtzPresetTour";
            this.labelPtzPresetTour.Size = new System.Drawing.Size(120, 13);
            this.labelPtzPresetTour.TabIndex = 18;
            this.labelPtzPresetTour.Text = "Preset tour";
            // 
            // numericUpDownPtzPresetTour
            // 
            this.numericUpDownPtzPresetTour.Location = new System.Drawing.Point(148, 166);
            this.numericUpDownPtzPresetTour.Name = "numericUpDownPtzPresetTour";
            this.numericUpDownPtzPresetTour.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownPtzPresetTour.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownPtzPresetTour.TabIndex = 19;
            // 
            // radioButtonPtzShadowTour
            // 
            this.radioButtonPtzShadowTour.AutoSize = true;
            this.radioButtonPtzShadowTour.Location = new System.Drawing.Point(12, 196);
            this.radioButtonPtzShadowTour.Name = "radioButtonPtzShadowTour";
            this.radioButtonPtzShadowTour.Size = new System.Drawing.Size(200, 21);
            this.radioButtonPtzShadowTour.TabIndex = 20;
            this.radioButtonPtzShadowTour.Text = "Shadow tour";
            this.radioButtonPtzShadowTour.UseVisualStyleBackColor = true;
            // 
            // labelPtzShadowTour
            // 
            this.labelPtzShadowTour.AutoSize = true;
            this.labelPtzShadowTour.Location = new System.Drawing.Point(12, 227);
            this.labelPtzShadowTour.Name = "labelPtzShadowTour";
            this.labelPtzShadowTour.Size = new System.Drawing.Size(120, 13);
            this.labelPtzShadowTour.TabIndex = 21;
            this.labelPtzShadowTour.Text = "Shadow tour";
            // 
            // numericUpDownPtzShadowTour
            // 
            this.numericUpDownPtzShadowTour.Location = new System.Drawing.Point(148, 224);
            this.numericUpDownPtzShadowTour.Name = "numericUpDownPtzShadowTour";
            this.numericUpDownPtzShadowTour.Size = new System.Drawing.Size(80, 21);
            this.numericUpDownPtzShadowTour.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDownPtzShadowTour.TabIndex = 22;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(296, 702);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 23);
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(392, 702);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // HikvisionDeviceAlarmsAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAlarmEvents);
            this.Controls.Add(this.groupBoxRecordCameras);
            this.Controls.Add(this.groupBoxPtz);
            this.Name = "HikvisionDeviceAlarmsAdvanced";
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 737);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced alarm settings";
            this.Load += new System.EventHandler(this.HikvisionDeviceAlarmsAdvanced_Load);
            this.groupBoxAlarmEvents.ResumeLayout(false);
            this.groupBoxAlarmEvents.PerformLayout();
            this.groupBoxRecordCameras.ResumeLayout(false);
            this.groupBoxRecordCameras.PerformLayout();
            this.groupBoxPtz.ResumeLayout(false);
            this.groupBoxPtz.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPreset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzPresetTour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPtzShadowTour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.CheckBox checkBoxFullScreenOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxBuzzerOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxUploadToClientOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxSendEmailOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxTriggerAlarmOutOnAlarm;
        protected System.Windows.Forms.Label labelTriggerAlmOut;
        protected System.Windows.Forms.CheckedListBox chkListBoxTriggerAlmOut;
        protected System.Windows.Forms.Label labelRecordCameras;
        protected System.Windows.Forms.CheckedListBox checkedListBoxRecordCameras;
        protected System.Windows.Forms.Label labelPtzChannel;
        protected System.Windows.Forms.ComboBox comboBoxPtzChannel;
        protected System.Windows.Forms.RadioButton radioButtonPtzNone;
        protected System.Windows.Forms.RadioButton radioButtonPtzPreset;
        protected System.Windows.Forms.Label labelPtzPreset;
        protected System.Windows.Forms.NumericUpDown numericUpDownPtzPreset;
        protected System.Windows.Forms.RadioButton radioButtonPtzPresetTour;
        protected System.Windows.Forms.Label labelPtzPresetTour;
        protected System.Windows.Forms.NumericUpDown numericUpDownPtzPresetTour;
        protected System.Windows.Forms.RadioButton radioButtonPtzShadowTour;
        protected System.Windows.Forms.Label labelPtzShadowTour;
        protected System.Windows.Forms.NumericUpDown numericUpDownPtzShadowTour;
        protected System.Windows.Forms.GroupBox groupBoxAlarmEvents;
        protected System.Windows.Forms.GroupBox groupBoxRecordCameras;
        protected System.Windows.Forms.GroupBox groupBoxPtz;
        protected System.Windows.Forms.Button buttonOk;
        protected System.Windows.Forms.Button buttonCancel;
    }
}
