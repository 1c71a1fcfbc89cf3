namespace FenvoBex.Hal
{
    partial class VideoPlayerStatusBar
    {
        public System.Windows.Forms.Label labelBookmark;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox checkBoxSelected;
        private System.Windows.Forms.Label labelCameraType;
        private System.Windows.Forms.Label labelReplay;
        private System.Windows.Forms.Label labelDeviceTitle;
        private System.Windows.Forms.Label labelRecordingLocally;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.Label labelVideoState;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.Label DigitalPtz;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayerStatusBar));
            this.checkBoxSelected = new System.Windows.Forms.CheckBox();
            this.labelCameraType = new System.Windows.Forms.Label();
            this.labelReplay = new System.Windows.Forms.Label();
            this.labelDeviceTitle = new System.Windows.Forms.Label();
            this.labelRecordingLocally = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelError = new System.Windows.Forms.Label();
            this.labelBookmark = new System.Windows.Forms.Label();
            this.labelVideoState = new System.Windows.Forms.Label();
            this.DigitalPtz = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxSelected
            // 
            this.checkBoxSelected.AutoCheck = false;
            this.checkBoxSelected.AutoSize = true;
            this.checkBoxSelected.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBoxSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxSelected.Location = new System.Drawing.Point(0, 0);
            this.checkBoxSelected.Name = "checkBoxSelected";
            this.checkBoxSelected.Size = new System.Drawing.Size(15, 18);
            this.checkBoxSelected.TabIndex = 2;
            this._toolTip.SetToolTip(this.checkBoxSelected, "Select this video tile");
            this.checkBoxSelected.UseVisualStyleBackColor = true;
            this.checkBoxSelected.Click += new System.EventHandler(this.checkBoxSelected_Click);
            // 
            // labelCameraType
            // 
            this.labelCameraType.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelCameraType.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCameraType.ImageKey = "VideoPlayer_CameraBrickOn.png";
            this.labelCameraType.Location = new System.Drawing.Point(15, 0);
            this.labelCameraType.Name = "labelCameraType";
            this.labelCameraType.Size = new System.Drawing.Size(23, 18);
            this.labelCameraType.TabIndex = 1;
            // 
            // labelReplay
            // 
            this.labelReplay.BackColor = System.Drawing.Color.Transparent;
            this.labelReplay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelReplay.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelReplay.Image = ((System.Drawing.Image)(resources.GetObject("labelReplay.Image")));
            this.labelReplay.Location = new System.Drawing.Point(311, 0);
            this.labelReplay.Name = "labelReplay";
            this.labelReplay.Size = new System.Drawing.Size(20, 18);
            this.labelReplay.TabIndex = 5;
            this._toolTip.SetToolTip(this.labelReplay, "Instant replay");
            this.labelReplay.Click += new System.EventHandler(this.labelReplay_Click);
            this.labelReplay.MouseLeave += new System.EventHandler(this.labelReplay_MouseLeave);
            this.labelReplay.MouseHover += new System.EventHandler(this.labelReplay_MouseHover);
            // 
            // labelDeviceTitle
            // 
            this.labelDeviceTitle.AutoEllipsis = true;
            this.labelDeviceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDeviceTitle.Location = new System.Drawing.Point(70, 0);
            this.labelDeviceTitle.Name = "labelDeviceTitle";
            this.labelDeviceTitle.Size = new System.Drawing.Size(281, 18);
            this.labelDeviceTitle.TabIndex = 5;
            this.labelDeviceTitle.Text = "Device";
            this.labelDeviceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDeviceTitle.Click += new System.EventHandler(this.labelDeviceTitle_Click);
            this.labelDeviceTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FireStatusBarMouseDown);
            this.labelDeviceTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FireStatusBarMouseMove);
            this.labelDeviceTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FireStatusBarMouseUp);
            // 
            // labelRecordingLocally
            // 
            this.labelRecordingLocally.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelRecordingLocally.ImageIndex = 0;
            this.labelRecordingLocally.Location = new System.Drawing.Point(293, 0);
            this.labelRecordingLocally.Name = "labelRecordingLocally";
            this.labelRecordingLocally.Size = new System.Drawing.Size(18, 18);
            this.labelRecordingLocally.TabIndex = 6;
            this.labelRecordingLocally.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._toolTip.SetToolTip(this.labelRecordingLocally, "Recording locally");
            // 
            // labelError
            // 
            this.labelError.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelError.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelError.Location = new System.Drawing.Point(38, 0);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(20, 18);
            this.labelError.TabIndex = 8;
            this._toolTip.SetToolTip(this.labelError, "Error message");
            this.labelError.Visible = false;
            // 
            // labelBookmark
            // 
            this.labelBookmark.BackColor = System.Drawing.Color.Transparent;
            this.labelBookmark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelBookmark.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelBookmark.Image = ((System.Drawing.Image)(resources.GetObject("labelBookmark.Image")));
            this.labelBookmark.Location = new System.Drawing.Point(331, 0);
            this.labelBookmark.Name = "labelBookmark";
            this.labelBookmark.Size = new System.Drawing.Size(20, 18);
            this.labelBookmark.TabIndex = 10;
            this._toolTip.SetToolTip(this.labelBookmark, "Add Bookmark");
            this.labelBookmark.Click += new System.EventHandler(this.labelBookmark_Click);
            // 
            // labelVideoState
            // 
            this.labelVideoState.AutoEllipsis = true;
            this.labelVideoState.AutoSize = true;
            this.labelVideoState.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelVideoState.Location = new System.Drawing.Point(199, 0);
            this.labelVideoState.Name = "labelVideoState";
            this.labelVideoState.Size = new System.Drawing.Size(94, 13);
            this.labelVideoState.TabIndex = 7;
            this.labelVideoState.Text = "Video stream state";
            this.labelVideoState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelVideoState.Click += new System.EventHandler(this.labelVideoState_Click);
            this.labelVideoState.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FireStatusBarMouseDown);
            this.labelVideoState.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FireStatusBarMouseMove);
            this.labelVideoState.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FireStatusBarMouseUp);
            // 
            // DigitalPtz
            // 
            this.DigitalPtz.AutoEllipsis = true;
            this.DigitalPtz.Dock = System.Windows.Forms.DockStyle.Left;
            this.DigitalPtz.ForeColor = System.Drawing.Color.DarkRed;
            this.DigitalPtz.Location = new System.Drawing.Point(58, 0);
            this.DigitalPtz.Name = "DigitalPtz";
            this.DigitalPtz.Size = new System.Drawing.Size(12, 18);
            this.DigitalPtz.TabIndex = 9;
            this.DigitalPtz.Text = "D";
            this.DigitalPtz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DigitalPtz.Visible = false;
            // 
            // VideoPlayerStatusBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelVideoState);
            this.Controls.Add(this.labelRecordingLocally);
            this.Controls.Add(this.labelReplay);
            this.Controls.Add(this.labelBookmark);
            this.Controls.Add(this.labelDeviceTitle);
            this.Controls.Add(this.DigitalPtz);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelCameraType);
            this.Controls.Add(this.checkBoxSelected);
            this.Name = "VideoPlayerStatusBar";
            this.Size = new System.Drawing.Size(351, 18);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
