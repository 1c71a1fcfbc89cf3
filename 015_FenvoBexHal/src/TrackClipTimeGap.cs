/*
 * Models a gap in a track's time as a clip drawn as a gray, zigzag-hatched bar of fixed width,
 * whatever the gap's length. GetCompressedTime reports how many seconds of the gap fall inside a
 * track window. ComputeBar places the bar by shifting its start back by the visibleCompressedTime
 * it is given, and Draw then fills the resulting rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenvoBex.Hal
{
    class TrackClipTimeGap : TrackClip
    {
        public TrackClipTimeGap(DateTime startTime, DateTime endTime)
        {
            this.StartTime = startTime;
            this.EndTime = endTime;

            this.Color = Color.Gray;
            this.ColorBackground = Color.WhiteSmoke;
            this.ClipType = TrackClipType.TimeGap;

            this.HatchStyle = HatchStyle.ZigZag;
        }

        /// <summary>
        /// Pixel width of every gap bar, independent of the gap's duration.
        /// </summary>
        private const int CompressedClipLength = 5;

        public override double GetCompressedTime(DateTime trackStart, DateTime trackEnd, int trackLength)
        {
            var myTimeSpan = EndTime - StartTime;

            var compressedTime = 0.0;

            // Seconds of the gap inside the window: for a 10:00–11:00 track, a 09:50–10:05 gap
            // gives 300 s, a gap wholly inside gives its full span, and a gap outside gives 0; a
            // gap covering both ends takes this first branch.
            if (StartTime < trackStart && EndTime > trackStart)
                compressedTime = (EndTime - trackStart).TotalSeconds;

            else if (StartTime >= trackStart && EndTime <= trackEnd)
                compressedTime = myTimeSpan.TotalSeconds;

            else if (StartTime < trackEnd && EndTime > trackEnd)
                compressedTime = (trackEnd - StartTime).TotalSeconds;

            return compressedTime;
        }

        public override void ComputeBar(DateTime trackStart, DateTime trackEnd, int trackLength, double visibleCompressedTime, double totalVisibleCompressedTime)
        {
            // Zero coordinates make Draw skip the clip when the track span is not positive.
            StartX = EndX = 0; // Init to zero

            var trackTimeSpan = trackEnd.Subtract(trackStart);
            if (trackTimeSpan.TotalSeconds <= 0.0)
                return;

            var compressedTime = 0.0;

            // The track end passed to GetX is pulled in by totalVisibleCompressedTime only when
            // the track lasts longer than that total; otherwise no shift applies.
            if (trackTimeSpan.TotalSeconds > totalVisibleCompressedTime)
                compressedTime = totalVisibleCompressedTime;

            // Now compute the start and end X-coordinates of the bar
            StartX = GetX(StartTime.AddSeconds(-visibleCompressedTime), trackStart, trackEnd.AddSeconds(-compressedTime), trackLength);
            // Because the width is fixed, EndTime plays no part in where the bar lands.
            EndX = StartX + CompressedClipLength;
        }

        public override void Draw(Graphics g, int height)
        {
            int width = EndX - StartX;
            // Zero width comes from ComputeBar's early return on a non-positive track span.
            if (width == 0)
                return; // don't bother if we cannot see it, probably zoomed in

            var visibleRectangle = new Rectangle(StartX, 1, width, height);

            using (var hatchBrush = new HatchBrush(HatchStyle, Color, ColorBackground))
                g.FillRectangle(hatchBrush, visibleRectangle);
        }
    }
}
