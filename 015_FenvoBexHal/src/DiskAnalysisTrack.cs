/*
 * A UserControl row for one track: a check box, a title label and a clip panel that draws the
 * track's clips over a time range. Clip lists, ranges and pixel-to-time conversion are all handed
 * to the clip panel, and this control keeps only the track number. Mouse movement, entry, exit and
 * double clicks on the panel become this control's own events. They pass this track and, for
 * movement and double clicks, the time under the pointer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenvoBex.Hal {
    public partial class DiskAnalysisTrack  : UserControl {
        #region Attributes
        /// <summary>
        /// Set only by the parameterised constructor; stays 0 when the parameterless one is used.
        /// </summary>
        private int _trackNumber;
        #endregion

        #region Properties
        public int TrackNumber { 
            get { return _trackNumber; } 
        }

        public DateTime VisibleStartTime {
            get { return diskAnalysisTrackClipPanel.VisibleStartTime; } 
        }

        public DateTime VisibleEndTime {
            get { return diskAnalysisTrackClipPanel.VisibleEndTime; }
        }

        public bool IsChecked {
            get { return checkBoxTrackName.Checked; }
        }

        /// <summary>
        /// Hiding these left-docked controls lets the clip panel, docked Fill, take the freed
        /// width.
        /// </summary>
        public bool IsCheckBoxVisible {
            get { return checkBoxTrackName.Visible; } 
            set { checkBoxTrackName.Visible = value; } 
        }

        public bool IsTrackNameVisible {
            get { return labelTrackName.Visible; }
            set { labelTrackName.Visible = value; } 
        }
        #endregion

        #region Public Methods
        public List<TrackClip> TrackClipsGet() {
            return diskAnalysisTrackClipPanel.TrackClipsGet();
        }

        public void TrackClipsSet(List<TrackClip> clips) {
            diskAnalysisTrackClipPanel.TrackClipsSet(clips);
        }

        /// <summary>
        /// Appends to the list the panel returns from TrackClipsGet; no other panel method is
        /// called afterwards.
        /// </summary>
        public void TrackClipsAdd(List<TrackClip> clips) {
            diskAnalysisTrackClipPanel.TrackClipsGet().AddRange(clips);
        }
        #endregion

        #region Constructor
        public DiskAnalysisTrack() {
            InitializeComponent();

            // Replaces the tooltip text set in InitializeComponent with the localized one, so
            // InitializeComponent must run first.
            toolTip.SetToolTip(checkBoxTrackName, CoordinatorText.GetText(TextId.DialogDiskAnalysisTrackTooltipSyncPlayBack));
        }

        /// <summary>
        /// this() runs first, so the designer controls exist before the panel is configured. The
        /// visible range starts out equal to the full range passed in.
        /// </summary>
        public DiskAnalysisTrack(int trackNumber, string trackTitle, DateTime startTime, DateTime endTime, List<TrackClip> clips) : this() {
            _trackNumber = trackNumber;
            labelTrackName.Text = trackTitle;
            diskAnalysisTrackClipPanel.SetRange(startTime, endTime);
            diskAnalysisTrackClipPanel.TrackClipsSet(clips);
            diskAnalysisTrackClipPanel.SetVisibleRange(startTime, endTime);
        }
        #endregion

        #region Public Methods
        public void SetVisibleRange(DateTime startTime, DateTime endTime) {
            diskAnalysisTrackClipPanel.SetVisibleRange(startTime, endTime);
        }

        public void ClearVisibleTracks()
        {
            diskAnalysisTrackClipPanel.ClearVisibleTracks();
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// The X coordinate is relative to the panel, since the panel raises the event, and is
        /// turned into a time before the event fires.
        /// </summary>
        private void panelClips_MouseMove(object sender, MouseEventArgs e) {
            var time = GetTimeFromTrack(e.Location.X, VisibleStartTime, VisibleEndTime);
            FireTrackMouseMove(time);
        }

        private void panelClips_MouseEnter(object sender, EventArgs e) {
            FireTrackMouseEnter();
        }

        private void panelClips_MouseLeave(object sender, EventArgs e) {
            FireTrackMouseLeave();
        }

        private void panelClips_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var time = GetTimeFromTrack(e.Location.X, VisibleStartTime, VisibleEndTime);
            FireTrackDoubleClicked(time);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The panel does the conversion from xPos alone.
        /// </summary>
        private DateTime GetTimeFromTrack(int xPos, DateTime startTime, DateTime endTime) {
            return diskAnalysisTrackClipPanel.GetTimeFromTrack(xPos);
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Handlers receive the sending track, so one handler can serve many tracks.
        /// </summary>
        public delegate void DiskAnalysisTrackHandler(DiskAnalysisTrack track);
        public delegate void DiskAnalysisTrackTimeHandler(DiskAnalysisTrack track, DateTime time);

        public event DiskAnalysisTrackTimeHandler TrackDoubleClicked;

        /// <summary>
        /// Each Fire method returns early when no handler is attached, because invoking a null
        /// event delegate throws NullReferenceException.
        /// </summary>
        private void FireTrackDoubleClicked(DateTime time) {
            if (TrackDoubleClicked == null)
                return;

            TrackDoubleClicked(this, time);
        }

        public event DiskAnalysisTrackTimeHandler TrackMouseMove;

        private void FireTrackMouseMove(DateTime time) {
            if (TrackMouseMove == null)
                return;

            TrackMouseMove(this, time);
        }

        public event DiskAnalysisTrackHandler TrackMouseEnter;

        private void FireTrackMouseEnter() {
            if (TrackMouseEnter == null)
                return;

            TrackMouseEnter(this);
        }

        public event DiskAnalysisTrackHandler TrackMouseLeave;

        private void FireTrackMouseLeave() {
            if (TrackMouseLeave == null)
                return;

            TrackMouseLeave(this);
        }
        #endregion
    }
}
