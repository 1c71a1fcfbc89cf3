/*
 * Describes a device's type, model, codec, video standard, time formats, frame rate limits,
 * channel counts and version strings, and compares two descriptions by value. Only part of these
 * fields take part in the comparison.
 */
using System;

namespace FenvoBex.Hal.Vendors.EverFocus
{
    public class StateDeviceSystemSettings
    {
        public Tvr20Enums.DvrType? DvrType;
        public Tvr20Enums.Model? Model;
        public Tvr20Enums.Codec? Codec;
        public Tvr20Enums.TelevisionEncoding? TelevisionEncoding;
        public DateTime? CurrentTime;
        public Tvr20Enums.TimeFormat? TimeFormat;
        public Tvr20Enums.DateFormat? DateFormat;
        public int? FramerateMaximumInCif;
        public int? FrameRateMaximumInQcif;
        public int? NumberOfChannels;
        public int? NumberOfAudioInputChannels;
        public Tvr20Enums.Language? Language;
        public int? NumberOfAudioOutputChannels;
        public string FirmwareVersion;
        public string ModelName;
        /// <summary>
        /// Starts empty rather than null, so a freshly built instance equals one whose SerialNumber
        /// was set to an empty string, but not one where it was set to null.
        /// </summary>
        public string SerialNumber = string.Empty;
        public Tvr20Enums.VideoStandardType? VideoStandardType;
        public string CodecVersion;
        /// <summary>
        /// A plain bool that defaults to false, and it is not part of the comparison.
        /// </summary>
        public bool Fan1Installed;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var other = obj as StateDeviceSystemSettings;

            if (other == null)
            {
                return false;
            }

            // Skips DvrType, CurrentTime, NumberOfChannels, both audio channel counts and
            // Fan1Installed, so two instances that differ only in those fields are equal. The
            // thirteen fields listed here must all match, with null equal only to null.
            return Model == other.Model
                && Codec == other.Codec
                && TelevisionEncoding == other.TelevisionEncoding
                && TimeFormat == other.TimeFormat
                && DateFormat == other.DateFormat
                && FramerateMaximumInCif == other.FramerateMaximumInCif
                && FrameRateMaximumInQcif == other.FrameRateMaximumInQcif
                && Language == other.Language
                && FirmwareVersion == other.FirmwareVersion
                && ModelName == other.ModelName
                && VideoStandardType == other.VideoStandardType
                && CodecVersion == other.CodecVersion
                && SerialNumber == other.SerialNumber;
        }

        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return base.GetHashCode();
        }
    }
}
