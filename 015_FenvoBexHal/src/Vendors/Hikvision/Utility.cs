using System;
using System.Text;

namespace FenvoBex.Hal.Vendors.Hikvision
{
    /// <summary>
    /// Helpers the Hikvision drivers share.
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// Writes a MAC address as six upper-case hex pairs joined by colons (00:11:22:AA:BB:CC),
        /// whatever separators (colon, dash, dot, space or none) the device used. Text that is not
        /// twelve hex digits is returned as it is.
        /// </summary>
        public static string FormatMacAddress(string macAddress)
        {
            if (string.IsNullOrEmpty(macAddress))
                return string.Empty;

            var digits = new StringBuilder();
            foreach (char c in macAddress)
            {
                if (c == ':' || c == '-' || c == '.' || c == ' ')
                    continue;
                if (!Uri.IsHexDigit(c))
                    return macAddress;
                digits.Append(char.ToUpperInvariant(c));
            }
            if (digits.Length != 12)
                return macAddress;

            var formatted = new StringBuilder();
            for (int i = 0; i < 12; i += 2)
            {
                if (i > 0)
                    formatted.Append(':');
                formatted.Append(digits[i]).Append(digits[i + 1]);
            }
            return formatted.ToString();
        }
    }
}
