namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceAlarms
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
            this.labelAlarmInNum = new System.Windows.Forms.Label();
            this.comboBoxAlarmInNum = new System.Windows.Forms.ComboBox();
            this.labelAlarmInputTitle = new System.Windows.Forms.Label();
            this.textBoxAlarmInputTitle = new System.Windows.Forms.TextBox();
            this.labelAlarmInputType = new System.Windows.Forms.Label();
            this.comboBoxAlarmInputType = new System.Windows.Forms.ComboBox();
            this.checkBoxActOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxFullScreenOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxBuzzerOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxUploadToClientOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxSendEmailOnAlarm = new System.Windows.Forms.CheckBox();
            this.checkBoxTriggerAlarmOutOnAlarm = new System.Windows.Forms.CheckBox();
            this.labelAlarmInCopyTo = new System.Windows.Forms.Label();
            this.checkedListBox_AlarmInCopyTo = new System.Windows.Forms.CheckedListBox();
            this.labelAlarmOutputNumber = new System.Windows.Forms.Label();
            this.comboBoxAlarmOutputNumber = new System.Windows.Forms.ComboBox();
            this.labelAlarmOutputDuration = new System.Windows.Forms.Label();
            this.comboBoxAlarmOutputDuration = new System.Windows.Forms.ComboBox();
            this.groupBoxAlarmInputs = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmOutputs = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmInputs.SuspendLayout();
            this.groupBoxAlarmOutputs.SuspendLayout();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.errorProvider.ContainerControl = this;
            this.SuspendLayout();
            // 
            // groupBoxAlarmInputs
            // 
            this.groupBoxAlarmInputs.Controls.Add(this.labelAlarmInNum);
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmInNum);
            this.groupBoxAlarmInputs.Controls.Add(this.labelAlarmInputTitle);
            this.groupBoxAlarmInputs.Controls.Add(this.textBoxAlarmInputTitle);
            this.groupBoxAlarmInputs.Controls.Add(this.labelAlarmInputType);
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmInputType);
            this.groupBoxAlarmInputs.Controls.Add(this.checkBoxActOnAlarm);
            this.groupBoxAlarmInputs.Controls.Add(this.checkBoxFullScreenOnAlarm);
            this.groupBoxAlarmInputs.Controls.Add(this.checkBoxBuzzerOnAlarm);
            this.groupBoxAlarmInputs.Controls.Add(this.checkBoxUploadToClientOnAlarm);
            this.groupBoxAlarmInputs.Controls.Add(this.checkBoxSendEmailOnAlarm);
            this.groupBoxAlarmInputs.Controls.Add(this.checkBoxTriggerAlarmOutOnAlarm);
            this.groupBoxAlarmInputs.Controls.Add(this.labelAlarmInCopyTo);
            this.groupBoxAlarmInputs.Controls.Add(this.checkedListBox_AlarmInCopyTo);
            this.groupBoxAlarmInputs.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAlarmInputs.Name = "groupBoxAlarmInputs";
            this.groupBoxAlarmInputs.Size = new System.Drawing.Size(460, 388);
            this.groupBoxAlarmInputs.TabIndex = 14;
            this.groupBoxAlarmInputs.TabStop = false;
            this.groupBoxAlarmInputs.Text = "Alarm inputs";
            // 
            // labelAlarmInNum
            // 
            this.labelAlarmInNum.AutoSize = true;
            this.labelAlarmInNum.Location = new System.Drawing.Point(12, 25);
            this.labelAlarmInNum.Name = "labelAlarmInNum";
            this.labelAlarmInNum.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmInNum.TabIndex = 0;
            this.labelAlarmInNum.Text = "Alarm input";
            // 
            // comboBoxAlarmInNum
            // 
            this.comboBoxAlarmInNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmInNum.Location = new System.Drawing.Point(148, 22);
            this.comboBoxAlarmInNum.Name = "comboBoxAlarmInNum";
            this.comboBoxAlarmInNum.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmInNum.TabIndex = 1;
            this.comboBoxAlarmInNum.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmInputNumber_SelectionChangeCommitted);
            // 
            // labelAlarmInputTitle
            // 
            this.labelAlarmInputTitle.AutoSize = true;
            this.labelAlarmInputTitle.Location = new System.Drawing.Point(12, 55);
            this.labelAlarmInputTitle.Name = "labelAlarmInputTitle";
            this.labelAlarmInputTitle.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmInputTitle.TabIndex = 2;
            this.labelAlarmInputTitle.Text = "Title";
            // 
            // textBoxAlarmInputTitle
            // 
            this.textBoxAlarmInputTitle.Location = new System.Drawing.Point(148, 52);
            this.textBoxAlarmInputTitle.Name = "textBoxAlarmInputTitle";
            this.textBoxAlarmInputTitle.Size = new System.Drawing.Size(180, 21);
            this.textBoxAlarmInputTitle.TabIndex = 3;
            // 
            // labelAlarmInputType
            // 
            this.labelAlarmInputType.AutoSize = true;
            this.labelAlarmInputType.Location = new System.Drawing.Point(12, 85);
            this.labelAlarmInputType.Name = "labelAlarmInputType";
            this.labelAlarmInputType.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmInputType.TabIndex = 4;
            this.labelAlarmInputType.Text = "Type";
            // 
            // comboBoxAlarmInputType
            // 
            this.comboBoxAlarmInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmInputType.Location = new System.Drawing.Point(148, 82);
            this.comboBoxAlarmInputType.Name = "comboBoxAlarmInputType";
            this.comboBoxAlarmInputType.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmInputType.TabIndex = 5;
            // 
            // checkBoxActOnAlarm
            // 
            this.checkBoxActOnAlarm.AutoSize = true;
            this.checkBoxActOnAlarm.Location = new System.Drawing.Point(12, 112);
            this.checkBoxActOnAlarm.Name = "checkBoxActOnAlarm";
            this.checkBoxActOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxActOnAlarm.TabIndex = 6;
            this.checkBoxActOnAlarm.Text = "Act on alarm";
            this.checkBoxActOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxFullScreenOnAlarm
            // 
            this.checkBoxFullScreenOnAlarm.AutoSize = true;
            this.checkBoxFullScreenOnAlarm.Location = new System.Drawing.Point(12, 140);
            this.checkBoxFullScreenOnAlarm.Name = "checkBoxFullScreenOnAlarm";
            this.checkBoxFullScreenOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxFullScreenOnAlarm.TabIndex = 7;
            this.checkBoxFullScreenOnAlarm.Text = "Full screen";
            this.checkBoxFullScreenOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuzzerOnAlarm
            // 
            this.checkBoxBuzzerOnAlarm.AutoSize = true;
            this.checkBoxBuzzerOnAlarm.Location = new System.Drawing.Point(12, 168);
            this.checkBoxBuzzerOnAlarm.Name = "checkBoxBuzzerOnAlarm";
            this.checkBoxBuzzerOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxBuzzerOnAlarm.TabIndex = 8;
            this.checkBoxBuzzerOnAlarm.Text = "Buzzer";
            this.checkBoxBuzzerOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxUploadToClientOnAlarm
            // 
            this.checkBoxUploadToClientOnAlarm.AutoSize = true;
            this.checkBoxUploadToClientOnAlarm.Location = new System.Drawing.Point(12, 196);
            this.checkBoxUploadToClientOnAlarm.Name = "checkBoxUploadToClientOnAlarm";
            this.checkBoxUploadToClientOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxUploadToClientOnAlarm.TabIndex = 9;
            this.checkBoxUploadToClientOnAlarm.Text = "Upload to client";
            this.checkBoxUploadToClientOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendEmailOnAlarm
            // 
            this.checkBoxSendEmailOnAlarm.AutoSize = true;
            this.checkBoxSendEmailOnAlarm.Location = new System.Drawing.Point(12, 224);
            this.checkBoxSendEmailOnAlarm.Name = "checkBoxSendEmailOnAlarm";
            this.checkBoxSendEmailOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxSendEmailOnAlarm.TabIndex = 10;
            this.checkBoxSendEmailOnAlarm.Text = "Send e-mail";
            this.checkBoxSendEmailOnAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBoxTriggerAlarmOutOnAlarm
            // 
            this.checkBoxTriggerAlarmOutOnAlarm.AutoSize = true;
            this.checkBoxTriggerAlarmOutOnAlarm.Location = new System.Drawing.Point(12, 252);
            this.checkBoxTriggerAlarmOutOnAlarm.Name = "checkBoxTriggerAlarmOutOnAlarm";
            this.checkBoxTriggerAlarmOutOnAlarm.Size = new System.Drawing.Size(200, 21);
            this.checkBoxTriggerAlarmOutOnAlarm.TabIndex = 11;
            this.checkBoxTriggerAlarmOutOnAlarm.Text = "Trigger alarm output";
            this.checkBoxTriggerAlarmOutOnAlarm.UseVisualStyleBackColor = true;
            // 
            // labelAlarmInCopyTo
            // 
            this.labelAlarmInCopyTo.AutoSize = true;
            this.labelAlarmInCopyTo.Location = new System.Drawing.Point(12, 283);
            this.labelAlarmInCopyTo.Name = "labelAlarmInCopyTo";
            this.labelAlarmInCopyTo.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmInCopyTo.TabIndex = 12;
            this.labelAlarmInCopyTo.Text = "Copy to";
            // 
            // checkedListBox_AlarmInCopyTo
            // 
            this.checkedListBox_AlarmInCopyTo.Location = new System.Drawing.Point(148, 280);
            this.checkedListBox_AlarmInCopyTo.Name = "checkedListBox_AlarmInCopyTo";
            this.checkedListBox_AlarmInCopyTo.Size = new System.Drawing.Size(180, 94);
            this.checkedListBox_AlarmInCopyTo.CheckOnClick = true;
            this.checkedListBox_AlarmInCopyTo.TabIndex = 13;
            // 
            // groupBoxAlarmOutputs
            // 
            this.groupBoxAlarmOutputs.Controls.Add(this.labelAlarmOutputNumber);
            this.groupBoxAlarmOutputs.Controls.Add(this.comboBoxAlarmOutputNumber);
            this.groupBoxAlarmOutputs.Controls.Add(this.labelAlarmOutputDuration);
            this.groupBoxAlarmOutputs.Controls.Add(this.comboBoxAlarmOutputDuration);
            this.groupBoxAlarmOutputs.Location = new System.Drawing.Point(12, 408);
            this.groupBoxAlarmOutputs.Name = "groupBoxAlarmOutputs";
            this.groupBoxAlarmOutputs.Size = new System.Drawing.Size(460, 90);
            this.groupBoxAlarmOutputs.TabIndex = 19;
            this.groupBoxAlarmOutputs.TabStop = false;
            this.groupBoxAlarmOutputs.Text = "Alarm outputs";
            // 
            // labelAlarmOutputNumber
            // 
            this.labelAlarmOutputNumber.AutoSize = true;
            this.labelAlarmOutputNumber.Location = new System.Drawing.Point(12, 25);
            this.labelAlarmOutputNumber.Name = "labelAlarmOutputNumber";
            this.labelAlarmOutputNumber.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmOutputNumber.TabIndex = 15;
            this.labelAlarmOutputNumber.Text = "Alarm output";
            // 
            // comboBoxAlarmOutputNumber
            // 
            this.comboBoxAlarmOutputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmOutputNumber.Location = new System.Drawing.Point(148, 22);
            this.comboBoxAlarmOutputNumber.Name = "comboBoxAlarmOutputNumber";
            this.comboBoxAlarmOutputNumber.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmOutputNumber.TabIndex = 16;
            this.comboBoxAlarmOutputNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmOutputNumber_SelectionChangeCommitted);
            // 
            // labelAlarmOutputDuration
            // 
            this.labelAlarmOutputDuration.AutoSize = true;
            this.labelAlarmOutputDuration.Location = new System.Drawing.Point(12, 55);
            this.labelAlarmOutputDuration.Name = "labelAlarmOutputDuration";
            this.labelAlarmOutputDuration.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmOutputDuration.TabIndex = 17;
            this.labelAlarmOutputDuration.Text = "Duration";
            // 
            // comboBoxAlarmOutputDuration
            // 
            this.comboBoxAlarmOutputDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmOutputDuration.Location = new System.Drawing.Point(148, 52);
            this.comboBoxAlarmOutputDuration.Name = "comboBoxAlarmOutputDuration";
            this.comboBoxAlarmOutputDuration.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmOutputDuration.TabIndex = 18;
            // 
            // HikvisionNetraDeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAlarmInputs);
            this.Controls.Add(this.groupBoxAlarmOutputs);
            this.Name = "HikvisionNetraDeviceAlarms";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceAlarms_Load);
            this.groupBoxAlarmInputs.ResumeLayout(false);
            this.groupBoxAlarmInputs.PerformLayout();
            this.groupBoxAlarmOutputs.ResumeLayout(false);
            this.groupBoxAlarmOutputs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelAlarmInNum;
        protected System.Windows.Forms.ComboBox comboBoxAlarmInNum;
        protected System.Windows.Forms.Label labelAlarmInputTitle;
        protected System.Windows.Forms.TextBox textBoxAlarmInputTitle;
        protected System.Windows.Forms.Label labelAlarmInputType;
        protected System.Windows.Forms.ComboBox comboBoxAlarmInputType;
        protected System.Windows.Forms.CheckBox checkBoxActOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxFullScreenOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxBuzzerOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxUploadToClientOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxSendEmailOnAlarm;
        protected System.Windows.Forms.CheckBox checkBoxTriggerAlarmOutOnAlarm;
        protected System.Windows.Forms.Label labelAlarmInCopyTo;
        protected System.Windows.Forms.CheckedListBox checkedListBox_AlarmInCopyTo;
        protected System.Windows.Forms.Label labelAlarmOutputNumber;
        protected System.Windows.Forms.ComboBox comboBoxAlarmOutputNumber;
        protected System.Windows.Forms.Label labelAlarmOutputDuration;
        protected System.Windows.Forms.ComboBox comboBoxAlarmOutputDuration;
        protected System.Windows.Forms.GroupBox groupBoxAlarmInputs;
        protected System.Windows.Forms.GroupBox groupBoxAlarmOutputs;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
