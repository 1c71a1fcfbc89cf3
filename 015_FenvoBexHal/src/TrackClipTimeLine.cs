/*
 * Draws one search-result clip as a coloured bar on a timeline track, with its colour picked from
 * the result type. The constructors store the type and time span and set the colour from it, and
 * Draw later fills the bar between StartX and EndX, solid when the clip is enabled and hatched
 * when it is not.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenvoBex.Hal
{
    public class TrackClipTimeLine : TrackClip
    {
        /// <summary>
        /// Bar height in pixels, which the four-argument constructor replaces.
        /// </summary>
        private int _trackClipHeight = 20;

        public TrackClipTimeLine(SearchResultType type, DateTime startTime, DateTime endTime)
        {
            Type = type;
            StartTime = startTime;
            EndTime = endTime;
            Color = GetClipColor(type);
        }

        /// <summary>
        /// Same as the first constructor but also sets the bar height, for example 10 for a thinner
        /// bar.
        /// </summary>
        public TrackClipTimeLine(SearchResultType type, DateTime startTime, DateTime endTime, int clipHeight)
        {
            Type = type;
            StartTime = startTime;
            EndTime = endTime;
            Color = GetClipColor(type);
            _trackClipHeight = clipHeight;
        }

        /// <summary>
        /// Any type not listed here falls back to white.
        /// </summary>
        protected override Color GetClipColor(SearchResultType type)
        {
            switch (type)
            {
                case SearchResultType.Motion:
                    return Color.Yellow;

                case SearchResultType.NormalVideo:
                    return Color.Lime;

                case SearchResultType.Other:
                    return Color.DarkGray;

                case SearchResultType.Event:
                    return Color.Orange;

                case SearchResultType.Text:
                    return Color.Turquoise;

                case SearchResultType.Alarms:
                    return Color.Red;

                case SearchResultType.VideoLoss:
                    return Color.Blue;

                case SearchResultType.Vca:
                    return Color.MediumOrchid;

                default:
                    return Color.White;
            }
        }

        public override void Draw(Graphics g, int height)
        {
            // Width in pixels; with a track height of 40 the default 20-pixel bar starts at row 10
            // and ends at row 29.
            int width = EndX - StartX;

            // A clip spanning no pixels is not drawn.
            if (width == 0)
            {
                return;
            }

            // _trackClipHeight is the height of the bar, 20 unless the constructor is
            // given one. The bar is centred vertically in a track of the given height.
            Rectangle rectangle = new Rectangle(StartX, (height - _trackClipHeight) / 2, width, _trackClipHeight);

            if (Enabled)
            {
                // The using block disposes the GDI brush right after the fill.
                using (SolidBrush solidBrush = new SolidBrush(Color))
                {
                    g.FillRectangle(solidBrush, rectangle);
                }
            }
            else
            {
                // Disabled clips are hatched in the clip colour over the background colour, so the
                // type stays recognisable.
                using (HatchBrush hatchBrush = new HatchBrush(HatchStyle, Color, ColorBackground))
                {
                    g.FillRectangle(hatchBrush, rectangle);
                }
            }
        }
    }
}
