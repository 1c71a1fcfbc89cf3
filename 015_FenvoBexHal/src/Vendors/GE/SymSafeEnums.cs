/*
 * Defines the frame-rate choices for each SymSafe variant (Basic or Pro), resolution (CIF, 2CIF or
 * D1) and video standard (NTSC or PAL), plus a motion trigger setting. Each member carries an
 * XmlEnumAttribute, so XmlSerializer reads and writes the quoted text, such as "7.5 fps", instead
 * of the member name. All the frame-rate enums share one numbering, so a code keeps its number
 * across them. For example, 4 is "5 fps" everywhere, and 6 is "2 fps" for NTSC and "2.1 fps" for
 * PAL.
 */
using System.Xml.Serialization;

namespace FenvoBex.Hal.Vendors.GE
{
    #region Enums

    /// <summary>
    /// Holds only nested enums, so callers name them as SymSafeEnums.FrameRateSymSafeBasicCifNtsc
    /// and so on.
    /// </summary>
    public class SymSafeEnums
    {
        /// <summary>
        /// Uses codes 0 to 4 and 6. Code 5 appears in none of these enums, so an integer 5 cast to
        /// any of them has no name and no XML text.
        /// </summary>
        public enum FrameRateSymSafeBasicCifNtsc
        {
            [XmlEnumAttribute("30 fps")]
            _30Fps = 0,
            [XmlEnumAttribute("15 fps")]
            _15Fps = 1,
            [XmlEnumAttribute("10 fps")]
            _10Fps = 2,
            [XmlEnumAttribute("7.5 fps")]
            _7_5Fps = 3,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2 fps")]
            _2Fps = 6
        }

        /// <summary>
        /// Starts at code 3 rather than being renumbered, so 7.5 fps is 3 here just as in the CIF
        /// enum.
        /// </summary>
        public enum FrameRateSymSafeBasicD1Ntsc
        {
            [XmlEnumAttribute("7.5 fps")]
            _7_5Fps = 3,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2 fps")]
            _2Fps = 6
        }

        /// <summary>
        /// Reuses the NTSC codes with PAL text: 0 is "25 fps" here but "30 fps" in the NTSC enum.
        /// Code 3 is left out.
        /// </summary>
        public enum FrameRateSymSafeBasicCifPal
        {
            [XmlEnumAttribute("25 fps")]
            _25Fps = 0,
            [XmlEnumAttribute("12.5 fps")]
            _12_5Fps = 1,
            [XmlEnumAttribute("8.3 fps")]
            _8_3Fps = 2,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2.1 fps")]
            _2_1Fps = 6
        }

        /// <summary>
        /// Allows only codes 4 and 6.
        /// </summary>
        public enum FrameRateSymSafeBasicD1Pal
        {
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2.1 fps")]
            _2_1Fps = 6
        }

        /// <summary>
        /// Drops code 0 from the CIF list but keeps every other code.
        /// </summary>
        public enum FrameRateSymSafeBasic2CifNtsc
        {
            [XmlEnumAttribute("15 fps")]
            _15Fps = 1,
            [XmlEnumAttribute("10 fps")]
            _10Fps = 2,
            [XmlEnumAttribute("7.5 fps")]
            _7_5Fps = 3,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2 fps")]
            _2Fps = 6
        }

        public enum FrameRateSymSafeBasic2CifPal
        {
            [XmlEnumAttribute("12.5 fps")]
            _12_5Fps = 1,
            [XmlEnumAttribute("8.3 fps")]
            _8_3Fps = 2,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2.1 fps")]
            _2_1Fps = 6
        }

        public enum FrameRateSymSafeProCifNtsc
        {
            [XmlEnumAttribute("30 fps")]
            _30Fps = 0,
            [XmlEnumAttribute("15 fps")]
            _15Fps = 1,
            [XmlEnumAttribute("10 fps")]
            _10Fps = 2,
            [XmlEnumAttribute("7.5 fps")]
            _7_5Fps = 3,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2 fps")]
            _2Fps = 6
        }

        /// <summary>
        /// Adds codes 1 and 2 on top of the Basic D1 NTSC set.
        /// </summary>
        public enum FrameRateSymSafeProD1Ntsc
        {
            [XmlEnumAttribute("15 fps")]
            _15Fps = 1,
            [XmlEnumAttribute("10 fps")]
            _10Fps = 2,
            [XmlEnumAttribute("7.5 fps")]
            _7_5Fps = 3,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2 fps")]
            _2Fps = 6
        }

        public enum FrameRateSymSafeProCifPal
        {
            [XmlEnumAttribute("25 fps")]
            _25Fps = 0,
            [XmlEnumAttribute("12.5 fps")]
            _12_5Fps = 1,
            [XmlEnumAttribute("8.3 fps")]
            _8_3Fps = 2,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2.1 fps")]
            _2_1Fps = 6

        }

        /// <summary>
        /// Keeps codes 1, 2, 4 and 6, the same set as Basic 2CIF PAL.
        /// </summary>
        public enum FrameRateSymSafeProD1Pal
        {
            [XmlEnumAttribute("12.5 fps")]
            _12_5Fps = 1,
            [XmlEnumAttribute("8.3 fps")]
            _8_3Fps = 2,
            [XmlEnumAttribute("5 fps")]
            _5Fps = 4,
            [XmlEnumAttribute("2.1 fps")]
            _2_1Fps = 6
        }

        /// <summary>
        /// The XML text for Alarm1 is "Alarm 1", with a space, so serialized data must match that
        /// text rather than the member name.
        /// </summary>
        public enum MotionTrigger
        {
            [XmlEnumAttribute("None")]
            None = 0,
            [XmlEnumAttribute("Event")]
            Event = 1,
            [XmlEnumAttribute("Alarm 1")]
            Alarm1 = 2
        };


    }

    #endregion

}
