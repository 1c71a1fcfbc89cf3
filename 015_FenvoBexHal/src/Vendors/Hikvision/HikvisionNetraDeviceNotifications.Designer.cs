namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceNotifications
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxTriggerAlarmOutNotification = new System.Windows.Forms.CheckBox();
            this.checkBoxUploadToClientNotification = new System.Windows.Forms.CheckBox();
            this.checkBoxBuzzerNotification = new System.Windows.Forms.CheckBox();
            this.labelNotificationType = new System.Windows.Forms.Label();
            this.comboBoxNotificationType = new System.Windows.Forms.ComboBox();
            this.labelClientPort = new System.Windows.Forms.Label();
            this.textBoxClientIpAddress = new System.Windows.Forms.TextBox();
            this.labelClientIpAddress = new System.Windows.Forms.Label();
            this.groupBoxNotificationsSetup = new System.Windows.Forms.GroupBox();
            this.labelAlarmNo = new System.Windows.Forms.Label();
            this.comboBoxAlarmNo = new System.Windows.Forms.ComboBox();
            this.checkedListBoxTriggerDigitalOutput = new System.Windows.Forms.CheckedListBox();
            this.checkBoxSendEmailNotification = new System.Windows.Forms.CheckBox();
            this.labelNotificationTypeSetupDescription = new System.Windows.Forms.Label();
            this.labelNotificationClientSetupDescription = new System.Windows.Forms.Label();
            this.numericUpDownClientPort = new System.Windows.Forms.NumericUpDown();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxNotificationsSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClientPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxTriggerAlarmOutNotification
            // 
            this.checkBoxTriggerAlarmOutNotification.AutoEllipsis = true;
            this.checkBoxTriggerAlarmOutNotification.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxTriggerAlarmOutNotification.Location = new System.Drawing.Point(163, 275);
            this.checkBoxTriggerAlarmOutNotification.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxTriggerAlarmOutNotification.Name = "checkBoxTriggerAlarmOutNotification";
            this.checkBoxTriggerAlarmOutNotification.Size = new System.Drawing.Size(188, 17);
            this.checkBoxTriggerAlarmOutNotification.TabIndex = 6;
            this.checkBoxTriggerAlarmOutNotification.Text = "Trigger Alarm Out";
            this.checkBoxTriggerAlarmOutNotification.UseVisualStyleBackColor = true;
            this.checkBoxTriggerAlarmOutNotification.CheckedChanged += new System.EventHandler(this.checkBoxTriggerAlarmOutNotification_CheckedChanged);
            // 
            // checkBoxUploadToClientNotification
            // 
            this.checkBoxUploadToClientNotification.AutoEllipsis = true;
            this.checkBoxUploadToClientNotification.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxUploadToClientNotification.Location = new System.Drawing.Point(163, 233);
            this.checkBoxUploadToClientNotification.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxUploadToClientNotification.Name = "checkBoxUploadToClientNotification";
            this.checkBoxUploadToClientNotification.Size = new System.Drawing.Size(188, 17);
            this.checkBoxUploadToClientNotification.TabIndex = 4;
            this.checkBoxUploadToClientNotification.Text = "Upload To Client";
            this.checkBoxUploadToClientNotification.UseVisualStyleBackColor = true;
            // 
            // checkBoxBuzzerNotification
            // 
            this.checkBoxBuzzerNotification.AutoEllipsis = true;
            this.checkBoxBuzzerNotification.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxBuzzerNotification.Location = new System.Drawing.Point(163, 213);
            this.checkBoxBuzzerNotification.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxBuzzerNotification.Name = "checkBoxBuzzerNotification";
            this.checkBoxBuzzerNotification.Size = new System.Drawing.Size(188, 17);
            this.checkBoxBuzzerNotification.TabIndex = 3;
            this.checkBoxBuzzerNotification.Text = "Buzzer";
            this.checkBoxBuzzerNotification.UseVisualStyleBackColor = true;
            // 
            // labelNotificationType
            // 
            this.labelNotificationType.AutoEllipsis = true;
            this.labelNotificationType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelNotificationType.Location = new System.Drawing.Point(27, 181);
            this.labelNotificationType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNotificationType.Name = "labelNotificationType";
            this.labelNotificationType.Size = new System.Drawing.Size(132, 13);
            this.labelNotificationType.TabIndex = 1;
            this.labelNotificationType.Text = "Notification type:";
            // 
            // comboBoxNotificationType
            // 
            this.comboBoxNotificationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNotificationType.FormattingEnabled = true;
            this.comboBoxNotificationType.Items.AddRange(new object[] {
            "Disk Full",
            "Disk Failure",
            "Network Error",
            "IP Address Conflict",
            "Illegal Access",
            "NTSC/PAL Differ"});
            this.comboBoxNotificationType.Location = new System.Drawing.Point(163, 177);
            this.comboBoxNotificationType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxNotificationType.Name = "comboBoxNotificationType";
            this.comboBoxNotificationType.Size = new System.Drawing.Size(188, 21);
            this.comboBoxNotificationType.TabIndex = 2;
            this.comboBoxNotificationType.SelectionChangeCommitted += new System.EventHandler(this.comboBoxNotificationType_SelectionChangeCommitted);
            // 
            // labelClientPort
            // 
            this.labelClientPort.AutoEllipsis = true;
            this.labelClientPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelClientPort.Location = new System.Drawing.Point(27, 111);
            this.labelClientPort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelClientPort.Name = "labelClientPort";
            this.labelClientPort.Size = new System.Drawing.Size(132, 13);
            this.labelClientPort.TabIndex = 47;
            this.labelClientPort.Text = "Client Port:";
            // 
            // textBoxClientIpAddress
            // 
            this.textBoxClientIpAddress.Location = new System.Drawing.Point(163, 78);
            this.textBoxClientIpAddress.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxClientIpAddress.MaxLength = 32;
            this.textBoxClientIpAddress.Name = "textBoxClientIpAddress";
            this.textBoxClientIpAddress.Size = new System.Drawing.Size(188, 20);
            this.textBoxClientIpAddress.TabIndex = 0;
            // 
            // labelClientIpAddress
            // 
            this.labelClientIpAddress.AutoEllipsis = true;
            this.labelClientIpAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelClientIpAddress.Location = new System.Drawing.Point(27, 80);
            this.labelClientIpAddress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelClientIpAddress.Name = "labelClientIpAddress";
            this.labelClientIpAddress.Size = new System.Drawing.Size(132, 13);
            this.labelClientIpAddress.TabIndex = 45;
            this.labelClientIpAddress.Text = "Client IP Address:";
            // 
            // groupBoxNotificationsSetup
            // 
            this.groupBoxNotificationsSetup.Controls.Add(this.labelAlarmNo);
            this.groupBoxNotificationsSetup.Controls.Add(this.comboBoxAlarmNo);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkedListBoxTriggerDigitalOutput);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxSendEmailNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelNotificationTypeSetupDescription);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelNotificationClientSetupDescription);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxTriggerAlarmOutNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxUploadToClientNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.numericUpDownClientPort);
            this.groupBoxNotificationsSetup.Controls.Add(this.checkBoxBuzzerNotification);
            this.groupBoxNotificationsSetup.Controls.Add(this.comboBoxNotificationType);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelNotificationType);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelClientIpAddress);
            this.groupBoxNotificationsSetup.Controls.Add(this.labelClientPort);
            this.groupBoxNotificationsSetup.Controls.Add(this.textBoxClientIpAddress);
            this.groupBoxNotificationsSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxNotificationsSetup.Location = new System.Drawing.Point(147, 33);
            this.groupBoxNotificationsSetup.Name = "groupBoxNotificationsSetup";
            this.groupBoxNotificationsSetup.Size = new System.Drawing.Size(447, 383);
            this.groupBoxNotificationsSetup.TabIndex = 0;
            this.groupBoxNotificationsSetup.TabStop = false;
            this.groupBoxNotificationsSetup.Text = "Notifications Setup";
            // 
            // labelAlarmNo
            // 
            this.labelAlarmNo.AutoEllipsis = true;
            this.labelAlarmNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAlarmNo.Location = new System.Drawing.Point(26, 52);
            this.labelAlarmNo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAlarmNo.Name = "labelAlarmNo";
            this.labelAlarmNo.Size = new System.Drawing.Size(132, 13);
            this.labelAlarmNo.TabIndex = 80;
            this.labelAlarmNo.Text = "Alarm Host Number:";
            // 
            // comboBoxAlarmNo
            // 
            this.comboBoxAlarmNo.FormattingEnabled = true;
            this.comboBoxAlarmNo.Location = new System.Drawing.Point(163, 49);
            this.comboBoxAlarmNo.Name = "comboBoxAlarmNo";
            this.comboBoxAlarmNo.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAlarmNo.TabIndex = 79;
            this.comboBoxAlarmNo.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAlarmNo_SelectionChangeCommitted);
            // 
            // checkedListBoxTriggerDigitalOutput
            // 
            this.checkedListBoxTriggerDigitalOutput.BackColor = System.Drawing.SystemColors.Window;
            this.checkedListBoxTriggerDigitalOutput.CheckOnClick = true;
            this.checkedListBoxTriggerDigitalOutput.FormattingEnabled = true;
            this.checkedListBoxTriggerDigitalOutput.Items.AddRange(new object[] {
            "Output 1",
            "Output 2",
            "Output 3",
            "Output 4"});
            this.checkedListBoxTriggerDigitalOutput.Location = new System.Drawing.Point(199, 306);
            this.checkedListBoxTriggerDigitalOutput.Name = "checkedListBoxTriggerDigitalOutput";
            this.checkedListBoxTriggerDigitalOutput.Size = new System.Drawing.Size(179, 64);
            this.checkedListBoxTriggerDigitalOutput.TabIndex = 78;
            this.checkedListBoxTriggerDigitalOutput.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxTriggerDigitalOutput_ItemCheck);
            // 
            // checkBoxSendEmailNotification
            // 
            this.checkBoxSendEmailNotification.AutoEllipsis = true;
            this.checkBoxSendEmailNotification.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBoxSendEmailNotification.Location = new System.Drawing.Point(163, 254);
            this.checkBoxSendEmailNotification.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxSendEmailNotification.Name = "checkBoxSendEmailNotification";
            this.checkBoxSendEmailNotification.Size = new System.Drawing.Size(188, 17);
            this.checkBoxSendEmailNotification.TabIndex = 5;
            this.checkBoxSendEmailNotification.Text = "Send Email";
            this.checkBoxSendEmailNotification.UseVisualStyleBackColor = true;
            // 
            // labelNotificationTypeSetupDescription
            // 
            this.labelNotificationTypeSetupDescription.AutoEllipsis = true;
            this.labelNotificationTypeSetupDescription.Location = new System.Drawing.Point(12, 139);
            this.labelNotificationTypeSetupDescription.Name = "labelNotificationTypeSetupDescription";
            this.labelNotificationTypeSetupDescription.Size = new System.Drawing.Size(426, 26);
            this.labelNotificationTypeSetupDescription.TabIndex = 50;
            this.labelNotificationTypeSetupDescription.Text = "Select which events you want to be notified about, and \r\nhow you would like to be notified.";
            // 
            // labelNotificationClientSetupDescription
            // 
            this.labelNotificationClientSetupDescription.AutoEllipsis = true;
            this.labelNotificationClientSetupDescription.Location = new System.Drawing.Point(15, 25);
            this.labelNotificationClientSetupDescription.Name = "labelNotificationClientSetupDescription";
            this.labelNotificationClientSetupDescription.Size = new System.Drawing.Size(426, 13);
            this.labelNotificationClientSetupDescription.TabIndex = 49;
            this.labelNotificationClientSetupDescription.Text = "Select which PC will receive notifications from this device.";
            // 
            // numericUpDownClientPort
            // 
            this.numericUpDownClientPort.Location = new System.Drawing.Point(163, 107);
            this.numericUpDownClientPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownClientPort.Name = "numericUpDownClientPort";
            this.numericUpDownClientPort.Size = new System.Drawing.Size(63, 20);
            this.numericUpDownClientPort.TabIndex = 1;
            this.numericUpDownClientPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownClientPort.ValueChanged += new System.EventHandler(this.numericUpDownRemoteHostPort_ValueChanged);
            this.numericUpDownClientPort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownClientPort_MouseClick);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // HikvisionNetraDeviceNotifications
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.groupBoxNotificationsSetup);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "HikvisionNetraDeviceNotifications";
            this.Size = new System.Drawing.Size(740, 575);
            this.Tag = "Alarm";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceNotifications_Load);
            this.groupBoxNotificationsSetup.ResumeLayout(false);
            this.groupBoxNotificationsSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownClientPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.CheckBox checkBoxUploadToClientNotification;
        protected System.Windows.Forms.CheckBox checkBoxBuzzerNotification;
        private System.Windows.Forms.Label labelNotificationType;
        protected System.Windows.Forms.ComboBox comboBoxNotificationType;
        protected System.Windows.Forms.CheckBox checkBoxTriggerAlarmOutNotification;
        private System.Windows.Forms.Label labelClientPort;
        private System.Windows.Forms.TextBox textBoxClientIpAddress;
        private System.Windows.Forms.Label labelClientIpAddress;
        private System.Windows.Forms.GroupBox groupBoxNotificationsSetup;
        private System.Windows.Forms.NumericUpDown numericUpDownClientPort;
        private System.Windows.Forms.Label labelNotificationClientSetupDescription;
        private System.Windows.Forms.Label labelNotificationTypeSetupDescription;
        protected System.Windows.Forms.CheckBox checkBoxSendEmailNotification;
        private System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.CheckedListBox checkedListBoxTriggerDigitalOutput;
        private System.Windows.Forms.ComboBox comboBoxAlarmNo;
        private System.Windows.Forms.Label labelAlarmNo;
    }
}
