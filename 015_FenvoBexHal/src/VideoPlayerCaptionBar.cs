/*
 * Draws the strip along the top of a video tile: a camera title that fills the free width, plus
 * right-docked labels for four indicator letters, the video time and a close X. Setting DateTime,
 * DisplayMilliseconds or VideoIndicators stores the value and redraws the matching labels at once,
 * so the fields and the labels stay in step. Mouse down, move and up on the bar, the title or the
 * time label are raised again as the bar's own events, which lets a parent drag the tile. A click
 * on the X raises CaptionBarClosed, and tooltips are filled only when a ToolTip is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// The top bar of a video tile: camera title, video indicators (alarm, motion, video loss,
    /// event), video time and a close button. Mouse presses on the bar are passed on so the
    /// tile can be dragged.
    /// </summary>
    public class VideoPlayerCaptionBar : UserControl
    {
        /// <summary>
        /// MinValue is the marker UpdateVideoTime tests for, so the time label starts empty.
        /// </summary>
        private DateTime _dateTime = DateTime.MinValue;
        /// <summary>
        /// Flags value in which each set bit shows one letter. None hides all four.
        /// </summary>
        private VideoIndicator _videoIndicators = VideoIndicator.None;
        private bool _allowDragging = false;
        private bool _displayMilliseconds = false;
        private ToolTip _toolTip;

        private Label labelClose;
        private Label labelVideoTime;
        private Label labelEvents;
        private Label labelVdloss;
        private Label labelMotion;
        private Label labelAlarms;
        private Label labelCameraTitle;

        public delegate void UniversalHandler();
        public event UniversalHandler CaptionBarClosed;
        public event MouseEventHandler CaptionBarMouseDown;
        public event MouseEventHandler CaptionBarMouseMove;
        public event MouseEventHandler CaptionBarMouseUp;

        public VideoPlayerCaptionBar()
        {
            // Double buffering reduces flicker when the labels are redrawn.
            DoubleBuffered = true;

            InitializeComponent();
            // Must run after InitializeComponent creates the labels. With the default None it
            // hides the four letter labels, which are created visible.
            UpdateIndicators();
        }

        #region Properties
        public string CameraTitle
        {
            get { return labelCameraTitle.Text; }
            set { labelCameraTitle.Text = value; }
        }

        /// <summary>
        /// DateTime.MinValue shows no time.
        /// </summary>
        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                _dateTime = value;
                UpdateVideoTime();
            }
        }

        public bool DisplayMilliseconds
        {
            get { return _displayMilliseconds; }
            set
            {
                _displayMilliseconds = value;
                UpdateVideoTime();
            }
        }

        public bool IsVideoTimeVisible
        {
            get { return labelVideoTime.Visible; }
            set { labelVideoTime.Visible = value; }
        }

        public bool IsCloseButtonVisible
        {
            get { return labelClose.Visible; }
            set { labelClose.Visible = value; }
        }

        public VideoIndicator VideoIndicators
        {
            get { return _videoIndicators; }
            set
            {
                _videoIndicators = value;
                UpdateIndicators();
            }
        }

        // Allow dragging and dropping of the video player by its caption bar
        public bool AllowDragging
        {
            get { return _allowDragging; }
            set
            {
                _allowDragging = value;
                // The X label was given Cursors.Default directly, so it keeps the arrow whatever
                // cursor this sets.
                this.Cursor = value ? Cursors.Hand : Cursors.Default;
                labelCameraTitle.Cursor = this.Cursor;
            }
        }

        public ToolTip ToolTip
        {
            set
            {
                _toolTip = value;

                // Assigning null stores it and returns without clearing texts set by an earlier
                // tool tip.
                if (value == null)
                {
                    return;
                }

                LocalizeControls(value);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Texts are fetched by TextId only when a tool tip is assigned, so new texts appear only
        /// after ToolTip is set again.
        /// </summary>
        private void LocalizeControls(ToolTip toolTip)
        {
            toolTip.SetToolTip(labelClose, CoordinatorText.GetText(TextId.VideoPlayer_LabelCloseTooltip));
            toolTip.SetToolTip(labelCameraTitle, CoordinatorText.GetText(TextId.VideoPlayer_LabelCameraTitleTooltip));
            toolTip.SetToolTip(labelAlarms, CoordinatorText.GetText(TextId.VideoPlayer_LabelAlarmsTooltip));
            toolTip.SetToolTip(labelVdloss, CoordinatorText.GetText(TextId.VideoPlayer_LabelVdlossTooltip));
            toolTip.SetToolTip(labelEvents, CoordinatorText.GetText(TextId.VideoPlayer_LabelEventsTooltip));
            toolTip.SetToolTip(labelMotion, CoordinatorText.GetText(TextId.VideoPlayer_LabelMotionTooltip));
            toolTip.SetToolTip(labelVideoTime, CoordinatorText.GetText(TextId.VideoPlayer_LabelVideoTimeTooltip));
        }

        private void UpdateVideoTime()
        {
            // This check comes first, so DisplayMilliseconds has no effect while no time is set.
            if (_dateTime == DateTime.MinValue)
            {
                labelVideoTime.Text = string.Empty;
                return;
            }

            // Uses the current culture's short date and long time patterns. With milliseconds on,
            // a three-digit field is appended: in a culture whose long time is HH:mm:ss, 14:03:07
            // with 5 ms shows as 14:03:07.005.
            labelVideoTime.Text = _displayMilliseconds
                ? string.Format("{0} {1}.{2:000}", _dateTime.ToShortDateString(), _dateTime.ToLongTimeString(), _dateTime.Millisecond)
                : string.Format("{0} {1}", _dateTime.ToShortDateString(), _dateTime.ToLongTimeString());
        }

        private void UpdateIndicators()
        {
            // Each label tests only its own bit, so several can show at once. For example,
            // Alarms|Motion shows A and M and hides V and E.
            labelAlarms.Visible = (_videoIndicators & VideoIndicator.Alarms) != 0;
            labelMotion.Visible = (_videoIndicators & VideoIndicator.Motion) != 0;
            labelVdloss.Visible = (_videoIndicators & VideoIndicator.VideoLoss) != 0;
            labelEvents.Visible = (_videoIndicators & VideoIndicator.Event) != 0;
        }
        #endregion

        #region Event Handlers
        private void labelClose_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; the bar itself never hides or disposes
            // anything.
            if (CaptionBarClosed == null)
                return;

            CaptionBarClosed();
        }

        private void CaptionBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (CaptionBarMouseDown == null)
                return;

            // The sender is the bar, but e keeps coordinates relative to the control that was
            // pressed (title, time label or bar). A handler that needs a single frame must convert
            // them.
            CaptionBarMouseDown(this, e);
        }

        private void CaptionBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (CaptionBarMouseMove == null)
                return;

            CaptionBarMouseMove(this, e);
        }

        private void CaptionBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (CaptionBarMouseUp == null)
                return;

            CaptionBarMouseUp(this, e);
        }
        #endregion

        /// <summary>
        /// Used for every right-docked label, the X and the time label included. Each gets a new
        /// bold font built from the control's current Font.
        /// </summary>
        private Label CreateIndicatorLabel(string name, string text, Color color)
        {
            var label = new Label();
            label.AutoSize = true;
            label.Dock = DockStyle.Right;
            label.ForeColor = color;
            label.Font = new Font(this.Font, FontStyle.Bold);
            label.Name = name;
            label.Text = text;
            label.TextAlign = ContentAlignment.MiddleCenter;
            return label;
        }

        /// <summary>
        /// The Add order sets the layout, because the last control added docks first. From the
        /// right edge the row reads X, time, E, V, M, A, and the title fills the rest. The time
        /// label's font is set back to regular. The letter labels get no mouse handlers, so
        /// pressing on them starts no drag.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelClose = CreateIndicatorLabel("labelClose", "X", Color.Black);
            this.labelVideoTime = CreateIndicatorLabel("labelVideoTime", string.Empty, Color.Black);
            this.labelEvents = CreateIndicatorLabel("labelEvents", "E", Color.DarkOrange);
            this.labelVdloss = CreateIndicatorLabel("labelVdloss", "V", Color.Blue);
            this.labelMotion = CreateIndicatorLabel("labelMotion", "M", Color.Green);
            this.labelAlarms = CreateIndicatorLabel("labelAlarms", "A", Color.Red);
            this.labelCameraTitle = new Label();
            this.SuspendLayout();
            // 
            // labelClose
            // 
            this.labelClose.Cursor = Cursors.Default;
            this.labelClose.Click += new EventHandler(this.labelClose_Click);
            // 
            // labelVideoTime
            // 
            this.labelVideoTime.Font = this.Font;
            this.labelVideoTime.MouseDown += new MouseEventHandler(this.CaptionBar_MouseDown);
            this.labelVideoTime.MouseMove += new MouseEventHandler(this.CaptionBar_MouseMove);
            this.labelVideoTime.MouseUp += new MouseEventHandler(this.CaptionBar_MouseUp);
            // 
            // labelCameraTitle
            // 
            this.labelCameraTitle.AutoEllipsis = true;
            this.labelCameraTitle.Dock = DockStyle.Fill;
            this.labelCameraTitle.Name = "labelCameraTitle";
            this.labelCameraTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.labelCameraTitle.MouseDown += new MouseEventHandler(this.CaptionBar_MouseDown);
            this.labelCameraTitle.MouseMove += new MouseEventHandler(this.CaptionBar_MouseMove);
            this.labelCameraTitle.MouseUp += new MouseEventHandler(this.CaptionBar_MouseUp);
            // 
            // VideoPlayerCaptionBar
            // 
            this.Controls.Add(this.labelCameraTitle);
            this.Controls.Add(this.labelAlarms);
            this.Controls.Add(this.labelMotion);
            this.Controls.Add(this.labelVdloss);
            this.Controls.Add(this.labelEvents);
            this.Controls.Add(this.labelVideoTime);
            this.Controls.Add(this.labelClose);
            this.Name = "VideoPlayerCaptionBar";
            this.Size = new Size(463, 16);
            this.MouseDown += new MouseEventHandler(this.CaptionBar_MouseDown);
            this.MouseMove += new MouseEventHandler(this.CaptionBar_MouseMove);
            this.MouseUp += new MouseEventHandler(this.CaptionBar_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
