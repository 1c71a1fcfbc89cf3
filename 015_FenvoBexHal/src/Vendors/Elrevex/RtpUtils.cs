/*
 * Converts between big-endian byte arrays and unsigned integers, converts between 64-bit NTP
 * timestamps and DateTime, and makes random SSRC values. Each byte conversion reverses the array
 * around a BitConverter call, so on a little-endian host the most significant byte comes first.
 */
using System;

namespace FenvoBex.Hal.Vendors.Elrevex
{
	public class RtpUtils
	{
		public static ushort ConvertToUInt16(byte[] value)
		{
			// The array is reversed in place and then reversed back after the read, so the
			// caller's array ends in its original order.
			Array.Reverse(value);
			ushort convertValue = BitConverter.ToUInt16(value, 0);
			Array.Reverse(value);
			return convertValue;
		}

		public static uint ConvertToUInt32(byte[] value)
		{
			return ConvertToUInt32(value, 0);
		}

		public static uint ConvertToUInt32(byte[] value, int startingOffset)
		{
			// The offset applies to the reversed array, so for an 8-byte array offset 0 reads the
			// original last four bytes.
			Array.Reverse(value);
			uint convertValue = BitConverter.ToUInt32(value, startingOffset);
			Array.Reverse(value);
			return convertValue;
		}

		public static ulong ConvertToUInt64(byte[] value)
		{
			Array.Reverse(value);
			ulong convertValue = BitConverter.ToUInt64(value, 0);
			Array.Reverse(value);
			return convertValue;
		}

		public static byte[] GetBytes(ushort value)
		{
			byte[] bytes = BitConverter.GetBytes(value);
			Array.Reverse(bytes);
			return bytes;
		}

		public static byte[] GetBytes(uint value)
		{			
			byte[] bytes = BitConverter.GetBytes(value);
			Array.Reverse(bytes);
			return bytes;
		}

		public static DateTime GetDateTimeFromNtpTimestamp(ulong value)
		{
			// The high 32 bits are whole seconds since 1900-01-01 UTC and the low 32 bits are a
			// fraction of 2^32, so 0x80000000 gives 500 ms. A zero timestamp maps to
			// DateTime.MinValue.
			uint intValue = (uint)((value >> 32) & 0xFFFFFFFF);
			uint fracValue = (uint)(value & 0xFFFFFFFF);
			double fraction = ((fracValue / 4294967296.0) * 1000);
			int millisecond = (int)fraction;

			if (value == 0)
			{
				return DateTime.MinValue;
			}

			var DateValue = new DateTime(1900, 1, 1, 0, 0, 0, 0, DateTimeKind.Utc);
			return DateValue.AddSeconds(intValue).AddMilliseconds(millisecond);
		}

		public static ulong GetNtpTimestampFromDateTime(DateTime value)
		{
			if (value == DateTime.MinValue)
			{
				return 0;
			}

			TimeSpan delta = value - new DateTime(1900, 1, 1, 0, 0, 0);
			uint fraction = (uint)(4294967296.0 * (delta.Milliseconds / 1000.0));

			return ((ulong)delta.TotalSeconds << 32) + fraction;
		}

		public static uint GenerateSsrc()
		{
			Random rnd = new Random((int)DateTime.Now.Ticks);
			return (uint)rnd.Next(100000, int.MaxValue);
		}
	}
}
