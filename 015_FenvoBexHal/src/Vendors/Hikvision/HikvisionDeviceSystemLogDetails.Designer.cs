using System.Windows.Forms;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    public partial class HikvisionDeviceSystemLogDetails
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
            this.textBoxLogDetails = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxLogDetails
            // 
            this.textBoxLogDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLogDetails.Location = new System.Drawing.Point(0, 0);
            this.textBoxLogDetails.Multiline = true;
            this.textBoxLogDetails.Name = "textBoxLogDetails";
            this.textBoxLogDetails.ReadOnly = true;
            this.textBoxLogDetails.Size = new System.Drawing.Size(587, 469);
            this.textBoxLogDetails.TabIndex = 0;
            this.textBoxLogDetails.WordWrap = false;
            // 
            // HikvisionDeviceSystemLogDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 469);
            this.Controls.Add(this.textBoxLogDetails);
            this.Name = "HikvisionDeviceSystemLogDetails";
            this.ShowIcon = false;
            this.Text = "Log Details";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox textBoxLogDetails;
    }
}
