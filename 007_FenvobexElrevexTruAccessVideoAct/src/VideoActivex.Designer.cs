namespace Fenvobex.Elrevex.TruAccess.VideoActivexControl
{
    partial class VideoActivex
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.videoPlayer = new FenvoBex.Hal.VideoPlayer();
            this.timerVideoTime = new System.Windows.Forms.Timer(this.components);
            this.videoStatusControl = new UserControls.VideoStatusControl();
            this.panTiltZoomControl = new UserControls.PanTiltZoomControl();
            this.dateTimePickerControl = new UserControls.DateTimePickerControl();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbLive = new System.Windows.Forms.ToolStripButton();
            this.tsbPause = new System.Windows.Forms.ToolStripButton();
            this.tsbPlay = new System.Windows.Forms.ToolStripButton();
            this.tsbReverse = new System.Windows.Forms.ToolStripButton();
            this.tsbForward = new System.Windows.Forms.ToolStripButton();
            this.tsbPreviousFrame = new System.Windows.Forms.ToolStripButton();
            this.tsbNextFrame = new System.Windows.Forms.ToolStripButton();
            this.tsbPlayback = new System.Windows.Forms.ToolStripButton();
            this.tsbExport = new System.Windows.Forms.ToolStripButton();
            this.tsbPtz = new System.Windows.Forms.ToolStripButton();
            this.tssPlayback = new System.Windows.Forms.ToolStripSeparator();
            this.tssPtz = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPresets = new System.Windows.Forms.ToolStripDropDownButton();
            this.tslState = new System.Windows.Forms.ToolStripLabel();
            this.tslMessage = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // videoPlayer
            // 
            this.videoPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoPlayer.Name = "videoPlayer";
            this.videoPlayer.TabIndex = 0;
            // 
            // videoStatusControl
            // 
            this.videoStatusControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoStatusControl.Name = "videoStatusControl";
            this.videoStatusControl.TabIndex = 1;
            // 
            // panTiltZoomControl
            // 
            this.panTiltZoomControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.panTiltZoomControl.Name = "panTiltZoomControl";
            this.panTiltZoomControl.Size = new System.Drawing.Size(150, 300);
            this.panTiltZoomControl.TabIndex = 2;
            this.panTiltZoomControl.Visible = false;
            // 
            // dateTimePickerControl
            // 
            this.dateTimePickerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerControl.Location = new System.Drawing.Point(0, 188);
            this.dateTimePickerControl.Name = "dateTimePickerControl";
            this.dateTimePickerControl.TabIndex = 3;
            this.dateTimePickerControl.Visible = false;
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = System.Drawing.Color.Black;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLive,
            this.tsbPause,
            this.tsbPlay,
            this.tsbReverse,
            this.tsbForward,
            this.tsbPreviousFrame,
            this.tsbNextFrame,
            this.tssPlayback,
            this.tsbPlayback,
            this.tsbExport,
            this.tssPtz,
            this.tsbPtz,
            this.tsbPresets,
            this.tslState,
            this.tslMessage});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.TabIndex = 4;
            // 
            // tsbLive
            // 
            this.tsbLive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLive.Image = Properties.Resources.video_player_live_14;
            this.tsbLive.Name = "tsbLive";
            this.tsbLive.Click += new System.EventHandler(this.tsbLive_Click);
            // 
            // tsbPause
            // 
            this.tsbPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPause.Image = Properties.Resources.video_player_pause_14;
            this.tsbPause.Name = "tsbPause";
            this.tsbPause.Click += new System.EventHandler(this.tsbPause_Click);
            // 
            // tsbPlay
            // 
            this.tsbPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPlay.Image = Properties.Resources.video_player_play_14;
            this.tsbPlay.Name = "tsbPlay";
            this.tsbPlay.Click += new System.EventHandler(this.tsbPlay_Click);
            // 
            // tsbReverse
            // 
            this.tsbReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReverse.Image = Properties.Resources.video_player_reverse_playback_14;
            this.tsbReverse.Name = "tsbReverse";
            this.tsbReverse.Click += new System.EventHandler(this.tsbReverse_Click);
            // 
            // tsbForward
            // 
            this.tsbForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbForward.Image = Properties.Resources.video_player_forward_playback_14;
            this.tsbForward.Name = "tsbForward";
            this.tsbForward.Click += new System.EventHandler(this.tsbForward_Click);
            // 
            // tsbPreviousFrame
            // 
            this.tsbPreviousFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPreviousFrame.Image = Properties.Resources.video_player_previous_frame_14;
            this.tsbPreviousFrame.Name = "tsbPreviousFrame";
            this.tsbPreviousFrame.Click += new System.EventHandler(this.tsbPreviousFrame_Click);
            // 
            // tsbNextFrame
            // 
            this.tsbNextFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNextFrame.Image = Properties.Resources.video_player_next_frame_14;
            this.tsbNextFrame.Name = "tsbNextFrame";
            this.tsbNextFrame.Click += new System.EventHandler(this.tsbNextFrame_Click);
            // 
            // tsbPlayback
            // 
            this.tsbPlayback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPlayback.Image = Properties.Resources.video_player_playback_menu_14;
            this.tsbPlayback.Name = "tsbPlayback";
            this.tsbPlayback.Click += new System.EventHandler(this.tsbPlayback_Click);
            // 
            // tsbExport
            // 
            this.tsbExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExport.Image = Properties.Resources.video_player_download_14;
            this.tsbExport.Name = "tsbExport";
            this.tsbExport.Click += new System.EventHandler(this.tsbExport_Click);
            // 
            // tsbPtz
            // 
            this.tsbPtz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPtz.Image = Properties.Resources.video_player_ptz_enable_14;
            this.tsbPtz.Name = "tsbPtz";
            this.tsbPtz.Click += new System.EventHandler(this.tsbPtz_Click);
            // 
            // tsbPresets
            // 
            this.tsbPresets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPresets.Image = Properties.Resources.video_player_preset_menu_14;
            this.tsbPresets.Name = "tsbPresets";
            this.tsbPresets.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsbPresets_DropDownItemClicked);
            // 
            // tslState
            // 
            this.tslState.ForeColor = System.Drawing.Color.White;
            this.tslState.Name = "tslState";
            // 
            // tslMessage
            // 
            this.tslMessage.ForeColor = System.Drawing.Color.White;
            this.tslMessage.Name = "tslMessage";
            // 
            // timerVideoTime
            // 
            this.timerVideoTime.Interval = 1000;
            this.timerVideoTime.Tick += new System.EventHandler(this.timerVideoTime_Tick);
            // 
            // VideoActivex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.dateTimePickerControl);
            this.Controls.Add(this.videoStatusControl);
            this.Controls.Add(this.videoPlayer);
            this.Controls.Add(this.panTiltZoomControl);
            this.Controls.Add(this.toolStrip);
            this.Name = "VideoActivex";
            this.Size = new System.Drawing.Size(480, 300);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FenvoBex.Hal.VideoPlayer videoPlayer;
        private System.Windows.Forms.Timer timerVideoTime;
        private UserControls.VideoStatusControl videoStatusControl;
        private UserControls.PanTiltZoomControl panTiltZoomControl;
        private UserControls.DateTimePickerControl dateTimePickerControl;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbLive;
        private System.Windows.Forms.ToolStripButton tsbPause;
        private System.Windows.Forms.ToolStripButton tsbPlay;
        private System.Windows.Forms.ToolStripButton tsbReverse;
        private System.Windows.Forms.ToolStripButton tsbForward;
        private System.Windows.Forms.ToolStripButton tsbPreviousFrame;
        private System.Windows.Forms.ToolStripButton tsbNextFrame;
        private System.Windows.Forms.ToolStripButton tsbPlayback;
        private System.Windows.Forms.ToolStripButton tsbExport;
        private System.Windows.Forms.ToolStripButton tsbPtz;
        private System.Windows.Forms.ToolStripSeparator tssPlayback;
        private System.Windows.Forms.ToolStripSeparator tssPtz;
        private System.Windows.Forms.ToolStripDropDownButton tsbPresets;
        private System.Windows.Forms.ToolStripLabel tslState;
        private System.Windows.Forms.ToolStripLabel tslMessage;
    }
}
