/*
 * Holds device information as nullable integer codes, a wireless device type and a vehicle state
 * string. Equals treats two instances as equal only when every one of these fields matches, with
 * null counting as a value of its own.
 */
using System;

namespace FenvoBex.Hal.Vendors.EverFocus.Mv3Plus
{
    /// <summary>
    /// State structure containing device information and state.
    /// </summary>
    public class StateDeviceInfo
    {
        public int? Product;
        public int? Model;
        public int? Codec;
        public int? Hdmi;
        public int? TelevisionEncoding;
        public int? CurrentTime;
        public int? TimeFormat;
        public int? DateFormat;
        public int? FramerateMaximum;
        public int? NumberOfVideoChannels;
        public int? NumberOfAudioChannels;
        /// <summary>
        /// This field is not nullable, so a new instance starts at the enum's zero value rather
        /// than null, and two fresh instances match on it.
        /// </summary>
        public Mv3PlusHttpEnums.WirelessDeviceType WirelessDevice;
        public int? DdnsState;
        public string VehicleState;

        /// <summary>
        /// Equals override.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //
            // See the full list of guidelines at
            //   http://go.microsoft.com/fwlink/?LinkID=85237
            // and also the guidance for operator== at
            //   http://go.microsoft.com/fwlink/?LinkId=85238
            //

            if (obj == null || GetType() != obj.GetType())
            {
                // A null argument, or a different runtime type including a subclass, is never
                // equal.
                return false;
            }

            var item = obj as StateDeviceInfo;
            if (item == null)
            {
                return false;
            }

            // Each nullable code must match, and null matches only null, so Model 3 against null
            // makes the result false. The static String.Equals accepts null on either side: two
            // null vehicle states match, but null and an empty string do not.
            if ((Product == item.Product)
                && (Model == item.Model)
                && (Codec == item.Codec)
                && (Hdmi == item.Hdmi)
                && (TelevisionEncoding == item.TelevisionEncoding)
                && (CurrentTime == item.CurrentTime)
                && (TimeFormat == item.TimeFormat)
                && (DateFormat == item.DateFormat)
                && (FramerateMaximum == item.FramerateMaximum)
                && (NumberOfVideoChannels == item.NumberOfVideoChannels)
                && (NumberOfAudioChannels == item.NumberOfAudioChannels)
                && (WirelessDevice == item.WirelessDevice)
                && (DdnsState == item.DdnsState)
                && (String.Equals(VehicleState, item.VehicleState)))
                return true;
            return false;
        }

        /// <summary>
        /// Hash code override.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
