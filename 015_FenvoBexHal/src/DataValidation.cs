using System;
using System.Text.RegularExpressions;

namespace FenvoBex.Hal
{
    /// <summary>
    /// Input checks shared by the configuration screens. The checks that report a message give
    /// it in the current language through CoordinatorText.
    /// </summary>
    public static class DataValidation
    {
        /// <summary>
        /// Longest text IsValidLength accepts.
        /// </summary>
        public const int MaxLength = 32;

        /// <summary>
        /// A dotted IPv4 address: four numbers 0-255. 0.0.0.0 is not a usable address and fails.
        /// </summary>
        public static bool IsValidIpAddress(string ipAddress, out string errorMessage)
        {
            return IsValidIpAddress(ipAddress, out errorMessage, false);
        }

        /// <summary>
        /// As above; with allowEmpty a blank text also passes (an optional field).
        /// </summary>
        public static bool IsValidIpAddress(string ipAddress, out string errorMessage, bool allowEmpty)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(ipAddress))
            {
                if (allowEmpty)
                    return true;

                errorMessage = CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired);
                return false;
            }

            var parts = ipAddress.Trim().Split('.');
            var valid = parts.Length == 4;
            var allZero = true;
            foreach (var part in parts)
            {
                int value;
                if (!valid || part.Length == 0 || part.Length > 3 || !int.TryParse(part, out value) || value < 0 || value > 255 || part.StartsWith("+"))
                {
                    valid = false;
                    break;
                }
                allZero &= value == 0;
            }

            if (valid && !allZero)
                return true;

            errorMessage = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidIpAddress);
            return false;
        }

        /// <summary>
        /// name@domain.tld; with allowEmpty a blank text also passes.
        /// </summary>
        public static bool IsValidEmailAddress(string emailAddress, out string errorMessage, bool allowEmpty)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(emailAddress))
            {
                if (allowEmpty)
                    return true;

                errorMessage = CoordinatorText.GetText(TextId.CommonErrorMessageThisFieldIsRequired);
                return false;
            }

            if (Regex.IsMatch(emailAddress.Trim(), @"^[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}$"))
                return true;

            errorMessage = CoordinatorText.GetText(TextId.CommonErrorMessageInvalidEmailAddress);
            return false;
        }

        /// <summary>
        /// Letters and digits only (an empty text passes).
        /// </summary>
        public static bool IsValidAlphaNumeric(string text)
        {
            return Regex.IsMatch(text ?? string.Empty, @"^[A-Za-z0-9]*$");
        }

        /// <summary>
        /// Letters, digits and blanks only (an empty text passes).
        /// </summary>
        public static bool IsValidAlphaNumericOrWhitespace(string text)
        {
            return Regex.IsMatch(text ?? string.Empty, @"^[A-Za-z0-9 ]*$");
        }

        /// <summary>
        /// At most MaxLength (32) characters.
        /// </summary>
        public static bool IsValidLength(string text)
        {
            return (text ?? string.Empty).Length <= MaxLength;
        }

        /// <summary>
        /// A title: letters, digits, blanks and the marks - _ . ( ) # only.
        /// </summary>
        public static bool IsValidTitle(string title)
        {
            return Regex.IsMatch(title ?? string.Empty, @"^[A-Za-z0-9 \-_.()#]*$");
        }

        /// <summary>
        /// The password and its confirmation must be the same.
        /// </summary>
        public static bool IsPasswordConfirmed(string password, string confirmPassword, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (string.Equals(password ?? string.Empty, confirmPassword ?? string.Empty, StringComparison.Ordinal))
                return true;

            errorMessage = CoordinatorText.GetText(TextId.CommonErrorMessagePasswordsDoNotMatch);
            return false;
        }

        /// <summary>
        /// A host name of dot-separated labels (letters, digits, inner hyphens), 253 characters at
        /// most.
        /// </summary>
        public static bool IsValidHostName(string hostName)
        {
            if (string.IsNullOrEmpty(hostName) || hostName.Length > 253)
                return false;

            return Regex.IsMatch(hostName, @"^([A-Za-z0-9]([A-Za-z0-9\-]{0,61}[A-Za-z0-9])?)(\.[A-Za-z0-9]([A-Za-z0-9\-]{0,61}[A-Za-z0-9])?)*$");
        }

        public static bool IsValidPort(int port, int minimum, int maximum)
        {
            return port >= minimum && port <= maximum;
        }

        /// <summary>
        /// The same check for times given as text (e.g. "HH:mm").
        /// </summary>
        public static bool IsStartTimeLessThanEndTime(string startTime, string endTime, out string errorMessage)
        {
            return IsStartTimeLessThanEndTime(DateTime.Parse(startTime), DateTime.Parse(endTime), out errorMessage);
        }

        public static bool IsStartTimeLessThanEndTime(DateTime startTime, DateTime endTime, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (startTime < endTime)
                return true;

            errorMessage = string.Format("{0} < {1}", CoordinatorText.GetText(TextId.CommonTextStartTime), CoordinatorText.GetText(TextId.CommonTextEndTime));
            return false;
        }
    }
}
