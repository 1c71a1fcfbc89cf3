namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class HikvisionNetraDeviceSystemLog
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

        private void InitializeComponent()
        {
            this.dataGridViewLog = new System.Windows.Forms.DataGridView();
            this.columnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMajorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMinorType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCamera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRemoteUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRemoteHost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewLog
            // 
            this.dataGridViewLog.AllowUserToAddRows = false;
            this.dataGridViewLog.AllowUserToDeleteRows = false;
            this.dataGridViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDate,
            this.columnMajorType,
            this.columnMinorType,
            this.columnCamera,
            this.columnRemoteUser,
            this.columnRemoteHost,
            this.columnInfo});
            this.dataGridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLog.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLog.Name = "dataGridViewLog";
            this.dataGridViewLog.ReadOnly = true;
            this.dataGridViewLog.RowHeadersVisible = false;
            this.dataGridViewLog.Size = new System.Drawing.Size(784, 461);
            this.dataGridViewLog.TabIndex = 0;
            // 
            // columnDate
            // 
            this.columnDate.HeaderText = "Date";
            this.columnDate.Name = "columnDate";
            this.columnDate.ReadOnly = true;
            // 
            // columnMajorType
            // 
            this.columnMajorType.HeaderText = "Major type";
            this.columnMajorType.Name = "columnMajorType";
            this.columnMajorType.ReadOnly = true;
            // 
            // columnMinorType
            // 
            this.columnMinorType.HeaderText = "Minor type";
            this.columnMinorType.Name = "columnMinorType";
            this.columnMinorType.ReadOnly = true;
            // 
            // columnCamera
            // 
            this.columnCamera.HeaderText = "Camera";
            this.columnCamera.Name = "columnCamera";
            this.columnCamera.ReadOnly = true;
            // 
            // columnRemoteUser
            // 
            this.columnRemoteUser.HeaderText = "Remote user";
            this.columnRemoteUser.Name = "columnRemoteUser";
            this.columnRemoteUser.ReadOnly = true;
            // 
            // columnRemoteHost
            // 
            this.columnRemoteHost.HeaderText = "Remote host";
            this.columnRemoteHost.Name = "columnRemoteHost";
            this.columnRemoteHost.ReadOnly = true;
            // 
            // columnInfo
            // 
            this.columnInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnInfo.HeaderText = "Information";
            this.columnInfo.Name = "columnInfo";
            this.columnInfo.ReadOnly = true;
            // 
            // HikvisionNetraDeviceSystemLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridViewLog);
            this.Name = "HikvisionNetraDeviceSystemLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device system log";
            this.Load += new System.EventHandler(this.HikvisionNetraDeviceSystemLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMajorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMinorType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCamera;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRemoteUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRemoteHost;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInfo;
    }
}
