/*
 * Static helpers that turn native text buffers, temperatures, Unix timestamps, decimal strings,
 * 32-bit words and storage sizes into .NET values or display strings. The only shared state is the
 * en-US culture that the parse methods set on the current thread. Each parse method saves the
 * thread's culture, parses with a dot as the decimal separator, then puts the saved culture back.
 */
using System;

namespace FenvoBex.Hal {
    public static class Converters
    {
        /// <summary>
        /// Culture with "." as its decimal separator, set on the thread only for the span of one
        /// parse call.
        /// </summary>
        private static System.Globalization.CultureInfo enUs = new System.Globalization.CultureInfo("en-US");

        #region Converter between C# strings and character arrays coming from binary
        /// <summary>
        /// Convert from array of signed bytes to a C# string
        /// </summary>
        /// <param name="sArray">Array coming from unmanaged C++ applications</param>
        /// <returns>C# string</returns>
        public static string SbyteToString(Array sArray)
        {
            // BlockCopy copies Length bytes, which is one byte per element for an sbyte array. The
            // text is cut at the first NUL. Without a NUL, IndexOf returns -1 and Remove throws
            // ArgumentOutOfRangeException. The native text is in the ANSI code page, as the
            // strings the DllImports pass to it with their default marshalling.
            var data = new Byte[sArray.Length];
            var enc = System.Text.Encoding.Default;
            System.Buffer.BlockCopy(sArray, 0, data, 0, sArray.Length);
            var temp = enc.GetString(data);
            return temp.Remove(temp.IndexOf("\0"));
        }
        #endregion

        #region Temperature
        public static float CelsiusToFahrenheit(float dC)
        {
            // 100 °C gives 1.8 * 100 + 32 = 212 °F.
            return (1.8F * (dC) + 32F);
        }

        public static float FahrenheitToCelsius(float dF)
        {
            // 0.5555556 approximates 5/9, so 212 °F gives about 100.00001 °C rather than exactly
            // 100.
            return ((0.5555556F) * (dF - 32F));
        }
        #endregion

        #region Time conversion
        public static DateTime ConvertFromUnixTime(double unixTimeStamp)
        {
            // The epoch DateTime has Kind Unspecified, so the result carries no UTC marker. Zero
            // and negative stamps map to DateTime.MinValue, not to 1970 or earlier; 86400 gives
            // 1970-01-02 00:00:00.
            var ret = new DateTime(1970, 1, 1, 0, 0, 0);
            if (unixTimeStamp <= 0)
                return DateTime.MinValue;
            return ret.AddSeconds(unixTimeStamp);
        }

        public static double ConvertToUnixTime(DateTime timeStamp)
        {
            var time = new DateTime(1970, 1, 1, 0, 0, 0);
            var timeSpan = timeStamp.Subtract(time);
            // Floor rounds toward negative infinity: 1.9 s after the epoch gives 1, and 0.5 s
            // before it gives -1. Subtract compares ticks only and ignores the Kind of timeStamp.
            return Math.Floor(timeSpan.TotalSeconds);
        }
        #endregion

        #region Numbers
        public static float FloatParse(string s)
        {
            // Commas become dots, so both "1,5" and "1.5" parse as 1.5 under en-US.
            s = s.Replace(",", ".");
            var defaultCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = enUs;
            var ret = float.Parse(s);
            System.Threading.Thread.CurrentThread.CurrentCulture = defaultCultureInfo;
            return ret;
        }

        public static double DoubleParse(string s)
        {
            s = s.Replace(",", ".");
            var defaultCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = enUs;
            var ret = double.Parse(s);
            System.Threading.Thread.CurrentThread.CurrentCulture = defaultCultureInfo;
            return ret;
        }
        /// <summary>
        /// Same comma handling as FloatParse, but bad input returns false with value set to 0
        /// instead of throwing.
        /// </summary>
        public static bool FloatTryParse(string s, out float value)
        {
            s = s.Replace(",", ".");
            var defaultCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = enUs;
            var ret = float.TryParse(s, out value);
            System.Threading.Thread.CurrentThread.CurrentCulture = defaultCultureInfo;
            return ret;
        }

        /// <summary>
        /// Same steps and result as FloatParse; float and Single are the same type.
        /// </summary>
        public static float SingleParse(string s)
        {
            s = s.Replace(",", ".");
            var defaultCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = enUs;
            var ret = float.Parse(s);
            System.Threading.Thread.CurrentThread.CurrentCulture = defaultCultureInfo;
            return ret;
        }
        #endregion

        #region Storage utilities
        public static int BitArrayToInt(System.Collections.BitArray bitArray)
        {
            var ret = new int[1];
            // CopyTo packs bit 0 into the least significant bit of the int, and bits missing from
            // a shorter array stay 0. An array of more than 32 bits doesn't fit the one-element
            // target and CopyTo throws ArgumentException.
            bitArray.CopyTo(ret, 0);
            return ret[0];
        }

        public static System.Collections.BitArray IntToBitArray(int intValue)
        {
            var bits = new int[]
                           {
                               intValue
                           };
            // Always yields 32 bits, bit i being bit i of intValue, so
            // BitArrayToInt(IntToBitArray(x)) returns x.
            return new System.Collections.BitArray(bits);
        }

        public static string StorageCapacityToString(float totalCapacityGb)
        {
            // Below 1000 GB the value is cut, not rounded, to a whole number: 999.9 gives "999
            // GB". From 1000 up it is divided by 1024, so 1536 gives "1.5 TB" with at most three
            // decimals.
            if (totalCapacityGb < 1000.0f)
                return String.Format("{0} GB", (int)totalCapacityGb);

            return String.Format("{0:#.###} TB", totalCapacityGb / 1024.0f);
        }

        public static string StorageUsedHDDToString(uint totalCapacityMb)
        {
            // Below 100000 MB the raw megabytes are shown, e.g. "99999 MB".
            if (totalCapacityMb < 100000)
                return String.Format("{0} MB", (int)totalCapacityMb);

            // The division is integer division done before the cast, so 150000 MB gives 146, not
            // 146.48.
            var valGb = (float)(totalCapacityMb / 1024);
            // Under 10000 GB a group-separated GB figure is shown. Beyond that the GB value is
            // divided by 1024, so 10240000 MB gives 10000 GB and then "9.766 TB".
            if (valGb < 10000.0f)
                return String.Format("{0:##,###} GB", (int)valGb);

            return String.Format("{0:#.###} TB", valGb / 1024.0f);
        }
        #endregion
    }
}
