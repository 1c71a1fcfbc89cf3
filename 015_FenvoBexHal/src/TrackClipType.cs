/*
 * Three clip kinds for tracks: normal, time-gap, or none.
 */
namespace FenvoBex.Hal
{
	public enum TrackClipType { Normal = 0, TimeGap = 1, None = 2 }
}
