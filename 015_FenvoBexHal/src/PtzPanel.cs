/*
 * A WinForms control that gives digital zoom and pan over video by sizing and moving an inner
 * panel, panelVideo, that is larger than the control and clipped by it. Magnification is never
 * stored: it is read as panelVideo's width over _normalizedBounds' width, so _normalizedBounds
 * must hold the control's 1x size, set in the constructor, on Load and on each resize, before any
 * zoom. Mouse wheel and Ctrl+keys zoom around the pointer, a left drag pans, and Shift+drag shows
 * a frozen screenshot overlay on which a rubber band selects a rectangle that is passed on through
 * RectangleSelected. Each move and zoom goes through CheckBoundary or MoveToDelta clamping, and
 * the public zoom and move calls turn WM_SETREDRAW off and on around it so the change paints once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace FenvoBex.Hal
{
    public class PtzPanel : UserControl
    {
        /// <summary>
        /// Sent to the overlay so it starts its rubber band from the same press, with no second
        /// click.
        /// </summary>
        const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// A wParam of 0 stops panelVideo repainting and 1 turns it back on.
        /// </summary>
        const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam); 

        /// <summary>
        /// The control's size at 1x. Magnification divides by its width, and the Magnification
        /// setter does nothing while it is empty.
        /// </summary>
        Rectangle _normalizedBounds = new Rectangle();

        // Used when we are panning the video i.e. the left button is "down"
        Point _startingPoint;

        /// <summary>
        /// Upper limit on magnification. Zoom calls also hold the lower limit at 1.
        /// </summary>
        const int MaxZoom = 6;
        /// <summary>
        /// Each wheel notch or +/- key multiplies or divides the magnification by this. For example
        /// 1 goes to 1.1, then to 1.21.
        /// </summary>
        const float MagnificationFactor = 1.1f;
        /// <summary>
        /// Control size noted on each resize and each zoom step, exposed as OriginalTileRect.
        /// </summary>
        Size originalRect;
        /// <summary>
        /// Set true when a zoom starts on live or playback video and false when it returns to 1.
        /// While false, a left drag on a live PTZ camera does not pan.
        /// </summary>
        bool _isDigitalPtzEnable;

        private System.ComponentModel.IContainer components = null;
        private Panel panelVideo;
        private TransparentPanel transparentPanel;

        public Control DrawingSurface { get { return panelVideo; } }

        public Size OriginalTileRect
        {
            get { return originalRect;  }
        }

        /// <summary>
        /// _normalizedBounds is still empty when Magnification is set to 1, so that setter returns
        /// at once. The panel is then sized to the control and its bounds become the 1x size.
        /// </summary>
        public PtzPanel()
        {
            InitializeComponent();
            Magnification = 1;
            Scaling = 1;
            panelVideo.Size = this.Size;
            _normalizedBounds = panelVideo.Bounds;

            transparentPanel.RectangleSelected += new TransparentPanel.RectangleHandler(FireRectangleSelected);
            this.MouseWheel += new MouseEventHandler(PanelMain_MouseWheel);

            transparentPanel.Visible = false;
        }

        /// <summary>
        /// Packs x into the low 16 bits and y into the high 16 bits. For example (10, 20) gives
        /// 0x0014000A.
        /// </summary>
        private IntPtr MakeLParam(int LoWord, int HiWord)
        {
            return (IntPtr)((HiWord << 16) | (LoWord & 0xffff));
        }

        /// <summary>
        /// Syncs panelVideo and the 1x size again, since the control size set by the time of Load
        /// may differ from the one seen in the constructor.
        /// </summary>
        private void PtzPanel_Load(object sender, EventArgs e)
        {
            panelVideo.Size = this.Size;
            _normalizedBounds = panelVideo.Bounds;
        }

        /// <summary>
        /// Grows or shrinks panelVideo by the same pixels as the control, so the extra zoomed size
        /// is kept. For example at 2x, 716 wide going to 816 turns a 1432 panel into 1532, which
        /// reads as about 1.88x.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            int deltaWidth = this.Bounds.Width - _normalizedBounds.Width;
            int deltaHeight = this.Bounds.Height - _normalizedBounds.Height;

            // The deltas must be taken before this overwrite, or they would always be zero.
            _normalizedBounds = this.Bounds;
            panelVideo.Width = panelVideo.Width + deltaWidth;
            panelVideo.Height = panelVideo.Height + deltaHeight;
            originalRect.Width = this.Width;
            originalRect.Height = this.Height;

            base.OnResize(e);
        }

        /// <summary>
        /// panelVideo covers the control, so its clicks are raised again as this control's own
        /// events.
        /// </summary>
        private void panelVideo_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void panelVideo_DoubleClick(object sender, EventArgs e)
        {
            this.OnDoubleClick(e);
        }

        /// <summary>
        /// Taking focus lets this control's MouseWheel and KeyDown handlers receive input.
        /// </summary>
        private void panelVideo_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void panelVideo_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();

            OnMouseDown(e);
            if (null == _video)
                return;
            if (null == _video.Camera)
                return;
            // On a live camera with mechanical PTZ, a left press belongs to PTZ unless digital
            // zoom is already on.
            if ((_isDigitalPtzEnable == false) && (_video.Camera.PtzEnabled && _video.IsLive))
                return;
            if (!e.Button.HasFlag(MouseButtons.Left))
                return;
            if (_video.Camera.Device.Capabilities.DigitalZoomNotSupported)
                return;

            // Held in panelVideo coordinates. Because the panel moves with the drag, the content
            // point under the pointer stays the same.
            _startingPoint = e.Location;
            // Shift starts a box selection. The visible area is copied from the screen into the
            // overlay so it shows a still frame, and the overlay takes over the bitmap and
            // disposes it on mouse-up.
            if (ModifierKeys == Keys.Shift)
            {
                var bmp = new Bitmap(Width, Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(PointToScreen(new Point(0, 0)),
                                     new Point(0, 0),
                                     new Size(Width, Height),
                                     CopyPixelOperation.SourceCopy);
                }
                transparentPanel.BackgroundImage = bmp;
                transparentPanel.Visible = true;

                // The overlay must be painted before it gets the forwarded press.
                this.Refresh();

                // The point is turned from panelVideo coordinates into control coordinates, which
                // the overlay uses because it fills the control.
                SendMessage(transparentPanel.Handle, WM_LBUTTONDOWN, IntPtr.Zero,
                    this.MakeLParam(panelVideo.Location.X + e.X, panelVideo.Location.Y + e.Y));
            }
            else
            {
                this.Cursor = Cursors.SizeAll;
            }
        }

        private void panelVideo_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
            if (null == _video)
                return;
            if (null == _video.Camera)
                return;
            if ((_isDigitalPtzEnable == false) && (_video.Camera.PtzEnabled && _video.IsLive))
                return;
            if (!e.Button.HasFlag(MouseButtons.Left))
                return;
            if (_video.Camera.Device.Capabilities.DigitalZoomNotSupported)
                return;

            // For example, a start of (100,100) and a pointer at (110,95) give (10,-5), which
            // moves the panel right 10 and up 5, subject to MoveToDelta's clamping.
            Size delta = (Size)e.Location - (Size)_startingPoint;
            MoveToDelta(delta);
        }

        /// <summary>
        /// Not gated like the press. The point is turned into control coordinates before this
        /// control raises MouseUp.
        /// </summary>
        private void panelVideo_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;

            float left = e.X + panelVideo.Left;
            float top = e.Y + panelVideo.Top;
            MouseEventArgs newE = new MouseEventArgs(e.Button, e.Clicks, (int)left, (int)top, e.Delta);
            this.OnMouseUp(newE);
        }

        private void PanelMain_MouseWheel(object sender, MouseEventArgs e)
        {
            if (null == _video)
                return;
            if (null == _video.Camera)
                return;
            // Holding Ctrl allows digital zoom on a live PTZ camera, which otherwise takes the
            // wheel.
            if (_video.Camera.PtzEnabled && _video.IsLive && ModifierKeys != Keys.Control)
                return;
            if (_video.Camera.Device.Capabilities.DigitalZoomNotSupported)
                return;
            if (!ClientRectangle.Contains(e.Location)) 
                return;
            if (e.Delta == 0)
                return;

            if (e.Delta > 0)
            {
                ZoomToMouseCoordinates(MagnificationFactor, e.Location);
            }
            else
            {
                ZoomToMouseCoordinates(1.0f / MagnificationFactor, e.Location);
            }

            // A paused video sends no new frames, so a shown background image is repainted by hand
            // after the zoom.
            if ((null != panelVideo.BackgroundImage) && IsVideoPaused)
            {
                Refresh();
            }

        }

        /// <summary>
        /// Ctrl+arrow pans by 2 pixels and Ctrl+plus or minus zooms at the pointer. Any camera with
        /// PTZ enabled blocks these keys, live or not.
        /// </summary>
        private void PtzPanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (ModifierKeys != Keys.Control)
                return;
            if (!IsValidKeyCode(e.KeyCode))
                return;
            Point mouseRelToForm = PointToClient(Cursor.Position);
            if (this.ClientRectangle.Contains(mouseRelToForm) == false)
                return;
            if (null == _video)
                return;
            if (null == _video.Camera)
                return;
            if (_video.Camera.PtzEnabled)
                return;
            if (_video.Camera.Device.Capabilities.DigitalZoomNotSupported)
                return;

            int dx = 0;
            int dy = 0;
            Size movement = new Size(dx, dy);
            switch (e.KeyCode)
            {
                case Keys.Right:
                    movement = new Size(dx + 2, dy);
                    MoveToDelta(movement);
                    break;
                case Keys.Left:
                    movement = new Size(dx - 2, dy);
                    MoveToDelta(movement);
                    break;
                // A positive Y moves the panel down, which brings its upper part into view.
                case Keys.Up:
                    movement = new Size(dx, dy + 2);
                    MoveToDelta(movement);
                    break;
                case Keys.Down:
                    movement = new Size(dx, dy - 2);
                    MoveToDelta(movement);
                    break;
                case Keys.Add:
                case Keys.Oemplus:
                    ZoomToMouseCoordinates(MagnificationFactor, mouseRelToForm);
                    break;
                case Keys.Subtract:
                case Keys.OemMinus:
                    ZoomToMouseCoordinates(1.0f / MagnificationFactor, mouseRelToForm);
                    break;
                default:
                    break;
            }
        }

        private bool IsValidKeyCode(Keys key)
        {
            return key == Keys.Right
                || key == Keys.Left
                || key == Keys.Up
                || key == Keys.Down
                || key == Keys.Add
                || key == Keys.Oemplus
                || key == Keys.Subtract
                || key == Keys.OemMinus;
        }

        /// <summary>
        /// panelVideo must cover the whole control: Left and Top at most 0, right and bottom edges
        /// at least the control's size. An axis that would break this is dropped whole, not
        /// shortened. For example, at Left -5 a delta of +10 leaves Left at -5, not 0.
        /// </summary>
        public void MoveToDelta(Size delta)
        {
            if (delta.IsEmpty)
                return;

            Point newLocation = panelVideo.Location + delta;

            // Prevent moving beyond the Left and Top
            if (newLocation.X > 0)
                delta.Width = 0;
            if (newLocation.Y > 0)
                delta.Height = 0;

            // Prevent moving beyond the bottom and right
            newLocation = newLocation + panelVideo.Size;
            if (newLocation.X < this.Width)
                delta.Width = 0;
            if (newLocation.Y < this.Height)
                delta.Height = 0;

            if (delta.IsEmpty)
                return;

            SendMessage(panelVideo.Handle, WM_SETREDRAW, new IntPtr(Convert.ToInt32(false)), IntPtr.Zero);
            panelVideo.Location = panelVideo.Location + delta;
            SendMessage(panelVideo.Handle, WM_SETREDRAW, new IntPtr(Convert.ToInt32(true)), IntPtr.Zero);

            if ((null != panelVideo.BackgroundImage) && IsVideoPaused)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Counts frame stepping as paused, since that also sends no steady frames.
        /// </summary>
        bool IsVideoPaused
        {
            get
            {
                return _video.State == VideoState.LivePaused ||
                    _video.State == VideoState.PlaybackPaused ||
                    _video.State == VideoState.PlaybackFramePrevious ||
                    _video.State == VideoState.PlaybackFrameNext;
            }
        }

        /// <summary>
        /// Zoom to center by a factor.
        /// </summary>
        /// <param name="magnificationChange"></param>
        public void ZoomToCenter(float magnificationChange)
        {
            // The stop and restart sit outside DoZoomToCenter, so repainting is turned back on
            // even when it returns early.
            SendMessage(panelVideo.Handle, WM_SETREDRAW, new IntPtr(Convert.ToInt32(false)), IntPtr.Zero);
            DoZoomToCenter(magnificationChange);
            SendMessage(panelVideo.Handle, WM_SETREDRAW, new IntPtr(Convert.ToInt32(true)), IntPtr.Zero);
        }

        /// <summary>
        /// Zooms while keeping the control's centre over the same content point.
        /// </summary>
        private void DoZoomToCenter(float magnificationChange)
        {
            if (magnificationChange <= 0)
                return;

            float newMag = Magnification * magnificationChange;
            newMag = Math.Min(newMag, MaxZoom);
            newMag = Math.Max(1, newMag);
            // The step is worked out again after clamping. For example, at 5.8 a step of 1.1 gives
            // 6.38, which is clamped to 6, so the step becomes 6/5.8, about 1.034.
            magnificationChange = newMag / Magnification;

            if (Magnification == newMag)
                return;

            // The flag is set before DigitalPtzEvent is raised. The zoom goes on only when that
            // event has a subscriber.
            if (_video.Camera.PtzEnabled && _video.IsLive || (_video is VideoView && _video.IsLive))
            {
                _isDigitalPtzEnable = true;
                if (DigitalPtzEvent == null)
                    return;
                DigitalPtzEvent();
            }

            // The distance from the panel's left edge to the control's centre. Scaling it by the
            // step and moving the panel by the growth keeps the centre fixed. For example, at
            // width 716, Left 0 and step 2, 358 becomes 716, so Left is -358.
            int deltaX = this.Width / 2 - panelVideo.Left;
            int deltaY = this.Height / 2 - panelVideo.Top;

            originalRect.Width = this.Width;
            originalRect.Height = this.Height;

            Magnification = newMag;
            // Back at 1x, digital PTZ is switched off and the panel snaps to the origin.
            if (Magnification <= 1)
            {
                if (_video.Camera.PtzEnabled && _video.IsLive || (_video is VideoView && _video.IsLive))
                {
                    _isDigitalPtzEnable = false;
                    if (DigitalPtzEvent == null)
                        return;
                    DigitalPtzEvent();
                }
                panelVideo.Left = 0;
                panelVideo.Top = 0;
            }
            else
            {
                int newDeltaX = (int)(deltaX * magnificationChange);
                int newDeltaY = (int)(deltaY * magnificationChange);

                panelVideo.Left = panelVideo.Left - (newDeltaX - deltaX);
                panelVideo.Top = panelVideo.Top - (newDeltaY - deltaY);
                // Scaling about a point can leave a gap at an edge, so the panel is clamped again.
                CheckBoundary();
            }

            // Magnification is already assigned, so both arguments carry the new value.
            FireMagnificationChanged(Magnification, newMag);
        }

        /// <summary>
        /// Zoom to mouse coordinates by a factor.
        /// </summary>
        /// <param name="magnificationChange"></param>
        public void ZoomToMouseCoordinates(float magnificationChange, Point MouseCoordinates)
        {
            SendMessage(panelVideo.Handle, WM_SETREDRAW, new IntPtr(Convert.ToInt32(false)), IntPtr.Zero);
            DoZoomToMouseCoordinates(magnificationChange, MouseCoordinates);
            SendMessage(panelVideo.Handle, WM_SETREDRAW, new IntPtr(Convert.ToInt32(true)), IntPtr.Zero);
        }

        private void DoZoomToMouseCoordinates(float magnificationChange, Point MouseCoordinates)
        {
              if (magnificationChange <= 0)
                return;

            float newMag = Magnification * magnificationChange;
            newMag = Math.Min(newMag, MaxZoom);
            newMag = Math.Max(1, newMag);
            magnificationChange = newMag / Magnification;
            
            if (Magnification == newMag)
                return;

            // Unlike zooming to the centre, this turns digital PTZ on for any live or playback
            // video, whether or not the camera has PTZ.
            if (_video.IsLive || _video.IsPlayback || (_video is VideoView && _video.IsLive))
            {
                _isDigitalPtzEnable = true;
                if (DigitalPtzEvent == null)
                    return;
                DigitalPtzEvent();
            }

            // This is the distance from the panel's left and top edges to the pointer, and the
            // panel shifts by how much that value grows. For example, at X 100, Left 0 and step
            // 1.1, deltaX goes from 100 to 110, so Left moves by -10.
            int deltaX = MouseCoordinates.X - panelVideo.Left;
            int deltaY = MouseCoordinates.Y - panelVideo.Top;

            originalRect.Width = this.Width;
            originalRect.Height = this.Height;

            Magnification = newMag;
            if (Magnification <= 1)
            {
                if (_video.IsLive || _video.IsPlayback || (_video is VideoView && _video.IsLive))
                {
                    _isDigitalPtzEnable = false;
                    if (DigitalPtzEvent == null)
                        return;
                    DigitalPtzEvent();
                }

                panelVideo.Left = 0;
                panelVideo.Top = 0;
            }
            else
            {
                int newDeltaX = (int)(deltaX * magnificationChange);
                int newDeltaY = (int)(deltaY * magnificationChange);

                panelVideo.Left = panelVideo.Left - (newDeltaX - deltaX);
                panelVideo.Top = panelVideo.Top - (newDeltaY - deltaY);
                CheckBoundary();
            }

            FireMagnificationChanged(Magnification, newMag);
        }

        /// <summary>
        /// Takes a box in control coordinates, for example from the overlay. Unlike the other zoom
        /// calls, it does not stop repainting or raise DigitalPtzEvent.
        /// </summary>
        public void ZoomToBox(Rectangle box)
        {
            if (box.Width <= 0)
                return;

            int max = box.Width > box.Height ? box.Width : box.Height;
            // The current panel width over the box's longer side. For example, a 716-wide panel at
            // 1x and a 179-wide box give 4.
            float magnification = ((float)panelVideo.Width / (float)max);
            if (magnification < 1)
                magnification = 1;

            if (magnification > MaxZoom)
                magnification = MaxZoom;

            if (Magnification == magnification)
                return;

            float oldMag = Magnification;
            Magnification = magnification;
            // The box corner is turned into 1x content coordinates, then scaled and negated so it
            // lands at the control's top-left. For example, old 1x, Left 0, X 100 and new 4x give
            // Left -400.
            float newBoxX = (box.X - panelVideo.Left) / oldMag;
            float newBoxY = (box.Y - panelVideo.Top) / oldMag;

            panelVideo.Left = (int)(-1 * newBoxX * magnification);
            panelVideo.Top = (int)(-1 * newBoxY * magnification);
            CheckBoundary();

            FireMagnificationChanged(Magnification, magnification);
        }

        /// <summary>
        /// Snaps the panel back so it covers the control, unlike MoveToDelta, which drops the step.
        /// For example, a 716 control with a 788 panel at Left -100 has its right edge at 688, so
        /// Left becomes -72.
        /// </summary>
        private void CheckBoundary()
        {
            // Restraint Boundry
            if (panelVideo.Left > 0)
                panelVideo.Left = 0;
            if (panelVideo.Top > 0)
                panelVideo.Top = 0;

            if (panelVideo.Width + panelVideo.Left < this.Width)
                panelVideo.Left = panelVideo.Left + (this.Width - (panelVideo.Width + panelVideo.Left));

            if (panelVideo.Height + panelVideo.Top < this.Height)
                panelVideo.Top = panelVideo.Top + (this.Height - (panelVideo.Height + panelVideo.Top));
        }

        /// <summary>
        /// Raised again from the overlay's selection, in control coordinates.
        /// </summary>
        public delegate void RectangleHandler(Rectangle rectangle);
        public event RectangleHandler RectangleSelected;
        private void FireRectangleSelected(Rectangle rectangle)
        {
            if (RectangleSelected != null)
                RectangleSelected(rectangle);
        }

        public delegate void MagnificationChangedHandler(float oldMagnification, float newMagnification);
        public event MagnificationChangedHandler MagnificationChanged;
        private void FireMagnificationChanged(float oldMagnification, float newMagnification)
        {
            if (MagnificationChanged != null)
                MagnificationChanged(oldMagnification, newMagnification);
        }

        public delegate void UniversalHandler();
        /// <summary>
        /// Raised when digital zoom turns on and again when it ends. Subscribers can read
        /// IsDigitalPtz to tell which.
        /// </summary>
        public event UniversalHandler DigitalPtzEvent;

        public bool IsDigitalPtz
        {
            get { return _isDigitalPtzEnable; }
            set { _isDigitalPtzEnable = value; }
        }

        public Video Video
        {
            get
            {
                return _video;
            }
            set
            {
                // Null is ignored, so once set the video cannot be cleared through this property.
                if (value == null)
                    return;
                _video = value;
            }
        }

        private Video _video;
        /// <summary>
        /// Setting it resizes both sides from the 1x size but does not move the panel, so callers
        /// reposition and clamp it. For example, 716x466 at 1.5 becomes 1074x699. Values below 1
        /// are ignored and values above 6 become 6.
        /// </summary>
        public float Magnification
        {
            get
            {
                return (float)panelVideo.Width / (float)_normalizedBounds.Width;
            }

            set
            {
                if (_normalizedBounds.IsEmpty)
                    return;

                if (value < 1)
                    return;

                if (value > MaxZoom)
                    value = MaxZoom;

                float newWidth = _normalizedBounds.Width * value;
                float newHeight = _normalizedBounds.Height * value;
                panelVideo.Width = (int)newWidth;
                panelVideo.Height = (int)newHeight;
            }
        }

        /// <summary>
        /// Reads the same ratio as Magnification.
        /// </summary>
        public float Scaling
        {
            get
            {
                return (float)panelVideo.Size.Width / (float)_normalizedBounds.Width;
            }
            set
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// transparentPanel is added first, so it sits above panelVideo in z-order. Docked to fill,
        /// it covers the control whenever it is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelVideo = new Panel();
            this.transparentPanel = new TransparentPanel();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // panelVideo
            // 
            this.panelVideo.BackColor = Color.Black;
            this.panelVideo.Location = new Point(0, 0);
            this.panelVideo.Margin = new Padding(0);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new Size(716, 466);
            this.panelVideo.TabIndex = 2;
            this.panelVideo.Click += new EventHandler(this.panelVideo_Click);
            this.panelVideo.DoubleClick += new EventHandler(this.panelVideo_DoubleClick);
            this.panelVideo.MouseDown += new MouseEventHandler(this.panelVideo_MouseDown);
            this.panelVideo.MouseEnter += new EventHandler(this.panelVideo_MouseEnter);
            this.panelVideo.MouseMove += new MouseEventHandler(this.panelVideo_MouseMove);
            this.panelVideo.MouseUp += new MouseEventHandler(this.panelVideo_MouseUp);
            // 
            // transparentPanel
            // 
            this.transparentPanel.BackColor = Color.Transparent;
            this.transparentPanel.BackgroundImageLayout = ImageLayout.None;
            this.transparentPanel.Dock = DockStyle.Fill;
            this.transparentPanel.Location = new Point(0, 0);
            this.transparentPanel.Margin = new Padding(0);
            this.transparentPanel.Name = "transparentPanel";
            this.transparentPanel.PreserveAspectRatio = true;
            this.transparentPanel.Size = new Size(716, 466);
            this.transparentPanel.TabIndex = 4;
            this.transparentPanel.TabStop = false;
            // 
            // PtzPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.transparentPanel);
            this.Controls.Add(this.panelVideo);
            this.Name = "PtzPanel";
            this.Size = new Size(716, 466);
            this.Load += new EventHandler(this.PtzPanel_Load);
            this.KeyDown += new KeyEventHandler(this.PtzPanel_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.transparentPanel)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// An overlay that shows the frozen frame, draws the rubber band in screen coordinates while
    /// Shift is held, and on release reports the box in client coordinates, then hides itself and
    /// disposes the image.
    /// </summary>
    internal class TransparentPanel : PictureBox
    {
        private RubberBand _rubberBand;
        private bool _shiftKeyPressed;
        private bool _preserveAspectRatio = true;
        private readonly Pen _penGreen = new Pen(Color.LightGreen, 2);

        public bool PreserveAspectRatio
        {
            get { return _preserveAspectRatio; }
            set { _preserveAspectRatio = value; }
        }

        public TransparentPanel()
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!e.Button.HasFlag(MouseButtons.Left))
                return;

            // The anchor is kept in screen coordinates. Shift is read at press time, and only this
            // decides whether a drag draws a box.
            _rubberBand = new RubberBand(PointToScreen(e.Location));
            _shiftKeyPressed = ModifierKeys == Keys.Shift;
            Cursor = _shiftKeyPressed ? Cursors.Default : Cursors.SizeAll;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!e.Button.HasFlag(MouseButtons.Left))
            {
                base.OnMouseMove(e);
                return;
            }

            if (_shiftKeyPressed)
                UpdateZoomBox(e.Location);
            else
                base.OnMouseMove(e);
        }

       

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Cursor = Cursors.Default;
            if (!e.Button.HasFlag(MouseButtons.Left))
                return;
            if (null == _rubberBand)
                return;
            // The band's corner is turned back into client coordinates, and its width and height
            // are used as they are.
            Point topLeftClient = PointToClient(_rubberBand.TopLeft);
            Rectangle selection = new Rectangle(topLeftClient.X, topLeftClient.Y,
                                                _rubberBand.Rectangle.Width, _rubberBand.Rectangle.Height);
            FireRectangleSelected(selection);
            // The overlay hides and disposes the screenshot bitmap that PtzPanel handed to it, so
            // the next Shift press begins fresh.
            _rubberBand.Clear();
            _rubberBand = null;
            Visible = false;
            if (BackgroundImage != null)
            {
                BackgroundImage.Dispose();
                BackgroundImage = null;
            }
        }

        /// <summary>
        /// Only the right and bottom are limited. For example, at width 716 a pointer X of 800
        /// becomes 716, while negative values pass through.
        /// </summary>
        private void UpdateZoomBox(Point location)
        {
            if (null == _rubberBand)
                return;

            Point boundLocation = new Point();
            boundLocation.X = (location.X < Width) ? location.X : Width;
            boundLocation.Y = (location.Y < Height) ? location.Y : Height;
            _rubberBand.SetBottomRight(PointToScreen(boundLocation));
        }

        /// <summary>
        /// Raised once for each completed left-button selection.
        /// </summary>
        public delegate void RectangleHandler(Rectangle rectangle);
        public event RectangleHandler RectangleSelected;
        private void FireRectangleSelected(Rectangle rectangle)
        {
            if (RectangleSelected != null)
                RectangleSelected(rectangle);
        }
    }
}
