/*
 * Hosts a timeline made of a DiskAnalysisTimeLineScrollbar above three labels that show the
 * visible start time, the visible end time and a mouse time. The time range itself lives in the
 * scrollbar: this control reads it through pass-through properties and writes it through
 * SetMinMaxTimeRange, SetVisibleStartEndTime and the zoom methods. Zoom and scroll events from the
 * scrollbar are handled here, the labels are refreshed, and TimeLineZoomChanged or
 * TimeLineScrolled is re-raised to outside subscribers. Calling ZoomIn, ZoomOut or ZoomFit
 * directly raises no event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace FenvoBex.Hal
{
    public class DiskAnalysisTimeLine : UserControl
    {
        /// <summary>
        /// Zoom step counter read as a percentage: ZoomIn raises it up to a cap of 100, ZoomOut
        /// lowers it and wraps it back above zero, and ZoomFit resets it to 0.
        /// </summary>
        private double _zoomFactor;
        private DateTime _mouseTime;

        private IContainer components;
        private Panel panelTimeLine;
        private Panel panelBottom;
        private Label labelMouseTime;
        private Label labelVisibleEndTime;
        private Label labelVisibleStartTime;
        public DiskAnalysisTimeLineScrollbar timeLineScrollbar;
        public ToolTip toolTip;

        public DiskAnalysisTimeLine()
        {
            InitializeComponent();
        }

        public DateTime MouseTime
        {
            get { return _mouseTime; }
            set
            {
                _mouseTime = value;

                UpdateTimesDisplayed();
            }
        }

        /// <summary>
        /// The start and end labels keep their previous text while the visible range is empty or
        /// unset, whereas the mouse label is cleared whenever MouseTime is DateTime.MinValue.
        /// </summary>
        private void UpdateTimesDisplayed()
        {
            // Update the labels to show the visible range of the timeline
            if (VisibleStartTime != VisibleEndTime &&
                VisibleStartTime != DateTime.MinValue &&
                VisibleEndTime != DateTime.MinValue)
            {
                labelVisibleStartTime.Text = string.Format("{0} {1}",
                    VisibleStartTime.ToShortDateString(), VisibleStartTime.ToLongTimeString());
                labelVisibleEndTime.Text = string.Format("{0} {1}",
                    VisibleEndTime.ToShortDateString(), VisibleEndTime.ToLongTimeString());
            }

            if (_mouseTime > DateTime.MinValue)
                labelMouseTime.Text = string.Format("{0} {1}",
                    _mouseTime.ToShortDateString(), _mouseTime.ToLongTimeString());
            else
                labelMouseTime.Text = string.Empty;
        }

        /// <summary>
        /// Each scrollbar handler first brings the labels or the view up to date and only then
        /// re-raises the matching event, so subscribers see the new range.
        /// </summary>
        private void timeLineScrollbar_TimeLineScrolled()
        {
            UpdateTimesDisplayed();

            FireTimeLineScrolled();
        }

        private void timeLineScrollbar_TimeLineZoomIn()
        {
            ZoomIn();

            FireTimeLineZoomChanged();
        }

        private void timeLineScrollbar_TimeLineZoomOut()
        {
            ZoomOut();

            FireTimeLineZoomChanged();
        }

        public DateTime VisibleStartTime
        {
            get { return timeLineScrollbar.VisibleStartTime; }
        }

        public DateTime VisibleEndTime
        {
            get { return timeLineScrollbar.VisibleEndTime; }
        }

        public DateTime MinimumTime
        {
            get { return timeLineScrollbar.MinimumTime; }
        }

        public DateTime MaximumTime
        {
            get { return timeLineScrollbar.MaximumTime; }
        }

        public void SetMinMaxTimeRange(DateTime startTime, DateTime endTime)
        {
            timeLineScrollbar.SetMinMaxTimeRange(startTime, endTime);
        }

        public void SetVisibleStartEndTime(DateTime startTime, DateTime endTime)
        {
            timeLineScrollbar.SetVisibleStartEndTime(startTime, endTime);

            UpdateTimesDisplayed();
        }

        public void ZoomIn() // zoom in one notch
        {
            // Both times equal to DateTime.MinValue means no visible range has been set yet;
            // ZoomOut and ZoomFit open with the same guard.
            if (VisibleStartTime == VisibleEndTime && VisibleStartTime == DateTime.MinValue)
                return; // bail

            _zoomFactor++;

            if (_zoomFactor >= 100.0)
                _zoomFactor = 100.0;

            var range = VisibleEndTime.Subtract(VisibleStartTime);

            // Seconds trimmed from each end are half of factor percent of the current range: at
            // factor 1 on a 3600 s view, 1/100*3600/2 = 18, leaving 3564 s; the next notch at
            // factor 2 trims round(35.64) = 36.
            double zoomSeconds = Math.Round(_zoomFactor / 100.0 * range.TotalSeconds / 2.0, MidpointRounding.AwayFromZero);

            var endTime = VisibleEndTime.AddSeconds(-zoomSeconds);
            var startTime = VisibleStartTime.AddSeconds(zoomSeconds);
            var range2 = endTime.Subtract(startTime);

            // A step that would leave less than one minute is dropped without touching the view,
            // but the factor keeps its increment.
            if (range2.TotalMinutes < 1.0)
                return; // don't zoom beyond 1 minutes range...

            if (endTime >= MaximumTime)
                endTime = MaximumTime;

            if (startTime < MinimumTime)
                startTime = MinimumTime;

            timeLineScrollbar.SetVisibleStartEndTime(startTime, endTime);

            UpdateTimesDisplayed();
        }

        public void ZoomOut() // zoom out one notch
        {
            if (VisibleStartTime == VisibleEndTime && VisibleStartTime == DateTime.MinValue)
                return; // bail

            _zoomFactor--;

            // A factor that reaches zero or below is lifted by ten: 1 becomes 0 and then 10, while
            // 0 after ZoomFit becomes -1 and then 9.
            if (_zoomFactor <= 0.0)
                _zoomFactor = _zoomFactor + 10.0;

            var range = VisibleEndTime.Subtract(VisibleStartTime);

            double zoomSeconds = Math.Round(_zoomFactor / 100.0 * range.TotalSeconds / 2.0, MidpointRounding.AwayFromZero);

            // A view too short to yield a whole second of change still widens by 10 s on each
            // side.
            if (zoomSeconds == 0.0)
                zoomSeconds = 10.0;

            var endTime = VisibleEndTime.AddSeconds(zoomSeconds);
            var startTime = VisibleStartTime.AddSeconds(-zoomSeconds);

            // Each end is clamped on its own, so a view already at one limit grows only on the
            // other side.
            if (endTime >= MaximumTime)
                endTime = MaximumTime;

            if (startTime <= MinimumTime)
                startTime = MinimumTime;

            timeLineScrollbar.SetVisibleStartEndTime(startTime, endTime);

            UpdateTimesDisplayed();
        }

        /// <summary>
        /// Shows the whole minimum-to-maximum range and resets the zoom step; unlike the other
        /// setters it does not refresh the labels.
        /// </summary>
        public void ZoomFit()
        {
            if (VisibleStartTime == VisibleEndTime && VisibleStartTime == DateTime.MinValue)
                return; // bail

            _zoomFactor = 0.0;

            timeLineScrollbar.SetVisibleStartEndTime(MinimumTime, MaximumTime);
        }

        /// <summary>
        /// Both events share this parameterless signature, so they carry no arguments.
        /// </summary>
        public delegate void UniversalHandler();
        public event UniversalHandler TimeLineZoomChanged;

        private void FireTimeLineZoomChanged()
        {
            if (TimeLineZoomChanged == null)
                return;

            TimeLineZoomChanged();
        }

        public event UniversalHandler TimeLineScrolled;

        private void FireTimeLineScrolled()
        {
            if (TimeLineScrolled == null)
                return;

            TimeLineScrolled();
        }

        protected override void Dispose(bool disposing)
        {
            // The scrollbar is disposed together with the component container, and only on
            // explicit disposal when that container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
                timeLineScrollbar.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelTimeLine = new Panel();
            this.panelBottom = new Panel();
            this.labelMouseTime = new Label();
            this.labelVisibleEndTime = new Label();
            this.labelVisibleStartTime = new Label();
            this.toolTip = new ToolTip(this.components);
            this.timeLineScrollbar = new DiskAnalysisTimeLineScrollbar();
            this.panelTimeLine.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTimeLine
            // 
            this.panelTimeLine.BackColor = SystemColors.Control;
            this.panelTimeLine.Controls.Add(this.timeLineScrollbar);
            this.panelTimeLine.Dock = DockStyle.Top;
            this.panelTimeLine.Location = new Point(0, 0);
            this.panelTimeLine.Name = "panelTimeLine";
            this.panelTimeLine.Size = new Size(554, 17);
            this.panelTimeLine.TabIndex = 18;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelMouseTime);
            this.panelBottom.Controls.Add(this.labelVisibleEndTime);
            this.panelBottom.Controls.Add(this.labelVisibleStartTime);
            this.panelBottom.Dock = DockStyle.Fill;
            this.panelBottom.Location = new Point(0, 17);
            this.panelBottom.Margin = new Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new Padding(0, 5, 0, 0);
            this.panelBottom.Size = new Size(554, 34);
            this.panelBottom.TabIndex = 2;
            // 
            // labelMouseTime
            // 
            this.labelMouseTime.Dock = DockStyle.Fill;
            this.labelMouseTime.Location = new Point(150, 5);
            this.labelMouseTime.Name = "labelMouseTime";
            this.labelMouseTime.Size = new Size(254, 29);
            this.labelMouseTime.TabIndex = 2;
            this.labelMouseTime.Text = "Mouse Time";
            this.labelMouseTime.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelVisibleEndTime
            // 
            this.labelVisibleEndTime.Dock = DockStyle.Right;
            this.labelVisibleEndTime.Location = new Point(404, 5);
            this.labelVisibleEndTime.Name = "labelVisibleEndTime";
            this.labelVisibleEndTime.Size = new Size(150, 29);
            this.labelVisibleEndTime.TabIndex = 1;
            this.labelVisibleEndTime.Text = "End Time";
            this.labelVisibleEndTime.TextAlign = ContentAlignment.TopRight;
            // 
            // labelVisibleStartTime
            // 
            this.labelVisibleStartTime.Dock = DockStyle.Left;
            this.labelVisibleStartTime.Location = new Point(0, 5);
            this.labelVisibleStartTime.Name = "labelVisibleStartTime";
            this.labelVisibleStartTime.Size = new Size(150, 29);
            this.labelVisibleStartTime.TabIndex = 0;
            this.labelVisibleStartTime.Text = "Start Time";
            // 
            // timeLineScrollbar
            // 
            this.timeLineScrollbar.BackColor = Color.Transparent;
            this.timeLineScrollbar.Dock = DockStyle.Top;
            this.timeLineScrollbar.Location = new Point(0, 0);
            this.timeLineScrollbar.Margin = new Padding(0);
            this.timeLineScrollbar.Name = "timeLineScrollbar";
            this.timeLineScrollbar.Size = new Size(554, 18);
            this.timeLineScrollbar.TabIndex = 0;
            this.toolTip.SetToolTip(this.timeLineScrollbar, "Hold down the Ctrl button and use the scroll wheel on your mouse to zoom in and out.");
            this.timeLineScrollbar.TimeLineZoomIn += new DiskAnalysisTimeLineScrollbar.UniversalHandler(this.timeLineScrollbar_TimeLineZoomIn);
            this.timeLineScrollbar.TimeLineZoomOut += new DiskAnalysisTimeLineScrollbar.UniversalHandler(this.timeLineScrollbar_TimeLineZoomOut);
            this.timeLineScrollbar.TimeLineScrolled += new DiskAnalysisTimeLineScrollbar.UniversalHandler(this.timeLineScrollbar_TimeLineScrolled);
            // 
            // DiskAnalysisTimeLine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTimeLine);
            this.Margin = new Padding(0);
            this.Name = "DiskAnalysisTimeLine";
            this.Size = new Size(554, 51);
            this.panelTimeLine.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
