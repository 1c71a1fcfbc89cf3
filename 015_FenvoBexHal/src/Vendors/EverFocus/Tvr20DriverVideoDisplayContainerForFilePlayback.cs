/*
 * Hosts a TVR20 file-playback ActiveX control under a transparent panel, both filling the
 * container, and forwards the panel's mouse input as this control's own mouse events. Unlike the
 * live-video container, it subscribes to no player messages and raises no connection events; the
 * player is reached only through VideoFilePlayer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxTVR20PLAYERLib;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class Tvr20DriverVideoDisplayContainerForFilePlayback : UserControl
    {
        private AxTvr20Player _videoFilePlayer;
        private Video _video;
        private IContainer components;

        public AxTvr20Player VideoFilePlayer
        {
            get { return _videoFilePlayer; }
        }

        public Video Video
        {
            get { return _video; }
        }

        /// <summary>
        /// Designer constructor; VideoFilePlayer and Video stay null.
        /// </summary>
        public Tvr20DriverVideoDisplayContainerForFilePlayback()
        {
            InitializeComponent();
        }

        public Tvr20DriverVideoDisplayContainerForFilePlayback(Video video)
        {
            InitializeComponent();
            _video = video;

            _videoFilePlayer = new AxTvr20Player {Dock = DockStyle.Fill};

            var topPanel = new TransparentPanel {Dock = DockStyle.Fill};
            topPanel.MouseDoubleClick += Panel_MouseDoubleClick;
            topPanel.MouseDown += Panel_MouseDown;
            topPanel.MouseUp += Panel_MouseUp;
            topPanel.MouseMove += Panel_MouseMove;
            topPanel.MouseWheel += Panel_MouseWheel;
            topPanel.MouseClick += Panel_MouseClick;
            // The panel is added first, so it sits in front of the player and receives the mouse
            // input.
            Controls.Add(topPanel);
            Controls.Add(_videoFilePlayer);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            if (disposing && _videoFilePlayer != null)
            {
                // The field is cleared after disposal, so VideoFilePlayer returns null from then
                // on and a second Dispose call skips this block.
                _videoFilePlayer.Dispose();
                _videoFilePlayer = null;
            }
            base.Dispose(disposing);
        }

        #region Methods for bubbling up mouse events (Util class not implemented here where it would be appropriate)

        private void Panel_MouseClick(object sender, MouseEventArgs e)
        {
            // Re-raises the panel's click as this control's MouseClick; the panel fills the
            // container, so the coordinates need no translation.
            OnMouseClick(e);
        }

        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        private void Panel_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void Panel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
        }

        #endregion

        /// <summary>
        /// Designer size of 397 by 342; the docked children resize with the container.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Tvr20DriverVideoDisplayForFilePlaybackContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr20DriverVideoDisplayForFilePlaybackContainer";
            this.Size = new System.Drawing.Size(397, 342);
            this.ResumeLayout(false);
        }
    }
}
