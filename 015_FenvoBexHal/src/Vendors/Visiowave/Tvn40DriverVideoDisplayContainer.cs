/*
 * Hosts an ActiveX VWDisplay viewer inside a WinForms user control and gives the driver an
 * internal API to point it at a URL or file, connect, pause, step, seek, change rate, zoom and
 * capture frames, all on stream 1. The Video constructor builds the viewer and lays a transparent
 * panel over it, whose mouse events are re-raised as this control's own. Init must then run before
 * playback to set display options, load a placeholder picture and subscribe to the viewer's frame,
 * wheel and stream-state events. Frame timestamps keep StreamTime current, a stream-up event marks
 * the control online so Disconnect will act, and one stream-down case raises StreamDown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public class Tvn40DriverVideoDisplayContainer : UserControl
    {
        /// <summary>
        /// Last frame time reported by the viewer, updated on each Frame event once Init has
        /// subscribed; it keeps its default value until the first frame arrives.
        /// </summary>
        private DateTime _streamTime;

        public DateTime StreamTime
        {
            get { return _streamTime; }
            set { _streamTime = value; }
        }

        private Video _video;
        /// <summary>
        /// Set by the first StreamUp event and read by Disconnect; nothing shown clears it again.
        /// </summary>
        private bool _isOnline = false;

        public Video Video
        {
            get { return _video; }
        }

        
        /// <summary>
        /// Remembered by SetURL so PlaybackUrl can report the viewer's last URL; Playfile does not
        /// change it.
        /// </summary>
        private string _url = String.Empty;
        /// <summary>
        /// Created only by the Video constructor; with the parameterless constructor it stays null,
        /// and only GetBackgroundImage and Disconnect check for that.
        /// </summary>
        private AxXVWDISPLAYLib.AxVWDisplay _vwDisplay;

        public Tvn40DriverVideoDisplayContainer()
        {
            InitializeComponent();
        }

        public delegate void StreamDownHandler(object sender);

        /// <summary>
        /// Raised from the viewer's StreamDown event, but only for the one type and subtype pair
        /// tested in _vwDisplay_StreamDown.
        /// </summary>
        public event StreamDownHandler StreamDown;

        public bool IsConnected
        {
            // Asks the viewer for stream 1's status on every read; no value is cached.
            get
            {
                // STATUS_CONNECTED =2
                return (_vwDisplay.GetConnectionStatus(1) == 2);
            }
        }

        public string PlaybackUrl
        {
            get { return _url; }
        }

        private void FireStreamDown()
        {
            if (StreamDown != null)
                StreamDown(this);
        }

        public Tvn40DriverVideoDisplayContainer(Video video)
        {
            InitializeComponent();

            _video = video;

            _vwDisplay = new AxXVWDISPLAYLib.AxVWDisplay();

            _vwDisplay.Dock = DockStyle.Fill;

            // The panel covers the viewer so mouse input reaches it instead of the ActiveX
            // control, and each handler below re-raises that input as this control's own event,
            // letting callers subscribe on the container.
            var transparentPannel = new TransparentPanel();
            
            transparentPannel.MouseDoubleClick += transparentPannel_MouseDoubleClick;
            transparentPannel.MouseClick += transparentPannel_MouseClick;
            transparentPannel.MouseDown += transparentPannel_MouseDown;
            transparentPannel.MouseUp +=transparentPannel_MouseUp;
            transparentPannel.MouseMove += transparentPannel_MouseMove;
            transparentPannel.MouseWheel +=transparentPannel_MouseWheel;

            transparentPannel.Dock = DockStyle.Fill;

            // Added first, the panel sits at index 0 of Controls, the top of the z-order, so it
            // stays above the viewer even though both fill the control.
            Controls.Add(transparentPannel);
            Controls.Add(_vwDisplay);
        }

        private void _vwDisplay_StreamDown(object sender, AxXVWDISPLAYLib._IVWDisplayEvents_StreamDownEvent e)
        {
            // Only sType 1 with lSynthType 5 fires StreamDown; every other combination is ignored
            // and _isOnline is left unchanged.
            if (e.sType == 1)
            {
                switch (e.lSynthType)
                {
                    case 5:
                        FireStreamDown();
                        break;
                }
            }
        }

        private void _vwDisplay_StreamUp(object sender, AxXVWDISPLAYLib._IVWDisplayEvents_StreamUpEvent e)
        {
            _isOnline = true;
        }

        private void _vwDisplay_MouseWheelEvent(object sender, AxXVWDISPLAYLib._IVWDisplayEvents_MouseWheelEvent e)
        {
            // Converts the viewer's wheel event: sFlag becomes the click count, lxPos and lyPos
            // the position and sRot the wheel delta, with no button set.
            var eArgs = new MouseEventArgs(MouseButtons.None, e.sFlag, e.lxPos, e.lyPos, e.sRot);
            OnMouseWheel(eArgs);
        }

        void transparentPannel_MouseWheel(object sender, MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        void transparentPannel_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        void transparentPannel_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        void transparentPannel_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }
        void transparentPannel_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        void transparentPannel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
        }

        /// <summary>
        /// Snapshots the current frame: the viewer writes a 24-bit bmp under a fresh Guid name in
        /// the temp folder and that file is loaded; without a viewer a blank 320x240 bitmap is
        /// returned. Image.FromFile keeps the file open until the returned image is disposed.
        /// </summary>
        public Image GetBackgroundImage()
        {
            if (_vwDisplay != null)
            {
                String path = Path.GetTempPath();
                String fname = Guid.NewGuid().ToString();

                string filePath = Path.Combine(path, fname);

                _vwDisplay.CaptureScreen(path, fname, "bmp", 24);

                return Image.FromFile(filePath);
            }
            return new Bitmap(320, 240);
        }

        private void vwDisplay_Frame(object sender, AxXVWDISPLAYLib._IVWDisplayEvents_FrameEvent e)
        {
            // FromUtcTime turns the frame's timestamp string into the DateTime exposed as
            // StreamTime.
            _streamTime = Tvn40DriverUtilities.FromUtcTime(e.bstrTimestamp);
        }

        #region VOS Interface

        internal void Init()
        {
            // The 1x1 placeholder is written only when no file of that name exists in the temp
            // folder; an existing file is loaded as it is.
            var path = Path.Combine(Path.GetTempPath(), "black_dot.gif");
            if (!File.Exists(path))
            {
                var b = new Bitmap(1, 1);
                b.Save(path);
            }

            // Display options and the placeholder are set before the event subscriptions; calling
            // Init a second time would subscribe every handler twice.
            _vwDisplay.AspectRatio = 0;
            _vwDisplay.DecoderSize = 0;
            _vwDisplay.FreezeEventId(-1, 0);
            
            // The placeholder is passed as a file URL for picture slot 0.
            _vwDisplay.LoadPicture(0, "file://" + path);

            _vwDisplay.Frame += vwDisplay_Frame;
            _vwDisplay.MouseWheelEvent += _vwDisplay_MouseWheelEvent;
            _vwDisplay.StreamUp += _vwDisplay_StreamUp;
            _vwDisplay.StreamDown += _vwDisplay_StreamDown;
        }

        internal void Resume()
        {
            _vwDisplay.Resume(1);
        }

        internal void Playfile(string filePath)
        {
            // Runs the whole sequence on stream 1: set a file URL, connect, seek to 0 and resume,
            // so the file plays from its start.
            const short streamId = 1;
            string url = string.Format("file://{0}", filePath);

            _vwDisplay.SetURL(streamId, url);
            _vwDisplay.Connect(streamId, 1, 3000);
            _vwDisplay.SeekTime(streamId, 0);
            _vwDisplay.Resume(1);
        }

        internal int GetPort()
        {
            return _vwDisplay.GetPort(1);
        }

        internal void Disconnect()
        {
            // Any exception while disconnecting is swallowed, so teardown code can call this
            // without its own guard.
            try
            {
                if (_vwDisplay != null)
                {
                    if (_vwDisplay.IsDisposed)
                        return;

                    // Disconnect is sent only after a stream has come up and the viewer still
                    // reports connected status.
                    if (_isOnline && IsConnected)
                    {
                        _vwDisplay.Disconnect(1);
                    }
                }
            }
            catch { }
        }

        internal int SetURL(string playbackUrl)
        {
            _url = playbackUrl;
            // Returns the viewer's own result code unchanged; _url has already been updated
            // whatever that code is.
            return _vwDisplay.SetURL(1, playbackUrl);
        }

        internal void Connect()
        {
            _vwDisplay.Connect(1, 0, 15000);
        }

        internal void Pause()
        {
            _vwDisplay.Pause(1);
        }

        internal void SetPlayBackRate(float speed)
        {
            // The sign is flipped before it reaches the viewer: a speed of 2 is sent as -2, and -1
            // as 1.
            _vwDisplay.SetPlayBackRate(1, speed*-1);
        }

        internal void Step()
        {
            _vwDisplay.Step(1);
        }

        internal void CaptureScreen(String dirName, String fileName)
        {
            _vwDisplay.CaptureScreen(dirName, fileName, "bmp", 24);
        }

        /// <summary>
        /// The four zoom edges pass straight through to the viewer's properties, with no range
        /// check here.
        /// </summary>
        internal float ZoomTop
        {
            get { return _vwDisplay.ZoomTop; }
            set { _vwDisplay.ZoomTop = value; }
        }

        internal float ZoomBottom
        {
            get { return _vwDisplay.ZoomBottom; }
            set { _vwDisplay.ZoomBottom = value; }
        }

        internal float ZoomRight
        {
            get { return _vwDisplay.ZoomRight; }
            set { _vwDisplay.ZoomRight = value; }
        }

        internal float ZoomLeft
        {
            get { return _vwDisplay.ZoomLeft; }
            set { _vwDisplay.ZoomLeft = value; }
        }

        /// <summary>
        /// The offset goes unchanged to stream 1; GetTime reads the position of that same stream.
        /// </summary>
        internal void SeekTime(float offset)
        {
            _vwDisplay.SeekTime(1, offset);
        }

        internal float GetTime()
        {
            return _vwDisplay.GetTime(1);
        }

        internal void RefreshDisplay(bool resume)
        {
            // Both branches size the viewer to the container's current size; true docks it so it
            // follows later resizes, false undocks it so it keeps this size until the next call.
            if (resume)
            {
                _vwDisplay.Dock = DockStyle.Fill;
                _vwDisplay.Size = new Size(Width, Height);
            }
            else
            {
                _vwDisplay.Dock = DockStyle.None;
                _vwDisplay.Size = new Size(Width, Height);
            }
        }
        #endregion

        #region Designer

        private IContainer components = null;

        /// <summary>
        /// Only the designer container is disposed here; the viewer and panel are child controls
        /// and are disposed by base.Dispose with the rest of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the black background and the default 513x403 size; both constructors call it, but
        /// only the Video constructor adds child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Tvn40DriverVideoDisplayContainer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Margin = new Padding(0);
            this.Name = "Tvn40DriverVideoDisplayContainer";
            this.Size = new Size(513, 403);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
