namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceRecording
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxRecord = new System.Windows.Forms.GroupBox();
            this.cmdVStream = new System.Windows.Forms.Button();
            this.groupBoxCapture = new System.Windows.Forms.GroupBox();
            this.labelCaptureSize = new System.Windows.Forms.Label();
            this.comboBoxCaptureSize = new System.Windows.Forms.ComboBox();
            this.labelCaptureQuality = new System.Windows.Forms.Label();
            this.comboBoxCaptureQuality = new System.Windows.Forms.ComboBox();
            this.groupBoxRecord.SuspendLayout();
            this.groupBoxCapture.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRecord
            // 
            this.groupBoxRecord.Controls.Add(this.cmdVStream);
            this.groupBoxRecord.Location = new System.Drawing.Point(484, 98);
            this.groupBoxRecord.Name = "groupBoxRecord";
            this.groupBoxRecord.Size = new System.Drawing.Size(250, 60);
            this.groupBoxRecord.TabIndex = 20;
            this.groupBoxRecord.TabStop = false;
            this.groupBoxRecord.Text = "Record";
            // 
            // cmdVStream
            // 
            this.cmdVStream.AutoEllipsis = true;
            this.cmdVStream.Location = new System.Drawing.Point(12, 22);
            this.cmdVStream.Name = "cmdVStream";
            this.cmdVStream.Size = new System.Drawing.Size(121, 23);
            this.cmdVStream.TabIndex = 0;
            this.cmdVStream.Text = "V-Stream";
            this.cmdVStream.UseVisualStyleBackColor = true;
            this.cmdVStream.Click += new System.EventHandler(this.cmdVStream_Click);
            // 
            // groupBoxCapture
            // 
            this.groupBoxCapture.Controls.Add(this.labelCaptureSize);
            this.groupBoxCapture.Controls.Add(this.comboBoxCaptureSize);
            this.groupBoxCapture.Controls.Add(this.labelCaptureQuality);
            this.groupBoxCapture.Controls.Add(this.comboBoxCaptureQuality);
            this.groupBoxCapture.Location = new System.Drawing.Point(484, 166);
            this.groupBoxCapture.Name = "groupBoxCapture";
            this.groupBoxCapture.Size = new System.Drawing.Size(250, 84);
            this.groupBoxCapture.TabIndex = 21;
            this.groupBoxCapture.TabStop = false;
            this.groupBoxCapture.Text = "Snapshot";
            // 
            // labelCaptureSize
            // 
            this.labelCaptureSize.AutoSize = true;
            this.labelCaptureSize.Location = new System.Drawing.Point(12, 25);
            this.labelCaptureSize.Name = "labelCaptureSize";
            this.labelCaptureSize.Size = new System.Drawing.Size(57, 13);
            this.labelCaptureSize.Text = "Resolution";
            // 
            // comboBoxCaptureSize
            // 
            this.comboBoxCaptureSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCaptureSize.Location = new System.Drawing.Point(100, 22);
            this.comboBoxCaptureSize.Name = "comboBoxCaptureSize";
            this.comboBoxCaptureSize.Size = new System.Drawing.Size(136, 21);
            this.comboBoxCaptureSize.TabIndex = 1;
            // 
            // labelCaptureQuality
            // 
            this.labelCaptureQuality.AutoSize = true;
            this.labelCaptureQuality.Location = new System.Drawing.Point(12, 53);
            this.labelCaptureQuality.Name = "labelCaptureQuality";
            this.labelCaptureQuality.Size = new System.Drawing.Size(39, 13);
            this.labelCaptureQuality.Text = "Quality";
            // 
            // comboBoxCaptureQuality
            // 
            this.comboBoxCaptureQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCaptureQuality.Location = new System.Drawing.Point(100, 50);
            this.comboBoxCaptureQuality.Name = "comboBoxCaptureQuality";
            this.comboBoxCaptureQuality.Size = new System.Drawing.Size(136, 21);
            this.comboBoxCaptureQuality.TabIndex = 2;
            // 
            // HikvisionNetraDeviceRecording
            // 
            this.Controls.Add(this.groupBoxRecord);
            this.Controls.Add(this.groupBoxCapture);
            this.Name = "HikvisionNetraDeviceRecording";
            this.groupBoxRecord.ResumeLayout(false);
            this.groupBoxCapture.ResumeLayout(false);
            this.groupBoxCapture.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.GroupBox groupBoxRecord;
        protected System.Windows.Forms.Button cmdVStream;
        protected System.Windows.Forms.GroupBox groupBoxCapture;
        protected System.Windows.Forms.Label labelCaptureSize;
        protected System.Windows.Forms.ComboBox comboBoxCaptureSize;
        protected System.Windows.Forms.Label labelCaptureQuality;
        protected System.Windows.Forms.ComboBox comboBoxCaptureQuality;
    }
}
