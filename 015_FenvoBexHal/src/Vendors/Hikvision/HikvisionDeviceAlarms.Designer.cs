namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionDeviceAlarms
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
            this.labelAlarmInputNumber = new System.Windows.Forms.Label();
            this.comboBoxAlarmInputNumber = new System.Windows.Forms.ComboBox();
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
            this.labelAlarmOutputNumber = new System.Windows.Forms.Label();
            this.comboBoxAlarmOutputNumber = new System.Windows.Forms.ComboBox();
            this.labelAlarmOutputDuration = new System.Windows.Forms.Label();
            this.comboBoxAlarmOutputDuration = new System.Windows.Forms.ComboBox();
            this.labelAlarmOutCopyToDescription = new System.Windows.Forms.Label();
            this.labelAlarmOutCopyTo = new System.Windows.Forms.Label();
            this.checkedListBox_AlarmOutCopyTo = new System.Windows.Forms.CheckedListBox();
            this.buttonAlarmOutCopy = new System.Windows.Forms.Button();
            this.groupBoxAlarmInputs = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmOutputs = new System.Windows.Forms.GroupBox();
            this.groupBoxAlarmInputs.SuspendLayout();
            this.groupBoxAlarmOutputs.SuspendLayout();
            this.buttonAdvanced = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.errorProvider.ContainerControl = this;
            this.SuspendLayout();
            // 
            // groupBoxAlarmInputs
            // 
            this.groupBoxAlarmInputs.Controls.Add(this.labelAlarmInputNumber);
            this.groupBoxAlarmInputs.Controls.Add(this.comboBoxAlarmInputNumber);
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
            this.groupBoxAlarmInputs.Controls.Add(this.buttonAdvanced);
            this.groupBoxAlarmInputs.Location = new System.Drawing.Point(12, 12);
            this.groupBoxAlarmInputs.Name = "groupBoxAlarmInputs";
            this.groupBoxAlarmInputs.Size = new System.Drawing.Size(460, 288);
            this.groupBoxAlarmInputs.TabIndex = 12;
            this.groupBoxAlarmInputs.TabStop = false;
            this.groupBoxAlarmInputs.Text = "Alarm inputs";
            // 
            // labelAlarmInputNumber
            // 
            this.labelAlarmInputNumber.AutoSize = true;
            this.labelAlarmInputNumber.Location = new System.Drawing.Point(12, 25);
            this.labelAlarmInputNumber.Name = "labelAlarmInputNumber";
            this.labelAlarmInputNumber.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmInputNumber.TabIndex = 0;
            this.labelAlarmInputNumber.Text = "Alarm input";
            // 
            // comboBoxAlarmInputNumber
            // 
            this.comboBoxAlarmInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmInputNumber.Location = new System.Drawing.Point(148, 22);
            this.comboBoxAlarmInputNumber.Name = "comboBoxAlarmInputNumber";
            this.comboBoxAlarmInputNumber.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmInputNumber.TabIndex = 1;
            this.comboBoxAlarmInputNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmInputNumber_SelectionChangeCommitted);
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
            // buttonAdvanced
            // 
            this.buttonAdvanced.Location = new System.Drawing.Point(330, 22);
            this.buttonAdvanced.Name = "buttonAdvanced";
            this.buttonAdvanced.Size = new System.Drawing.Size(110, 23);
            this.buttonAdvanced.Text = "Advanced...";
            this.buttonAdvanced.UseVisualStyleBackColor = true;
            this.buttonAdvanced.Click += new System.EventHandler(this.buttonAdvanced_Click);
            // 
            // groupBoxAlarmOutputs
            // 
            this.groupBoxAlarmOutputs.Controls.Add(this.labelAlarmOutputNumber);
            this.groupBoxAlarmOutputs.Controls.Add(this.comboBoxAlarmOutputNumber);
            this.groupBoxAlarmOutputs.Controls.Add(this.labelAlarmOutputDuration);
            this.groupBoxAlarmOutputs.Controls.Add(this.comboBoxAlarmOutputDuration);
            this.groupBoxAlarmOutputs.Controls.Add(this.labelAlarmOutCopyToDescription);
            this.groupBoxAlarmOutputs.Controls.Add(this.labelAlarmOutCopyTo);
            this.groupBoxAlarmOutputs.Controls.Add(this.checkedListBox_AlarmOutCopyTo);
            this.groupBoxAlarmOutputs.Controls.Add(this.buttonAlarmOutCopy);
            this.groupBoxAlarmOutputs.Location = new System.Drawing.Point(12, 308);
            this.groupBoxAlarmOutputs.Name = "groupBoxAlarmOutputs";
            this.groupBoxAlarmOutputs.Size = new System.Drawing.Size(460, 218);
            this.groupBoxAlarmOutputs.TabIndex = 21;
            this.groupBoxAlarmOutputs.TabStop = false;
            this.groupBoxAlarmOutputs.Text = "Alarm outputs";
            // 
            // labelAlarmOutputNumber
            // 
            this.labelAlarmOutputNumber.AutoSize = true;
            this.labelAlarmOutputNumber.Location = new System.Drawing.Point(12, 25);
            this.labelAlarmOutputNumber.Name = "labelAlarmOutputNumber";
            this.labelAlarmOutputNumber.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmOutputNumber.TabIndex = 13;
            this.labelAlarmOutputNumber.Text = "Alarm output";
            // 
            // comboBoxAlarmOutputNumber
            // 
            this.comboBoxAlarmOutputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmOutputNumber.Location = new System.Drawing.Point(148, 22);
            this.comboBoxAlarmOutputNumber.Name = "comboBoxAlarmOutputNumber";
            this.comboBoxAlarmOutputNumber.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmOutputNumber.TabIndex = 14;
            this.comboBoxAlarmOutputNumber.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmOutputNumber_SelectionChangeCommitted);
            // 
            // labelAlarmOutputDuration
            // 
            this.labelAlarmOutputDuration.AutoSize = true;
            this.labelAlarmOutputDuration.Location = new System.Drawing.Point(12, 55);
            this.labelAlarmOutputDuration.Name = "labelAlarmOutputDuration";
            this.labelAlarmOutputDuration.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmOutputDuration.TabIndex = 15;
            this.labelAlarmOutputDuration.Text = "Duration";
            // 
            // comboBoxAlarmOutputDuration
            // 
            this.comboBoxAlarmOutputDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlarmOutputDuration.Location = new System.Drawing.Point(148, 52);
            this.comboBoxAlarmOutputDuration.Name = "comboBoxAlarmOutputDuration";
            this.comboBoxAlarmOutputDuration.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAlarmOutputDuration.TabIndex = 16;
            // 
            // labelAlarmOutCopyToDescription
            // 
            this.labelAlarmOutCopyToDescription.AutoSize = true;
            this.labelAlarmOutCopyToDescription.Location = new System.Drawing.Point(148, 187);
            this.labelAlarmOutCopyToDescription.Name = "labelAlarmOutCopyToDescription";
            this.labelAlarmOutCopyToDescription.Size = new System.Drawing.Size(200, 13);
            this.labelAlarmOutCopyToDescription.TabIndex = 17;
            this.labelAlarmOutCopyToDescription.Text = "Copy the duration to other outputs";
            // 
            // labelAlarmOutCopyTo
            // 
            this.labelAlarmOutCopyTo.AutoSize = true;
            this.labelAlarmOutCopyTo.Location = new System.Drawing.Point(12, 85);
            this.labelAlarmOutCopyTo.Name = "labelAlarmOutCopyTo";
            this.labelAlarmOutCopyTo.Size = new System.Drawing.Size(120, 13);
            this.labelAlarmOutCopyTo.TabIndex = 18;
            this.labelAlarmOutCopyTo.Text = "Copy to";
            // 
            // checkedListBox_AlarmOutCopyTo
            // 
            this.checkedListBox_AlarmOutCopyTo.Location = new System.Drawing.Point(148, 82);
            this.checkedListBox_AlarmOutCopyTo.Name = "checkedListBox_AlarmOutCopyTo";
            this.checkedListBox_AlarmOutCopyTo.Size = new System.Drawing.Size(180, 94);
            this.checkedListBox_AlarmOutCopyTo.CheckOnClick = true;
            this.checkedListBox_AlarmOutCopyTo.TabIndex = 19;
            // 
            // buttonAlarmOutCopy
            // 
            this.buttonAlarmOutCopy.Location = new System.Drawing.Point(12, 182);
            this.buttonAlarmOutCopy.Name = "buttonAlarmOutCopy";
            this.buttonAlarmOutCopy.Size = new System.Drawing.Size(120, 23);
            this.buttonAlarmOutCopy.TabIndex = 20;
            this.buttonAlarmOutCopy.Text = "Copy";
            this.buttonAlarmOutCopy.Click += new System.EventHandler(this.buttonAlarmOutCopy_Click);
            // 
            // HikvisionDeviceAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxAlarmInputs);
            this.Controls.Add(this.groupBoxAlarmOutputs);
            this.Name = "HikvisionDeviceAlarms";
            this.Size = new System.Drawing.Size(754, 628);
            this.Load += new System.EventHandler(this.HikvisionDeviceAlarms_Load);
            this.groupBoxAlarmInputs.ResumeLayout(false);
            this.groupBoxAlarmInputs.PerformLayout();
            this.groupBoxAlarmOutputs.ResumeLayout(false);
            this.groupBoxAlarmOutputs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Label labelAlarmInputNumber;
        protected System.Windows.Forms.ComboBox comboBoxAlarmInputNumber;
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
        protected System.Windows.Forms.Label labelAlarmOutputNumber;
        protected System.Windows.Forms.ComboBox comboBoxAlarmOutputNumber;
        protected System.Windows.Forms.Label labelAlarmOutputDuration;
        protected System.Windows.Forms.ComboBox comboBoxAlarmOutputDuration;
        protected System.Windows.Forms.Label labelAlarmOutCopyToDescription;
        protected System.Windows.Forms.Label labelAlarmOutCopyTo;
        protected System.Windows.Forms.CheckedListBox checkedListBox_AlarmOutCopyTo;
        protected System.Windows.Forms.Button buttonAlarmOutCopy;
        protected System.Windows.Forms.GroupBox groupBoxAlarmInputs;
        protected System.Windows.Forms.GroupBox groupBoxAlarmOutputs;
        protected System.Windows.Forms.Button buttonAdvanced;
        protected System.Windows.Forms.ErrorProvider errorProvider;
    }
}
