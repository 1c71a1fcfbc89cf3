namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    partial class Mv3PlusDeviceConfigurationSystemInformation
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
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxSystemInformation = new System.Windows.Forms.GroupBox();
            this.groupBoxDiskInformation = new System.Windows.Forms.GroupBox();
            this.labelDiskSizeUsedValue = new System.Windows.Forms.Label();
            this.labelDiskSizeUsed = new System.Windows.Forms.Label();
            this.labelDiskSizeTotalValue = new System.Windows.Forms.Label();
            this.labelDiskSizeTotal = new System.Windows.Forms.Label();
            this.labelDiskTemparatureValue = new System.Windows.Forms.Label();
            this.labelDiskTemparature = new System.Windows.Forms.Label();
            this.labelHealthStatusValue = new System.Windows.Forms.Label();
            this.labelHealthStatus = new System.Windows.Forms.Label();
            this.labelDvrModelValue = new System.Windows.Forms.Label();
            this.labelDvrModel = new System.Windows.Forms.Label();
            this.labelLanguageValue = new System.Windows.Forms.Label();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.labelDeviceIdValue = new System.Windows.Forms.Label();
            this.labelDeviceId = new System.Windows.Forms.Label();
            this.groupBoxSystemInformation.SuspendLayout();
            this.groupBoxDiskInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(246, 305);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 67;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // groupBoxSystemInformation
            // 
            this.groupBoxSystemInformation.Controls.Add(this.groupBoxDiskInformation);
            this.groupBoxSystemInformation.Controls.Add(this.labelDvrModelValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDvrModel);
            this.groupBoxSystemInformation.Controls.Add(this.labelLanguageValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelLanguage);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceIdValue);
            this.groupBoxSystemInformation.Controls.Add(this.labelDeviceId);
            this.groupBoxSystemInformation.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSystemInformation.Name = "groupBoxSystemInformation";
            this.groupBoxSystemInformation.Size = new System.Drawing.Size(309, 267);
            this.groupBoxSystemInformation.TabIndex = 70;
            this.groupBoxSystemInformation.TabStop = false;
            this.groupBoxSystemInformation.Text = "System Information";
            // 
            // groupBoxDiskInformation
            // 
            this.groupBoxDiskInformation.Controls.Add(this.labelDiskSizeUsedValue);
            this.groupBoxDiskInformation.Controls.Add(this.labelDiskSizeUsed);
            this.groupBoxDiskInformation.Controls.Add(this.labelDiskSizeTotalValue);
            this.groupBoxDiskInformation.Controls.Add(this.labelDiskSizeTotal);
            this.groupBoxDiskInformation.Controls.Add(this.labelDiskTemparatureValue);
            this.groupBoxDiskInformation.Controls.Add(this.labelDiskTemparature);
            this.groupBoxDiskInformation.Controls.Add(this.labelHealthStatusValue);
            this.groupBoxDiskInformation.Controls.Add(this.labelHealthStatus);
            this.groupBoxDiskInformation.Location = new System.Drawing.Point(6, 104);
            this.groupBoxDiskInformation.Name = "groupBoxDiskInformation";
            this.groupBoxDiskInformation.Size = new System.Drawing.Size(297, 146);
            this.groupBoxDiskInformation.TabIndex = 70;
            this.groupBoxDiskInformation.TabStop = false;
            this.groupBoxDiskInformation.Text = "Disk Information";
            // 
            // labelDiskSizeUsedValue
            // 
            this.labelDiskSizeUsedValue.AutoEllipsis = true;
            this.labelDiskSizeUsedValue.Location = new System.Drawing.Point(159, 107);
            this.labelDiskSizeUsedValue.Name = "labelDiskSizeUsedValue";
            this.labelDiskSizeUsedValue.Size = new System.Drawing.Size(123, 13);
            this.labelDiskSizeUsedValue.TabIndex = 7;
            this.labelDiskSizeUsedValue.Text = "<useddisksize>";
            // 
            // labelDiskSizeUsed
            // 
            this.labelDiskSizeUsed.AutoEllipsis = true;
            this.labelDiskSizeUsed.Location = new System.Drawing.Point(6, 107);
            this.labelDiskSizeUsed.Name = "labelDiskSizeUsed";
            this.labelDiskSizeUsed.Size = new System.Drawing.Size(114, 13);
            this.labelDiskSizeUsed.TabIndex = 6;
            this.labelDiskSizeUsed.Text = "Used Disk Size (TB):";
            // 
            // labelDiskSizeTotalValue
            // 
            this.labelDiskSizeTotalValue.AutoEllipsis = true;
            this.labelDiskSizeTotalValue.Location = new System.Drawing.Point(159, 84);
            this.labelDiskSizeTotalValue.Name = "labelDiskSizeTotalValue";
            this.labelDiskSizeTotalValue.Size = new System.Drawing.Size(123, 13);
            this.labelDiskSizeTotalValue.TabIndex = 5;
            this.labelDiskSizeTotalValue.Text = "<totaldisksize>";
            // 
            // labelDiskSizeTotal
            // 
            this.labelDiskSizeTotal.AutoEllipsis = true;
            this.labelDiskSizeTotal.Location = new System.Drawing.Point(6, 82);
            this.labelDiskSizeTotal.Name = "labelDiskSizeTotal";
            this.labelDiskSizeTotal.Size = new System.Drawing.Size(114, 13);
            this.labelDiskSizeTotal.TabIndex = 4;
            this.labelDiskSizeTotal.Text = "Total Disk Size (TB):";
            // 
            // labelDiskTemparatureValue
            // 
            this.labelDiskTemparatureValue.AutoEllipsis = true;
            this.labelDiskTemparatureValue.Location = new System.Drawing.Point(159, 57);
            this.labelDiskTemparatureValue.Name = "labelDiskTemparatureValue";
            this.labelDiskTemparatureValue.Size = new System.Drawing.Size(123, 13);
            this.labelDiskTemparatureValue.TabIndex = 3;
            this.labelDiskTemparatureValue.Text = "<temparature>";
            // 
            // labelDiskTemparature
            // 
            this.labelDiskTemparature.AutoEllipsis = true;
            this.labelDiskTemparature.Location = new System.Drawing.Point(6, 57);
            this.labelDiskTemparature.Name = "labelDiskTemparature";
            this.labelDiskTemparature.Size = new System.Drawing.Size(114, 13);
            this.labelDiskTemparature.TabIndex = 2;
            this.labelDiskTemparature.Text = "Disk Temparature (C):";
            // 
            // labelHealthStatusValue
            // 
            this.labelHealthStatusValue.AutoEllipsis = true;
            this.labelHealthStatusValue.Location = new System.Drawing.Point(159, 32);
            this.labelHealthStatusValue.Name = "labelHealthStatusValue";
            this.labelHealthStatusValue.Size = new System.Drawing.Size(123, 13);
            this.labelHealthStatusValue.TabIndex = 1;
            this.labelHealthStatusValue.Text = "<device identifier>";
            // 
            // labelHealthStatus
            // 
            this.labelHealthStatus.AutoEllipsis = true;
            this.labelHealthStatus.Location = new System.Drawing.Point(6, 32);
            this.labelHealthStatus.Name = "labelHealthStatus";
            this.labelHealthStatus.Size = new System.Drawing.Size(90, 13);
            this.labelHealthStatus.TabIndex = 0;
            this.labelHealthStatus.Text = "Health Status:";
            // 
            // labelDvrModelValue
            // 
            this.labelDvrModelValue.AutoEllipsis = true;
            this.labelDvrModelValue.Location = new System.Drawing.Point(165, 50);
            this.labelDvrModelValue.Name = "labelDvrModelValue";
            this.labelDvrModelValue.Size = new System.Drawing.Size(123, 14);
            this.labelDvrModelValue.TabIndex = 5;
            this.labelDvrModelValue.Text = "<device model>";
            // 
            // labelDvrModel
            // 
            this.labelDvrModel.AutoEllipsis = true;
            this.labelDvrModel.Location = new System.Drawing.Point(12, 50);
            this.labelDvrModel.Name = "labelDvrModel";
            this.labelDvrModel.Size = new System.Drawing.Size(90, 14);
            this.labelDvrModel.TabIndex = 4;
            this.labelDvrModel.Text = "Device Model:";
            // 
            // labelLanguageValue
            // 
            this.labelLanguageValue.AutoEllipsis = true;
            this.labelLanguageValue.Location = new System.Drawing.Point(165, 76);
            this.labelLanguageValue.Name = "labelLanguageValue";
            this.labelLanguageValue.Size = new System.Drawing.Size(123, 13);
            this.labelLanguageValue.TabIndex = 3;
            this.labelLanguageValue.Text = "<language>";
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoEllipsis = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 76);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(90, 13);
            this.labelLanguage.TabIndex = 2;
            this.labelLanguage.Text = "Language: ";
            // 
            // labelDeviceIdValue
            // 
            this.labelDeviceIdValue.AutoEllipsis = true;
            this.labelDeviceIdValue.Location = new System.Drawing.Point(165, 25);
            this.labelDeviceIdValue.Name = "labelDeviceIdValue";
            this.labelDeviceIdValue.Size = new System.Drawing.Size(123, 13);
            this.labelDeviceIdValue.TabIndex = 1;
            this.labelDeviceIdValue.Text = "<device identifier>";
            // 
            // labelDeviceId
            // 
            this.labelDeviceId.AutoEllipsis = true;
            this.labelDeviceId.Location = new System.Drawing.Point(12, 25);
            this.labelDeviceId.Name = "labelDeviceId";
            this.labelDeviceId.Size = new System.Drawing.Size(90, 13);
            this.labelDeviceId.TabIndex = 0;
            this.labelDeviceId.Text = "Serial:";
            // 
            // Mv3PlusDeviceConfigurationSystemInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(332, 335);
            this.Controls.Add(this.groupBoxSystemInformation);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mv3PlusDeviceConfigurationSystemInformation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "System Information";
            this.groupBoxSystemInformation.ResumeLayout(false);
            this.groupBoxDiskInformation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.GroupBox groupBoxSystemInformation;
        private System.Windows.Forms.Label labelDvrModelValue;
        private System.Windows.Forms.Label labelDvrModel;
        private System.Windows.Forms.Label labelLanguageValue;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Label labelDeviceIdValue;
        private System.Windows.Forms.Label labelDeviceId;
        private System.Windows.Forms.GroupBox groupBoxDiskInformation;
        private System.Windows.Forms.Label labelHealthStatusValue;
        private System.Windows.Forms.Label labelHealthStatus;
        private System.Windows.Forms.Label labelDiskSizeUsedValue;
        private System.Windows.Forms.Label labelDiskSizeUsed;
        private System.Windows.Forms.Label labelDiskSizeTotalValue;
        private System.Windows.Forms.Label labelDiskSizeTotal;
        private System.Windows.Forms.Label labelDiskTemparatureValue;
        private System.Windows.Forms.Label labelDiskTemparature;
    }
}
