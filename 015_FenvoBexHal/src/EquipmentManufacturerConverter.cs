/*
 * Maps EquipmentManufacturer values to vendor labels for display and parses vendor text back into
 * the enum, ignoring case. For each listed member, the uppercased label is matched by
 * GetEquipmentManufacturer, so a label shown by GetDisplayText reads back as the same member. The
 * fallbacks differ by direction: an unlisted member displays as a bracketed placeholder, and any
 * unmatched text, the placeholder included, parses to EquipmentManufacturer.Unknown.
 */
using System;
using FenvoBex.Hal;

namespace FenvoBex.Hal
{
    public class EquipmentManufacturerConverter
    {
        /// <summary>
        /// Returns a fixed literal for each listed manufacturer. Letter case in these labels
        /// matters only for display, because the parser uppercases its input before comparing.
        /// </summary>
        public static string GetDisplayText(EquipmentManufacturer type)
        {
            switch (type)
            {
                case EquipmentManufacturer.Acti:
                    return "ACTi";
                case EquipmentManufacturer.ArecontVision:
                    return "Arecont Vision";
                case EquipmentManufacturer.Axis:
                    return "Axis";
                case EquipmentManufacturer.Bosch:
                    return "Bosch";
                case EquipmentManufacturer.Baxall:
                    return "Baxall";
                case EquipmentManufacturer.Dynacolor:
                    return "Dynacolor";
                case EquipmentManufacturer.Everfocus:
                    return "Everfocus";
                case EquipmentManufacturer.Ge:
                    return "GE";
                case EquipmentManufacturer.Hikvision:
                    return "Hikvision";
                case EquipmentManufacturer.Ifs:
                    return "IFS";
                case EquipmentManufacturer.Infinova:
                    return "Infinova";
                case EquipmentManufacturer.Interlogix:
                    return "Interlogix";
                case EquipmentManufacturer.IqInvision:
                    return "IQinVision";
                case EquipmentManufacturer.Elrevex:
                    return "Elrevex";
                case EquipmentManufacturer.Lumenera:
                    return "Lumenera";
                case EquipmentManufacturer.Mobotix:
                    return "Mobotix";
                case EquipmentManufacturer.Jvc:
                    return "JVC";
                case EquipmentManufacturer.Onvif:
                    return "Onvif";
                case EquipmentManufacturer.Panasonic:
                    return "Panasonic";
                case EquipmentManufacturer.Planet:
                    return "Planet";
                case EquipmentManufacturer.Psia:
                    return "PSIA";
                case EquipmentManufacturer.Samsung:
                    return "Samsung";
                case EquipmentManufacturer.Toshiba:
                    return "Toshiba";
                case EquipmentManufacturer.Sony:
                    return "Sony";
                case EquipmentManufacturer.Vivotek:
                    return "Vivotek";
                case EquipmentManufacturer.Lorreria:
                    return "Lorreria";
                // A member without a case, EquipmentManufacturer.Unknown among them, shows as a
                // bracketed placeholder rather than an empty string, so the result is never empty.
                // The placeholder parses back to Unknown, not to any vendor.
                default:
                    return "<unknown vendor>";
            }
        }

        /// <summary>
        /// Parses manufacturer text with invariant-culture uppercasing, so any letter case matches
        /// but leading or trailing spaces do not. A null argument throws NullReferenceException at
        /// the ToUpperInvariant call.
        /// </summary>
        public static EquipmentManufacturer GetEquipmentManufacturer(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "ACTI":
                    return EquipmentManufacturer.Acti;
                // This vendor is accepted both as one word and with a space. The second form is
                // the uppercased display label, and the first is the uppercased enum member name,
                // so text written from either one parses to the same member.
                case "ARECONTVISION":
                    return EquipmentManufacturer.ArecontVision;
                case "ARECONT VISION":
                    return EquipmentManufacturer.ArecontVision;
                case "AXIS":
                    return EquipmentManufacturer.Axis;
                case "BAXALL":
                    return EquipmentManufacturer.Baxall;
                case "BOSCH":
                    return EquipmentManufacturer.Bosch;
                case "DYNACOLOR":
                    return EquipmentManufacturer.Dynacolor;
                case "EVERFOCUS":
                    return EquipmentManufacturer.Everfocus;
                case "GE":
                    return EquipmentManufacturer.Ge;
                case "HIKVISION":
                    return EquipmentManufacturer.Hikvision;
                case "IFS":
                    return EquipmentManufacturer.Ifs;
                case "INFINOVA":
                    return EquipmentManufacturer.Infinova;
                case "INTERLOGIX":
                    return EquipmentManufacturer.Interlogix;
                case "IQINVISION":
                    return EquipmentManufacturer.IqInvision;
                // The order of cases in a string switch does not affect matching, so entries out
                // of alphabetical order, like this one, behave the same as the rest.
                case "JVC":
                    return EquipmentManufacturer.Jvc;
                case "ELREVEX":
                    return EquipmentManufacturer.Elrevex;
                case "LUMENERA":
                    return EquipmentManufacturer.Lumenera;
                case "MOBOTIX":
                    return EquipmentManufacturer.Mobotix;
                case "ONVIF":
                    return EquipmentManufacturer.Onvif;
                case "PANASONIC":
                    return EquipmentManufacturer.Panasonic;
                case "PLANET":
                    return EquipmentManufacturer.Planet;
                case "PSIA":
                    return EquipmentManufacturer.Psia;
                case "SAMSUNG":
                    return EquipmentManufacturer.Samsung;
                case "SONY":
                    return EquipmentManufacturer.Sony;
                case "TOSHIBA":
                    return EquipmentManufacturer.Toshiba;
                case "VIVOTEK":
                    return EquipmentManufacturer.Vivotek;
                case "LORRERIA":
                    return EquipmentManufacturer.Lorreria;
                // Unmatched text, an empty string included, gives EquipmentManufacturer.Unknown,
                // which GetDisplayText then shows as the placeholder.
                default:
                    return EquipmentManufacturer.Unknown;
            }
        }
    }
}
