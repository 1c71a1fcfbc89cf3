/*
 * Hosts a TVR20 ActiveX live-video control under a transparent panel, both docked to fill the
 * container. The panel is added first and so sits on top. It receives mouse input and re-raises it
 * as this control's own mouse events, so code subscribing to the container sees clicks, moves and
 * wheel turns over the video. The ActiveX control's connection-lost message becomes a
 * ConnectionLost event carrying the Video given to the constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxTVR20Lib;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class Tvr20DriverVideoDisplayContainer : UserControl
    {
        private AxTvr20 _videoDisplay;
        private Video _video;
        private IContainer components;

        public AxTvr20 VideoDisplay
        {
            get { return _videoDisplay; }
        }

        public Video Video
        {
            get { return _video; }
        }

        /// <summary>
        /// Only runs the designer layout; VideoDisplay and Video stay null, and no video control or
        /// panel is created.
        /// </summary>
        public Tvr20DriverVideoDisplayContainer()
        {
            InitializeComponent();
        }

        public Tvr20DriverVideoDisplayContainer(Video video)
        {
            InitializeComponent();
            _video = video;

            _videoDisplay = new AxTvr20();
            _videoDisplay.Dock = DockStyle.Fill;
            _videoDisplay.EventMsg += _videoDisplay_EventMsg;

            var topPanel = new TransparentPanel();
            topPanel.Dock = DockStyle.Fill;

            topPanel.MouseDoubleClick += new MouseEventHandler(topPanel_MouseDoubleClick);
            topPanel.MouseDown += topPanel_MouseDown;
            topPanel.MouseUp += new MouseEventHandler(topPanel_MouseUp);
            topPanel.MouseMove += new MouseEventHandler(topPanel_MouseMove);
            topPanel.MouseWheel += new MouseEventHandler(topPanel_MouseWheel);
            topPanel.MouseClick += new MouseEventHandler(transparentPannel_MouseClick);

            Controls.Add(topPanel);
            Controls.Add(_videoDisplay);
        }

        private void _videoDisplay_EventMsg(object sender, _Tvr20Events_EventMsgEvent e)
        {
            // Only message code 33 is acted on; every other code is ignored.
            if (e.msgCode == (int) EventMessageCode.ConnectionLost)
                FireConnectionLost(Video);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            // Disposes the ActiveX control and clears the field, so later reads of VideoDisplay
            // return null and a second Dispose skips this block.
            if (disposing && VideoDisplay != null)
            {
                VideoDisplay.Dispose();
                _videoDisplay = null;
            }
            base.Dispose(disposing);
        }

        public event VideoEventHandler ConnectionLost;

        private void FireConnectionLost(Video video)
        {
            // Returns without raising anything when no handler is subscribed.
            if (ConnectionLost == null) return;
            ConnectionLost(video);
        }

        public delegate void VideoEventHandler(Video video);

        /// <summary>
        /// Values are compared with the TVR20 control's msgCode; only ConnectionLost is checked by
        /// _videoDisplay_EventMsg.
        /// </summary>
        private enum EventMessageCode
        {
            ConnectionLost = 33,
            WriteFileError = 34,
            OpenFileError = 35
        };

        #region Methods for bubbling up mouse events (Util class not implemented here where it would be appropriate)
        private void transparentPannel_MouseClick(object sender, MouseEventArgs e)
        {
            // Calls the container's own OnMouseClick, raising its MouseClick with the panel's
            // coordinates; both controls fill the container, so those coordinates match the
            // container's.
            OnMouseClick(e);
        }

        private void topPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);            
        }

        private void topPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
        }
        #endregion

        /// <summary>
        /// Sets a designer size of 422 by 369; the docked children then follow whatever size the
        /// parent gives the container.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Tvr20DriverVideoDisplayContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Tvr20DriverVideoDisplayContainer";
            this.Size = new System.Drawing.Size(422, 369);
            this.ResumeLayout(false);
        }
    }
}
