/*
 * Wires the player's child controls to its behaviour. The constructor finishes the designer
 * layout, and the handlers translate clicks, drags and wheel turns on the video panel, the error
 * label and the two bars into the player's public events. A shared drag box, set on mouse-down and
 * cleared on bar mouse-up, decides when a move counts as a drag. One timer drives auto-hide: it
 * waits ten seconds, then shrinks both bars a pixel at a time until they vanish, and a left
 * mouse-up in AutoHide mode restores them and rearms it. The POS text panel keeps its width as a
 * fraction of the player's width across splitter moves and resizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace FenvoBex.Hal
{
    partial class VideoPlayer
    {
        #region Constructor
        public VideoPlayer()
        {
            InitializeComponent();

            // Runs through the property setter, so the splitter is hidden together with the POS
            // panel.
            IsPosTextBoxVisible = false;// hide POS text box

            // The wheel and rectangle-selection handlers are attached here because the designer
            // does not wire them.
            ptzPanel.MouseWheel += new MouseEventHandler(PanelVideo_MouseWheel);
            ptzPanel.RectangleSelected += new PtzPanel.RectangleHandler(PtzPanel_RectangleSelected);

            // Replaces the fixed timestamp the designer put on the caption bar.
            CaptionBar.DateTime = DateTime.MinValue;

            // The timer is created but not started; only the CaptionBarDisplayMode setter and
            // EnableAnimationHandler start it.
            this._animationTimer = new Timer();
            this._animationTimer.Tick += new EventHandler(_animationTimer_Tick);

            this._animationTimer.Interval = AnimationDefaultTime;

            CaptionBar.Height = CaptionBarDefaultSize;
            StatusBar.Height = CaptionBarDefaultSize;

            // Brought to the front so the bars dock after the fill-docked middle panel and lie
            // over the video instead of reserving space.
            CaptionBar.BringToFront();
            StatusBar.BringToFront();
        }

        /// <summary>
        /// Each tick after the first 10 s delay switches to a 10 ms interval and removes one pixel
        /// from both bars. From the default 16 px, that is 16 shrinking ticks, about 160 ms, and
        /// one more tick at height 0 stops the timer and restores the 10 s delay. Only the status
        /// bar height is checked, because both bars always change together here.
        /// </summary>
        private void _animationTimer_Tick(object sender, EventArgs e)
        {
            // A selected tile keeps its bars. The timer keeps running, so hiding resumes on the
            // first tick after deselection.
            if (StatusBar.IsSelected)
            {
                return;
            }

            if (StatusBar.Height == 0)
            {
                _animationTimer.Stop();
                _animationTimer.Interval = AnimationDefaultTime;
                return;
            }

            _animationTimer.Interval = 10;

            StatusBar.Height -= 1;
            CaptionBar.Height -= 1;
        }

        /// <summary>
        /// Tooltip and error state are re-applied whenever the control is re-parented.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            CaptionBar.ToolTip = toolTip;
            StatusBar.ToolTip = toolTip;
            // ErrorMessage reads back from the status bar, so this assigns the status bar its own
            // current message.
            StatusBar.ErrorMessage = ErrorMessage;
            CenterErrorMessage();
        }
        #endregion

        #region CaptionBar

        #region Events
        private void CaptionBar_Closed()
        {
            FireClosed(this);
        }
        #endregion

        #endregion

        #region StatusBar

        #region Events
        private void StatusBar_Closed()
        {
            FireClosed(this);
        }

        private void StatusBar_Replay()
        {
            FireReplay(this);
        }

        private void StatusBar_BookmarkAdd()
        {
            FireBookmarkAdd(this);
        }

        private void StatusBar_Clicked()
        {
            OnAfterClick();
        }
        #endregion
        #endregion

        #region Video
        #region Mouse
        #region Events
        public void PanelVideo_Click(Object sender, EventArgs e)
        {
            OnAfterClick();
        }

        /// <summary>
        /// Also wired to the POS text box's MouseDown and MouseMove in the designer.
        /// </summary>
        public void PanelVideo_MouseDown(Object sender, MouseEventArgs e)
        {
            SetMouseDownBox(e);
            FireVideoMouseDown(this, e);
        }

        /// <summary>
        /// MouseMoved is raised on every move. VideoMouseMove is raised only after a press has
        /// recorded a drag box and the pointer has left it. The video panel's own mouse-up does not
        /// reset the box; only the caption and status bar mouse-up handlers empty it.
        /// </summary>
        public void PanelVideo_MouseMove(Object sender, MouseEventArgs e)
        {
            FireMouseMoved();

            if (!IsMouseOutsideMouseDownBox(e))
            {
                return;
            }

            FireVideoMouseMove(this, e);
        }

        public void PanelVideo_MouseUp(Object sender, MouseEventArgs e)
        {
            FireVideoMouseUp(this, e);

            EnableAnimationHandler(e);
        }

        /// <summary>
        /// Shared by the video panel and the error label. In Show and Hide modes any mouse-up stops
        /// the timer. In AutoHide a left release snaps both bars back to 16 px and restarts the 10
        /// s countdown, so they stay visible while the user keeps clicking.
        /// </summary>
        private void EnableAnimationHandler(MouseEventArgs e)
        {
            if (this._captionBarDisplayMode != CaptionBarMode.AutoHide)
            {
                _animationTimer.Stop();
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                _animationTimer.Interval = AnimationDefaultTime;
                StatusBar.Height = CaptionBarDefaultSize;
                CaptionBar.Height = CaptionBarDefaultSize;

                if (!_animationTimer.Enabled)
                {
                    _animationTimer.Start();
                }
            }
        }

        public void PanelVideo_DoubleClick(Object sender, EventArgs e)
        {
            FireDoubleClicked(this);
        }

        public void PanelVideo_MouseWheel(Object sender, MouseEventArgs e)
        {
            FireVideoMouseWheel(this, e);
        }

        #endregion
        #endregion
        
        #region CaptionBarDisplayMode
        /// <summary>
        /// The field defaults to Show, but the constructor leaves the bars in front without going
        /// through this setter.
        /// </summary>
        public CaptionBarMode CaptionBarDisplayMode
        {
            get
            {
                return _captionBarDisplayMode;
            }
            set
            {
                _captionBarDisplayMode = value;

                switch (_captionBarDisplayMode)
                {
                    case CaptionBarMode.Show:
                        _animationTimer.Enabled = false;

                        // Sent to the back so the bars dock before the fill panel and take their
                        // own strip at top and bottom.
                        CaptionBar.SendToBack();
                        StatusBar.SendToBack();

                        CaptionBar.Visible = true;
                        StatusBar.Visible = true;

                        CaptionBar.Height = CaptionBarDefaultSize;
                        StatusBar.Height = CaptionBarDefaultSize;
                        break;

                    case CaptionBarMode.Hide:
                    // Both modes collapse the bars and start the timer. In Hide the first tick
                    // finds height 0 and stops. In AutoHide a left mouse-up brings the bars back.
                    case CaptionBarMode.AutoHide:
                        CaptionBar.BringToFront();
                        StatusBar.BringToFront();

                        CaptionBar.Height = 0;
                        StatusBar.Height = 0;

                        if (!_animationTimer.Enabled)
                        {
                            _animationTimer.Start();
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion

        #region DIGITAL PTZ

        public void DigitalZoom(float magnfication, System.Drawing.Point point)
        {
            ptzPanel.ZoomToMouseCoordinates(magnfication, point);
        }

        public void DigitalZoomMove(System.Drawing.Size size)
        {
            ptzPanel.MoveToDelta(size);
        }


        /// <summary>
        /// Refresh repaints the 8×8 marker at once rather than waiting for the next paint cycle.
        /// </summary>
        public void MarkerMove(int x, int y)
        {
            panelMarker.Location = new System.Drawing.Point(x, y);
            panelMarker.Refresh();
        }
        
        public void MarkerEnable(bool enable)
        {
            panelMarker.Visible = enable;
            panelMarker.BackColor = Color.Red;
        }

        void PtzPanel_RectangleSelected(Rectangle rectangle)
        {
            this.ptzPanel.ZoomToBox(rectangle);
        }
        #endregion
        #endregion

        #region Private

        #region Methods

        /// <summary>
        /// Centres a box the size of the system drag threshold on the press point. With a 4×4
        /// DragSize and a press at (100, 50), the box is (98, 48, 4, 4), so the pointer must reach
        /// x 102 or y 52, or go below 98 or 48, to count as outside.
        /// </summary>
        private void SetMouseDownBox(MouseEventArgs e)
        {
            Size dragSize = SystemInformation.DragSize;
            _mouseDownBox = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
        }

        private void CaptionBar_CaptionBarMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            SetMouseDownBox(e);

            FireCaptionBarMouseDown(this, e);
        }

        private void CaptionBar_CaptionBarMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            // Once a left-button drag leaves the box, the whole player becomes drag-and-drop data
            // and the move is not forwarded. The designer leaves caption bar dragging off.
            if (IsMouseOutsideMouseDownBox(e) && CaptionBar.AllowDragging)
            {
                // DoDragDrop does not return until the drop finishes or is cancelled.
                DoDragDrop(this, DragDropEffects.Move);
                return;
            }

            FireCaptionBarMouseMove(this, e);
        }

        private void CaptionBar_CaptionBarMouseUp(object sender, MouseEventArgs e)
        {
            // Clears the box for any button; the status bar version clears it only on a left
            // release.
            _mouseDownBox = Rectangle.Empty;

            FireCaptionBarMouseUp(this, e);
        }

        private void StatusBar_StatusBarMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            SetMouseDownBox(e);
            FireStatusBarMouseDown(this, e);
        }

        private void StatusBar_StatusBarMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            if (IsMouseOutsideMouseDownBox(e) && StatusBar.AllowDragging)
            {
                DoDragDrop(this, DragDropEffects.Move);
                return;
            }

            FireStatusBarMouseMove(this, e);
        }

        private void StatusBar_StatusBarMouseUp(object sender, MouseEventArgs e)
        {
            // Tested as a flag, so a release that includes the left button passes.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                return;
            }
            _mouseDownBox = Rectangle.Empty;
            FireStatusBarMouseUp(this, e);
        }

        private bool IsMouseOutsideMouseDownBox(MouseEventArgs e)
        {
            // An empty box means no press is being tracked, and the result is then false, never
            // "outside".
            return (_mouseDownBox != Rectangle.Empty && !_mouseDownBox.Contains(e.X, e.Y));
        }
        #endregion

        #region Events

        private void statusBar_StatusBarCheckBoxClicked()
        {
            FireStatusBarCheckBoxClicked(this);
        }

        private void DigitalPtz_Clicked()
        {
            FireDigitalPtzClicked(this);
        }

        private void VideoPlayer_MouseMove(object sender, MouseEventArgs e)
        {
            FireMouseMoved();
        }

        /// <summary>
        /// The error label covers the video panel when shown, so its mouse events are routed to the
        /// same player events the video would raise.
        /// </summary>
        private void labelErrorMsg_MouseUp(object sender, MouseEventArgs e)
        {
            FireVideoMouseUp(this, e);

            EnableAnimationHandler(e);
        }

        private void labelErrorMsg_MouseClick(object sender, MouseEventArgs e)
        {
            // Raises Clicked directly, without the Ctrl check OnAfterClick applies.
            FireClicked(this);
        }

        private void labelErrorMsg_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            FireDoubleClicked(this);
        }

        private void panelMiddle_Resize(object sender, EventArgs e)
        {
            CenterErrorMessage();
        }
        #endregion

        #region ErrorMessage
        /// <summary>
        /// Only a visible label is sized. The ErrorMessage setter calls this after changing
        /// visibility, so a newly shown label is fitted at once.
        /// </summary>
        private void CenterErrorMessage()
        {
            if (!labelErrorMsg.Visible)
            {
                return;
            }

            // Matching the PTZ panel's bounds makes the label cover exactly the video area left of
            // the splitter.
            labelErrorMsg.Location = new System.Drawing.Point(
                this.ptzPanel.Location.X,
                this.ptzPanel.Location.Y);
            labelErrorMsg.Size = this.ptzPanel.Size;
        }
        #endregion

        private void OnAfterClick()
        {
            // An exact comparison: Ctrl alone toggles the selection checkbox, while Ctrl+Shift or
            // no modifier raises a normal click.
            if (ModifierKeys == Keys.Control)
            {
                FireStatusBarCheckBoxClicked(this);
            }
            else
            {
                FireClicked(this);
            }
        }
        #endregion

        #region Posbox thread safa
        /// <summary>
        /// Fraction of the player's width given to the POS panel. It starts at a quarter and is
        /// updated whenever the splitter moves.
        /// </summary>
        float posPercent = (float)0.25;
        const int MIN_POS_WIDTH = 20; 
        #endregion
        private void Splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // With the player 463 px wide and the panel dragged to 150 px, this stores about
            // 0.324.
            this.posPercent = (float)this.panelPosText.Width / (float)this.Width;
        }

        private void VideoPlayer_Resize(object sender, EventArgs e)
        {
            if (!this.panelPosText.Visible)
            {
                return;
            }
            // At 463 px and the default 0.25 this gives 115 (the cast truncates 115.75). The floor
            // here is 5 px, while IsPosTextBoxVisible uses MIN_POS_WIDTH.
            int width = (int)(this.Width * this.posPercent);
            if (width <= 5)
            {
                width = 5;
            }
            this.panelPosText.Width = width;

        }
    }
}
