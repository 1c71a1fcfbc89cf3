namespace FenvoBex.Hal.Vendors.Hikvision
{
    partial class AlarmAudioParam
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.textBoxFileSize = new System.Windows.Forms.TextBox();
            this.checkBoxDelete = new System.Windows.Forms.CheckBox();
            this.textBoxAudioPath = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.cmdImport = new System.Windows.Forms.Button();
            this.labelNo = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(35, 5);
            this.textBoxFileName.MaxLength = 32;
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(219, 20);
            this.textBoxFileName.TabIndex = 1;
            this.textBoxFileName.Text = "12345678901234567890123456789012";
            // 
            // textBoxFileSize
            // 
            this.textBoxFileSize.Enabled = false;
            this.textBoxFileSize.Location = new System.Drawing.Point(260, 5);
            this.textBoxFileSize.Name = "textBoxFileSize";
            this.textBoxFileSize.Size = new System.Drawing.Size(63, 20);
            this.textBoxFileSize.TabIndex = 2;
            // 
            // checkBoxDelete
            // 
            this.checkBoxDelete.AutoSize = true;
            this.checkBoxDelete.Location = new System.Drawing.Point(329, 6);
            this.checkBoxDelete.Name = "checkBoxDelete";
            this.checkBoxDelete.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDelete.TabIndex = 3;
            this.checkBoxDelete.UseVisualStyleBackColor = true;
            this.checkBoxDelete.CheckedChanged += new System.EventHandler(this.checkBoxDelete_CheckedChanged);
            // 
            // textBoxAudioPath
            // 
            this.textBoxAudioPath.Location = new System.Drawing.Point(365, 5);
            this.textBoxAudioPath.MaxLength = 1000;
            this.textBoxAudioPath.Name = "textBoxAudioPath";
            this.textBoxAudioPath.Size = new System.Drawing.Size(313, 20);
            this.textBoxAudioPath.TabIndex = 4;
            this.textBoxAudioPath.WordWrap = false;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.AutoEllipsis = true;
            this.cmdBrowse.Location = new System.Drawing.Point(684, 6);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(60, 20);
            this.cmdBrowse.TabIndex = 5;
            this.cmdBrowse.Text = "Browse";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // cmdImport
            // 
            this.cmdImport.AutoEllipsis = true;
            this.cmdImport.Location = new System.Drawing.Point(750, 6);
            this.cmdImport.Name = "cmdImport";
            this.cmdImport.Size = new System.Drawing.Size(60, 20);
            this.cmdImport.TabIndex = 6;
            this.cmdImport.Text = "Import";
            this.cmdImport.UseVisualStyleBackColor = true;
            this.cmdImport.Click += new System.EventHandler(this.cmdImport_Click);
            // 
            // labelNo
            // 
            this.labelNo.Location = new System.Drawing.Point(10, 7);
            this.labelNo.Name = "labelNo";
            this.labelNo.Size = new System.Drawing.Size(20, 18);
            this.labelNo.TabIndex = 0;
            this.labelNo.Text = "10";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // AlarmAudioParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelNo);
            this.Controls.Add(this.cmdImport);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.textBoxAudioPath);
            this.Controls.Add(this.checkBoxDelete);
            this.Controls.Add(this.textBoxFileSize);
            this.Controls.Add(this.textBoxFileName);
            this.Name = "AlarmAudioParam";
            this.Size = new System.Drawing.Size(830, 32);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.TextBox textBoxFileSize;
        private System.Windows.Forms.CheckBox checkBoxDelete;
        private System.Windows.Forms.TextBox textBoxAudioPath;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.Button cmdImport;
        private System.Windows.Forms.Label labelNo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
