/*
 * Converts VideoStandard values to labels and back, ignoring case.
 */
using System;

namespace FenvoBex.Hal
{
    public class VideoStandardConverter
    {
        public static string GetDisplayText(VideoStandard type)
        {
            switch (type)
            {
                case VideoStandard.Ntsc:
                    return "NTSC";
                case VideoStandard.Pal:
                    return "PAL";
                // Both directions fall back to NTSC: an unlisted member displays as NTSC and
                // unmatched text parses to Ntsc. No unknown result exists, so bad input cannot be
                // told apart from a real NTSC value.
                default:
                    return "NTSC";
            }
        }

        public static VideoStandard GetVideoStandard(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "NTSC":
                    return VideoStandard.Ntsc;
                case "PAL":
                    return VideoStandard.Pal;
                default:
                    return VideoStandard.Ntsc;
            }
        }
    }
}
