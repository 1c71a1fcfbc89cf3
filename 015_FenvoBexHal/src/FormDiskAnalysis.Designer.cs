namespace FenvoBex.Hal
{
    partial class FormDiskAnalysis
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.diskAnalysis = new DiskAnalysis();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panelTop.Controls.Add(this.diskAnalysis);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(916, 628);
            this.panelTop.TabIndex = 3;
            // 
            // diskAnalysis
            // 
            this.diskAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diskAnalysis.Location = new System.Drawing.Point(0, 0);
            this.diskAnalysis.Name = "diskAnalysis";
            this.diskAnalysis.Size = new System.Drawing.Size(916, 628);
            this.diskAnalysis.TabIndex = 0;
            this.diskAnalysis.TrackCheckBoxesVisible = true;
            // 
            // FormDiskAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 628);
            this.Controls.Add(this.panelTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDiskAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Disk Analysis  ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDiskAnalysis_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private DiskAnalysis diskAnalysis;
    }
}
