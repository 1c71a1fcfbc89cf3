/*
 * Models one time range on a timeline track. Its search-result type picks its color and a priority
 * number. ComputeBar turns its start and end times into pixel offsets along a track of a given
 * length, and Draw fills that span, solid when enabled and hatched when disabled. ComputeBar must
 * run before Draw, because Draw only reads StartX and EndX.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FenvoBex.Hal
{
	/// <summary>
	/// Represents a contiguous section of video clipTrack
	/// i.e.; a clip.
	/// </summary>
	public class TrackClip
	{
		public SearchResultType Type;
		public DateTime StartTime;
		public DateTime EndTime;
		public int StartX;
		public int EndX;
		public Color Color;
		public bool Enabled = true;
		public Color ColorBackground = Color.Black;
		public HatchStyle HatchStyle = HatchStyle.DarkUpwardDiagonal;
		public TrackClipType ClipType;

		public TrackClip()
		{
		}

		public TrackClip(SearchResultType type, DateTime startTime, DateTime endTime)
		{
			this.Type = type;
			this.StartTime = startTime;
			this.EndTime = endTime;
			// The color is fixed from the type at construction; changing Type later does not
			// update it.
			this.Color = GetClipColor(type);
		}

		protected virtual Color GetClipColor(SearchResultType type)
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
					return Color.Black;
				case SearchResultType.Alarms:
					return Color.Red;
                case SearchResultType.VideoLoss:
                    return Color.Blue;
                case SearchResultType.AccelerometerEvent:
                    return Color.DarkOrange;
                case SearchResultType.Vca:
                    return Color.MediumOrchid;
				default:
					// Types without a case, including GpsSearch, SmartSearch and Protected, are
					// drawn white.
					return Color.White;
			}
		}

		public int ClipPriority
		{
			get
			{
				// Alarms and AccelerometerEvent share 9; NormalVideo and any unlisted type fall to
				// 0.
				switch (this.Type)
				{
					case SearchResultType.Motion:
						return 7;
					case SearchResultType.Other:
						return 4;
					case SearchResultType.Event:
						return 6;
					case SearchResultType.Text:
						return 3;
					case SearchResultType.Alarms:
						return 9;
                    case SearchResultType.AccelerometerEvent:
                        return 9;
					case SearchResultType.VideoLoss:
						return 8;
					case SearchResultType.GpsSearch:
						return 1;
					case SearchResultType.SmartSearch:
						return 2;
					case SearchResultType.Protected:
						return 5;
					case SearchResultType.Vca:
						return 10;
					default:
						return 0; // Normal video
				}
			}
		}


		/// <summary>
		/// The base version reports no compressed time; subclasses may override it.
		/// </summary>
		public virtual double GetCompressedTime(DateTime trackStart, DateTime trackEnd, int trackLength)
		{
			return 0;
		}

		public virtual void ComputeBar(DateTime trackStart, DateTime trackEnd, int trackLength, double visibleCompressedTime, double totalVisibleCompressedTime)
		{
			// Both offsets start at zero, so an empty or reversed track span leaves a zero width,
			// which Draw skips.
			this.StartX = 0;
			this.EndX = 0;
			TimeSpan ti = trackEnd.Subtract(trackStart);
			if (ti.TotalSeconds <= 0)
			{
				return;
			}
			double addToTrackEnd = 0;
			// The track end is pulled in by the total compressed time only when the span exceeds
			// it, so the shortened span stays positive. Example: a 0–100 s track of 500 px, 20 s
			// total compressed, 5 s visible compressed and a 30–40 s clip. The times shift to
			// 25–35 s against an 80 s span, giving StartX = round(156.25) = 156 and EndX =
			// round(218.75) = 219.
			if (ti.TotalSeconds > totalVisibleCompressedTime)
			{
				addToTrackEnd = totalVisibleCompressedTime;
			}
			StartX = this.GetX(StartTime.AddSeconds(-visibleCompressedTime), trackStart, trackEnd.AddSeconds(-addToTrackEnd), trackLength);
			EndX = this.GetX(EndTime.AddSeconds(-visibleCompressedTime), trackStart, trackEnd.AddSeconds(-addToTrackEnd), trackLength);
		}

		protected virtual int GetX(DateTime t, DateTime start, DateTime end, int trackLength)
		{
			double tbs = 0;
			// Times before the start clamp to 0, and times past the end clamp to trackLength
			// below.
			if (t > start)
			{
				tbs = t.Subtract(start).TotalSeconds;
			}

			double eds = end.Subtract(start).TotalSeconds;

			// AwayFromZero sends exact halves up, so 2.5 px becomes 3.
			int x = (int)Math.Round(tbs * trackLength / eds, MidpointRounding.AwayFromZero);
			if (x > trackLength)
			{
				x = trackLength;
			}
			return x;
		}

		public virtual void Draw(Graphics g, int height)
		{
			int width = EndX - StartX;
			if (width == 0)
			{
				return;
			}
			Rectangle rect = new Rectangle(StartX, 0, width, height);
			if (this.Enabled)
			{
				using (SolidBrush sb = new SolidBrush(Color))
				{
					g.FillRectangle(sb, rect);
				}
			}
			else
			{
				// Disabled clips use a hatch in the clip color over ColorBackground.
				using (HatchBrush hb = new HatchBrush(HatchStyle, Color, ColorBackground))
				{
					g.FillRectangle(hb, rect);
				}
			}
		}        
	}
}
