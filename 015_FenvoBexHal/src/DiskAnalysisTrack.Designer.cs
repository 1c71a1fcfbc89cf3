using System;
using System.Windows.Forms;

namespace FenvoBex.Hal {
    public partial class DiskAnalysisTrack  {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.CheckBox checkBoxTrackName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelTrackName;
        private DiskAnalysisTrackClipPanel diskAnalysisTrackClipPanel;

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null)) {
                components.Dispose();
                diskAnalysisTrackClipPanel.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.checkBoxTrackName = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelTrackName = new System.Windows.Forms.Label();
            this.diskAnalysisTrackClipPanel = new DiskAnalysisTrackClipPanel();
            this.SuspendLayout();
            // 
            // checkBoxTrackName
            // 
            this.checkBoxTrackName.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxTrackName.Location = new System.Drawing.Point(2, 2);
            this.checkBoxTrackName.Name = "checkBoxTrackName";
            this.checkBoxTrackName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBoxTrackName.Size = new System.Drawing.Size(25, 26);
            this.checkBoxTrackName.TabIndex = 0;
            this.checkBoxTrackName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.checkBoxTrackName, "Synchronous playback");
            this.checkBoxTrackName.UseVisualStyleBackColor = true;
            // 
            // labelTrackName
            // 
            this.labelTrackName.AutoEllipsis = true;
            this.labelTrackName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTrackName.Location = new System.Drawing.Point(27, 2);
            this.labelTrackName.Name = "labelTrackName";
            this.labelTrackName.Size = new System.Drawing.Size(85, 26);
            this.labelTrackName.TabIndex = 2;
            this.labelTrackName.Text = "<Track name>";
            this.labelTrackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // diskAnalysisTrackClipPanel
            // 
            this.diskAnalysisTrackClipPanel.BackColor = System.Drawing.Color.LightGray;
            this.diskAnalysisTrackClipPanel.Dock = DockStyle.Fill;
            this.diskAnalysisTrackClipPanel.Location = new System.Drawing.Point(112, 2);
            this.diskAnalysisTrackClipPanel.Name = "diskAnalysisTrackClipPanel";
            this.diskAnalysisTrackClipPanel.Size = new System.Drawing.Size(352, 26);
            this.diskAnalysisTrackClipPanel.TabIndex = 3;
            this.diskAnalysisTrackClipPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelClips_MouseDoubleClick);
            this.diskAnalysisTrackClipPanel.MouseEnter += new System.EventHandler(this.panelClips_MouseEnter);
            this.diskAnalysisTrackClipPanel.MouseLeave += new System.EventHandler(this.panelClips_MouseLeave);
            this.diskAnalysisTrackClipPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelClips_MouseMove);
            // 
            // DiskAnalysisTrack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.diskAnalysisTrackClipPanel);
            this.Controls.Add(this.labelTrackName);
            this.Controls.Add(this.checkBoxTrackName);
            this.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Name = "DiskAnalysisTrack";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.Size = new System.Drawing.Size(464, 30);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
