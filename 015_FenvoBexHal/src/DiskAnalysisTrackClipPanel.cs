using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Draws the clips of one disk-analysis track over the visible time window. Time gaps are
    /// taken out of the time scale (TrackClip.GetCompressedTime / ComputeBar), and clips are drawn
    /// in ClipPriority order so the more important ones end up on top.
    /// </summary>
    public class DiskAnalysisTrackClipPanel : Panel
    {
        private List<TrackClip> _clips = new List<TrackClip>();
        private DateTime _startTime = DateTime.MinValue;
        private DateTime _endTime = DateTime.MinValue;
        private DateTime _visibleStartTime = DateTime.MinValue;
        private DateTime _visibleEndTime = DateTime.MinValue;

        public DiskAnalysisTrackClipPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public DateTime VisibleStartTime
        {
            get { return _visibleStartTime; }
        }

        public DateTime VisibleEndTime
        {
            get { return _visibleEndTime; }
        }

        /// <summary>
        /// Returns the panel's own list, so adding to it adds clips to the track.
        /// </summary>
        public List<TrackClip> TrackClipsGet()
        {
            return _clips;
        }

        public void TrackClipsSet(List<TrackClip> clips)
        {
            _clips = clips ?? new List<TrackClip>();
            Invalidate();
        }

        public void SetRange(DateTime startTime, DateTime endTime)
        {
            _startTime = startTime;
            _endTime = endTime;
        }

        public void SetVisibleRange(DateTime startTime, DateTime endTime)
        {
            _visibleStartTime = startTime;
            _visibleEndTime = endTime;
            Invalidate();
        }

        /// <summary>
        /// Removes every clip from the track.
        /// </summary>
        public void ClearVisibleTracks()
        {
            _clips.Clear();
            Invalidate();
        }

        /// <summary>
        /// The time at pixel xPos of the visible window, with the time gaps left of xPos counted
        /// at their real length. Returns DateTime.MinValue when no window is set.
        /// </summary>
        public DateTime GetTimeFromTrack(int xPos)
        {
            if (_visibleEndTime <= _visibleStartTime || Width <= 0)
                return DateTime.MinValue;

            var totalCompressed = GetTotalCompressedTime();
            var span = (_visibleEndTime - _visibleStartTime).TotalSeconds;
            if (span > totalCompressed)
                span -= totalCompressed;

            var time = _visibleStartTime.AddSeconds(Math.Max(0, xPos) * span / Width);

            // Every gap that starts before the point pushes it later by the gap's hidden time.
            foreach (var clip in SortedByStart())
            {
                if (clip.ClipType != TrackClipType.TimeGap || clip.StartTime > time)
                    continue;

                time = time.AddSeconds(clip.GetCompressedTime(_visibleStartTime, _visibleEndTime, Width));
            }

            return time > _visibleEndTime ? _visibleEndTime : time;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_visibleEndTime <= _visibleStartTime)
                return;

            var totalCompressed = GetTotalCompressedTime();
            var compressedBefore = new Dictionary<TrackClip, double>();
            var compressed = 0.0;
            foreach (var clip in SortedByStart())
            {
                compressedBefore[clip] = compressed;
                compressed += clip.GetCompressedTime(_visibleStartTime, _visibleEndTime, Width);
            }

            var byPriority = new List<TrackClip>(_clips);
            byPriority.Sort((a, b) => a.ClipPriority.CompareTo(b.ClipPriority));

            foreach (var clip in byPriority)
            {
                if (clip.EndTime < _visibleStartTime || clip.StartTime > _visibleEndTime)
                    continue;

                clip.ComputeBar(_visibleStartTime, _visibleEndTime, Width, compressedBefore[clip], totalCompressed);
                clip.Draw(e.Graphics, Height);
            }
        }

        private double GetTotalCompressedTime()
        {
            var total = 0.0;
            foreach (var clip in _clips)
                total += clip.GetCompressedTime(_visibleStartTime, _visibleEndTime, Width);
            return total;
        }

        private List<TrackClip> SortedByStart()
        {
            var sorted = new List<TrackClip>(_clips);
            sorted.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
            return sorted;
        }
    }
}
