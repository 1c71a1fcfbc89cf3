/*
 * Converts DewarpMountType values to English labels and parses those labels back without regard to
 * case. The parser keeps the name GetDewarpDisplayType but returns a DewarpMountType.
 */
using System;

namespace FenvoBex.Hal
{
    public class DewarpMountTypeConverter
    {

        public static string GetDisplayText(DewarpMountType type)
        {
            switch (type)
            {
                case DewarpMountType.Ceiling:
                    return "Ceiling";
                case DewarpMountType.Desktop:
                    return "Desktop";
                case DewarpMountType.Wall:
                    return "Wall";
                default:
                    return string.Empty;
            }
        }

        public static DewarpMountType GetDewarpDisplayType(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "CEILING":
                    return DewarpMountType.Ceiling;
                case "DESKTOP":
                    return DewarpMountType.Desktop;
                case "WALL":
                    return DewarpMountType.Wall;
                // Any other text, an empty label included, falls back to Ceiling. The parse
                // therefore never fails, and an unrecognized mount reads as Ceiling.
                default:
                    return DewarpMountType.Ceiling;
            }
        }
    }
}
