/*
 * Converts DeviceType values to the labels shown to users and parses such labels back into
 * DeviceType values. For each member with a case, the label from GetDisplayText, once uppercased,
 * is one of the labels GetDeviceType matches, so saving a displayed label and reading it back
 * gives the same member. Folded members are the exception: MV7000 displays and parses as MV7001,
 * and MV7000Caddy as MV7001Caddy. A member without a case displays as an empty string, which
 * parses to DeviceType.UnKnown. Neither method holds state.
 */
using FenvoBex.Hal;

namespace FenvoBex.Hal
{
    public class DeviceTypeConverter
    {
        /// <summary>
        /// Returns a fixed label for each listed member. The labels are literals, not
        /// CoordinatorText lookups, so they are the same whatever text table is loaded.
        /// </summary>
        public static string GetDisplayText(DeviceType type)
        {
            switch (type)
            {
                case DeviceType.DvmreCsCd:
                    return "DVMRe CS CD";
                case DeviceType.DvmreCt:
                    return "DVMRe CT";
                case DeviceType.DvmreEzt:
                    return "DVMRe eZT";
                case DeviceType.Dvse:
                    return "DVSE";
                case DeviceType.Dsr:
                    return "DSR";
                case DeviceType.StoreSafe:
                    return "StoreSafe";
                case DeviceType.SymDec1:
                    return "SymDec1";
                case DeviceType.SymDec4:
                    return "SymDec4";
                case DeviceType.SymDec16:
                    return "SymDec16";
                case DeviceType.SymSafe:
                    return "SymSafe";
                case DeviceType.Tvr10:
                    return "TVR10";
                case DeviceType.Tvr11:
                    return "TVR11";
                case DeviceType.Tvr12:
                    return "TVR12";
                case DeviceType.Tvr12HD:
                    return "TVR12HD";
                case DeviceType.Tvr15HD:
                    return "TVR15HD";
                case DeviceType.Tvr20:
                    return "TVR20";
                case DeviceType.Tvr30:
                    return "TVR30";
                case DeviceType.Tvr31:
                    return "TVR31";
                case DeviceType.Dvsrxu:
                    return "DVSRxU";
                case DeviceType.Tvr40:
                    return "TVR40";
                case DeviceType.Tvr41:
                    return "TVR41";
                case DeviceType.Tvr42:
                    return "TVR42";
                case DeviceType.Tvr44HD:
                    return "TVR44HD";
                case DeviceType.Tvr45HD:
                    return "TVR45HD";
                case DeviceType.Tvr60:
                    return "TVR60";
                case DeviceType.TvRecorder:
                    return "TruVision Recorder";
                case DeviceType.goVision:
                    return "goVision";
                case DeviceType.goVision2:
                    return "goVision 2.0";
                case DeviceType.VeDvr:
                    return "VeDVR";
                case DeviceType.TvIsApi:
                    return "ISAPI";
                case DeviceType.Tvn10:
                    return "TVN10";
                case DeviceType.Tvn11:
                    return "TVN11";
                case DeviceType.Tvn20:
                    return "TVN20";
                case DeviceType.Tvn21:
                    return "TVN21";
                case DeviceType.Tvn22:
                    return "TVN22";
                case DeviceType.Tvn40:
                    return "TVN40";
                case DeviceType.Tvn50:
                    return "TVN50";
                case DeviceType.Tvn70:
                    return "TVN70";
                case DeviceType.Tvn71:
                    return "TVN71";
                case DeviceType.Mv3:
                    return "MV3";
                case DeviceType.Mv3Caddy:
                    return "MV3 Caddy";
                case DeviceType.MV3004:
                    return "MV3004";
                case DeviceType.MV3008:
                    return "MV3008";
                case DeviceType.MV3012:
                    return "MV3012";
                case DeviceType.MV3004Caddy:
                    return "MV3004Caddy";
                case DeviceType.MV3008Caddy:
                    return "MV3008Caddy";
                case DeviceType.MV3012Caddy:
                    return "MV3012Caddy";
                // MV7000 and MV7001 share one label, so the two can no longer be told apart:
                // MV7000 shows as MV7001, and GetDeviceType turns that text into
                // DeviceType.MV7001. The caddy pair just below is folded the same way.
                case DeviceType.MV7000:
                case DeviceType.MV7001:
                    return "MV7001";
                case DeviceType.MV7000Caddy:                   
                case DeviceType.MV7001Caddy:
                    return "MV7001Caddy";
                case DeviceType.EncoderHikvision:
                    return "TVE";
                case DeviceType.EncoderAxis:
                    return "Axis Encoder";
                case DeviceType.EncoderSony:
                    return "Sony Encoder";
                case DeviceType.EncoderArecontVision:
                    return "Arecont Encoder";
                case DeviceType.TvPanoramicCamera:
                    return "TV Panoramic Camera";
                case DeviceType.TvCamera:
                    return "TruVision Camera";

                // Any member without a case above, DeviceType.UnKnown included, gets an empty
                // string, and GetDeviceType maps that empty string back to DeviceType.UnKnown.
                default:
                    return "";
            }
        }


