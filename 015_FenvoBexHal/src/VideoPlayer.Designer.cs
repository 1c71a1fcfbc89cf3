using System;

namespace FenvoBex.Hal
{
    partial class VideoPlayer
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
            this.components = new System.ComponentModel.Container();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.panelMarker = new System.Windows.Forms.Panel();
            this.labelErrorMsg = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelPosText = new System.Windows.Forms.Panel();
            this.textBoxPosText = new System.Windows.Forms.TextBox();
            this.ptzPanel = new FenvoBex.Hal.PtzPanel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.StatusBar = new FenvoBex.Hal.VideoPlayerStatusBar();
            this.CaptionBar = new FenvoBex.Hal.VideoPlayerCaptionBar();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelMiddle.SuspendLayout();
            this.panelPosText.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMiddle
            // 
            this.panelMiddle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(176)))), ((int)(((byte)(45)))));
            this.panelMiddle.Controls.Add(this.panelMarker);
            this.panelMiddle.Controls.Add(this.labelErrorMsg);
            this.panelMiddle.Controls.Add(this.splitter1);
            this.panelMiddle.Controls.Add(this.panelPosText);
            this.panelMiddle.Controls.Add(this.ptzPanel);
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 16);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(463, 253);
            this.panelMiddle.TabIndex = 2;
            this.panelMiddle.Resize += new System.EventHandler(this.panelMiddle_Resize);
            // 
            // panelMarker
            // 
            this.panelMarker.BackColor = System.Drawing.Color.Red;
            this.panelMarker.Location = new System.Drawing.Point(69, 44);
            this.panelMarker.Name = "panelMarker";
            this.panelMarker.Size = new System.Drawing.Size(8, 8);
            this.panelMarker.TabIndex = 7;
            this.panelMarker.Visible = false;
            // 
            // labelErrorMsg
            // 
            this.labelErrorMsg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelErrorMsg.AutoEllipsis = true;
            this.labelErrorMsg.BackColor = System.Drawing.Color.Black;
            this.labelErrorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.labelErrorMsg.Location = new System.Drawing.Point(61, 36);
            this.labelErrorMsg.Name = "labelErrorMsg";
            this.labelErrorMsg.Padding = new System.Windows.Forms.Padding(10);
            this.labelErrorMsg.Size = new System.Drawing.Size(196, 157);
            this.labelErrorMsg.TabIndex = 6;
            this.labelErrorMsg.Text = "Custom Error Message";
            this.labelErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelErrorMsg.Visible = false;
            this.labelErrorMsg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelErrorMsg_MouseClick);
            this.labelErrorMsg.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelErrorMsg_MouseDoubleClick);
            this.labelErrorMsg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelErrorMsg_MouseUp);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(295, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 253);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.Splitter_SplitterMoved);
            // 
            // panelPosText
            // 
            this.panelPosText.Controls.Add(this.textBoxPosText);
            this.panelPosText.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelPosText.Location = new System.Drawing.Point(300, 0);
            this.panelPosText.Name = "panelPosText";
            this.panelPosText.Size = new System.Drawing.Size(163, 253);
            this.panelPosText.TabIndex = 2;
            // 
            // textBoxPosText
            // 
            this.textBoxPosText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPosText.Enabled = false;
            this.textBoxPosText.Location = new System.Drawing.Point(0, 0);
            this.textBoxPosText.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxPosText.MinimumSize = new System.Drawing.Size(10, 10);
            this.textBoxPosText.Multiline = true;
            this.textBoxPosText.Name = "textBoxPosText";
            this.textBoxPosText.Size = new System.Drawing.Size(163, 253);
            this.textBoxPosText.TabIndex = 0;
            this.textBoxPosText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelVideo_MouseDown);
            this.textBoxPosText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelVideo_MouseDown);
            this.textBoxPosText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelVideo_MouseUp);
            // 
            // ptzPanel
            // 
            this.ptzPanel.BackColor = System.Drawing.Color.Black;
            this.ptzPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptzPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ptzPanel.IsDigitalPtz = false;
            this.ptzPanel.Location = new System.Drawing.Point(0, 0);
            this.ptzPanel.Magnification = 1F;
            this.ptzPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ptzPanel.MinimumSize = new System.Drawing.Size(150, 10);
            this.ptzPanel.Name = "ptzPanel";
            this.ptzPanel.Scaling = 1F;
            this.ptzPanel.Size = new System.Drawing.Size(463, 253);
            this.ptzPanel.TabIndex = 0;
            this.ptzPanel.Video = null;
            this.ptzPanel.DigitalPtzEvent += new FenvoBex.Hal.PtzPanel.UniversalHandler(this.DigitalPtz_Clicked);
            this.ptzPanel.Click += new EventHandler(this.PanelVideo_Click);
            this.ptzPanel.DoubleClick += new EventHandler(this.PanelVideo_DoubleClick);
            this.ptzPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelVideo_MouseDown);
            this.ptzPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PanelVideo_MouseMove);
            this.ptzPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PanelVideo_MouseUp);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Black;
            this.panelMain.Controls.Add(this.panelMiddle);
            this.panelMain.Controls.Add(this.StatusBar);
            this.panelMain.Controls.Add(this.CaptionBar);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(463, 287);
            this.panelMain.TabIndex = 3;
            // 
            // StatusBar
            // 
            this.StatusBar.AllowDragging = true;
            this.StatusBar.BackColor = System.Drawing.SystemColors.Control;
            this.StatusBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StatusBar.DeviceTitle = "";
            this.StatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.StatusBar.ErrorMessage = null;
            this.StatusBar.IsCloseButtonVisible = false;
            this.StatusBar.IsInstantPlaybackButtonVisible = true;
            this.StatusBar.IsRecordingLocally = false;
            this.StatusBar.IsSelected = false;
            this.StatusBar.IsSelectionCheckboxVisible = true;
            this.StatusBar.Location = new System.Drawing.Point(0, 269);
            this.StatusBar.Margin = new System.Windows.Forms.Padding(4);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(463, 18);
            this.StatusBar.TabIndex = 0;
            this.StatusBar.Video = null;
            this.StatusBar.StatusBarCheckBoxClicked += new FenvoBex.Hal.VideoPlayerStatusBar.UniversalHandler(this.statusBar_StatusBarCheckBoxClicked);
            this.StatusBar.StatusBarReplay += new FenvoBex.Hal.VideoPlayerStatusBar.UniversalHandler(this.StatusBar_Replay);
            this.StatusBar.StatusBarBookmarkAdd += new FenvoBex.Hal.VideoPlayerStatusBar.UniversalHandler(this.StatusBar_BookmarkAdd);
            this.StatusBar.StatusBarClosed += new FenvoBex.Hal.VideoPlayerStatusBar.UniversalHandler(this.StatusBar_Closed);
            this.StatusBar.StatusBarMouseDown += new System.Windows.Forms.MouseEventHandler(this.StatusBar_StatusBarMouseDown);
            this.StatusBar.StatusBarMouseMove += new System.Windows.Forms.MouseEventHandler(this.StatusBar_StatusBarMouseMove);
            this.StatusBar.StatusBarMouseUp += new System.Windows.Forms.MouseEventHandler(this.StatusBar_StatusBarMouseUp);
            this.StatusBar.StatusBarClicked += new FenvoBex.Hal.VideoPlayerStatusBar.UniversalHandler(this.StatusBar_Clicked);
            // 
            // CaptionBar
            // 
            this.CaptionBar.AllowDragging = false;
            this.CaptionBar.BackColor = System.Drawing.SystemColors.Control;
            this.CaptionBar.CameraTitle = "";
            this.CaptionBar.Cursor = System.Windows.Forms.Cursors.Default;
            this.CaptionBar.DateTime = new System.DateTime(2011, 1, 13, 17, 24, 58, 379);
            this.CaptionBar.DisplayMilliseconds = false;
            this.CaptionBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.CaptionBar.IsCloseButtonVisible = true;
            this.CaptionBar.IsVideoTimeVisible = true;
            this.CaptionBar.Location = new System.Drawing.Point(0, 0);
            this.CaptionBar.Margin = new System.Windows.Forms.Padding(0);
            this.CaptionBar.Name = "CaptionBar";
            this.CaptionBar.Size = new System.Drawing.Size(463, 16);
            this.CaptionBar.TabIndex = 3;
            this.CaptionBar.VideoIndicators = FenvoBex.Hal.VideoIndicator.None;
            this.CaptionBar.CaptionBarClosed += new VideoPlayerCaptionBar.UniversalHandler(this.CaptionBar_Closed);
            this.CaptionBar.CaptionBarMouseDown += new System.Windows.Forms.MouseEventHandler(this.CaptionBar_CaptionBarMouseDown);
            this.CaptionBar.CaptionBarMouseMove += new System.Windows.Forms.MouseEventHandler(this.CaptionBar_CaptionBarMouseMove);
            this.CaptionBar.CaptionBarMouseUp += new System.Windows.Forms.MouseEventHandler(this.CaptionBar_CaptionBarMouseUp);
            // 
            // VideoPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.panelMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VideoPlayer";
            this.Size = new System.Drawing.Size(463, 287);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VideoPlayer_MouseMove);
            this.Resize += new System.EventHandler(this.VideoPlayer_Resize);
            this.panelMiddle.ResumeLayout(false);
            this.panelPosText.ResumeLayout(false);
            this.panelPosText.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelPosText;
        private System.Windows.Forms.TextBox textBoxPosText;
        private System.Windows.Forms.Splitter splitter1;
        public FenvoBex.Hal.VideoPlayerCaptionBar CaptionBar;
        public FenvoBex.Hal.VideoPlayerStatusBar StatusBar;
        private System.Windows.Forms.ToolTip toolTip;
        private FenvoBex.Hal.PtzPanel ptzPanel;
        private System.Windows.Forms.Panel panelMarker;
        private System.Windows.Forms.Label labelErrorMsg;
    }
}
