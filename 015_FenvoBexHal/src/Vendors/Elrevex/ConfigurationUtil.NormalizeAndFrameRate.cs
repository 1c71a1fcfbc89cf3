/*
 * Converts values between a 0–100 percent scale and a device range whose bounds may come in either
 * order, and picks a default frame interval from a frame-rate description.
 */
using System;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public partial class ConfigurationUtil
	{
		public static int Denormalize(int min, int max, int val)
		{
			if (min < max)
			{
				if (val < 0) return min;
				if (val > 100) return max;

				int temp = max - min;
				// Adding 50 before dividing rounds to nearest: min 0, max 10, val 55 gives
				// (550+50)/100 = 6.
				return min + ((val * temp) + 50) / 100;
			}
			else
			{
				if (val < 0) return max;
				if (val > 100) return min;

				int temp = min - max;
				// When min exceeds max, 0 maps to min and 100 maps to max.
				return min - ((val * temp) + 50) / 100;
			}
		}

		public static int Normalize(int min, int max, int val)
		{
			if (min < max)
			{
				if (val < min) return 0;
				if (val > max) return 100;

				int x = (max - min);
				// Adding half the span rounds: min 0, max 10, val 6 gives (600+5)/10 = 60.5,
				// truncated to 60.
				val = (int)((((((float)val - (float)min) * 100) + (float)x / 2)) / x);
			}
			else
			{
				if (val > min) return 0;
				if (val < max) return 100;

				int x = (min - max);
				val = (int)(100 - ((((((float)val - (float)max) * 100) + (float)x / 2)) / x));
			}

			if (val > 100) return 100;
			if (val < 0) return 0;

			return val;
		}

		public static string GetDefaultFrameRate(dynamic framerates)
		{
			if (framerates == null)
			{
				return null;
			}

			string framerate = null;
			if (framerates.FrameRateRange != null)
			{
				int min = int.Parse(framerates.FrameRateRange.min.Value);
				int max = int.Parse(framerates.FrameRateRange.max.Value);
				// Stops at the first rate of 15 or more, else keeps the highest; range 10..30
				// yields 1000/15 = 66.
				for (int i = min; i <= max; i++)
				{
					if (i == 15)
					{
						framerate = Convert.ToString(1000 / i);
						break;
					}
					else if (i > 15)
					{
						framerate = Convert.ToString(1000 / i);
						break;
					}
					else
					{
						framerate = Convert.ToString(1000 / i);
					}
				}
			}
			else if (framerates.FrameRate != null)
			{
				// Same rule applied in list order; an empty list returns null.
				foreach (var item in framerates.FrameRate)
				{
					int rate = int.Parse(item.rate.Value);
					if (rate == 15)
					{
						framerate = Convert.ToString(1000 / rate);
						break;
					}
					else if (rate > 15)
					{
						framerate = Convert.ToString(1000 / rate);
						break;
					}
					else
					{
						framerate = Convert.ToString(1000 / rate);
					}
				}
			}

			return framerate;
		}
	}
}
