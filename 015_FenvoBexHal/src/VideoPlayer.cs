/*
 * Hosts a video tile in a user control. It declares the player's public events, each raised by a
 * private Fire method that returns quietly when no handler is attached. Its properties mostly pass
 * through to the caption bar, status bar, PTZ panel and POS text box. Selection colours the bars
 * and middle panel, and the error message is mirrored into the status bar and a full-size overlay
 * label that a one-minute one-shot timer can clear. Setting Video pushes the camera's title, type
 * and device into the bars when the video has a camera.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Drawing = System.Drawing;

namespace FenvoBex.Hal
{
    public partial class VideoPlayer : UserControl
    {
        #region Events
        #region CaptionBar
        #region Closed
        public delegate void UniversalHandler();

        /// <summary>
        /// Show reserves space for both bars. Hide collapses them. AutoHide collapses them but lets
        /// a left mouse-up on the video bring them back for ten seconds.
        /// </summary>
        public enum CaptionBarMode
        {
            Show,
            Hide,
            AutoHide
        };

        public delegate void VideoPlayerHandler(VideoPlayer videoPlayer);

        public delegate void VideoPlayerMouseEventHandler(VideoPlayer videoPlayer, MouseEventArgs e);

        public event VideoPlayerHandler Clicked;
        private void FireClicked(VideoPlayer videoPlayer)
        {
            if (Clicked == null)
            {
                return;
            }
            Clicked(videoPlayer);
        }

        public event VideoPlayerHandler Replay;
        private void FireReplay(VideoPlayer videoPlayer)
        {
            if (Replay == null)
            {
                return;
            }
            Replay(videoPlayer);
        }

        public event VideoPlayerHandler BookmarkAdd;
        private void FireBookmarkAdd(VideoPlayer videoPlayer)
        {
            if (BookmarkAdd == null)
            {
                return;
            }
            BookmarkAdd(videoPlayer);
        }

        public event VideoPlayerHandler Closed;
        private void FireClosed(VideoPlayer videoPlayer)
        {
            if (Closed == null)
            {
                return;
            }
            Closed(videoPlayer);
        }

        public event VideoPlayerHandler DoubleClicked;
        private void FireDoubleClicked(VideoPlayer videoPlayer)
        {
            if (DoubleClicked == null)
            {
                return;
            }
            DoubleClicked(videoPlayer);
        }

        public event VideoPlayerHandler StatusBarCheckBoxClicked;
        private void FireStatusBarCheckBoxClicked(VideoPlayer videoPlayer)
        {
            if (StatusBarCheckBoxClicked == null)
            {
                return;
            }
            StatusBarCheckBoxClicked(videoPlayer);
        }

        public event VideoPlayerHandler DigitalPtzClicked;

        /// <summary>
        /// The status bar's digital PTZ flag is synced from the PTZ panel before the null check, so
        /// the indicator updates even when no one listens.
        /// </summary>
        private void FireDigitalPtzClicked(VideoPlayer videoPlayer)
        {
            this.StatusBar.IsDigitalPtz = this.ptzPanel.IsDigitalPtz;
            if (this.DigitalPtzClicked == null)
            {
                return;
            }
            this.DigitalPtzClicked(videoPlayer);
        }

        public event VideoPlayerMouseEventHandler CaptionBarMouseDown;
        private void FireCaptionBarMouseDown(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (CaptionBarMouseDown == null)
            {
                return;
            }
            CaptionBarMouseDown(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler CaptionBarMouseMove;
        private void FireCaptionBarMouseMove(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (CaptionBarMouseMove == null)
            {
                return;
            }
            CaptionBarMouseMove(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler CaptionBarMouseUp;
        private void FireCaptionBarMouseUp(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (CaptionBarMouseUp == null)
            {
                return;
            }
            CaptionBarMouseUp(videoPlayer, e);
        }
        #endregion
        #endregion

        #region StatusBar
        public event VideoPlayerMouseEventHandler StatusBarMouseDown;
        private void FireStatusBarMouseDown(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (StatusBarMouseDown == null)
            {
                return;
            }
            StatusBarMouseDown(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler StatusBarMouseMove;
        private void FireStatusBarMouseMove(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (StatusBarMouseMove == null)
            {
                return;
            }
            StatusBarMouseMove(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler StatusBarMouseUp;
        private void FireStatusBarMouseUp(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (StatusBarMouseUp == null)
            {
                return;
            }
            StatusBarMouseUp(videoPlayer, e);
        }
        #endregion
        
        #region Video
        public event VideoPlayerMouseEventHandler VideoMouseDown;
        private void FireVideoMouseDown(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (VideoMouseDown == null)
            {
                return;
            }
            VideoMouseDown(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler VideoMouseMove;
        private void FireVideoMouseMove(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (VideoMouseMove == null)
            {
                return;
            }
            VideoMouseMove(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler VideoMouseUp;
        private void FireVideoMouseUp(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (VideoMouseUp == null)
            {
                return;
            }
            VideoMouseUp(videoPlayer, e);
        }

        public event VideoPlayerMouseEventHandler VideoMouseWheel;
        private void FireVideoMouseWheel(VideoPlayer videoPlayer, MouseEventArgs e)
        {
            if (VideoMouseWheel == null)
            {
                return;
            }
            VideoMouseWheel(videoPlayer, e);
        }
        #endregion

        /// <summary>
        /// Parameterless, and raised both from video panel moves and from moves over the control
        /// itself.
        /// </summary>
        public event UniversalHandler MouseMoved;
        private void FireMouseMoved()
        {
            if (MouseMoved == null)
            {
                return;
            }
            MouseMoved();
        }
        #endregion

        #region Fields
        /// <summary>
        /// Pixel height of each bar when shown; the animation shrinks from this value to 0.
        /// </summary>
        private const int CaptionBarDefaultSize = 16;
        /// <summary>
        /// Milliseconds, that is 10 s, a bar stays visible before auto-hide starts shrinking it.
        /// </summary>
        private const int AnimationDefaultTime = 10000;

        /// <summary>
        /// Null when no timeout is pending. A new timer is created each time the timeout is
        /// enabled.
        /// </summary>
        private Timer _timerErrorMessageClear;
        
        private CaptionBarMode _captionBarDisplayMode;

        private Timer _animationTimer;

        private Video _video;

        private Drawing.Color _borderColorSelected = Drawing.SystemColors.ActiveCaption;
        private Drawing.Color _borderColorUnselected = Drawing.SystemColors.InactiveCaption;

        /// <summary>
        /// Empty until a press is recorded; IsMouseOutsideMouseDownBox treats empty as "not
        /// dragging".
        /// </summary>
        private Drawing.Rectangle _mouseDownBox = Drawing.Rectangle.Empty;
        #endregion

        #region Properties

        #region PtzPanel
        public Control DrawingSurface
        {
            get
            {
                return this.ptzPanel.DrawingSurface;
            }
        }

        public Drawing.Size OriginalTileRect
        {
            get
            {
                return this.ptzPanel.OriginalTileRect;
            }
        }

        public bool IsDigitalPtz
        {
            get
            {
                return this.ptzPanel.IsDigitalPtz;
            }
        }
        #endregion
        
        /// <summary>
        /// Splitter and POS panel are always shown or hidden together.
        /// </summary>
        public bool IsPosTextBoxVisible
        {
            get
            {
                return this.panelPosText.Visible;
            }

            set
            {
                this.splitter1.Visible  = value;
                this.panelPosText.Visible = value;
                if (value)
                {
                    // On showing, the width is recomputed from the stored fraction with a 20 px
                    // floor. At 60 px wide and 0.25 that gives 15, which is raised to 20.
                    int pos = (int)(this.Width * this.posPercent);
                    if (pos <= MIN_POS_WIDTH)
                    {
                        pos = MIN_POS_WIDTH;
                    }
                    this.panelPosText.Width = pos;
                }
            }
        }

        #region StatusBar
        public bool IsStatusBarVisible
        {
            get
            {
                return StatusBar.Visible;
            }

            set
            {
                StatusBar.Visible = value;
            }
        }
        #endregion

        #region CaptionBar

        public bool IsCaptionBarVisible
        {
            get
            {
                return CaptionBar.Visible;
            }
            set
            {
                CaptionBar.Visible = value;
            }
        }

        public bool IsVideoTimeVisible
        {
            get
            {
                return CaptionBar.IsVideoTimeVisible;
            }
            set
            {
                CaptionBar.IsVideoTimeVisible = value;
            }
        }
        #endregion

        #region ErrorMessage/MessageTimer
        /// <summary>
        /// Reads back from the status bar, which holds the single stored copy.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return StatusBar.ErrorMessage;
            }
            set
            {
                StatusBar.ErrorMessage = value;
                
                labelErrorMsg.Text = value;
                // A null or empty message hides the overlay label; any text shows it over the
                // video.
                labelErrorMsg.Visible = !string.IsNullOrEmpty(value);
                
                // Called after visibility changes so a newly shown label is fitted to the video
                // area.
                CenterErrorMessage();
            }
        }

        /// <summary>
        /// Write-only. Each assignment drops any pending timeout; true then starts a fresh
        /// one-minute countdown, so repeated true values postpone the clear.
        /// </summary>
        public bool ErrorMessageTimeoutEnabled
        {
            set
            {
                // make sure to nuke any existing timer
                StopErrorMessageClearTimer();

                // reset the error message timer
                if (value)
                {
                    ResetAndStartErrorMessageClearTimer();
                }
            }
        }

        /// <summary>
        /// Each call builds a new timer, subscribes the tick handler and starts it. Callers stop
        /// the previous one first.
        /// </summary>
        private void ResetAndStartErrorMessageClearTimer()
        {
            this._timerErrorMessageClear = new Timer();

            // now hard coded to 1 minute
            this._timerErrorMessageClear.Interval = (int)TimeSpan.FromMinutes(1).TotalMilliseconds;

            this._timerErrorMessageClear.Tick += new EventHandler(TimerErrorMessageClear_Tick);

            this._timerErrorMessageClear.Enabled = true;
            this._timerErrorMessageClear.Start();
        }

        /// <summary>
        /// Safe to call with no timer pending. Dropping the reference is what marks the timeout as
        /// finished.
        /// </summary>
        private void StopErrorMessageClearTimer()
        {
            if (null == this._timerErrorMessageClear)
            {
                return;
            }

            this._timerErrorMessageClear.Stop();
            this._timerErrorMessageClear.Enabled = false;
            this._timerErrorMessageClear = null;
        }

        private void TimerErrorMessageClear_Tick(object sender, EventArgs e)
        {
            // One-shot: the finally stops the timer even if the ErrorMessage setter throws, so the
            // clear never repeats.
            try
            {
                // time to clear out the string
                this.ErrorMessage = string.Empty;
            }
            finally
            {
                StopErrorMessageClearTimer();
            }
        }

        #endregion

        #region Border
        public bool IsSelected
        {
            get
            {
                return this.StatusBar.IsSelected;
            }

            // The three surfaces get the same colour. StatusBar.IsSelected also stops the
            // auto-hide tick from shrinking the bars.
            set
            {
                this.StatusBar.BackColor = value ? _borderColorSelected : _borderColorUnselected;
                this.CaptionBar.BackColor = value ? _borderColorSelected : _borderColorUnselected;
                this.StatusBar.IsSelected = value;
                this.panelMiddle.BackColor = (value) ? this._borderColorSelected : this._borderColorUnselected;
            }
        }

        public bool ShowMotionCursor
        {
            get
            {
                // True only while the PTZ panel shows exactly the NoMove2D cursor this setter
                // assigns.
                return ptzPanel.Cursor == Cursors.NoMove2D;
            }
            set
            {
                ptzPanel.Cursor = value ? Cursors.NoMove2D : Cursors.Default;
            }
        }

        public Color BorderColorSelected
        {
            get { return _borderColorSelected; }
            set
            {
                _borderColorSelected = value;

                // Re-assigning the current selection repaints the bars and middle panel with the
                // new colour.
                this.IsSelected = this.IsSelected;
            }
        }

        public Color BorderColorUnselected
        {
            get { return _borderColorUnselected; }
            set
            {
                _borderColorUnselected = value;

                this.IsSelected = this.IsSelected;
            }
        }
        #endregion
        
        #region Video
        #region CaptionBar
        public string CameraTitle
        {
            get
            {
                return CaptionBar.CameraTitle;
            }

            set
            {
                CaptionBar.CameraTitle = value;
            }
        }
        #endregion

        public DateTime DateTime
        {
            get
            {
                return CaptionBar.DateTime;
            }

            set
            {
                CaptionBar.DateTime = value;
            }
        }

        public string PosText
        {
            get
            {
                return textBoxPosText.Text;
            }

            // Appends rather than replaces: setting "A" then "B" leaves the getter returning "AB".
            // PosTextClear empties it.
            set
            {
                textBoxPosText.AppendText(value);
            }
        }

        public void PosTextClear()
        {
            textBoxPosText.Text = "";
        }

        /// <summary>
        /// Expects Video, its Camera and the camera's Device to be non-null. The Video setter
        /// checks the first two before calling it.
        /// </summary>
        public void CameraUpdate()
        {
            this.CaptionBar.CameraTitle = this._video.Camera.Title;
            // A CameraView is flagged as fisheye. Any other camera sets the dome flag from its
            // PtzEnabled value.
            if (this._video.Camera is CameraView)
            {
                this.StatusBar.IsFishEye = true;
            }
            else
            {
                this.StatusBar.IsDomeCamera = this.Video.Camera.PtzEnabled;
            }
            this.StatusBar.DeviceTitle = this._video.Camera.Device.Title;
            this.StatusBar.Refresh();
        }

        public VideoIndicator VideoIndicators
        {
            get
            {
                return this.CaptionBar.VideoIndicators;
            }
            set
            {
                this.CaptionBar.VideoIndicators = value;
            }
        }

        /// <summary>
        /// The 1 px padding lets the control's own background show as a frame around the inner
        /// panel. Padding.All reads -1 when the four sides differ, which reports no border.
        /// </summary>
        public bool ShowBorder
        {
            get
            {
                return this.Padding.All > 0;
            }
            set
            {
                if (value)
                {
                    this.BackColor = BorderColorSelected;
                    this.Padding = new Padding(1);
                }
                else
                {
                    this.BackColor = Color.Black;
                    this.Padding = new Padding(0);
                }
            }
        }
        #endregion
        #endregion

        #region Public

        #region Properties

        #region Video
        [Browsable(false)]
        public Video Video
        {
            get
            {
                return _video;
            }
            // The status bar always receives the new value, including null. The PTZ panel and the
            // bars' camera details are updated only when there is a video with a camera.
            set
            {
                _video = value;

                this.StatusBar.Video = _video;

                if (_video == null)
                {
                    return;
                }
 
                // Ignore events in configuration studio
                if (_video.Camera == null)
                {
                    return;
                }

                ptzPanel.Video = _video;
                this.CameraUpdate();

                CaptionBar.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// Controls the status bar's bookmark label.
        /// </summary>
        public bool EnableLicenseFeature
        {
            get
            {
                return StatusBar.labelBookmark.Enabled;
            }
            set
            {
                StatusBar.labelBookmark.Enabled = value;
            }
        }
        #endregion

        public ToolTip ToolTip
        {
            get
            {
                return toolTip;
            }

            // Also pushed to both bars from OnParentChanged, so a replaced tooltip reaches them
            // even before re-parenting.
            set
            {
                toolTip = value;
                CaptionBar.ToolTip = toolTip;
                StatusBar.ToolTip = toolTip;
            }
        }

        public void UpdateVideoState()
        {
            StatusBar.UpdateVideoState();
        }

        /// <summary>
        /// Same effect as setting DateTime; the caption bar holds the only copy of the time.
        /// </summary>
        public void UpdateVideoTime(DateTime time)
        {
            CaptionBar.DateTime = time;
        }
        #endregion
    }
}
