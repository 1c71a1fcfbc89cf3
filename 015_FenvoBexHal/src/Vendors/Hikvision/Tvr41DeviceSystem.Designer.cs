namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class Tvr41DeviceSystem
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
			this.chkAutoDst = new System.Windows.Forms.CheckBox();
			this.groupTimeSetting = new System.Windows.Forms.GroupBox();
			this.comboBoxTimeFormat = new System.Windows.Forms.ComboBox();
			this.comboBoxDateFormat = new System.Windows.Forms.ComboBox();
			this.checkBoxDisplayWeek = new System.Windows.Forms.CheckBox();
			this.labelTimeFormat = new System.Windows.Forms.Label();
			this.labelDateFormat = new System.Windows.Forms.Label();
			this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
			this.labelTimeZone = new System.Windows.Forms.Label();
			this.groupBoxRs232.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnMinute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnHour)).BeginInit();
			this.groupBoxDst.SuspendLayout();
			this.groupBoxRs485.SuspendLayout();
			this.groupBoxSystemInformation.SuspendLayout();
			this.groupTimeSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxRs232
			// 
			this.groupBoxRs232.Location = new System.Drawing.Point(384, 14);
			// 
			// labelRebootWarningAsterisk
			// 
			this.labelRebootWarningAsterisk.Location = new System.Drawing.Point(25, 612);
			// 
			// labelRebootWarning
			// 
			this.labelRebootWarning.Location = new System.Drawing.Point(34, 612);
			// 
			// checkBoxDstEnable
			// 
			this.checkBoxDstEnable.Location = new System.Drawing.Point(20, 107);
			// 
			// labelDstEndOnDate
			// 
			this.labelDstEndOnDate.Location = new System.Drawing.Point(17, 202);
			// 
			// labelDstStartOnDate
			// 
			this.labelDstStartOnDate.Location = new System.Drawing.Point(17, 138);
			// 
			// labelDstEndOnTime
			// 
			this.labelDstEndOnTime.Location = new System.Drawing.Point(17, 234);
			// 
			// labelDstStartOnTime
			// 
			this.labelDstStartOnTime.Location = new System.Drawing.Point(17, 170);
			// 
			// comboBoxDstStartOnWeek
			// 
			this.comboBoxDstStartOnWeek.Location = new System.Drawing.Point(165, 134);
			// 
			// comboBoxDstStartOnDay
			// 
			this.comboBoxDstStartOnDay.Location = new System.Drawing.Point(221, 134);
			// 
			// comboBoxDstStartOnMonth
			// 
			this.comboBoxDstStartOnMonth.Location = new System.Drawing.Point(109, 134);
			// 
			// comboBoxDstEndOnWeek
			// 
			this.comboBoxDstEndOnWeek.Location = new System.Drawing.Point(165, 198);
			// 
			// comboBoxDstEndOnDay
			// 
			this.comboBoxDstEndOnDay.Location = new System.Drawing.Point(221, 198);
			// 
			// comboBoxDstEndOnMonth
			// 
			this.comboBoxDstEndOnMonth.Location = new System.Drawing.Point(109, 198);
			// 
			// labelDstStartOnMinute
			// 
			this.labelDstStartOnMinute.Location = new System.Drawing.Point(233, 170);
			// 
			// numericUpDownDstStartOnMinute
			// 
			this.numericUpDownDstStartOnMinute.Location = new System.Drawing.Point(191, 166);
			// 
			// labelDstStartOnHours
			// 
			this.labelDstStartOnHours.Location = new System.Drawing.Point(152, 170);
			// 
			// numericUpDownDstStartOnHour
			// 
			this.numericUpDownDstStartOnHour.Location = new System.Drawing.Point(109, 166);
			// 
			// labelDstEndOnMinute
			// 
			this.labelDstEndOnMinute.Location = new System.Drawing.Point(233, 234);
			// 
			// numericUpDownDstEndOnMinute
			// 
			this.numericUpDownDstEndOnMinute.Location = new System.Drawing.Point(191, 230);
			// 
			// labelDstEndOnHour
			// 
			this.labelDstEndOnHour.Location = new System.Drawing.Point(152, 234);
			// 
			// numericUpDownDstEndOnHour
			// 
			this.numericUpDownDstEndOnHour.Location = new System.Drawing.Point(109, 230);
			// 
			// groupBoxDst
			// 
			this.groupBoxDst.Controls.Add(this.comboBoxTimeZone);
			this.groupBoxDst.Controls.Add(this.labelTimeZone);
			this.groupBoxDst.Controls.Add(this.chkAutoDst);
			this.groupBoxDst.Location = new System.Drawing.Point(63, 295);
			this.groupBoxDst.Size = new System.Drawing.Size(295, 305);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstEndOnMinute, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstEndOnDate, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.numericUpDownDstEndOnMinute, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstStartOnHours, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstEndOnHour, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstEndOnTime, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.numericUpDownDstEndOnHour, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstEndOnWeek, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstStartOnDay, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstEndOnDay, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.label1, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.numericUpDownDstStartOnMinute, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstStartOnWeek, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstEndOnMonth, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstStartOnMinute, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstBias, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstBiasMinutes, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstStartOnMonth, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxDstBiasMinute, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstStartOnTime, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.chkAutoDst, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDstStartOnDate, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.checkBoxDstEnable, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.numericUpDownDstStartOnHour, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelDeviceTime, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.dateTimePickerDeviceTime, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.cmdHolidaySet, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.labelTimeZone, 0);
			this.groupBoxDst.Controls.SetChildIndex(this.comboBoxTimeZone, 0);
			// 
			// groupBoxRs485
			// 
			this.groupBoxRs485.Location = new System.Drawing.Point(385, 295);
			this.groupBoxRs485.Size = new System.Drawing.Size(295, 220);
			// 
			// labelDstBiasMinutes
			// 
			this.labelDstBiasMinutes.Location = new System.Drawing.Point(233, 109);
			// 
			// labelDstBias
			// 
			this.labelDstBias.Location = new System.Drawing.Point(152, 109);
			// 
			// comboBoxDstBiasMinute
			// 
			this.comboBoxDstBiasMinute.Location = new System.Drawing.Point(187, 105);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 109);
			// 
			// cmdHolidaySet
			// 
			this.cmdHolidaySet.Location = new System.Drawing.Point(19, 266);
			// 
			// labelDeviceTime
			// 
			this.labelDeviceTime.Location = new System.Drawing.Point(17, 26);
			// 
			// dateTimePickerDeviceTime
			// 
			this.dateTimePickerDeviceTime.Location = new System.Drawing.Point(109, 22);
			// 
			// groupBoxSystemInformation
			// 
			this.groupBoxSystemInformation.Location = new System.Drawing.Point(62, 14);
			// 
			// chkAutoDst
			// 
			this.chkAutoDst.Location = new System.Drawing.Point(20, 83);
			this.chkAutoDst.Name = "chkAutoDst";
			this.chkAutoDst.Size = new System.Drawing.Size(128, 17);
			this.chkAutoDst.TabIndex = 110;
			this.chkAutoDst.Text = "Auto DST Adjustment";
			this.chkAutoDst.UseVisualStyleBackColor = true;
			this.chkAutoDst.CheckedChanged += new System.EventHandler(this.chkAutoDst_CheckedChanged);
			// 
			// groupTimeSetting
			// 
			this.groupTimeSetting.Controls.Add(this.comboBoxTimeFormat);
			this.groupTimeSetting.Controls.Add(this.comboBoxDateFormat);
			this.groupTimeSetting.Controls.Add(this.checkBoxDisplayWeek);
			this.groupTimeSetting.Controls.Add(this.labelTimeFormat);
			this.groupTimeSetting.Controls.Add(this.labelDateFormat);
			this.groupTimeSetting.Location = new System.Drawing.Point(385, 518);
			this.groupTimeSetting.Name = "groupTimeSetting";
			this.groupTimeSetting.Size = new System.Drawing.Size(295, 82);
			this.groupTimeSetting.TabIndex = 32;
			this.groupTimeSetting.TabStop = false;
			this.groupTimeSetting.Text = "Time Settings";
			// 
			// comboBoxTimeFormat
			// 
			this.comboBoxTimeFormat.FormattingEnabled = true;
			this.comboBoxTimeFormat.Location = new System.Drawing.Point(131, 43);
			this.comboBoxTimeFormat.Name = "comboBoxTimeFormat";
			this.comboBoxTimeFormat.Size = new System.Drawing.Size(125, 21);
			this.comboBoxTimeFormat.TabIndex = 122;
			// 
			// comboBoxDateFormat
			// 
			this.comboBoxDateFormat.FormattingEnabled = true;
			this.comboBoxDateFormat.Location = new System.Drawing.Point(131, 16);
			this.comboBoxDateFormat.Name = "comboBoxDateFormat";
			this.comboBoxDateFormat.Size = new System.Drawing.Size(126, 21);
			this.comboBoxDateFormat.TabIndex = 121;
			// 
			// checkBoxDisplayWeek
			// 
			this.checkBoxDisplayWeek.Location = new System.Drawing.Point(15, 59);
			this.checkBoxDisplayWeek.Name = "checkBoxDisplayWeek";
			this.checkBoxDisplayWeek.Size = new System.Drawing.Size(111, 17);
			this.checkBoxDisplayWeek.TabIndex = 120;
			this.checkBoxDisplayWeek.Text = "Display Week";
			this.checkBoxDisplayWeek.UseVisualStyleBackColor = true;
			// 
			// labelTimeFormat
			// 
			this.labelTimeFormat.Location = new System.Drawing.Point(12, 39);
			this.labelTimeFormat.Name = "labelTimeFormat";
			this.labelTimeFormat.Size = new System.Drawing.Size(102, 13);
			this.labelTimeFormat.TabIndex = 119;
			this.labelTimeFormat.Text = "Time Format";
			// 
			// labelDateFormat
			// 
			this.labelDateFormat.Location = new System.Drawing.Point(12, 16);
			this.labelDateFormat.Name = "labelDateFormat";
			this.labelDateFormat.Size = new System.Drawing.Size(102, 13);
			this.labelDateFormat.TabIndex = 118;
			this.labelDateFormat.Text = "Date Format";
			// 
			// comboBoxTimeZone
			// 
			this.comboBoxTimeZone.FormattingEnabled = true;
			this.comboBoxTimeZone.Location = new System.Drawing.Point(94, 53);
			this.comboBoxTimeZone.Name = "comboBoxTimeZone";
			this.comboBoxTimeZone.Size = new System.Drawing.Size(195, 21);
			this.comboBoxTimeZone.TabIndex = 119;
			this.comboBoxTimeZone.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTimeZone_SelectionChangeCommitted);
			// 
			// labelTimeZone
			// 
			this.labelTimeZone.Location = new System.Drawing.Point(17, 54);
			this.labelTimeZone.Name = "labelTimeZone";
			this.labelTimeZone.Size = new System.Drawing.Size(71, 13);
			this.labelTimeZone.TabIndex = 118;
			this.labelTimeZone.Text = "Time Zone";
			// 
			// Tvr41DeviceSystem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupTimeSetting);
			this.Name = "Tvr41DeviceSystem";
			this.Size = new System.Drawing.Size(740, 635);
			this.Controls.SetChildIndex(this.groupBoxSystemInformation, 0);
			this.Controls.SetChildIndex(this.groupBoxRs485, 0);
			this.Controls.SetChildIndex(this.labelRebootWarningAsterisk, 0);
			this.Controls.SetChildIndex(this.groupBoxDst, 0);
			this.Controls.SetChildIndex(this.groupBoxRs232, 0);
			this.Controls.SetChildIndex(this.labelRebootWarning, 0);
			this.Controls.SetChildIndex(this.groupTimeSetting, 0);
			this.groupBoxRs232.ResumeLayout(false);
			this.groupBoxRs232.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstStartOnHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnMinute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDstEndOnHour)).EndInit();
			this.groupBoxDst.ResumeLayout(false);
			this.groupBoxDst.PerformLayout();
			this.groupBoxRs485.ResumeLayout(false);
			this.groupBoxSystemInformation.ResumeLayout(false);
			this.groupTimeSetting.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        protected System.Windows.Forms.CheckBox chkAutoDst;
        private System.Windows.Forms.GroupBox groupTimeSetting;
        protected System.Windows.Forms.ComboBox comboBoxTimeZone;
        protected System.Windows.Forms.Label labelTimeZone;
        private System.Windows.Forms.ComboBox comboBoxTimeFormat;
        private System.Windows.Forms.ComboBox comboBoxDateFormat;
        protected System.Windows.Forms.CheckBox checkBoxDisplayWeek;
        protected System.Windows.Forms.Label labelTimeFormat;
        protected System.Windows.Forms.Label labelDateFormat;
        private bool _previousStateDstEnable;
    }
}
