/*
 * Converts DewarpDisplayType values to English labels and back; parsing ignores letter case.
 */
using System;

namespace FenvoBex.Hal
{
    public class DewarpDisplayTypeConverter
    {
        public static string GetDisplayText(DewarpDisplayType type)
        {
            switch (type)
            {
                case DewarpDisplayType.Ptz:
                    return "PTZ";
                case DewarpDisplayType.Panoramic180:
                    return "Panoramic 180";
                case DewarpDisplayType.Panoramic360:
                    return "Panoramic 360";
                // A member without a case shows as an empty string.
                default:
                    return string.Empty;
            }
        }

        public static DewarpDisplayType GetDewarpDisplayType(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "PTZ":
                    return DewarpDisplayType.Ptz;
                case "PANORAMIC 180":
                    return DewarpDisplayType.Panoramic180;
                case "PANORAMIC 360":
                    return DewarpDisplayType.Panoramic360;
                // Unrecognized text, including the empty string that GetDisplayText returns for
                // unlisted members, falls back to Ptz rather than to an unknown value, so
                // unreadable input quietly becomes PTZ.
                default:
                    return DewarpDisplayType.Ptz;
            }
        }
    }
}
