namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus {
    partial class Mv3PlusDeviceConfigurationSystemDataManagement {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDataManagement = new System.Windows.Forms.GroupBox();
            this.numericUpDownProtectedRetensionDays = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSurveillanceRetentionDays = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSetOverwriteBeforeExpirationAsFault = new System.Windows.Forms.CheckBox();
            this.checkBoxRecordOverwrite = new System.Windows.Forms.CheckBox();
            this.comboBoxBandwidth = new System.Windows.Forms.ComboBox();
            this.labelBandwidth = new System.Windows.Forms.Label();
            this.labelProtectedRetensionDays = new System.Windows.Forms.Label();
            this.labelSurveillanceRetensionDays = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.errorProviderMv3PlusDeviceConfigurationSystemDataManagement = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelKBps = new System.Windows.Forms.Label();
            this.groupBoxDataManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProtectedRetensionDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSurveillanceRetentionDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMv3PlusDeviceConfigurationSystemDataManagement)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDataManagement
            // 
            this.groupBoxDataManagement.Controls.Add(this.labelKBps);
            this.groupBoxDataManagement.Controls.Add(this.numericUpDownProtectedRetensionDays);
            this.groupBoxDataManagement.Controls.Add(this.numericUpDownSurveillanceRetentionDays);
            this.groupBoxDataManagement.Controls.Add(this.checkBoxSetOverwriteBeforeExpirationAsFault);
            this.groupBoxDataManagement.Controls.Add(this.checkBoxRecordOverwrite);
            this.groupBoxDataManagement.Controls.Add(this.comboBoxBandwidth);
            this.groupBoxDataManagement.Controls.Add(this.labelBandwidth);
            this.groupBoxDataManagement.Controls.Add(this.labelProtectedRetensionDays);
            this.groupBoxDataManagement.Controls.Add(this.labelSurveillanceRetensionDays);
            this.groupBoxDataManagement.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDataManagement.Name = "groupBoxDataManagement";
            this.groupBoxDataManagement.Size = new System.Drawing.Size(543, 213);
            this.groupBoxDataManagement.TabIndex = 1;
            this.groupBoxDataManagement.TabStop = false;
            this.groupBoxDataManagement.Text = "Data Management";
            // 
            // numericUpDownProtectedRetensionDays
            // 
            this.numericUpDownProtectedRetensionDays.Location = new System.Drawing.Point(298, 88);
            this.numericUpDownProtectedRetensionDays.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownProtectedRetensionDays.Name = "numericUpDownProtectedRetensionDays";
            this.numericUpDownProtectedRetensionDays.Size = new System.Drawing.Size(79, 20);
            this.numericUpDownProtectedRetensionDays.TabIndex = 3;
            // 
            // numericUpDownSurveillanceRetentionDays
            // 
            this.numericUpDownSurveillanceRetentionDays.Location = new System.Drawing.Point(298, 56);
            this.numericUpDownSurveillanceRetentionDays.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numericUpDownSurveillanceRetentionDays.Name = "numericUpDownSurveillanceRetentionDays";
            this.numericUpDownSurveillanceRetentionDays.Size = new System.Drawing.Size(79, 20);
            this.numericUpDownSurveillanceRetentionDays.TabIndex = 2;
            // 
            // checkBoxSetOverwriteBeforeExpirationAsFault
            // 
            this.checkBoxSetOverwriteBeforeExpirationAsFault.AutoSize = true;
            this.checkBoxSetOverwriteBeforeExpirationAsFault.Location = new System.Drawing.Point(17, 170);
            this.checkBoxSetOverwriteBeforeExpirationAsFault.Name = "checkBoxSetOverwriteBeforeExpirationAsFault";
            this.checkBoxSetOverwriteBeforeExpirationAsFault.Size = new System.Drawing.Size(206, 17);
            this.checkBoxSetOverwriteBeforeExpirationAsFault.TabIndex = 5;
            this.checkBoxSetOverwriteBeforeExpirationAsFault.Text = "Set overwrite before expiration as fault";
            this.checkBoxSetOverwriteBeforeExpirationAsFault.UseVisualStyleBackColor = true;
            // 
            // checkBoxRecordOverwrite
            // 
            this.checkBoxRecordOverwrite.AutoSize = true;
            this.checkBoxRecordOverwrite.Location = new System.Drawing.Point(17, 30);
            this.checkBoxRecordOverwrite.Name = "checkBoxRecordOverwrite";
            this.checkBoxRecordOverwrite.Size = new System.Drawing.Size(109, 17);
            this.checkBoxRecordOverwrite.TabIndex = 1;
            this.checkBoxRecordOverwrite.Text = "Record Overwrite";
            this.checkBoxRecordOverwrite.UseVisualStyleBackColor = true;
            this.checkBoxRecordOverwrite.CheckedChanged += new System.EventHandler(this.checkBoxRecordOverwrite_CheckedChanged);
            // 
            // comboBoxBandwidth
            // 
            this.comboBoxBandwidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBandwidth.Enabled = false;
            this.comboBoxBandwidth.FormattingEnabled = true;
            this.comboBoxBandwidth.Location = new System.Drawing.Point(298, 119);
            this.comboBoxBandwidth.Name = "comboBoxBandwidth";
            this.comboBoxBandwidth.Size = new System.Drawing.Size(101, 21);
            this.comboBoxBandwidth.TabIndex = 4;
            // 
            // labelBandwidth
            // 
            this.labelBandwidth.AutoEllipsis = true;
            this.labelBandwidth.Location = new System.Drawing.Point(17, 120);
            this.labelBandwidth.Name = "labelBandwidth";
            this.labelBandwidth.Size = new System.Drawing.Size(90, 13);
            this.labelBandwidth.TabIndex = 6;
            this.labelBandwidth.Text = "Bandwidth Limit:";
            // 
            // labelProtectedRetensionDays
            // 
            this.labelProtectedRetensionDays.AutoEllipsis = true;
            this.labelProtectedRetensionDays.Location = new System.Drawing.Point(17, 90);
            this.labelProtectedRetensionDays.Name = "labelProtectedRetensionDays";
            this.labelProtectedRetensionDays.Size = new System.Drawing.Size(218, 17);
            this.labelProtectedRetensionDays.TabIndex = 4;
            this.labelProtectedRetensionDays.Text = "Protected Video Retention Days:";
            // 
            // labelSurveillanceRetensionDays
            // 
            this.labelSurveillanceRetensionDays.AutoEllipsis = true;
            this.labelSurveillanceRetensionDays.Location = new System.Drawing.Point(17, 60);
            this.labelSurveillanceRetensionDays.Name = "labelSurveillanceRetensionDays";
            this.labelSurveillanceRetensionDays.Size = new System.Drawing.Size(218, 17);
            this.labelSurveillanceRetensionDays.TabIndex = 2;
            this.labelSurveillanceRetensionDays.Text = "Surveillance Video Retention Days:";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(389, 232);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(480, 232);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // errorProviderMv3PlusDeviceConfigurationSystemDataManagement
            // 
            this.errorProviderMv3PlusDeviceConfigurationSystemDataManagement.ContainerControl = this;
            // 
            // labelKBps
            // 
            this.labelKBps.Location = new System.Drawing.Point(403, 123);
            this.labelKBps.Name = "labelKBps";
            this.labelKBps.Size = new System.Drawing.Size(100, 17);
            this.labelKBps.TabIndex = 7;
            this.labelKBps.Text = "KBps";
            // 
            // Mv3PlusDeviceConfigurationSystemDataManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(568, 269);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxDataManagement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Mv3PlusDeviceConfigurationSystemDataManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Management";
            this.groupBoxDataManagement.ResumeLayout(false);
            this.groupBoxDataManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownProtectedRetensionDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSurveillanceRetentionDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMv3PlusDeviceConfigurationSystemDataManagement)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDataManagement;
        private System.Windows.Forms.NumericUpDown numericUpDownProtectedRetensionDays;
        private System.Windows.Forms.NumericUpDown numericUpDownSurveillanceRetentionDays;
        private System.Windows.Forms.CheckBox checkBoxSetOverwriteBeforeExpirationAsFault;
        private System.Windows.Forms.CheckBox checkBoxRecordOverwrite;
        private System.Windows.Forms.ComboBox comboBoxBandwidth;
        private System.Windows.Forms.Label labelBandwidth;
        private System.Windows.Forms.Label labelProtectedRetensionDays;
        private System.Windows.Forms.Label labelSurveillanceRetensionDays;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ErrorProvider errorProviderMv3PlusDeviceConfigurationSystemDataManagement;
        private System.Windows.Forms.Label labelKBps;
    }
}
