/*
 * Maps a time range onto a horizontal scrollbar counted in whole seconds, with the thumb sized to
 * the visible window. The owner calls SetMinMaxTimeRange before SetVisibleStartEndTime, because
 * the window is clamped against the current bounds. Both methods rebuild the scrollbar through
 * UpdateScrollBar. A user scroll moves the window and keeps its length, and the events carry no
 * data, so handlers read the Visible properties or set a new window themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Scrollbar of the disk-analysis timeline. Its range is MinimumTime..MaximumTime and its
    /// thumb is the visible window, counted in seconds. Scrolling moves the window and raises
    /// TimeLineScrolled; the mouse wheel with Ctrl held raises TimeLineZoomIn (wheel forward) or
    /// TimeLineZoomOut (wheel back), and the timeline then sets the new window.
    /// </summary>
    public class DiskAnalysisTimeLineScrollbar : UserControl
    {
        /// <summary>
        /// All four times start at DateTime.MinValue, which gives a zero range and leaves the
        /// scrollbar disabled until the owner sets them.
        /// </summary>
        private DateTime _minimumTime = DateTime.MinValue;
        private DateTime _maximumTime = DateTime.MinValue;
        private DateTime _visibleStartTime = DateTime.MinValue;
        private DateTime _visibleEndTime = DateTime.MinValue;

        private HScrollBar scrollBar;

        public delegate void UniversalHandler();
        public event UniversalHandler TimeLineZoomIn;
        public event UniversalHandler TimeLineZoomOut;
        public event UniversalHandler TimeLineScrolled;

        public DiskAnalysisTimeLineScrollbar()
        {
            InitializeComponent();
        }

        #region Properties
        public DateTime MinimumTime
        {
            get { return _minimumTime; }
        }

        public DateTime MaximumTime
        {
            get { return _maximumTime; }
        }

        public DateTime VisibleStartTime
        {
            get { return _visibleStartTime; }
        }

        public DateTime VisibleEndTime
        {
            get { return _visibleEndTime; }
        }
        #endregion

        #region Public Methods
        public void SetMinMaxTimeRange(DateTime startTime, DateTime endTime)
        {
            _minimumTime = startTime;
            _maximumTime = endTime;

            UpdateScrollBar();
        }

        /// <summary>
        /// The window is kept inside the minimum and maximum times.
        /// </summary>
        public void SetVisibleStartEndTime(DateTime startTime, DateTime endTime)
        {
            if (startTime < _minimumTime)
                startTime = _minimumTime;

            if (endTime > _maximumTime)
                endTime = _maximumTime;

            _visibleStartTime = startTime;
            _visibleEndTime = endTime;

            UpdateScrollBar();
        }
        #endregion

        #region Private Methods
        private void UpdateScrollBar()
        {
            // Durations are truncated to whole seconds. For example, a 3600 s range showing 600 s
            // from 1200 s in gives Maximum 3600, LargeChange 600, SmallChange 60 and Value 1200,
            // and the bar is enabled because 3600 > 600.
            var totalSeconds = (int)Math.Max(0, (_maximumTime - _minimumTime).TotalSeconds);
            var visibleSeconds = (int)Math.Max(1, (_visibleEndTime - _visibleStartTime).TotalSeconds);
            var offsetSeconds = (int)Math.Max(0, (_visibleStartTime - _minimumTime).TotalSeconds);

            scrollBar.Minimum = 0;
            scrollBar.Maximum = Math.Max(totalSeconds, 1);
            // visibleSeconds is at least 1 and LargeChange is capped at Maximum, so it always lies
            // between 1 and Maximum.
            scrollBar.LargeChange = Math.Min(visibleSeconds, scrollBar.Maximum);
            scrollBar.SmallChange = Math.Max(1, scrollBar.LargeChange / 10);
            // The highest value a user can scroll to is Maximum - LargeChange + 1. Clamping to it
            // also keeps Value within Minimum..Maximum, since setting it outside that range
            // throws.
            scrollBar.Value = Math.Min(offsetSeconds, scrollBar.Maximum - scrollBar.LargeChange + 1);
            scrollBar.Enabled = totalSeconds > visibleSeconds;
        }
        #endregion

        #region Event Handlers
        private void scrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The window keeps its length and is pushed back when it would pass the maximum. For
            // example, with a 600 s window in a 3600 s range, NewValue 3001 gives 3000..3600.
            var range = _visibleEndTime - _visibleStartTime;

            _visibleStartTime = _minimumTime.AddSeconds(e.NewValue);
            _visibleEndTime = _visibleStartTime + range;

            if (_visibleEndTime > _maximumTime)
            {
                _visibleEndTime = _maximumTime;
                _visibleStartTime = _maximumTime - range;
            }

            // The event is raised after the window is updated, so handlers read the new
            // VisibleStartTime and VisibleEndTime.
            if (TimeLineScrolled == null)
                return;

            TimeLineScrolled();
        }

        private void scrollBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only Ctrl + wheel zooms, as the timeline's tooltip tells the user.
            if ((ModifierKeys & Keys.Control) != Keys.Control)
                return;

            // A zero delta raises neither event.
            if (e.Delta > 0)
            {
                if (TimeLineZoomIn != null)
                    TimeLineZoomIn();
            }
            else if (e.Delta < 0)
            {
                if (TimeLineZoomOut != null)
                    TimeLineZoomOut();
            }
        }
        #endregion

        /// <summary>
        /// The wheel handler is attached to both the scrollbar and this control, so Ctrl + wheel
        /// zooms over either.
        /// </summary>
        private void InitializeComponent()
        {
            this.scrollBar = new HScrollBar();
            this.SuspendLayout();
            // 
            // scrollBar
            // 
            this.scrollBar.Dock = DockStyle.Fill;
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.Scroll += new ScrollEventHandler(this.scrollBar_Scroll);
            this.scrollBar.MouseWheel += new MouseEventHandler(this.scrollBar_MouseWheel);
            // 
            // DiskAnalysisTimeLineScrollbar
            // 
            this.Controls.Add(this.scrollBar);
            this.Name = "DiskAnalysisTimeLineScrollbar";
            this.Size = new Size(554, 18);
            this.MouseWheel += new MouseEventHandler(this.scrollBar_MouseWheel);
            this.ResumeLayout(false);
        }
    }
}