        /// <summary>
        /// Parses a label into a DeviceType without regard to letter case. Besides every label
        /// GetDisplayText produces, it accepts some other spellings: a bare DVMRE, the generic TVR
        /// and TVN labels, and the uppercased enum member names of three encoders.
        /// </summary>
        public static DeviceType GetDeviceType(string type)
        {
            // Uppercasing with the invariant culture makes the match independent of both input
            // case and the current culture, so "tvr10" and "Tvr10" both reach the TVR10 case. The
            // text is not trimmed, so " TVR10" falls to the default. A null argument throws
            // NullReferenceException here, before any case is tested.
            switch (type.ToUpperInvariant())
            {
                // A bare DVMRE with no suffix is read as the CT variant, the same result DVMRE CT
                // gives below.
                case "DVMRE":
                    return DeviceType.DvmreCt;
                case "DVMRE CS CD":
                     return DeviceType.DvmreCsCd;
                case "DVMRE EZT":
                    return DeviceType.DvmreEzt;
                case "DVMRE CT":
                    return DeviceType.DvmreCt;
                case "DVSE":
                    return DeviceType.Dvse;
                case "DSR":
                    return DeviceType.Dsr;
                case "STORESAFE":
                    return DeviceType.StoreSafe;
                case "SYMDEC1":
                    return DeviceType.SymDec1;
                case "SYMDEC4":
                    return DeviceType.SymDec4;
                case "SYMDEC16":
                    return DeviceType.SymDec16;
                case "SYMSAFE":
                    return DeviceType.SymSafe;
                case "TVR10":
                    return DeviceType.Tvr10;
                case "TVR11":
                    return DeviceType.Tvr11;
                case "TVR12":
                    return DeviceType.Tvr12;
                case "TVR12HD":
                    return DeviceType.Tvr12HD;
                case "TVR15HD":
                    return DeviceType.Tvr15HD;
                case "TVR20":
                    return DeviceType.Tvr20;
                case "TVR30":
                    return DeviceType.Tvr30;
                case "TVR31":
                    return DeviceType.Tvr31;
                case "DVSRXU":
                    return DeviceType.Dvsrxu;
                case "TVR40":
                    return DeviceType.Tvr40;
                case "TVR41":
                    return DeviceType.Tvr41;
                case "TVR42":
                    return DeviceType.Tvr42;
                case "TVR44HD":
                    return DeviceType.Tvr44HD;
                case "TVR45HD":
                    return DeviceType.Tvr45HD;
                case "TVR60":
                    return DeviceType.Tvr60;
                // Three labels all give TvRecorder: this one, the uppercased GetDisplayText label
                // for TvRecorder just below, and TVN GENERIC further down. A device read from
                // either generic label therefore displays afterwards as the TvRecorder label, not
                // as the text it was read from.
                case "TVR GENERIC":
                    return DeviceType.TvRecorder;
                case "TRUVISION RECORDER":
                    return DeviceType.TvRecorder;
                case "ISAPI":
                    return DeviceType.TvIsApi;
                case "GOVISION":
                    return DeviceType.goVision;
                case "GOVISION 2.0":
                    return DeviceType.goVision2;
                case "VEDVR":
                    return DeviceType.VeDvr;
                case "TVN10":
                     return DeviceType.Tvn10;
                case "TVN11":
                     return DeviceType.Tvn11;
                case "TVN20":
                     return DeviceType.Tvn20;
                case "TVN21":
                     return DeviceType.Tvn21;
                case "TVN22":
                     return DeviceType.Tvn22;
                case "TVN40":
                     return DeviceType.Tvn40;
                case "TVN50":
                     return DeviceType.Tvn50;
                case "TVN70":
                     return DeviceType.Tvn70;
                case "TVN71":
                     return DeviceType.Tvn71;
                case "TVN GENERIC":
                     return DeviceType.TvRecorder;
                case "MV3":
                    return DeviceType.Mv3;
                case "MV3 CADDY":
                    return DeviceType.Mv3Caddy;
                case "MV3004":
                    return DeviceType.MV3004;
                case "MV3008":
                    return DeviceType.MV3008;
                case "MV3012":
                    return DeviceType.MV3012;
                case "MV3004CADDY":
                    return DeviceType.MV3004Caddy;
                case "MV3008CADDY":
                    return DeviceType.MV3008Caddy;
                // Both MV7000 spellings parse to DeviceType.MV7001, and the caddy pair below
                // parses to MV7001Caddy, so this method never returns DeviceType.MV7000 or
                // MV7000Caddy.
                case "MV7000":
                case "MV7001":
                     return DeviceType.MV7001;
                case "MV7000CADDY":
                case "MV7001CADDY":
                     return DeviceType.MV7001Caddy;
                case "TVE":
                    return DeviceType.EncoderHikvision;
                // Each of these three encoders accepts two spellings: its uppercased display label
                // and its uppercased enum member name, so text produced by the enum's ToString()
                // also parses. The TVE encoder above accepts only its display label.
                case "AXIS ENCODER":
                case "ENCODERAXIS":
                    return DeviceType.EncoderAxis;
                case "SONY ENCODER":
                case "ENCODERSONY":
                    return DeviceType.EncoderSony;
                case "ARECONT ENCODER":
                case "ENCODERARECONTVISION":
                    return DeviceType.EncoderArecontVision;
                case "TV PANORAMIC CAMERA":
                    return DeviceType.TvPanoramicCamera;
                case "TV CAMERA":
                case "TRUVISION CAMERA":
                    return DeviceType.TvCamera;
                // The order of cases in a string switch does not change which one matches, so this
                // entry works even though it sits apart from the other MV3 caddies. C# rejects a
                // duplicate case label at compile time, so the same label cannot be added twice.
                case "MV3012CADDY":
                    return DeviceType.MV3012Caddy;
                // Any unmatched text, an empty string included, returns DeviceType.UnKnown instead
                // of throwing, so callers have to test for that member themselves.
                default:
                    return DeviceType.UnKnown;
            }
        }
    }
}
