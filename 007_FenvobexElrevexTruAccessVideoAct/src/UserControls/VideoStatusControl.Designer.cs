namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl.UserControls
{
    partial class VideoStatusControl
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
            lblStatusMessage = new System.Windows.Forms.Label();
            this.picProgressbar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picProgressbar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatusMessage
            // 
            this.lblStatusMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatusMessage.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblStatusMessage.Location = new System.Drawing.Point(0, 0);
            this.lblStatusMessage.Name = "lblStatusMessage";
            this.lblStatusMessage.Size = new System.Drawing.Size(412, 313);
            this.lblStatusMessage.TabIndex = 0;
            this.lblStatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatusMessage.DoubleClick += new System.EventHandler(this.lblStatusMessage_DoubleClick);
            // 
            // picProgressbar
            // 
            this.picProgressbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picProgressbar.Image = global::Fenvobex.Elrevex.TruAccess.VideoActivexControl.Properties.Resources.ProgressbarIndicator;
            this.picProgressbar.Location = new System.Drawing.Point(0, 0);
            this.picProgressbar.Name = "picProgressbar";
            this.picProgressbar.Size = new System.Drawing.Size(412, 313);
            this.picProgressbar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProgressbar.TabIndex = 1;
            this.picProgressbar.TabStop = false;
            // 
            // VideoStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.Controls.Add(this.lblStatusMessage);
            this.Controls.Add(this.picProgressbar);
            this.ForeColor = System.Drawing.SystemColors.InfoText;
            this.Name = "VideoStatusControl";
            this.Size = new System.Drawing.Size(412, 313);
            ((System.ComponentModel.ISupportInitialize)(this.picProgressbar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStatusMessage;
        private System.Windows.Forms.PictureBox picProgressbar;
    }
}
